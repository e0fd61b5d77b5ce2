/*
 * Maintains and queries a database table of RBI NDS call money scrips through the shared data
 * layer. UpdateScripMasterIncrementalFileInfo parses a binary file of fixed-size records into
 * structs and writes each matching record to the table, deleting any row with the same key before
 * inserting it; it also tracks the lowest and highest last-update times it saw. The lookup methods
 * build SQL from portfolio selections, translating settlement labels such as "T+1" into stored
 * codes such as "T1XX". They then copy matching rows into ticker-plant scrip objects, a linked
 * list or lists of distinct values. A per-instance hashtable caches scrips by a composite key, and
 * every method shares one reader field and one query-string field.
 */
using System;
using System.Text;
using System.Collections;
using System.IO;
using System.Runtime.InteropServices;
using System.Data.OleDb;

using TickerPlant_Common;

namespace TickerPlant_CCIL
{
    public class CCCILRBINDSCALLMONEYScripInfo
    {
        /// <summary>
        /// Shared data layer instance; every query, delete and insert in this class goes through
        /// its ExecuteQuery.
        /// </summary>
        CDataLayer m_objDataLayer = CDataLayer.DataLayer;

        /// <summary>
        /// Reader reused by every method: each one assigns it, drains it, then closes and disposes
        /// it, so two calls on the same instance running at once would overwrite each other's
        /// reader.
        /// </summary>
        OleDbDataReader m_objDataReader;
        /// <summary>
        /// //stores segmentid | instrumenttype | ftcode | instrumentidentifier | instrumentindicator | settlementindicator as key
        /// </summary>
        Hashtable m_objScripInfoHashtable = new Hashtable();

        /// <summary>
        /// Highest ScripDetail.LastUpdateTime seen during the last
        /// UpdateScripMasterIncrementalFileInfo run; reset to 0 at the start of each run.
        /// </summary>
        int m_nMaxRBINDSCALLMONEYTempLastUpdatetime = 0;
        /// <summary>
        /// Lowest ScripDetail.LastUpdateTime seen during the last
        /// UpdateScripMasterIncrementalFileInfo run; stays 0 when no call money record was read.
        /// </summary>
        int m_nMinRBINDSCALLMONEYTempLastUpdatetime = 0;

        /// <summary>
        /// Last SQL text built by any method; it is overwritten on each call and is not cleared
        /// afterward.
        /// </summary>
        string m_strQueryString = "";

        /// <summary>
        /// Makes a value safe to place inside a single-quoted SQL literal by doubling each quote,
        /// so O'NEIL becomes O''NEIL; null gives an empty string, which matches rows whose column
        /// holds an empty string.
        /// </summary>
        private static string HandleSingleQuote(string f_strValue)
        {
            if (f_strValue == null)
            {
                return "";
            }

            return f_strValue.Replace("'", "''");
        }

        /// <summary>
        /// Returns the maximum recorded by the most recent UpdateScripMasterIncrementalFileInfo
        /// call, or 0 if none has run or no call money record was found.
        /// </summary>
        public int GetRBINDSCALLMONEYTempMaxLastUpdateTime()
        {
            return m_nMaxRBINDSCALLMONEYTempLastUpdatetime;
        }

        /// <summary>
        /// Returns the minimum recorded by the most recent UpdateScripMasterIncrementalFileInfo
        /// call, or 0 if none has run or no call money record was found.
        /// </summary>
        public int GetRBINDSCALLMONEYTempMinLastUpdateTime()
        {
            return m_nMinRBINDSCALLMONEYTempLastUpdatetime;
        }


        /// <summary>
        /// Reads the largest nLstUpdTim across the whole table; an empty table yields a NULL
        /// aggregate, which is skipped, so the result is 0, the same as when the reader is null.
        /// </summary>
        public int GetMaxLastUpdateTime()
        {
            int nMaxTime = 0;
            m_strQueryString = "select max(nLstUpdTim) as maxtime from CCILRBINDSCALLMONEYScripMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                    {
                        nMaxTime = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return nMaxTime;
        }

        /// <summary>
        /// Reads the smallest nLstUpdTim across the whole table; an empty table or a null reader
        /// gives 0, so callers cannot tell that case apart from a stored time of 0.
        /// </summary>
        public int GetMinLastUpdateTime()
        {
            int nMinTime = 0;
            m_strQueryString = "select min(nLstUpdTim) as mintime from CCILRBINDSCALLMONEYScripMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
                    {
                        nMinTime = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return nMinTime;
        }

        /// <summary>
        /// Returns 0 when the length divides evenly and -1 otherwise; with a record size of S, a
        /// length of 3S passes and 3S+1 fails. A zero-length file also passes.
        /// </summary>
        public short CheckFileSizeIntegrity(long f_nFileSize)
        {
            // The record size used here comes from tagInfoFeedCCILRBINDSCALLMONEYScripInfo, the
            // same struct whose records UpdateScripMasterIncrementalFileInfo reads; a file passes
            // only when its length is a whole multiple of that struct's marshalled size.
            if (f_nFileSize % Marshal.SizeOf(new tagInfoFeedCCILRBINDSCALLMONEYScripInfo()) == 0)
            {
                return 0;
            }

            return -1;
        }

        /// <summary>
        /// Joins the six parts with '|' into the cache key used by m_objScripInfoHashtable, for
        /// example 24, 5, 1001, "ABC", "IND", "T0XX" gives "24|5|1001|ABC|IND|T0XX". The byte
        /// fields go through RemoveTrailingNullChar first, and the method returns 0.
        /// </summary>
        private static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btInstrumentIdentifier, byte[] f_btInstrumentIndicator, byte[] f_btSettlementIndicator, ref string f_strCCILRBINDSCALLMONEYScripKey)
        {
            f_strCCILRBINDSCALLMONEYScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btInstrumentIdentifier) + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btInstrumentIndicator) + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btSettlementIndicator);
            return 0;
        }

        public short GetCCILRBINDSCALLMONEYQuickWatchData(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CTickerPlantCCILRBINDSCALLMONEYScripInfo f_objTickerPlantCCILRBINDSCALLMONEYScripInfo)
        {

            // The three portfolio byte fields become the symbol, instrument indicator and
            // settlement type that filter the query.
            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            string strSettlementType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btSettlementDealType);

            // Maps the display label to the stored sSetIndi code: "T+1" becomes "T1XX", "T+0"
            // becomes "T0XX" and "NONE" becomes an empty string. Any other label is passed through
            // unchanged.
            switch (strSettlementType)
            {
                case "T+1":
                    strSettlementType = "T1XX";
                    break;
                case "T+0":
                    strSettlementType = "T0XX";
                    break;
                case "NONE":
                    strSettlementType = "";
                    break;
            }

            m_strQueryString = "select * from CCILRBINDSCALLMONEYScripMaster where  sInstId = '" + HandleSingleQuote(strSymbol) + "' and sInstIndi = '" + HandleSingleQuote(strInstrument) + "' and sSetIndi = '" + HandleSingleQuote(strSettlementType) + "'";


            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                // Every matching row overwrites the same caller object, so when several rows
                // match, the last one read is what the caller receives.
                while (m_objDataReader.Read())
                {
                    // The header segment id is fixed at 24 and the instrument type at call money;
                    // neither comes from the table.
                    f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 24;
                    f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CCIL_INSTRUMENT_TYPES.CCIL_RBI_NDS_CALL_MONEY;

                    f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));

                    // BlockCopy writes only as many bytes as the trimmed column text has into the
                    // existing array, so the target array must be at least that long or BlockCopy
                    // throws ArgumentException.
                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstId")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_btInstrumentIdentity, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstId")).ToString().Trim().Length);

                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstIndi")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_btInstrumentIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstIndi")).ToString().Trim().Length);

                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSetIndi")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_btSettlementIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSetIndi")).ToString().Trim().Length);

                    // nPrcMulti is read as an integer and widened to double for the price
                    // multiplier.
                    f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_nPriceMultiplier = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                    f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDate"));
                    f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
                    f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                    f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            // Returns 0 even when no row matched, in which case the caller's object is left as it
            // was.
            return 0;
        }


        /// <summary>
        /// Like the quick-watch lookup, but it adds a new object for each matching row to the
        /// caller's linked list, so every match is kept rather than only the last.
        /// </summary>
        public short GetCCILRBINDSCallMoneyScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListCCILRBINDSCALLMONEYScripMaster)
        {
            CTickerPlantCCILRBINDSCALLMONEYScripInfo objTickerPlantCCILRBINDSCALLMONEYScripInfo;

            string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string strSettlementType = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btSettlementDealType);
            string instrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);

            switch (strSettlementType)
            {
                case "T+0":
                    strSettlementType = "T0XX";
                    break;
                case "T+1":
                    strSettlementType = "T1XX";
                    break;
                case "NONE":
                    strSettlementType = "";
                    break;
            }
            // An instrument of "ALL" drops the sInstIndi condition, so rows of every instrument
            // indicator with the given symbol and settlement code are returned.
            if (instrument.Equals("ALL"))
            {
                m_strQueryString = "select * from CCILRBINDSCALLMONEYScripMaster where  sInstId = '" + HandleSingleQuote(strSymbol) + "' and sSetIndi = '" + HandleSingleQuote(strSettlementType) + "'";
            }
            else
            {
                m_strQueryString = "select * from CCILRBINDSCALLMONEYScripMaster where  sInstId = '" + HandleSingleQuote(strSymbol) + "' and sInstIndi = '" + HandleSingleQuote(instrument) + "' and sSetIndi = '" + HandleSingleQuote(strSettlementType) + "'";
            }


            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // A fresh object per row is needed because AddNode receives the object itself;
                    // reusing one instance would leave every node holding the last row's values.
                    objTickerPlantCCILRBINDSCALLMONEYScripInfo = new CTickerPlantCCILRBINDSCALLMONEYScripInfo();

                    objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 24;
                    objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CCIL_INSTRUMENT_TYPES.CCIL_RBI_NDS_CALL_MONEY;

                    objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));

                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstId")).ToString().Trim()), 0, objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_btInstrumentIdentity, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstId")).ToString().Trim().Length);

                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstIndi")).ToString().Trim()), 0, objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_btInstrumentIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstIndi")).ToString().Trim().Length);

                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSetIndi")).ToString().Trim()), 0, objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_btSettlementIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSetIndi")).ToString().Trim().Length);

                    objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_nPriceMultiplier = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                    objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDate"));
                    objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
                    objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                    objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));

                    f_objLinkListCCILRBINDSCALLMONEYScripMaster.AddNode(objTickerPlantCCILRBINDSCALLMONEYScripInfo);
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }



        public short GetCCILRBINDSCALLMONEYScripInfoForMarketDepth(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListCCILRBINDSCALLMONEYScripMaster)
        {
            return 0;
        }

        /// <summary>
        /// Collects the distinct settlement labels stored for a symbol, reversing the mapping used
        /// by the lookups; values are only appended, so entries already in the caller's list are
        /// kept and not repeated.
        /// </summary>
        public short GetCCILRBINDSCALLMONEYSettlementType(string f_strSymbol, ref ArrayList f_strArrayList)
        {
            string strSettlementType = "";

            m_strQueryString = "select * from CCILRBINDSCALLMONEYScripMaster where sInstId = '" + HandleSingleQuote(f_strSymbol) + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Trim('X') strips X characters from both ends, so "T1XX" becomes "T1" and
                    // "T0XX" becomes "T0".
                    strSettlementType = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSetIndi")).ToString()).Trim(new Char[] { 'X' });
                    if (strSettlementType == "T1")
                    {
                        strSettlementType = "T+1";
                    }
                    else if (strSettlementType == "T0")
                    {
                        strSettlementType = "T+0";
                    }
                    else
                    {
                        // Any other code, including an empty sSetIndi, is reported as an empty
                        // string, so at most three distinct labels can be added.
                        strSettlementType = "";
                    }
                    if (f_strArrayList.Contains(strSettlementType) != true)
                    {
                        f_strArrayList.Add(strSettlementType);
                    }
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }



        /// <summary>
        /// Collects each distinct nMatDate for the symbol as its string form, appending only values
        /// not already in the caller's list.
        /// </summary>
        public short GetCCILRBINDSCALLMONEYMaturityDate(string f_strSymbol, ref ArrayList f_strArrayList)
        {
            string strMaturityDate = "";

            m_strQueryString = "select * from CCILRBINDSCALLMONEYScripMaster where sInstId = '" + HandleSingleQuote(f_strSymbol) + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    strMaturityDate = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nMatDate")).ToString().Trim();

                    if (f_strArrayList.Contains(strMaturityDate) != true)
                    {
                        f_strArrayList.Add(strMaturityDate);
                    }
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }

        /// <summary>
        /// Builds the distinct list of trimmed sInstId values, either for one instrument indicator
        /// or, when the instrument is "ALL", for the whole table.
        /// </summary>
        public short GetCCILRBINDSCallMoneySymbolList(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref ArrayList f_strArrayListSymbol)
        {
            string strInstrument = CCommonFunctions.RemoveTrailingNullChar(f_objTickerPlantPortFolioInfo.m_btInstrument);
            string strSymbol = "";

            if (strInstrument != "ALL")
            {
                m_strQueryString = "select sInstId from CCILRBINDSCALLMONEYScripMaster where sInstIndi = '" + HandleSingleQuote(strInstrument) + "'";
            }
            else
            {
                m_strQueryString = "select sInstId from CCILRBINDSCALLMONEYScripMaster";
            }

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    strSymbol = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstId")).ToString().Trim();

                    if (f_strArrayListSymbol.Contains(strSymbol) != true)
                    {
                        f_strArrayListSymbol.Add(strSymbol);
                    }
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }

        /// <summary>
        /// Looks up one scrip first in the hashtable cache and then in the table. It returns 0 with
        /// f_nExistStatus set to 1 when the scrip is found, and -1 with f_nExistStatus 0 when the
        /// FTCode is 0 or no row matches.
        /// </summary>
        public short GetCCILRBINDSCALLMONEYScrip(int f_nFTCode, byte[] f_btInstrumentIdentity, byte[] f_btInstrumentIndicator, byte[] f_btSettlementIndicator, ref short f_nExistStatus, ref CTickerPlantCCILRBINDSCALLMONEYScripInfo f_objTickerPlantCCILRBINDSCALLMONEYScripInfo)
        {

            f_nExistStatus = 0;

            // An FTCode of 0 is rejected before any key is built or any query runs, and the
            // rejection is logged.
            if (f_nFTCode == 0)
            {
                CErrorLog.WriteLog("CCILScripInfo.cs", " GetCCILRBINDSCALLMONEYScrip()", "FTCode Zero Found ", (short)EN_ERROR_IDENTIFIER.TICKER_PLANT_CCIL);
                return -1;
            }

            // The cache key is built from these fixed segment and instrument-type values together
            // with the caller's FTCode and byte fields, so only lookups made through this method
            // share cache entries.
            int nSegmentId = 34;
            int f_nInstrumentType = (int)CCIL_INSTRUMENT_TYPES.CCIL_RBI_NDS_CALL_MONEY;

            short nStatus = 0;
            string strScripKey = "";

            if (-1 == CreateKey(nSegmentId, f_nInstrumentType, f_nFTCode, f_btInstrumentIdentity, f_btInstrumentIndicator, f_btSettlementIndicator, ref strScripKey))
            {
                CErrorLog.WriteLog("CCILScripInfo.cs", " GetCCILRBINDSCALLMONEYScrip()", "CreateKey failed ", (short)EN_ERROR_IDENTIFIER.TICKER_PLANT_CCIL);
                return -1;
            }

            // On a cache hit, the caller's reference is replaced by the cached instance itself, so
            // later changes the caller makes to that object are also seen by the cache.
            if (m_objScripInfoHashtable.Contains(strScripKey) == true)
            {
                nStatus = 1;
                f_objTickerPlantCCILRBINDSCALLMONEYScripInfo = (CTickerPlantCCILRBINDSCALLMONEYScripInfo)m_objScripInfoHashtable[strScripKey];

                f_nExistStatus = 1;
                return 0;
            }

            // The byte fields are stripped of trailing nulls and quote-escaped by
            // RemoveTrailingNullCharAndHandleSingleQoute before being placed in the SQL literals.
            m_strQueryString = "select * from CCILRBINDSCALLMONEYScripMaster where nFTCode = " + f_nFTCode + " and sInstId = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btInstrumentIdentity) + "' and sInstIndi = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btInstrumentIndicator) + "' and sSetIndi = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSettlementIndicator) + "'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Fields are written through the object the caller passed in, so that object
                    // must already exist when the lookup misses the cache.
                    f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 24;
                    f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CCIL_INSTRUMENT_TYPES.CCIL_RBI_NDS_CALL_MONEY;

                    f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));

                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstId")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_btInstrumentIdentity, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstId")).ToString().Trim().Length);

                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstIndi")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_btInstrumentIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstIndi")).ToString().Trim().Length);

                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSetIndi")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_btSettlementIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSetIndi")).ToString().Trim().Length);

                    f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_nPriceMultiplier = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                    f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDate"));
                    f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
                    f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                    f_objTickerPlantCCILRBINDSCALLMONEYScripInfo.m_objScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));

                    nStatus = 1;

                    // The caller's object is cached by reference on the first matching row; later
                    // rows update that same instance, so the cache holds the values of the last
                    // row read.
                    if (m_objScripInfoHashtable.Contains(strScripKey) == false)
                    {
                        m_objScripInfoHashtable.Add(strScripKey, f_objTickerPlantCCILRBINDSCALLMONEYScripInfo);
                    }
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            // nStatus becomes 1 only on a cache hit, which has already returned, or once at least
            // one row has been read here.
            if (nStatus == 1)
            {
                f_nExistStatus = 1;
                return 0;
            }

            return -1;
        }

        /// <summary>
        /// The query matches only on symbol and settlement code, so if several rows share them, the
        /// last row read is what the caller's object ends up holding. Returns 0 whether or not a
        /// row matched.
        /// </summary>
        public short GetCCILRBINDSCALLMONEYQuickWatch(string f_strInstrumentIndicator, string f_strScripInstrumentIdentity,
             string f_strSymbol, string f_strSettlementIndicator,
            ref CTickerPlantCCILRBINDSCALLMONEYScripInfo f_objTickerPlantCCILRBINDScallmoneyScripInfo)
        {
            string strSettlementType = f_strSettlementIndicator;

            // Uses the same label-to-code mapping as the portfolio-based lookups; an unrecognized
            // label is used as the code unchanged.
            switch (strSettlementType)
            {
                case "T+0":
                    strSettlementType = "T0XX";
                    break;
                case "T+1":
                    strSettlementType = "T1XX";
                    break;
                case "NONE":
                    strSettlementType = "";
                    break;
            }

            m_strQueryString = "select * from CCILRBINDSCALLMONEYScripMaster where sInstId = '" + HandleSingleQuote(f_strSymbol) + "' and sSetIndi = '" + HandleSingleQuote(strSettlementType) + "'";


            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_objTickerPlantCCILRBINDScallmoneyScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 24;
                    f_objTickerPlantCCILRBINDScallmoneyScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (int)CCIL_INSTRUMENT_TYPES.CCIL_RBI_NDS_CALL_MONEY;

                    f_objTickerPlantCCILRBINDScallmoneyScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));

                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstId")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDScallmoneyScripInfo.m_objScripDetail.m_btInstrumentIdentity, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstId")).ToString().Trim().Length);

                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstIndi")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDScallmoneyScripInfo.m_objScripDetail.m_btInstrumentIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstIndi")).ToString().Trim().Length);

                    System.Buffer.BlockCopy(Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSetIndi")).ToString().Trim()), 0, f_objTickerPlantCCILRBINDScallmoneyScripInfo.m_objScripDetail.m_btSettlementIndicator, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSetIndi")).ToString().Trim().Length);

                    f_objTickerPlantCCILRBINDScallmoneyScripInfo.m_objScripDetail.m_nPriceMultiplier = Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcMulti")));
                    f_objTickerPlantCCILRBINDScallmoneyScripInfo.m_objScripDetail.m_nSettlementDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDate"));
                    f_objTickerPlantCCILRBINDScallmoneyScripInfo.m_objScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
                    f_objTickerPlantCCILRBINDScallmoneyScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                    f_objTickerPlantCCILRBINDScallmoneyScripInfo.m_objScripDetail.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTim"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }

        /// <summary>
        /// Applies an incremental file to the table. For each call money record it checks for a row
        /// with the same FTCode, sInstId, sInstIndi and sSetIndi, deletes that row if found, then
        /// inserts the record. Records of any other instrument type are skipped, and the method
        /// returns 0.
        /// </summary>
        public short UpdateScripMasterIncrementalFileInfo(string f_strFileName)
        {
            bool bExist = false;

            // Resetting these fields first means the getters report only the records from this
            // file.
            m_nMaxRBINDSCALLMONEYTempLastUpdatetime = 0;
            m_nMinRBINDSCALLMONEYTempLastUpdatetime = 0;

            m_strQueryString = "";

            FileStream objFileStream;

            // The folder path is relative, so it is resolved against the process's current
            // directory and created on first use.
            string path = "MarketViewTerminalMasters";

            if (path != "" && (!Directory.Exists(path)))
            {
                Directory.CreateDirectory(path);
            }

            if (!path.EndsWith("\\"))
            {
                path = path + "\\";
            }

            string strFile = path + f_strFileName;

            // A missing file is created empty so the read-only open below cannot fail; an empty
            // file makes the loop run zero times and leaves both times at 0.
            if (File.Exists(strFile) == false)
            {
                objFileStream = new FileStream(strFile, FileMode.CreateNew);
                objFileStream.Close();
            }

            objFileStream = new FileStream(strFile, FileMode.Open, FileAccess.Read);

            // One buffer sized to the struct's marshalled size is reused for every record.
            byte[] byteArray = new byte[Marshal.SizeOf(new tagInfoFeedCCILRBINDSCALLMONEYScripInfo())];
            tagInfoFeedCCILRBINDSCALLMONEYScripInfo objtagInfoFeedCCILRBINDSCALLMONEYScripInfo;
            // Each pass reads one record's worth of bytes; a short final read ends the loop, so
            // a trailing partial record is not parsed.
            while (objFileStream.Read(byteArray, 0, byteArray.Length) == byteArray.Length)
            {
                bExist = false;

                objtagInfoFeedCCILRBINDSCALLMONEYScripInfo = new tagInfoFeedCCILRBINDSCALLMONEYScripInfo();

                // Each record's bytes are copied into unmanaged memory and marshalled back into
                // the struct; this block is freed on both the skip path and the normal path at the
                // end of the pass.
                IntPtr i = Marshal.AllocCoTaskMem(Marshal.SizeOf(objtagInfoFeedCCILRBINDSCALLMONEYScripInfo));
                Marshal.Copy(byteArray, 0, i, Marshal.SizeOf(objtagInfoFeedCCILRBINDSCALLMONEYScripInfo));
                Object objHelper = Marshal.PtrToStructure(i, objtagInfoFeedCCILRBINDSCALLMONEYScripInfo.GetType());
                objtagInfoFeedCCILRBINDSCALLMONEYScripInfo = (tagInfoFeedCCILRBINDSCALLMONEYScripInfo)objHelper;
                Marshal.DestroyStructure(i, objtagInfoFeedCCILRBINDSCALLMONEYScripInfo.GetType());

                if (objtagInfoFeedCCILRBINDSCALLMONEYScripInfo.InfoFeedMsgHeader.InstrumentType == (int)CCIL_INSTRUMENT_TYPES.CCIL_RBI_NDS_CALL_MONEY)
                {
                    //Below segment is used for updating the last updated time and deleting the scrip to be processed for modification of later rather than inserting it
                    if (m_nMinRBINDSCALLMONEYTempLastUpdatetime == 0)
                    {
                        // The first call money record seeds the minimum. With last-update times
                        // 500, 300 and 800, the minimum goes 500 then 300 and the maximum goes 500
                        // then 800.
                        m_nMinRBINDSCALLMONEYTempLastUpdatetime = objtagInfoFeedCCILRBINDSCALLMONEYScripInfo.ScripDetail.LastUpdateTime;
                    }
                    if (objtagInfoFeedCCILRBINDSCALLMONEYScripInfo.ScripDetail.LastUpdateTime > m_nMaxRBINDSCALLMONEYTempLastUpdatetime)
                    {
                        m_nMaxRBINDSCALLMONEYTempLastUpdatetime = objtagInfoFeedCCILRBINDSCALLMONEYScripInfo.ScripDetail.LastUpdateTime;
                    }
                    if (objtagInfoFeedCCILRBINDSCALLMONEYScripInfo.ScripDetail.LastUpdateTime < m_nMinRBINDSCALLMONEYTempLastUpdatetime)
                    {
                        m_nMinRBINDSCALLMONEYTempLastUpdatetime = objtagInfoFeedCCILRBINDSCALLMONEYScripInfo.ScripDetail.LastUpdateTime;
                    }

                    // The select uses the same four-column key as the delete below, so at most the
                    // rows matching this record's key are removed before the insert.
                    m_strQueryString = "select * from CCILRBINDSCALLMONEYScripMaster where nFTCode = " + objtagInfoFeedCCILRBINDSCALLMONEYScripInfo.ScripDetail.FTCode + " and sInstId = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objtagInfoFeedCCILRBINDSCALLMONEYScripInfo.ScripDetail.InstrumentIdentity) + "' and sInstIndi = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objtagInfoFeedCCILRBINDSCALLMONEYScripInfo.ScripDetail.InstrumentIndicator) + "' and sSetIndi = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objtagInfoFeedCCILRBINDSCALLMONEYScripInfo.ScripDetail.SettlementIndicator) + "'";
                }
                else
                {
                    Marshal.FreeCoTaskMem(i);
                    continue;
                }

                // All statements, including the delete and insert, run through ExecuteQuery; any
                // reader it returns is closed and disposed straight away.
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {
                    //find if there exists any records
                    while (m_objDataReader.Read())
                    {
                        // Reading only sets the flag; the row contents are not used, and the flag
                        // was reset to false at the top of the pass.
                        bExist = true;
                    }
                    if (m_objDataReader != null)
                    {
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                    }

                    
                    //delete the record from table if any record exists in the table
                    if (bExist == true)
                    {
                        if (objtagInfoFeedCCILRBINDSCALLMONEYScripInfo.InfoFeedMsgHeader.InstrumentType == (int)CCIL_INSTRUMENT_TYPES.CCIL_RBI_NDS_CALL_MONEY)
                        {
                            m_strQueryString = "delete from CCILRBINDSCALLMONEYScripMaster where nFTCode = " + objtagInfoFeedCCILRBINDSCALLMONEYScripInfo.ScripDetail.FTCode + " and sInstId = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objtagInfoFeedCCILRBINDSCALLMONEYScripInfo.ScripDetail.InstrumentIdentity) + "' and sInstIndi = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objtagInfoFeedCCILRBINDSCALLMONEYScripInfo.ScripDetail.InstrumentIndicator) + "' and sSetIndi = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objtagInfoFeedCCILRBINDSCALLMONEYScripInfo.ScripDetail.SettlementIndicator) + "'";
                        }

                        // The delete runs only when a matching row exists, so the insert that
                        // follows replaces that row rather than adding a second one with the same
                        // key.
                        m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                        if (m_objDataReader != null)
                        {
                            m_objDataReader.Close();
                            m_objDataReader.Dispose();
                        }
                    }

                    

                    //insert the record into table
                    string strInfoToBeInserted = objtagInfoFeedCCILRBINDSCALLMONEYScripInfo.ScripDetail.FTCode + ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objtagInfoFeedCCILRBINDSCALLMONEYScripInfo.ScripDetail.InstrumentIdentity) + "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objtagInfoFeedCCILRBINDSCALLMONEYScripInfo.ScripDetail.InstrumentIndicator) + "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objtagInfoFeedCCILRBINDSCALLMONEYScripInfo.ScripDetail.SettlementIndicator) + "'," + objtagInfoFeedCCILRBINDSCALLMONEYScripInfo.ScripDetail.PriceMultiplier + "," + objtagInfoFeedCCILRBINDSCALLMONEYScripInfo.ScripDetail.SettlementDate + "," + objtagInfoFeedCCILRBINDSCALLMONEYScripInfo.ScripDetail.MaturityDate + "," + objtagInfoFeedCCILRBINDSCALLMONEYScripInfo.ScripDetail.LastUpdateTime + "," + objtagInfoFeedCCILRBINDSCALLMONEYScripInfo.ScripDetail.CreationTime + ")";

                    if (objtagInfoFeedCCILRBINDSCALLMONEYScripInfo.InfoFeedMsgHeader.InstrumentType == (int)CCIL_INSTRUMENT_TYPES.CCIL_RBI_NDS_CALL_MONEY)
                    {
                        // No column list is given, so the values must follow the table's column
                        // order: fixed 24, 0, the call money type, 0, the message timestamp, a
                        // single-space string and 0, then the record fields.
                        m_strQueryString = "insert into CCILRBINDSCALLMONEYScripMaster values(" + 24 + "," + 0 + "," + (int)CCIL_INSTRUMENT_TYPES.CCIL_RBI_NDS_CALL_MONEY + "," + 0 + "," + objtagInfoFeedCCILRBINDSCALLMONEYScripInfo.InfoFeedMsgHeader.MsgTimeStamp + ",' '," + 0 + "," + strInfoToBeInserted;
                    }

                    m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                    if (m_objDataReader != null)
                    {
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                    }
                }

                // Frees the unmanaged copy for records that were written to the table; skipped
                // records freed theirs before continuing.
                Marshal.FreeCoTaskMem(i);
            }

            // The file stream is closed only after the last full record has been read.
            objFileStream.Close();

            return 0;
        }
    }

}
