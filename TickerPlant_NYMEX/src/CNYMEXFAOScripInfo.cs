/*
 * Looks up and maintains NYMEX futures and options contracts in the NYMEXScripMaster table through
 * the shared CDataLayer, turning query rows into CTickerPlantNYMEXScripInfo records. An
 * incremental master file is read one fixed-size record at a time; each record replaces the row
 * with the same FT code and exchange symbol, while the smallest and largest update times seen are
 * kept in two fields. The other methods are queries for portfolio lookups, symbol search, expiry
 * and strike lists and nearest-contract selection. They build their SQL from instrument prefix,
 * symbol, expiry, strike, option type and session filters, and most give each record segment 8 and
 * instrument type 1. All methods share one reader field and one query-string field, so one
 * instance must not run two of them at the same time.
 */
using System;
using System.Collections.Generic;
using System.Text;
using TickerPlant_Common;
using System.Collections;
using System.Runtime.InteropServices;
using System.Data.OleDb;
using System.IO;

namespace TickerPlant_NYMEX
{
    public class CNYMEXFAOScripInfo
    {
        #region All managed resources
        // Variables Declaration & Construction.
        private string m_strQueryString = "";
        /// <summary>
        /// Every query in this class goes through this shared data layer's ExecuteQuery. The result
        /// is cast to OleDbDataReader, and each caller tests it for null before reading.
        /// </summary>
        private CDataLayer m_objDataLayer = CDataLayer.DataLayer;
        /// <summary>
        /// Shared by every method: each one assigns it, reads from it, then closes and disposes it,
        /// so between calls it holds a closed reader.
        /// </summary>
        private OleDbDataReader m_objDataReader;
        /// <summary>
        /// Cache used only by the FT-code lookup GetNYMEXFAOScripInfo, keyed "8|1|FT code|exchange
        /// symbol". Entries are added the first time the table returns a row, and nothing here
        /// removes them.
        /// </summary>
        private System.Collections.Hashtable m_objScripInfoHashtable = new System.Collections.Hashtable();
        /// <summary>
        /// Bounds of LastUpdateTime over the records of the last incremental file read. Both are
        /// reset to 0 at the start of each read, so they stay 0 until a file with records has been
        /// processed.
        /// </summary>
        private int m_nMaxTempLastUpdatetime;
        private int m_nMinTempLastUpdatetime;
        #endregion

        #region Public Function
        public int GetMaxLastUpdateTime()
        {
            int nMaxLastUpdateTime = 0;

            // MAX over an empty table returns one row holding NULL. The IsDBNull test then leaves
            // the result at 0, which is also what a null reader gives.
            m_strQueryString = "select max(Nlstupdtim) as maxtime from NYMEXScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        nMaxLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return nMaxLastUpdateTime;
        }

        public int GetMinLastUpdateTime()
        {
            int nMinLastUpdateTime = 0;

            // MIN behaves the same way: 0 for an empty table or a null reader, otherwise the
            // smallest stored update time.
            m_strQueryString = "select min(nLstUpdTim) as mintime from NYMEXScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
                        nMinLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return nMinLastUpdateTime;
        }

        /// <summary>
        /// These two return the bounds kept from the last UpdateScripMasterIncrementalFileInfo
        /// call, not values from the table; GetMaxLastUpdateTime and GetMinLastUpdateTime query the
        /// table.
        /// </summary>
        public int GetTempMaxLastUpdateTime()
        {
            return m_nMaxTempLastUpdatetime;
        }

        public int GetTempMinLastUpdateTime()
        {
            return m_nMinTempLastUpdatetime;
        }

        public short UpdateScripMasterIncrementalFileInfo(string f_strFileName)
        {
            string TABLENAME = "NYMEXScripMaster";

            // Reset before reading, so the bounds describe only this file and not the records of
            // an earlier one.
            m_nMaxTempLastUpdatetime = 0;
            m_nMinTempLastUpdatetime = 0;
            m_strQueryString = "";

            FileStream objFileStream;
            object objInput;

            tagInfoFeedNYMEXScripInfo stTemp;

            // The file name is taken relative to the MarketViewTerminalMasters folder under the
            // process's current directory, and the folder is created if it does not exist.
            String strDirName = @"MarketViewTerminalMasters";
            if (strDirName != null)
            {
                if (!System.IO.Directory.Exists(strDirName))
                {
                    Directory.CreateDirectory(strDirName);
                }
            }
            // A trailing backslash is added so the file name can simply be appended; for example,
            // "MarketViewTerminalMasters" and "f.dat" give "MarketViewTerminalMasters\f.dat".
            if (!strDirName.EndsWith(@"\"))
            {
                strDirName = strDirName + @"\";
            }//ends here…
            string m_strFileName = strDirName + f_strFileName;

            // A missing file is created empty and then opened. The read loop then runs zero times,
            // and the method returns 0 with both bounds at 0.
            if (!File.Exists(m_strFileName))
            {
                objFileStream = new FileStream(m_strFileName, FileMode.CreateNew);
                objFileStream.Close();
            }
            objFileStream = new FileStream(m_strFileName, FileMode.Open, FileAccess.Read);
            try
            {

            // The buffer holds exactly one marshalled header-plus-record, so the file is read as a
            // sequence of fixed-size records; CheckFileSizeIntegrity tests that a length is a
            // whole number of them.
            int nDataSize = Marshal.SizeOf(typeof(tagInfoFeedNYMEXScripInfo));
            byte[] btArray = new byte[nDataSize];

            // The loop ends when Read returns 0 at end of file.
            while (objFileStream.Read(btArray, 0, btArray.Length) > 0)
            {
                stTemp = new tagInfoFeedNYMEXScripInfo();

                // The raw bytes are first copied into unmanaged memory so PtrToStructure can lay
                // them out as the struct. The finally frees this buffer for each record, even when
                // a query throws.
                IntPtr ptrBuf = Marshal.AllocCoTaskMem(Marshal.SizeOf(stTemp));
                try
                {
                Marshal.Copy(btArray, 0, ptrBuf, Marshal.SizeOf(stTemp));

                objInput = Marshal.PtrToStructure(ptrBuf, stTemp.GetType());

                stTemp = (tagInfoFeedNYMEXScripInfo)objInput;

                // Frees whatever the marshaller allocated inside the unmanaged buffer; stTemp
                // already holds managed copies of the fields.
                Marshal.DestroyStructure(ptrBuf, stTemp.GetType());

                // A minimum of 0 means "not yet set", so the next record's time becomes the
                // minimum. For example, times 0, 50 and 30 give 0, then 50, then 30, and the zero
                // time is not kept as the minimum.
                if (m_nMinTempLastUpdatetime == 0)
                {
                    m_nMinTempLastUpdatetime = stTemp.ScripDetail.LastUpdateTime;
                }

                // For example, times 120, 90 and 150 leave the maximum at 150 and the minimum at
                // 90.
                if (stTemp.ScripDetail.LastUpdateTime > m_nMaxTempLastUpdatetime)
                {
                    m_nMaxTempLastUpdatetime = stTemp.ScripDetail.LastUpdateTime;
                }

                if (stTemp.ScripDetail.LastUpdateTime < m_nMinTempLastUpdatetime)
                {
                    m_nMinTempLastUpdatetime = stTemp.ScripDetail.LastUpdateTime;
                }
                // Delete from the specified TABLE
                m_strQueryString = "delete from  " + TABLENAME + "  where nFTCode = " + stTemp.ScripDetail.FTCode + " and sExchSymbl = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(stTemp.ScripDetail.ExchangeSymbol) + "'";

                // Deleting before inserting replaces any existing row with the same FT code and
                // exchange symbol. A contract repeated in the file ends as one row holding its
                // last values. ExecuteQuery runs this non-select statement too, and any reader it
                // returns is closed right away.
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }

                // Insert into the specified TABLE
                m_strQueryString = "insert into " + TABLENAME + " values(" + "1" + "," + stTemp.ScripDetail.FTCode + ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(stTemp.ScripDetail.Symbol) + "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(stTemp.ScripDetail.ExchangeSymbol) + "'," + stTemp.ScripDetail.SettleDateLast + "," + stTemp.ScripDetail.ExpiryDate + ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(stTemp.ScripDetail.OptionType) + "'," + stTemp.ScripDetail.StrikePrice + "," + stTemp.ScripDetail.CurrencyCode + ", " + stTemp.ScripDetail.SettlementPrice + ", " + stTemp.ScripDetail.LastUpdateTime + "," + stTemp.ScripDetail.StrikePriceMultiplier + ", " + stTemp.ScripDetail.SessionIndicator + "," + stTemp.ScripDetail.RealtimeProcessFlag + ", " + stTemp.ScripDetail.FirstDeliveryDate + "," + stTemp.ScripDetail.LastDeliveryDate + ", " + stTemp.ScripDetail.TPPrecision + "," + stTemp.ScripDetail.IsBenchMarkContract + ")";

                // The insert gives its values by position with no column names, so their order
                // must match the table's column order; the leading constant 1 goes into the first
                // column.
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

                if (m_objDataReader != null)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
                }
                finally
                {
                    Marshal.FreeCoTaskMem(ptrBuf);
                }
            }
            }
            finally
            {
                // The file is closed in every case. An exception from marshalling or a query still
                // propagates to the caller rather than turning into -1.
                objFileStream.Close();
            }
            return 0;
        }

        public short InitializeFAOScripMasterFileInfoForSymbolSearch(string f_strFileName)
        {
            // The file only has to exist; the search entries are built from rows of the
            // NYMEXScripMaster table.
            if (-1 == CCommonFunctions.CheckFileExists(f_strFileName))
            {
                CErrorLog.WriteLog("NYMEXScripInfo.cs", " InitializeFAOScripMasterFileInfoForSymbolSearch()", "File does not exists.", 9);
                return -1;
            }

            CTickerPlantNYMEXScripInfo objTickerPlantNYMEXScripInfo;
            string sSessionIndicator = "";
            string strScripDescr = "";
            string sExchange = "";

            // Only rows whose exchange symbol starts with F are loaded for the search.
            m_strQueryString = "select nFTCode, sSymbol,sExchSymbl,nSetDatLst, nExpryDate,nStrkPrice, sOptType,nCurrCode,nLstUpdTim,nStrPrcMul, nSesnIndi, nFstDelDat,nLstDelDat,nTPPrecisn,nIsBenCont" +
                                " from NYMEXScripMaster where sExchSymbl like 'F%'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    objTickerPlantNYMEXScripInfo = new CTickerPlantNYMEXScripInfo();
                    // Segment 8 and instrument type 1 are the same pair CreateKey is given below,
                    // so the key matches the one the FT-code lookup builds.
                    objTickerPlantNYMEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 8;
                    objTickerPlantNYMEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;

                    objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    // Each text column is trimmed, ASCII-encoded and copied into the record's
                    // fixed-size byte field. A value longer than the field makes BlockCopy throw,
                    // which this method does not catch.
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExchSymbl")).ToString().Trim()), 0, objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btExchangeSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExchSymbl")).ToString().Trim().Length);
                    objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nSettleDateLast = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDatLst"));
                    objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
                    objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrice"));
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nCurrencyCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCurrCode"));
                    objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                    // The strike multiplier is read as a double; the session, precision and
                    // benchmark columns are read as Int32 and narrowed to short.
                    objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nStrikePriceMultiplier = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nStrPrcMul"));
                    objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nSessionIndicator = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSesnIndi"));
                    objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nFirstDeliveryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFstDelDat"));
                    objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nLastDeliveryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstDelDat"));
                    objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nTPPrecision = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPPrecisn"));
                    objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nIsBenchMarkContract = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIsBenCont"));
                    string strNYMEXFAOScripKey = "";
                    // The key has the form "8|1|FT code|exchange symbol" and becomes the start of
                    // each search entry's value.
                    if (-1 == CreateKey(8, 1, objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nFTCode, objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btExchangeSymbol, ref strNYMEXFAOScripKey))
                    {
                        CErrorLog.WriteLog("NYMEXScripInfo.cs", " InitializeFAOScripMasterFileInfoForSymbolSearch()", "CreateKey() Failed.", 9);
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                        return -1;
                    }

                    // nExpiry starts at 1 and CheckForExpiry may change it; only contracts still
                    // at 1 get search entries.
                    short nExpiry = 1;
                    CCommonFunctions.CheckForExpiry(8, objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nExpiryDate, ref nExpiry);
                    if (nExpiry == 1)
                    {
                        // The description is the exchange symbol after its first colon, with
                        // backslashes turned into spaces; for example, "AB:XY\Z1" gives "XY Z1".
                        // With no colon, IndexOf gives -1, so the whole symbol is kept.
                        strScripDescr = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btExchangeSymbol);
                        strScripDescr = strScripDescr.Substring(strScripDescr.IndexOf(":") + 1);
                        strScripDescr = strScripDescr.Replace("\\", " ");
                        sExchange = "";
                        sSessionIndicator = "";
                        // The two-character prefix is taken only from descriptions longer than two
                        // characters, so "XY Z1" gives "XY". Shorter descriptions leave it empty,
                        // and the near, next and far names then start with a space.
                        if (strScripDescr.Length > 2)
                        {
                            sExchange = strScripDescr.Substring(0, 2);
                        }
                        // Session 1 maps to RTH and 2 to ETH; any other value leaves the indicator
                        // empty, and the switch below adds nothing for that row.
                        if (1 == objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nSessionIndicator)
                        {
                            sSessionIndicator = "RTH";
                        }
                        else if (2 == objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nSessionIndicator)
                        {
                            sSessionIndicator = "ETH";
                        }

                        // Nothing is added when the description is empty or the shared search tree
                        // has not been created.
                        if ((strScripDescr != "") && (null != CCommonFunctions.m_objSymbolDescrAllCommodity))
                        {

                            switch (sSessionIndicator)
                            {
                                // ETH names carry no session word and RTH names do: "XY Z1"
                                // becomes "XY Z1.NYMEX" for ETH and "XY Z1 RTH.NYMEX" for RTH.
                                // Names are upper-cased before they are added.
                                case "ETH":
                                    strScripDescr = strScripDescr + ".NYMEX";
                                    // The value is the contract key followed by "@@1".
                                    CCommonFunctions.m_objSymbolDescrAllCommodity.AddOrUpdateNode(strScripDescr.ToUpper(), strNYMEXFAOScripKey + "@@" + 1);
                                   // Benchmark futures also get three aliases built from the
                                   // prefix, "XY NEAR.NYMEX", "XY NEXT.NYMEX" and "XY FAR.NYMEX".
                                   // Their values end in ":1", ":2" and ":3" after the "@@1".
                                   if (CCommonFunctions.RemoveTrailingNullChar(objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btExchangeSymbol).StartsWith("F") && objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nIsBenchMarkContract == 1)
                                   {
                                        strScripDescr = sExchange + " NEAR" + ".NYMEX";
                                        CCommonFunctions.m_objSymbolDescrAllCommodity.AddOrUpdateNode(strScripDescr.ToUpper(), strNYMEXFAOScripKey + "@@" + 1 + ":" + 1);
                                        strScripDescr = sExchange + " NEXT" + ".NYMEX";
                                        CCommonFunctions.m_objSymbolDescrAllCommodity.AddOrUpdateNode(strScripDescr.ToUpper(), strNYMEXFAOScripKey + "@@" + 1 + ":" + 2);
                                        strScripDescr = sExchange + " FAR" + ".NYMEX";
                                        CCommonFunctions.m_objSymbolDescrAllCommodity.AddOrUpdateNode(strScripDescr.ToUpper(), strNYMEXFAOScripKey + "@@" + 1 + ":" + 3);
                                    }
                                    break;
                                case "RTH":
                                    strScripDescr = strScripDescr + " " + sSessionIndicator + ".NYMEX";
                                    CCommonFunctions.m_objSymbolDescrAllCommodity.AddOrUpdateNode(strScripDescr.ToUpper(), strNYMEXFAOScripKey + "@@" + 1);
                                    // Same aliases as the ETH case, with the session word between
                                    // the prefix and NEAR, NEXT or FAR, for example "XY RTH
                                    // NEAR.NYMEX".
                                    if (CCommonFunctions.RemoveTrailingNullChar(objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btExchangeSymbol).StartsWith("F") && objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nIsBenchMarkContract == 1)
                                    {
                                        strScripDescr = sExchange + " " + sSessionIndicator + " NEAR" + ".NYMEX";
                                        CCommonFunctions.m_objSymbolDescrAllCommodity.AddOrUpdateNode(strScripDescr.ToUpper(), strNYMEXFAOScripKey + "@@" + 1 + ":" + 1);
                                        strScripDescr = sExchange + " " + sSessionIndicator + " NEXT" + ".NYMEX";
                                        CCommonFunctions.m_objSymbolDescrAllCommodity.AddOrUpdateNode(strScripDescr.ToUpper(), strNYMEXFAOScripKey + "@@" + 1 + ":" + 2);
                                        strScripDescr = sExchange + " " + sSessionIndicator + " FAR" + ".NYMEX";
                                        CCommonFunctions.m_objSymbolDescrAllCommodity.AddOrUpdateNode(strScripDescr.ToUpper(), strNYMEXFAOScripKey + "@@" + 1 + ":" + 3);
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Key without the exchange symbol; for example, 8, 1 and 1234 give "8|1|1234". The other
        /// overload adds "|" and the stripped symbol, so keys of the two forms never equal each
        /// other.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strNYMEXFAOScripKey)
        {
            f_strNYMEXFAOScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }

        /// <summary>
        /// For example, 8, 1, 1234 and the bytes "CL" followed by nulls give "8|1|1234|CL", the
        /// form used for both the cache and the search entries.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref string f_strNYMEXFAOScripKey)
        {
            f_strNYMEXFAOScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
            return 0;
        }

        public short GetNYMEXFAOScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, ref CTickerPlantNYMEXScripInfo f_objTickerPlantNYMEXScripInfo)
        {
            short nRetVal = 0;
            string m_strNYMEXFAOSCRIPKey = "";
            // An FT code of 0 is logged and rejected before the cache or the table is consulted.
            if (f_nFTCode == 0)
            {
                CErrorLog.WriteLog("NYMEXScripInfo.cs", " GetNYMEXFAOScripInfo()", "FTCode Zero Found()", 9);
                return -1;
            }
            if (-1 == CreateKey(8, 1, f_nFTCode, f_btExchangeSymbol, ref m_strNYMEXFAOSCRIPKey))
            {
                CErrorLog.WriteLog("NYMEXScripInfo.cs", " GetNYMEXFAOScripInfo()", "CreateKey() Failed.", 9);
                return -1;
            }

            // A cache hit hands back the cached object itself, so every caller asking for that
            // contract shares one instance.
            if (m_objScripInfoHashtable.Contains(m_strNYMEXFAOSCRIPKey) == true)
            {
                nRetVal = 1;
                f_objTickerPlantNYMEXScripInfo = (CTickerPlantNYMEXScripInfo)m_objScripInfoHashtable[m_strNYMEXFAOSCRIPKey];
            }
            else
            {
                // On a cache miss the table is queried for an exact FT code and exchange symbol.
                m_strQueryString = "select nFTCode, sSymbol,sExchSymbl,nSetDatLst, nExpryDate,nStrkPrice, sOptType,nCurrCode,nLstUpdTim,nStrPrcMul, nSesnIndi, nFstDelDat,nLstDelDat,nTPPrecisn,nIsBenCont" +
                                   "    from NYMEXScripMaster where nFTCode = " + f_nFTCode + " and sExchSymbl = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btExchangeSymbol) + "'";

                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {
                    // If several rows match, each builds a new record and the ref argument ends as
                    // the last one, while the cache keeps the first.
                    while (m_objDataReader.Read())
                    {
                        f_objTickerPlantNYMEXScripInfo = new CTickerPlantNYMEXScripInfo();
                        f_objTickerPlantNYMEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 8;
                        f_objTickerPlantNYMEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;

                        f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExchSymbl")).ToString().Trim()), 0, f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btExchangeSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExchSymbl")).ToString().Trim().Length);
                        f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nSettleDateLast = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDatLst"));
                        f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
                        f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrice"));
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                        f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nCurrencyCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCurrCode"));
                        f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                        f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nStrikePriceMultiplier = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nStrPrcMul"));
                        f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nSessionIndicator = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSesnIndi"));
                        f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nFirstDeliveryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFstDelDat"));
                        f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nLastDeliveryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstDelDat"));
                        f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nTPPrecision = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPPrecisn"));
                        f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nIsBenchMarkContract = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIsBenCont"));
                        nRetVal = 1;

                        if (m_objScripInfoHashtable.Contains(m_strNYMEXFAOSCRIPKey) == false)
                        {
                            m_objScripInfoHashtable.Add(m_strNYMEXFAOSCRIPKey, f_objTickerPlantNYMEXScripInfo);
                        }

                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }
            // Returns 0 when the contract came from the cache or the table and -1 when no row
            // matched; on -1 the ref argument is left as passed.
            if (nRetVal == 1)
            {
                return 0;
            }
            return -1;
        }

        public short GetNYMEXFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListNYMEXFAOScripMaster)
        {
            string strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btOptionType);
            // An empty option type becomes "XX", the value these queries compare sOptType with
            // when no option type is given.
            if (strOptionType == "")
            {
                strOptionType = "XX";
            }

            // A zero expiry or strike matches any value through the "or value = 0" clauses; for
            // example, expiry 0 gives "(nExpryDate = 0 or 0 = 0)", which holds for every row.
            double dStrikePrice = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            int nExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            string strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btInstrument);
            // Only FUTURE and OPTION are handled; any other instrument returns 0 and leaves the
            // list unchanged, the same result as a search with no matches.
            if (strInstrument.Equals("FUTURE"))
            {
                strInstrument = "F";
            }
            else if (strInstrument.Equals("OPTION"))
            {
                strInstrument = "O";
            }
            else
            {
                return 0;
            }
            int nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;

            CTickerPlantNYMEXScripInfo objTickerPlantNYMEXScripInfo;
            // Instrument and symbol are prefix matches, so the symbol "CL" also matches any longer
            // symbol that starts with CL.
            m_strQueryString = "select nFTCode, sSymbol,sExchSymbl,nSetDatLst, nExpryDate,nStrkPrice, sOptType,nCurrCode,nLstUpdTim,nStrPrcMul, nSesnIndi, nFstDelDat,nLstDelDat,nTPPrecisn,nIsBenCont " +
                               " from NYMEXScripMaster where sExchSymbl like '" + strInstrument + "%' and sSymbol like '" + strSymbol + "%' and " +
                               "(nExpryDate  = " + nExpiryDate + " or " + nExpiryDate + " = 0 )" +
                               "and (nStrkPrice = " + dStrikePrice + " or " + dStrikePrice + " =0) and " +
                               "sOptType = '" + strOptionType + "' and nSesnIndi = " + nSessionIndicator;

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    objTickerPlantNYMEXScripInfo = new CTickerPlantNYMEXScripInfo();
                    objTickerPlantNYMEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 8;
                    objTickerPlantNYMEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;

                    objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExchSymbl")).ToString().Trim()), 0, objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btExchangeSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExchSymbl")).ToString().Trim().Length);
                    objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nSettleDateLast = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDatLst"));
                    objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
                    objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrice"));
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nCurrencyCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCurrCode"));
                    objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                    objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nStrikePriceMultiplier = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nStrPrcMul"));
                    objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nSessionIndicator = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSesnIndi"));
                    objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nFirstDeliveryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFstDelDat"));
                    objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nLastDeliveryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstDelDat"));
                    objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nTPPrecision = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPPrecisn"));
                    objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nIsBenchMarkContract = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIsBenCont"));
                    // Each matching row is appended as its own record. The list is not cleared
                    // first, so results are added to whatever the caller passed in.
                    f_objLinkListNYMEXFAOScripMaster.AddNode(objTickerPlantNYMEXScripInfo);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        public short GetNYMEXFAOSymbol(string f_strInstrument, string f_strOptionType, int f_nSessionIndicator, ref ArrayList f_strArrayListSymbol)
        {
            string strOptionType = f_strOptionType;
            // Both "N/A" and the empty string become "XX" here, whereas the portfolio-based
            // methods map only the empty string.
            if (strOptionType == "N/A" || strOptionType == "")
            {
                strOptionType = "XX";
            }
            // A null option type passes the checks above and becomes an empty string here, so it
            // matches rows with an empty sOptType rather than "XX".
            strOptionType = (strOptionType ?? "").Replace("'", "''");
            string strInstrument = "";
            // A null instrument throws NullReferenceException at this call.
            if (f_strInstrument.Equals("FUTURE"))
            {
                strInstrument = "F";
            }
            else if (f_strInstrument.Equals("OPTION"))
            {
                strInstrument = "O";
            }
            else
            {
                return 0;
            }

            m_strQueryString = "select nFTCode, sSymbol,sExchSymbl,nSetDatLst, nExpryDate,nStrkPrice, sOptType,nCurrCode,nLstUpdTim,nStrPrcMul, nSesnIndi, nFstDelDat,nLstDelDat,nTPPrecisn,nIsBenCont " +
                               " from NYMEXScripMaster where sExchSymbl like '" + strInstrument + "%' and " +
                                  "nSesnIndi = " + f_nSessionIndicator + " and sOptType = '" + strOptionType + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {

                    String sSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim();
                    String sExchSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExchSymbl")).ToString().Trim();
                    // The display text is the symbol plus the part of the exchange symbol after
                    // its last colon, cut at the first backslash. For example, symbol "XY" and
                    // exchange symbol "F:XY\Z1" give "XY\Z1", then "XY", then "XY XY". The Replace
                    // keeps the length, so the index found before it still applies.
                    String sExcSymbol = sExchSymbol.Substring(sExchSymbol.LastIndexOf(":") + 1);
                    int nIndex = sExcSymbol.IndexOf("\\");
                    if (nIndex != -1)
                        sExcSymbol = sExcSymbol.Replace("\\", " ").Substring(0, nIndex);
                    sExcSymbol = sSymbol + " " + sExcSymbol;

                    // Rows for other expiries that give the same text collapse to one entry; the
                    // caller's list is added to, not replaced.
                    if (!f_strArrayListSymbol.Contains(sExcSymbol))
                        f_strArrayListSymbol.Add(sExcSymbol);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        public short GetNYMEXFAOSymbolAndDetails(string f_strInstrument, string f_strOptionType, int f_nSessionIndicator, ref Hashtable f_objHashTableSymbol)
        {
            string strOptionType = f_strOptionType;
            if (strOptionType == "N/A" || strOptionType == "")
            {
                strOptionType = "XX";
            }
            strOptionType = (strOptionType ?? "").Replace("'", "''");
            string strInstrument = "";
            if (f_strInstrument.Equals("FUTURE"))
            {
                strInstrument = "F";
            }
            else if (f_strInstrument.Equals("OPTION"))
            {
                strInstrument = "O";
            }
            else
            {
                return 0;
            }

            m_strQueryString = "select nFTCode, sSymbol,sExchSymbl,nSetDatLst, nExpryDate,nStrkPrice, sOptType,nCurrCode,nLstUpdTim,nStrPrcMul, nSesnIndi, nFstDelDat,nLstDelDat,nTPPrecisn,nIsBenCont " +
                               " from NYMEXScripMaster where sExchSymbl like '" + strInstrument + "%' and " +
                                  "nSesnIndi = " + f_nSessionIndicator + " and sOptType = '" + strOptionType + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    int nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    String sSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim();
                    String sExchSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExchSymbl")).ToString().Trim();
                    String sExcSymbol = sExchSymbol.Substring(sExchSymbol.LastIndexOf(":") + 1);
                    int nIndex = sExcSymbol.IndexOf("\\");
                    if (nIndex != -1)
                        sExcSymbol = sExcSymbol.Replace("\\", " ").Substring(0, nIndex);
                    sExcSymbol = sSymbol + " " + sExcSymbol;
                    // The value is the FT code, a bar and the exchange symbol up to and including
                    // its last backslash; for example, 1234 and "F:XY\Z1" give "1234|F:XY\".
                    // Without a backslash, LastIndexOf gives -1, Remove(0) leaves an empty string,
                    // and the value is "1234|".
                    String sExchSymbolAndFTCode = nFTCode.ToString() + '|' + sExchSymbol.Remove(sExchSymbol.LastIndexOf("\\") + 1);
                    // The first row seen for a display text keeps its value; later rows with the
                    // same text are skipped.
                    if (!f_objHashTableSymbol.Contains(sExcSymbol))
                        f_objHashTableSymbol.Add(sExcSymbol, sExchSymbolAndFTCode);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        public short GetExpiryDates(int f_nFTCode, string f_strExchangeSymbol, ref SortedList f_nSortedlistExpiryDates)
        {
            string strExchSymbol = "";
            // The prefix is the exchange symbol before its first backslash. Without a backslash it
            // stays empty, and the pattern '%' then matches every benchmark row.
            int index = f_strExchangeSymbol.IndexOf("\\");
            if (-1 != index)
            {
                strExchSymbol = f_strExchangeSymbol.Substring(0, index).Replace("'", "''");
            }

            m_strQueryString = "select nFTCode, sSymbol,sExchSymbl,nSetDatLst, nExpryDate,nStrkPrice, sOptType,nCurrCode,nLstUpdTim,nStrPrcMul, nSesnIndi, nFstDelDat,nLstDelDat,nTPPrecisn,nIsBenCont" +
                               "  from NYMEXScripMaster where " +
                               "sExchSymbl like '" + strExchSymbol + "%' and nIsBenCont = " + 1;
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    string strTempExchSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExchSymbl")).ToString().Trim();
                    int nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
                    int nFirstDeliveryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFstDelDat"));

                    // Keys are expiry dates, so the SortedList orders them ascending. The first
                    // row for each expiry supplies its value, a two-element array of exchange
                    // symbol and first delivery date.
                    if (!f_nSortedlistExpiryDates.Contains(nExpiryDate))
                    {
                        object[] objList = { strTempExchSymbol, nFirstDeliveryDate };
                        f_nSortedlistExpiryDates.Add(nExpiryDate, objList);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        public short GetExpiryDates(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, string f_strSymbol, ref ArrayList f_nArrayExpiryDates)
        {
            // The symbol comes from the argument and every other filter from the portfolio, with
            // the same prefix, zero-matches-any and "XX" rules as the portfolio
            // GetNYMEXFAOScripInfo.
            string strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            string strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btOptionType);
            if (strOptionType == "")
            {
                strOptionType = "XX";
            }

            double dStrikePrice = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            int nExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            string strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btInstrument);
            if (strInstrument.Equals("FUTURE"))
            {
                strInstrument = "F";
            }
            else if (strInstrument.Equals("OPTION"))
            {
                strInstrument = "O";
            }
            else
            {
                return 0;
            }
            int nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;

            m_strQueryString = "select nFTCode, sSymbol,sExchSymbl,nSetDatLst, nExpryDate,nStrkPrice, sOptType,nCurrCode,nLstUpdTim,nStrPrcMul, nSesnIndi, nFstDelDat,nLstDelDat,nTPPrecisn,nIsBenCont " +
                               " from NYMEXScripMaster where sExchSymbl like '" + strInstrument + "%' and " +
                               " sSymbol like '" + strSymbol + "%' and " +
                               "(nExpryDate  = " + nExpiryDate + " or " + nExpiryDate + " = 0 )" +
                               "and (nStrkPrice = " + dStrikePrice + " or " + dStrikePrice + " =0) and " +
                               "sOptType = '" + strOptionType + "' and nSesnIndi = " + nSessionIndicator;

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    int nEpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
                    // Distinct expiries are appended in the order the rows arrive; the list is not
                    // sorted.
                    if (!f_nArrayExpiryDates.Contains(nEpiryDate))
                    {
                        f_nArrayExpiryDates.Add(nEpiryDate);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        public short GetNYMEXFAOContractScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListNYMEXFAOScripMaster)
        {
            SortedList<int, CTickerPlantNYMEXScripInfo> f_ListNYMEXScripInfo = new SortedList<int, CTickerPlantNYMEXScripInfo>();

            string strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            // A portfolio symbol such as "XY AB" splits into base "XY" and exchange part "AB".
            // Only the second word is used, so "XY AB CD" still gives "AB", while "XY  AB" with
            // two spaces gives an empty exchange part.
            int nIndex = strSymbol.IndexOf(" ");
            string strExchange = "";
            string[] word2 = strSymbol.Split(' ');
            if (word2.Length > 1)
                strExchange = word2[1];

            if (-1 != nIndex)
            {
                strSymbol = strSymbol.Substring(0, nIndex);
            }
            string strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btOptionType);
            if (strOptionType == "")
            {
                strOptionType = "XX";
            }

            ArrayList strArray = new ArrayList();
            double dStrikePrice = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            int nExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            string strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btInstrument);
            if (strInstrument.Equals("FUTURE"))
            {
                strInstrument = "F";
            }
            else if (strInstrument.Equals("OPTION"))
            {
                strInstrument = "O";
            }
            else
            {
                return 0;
            }
            int nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;
            // With an empty symbol, every benchmark symbol of the session is listed; otherwise
            // only symbols starting with the base symbol are.
            if (strSymbol == "")
            {
                m_strQueryString = "select distinct(sSymbol)  as symbol from NYMEXScripMaster where nSesnIndi = " + nSessionIndicator + "and nIsBenCont = " + 1;
            }
            else
            {
                m_strQueryString = "select distinct(sSymbol)  as symbol from NYMEXScripMaster where sSymbol like '" + strSymbol + "%'" +
                                   "and nSesnIndi = " + nSessionIndicator + "and nIsBenCont = " + 1;
            }
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // The distinct symbols are collected and the reader closed before the
                    // per-symbol queries start, because those queries reuse the same reader field.
                    strArray.Add(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("symbol")).ToString().Trim());
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            foreach (string astrArray in strArray)
            {
                // Without an exchange part, each query matches all benchmark rows of the symbol;
                // with one, the exchange part must also appear somewhere in the exchange symbol.
                if (strExchange == "")
                {
                    m_strQueryString = "select nFTCode, sSymbol,sExchSymbl,nSetDatLst, nExpryDate,nStrkPrice, sOptType,nCurrCode,nLstUpdTim,nStrPrcMul, nSesnIndi, nFstDelDat,nLstDelDat,nTPPrecisn,nIsBenCont" +
                    "  from NYMEXScripMaster where sExchSymbl like '" + strInstrument + "%' and " +
                       " sSymbol like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(astrArray) + "' and (nExpryDate  = " + nExpiryDate + " or " + nExpiryDate + " = 0 )" +
                       "and (nStrkPrice = " + dStrikePrice + " or " + dStrikePrice + " =0) and " +
                       "sOptType = '" + strOptionType + "' and nSesnIndi = " + nSessionIndicator + "and nIsBenCont = " + 1;
                }
                else
                {
                    m_strQueryString = "select nFTCode, sSymbol,sExchSymbl,nSetDatLst, nExpryDate,nStrkPrice, sOptType,nCurrCode,nLstUpdTim,nStrPrcMul, nSesnIndi, nFstDelDat,nLstDelDat,nTPPrecisn,nIsBenCont" +
                                     "  from NYMEXScripMaster where sExchSymbl like '" + strInstrument + "%' and " +
                                        " sSymbol like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(astrArray) + "' and (nExpryDate  = " + nExpiryDate + " or " + nExpiryDate + " = 0 )" +
                                        "and (nStrkPrice = " + dStrikePrice + " or " + dStrikePrice + " =0) and " +
                                        "sOptType = '" + strOptionType + "' and nSesnIndi = " + nSessionIndicator + "and nIsBenCont = 1 and sExchSymbl like '%" + strExchange + "%'";
                }
                // Each symbol gets a new sorted list keyed by expiry, so its contracts come out in
                // ascending expiry order.
                f_ListNYMEXScripInfo = new SortedList<int, CTickerPlantNYMEXScripInfo>();
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {
                        CTickerPlantNYMEXScripInfo objTickerPlantNYMEXScripInfo = new CTickerPlantNYMEXScripInfo();
                        objTickerPlantNYMEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 8;
                        objTickerPlantNYMEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;

                        objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExchSymbl")).ToString().Trim()), 0, objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btExchangeSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExchSymbl")).ToString().Trim().Length);
                        objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nSettleDateLast = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDatLst"));
                        objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
                        objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrice"));
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                        objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nCurrencyCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCurrCode"));
                        objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                        objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nStrikePriceMultiplier = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nStrPrcMul"));
                        objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nSessionIndicator = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSesnIndi"));
                        objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nFirstDeliveryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFstDelDat"));
                        objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nLastDeliveryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstDelDat"));
                        objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nTPPrecision = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPPrecisn"));
                        objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nIsBenchMarkContract = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIsBenCont"));
                        
                            // Rows with an expiry of 0 or less are dropped, and only the first row
                            // for each expiry is kept.
                            if (objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nExpiryDate > 0 && !f_ListNYMEXScripInfo.ContainsKey(objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nExpiryDate))
                            {
                                f_ListNYMEXScripInfo.Add(objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nExpiryDate, objTickerPlantNYMEXScripInfo);

                            }
                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
                // Each node added here is a whole SortedList<int, CTickerPlantNYMEXScripInfo> for
                // one symbol, not a single record as in the other list-filling methods. A symbol
                // with no matching rows still adds an empty list.
                f_objLinkListNYMEXFAOScripMaster.AddNode(f_ListNYMEXScripInfo);
            }
            return 0;
        }

        public short GetNYMEXScripMasterFileInfo(string f_strFileName, CLINKLIST f_objNYMEXScripMasterList)
        {
            return 0;
        }
        public short GetNYMEXFAOQuickWatch(string f_strInstrument, string f_strSymbol, string f_strOptionType, string f_strStrikePrice, int f_nExpiryDate, int f_nSessionIndicator, ref CTickerPlantNYMEXScripInfo f_objTickerPlantNYMEXScripInfo)
        {

            double dStrikePrice = 0;
            string strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            if (f_strStrikePrice.Trim() != "")
            {
                dStrikePrice = Convert.ToDouble(f_strStrikePrice);
            }
            // Only the first word of the symbol is kept; any exchange part after the space is
            // dropped and not used as a filter.
            int nIndex = strSymbol.IndexOf(" ");
            if (-1 != nIndex)
            {
                strSymbol = strSymbol.Substring(0, nIndex);
            }
            string strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
            if (strOptionType == "N/A" || strOptionType == "")
            {
                strOptionType = "XX";
            }

            if (f_strInstrument.Equals("FUTURE"))
            {
                f_strInstrument = "F";
            }
            else if (f_strInstrument.Equals("OPTION"))
            {
                f_strInstrument = "O";
            }
            else
            {
                return 0;
            }
            m_strQueryString = "select nFTCode, sSymbol,sExchSymbl,nSetDatLst, nExpryDate,nStrkPrice, sOptType,nCurrCode,nLstUpdTim,nStrPrcMul, nSesnIndi, nFstDelDat,nLstDelDat,nTPPrecisn,nIsBenCont" +
                           "  from NYMEXScripMaster where sExchSymbl like '" + f_strInstrument + "%' and " +
                           "sSymbol like '" + strSymbol + "%' and " +
                           "(nExpryDate  = " + f_nExpiryDate + " or " + f_nExpiryDate + " = 0 )" +
                           "and (nStrkPrice = " + dStrikePrice + " or " + dStrikePrice + " =0) and " +
                           "sOptType = '" + strOptionType + "' and nSesnIndi = " + f_nSessionIndicator;

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                // Every matching row writes into the caller's record in place, so the last row
                // wins. The caller must pass an allocated record, and with no match it is left
                // unchanged while 0 is still returned.
                while (m_objDataReader.Read())
                {
                    f_objTickerPlantNYMEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 8;
                    f_objTickerPlantNYMEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;

                    f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExchSymbl")).ToString().Trim()), 0, f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btExchangeSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExchSymbl")).ToString().Trim().Length);
                    f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nSettleDateLast = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDatLst"));
                    f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
                    f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrice"));
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nCurrencyCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCurrCode"));
                    f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                    f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nStrikePriceMultiplier = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nStrPrcMul"));
                    f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nSessionIndicator = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSesnIndi"));
                    f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nFirstDeliveryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFstDelDat"));
                    f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nLastDeliveryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstDelDat"));
                    f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nTPPrecision = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPPrecisn"));
                    f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nIsBenchMarkContract = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIsBenCont"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        public short GetExpiryDates(string f_strSymbol, string f_strOptionType, string f_strInstrument, int f_nSessionIndicator, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
        {
            // The strike stays 0, so the strike clause matches every row and only symbol,
            // instrument, option type, session and the exchange part filter the results.
            double dStrikePrice = 0;
            string strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            int nIndex = strSymbol.IndexOf(" ");
            string strExchange = "";
            string[] word2 = strSymbol.Split(' ');
            if (word2.Length > 1)
                strExchange = word2[1];
            if (-1 != nIndex)
            {
                strSymbol = strSymbol.Substring(0, nIndex);
            }
            if (f_strInstrument.Equals("FUTURE"))
            {
                f_strInstrument = "F";
            }
            else if (f_strInstrument.Equals("OPTION"))
            {
                f_strInstrument = "O";
            }
            else
            {
                return 0;
            }
            string strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
            if (strOptionType == "N/A" || strOptionType == "")
            {
                strOptionType = "XX";
            }
            // As in GetNYMEXFAOContractScripInfo, an exchange part taken from the second word of
            // the symbol adds a contains-match on the exchange symbol.
            if (strExchange == "")
            {
                m_strQueryString = "select nFTCode, sSymbol,sExchSymbl,nSetDatLst, nExpryDate,nStrkPrice, sOptType,nCurrCode,nLstUpdTim,nStrPrcMul, nSesnIndi, nFstDelDat,nLstDelDat,nTPPrecisn,nIsBenCont" +
                "  from NYMEXScripMaster where sExchSymbl like '" + f_strInstrument + "%' and " +
                   " sSymbol like '" + strSymbol + "%' " +
                   " and (nStrkPrice = " + dStrikePrice + " or " + dStrikePrice + " =0) and " +
                   "sOptType = '" + strOptionType + "' and nSesnIndi = " + f_nSessionIndicator;
            }
            else
            {
                m_strQueryString = "select nFTCode, sSymbol,sExchSymbl,nSetDatLst, nExpryDate,nStrkPrice, sOptType,nCurrCode,nLstUpdTim,nStrPrcMul, nSesnIndi, nFstDelDat,nLstDelDat,nTPPrecisn,nIsBenCont" +
                                     "  from NYMEXScripMaster where sExchSymbl like '" + f_strInstrument + "%' and " +
                                        " sSymbol like '" + strSymbol + "%' " +
                                        " and (nStrkPrice = " + dStrikePrice + " or " + dStrikePrice + " =0) and " +
                                        "sOptType = '" + strOptionType + "' and nSesnIndi = " + f_nSessionIndicator + " and sExchSymbl like '%" + strExchange + "%'";
            }
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Distinct expiries are appended in the order the rows arrive, and the
                    // caller's list is added to.
                    if (!f_nArrayExpiryDates.Contains(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"))))
                    {
                        f_nArrayExpiryDates.Add(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate")));
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        public short GetExpiryDate(int f_nFTCode, byte[] f_btExchangeSymbol, ref int f_nExpiryDate)
        {
            string strExchangeSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btExchangeSymbol);
            m_strQueryString = "select nFTCode, sSymbol,sExchSymbl,nSetDatLst, nExpryDate,nStrkPrice, sOptType,nCurrCode,nLstUpdTim,nStrPrcMul, nSesnIndi, nFstDelDat,nLstDelDat,nTPPrecisn,nIsBenCont" +
                               "  from NYMEXScripMaster where nFTCode = " + f_nFTCode + " and sExchSymbl = '" + strExchangeSymbol + "' ";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                // The last matching row sets the expiry. With no match the ref value keeps what
                // the caller passed, and 0 is returned in both cases.
                while (m_objDataReader.Read())
                {
                    f_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }
        #endregion

        #region Private Functions

        /// <summary>
        /// Copies a feed struct into a record field by field. The version copy takes 11 bytes; the
        /// text copies take fixed widths of 21, 3 and 21, so the struct's arrays must be at least
        /// that long or BlockCopy throws.
        /// </summary>
        private short ConvertStructToClassInfo(tagInfoFeedNYMEXScripInfo f_stInfoFeedNYMEXScripinfo,
                                               CTickerPlantNYMEXScripInfo f_objTickerPlantNYMEXScripInfo)
        {
            f_objTickerPlantNYMEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedNYMEXScripinfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantNYMEXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedNYMEXScripinfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantNYMEXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedNYMEXScripinfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantNYMEXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedNYMEXScripinfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantNYMEXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedNYMEXScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantNYMEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedNYMEXScripinfo.InfoFeedMsgHeader.SegmentId;

            Buffer.BlockCopy(f_stInfoFeedNYMEXScripinfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantNYMEXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 11);

            f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nCurrencyCode = f_stInfoFeedNYMEXScripinfo.ScripDetail.CurrencyCode;
            f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nExpiryDate = f_stInfoFeedNYMEXScripinfo.ScripDetail.ExpiryDate;
            f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nFTCode = f_stInfoFeedNYMEXScripinfo.ScripDetail.FTCode;
            f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nLastUpdateTime = f_stInfoFeedNYMEXScripinfo.ScripDetail.LastUpdateTime;
            f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nSessionIndicator = f_stInfoFeedNYMEXScripinfo.ScripDetail.SessionIndicator;
            f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nSettleDateLast = f_stInfoFeedNYMEXScripinfo.ScripDetail.SettleDateLast;
            f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nSettlementPrice = f_stInfoFeedNYMEXScripinfo.ScripDetail.SettlementPrice;
            f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nStrikePrice = f_stInfoFeedNYMEXScripinfo.ScripDetail.StrikePrice;
            f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nStrikePriceMultiplier = f_stInfoFeedNYMEXScripinfo.ScripDetail.StrikePriceMultiplier;
            f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nFirstDeliveryDate = f_stInfoFeedNYMEXScripinfo.ScripDetail.FirstDeliveryDate;
            f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nLastDeliveryDate = f_stInfoFeedNYMEXScripinfo.ScripDetail.LastDeliveryDate;
            f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nRealTimeProcessFlag = f_stInfoFeedNYMEXScripinfo.ScripDetail.RealtimeProcessFlag;
            Buffer.BlockCopy(f_stInfoFeedNYMEXScripinfo.ScripDetail.Symbol, 0, f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedNYMEXScripinfo.ScripDetail.OptionType, 0, f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedNYMEXScripinfo.ScripDetail.ExchangeSymbol, 0, f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btExchangeSymbol, 0, 21);
            f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nIsBenchMarkContract = f_stInfoFeedNYMEXScripinfo.ScripDetail.IsBenchMarkContract;
            f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nTPPrecision = f_stInfoFeedNYMEXScripinfo.ScripDetail.TPPrecision;
            return 0;
        }

        /// <summary>
        /// Gives the struct new arrays of the marshal sizes 12, 21, 3 and 21 before copying into
        /// them, so the struct can be marshalled even if it arrived with null arrays. The record's
        /// own arrays must be at least that long.
        /// </summary>
        private short ConvertClassToStructInfo(CTickerPlantNYMEXScripInfo f_objTickerPlantNYMEXScripInfo,
                                               ref tagInfoFeedNYMEXScripInfo f_stInfoFeedNYMEXScripinfo)
        {
            f_stInfoFeedNYMEXScripinfo.InfoFeedMsgHeader.InstrumentType = f_objTickerPlantNYMEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            f_stInfoFeedNYMEXScripinfo.InfoFeedMsgHeader.MsgCategory = f_objTickerPlantNYMEXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            f_stInfoFeedNYMEXScripinfo.InfoFeedMsgHeader.MsgCode = f_objTickerPlantNYMEXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            f_stInfoFeedNYMEXScripinfo.InfoFeedMsgHeader.MsgLength = f_objTickerPlantNYMEXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            f_stInfoFeedNYMEXScripinfo.InfoFeedMsgHeader.MsgTimeStamp = f_objTickerPlantNYMEXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            f_stInfoFeedNYMEXScripinfo.InfoFeedMsgHeader.SegmentId = f_objTickerPlantNYMEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;

            f_stInfoFeedNYMEXScripinfo.InfoFeedMsgHeader.MsgVersion = new byte[12];
            Buffer.BlockCopy(f_objTickerPlantNYMEXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, f_stInfoFeedNYMEXScripinfo.InfoFeedMsgHeader.MsgVersion, 0, 12);

            f_stInfoFeedNYMEXScripinfo.ScripDetail.CurrencyCode = f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nCurrencyCode;
            f_stInfoFeedNYMEXScripinfo.ScripDetail.ExpiryDate = f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nExpiryDate;
            f_stInfoFeedNYMEXScripinfo.ScripDetail.FTCode = f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nFTCode;
            f_stInfoFeedNYMEXScripinfo.ScripDetail.LastUpdateTime = f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nLastUpdateTime;
            f_stInfoFeedNYMEXScripinfo.ScripDetail.SessionIndicator = f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nSessionIndicator;
            f_stInfoFeedNYMEXScripinfo.ScripDetail.SettleDateLast = f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nSettleDateLast;
            f_stInfoFeedNYMEXScripinfo.ScripDetail.SettlementPrice = f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nSettlementPrice;
            f_stInfoFeedNYMEXScripinfo.ScripDetail.StrikePrice = f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nStrikePrice;
            f_stInfoFeedNYMEXScripinfo.ScripDetail.StrikePriceMultiplier = f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nStrikePriceMultiplier;
            f_stInfoFeedNYMEXScripinfo.ScripDetail.FirstDeliveryDate = f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nFirstDeliveryDate;
            f_stInfoFeedNYMEXScripinfo.ScripDetail.LastDeliveryDate = f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nLastDeliveryDate;
            f_stInfoFeedNYMEXScripinfo.ScripDetail.RealtimeProcessFlag = f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nRealTimeProcessFlag;
            f_stInfoFeedNYMEXScripinfo.ScripDetail.Symbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btSymbol, 0, f_stInfoFeedNYMEXScripinfo.ScripDetail.Symbol, 0, 21);
            f_stInfoFeedNYMEXScripinfo.ScripDetail.OptionType = new byte[3];
            Buffer.BlockCopy(f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btOptionType, 0, f_stInfoFeedNYMEXScripinfo.ScripDetail.OptionType, 0, 3);
            f_stInfoFeedNYMEXScripinfo.ScripDetail.ExchangeSymbol = new byte[21];
            Buffer.BlockCopy(f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btExchangeSymbol, 0, f_stInfoFeedNYMEXScripinfo.ScripDetail.ExchangeSymbol, 0, 21);
            f_stInfoFeedNYMEXScripinfo.ScripDetail.IsBenchMarkContract = f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nIsBenchMarkContract;
            f_stInfoFeedNYMEXScripinfo.ScripDetail.TPPrecision = f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nTPPrecision;
            return 0;
        }

        public short CheckFileSizeIntegrity(long f_nFileSize)
        {
            // A length that is a whole number of records passes, including 0; with record size R,
            // 3R passes and 3R + 1 fails.
            if ((f_nFileSize % Marshal.SizeOf(typeof(tagInfoFeedNYMEXScripInfo))) == 0)
                return 0;
            return -1;
        }

        public short GetLatestScrip(string f_strSymbol, int f_nCurrentDate, ref CTickerPlantNYMEXScripInfo f_objTickerPlantNYMEXScripInfo)
        {
            int nFirstRecord = 0;

            // f_nCurrentDate counts seconds from 1 January 1980 and is cut back to midnight of its
            // day, so contracts ending later that day still count. For example, 264200 seconds (3
            // days and 5000 seconds) becomes 259200.
            DateTime date1 = DateTime.Parse("01-01-1980");
            DateTime date2 = date1.AddSeconds(f_nCurrentDate);
            DateTime dtUpdateDate = date2.Date;
            TimeSpan ts = dtUpdateDate - date1;
            int nCurrentDateTime = Convert.ToInt32(ts.TotalSeconds);
            // Only futures, whose exchange symbol starts with F, in session 2 are considered.
            string exch = "F";

            CTickerPlantNYMEXScripInfo objTickerPlantNYMEXScripInfo;
            string strExchange = "";
            // The exchange part is the second space-separated word of the raw symbol, with single
            // quotes doubled for use in the query.
            string[] word1 = f_strSymbol.Split(' ');
            if (word1.Length > 1)
                strExchange = word1[1].Replace("'", "''");

            string strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            int nIndex = strSymbol.IndexOf(" ");
            if (-1 != nIndex)
            {
                strSymbol = strSymbol.Substring(0, nIndex);
            }
            if (strExchange == "")
            {
                // "like" with no wildcard added compares the symbol as a whole rather than as a
                // prefix.
                m_strQueryString = "select nFTCode, sSymbol,sExchSymbl,nSetDatLst, nExpryDate,nStrkPrice, sOptType,nCurrCode,nLstUpdTim,nStrPrcMul, nSesnIndi, nFstDelDat,nLstDelDat,nTPPrecisn,nIsBenCont" +
                              "  from NYMEXScripMaster where sExchSymbl like '" + exch + "%' and " +
                 " sSymbol like '" + strSymbol + "' and nSesnIndi = " + 2;
            }
            else
            {
                m_strQueryString = "select nFTCode, sSymbol,sExchSymbl,nSetDatLst, nExpryDate,nStrkPrice, sOptType,nCurrCode,nLstUpdTim,nStrPrcMul, nSesnIndi, nFstDelDat,nLstDelDat,nTPPrecisn,nIsBenCont" +
                                     "  from NYMEXScripMaster where sExchSymbl like '" + exch + "%' and " +
                        " sSymbol like '" + strSymbol + "' and nSesnIndi = " + 2 + " and sExchSymbl like '%" + strExchange + "%'";
            }
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {

                while (m_objDataReader.Read())
                {
                    objTickerPlantNYMEXScripInfo = new CTickerPlantNYMEXScripInfo();
                    objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim()), 0, objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExchSymbl")).ToString().Trim()), 0, objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btExchangeSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExchSymbl")).ToString().Trim().Length);
                    objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nSettleDateLast = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDatLst"));
                    objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
                    objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrice"));
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim()), 0, objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btOptionType, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim().Length);
                    objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nCurrencyCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCurrCode"));
                    objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                    objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nStrikePriceMultiplier = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nStrPrcMul"));
                    objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nSessionIndicator = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSesnIndi"));
                    objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nFirstDeliveryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFstDelDat"));
                    objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nLastDeliveryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstDelDat"));
                    objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nTPPrecision = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPPrecisn"));
                    objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nIsBenchMarkContract = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIsBenCont"));

                    // The first row is taken if neither its expiry nor its first delivery date has
                    // passed by that midnight. Otherwise it is only counted, and later rows are
                    // tested in the branch below.
                    if (nFirstRecord == 0)
                    {
                        nFirstRecord = nFirstRecord + 1;
                        if (((objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nExpiryDate >= nCurrentDateTime) && (objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nFirstDeliveryDate >= nCurrentDateTime)))
                        {
                            f_objTickerPlantNYMEXScripInfo = objTickerPlantNYMEXScripInfo;
                            continue;
                        }
                    }
                    else
                    {
                        int nRecdExpiryDate = objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nExpiryDate;
                        string strTempExchSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btExchangeSymbol);
                            string strTempSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_btSymbol);
                            // A later row must have exactly the base symbol and an exchange symbol
                            // containing the last two characters of the caller's symbol; for
                            // example, "XY AB" requires "AB".
                            if (strTempSymbol.Equals(strSymbol))
                            {
                                nFirstRecord = nFirstRecord + 1;
                                string strTempStr1 = f_strSymbol.Substring(Math.Max(0, f_strSymbol.Length - 2));
                                if (strTempExchSymbol.Contains(strTempStr1))
                                {
                                    // While no contract is chosen (the record's FT code is 0), the
                                    // first live row is taken. Once one is chosen, a live
                                    // benchmark row replaces it only if it expires earlier. The
                                    // result is therefore the nearest live contract, and the
                                    // caller's record must start with FT code 0.
                                    if (f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nFTCode == 0)
                                    {
                                        if ((nRecdExpiryDate >= nCurrentDateTime) && (objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nFirstDeliveryDate >= nCurrentDateTime))
                                        {
                                            f_objTickerPlantNYMEXScripInfo = objTickerPlantNYMEXScripInfo;
                                        }
                                    }
                                    else
                                    {
                                         if ((nRecdExpiryDate >= nCurrentDateTime) && (nRecdExpiryDate < f_objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nExpiryDate) && (objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nFirstDeliveryDate >= nCurrentDateTime) && (objTickerPlantNYMEXScripInfo.m_objTickerPlantNYMEXScripDetail.m_nIsBenchMarkContract == 1))
                                        {
                                             f_objTickerPlantNYMEXScripInfo = objTickerPlantNYMEXScripInfo;
                                        }
                                    }
                                }
                            }
                    }                                                                                                    
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Returns 0 whether or not a contract was chosen; when the caller started with FT code
            // 0, a found contract shows as a non-zero FT code in the record.
            return 0;
        }
        
        public short GetNYMEXFAOStrikePrice(string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nSessionIndicator, int f_nExpiryDate, ref ArrayList f_nArrayStrikePrices)
        {
            ArrayList sMultipleStrikePrices = new ArrayList();
            Hashtable hashTable = new Hashtable();
            double sStrikePrice = 0;
            double dStrikePrice = 0;

            string strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            int nIndex = strSymbol.IndexOf(" ");
            if (-1 != nIndex)
            {
                strSymbol = strSymbol.Substring(0, nIndex);
            }
            string strOptionType = f_strOptionType;
            if (strOptionType == "N/A" || strOptionType == "")
            {
                strOptionType = "XX";
            }
            strOptionType = (strOptionType ?? "").Replace("'", "''");
            string strInstrument1 = "";
            // For an instrument other than FUTURE or OPTION nothing is appended, so a caller
            // expecting the two result elements must check the list's count.
            if (f_strInstrument.Equals("FUTURE"))
            {
                strInstrument1 = "F";
            }
            else if (f_strInstrument.Equals("OPTION"))
            {
                strInstrument1 = "O";
            }
            else
            {
                return 0;
            }
            // Symbol and expiry must match exactly, and rows come back ordered by strike from
            // highest to lowest, which sets the order of the output list.
            m_strQueryString = "select nFTCode, sSymbol,sExchSymbl,nSetDatLst, nExpryDate,nStrkPrice, sOptType,nCurrCode,nLstUpdTim,nStrPrcMul, nSesnIndi, nFstDelDat,nLstDelDat,nTPPrecisn,nIsBenCont " +
                               " from NYMEXScripMaster where sExchSymbl like '" + strInstrument1 + "%' and " +
                                  "sSymbol like '" + strSymbol + "' and nExpryDate  = " + f_nExpiryDate + "  and sOptType = '" + strOptionType + "' and nSesnIndi = " + f_nSessionIndicator + " order by nStrkPrice desc";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    dStrikePrice = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrice")));
                    // The shown strike is the stored integer strike times the row's multiplier,
                    // formatted to four decimals; for example, strike 12345 with multiplier 0.01
                    // gives "123.4500". Dividing by 1 and rounding to four places leaves an
                    // integer strike unchanged.
                    sStrikePrice = (Math.Round(dStrikePrice / 1, 4)) * m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nStrPrcMul"));
                    // Rows that give the same formatted strike keep only the first. The hashtable
                    // maps each formatted strike back to the raw stored strike.
                    if (!sMultipleStrikePrices.Contains(sStrikePrice.ToString("0.0000")))
                    {
                        sMultipleStrikePrices.Add(sStrikePrice.ToString("0.0000"));
                        hashTable.Add(sStrikePrice.ToString("0.0000"), dStrikePrice);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            // Two elements are appended: the ordered list of formatted strikes, then the hashtable
            // from formatted to raw strike. When the caller's list starts empty, they sit at
            // positions 0 and 1.
            f_nArrayStrikePrices.Add(sMultipleStrikePrices);
            f_nArrayStrikePrices.Add(hashTable);
            return 0;
        }
        #endregion

        #region "Protected section"
        #endregion
    }// cls ends here..
}// ns ends here.
