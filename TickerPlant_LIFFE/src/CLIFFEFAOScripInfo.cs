/*
 * Maintains and queries the scrip master table LIFFEFAOScripMaster through the data layer. Most
 * lookup methods build a SQL select from their arguments, run it with ExecuteQuery and walk the
 * OleDbDataReader. They copy columns into lists, sorted lists, hashtables or
 * CTickerPlantLIFFEScripInfo objects that the caller supplies, then close and dispose the reader.
 * UpdateScripMasterIncrementalFileInfo works in the other direction: it reads fixed-size binary
 * tagInfoFeedLIFFEScripInfo records from a file and replaces matching rows with a delete followed
 * by an insert. It also records the lowest and highest record update times, which the two Temp
 * getters return. The query methods share one query-string field and one reader field, and the
 * FTCode lookup also keeps a per-instance cache keyed by CreateKey.
 */
using System;
using System.CodeDom;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

using TickerPlant_Common;

namespace TickerPlant_LIFFE
{
    /// <summary>
    /// Every query method writes to the same query-string and reader fields, so calls on one
    /// instance must run one at a time. Code that queries from several threads needs separate
    /// instances.
    /// </summary>
    public class CLIFFEFAOScripInfo
    {
        #region Private_Data_Members
        /// <summary>
        /// Holds the SQL text of the most recent query. Each query method overwrites it before
        /// calling ExecuteQuery. GetLIFFEFAOSymbolAndDetails and the incremental update can run a
        /// leftover value from an earlier call.
        /// </summary>
        private string m_strQueryString = "";
        /// <summary>
        /// Read from CDataLayer.DataLayer once, when the instance is constructed. Every query in
        /// this class goes through this handle.
        /// </summary>
        private CDataLayer m_objDataLayer = CDataLayer.DataLayer;
        /// <summary>
        /// Reassigned by each ExecuteQuery call. The lookup methods close and dispose it after
        /// their read loop. In the incremental update, the delete and insert results are also
        /// stored here, replacing the reader used for the existence check.
        /// </summary>
        private OleDbDataReader m_objDataReader;
        /// <summary>
        /// Cache used only by the FTCode and exchange-symbol overload of GetLIFFEFAOScripInfo. Keys
        /// come from the four-part CreateKey with segment 54 and instrument type 1. Values are the
        /// same objects handed back to callers. Nothing in this class removes or refreshes entries.
        /// </summary>
        private Hashtable m_objScripInfoHashtable = new Hashtable();
        /// <summary>
        /// Highest LastUpdateTime among records with InstrumentType 1 seen by the most recent
        /// UpdateScripMasterIncrementalFileInfo call. The update resets it to 0 when it starts.
        /// </summary>
        private int m_nMaxFAOTempLastUpdatetime;
        /// <summary>
        /// Lowest LastUpdateTime among records with InstrumentType 1 seen by the most recent
        /// incremental update. While no such record has been read it stays 0, and the update uses 0
        /// to mean "not yet set".
        /// </summary>
        private int m_nMinFAOTempLastUpdatetime;
        #endregion

        /// <summary>
        /// Returns the largest nLstUpTm in the table, or 0 when the table is empty.
        /// </summary>
        public int GetMaxLastUpdateTime()
        {
            // Starts at 0, so a null reader, or the single NULL row that MAX returns on an empty
            // table, both leave the result at 0.
            int nMaxTime = 0;
            m_strQueryString = "select max(nLstUpTm) as maxtime from LIFFEFAOScripMaster";
            // ExecuteQuery's result is cast to OleDbDataReader. The null check below covers a
            // query that produced no reader.
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                // An aggregate query gives at most one row. The loop still reads all rows, so the
                // last non-NULL value would win.
                while (m_objDataReader.Read())
                {
                    // The IsDBNull test is needed because MAX over zero rows returns NULL, and
                    // GetInt32 on a NULL column throws instead of returning 0.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        nMaxTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                }
                // Closing and disposing here frees the reader before the shared field is reused by
                // the next query on this instance.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return nMaxTime;
        }
        /// <summary>
        /// To Get Minimum Last Update Time from Scrip Master.
        /// </summary>
        /// <returns>Last Update Time </returns>
        public int GetMinLastUpdateTime()
        {
            // Same pattern as the maximum query, with the same 0 default. A caller therefore
            // cannot tell an empty table from a true minimum of 0.
            int nMinTime = 0;
            m_strQueryString = "select min(nLstUpTm) as mintime from LIFFEFAOScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // The IsDBNull guard matters for the same reason as in the maximum query: MIN
                    // over an empty table yields NULL.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
                        nMinTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return nMinTime;
        }
        /// <summary>
        /// Returns the maximum recorded by the last UpdateScripMasterIncrementalFileInfo call. It
        /// is 0 before any call, and 0 when that file had no records with InstrumentType 1.
        /// </summary>
        public int GetLIFFETempMaxLastUpdateTime()
        {
            return m_nMaxFAOTempLastUpdatetime;
        }
        /// <summary>
        /// Returns the minimum recorded by the last incremental update, under the same 0 rules as
        /// the maximum getter.
        /// </summary>
        public int GetLIFFETempMinLastUpdateTime()
        {
            return m_nMinFAOTempLastUpdatetime;
        }
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal. For example,
        /// AB'C becomes AB''C. A null input is returned as null, which string concatenation then
        /// adds as nothing.
        /// </summary>
        private static string EscapeQuotes(string f_strValue)
        {
            return f_strValue == null ? f_strValue : f_strValue.Replace("'", "''");
        }
        /// <summary>
        /// ReadFile() data file to check size is multiple of scrip record strcuture size.
        /// </summary>
        /// <returns>status</returns>
        public short CheckFileSizeIntegrity(long f_nFileSize)
        {
            // Marshal.SizeOf gives the unmanaged size of one record. The file passes only when it
            // holds a whole number of records: a size of three records returns 0, and one byte
            // more returns -1. A zero-length file passes.
            if ((f_nFileSize % Marshal.SizeOf(typeof(tagInfoFeedLIFFEScripInfo))) == 0)
            {
                return 0;
            }
            return -1;
        }
        /// <summary>
        /// ConvertStructToClassInfo() convert structure to tickerplat liffe scrip info.
        /// </summary>
        /// <param name="f_stInfoFeedLIFFEScripinfo">Structure Ref</param>
        /// <param name="f_objTickerPlantLIFFEScripInfo">Class Ref</param>
        /// <returns>status</returns>
        private short ConvertStructToClassInfo(tagInfoFeedLIFFEScripInfo f_stInfoFeedLIFFEScripinfo, CTickerPlantLIFFEScripInfo f_objTickerPlantLIFFEScripInfo)
        {
            // Copies every header and detail field from the struct into an existing class
            // instance. The class object's byte arrays must already be allocated, because
            // BlockCopy writes into them and throws ArgumentException if either side is shorter
            // than the fixed count. The method returns 0 on every path.
            f_objTickerPlantLIFFEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedLIFFEScripinfo.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantLIFFEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedLIFFEScripinfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantLIFFEScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedLIFFEScripinfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantLIFFEScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedLIFFEScripinfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantLIFFEScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedLIFFEScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
            // The fixed byte counts here (12 for the version, 21 for the symbols, 3 for the option
            // type, 101 for the description, 26 for the months, 11 for the product code) must
            // match the array sizes of both the struct and the class.
            Buffer.BlockCopy(f_stInfoFeedLIFFEScripinfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantLIFFEScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantLIFFEScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedLIFFEScripinfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nFTCode = f_stInfoFeedLIFFEScripinfo.ScripDetail.FTCode;
            Buffer.BlockCopy(f_stInfoFeedLIFFEScripinfo.ScripDetail.Symbol, 0, f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedLIFFEScripinfo.ScripDetail.ExchangeSymbol, 0, f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btExchangeSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedLIFFEScripinfo.ScripDetail.UniqueSymbol, 0, f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btUniqueSymbol, 0, 21);
            f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nExpiryDate = f_stInfoFeedLIFFEScripinfo.ScripDetail.ExpiryDate;
            Buffer.BlockCopy(f_stInfoFeedLIFFEScripinfo.ScripDetail.OptionType, 0, f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btOptionType, 0, 3);
            f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nStrikePrice = f_stInfoFeedLIFFEScripinfo.ScripDetail.StrikePrice;
            f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nStrikePriceMultiplier = f_stInfoFeedLIFFEScripinfo.ScripDetail.StrikePriceMultiplier;
            Buffer.BlockCopy(f_stInfoFeedLIFFEScripinfo.ScripDetail.DisplaySymbol, 0, f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btDisplaySymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedLIFFEScripinfo.ScripDetail.Description, 0, f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btDescription, 0, 101);
            f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nInstrumentID = f_stInfoFeedLIFFEScripinfo.ScripDetail.InstrumentID;
            Buffer.BlockCopy(f_stInfoFeedLIFFEScripinfo.ScripDetail.Month, 0, f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btMonth, 0, 26);
            Buffer.BlockCopy(f_stInfoFeedLIFFEScripinfo.ScripDetail.SpreadMonth, 0, f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btSpreadMonth, 0, 26);
            Buffer.BlockCopy(f_stInfoFeedLIFFEScripinfo.ScripDetail.ProductCode, 0, f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btProductCode, 0, 11);
            f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nTPPrecision = f_stInfoFeedLIFFEScripinfo.ScripDetail.TPPrecision;
            f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nRealTimeProcessFlag = f_stInfoFeedLIFFEScripinfo.ScripDetail.RealTimeProcessFlag;
            f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nLastUpdateTime = f_stInfoFeedLIFFEScripinfo.ScripDetail.LastUpdateTime;
            f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nSessionIndicator = f_stInfoFeedLIFFEScripinfo.ScripDetail.SessionIndicator;
            f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nFirstDeliveryDate = f_stInfoFeedLIFFEScripinfo.ScripDetail.FirstDeliveryDate;
            f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nLastDeliveryDate = f_stInfoFeedLIFFEScripinfo.ScripDetail.LastDeliveryDate;
            return 0;
        }

        /// <summary>
        /// ConvertClassToStructInfo() convert tickerplat liffe scrip info class to structure.
        /// </summary>
        /// <param name="f_objTickerPlantLIFFEScripInfo">Class Ref</param>
        /// <param name="f_stInfoFeedLIFFEScripinfo">Structure Ref</param>
        /// <returns>status</returns>
        private short ConvertClassToStructInfo(CTickerPlantLIFFEScripInfo f_objTickerPlantLIFFEScripInfo, ref tagInfoFeedLIFFEScripInfo f_stInfoFeedLIFFEScripinfo)
        {
            // Fills the struct passed by ref from the class instance. Each byte field gets a new
            // array of the fixed size before copying, so the struct never shares a buffer with the
            // class object.
            f_stInfoFeedLIFFEScripinfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantLIFFEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            f_stInfoFeedLIFFEScripinfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantLIFFEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedLIFFEScripinfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantLIFFEScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedLIFFEScripinfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantLIFFEScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedLIFFEScripinfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantLIFFEScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            f_stInfoFeedLIFFEScripinfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            // The copy length comes from the newly created destination array. The class's source
            // array therefore must be at least that long, or BlockCopy throws.
            Buffer.BlockCopy(f_objTickerPlantLIFFEScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedLIFFEScripinfo.InfoFeedMsgHeader.MsgVersion, 0, f_stInfoFeedLIFFEScripinfo.InfoFeedMsgHeader.MsgVersion.Length);
            f_stInfoFeedLIFFEScripinfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantLIFFEScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            f_stInfoFeedLIFFEScripinfo.ScripDetail.FTCode = f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nFTCode;
            f_stInfoFeedLIFFEScripinfo.ScripDetail.Symbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btSymbol, 0, f_stInfoFeedLIFFEScripinfo.ScripDetail.Symbol, 0, f_stInfoFeedLIFFEScripinfo.ScripDetail.Symbol.Length);
            f_stInfoFeedLIFFEScripinfo.ScripDetail.ExchangeSymbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btExchangeSymbol, 0, f_stInfoFeedLIFFEScripinfo.ScripDetail.ExchangeSymbol, 0, f_stInfoFeedLIFFEScripinfo.ScripDetail.ExchangeSymbol.Length);
            f_stInfoFeedLIFFEScripinfo.ScripDetail.UniqueSymbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btUniqueSymbol, 0, f_stInfoFeedLIFFEScripinfo.ScripDetail.UniqueSymbol, 0, f_stInfoFeedLIFFEScripinfo.ScripDetail.UniqueSymbol.Length);
            f_stInfoFeedLIFFEScripinfo.ScripDetail.ExpiryDate = f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nExpiryDate;
            f_stInfoFeedLIFFEScripinfo.ScripDetail.OptionType = new byte[3];
            Buffer.BlockCopy(f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btOptionType, 0, f_stInfoFeedLIFFEScripinfo.ScripDetail.OptionType, 0, f_stInfoFeedLIFFEScripinfo.ScripDetail.OptionType.Length);
            f_stInfoFeedLIFFEScripinfo.ScripDetail.StrikePrice = f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nStrikePrice;
            f_stInfoFeedLIFFEScripinfo.ScripDetail.StrikePriceMultiplier = f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nStrikePriceMultiplier;
            f_stInfoFeedLIFFEScripinfo.ScripDetail.DisplaySymbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btDisplaySymbol, 0, f_stInfoFeedLIFFEScripinfo.ScripDetail.DisplaySymbol, 0, f_stInfoFeedLIFFEScripinfo.ScripDetail.DisplaySymbol.Length);
            f_stInfoFeedLIFFEScripinfo.ScripDetail.Description = new byte[101];
            Buffer.BlockCopy(f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btDescription, 0, f_stInfoFeedLIFFEScripinfo.ScripDetail.Description, 0, f_stInfoFeedLIFFEScripinfo.ScripDetail.Description.Length);
            f_stInfoFeedLIFFEScripinfo.ScripDetail.InstrumentID = f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nInstrumentID;
            f_stInfoFeedLIFFEScripinfo.ScripDetail.Month = new byte[26];
            Buffer.BlockCopy(f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btMonth, 0, f_stInfoFeedLIFFEScripinfo.ScripDetail.Month, 0, f_stInfoFeedLIFFEScripinfo.ScripDetail.Month.Length);
            f_stInfoFeedLIFFEScripinfo.ScripDetail.SpreadMonth = new byte[26];
            Buffer.BlockCopy(f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btSpreadMonth, 0, f_stInfoFeedLIFFEScripinfo.ScripDetail.SpreadMonth, 0, f_stInfoFeedLIFFEScripinfo.ScripDetail.SpreadMonth.Length);
            f_stInfoFeedLIFFEScripinfo.ScripDetail.ProductCode = new byte[11];
            Buffer.BlockCopy(f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btProductCode, 0, f_stInfoFeedLIFFEScripinfo.ScripDetail.ProductCode, 0, f_stInfoFeedLIFFEScripinfo.ScripDetail.ProductCode.Length);
            f_stInfoFeedLIFFEScripinfo.ScripDetail.TPPrecision = f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nTPPrecision;
            f_stInfoFeedLIFFEScripinfo.ScripDetail.RealTimeProcessFlag = f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nRealTimeProcessFlag;
            f_stInfoFeedLIFFEScripinfo.ScripDetail.LastUpdateTime = f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nLastUpdateTime;
            f_stInfoFeedLIFFEScripinfo.ScripDetail.SessionIndicator = f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nSessionIndicator;
            f_stInfoFeedLIFFEScripinfo.ScripDetail.FirstDeliveryDate = f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nFirstDeliveryDate;
            f_stInfoFeedLIFFEScripinfo.ScripDetail.LastDeliveryDate = f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nLastDeliveryDate;
            // Returns 0 on every path; a failure appears only as an exception from BlockCopy.
            return 0;
        }
        /// <summary>
        /// Builds a pipe-separated key from segment, instrument type, FT code and the string that
        /// RemoveTrailingNullChar returns for the symbol bytes. For example, segment 54, type 1 and
        /// FT code 1234 give "54|1|1234|" followed by that string. The method returns 0 on every
        /// path.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref string f_strLIFFEFAOScripKey)
        {
            // The char '|' concatenates as text because the left operand is already a string, so
            // no numeric addition of the separator takes place.
            f_strLIFFEFAOScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol).ToString();
            return 0;
        }

        /// <summary>
        /// Three-part key without a symbol. For example, segment 54, type 1 and FT code 1234 give
        /// "54|1|1234". It returns 0 on every path.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strLIFFEFAOScripKey)
        {
            f_strLIFFEFAOScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }

        /// <summary>
        /// Five-part key. For example, 54, 1, 1234, "OPTION" and "XX" give "54|1|1234|OPTION|XX". A
        /// null instrument or option type string concatenates as nothing, leaving two adjacent
        /// separators.
        /// </summary>
        public static short CreatePortfolioKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, string f_strInstrument, string f_strOptionType, ref string f_strPortfolioKey)
        {
            f_strPortfolioKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + f_strInstrument + '|' + f_strOptionType;
            return 0;
        }
        /// <summary>
        /// Looks up one scrip by FT code and exchange symbol, first in the instance cache and then
        /// in the table. It returns 0 when the cache or at least one row supplied a value. It
        /// returns -1 for FT code 0 or when nothing matched.
        /// </summary>
        public short GetLIFFEFAOScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, ref CTickerPlantLIFFEScripInfo f_objTickerPlantLIFFEScripInfo)
        {
            string strKey = "";
            short nFound = 0;
            // FT code 0 is rejected and logged before any key is built or any query runs, so the
            // caller's object is left untouched.
            if (f_nFTCode == 0)
            {
                // Should Not happen
                CErrorLog.WriteLog("LIFFEScripInfo.cs", " GetLIFFEFAOScripInfo()", "FTCode Zero Found ", 37);
                return -1;
            }

            // The key uses segment 54 and instrument type 1, the same values the database branch
            // writes into the header. A cached object therefore always carries the header its key
            // describes.
            if (CreateKey(54, 1, f_nFTCode, f_btExchangeSymbol, ref strKey) == -1)
            {
                CErrorLog.WriteLog("LIFFEScripInfo.cs", " GetLIFFEFAOScripInfo()", " CreateKey() Failed.", 37);
                return -1;
            }

            // On a cache hit, the caller's reference is replaced by the cached object itself.
            // Later edits made through that reference also change what the cache returns for the
            // key.
            if (m_objScripInfoHashtable.Contains(strKey))
            {
                nFound = 1;
                f_objTickerPlantLIFFEScripInfo = (CTickerPlantLIFFEScripInfo)(m_objScripInfoHashtable[strKey]);
            }
            else
            {
                // On a cache miss, the query filters only on FT code and exchange symbol. The
                // segment and instrument type in the key are not part of the SQL.
                m_strQueryString = "select * from LIFFEFAOScripMaster where nFTCode = " + f_nFTCode + " and sExSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btExchangeSymbol) + "'";

                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {
                    // Each matching row is written into the caller's existing object, not a new
                    // one. If several rows match, the last row decides the scalar fields, and the
                    // object must be non-null with its byte arrays allocated.
                    while (m_objDataReader.Read())
                    {
                        // Segment and instrument type are not read from the table; they are set to
                        // the same constants used when building the cache key.
                        f_objTickerPlantLIFFEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 54;
                        f_objTickerPlantLIFFEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                        f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        // Only as many bytes as the trimmed column text are copied; ASCII gives
                        // one byte per character. Bytes past that length keep whatever the object
                        // held before. Text longer than the destination array makes BlockCopy
                        // throw.
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim()), 0, f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btExchangeSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnqSymbol")).ToString().Trim()), 0, f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btUniqueSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnqSymbol")).ToString().Trim().Length);
                        f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                        f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                        // Convert.ToInt16 throws OverflowException when the stored value falls
                        // outside -32768 to 32767. This applies to this conversion and to each of
                        // the later short-typed columns.
                        f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nStrikePriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrcMul")));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim()), 0, f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btDisplaySymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDscrption")).ToString().Trim()), 0, f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDscrption")).ToString().Trim().Length);
                        f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nInstrumentID = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMonth")).ToString().Trim()), 0, f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMonth")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSprdMonth")).ToString().Trim()), 0, f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btSpreadMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSprdMonth")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrdCode")).ToString().Trim()), 0, f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btProductCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrdCode")).ToString().Trim().Length);
                        f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nTPPrecision = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPPrcson")));
                        f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nRealTimeProcessFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRealTmFlg")));
                        f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpTm"));
                        f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nSessionIndicator = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSesIndic")));
                        f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nFirstDeliveryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFstDelDt"));
                        f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nLastDeliveryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstDelDt"));
                        nFound = 1;
                        // The ContainsKey check prevents the ArgumentException that Hashtable.Add
                        // raises on a second matching row. Because of it, the cache stores the
                        // object as first added, and later rows still update that same object.
                        if (m_objScripInfoHashtable.ContainsKey(strKey) == false)
                        {
                            // The cached value and the caller's reference are the same object, so
                            // cache and caller share it from here on.
                            m_objScripInfoHashtable.Add(strKey, f_objTickerPlantLIFFEScripInfo);
                        }
                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }
            // nFound turns the cache or row outcome into the method's 0 or -1 status.
            if (nFound == 1)
            {
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Appends the distinct display symbols for the portfolio's instrument id and session
        /// indicator to the caller's list. The list is not cleared first, so earlier contents also
        /// count when checking for duplicates. The method returns 0 on every path, including when
        /// no reader comes back.
        /// </summary>
        public short GetLIFFEFAOSymbol(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListSymbol)
        {
            int nInstrumentId = f_objTickerPlantPortFolioInfo.m_nInstrumentId;
            string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            int nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;

            string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            // The option type filter is added only when the instrument text equals "OPTION". Any
            // other instrument text matches every option type for that instrument id and session.
            if (strInstrument == "OPTION")
            {
                m_strQueryString = "select sDisSymbol from LIFFEFAOScripMaster where nInstId = " + nInstrumentId + " and  nSesIndic = " + nSessionIndicator + " and sOptType = '" + EscapeQuotes(strOptionType) + "'";
            }
            else
            {
                m_strQueryString = "select sDisSymbol from LIFFEFAOScripMaster where nInstId = " + nInstrumentId + " and  nSesIndic = " + nSessionIndicator + "";
            }
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // The symbol is trimmed and upper-cased before the duplicate test and the add.
                    // For example, "abc " and "ABC" both become "ABC" and are added once.
                    if (f_strArrayListSymbol.Contains(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim().ToUpper()) == false)
                    {
                        f_strArrayListSymbol.Add(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim().ToUpper());
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Maps "FUTURE" to instrument id 1 and "OPTION" to 2. Any other text returns 0 at once,
        /// leaving the list unchanged. Expiry dates found are appended without clearing the list.
        /// </summary>
        public short GetExpiryDatesForLIFFEFAO(string f_strSymbol, string f_strOptionType, string f_strInstrument, int f_nSessionIndicator, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
        {
            int nInstrumentId = 0;
            if (f_strInstrument.Equals("FUTURE"))
            {
                nInstrumentId = 1;
            }
            else if (f_strInstrument.Equals("OPTION"))
            {
                nInstrumentId = 2;
            }
            else
            {
                return 0;
            }

            // An exact match compares the symbol with equals. Otherwise a trailing % turns it into
            // a prefix match, so "AB" matches every symbol starting with AB.
            if (f_bExactmatch == true)
            {
                // The option type is compared with LIKE in both branches, so a % or _ in
                // f_strOptionType acts as an SQL wildcard.
                m_strQueryString = "select nExpDate from LIFFEFAOScripMaster where sSymbol = '" + EscapeQuotes(f_strSymbol) + "' and  sOptType like '" + EscapeQuotes(f_strOptionType) + "'  and nInstId = " + nInstrumentId;
            }
            else
            {
                m_strQueryString = "select nExpDate from LIFFEFAOScripMaster where sSymbol like '" + EscapeQuotes(f_strSymbol) + "%' and  sOptType like '" + EscapeQuotes(f_strOptionType) + "'  and nInstId = " + nInstrumentId;

            }

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // ArrayList.Contains compares the boxed ints by value, so each expiry date
                    // appears once even when many strikes share it.
                    if (f_nArrayExpiryDates.Contains(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"))) == false)
                    {
                        f_nArrayExpiryDates.Add(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate")));
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }
        /// <summary>
        /// Unknown instrument text is not rejected here: nInstrumentId stays 0 and the query still
        /// runs with nInstId = 0. The session indicator is part of the filter.
        /// </summary>
        public short GetExpiryDates(string f_strSymbol, bool f_bExactmatch, string f_strInstrument, int f_nSessionIndicator, ref ArrayList f_nArrayExpiryDates)
        {
            int nExpiryDate = 0;
            int nInstrumentId = 0;
            if (f_strInstrument.Equals("FUTURE"))
            {
                nInstrumentId = 1;
            }
            else if (f_strInstrument.Equals("OPTION"))
            {
                nInstrumentId = 2;
            }

            if (f_bExactmatch == true)
            {
                m_strQueryString = "select nExpDate from LIFFEFAOScripMaster where nInstId = " + nInstrumentId + " and sSymbol = '" + EscapeQuotes(f_strSymbol) + "' and nSesIndic = " + f_nSessionIndicator;
            }
            else
            {
                m_strQueryString = "select nExpDate from LIFFEFAOScripMaster where nInstId = " + nInstrumentId + " and sSymbol like '" + EscapeQuotes(f_strSymbol) + "%' and nSesIndic = " + f_nSessionIndicator;
            }

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                // Unlike the other expiry methods, this loop has no duplicate check. An expiry
                // shared by several rows is appended once per row.
                while (m_objDataReader.Read())
                {
                    nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    f_nArrayExpiryDates.Add(nExpiryDate);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }
        /// <summary>
        /// Uses the portfolio's session indicator and instrument id with a prefix match on the
        /// given symbol. It appends each distinct expiry date to the caller's list and returns 0.
        /// </summary>
        public short GetExpiryDates(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, string f_strSymbol, ref ArrayList f_nArrayExpiryDates)
        {
            int nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            // "N/A" or an empty option type becomes "XX". GetLIFFEFAOSymbolAndDetails also uses
            // that value when it selects futures.
            if (strOptionType == "N/A" || strOptionType == "")
            {
                strOptionType = "XX";
            }
            int nInstrumentId = f_objTickerPlantPortFolioInfo.m_nInstrumentId;
            string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);

            // The symbol is matched as a prefix with a trailing %, and the option type is matched
            // exactly.
            m_strQueryString = "select nExpDate from LIFFEFAOScripMaster where nSesIndic = " + nSessionIndicator + " and nInstId = " + nInstrumentId + " and sSymbol like '" + EscapeQuotes(f_strSymbol) + "%' and sOptType = '" + EscapeQuotes(strOptionType) + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // The value-based Contains on boxed ints keeps the list free of repeated
                    // dates, including dates already present before the call.
                    if (f_nArrayExpiryDates.Contains(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"))) == false)
                    {
                        f_nArrayExpiryDates.Add(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate")));
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }

        /// <summary>
        /// GetExpiryDate() get expiry date from given exchange symbol.
        /// </summary>
        /// <param name="f_btExchangeSymbol">Exchange Symbol value</param>
        /// <param name="f_nExpiryDate">ref Expiry Date</param>
        /// <returns>status</returns>
        public short GetExpiryDate(int f_nFTCode, byte[] f_btExchangeSymbol, ref int f_nExpiryDate)
        {
            string strExchangeSymbol = "";

            // The result of this helper goes straight between quotes in the SQL, so EscapeQuotes
            // is not applied to it again.
            strExchangeSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btExchangeSymbol);
            // LIKE with no wildcard added, so the symbol is matched as written unless it contains
            // % or _ itself.
            m_strQueryString = "select nExpDate from LIFFEFAOScripMaster where nFTCode = " + f_nFTCode + " and sExSymbol like '" + strExchangeSymbol + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }

        /// <summary>
        /// Restricted to session indicator 1 and instrument id 1. It adds one entry per distinct
        /// expiry date to the caller's SortedList, which keeps the entries in ascending date order.
        /// </summary>
        public short GetExpiryDate(int f_nFTCode, string f_strExchangeSymbol, ref SortedList f_nSortedlistExpiryDates)
        {
            int nExpiryDate;
            int nFirstDeliveryDate;

            m_strQueryString = "select sExSymbol,nFstDelDt,nExpDate from LIFFEFAOScripMaster where nFTCode = " + f_nFTCode + " and sExSymbol = '" + EscapeQuotes(f_strExchangeSymbol) + "' and nSesIndic =" + 1 + " and nInstId = " + 1 + "";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));

                    // SortedList.Add throws on a duplicate key, so this check is required. The
                    // first row read for an expiry date is the one kept.
                    if (f_nSortedlistExpiryDates.Contains(nExpiryDate) == false)
                    {
                        nFirstDeliveryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFstDelDt"));
                        // Each value is a two-element array: element 0 is the exchange symbol text
                        // and element 1 is the first delivery date. Callers unpack it by position.
                        object[] obj = new object[2];
                        // The trimmed column text is encoded to ASCII bytes and passed through
                        // RemoveTrailingNullChar to produce the stored string.
                        obj[0] = CCommonFunctions.RemoveTrailingNullChar(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim()));
                        obj[1] = nFirstDeliveryDate;
                        f_nSortedlistExpiryDates.Add(nExpiryDate, obj);

                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }



        /// <summary>
        /// Turns the symbol, instrument, option type, session and expiry into a list of scaled
        /// strike prices. It appends exactly two objects to the caller's list: first an ArrayList
        /// of distinct doubles, then a Hashtable mapping each double back to its raw stored
        /// integer. Callers read them by position.
        /// </summary>
        public short GetLIFFEFAOStrikePrice(string f_strSymbol, string f_strInstrument, string f_strOptionType, string f_strSessionIndicator, int f_nExpiryDate, ref ArrayList f_nArrayStrikePrices)
        {
            ArrayList nArrayStrikePrices = new ArrayList();
            Hashtable objDoubleStrckPrice = new Hashtable();

            int nSessionType = 0;
            // "RTH" becomes session 1 and "ETH" becomes 2. Any other text leaves 0, which the
            // query then uses as the session filter.
            switch (f_strSessionIndicator)
            {
                case "RTH":
                    nSessionType = 1;
                    break;
                case "ETH":
                    nSessionType = 2;
                    break;
                default:
                    break;
            }

            int nInstrumentid = 0;
            // "FUTURE" becomes 1 and "OPTION" becomes 2. Any other text leaves instrument id 0,
            // and the query still runs with it.
            switch (f_strInstrument)
            {
                case "FUTURE":
                    nInstrumentid = 1;
                    break;
                case "OPTION":
                    nInstrumentid = 2;
                    break;
                default:
                    break;
            }

            // Rows are sorted on the raw integer strike. The scaled list is therefore in ascending
            // order only when the matching rows share one multiplier.
            m_strQueryString = "select nStkPrice,nStkPrcMul from LIFFEFAOScripMaster where sSymbol = '" + EscapeQuotes(f_strSymbol) + "' and nInstId = " + nInstrumentid + " and sOptType = '" + EscapeQuotes(f_strOptionType) + "' and nSesIndic = " + nSessionType + " and  nExpDate = " + f_nExpiryDate + " order by nStkPrice";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    double dDoubleStrikePrice;
                    int nStrikePrice;

                    nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    // The raw strike is scaled down by ten to the multiplier. For example, 12345
                    // with multiplier 2 gives 123.45, rounded to 4 places after scaling.
                    dDoubleStrikePrice = Math.Round((double)nStrikePrice / Math.Pow(10, (double)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrcMul"))), 4);

                    // The duplicate test uses the scaled value. For example, raw 12345 with
                    // multiplier 2 and raw 123450 with multiplier 3 both give 123.45, and only the
                    // first is kept. This also keeps Hashtable.Add from throwing on a repeated
                    // key.
                    if (nArrayStrikePrices.Contains(dDoubleStrikePrice) == false)
                    {
                        nArrayStrikePrices.Add(dDoubleStrikePrice);
                        objDoubleStrckPrice.Add(dDoubleStrikePrice, nStrikePrice);
                    }

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Both containers are appended even when no rows were found, so the caller always
            // receives two new entries, possibly empty. The caller's list must not be null.
            f_nArrayStrikePrices.Add(nArrayStrikePrices);
            f_nArrayStrikePrices.Add(objDoubleStrckPrice);

            return 0;
        }

        /// <summary>
        /// Fills the caller's object from the row matching instrument, symbol, option type, raw
        /// strike, expiry and session. It returns 0 whether or not a row matched, and also when the
        /// instrument text is unknown.
        /// </summary>
        public short GetLIFFEFAOQuickWatch(string f_strInstrument, string f_strSymbol, string f_strOptionType, string f_strStrikePrice, int f_nExpiryDate, int f_nSessionIndicator, ref CTickerPlantLIFFEScripInfo f_objTickerPlantLIFFEScripInfo)
        {
            double dStrikePrice = 0;
            string strOptionType = f_strOptionType.Trim();
            // Blank or "N/A" option types are replaced by "XX" before the query.
            if (strOptionType == "N/A" || strOptionType == "")
            {
                strOptionType = "XX";
            }
            if (f_strStrikePrice.Trim() != "")
            {
                dStrikePrice = Convert.ToDouble(f_strStrikePrice);
            }
            int nInstrumentId = 0;
            if (f_strInstrument.Equals("FUTURE"))
            {
                nInstrumentId = 1;
            }
            else if (f_strInstrument.Equals("OPTION"))
            {
                nInstrumentId = 2;
            }
            else
            {
                return 0;
            }

            // The double is written into the SQL with its default ToString and compared with the
            // stored raw integer strike. The text must therefore be the raw value: for example
            // "12345", not 123.45.
            m_strQueryString = "select * from LIFFEFAOScripMaster where nInstId = " + nInstrumentId + " and sSymbol = '" + EscapeQuotes(f_strSymbol) + "' and sOptType = '" + EscapeQuotes(strOptionType) + "' and nStkPrice = " + dStrikePrice + " and nExpDate = " + f_nExpiryDate + " and nSesIndic = " + f_nSessionIndicator;

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                // Rows are written into the caller's existing object. The last matching row wins,
                // nothing is cached, and the same partial-overwrite rule for byte fields applies
                // as in the cached lookup.
                while (m_objDataReader.Read())
                {
                    f_objTickerPlantLIFFEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 54;
                    f_objTickerPlantLIFFEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim()), 0, f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btExchangeSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnqSymbol")).ToString().Trim()), 0, f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btUniqueSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnqSymbol")).ToString().Trim().Length);
                    f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nStrikePriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrcMul")));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim()), 0, f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btDisplaySymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDscrption")).ToString().Trim()), 0, f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDscrption")).ToString().Trim().Length);
                    f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nInstrumentID = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMonth")).ToString().Trim()), 0, f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMonth")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSprdMonth")).ToString().Trim()), 0, f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btSpreadMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSprdMonth")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrdCode")).ToString().Trim()), 0, f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btProductCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrdCode")).ToString().Trim().Length);
                    f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nTPPrecision = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPPrcson")));
                    f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nRealTimeProcessFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRealTmFlg")));
                    f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpTm"));
                    f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nSessionIndicator = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSesIndic")));
                    f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nFirstDeliveryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFstDelDt"));
                    f_objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nLastDeliveryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstDelDt"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Creates one new CTickerPlantLIFFEScripInfo per matching row and adds each to the
        /// caller's linked list with AddNode. The filter uses the portfolio's instrument id,
        /// session, option type and symbol prefix. The method returns 0.
        /// </summary>
        public short GetLIFFEFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListLIFFEFAOScripMaster)
        {
            CTickerPlantLIFFEScripInfo objTickerPlantLIFFEScripInfo = null;
            int nSessionIndicator = 0;
            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            // Only an empty option type becomes "XX" here; unlike the other portfolio methods,
            // "N/A" is queried as written.
            if (strOptionType == "")
            {
                strOptionType = "XX";
            }

            double dStrikePrice = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            dStrikePrice.ToString("0.0000");

            int nExpiry = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            int nInstrumentId = f_objTickerPlantPortFolioInfo.m_nInstrumentId;
            string strCodeSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            // A positive expiry adds an exact nExpDate filter. Zero or a negative expiry lists
            // every expiry for the symbol prefix.
            if (nExpiry > 0)
            {
                m_strQueryString = "select * from LIFFEFAOScripMaster where nInstId = " + nInstrumentId + " and nSesIndic = " + nSessionIndicator + " and sOptType = '" + EscapeQuotes(strOptionType) + "' and sSymbol like '" + EscapeQuotes(strSymbol) + "%' and nExpDate = " + nExpiry;
            }
            else
            {
                m_strQueryString = "select * from LIFFEFAOScripMaster where nInstId = " + nInstrumentId + " and nSesIndic = " + nSessionIndicator + " and sOptType = '" + EscapeQuotes(strOptionType) + "' and sSymbol like '" + EscapeQuotes(strSymbol) + "%'";
            }
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            // Any exception while reading rows is caught and ignored. Nodes added before the
            // failure stay in the list, and the method still returns 0.
            try
            {
                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {
                        // A fresh object per row is required here, because each one is kept in the
                        // linked list. Reusing one instance would make every node share the last
                        // row's values.
                        objTickerPlantLIFFEScripInfo = new CTickerPlantLIFFEScripInfo();
                        objTickerPlantLIFFEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 54;
                        objTickerPlantLIFFEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                        objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim()), 0, objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btExchangeSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnqSymbol")).ToString().Trim()), 0, objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btUniqueSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnqSymbol")).ToString().Trim().Length);
                        objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                        objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                        objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nStrikePriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrcMul")));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim()), 0, objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btDisplaySymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDscrption")).ToString().Trim()), 0, objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDscrption")).ToString().Trim().Length);
                        objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nInstrumentID = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMonth")).ToString().Trim()), 0, objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMonth")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSprdMonth")).ToString().Trim()), 0, objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btSpreadMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSprdMonth")).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrdCode")).ToString().Trim()), 0, objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btProductCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrdCode")).ToString().Trim().Length);
                        objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nTPPrecision = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPPrcson")));
                        objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nRealTimeProcessFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRealTmFlg")));
                        objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpTm"));
                        objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nSessionIndicator = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSesIndic")));
                        objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nFirstDeliveryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFstDelDt"));
                        objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nLastDeliveryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstDelDt"));

                        f_objLinkListLIFFEFAOScripMaster.AddNode(objTickerPlantLIFFEScripInfo);

                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }
            catch (System.Exception)
            {
            }
            return 0;
        }

        /// <summary>
        /// Groups the matching rows by trimmed symbol. Each symbol gets a SortedList keyed by
        /// expiry date, so that symbol's contracts come out in ascending expiry order. One
        /// linked-list node is added per symbol, and the node's value is that SortedList, not a
        /// single scrip object.
        /// </summary>
        public short GetLIFFEFAOContractScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListLIFFEFAOScripMaster)
        {
            SortedList<int, CTickerPlantLIFFEScripInfo> objSortedlistTickerPlant = new SortedList<int, CTickerPlantLIFFEScripInfo>();
            Hashtable objHashtableSortedListTickerPlant = new Hashtable();
            CTickerPlantLIFFEScripInfo objTickerPlantLIFFEScripInfo;
            bool bExactMatch = f_objTickerPlantPortFolioInfo.m_bExactStatus;
            int nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            string strOptionType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btOptionType);
            // Blank or "N/A" option types become "XX", matching the other portfolio lookups.
            if (strOptionType == "N/A" || strOptionType == "")
            {
                strOptionType = "XX";
            }
            int nInstrumentId = 0;
            // The code symbol goes through this helper and is then placed directly inside the LIKE
            // literal, without EscapeQuotes.
            string strQueryString = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);

            // Unknown instrument text leaves id 0, and the query still runs with nInstId = 0.
            if (strInstrument == "FUTURE")
            {
                nInstrumentId = 1;
            }
            else if (strInstrument == "OPTION")
            {
                nInstrumentId = 2;
            }

            // An empty code symbol drops the symbol filter entirely and returns every contract for
            // the instrument, session and option type.
            if (strQueryString == "")
            {
                m_strQueryString = "select * from LIFFEFAOScripMaster where nInstId = " + nInstrumentId + " and nSesIndic = " + nSessionIndicator + " and sOptType = '" + EscapeQuotes(strOptionType) + "'";
            }
            else
            {
                // The exact form is LIKE with no added wildcard; the other form appends % for a
                // prefix match.
                if (bExactMatch == true)
                {
                    m_strQueryString = "select * from LIFFEFAOScripMaster where nInstId = " + nInstrumentId + " and nSesIndic = " + nSessionIndicator + " and sOptType = '" + EscapeQuotes(strOptionType) + "' and sSymbol like '" + strQueryString + "'";
                }
                else
                {
                    m_strQueryString = "select * from LIFFEFAOScripMaster where nInstId = " + nInstrumentId + " and nSesIndic = " + nSessionIndicator + " and sOptType = '" + EscapeQuotes(strOptionType) + "' and sSymbol like '" + strQueryString + "%'";
                }
            }

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    objTickerPlantLIFFEScripInfo = new CTickerPlantLIFFEScripInfo();
                    objTickerPlantLIFFEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 54;
                    objTickerPlantLIFFEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim()), 0, objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btExchangeSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnqSymbol")).ToString().Trim()), 0, objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btUniqueSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUnqSymbol")).ToString().Trim().Length);
                    objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrice"));
                    objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nStrikePriceMultiplier = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStkPrcMul")));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim()), 0, objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btDisplaySymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDisSymbol")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDscrption")).ToString().Trim()), 0, objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sDscrption")).ToString().Trim().Length);
                    objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nInstrumentID = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInstId"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMonth")).ToString().Trim()), 0, objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMonth")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSprdMonth")).ToString().Trim()), 0, objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btSpreadMonth, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSprdMonth")).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrdCode")).ToString().Trim()), 0, objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btProductCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrdCode")).ToString().Trim().Length);
                    objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nTPPrecision = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPPrcson")));
                    objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nRealTimeProcessFlag = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRealTmFlg")));
                    objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpTm"));
                    objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nSessionIndicator = Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSesIndic")));
                    objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nFirstDeliveryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFstDelDt"));
                    objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nLastDeliveryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstDelDt"));

                    if (objTickerPlantLIFFEScripInfo != null)
                    {
                        int iExpiry = objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nExpiryDate;
                        String iSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_btSymbol);
                        // For a symbol already seen, the existing SortedList is fetched and
                        // extended.
                        if (objHashtableSortedListTickerPlant.Contains(iSymbol))
                        {
                            objSortedlistTickerPlant = new SortedList<int, CTickerPlantLIFFEScripInfo>();
                            objSortedlistTickerPlant = (SortedList<int, CTickerPlantLIFFEScripInfo>)objHashtableSortedListTickerPlant[iSymbol];
                            // When two rows share a symbol and expiry, only the first is kept. The
                            // check also prevents SortedList.Add from throwing on a duplicate key.
                            if (objSortedlistTickerPlant.ContainsKey(objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nExpiryDate) == false)
                            {
                                objSortedlistTickerPlant.Add(objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nExpiryDate, objTickerPlantLIFFEScripInfo);
                                objHashtableSortedListTickerPlant[iSymbol] = objSortedlistTickerPlant;
                            }
                        }
                        else
                        {
                            // The first row for a symbol starts a new SortedList holding just that
                            // contract.
                            objSortedlistTickerPlant = new SortedList<int, CTickerPlantLIFFEScripInfo>();
                            objSortedlistTickerPlant.Add(objTickerPlantLIFFEScripInfo.m_objTickerPlantLIFFEScripDetail.m_nExpiryDate, objTickerPlantLIFFEScripInfo);
                            objHashtableSortedListTickerPlant[iSymbol] = objSortedlistTickerPlant;
                        }
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Symbols are added to the linked list in Hashtable enumeration order, which is not
            // sorted. Only the contracts inside each symbol's list are ordered, by expiry.
            IDictionaryEnumerator e = objHashtableSortedListTickerPlant.GetEnumerator();
            while (e.MoveNext())
            {
                f_objLinkListLIFFEFAOScripMaster.AddNode(e.Value);
            }
            return 0;
        }

        /// <summary>
        /// GetLIFFEFAOExpiryDate() get expiry date from given exchange symbol dataset(for contracts tbt).
        /// </summary>
        /// <param name="f_btExchangeSymbol">Exchange Symbol value</param>
        /// <param name="f_nExpiryDate">ref Expiry Date</param>
        /// <returns>status</returns>
        public short GetLIFFEFAOExpiryDate(int f_nFTCode, byte[] f_btExchangeSymbol, ref int f_nExpiryDate)
        {
            string strExchangeSymbol = "";

            strExchangeSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btExchangeSymbol);
            m_strQueryString = "select nExpDate from LIFFEFAOScripMaster where nFTCode = " + f_nFTCode + " and sExSymbol like '" + strExchangeSymbol + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }
        /// <summary>
        /// Fills the caller's hashtable with exchange symbol as the key and "FTCode|ExchangeSymbol"
        /// as the value. For example, a row with FT code 1234 and symbol ABC gives key "ABC" and
        /// value "1234|ABC". It returns 0.
        /// </summary>
        public short GetLIFFEFAOSymbolAndDetails(string f_strInstrument, string f_strOptionType, int f_nSessionIndicator, ref Hashtable f_objSymbolFTCodeExchSymbolHashTable)
        {
            // "FUTURE" selects rows whose option type is "XX", and "OPTION" selects the given
            // option type; neither filters on nInstId. For any other instrument text the query
            // field is not reassigned, so the SQL left from this instance's previous query runs
            // again.
            if (f_strInstrument == "FUTURE")
            {
                m_strQueryString = "select sExSymbol,nFTCode from LIFFEFAOScripMaster where nSesIndic = " + f_nSessionIndicator + " and sOptType = 'XX'";
            }
            else if (f_strInstrument == "OPTION")
            {
                m_strQueryString = "select sExSymbol,nFTCode from LIFFEFAOScripMaster where nSesIndic = " + f_nSessionIndicator + " and sOptType = '" + EscapeQuotes(f_strOptionType) + "'";
            }

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    string strExSymbol = CCommonFunctions.RemoveTrailingNullChar(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim()));
                    int nFtcode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    string strSymbolFTCode = nFtcode.ToString() + '|' + strExSymbol;
                    // The first FT code read for an exchange symbol is kept, and later rows with
                    // the same symbol are skipped. This also avoids Hashtable.Add throwing on a
                    // duplicate key.
                    if (f_objSymbolFTCodeExchSymbolHashTable.Contains(strExSymbol) == false)
                    {
                        f_objSymbolFTCodeExchSymbolHashTable.Add(strExSymbol, strSymbolFTCode);
                    }

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// GetExpiryDate() get first delivery date from given exchange symbol.
        /// </summary>
        /// <param name="f_btExchangeSymbol">Exchange Symbol value</param>
        /// <param name="f_nExpiryDate">ref Expiry Date</param>
        /// <returns>status</returns>
        public short GetExpiryDates(int f_nFTCode, string f_strExchangeSymbol, ref SortedList f_nSortedlistExpiryDates)
        {
            int npos = 0;
            string strExSymbol = "";
            string strSymbol = "";

            if (f_strExchangeSymbol.Contains("F:"))
            {
                // Example: "A:F:XYZ\1" splits at the last colon into "A:F" and "XYZ\1". The
                // backslash cut below keeps the backslash, leaving "XYZ\", so the query matches
                // sExSymbol LIKE 'A:F:XYZ\%'.
                strSymbol = f_strExchangeSymbol.Substring(0, f_strExchangeSymbol.LastIndexOf(':'));
                strExSymbol = f_strExchangeSymbol.Substring(f_strExchangeSymbol.LastIndexOf(':') + 1);
                npos = strExSymbol.IndexOf(@"\");
                if (npos != -1)
                {
                    strExSymbol = strExSymbol.Substring(0, npos + 1);
                }
                m_strQueryString = "select sExSymbol,nFstDelDt,nExpDate from LIFFEFAOScripMaster where nFTCode = " + f_nFTCode + " and sExSymbol like '" + EscapeQuotes(strSymbol) + ':' + EscapeQuotes(strExSymbol) + "%' ";
            }
            else
            {
                // Example: "ABCDE\9" is cut before the backslash to "ABCDE". The last two
                // characters are then dropped to give "ABC", so the query matches 'ABC%'. A
                // remaining text shorter than two characters makes Substring throw
                // ArgumentOutOfRangeException.
                npos = f_strExchangeSymbol.IndexOf(@"\");

                if (npos != -1)
                {
                    f_strExchangeSymbol = f_strExchangeSymbol.Substring(0, npos);
                }
                f_strExchangeSymbol = f_strExchangeSymbol.Substring(0, f_strExchangeSymbol.Length - 2);
                m_strQueryString = "select sExSymbol,nFstDelDt,nExpDate from LIFFEFAOScripMaster where nFTCode = " + f_nFTCode + " and sExSymbol like '" + EscapeQuotes(f_strExchangeSymbol) + "%' and nSesIndic =" + 1 + " and nInstId =" + 1;
            }
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    int nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpDate"));

                    // As in the other SortedList overload, the first row per expiry date is kept,
                    // which avoids the exception SortedList.Add throws on a duplicate key.
                    if (f_nSortedlistExpiryDates.Contains(nExpiryDate) == false)
                    {
                        int nFirstDeliveryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFstDelDt"));
                        object[] obj = new object[2];
                        obj[0] = CCommonFunctions.RemoveTrailingNullChar(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExSymbol")).ToString().Trim()));
                        obj[1] = nFirstDeliveryDate;
                        f_nSortedlistExpiryDates.Add(nExpiryDate, obj);

                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Applies an incremental file of binary scrip records to the table. For each record it
        /// checks for a row with the same FT code and exchange symbol, deletes it if present, then
        /// inserts the record's values. It resets and updates the Temp minimum and maximum update
        /// times on the way, and returns 0.
        /// </summary>
        public short UpdateScripMasterIncrementalFileInfo(string f_strFileName)
        {
            tagInfoFeedLIFFEScripInfo stInfoFeedLIFFEScripinfo;
            m_nMaxFAOTempLastUpdatetime = 0;
            m_nMinFAOTempLastUpdatetime = 0;
            bool bFound = false;
            m_strQueryString = "";
            FileStream fsDataFile;
            string strPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH
                       + "\\MarketViewTerminalMasters";

            // The master folder under the application startup path is created if missing, so the
            // file open below does not fail on a missing directory.
            if (strPath != null)
            {
                if (!Directory.Exists(strPath))
                {

                    Directory.CreateDirectory(strPath);
                }
            }
            if (!strPath.EndsWith("\\"))
            {
                strPath = strPath + "\\";
            }

            string strFullDataPath = strPath + f_strFileName;
            // A missing data file is created empty, so the read loop sees zero records and the
            // method simply returns 0.
            if (!File.Exists(strFullDataPath))
            {
                fsDataFile = new FileStream(strFullDataPath, FileMode.CreateNew);
                fsDataFile.Close();
            }
            fsDataFile = new FileStream(strFullDataPath, FileMode.Open, FileAccess.Read);
            // The buffer holds exactly one record of the unmanaged struct size. Each Read pulls
            // the next record.
            byte[] bResult = new byte[Marshal.SizeOf(typeof(tagInfoFeedLIFFEScripInfo))];

            // The loop runs while Read returns any bytes. A final short chunk is still decoded,
            // with the rest of the buffer holding bytes from the previous record.
            // CheckFileSizeIntegrity lets a caller reject such a file beforehand.
            while (fsDataFile.Read(bResult, 0, bResult.Length) > 0)
            {
                bFound = false;
                stInfoFeedLIFFEScripinfo = new tagInfoFeedLIFFEScripInfo();
                IntPtr pnt;
                // The record bytes are copied into unmanaged memory so PtrToStructure can rebuild
                // the struct, including its fixed-size byte arrays.
                pnt = Marshal.AllocCoTaskMem(Marshal.SizeOf(stInfoFeedLIFFEScripinfo));
                Marshal.Copy(bResult, 0, pnt, Marshal.SizeOf(stInfoFeedLIFFEScripinfo));
                object obj = Marshal.PtrToStructure(pnt, stInfoFeedLIFFEScripinfo.GetType());
                stInfoFeedLIFFEScripinfo = (tagInfoFeedLIFFEScripInfo)obj;
                // DestroyStructure releases anything the unmanaged layout references. The block
                // itself is freed separately with FreeCoTaskMem at the end of the iteration.
                Marshal.DestroyStructure(pnt, stInfoFeedLIFFEScripinfo.GetType());
                // Only records with InstrumentType 1 update the time range and rebuild the select
                // text. Records of other types skip both, but the later steps still run with
                // whatever query text is left: the empty string for a first record, or the
                // previous record's select otherwise.
                if (1 == stInfoFeedLIFFEScripinfo.InfoFeedMsgHeader.InstrumentType)
                {
                    // Because 0 means "not set", the first qualifying record seeds the minimum.
                    // Example: update times 500, 300 and 800 leave the minimum at 300 and the
                    // maximum at 800.
                    if (m_nMinFAOTempLastUpdatetime == 0)
                    {
                        m_nMinFAOTempLastUpdatetime = stInfoFeedLIFFEScripinfo.ScripDetail.LastUpdateTime;
                    }
                    if (stInfoFeedLIFFEScripinfo.ScripDetail.LastUpdateTime > m_nMaxFAOTempLastUpdatetime)
                    {
                        m_nMaxFAOTempLastUpdatetime = stInfoFeedLIFFEScripinfo.ScripDetail.LastUpdateTime;
                    }
                    if (stInfoFeedLIFFEScripinfo.ScripDetail.LastUpdateTime < m_nMinFAOTempLastUpdatetime)
                    {
                        m_nMinFAOTempLastUpdatetime = stInfoFeedLIFFEScripinfo.ScripDetail.LastUpdateTime;
                    }
                    // The existence check uses FT code and exchange symbol, the same pair that the
                    // delete below uses to identify a row.
                    m_strQueryString = "select * from LIFFEFAOScripMaster where nFTCode = " + stInfoFeedLIFFEScripinfo.ScripDetail.FTCode + " and sExSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(stInfoFeedLIFFEScripinfo.ScripDetail.ExchangeSymbol) + "'";
                }

                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {
                    // The loop only records whether at least one matching row exists; no column
                    // values are read.
                    while (m_objDataReader.Read())
                    {
                        bFound = true;
                    }
                    if (bFound)
                    {
                        // The existing row is removed so the following insert replaces it rather
                        // than adding a second row with the same FT code and symbol.
                        m_strQueryString = "delete from LIFFEFAOScripMaster where nFTCode = " + stInfoFeedLIFFEScripinfo.ScripDetail.FTCode + " and sExSymbol = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(stInfoFeedLIFFEScripinfo.ScripDetail.ExchangeSymbol) + "'";
                        m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                    }

                    // The values are positional and must follow the table's column order. The
                    // first value is the literal 1. Text fields go through
                    // RemoveTrailingNullCharAndHandleSingleQoute before being quoted, and numbers
                    // use their default ToString.
                    m_strQueryString = "insert into LIFFEFAOScripMaster values("
                        + 1
                        + ","
                        + stInfoFeedLIFFEScripinfo.ScripDetail.FTCode
                        + ",'"
                        + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(stInfoFeedLIFFEScripinfo.ScripDetail.Symbol)
                        + "','"
                        + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(stInfoFeedLIFFEScripinfo.ScripDetail.ExchangeSymbol)
                        + "','"
                        + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(stInfoFeedLIFFEScripinfo.ScripDetail.UniqueSymbol)
                        + "',"
                        + stInfoFeedLIFFEScripinfo.ScripDetail.ExpiryDate
                        + ",'"
                        + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(stInfoFeedLIFFEScripinfo.ScripDetail.OptionType)
                        + "',"
                        + stInfoFeedLIFFEScripinfo.ScripDetail.StrikePrice
                        + ","
                        + stInfoFeedLIFFEScripinfo.ScripDetail.StrikePriceMultiplier
                        + ",'"
                        + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(stInfoFeedLIFFEScripinfo.ScripDetail.DisplaySymbol)
                        + "','"
                        + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(stInfoFeedLIFFEScripinfo.ScripDetail.Description)
                        + "',"
                        + stInfoFeedLIFFEScripinfo.ScripDetail.InstrumentID
                        + ",'"
                        + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(stInfoFeedLIFFEScripinfo.ScripDetail.Month)
                        + "','"
                        + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(stInfoFeedLIFFEScripinfo.ScripDetail.SpreadMonth)
                        + "','"
                        + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(stInfoFeedLIFFEScripinfo.ScripDetail.ProductCode)
                        + "',"
                        + stInfoFeedLIFFEScripinfo.ScripDetail.TPPrecision
                        + ","
                        + stInfoFeedLIFFEScripinfo.ScripDetail.RealTimeProcessFlag
                        + ","
                        + stInfoFeedLIFFEScripinfo.ScripDetail.LastUpdateTime
                        + ","
                        + stInfoFeedLIFFEScripinfo.ScripDetail.SessionIndicator
                        + ","
                        + stInfoFeedLIFFEScripinfo.ScripDetail.FirstDeliveryDate
                        + ","
                        + stInfoFeedLIFFEScripinfo.ScripDetail.LastDeliveryDate
                        + ")";
                    m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                }
                // Frees the unmanaged block allocated for this record before the next chunk is
                // read.
                Marshal.FreeCoTaskMem(pnt);
            }
            // The data file is closed only after every record has been applied. The method returns
            // 0 regardless of what individual queries did.
            fsDataFile.Close();
            return 0;
        }
    }
}
