/*
 * Keeps the money market scrip master table in step with incremental feed files and answers
 * lookups against it. The incremental load reads fixed-size binary records, replaces each matching
 * row by a delete followed by an insert, and records the lowest and highest update times it saw.
 * The Get methods build SQL text, run it through the shared data layer and copy columns into the
 * byte-array fields of ticker plant objects. The query string and data reader are instance fields
 * reused by every method, so calls on one instance must not overlap.
 */
using System;
using System.Collections ;
using System.Data ;
using System.Data.OleDb;
using System.Text;
using System.IO;
using TickerPlant_Common;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace TickerPlant_MoneyMarket
{
    public class CMoneyMarketScripInfo
    {

        #region private member start

        private string m_strQueryString = "";
        private OleDbDataReader m_objDataReader = null;
        private CDataLayer m_objDataLayer = CDataLayer.DataLayer;
        /// <summary>
        /// Cache of scrip objects keyed "segment|instrument|FTCode|exchange symbol". Only the
        /// FTCode lookup fills it, and nothing in this class removes entries.
        /// </summary>
        private Hashtable m_objScripInfoHashtable = new Hashtable();
        private Int32 m_nMinTime;
        private Int32 m_nMaxLastUpdatetime;
        /// <summary>
        /// Highest and lowest LastUpdateTime of the latest incremental file; both are reset to 0 at
        /// the start of each load.
        /// </summary>
        private Int32 m_nMaxTempLastUpdatetime ;
        private Int32 m_nMinTempLastUpdatetime ;
        private Int32 m_nMoneyMarketsTypeCodeMaxLastUpdateTime;

        #endregion end

        /// <summary>
        /// Doubles every single quote so the value stays inside a quoted SQL literal, e.g. ab'c
        /// becomes ab''c. Null is returned as null, which concatenates as empty text.
        /// </summary>
        private static String EscapeSqlValue(String f_strValue)
        {
            if (f_strValue == null)
                return f_strValue;
            return f_strValue.Replace("'", "''");
        }

        /// <summary>
        /// Returns the largest nLstUpdTim in the table. The result stays 0 when the reader is null
        /// or when the aggregate is NULL, as for an empty table; the loop reads the single
        /// aggregate row.
        /// </summary>
        public int GetMaxLastUpdateTime()
        {
             int nLastUpdateTime = 0;

             m_strQueryString = "select max(nLstUpdTim) as maxtime from MoneyMarketsScripMaster";
             m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
             if (m_objDataReader != null)
             {
                 while (m_objDataReader.Read())
                 {
                     if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                         nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                 }
                 m_objDataReader.Close();
                 m_objDataReader.Dispose();
             }

             return nLastUpdateTime;
        }

        /// <summary>
        /// Works the same way for the smallest value, with the same 0 fallback.
        /// </summary>
        public int GetMinLastUpdateTime()
        {
            int nLastUpdateTime = 0;

            m_strQueryString = "select min(nLstUpdTim) as mintime from MoneyMarketsScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
                        nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return nLastUpdateTime;
        }

        /// <summary>
        /// These return values captured by the last UpdateScripMasterIncrementalFileInfo and do not
        /// read the database.
        /// </summary>
        public int GetNSEEQTempMaxLastUpdateTime()
        {
            return m_nMaxTempLastUpdatetime;
        }

        public int GetNSEEQTempMinLastUpdateTime()
        {
            return m_nMinTempLastUpdatetime;
        }

        /// <summary>
        /// Applies an incremental file of tagInfoFeedMoneyMarketsScripInfo records to
        /// MoneyMarketsScripMaster and returns 0. File and database errors surface as exceptions
        /// rather than as -1.
        /// </summary>
        public Int16 UpdateScripMasterIncrementalFileInfo(String f_strFileName)
        {
            // Resetting both to 0 lets the first record seed the minimum, and an empty file leaves
            // both at 0.
            m_nMaxTempLastUpdatetime = 0;
            m_nMinTempLastUpdatetime = 0;

            m_strQueryString = "";
            
            // The folder path is relative, so it resolves against the process's current directory;
            // the folder is created on first use.
            String l_strMarketViewTerminalMasters = "MarketViewTerminalMasters";
            if (l_strMarketViewTerminalMasters != null && !Directory.Exists(l_strMarketViewTerminalMasters))
                Directory.CreateDirectory(l_strMarketViewTerminalMasters);
            if (!l_strMarketViewTerminalMasters.EndsWith("\\"))
                l_strMarketViewTerminalMasters += "\\";
            
            String l_strMoneyMarketScripIncrementalFile = l_strMarketViewTerminalMasters + f_strFileName;

            // A missing file is created empty so that the open below succeeds and the loop reads
            // nothing.
            if (!File.Exists(l_strMoneyMarketScripIncrementalFile))
            {
                FileStream l_objTempFileStream = new FileStream(l_strMoneyMarketScripIncrementalFile, FileMode.CreateNew);
                l_objTempFileStream.Close();
            }

            FileStream l_objFileStream = new FileStream(l_strMoneyMarketScripIncrementalFile, FileMode.Open, FileAccess.Read);
            Byte[] l_btBuffer = new Byte[Marshal.SizeOf(typeof(tagInfoFeedMoneyMarketsScripInfo))];

            tagInfoFeedMoneyMarketsScripInfo l_stInfoFeedMoneyMarketsScripInfo;
            Object l_objObject;

            // Each pass reads up to one record's worth of bytes; the loop stops when Read returns
            // 0 at the end of the file.
            while (l_objFileStream.Read(l_btBuffer, 0, l_btBuffer.Length) > 0)
            {
                l_stInfoFeedMoneyMarketsScripInfo = new tagInfoFeedMoneyMarketsScripInfo();

                // The bytes are copied to unmanaged memory and marshalled into the struct by its
                // declared layout. DestroyStructure and FreeCoTaskMem release that memory once the
                // fields have been read.
                IntPtr l_stBufferIntPtr = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_stInfoFeedMoneyMarketsScripInfo));
                Marshal.Copy(l_btBuffer, 0, l_stBufferIntPtr, Marshal.SizeOf(l_stInfoFeedMoneyMarketsScripInfo));
                l_objObject = Marshal.PtrToStructure(l_stBufferIntPtr, l_stInfoFeedMoneyMarketsScripInfo.GetType());
                l_stInfoFeedMoneyMarketsScripInfo = (tagInfoFeedMoneyMarketsScripInfo)l_objObject;

                // Min/max trace: times 50, 30, 70 move the min from 50 to 30 and the max from 50
                // to 70, ending at 30 and 70. A first record with time 0 leaves the min at 0, so
                // the next record seeds it again.
                if (m_nMinTempLastUpdatetime == 0)
                    m_nMinTempLastUpdatetime = l_stInfoFeedMoneyMarketsScripInfo.ScripDetail.LastUpdateTime;

                if (l_stInfoFeedMoneyMarketsScripInfo.ScripDetail.LastUpdateTime > m_nMaxTempLastUpdatetime)
                    m_nMaxTempLastUpdatetime = l_stInfoFeedMoneyMarketsScripInfo.ScripDetail.LastUpdateTime;

                if (l_stInfoFeedMoneyMarketsScripInfo.ScripDetail.LastUpdateTime < m_nMinTempLastUpdatetime)
                    m_nMinTempLastUpdatetime = l_stInfoFeedMoneyMarketsScripInfo.ScripDetail.LastUpdateTime;

                Marshal.DestroyStructure(l_stBufferIntPtr, l_stInfoFeedMoneyMarketsScripInfo.GetType());
                Marshal.FreeCoTaskMem(l_stBufferIntPtr);

                // Delete then insert acts as an upsert keyed by FTCode and exchange symbol, so a
                // record already in the table is replaced, not duplicated.
                m_strQueryString = "delete from MoneyMarketsScripMaster where nFTCode = " + l_stInfoFeedMoneyMarketsScripInfo.ScripDetail.FTCode + " and sExchSymbl = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedMoneyMarketsScripInfo.ScripDetail.ExchangeSymbol) + "'";
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }

                // Values are positional: a literal 1, FTCode, symbol, exchange symbol, last update
                // time, update flag, realtime flag, then the symbol again in the last column. The
                // table's column order must match this order.
                m_strQueryString = "insert into MoneyMarketsScripMaster values(" + 1 + "," + l_stInfoFeedMoneyMarketsScripInfo.ScripDetail.FTCode + ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedMoneyMarketsScripInfo.ScripDetail.Symbol)+ "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedMoneyMarketsScripInfo.ScripDetail.ExchangeSymbol) + "'," + l_stInfoFeedMoneyMarketsScripInfo.ScripDetail.LastUpdateTime + "," + l_stInfoFeedMoneyMarketsScripInfo.ScripDetail.UpdateFlag + "," + l_stInfoFeedMoneyMarketsScripInfo.ScripDetail.RealtimeProcessFlag + ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_stInfoFeedMoneyMarketsScripInfo.ScripDetail.Symbol) + "')";
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }

            }
            l_objFileStream.Close();
            return 0;;
        }

        /// <summary>
        /// Builds the cache key by joining segment, instrument type, FTCode and the exchange symbol
        /// text with '|'; e.g. 3, 1, 1234 and T91 give "3|1|1234|T91". It always returns 0.
        /// </summary>
        public static Int16 CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref String f_strKey)
        {
            f_strKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' +
                       CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
            return 0;
        }

        /// <summary>
        /// A file passes only when its length is an exact multiple of one record. With a 200-byte
        /// record, 1000 bytes passes and 1050 fails; a 0-byte file also passes.
        /// </summary>
        public Int16 CheckFileSizeIntegrity(long f_nFileSize)
        {
            int l_nStructSize = Marshal.SizeOf(typeof(tagInfoFeedMoneyMarketsScripInfo));
            if (f_nFileSize % l_nStructSize == 0)
                return 0;
            else
                return -1;
        }

        /// <summary>
        /// Three-part key without the symbol, e.g. 3, 1, 1234 give "3|1|1234"; it always returns 0.
        /// </summary>
        public static Int16 CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref String f_strKey)
        {
            f_strKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }

        /// <summary>
        /// Prefix search: every row whose sSymbol starts with the portfolio's code symbol becomes a
        /// new object appended to the list. It returns 0 even when nothing matches. Quotes are
        /// escaped, but % and _ in the prefix still act as LIKE wildcards.
        /// </summary>
        public Int16 GetMoneyMarketScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLINKLIST)
        {
            String l_strPrefixSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            m_strQueryString = "select * from MoneyMarketsScripMaster where sSymbol like '" + EscapeSqlValue(l_strPrefixSymbol) + "%'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    CTickerPlantMoneyMarketScripInfo l_objTickerPlantMoneyMarketScripInfo = new CTickerPlantMoneyMarketScripInfo();
                    l_objTickerPlantMoneyMarketScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (Int32)CTickerPlantConstants.TICKERPLANT_SEGMENTS.TICKERPLANT_SEGMENT_MONEYMARKETS;
                    l_objTickerPlantMoneyMarketScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (Int32)CTickerPlantConstants.TICKERPLANT_MONEY_MARKET_INSTRUMENT_TYPES.TICKERPLANT_MONEY_MARKET_MONEY;

                    l_objTickerPlantMoneyMarketScripInfo.m_objTickerPlantMoneyMarketScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));

                    // Trimmed column text is copied as ASCII into the existing byte array, one
                    // byte per character. A value longer than the array makes BlockCopy throw, and
                    // bytes past the copied length keep their previous content.
                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, l_objTickerPlantMoneyMarketScripInfo.m_objTickerPlantMoneyMarketScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);

                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExchSymbl")).ToString().Trim()), 0, l_objTickerPlantMoneyMarketScripInfo.m_objTickerPlantMoneyMarketScripDetail.m_btExchangeSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExchSymbl")).ToString().Trim().Length);

                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sdesc")).ToString().Trim()), 0, l_objTickerPlantMoneyMarketScripInfo.m_objTickerPlantMoneyMarketScripDetail.m_btSymbolInfo, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sdesc")).ToString().Trim().Length);

                    f_objLINKLIST.AddNode(l_objTickerPlantMoneyMarketScripInfo);
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Checks the cache first, then the database. On a hit the ref parameter is pointed at the
        /// cached object. On a miss the caller's object is filled from the row, and that same
        /// object is stored in the cache, so later changes to it show up in cached lookups. Returns
        /// 0 when found, -1 otherwise.
        /// </summary>
        public Int16 GetMoneyMarketScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, ref CTickerPlantMoneyMarketScripInfo f_objTickerPlantMoneyMarketScripInfo)
        {
            Int16 l_nGetStatus = 0;
            String l_strKey = "";

            if (-1 == CreateKey((int)CTickerPlantConstants.TICKERPLANT_SEGMENTS.TICKERPLANT_SEGMENT_MONEYMARKETS, (int)CTickerPlantConstants.TICKERPLANT_MONEY_MARKET_INSTRUMENT_TYPES.TICKERPLANT_MONEY_MARKET_MONEY, f_nFTCode, f_btExchangeSymbol, ref l_strKey))
                return -1;

            if (m_objScripInfoHashtable.Contains(l_strKey))
            {
                l_nGetStatus = 1;
                f_objTickerPlantMoneyMarketScripInfo = (CTickerPlantMoneyMarketScripInfo)m_objScripInfoHashtable[l_strKey];
            }
            else
            {
                m_strQueryString = "select * from MoneyMarketsScripMaster where nFTCode = " + f_nFTCode + " and sExchSymbl = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btExchangeSymbol) + "'";

                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {
                    // If several rows match, each one overwrites the fields, and the caller's
                    // object is cached only once.
                    while (m_objDataReader.Read())
                    {
                        f_objTickerPlantMoneyMarketScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (Int32)CTickerPlantConstants.TICKERPLANT_SEGMENTS.TICKERPLANT_SEGMENT_MONEYMARKETS;
                        f_objTickerPlantMoneyMarketScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (Int32)CTickerPlantConstants.TICKERPLANT_MONEY_MARKET_INSTRUMENT_TYPES.TICKERPLANT_MONEY_MARKET_MONEY;

                        f_objTickerPlantMoneyMarketScripInfo.m_objTickerPlantMoneyMarketScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));

                        System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantMoneyMarketScripInfo.m_objTickerPlantMoneyMarketScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);

                        System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExchSymbl")).ToString().Trim()), 0, f_objTickerPlantMoneyMarketScripInfo.m_objTickerPlantMoneyMarketScripDetail.m_btExchangeSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExchSymbl")).ToString().Trim().Length);

                        System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sdesc")).ToString().Trim()), 0, f_objTickerPlantMoneyMarketScripInfo.m_objTickerPlantMoneyMarketScripDetail.m_btSymbolInfo, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sdesc")).ToString().Trim().Length);

                        l_nGetStatus = 1;
                        if (!m_objScripInfoHashtable.Contains(l_strKey))
                            m_objScripInfoHashtable.Add(l_strKey, f_objTickerPlantMoneyMarketScripInfo);
                    }

                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }

            if (l_nGetStatus == 1)
                return 0;
            else
                return -1;
        }

        /// <summary>
        /// Appends each distinct symbol not already in the list; existing list contents are kept.
        /// </summary>
        public Int16 GetMoneyMarketSymbol(ref ArrayList f_objArrayList)
        {
            m_strQueryString = "select distinct(sSymbol)as symbol from MoneyMarketsScripMaster";

            String l_strSymbol = "";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {

                while (m_objDataReader.Read())
                {
                    l_strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("symbol")).ToString().Trim();
                    if (!f_objArrayList.Contains(l_strSymbol) )
                        f_objArrayList.Add(l_strSymbol);

                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }

        /// <summary>
        /// "ALL" selects every row; any other code symbol selects rows whose symbol starts with it.
        /// Distinct, non-empty sdesc values are appended when not already in the list, and 0 is
        /// returned in every case.
        /// </summary>
        public Int16 GetMoneymarketUniqueInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_objArrayList)
        {

            String l_strPrefixSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            if (l_strPrefixSymbol != "ALL")
                m_strQueryString = "select * from MoneyMarketsScripMaster where sSymbol like '" + EscapeSqlValue(l_strPrefixSymbol) + "%'";
            else
                m_strQueryString = "select * from MoneyMarketsScripMaster ";

            String l_strSymbolInfo = "";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {

                while (m_objDataReader.Read())
                {
                    l_strSymbolInfo = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sdesc")).ToString().Trim();
                    if (l_strSymbolInfo.Trim() != "" && !f_objArrayList.Contains(l_strSymbolInfo))
                        f_objArrayList.Add(l_strSymbolInfo);
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }

        /// <summary>
        /// The symbol is used as a LIKE pattern without a trailing %, so it matches the whole
        /// symbol unless it holds wildcards; "ALL" drops the symbol filter. Every matching row
        /// overwrites the caller's object, leaving the last row's values, and 0 is returned even
        /// when none matched.
        /// </summary>
        public Int16 GetMoneyMarketScripInfo(String f_strSymbol, String f_strSymbolInfo, ref CTickerPlantMoneyMarketScripInfo f_objTickerPlantMoneyMarketScripInfo)
        {
            if (f_strSymbol != "ALL")
                m_strQueryString = "select * from MoneyMarketsScripMaster where sSymbol like '" + EscapeSqlValue(f_strSymbol) + "' and sdesc = '" + EscapeSqlValue(f_strSymbolInfo) + "'";
            else
                m_strQueryString = "select * from MoneyMarketsScripMaster where sdesc = '" + EscapeSqlValue(f_strSymbolInfo) + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_objTickerPlantMoneyMarketScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (Int32)CTickerPlantConstants.TICKERPLANT_SEGMENTS.TICKERPLANT_SEGMENT_MONEYMARKETS;
                    f_objTickerPlantMoneyMarketScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (Int32)CTickerPlantConstants.TICKERPLANT_MONEY_MARKET_INSTRUMENT_TYPES.TICKERPLANT_MONEY_MARKET_MONEY;

                    f_objTickerPlantMoneyMarketScripInfo.m_objTickerPlantMoneyMarketScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));

                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantMoneyMarketScripInfo.m_objTickerPlantMoneyMarketScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);

                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExchSymbl")).ToString().Trim()), 0, f_objTickerPlantMoneyMarketScripInfo.m_objTickerPlantMoneyMarketScripDetail.m_btExchangeSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExchSymbl")).ToString().Trim().Length);

                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sdesc")).ToString().Trim()), 0, f_objTickerPlantMoneyMarketScripInfo.m_objTickerPlantMoneyMarketScripDetail.m_btSymbolInfo, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sdesc")).ToString().Trim().Length);


                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }
        public Int32 MoneyMarketsTypeCodeMaxLastUpdateTime
        {
            get
            {
                return m_nMoneyMarketsTypeCodeMaxLastUpdateTime;
            }
        }
    }
}
