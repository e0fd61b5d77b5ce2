/*
 * Keeps a database table of insurance scrip records in step with a binary master file made of
 * fixed-size records, and answers lookups against that table.
 * UpdateInsuranceScripMasterIncrementalFileInfo reads each record from a file under the terminal
 * startup folder and replaces the matching row with a delete followed by an insert. It also
 * records the lowest and highest last-trade timestamps seen, which GetTempMinLastUpdateTime and
 * GetTempMaxLastUpdateTime return afterwards.
 * InitializeInsuranceScripMasterFileInfoForSymbolSearch builds an in-memory DataSet and
 * symbol-search entries from the table, and GetInsuranceScripMasterDataSet hands out a copy of
 * that DataSet. The remaining lookups query by company, by policy name, or by FT code plus policy
 * code; GetInsuranceScripInfo caches its results under the pipe-joined key that CreateKey builds.
 * Every query shares one query-string field and one reader field, and each method closes the
 * reader after its read loop.
 */
using System;
using System.IO;
using System.Collections; 
using System.Runtime.InteropServices;
using System.Data.OleDb;
using System.Data;
using TickerPlant_Common;

namespace TickerPlant_Insurance
{
    /// <summary>
    /// Each instance holds its own caches and DataSet, but all database access goes through the
    /// CDataLayer object held in m_objDataLayer.
    /// </summary>
    public class CInsuranceScripInfo
    {
        /// <summary>
        /// Scratch field for the SQL text of the current query. Every query method overwrites it
        /// before calling ExecuteQuery, so it only ever holds the most recent statement.
        /// </summary>
        private string m_strQueryString = "";

        /// <summary>
        /// All queries, including the delete and insert statements, go through ExecuteQuery on this
        /// object. Its result is cast to OleDbDataReader and may be null, which every caller checks
        /// before reading.
        /// </summary>
        private CDataLayer m_objDataLayer = CDataLayer.DataLayer;

        /// <summary>
        /// One reader field is shared by every method. Two calls running at the same time on the
        /// same instance would replace each other's reader, so calls on one instance have to follow
        /// one another.
        /// </summary>
        private OleDbDataReader m_objDataReader;

        /// <summary>
        /// Cache from a CreateKey key (segment|instrument|FTCode|policy code) to the scrip info
        /// object built for it. Only GetInsuranceScripInfo fills it, and CleanUp does not clear it.
        /// </summary>
        private Hashtable m_objScripInfoHashtable = new Hashtable();

        /// <summary>
        /// Maps each CreateKey key seen during symbol-search initialisation to the shared master
        /// DataSet. CleanUp empties it.
        /// </summary>
        private Hashtable m_objInsuranceScripMasterDetails = new Hashtable();

        /// <summary>
        /// Holds the single "InsuranceScripMasterDetail" table built during symbol-search
        /// initialisation. Clear() empties its rows but keeps the table and its columns.
        /// </summary>
        private DataSet m_objDataSetInsuranceScripMaster = new DataSet();

        /// <summary>
        /// Highest and lowest last-trade timestamps read by the latest incremental file update.
        /// Both are reset to 0 at the start of each update run.
        /// </summary>
        private int m_nMaxTempLastUpdatetime = 0;
        private int m_nMinTempLastUpdatetime = 0;

        /// <summary>
        /// Returns the largest nLstTraTim value stored in the table, or 0 when the table is empty
        /// or the reader is null.
        /// </summary>
        public int GetMaxLastUpdateTime()
        {
            int nMaxLastUpdateTime = 0;
            m_strQueryString = "select max(nLstTraTim) as maxtime from InsuranceScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    // MAX over an empty table gives a single NULL row, so this check leaves the
                    // result at 0 instead of letting GetInt32 throw.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        nMaxLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return nMaxLastUpdateTime;
        }

        /// <summary>
        /// Returns the smallest nLstTraTim value stored in the table, using the same rules as
        /// GetMaxLastUpdateTime: 0 for an empty table or a null reader.
        /// </summary>
        public int GetMinLastUpdateTime()
        {
            int nMinLastUpdateTime = 0;
            m_strQueryString = "select min(nLstTraTim) as mintime from InsuranceScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    // MIN over an empty table also returns NULL, which this check maps to 0.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
                        nMinLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return nMinLastUpdateTime;
        }

        /// <summary>
        /// Returns the value from the most recent incremental update, not from the database. The
        /// result is 0 before any update has run or when the file held no records.
        /// </summary>
        public int GetTempMaxLastUpdateTime()
        {
            return m_nMaxTempLastUpdatetime;
        }

        /// <summary>
        /// Returns the lowest timestamp from the most recent incremental update, with the same
        /// rules as the maximum.
        /// </summary>
        public int GetTempMinLastUpdateTime()
        {
            return m_nMinTempLastUpdatetime;
        }  
        
        /// <summary>
        /// Reads the named file from the MarketViewTerminalMasters folder one record at a time and
        /// writes each record into InsuranceScripMaster. The folder and an empty file are created
        /// when missing. Along the way it tracks the minimum and maximum last-trade timestamps. The
        /// method returns 0 unless an exception escapes.
        /// </summary>
        public short UpdateInsuranceScripMasterIncrementalFileInfo(string f_strFileName)
        {
            string strTableName = "InsuranceScripMaster";
            
            // The reset ensures the values left by an earlier run cannot leak into this run's
            // minimum and maximum.
            m_nMaxTempLastUpdatetime= 0;
            m_nMinTempLastUpdatetime = 0;

            m_strQueryString = "";
            FileStream objReadInsuranceScripMasterFileData;

            object objObject;
            tagInfofeedInsuranceScripInfo objInfofeedInsuranceScripInfo;            
            
            string strTPMFilesFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\MarketViewTerminalMasters";

            // Creating the folder first lets the FileStream calls below succeed on a fresh
            // installation.
            if (null != strTPMFilesFolderPath && (!Directory.Exists(strTPMFilesFolderPath)))
                Directory.CreateDirectory(strTPMFilesFolderPath);

            // The trailing separator is added so the file name can simply be appended to the
            // folder path.
            if (!strTPMFilesFolderPath.EndsWith(@"\"))
                strTPMFilesFolderPath = strTPMFilesFolderPath + @"\";

            string strInsuranceMasterFilePath = strTPMFilesFolderPath + f_strFileName;

            // A missing file is created empty so the open for reading cannot fail. An empty file
            // makes the read loop run zero times, and both temporary timestamps then stay 0.
            if (!File.Exists(strInsuranceMasterFilePath))
            {
                objReadInsuranceScripMasterFileData = new FileStream(strInsuranceMasterFilePath, FileMode.CreateNew);
                objReadInsuranceScripMasterFileData.Close();
            }

            objReadInsuranceScripMasterFileData = new FileStream(strInsuranceMasterFilePath, FileMode.Open, FileAccess.Read);
            try
            {
            // The buffer is exactly one marshalled record in size, so each Read call fetches the
            // next record. The loop ends when Read returns 0 at the end of the file.
            byte[] btData = new byte[Marshal.SizeOf(typeof(tagInfofeedInsuranceScripInfo))];

            while (objReadInsuranceScripMasterFileData.Read(btData, 0, btData.Length) > 0)
            {
                objInfofeedInsuranceScripInfo = new tagInfofeedInsuranceScripInfo();
                // The bytes are copied into unmanaged memory so that PtrToStructure can lay them
                // out as the record struct. The finally block frees this memory even if a query
                // throws.
                IntPtr ptrData = Marshal.AllocCoTaskMem(Marshal.SizeOf(objInfofeedInsuranceScripInfo));
                try
                {
                Marshal.Copy(btData, 0, ptrData, Marshal.SizeOf(objInfofeedInsuranceScripInfo));
                objObject = Marshal.PtrToStructure(ptrData, objInfofeedInsuranceScripInfo.GetType());
                objInfofeedInsuranceScripInfo = (tagInfofeedInsuranceScripInfo)(objObject);
                // The first record seeds the minimum, and later records can only lower it. For
                // example, timestamps 500, 300, 800 give a minimum of 500, then 300, and a maximum
                // of 500, then 800.
                if (m_nMinTempLastUpdatetime == 0)
                {
                    m_nMinTempLastUpdatetime = objInfofeedInsuranceScripInfo.ScripDetail.LastTradeTimeStamp ;
                }
                if (objInfofeedInsuranceScripInfo.ScripDetail.LastTradeTimeStamp > m_nMaxTempLastUpdatetime)
                {
                    m_nMaxTempLastUpdatetime = objInfofeedInsuranceScripInfo.ScripDetail.LastTradeTimeStamp;
                }
                if (objInfofeedInsuranceScripInfo.ScripDetail.LastTradeTimeStamp < m_nMinTempLastUpdatetime)
                {
                    m_nMinTempLastUpdatetime = objInfofeedInsuranceScripInfo.ScripDetail.LastTradeTimeStamp;
                }

                // This releases any unmanaged allocations referenced by the struct fields inside
                // the buffer. The managed copy already returned by PtrToStructure is kept and used
                // below.
                Marshal.DestroyStructure(ptrData, objInfofeedInsuranceScripInfo.GetType());

                string strInsurancePolicyCode = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfofeedInsuranceScripInfo.ScripDetail.TPPolicyCode);
                // Removing any row with the same FT code and policy code first makes the insert
                // that follows act as a replace. Feeding the same record twice therefore leaves
                // one row, not two.
                m_strQueryString = "delete from  " + strTableName + "  where nFTCode = " + objInfofeedInsuranceScripInfo.ScripDetail.FTCode + " and sTPPolcyCd ='" + strInsurancePolicyCode + "'";
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (null != m_objDataReader)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
                // The insert lists values by position, so their order must match the column order
                // of InsuranceScripMaster. It starts with the fixed values 43, 0, 1, 0, then the
                // message timestamp, a single space, and 0. Each text field is passed through
                // RemoveTrailingNullCharAndHandleSingleQoute before being wrapped in quotes.
                m_strQueryString = "insert into " + strTableName + " values(43,0,1,0," + objInfofeedInsuranceScripInfo.InfofeedMsgHeader.MsgTimeStamp + ",' ',0," + objInfofeedInsuranceScripInfo.ScripDetail.FTCode + ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfofeedInsuranceScripInfo.ScripDetail.TPPolicyCode) + "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfofeedInsuranceScripInfo.ScripDetail.TPPlanCode) + "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfofeedInsuranceScripInfo.ScripDetail.TPFundOptionCode) + "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfofeedInsuranceScripInfo.ScripDetail.InsuranceName) + "','" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfofeedInsuranceScripInfo.ScripDetail.PolicyName) + "'," + objInfofeedInsuranceScripInfo.ScripDetail.PolicyType + "," + objInfofeedInsuranceScripInfo.ScripDetail.PolicyCategory + "," + objInfofeedInsuranceScripInfo.ScripDetail.LaunchDate + ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfofeedInsuranceScripInfo.ScripDetail.MinimumSubscriptionAmount) + "'," + objInfofeedInsuranceScripInfo.ScripDetail.PriceMultiplier + "," + objInfofeedInsuranceScripInfo.ScripDetail.LastTradeTimeStamp + "," + objInfofeedInsuranceScripInfo.ScripDetail.UpdateFlag + ",'" + CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(objInfofeedInsuranceScripInfo.ScripDetail.UniqueSymbol) + "')";
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (null != m_objDataReader)
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
                }
                finally
                {
                    // The unmanaged buffer is freed once per record, whether or not the record was
                    // stored.
                    Marshal.FreeCoTaskMem(ptrData);
                }
            }
            }
            finally
            {
                // The file is closed even when marshalling or a query throws partway through the
                // file.
                objReadInsuranceScripMasterFileData.Close();
            }
            return 0;
        }

        /// <summary>
        /// Builds the cache and search key by joining the segment, instrument type, FT code and
        /// policy code with pipes. Trailing nulls are stripped from the policy-code bytes first.
        /// For example, 43, 1, 1021 and "ABC\0\0" give "43|1|1021|ABC". The method always returns
        /// 0.
        /// </summary>
        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btTPPolicyCode, ref string f_strInsuranceScripKey)
        {
            string strTPPolicyCode = CCommonFunctions.RemoveTrailingNullChar(f_btTPPolicyCode);
            f_strInsuranceScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString() + '|' + strTPPolicyCode;
            return 0;
        }

        /// <summary>
        /// Builds the same key without the policy code. For example, 43, 1, 1021 give "43|1|1021".
        /// The method always returns 0.
        /// </summary>
        public static short CreateKeyFirstLevel(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strScripKey)
        {
            f_strScripKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();
            return 0;
        }

        /// <summary>
        /// Rebuilds the symbol-search data from the whole table. For each row it adds a
        /// "POLICYNAME.INSURANCE" symbol entry and a row in the InsuranceScripMasterDetail table.
        /// It returns -1 when the given file is missing and 0 otherwise. Rows are appended to the
        /// existing DataSet after its rows are cleared, but m_objInsuranceScripMasterDetails is
        /// only emptied by CleanUp.
        /// </summary>
        public short InitializeInsuranceScripMasterFileInfoForSymbolSearch(string f_strFileName)
        {
            //Clear dataset
            m_objDataSetInsuranceScripMaster.Clear();
            // The file is only checked for existence; the data itself comes from the database
            // query below.
            if ((-1) == CCommonFunctions.CheckFileExists(f_strFileName))
            {
                CErrorLog.WriteLog("InsuranceScripInfo.cs", " CheckFileExists()", "File doesn't exists.", 28);
                return -1;
            }

            string strKey = "";  //Scrip Key
            string strKey_FirstLevel = ""; //Fist Level Scrip Key
            string strTPPolicyCode = "";
            string strPolicyName = "";
            string strTPPlanCode = "";
            string strTPFundOptionCode = "";
            string str = "";
            int nFTCode;
            m_strQueryString = "select nFTCode,sTPPolcyCd,sTPPlanCod,sTFndOptCd,sInsrncNam,sPolicyNam,nPolicyTyp,nPlcyCtgry,nLaunchDat,sMinSubAmt,nPrcMulti,nLstTraTim,nUpdateFlg,sUniqSym from InsuranceScripMaster ";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    strTPPolicyCode = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTPPolcyCd")).ToString().Trim();
                    strPolicyName = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPolicyNam"))).ToString().Trim();
                    nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPolicyTyp"));
                    m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPlcyCtgry"));
                    m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsrncNam")).ToString().Trim();
                    strTPPlanCode = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTPPlanCod"))).ToString().Trim();
                    strTPFundOptionCode = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTFndOptCd"))).ToString().Trim();
                    // The key uses segment 43 and instrument type 1 together with the trimmed
                    // policy code encoded as ASCII. This matches the key GetInsuranceScripInfo
                    // builds for the same FT code and policy.
                    if ((-1) == CInsuranceScripInfo.CreateKey(43, 1, nFTCode, System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTPPolcyCd")).ToString().Trim()), ref strKey))
                    {
                        CErrorLog.WriteLog("InsuranceScripInfo.cs", " CreateKey()", " CreateKey() Failed.", 28);
                        // The reader is closed before each early return so it is not left open on
                        // the shared field.
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                        return -1;
                    }

                    // Rows with a blank policy name get no symbol entry. For example, the policy
                    // name "Growth Plan" becomes the node "GROWTH PLAN.INSURANCE" with the value
                    // key + "@@1".
                    if (strPolicyName.Trim() != "" && CCommonFunctions.m_objSymbolDescrAllInsurance != null)
                    {
                        str = (strPolicyName + ".INSURANCE").ToUpper();
                        CCommonFunctions.m_objSymbolDescrAllInsurance.AddOrUpdateNode(str, strKey + "@@" + "1");
                    }

                    if ((-1) == CInsuranceScripInfo.CreateKeyFirstLevel(43, (int)1, nFTCode, ref strKey_FirstLevel))
                    {
                        CErrorLog.WriteLog("InsuranceScripInfo.cs", " CreateKeyFirstLevel()", " CreateKeyFirstLevel() Failed.", 28);
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                        return -1;
                    }

                    // A key already in the map means the detail table was created when that key
                    // was first seen. DataSet.Clear keeps tables, so the row can be appended
                    // directly.
                    if (m_objInsuranceScripMasterDetails.ContainsKey(strKey))
                    {
                        DataTable objMasterDetailTable = m_objDataSetInsuranceScripMaster.Tables["InsuranceScripMasterDetail"];
                        objMasterDetailTable.Rows.Add(new object[] { nFTCode, strTPPlanCode, strTPPolicyCode, strTPFundOptionCode, strPolicyName});
                    }
                    else
                    {
                        // The table is created on the first row only. Its columns are added
                        // without a type, so they default to string and nFTCode is stored as text.
                        if (!m_objDataSetInsuranceScripMaster.Tables.Contains("InsuranceScripMasterDetail"))
                        {
                            DataTable objMasterDetailTable = new DataTable();
                            objMasterDetailTable.TableName = "InsuranceScripMasterDetail";            
                            objMasterDetailTable.Columns.Add("FTCode");
                            objMasterDetailTable.Columns.Add("PlanCode");
                            objMasterDetailTable.Columns.Add("PolicyCode");                   
                            objMasterDetailTable.Columns.Add("FundOptionCode");
                            objMasterDetailTable.Columns.Add("PolicyName");
                            m_objDataSetInsuranceScripMaster.Tables.Add(objMasterDetailTable);
                        }
                        DataTable objMasterDetailTable1 = m_objDataSetInsuranceScripMaster.Tables["InsuranceScripMasterDetail"];
                                        
                        objMasterDetailTable1.Rows.Add(new object[] { nFTCode, strTPPlanCode, strTPPolicyCode, strTPFundOptionCode, strPolicyName});

                        // Each key maps to the whole DataSet rather than to its own row, so every
                        // entry refers to the same object.
                        if (!m_objInsuranceScripMasterDetails.ContainsKey(strKey))
                        {
                            m_objInsuranceScripMasterDetails.Add(strKey, m_objDataSetInsuranceScripMaster);
                        }
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Gives the caller an independent copy of the structure and rows. It returns -1 when no
        /// table exists yet, which happens until initialisation has read at least one row.
        /// </summary>
        public short GetInsuranceScripMasterDataSet(ref DataSet f_objDataSetInsuranceScripMaster)
        {           
            if (null != m_objDataSetInsuranceScripMaster && m_objDataSetInsuranceScripMaster.Tables.Count > 0)
            {
                f_objDataSetInsuranceScripMaster = m_objDataSetInsuranceScripMaster.Copy();     
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Appends each distinct, trimmed company name to the caller's list, which must not be
        /// null. The list is not cleared first, so names already in it are skipped rather than
        /// duplicated. The method returns 0 even when the query yields nothing.
        /// </summary>
        public short GetInsuranceCompanyList(ref ArrayList f_objInsuranceCompanyList)
        {
            string strTPInsuranceCompany = "";

            m_strQueryString = "select distinct(sInsrncNam) as InsuranceName  from InsuranceScripMaster ";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (null != m_objDataReader)
            {
               
                while (m_objDataReader.Read())
                {
                    strTPInsuranceCompany = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("InsuranceName")).ToString().Trim();

                    // Trimming can make two database values equal, for example "ABC " and "ABC".
                    // The Contains check then keeps only one of them.
                    if (!f_objInsuranceCompanyList.Contains(strTPInsuranceCompany))
                    {
                        f_objInsuranceCompanyList.Add(strTPInsuranceCompany);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Appends the distinct trimmed policy names for one company to the caller's list and skips
        /// names already present. The method always returns 0.
        /// </summary>
        public short GetInsurancePolicyListForCompany(string f_strInsuranceCompany ,ref ArrayList f_objInsurancePolicyList)
        {
            string strPolicyName= "";

            // The company name is passed through the same helper the insert uses before it is
            // placed inside the quoted SQL literal.
            string strCompanyName = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInsuranceCompany);
            m_strQueryString = "select distinct(sPolicyNam) as PolicyNam  from InsuranceScripMaster where sInsrncNam ='" + strCompanyName + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (null != m_objDataReader)
            {
                while (m_objDataReader.Read())
                {
                    strPolicyName = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("PolicyNam")).ToString().Trim();

                    if (!f_objInsurancePolicyList.Contains(strPolicyName))
                    {
                        f_objInsurancePolicyList.Add(strPolicyName);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Accepts a file size only if it is a whole number of records. For example, with a
        /// 400-byte record, sizes 1200 and 0 return 0, while 1250 returns -1.
        /// </summary>
        public short CheckFileSizeIntegrity(long f_nFileSize)
        {
            if (0 == f_nFileSize % Marshal.SizeOf(typeof(tagInfofeedInsuranceScripInfo)))
                return 0;
            return -1;
        }

        /// <summary>
        /// Empties only the key-to-DataSet map. The DataSet rows and the scrip info cache are left
        /// as they are.
        /// </summary>
        public void CleanUp()
        {
            if (m_objInsuranceScripMasterDetails.Count > 0)
            {
                m_objInsuranceScripMasterDetails.Clear();
            }
        }

        /// <summary>
        /// Fills the caller's object from the rows matching both the company and the policy name.
        /// With several matching rows the last one read wins. With none, the object is left
        /// untouched and the method still returns 0.
        /// </summary>
        public short GetInsuranceForQuickWatch(string f_strInsuranceCompany , string f_strPolicyName, ref CTickerPlantInsuranceInfoScripInfo f_objTickerPlantINSURANCEScripInfo)
        {
            string strPolicyName = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strPolicyName);
            string strCompanyName = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInsuranceCompany);
            m_strQueryString = "select nFTCode,sTPPolcyCd,sTPPlanCod,sTFndOptCd,sInsrncNam,sPolicyNam,nPolicyTyp,nPlcyCtgry,nLaunchDat,sMinSubAmt,nPrcMulti,nLstTraTim,nUpdateFlg,sUniqSym  from InsuranceScripMaster where sInsrncNam ='" + strCompanyName + "' and sPolicyNam ='" + strPolicyName + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (null != m_objDataReader)
            {

                while (m_objDataReader.Read())
                {
                    // The header always gets segment 43 and instrument type 1, the same values
                    // CreateKey is given elsewhere in this class.
                    f_objTickerPlantINSURANCEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 43;
                    f_objTickerPlantINSURANCEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    f_objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    // ASCII encoding gives one byte per character, so the count equals the trimmed
                    // length. Each destination array must be at least that long or BlockCopy
                    // throws. Bytes past the copied length keep whatever the array held before.
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTPPolcyCd")).ToString().Trim()), 0, f_objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_btTPPolicyCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTPPolcyCd")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTPPlanCod")).ToString().Trim()), 0, f_objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_btTPPlanCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTPPlanCod")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTFndOptCd")).ToString().Trim()), 0, f_objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_btTPFundOptionCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTFndOptCd")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsrncNam")).ToString().Trim()), 0, f_objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_btInsuranceName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsrncNam")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPolicyNam")).ToString().Trim()), 0, f_objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_btPolicyName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPolicyNam")).ToString().Trim().Length);
                    f_objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_nPolicyType = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPolicyTyp"));
                    f_objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_nPolicyCategory = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPlcyCtgry"));
                    f_objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_nLaunchDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLaunchDat"));
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMinSubAmt")).ToString().Trim()), 0, f_objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_btMinimumSubscriptionAmount, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMinSubAmt")).ToString().Trim().Length);
                    // GetDouble requires nPrcMulti to come back as a double, and the GetInt32
                    // calls likewise require integer columns.
                    f_objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_nPriceMultiplier = (double)m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcMulti"));
                    f_objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_nLastTradeTimeStamp = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstTraTim"));
                    f_objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_nUpdateFlag = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdateFlg"));
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUniqSym")).ToString().Trim()), 0, f_objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_btUniqueSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUniqSym")).ToString().Trim().Length);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }

        /// <summary>
        /// Looks up one scrip by FT code and policy-code bytes. It returns 0 when the scrip is
        /// found in the cache or the table and -1 otherwise. On a cache hit the caller's reference
        /// is replaced by the cached object; on a miss the caller's object is filled from the table
        /// and stored in the cache.
        /// </summary>
        public short GetInsuranceScripInfo(int f_nFTCode, byte[] f_btPolicyCode, ref CTickerPlantInsuranceInfoScripInfo f_objTickerPlantINSURANCEScripInfo)
        {
            short nContainsKey = 0;
            string strKey = "";
            
            if ((-1) == CInsuranceScripInfo.CreateKey(43, (int)1, f_nFTCode, f_btPolicyCode, ref strKey))
            {
                CErrorLog.WriteLog("InsuranceScripInfo.cs", " CreateKey()", " CreateKey() Failed.", 28);
                return -1;
            }
            else
            {
                // Trailing nulls are removed from the raw policy-code bytes so they can be used in
                // the SQL comparison.
                string strTPPolicyCode = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_btPolicyCode);  
                // A cache hit skips the database entirely and sets the found flag.
                if (m_objScripInfoHashtable.Contains(strKey))
                {
                    nContainsKey = 1;
                    f_objTickerPlantINSURANCEScripInfo = (CTickerPlantInsuranceInfoScripInfo)m_objScripInfoHashtable[strKey];                                
                }
                else
                {
                        
                    m_strQueryString = "select nFTCode,sTPPolcyCd,sTPPlanCod,sTFndOptCd,sInsrncNam,sPolicyNam,nPolicyTyp,nPlcyCtgry,nLaunchDat,sMinSubAmt,nPrcMulti,nLstTraTim,nUpdateFlg,sUniqSym  from InsuranceScripMaster where sTPPolcyCd ='" + strTPPolicyCode + "' and nFTCode =" + f_nFTCode;
                    m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                    if (null != m_objDataReader)
                    {
                        
                        while (m_objDataReader.Read())
                        {
                            f_objTickerPlantINSURANCEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 43;
                            f_objTickerPlantINSURANCEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                            f_objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                            System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTPPolcyCd")).ToString().Trim()), 0, f_objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_btTPPolicyCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTPPolcyCd")).ToString().Trim().Length);
                            System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTPPlanCod")).ToString().Trim()), 0, f_objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_btTPPlanCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTPPlanCod")).ToString().Trim().Length);
                            System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTFndOptCd")).ToString().Trim()), 0, f_objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_btTPFundOptionCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTFndOptCd")).ToString().Trim().Length);
                            System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsrncNam")).ToString().Trim()), 0, f_objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_btInsuranceName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsrncNam")).ToString().Trim().Length);
                            System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPolicyNam")).ToString().Trim()), 0, f_objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_btPolicyName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPolicyNam")).ToString().Trim().Length);
                            f_objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_nPolicyType = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPolicyTyp"));
                            f_objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_nPolicyCategory = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPlcyCtgry"));
                            f_objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_nLaunchDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLaunchDat"));
                            System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMinSubAmt")).ToString().Trim()), 0, f_objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_btMinimumSubscriptionAmount, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMinSubAmt")).ToString().Trim().Length);
                            f_objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_nPriceMultiplier = (double)m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcMulti"));
                            f_objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_nLastTradeTimeStamp = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstTraTim"));
                            f_objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_nUpdateFlag = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdateFlg"));
                            System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUniqSym")).ToString().Trim()), 0, f_objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_btUniqueSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUniqSym")).ToString().Trim().Length);
                            // Reaching this line means at least one row matched, which turns the
                            // final result into 0.
                            nContainsKey = 1;

                            // Only the first matching row adds the entry. Later rows still
                            // overwrite the caller's object, which is the object already stored in
                            // the cache.
                            if ( !m_objScripInfoHashtable.ContainsKey(strKey))
                            {
                                m_objScripInfoHashtable.Add(strKey, f_objTickerPlantINSURANCEScripInfo);
                            }

                        }
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                    }
                }
            }

            // A miss in the cache with no matching row in the table leaves the flag at 0 and
            // returns -1.
            if (1 == nContainsKey)
            {
                return 0;
            }
            return -1;
        }

        /// <summary>
        /// Adds one newly built scrip info object per matching row to the caller's linked list. A
        /// policy name of "ALL" selects every policy of the company. The method always returns 0.
        /// </summary>
        public short GetInsuranceScripInfoRecords(string f_strInsuranceCompany , string f_strPolicyName, CLINKLIST f_objLinkListRecords)
        {
            CTickerPlantInsuranceInfoScripInfo objTickerPlantINSURANCEScripInfo;
            string strPolicyName = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strPolicyName);

            string strCompanyName = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strInsuranceCompany);
            // The second condition compares two literals, so it is true only when the requested
            // name is exactly "ALL". For example, "ALL" returns all of a company's policies, while
            // "Plan A" returns only rows named "Plan A".
            m_strQueryString = "select nFTCode,sTPPolcyCd,sTPPlanCod,sTFndOptCd,sInsrncNam,sPolicyNam,nPolicyTyp,nPlcyCtgry,nLaunchDat,sMinSubAmt,nPrcMulti,nLstTraTim,nUpdateFlg,sUniqSym  from InsuranceScripMaster where sInsrncNam ='" + strCompanyName + "' and (sPolicyNam ='" + strPolicyName + "' or 'ALL' = '" + strPolicyName + "')";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (null != m_objDataReader)
            {

                while (m_objDataReader.Read())
                {           
                    // A fresh object is made for each row so that the list nodes do not share one
                    // instance.
                    objTickerPlantINSURANCEScripInfo = new CTickerPlantInsuranceInfoScripInfo();
                    objTickerPlantINSURANCEScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 43;
                    objTickerPlantINSURANCEScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                    objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTPPolcyCd")).ToString().Trim()), 0, objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_btTPPolicyCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTPPolcyCd")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTPPlanCod")).ToString().Trim()), 0, objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_btTPPlanCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTPPlanCod")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTFndOptCd")).ToString().Trim()), 0, objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_btTPFundOptionCode, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sTFndOptCd")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsrncNam")).ToString().Trim()), 0, objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_btInsuranceName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sInsrncNam")).ToString().Trim().Length);
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPolicyNam")).ToString().Trim()), 0, objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_btPolicyName, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sPolicyNam")).ToString().Trim().Length);
                    objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_nPolicyType = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPolicyTyp"));
                    objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_nPolicyCategory = (short)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nPlcyCtgry"));
                    objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_nLaunchDate = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLaunchDat"));
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMinSubAmt")).ToString().Trim()), 0, objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_btMinimumSubscriptionAmount, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sMinSubAmt")).ToString().Trim().Length);
                    objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_nPriceMultiplier = (double)m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nPrcMulti"));
                    objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_nLastTradeTimeStamp = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstTraTim"));
                    objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_nUpdateFlag = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdateFlg"));
                    System.Buffer.BlockCopy(System.Text.Encoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUniqSym")).ToString().Trim()), 0, objTickerPlantINSURANCEScripInfo.m_objInsuranceInfoScripDetail.m_btUniqueSymbol, 0, m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sUniqSym")).ToString().Trim().Length);

                    // The node is added after every field has been filled, so list readers see
                    // complete records.
                    f_objLinkListRecords.AddNode(objTickerPlantINSURANCEScripInfo);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }
    }
}
