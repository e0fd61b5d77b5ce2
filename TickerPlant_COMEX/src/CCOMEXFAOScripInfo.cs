/*
 * Loads COMEX scrip master data from a file of fixed-size binary records into the COMEXScripMaster
 * table, then answers lookups against that table for symbol search, quick watch, expiry lists,
 * strike lists and contract selection. The update path checks the file with
 * CheckFileSizeIntegrity, replaces each record's row with a delete followed by an insert, and
 * keeps the lowest and highest LastUpdateTime it saw for GetTempMinLastUpdateTime and
 * GetTempMaxLastUpdateTime. Every lookup builds an SQL string, runs it through the shared
 * CDataLayer and reads the returned OleDbDataReader field to the end. Results go into
 * caller-supplied objects, lists or tables, into the shared CCommonFunctions symbol tree, or into
 * a per-instance cache that only the FTCode and exchange-symbol lookup uses.
 */
using System;                           // For <Buffer> class.
using System.Collections;               // For <Hashtable> class.
using System.Runtime.InteropServices;   // For <Marshal> class.
using System.IO;                        // For <File & Directory> class.
using System.Text;
using TickerPlant_Common;
using System.Collections.Generic;
using System.Data.OleDb;
namespace TickerPlant_COMEX
{

    public class CCOMEXFAOScripInfo
    {//Class Starts 
        #region Local Variable 
        /// <summary>
        /// Shared by all query methods. Each method stores its own query's reader here, reads it in
        /// a loop and closes and disposes it before returning, so no reader is meant to stay open
        /// between calls.
        /// </summary>
        OleDbDataReader m_objDataReader;
        /// <summary>
        /// Cache for GetCOMEXFAOScripInfo(int, byte[], ref ...), keyed by the string from
        /// CreateKey. Entries are only added, never removed, so a row changed later in the database
        /// is not seen again for a key that is already cached.
        /// </summary>
        private Hashtable m_objScripInfoHashtable = new Hashtable();
        /// <summary>
        /// Holds the last SQL text built by whichever method ran most recently. Each method sets it
        /// before calling ExecuteQuery.
        /// </summary>
        private string m_strQueryString = "";
        /// <summary>
        /// Every query in this class goes through ExecuteQuery on this shared data layer. Its
        /// result is cast to OleDbDataReader and checked for null before it is read.
        /// </summary>
        CDataLayer m_objDataLayer = CDataLayer.DataLayer;
        
        /// <summary>
        /// Highest LastUpdateTime among the records of the last file passed to
        /// UpdateScripMasterIncrementalFileInfo. It is reset to 0 at the start of each call, so it
        /// stays 0 if the file had no records.
        /// </summary>
        private int m_nMaxTempLastUpdatetime;
        /// <summary>
        /// Lowest LastUpdateTime among the records of the last processed file. It is seeded by the
        /// first record and also stays 0 for an empty file.
        /// </summary>
        private int m_nMinTempLastUpdatetime;
        
        #endregion

        /// <summary>
        /// Cleanup Objects.
        /// </summary>
        public short Cleanup()
        {
            // Releases nothing and always reports success with 0.
            return 0;
        }

        /// <summary>
        /// Returns the largest nLstUpdTim stored in COMEXScripMaster. It returns 0 when the table
        /// is empty, because MAX then yields NULL, or when ExecuteQuery gives no reader.
        /// </summary>
        public int GetMaxLastUpdateTime()
        {
            int nMaxLastUpdateTime = 0;
            // An aggregate query returns a single row named maxtime, which the loop below reads.
            m_strQueryString = "select max(Nlstupdtim) as maxtime from COMEXScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // The IsDBNull test keeps the default 0 for an empty table. Calling GetInt32
                    // on a NULL value would throw instead.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        nMaxLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                }
                // The reader is closed and disposed inside the null check, so nothing is done when
                // the query produced no reader.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return nMaxLastUpdateTime;
        }//Function Ends.

        /// <summary>
        /// Mirror of GetMaxLastUpdateTime using MIN. It returns 0 for an empty table or a missing
        /// reader, so a caller cannot tell "no rows" from a stored value of 0.
        /// </summary>
        public int GetMinLastUpdateTime()
        {
            int nMinLastUpdateTime = 0;
            m_strQueryString = "select min(nLstUpdTim) as mintime from COMEXScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // MIN over no rows is NULL, which this check turns into the default 0.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
                        nMinLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return nMinLastUpdateTime;
        }//Function Ends.

        /// <summary>
        /// Reports the maximum LastUpdateTime collected by the most recent
        /// UpdateScripMasterIncrementalFileInfo call, not a database value. Call it after that
        /// update.
        /// </summary>
        public int GetTempMaxLastUpdateTime()
        {
            return m_nMaxTempLastUpdatetime;
        }//Function Ends.

        /// <summary>
        /// Counterpart of GetTempMaxLastUpdateTime for the minimum collected during the last file
        /// update.
        /// </summary>
        public int GetTempMinLastUpdateTime()
        {
            return m_nMinTempLastUpdatetime;
        }//Function Ends.

        /// <summary>
        /// <para>To Update Script Master Info.</para>
        /// </summary>
        /// <param name="f_strFileName"></param>
        public short UpdateScripMasterIncrementalFileInfo(string f_strFileName)
        {//Function Starts. 
            // Reads the named file as back-to-back tagInfoFeedCOMEXScripInfo records and, for each
            // record, replaces the row with the same FTCode and exchange symbol in
            // COMEXScripMaster. It also tracks the range of LastUpdateTime values. Run
            // CheckFileSizeIntegrity on the file length first, because the loop reads fixed-size
            // chunks. The method always returns 0 when it completes.
            string strTableName = "COMEXScripMaster";
            // Resetting both trackers here makes the temp getters describe only this file. The min
            // tracker relies on 0 meaning "not yet seeded".
            m_nMaxTempLastUpdatetime = 0;
            m_nMinTempLastUpdatetime = 0;
            m_strQueryString = "";
            #region Verifying File.
            // A relative folder name, so the file is looked up under the process's current working
            // directory. The folder is created if it is missing.
            string strFilePath = "MarketViewTerminalMasters";
            if (strFilePath != null && !Directory.Exists(strFilePath))
                Directory.CreateDirectory(strFilePath);

            // Makes sure a separator sits between the folder and the file name before they are
            // joined.
            if (!strFilePath.EndsWith(@"\"))
                strFilePath += @"\";

            string strCompleteFileName = strFilePath + f_strFileName;

            FileStream FS;
            // A missing file is created empty so that the read-only open below does not fail. The
            // loop then reads nothing and the method returns 0 with both trackers left at 0.
            if (!File.Exists(strCompleteFileName))
            {
                FS = new FileStream(strCompleteFileName, FileMode.CreateNew);
                FS.Close();
            }

            FS = new FileStream(strCompleteFileName, FileMode.Open, FileAccess.Read);

            // Size of one record as laid out by the marshaller. Each read pulls exactly this many
            // bytes, and CheckFileSizeIntegrity uses the same size.
            int nMsgStructLength = Marshal.SizeOf(typeof(tagInfoFeedCOMEXScripInfo));

            byte[] btStructArr = new byte[nMsgStructLength];
            #endregion
            // Read returns the number of bytes read, and 0 at end of file, which ends the loop.
            // Each pass handles one record's worth of bytes.
            while (FS.Read(btStructArr, 0, btStructArr.Length) > 0)
            {
                tagInfoFeedCOMEXScripInfo stInfoFeedCOMEXScripinfo;

                #region Information_Feed_Struct
                // The record bytes are copied into unmanaged memory so that PtrToStructure can lay
                // them out according to the struct's marshalling attributes.
                IntPtr ptrData = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(tagInfoFeedCOMEXScripInfo)));
                Marshal.Copy(btStructArr, 0, ptrData, Marshal.SizeOf(typeof(tagInfoFeedCOMEXScripInfo)));//Managed byte[] is copied to an unmanaged memory block.
                Object oConvert;
                oConvert = Marshal.PtrToStructure(ptrData, typeof(tagInfoFeedCOMEXScripInfo));//unmanaged structure that is bound to a managed object.
                stInfoFeedCOMEXScripinfo = (tagInfoFeedCOMEXScripInfo)oConvert;
                // DestroyStructure frees only memory referenced from inside the marshalled
                // structure. The block itself is freed with FreeCoTaskMem at the end of the pass,
                // after the two queries have run.
                Marshal.DestroyStructure(ptrData, typeof(tagInfoFeedCOMEXScripInfo));//Frees all substructures that are pointed to by the specifed structure.
                #endregion

                // The first record seeds the minimum. A record whose time is 0 leaves the tracker
                // at 0, so the next record seeds it instead.
                if (m_nMinTempLastUpdatetime == 0)
                    m_nMinTempLastUpdatetime = (int)stInfoFeedCOMEXScripinfo.ScripDetail.LastUpdateTime;

                // Example: times 500, 300, 800 give min 500 and max 500 after the first record,
                // min 300 after the second, and max 800 after the third. The file's range is
                // therefore 300 to 800.
                if (stInfoFeedCOMEXScripinfo.ScripDetail.LastUpdateTime > m_nMaxTempLastUpdatetime)
                    m_nMaxTempLastUpdatetime = (int)stInfoFeedCOMEXScripinfo.ScripDetail.LastUpdateTime;

                if (stInfoFeedCOMEXScripinfo.ScripDetail.LastUpdateTime < m_nMinTempLastUpdatetime)
                    m_nMinTempLastUpdatetime = (int)stInfoFeedCOMEXScripinfo.ScripDetail.LastUpdateTime;

                // Removing any existing row with this FTCode and exchange symbol before the insert
                // makes the pair act as a replace. If a scrip appears twice in one file, the row
                // that remains carries the later record's values.
                m_strQueryString = "delete from  " + strTableName + "  where nFTCode = " + stInfoFeedCOMEXScripinfo.ScripDetail.FTCode + " and sExchSymbl = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(stInfoFeedCOMEXScripinfo.ScripDetail.ExchangeSymbol) + "'";
                // ExecuteQuery is also used for statements that return no rows. Any reader it
                // returns is closed at once so the next statement can run.
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }

                // The insert lists no columns, so the values must follow the table's column order
                // exactly, starting with the literal 1. SettlementPrice, RealtimeProcessFlag and
                // that leading column are written here, but none of the select lists in this class
                // read them back.
                m_strQueryString = "insert into " + strTableName + " values(" + 1 + "," +
                                                       stInfoFeedCOMEXScripinfo.ScripDetail.FTCode + ",'" +
                                                       CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(stInfoFeedCOMEXScripinfo.ScripDetail.Symbol) + "','" +
                                                       CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(stInfoFeedCOMEXScripinfo.ScripDetail.ExchangeSymbol) + "'," +
                                                       stInfoFeedCOMEXScripinfo.ScripDetail.SettleDateLast + "," +
                                                       stInfoFeedCOMEXScripinfo.ScripDetail.ExpiryDate + ",'" +
                                                       CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(stInfoFeedCOMEXScripinfo.ScripDetail.OptionType) + "'," +
                                                       stInfoFeedCOMEXScripinfo.ScripDetail.StrikePrice + "," +
                                                       stInfoFeedCOMEXScripinfo.ScripDetail.CurrencyCode + ", " +
                                                       stInfoFeedCOMEXScripinfo.ScripDetail.SettlementPrice + ", " +
                                                       stInfoFeedCOMEXScripinfo.ScripDetail.LastUpdateTime + "," +
                                                       stInfoFeedCOMEXScripinfo.ScripDetail.StrikePriceMultiplier + ", " +
                                                       stInfoFeedCOMEXScripinfo.ScripDetail.SessionIndicator + "," +
                                                       stInfoFeedCOMEXScripinfo.ScripDetail.RealtimeProcessFlag + ", " +
                                                       stInfoFeedCOMEXScripinfo.ScripDetail.FirstDeliveryDate + "," +
                                                       stInfoFeedCOMEXScripinfo.ScripDetail.LastDeliveryDate + ", " +
                                                       stInfoFeedCOMEXScripinfo.ScripDetail.TPPrecision + "," +
                                                       stInfoFeedCOMEXScripinfo.ScripDetail.IsBenchMarkContract + ")";

                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }

                // Frees the unmanaged copy made for this record. Each pass allocates a new block,
                // so each pass must free its own.
                Marshal.FreeCoTaskMem(ptrData);
            }

            FS.Close();

            return 0;
        }//To Update Info.

        /// <summary>
        /// To Initialize Symbol Search entries from the Scrip Master.
        /// </summary>
        /// <param name="f_strFileName"></param>
        public short InitializeFAOScripMasterFileInfoForSymbolSearch(string f_strFileName)
        {//Function Starts.
            #region Verify File
            // Builds symbol-search entries in CCommonFunctions.m_objSymbolDescrAllCommodity from
            // the database rows whose exchange symbol starts with "F". The file name is used only
            // for the existence check; the data itself comes from COMEXScripMaster. It returns -1
            // when the file is missing and 0 otherwise, including when the query returns no
            // reader.
            if (-1 == CCommonFunctions.CheckFileExists(f_strFileName))
            {
                CErrorLog.WriteLog("COMEXScripInfo.cs", " InitializeFAOScripMasterFileInfoForSymbolSearch()",
                                                    "File does not exists." , (short)ENUM_LOG_TYPE.ENUM_LOG_TYPE_EXCEPTION);
                return -1;
            }
            #endregion

            CTickerPlantCOMEXScripInfo objTickerPlantCOMEXScripInfo;
            string strExchangeSymbol = "";
            string strSessionIndicator = "";
            string strAddSymbol = "";
            string strAddNearSymbol = "";
            string strShortExpiryMonth = ""; 

            // Only rows whose sExchSymbl starts with "F" are indexed. The FUTURE-to-"F" mapping
            // used by the other lookups in this class treats those as futures.
            string strQuery = "select nFTCode, sSymbol,sExchSymbl,nSetDatLst, nExpryDate,nStrkPrice, " +
                                "sOptType,nCurrCode,nLstUpdTim,nStrPrcMul, nSesnIndi, nFstDelDat,nLstDelDat," +
                                "nTPPrecisn,nIsBenCont from COMEXScripMaster where sExchSymbl"
                                + " like '" + "F" + "%'";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(strQuery);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // A fresh object per row means the byte fields start empty. BlockCopy writes
                    // only as many bytes as the new value has, so a reused object could keep tail
                    // bytes from an earlier, longer value.
                    objTickerPlantCOMEXScripInfo = new CTickerPlantCOMEXScripInfo();

                    objTickerPlantCOMEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 5;
                    objTickerPlantCOMEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    // The copy length is the trimmed string's length, which equals its ASCII byte
                    // count. A value longer than the destination array makes Buffer.BlockCopy
                    // throw ArgumentException and stops the whole load.
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol"))).ToString().Trim()), 0, objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btSymbol, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol"))).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExchSymbl"))).ToString().Trim()), 0, objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExchSymbl"))).ToString().Trim().Length);
                    objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nSettleDateLast = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDatLst"));
                    objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
                    objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrice"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType"))).ToString().Trim()), 0, objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btOptionType, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType"))).ToString().Trim().Length);
                    objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nCurrencyCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCurrCode"));
                    objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                    objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nStrikePriceMultiplier = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nStrPrcMul"));
                    // Convert.ToInt16 throws OverflowException if the stored integer is outside
                    // the short range. The same applies to the precision and benchmark columns
                    // below.
                    objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nSessionIndicator = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSesnIndi")));
                    objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nFirstDeliveryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFstDelDat"));
                    objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nLastDeliveryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstDelDat"));
                    objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nTPPrecision = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPPrecisn")));
                    objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nIsBenchMarkContract = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIsBenCont")));

                    #region Create Key
                    string strKeyFTCode = "";
                    // Builds the key "5|1|<FTCode>|<exchange symbol>". For example, FTCode 42 with
                    // exchange symbol FXY gives "5|1|42|FXY". This key becomes the start of every
                    // value stored in the symbol tree for this row.
                    if (-1 == CreateKey(5, 1,
                                        objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nFTCode,
                                        objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol, 
                                        ref strKeyFTCode))
                    {
                        CErrorLog.WriteLog("COMEXScripInfo.cs", " InitializeFAOScripMasterFileInfoForSymbolSearch()",
                                                            "CreateKey() Failed.", (short)ENUM_LOG_TYPE.ENUM_LOG_TYPE_EXCEPTION);
                        return -1;
                    }
                    #endregion

                    // The status starts at 1, and CheckForExpiry for segment 5 may change it based
                    // on the expiry date. Only rows still at 1 get symbol-search entries.
                    short f_nStatus = 1;
                    int nCloseDate = -1;
                    CCommonFunctions.CheckForExpiry(5, objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nExpiryDate, ref f_nStatus);
                    if (f_nStatus == 1)
                    {  //Add SymbolSearch to SortedList for Symbol.
                        // Takes the text after the first ':' and turns backslashes into spaces. If
                        // there is no ':', IndexOf gives -1, so Substring(0) keeps the whole
                        // string. Example: F:AB12\CD becomes "AB12 CD".
                        strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol);
                        strExchangeSymbol = strExchangeSymbol.Substring((strExchangeSymbol.IndexOf(':') + 1));
                        strExchangeSymbol = strExchangeSymbol.Replace("\\", " ");
                        strShortExpiryMonth = "";
                        strSessionIndicator = "";

                        // The first two characters serve as the prefix for the NEAR/NEXT/FAR
                        // names. A symbol of two characters or fewer leaves the prefix empty,
                        // giving names such as " NEAR.COMEX".
                        if (strExchangeSymbol.Length > 2)
                            strShortExpiryMonth = strExchangeSymbol.Substring(0, 2);

                        // Session indicator 1 maps to "RTH" and 2 maps to "ETH". Any other value
                        // leaves the string empty, the switch below matches no case, and the row
                        // adds nothing.
                        if (objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nSessionIndicator == 1)
                            strSessionIndicator = "RTH";
                        else if (objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nSessionIndicator == 2)
                            strSessionIndicator = "ETH";

                        // Entries are added only when the cleaned symbol is non-empty and the
                        // shared symbol tree exists. Otherwise the row is skipped without any log
                        // entry.
                        if ((strExchangeSymbol != null && strExchangeSymbol != "") && CCommonFunctions.m_objSymbolDescrAllCommodity != null)
                        {
                            switch (strSessionIndicator)
                            {
                                case "ETH":
                                    #region For Near By Symbols

                                    #region For ExchangeSymbol + Exchange
                                    // ETH rows are indexed under the bare symbol plus ".COMEX",
                                    // upper-cased so lookups can ignore case. The stored value is
                                    // the key plus "@@1", e.g. "5|1|42|FXY@@1".
                                    strAddSymbol = strExchangeSymbol + ".COMEX";
                                    CCommonFunctions.m_objSymbolDescrAllCommodity.AddOrUpdateNode(strAddSymbol.ToUpper(), strKeyFTCode + "@@" + 1); //For Case In-Sensitive
                                    #endregion 

                                    #endregion

                                    #region For NEAR NEXT and FAR EXPIRY MONTH ONLY.
                                    // The extra NEAR/NEXT/FAR names are added only for benchmark
                                    // contracts, meaning m_nIsBenchMarkContract is 1, whose
                                    // exchange symbol starts with "F".
                                    if (CCommonFunctions.RemoveTrailingNullChar(objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol).StartsWith("F") && objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nIsBenchMarkContract == 1)
                                    {
                                        #region For ExpiryMonth + "NEAR" + Exchange 
                                        strAddNearSymbol = strShortExpiryMonth + " NEAR.COMEX";
                                        // The expression is evaluated left to right as string
                                        // concatenation, so the value ends in "@@1:1". NEXT and
                                        // FAR below end in "@@1:2" and "@@1:3". Example: "AB
                                        // NEAR.COMEX" maps to "5|1|42|FXY@@1:1".
                                        CCommonFunctions.m_objSymbolDescrAllCommodity.AddOrUpdateNode(strAddNearSymbol.ToUpper(), strKeyFTCode + "@@" + 1+':'+1);

                                        strAddNearSymbol = strShortExpiryMonth + " NEXT.COMEX";
                                        CCommonFunctions.m_objSymbolDescrAllCommodity.AddOrUpdateNode(strAddNearSymbol.ToUpper(), strKeyFTCode + "@@" + 1+':'+2);

                                        strAddNearSymbol = strShortExpiryMonth + " FAR.COMEX";
                                        // Several benchmark rows can share the same two-character
                                        // prefix and so produce the same name. Which key that name
                                        // ends up holding depends on AddOrUpdateNode and on the
                                        // order the rows are read.
                                        CCommonFunctions.m_objSymbolDescrAllCommodity.AddOrUpdateNode(strAddNearSymbol.ToUpper(), strKeyFTCode + "@@" + 1 + ':' + 3);
                                        #endregion
                                    }
                                    #endregion
                                    
                                    break;
                                case "RTH":
                                    #region For Near By Symbols

                                    #region For ExchangeSymbol + RTH + Exchange
                                    // RTH rows are indexed with the session text in the name, e.g.
                                    // "AB12 CD RTH.COMEX". This keeps them apart from the ETH
                                    // entry for the same symbol.
                                    strAddSymbol = strExchangeSymbol + " " + strSessionIndicator + ".COMEX";
                                    CCommonFunctions.m_objSymbolDescrAllCommodity.AddOrUpdateNode(strAddSymbol.ToUpper(), strKeyFTCode + "@@" + 1);
                                    #endregion

                                    #endregion

                                    #region For NEAR NEXT and FAR EXPIRY MONTH ONLY.
                                    if (CCommonFunctions.RemoveTrailingNullChar(objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol).StartsWith("F") && objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nIsBenchMarkContract == 1)
                                    {
                                        #region For ExpiryMonth + RTH + "NEAR" + Exchange 
                                        // Same NEAR/NEXT/FAR scheme as the ETH branch, with "RTH"
                                        // between the prefix and the word, e.g. "AB RTH
                                        // NEAR.COMEX".
                                        strAddNearSymbol = strShortExpiryMonth + " " + strSessionIndicator + " NEAR.COMEX";
                                        CCommonFunctions.m_objSymbolDescrAllCommodity.AddOrUpdateNode(strAddNearSymbol.ToUpper(), strKeyFTCode + "@@" + 1+':'+1);

                                        strAddNearSymbol = strShortExpiryMonth + " " + strSessionIndicator + " NEXT.COMEX";
                                        CCommonFunctions.m_objSymbolDescrAllCommodity.AddOrUpdateNode(strAddNearSymbol.ToUpper(), strKeyFTCode + "@@" + 1+':'+2);

                                        strAddNearSymbol = strShortExpiryMonth + " " + strSessionIndicator + " FAR.COMEX";
                                        CCommonFunctions.m_objSymbolDescrAllCommodity.AddOrUpdateNode(strAddNearSymbol.ToUpper(), strKeyFTCode + "@@" + 1 + ':' + 3);
                                        #endregion
                                    }
                                    #endregion
                                    break;
                            }
                        }
                    }
                }
                 
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }    
            return 0;
        }//Function Ends.

        /// <summary>
        /// Builds the cache and search key "segment|instrument|FTCode|exchange symbol", with the
        /// byte array converted through RemoveTrailingNullChar. It always returns 0.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btExchangeSymbol, ref string f_strCOMEXFAOScripKey)
        {//Function Starts.
            f_strCOMEXFAOScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btExchangeSymbol);
            return 0;
        }//Function Ends.
        /// <summary>
        /// Three-part form of the key without the exchange symbol. For example, 5, 1 and 42 give
        /// "5|1|42".
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strCOMEXFAOScripKey)
        {//Function Starts.
            f_strCOMEXFAOScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() ;
            return 0;
        }//Function Ends.
        
        /// <summary>
        /// Looks up one scrip by FTCode and exchange symbol, using the instance cache first and
        /// COMEXScripMaster otherwise. It returns 0 when found and -1 when not found or when the
        /// FTCode is 0. On a cache miss, the caller's object is filled in place and stored in the
        /// cache under the key, so it must be a usable instance.
        /// </summary>
        public short GetCOMEXFAOScripInfo(int f_nFTCode,byte[] f_btExchangeSymbol, ref CTickerPlantCOMEXScripInfo f_objTickerPlantCOMEXScripInfo)
        {//Function Starts.
            short nstatus = 0;
            string strCOMEXFAOScripKey = "";

            // FTCode 0 is rejected before any key is built or query run, and the rejection is
            // logged as an exception.
            if (f_nFTCode == 0)
            {
                CErrorLog.WriteLog("COMEXScripInfo.cs", " GetCOMEXFAOScripInfo()",
                                                    "FTCode Zero Found() .", (short)ENUM_LOG_TYPE.ENUM_LOG_TYPE_EXCEPTION);
                return -1;
            }

            if (-1 == CreateKey(5, 1,
                                f_nFTCode, f_btExchangeSymbol,
                                ref strCOMEXFAOScripKey))
            {
                CErrorLog.WriteLog("COMEXScripInfo.cs", " GetCOMEXFAOScripInfo()",
                                                    "CreateKey() Failed.", (short)ENUM_LOG_TYPE.ENUM_LOG_TYPE_EXCEPTION);
                return -1;
            }

            // On a hit, the ref argument is replaced with the cached entry, and nothing is read
            // from the database.
            if (m_objScripInfoHashtable.Contains(strCOMEXFAOScripKey))
            {//If Ftcode to ScripInfo conversion Already Exists in <Hashtable>.
                nstatus = 1;
                f_objTickerPlantCOMEXScripInfo = (CTickerPlantCOMEXScripInfo)m_objScripInfoHashtable[strCOMEXFAOScripKey];
            }
            else
            {
                // An exact match on both columns. The exchange symbol passes through
                // RemoveTrailingNullCharAndHandleSingleQoute before it is placed inside the quoted
                // literal.
                m_strQueryString = "select nFTCode, sSymbol,sExchSymbl,nSetDatLst, nExpryDate,nStrkPrice, " +
                    "sOptType,nCurrCode,nLstUpdTim,nStrPrcMul, nSesnIndi, nFstDelDat,nLstDelDat,nTPPrecisn," +
                    "nIsBenCont    from COMEXScripMaster where nFTCode = " + f_nFTCode + " and sExchSymbl = '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btExchangeSymbol) + "'";

                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

                if (m_objDataReader != null)
                {
                    // If several rows match, each overwrites the same object, and the key is added
                    // only on the first pass. Having any row at all sets the status to found.
                    while (m_objDataReader.Read())
                    {
                        f_objTickerPlantCOMEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 5;
                        f_objTickerPlantCOMEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                        f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol"))).ToString().Trim()), 0, f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btSymbol, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol"))).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExchSymbl"))).ToString().Trim()), 0, f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExchSymbl"))).ToString().Trim().Length);
                        f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nSettleDateLast = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDatLst"));
                        f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
                        f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrice"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType"))).ToString().Trim()), 0, f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btOptionType, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType"))).ToString().Trim().Length);
                        f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nCurrencyCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCurrCode"));
                        f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                        f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nStrikePriceMultiplier = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nStrPrcMul"));
                        f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nSessionIndicator = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSesnIndi")));
                        f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nFirstDeliveryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFstDelDat"));
                        f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nLastDeliveryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstDelDat"));
                        f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nTPPrecision = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPPrecisn")));
                        f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nIsBenchMarkContract = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIsBenCont")));
                        nstatus = 1;

                        if (!m_objScripInfoHashtable.Contains(strCOMEXFAOScripKey))
                            m_objScripInfoHashtable.Add(strCOMEXFAOScripKey, f_objTickerPlantCOMEXScripInfo);
                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }

            // Turns the found flag into the class's return convention: 0 for success, -1 for not
            // found.
            if (nstatus == 1)
                return 0;
            else
                return -1;

        }//Function Ends.

        /// <summary>
        /// Finds every contract matching a portfolio entry's code symbol, instrument, expiry,
        /// strike, option type and session. It appends one new scrip object per row to the caller's
        /// linked list, and earlier list contents are kept. It returns 0 even when nothing matches.
        /// </summary>
        public short GetCOMEXFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListCOMEXFAOScripMaster)
        {//Function Starts.
            string strCodeSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            string strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btOptionType);
            // An empty option type becomes "XX", the value every lookup in this class uses when no
            // option type is given.
            if (strOptionType == "")
                strOptionType = "XX";
            int nFTCode = f_objTickerPlantPortFolioInfo.m_nFTCode;
            double dStrikePrice = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            dStrikePrice.ToString("0.0000");
            int nExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            string strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btInstrument);
            // Only "FUTURE" and "OPTION" are understood, and they map to the leading letter of
            // sExchSymbl. Any other instrument returns 0 at once and adds nothing, so 0 does not
            // mean "found".
            if (strInstrument.Equals("FUTURE"))
                strInstrument = "F";
            else if (strInstrument.Equals("OPTION"))
                strInstrument = "O";
            else
                return 0;

            int nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;

            // An expiry or strike of 0 acts as a wildcard. With expiry 0 the clause becomes
            // "(nExpryDate = 0 or 0 = 0)", which is true for every row. Symbol and exchange symbol
            // are matched as prefixes with LIKE.
            m_strQueryString = "select nFTCode, sSymbol,sExchSymbl,nSetDatLst, nExpryDate,nStrkPrice, " +
                "sOptType,nCurrCode,nLstUpdTim,nStrPrcMul, nSesnIndi, nFstDelDat,nLstDelDat,nTPPrecisn,nIsBenCont  " +
                "from COMEXScripMaster where sExchSymbl like '" + strInstrument + "%' and sSymbol like '" + strCodeSymbol + "%'" +
                " and (nExpryDate  = " + nExpiryDate + " or " + nExpiryDate + " = 0 )" +
                "and (nStrkPrice = " + dStrikePrice + " or " + dStrikePrice + " =0) " +
                "and sOptType = '" + strOptionType + "'" +
                " and nSesnIndi = " + nSessionIndicator;

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    CTickerPlantCOMEXScripInfo f_objTickerPlantCOMEXScripInfo = new CTickerPlantCOMEXScripInfo();
                    f_objTickerPlantCOMEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 5;
                    f_objTickerPlantCOMEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol"))).ToString().Trim()), 0, f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btSymbol, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol"))).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExchSymbl"))).ToString().Trim()), 0, f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExchSymbl"))).ToString().Trim().Length);
                    f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nSettleDateLast = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDatLst"));
                    f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
                    f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrice"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType"))).ToString().Trim()), 0, f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btOptionType, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType"))).ToString().Trim().Length);
                    f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nCurrencyCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCurrCode"));
                    f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                    f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nStrikePriceMultiplier = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nStrPrcMul"));
                    f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nSessionIndicator = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSesnIndi")));
                    f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nFirstDeliveryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFstDelDat"));
                    f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nLastDeliveryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstDelDat"));
                    f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nTPPrecision = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPPrecisn")));
                    f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nIsBenchMarkContract = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIsBenCont")));

                    // Each row gets its own object because the list keeps a reference to every
                    // node added.
                    f_objLinkListCOMEXFAOScripMaster.AddNode(f_objTickerPlantCOMEXScripInfo);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }//Function Ends.

        /// <summary>
        /// Collects distinct display names "&lt;sSymbol&gt; &lt;expiry part&gt;" for all contracts
        /// of one instrument, session and option type. Names are appended to the caller's list,
        /// duplicates already present are skipped, and the list is not cleared first.
        /// </summary>
        public short GetCOMEXFAOSymbol(string f_strInstrument, string f_strOptionType, int f_nSessionIndicator, ref ArrayList f_strArrayListSymbol)
        {//Function Starts.
            // Single quotes are doubled for the SQL literal. A null option type stays null, skips
            // the "XX" substitution, and concatenates as an empty literal, so the query then asks
            // for sOptType = ''.
            string strQuery1 = (f_strOptionType == null) ? null : f_strOptionType.Replace("'", "''");
            if (strQuery1 == "N/A" || strQuery1 == "")
                strQuery1 = "XX";

            string strInstrument = "";
            // A null instrument throws NullReferenceException here. Values other than FUTURE and
            // OPTION return 0 with nothing added.
            if (f_strInstrument.Equals("FUTURE"))
                strInstrument = "F";
            else if (f_strInstrument.Equals("OPTION"))
                strInstrument = "O";
            else
                return 0;

            m_strQueryString = "select nFTCode, sSymbol,sExchSymbl,nSetDatLst, nExpryDate,nStrkPrice, " +
            "sOptType,nCurrCode,nLstUpdTim,nStrPrcMul, nSesnIndi, nFstDelDat,nLstDelDat,nTPPrecisn,nIsBenCont  " +
            "from COMEXScripMaster where sExchSymbl like '" + strInstrument + "%'" +
            " and nSesnIndi = " + f_nSessionIndicator +
            " and sOptType = '" + strQuery1 + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {

                while (m_objDataReader.Read())
                {
                    string strSymbol;
                    string strExchSymbol;
                    string strExpiryMonth;
                    int nIndex;

                    strSymbol = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol"))).ToString().Trim();
                    strExchSymbol = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExchSymbl"))).ToString().Trim();
                    // The expiry part is the text after the last ':', cut at the first backslash
                    // if there is one. Example: F:AB12\CD gives "AB12", so sSymbol XYZ yields "XYZ
                    // AB12".
                    strExpiryMonth = strExchSymbol.Substring(strExchSymbol.LastIndexOf(':') + 1);
                    nIndex = strExpiryMonth.IndexOf(@"\");
                    if (nIndex != -1)
                        strExpiryMonth = strExpiryMonth.Replace(@"\", " ").Substring(0, nIndex);

                    strSymbol = strSymbol + " " + strExpiryMonth;
                    // ArrayList.Contains compares strings by value, so rows that differ only after
                    // the backslash, such as by session or strike, give the same name and are
                    // added once.
                    if (!f_strArrayListSymbol.Contains(strSymbol))
                    {
                        f_strArrayListSymbol.Add(strSymbol);

                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }



            return 0;
        }//Function Ends.

        /// <summary>
        /// GetCOMEXFAOSymbolAndDetails
        /// </summary>
        public short GetCOMEXFAOSymbolAndDetails(string f_strInstrument, string f_strOptionType, int f_nSessionIndicator, ref Hashtable f_objSymbolFTCodeExchSymbolHashTable)
        {//Function Starts.

            // Same selection and display-name rule as GetCOMEXFAOSymbol, but fills a Hashtable
            // that maps each name to "<FTCode>|<exchange symbol up to and including its last
            // backslash>". The first row for a name wins, and existing entries are never
            // overwritten.
            string strQuery1 = (f_strOptionType == null) ? null : f_strOptionType.Replace("'", "''");
            if (strQuery1 == "N/A" || strQuery1 == "")
                strQuery1 = "XX";

            string strInstrument = "";
            if (f_strInstrument.Equals("FUTURE"))
                strInstrument = "F";
            else if (f_strInstrument.Equals("OPTION"))
                strInstrument = "O";
            else
                return 0;

            m_strQueryString = "select nFTCode, sSymbol,sExchSymbl,nSetDatLst, nExpryDate,nStrkPrice, " +
            "sOptType,nCurrCode,nLstUpdTim,nStrPrcMul, nSesnIndi, nFstDelDat,nLstDelDat,nTPPrecisn,nIsBenCont  " +
            "from COMEXScripMaster where sExchSymbl like '" + strInstrument + "%'" +
            " and nSesnIndi = " + f_nSessionIndicator +
            " and sOptType = '" + strQuery1 + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {

                while (m_objDataReader.Read())
                {
                    int nFTCode;
                    string strSymbol;
                    string strExchSymbol;
                    string strExpiryMonth;
                    int nIndex;
                    string strValue;

                    nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    strSymbol = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol"))).ToString().Trim();
                    strExchSymbol = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExchSymbl"))).ToString().Trim();
                    strExpiryMonth = strExchSymbol.Substring(strExchSymbol.LastIndexOf(':') + 1);
                    nIndex = strExpiryMonth.IndexOf(@"\");
                    if (nIndex != -1)
                        strExpiryMonth = strExpiryMonth.Replace(@"\", " ").Substring(0, nIndex);
                    strSymbol = strSymbol + " " + strExpiryMonth;

                    // Remove keeps everything up to the last backslash. Example: FTCode 42 with
                    // F:AB12\CD gives "42|F:AB12\". Without a backslash, LastIndexOf returns -1,
                    // Remove(0) leaves nothing, and the value is "42|".
                    strValue = nFTCode.ToString() + '|' + strExchSymbol.Remove(strExchSymbol.LastIndexOf(@"\") + 1);

                    if (!f_objSymbolFTCodeExchSymbolHashTable.Contains(strSymbol))
                    {
                        f_objSymbolFTCodeExchSymbolHashTable.Add(strSymbol, strValue);

                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }//Function Ends.

        /// <summary>
        /// Writes the nExpryDate of the row with this FTCode and exchange symbol into the ref
        /// argument. If several rows match, the last one read wins. If none match, the argument
        /// keeps its incoming value. It always returns 0, so callers must judge success from the
        /// value itself.
        /// </summary>
        public short GetExpiryDate(int f_nFTCode, byte[] f_btExchangeSymbol, ref int f_nExpiryDate)
        {
            string strExchangeSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btExchangeSymbol);
            m_strQueryString = "select nFTCode, sSymbol,sExchSymbl,nSetDatLst, nExpryDate,nStrkPrice, " +
            "sOptType,nCurrCode,nLstUpdTim,nStrPrcMul, nSesnIndi, nFstDelDat,nLstDelDat,nTPPrecisn,nIsBenCont  " +
            "from COMEXScripMaster where nFTCode = " + f_nFTCode +
            " and sExchSymbl = '" + strExchangeSymbol + "' ";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Fills the caller's scrip object with a contract chosen by display symbol, instrument,
        /// option type, strike, expiry and session. The symbol is expected in the form built by
        /// GetCOMEXFAOSymbol. When several rows match, the last one read is what remains. The
        /// method returns 0 whether or not anything matched.
        /// </summary>
        public short GetCOMEXFAOQuickWatch(string f_strInstrument, string f_strSymbol, string f_strOptionType, string f_strStrikePrice, int f_nExpiryDate, int f_nSessionIndicator, ref CTickerPlantCOMEXScripInfo f_objTickerPlantCOMEXScripInfo)
        {//Function Starts.
            double dStrikePrice = 0;
            string strSymbol = "";
            string strExchSymbol = "";
            string strQuery1 = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            // Splits at the first space. "XYZ AB12" gives the symbol prefix "XYZ" and the
            // exchange-symbol fragment "AB12". Without a space, both stay empty and the LIKE
            // patterns below match every symbol.
            int nIndex = strQuery1.IndexOf(" ");
            if (-1 != nIndex)
            {
                strSymbol = strQuery1.Substring(0, nIndex);
                strExchSymbol = strQuery1.Substring(nIndex).Trim();
            }

            if (f_strStrikePrice.Trim() != "")
                dStrikePrice = System.Convert.ToDouble(f_strStrikePrice);

            string strQuery2 = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
            if (strQuery2 == "N/A" || strQuery2 == "")
                strQuery2 = "XX";

            if (f_strInstrument.Equals("FUTURE"))
                f_strInstrument = "F";
            else if (f_strInstrument.Equals("OPTION"))
                f_strInstrument = "O";
            else
                return 0;


            // The exchange-symbol fragment is matched anywhere inside sExchSymbl, while the
            // instrument letter must be its first character. Expiry and strike of 0 disable their
            // filters as in the other lookups.
            m_strQueryString = "select nFTCode, sSymbol,sExchSymbl,nSetDatLst, nExpryDate,nStrkPrice, " +
            "sOptType,nCurrCode,nLstUpdTim,nStrPrcMul, nSesnIndi, nFstDelDat,nLstDelDat,nTPPrecisn,nIsBenCont  " +
            "from COMEXScripMaster where sExchSymbl like '" + f_strInstrument + "%'" +
            " and sSymbol like '" + strSymbol + "%' and sExchSymbl like '%" + strExchSymbol + "%'" +
            " and (nExpryDate  = " + f_nExpiryDate + " or " + f_nExpiryDate + " = 0 )" +
            "and (nStrkPrice = " + dStrikePrice + " or " + dStrikePrice + " =0)" +
            " and sOptType = '" + strQuery2 + "'" +
            " and nSesnIndi = " + f_nSessionIndicator;
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // The byte fields are cleared before each row is copied in, so a shorter
                    // symbol does not keep trailing bytes from a longer earlier value.
                    Array.Clear(f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btSymbol, 0, f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btSymbol.Length);
                    Array.Clear(f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol, 0, f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol.Length);
                    Array.Clear(f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btOptionType, 0, f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btOptionType.Length);
                    f_objTickerPlantCOMEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 5;
                    f_objTickerPlantCOMEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol"))).ToString().Trim()), 0, f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btSymbol, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol"))).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExchSymbl"))).ToString().Trim()), 0, f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExchSymbl"))).ToString().Trim().Length);
                    f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nSettleDateLast = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDatLst"));
                    f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
                    f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrice"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType"))).ToString().Trim()), 0, f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btOptionType, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType"))).ToString().Trim().Length);
                    f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nCurrencyCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCurrCode"));
                    f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                    f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nStrikePriceMultiplier = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nStrPrcMul"));
                    f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nSessionIndicator = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSesnIndi")));
                    f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nFirstDeliveryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFstDelDat"));
                    f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nLastDeliveryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstDelDat"));
                    f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nTPPrecision = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPPrecisn")));
                    f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nIsBenchMarkContract = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIsBenCont")));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }//Function Ends.

        /// <summary>
        /// Copies every header and detail field of a marshalled feed record into the class form.
        /// Unlike the database readers, it also carries the message header, SettlementPrice and
        /// RealTimeProcessFlag. The fixed counts of 12, 21, 3 and 21 bytes require both source and
        /// destination arrays to be at least that long, or Buffer.BlockCopy throws.
        /// </summary>
        private short ConvertStructToClassInfo(tagInfoFeedCOMEXScripInfo f_stInfoFeedCOMEXScripinfo,
                                                CTickerPlantCOMEXScripInfo f_objTickerPlantCOMEXScripInfo)
        {
            f_objTickerPlantCOMEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedCOMEXScripinfo.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantCOMEXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedCOMEXScripinfo.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantCOMEXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode = f_stInfoFeedCOMEXScripinfo.InfoFeedMsgHeader.MsgCode;
            f_objTickerPlantCOMEXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedCOMEXScripinfo.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantCOMEXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedCOMEXScripinfo.InfoFeedMsgHeader.MsgTimeStamp;
            f_objTickerPlantCOMEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedCOMEXScripinfo.InfoFeedMsgHeader.SegmentId;
            Buffer.BlockCopy(f_stInfoFeedCOMEXScripinfo.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantCOMEXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nCurrencyCode = f_stInfoFeedCOMEXScripinfo.ScripDetail.CurrencyCode;
            f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nExpiryDate = f_stInfoFeedCOMEXScripinfo.ScripDetail.ExpiryDate;
            f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nFTCode = f_stInfoFeedCOMEXScripinfo.ScripDetail.FTCode;
            f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nLastUpdateTime = f_stInfoFeedCOMEXScripinfo.ScripDetail.LastUpdateTime;
            f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nSessionIndicator = f_stInfoFeedCOMEXScripinfo.ScripDetail.SessionIndicator;
            f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nSettleDateLast = f_stInfoFeedCOMEXScripinfo.ScripDetail.SettleDateLast;
            f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nSettlementPrice = f_stInfoFeedCOMEXScripinfo.ScripDetail.SettlementPrice;
            f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nStrikePrice = f_stInfoFeedCOMEXScripinfo.ScripDetail.StrikePrice;
            f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nStrikePriceMultiplier = f_stInfoFeedCOMEXScripinfo.ScripDetail.StrikePriceMultiplier;
            f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nFirstDeliveryDate = f_stInfoFeedCOMEXScripinfo.ScripDetail.FirstDeliveryDate;
            f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nLastDeliveryDate = f_stInfoFeedCOMEXScripinfo.ScripDetail.LastDeliveryDate;
            f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nRealTimeProcessFlag = f_stInfoFeedCOMEXScripinfo.ScripDetail.RealtimeProcessFlag;
            Buffer.BlockCopy(f_stInfoFeedCOMEXScripinfo.ScripDetail.Symbol, 0, f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btSymbol, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedCOMEXScripinfo.ScripDetail.OptionType, 0, f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_stInfoFeedCOMEXScripinfo.ScripDetail.ExchangeSymbol, 0, f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol, 0, 21);
            f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nIsBenchMarkContract = f_stInfoFeedCOMEXScripinfo.ScripDetail.IsBenchMarkContract;
            f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nTPPrecision = f_stInfoFeedCOMEXScripinfo.ScripDetail.TPPrecision;
          
            return 0;
        }

        /// <summary>
        /// Collects the distinct expiry dates of contracts matching a portfolio entry. It uses the
        /// same filters as GetCOMEXFAOScripInfo(portfolio, ...), except that the symbol prefix
        /// comes from f_strSymbol. Dates are appended in the order the rows arrive, since the query
        /// has no ordering clause.
        /// </summary>
        public short GetExpiryDates(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, string f_strSymbol, ref ArrayList f_nArrayExpiryDates)
        {//Function Starts.
            string strQuery1 = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);

            string strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btOptionType);
            if (strOptionType == "")
                strOptionType = "XX";
            int nFTCode = f_objTickerPlantPortFolioInfo.m_nFTCode;
            double dStrikePrice = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            dStrikePrice.ToString("0.0000");
            int nExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            string strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btInstrument);
            // Unknown instruments return 0 at once and leave the caller's list untouched.
            if (strInstrument.Equals("FUTURE"))
                strInstrument = "F";
            else if (strInstrument.Equals("OPTION"))
                strInstrument = "O";
            else
                return 0;

            int nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;

            m_strQueryString = "select nFTCode, sSymbol,sExchSymbl,nSetDatLst, nExpryDate,nStrkPrice, " +
                "sOptType,nCurrCode,nLstUpdTim,nStrPrcMul, nSesnIndi, nFstDelDat,nLstDelDat,nTPPrecisn,nIsBenCont  " +
                "from COMEXScripMaster where sExchSymbl like '" + strInstrument + "%' and  sSymbol like '" + strQuery1 + "%'" +
                " and (nExpryDate  = " + nExpiryDate + " or " + nExpiryDate + " = 0 )" +
                "and (nStrkPrice = " + dStrikePrice + " or " + dStrikePrice + " =0) " +
                "and sOptType = '" + strOptionType + "'" +
                " and nSesnIndi = " + nSessionIndicator;

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    int nExpiryDate1;

                    nExpiryDate1 = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
                    // Contains on the ArrayList compares the boxed integers by value, so each date
                    // appears once even when many strikes or sessions share it.
                    if (!f_nArrayExpiryDates.Contains(nExpiryDate1))
                    {
                        f_nArrayExpiryDates.Add(nExpiryDate1);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }//Function Ends.

        /// <summary>
        /// GetExpiryDates
        /// </summary>
        public short GetExpiryDates(string f_strSymbol, ref SortedList f_nSortedlistExpiryDates)
        {//Function Starts.

            // Returns the benchmark futures expiries of one exact symbol for session 2 only. Each
            // entry maps the expiry date to an object array holding the exchange symbol and the
            // first delivery date.
            string strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            string strOptionType = "XX";
            // Strike and expiry are fixed at 0, so their clauses below are always true and serve
            // only to keep the query shape of the other lookups.
            int nStrikePrice = 0;
            int nExpiryDate = 0;
            string strInstrument = "F";
            int nSessionIndicator = 2;//Only ETH

            m_strQueryString = "select nFTCode, sSymbol,sExchSymbl,nSetDatLst, nExpryDate,nStrkPrice, " +
                "sOptType,nCurrCode,nLstUpdTim,nStrPrcMul, nSesnIndi, nFstDelDat,nLstDelDat,nTPPrecisn,nIsBenCont  " +
                "from COMEXScripMaster where sExchSymbl like '" + strInstrument + "%'" +
                " and sSymbol like '" + strSymbol + "'" +
                " and (nExpryDate  = " + nExpiryDate + " or " + nExpiryDate + " = 0 )" +
                "and (nStrkPrice = " + nStrikePrice + " or " + nStrikePrice + " =0) " +
                "and sOptType = '" + strOptionType + "'" +
                " and nSesnIndi = " + nSessionIndicator +
                " and nIsBenCont = " + 1;
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {

                while (m_objDataReader.Read())
                {
                    string f_strExchsymbol;
                    int nExpiryDate1;
                    int nstFirstDeliveryDate;
                    Object[] strValue;

                    f_strExchsymbol = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExchSymbl"))).ToString().Trim();
                    nExpiryDate1 = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
                    nstFirstDeliveryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFstDelDat"));

                    // SortedList keeps its keys in ascending order, so callers get expiries from
                    // nearest to farthest. The first row for a date wins, and later rows with the
                    // same expiry are dropped.
                    if (!f_nSortedlistExpiryDates.Contains(nExpiryDate1))
                    {
                        strValue = new Object[2];
                        strValue[0] = f_strExchsymbol;
                        strValue[1] = nstFirstDeliveryDate;
                        f_nSortedlistExpiryDates.Add(nExpiryDate1, strValue);

                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }//Function Ends.

        /// <summary>
        /// GetExpiryDatesForSymbol
        /// </summary>
        public short GetExpiryDates(int f_nFTCode, string f_strExchangeSymbol, ref SortedList f_nSortedlistExpiryDates)
        {//Function Starts.

            // Returns the benchmark contracts whose exchange symbol starts with the part of
            // f_strExchangeSymbol before its first backslash. Each is keyed by expiry date, with
            // the exchange symbol and first delivery date as the value. The FTCode argument takes
            // no part in the query.
            string strExchSymbol = "";
            // Example: F:AB12\CD gives the prefix F:AB12. If there is no backslash, the prefix
            // stays empty and LIKE '%' matches every benchmark row. A null argument throws
            // NullReferenceException.
            int nIndex = f_strExchangeSymbol.IndexOf(@"\");
            if (nIndex != -1)
                strExchSymbol = f_strExchangeSymbol.Substring(0, nIndex).Replace("'", "''");

            // Unlike the symbol overload, this query has no session filter, so rows of both
            // sessions compete. The first row read for each expiry decides its entry.
            m_strQueryString = "select nFTCode, sSymbol,sExchSymbl,nSetDatLst, nExpryDate,nStrkPrice, " +
            "sOptType,nCurrCode,nLstUpdTim,nStrPrcMul, nSesnIndi, nFstDelDat,nLstDelDat,nTPPrecisn,nIsBenCont  " +
            "from COMEXScripMaster where sExchSymbl like '" + strExchSymbol + "%'" +
            " and nIsBenCont = " + 1;
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {

                while (m_objDataReader.Read())
                {
                    string f_strExchsymbol;
                    int nExpiryDate1;
                    int nstFirstDeliveryDate;
                    Object[] strValue;

                    f_strExchsymbol = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExchSymbl"))).ToString().Trim();

                    nExpiryDate1 = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
                    nstFirstDeliveryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFstDelDat"));

                    if (!f_nSortedlistExpiryDates.Contains(nExpiryDate1))
                    {
                        strValue = new Object[2];
                        strValue[0] = f_strExchsymbol;
                        strValue[1] = nstFirstDeliveryDate;
                        f_nSortedlistExpiryDates.Add(nExpiryDate1, strValue);

                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }//Function Ends.

        /// <summary>
        /// Collects the distinct expiries for a display symbol, instrument, option type and
        /// session. The symbol is split at its first space the same way GetCOMEXFAOQuickWatch
        /// splits it. The strike is fixed at 0, so its clause always holds, and no expiry filter is
        /// applied.
        /// </summary>
        public short GetExpiryDates(string f_strSymbol, string f_strOptionType, string f_strInstrument, int f_nSessionIndicator, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
        {//Function Starts.

            double nStrikePrice = 0;
            string strSymbol = "";
            string strExchSymbol = "";

            string strQuery1 = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            int nIndex = strQuery1.IndexOf(" ");
            if (-1 != nIndex)
            {
                strSymbol = strQuery1.Substring(0, nIndex);
                strExchSymbol = strQuery1.Substring(nIndex).Trim();
            }

            // The instrument is checked after the symbol split, and unknown values return 0 with
            // no query run.
            if (f_strInstrument.Equals("FUTURE"))
                f_strInstrument = "F";
            else if (f_strInstrument.Equals("OPTION"))
                f_strInstrument = "O";
            else
                return 0;

            string strQuery2 = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strOptionType);
            if (strQuery2 == "N/A" || strQuery2 == "")
                strQuery2 = "XX";

            m_strQueryString = "select nFTCode, sSymbol,sExchSymbl,nSetDatLst, nExpryDate,nStrkPrice, " +
                "sOptType,nCurrCode,nLstUpdTim,nStrPrcMul, nSesnIndi, nFstDelDat,nLstDelDat,nTPPrecisn,nIsBenCont  " +
                "from COMEXScripMaster where sExchSymbl like '" + f_strInstrument + "%'" +
            " and  sSymbol like '" + strSymbol + "%' and sExchSymbl like '%" + strExchSymbol + "%'" +
            " and (nStrkPrice = " + nStrikePrice + " or " + nStrikePrice + " =0) " +
            " and sOptType = '" + strQuery2 + "'" +
            " and nSesnIndi = " + f_nSessionIndicator;
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Dates are added in row order and only once each. The caller's list is not
                    // cleared first.
                    if (!f_nArrayExpiryDates.Contains(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"))))
                    {
                        f_nArrayExpiryDates.Add(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate")));
                    }

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }//Function Ends.

        /// <summary>
        /// Works in two steps. It first collects the distinct benchmark symbols matching the
        /// portfolio's code symbol and session. It then queries each symbol's contracts and
        /// appends, per symbol, one SortedList keyed by expiry date to the caller's linked list. A
        /// symbol with no qualifying rows still gets an empty list node.
        /// </summary>
        public short GetCOMEXFAOContractScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListCOMEXFAOScripMaster)
        {//Function Starts.
            SortedList<int, CTickerPlantCOMEXScripInfo> objScripInfoSoertedList = new SortedList<int, CTickerPlantCOMEXScripInfo>();

            string strSymbol = "";
            string strExchSymbol = "";
            string strQuery1 = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            int nIndex = strQuery1.IndexOf(" ");
            // A code symbol with a space is split into a symbol prefix and an exchange-symbol
            // fragment. Without a space, the whole text is the symbol and the fragment stays
            // empty, so it matches any exchange symbol.
            if (-1 != nIndex)
            {
                strSymbol = strQuery1.Substring(0, nIndex);
                strExchSymbol = strQuery1.Substring(nIndex).Trim();
            }
            else {
                strSymbol = strQuery1;
            }

            string strOptionType = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btOptionType);
            if (strOptionType == "")
                strOptionType = "XX";

            ArrayList objArrayListSymbol = new ArrayList();

            int nFTCode = f_objTickerPlantPortFolioInfo.m_nFTCode;
            double dStrikePrice = f_objTickerPlantPortFolioInfo.m_nStrikePrice;
            dStrikePrice.ToString("0.0000");
            int nExpiryDate = f_objTickerPlantPortFolioInfo.m_nExpiryDate;
            string strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btInstrument);
            if (strInstrument.Equals("FUTURE"))
                strInstrument = "F";
            else if (strInstrument.Equals("OPTION"))
                strInstrument = "O";
            else
                return 0;

            int nSessionIndicator = f_objTickerPlantPortFolioInfo.m_nSessionIndicator;

            // An empty code symbol means "any contract": every distinct benchmark symbol in the
            // given session is taken.
            if (strSymbol == "")
            {
                // if Any Contract
                m_strQueryString = "select distinct(sSymbol)  as symbol from COMEXScripMaster where nSesnIndi = " + nSessionIndicator +
                                    "and nIsBenCont = " + 1;
            }
            else {
                m_strQueryString = "select distinct(sSymbol)  as symbol from COMEXScripMaster where sSymbol like '" + strSymbol + "%' and sExchSymbl like '%" + strExchSymbol + "%'" +
                                 " and nSesnIndi = " + nSessionIndicator +
                                 " and nIsBenCont = " + 1;
            }
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Symbols are trimmed because the stored column may carry padding, and the
                    // second query compares them with LIKE and no wildcard.
                    objArrayListSymbol.Add(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("symbol")).ToString().Trim());
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            foreach (string strSymbol1 in objArrayListSymbol)
            {
                m_strQueryString = "select nFTCode, sSymbol,sExchSymbl,nSetDatLst, nExpryDate,nStrkPrice, sOptType,nCurrCode,nLstUpdTim," +
                    "nStrPrcMul, nSesnIndi, nFstDelDat,nLstDelDat,nTPPrecisn,nIsBenCont  from COMEXScripMaster " +
                    "where sExchSymbl like '" + strInstrument + "%'" +
                    " and  sSymbol like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(strSymbol1) + "'" +
                    " and (nExpryDate  = " + nExpiryDate + " or " + nExpiryDate + " = 0 )" +
                    "and (nStrkPrice = " + dStrikePrice + " or " + dStrikePrice + " =0) " +
                    "and sOptType = '" + strOptionType + "'" +
                    " and nSesnIndi = " + nSessionIndicator +
                    "and nIsBenCont = " + 1;

                // Each symbol gets a new SortedList because the linked list stores a reference to
                // it. Reusing one list would make every node show the same, mixed contents.
                objScripInfoSoertedList = new SortedList<int, CTickerPlantCOMEXScripInfo>();
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {
                        CTickerPlantCOMEXScripInfo f_objTickerPlantCOMEXScripInfo = new CTickerPlantCOMEXScripInfo();
  
                        f_objTickerPlantCOMEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 5;
                        f_objTickerPlantCOMEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                        f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol"))).ToString().Trim()), 0, f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btSymbol, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol"))).ToString().Trim().Length);
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExchSymbl"))).ToString().Trim()), 0, f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExchSymbl"))).ToString().Trim().Length);
                        f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nSettleDateLast = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDatLst"));
                        f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
                        f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrice"));
                        Buffer.BlockCopy(Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType"))).ToString().Trim()), 0, f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_btOptionType, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType"))).ToString().Trim().Length);
                        f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nCurrencyCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCurrCode"));
                        f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                        f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nStrikePriceMultiplier = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nStrPrcMul"));
                        f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nSessionIndicator = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSesnIndi")));
                        f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nFirstDeliveryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFstDelDat"));
                        f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nLastDeliveryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstDelDat"));
                        f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nTPPrecision = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPPrecisn")));
                        f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nIsBenchMarkContract = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIsBenCont")));

                        // Rows whose expiry is 0 or negative are skipped. Only the first row per
                        // expiry date is kept, so the sorted list holds one contract per date in
                        // ascending order.
                        if (f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nExpiryDate > 0)
                        {
                            if (!objScripInfoSoertedList.ContainsKey(f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nExpiryDate))
                            {
                                objScripInfoSoertedList.Add(f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nExpiryDate, f_objTickerPlantCOMEXScripInfo);
                            }
                        }
                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
                f_objLinkListCOMEXFAOScripMaster.AddNode(objScripInfoSoertedList);
            }
            return 0;
        }//Function Ends.

        /// <summary> 
        /// Check File Integrity Before Updation.
        /// </summary>
        public short CheckFileSizeIntegrity(long f_nFileSize)
        {
            // Returns 0 when the length is a whole number of records and -1 otherwise. For a
            // record size N, a length of 3N passes, while 3N+1 fails because the update loop would
            // meet a partial record. An empty file passes.
            if ((f_nFileSize) % Marshal.SizeOf(typeof(tagInfoFeedCOMEXScripInfo)) == 0)
                return 0;
            else
                return -1;
        }//Checked

        /// <summary>
        /// Chooses the nearest unexpired session-2 futures contract for a display symbol such as
        /// "XYZ AB12" and puts it in the ref argument. If no row qualifies, the argument keeps its
        /// incoming value. The method always returns 0. Unlike the other readers, it leaves the
        /// header fields unset.
        /// </summary>
        public short GetLatestScrip(string f_strSymbol, int f_nCurrentDate, ref CTickerPlantCOMEXScripInfo f_objTickerPlantCOMEXScripInfo)
        {//Function Starts.
            int nTempValue = 0;
            // f_nCurrentDate counts seconds from this base date. The same count is compared
            // against nExpryDate and nFstDelDat below, so those columns are treated on the same
            // scale.
            DateTime dtBaseDate = DateTime.Parse("01-01-1980");

            // The time of day is dropped so that any contract expiring on the current day still
            // counts. Example: 864000 + 3600 seconds becomes midnight of that day, and the cut-off
            // is 864000.
            DateTime dtExpCurrentDateTime = dtBaseDate.AddSeconds(f_nCurrentDate);
            dtExpCurrentDateTime = dtExpCurrentDateTime.Date;
            
            TimeSpan ts = dtExpCurrentDateTime - dtBaseDate;
            Int32 f_nExpirationDate = System.Convert.ToInt32(ts.TotalSeconds);
            string strInstrument = "F";
            string strSymbol = "";
            string strExchSymbol = "";

            string strQuery1 = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            int nIndex = strQuery1.IndexOf(" ");
            if (-1 != nIndex)
            {
                strSymbol = strQuery1.Substring(0, nIndex);
                strExchSymbol = strQuery1.Substring(nIndex).Trim();
            }

            m_strQueryString = "select nFTCode, sSymbol,sExchSymbl,nSetDatLst, nExpryDate,nStrkPrice, " +
            "sOptType,nCurrCode,nLstUpdTim,nStrPrcMul, nSesnIndi, nFstDelDat,nLstDelDat,nTPPrecisn,nIsBenCont  " +
            "from COMEXScripMaster where sExchSymbl like '" + strInstrument + "%'" +
            " and  sSymbol like '" + strSymbol + "%' and sExchSymbl like '%" + strExchSymbol + "%'" +
            " and nSesnIndi = " + 2;

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    CTickerPlantCOMEXScripInfo objScripMaster =new CTickerPlantCOMEXScripInfo();
                    objScripMaster.m_objTickerPlantCOMEXScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol"))).ToString().Trim()), 0, objScripMaster.m_objTickerPlantCOMEXScripDetail.m_btSymbol, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol"))).ToString().Trim().Length);
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExchSymbl"))).ToString().Trim()), 0, objScripMaster.m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sExchSymbl"))).ToString().Trim().Length);
                    objScripMaster.m_objTickerPlantCOMEXScripDetail.m_nSettleDateLast = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetDatLst"));
                    objScripMaster.m_objTickerPlantCOMEXScripDetail.m_nExpiryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExpryDate"));
                    objScripMaster.m_objTickerPlantCOMEXScripDetail.m_nStrikePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrice"));
                    Buffer.BlockCopy(Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType"))).ToString().Trim()), 0, objScripMaster.m_objTickerPlantCOMEXScripDetail.m_btOptionType, 0, (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType"))).ToString().Trim().Length);
                    objScripMaster.m_objTickerPlantCOMEXScripDetail.m_nCurrencyCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCurrCode"));
                    objScripMaster.m_objTickerPlantCOMEXScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                    objScripMaster.m_objTickerPlantCOMEXScripDetail.m_nStrikePriceMultiplier = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nStrPrcMul"));
                    objScripMaster.m_objTickerPlantCOMEXScripDetail.m_nSessionIndicator = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSesnIndi")));
                    objScripMaster.m_objTickerPlantCOMEXScripDetail.m_nFirstDeliveryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFstDelDat"));
                    objScripMaster.m_objTickerPlantCOMEXScripDetail.m_nLastDeliveryDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstDelDat"));
                    objScripMaster.m_objTickerPlantCOMEXScripDetail.m_nTPPrecision = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTPPrecisn")));
                    objScripMaster.m_objTickerPlantCOMEXScripDetail.m_nIsBenchMarkContract = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIsBenCont")));

                    // The first row read is accepted without the symbol-equality, month or
                    // benchmark checks, as long as it is neither expired nor past first delivery.
                    // Either way, later rows then go through the stricter branch.
                    if (nTempValue == 0)
                    {
                        nTempValue++;
                        if (objScripMaster.m_objTickerPlantCOMEXScripDetail.m_nExpiryDate >= f_nExpirationDate && objScripMaster.m_objTickerPlantCOMEXScripDetail.m_nFirstDeliveryDate >= f_nExpirationDate)
                        {
                            f_objTickerPlantCOMEXScripInfo = objScripMaster;
                        }
                    }
                    else
                    {
                        string strScripSymbol = CCommonFunctions.RemoveTrailingNullChar(objScripMaster.m_objTickerPlantCOMEXScripDetail.m_btSymbol);
                        int nExpiryDate = objScripMaster.m_objTickerPlantCOMEXScripDetail.m_nExpiryDate;
                        string strOptionType = CCommonFunctions.RemoveTrailingNullChar(objScripMaster.m_objTickerPlantCOMEXScripDetail.m_btOptionType);
                        string strExchangeSymbol = CCommonFunctions.RemoveTrailingNullChar(objScripMaster.m_objTickerPlantCOMEXScripDetail.m_btExchangeSymbol);
                        // After the first row, only rows whose stored symbol equals the symbol
                        // part exactly are considered, so prefix matches from the LIKE query drop
                        // out here.
                        if (strScripSymbol.Equals(strSymbol))
                        {
                            nTempValue++;
                            // The last two characters of the original argument must appear in the
                            // exchange symbol. An argument shorter than two characters makes
                            // Substring throw ArgumentOutOfRangeException.
                            string strMonthValue = f_strSymbol.Substring(f_strSymbol.Length - 2);
                            if (strExchangeSymbol.Contains(strMonthValue))
                            {
                                // An FTCode of 0 in the current result means nothing has been
                                // picked yet, so any unexpired candidate is taken. A caller
                                // passing an object with a non-zero FTCode has that object treated
                                // as an existing pick to beat.
                                if (f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nFTCode == 0)
                                {
                                    if (objScripMaster.m_objTickerPlantCOMEXScripDetail.m_nExpiryDate >= f_nExpirationDate && objScripMaster.m_objTickerPlantCOMEXScripDetail.m_nFirstDeliveryDate >= f_nExpirationDate)
                                    {
                                        f_objTickerPlantCOMEXScripInfo = objScripMaster;
                                    }
                                }
                                else if (objScripMaster.m_objTickerPlantCOMEXScripDetail.m_nExpiryDate >= f_nExpirationDate && objScripMaster.m_objTickerPlantCOMEXScripDetail.m_nExpiryDate < f_objTickerPlantCOMEXScripInfo.m_objTickerPlantCOMEXScripDetail.m_nExpiryDate &&
                                    objScripMaster.m_objTickerPlantCOMEXScripDetail.m_nFirstDeliveryDate >= f_nExpirationDate && objScripMaster.m_objTickerPlantCOMEXScripDetail.m_nIsBenchMarkContract == 1)
                                {
                                    f_objTickerPlantCOMEXScripInfo = objScripMaster;
                                }
                            }
                        }
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }//Function Ends.

        /// <summary>
        /// Builds the strike list for one exact symbol, instrument, option type, session and
        /// expiry. It appends two items to the caller's list: an ArrayList of display strikes
        /// formatted as "0.0000", and a Hashtable mapping each display string to the raw stored
        /// strike. Their positions depend on what the list already holds.
        /// </summary>
        public short GetCOMEXFAOStrikePrice(string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nSessionIndicator, int f_nExpiryDate, ref ArrayList f_nArrayStrikePrices)
        {//Function Starts.
            ArrayList objArrayStrikePrices = new ArrayList();
            Hashtable objStrikeHashTable = new Hashtable();

            double dStrikePrice = 0;
            double dTempStrikePrice = 0;
            string strQuery1 = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);

            // Only the text before the first space is used as the symbol. The rest of a display
            // name such as "XYZ AB12" is ignored, so the expiry argument alone selects the
            // contract month.
            int nIndex = strQuery1.IndexOf(" ");
            if (-1 != nIndex)
            {
                strQuery1 = strQuery1.Substring(0, nIndex);
            }

            string strQuery2 = (f_strOptionType == null) ? null : f_strOptionType.Replace("'", "''");
            if (strQuery2 == "N/A" || strQuery2 == "")
                strQuery2 = "XX";
            string strInstrument = "";

            if (f_strInstrument.Equals("FUTURE"))
                strInstrument = "F";
            else if (f_strInstrument.Equals("OPTION"))
                strInstrument = "O";
            else
                return 0;

            // Rows come back in descending stored-strike order. The display list keeps that order,
            // which is descending by display value when the multiplier is the same positive value
            // for every row.
            m_strQueryString = "select nFTCode, sSymbol,sExchSymbl,nSetDatLst, nExpryDate,nStrkPrice, " +
            "sOptType,nCurrCode,nLstUpdTim,nStrPrcMul, nSesnIndi, nFstDelDat,nLstDelDat,nTPPrecisn,nIsBenCont  " +
            "from COMEXScripMaster where sExchSymbl like '" + strInstrument + "%'" +
           " and sSymbol like '" + strQuery1 + "' and nExpryDate  = " + f_nExpiryDate +
            "  and sOptType = '" + strQuery2 + "' and nSesnIndi = " + f_nSessionIndicator + " order by nStrkPrice desc";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    dTempStrikePrice = System.Convert.ToDouble(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nStrkPrice")));
                    // Dividing by 1 and rounding an integer-valued double leaves it unchanged, so
                    // the display value is the stored strike times nStrPrcMul. Example: 12500 with
                    // multiplier 0.01 gives "125.0000".
                    dStrikePrice = Math.Round(((dTempStrikePrice) / (1)), 4) * (m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nStrPrcMul"))); ;
                    // Different raw strikes that format to the same display string are listed
                    // once, and the hashtable keeps the raw value of the first of them.
                    if (!objArrayStrikePrices.Contains(dStrikePrice.ToString("0.0000")))
                    {
                        objArrayStrikePrices.Add(dStrikePrice.ToString("0.0000"));
                        if (!objStrikeHashTable.ContainsKey(dStrikePrice.ToString("0.0000")))
                            objStrikeHashTable.Add(dStrikePrice.ToString("0.0000"), dTempStrikePrice);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            // The display list is appended first and the lookup table second. Callers read them
            // back by position, so this order must stay fixed.
            f_nArrayStrikePrices.Add(objArrayStrikePrices);
            f_nArrayStrikePrices.Add(objStrikeHashTable);
            return 0;
        }//Function Ends.

    }//Class Ends.
}//Namespace Ends .
