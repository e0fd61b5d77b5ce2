/*
 * Forms the outer level of a two-level CURFAO touchline store. Its Hashtable is keyed by segment,
 * instrument type and FT code only, and each value is a CCMECURFAOTouchlineDetail that keys
 * snapshots by exchange symbol as well. A feed struct is first turned into a
 * CTickerPlantCMETouchline by ConvertStructToClassInfo. UpdateCMECURFAOTouchlineInfo then routes
 * it to the Detail for its FT code, creating that Detail on first use. Reads and deletes take an
 * FT code plus symbol bytes: this level finds the Detail by FT code and lets it resolve the
 * symbol. Deleting the last symbol under an FT code also removes that FT code's entry.
 */
using System;
using System.Collections.Generic;
using System.Collections;


using TickerPlant_Common;

namespace TickerPlant_CME
{
    public class CCMECURFAOTouchlineInfo
    {
        /// <summary>
        /// The keys come from this class's CreateKey and carry no exchange symbol, so several
        /// symbols that share an FT code share one Detail value.
        /// </summary>
        Hashtable m_objCMECURFAOTouchlineInfoHashtable = new Hashtable();

        /*** AddOrUpdateCMECURFAOTouchlineInfo  ***/
        public short AddOrUpdateCMECURFAOTouchlineInfo(CTickerPlantCMETouchline f_objTickerPlantCMECURFAOTouchline)
        {
            String strKey = "";

            // Only the incoming object's FT code picks the outer entry; its exchange symbol is
            // used one level down, inside the Detail.
            if (-1 == CCMECURFAOTouchlineInfo.CreateKey(EnumCMESegmentID.SegCME_CURFAO,
                                                             (int)EnumCMEInstrumentType.Futures, //Instrument Type is Future
                                                             f_objTickerPlantCMECURFAOTouchline.m_nFTCode,
                                                             ref strKey))
            {
                CErrorLog.WriteLog("CMETouchlineInfo.cs", " AddOrUpdateCMECURFAOTouchlineInfo()", "CreateKey() Failed.", 34);
                return -1;
            }

            // An existing Detail receives the update, and this method returns 0 on that path
            // whatever the Detail reports.
            if (EnumBoolean.True == IsKeyExist(strKey))
            {
                CCMECURFAOTouchlineDetail objCMECURFAOTouchlineDetail = (CCMECURFAOTouchlineDetail)(m_objCMECURFAOTouchlineInfoHashtable[strKey]);
                if (null != objCMECURFAOTouchlineDetail)
                {
                    objCMECURFAOTouchlineDetail.UpdateCMECURFAOTouchlineDetail(f_objTickerPlantCMECURFAOTouchline);
                }
            }
            else
            {
                // The new Detail receives the snapshot before Add. Add cannot hit a duplicate,
                // because the key was just found absent.
                CCMECURFAOTouchlineDetail objCMECURFAOTouchlineDetail = new CCMECURFAOTouchlineDetail();
                if (null != objCMECURFAOTouchlineDetail)
                {
                    objCMECURFAOTouchlineDetail.UpdateCMECURFAOTouchlineDetail(f_objTickerPlantCMECURFAOTouchline);
                    m_objCMECURFAOTouchlineInfoHashtable.Add(strKey, objCMECURFAOTouchlineDetail);
                }
            }

            return 0;
        }


        /*** CreateKey ***/
        public static short CreateKey(  int f_nSegmentId, int f_nInstrumentType, int f_nFTCode,
                                        ref String f_strCMECURFAOTouchlineKey)
        {
            // With FT code 1234 the key is the segment number, '|', the instrument-type number,
            // '|', then "1234". Unlike the Detail key there is no symbol part, which is what lets
            // one entry cover several symbols.
            f_strCMECURFAOTouchlineKey = f_nSegmentId.ToString() + '|'
                                        + f_nInstrumentType.ToString() + '|'
                                        + f_nFTCode.ToString();

            return 0;
        }

        /*** IsKeyExist ***/
        private short IsKeyExist(String f_strCMECURFAOTouchlineKey)
        {
            if (m_objCMECURFAOTouchlineInfoHashtable.ContainsKey(f_strCMECURFAOTouchlineKey) == false)
            {
                return EnumBoolean.False;
            }

            return EnumBoolean.True;
        }


        /*** GetCMECURFAOTouchlineInfo ***/
        public short GetCMECURFAOTouchlineInfo(int f_nFTCode, Byte[] f_btExchangeSymbol, CTickerPlantCMETouchline f_objTickerPlantCMECURFAOTouchline)
        {
            // Returns -1 when the FT code has no Detail, or when the Detail has nothing stored for
            // the symbol. A result of 0 means the Detail has copied the stored snapshot into the
            // caller's object.
            String strKey = "";

            CCMECURFAOTouchlineDetail objCMECURFAOTouchlineDetail = new CCMECURFAOTouchlineDetail();

            if (-1 == CCMECURFAOTouchlineInfo.CreateKey(EnumCMESegmentID.SegCME_CURFAO,
                                                             (int)EnumCMEInstrumentType.Futures, //Instrument Type is Future
                                                             f_nFTCode,
                                                              ref strKey))
            {
                CErrorLog.WriteLog("CMETouchlineInfo.cs", " GetCMECURFAOTouchlineInfo()", "CreateKey() Failed.", 34);
                return -1;
            }

            if (EnumBoolean.True == IsKeyExist(strKey))
            {
                // The value is cast back from object. Only CCMECURFAOTouchlineDetail instances are
                // added to this table, so the cast holds.
                objCMECURFAOTouchlineDetail = (CCMECURFAOTouchlineDetail)(m_objCMECURFAOTouchlineInfoHashtable[strKey]);
                if (null != objCMECURFAOTouchlineDetail)
                {
                    if (-1 == objCMECURFAOTouchlineDetail.GetCMECURFAOTouchlineDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantCMECURFAOTouchline))
                    {
                        return -1;
                    }
                }
            }
            else
            {
                return -1;
            }

            return 0;
        }

        /*** DeleteCMECURFAOTouchlineInfo ***/
        public short DeleteCMECURFAOTouchlineInfo(int f_nFTCode, Byte[] f_btExchangeSymbol)
        {
            // Deletion has two steps: the symbol entry is removed inside the Detail, then the
            // Detail itself is removed once its count reaches zero.
            String strKey = "";

            if (-1 == CCMECURFAOTouchlineInfo.CreateKey(EnumCMESegmentID.SegCME_CURFAO,
                                                             (int)EnumCMEInstrumentType.Futures, //Instrument Type is Future
                                                             f_nFTCode,
                                                             ref strKey))
            {
                CErrorLog.WriteLog("CMETouchlineInfo.cs", " DeleteCMECURFAOTouchlineInfo()", "CreateKey() Failed.", 34);
                return -1;
            }

            if (EnumBoolean.True == IsKeyExist(strKey))
            {
                CCMECURFAOTouchlineDetail objCMECURFAOTouchlineDetail = (CCMECURFAOTouchlineDetail)(m_objCMECURFAOTouchlineInfoHashtable[strKey]);
                if (null != objCMECURFAOTouchlineDetail)
                {
                    // A -1 here means the symbol was not stored under this FT code, and the outer
                    // entry is left as it is.
                    if (-1 == objCMECURFAOTouchlineDetail.DeleteCMECURFAOTouchlineDetail(f_nFTCode, f_btExchangeSymbol))
                    {
                        return -1;
                    }
                    // Removing an emptied Detail makes later Gets for this FT code fail at the
                    // outer lookup, and it keeps empty tables from accumulating.
                    if (0 == objCMECURFAOTouchlineDetail.GetDetailHashCount())
                    {
                        m_objCMECURFAOTouchlineInfoHashtable.Remove(strKey);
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
        /// Copies a feed struct field by field into a CTickerPlantCMETouchline so the store can
        /// work on the class form. The message code is set to EnumCMEMsgId.Touchline rather than
        /// taken from the struct header. Returns 0.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedCMETouchline f_stInfoFeedCMECURFAOTouchline, CTickerPlantCMETouchline f_objTickerPlantCMECURFAOTouchline)
        {
            f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedCMECURFAOTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedCMECURFAOTouchline.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = (int)EnumCMEMsgId.Touchline;
            f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedCMECURFAOTouchline.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedCMECURFAOTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedCMECURFAOTouchline.InfoFeedMsgHeader.SegmentId;
            // MsgVersion is copied only when the struct carries an array; when it is null, the
            // target keeps whatever version bytes it already held. BlockCopy moves 11 bytes, so
            // both arrays need at least that many.
            if (null != f_stInfoFeedCMECURFAOTouchline.InfoFeedMsgHeader.MsgVersion)
            {
                Buffer.BlockCopy(f_stInfoFeedCMECURFAOTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0,  11);
            }


            // Scalar fields are assigned one to one with no scaling or range checks, and the OHLC
            // values go into the nested m_objTickerPlantCMEOHLC.
            f_objTickerPlantCMECURFAOTouchline.m_nAskRate = f_stInfoFeedCMECURFAOTouchline.AskRate;
            f_objTickerPlantCMECURFAOTouchline.m_nAskVolume = f_stInfoFeedCMECURFAOTouchline.AskVolume;
            f_objTickerPlantCMECURFAOTouchline.m_nBidRate = f_stInfoFeedCMECURFAOTouchline.BidRate;
            f_objTickerPlantCMECURFAOTouchline.m_nBidVolume = f_stInfoFeedCMECURFAOTouchline.BidVolume;
            f_objTickerPlantCMECURFAOTouchline.m_nContractExpiry = f_stInfoFeedCMECURFAOTouchline.ContractExpiry;
            f_objTickerPlantCMECURFAOTouchline.m_nFTCode = f_stInfoFeedCMECURFAOTouchline.FTCode;
            f_objTickerPlantCMECURFAOTouchline.m_nLastTradedRate = f_stInfoFeedCMECURFAOTouchline.LastTradedRate;
            f_objTickerPlantCMECURFAOTouchline.m_nLastTradedTime = f_stInfoFeedCMECURFAOTouchline.LastTradedTime;
            f_objTickerPlantCMECURFAOTouchline.m_nLastTradedVolume = f_stInfoFeedCMECURFAOTouchline.LastTradedVolume;
            f_objTickerPlantCMECURFAOTouchline.m_nLimitHighPrice = f_stInfoFeedCMECURFAOTouchline.LimitHighPrice;
            f_objTickerPlantCMECURFAOTouchline.m_nLimitLowPrice = f_stInfoFeedCMECURFAOTouchline.LimitLowPrice;
            f_objTickerPlantCMECURFAOTouchline.m_nNetChange = f_stInfoFeedCMECURFAOTouchline.NetChange;
            f_objTickerPlantCMECURFAOTouchline.m_nOpenInterest = f_stInfoFeedCMECURFAOTouchline.OpenInterest;
            f_objTickerPlantCMECURFAOTouchline.m_nPercentNetChange = f_stInfoFeedCMECURFAOTouchline.PercentNetChange;
            f_objTickerPlantCMECURFAOTouchline.m_nPreviousCloseRate = f_stInfoFeedCMECURFAOTouchline.PreviousCloseRate;
            f_objTickerPlantCMECURFAOTouchline.m_nPriceMultiplier = f_stInfoFeedCMECURFAOTouchline.PriceMultiplier;
            f_objTickerPlantCMECURFAOTouchline.m_nSessionIndicator = f_stInfoFeedCMECURFAOTouchline.SessionIndicator;
            f_objTickerPlantCMECURFAOTouchline.m_nStrikePrice = f_stInfoFeedCMECURFAOTouchline.StrikePrice;
            f_objTickerPlantCMECURFAOTouchline.m_nStrikePriceMultiplier = f_stInfoFeedCMECURFAOTouchline.StrikePriceMultiplier;
            f_objTickerPlantCMECURFAOTouchline.m_nTotalVolumeTraded = f_stInfoFeedCMECURFAOTouchline.TotalVolumeTraded;
            f_objTickerPlantCMECURFAOTouchline.m_nVWAP = f_stInfoFeedCMECURFAOTouchline.VWAP;
            f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantCMEOHLC.m_nOpenRate = f_stInfoFeedCMECURFAOTouchline.InfoFeedCMEOHLC.OpenRate;
            f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantCMEOHLC.m_nLowRate = f_stInfoFeedCMECURFAOTouchline.InfoFeedCMEOHLC.LowRate;
            f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantCMEOHLC.m_nHighRate = f_stInfoFeedCMECURFAOTouchline.InfoFeedCMEOHLC.HighRate;
            f_objTickerPlantCMECURFAOTouchline.m_objTickerPlantCMEOHLC.m_nCloseRate = f_stInfoFeedCMECURFAOTouchline.InfoFeedCMEOHLC.CloseRate;
            // Symbol, OptionType and ExchangeSymbol are copied without a null check. Each source
            // array must exist and hold at least 21, 3 and 21 bytes, and the target arrays must
            // already be allocated with room for them, or Buffer.BlockCopy throws.
            Buffer.BlockCopy(f_stInfoFeedCMECURFAOTouchline.Symbol, 0, f_objTickerPlantCMECURFAOTouchline.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedCMECURFAOTouchline.OptionType, 0, f_objTickerPlantCMECURFAOTouchline.m_btOptionType, 0, 3);
            // The ExchangeSymbol copied here is what the Detail level later puts in its key, so
            // Get and Delete must pass these same bytes to find the entry.
            Buffer.BlockCopy(f_stInfoFeedCMECURFAOTouchline.ExchangeSymbol, 0, f_objTickerPlantCMECURFAOTouchline.m_btExchangeSymbol, 0, 21);

            return 0;
        }


        /*** UpdateCMECURFAOTouchlineInfo ***/
        public short UpdateCMECURFAOTouchlineInfo(CTickerPlantCMETouchline f_objTickerPlantCMECURFAOTouchline)
        {
            // Adds an error log entry on failure and otherwise returns the same 0 or -1 as
            // AddOrUpdateCMECURFAOTouchlineInfo.
            if (-1 == AddOrUpdateCMECURFAOTouchlineInfo(f_objTickerPlantCMECURFAOTouchline))
            {
                CErrorLog.WriteLog("CMETouchlineInfo.cs", "UpdateCMECURFAO1TouchlineInfo()", "AddOrUpdateCMECURFAOTouchlineInfo() Failed.",34);
                return -1;
            }

            return 0;

        }


        public short CleanUp()
        {
            CCMECURFAOTouchlineDetail objCMECURFAOTouchlineDetail;


            // Each Detail is emptied before the outer table is cleared, so a Detail still
            // referenced elsewhere is left empty too. Clear comes after the loop because changing
            // a Hashtable while its enumerator is in use invalidates the enumerator.
            IDictionaryEnumerator objDictionaryEntry = m_objCMECURFAOTouchlineInfoHashtable.GetEnumerator();
            while (objDictionaryEntry.MoveNext())
            {
                // The cast relies on each value being a CCMECURFAOTouchlineDetail, which holds for
                // every entry this class adds.
                objCMECURFAOTouchlineDetail = (CCMECURFAOTouchlineDetail)objDictionaryEntry.Value;
                objCMECURFAOTouchlineDetail.CleanUp();
            }

            m_objCMECURFAOTouchlineInfoHashtable.Clear();

            return 0;
        }

    }
}
