using TickerPlant_Common;
using System.Collections;

namespace TickerPlant_CBOT
{
    /// <summary>
    /// Commodity counterpart of the FX IDX quote holder; it stores its own copy of one quote.
    /// </summary>
    public class CCBOTCommodityTouchline
    {
        /*! @brief CCBOTCommodityTouchline Class constructor
         *  @param void
         *  @return void
         */
        public CCBOTCommodityTouchline()
        {
            m_objTickerPlantCBOTCommodityTouchline = new CTickerPlantCBOTTouchline();
        }

        /*! @brief function to update the touchline of a instrument in a segment
         * @param f_objTickerPlantCBOTTouchline instance of CTickerPlantCBOTTouchline class containing the updated touchline
         * @return void
         */

        public void UpdateCBOTCommodityTouchline(CTickerPlantCBOTTouchline f_objTickerPlantCBOTTouchline)
        {
            // Copies the fields into the owned object, so the stored quote does not follow later
            // changes made by the caller.
            m_objTickerPlantCBOTCommodityTouchline.CopyFrom(f_objTickerPlantCBOTTouchline);
        }

        /*! @brief function to get the touchline of an instrument in a segment
         * @param f_objTickerPlantCBOTCommodityTouchline instance of CTickerPlantCBOTTouchline class containing the
         * touchline of an instrument in a segment
         * @return short 0 success
         */

        public short GetCBOTCommodityTouchline(CTickerPlantCBOTTouchline f_objTickerPlantCBOTCommodityTouchline)
        {
            f_objTickerPlantCBOTCommodityTouchline.CopyFrom(m_objTickerPlantCBOTCommodityTouchline);
            return 0;
        }

        CTickerPlantCBOTTouchline m_objTickerPlantCBOTCommodityTouchline;
    }

    /// <summary>
    /// Per-FT-code table of commodity quotes. Keys use instrument type 2, so they never match FX
    /// IDX keys for the same FT code and symbol.
    /// </summary>
    public class CCBOTCommodityTouchlineDetail
    {
        /*! @brief CCBOTCommodityTouchlineDetail class constructor
         *  @param void
         *  @return void
         */
        public CCBOTCommodityTouchlineDetail()
        {
        }


        /*! @brief function to add/update a CBOTCommodityTouchline info
         *  @param f_objTickerPlantCBOTCommodityTouchline instance of CTickerPlantCBOTTouchline class
         *  @return short 0 success -1 failure
         */
        private short AddOrUpdateCBOTCommodityTouchlineDetail(CTickerPlantCBOTTouchline f_objTickerPlantCBOTCommodityTouchline)
        {
            /* Variable declaration */
            string strCBOTCommodityTouchlineDetailKey = "";
            CCBOTCommodityTouchline objCBOTCommodityTouchline = null;

            /* Create key */
            if (-1 == CreateKey(48, (int)CCBOTConstants.InfoFeedCBOTInstrumentTypes.INFOFEED_CBOT_COMMODITY_INST,
                                f_objTickerPlantCBOTCommodityTouchline.m_nFTCode, f_objTickerPlantCBOTCommodityTouchline.m_btExchangeSymbol, ref strCBOTCommodityTouchlineDetailKey))
            {
                /* Error in creating key */
                CErrorLog.WriteLog(CCBOTConstants.TERMINAL_FILE_NAME_CBOTTOUCHLINEINFO, " AddOrUpdateCBOTCommodityTouchlineDetail()", "CreateKey() Failed.", (short)EnumLogLevel.LOG_CRITICAL);
                return -1;
            }

            // Adding only when the key is missing keeps Hashtable.Add from throwing on a
            // duplicate.
            if (1 == IsKeyExist(strCBOTCommodityTouchlineDetailKey))
            {
                /* Instance exists */
                objCBOTCommodityTouchline = (CCBOTCommodityTouchline)m_objCBOTCommodityTouchlineDetailHashtable[strCBOTCommodityTouchlineDetailKey];
                if (null != objCBOTCommodityTouchline)
                {
                    /* Update touchline */
                    objCBOTCommodityTouchline.UpdateCBOTCommodityTouchline(f_objTickerPlantCBOTCommodityTouchline);
                }
            }
            else
            {
                /* Instance doesnt exist */
                objCBOTCommodityTouchline = new CCBOTCommodityTouchline();
                if (null != objCBOTCommodityTouchline)
                {
                    /* Update touchline */
                    objCBOTCommodityTouchline.UpdateCBOTCommodityTouchline(f_objTickerPlantCBOTCommodityTouchline);

                    /* Add to the hashtable */
                    m_objCBOTCommodityTouchlineDetailHashtable.Add(strCBOTCommodityTouchlineDetailKey, objCBOTCommodityTouchline);
                }
            }

            return 0;
        }

        /*! @brief function to create a key based on the structure to be retrieved
         *  @param f_nSegmentId input :Segment id 
         *  @param f_nInstrumentType input :Instrument Type
         *  @param f_nFTCode  input :FT code
         *  @param f_btExchangeSymbol input :Exchange symbol
         *  @param f_strCBOTCommodityScripKey input : CBOTCommodityScrip key out: Key for the Scrip as provided
         *  @return short 0 success -1 failure
         */
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref string f_strCBOTCommodityScripKey)
        {
            /* Create the string */
            f_strCBOTCommodityScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
            // Always returns 0, so the callers' failure branches on key creation never run.
            return 0;
        }

        /*! @brief internal function to verify the existence of a key in the hashtable
         *  @param f_strCBOTCommodityTouchlineKey key to be seached
         *  @return int 0 Key not found
         *              1 Key found
         */
        private short IsKeyExist(string f_strCBOTCommodityTouchlineKey)
        {
            if (!m_objCBOTCommodityTouchlineDetailHashtable.ContainsKey(f_strCBOTCommodityTouchlineKey))
            {
                return 0;
            }

            return 1;
        }

        /*! @brief function to clean up all CBOTCommodityTouchline objects 
         *  @param void
         *  @return short 0 success
         */
        public short CleanUp()
        {
            m_objCBOTCommodityTouchlineDetailHashtable.Clear();

            return 0;
        }


        /*! @brief function to ger the  CBOTCommodityTouchline
         * @param f_nFTCode FTCode
         * @param f_btExchangeSymbol ExchangeSymbol
         * @param f_objTickerPlantCBOTCommodityTouchline CBOTCommodityTouchline instance that holds the requested Touchline
         *  @return short 0 success -1 failure
         */
        public short GetCBOTCommodityTouchlineDetail(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantCBOTTouchline f_objTickerPlantCBOTCommodityTouchline)
        {
            string strCBOTCommodityTouchlineKey = "";
            // This instance is replaced by the lookup, or dropped when the key is missing.
            CCBOTCommodityTouchline objCBOTCommodityTouchline = new CCBOTCommodityTouchline(); ;

            /* Create Key */
            if (-1 == CreateKey(48, (int)CCBOTConstants.InfoFeedCBOTInstrumentTypes.INFOFEED_CBOT_COMMODITY_INST,
                     f_nFTCode, f_btExchangeSymbol, ref strCBOTCommodityTouchlineKey))
            {
                /* Error in creating key */
                CErrorLog.WriteLog(CCBOTConstants.TERMINAL_FILE_NAME_CBOTTOUCHLINEINFO, " GetCBOTCommodityTouchlineDetail()", "CreateKey() Failed.", (short)EnumLogLevel.LOG_CRITICAL);
                return -1;
            }

            // A missing symbol returns -1 and leaves the caller's object unchanged.
            if (1 == IsKeyExist(strCBOTCommodityTouchlineKey))
            {
                /* Instance exists */
                objCBOTCommodityTouchline = (CCBOTCommodityTouchline)m_objCBOTCommodityTouchlineDetailHashtable[strCBOTCommodityTouchlineKey];
                if (null != objCBOTCommodityTouchline)
                {
                    /* Get Touchline */
                    if (-1 == objCBOTCommodityTouchline.GetCBOTCommodityTouchline(f_objTickerPlantCBOTCommodityTouchline))
                    {
                        return -1;
                    }
                }
            }
            else
            {
                /* Instance doesnt exist */
                return -1;
            }

            return 0;
        }

        /*! @brief function to update Touchline
         *  @param f_objTickerPlantCBOTCommodityTouchline instance of CTickerPlantCBOTTouchline class
         *  @return short 0 success
         */
        public short UpdateCBOTCommodityOTouchlineDetail(CTickerPlantCBOTTouchline f_objTickerPlantCBOTCommodityTouchline)
        {
            if (-1 == AddOrUpdateCBOTCommodityTouchlineDetail(f_objTickerPlantCBOTCommodityTouchline))
            {
                /* Error in updating touchline */
                CErrorLog.WriteLog(CCBOTConstants.TERMINAL_FILE_NAME_CBOTTOUCHLINEINFO, " UpdateCBOTCommodityOTouchlineDetail()", "AddOrUpdateCBOTCommodityTouchlineDetail() Failed.", (short)EnumLogLevel.LOG_CRITICAL);
                return -1;
            }

            return 0;
        }

        /*! @brief function to remove the Touchlineinfo
         *  @param f_nFTCode input FT code
         *  @param f_btExchangeSymbol input exchange Symbol
         *  @return short
         */
        public short DeleteCBOTCommodityTouchlineDetail(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            string strCBOTCommodityTouchlineDetailKey = "";

            /* Create Key */
            if (-1 == CreateKey(48, (int)CCBOTConstants.InfoFeedCBOTInstrumentTypes.INFOFEED_CBOT_COMMODITY_INST,
                     f_nFTCode, f_btExchangeSymbol, ref strCBOTCommodityTouchlineDetailKey))
            {
                /* Error in creating key */
                CErrorLog.WriteLog(CCBOTConstants.TERMINAL_FILE_NAME_CBOTTOUCHLINEINFO, " DeleteCBOTCommodityTouchlineDetail()", "CreateKey() Failed.", (short)EnumLogLevel.LOG_CRITICAL);
                return -1;
            }

            /* Check if key is there */
            if (0 == IsKeyExist(strCBOTCommodityTouchlineDetailKey))
            {
                /* Key doesnt exist */
                return -1;
            }

            /* Remove entry from the hashtable */
            m_objCBOTCommodityTouchlineDetailHashtable.Remove(strCBOTCommodityTouchlineDetailKey);

            return 0;
        }

        /*! @brief function to get the hashcount
         * @param void
         * @returns int this->Count 0 empty
         */
        public int GetDetailHashCount()
        {
            // The caller uses a count of zero to tell that this FT code has no quotes left.
            return m_objCBOTCommodityTouchlineDetailHashtable.Count;
        }

        /* variable to hold the Hashtable of CBOTCommodityTouchline instances */
        private Hashtable m_objCBOTCommodityTouchlineDetailHashtable = new Hashtable();
    }
}
