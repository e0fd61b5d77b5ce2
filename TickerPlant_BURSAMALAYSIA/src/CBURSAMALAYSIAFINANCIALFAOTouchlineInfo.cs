/*
 * Keeps FAO touchline details, one per FTCode, in a Hashtable keyed by the string "50|3|<FTCode>".
 * A feed struct is first copied into a CTickerPlantBURSAMALAYSIATouchline by
 * ConvertStructToClassInfo. Update and AddOrUpdate then send that object to the detail held under
 * its key, creating and adding a detail the first time the key is seen. Get and Delete rebuild the
 * same key from the caller's FTCode; the exchange symbol is not part of this key and is only
 * handed on to the detail. Delete drops a detail once its GetDetailHashCount returns zero, and
 * CleanUp empties every detail before clearing the table.
 */
using System;
using System.Collections;
using System.Net.Sockets;

using TickerPlant_Common;

namespace TickerPlant_BURSAMALAYSIA
{
    /// <summary>
    /// All state is the single table below, and only CreateKey is static, so each instance holds
    /// its own separate set of details.
    /// </summary>
    public class CBURSAMALAYSIAFINANCIALFAOTouchlineInfo
    {
        /// <summary>
        /// Maps the key string built by CreateKey to a CBURSAMALYSIAFINANCIALFAOTouchlineDetail.
        /// Entries are added only by AddOrUpdate and removed only by Delete or CleanUp.
        /// </summary>
        private Hashtable m_objBURSAMALAYSIAFINANCIALFAOTouchlineInfoHashtable = new Hashtable();

        #region Public Functions

        /// <summary>
        /// Builds the key from the touchline's m_nFTCode alone, so FTCode 1234 gives "50|3|1234".
        /// Segment 50 and instrument type 3 are fixed, whatever the message header holds. An
        /// existing detail is updated in place; otherwise a new detail is updated with the
        /// touchline and then added. Returns 0 on both paths.
        /// </summary>
        public short AddOrUpdateBURSAMALAYSIAFINANCIALFAOTouchlineInfo(CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline)
        {
            string l_strKey = "";
            // Call CreateKey() with appropriate parameters to get the key based on which the hashtable is searched for existing BURSAMALAYSIAFINANCIALFAOTICKER.
            if (-1 == CreateKey(50, 3, f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_nFTCode, ref l_strKey))
            {
                CErrorLog.WriteLog("BURSAMALAYSIATouchlineInfo.cs", " AddOrUpdateBURSAMALAYSIAFINANCIALFAOTouchlineInfo()", "CreateKey() Failed.",35 );
                return -1;
            }

            CBURSAMALYSIAFINANCIALFAOTouchlineDetail l__objBURSAMALayAFINANCIALFAOTouchlineDetail;
            // The existence check comes first because the Hashtable indexer returns null for a
            // missing key, and Hashtable.Add throws ArgumentException if the key is already
            // present.
            if (1 == this.IsKeyExist(l_strKey))
            {
                l__objBURSAMALayAFINANCIALFAOTouchlineDetail = (CBURSAMALYSIAFINANCIALFAOTouchlineDetail)this.m_objBURSAMALAYSIAFINANCIALFAOTouchlineInfoHashtable[l_strKey];
                if (l__objBURSAMALayAFINANCIALFAOTouchlineDetail != null)
                    l__objBURSAMALayAFINANCIALFAOTouchlineDetail.UpdateBURSAMALAYSIAFINANCIALFAOTouchlineDetail(f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline);
            }
            else
            {
                l__objBURSAMALayAFINANCIALFAOTouchlineDetail = new CBURSAMALYSIAFINANCIALFAOTouchlineDetail();
                if (l__objBURSAMALayAFINANCIALFAOTouchlineDetail != null)
                {
                    // The new detail is filled before it is added, so every detail placed in the
                    // table by this path has already received one touchline.
                    l__objBURSAMALayAFINANCIALFAOTouchlineDetail.UpdateBURSAMALAYSIAFINANCIALFAOTouchlineDetail(f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline);

                    this.m_objBURSAMALAYSIAFINANCIALFAOTouchlineInfoHashtable.Add(l_strKey, l__objBURSAMALayAFINANCIALFAOTouchlineDetail);
                }
            }
            return 0;
        }

        /// <summary>
        /// Joins the three numbers with '|' using each int's ToString, so (50, 3, 1234) gives
        /// "50|3|1234". It is public static and needs no instance; it overwrites the ref string and
        /// returns 0.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strBURSAMALAYSIAFINANCIALFAOTouchlineKey)
        {
            f_strBURSAMALAYSIAFINANCIALFAOTouchlineKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }

        /// <summary>
        /// Returns 1 when the table holds the key and 0 otherwise, matching the short status codes
        /// the callers compare against.
        /// </summary>
        private short IsKeyExist(string f_strBURSAMALAYSIAFINANCIALFAOTouchlineKey)
        {
            if (!this.m_objBURSAMALAYSIAFINANCIALFAOTouchlineInfoHashtable.ContainsKey(f_strBURSAMALAYSIAFINANCIALFAOTouchlineKey))
                return 0;
            else
                return 1;
        }

        /// <summary>
        /// Only FTCode forms the key. The exchange symbol and the caller's touchline object are
        /// passed to the detail's Get method, and whatever that call writes into the object is the
        /// result. Returns -1 when no detail exists for the FTCode or when the detail's Get returns
        /// -1, and 0 otherwise.
        /// </summary>
        public short GetBURSAMALAYSIAFINANCIALFAOTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol, CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline)
        {
            string l_strKey = "";
            CBURSAMALYSIAFINANCIALFAOTouchlineDetail l__objBURSAMALayAFINANCIALFAOTouchlineDetail = new CBURSAMALYSIAFINANCIALFAOTouchlineDetail();

            // Call CreateKey() with appropriate parameters to get the key based on which the hashtable is searched for desired touchline.
            if (-1 == CreateKey( 50, 3, f_nFTCode, ref l_strKey))
            {
                CErrorLog.WriteLog("BURSAMALAYSIATouchlineInfo.cs", " GetBURSAMALAYSIAFINANCIALFAOTouchlineInfo()", "CreateKey() Failed.",35);
                return -1;
            }

            if (1 == this.IsKeyExist(l_strKey))
            {
                l__objBURSAMALayAFINANCIALFAOTouchlineDetail = (CBURSAMALYSIAFINANCIALFAOTouchlineDetail)this.m_objBURSAMALAYSIAFINANCIALFAOTouchlineInfoHashtable[l_strKey];
                if (l__objBURSAMALayAFINANCIALFAOTouchlineDetail != null)
                {
                    if (-1 == l__objBURSAMALayAFINANCIALFAOTouchlineDetail.GetBURSAMALAYSIAFINANCIALFAOTouchlineDetail(f_nFTCode, f_btExchangeSymbol, f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline))
                        return -1;
                }
            }
            else
                return -1;

            return 0;
        }

        /// <summary>
        /// Returns -1 when no detail exists for the FTCode or when the detail's delete returns -1;
        /// in the second case the detail stays in the table.
        /// </summary>
        public short DeleteBURSAMALAYSIAFINANCIALFAOTouchlineInfo(int f_nFTCode, byte[] f_btExchangeSymbol)
        {
            string l_strKey = "";

            // Call CreateKey() with appropriate parameters to get the key based on which the hashtable is searched for existing touchline.
            if (-1 == CreateKey(50, 3, f_nFTCode, ref l_strKey))
            {
                CErrorLog.WriteLog("BURSAMALAYSIATouchlineInfo.cs", " DeleteBURSAMALAYSIAFINANCIALFAOTouchlineInfo()", "CreateKey() Failed.",35);
                return -1;
            }

            if (1 == this.IsKeyExist(l_strKey))
            {
                CBURSAMALYSIAFINANCIALFAOTouchlineDetail l__objBURSAMALayAFINANCIALFAOTouchlineDetail = (CBURSAMALYSIAFINANCIALFAOTouchlineDetail)this.m_objBURSAMALAYSIAFINANCIALFAOTouchlineInfoHashtable[l_strKey];
                if (l__objBURSAMALayAFINANCIALFAOTouchlineDetail != null)
                {
                    // The count is checked after the detail's delete so that it reflects the
                    // removal. Dropping the key once the count reaches zero means a later
                    // AddOrUpdate for this FTCode starts with a new detail.
                    if (-1 == l__objBURSAMALayAFINANCIALFAOTouchlineDetail.DeleteBURSAMALAYSIAFINANCIALFAOTouchlineDetail(f_nFTCode, f_btExchangeSymbol))
                        return -1;

                    // if no more touchlines then remove the detail held under this key
                    if (l__objBURSAMALayAFINANCIALFAOTouchlineDetail.GetDetailHashCount() == 0)
                        this.m_objBURSAMALAYSIAFINANCIALFAOTouchlineInfoHashtable.Remove(l_strKey);
                }
            }
            else
                return -1;

            return 0;
        }

        /// <summary>
        /// Copies a feed struct field by field into the caller's touchline object, including its
        /// header and OHLC sub-objects, which must already exist. It does not touch the table; the
        /// filled object is what AddOrUpdate and Update take. Returns 0 when it completes.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedBURSAMALAYSIATouchline f_stInfoFeedBURSAMALAYSIAFINANCIALFAOTouchline, CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline)
        {
            f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedBURSAMALAYSIAFINANCIALFAOTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedBURSAMALAYSIAFINANCIALFAOTouchline.InfoFeedMsgHeader.MsgCategory;
            // The message code is set to 1 instead of being copied from the feed header, unlike
            // the header fields around it.
            f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedBURSAMALAYSIAFINANCIALFAOTouchline.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedBURSAMALAYSIAFINANCIALFAOTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedBURSAMALAYSIAFINANCIALFAOTouchline.InfoFeedMsgHeader.SegmentId;
            // MsgVersion is copied only when present. The copy moves 11 bytes, so both the source
            // and the header's m_btMsgVersion must hold at least 11 bytes, or Buffer.BlockCopy
            // throws ArgumentException.
            if (f_stInfoFeedBURSAMALAYSIAFINANCIALFAOTouchline.InfoFeedMsgHeader.MsgVersion != null)
                Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFINANCIALFAOTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 11);

            f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_nAskRate = f_stInfoFeedBURSAMALAYSIAFINANCIALFAOTouchline.AskRate;
            f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_nAskVolume = f_stInfoFeedBURSAMALAYSIAFINANCIALFAOTouchline.AskVolume;
            f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_nBidRate = f_stInfoFeedBURSAMALAYSIAFINANCIALFAOTouchline.BidRate;
            f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_nBidVolume = f_stInfoFeedBURSAMALAYSIAFINANCIALFAOTouchline.BidVolume;
            f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_nContractExpiry = f_stInfoFeedBURSAMALAYSIAFINANCIALFAOTouchline.ContractExpiry;
            f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_nFTCode = f_stInfoFeedBURSAMALAYSIAFINANCIALFAOTouchline.FTCode;
            f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_nLastTradedRate = f_stInfoFeedBURSAMALAYSIAFINANCIALFAOTouchline.LastTradedRate;
            f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_nLastTradedTime = f_stInfoFeedBURSAMALAYSIAFINANCIALFAOTouchline.LastTradedTime;
            f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_nLastTradedVolume = f_stInfoFeedBURSAMALAYSIAFINANCIALFAOTouchline.LastTradedVolume;
            f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_nLimitHighPrice = f_stInfoFeedBURSAMALAYSIAFINANCIALFAOTouchline.LimitHighPrice;
            f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_nLimitLowPrice = f_stInfoFeedBURSAMALAYSIAFINANCIALFAOTouchline.LimitLowPrice;
            f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_nNetChange = f_stInfoFeedBURSAMALAYSIAFINANCIALFAOTouchline.NetChange;
            f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_nOpenInterest = f_stInfoFeedBURSAMALAYSIAFINANCIALFAOTouchline.OpenInterest;
            f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_nPercentNetChange = f_stInfoFeedBURSAMALAYSIAFINANCIALFAOTouchline.PercentNetChange;
            f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_nPreviousCloseRate = f_stInfoFeedBURSAMALAYSIAFINANCIALFAOTouchline.PreviousCloseRate;
            f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_nPriceMultiplier = f_stInfoFeedBURSAMALAYSIAFINANCIALFAOTouchline.PriceMultiplier;
            f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_nSessionIndicator = f_stInfoFeedBURSAMALAYSIAFINANCIALFAOTouchline.SessionIndicator;
            f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_nStrikePrice = f_stInfoFeedBURSAMALAYSIAFINANCIALFAOTouchline.StrikePrice;
            f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_nStrikePriceMultiplier = f_stInfoFeedBURSAMALAYSIAFINANCIALFAOTouchline.StrikePriceMultiplier;
            f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_nTotalVolumeTraded = f_stInfoFeedBURSAMALAYSIAFINANCIALFAOTouchline.TotalVolumeTraded;
            f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_nVWAP = f_stInfoFeedBURSAMALAYSIAFINANCIALFAOTouchline.VWAP;
            f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_nSettlementDate = f_stInfoFeedBURSAMALAYSIAFINANCIALFAOTouchline.SettlementDate;
            f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_nSettlementPrice = f_stInfoFeedBURSAMALAYSIAFINANCIALFAOTouchline.SettlementPrice;
            f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nOpenRate = f_stInfoFeedBURSAMALAYSIAFINANCIALFAOTouchline.InfoFeedBURSAMALAYSIAOHLC.OpenRate;
            f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nLowRate = f_stInfoFeedBURSAMALAYSIAFINANCIALFAOTouchline.InfoFeedBURSAMALAYSIAOHLC.LowRate;
            f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nHighRate = f_stInfoFeedBURSAMALAYSIAFINANCIALFAOTouchline.InfoFeedBURSAMALAYSIAOHLC.HighRate;
            f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_objTickerPlantBURSAMALAYSIAOHLC.m_nCloseRate = f_stInfoFeedBURSAMALAYSIAFINANCIALFAOTouchline.InfoFeedBURSAMALAYSIAOHLC.CloseRate;

            // These fixed-length copies of 21, 3 and 21 bytes have no null check. Each source and
            // destination array must exist and be at least that long, or Buffer.BlockCopy throws.
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFINANCIALFAOTouchline.Symbol, 0, f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFINANCIALFAOTouchline.OptionType, 0, f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedBURSAMALAYSIAFINANCIALFAOTouchline.ExchangeSymbol, 0, f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline.m_btExchangeSymbol, 0, 21);

            return 0;
        }

        /// <summary>
        /// Calls AddOrUpdate and writes a log entry when it returns -1; passes on -1 in that case
        /// and 0 otherwise.
        /// </summary>
        public short UpdateBURSAMALAYSIAFINANCIALFAOTouchlineInfo(CTickerPlantBURSAMALAYSIATouchline f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline)
        {
            if (-1 == this.AddOrUpdateBURSAMALAYSIAFINANCIALFAOTouchlineInfo(f_objTickerPlantBURSAMALAYSIAFINANCIALFAOTouchline))
            {
                CErrorLog.WriteLog("BURSAMALAYSIATouchlineInfo.cs", "UpdateBURSAMALAYSIAFINANCIALFAOTouchlineInfo()", "AddOrUpdateBURSAMALAYSIAFINANCIALFAOTouchlineInfo() Failed.",35);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Each detail's CleanUp runs before the table is cleared, because after Clear the details
        /// can no longer be reached from here. The loop only reads through the enumerator; changing
        /// the Hashtable during enumeration would invalidate the enumerator.
        /// </summary>
        public short CleanUp()
        {
            CBURSAMALYSIAFINANCIALFAOTouchlineDetail l__objBURSAMALayAFINANCIALFAOTouchlineDetail;

            IDictionaryEnumerator oEnum = this.m_objBURSAMALAYSIAFINANCIALFAOTouchlineInfoHashtable.GetEnumerator();
            while (oEnum.MoveNext())
            {
                l__objBURSAMALayAFINANCIALFAOTouchlineDetail = (CBURSAMALYSIAFINANCIALFAOTouchlineDetail)oEnum.Value;
                l__objBURSAMALayAFINANCIALFAOTouchlineDetail.CleanUp();
            }           
            
            // clear all data from hashtable
            this.m_objBURSAMALAYSIAFINANCIALFAOTouchlineInfoHashtable.Clear();

            return 0;
        }

        #endregion
    }
}
