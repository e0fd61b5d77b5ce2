/*
 * Loads fixed-size binary scrip records from a master file into the MCXSEDEBTScripMaster table,
 * and answers lookups against that table. UpdateMCXSEDEBTScripMasterIncrementalFileInfo reads the
 * file one record at a time and marshals each record into a tagInfoFeedMCXSEDEBTScripInfo. It then
 * deletes and re-inserts the matching row, keeping the lowest and highest LastUpdateTime for the
 * two getters to return afterwards. The Get methods run SQL through the shared data layer and read
 * the rows with the one reader field, filling lists, a string, a CTickerPlantMCXSEDEBTScripInfo or
 * a link list. GetMCXSEDEBTScrip also caches the rows it finds, keyed by a CreateKey string.
 */
using System;
using System.Text;
using System.Collections;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.IO;
using TickerPlant_Common;
namespace TickerPlant_MCX_SE
{
    //----------------------------------------------------------------------------------------------------------------
    // CLASS NAME   :	CMCXSEDEBTScripInfo
    // DESCRIPTION	:	Contains member functions for file handling of scrip file.
    //----------------------------------------------------------------------------------------------------------------

    public class CMCXSEDEBTScripInfo
    {
        #region Data Members
        /// <summary>
        /// Cache used only by GetMCXSEDEBTScrip, keyed by the CreateKey string for segment 34, type
        /// 5, FT code and unique id. Entries are added on a database hit and nothing in this class
        /// removes them.
        /// </summary>
        private System.Collections.Hashtable m_objMCXDEBTScripInfoHashtable = new System.Collections.Hashtable();
        /// <summary>
        /// Holds the last SELECT text built by the lookup methods. It is overwritten by each call.
        /// </summary>
        private string m_strQueryString = "";
        /// <summary>
        /// Data layer taken from the static DataLayer member. Every query in this class goes
        /// through its ExecuteQuery, and the result is cast to OleDbDataReader.
        /// </summary>
        private TickerPlant_Common.CDataLayer m_objDataLayer = TickerPlant_Common.CDataLayer.DataLayer;
        /// <summary>
        /// One reader shared by every method. Each method assigns it, reads it and closes it before
        /// returning, so calls on one instance must not run at the same time or one call's reader
        /// replaces another's.
        /// </summary>
        private OleDbDataReader m_objDataReader;
        /// <summary>
        /// Highest LastUpdateTime seen by the last incremental load. The load resets it to 0 on
        /// entry, so it stays 0 for an empty file.
        /// </summary>
        private Int32 m_nMaxTempLastUpdatetime;
        /// <summary>
        /// Lowest LastUpdateTime seen by the last incremental load. It is 0 until the first record
        /// is read, and 0 for an empty file.
        /// </summary>
        private Int32 m_nMinTempLastUpdatetime;
        #endregion

        /// <summary>
        /// Returns the maximum set by the most recent UpdateMCXSEDEBTScripMasterIncrementalFileInfo
        /// call. It is 0 before any call.
        /// </summary>
        public Int32 GetMCXSEDEBTTempMaxLastUpdateTime()
        {
            return m_nMaxTempLastUpdatetime;
        }
        
        /// <summary>
        /// Returns the minimum set by the most recent incremental load. For records with times 500,
        /// 300 and 700 it returns 300.
        /// </summary>
        public Int32 GetMCXSEDEBTTempMinLastUpdateTime()
        {
            return m_nMinTempLastUpdatetime;
        }

        /// <summary>
        /// Returns 0 when the file length is a whole number of marshalled records, otherwise -1.
        /// With record size N, a length of 3N gives 0, 3N+1 gives -1, and a length of 0 also gives
        /// 0. The incremental loader does not call this itself, so a caller wanting the check must
        /// run it first.
        /// </summary>
        public Int16 CheckFileSizeIntegrity(long f_nFileSize)
        {
            // Record size comes from the marshalled layout of the struct, which is also the read
            // size used by the loader.
            if (0 == f_nFileSize % Marshal.SizeOf(typeof(tagInfoFeedMCXSEDEBTScripInfo)))
            {
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Builds the cache key by joining the four numbers with '|', for example 34, 5, 101, 2002
        /// gives "34|5|101|2002". The method always returns 0 and writes the result through the ref
        /// parameter.
        /// </summary>
        public static Int16 CreateKey(Int32 f_nSegmentId, 
            Int32 f_nInstrumentType,
            Int32 f_nFTCode, 
            Int32 f_nInstrumentUniqueIdentifier,
            ref String f_strMCXSEDEBTScripKey)
        {
            f_strMCXSEDEBTScripKey = f_nSegmentId.ToString() + '|' +
                                    f_nInstrumentType.ToString() + '|' +
                                    f_nFTCode.ToString() + '|' +
                                    f_nInstrumentUniqueIdentifier.ToString();
            return 0;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, so O'Neil
        /// becomes O''Neil. A null input returns null, and string concatenation then puts nothing
        /// between the quotes, giving ''.
        /// </summary>
        private static String EscapeSqlLiteral(String f_strValue)
        {
            return f_strValue == null ? null : f_strValue.Replace("'", "''");
        }

        #region Incremental File Handling Functions
        /// <summary>
        /// Upserts every record of the named file into MCXSEDEBTScripMaster and records the min and
        /// max LastUpdateTime. Always returns 0, and a database or marshalling failure surfaces as
        /// an exception. The file is looked up under a relative folder, so the path resolves
        /// against the process's current directory.
        /// </summary>
        public Int16 UpdateMCXSEDEBTScripMasterIncrementalFileInfo(String f_strFileName)
        {
            String strTableName  = "MCXSEDEBTScripMaster";
            // Both bounds are reset here so the getters reflect only this file. The min test below
            // treats 0 as "not yet set".
            m_nMaxTempLastUpdatetime = 0;
            m_nMinTempLastUpdatetime = 0;
            FileStream objStream;
            Object objPtr;
            String strDeleteString = "";
            tagInfoFeedMCXSEDEBTScripInfo objInfoFeedMCXSEDEBTScripInfo;

            // Because all the files will be opened from a single place, we need to specify the correct complete path for each file from here.
            String strMasterPath = "";

            //#####code modified for storing master files in a common folder with getdispatch and NSEBSECDSTickerPlant
            strMasterPath = @"MarketViewTerminalMasters";

            // if the directory does not exist then it will be created
            if (strMasterPath != null && System.IO.Directory.Exists(strMasterPath) == false)
            {
                // Creates the master folder on first use so that the FileStream calls below find a
                // parent directory.
                System.IO.Directory.CreateDirectory(strMasterPath);
            }
            // Adds a trailing backslash so the file name can be appended directly, for example
            // MarketViewTerminalMasters\ plus the name.
            if (false == strMasterPath.EndsWith("\\"))
            {
                strMasterPath += "\\";
            }
            String strPath = strMasterPath + f_strFileName;
            // if the file does not exist then it will be created
            if (false == File.Exists(strPath))
            {
                // A missing file is created empty and closed at once. Opening for read then
                // succeeds, the loop reads nothing, and the method returns 0 with both bounds at
                // 0.
                objStream = new FileStream(strPath, FileMode.CreateNew);
                objStream.Close();
            }
            // Opened read-only before the try, so the finally below closes this stream whether the
            // loop finishes or throws.
            objStream = new FileStream(strPath, FileMode.Open, FileAccess.Read);
            try
            {

            // Buffer holds exactly one marshalled record. Each Read fills it from the current file
            // position.
            Byte[] btReadArray = new Byte[Marshal.SizeOf(typeof(tagInfoFeedMCXSEDEBTScripInfo))];

            // Each loop pass handles one record. The loop ends when Read returns 0 at end of file.
            while (objStream.Read(btReadArray, 0, btReadArray.Length) > 0)
            {
                objInfoFeedMCXSEDEBTScripInfo = new tagInfoFeedMCXSEDEBTScripInfo();
                // Unmanaged block of the struct's size. It is the staging area PtrToStructure
                // needs to turn the raw bytes into the managed struct.
                IntPtr intptr1 = Marshal.AllocCoTaskMem(Marshal.SizeOf(objInfoFeedMCXSEDEBTScripInfo));
                Marshal.Copy(btReadArray, 0, intptr1, Marshal.SizeOf(objInfoFeedMCXSEDEBTScripInfo));
                // PtrToStructure builds a new managed value from the unmanaged bytes, so the
                // struct no longer depends on the block once this returns.
                objPtr = Marshal.PtrToStructure(intptr1, objInfoFeedMCXSEDEBTScripInfo.GetType());
                objInfoFeedMCXSEDEBTScripInfo = (tagInfoFeedMCXSEDEBTScripInfo)objPtr;

                // The first record seeds the minimum. Trace for times 500, 300, 700: min 500 then
                // 300; max 500 then 700.
                if (m_nMinTempLastUpdatetime == 0)
                    m_nMinTempLastUpdatetime = objInfoFeedMCXSEDEBTScripInfo.ScripDetail.LastUpdateTime;
                // Max starts at 0, so any positive time from the first record becomes the first
                // maximum.
                if (objInfoFeedMCXSEDEBTScripInfo.ScripDetail.LastUpdateTime > m_nMaxTempLastUpdatetime)
                    m_nMaxTempLastUpdatetime = objInfoFeedMCXSEDEBTScripInfo.ScripDetail.LastUpdateTime;
                // Lowers the minimum when a later record is older than any seen so far.
                if (objInfoFeedMCXSEDEBTScripInfo.ScripDetail.LastUpdateTime < m_nMinTempLastUpdatetime)
                    m_nMinTempLastUpdatetime = objInfoFeedMCXSEDEBTScripInfo.ScripDetail.LastUpdateTime;

                // DestroyStructure runs before FreeCoTaskMem, and the block is released on every
                // pass, so each record's allocation is freed before the next Read.
                Marshal.DestroyStructure(intptr1, objInfoFeedMCXSEDEBTScripInfo.GetType());
                Marshal.FreeCoTaskMem(intptr1);

                // Delete the specified record from the table if it already exists
                strDeleteString = "delete from  " + strTableName + "  where nFTCode = " + objInfoFeedMCXSEDEBTScripInfo.ScripDetail.FTCode +
                    " AND nUniqueId = " + objInfoFeedMCXSEDEBTScripInfo.ScripDetail.UniqueInstrumentIdentifier +
                    "";
                // The DELETE keyed by nFTCode and nUniqueId runs before the INSERT. A record
                // already in the table, or repeated in the file, is replaced, and the last copy in
                // the file wins.
                m_objDataReader = (OleDbDataReader)(m_objDataLayer.ExecuteQuery(strDeleteString));
                // Whatever ExecuteQuery returns is closed and disposed when it is not null, so no
                // reader stays open across the next statement.
                if (m_objDataReader != null)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }

                // Insert the newly recieved scrip record into the table
                strDeleteString = "insert into " + strTableName +
                    " values(" +
                    5 + "," +
                    objInfoFeedMCXSEDEBTScripInfo.ScripDetail.FTCode + "," +		// FT Code
                    34 + "," +
                    objInfoFeedMCXSEDEBTScripInfo.InfoFeedMsgHeader.MsgCategory + "," +
                    objInfoFeedMCXSEDEBTScripInfo.InfoFeedMsgHeader.MsgCode + "," +
                    objInfoFeedMCXSEDEBTScripInfo.InfoFeedMsgHeader.MsgTimeStamp + "," +
                    "'" + EscapeSqlLiteral(CCommonFunctions.RemoveTrailingNullChar(objInfoFeedMCXSEDEBTScripInfo.InfoFeedMsgHeader.MsgVersion)) + "'," +
                    objInfoFeedMCXSEDEBTScripInfo.InfoFeedMsgHeader.MsgLength + "," +

                    objInfoFeedMCXSEDEBTScripInfo.ScripDetail.UniqueInstrumentIdentifier + "," +
                    objInfoFeedMCXSEDEBTScripInfo.ScripDetail.LastUpdateTime + ",'" +
                    CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedMCXSEDEBTScripInfo.ScripDetail.InstrumentCode) + "','" +
                    CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedMCXSEDEBTScripInfo.ScripDetail.InstrumentSeries) + "'," +
                    objInfoFeedMCXSEDEBTScripInfo.ScripDetail.FaceValue + "," +
                    objInfoFeedMCXSEDEBTScripInfo.ScripDetail.ExchangeInstrumentType + "," +
                    objInfoFeedMCXSEDEBTScripInfo.ScripDetail.PermitTrading + "," +
                    objInfoFeedMCXSEDEBTScripInfo.ScripDetail.ProductStartDate + "," +
                    objInfoFeedMCXSEDEBTScripInfo.ScripDetail.LotSize + "," +
                    objInfoFeedMCXSEDEBTScripInfo.ScripDetail.TickSize + ",'" +
                    CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedMCXSEDEBTScripInfo.ScripDetail.InstrumentDescription) + "'," +
                    objInfoFeedMCXSEDEBTScripInfo.ScripDetail.Trade2TradeIndicator + "," +
                    objInfoFeedMCXSEDEBTScripInfo.ScripDetail.LastModifiedDate + "," +
                    objInfoFeedMCXSEDEBTScripInfo.ScripDetail.MinimumLot + "," +
                    objInfoFeedMCXSEDEBTScripInfo.ScripDetail.UnderlyingUniqueIdentifier + ",'" +
                    CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedMCXSEDEBTScripInfo.ScripDetail.PriceQuoteUnit) + "'," +
                    objInfoFeedMCXSEDEBTScripInfo.ScripDetail.TermsofDailyPriceRange + "," +
                    objInfoFeedMCXSEDEBTScripInfo.ScripDetail.UpperDailyPriceRange + "," +
                    objInfoFeedMCXSEDEBTScripInfo.ScripDetail.LowerDailyPriceRange + "," +
                    objInfoFeedMCXSEDEBTScripInfo.ScripDetail.BasePrice + "," +
                    objInfoFeedMCXSEDEBTScripInfo.ScripDetail.PriceDenominator + "," +
                    objInfoFeedMCXSEDEBTScripInfo.ScripDetail.GeneralNumerator + "," +
                    objInfoFeedMCXSEDEBTScripInfo.ScripDetail.GeneralDenominator + "," +
                    objInfoFeedMCXSEDEBTScripInfo.ScripDetail.LotNumerator + "," +
                    objInfoFeedMCXSEDEBTScripInfo.ScripDetail.LotDenominator + "," +
                    objInfoFeedMCXSEDEBTScripInfo.ScripDetail.DecimalLocator + "," +
                    objInfoFeedMCXSEDEBTScripInfo.ScripDetail.MaturityDate + "," +
                    objInfoFeedMCXSEDEBTScripInfo.ScripDetail.ExchangeSegmentId + "," +
                    objInfoFeedMCXSEDEBTScripInfo.ScripDetail.SettlementMethod + "," +
                    objInfoFeedMCXSEDEBTScripInfo.ScripDetail.MaximumSingleTransactionQuantity + "," +
                    objInfoFeedMCXSEDEBTScripInfo.ScripDetail.MaximumSingleTransactionValue + "," +
                    objInfoFeedMCXSEDEBTScripInfo.ScripDetail.BuySpecialMarginRate + "," +
                    objInfoFeedMCXSEDEBTScripInfo.ScripDetail.SellSpecialMarginRate + "," +
                    objInfoFeedMCXSEDEBTScripInfo.ScripDetail.InstrumentClass + "," +
                    objInfoFeedMCXSEDEBTScripInfo.ScripDetail.FeedFlag + ",'" +
                    CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedMCXSEDEBTScripInfo.ScripDetail.UnderlyingAssetGroup) + "','" +
                    CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedMCXSEDEBTScripInfo.ScripDetail.InstrumentStatusFlag) + "','" +
                    CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedMCXSEDEBTScripInfo.ScripDetail.Specification) + "','" +
                    CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedMCXSEDEBTScripInfo.ScripDetail.NameofUnderlyingAsset) + "','" +
                    CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedMCXSEDEBTScripInfo.ScripDetail.ISINNumber) + "','" +
                    CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedMCXSEDEBTScripInfo.ScripDetail.CreditRating) + "','" +
                    CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedMCXSEDEBTScripInfo.ScripDetail.InstrumentName) + "')";

                // The INSERT has no column list, so the values must stay in the table's column
                // order. The first three values are 5, the FT code and 34, written as literals.
                // The message version is escaped with EscapeSqlLiteral, and the other text fields
                // go through the common helper.
                m_objDataReader = (OleDbDataReader)(m_objDataLayer.ExecuteQuery(strDeleteString));
                if (m_objDataReader != null)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }//while
            }
            finally
            {
                // Closes the file stream even if a query or a marshalling call throws inside the
                // loop.
                objStream.Close();
            }
            return 0;
        }
        #endregion

        /// <summary>
        /// Appends the sISIN of every row to the caller's list. The list is not cleared first and
        /// duplicates are kept, one entry per row. If the data layer returns null the list is left
        /// as it was and 0 is still returned.
        /// </summary>
        public Int16 GetMCXSEDEBTISIN(ref ArrayList f_strArrayListISIN)
        {
            String strISIN = "";
            m_strQueryString = "select sISIN from MCXSEDEBTScripMaster ";

            m_objDataReader = (OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // GetValue followed by ToString accepts any column type. A database null
                    // becomes an empty string rather than an exception.
                    strISIN = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString());
                    f_strArrayListISIN.Add(strISIN);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Replaces the caller's list with the distinct series values, each trimmed, then sorted
        /// with ArrayList.Sort. Because the list is cleared first, a null reader leaves the caller
        /// with an empty list.
        /// </summary>
        public Int16 GetMCXSEDEBTInstrumentSeries(ref ArrayList f_ArrayListSeries)
        {
            f_ArrayListSeries.Clear();
            // DISTINCT runs in SQL before the trim. Two stored values that differ only by
            // surrounding spaces can therefore both appear in the list after trimming.
            m_strQueryString = "select distinct sinstser from MCXSEDEBTScripMaster";

            m_objDataReader = (OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_ArrayListSeries.Add(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sinstser")).ToString().Trim());
                }
                // Srting the array list before returning it back to the calling function
                f_ArrayListSeries.Sort();

                // The reader is closed only after the sort, but the sort works on the list alone
                // and no longer needs the reader.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Adds each instrument description whose series matches the given text to the caller's
        /// list, trimmed and without duplicates. Entries already in the list also block re-adding,
        /// because the list is not cleared first.
        /// </summary>
        public Int16 GetMCXSEDEBTSymbolforQuickWatch(String f_strInstrument, ref ArrayList f_strSymbolArrayList)
        {
            // The series text is passed through the common helper before being placed between
            // quotes in the SQL below.
            String strInstrument = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInstrument);
            String strSymbol = "";
            String strTable = "";
            strTable = "MCXSEDEBTScripMaster";


            // LIKE with no wildcard added acts as an equality test. Any % or _ in the caller's
            // text still acts as a pattern.
            m_strQueryString = "select distinct(sInstDesc) as symbol from " + strTable + " where sinstser like '" + strInstrument + "'";

            m_objDataReader = (OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    strSymbol = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("symbol")).ToString().Trim());
                    // ArrayList.Contains is a linear search, so removing duplicates costs time
                    // proportional to the list length for each row.
                    if (false == f_strSymbolArrayList.Contains(strSymbol))
                    {
                        f_strSymbolArrayList.Add(strSymbol);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Looks up the descriptions that have exactly the given ISIN and series, and adds each
        /// distinct trimmed value to the caller's list. Both inputs are escaped with
        /// EscapeSqlLiteral, so a null input compares against ''.
        /// </summary>
        public Int16 GetMCXSEDEBTSymbolForISIN(String f_strISIN, String f_strInstrumentSeries, ref ArrayList f_strSymbolArrayList)
        {
            String strSymbol = "";
            m_strQueryString = "select sInstDesc from MCXSEDEBTScripMaster where sISIN = '" + EscapeSqlLiteral(f_strISIN) + "' AND sInstSer = '" + EscapeSqlLiteral(f_strInstrumentSeries) + "'";

            m_objDataReader = (OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    strSymbol = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim());
                    if (false == f_strSymbolArrayList.Contains(strSymbol))
                    {
                        f_strSymbolArrayList.Add(strSymbol);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Writes one ISIN for the given description into the ref string. If no row matches, the
        /// string keeps the value the caller passed in.
        /// </summary>
        public Int16 GetMCXSEDEBTISINForSymbol(String f_strSymbol, ref String f_strISIN)
        {
            m_strQueryString = "select distinct sISIN from MCXSEDEBTScripMaster where sInstDesc='" + EscapeSqlLiteral(f_strSymbol) + "'";

            m_objDataReader = (OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));
            if (m_objDataReader != null)
            {
                // Every row overwrites f_strISIN, so when several distinct ISINs share a
                // description only the last row read is returned.
                while (m_objDataReader.Read())
                {
                    f_strISIN = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim());
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Fills the caller's object from rows matching description and series, both compared with
        /// LIKE. Each matching row overwrites the same object, so the last row's values remain.
        /// Unlike GetMCXSEDEBTScrip, this method does not assign the exchange instrument type, and
        /// it does not use the cache. It returns 0 whether or not a row matched.
        /// </summary>
        public Int16 GetMCXSEDEBTScripForQuickWatch(String f_strGroupSeries, String f_strSymbol, ref CTickerPlantMCXSEDEBTScripInfo f_objTickerPlantMCXSEDEBTScripInfo)
        {
            String strInstrumentSeries = "";
            String strSymbol = "";
            strInstrumentSeries = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strGroupSeries);
            strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);
            // SELECT * is read by column name through GetOrdinal below, so the column order of the
            // table does not matter here, unlike in the INSERT.
            m_strQueryString = "select * from MCXSEDEBTScripMaster where sInstDesc like '" + strSymbol + "' AND sinstser like '" + strInstrumentSeries + "'";

            m_objDataReader = (OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));
            if (m_objDataReader != null)
            {
                // The reader is closed after the loop without a finally. An exception from a typed
                // getter below leaves it open until the next method reassigns the field.
                while (m_objDataReader.Read())
                {
                    // The header constants 34 and 5 are the same values CreateKey is given in
                    // GetMCXSEDEBTScrip.
                    f_objTickerPlantMCXSEDEBTScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 34;
                    f_objTickerPlantMCXSEDEBTScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 5;

                    // GetInt32 requires the column to hold a 32-bit integer. A different stored
                    // type or a database null throws instead of converting.
                    f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nUniqueInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUniqueId"));
                    f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nProductStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nProStaDat"));
                    f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nLotSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotSize"));
                    f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                    f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nLastModifiedDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstModDat"));
                    f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nUnderlyingUniqueIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUndUniqId"));
                    f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nPriceQuoteQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcQtQty"));
                    f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));
                    f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                    f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nBasePrice"));


                    // Convert.ToInt16 throws OverflowException for values outside -32768 to 32767,
                    // so these columns must stay within the Int16 range.
                    f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nPermitTrading = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrmtTrdng")));
                    f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nTrade2TradeIndicator = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nT2TIndi")));
                    f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nMinimumLot = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLot")));
                    f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nTermsofDailyPriceRange = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTODPrcRan")));
                    f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nUpperDailyPriceRange = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nUpDPrcRan"));
                    f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nLowerDailyPriceRange = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLoDPrcChg"));
                    f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nPriceDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcDenom"));
                    f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nGeneralNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenNumtr"));
                    f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nGeneralDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenDenom"));
                    f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nLotNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLotNumtr"));
                    f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nLotDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLotDenom"));
                    f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nDecimalLocator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nDecLoctr"));
                    f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatuDate"));
                    f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nExchangeSegmentId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExchSegId"));
                    f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nSettlementMethod = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetMethod")));
                    f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nMaximumSingleTransactionQuantity = System.Convert.ToInt32(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMaxTraQty")));
                    f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nMaximumSingleTransactionValue = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMaxTraVal"));
                    f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nBuySpecialMarginRate = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nBuyMrate"));
                    f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nSellSpecialMarginRate = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nSellMRate"));
                    f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nInstrumentClass = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInsClass")));
                    // nFeedFlag is read through GetValue, so Convert.ToInt16 accepts any numeric
                    // column type. A database null still throws InvalidCastException.
                    f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nFeedFlag = System.Convert.ToInt16(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nFeedFlag")));


                    // Copies the trimmed text as ASCII bytes to the start of the object's
                    // preallocated array. The count is the string length, which equals the byte
                    // count under ASCII. BlockCopy throws if the array is shorter than the text.
                    // Bytes past the copied length are not cleared, so on a reused object they
                    // keep whatever they held before.
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim())), 0, f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_btInstrumentCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSer")).ToString().Trim())), 0, f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_btInstrumentSeries, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSer")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim())), 0, f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_btInstrumentDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQtUnit")).ToString().Trim())), 0, f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_btPriceQuoteUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQtUnit")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim())), 0, f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_btISINNumber, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredtRat")).ToString().Trim())), 0, f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_btCreditRating, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredtRat")).ToString().Trim().Length);

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Returns 0 and fills the ref object when the scrip is found in the cache or the table,
        /// otherwise -1. A cache hit replaces the caller's reference with the cached object. A
        /// database hit fills the object the caller passed in and caches that same object.
        /// </summary>
        public Int16 GetMCXSEDEBTScrip(Int32 f_nFTCode,
                        Int32 f_nInstrumentUniqueIdentifier,
                        ref CTickerPlantMCXSEDEBTScripInfo f_objTickerPlantMCXSEDEBTScripInfo)
        {
            Int16 lIsFound = 0;
            String strNSEKey = "";
            // CreateKey as written always returns 0, so the key is always built here from segment
            // 34 and type 5.
            if ((-1) == CreateKey(34, 5, f_nFTCode, f_nInstrumentUniqueIdentifier, ref strNSEKey))
            {
                TickerPlant_Common.CErrorLog.WriteLog("MCXSE_ScripInfo.cs", " GetMCXSEDEBTScrip()", " CreateKey() Failed.", 17);
                return -1;
            }

            // The cache is checked first, so a key already present never reaches the database
            // again within this instance.
            if (m_objMCXDEBTScripInfoHashtable.Contains(strNSEKey))
            {
                lIsFound = 1;
                f_objTickerPlantMCXSEDEBTScripInfo = (CTickerPlantMCXSEDEBTScripInfo)m_objMCXDEBTScripInfoHashtable[strNSEKey];
            }
            else
            {
                // Both keys are integers and are concatenated directly, for example nFTCode = 101
                // AND nUniqueId = 2002.
                m_strQueryString = "select * from MCXSEDEBTScripMaster where nFTCode = " + f_nFTCode + "   AND nUniqueId = " + f_nInstrumentUniqueIdentifier + "";

                m_objDataReader = (OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));
                if (m_objDataReader != null)
                {
                    // try/finally here ensures the reader is closed even when a column conversion
                    // throws part way through a row.
                    try
                    {
                    while (m_objDataReader.Read())
                    {
                        f_objTickerPlantMCXSEDEBTScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 34;
                        f_objTickerPlantMCXSEDEBTScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 5;

                        f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nUniqueInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUniqueId"));
                        f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nProductStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nProStaDat"));
                        f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nLotSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotSize"));
                        f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                        f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nLastModifiedDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstModDat"));
                        f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nUnderlyingUniqueIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUndUniqId"));
                        f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nPriceQuoteQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcQtQty"));
                        f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));
                        f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                        // The name differs only in case from nBasePrice used elsewhere. GetOrdinal
                        // falls back to a case-insensitive match, so both resolve to the same
                        // column.
                        f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nbaseprice"));

                        // This column is read only in this method and in the link-list loader.
                        f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nExchangeInstrumentType = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMCXSEInsT")));
                        f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nPermitTrading = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrmtTrdng")));
                        f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nTrade2TradeIndicator = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nT2TIndi")));
                        f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nMinimumLot = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLot")));
                        f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nTermsofDailyPriceRange = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTODPrcRan")));
                        f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nUpperDailyPriceRange = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nUpDPrcRan"));
                        f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nLowerDailyPriceRange = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLoDPrcChg"));
                        f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nPriceDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcDenom"));
                        f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nGeneralNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenNumtr"));
                        f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nGeneralDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenDenom"));
                        f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nLotNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLotNumtr"));
                        f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nLotDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLotDenom"));
                        f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nDecimalLocator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nDecLoctr"));
                        f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatuDate"));
                        f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nExchangeSegmentId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExchSegId"));
                        f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nSettlementMethod = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetMethod")));
                        f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nMaximumSingleTransactionQuantity = System.Convert.ToInt32(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMaxTraQty")));
                        f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nMaximumSingleTransactionValue = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMaxTraVal"));
                        f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nBuySpecialMarginRate = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nBuyMrate"));
                        f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nSellSpecialMarginRate = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nSellMRate"));
                        f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nInstrumentClass = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInsClass")));
                        f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nFeedFlag = System.Convert.ToInt16(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nFeedFlag")));


                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim())), 0, f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_btInstrumentCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSer")).ToString().Trim())), 0, f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_btInstrumentSeries, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSer")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim())), 0, f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_btInstrumentDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQtUnit")).ToString().Trim())), 0, f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_btPriceQuoteUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQtUnit")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim())), 0, f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_btISINNumber, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);
                        System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredtRat")).ToString().Trim())), 0, f_objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_btCreditRating, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredtRat")).ToString().Trim().Length);

                        // lIsFound is set inside the row loop, so a query that returns no rows
                        // leaves it 0 and the method returns -1.
                        lIsFound = 1;
                        // The Contains guard keeps Hashtable.Add from throwing on a duplicate key
                        // when the query returns more than one row for the same pair.
                        if (false == m_objMCXDEBTScripInfoHashtable.Contains(strNSEKey))
                        {
                            m_objMCXDEBTScripInfoHashtable.Add(strNSEKey, f_objTickerPlantMCXSEDEBTScripInfo);
                        }
                    }
                    }
                    finally
                    {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                    }
                }
            }
            // Maps the found flag to the return code: 1 gives 0, and anything else gives -1.
            if (1 == lIsFound)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
        
        /// <summary>
        /// Appends a new object to the caller's link list for each row whose code and series start
        /// with the portfolio's symbol and series. The list is not cleared first. Rows are not
        /// added to the cache. Returns 0 even if nothing matched or the data layer returned null.
        /// </summary>
        public Int16 GetMCXSEDEBTAllInfoLinkList(TickerPlant_Common.CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
                                             ref TickerPlant_Common.CLINKLIST f_objFilteredLinkList)
        {
            CTickerPlantMCXSEDEBTScripInfo objTickerPlantMCXSEDEBTScripInfo;
            // The portfolio's byte-array code and series are turned into strings by the common
            // helper before being put into the LIKE patterns.
            String strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);
            String strInstrumentSeries = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btSeries);
            // A trailing % makes both conditions prefix matches. An empty symbol gives '%', which
            // matches every row whose code is not null.
            m_strQueryString = "select * from MCXSEDEBTScripMaster where sInstCode like '" + strSymbol + "%' AND sinstser like '" + strInstrumentSeries + "%'";

            m_objDataReader = (OleDbDataReader)(m_objDataLayer.ExecuteQuery(m_strQueryString));
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // Each row gets its own new object, so the nodes added below stay independent,
                    // unlike the quick-watch method that reuses one object.
                    objTickerPlantMCXSEDEBTScripInfo = new CTickerPlantMCXSEDEBTScripInfo();
                    objTickerPlantMCXSEDEBTScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 34;
                    objTickerPlantMCXSEDEBTScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 5;

                    objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nUniqueInstrumentIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUniqueId"));
                    objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nProductStartDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nProStaDat"));
                    objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nLotSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLotSize"));
                    objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nTickSize = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTickSize"));
                    objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nLastModifiedDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstModDat"));
                    objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nUnderlyingUniqueIdentifier = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUndUniqId"));
                    objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nPriceQuoteQuantity = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrcQtQty"));
                    objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nFaceValue = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFaceValue"));
                    objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                    objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nBasePrice = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nbaseprice"));


                    objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nExchangeInstrumentType = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMCXSEInsT")));
                    objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nPermitTrading = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPrmtTrdng")));
                    objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nTrade2TradeIndicator = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nT2TIndi")));
                    objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nMinimumLot = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMinLot")));
                    objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nTermsofDailyPriceRange = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nTODPrcRan")));
                    objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nUpperDailyPriceRange = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nUpDPrcRan"));
                    objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nLowerDailyPriceRange = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLoDPrcChg"));
                    objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nPriceDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcDenom"));
                    objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nGeneralNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenNumtr"));
                    objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nGeneralDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nGenDenom"));
                    objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nLotNumerator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLotNumtr"));
                    objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nLotDenominator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nLotDenom"));
                    objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nDecimalLocator = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nDecLoctr"));
                    objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatuDate"));
                    objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nExchangeSegmentId = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nExchSegId"));
                    objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nSettlementMethod = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSetMethod")));
                    objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nMaximumSingleTransactionQuantity = System.Convert.ToInt32(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMaxTraQty")));
                    objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nMaximumSingleTransactionValue = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nMaxTraVal"));
                    objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nBuySpecialMarginRate = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nBuyMrate"));
                    objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nSellSpecialMarginRate = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nSellMRate"));
                    objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nInstrumentClass = System.Convert.ToInt16(m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nInsClass")));
                    objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_nFeedFlag = System.Convert.ToInt16(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nFeedFlag")));


                    // The object is freshly created, so the copied bytes land in arrays that hold
                    // no data from an earlier row.
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim())), 0, objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_btInstrumentCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstCode")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSer")).ToString().Trim())), 0, objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_btInstrumentSeries, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstSer")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim())), 0, objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_btInstrumentDescription, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQtUnit")).ToString().Trim())), 0, objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_btPriceQuoteUnit, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPrcQtUnit")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim())), 0, objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_btISINNumber, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes((m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredtRat")).ToString().Trim())), 0, objTickerPlantMCXSEDEBTScripInfo.m_objScripDetail.m_btCreditRating, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredtRat")).ToString().Trim().Length);
                    // The node is added after all fields are filled, so each entry in the list is
                    // complete when added.
                    f_objFilteredLinkList.AddNode(objTickerPlantMCXSEDEBTScripInfo);
                }
                // These close calls sit outside any finally, so an exception from a getter inside
                // the loop skips them.
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }
    }
}
