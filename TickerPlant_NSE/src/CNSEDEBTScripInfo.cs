/*
 * Imports fixed-size binary debt scrip records from a file into the NSEDEBTScripMaster table and
 * answers lookups on that table. The lookups return the minimum and maximum update times, distinct
 * lists of instruments, issuers, issuer descriptions, symbols and ISINs, and full scrip records
 * copied into CTickerPlantNSEDEBTScripInfo objects. Every statement is built as SQL text in
 * m_strQueryString and run through the shared CDataLayer. Results come back through the single
 * m_objDataReader field, which each method closes before returning, so calls on one instance must
 * not overlap. The import also keeps the smallest and largest record time it saw, which the Temp
 * getters return afterwards. GetNSEDEBTScrip keeps the rows it loads in a hashtable keyed by the
 * string CreateKey builds.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.IO;
using System.Data.OleDb;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    /// <summary>
    /// Each instance has its own reader, query text, import bounds and scrip cache. The Temp
    /// getters report only imports run on the same instance, and cached scrips are only those
    /// loaded through that instance.
    /// </summary>
    public class CNSEDEBTScripInfo	
    {

        /// <summary>
        /// Every method rebuilds this before it queries, so after a call it holds the last
        /// statement that call built; no method reads a value left over from an earlier call.
        /// </summary>
        private string m_strQueryString = "";
        /// <summary>
        /// Shared by every method. Each one assigns the result of ExecuteQuery here, reads it, then
        /// closes and disposes it, so a method must finish with the reader before another query on
        /// this instance reuses the field.
        /// </summary>
        private OleDbDataReader m_objDataReader;
        /// <summary>
        /// Taken from the static CDataLayer.DataLayer member when the instance is created. Every
        /// query and statement in this class goes through its ExecuteQuery, whose result is cast to
        /// OleDbDataReader and checked for null before use.
        /// </summary>
        private CDataLayer m_objDataLayer = CDataLayer.DataLayer;
        /// <summary>
        /// Cache used only by GetNSEDEBTScrip. Keys are the strings CreateKey builds with segment 4
        /// and instrument type 6, and values are CTickerPlantNSEDEBTScripInfo objects. Nothing in
        /// this class removes entries, so a cached scrip keeps the values it had when first loaded,
        /// even after a later import rewrites its row.
        /// </summary>
        private Hashtable m_objScripInfoHashtable = new Hashtable();
        /// <summary>
        /// Largest LastUpdateDateandTime seen by the latest import on this instance. It is reset to
        /// 0 at the start of each run, so a file with no records leaves it at 0.
        /// </summary>
        private int m_nMaxTempLastUpdatetime  = 0;
        /// <summary>
        /// Smallest LastUpdateDateandTime seen by the latest import. It is 0 before any run and
        /// after a run over an empty file; see the seeding step in the import loop for how it is
        /// set.
        /// </summary>
        private int m_nMinTempLastUpdatetime = 0;

        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal; for example
        /// A'B becomes A''B. A null value comes back as null.
        /// </summary>
        private static string EscapeSingleQuote(string f_strValue)
        {
            // Guard needed because Replace cannot be called on a null reference.
            if (f_strValue == null)
            {
                return null;
            }
            return f_strValue.Replace("'", "''");
        }

        /// <summary>
        /// Returns the largest nLastUpdateTime stored in NSEDEBTScripMaster. It returns 0 when the
        /// table is empty, when that column is NULL in every row, or when the data layer hands back
        /// no reader.
        /// </summary>
        public int GetMaxLastUpdateTime()
        {
            int f_nLastUpdateTime = 0;
                // An aggregate with no matching rows still yields one row, holding NULL, which is
                // why the value is tested below rather than relying on Read returning false.
                m_strQueryString = "select max(nLastUpdateTime) as maxtime from NSEDEBTScripMaster";
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {
                    // The aggregate produces a single row, so this loop body runs at most once.
                    while (m_objDataReader.Read())
                    {
                         // Without this DBNull test, GetInt32 would throw on the NULL that MAX
                         // returns for an empty table, and the method would fail instead of
                         // returning 0.
                         if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                             f_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                       
                    }
                    // Closed and disposed here because the next query on this instance reuses the
                    // reader field.
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
                return f_nLastUpdateTime;
        }

        /// <summary>
        /// Same as GetMaxLastUpdateTime but with MIN: returns the smallest stored nLastUpdateTime,
        /// or 0 for an empty table, an all-NULL column or a null reader.
        /// </summary>
        public int GetMinLastUpdateTime()
        {
            int f_nLastUpdateTime = 0;
                m_strQueryString = "select min(nLastUpdateTime) as mintime from NSEDEBTScripMaster";
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {
                        // Same NULL guard as the max query; MIN over no values returns NULL, and
                        // the method then keeps its default of 0.
                        if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
                            f_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
                return f_nLastUpdateTime;
        }

        /// <summary>
        /// Returns the largest record time seen by the most recent import on this instance. It is
        /// held in memory, not read from the database, so it stays 0 until
        /// UpdateNSEDEBTScripMasterIncrementalFileInfo has read at least one record with a positive
        /// time.
        /// </summary>
        public int GetNSEDEBTTempMaxLastUpdateTime()
        {
            return m_nMaxTempLastUpdatetime;
    }

        /// <summary>
        /// Returns the smallest record time from the latest import on this instance, under the same
        /// reset rules as the max getter.
        /// </summary>
        public int GetNSEDEBTTempMinLastUpdateTime()
        {
            return m_nMinTempLastUpdatetime;
        }

        /// <summary>
        /// Imports a file of fixed-size tagInfoFeedNSEDEBTScripInfo records into
        /// NSEDEBTScripMaster. The file is looked up in a MarketViewTerminalMasters folder relative
        /// to the current directory. Each record is marshaled into the structure, folded into the
        /// min/max time fields, and written as a delete of any row with the same FTCode and symbol
        /// followed by an insert of the full record. Every return gives 0; an exception from file
        /// access, marshaling or the data layer leaves the method uncaught.
        /// </summary>
        public Int16 UpdateNSEDEBTScripMasterIncrementalFileInfo(string f_strFileName)
        {
            // One table name is shared by the delete and the insert of every record.
            string f_strTableName = "NSEDEBTScripMaster";

            // Both bounds restart at 0 so the getters report only this run's records.
            m_nMaxTempLastUpdatetime = 0;
                m_nMinTempLastUpdatetime = 0;
                m_strQueryString = "";
                FileStream objStream;
                tagInfoFeedNSEDEBTScripInfo objInfoFeedNSEDEBTScripInfo;
                object objTemp;
                // A relative path, so the folder is resolved against the process's current
                // directory.
                string f_strFilePath = "MarketViewTerminalMasters";
                // Creating the folder first lets the file creation below succeed when the folder
                // does not exist yet.
                if (f_strFilePath != null && !Directory.Exists (f_strFilePath)) 
                {
                    Directory.CreateDirectory(f_strFilePath);
                }
                // Adds a backslash so the folder and file name join into one path, e.g.
                // MarketViewTerminalMasters\ followed by the file name.
                if(!f_strFilePath.EndsWith(@"\"))
                {
                    f_strFilePath = f_strFilePath + @"\";
                }
                string f_strFullFileName = f_strFilePath + f_strFileName;
                // A missing file is created empty, so the open below succeeds and the loop reads
                // nothing; the run then writes no rows and both bounds stay 0.
                if(!File.Exists(f_strFullFileName))
                {
                    objStream = new FileStream(f_strFullFileName, FileMode.CreateNew);
                    objStream.Close();
                }
                // Opened read-only. The stream is closed only after the loop finishes normally.
                objStream = new FileStream(f_strFullFileName,FileMode.Open, FileAccess.Read);		

                // One buffer the size of a marshaled record is reused for every read.
                // CheckFileSizeIntegrity uses the same size to test whether a file length holds a
                // whole number of records.
                byte[] btBuffer = new byte[Marshal.SizeOf(new tagInfoFeedNSEDEBTScripInfo())];

                // The loop stops when Read returns 0 at end of file; each pass handles one
                // record's worth of bytes.
                while(objStream.Read(btBuffer,0,btBuffer.Length) > 0)
                {
                    // A fresh default instance supplies the type and size for marshaling; the
                    // structure read below replaces its values.
                    objInfoFeedNSEDEBTScripInfo = new tagInfoFeedNSEDEBTScripInfo();

                    // Marshaling needs unmanaged memory: the buffer bytes are copied into a
                    // co-task block, and PtrToStructure builds the managed structure from that
                    // layout. FreeCoTaskMem releases the block at the end of each pass.
                    IntPtr pNewScripInfo = Marshal.AllocCoTaskMem(Marshal.SizeOf(objInfoFeedNSEDEBTScripInfo));
                    Marshal.Copy(btBuffer, 0, pNewScripInfo, Marshal.SizeOf(objInfoFeedNSEDEBTScripInfo));
                    objTemp = Marshal.PtrToStructure(pNewScripInfo, objInfoFeedNSEDEBTScripInfo.GetType());

                    objInfoFeedNSEDEBTScripInfo= (tagInfoFeedNSEDEBTScripInfo)objTemp;
                    // A minimum of 0 counts as unset, so the first record's time seeds it.
                    // Example: times 500, 300, 800 give min 500 then 300 and max 500 then 800,
                    // ending at min 300 and max 800. A record whose time is 0 leaves the minimum
                    // at 0, and the next record's time seeds it again.
                    if(m_nMinTempLastUpdatetime==0)
                    {
                        m_nMinTempLastUpdatetime=objInfoFeedNSEDEBTScripInfo.ScripDetail.LastUpdateDateandTime;
                    }
                    // The maximum starts at 0, so only positive times raise it.
                    if(objInfoFeedNSEDEBTScripInfo.ScripDetail.LastUpdateDateandTime > m_nMaxTempLastUpdatetime)
                    {
                        m_nMaxTempLastUpdatetime=objInfoFeedNSEDEBTScripInfo.ScripDetail.LastUpdateDateandTime;
                    }
                    // Runs after the seeding step, so for a record that just seeded the minimum it
                    // compares the value with itself and changes nothing.
                    if(objInfoFeedNSEDEBTScripInfo.ScripDetail.LastUpdateDateandTime < m_nMinTempLastUpdatetime)
                    {
                        m_nMinTempLastUpdatetime =objInfoFeedNSEDEBTScripInfo.ScripDetail.LastUpdateDateandTime;
                    }

                    // Releases any memory the marshaled fields own inside the block before the
                    // block itself is freed; the managed copy already held in
                    // objInfoFeedNSEDEBTScripInfo is not affected.
                    Marshal.DestroyStructure(pNewScripInfo,objInfoFeedNSEDEBTScripInfo.GetType());

                    // The symbol passes through
                    // CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute before it is
                    // placed between quotes in the delete statement.
                    string f_strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedNSEDEBTScripInfo.ScripDetail.Symbol) ;

                    // Deleting the row with the same FTCode and symbol before the insert makes
                    // each record replace its earlier version, so importing the same file twice
                    // leaves one row per record. LIKE is used with no % added, so it matches the
                    // symbol text itself, apart from any % or _ characters the symbol contains.
                    m_strQueryString  = "delete from  "+f_strTableName+" where nFTCode ="+objInfoFeedNSEDEBTScripInfo.ScripDetail.FTCode+" AND sSymbol like '"+f_strSymbol+"'";
                    // ExecuteQuery runs the statement whether or not it returns rows. When it
                    // hands back a reader, that reader is closed so the field is free for the
                    // insert.
                    m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                    if(m_objDataReader != null)
                    {
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                    }

                    // The insert names no columns, so the values must follow the table's column
                    // order exactly. Text fields are quoted after the common trailing-null and
                    // quote handler, numeric fields use their default string form, and
                    // LastUpdateDateandTime goes last. Adding, removing or reordering a column in
                    // the table or the structure means changing this list to match.
                    m_strQueryString = "insert into "+f_strTableName+" values("+
                        objInfoFeedNSEDEBTScripInfo.ScripDetail.FTCode + ","+
                        objInfoFeedNSEDEBTScripInfo.ScripDetail.Token + ",'"+
                        CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedNSEDEBTScripInfo.ScripDetail.Instrument) + "','"+
                        CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedNSEDEBTScripInfo.ScripDetail.Symbol) + "',"+
                        objInfoFeedNSEDEBTScripInfo.ScripDetail.MaturityDate + ","+
                        objInfoFeedNSEDEBTScripInfo.ScripDetail.IssueDate + ","+
                        objInfoFeedNSEDEBTScripInfo.ScripDetail.SettlementDay + ",'"+ 
                        CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedNSEDEBTScripInfo.ScripDetail.SecurityName) + "',"+
                        objInfoFeedNSEDEBTScripInfo.ScripDetail.RegularLot + ","+
                        objInfoFeedNSEDEBTScripInfo.ScripDetail.MarketType+ ","+
                        objInfoFeedNSEDEBTScripInfo.ScripDetail.TickSize+ ","+
                        objInfoFeedNSEDEBTScripInfo.ScripDetail.DeleteFlag+ ","+
                        objInfoFeedNSEDEBTScripInfo.ScripDetail.CouponRate+ ","+
                        objInfoFeedNSEDEBTScripInfo.ScripDetail.IssueSize+ ",'"+
                        CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedNSEDEBTScripInfo.ScripDetail.ISIN) + "',"+
                        objInfoFeedNSEDEBTScripInfo.ScripDetail.PriceMultipiler+ ","+
                        objInfoFeedNSEDEBTScripInfo.ScripDetail.CompanyFTCode+ ",'"+
                        CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedNSEDEBTScripInfo.ScripDetail.PlatFormType) + "','"+
                        CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedNSEDEBTScripInfo.ScripDetail.InstrumentDescription) + "','"+
                        CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedNSEDEBTScripInfo.ScripDetail.IssuerName) + "','"+
                        CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedNSEDEBTScripInfo.ScripDetail.IssuerDesc) + "','"+
                        CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedNSEDEBTScripInfo.ScripDetail.UniqueSymbol) + "','"+
                        CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedNSEDEBTScripInfo.ScripDetail.OptionType) + "','"+
                        CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedNSEDEBTScripInfo.ScripDetail.IssueDescription) + "','"+
                        CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedNSEDEBTScripInfo.ScripDetail.CouponType) + "','"+
                        CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedNSEDEBTScripInfo.ScripDetail.CouponFrequency) + "',"+
                        objInfoFeedNSEDEBTScripInfo.ScripDetail.FaceValue + ","+
                        objInfoFeedNSEDEBTScripInfo.ScripDetail.PaidUPValue + ","+
                        objInfoFeedNSEDEBTScripInfo.ScripDetail.IssuePrice + ",'"+
                        CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfoFeedNSEDEBTScripInfo.ScripDetail.CreditRatings) + "',"+
                        objInfoFeedNSEDEBTScripInfo.ScripDetail.TotalNumberOfBond + ","+
                        objInfoFeedNSEDEBTScripInfo.ScripDetail.AllotmentDate + ","+
                        objInfoFeedNSEDEBTScripInfo.ScripDetail.RedemptionDate + ","+
                        objInfoFeedNSEDEBTScripInfo.ScripDetail.RedemptionAmount + ","+
                        objInfoFeedNSEDEBTScripInfo.ScripDetail.FirstIPDate + ","+
                        objInfoFeedNSEDEBTScripInfo.ScripDetail.LastIPDate + ","+
                        objInfoFeedNSEDEBTScripInfo.ScripDetail.NextIPDate + ","+
                        objInfoFeedNSEDEBTScripInfo.ScripDetail.CallDate + ","+
                        objInfoFeedNSEDEBTScripInfo.ScripDetail.CallAmount + ","+
                        objInfoFeedNSEDEBTScripInfo.ScripDetail.PutDate + ","+
                        objInfoFeedNSEDEBTScripInfo.ScripDetail.PutAmount + ","+
                        objInfoFeedNSEDEBTScripInfo.ScripDetail.LockInUpToDate + ","+
                        objInfoFeedNSEDEBTScripInfo.ScripDetail.LastUpdateDateandTime + ")";

                    // Runs the insert as a statement separate from the delete above, so between
                    // the two the table has no row for this record.
                    m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

                    if(m_objDataReader != null)
                    {
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                    }
                    // Frees this record's unmanaged block; a new one is allocated on the next
                    // pass.
                    Marshal.FreeCoTaskMem(pNewScripInfo);
                }
                // Releases the file handle once every record has been processed.
                objStream.Close();
            return 0;
        }

        /// <summary>
        /// Returns 0 when the length is a whole multiple of the marshaled record size and -1
        /// otherwise. With a record size of S, a length of 3S gives 0, 3S + 1 gives -1, and a
        /// length of 0 gives 0. It opens no file, so the caller supplies the length.
        /// </summary>
        public Int16 CheckFileSizeIntegrity(long f_nFileSize)
        {
            if(f_nFileSize % Marshal.SizeOf(new tagInfoFeedNSEDEBTScripInfo()) == 0)
            {
                return 0;
        }	
            return -1;
        }

        /// <summary>
        /// Tests whether NSEWDMScripMaster, a different table from the one the rest of this class
        /// uses, has a row whose sSymbol equals the fourth '|'-separated field of the key. Returns
        /// 0 when at least one row matches, and -1 when none does or no reader comes back. A key
        /// with fewer than four fields makes the indexing below throw IndexOutOfRangeException,
        /// which is not caught here.
        /// </summary>
        public Int16 IsBondSensitivityKeyExist(string f_strBondSensitivityKey)
        {
			string f_strKey = f_strBondSensitivityKey;
			string[] f_strArray = f_strKey.Split('|');
			// Index 3 is the fourth field: for A|B|C|D|E the symbol used is D.
			string f_strSymbol = f_strArray[3];

			// The symbol passes through the common trailing-null and quote handler before it is
			// quoted in the query.
			f_strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);

            m_strQueryString = "select * from NSEWDMScripMaster where sSymbol = '" + f_strSymbol +  "'";
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {
                    // The loop body returns on the first row, so it works as a test for any row.
                    // The reader is closed on that path as well as on the no-row path below.
                    while (m_objDataReader.Read())
                    {                        
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                        return 0;
                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
                return -1;
        }				

        /// <summary>
        /// Fills the caller's object from the NSEDEBTScripMaster row whose sUSymbol and sInst equal
        /// the given values; the object and its byte arrays must already exist. If several rows
        /// match, each overwrites the fields and the last one wins; if none match, the object is
        /// left unchanged. Every path, including a caught exception, returns 0, so the return value
        /// does not show whether a row was found.
        /// </summary>
        public Int16 GetNSEDEBTScripForQuickWatch( string f_strSymbol,string f_strInstrument, ref CTickerPlantNSEDEBTScripInfo f_objTickerPlantNSEDEBTScripInfo )
        {
            try
            {
                // The symbol goes through the common helper and the instrument through
                // EscapeSingleQuote before each is placed inside quotes.
                string f_strUSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);

                this.m_strQueryString = "select * from NSEDEBTScripMaster where sUSymbol = '"+f_strUSymbol+"' and sInst = '"+EscapeSingleQuote(f_strInstrument)+"'";

                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

                if(m_objDataReader != null)
                {
                    while(m_objDataReader.Read())
                    {
                        // These header constants, 4 and 6, are the same values GetNSEDEBTScrip
                        // passes to CreateKey, so objects filled anywhere in this class carry
                        // headers that agree with the cache keys.
                        f_objTickerPlantNSEDEBTScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
                        f_objTickerPlantNSEDEBTScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 6;
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nToken"));
                        // Text columns are trimmed, encoded as ASCII and copied into the fixed
                        // byte arrays from index 0, and bytes after the copied text keep what they
                        // held. A value longer than its array makes CopyTo throw
                        // ArgumentException, which ends in the catch below with the object only
                        // partly filled.
                        System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim()	).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btInstrument,0);
                        System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim() ).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btSymbol,0);
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nIssueDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIssueDate"));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nSettlementDay = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSettleDay"));
                        System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecName")).ToString().Trim() ).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btSecurityName,0);
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nRegularLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegLot"));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nTickSize = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nTickSize"));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nCouponRate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupRate")); 
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nIssueSize = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssueSize"));
                        System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim() ).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btISIN,0);
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nPriceMultipiler = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPriceMult"));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nCompanyFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nComFTCode"));
                        System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPFormType")).ToString().Trim() ).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btPlatFormType,0);
                        System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim() ).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btInstrumentDescription,0);
                        System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerN")).ToString().Trim()	).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btIssuerName,0);
                        System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerDes")).ToString().Trim() ).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btIssuerDesc,0);
                        System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUSymbol")).ToString().Trim()	).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btUniqueSymbol,0);
                        System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim() ).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btOptionType,0);
                        System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssueDesc")).ToString().Trim() ).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btIssueDescription,0);
                        System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCoupType")).ToString().Trim() ).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btCouponType,0);
                        System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCoupFreq")).ToString().Trim() ).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btCouponFrequency,0);
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nFaceValue = Convert.ToDouble(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nFaceValue")));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nPaidUPValue = Convert.ToDouble(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nPaidUPVal")));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nIssuePrice = Convert.ToDouble(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nIssuPrice")));
                        System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredRatin")).ToString().Trim() ).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btCreditRatings,0);
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nTotalNumberOfBond = Convert.ToDouble(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nTNoOfBond")));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nAllotmentDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAllotDate"));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nRedemptionDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRedemDate"));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nRedemptionAmount = Convert.ToDouble(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nRedAmount")));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nFirstIPDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFIPDate"));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nLastIPDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLIPDate"));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nNextIPDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNxtIPDate"));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nCallDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCallDate"));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nCallAmount = Convert.ToDouble(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nCAmount")));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nPutDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPutDate"));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nPutAmount = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPutAmount"));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nLockInUpToDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLIUpToDte"));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nLastUpdateDateandTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLUDateTim"));                  
                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();            
                }
            }
            catch(Exception)
            {
                if(m_objDataReader != null && !m_objDataReader.IsClosed)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }
            return 0;
        }

        /// <summary>
        /// Appends every distinct sInst value, trimmed, to the caller's list without clearing it
        /// first, so entries from earlier calls stay in front. Always returns 0; exceptions are
        /// absorbed by the empty catch.
        /// </summary>
        public Int16 GetNSEDEBTInstrumentList(ref ArrayList f_strArrayList)
        {
            try
            {
                string f_strInstrument = "";

				// DISTINCT removes repeats within this one query only, not against what the list
				// already holds.
				this.m_strQueryString = "select distinct(sInst) as sInstrument from NSEDEBTScripMaster";
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if(m_objDataReader != null)
                {
                    while(m_objDataReader.Read())
                    {
                        f_strInstrument = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstrument")).ToString().Trim();
                        f_strArrayList.Add(f_strInstrument);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();	
                
            }

            catch(Exception)
            {
            }

            return 0;
        }

        /// <summary>
        /// Builds the distinct instrument list for an ISIN filter and a symbol filter, where '
        /// -SELECT- ' or an empty string means no filter. Both filters are prefix matches, so ISIN
        /// XY1 keeps rows whose sISIN starts with XY1. Results are appended to the caller's list;
        /// the method always returns 0 and absorbs any exception.
        /// </summary>
        public Int16 GetNSEDEBTISINInstrumentList(string f_strISIN,string f_strSymbol, ref ArrayList f_strArrayList)
        {
            try
            {
                // Placeholder text and empty input both become ALL, the value the branch tests
                // below check; passing ALL directly has the same effect.
                if(f_strISIN == " -SELECT- " || f_strISIN == "")
                {
                    f_strISIN = "ALL";
                }
                if(f_strSymbol == " -SELECT- " || f_strSymbol == "")
                {
                    f_strSymbol = "ALL";
                }

                string f_strInstrument = "";

                // The four branches cover every combination of the two filters being ALL or not,
                // so a query is always built. Example: ISIN XY1 with symbol ' -SELECT- ' takes
                // this branch and yields where sISIN like 'XY1%'.
                if(f_strISIN != "ALL" && f_strSymbol == "ALL")
                {
                    this.m_strQueryString = "select distinct(sInst) as sInstrument from NSEDEBTScripMaster where sISIN like '" + EscapeSingleQuote(f_strISIN) + "%'";
                }
                else if(f_strISIN == "ALL" && f_strSymbol != "ALL")
                {
                    this.m_strQueryString = "select distinct(sInst) as sInstrument from NSEDEBTScripMaster where sUSymbol like '" + EscapeSingleQuote(f_strSymbol) + "%'";
                }
                else if(f_strISIN != "ALL" && f_strSymbol != "ALL")
                {
                    // Both filters set: a row must match both prefixes.
                    this.m_strQueryString = "select distinct(sInst) as sInstrument from NSEDEBTScripMaster where sISIN like '" + EscapeSingleQuote(f_strISIN) + "%' and sUSymbol like '" + EscapeSingleQuote(f_strSymbol) + "%'";
                }
                else if(f_strISIN == "ALL" && f_strSymbol == "ALL")
                {
                    this.m_strQueryString = "select distinct(sInst) as sInstrument from NSEDEBTScripMaster";
                }

                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if(m_objDataReader != null)
                {
                    while(m_objDataReader.Read())
                    {
                        f_strInstrument = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstrument")).ToString().Trim();
                        f_strArrayList.Add(f_strInstrument);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();	
                
            }

            catch(Exception)
            {
            }

            return 0;

        }
        /// <summary>
        /// Appends the distinct sIssuerN values for one instrument, compared by exact equality, or
        /// for all instruments when given ALL. This is not a prefix match, unlike the symbol
        /// filters elsewhere in this class. Returns 0 and absorbs any exception.
        /// </summary>
        public Int16 GetNSEDEBTIssuerList(string f_strInstrument, ref ArrayList f_strArrayList)
        {
            try
            {
                string f_strIssuer = "";

                if(f_strInstrument != "ALL")
                {
                    // Exact match: instrument ABC does not select rows whose sInst is ABCD.
                    this.m_strQueryString = "select distinct(sIssuerN) as sIssuerN from NSEDEBTScripMaster where sInst ='"+EscapeSingleQuote(f_strInstrument)+"'";
                }
                else
                {
                    this.m_strQueryString = "select distinct(sIssuerN) as sIssuerN from NSEDEBTScripMaster";
                }
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if(m_objDataReader != null)
                {
                    while(m_objDataReader.Read())
                    {
                        f_strIssuer = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerN")).ToString().Trim();
                        f_strArrayList.Add(f_strIssuer);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();	
                
            }

            catch(Exception)
            {
            }

            return 0;
        }
        /// <summary>
        /// Appends the distinct sIssuerDes values, filtered by exact issuer name and exact
        /// instrument; either can be ALL to drop that filter. This overload has no try block, so a
        /// data-layer exception reaches the caller.
        /// </summary>
        public Int16 GetNSEDEBTIssuerDescList(string f_strIssuer, string f_strInstrument, ref ArrayList f_strArrayList)
        {
                string f_strIssuerDescr = "";

                // The branches test the instrument first, then the issuer, covering all four
                // combinations; with both ALL the whole column is listed.
                if(f_strInstrument != "ALL")
                {
                    if(f_strIssuer != "ALL")
                    {
                        this.m_strQueryString = "select distinct(sIssuerDes) as IssuerDescr from NSEDEBTScripMaster where sIssuerN = '" + EscapeSingleQuote(f_strIssuer) + "' and sInst = '" + EscapeSingleQuote(f_strInstrument) + "'";
                    }
                    else
                    {
                        this.m_strQueryString = "select distinct(sIssuerDes) as IssuerDescr from NSEDEBTScripMaster where sInst = '" + EscapeSingleQuote(f_strInstrument) + "'";
                    }
                }
                else if(f_strIssuer != "ALL")
                {
                    this.m_strQueryString = "select distinct(sIssuerDes) as IssuerDescr from NSEDEBTScripMaster where sIssuerN = '" + EscapeSingleQuote(f_strIssuer) + "'";
                }
                else
                {
                    this.m_strQueryString = "select distinct(sIssuerDes) as IssuerDescr from NSEDEBTScripMaster";
                }

                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if(m_objDataReader != null)
                {
                    while(m_objDataReader.Read())
                    {
                        f_strIssuerDescr = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("IssuerDescr")).ToString().Trim();
                        f_strArrayList.Add(f_strIssuerDescr);
                    }
                    
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();	
                }
                

                return 0;
            				
        }

        /// <summary>
        /// Unfiltered overload: runs the same query as the both-ALL case of the overload above and
        /// appends the results to the caller's list.
        /// </summary>
        public Int16 GetNSEDEBTIssuerDescList(ref ArrayList f_strArrayList)
        {
            string f_strIssuerDescr = "";

            this.m_strQueryString = "select distinct(sIssuerDes) as IssuerDescr from NSEDEBTScripMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if(m_objDataReader != null)
            {
                while(m_objDataReader.Read())
                {
                    f_strIssuerDescr = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("IssuerDescr")).ToString().Trim();
                    f_strArrayList.Add(f_strIssuerDescr);
                }
                
                m_objDataReader.Close();
                m_objDataReader.Dispose();	
            }
                
                
            return 0;
        }
    

        /// <summary>
        /// Fetches the portfolio's matching scrips into a new list and hands that list to the
        /// caller through the ref parameter, replacing the caller's reference rather than adding to
        /// its old list. Returns -1 and logs only when GetNSEDEBTAllInfoLinkList reports -1.
        /// </summary>
        public Int16 GetNSEDEBTScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListNSEDEBTScripMaster)
        {
            CLINKLIST f_objTempLinkList = new CLINKLIST();
            CLINKLIST f_objFilteredLinkList = new CLINKLIST();
            if(-1 == GetNSEDEBTAllInfoLinkList(f_objTickerPlantPortFolioInfo ,f_objFilteredLinkList))
            {
                CErrorLog.WriteLog("NSEScripInfo.cs"," GetNSEDEBTScripInfo()","  GetNSEDEBTAllInfoLinkList() Failed.",10);
                return -1;
            }				
            // The caller's reference is replaced only after the fill call succeeds, so on the -1
            // path the caller keeps its previous list.
            f_objLinkListNSEDEBTScripMaster = f_objFilteredLinkList;
            return 0;
        }

        /// <summary>
        /// Turns the portfolio's code symbol, instrument, issuer name and issuer description into a
        /// NSEDEBTScripMaster query, and appends one new CTickerPlantNSEDEBTScripInfo per returned
        /// row to the given list. The symbol is always a prefix filter on sUSymbol; each of the
        /// other three fields is a prefix filter unless it equals ALL. Every return gives 0.
        /// </summary>
        public Int16 GetNSEDEBTAllInfoLinkList(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objFilteredLinkList)
        {
            CTickerPlantNSEDEBTScripInfo f_objTickerPlantNSEDEBTScripInfo;

            // Trailing null characters are removed to turn the byte arrays into strings. The other
            // three fields are escaped here, and since escaping leaves ALL unchanged, the ALL
            // tests below still work; the symbol passes through the quote-handling helper only
            // when it is placed in the query.
            string f_strSymbol = CCommonFunctions.RemoveTrailingNullChar( f_objTickerPlantPortFolioInfo.m_btCodeSymbol );
            string f_strInstrument = EscapeSingleQuote(CCommonFunctions.RemoveTrailingNullChar( f_objTickerPlantPortFolioInfo.m_btInstrument ));
            string f_strIssuerName = EscapeSingleQuote(CCommonFunctions.RemoveTrailingNullChar( f_objTickerPlantPortFolioInfo.m_btIssuerName ));
            string f_strIssuerDescription = EscapeSingleQuote(CCommonFunctions.RemoveTrailingNullChar( f_objTickerPlantPortFolioInfo.m_btIssuerDescription ));

            CLINKLIST f_objTempLinkList = new CLINKLIST();
            // Eight branches, one for each ALL / not-ALL combination of issuer name, issuer
            // description and instrument, so every input builds a query. Example: symbol X,
            // instrument ALL, issuer ABC, description ALL takes the second branch, giving where
            // sUSymbol like 'X%' and sIssuerN like 'ABC%'.
            if(!f_strIssuerName.Equals("ALL") && !f_strIssuerDescription.Equals("ALL") && !f_strInstrument.Equals("ALL"))
            {
                this.m_strQueryString = "select * from NSEDEBTScripMaster where sUSymbol like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) + "%' and sInst like '" + f_strInstrument + "%' and sIssuerN like '" + 
                    f_strIssuerName + "%' and sIssuerDes like '" + f_strIssuerDescription + "%'";

            }

            else if(!f_strIssuerName.Equals("ALL") && f_strIssuerDescription.Equals("ALL") && f_strInstrument.Equals("ALL"))
            {
                this.m_strQueryString = "select * from NSEDEBTScripMaster where sUSymbol like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) + "%' and sIssuerN like '" + f_strIssuerName + "%'";

            }
            else if(f_strIssuerName.Equals("ALL") && !f_strIssuerDescription.Equals("ALL") && f_strInstrument.Equals("ALL"))
            {
                this.m_strQueryString = "select * from NSEDEBTScripMaster where sUSymbol like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) + "%' and sIssuerDes like '" + f_strIssuerDescription + "%'";

            }
            else if(f_strIssuerName.Equals("ALL") && f_strIssuerDescription.Equals("ALL") && !f_strInstrument.Equals("ALL"))
            {
                this.m_strQueryString = "select * from NSEDEBTScripMaster where sUSymbol like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) + "%' and sInst like '" + f_strInstrument + "%'";

            }
            else if(f_strIssuerName.Equals("ALL") && !f_strIssuerDescription.Equals("ALL") && !f_strInstrument.Equals("ALL"))
            {
                this.m_strQueryString = "select * from NSEDEBTScripMaster where sUSymbol like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) + "%' and sInst like '" + f_strInstrument + "%' and sIssuerDes like '" + f_strIssuerDescription + "%'";
            }
            else if(!f_strIssuerName.Equals("ALL") && !f_strIssuerDescription.Equals("ALL") && f_strInstrument.Equals("ALL"))
            {
                this.m_strQueryString = "select * from NSEDEBTScripMaster where sUSymbol like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) + "%' and sIssuerN like '" + f_strIssuerName + 
                    "%' and sIssuerDes like '" + f_strIssuerDescription + "%'";
            }
            else if(!f_strIssuerName.Equals("ALL") && f_strIssuerDescription.Equals("ALL") && !f_strInstrument.Equals("ALL"))
            {
                this.m_strQueryString = "select * from NSEDEBTScripMaster where sUSymbol like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) + "%' and sInst like '" + f_strInstrument + "%' and sIssuerN like '" + f_strIssuerName + "%'";
            }
            else if(f_strIssuerName.Equals("ALL") && f_strIssuerDescription.Equals("ALL") && f_strInstrument.Equals("ALL"))
            {
                // With all three at ALL only the symbol prefix applies; an empty symbol gives like
                // '%', which matches every row with a non-NULL sUSymbol.
                this.m_strQueryString = "select * from NSEDEBTScripMaster where sUSymbol like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol) + "%'";
            }

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if(m_objDataReader != null)
            {
                while(m_objDataReader.Read())
                {
                    // A new object per row, so no two list nodes share an instance.
                    f_objTickerPlantNSEDEBTScripInfo = new CTickerPlantNSEDEBTScripInfo();
                    f_objTickerPlantNSEDEBTScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
                    f_objTickerPlantNSEDEBTScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 6;
                    f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nToken"));
                    System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim()	).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btInstrument,0);
                    System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim() ).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btSymbol,0);
                    f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
                    f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nIssueDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIssueDate"));
                    f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nSettlementDay = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSettleDay"));
                    System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecName")).ToString().Trim() ).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btSecurityName,0);
                    f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nRegularLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegLot"));
                    f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nTickSize = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nTickSize"));
                    f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nCouponRate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupRate")); 
                    f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nIssueSize = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssueSize"));
                    System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim() ).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btISIN,0);
                    f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nPriceMultipiler = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPriceMult"));
                    f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nCompanyFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nComFTCode"));
                    System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPFormType")).ToString().Trim() ).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btPlatFormType,0);
                    System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim() ).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btInstrumentDescription,0);
                    System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerN")).ToString().Trim()	).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btIssuerName,0);
                    System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerDes")).ToString().Trim() ).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btIssuerDesc,0);
                    System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUSymbol")).ToString().Trim()	).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btUniqueSymbol,0);
                    System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim() ).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btOptionType,0);
                    System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssueDesc")).ToString().Trim() ).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btIssueDescription,0);
                    System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCoupType")).ToString().Trim() ).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btCouponType,0);
                    System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCoupFreq")).ToString().Trim() ).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btCouponFrequency,0);
                    f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nFaceValue = Convert.ToDouble(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nFaceValue")));
                    f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nPaidUPValue = Convert.ToDouble(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nPaidUPVal")));
                    f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nIssuePrice = Convert.ToDouble(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nIssuPrice")));
                    System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredRatin")).ToString().Trim() ).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btCreditRatings,0);
                    f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nTotalNumberOfBond = Convert.ToDouble(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nTNoOfBond")));
                    f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nAllotmentDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAllotDate"));
                    f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nRedemptionDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRedemDate"));
                    f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nRedemptionAmount = Convert.ToDouble(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nRedAmount")));
                    f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nFirstIPDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFIPDate"));
                    f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nLastIPDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLIPDate"));
                    f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nNextIPDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNxtIPDate"));
                    f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nCallDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCallDate"));
                    f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nCallAmount = Convert.ToDouble(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nCAmount")));
                    f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nPutDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPutDate"));
                    f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nPutAmount = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPutAmount"));
                    f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nLockInUpToDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLIUpToDte"));
                    f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nLastUpdateDateandTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLUDateTim"));

                    // AddNode appends the row's object. The query has no ORDER BY, so the list
                    // follows whatever order the rows arrive in.
                    f_objFilteredLinkList.AddNode(f_objTickerPlantNSEDEBTScripInfo);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }        
            return 0;
        }

        /// <summary>
        /// Builds the cache key segment|instrument type|FTCode|instrument|symbol|maturity, with
        /// trailing nulls removed from the byte-array fields. Example: 4, 6, 101, ABC, XYZ, 12345
        /// gives 4|6|101|ABC|XYZ|12345. Instrument and symbol are not escaped, because the key
        /// never enters SQL. Always returns 0.
        /// </summary>
        public static Int16 CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btInstrument,byte[] f_btSymbol,int f_nMaturityDate,ref string f_strKey)
        {
            f_strKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + CCommonFunctions.RemoveTrailingNullChar(f_btInstrument) + '|' +
                CCommonFunctions.RemoveTrailingNullChar(f_btSymbol) + '|' + f_nMaturityDate.ToString();
            return 0;
        }

        /// <summary>
        /// Looks up one scrip by FTCode, instrument, symbol and maturity, first in the instance
        /// cache and then in NSEDEBTScripMaster. On a cache hit the caller's reference is replaced
        /// by the cached object, so the caller and the cache then share it. On a miss the caller's
        /// own object is filled and stored in the cache, so later changes the caller makes show up
        /// in the cache too. Returns 0 when found, and -1 for an FTCode of 0 or no matching row.
        /// </summary>
        public Int16 GetNSEDEBTScrip(int f_nFTCode, byte[] f_btInstrument,byte[] f_btSymbol,int f_nMaturityDate,ref CTickerPlantNSEDEBTScripInfo f_objTickerPlantNSEDEBTScripInfo)
        {
            Int16 f_nRetVal = 0;
            string f_strKey = "";            
            // FTCode 0 is logged and rejected before any key or query is built.
            if(f_nFTCode == 0)
            {
                CErrorLog.WriteLog("NSEScripInfo.cs"," GetNSEDEBTScrip()","FTCode Zero Found ",10);
                return -1;
            }
            // Segment 4 and instrument type 6 are the same constants written into the header of
            // every object this class fills, so each key agrees with the object it maps to.
            if(-1 == CreateKey(4,6,f_nFTCode,f_btInstrument,f_btSymbol,f_nMaturityDate,ref f_strKey))
            {
                CErrorLog.WriteLog("NSEScripInfo.cs"," GetNSEDEBTScrip()"," CreateKey() Failed.",10);
                return -1;
            }
            // A hit skips the database entirely, so the values returned are those cached when the
            // row was first read.
            if(m_objScripInfoHashtable.Contains(f_strKey))
            {
                f_nRetVal = 1;
                f_objTickerPlantNSEDEBTScripInfo = (CTickerPlantNSEDEBTScripInfo)m_objScripInfoHashtable[f_strKey];
            }
            else
            {
                // Exact match on all four lookup fields; the text fields go through the common
                // helper before being quoted.
                m_strQueryString = "select * from NSEDEBTScripMaster where nFTCode = " + f_nFTCode + " and sInst = '" + 
                    CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btInstrument) + "' and sSymbol = '" + 
                    CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btSymbol) + "' and nMatDate = " + f_nMaturityDate;

                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if(m_objDataReader != null)
                {
                    while(m_objDataReader.Read())
                    {
                        // The caller's object must be non-null here, since its fields are written
                        // directly.
                        f_objTickerPlantNSEDEBTScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
                        f_objTickerPlantNSEDEBTScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 6;
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nToken = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nToken"));
                        System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInst")).ToString().Trim()	).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btInstrument,0);
                        System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSymbol")).ToString().Trim() ).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btSymbol,0);
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nMaturityDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nMatDate"));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nIssueDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIssueDate"));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nSettlementDay = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSettleDay"));
                        System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecName")).ToString().Trim() ).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btSecurityName,0);
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nRegularLot = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRegLot"));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nTickSize = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nTickSize"));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nCouponRate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCoupRate")); 
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nIssueSize = m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssueSize"));
                        System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim() ).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btISIN,0);
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nPriceMultipiler = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPriceMult"));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nCompanyFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nComFTCode"));
                        System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPFormType")).ToString().Trim() ).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btPlatFormType,0);
                        System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInstDesc")).ToString().Trim() ).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btInstrumentDescription,0);
                        System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerN")).ToString().Trim()	).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btIssuerName,0);
                        System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssuerDes")).ToString().Trim() ).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btIssuerDesc,0);
                        System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUSymbol")).ToString().Trim()	).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btUniqueSymbol,0);
                        System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sOptType")).ToString().Trim() ).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btOptionType,0);
                        System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIssueDesc")).ToString().Trim() ).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btIssueDescription,0);
                        System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCoupType")).ToString().Trim() ).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btCouponType,0);
                        System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCoupFreq")).ToString().Trim() ).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btCouponFrequency,0);
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nFaceValue = Convert.ToDouble(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nFaceValue")));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nPaidUPValue = Convert.ToDouble(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nPaidUPVal")));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nIssuePrice = Convert.ToDouble(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nIssuPrice")));
                        System.Text.Encoding.ASCII.GetBytes( m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sCredRatin")).ToString().Trim() ).CopyTo(f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_btCreditRatings,0);
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nTotalNumberOfBond = Convert.ToDouble(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nTNoOfBond")));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nAllotmentDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nAllotDate"));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nRedemptionDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nRedemDate"));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nRedemptionAmount = Convert.ToDouble(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nRedAmount")));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nFirstIPDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFIPDate"));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nLastIPDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLIPDate"));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nNextIPDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nNxtIPDate"));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nCallDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCallDate"));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nCallAmount = Convert.ToDouble(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("nCAmount")));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nPutDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPutDate"));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nPutAmount = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPutAmount"));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nLockInUpToDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLIUpToDte"));
                        f_objTickerPlantNSEDEBTScripInfo.m_objScripDetail.m_nLastUpdateDateandTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLUDateTim"));

                        // Records that at least one row was found.
                        f_nRetVal = 1;
                        // When more than one row matches, the object is already cached after the
                        // first row. This check keeps Hashtable.Add from throwing on the duplicate
                        // key, and later rows just overwrite the shared object's fields, so the
                        // cache ends with the last row.
                        if(!m_objScripInfoHashtable.Contains(f_strKey))
                        {
                            m_objScripInfoHashtable.Add(f_strKey,f_objTickerPlantNSEDEBTScripInfo);
                        }
                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }                
            }
            // Turns the found flag into the return code: 0 for a cache hit or a loaded row, -1
            // when the query returned no rows or no reader.
            if(f_nRetVal == 1)
            {
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Appends every row's sISIN, trimmed, without DISTINCT, so an ISIN held by several rows
        /// appears several times. Always returns 0.
        /// </summary>
        public Int16 GetNSEDEBTISINNo(ref ArrayList f_objArrNSEDEBTISINNo)
        {
            this.m_strQueryString = "select sISIN from NSEDEBTScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if(m_objDataReader != null)
            {
                while(m_objDataReader.Read())
                {
                    f_objArrNSEDEBTISINNo.Add(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim());
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
                        
        }

        /// <summary>
        /// Appends the distinct sUSymbol values that match prefix filters on instrument, issuer
        /// name and ISIN, each dropped when it is ALL. Each filter has its own placeholder: an
        /// empty instrument becomes ALL, an ISIN of ' -SELECT- ' becomes ALL, and the issuer name
        /// is used as given. An empty issuer name therefore gives sIssuerN like '%' rather than no
        /// filter. Always returns 0.
        /// </summary>
        public Int16 GetNSEDEBTSymbolList(string f_strInstrument,string f_strIssuerName,string f_strISIN,ref ArrayList f_strArrayList)
        {
                    
            string f_strSymbolName="";
            string f_strFilteredInstrument="";
            string f_strFilteredIssuerName="";


                // Escaped directly; only the literal ALL turns this filter off.
                f_strFilteredIssuerName = EscapeSingleQuote(f_strIssuerName);
            
                    
            string f_strFilteredISIN="";

            // Only an empty instrument maps to ALL here; a caller passing ALL itself reaches the
            // same branches.
            if (f_strInstrument=="")
            {
                f_strFilteredInstrument = "ALL";
            }
                
            else
            {
                f_strFilteredInstrument = EscapeSingleQuote(f_strInstrument); 
            }
               
        
            // Only the exact placeholder ' -SELECT- ', spaces included, means no filter. An empty
            // ISIN becomes like '%', which still leaves out rows whose sISIN is NULL.
            if (f_strISIN==" -SELECT- ")
            {
                f_strFilteredISIN = "ALL";
            }
            else
            {
                f_strFilteredISIN = EscapeSingleQuote(f_strISIN);
            }
            // Eight branches for the ALL / not-ALL combinations of issuer, ISIN and instrument.
            // Example: instrument ABC, issuer ALL and ISIN ' -SELECT- ' take the fourth branch,
            // yielding where sInst like 'ABC%'.
            if(!f_strFilteredIssuerName.Equals("ALL") && !f_strFilteredISIN.Equals("ALL") && !f_strFilteredInstrument.Equals("ALL"))
            {
                this.m_strQueryString = "select Distinct sUSymbol from NSEDEBTScripMaster where  sInst like '" + f_strFilteredInstrument + "%' and sIssuerN like '" + 
                    f_strFilteredIssuerName + "%' and sISIN like '" +  f_strFilteredISIN + "%'";

            }

            else if (!f_strFilteredIssuerName.Equals("ALL") && f_strFilteredISIN.Equals("ALL") && f_strFilteredInstrument.Equals("ALL"))
            {
                this.m_strQueryString = "select Distinct sUSymbol from NSEDEBTScripMaster where  sIssuerN like '" + f_strFilteredIssuerName + "%'";

            }
            else if (f_strFilteredIssuerName.Equals("ALL") && !f_strFilteredISIN.Equals("ALL") && f_strFilteredInstrument.Equals("ALL"))
            {
                this.m_strQueryString = "select Distinct sUSymbol from NSEDEBTScripMaster where  sISIN like '" + f_strFilteredISIN + "%'";

            }
            else if (f_strFilteredIssuerName.Equals("ALL") && f_strFilteredISIN.Equals("ALL") && !f_strFilteredInstrument.Equals("ALL"))
            {
                this.m_strQueryString = "select Distinct sUSymbol from NSEDEBTScripMaster where  sInst like '" + f_strFilteredInstrument + "%'";

            }
            else if (f_strFilteredIssuerName.Equals("ALL") && !f_strFilteredISIN.Equals("ALL") && !f_strFilteredInstrument.Equals("ALL"))
            {
                this.m_strQueryString = "select Distinct sUSymbol from NSEDEBTScripMaster where  sInst like '" + f_strFilteredInstrument + "%' and sISIN like '" + f_strFilteredISIN + "%'";

            }
            else if (!f_strFilteredIssuerName.Equals("ALL") && !f_strFilteredISIN.Equals("ALL") && f_strFilteredInstrument.Equals("ALL"))
            {
                this.m_strQueryString = "select Distinct sUSymbol from NSEDEBTScripMaster where  sIssuerN like '" + f_strFilteredIssuerName + "%' and sISIN like '" + 
                    f_strFilteredISIN + "%'";

            }

            else if (!f_strFilteredIssuerName.Equals("ALL") && f_strFilteredISIN.Equals("ALL") && !f_strFilteredInstrument.Equals("ALL"))
            {
                this.m_strQueryString = "select Distinct sUSymbol from NSEDEBTScripMaster where  sInst like '" + f_strFilteredInstrument + 
                    "%' and sIssuerN like '" + f_strFilteredIssuerName + "%'";

            }
            else if (f_strFilteredIssuerName.Equals("ALL") && f_strFilteredISIN.Equals("ALL") && f_strFilteredInstrument.Equals("ALL"))
            {
                this.m_strQueryString = "select Distinct sUSymbol  from NSEDEBTScripMaster";
            }
                    
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if(m_objDataReader != null)
            {
                while(m_objDataReader.Read())
                {
                    f_strSymbolName = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUSymbol")).ToString().Trim();
                    f_strArrayList.Add(f_strSymbolName);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            
            return 0;
        }

        /// <summary>
        /// Appends the sISIN values for an instrument filter and a symbol filter, each a prefix
        /// match unless it is ALL. Only the both-ALL case uses DISTINCT, so filtered results can
        /// repeat an ISIN held by several rows. Always returns 0.
        /// </summary>
        public Int16 GetNSEDEBTISINForSymbol(string f_strInstrument,string f_strSymbol,ref ArrayList f_objArrNSEDEBTISINNo)
        {

            string f_strFilteredSymbol="";
            string f_strFilteredInstrument="";

                // The symbol is not escaped here. It passes through the common helper only when
                // placed in the query, so the ALL test uses the raw value.
                f_strFilteredSymbol = f_strSymbol;
            
                f_strFilteredInstrument = EscapeSingleQuote(f_strInstrument);

            // Four branches, one for each ALL / not-ALL combination, so a query is always built.
            if (!f_strFilteredInstrument.Equals("ALL") && !f_strFilteredSymbol.Equals("ALL") )
            {
                this.m_strQueryString = "select sISIN from NSEDEBTScripMaster where sUSymbol  like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strFilteredSymbol) + "%' and sInst like '" + f_strFilteredInstrument + "%'";
            }
            else if (!f_strFilteredInstrument.Equals("ALL") && f_strFilteredSymbol.Equals("ALL"))
            {
                this.m_strQueryString = "select sISIN from NSEDEBTScripMaster where  sInst like '" + f_strFilteredInstrument + "%'";
            }
            else if (f_strFilteredInstrument.Equals("ALL") && !f_strFilteredSymbol.Equals("ALL") )
            {
                this.m_strQueryString = "select sISIN from NSEDEBTScripMaster where sUSymbol  like '" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strFilteredSymbol) + "%'";
            }
            else if (f_strFilteredInstrument.Equals("ALL") && f_strFilteredSymbol.Equals("ALL") )
            {
                this.m_strQueryString = "select distinct sISIN from NSEDEBTScripMaster ";
            }
           
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                        
            if(m_objDataReader != null)
            {
                while(m_objDataReader.Read())
                {
                    f_objArrNSEDEBTISINNo.Add(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sISIN")).ToString().Trim());
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }
    }
}
