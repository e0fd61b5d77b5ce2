/*
 * Keeps the latest open interest for each contract in memory. A feed record is first turned into a
 * CTickerPlantNSECOMFAOOpenInterestInfo by ConvertStructToClass, and AddOrUpdate then stores it
 * under a string key built from that object's contract fields. Get and Delete rebuild the same key
 * from separate arguments to find the entry. Each entry is a CNSECOMFAOOpenInterest wrapper that
 * moves data in and out with CopyFrom. The Hashtable is the only shared state, and nothing in
 * these classes locks it.
 */
using System;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_NSECOM
{
    /// <summary>
    /// Holds one contract's latest open interest in its own instance; callers only copy in or out.
    /// </summary>
    public class CNSECOMFAOOpenInterest
    {
        /// <summary>
        /// The wrapper owns this instance for its whole life: it is created once and never
        /// replaced, so every Update and Get works on the same object.
        /// </summary>
        CTickerPlantNSECOMFAOOpenInterestInfo m_objTickerPlantNSECOMFAOOpenInterestInfo;

        public CNSECOMFAOOpenInterest()
        {
            // Creating it here means the first CopyFrom in UpdateNSECOMFAOOpenInterest never runs
            // on null.
            m_objTickerPlantNSECOMFAOOpenInterestInfo = new CTickerPlantNSECOMFAOOpenInterestInfo();
        }

        public void UpdateNSECOMFAOOpenInterest(CTickerPlantNSECOMFAOOpenInterestInfo f_objTickerPlantNSECOMFAOOpenInterestInfo)
        {
            // The caller's reference is not stored, only CopyFrom is called on the held object, so
            // the caller can reuse its object for the next record.
            m_objTickerPlantNSECOMFAOOpenInterestInfo.CopyFrom(f_objTickerPlantNSECOMFAOOpenInterestInfo);
        }

        public short GetNSECOMFAOOpenInterest(CTickerPlantNSECOMFAOOpenInterestInfo f_objTickerPlantNSECOMFAOOpenInterestInfo)
        {
            // The copy runs the other way here, from the held object into the caller's. The
            // constant 0 is what a successful store lookup returns.
            f_objTickerPlantNSECOMFAOOpenInterestInfo.CopyFrom(m_objTickerPlantNSECOMFAOOpenInterestInfo);
            return 0;
        }
    }

    /// <summary>
    /// Store of the latest open interest per NSECOM contract, keyed by segment 68, instrument type
    /// 1, FT code, instrument, symbol, expiry, strike, option type and market type.
    /// </summary>
    public class CNSECOMFAOOpenInterestInfo
    {
        /// <summary>
        /// Maps the key string from CreateKey to a CNSECOMFAOOpenInterest. Only fresh instances are
        /// added, so no value is ever null.
        /// </summary>
        private Hashtable m_objNSECOMFAOOpenInterestInfoHashtable = new Hashtable();

        /// <summary>
        /// Copies one feed record into the caller's object; the message code is set to 2, the
        /// open interest code of CTickerPlantNSECOMFAOOpenInterestInfo. Always returns 0.
        /// </summary>
        public short ConvertStructToClass(tagInfoFeedNSECOMFAOOpenInterestInfo f_stInfoFeedNSECOMFAOOpenInterestInfo, CTickerPlantNSECOMFAOOpenInterestInfo f_objTickerPlantNSECOMFAOOpenInterestInfo)
        {
            f_objTickerPlantNSECOMFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNSECOMFAOOpenInterestInfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantNSECOMFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNSECOMFAOOpenInterestInfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantNSECOMFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNSECOMFAOOpenInterestInfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantNSECOMFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgCode = 2;
            f_objTickerPlantNSECOMFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedNSECOMFAOOpenInterestInfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantNSECOMFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNSECOMFAOOpenInterestInfo.InfoFeedMsgHeader.MsgTimeStamp;
            // When the feed has no version array, the caller's existing version bytes are left as
            // they were. When it has one, both arrays need at least 12 bytes, or BlockCopy throws.
            if (f_stInfoFeedNSECOMFAOOpenInterestInfo.InfoFeedMsgHeader.MsgVersion != null)
                Buffer.BlockCopy(f_stInfoFeedNSECOMFAOOpenInterestInfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantNSECOMFAOOpenInterestInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            f_objTickerPlantNSECOMFAOOpenInterestInfo.m_nFTCode = f_stInfoFeedNSECOMFAOOpenInterestInfo.FTCode;
            f_objTickerPlantNSECOMFAOOpenInterestInfo.m_nExpiryDate = f_stInfoFeedNSECOMFAOOpenInterestInfo.ExpiryDate;
            f_objTickerPlantNSECOMFAOOpenInterestInfo.m_nStrikePrice = f_stInfoFeedNSECOMFAOOpenInterestInfo.StrikePrice;
            f_objTickerPlantNSECOMFAOOpenInterestInfo.m_nOpenInterest = f_stInfoFeedNSECOMFAOOpenInterestInfo.OpenInterest;
            f_objTickerPlantNSECOMFAOOpenInterestInfo.m_btMarketType = f_stInfoFeedNSECOMFAOOpenInterestInfo.MarketType;
            // These three source arrays are not null-checked. A null throws, and so does one
            // shorter than 7, 3 or 11 bytes, leaving the caller's object partly filled.
            Buffer.BlockCopy(f_stInfoFeedNSECOMFAOOpenInterestInfo.Instrument, 0, f_objTickerPlantNSECOMFAOOpenInterestInfo.m_btInstrument, 0, 7);
            Buffer.BlockCopy(f_stInfoFeedNSECOMFAOOpenInterestInfo.OptionType, 0, f_objTickerPlantNSECOMFAOOpenInterestInfo.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedNSECOMFAOOpenInterestInfo.Symbol, 0, f_objTickerPlantNSECOMFAOOpenInterestInfo.m_btSymbol, 0, 11);
            return 0;
        }

        /// <summary>
        /// One entry per contract: a repeated contract updates its entry in place.
        /// </summary>
        public short AddOrUpdateNSECOMFAOOpenInterestInfo(CTickerPlantNSECOMFAOOpenInterestInfo f_objTickerPlantNSECOMFAOOpenInterestInfo)
        {
            // The key comes from the object's own contract fields, not from its header, so those
            // fields must already be set before this call.
            string l_strKey = CreateKey(f_objTickerPlantNSECOMFAOOpenInterestInfo.m_nFTCode, f_objTickerPlantNSECOMFAOOpenInterestInfo.m_btInstrument,
                f_objTickerPlantNSECOMFAOOpenInterestInfo.m_btSymbol, f_objTickerPlantNSECOMFAOOpenInterestInfo.m_nExpiryDate,
                f_objTickerPlantNSECOMFAOOpenInterestInfo.m_nStrikePrice, f_objTickerPlantNSECOMFAOOpenInterestInfo.m_btOptionType,
                f_objTickerPlantNSECOMFAOOpenInterestInfo.m_btMarketType);

            // The Hashtable indexer returns null for a missing key rather than throwing, so null
            // here means the contract is new.
            CNSECOMFAOOpenInterest l_objNSECOMFAOOpenInterest = (CNSECOMFAOOpenInterest)m_objNSECOMFAOOpenInterestInfoHashtable[l_strKey];
            if (l_objNSECOMFAOOpenInterest == null)
            {
                l_objNSECOMFAOOpenInterest = new CNSECOMFAOOpenInterest();
                // Add would throw on a duplicate key, but the key was just found absent on this
                // thread.
                m_objNSECOMFAOOpenInterestInfoHashtable.Add(l_strKey, l_objNSECOMFAOOpenInterest);
            }
            l_objNSECOMFAOOpenInterest.UpdateNSECOMFAOOpenInterest(f_objTickerPlantNSECOMFAOOpenInterestInfo);
            return 0;
        }

        /// <summary>
        /// Fills the caller's object from the stored contract; -1 when the contract is not held.
        /// </summary>
        public short GetNSECOMFAOOpenInterestInfo(int f_nFTCode, byte[] f_btInstrument, byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, byte f_btMarketType, CTickerPlantNSECOMFAOOpenInterestInfo f_objTickerPlantNSECOMFAOOpenInterestInfo)
        {
            // The arguments must produce exactly the key string that the stored object's fields
            // produced; any difference in the byte arrays or numbers misses the entry.
            CNSECOMFAOOpenInterest l_objNSECOMFAOOpenInterest = (CNSECOMFAOOpenInterest)m_objNSECOMFAOOpenInterestInfoHashtable[CreateKey(f_nFTCode, f_btInstrument, f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_btMarketType)];
            if (l_objNSECOMFAOOpenInterest == null)
            {
                return -1;
            }
            return l_objNSECOMFAOOpenInterest.GetNSECOMFAOOpenInterest(f_objTickerPlantNSECOMFAOOpenInterestInfo);
        }

        /// <summary>
        /// Removes the contract's entry; -1 when the contract is not held.
        /// </summary>
        public short DeleteNSECOMFAOOpenInterestInfo(int f_nFTCode, byte[] f_btInstrument, byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, byte f_btMarketType)
        {
            string l_strKey = CreateKey(f_nFTCode, f_btInstrument, f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_btMarketType);
            // Hashtable.Remove does not complain about a missing key, so this check is what lets
            // the method report -1.
            if (!m_objNSECOMFAOOpenInterestInfoHashtable.ContainsKey(l_strKey))
            {
                return -1;
            }
            m_objNSECOMFAOOpenInterestInfoHashtable.Remove(l_strKey);
            return 0;
        }

        /// <summary>
        /// The touchline detail's contract key (segment 68, instrument type 1) followed by the
        /// market type.
        /// </summary>
        private static string CreateKey(int f_nFTCode, byte[] f_btInstrument, byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, byte f_btMarketType)
        {
            // The empty string is only a starting value; CreateKey replaces it through the ref
            // parameter.
            string l_strKey = "";
            CNSECOMFAOTouchlineDetail.CreateKey(68, 1, f_nFTCode, f_btInstrument, f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref l_strKey);
            // The byte is appended as its decimal digits. For example, a touchline key K with
            // market type 3 gives "K|3", so the same contract in two market types gets two
            // entries.
            return l_strKey + "|" + f_btMarketType;
        }
    }
}
