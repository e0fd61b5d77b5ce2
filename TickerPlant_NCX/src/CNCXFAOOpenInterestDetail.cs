/*
 * Keeps the open-interest records of individual contracts under one parent bucket, one
 * CNCXFAOOpenInterest per contract, in a Hashtable keyed by a pipe-joined string. Every key is
 * built by CreateKey with segment 35 and instrument type 1 fixed, followed by FT code, instrument,
 * expiry, strike, option type and market type. A record is therefore found again only by the exact
 * six contract fields it was stored with. Updates create a holder on first sight, while reads and
 * deletes rebuild the key from loose fields.
 */
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_NCX
{
    public class CNCXFAOOpenInterestDetail
    {
        /// <summary>
        /// Maps contract key strings to CNCXFAOOpenInterest holders; the table is untyped, so each
        /// read casts the value back.
        /// </summary>
        private Hashtable m_objNCXFAOOpenInterestDetailHashTable = new Hashtable();

        public short AddOrUpdateNCXFAOOpenInterestDetail(CTickerPlantNCXFAOOpenInterestInfo f_objTickerPlantNCXFAOOpenInterestInfo)
        {
            string l_strHashKey = "";
            // Segment 35 and instrument type 1 are written into the key here rather than read from
            // the record's header, and Get and Delete use the same two values to find it.
            if (CreateKey(35, 1, f_objTickerPlantNCXFAOOpenInterestInfo.m_nFTCode, f_objTickerPlantNCXFAOOpenInterestInfo.m_btInstrument,
                    f_objTickerPlantNCXFAOOpenInterestInfo.m_nExpiryDate, f_objTickerPlantNCXFAOOpenInterestInfo.m_nStrikePrice, f_objTickerPlantNCXFAOOpenInterestInfo.m_btOptionType, f_objTickerPlantNCXFAOOpenInterestInfo.m_btMarketType,
                                ref l_strHashKey) == -1)
            {

                CErrorLog.WriteLog("NCXFAOTouchlineInfo.cs", " AddOrUpdateNCXFAOOpenInterestDetail()", " CreateKey() Failed.", CINFEEDS.LOG_ERROR);
                return -1;
            }
            CNCXFAOOpenInterest l_objTickerPlantNCXFAOOpenInterest;
            // Checked first because Hashtable.Add throws ArgumentException on a key already
            // present; an existing holder is updated in place instead.
            if (IsKeyExist(l_strHashKey) == 1)
            {
                l_objTickerPlantNCXFAOOpenInterest = (CNCXFAOOpenInterest)m_objNCXFAOOpenInterestDetailHashTable[l_strHashKey];
                if (l_objTickerPlantNCXFAOOpenInterest != null)
                {
                    l_objTickerPlantNCXFAOOpenInterest.UpdateNCXFAOOpenInterest(f_objTickerPlantNCXFAOOpenInterestInfo);
                }
            }
            else
            {
                l_objTickerPlantNCXFAOOpenInterest = new CNCXFAOOpenInterest();
                if (l_objTickerPlantNCXFAOOpenInterest != null)
                {
                    l_objTickerPlantNCXFAOOpenInterest.UpdateNCXFAOOpenInterest(f_objTickerPlantNCXFAOOpenInterestInfo);
                    m_objNCXFAOOpenInterestDetailHashTable.Add(l_strHashKey, l_objTickerPlantNCXFAOOpenInterest);
                }
            }
            return 0;
        }

        /// <summary>
        /// Example: segment 35, type 1, FT code 1234, expiry 5000 and strike 12000 give
        /// "35|1|1234|I|5000|12000|O|M". Here I, O and M stand for the text
        /// CCommonFunctions.RemoveTrailingNullChar makes of the instrument, option type and market
        /// type bytes, and the pipes keep neighbouring numbers apart.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, short f_nInstrumentType, int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, byte f_btMarketType, ref string f_strNCXFAOOpenInterestScripKey)
        {
            f_strNCXFAOOpenInterestScripKey = f_nSegmentId + "|" + f_nInstrumentType + "|" + f_nFTCode + "|" + CCommonFunctions.RemoveTrailingNullChar(f_btInstrument) + "|"
              + f_nExpiryDate + "|" + f_nStrikePrice + "|" + CCommonFunctions.RemoveTrailingNullChar(f_btOptionType) + "|" + CCommonFunctions.RemoveTrailingNullChar(f_btMarketType);
            return 0;
        }

        /// <summary>
        /// Returns 1 when the key is present and 0 otherwise rather than a bool; callers compare
        /// against these values.
        /// </summary>
        private short IsKeyExist(string f_strNCXFAOOpenInterestKey)
        {

            if (m_objNCXFAOOpenInterestDetailHashTable.ContainsKey(f_strNCXFAOOpenInterestKey))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Drops every contract holder in this bucket; CNCXFAOOpenInterestInfo.Cleanup calls it for
        /// each bucket while keeping the buckets themselves.
        /// </summary>
        public short CleanUp()
        {
            m_objNCXFAOOpenInterestDetailHashTable.Clear();
            return 0;
        }

        /// <summary>
        /// Fills the caller's record from the stored one for the contract named by the six fields.
        /// Returns -1 when no holder has that key, leaving the caller's object untouched.
        /// </summary>
        public short GetNCXFAOOpenInterestDetail(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptiontype,
                    byte f_btMarketType, CTickerPlantNCXFAOOpenInterestInfo f_objTickerPlantNCXFAOOpenInterestInfo)
        {
            string l_strHashKey = "";
            CNCXFAOOpenInterest l_objNCXFAOOpenInterestDetail = new CNCXFAOOpenInterest();
            if (CreateKey(35, 1, f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptiontype, f_btMarketType,
                    ref l_strHashKey) == -1)
            {
                CErrorLog.WriteLog("NCXFAOOpenInterestInfo.cs", " GetNCXFAONCXFAOOpenInterestDetail()", " CreateKey() Failed.", CINFEEDS.LOG_ERROR);
                return -1;
            }
            if (IsKeyExist(l_strHashKey) == 1)
            {
                l_objNCXFAOOpenInterestDetail = (CNCXFAOOpenInterest)m_objNCXFAOOpenInterestDetailHashTable[l_strHashKey];
                if ((l_objNCXFAOOpenInterestDetail != null) && (l_objNCXFAOOpenInterestDetail.GetNCXFAOOpenInterest(f_objTickerPlantNCXFAOOpenInterestInfo) == -1))
                {
                    return -1;
                }
            }
            else
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Returns 0 even when AddOrUpdateNCXFAOOpenInterestDetail reports -1; that failure only
        /// reaches the error log, so the parent's add path cannot see it.
        /// </summary>
        public short UpdateNCXFAOOpenInterestDetail(CTickerPlantNCXFAOOpenInterestInfo f_objTickerPlantNCXFAOOpenInterestInfo)
        {

            if (AddOrUpdateNCXFAOOpenInterestDetail(f_objTickerPlantNCXFAOOpenInterestInfo) == -1)
            {
                CErrorLog.WriteLog("NCXFAOOpenInterestInfo.cs", "UpdateNCXFAOOpenInterestDetail()", "AddOrUpdateNCXFAOOpenInterestDetail() Failed", CINFEEDS.LOG_ERROR);
            }
            return 0;
        }

        /// <summary>
        /// Returns -1 when the key is absent, so deleting the same contract twice fails the second
        /// time; otherwise removes the holder and returns 0.
        /// </summary>
        public short DeleteNCXFAOOpenInterestDetail(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptiontype, byte f_btMarketType)
        {
            string l_strHashKey = "";

            if (CreateKey(35, 1, f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptiontype, f_btMarketType,
                    ref l_strHashKey) == -1)
            {
                CErrorLog.WriteLog("NCXFAOOpenInterestInfo.cs", " DeleteNCXFAOOpenInterestDetail()", " CreateKey() Failed.", CINFEEDS.LOG_ERROR);
                return -1;
            }
            if (IsKeyExist(l_strHashKey) == 0)
            {
                return -1;
            }
            m_objNCXFAOOpenInterestDetailHashTable.Remove(l_strHashKey);
            return 0;
        }

        /// <summary>
        /// Number of contracts left in this bucket; CNCXFAOOpenInterestInfo removes the bucket once
        /// this reaches 0 after a delete.
        /// </summary>
        public int GetDetailHashCount()
        {
            return m_objNCXFAOOpenInterestDetailHashTable.Count;
        }
    }
}
