/*
 * Keeps the latest touchline of each commodity FAO instrument in two levels of hashtables and
 * converts feed structures into touchline objects. The outer table here is keyed by
 * "segment|instrument type|FT code" and maps to a CBURSAMALAYSIACOMMODITYFAOTouchlineDetail, whose
 * own table adds the exchange symbol to the key and holds one stored touchline per symbol. So one
 * FT code groups every exchange symbol that shares it. A caller fills a
 * CTickerPlantBURSAMALAYSIATouchline with ConvertStructToClassInfo, then stores it with
 * UpdateBURSAMALAYSIAFAOTouchlineInfo. Later it reads it back with
 * GetBURSAMALAYSIAFAOTouchlineInfo or removes it with DeleteBURSAMALAYSIAFAOTouchlineInfo. Methods
 * return 0 on success and -1 on failure rather than throwing.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_BURSAMALAYSIA
{
    public class CBURSAMALAYSIACOMMODITYFAOTouchlineInfo
    {
        /// <summary>
        /// Outer table: key string from CreateKey, value a
        /// CBURSAMALAYSIACOMMODITYFAOTouchlineDetail. It is a plain Hashtable, so casts are needed
        /// on every read.
        /// </summary>
        private Hashtable m_objBURSAMALAYSIAFAOTouchlineInfoHashtable = new Hashtable();
        public short AddOrUpdateBURSAMALAYSIAFAOTouchlineInfo(CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIAFAOTouchline)
        {
          
            //The key is being generated here
            String l_strKey = "";
            // The key uses the fixed segment id 50, the COMMODITY_FAO_INST enum value (1) and the
            // touchline's FT code. The exchange symbol is not part of it, so all symbols with one
            // FT code land in one detail.
            if (-1 == CreateKey(50, CBURSAMALAYSIAConstants.InfoFeddBURSAMALAYSIAInstrumentType.INFOFEED_BURSA_MALAYSIA_COMMODITY_FAO_INST.GetHashCode(), f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nFTCode, ref l_strKey))
            {
                CErrorLog.WriteLog(CBURSAMALAYSIAConstants.TERMINAL_FILE_NAME_BURSA_MALAYSIA_TOUCHLINE_INFO, " AddOrUpdateBURSAMALAYSIAFAOTouchlineInfo()", "CreateKey() Failed.", 35);
                return -1;
            }

            CBURSAMALAYSIACOMMODITYFAOTouchlineDetail l_objBURSAMALAYSIAFAOTouchlineDetail;
            //Check whether the key already exists or not and then act accordingly.
            if (1 == IsKeyExist(l_strKey))
            {
                // If the key exists, the detail adds or overwrites the entry for this touchline's
                // exchange symbol.
                l_objBURSAMALAYSIAFAOTouchlineDetail = ((CBURSAMALAYSIACOMMODITYFAOTouchlineDetail)m_objBURSAMALAYSIAFAOTouchlineInfoHashtable[l_strKey]);
                if (l_objBURSAMALAYSIAFAOTouchlineDetail != null)
                {
                    l_objBURSAMALAYSIAFAOTouchlineDetail.UpdateBURSAMALAYSIAFAOTouchlineDetail(f_objTickerPlantBURSAMALAYSIAFAOTouchline);
                }
            }
            else
            {
                // For a new FT code, the detail is filled before it is added to the table, so it
                // is never stored empty. Add would throw on a duplicate key, but the IsKeyExist
                // check above keeps this branch to absent keys.
                l_objBURSAMALAYSIAFAOTouchlineDetail = new CBURSAMALAYSIACOMMODITYFAOTouchlineDetail();
                if (l_objBURSAMALAYSIAFAOTouchlineDetail != null)
                {
                    l_objBURSAMALAYSIAFAOTouchlineDetail.UpdateBURSAMALAYSIAFAOTouchlineDetail(f_objTickerPlantBURSAMALAYSIAFAOTouchline);
                    m_objBURSAMALAYSIAFAOTouchlineInfoHashtable.Add(l_strKey, l_objBURSAMALAYSIAFAOTouchlineDetail);
                }
            }
            return 0;

        }
        /// <summary>
        /// Builds the outer key by joining the three numbers with '|'. For example, segment 50,
        /// type 1 and FT code 1234 give "50|1|1234". It writes the result through the ref parameter
        /// and returns 0.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode,  ref String f_strBURSAMALAYSIAFAOTouchlineKey)
        {
            f_strBURSAMALAYSIAFAOTouchlineKey =
            f_nSegmentId.ToString() + '|' +                                                             //The key is generated from the segment id,Instrument Type and FT Code
            f_nInstrumentType.ToString() + '|' +
            f_nFTCode.ToString();


            return 0;


        }


        /// <summary>
        /// Returns 1 when the key is present in the outer table and 0 when it is not, matching the
        /// detail class's own IsKeyExist.
        /// </summary>
        private short IsKeyExist(String f_strBURSAMALAYSIAFAOTouchlineKey)
        {
            if (false == m_objBURSAMALAYSIAFAOTouchlineInfoHashtable.ContainsKey(f_strBURSAMALAYSIAFAOTouchlineKey))
                return 0;

            return 1;
        }




        /// <summary>
        /// This will return the Touchline by reference provided by the user calling to this function
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_btExchangeSymbol"></param>
        /// <param name="f_objTickerPlantBURSAMALAYSIAFAOTouchline"></param>
        /// <returns></returns>
        public short GetBURSAMALAYSIAFAOTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIAFAOTouchline)
        {
            String l_strKey = "";
             // This detail is replaced by the one from the table when the key is found; otherwise
             // the method returns before using it.
             CBURSAMALAYSIACOMMODITYFAOTouchlineDetail l_objBURSAMALAYSIAFAOTouchlineDetail = new CBURSAMALAYSIACOMMODITYFAOTouchlineDetail();


            if (-1 == CreateKey(50, CBURSAMALAYSIAConstants.InfoFeddBURSAMALAYSIAInstrumentType.INFOFEED_BURSA_MALAYSIA_COMMODITY_FAO_INST.GetHashCode(), f_nFTCode, ref l_strKey))
            {
                CErrorLog.WriteLog(CBURSAMALAYSIAConstants.TERMINAL_FILE_NAME_BURSA_MALAYSIA_TOUCHLINE_INFO, " GetBURSAMALAYSIAFAOTouchlineInfo()", "CreateKey() Failed.", 35);
                return -1;
            }
            if (1 == IsKeyExist(l_strKey))
            {
                // The detail then looks up the exchange symbol inside this FT code group and
                // copies the stored values into the caller's object.
                l_objBURSAMALAYSIAFAOTouchlineDetail = ((CBURSAMALAYSIACOMMODITYFAOTouchlineDetail)m_objBURSAMALAYSIAFAOTouchlineInfoHashtable[l_strKey]);
                if (l_objBURSAMALAYSIAFAOTouchlineDetail != null)
                {
                    // A -1 from the detail means this FT code is known but not with this exchange
                    // symbol. In that case the caller's object is left unfilled.
                    if (-1 == l_objBURSAMALAYSIAFAOTouchlineDetail.GetBURSAMALAYSIAFAOTouchlineDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantBURSAMALAYSIAFAOTouchline))
                    {
                        return -1;
                    }
                }
            }
            else
            {
                // The FT code has never been stored, or its group was removed when its last symbol
                // was deleted.
                return -1;
            }
            return 0;

        }
        /// <summary>
        /// This Method will delete the FAOTouchlineInfo based upon the f_nFTCode and f_btExchangeSymbol.
        /// </summary>
        /// <param name="f_nFTCode"></param>
        /// <param name="f_btExchangeSymbol"></param>
        /// <returns></returns>
        public short DeleteBURSAMALAYSIAFAOTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            String l_strKey = "";
            // The outer key depends only on the FT code; the exchange symbol is used one level
            // down, to pick the entry inside the detail.
            if (-1 == CreateKey(50, CBURSAMALAYSIAConstants.InfoFeddBURSAMALAYSIAInstrumentType.INFOFEED_BURSA_MALAYSIA_COMMODITY_FAO_INST.GetHashCode(), f_nFTCode, ref l_strKey))
            {
                CErrorLog.WriteLog(CBURSAMALAYSIAConstants.TERMINAL_FILE_NAME_BURSA_MALAYSIA_TOUCHLINE_INFO, " DeleteBURSAMALAYSIAFAOTouchlineInfo()", "CreateKey() Failed.", 35);
                return -1;
            }

            if (1 == IsKeyExist(l_strKey))
            {
                CBURSAMALAYSIACOMMODITYFAOTouchlineDetail l_objBURSAMALAYSIAFAOTouchlineDetail = ((CBURSAMALAYSIACOMMODITYFAOTouchlineDetail)m_objBURSAMALAYSIAFAOTouchlineInfoHashtable[l_strKey]);
                if (l_objBURSAMALAYSIAFAOTouchlineDetail != null)
                {
                    // The detail returns -1 when the symbol is not stored under this FT code.
                    // Nothing is then removed at either level.
                    if (-1 == l_objBURSAMALAYSIAFAOTouchlineDetail.DeleteBURSAMALAYSIAFAOTouchlineDetail(f_nFTCode, f_btExchangeSymbol))
                    {
                        return -1;
                    }
                    else
                    {
                        // When the last symbol of an FT code is deleted, the empty detail is
                        // dropped. This keeps the outer table in line with the inner ones, so a
                        // later Get or Delete for that FT code returns -1 at the first lookup.
                        if (l_objBURSAMALAYSIAFAOTouchlineDetail.GetDetailHashCount() == 0)
                        {
                            m_objBURSAMALAYSIAFAOTouchlineInfoHashtable.Remove(l_strKey);
                        }
                    }

                }
            }
            else
            {
                return -1;
            }
            return 0;


        }
        /// <summary>
        /// This Method takes the Information Structure and convert its data into class is
        /// </summary>
        /// <param name="f_stInfoFeedBURSAMALAYSIAFAOTouchline"></param>
        /// <param name="f_objTickerPlantBURSAMALAYSIAFAOTouchline"></param>
        /// <returns></returns>
        public short ConvertStructToClassInfo(tagInfoFeedBURSAMALAYSIATouchline f_stInfoFeedBURSAMALAYSIAFAOTouchline, CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIAFAOTouchline)
        {



            // Copies the message header from the feed structure field by field.
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedBURSAMALAYSIAFAOTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedBURSAMALAYSIAFAOTouchline.InfoFeedMsgHeader.MsgCategory;
            // The message code is set to the terminal touchline constant (1) instead of being
            // copied from the feed header.
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = CBURSAMALAYSIAConstants.TerminalBURSAMALAYSIAMsgCode.TERMINAL_BURSA_MALAYSIA_TOUCHLINE_MSG_CODE.GetHashCode();
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedBURSAMALAYSIAFAOTouchline.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedBURSAMALAYSIAFAOTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedBURSAMALAYSIAFAOTouchline.InfoFeedMsgHeader.SegmentId;

            // The version bytes are copied only when the feed supplied an array. Buffer.BlockCopy
            // copies 11 bytes, so both arrays must hold at least 11 bytes or it throws
            // ArgumentException.
            if (f_stInfoFeedBURSAMALAYSIAFAOTouchline.InfoFeedMsgHeader.MsgVersion != null)
            {
                Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFAOTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 11);
            }

            // Price, volume, limit, settlement and session fields are copied one to one, with no
            // scaling by the price multipliers.
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nAskRate = f_stInfoFeedBURSAMALAYSIAFAOTouchline.AskRate;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nAskVolume = f_stInfoFeedBURSAMALAYSIAFAOTouchline.AskVolume;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nBidRate = f_stInfoFeedBURSAMALAYSIAFAOTouchline.BidRate;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nBidVolume = f_stInfoFeedBURSAMALAYSIAFAOTouchline.BidVolume;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nContractExpiry = f_stInfoFeedBURSAMALAYSIAFAOTouchline.ContractExpiry;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nFTCode = f_stInfoFeedBURSAMALAYSIAFAOTouchline.FTCode;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nLastTradedRate = f_stInfoFeedBURSAMALAYSIAFAOTouchline.LastTradedRate;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nLastTradedTime = f_stInfoFeedBURSAMALAYSIAFAOTouchline.LastTradedTime;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nLastTradedVolume = f_stInfoFeedBURSAMALAYSIAFAOTouchline.LastTradedVolume;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nLimitHighPrice = f_stInfoFeedBURSAMALAYSIAFAOTouchline.LimitHighPrice;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nLimitLowPrice = f_stInfoFeedBURSAMALAYSIAFAOTouchline.LimitLowPrice;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nNetChange = f_stInfoFeedBURSAMALAYSIAFAOTouchline.NetChange;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nOpenInterest = f_stInfoFeedBURSAMALAYSIAFAOTouchline.OpenInterest;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nPercentNetChange = f_stInfoFeedBURSAMALAYSIAFAOTouchline.PercentNetChange;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nPreviousCloseRate = f_stInfoFeedBURSAMALAYSIAFAOTouchline.PreviousCloseRate;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nPriceMultiplier = f_stInfoFeedBURSAMALAYSIAFAOTouchline.PriceMultiplier;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nSessionIndicator = f_stInfoFeedBURSAMALAYSIAFAOTouchline.SessionIndicator;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nStrikePrice = f_stInfoFeedBURSAMALAYSIAFAOTouchline.StrikePrice;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nStrikePriceMultiplier = f_stInfoFeedBURSAMALAYSIAFAOTouchline.StrikePriceMultiplier;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nTotalVolumeTraded = f_stInfoFeedBURSAMALAYSIAFAOTouchline.TotalVolumeTraded;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nVWAP = f_stInfoFeedBURSAMALAYSIAFAOTouchline.VWAP;

            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nSettlementDate = f_stInfoFeedBURSAMALAYSIAFAOTouchline.SettlementDate;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_nSettlementPrice = f_stInfoFeedBURSAMALAYSIAFAOTouchline.SettlementPrice;
           
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nOpenRate = f_stInfoFeedBURSAMALAYSIAFAOTouchline.InfoFeedBURSAMALAYSIAOHLC.OpenRate;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nLowRate = f_stInfoFeedBURSAMALAYSIAFAOTouchline.InfoFeedBURSAMALAYSIAOHLC.LowRate;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nHighRate = f_stInfoFeedBURSAMALAYSIAFAOTouchline.InfoFeedBURSAMALAYSIAOHLC.HighRate;
            f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nCloseRate = f_stInfoFeedBURSAMALAYSIAFAOTouchline.InfoFeedBURSAMALAYSIAOHLC.CloseRate;


            // Each byte copy takes the field length plus one, which leaves room for a trailing
            // null. For example, the symbol and exchange symbol take 20 + 1 = 21 bytes and the
            // option type takes 2 + 1 = 3. The source and target arrays must be at least that long
            // or Buffer.BlockCopy throws. The exchange symbol copied here is the one the detail
            // class later uses in its key.
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFAOTouchline.Symbol, 0, f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_btSymbol, 0, CBURSAMALAYSIAConstants.TERMINAL_BURSAMALAYSIA_SYMBOL_LEN + 1);
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFAOTouchline.OptionType, 0, f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_btOptionType, 0, CBURSAMALAYSIAConstants.TERMINAL_BURSAMALAYSIA_OPTION_TYPE_LEN + 1);
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFAOTouchline.ExchangeSymbol, 0, f_objTickerPlantBURSAMALAYSIAFAOTouchline.m_btExchangeSymbol, 0, CBURSAMALAYSIAConstants.TERMINAL_BURSAMALAYSIA_EXCHANGE_SYMBOL_LEN + 1);

            return 0;



        }
        /// <summary>
        /// This Method is similar to Addition(Case Of Hashtable)
        /// </summary>
        /// <param name="f_objTickerPlantBURSAMALAYSIAFAOTouchline"></param>
        /// <returns></returns>
        public short UpdateBURSAMALAYSIAFAOTouchlineInfo(CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIAFAOTouchline)
        {
            
            // Despite its name, this adds a new FT code group or symbol entry as well as
            // overwriting an existing one. It logs to the touchline info log file on failure.
            if (-1 == AddOrUpdateBURSAMALAYSIAFAOTouchlineInfo(f_objTickerPlantBURSAMALAYSIAFAOTouchline))
            {
                CErrorLog.WriteLog(CBURSAMALAYSIAConstants.TERMINAL_FILE_NAME_BURSA_MALAYSIA_TOUCHLINE_INFO, "UpdateBURSAMALAYSIAFAOTouchlineInfo()", "AddOrUpdateBURSAMALAYSIAFAOTouchlineInfo() Failed.", 35);
                return -1;
            }
            return 0;


        }




        /// <summary>
        /// This method removes all the stored details.
        /// </summary>
        /// <returns></returns>
        public short CleanUp()
        {
            CBURSAMALAYSIACOMMODITYFAOTouchlineDetail l_objBURSAMALAYSIAFAOTouchlineDetail;
            // The loop first empties every detail's inner table. It does not add or remove outer
            // keys, so the enumerator stays valid while it runs.
            IDictionaryEnumerator l_objBURSAMALAYSIAIdictionaryEnumerator = m_objBURSAMALAYSIAFAOTouchlineInfoHashtable.GetEnumerator() ;
            while(l_objBURSAMALAYSIAIdictionaryEnumerator.MoveNext())
            {
                l_objBURSAMALAYSIAFAOTouchlineDetail = (CBURSAMALAYSIACOMMODITYFAOTouchlineDetail)(l_objBURSAMALAYSIAIdictionaryEnumerator.Value);
                l_objBURSAMALAYSIAFAOTouchlineDetail.CleanUp();
            }
            // The outer table is cleared only after the loop, since clearing it during enumeration
            // would make MoveNext throw.
            m_objBURSAMALAYSIAFAOTouchlineInfoHashtable.Clear();

            return 0;
        }
    }
}
