/*
 * Keeps per-contract IRD open-interest records in a Hashtable of CNCXIRDOpenInterest holders. It
 * follows the same layout as CNCXFAOOpenInterestDetail but writes instrument type 2 into every key
 * instead of 1. Keys join segment 35, that type, FT code, instrument, expiry, strike, option type
 * and market type with pipes, so a record is found again only by the exact six contract fields it
 * was stored with. Updates create a holder on first sight; reads and deletes rebuild the key from
 * loose fields.
 */
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_NCX
{
    public class CNCXIRDOpenInterestDetail
    {
        /// <summary>
        /// Maps contract key strings to CNCXIRDOpenInterest holders; reads cast the untyped value
        /// back.
        /// </summary>
        private Hashtable m_objNCXIRDOpenInterestDetailHashTable = new Hashtable();

        public short AddOrUpdateNCXIRDOpenInterestDetail(CTickerPlantNCXFAOOpenInterestInfo f_objTickerPlantNCXIRDOpenInterestInfo)
        {
            string l_strHashKey = "";
            // The 35 and 2 used here must match those in Get and Delete, because they are not
            // taken from the record's header.
            if (CreateKey(35, 2, f_objTickerPlantNCXIRDOpenInterestInfo.m_nFTCode, f_objTickerPlantNCXIRDOpenInterestInfo.m_btInstrument,
                    f_objTickerPlantNCXIRDOpenInterestInfo.m_nExpiryDate, f_objTickerPlantNCXIRDOpenInterestInfo.m_nStrikePrice, f_objTickerPlantNCXIRDOpenInterestInfo.m_btOptionType, f_objTickerPlantNCXIRDOpenInterestInfo.m_btMarketType,
                                ref l_strHashKey) == -1)
            {

                CErrorLog.WriteLog("NCXFAOTouchlineInfo.cs", " AddOrUpdateNCXIRDOpenInterestDetail()", " CreateKey() Failed.", CINFEEDS.LOG_ERROR);
                return -1;
            }
            CNCXIRDOpenInterest l_objTickerPlantNCXFAOOpenInterest;
            // Checked first because Hashtable.Add throws ArgumentException on a key already
            // present; an existing holder is updated in place.
            if (IsKeyExist(l_strHashKey) == 1)
            {
                l_objTickerPlantNCXFAOOpenInterest = (CNCXIRDOpenInterest)m_objNCXIRDOpenInterestDetailHashTable[l_strHashKey];
                if (l_objTickerPlantNCXFAOOpenInterest != null)
                {
                    l_objTickerPlantNCXFAOOpenInterest.UpdateNCXIRDOpenInterest(f_objTickerPlantNCXIRDOpenInterestInfo);
                }
            }
            else
            {
                l_objTickerPlantNCXFAOOpenInterest = new CNCXIRDOpenInterest();
                if (l_objTickerPlantNCXFAOOpenInterest != null)
                {
                    l_objTickerPlantNCXFAOOpenInterest.UpdateNCXIRDOpenInterest(f_objTickerPlantNCXIRDOpenInterestInfo);
                    m_objNCXIRDOpenInterestDetailHashTable.Add(l_strHashKey, l_objTickerPlantNCXFAOOpenInterest);
                }
            }
            return 0;
        }

        /// <summary>
        /// Example: FT code 1234, expiry 5000 and strike 12000 give "35|2|1234|I|5000|12000|O|M".
        /// Here I, O and M stand for the text CCommonFunctions.RemoveTrailingNullChar makes of the
        /// instrument, option type and market type bytes, and the type 2 keeps these keys apart
        /// from FAO keys built with 1.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, short f_nInstrumentType, int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, byte f_btMarketType, ref string f_strNCXIRDOpenInterestScripKey)
        {
            f_strNCXIRDOpenInterestScripKey = f_nSegmentId + "|" + f_nInstrumentType + "|" + f_nFTCode + "|" + CCommonFunctions.RemoveTrailingNullChar(f_btInstrument) + "|"
              + f_nExpiryDate + "|" + f_nStrikePrice + "|" + CCommonFunctions.RemoveTrailingNullChar(f_btOptionType) + "|" + CCommonFunctions.RemoveTrailingNullChar(f_btMarketType);
            return 0;
        }

        /// <summary>
        /// Returns 1 or 0 rather than a bool; callers compare against these values.
        /// </summary>
        private short IsKeyExist(string f_strNCXIRDOpenInterestKey)
        {

            if (m_objNCXIRDOpenInterestDetailHashTable.ContainsKey(f_strNCXIRDOpenInterestKey))
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Drops every contract holder in this table.
        /// </summary>
        public short CleanUp()
        {
            m_objNCXIRDOpenInterestDetailHashTable.Clear();
            return 0;
        }

        /// <summary>
        /// Returns -1 when no holder has the key, leaving the caller's object untouched; otherwise
        /// fills it from the stored record and returns 0.
        /// </summary>
        public short GetNCXIRDOpenInterestDetail(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptiontype,
                    byte f_btMarketType, CTickerPlantNCXFAOOpenInterestInfo f_objTickerPlantNCXIRDOpenInterestInfo)
        {
            string l_strHashKey = "";
            CNCXIRDOpenInterest l_objNCXIRDOpenInterestDetail = new CNCXIRDOpenInterest();
            if (CreateKey(35, 2, f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptiontype, f_btMarketType,
                    ref l_strHashKey) == -1)
            {
                CErrorLog.WriteLog("NCXFAOOpenInterestInfo.cs", " GetNCXIRDNCXIRDOpenInterestDetail()", " CreateKey() Failed.", CINFEEDS.LOG_ERROR);
                return -1;
            }
            if (IsKeyExist(l_strHashKey) == 1)
            {
                l_objNCXIRDOpenInterestDetail = (CNCXIRDOpenInterest)m_objNCXIRDOpenInterestDetailHashTable[l_strHashKey];
                if ((l_objNCXIRDOpenInterestDetail != null) && (l_objNCXIRDOpenInterestDetail.GetNCXIRDOpenInterest(f_objTickerPlantNCXIRDOpenInterestInfo) == -1))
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
        /// Returns 0 even when the add step fails; the failure only reaches the error log.
        /// </summary>
        public short UpdateNCXIRDOpenInterestDetail(CTickerPlantNCXFAOOpenInterestInfo f_objTickerPlantNCXIRDOpenInterestInfo)
        {

            if (AddOrUpdateNCXIRDOpenInterestDetail(f_objTickerPlantNCXIRDOpenInterestInfo) == -1)
            {
                CErrorLog.WriteLog("NCXFAOOpenInterestInfo.cs", "UpdateNCXIRDOpenInterestDetail()", "AddOrUpdateNCXIRDOpenInterestDetail() Failed", CINFEEDS.LOG_ERROR);
            }
            return 0;
        }

        /// <summary>
        /// Returns -1 for a contract that is not present, so deleting the same contract twice fails
        /// the second time.
        /// </summary>
        public short DeleteNCXIRDOpenInterestDetail(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptiontype, byte f_btMarketType)
        {
            string l_strHashKey = "";

            if (CreateKey(35, 2, f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptiontype, f_btMarketType,
                    ref l_strHashKey) == -1)
            {
                CErrorLog.WriteLog("NCXFAOOpenInterestInfo.cs", " DeleteNCXIRDOpenInterestDetail()", " CreateKey() Failed.", CINFEEDS.LOG_ERROR);
                return -1;
            }
            if (IsKeyExist(l_strHashKey) == 0)
            {
                return -1;
            }
            m_objNCXIRDOpenInterestDetailHashTable.Remove(l_strHashKey);
            return 0;
        }

        /// <summary>
        /// Count of contract holders still in the table.
        /// </summary>
        public int GetDetailHashCount()
        {
            return m_objNCXIRDOpenInterestDetailHashTable.Count;
        }
    }
}
