using TickerPlant_Common;
using System.Collections;

namespace TickerPlant_CBOT
{
    /// <summary>
    /// Holds one quote per exchange symbol. Updates copy into the owned object, so callers can
    /// reuse their instance after the call.
    /// </summary>
    public class CCBOTFXIDXTouchline
    {
        /*! @brief CCBOTFXIDXTouchline Class constructor
         *  @param void
         *  @return void
         */
        public CCBOTFXIDXTouchline()
        {
            m_objTickerPlantCBOTFXIDXTouchline = new CTickerPlantCBOTTouchline();
        }

        /*! @brief function to update the touchline of a instrument in a segment
         * @param f_objTickerPlantCBOTTouchline instance of CTickerPlantCBOTTouchline class containing the updated touchline
         * @return void
         */

        public void UpdateCBOTFXIDXTouchline(CTickerPlantCBOTTouchline f_objTickerPlantCBOTTouchline)
        {
            // Copies the fields rather than keeping the reference, so later changes to the
            // argument do not alter the stored quote.
            m_objTickerPlantCBOTFXIDXTouchline.CopyFrom(f_objTickerPlantCBOTTouchline);
        }

        /*! @brief function to get the touchline of an instrument in a segment
         * @param f_objTickerPlantCBOTFXIDXTouchline instance of CTickerPlantCBOTTouchline class containing the
         * touchline of an instrument in a segment
         * @return short 0 success
         */

        public short GetCBOTFXIDXTouchline(CTickerPlantCBOTTouchline f_objTickerPlantCBOTFXIDXTouchline)
        {
            // Fills the caller's object; the stored quote is never handed out, so callers cannot
            // change it.
            f_objTickerPlantCBOTFXIDXTouchline.CopyFrom(m_objTickerPlantCBOTFXIDXTouchline);
            return 0;
        }

        CTickerPlantCBOTTouchline m_objTickerPlantCBOTFXIDXTouchline;
    }

    /// <summary>
    /// Second level of the FX IDX store: quotes for one FT code, keyed by segment, instrument type,
    /// FT code and exchange symbol.
    /// </summary>
    public class CCBOTFXIDXTouchlineDetail
    {
        /*! @brief CCBOTFXIDXTouchlineDetail class constructor
         *  @param void
         *  @return void
         */
        public CCBOTFXIDXTouchlineDetail()
        {
        }


        /*! @brief function to add/update a CBOTFXIDXTouchline info
         *  @param f_objTickerPlantCBOTFXIDXTouchline instance of CTickerPlantCBOTTouchline class
         *  @return short 0 success -1 failure
         */
        private short AddOrUpdateCBOTFXIDXTouchlineDetail(CTickerPlantCBOTTouchline f_objTickerPlantCBOTFXIDXTouchline)
        {
            /* Variable declaration */
            string strCBOTFXIDXTouchlineDetailKey = "";
            // An existing key updates the stored quote in place; a new key adds an entry, so there
            // is at most one quote per symbol.
            CCBOTFXIDXTouchline objCBOTFXIDXTouchline = null;

            /* Create key */
            if (-1 == CreateKey(48, (int)CCBOTConstants.InfoFeedCBOTInstrumentTypes.INFOFEED_CBOT_FX_IDX_INST,
                                f_objTickerPlantCBOTFXIDXTouchline.m_nFTCode,f_objTickerPlantCBOTFXIDXTouchline.m_btExchangeSymbol, ref strCBOTFXIDXTouchlineDetailKey))
            {
                /* Error in creating key */
                CErrorLog.WriteLog(CCBOTConstants.TERMINAL_FILE_NAME_CBOTTOUCHLINEINFO, " AddOrUpdateCBOTFXIDXTouchlineDetail()", "CreateKey() Failed.", (short)EnumLogLevel.LOG_CRITICAL);
                return -1;
            }

            // Checking first is needed because Hashtable.Add throws on a duplicate key.
            if (1 == IsKeyExist(strCBOTFXIDXTouchlineDetailKey))
            {
                /* Instance exists */
                objCBOTFXIDXTouchline = (CCBOTFXIDXTouchline)m_objCBOTFXIDXTouchlineDetailHashtable[strCBOTFXIDXTouchlineDetailKey];
                // A key stored with a null value is skipped without error, and the method still
                // returns 0.
                if (null != objCBOTFXIDXTouchline)
                {
                    /* Update touchline */
                    objCBOTFXIDXTouchline.UpdateCBOTFXIDXTouchline(f_objTickerPlantCBOTFXIDXTouchline);
                }
            }
            else
            {
                /* Instance doesnt exist */
                objCBOTFXIDXTouchline = new CCBOTFXIDXTouchline();
                if (null != objCBOTFXIDXTouchline)
                {
                    /* Update touchline */
                    objCBOTFXIDXTouchline.UpdateCBOTFXIDXTouchline(f_objTickerPlantCBOTFXIDXTouchline);

                    /* Add to the hashtable */
                    m_objCBOTFXIDXTouchlineDetailHashtable.Add(strCBOTFXIDXTouchlineDetailKey, objCBOTFXIDXTouchline);
                }
            }

            return 0;
        }

        /*! @brief function to create a key based on the structure to be retrieved
         *  @param f_nSegmentId input :Segment id 
         *  @param f_nInstrumentType input :Instrument Type
         *  @param f_nFTCode  input :FT code
         *  @param f_btExchangeSymbol input :Exchange symbol
         *  @param f_strCBOTFXIDXScripKey input : CBOTFXIDXScrip key out: Key for the Scrip as provided
         *  @return short 0 success -1 failure
         */
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref string f_strCBOTFXIDXScripKey)
        {
            /* Create the string */
            f_strCBOTFXIDXScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
            // Always returns 0, so the callers' -1 branches on key creation never run.
            return 0;
        }

        /*! @brief internal function to verify the existence of a key in the hashtable
         *  @param f_strCBOTFXIDXTouchlineKey key to be seached
         *  @return int 0 Key not found
         *              1 Key found
         */
        private short IsKeyExist(string f_strCBOTFXIDXTouchlineKey)
        {
            if (!m_objCBOTFXIDXTouchlineDetailHashtable.ContainsKey(f_strCBOTFXIDXTouchlineKey))
            {
                return 0;
            }

            return 1;
        }

        /*! @brief function to clean up all CBOTFXIDXTouchline objects 
         *  @param void
         *  @return short 0 success
         */
        public short CleanUp()
        {
            m_objCBOTFXIDXTouchlineDetailHashtable.Clear();

            return 0;
        }


        /*! @brief function to ger the  CBOTFXIDXTouchline
         * @param f_nFTCode FTCode
         * @param f_btExchangeSymbol ExchangeSymbol
         * @param f_objTickerPlantCBOTFXIDXTouchline CBOTFXIDXTouchline instance that holds the requested Touchline
         *  @return short 0 success -1 failure
         */
        public short GetCBOTFXIDXTouchlineDetail(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantCBOTTouchline f_objTickerPlantCBOTFXIDXTouchline)
        {
            string strCBOTFXIDXTouchlineKey = "";
            // This instance is replaced by the lookup, or dropped when the key is missing.
            CCBOTFXIDXTouchline objCBOTFXIDXTouchline = new CCBOTFXIDXTouchline(); ;

            /* Create Key */
            if (-1 == CreateKey(48, (int)CCBOTConstants.InfoFeedCBOTInstrumentTypes.INFOFEED_CBOT_FX_IDX_INST,
                     f_nFTCode, f_btExchangeSymbol, ref strCBOTFXIDXTouchlineKey))
            {
                /* Error in creating key */
                CErrorLog.WriteLog(CCBOTConstants.TERMINAL_FILE_NAME_CBOTTOUCHLINEINFO, " GetCBOTFXIDXTouchlineDetail()", "CreateKey() Failed.", (short)EnumLogLevel.LOG_CRITICAL);
                return -1;
            }

            // A missing symbol returns -1 and leaves the caller's object unchanged.
            if (1 == IsKeyExist(strCBOTFXIDXTouchlineKey))
            {
                /* Instance exists */
                objCBOTFXIDXTouchline = (CCBOTFXIDXTouchline)m_objCBOTFXIDXTouchlineDetailHashtable[strCBOTFXIDXTouchlineKey];
                if (null != objCBOTFXIDXTouchline)
                {
                    /* Get Touchline */
                    if (-1 == objCBOTFXIDXTouchline.GetCBOTFXIDXTouchline(f_objTickerPlantCBOTFXIDXTouchline))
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
         *  @param f_objTickerPlantCBOTFXIDXTouchline instance of CTickerPlantCBOTTouchline class
         *  @return short 0 success
         */
        public short UpdateCBOTFXIDXOTouchlineDetail(CTickerPlantCBOTTouchline f_objTickerPlantCBOTFXIDXTouchline)
        {
            if (-1 == AddOrUpdateCBOTFXIDXTouchlineDetail(f_objTickerPlantCBOTFXIDXTouchline))
            {
                /* Error in updating touchline */
                CErrorLog.WriteLog(CCBOTConstants.TERMINAL_FILE_NAME_CBOTTOUCHLINEINFO, " UpdateCBOTFXIDXOTouchlineDetail()", "AddOrUpdateCBOTFXIDXTouchlineDetail() Failed.", (short)EnumLogLevel.LOG_CRITICAL);
                return -1;
            }

            return 0;
        }

        /*! @brief function to remove the Touchlineinfo
         *  @param f_nFTCode input FT code
         *  @param f_btExchangeSymbol input exchange Symbol
         *  @return short
         */
        public short DeleteCBOTFXIDXTouchlineDetail(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            string strCBOTFXIDXTouchlineDetailKey = "";

            /* Create Key */
            if (-1 == CreateKey(48, (int)CCBOTConstants.InfoFeedCBOTInstrumentTypes.INFOFEED_CBOT_FX_IDX_INST,
                     f_nFTCode, f_btExchangeSymbol, ref strCBOTFXIDXTouchlineDetailKey))
            {
                /* Error in creating key */
                CErrorLog.WriteLog(CCBOTConstants.TERMINAL_FILE_NAME_CBOTTOUCHLINEINFO, " DeleteCBOTFXIDXTouchlineDetail()", "CreateKey() Failed.", (short)EnumLogLevel.LOG_CRITICAL);
                return -1;
            }

            /* Check if key is there */
            if (0 == IsKeyExist(strCBOTFXIDXTouchlineDetailKey))
            {
                /* Key doesnt exist */
                return -1;
            }

            /* Remove entry from the hashtable */
            m_objCBOTFXIDXTouchlineDetailHashtable.Remove(strCBOTFXIDXTouchlineDetailKey);

            return 0;
        }

        /*! @brief function to get the hashcount
         * @param void
         * @returns int this->Count 0 empty
         */
        public int GetDetailHashCount()
        {
            // Zero means this FT code has no symbols left; the info level uses that to drop the
            // whole group.
            return m_objCBOTFXIDXTouchlineDetailHashtable.Count;
        }

        /* variable to hold the Hashtable of CBOTFXIDXTouchline instances */
        private Hashtable m_objCBOTFXIDXTouchlineDetailHashtable = new Hashtable();
    }

    /// <summary>
    /// Top level of the FX IDX store: FT code key to a detail table, which in turn holds the
    /// per-symbol quotes.
    /// </summary>
    public class CCBOTFXIDXTouchlineInfo
    {
        /*! @brief function to add/update CBOTFXIDXTouchline info
         *  @param f_objTickerPlantCBOTFXIDXTouchline instance of CTickerPlantCBOTTouchline class
         *  @return short 0 success -1 failure
         */
        public short AddOrUpdateCBOTFXIDXTouchlineInfo(CTickerPlantCBOTTouchline f_objTickerPlantCBOTFXIDXTouchline)
        {
            /* Variable declaration */
            string strCBOTFXIDXTouchlineKey = "";
            // The result of the detail update is not checked, so a failure in that update still
            // returns 0 here.
            CCBOTFXIDXTouchlineDetail objCBOTFXIDXTouchlineDetail = null;

            /* Create key */
            if (-1 == CreateKey(48, (int)CCBOTConstants.InfoFeedCBOTInstrumentTypes.INFOFEED_CBOT_FX_IDX_INST,
                                                    f_objTickerPlantCBOTFXIDXTouchline.m_nFTCode, ref strCBOTFXIDXTouchlineKey))
            {
                /* Error in creating key */
                CErrorLog.WriteLog(CCBOTConstants.TERMINAL_FILE_NAME_CBOTTOUCHLINEINFO, " AddOrUpdateCBOTFXIDXTouchlineInfo()", "CreateKey() Failed.", (short)EnumLogLevel.LOG_CRITICAL);
                return -1;
            }

            // Adding only when the key is missing keeps Hashtable.Add from throwing on a second
            // quote for the same FT code.
            if (1 == IsKeyExist(strCBOTFXIDXTouchlineKey))
            {
                /* Instance exists */
                objCBOTFXIDXTouchlineDetail = (CCBOTFXIDXTouchlineDetail)m_objCBOTFXIDXTouchlineInfoHashtable[strCBOTFXIDXTouchlineKey];
                if (null != objCBOTFXIDXTouchlineDetail)
                {
                    /* Update */
                    objCBOTFXIDXTouchlineDetail.UpdateCBOTFXIDXOTouchlineDetail(f_objTickerPlantCBOTFXIDXTouchline);
                }
            }
            else
            {
                /* Instance doesnt exist */
                objCBOTFXIDXTouchlineDetail = new CCBOTFXIDXTouchlineDetail();
                if (null != objCBOTFXIDXTouchlineDetail)
                {
                    /* Update CCBOTFXIDXTouchline*/
                    objCBOTFXIDXTouchlineDetail.UpdateCBOTFXIDXOTouchlineDetail(f_objTickerPlantCBOTFXIDXTouchline);

                    /* Add to the hashtable */
                    m_objCBOTFXIDXTouchlineInfoHashtable.Add(strCBOTFXIDXTouchlineKey, objCBOTFXIDXTouchlineDetail);
                }
            }

            return 0;
        }
        /*! @brief function to create a key based on the structure to be retrieved
        *  @param f_nSegmentId input :Segment id 
        *  @param f_nInstrumentType input :Instrument Type
        *  @param f_nFTCode  input :FT code
        *  @param f_strCBOTFXIDXTouchlineKey input : CBOTFXIDXTouchline key out: Key for the Scrip as provided
        *  @return short 0 success -1 failure
        */
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strCBOTFXIDXTouchlineKey)
        {
            /* Create the string */
            f_strCBOTFXIDXTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }

        /*! @brief internal function to verify the existence of a key in the hashtable
        *  @param f_strCBOTFXIDXTouchlineKey key to be seached
        *  @return int 0 Key not found
        *              1 Key found
        */
        private short IsKeyExist(string f_strCBOTFXIDXTouchlineKey)
        {
            if (!m_objCBOTFXIDXTouchlineInfoHashtable.ContainsKey(f_strCBOTFXIDXTouchlineKey))
            {
                return 0;
            }

            return 1;
        }

        /*! @brief function to ger the  CCBOTFXIDXTouchline
        * @param f_nFTCode FT code
        * @param f_btExchangeSymbol exchange symbol
        * @param f_objTickerPlantCBOTFXIDXTouchline CBOTFXIDXTouchline instance that holds the requested Touchline
        * @return short 0 success -1 failure
        */
        public short GetCBOTFXIDXTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantCBOTTouchline f_objTickerPlantCBOTFXIDXTouchline)
        {
            string strCBOTFXIDXTouchlineKey = "";
            // This instance is replaced by the lookup, or dropped when the group is missing.
            CCBOTFXIDXTouchlineDetail objCBOTFXIDXTouchlineDetail = new CCBOTFXIDXTouchlineDetail(); ;

            /* Create Key */
            if (-1 == CreateKey(48, (int)CCBOTConstants.InfoFeedCBOTInstrumentTypes.INFOFEED_CBOT_FX_IDX_INST,
                                    f_nFTCode, ref strCBOTFXIDXTouchlineKey))
            {
                /* Error in creating key */
                CErrorLog.WriteLog(CCBOTConstants.TERMINAL_FILE_NAME_CBOTTOUCHLINEINFO, " GetCBOTFXIDXTouchlineInfo()", "CreateKey() Failed.", (short)EnumLogLevel.LOG_CRITICAL);
                return -1;
            }

            if (1 == IsKeyExist(strCBOTFXIDXTouchlineKey))
            {
                /* Instance exists */
                objCBOTFXIDXTouchlineDetail = (CCBOTFXIDXTouchlineDetail)m_objCBOTFXIDXTouchlineInfoHashtable[strCBOTFXIDXTouchlineKey];
                if (null != objCBOTFXIDXTouchlineDetail)
                {
                    /* Get Touchline */
                    if (-1 == objCBOTFXIDXTouchlineDetail.GetCBOTFXIDXTouchlineDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantCBOTFXIDXTouchline))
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

        /*! @brief function to remove the Touchlineinfo
         *  @param f_nFTCode input FT code
         *  @param f_btExchangeSymbol input exchange Symbol
         *  @return short
         */
        public short DeleteCBOTFXIDXTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            string strCBOTFXIDXTouchlineKey = "";

            /* Create Key */
            if (-1 == CreateKey(48, (int)CCBOTConstants.InfoFeedCBOTInstrumentTypes.INFOFEED_CBOT_FX_IDX_INST,
                    f_nFTCode, ref strCBOTFXIDXTouchlineKey))
            {
                /* Error in creating key */
                CErrorLog.WriteLog(CCBOTConstants.TERMINAL_FILE_NAME_CBOTTOUCHLINEINFO, " DeleteCBOTFXIDXTouchlineInfo()", "CreateKey() Failed.", (short)EnumLogLevel.LOG_CRITICAL);
                return -1;
            }

            if (1 == IsKeyExist(strCBOTFXIDXTouchlineKey))
            {
                /* Instance exists */
                CCBOTFXIDXTouchlineDetail objCBOTFXIDXTouchlineDetail = (CCBOTFXIDXTouchlineDetail)m_objCBOTFXIDXTouchlineInfoHashtable[strCBOTFXIDXTouchlineKey];
                if (null != objCBOTFXIDXTouchlineDetail)
                {
                    /* Delete detail */
                    if (-1 == objCBOTFXIDXTouchlineDetail.DeleteCBOTFXIDXTouchlineDetail(f_nFTCode, f_btExchangeSymbol))
                    {
                        return -1;
                    }

                    /* Check number of instances */
                    if (0 == objCBOTFXIDXTouchlineDetail.GetDetailHashCount())
                    {
                        /* remove from the info hash */
                        m_objCBOTFXIDXTouchlineInfoHashtable.Remove(strCBOTFXIDXTouchlineKey);
                    }
                }
            }
            else
            {
                /* Instance doesnt exists */
                return -1;
            }

            return 0;
        }

        /*! @brief function to update the internal structure CCBOTFXIDXTouchline from it's structure equivalent
         *  @param f_stInfoFeedCBOTFXIDXTouchline structure equivalent
         *  @param f_objTickerPlantCBOTFXIDXTouchline class object that needs to be udpated
         *  @return short 0 success
         */
        public short ConvertStructToClassInfo(tagInfoFeedCBOTTouchline f_stInfoFeedCBOTFXIDXTouchline, CTickerPlantCBOTTouchline f_objTickerPlantCBOTFXIDXTouchline)
        {
           // Field-by-field copy from the feed record into the quote object. The message code is
           // always set to the terminal touchline code and is not taken from the feed header.
           f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedCBOTFXIDXTouchline.InfoFeedMsgHeader.InstrumentType;
           f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedCBOTFXIDXTouchline.InfoFeedMsgHeader.MsgCategory;
           f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int)(CCBOTConstants.TerminalCBOTMsgTypes.TERMINAL_CBOT_TOUCHLINE_MSG_CODE);
           f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedCBOTFXIDXTouchline.InfoFeedMsgHeader.MsgLength;
           f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedCBOTFXIDXTouchline.InfoFeedMsgHeader.MsgTimeStamp;
           f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedCBOTFXIDXTouchline.InfoFeedMsgHeader.SegmentId;
           // Version bytes are copied only when present, and always as 11 bytes, so the source and
           // target arrays must each hold at least 11.
           if(null !=  f_stInfoFeedCBOTFXIDXTouchline.InfoFeedMsgHeader.MsgVersion)
           {
            System.Buffer.BlockCopy(f_stInfoFeedCBOTFXIDXTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 11);
           }
           f_objTickerPlantCBOTFXIDXTouchline.m_nAskRate = f_stInfoFeedCBOTFXIDXTouchline.AskRate;
           f_objTickerPlantCBOTFXIDXTouchline.m_nAskVolume = f_stInfoFeedCBOTFXIDXTouchline.AskVolume;
           f_objTickerPlantCBOTFXIDXTouchline.m_nBidRate = f_stInfoFeedCBOTFXIDXTouchline.BidRate;
           f_objTickerPlantCBOTFXIDXTouchline.m_nBidVolume = f_stInfoFeedCBOTFXIDXTouchline.BidVolume;
           f_objTickerPlantCBOTFXIDXTouchline.m_nContractExpiry = f_stInfoFeedCBOTFXIDXTouchline.ContractExpiry;
           f_objTickerPlantCBOTFXIDXTouchline.m_nFTCode = f_stInfoFeedCBOTFXIDXTouchline.FTCode;
           f_objTickerPlantCBOTFXIDXTouchline.m_nLastTradedRate = f_stInfoFeedCBOTFXIDXTouchline.LastTradedRate;
           f_objTickerPlantCBOTFXIDXTouchline.m_nLastTradedTime = f_stInfoFeedCBOTFXIDXTouchline.LastTradedTime;
           f_objTickerPlantCBOTFXIDXTouchline.m_nLastTradedVolume = f_stInfoFeedCBOTFXIDXTouchline.LastTradedVolume;
           f_objTickerPlantCBOTFXIDXTouchline.m_nLimitHighPrice = f_stInfoFeedCBOTFXIDXTouchline.LimitHighPrice;
           f_objTickerPlantCBOTFXIDXTouchline.m_nLimitLowPrice = f_stInfoFeedCBOTFXIDXTouchline.LimitLowPrice;
           f_objTickerPlantCBOTFXIDXTouchline.m_nNetChange = f_stInfoFeedCBOTFXIDXTouchline.NetChange;
           f_objTickerPlantCBOTFXIDXTouchline.m_nOpenInterest = f_stInfoFeedCBOTFXIDXTouchline.OpenInterest;
           f_objTickerPlantCBOTFXIDXTouchline.m_nPercentNetChange = f_stInfoFeedCBOTFXIDXTouchline.PercentNetChange;
           f_objTickerPlantCBOTFXIDXTouchline.m_nPreviousCloseRate = f_stInfoFeedCBOTFXIDXTouchline.PreviousCloseRate;
           f_objTickerPlantCBOTFXIDXTouchline.m_nPriceMultiplier = f_stInfoFeedCBOTFXIDXTouchline.PriceMultiplier;
           f_objTickerPlantCBOTFXIDXTouchline.m_nSessionIndicator = f_stInfoFeedCBOTFXIDXTouchline.SessionIndicator;
           f_objTickerPlantCBOTFXIDXTouchline.m_nStrikePrice = f_stInfoFeedCBOTFXIDXTouchline.StrikePrice;
           f_objTickerPlantCBOTFXIDXTouchline.m_nStrikePriceMultiplier = f_stInfoFeedCBOTFXIDXTouchline.StrikePriceMultiplier;
           f_objTickerPlantCBOTFXIDXTouchline.m_nTotalVolumeTraded = f_stInfoFeedCBOTFXIDXTouchline.TotalVolumeTraded;
           f_objTickerPlantCBOTFXIDXTouchline.m_nVWAP = f_stInfoFeedCBOTFXIDXTouchline.VWAP;
           f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantCBOTOHLC.m_nOpenRate = f_stInfoFeedCBOTFXIDXTouchline.InfoFeedCBOTOHLC.OpenRate;
           f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantCBOTOHLC.m_nLowRate = f_stInfoFeedCBOTFXIDXTouchline.InfoFeedCBOTOHLC.LowRate;
           f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantCBOTOHLC.m_nHighRate = f_stInfoFeedCBOTFXIDXTouchline.InfoFeedCBOTOHLC.HighRate;
           f_objTickerPlantCBOTFXIDXTouchline.m_objTickerPlantCBOTOHLC.m_nCloseRate = f_stInfoFeedCBOTFXIDXTouchline.InfoFeedCBOTOHLC.CloseRate;
           // Each copy moves length plus one bytes (21, 3 and 21). Buffer.BlockCopy throws if
           // either the source or the target array is shorter.
           System.Buffer.BlockCopy(f_stInfoFeedCBOTFXIDXTouchline.Symbol, 0, f_objTickerPlantCBOTFXIDXTouchline.m_btSymbol, 0, CCBOTConstants.INFOFEED_CBOT_SYMBOL_LEN + 1);
           System.Buffer.BlockCopy(f_stInfoFeedCBOTFXIDXTouchline.OptionType, 0, f_objTickerPlantCBOTFXIDXTouchline.m_btOptionType, 0, CCBOTConstants.INFOFEED_CBOT_OPTION_TYPE_LEN + 1);
           System.Buffer.BlockCopy(f_stInfoFeedCBOTFXIDXTouchline.ExchangeSymbol, 0, f_objTickerPlantCBOTFXIDXTouchline.m_btExchangeSymbol, 0, CCBOTConstants.INFOFEED_CBOT_EXCHANGE_SYMBOL_LEN + 1);

            return 0;
        }

        /*! @brief function to update CBOTFXIDXTouchline
        *  @param f_objTickerPlantCBOTFXIDXTouchline instance of CTickerPlantCBOTTouchline class
        *  @return short 0 success
        */
        public short UpdateCBOTFXIDXTouchlineInfo(CTickerPlantCBOTTouchline f_objTickerPlantCBOTFXIDXTouchline)
        {
            if (-1 == AddOrUpdateCBOTFXIDXTouchlineInfo(f_objTickerPlantCBOTFXIDXTouchline))
            {
                /* Error in updating touchline */
                CErrorLog.WriteLog(CCBOTConstants.TERMINAL_FILE_NAME_CBOTTOUCHLINEINFO, "UpdateCBOTFXIDXTouchlineInfo()", "AddOrUpdateCBOTFXIDXTouchlineInfo() Failed.", (short)EnumLogLevel.LOG_CRITICAL);
                return -1;
            }

             return 0;
        }

        /*! @brief function to clean up all CBOTFXIDXTouchline objects 
        *  @param void
        *  @return short 0 success
        */
        public short CleanUp()
        {
            /* Clean up each CBOTFXIDXTouchline detail object */
            IDictionaryEnumerator enumReverseLookup = m_objCBOTFXIDXTouchlineInfoHashtable.GetEnumerator();
            while (enumReverseLookup.MoveNext())
            {
                CCBOTFXIDXTouchlineDetail objCCBOTFXIDXTouchlineDetail = (CCBOTFXIDXTouchlineDetail)enumReverseLookup.Value;
                objCCBOTFXIDXTouchlineDetail.CleanUp();
            }
            m_objCBOTFXIDXTouchlineInfoHashtable.Clear();

            return 0;
        }

        /* variable to hold the Hashtable of CBOTFXIDXTouchline instances */
        private Hashtable m_objCBOTFXIDXTouchlineInfoHashtable = new Hashtable();
    }
}
