/*
 * Stores deals and market-value rows as dBASE tables through the Visual FoxPro OLE DB provider, in
 * a folder whose .dbf files are the tables. Most read and write methods follow one pattern:
 * OpenConnection sets the shared m_objOleDbConnection, the method creates the table file if it is
 * missing and runs its SQL, and CloseConnection releases the connection on both the success path
 * and in the catch block. Deal values are passed as positional parameters. A deal ID that forms a
 * table name is spliced into the SQL text and must first pass IsTableNamePart, which BinaryWriter
 * and CSVWriter also use for their file names.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;


namespace TickerPlant_DerivativePricer
{
    class DBFWriter : IReadWrite
    {
        /// <summary>
        /// Passed as the first argument of each CErrorLog.WriteLog call in this class.
        /// </summary>
        public const string TERMINAL_FILE_NAME_DBFWRITER = "DBFWriter.cs";
        #region : Private Varible

        private CDerivativePricerCommonFunctions m_objCommonFunction;
        /// <summary>
        /// Set by OpenConnection and used by the query code until CloseConnection. Each open
        /// creates a new connection object and replaces the previous reference.
        /// </summary>
        private OleDbConnection m_objOleDbConnection;
        private BinaryWriter m_objMasterBinaryWriter;

        /// <summary>
        /// Folder holding the .dbf files. It is also the Data Source of every connection, so each
        /// file is a table addressed by its name without the extension.
        /// </summary>
        private String m_strPath = "";
        private String m_strFolderPath = "";
        /// <summary>
        /// Holds the select text used by ReadDataFromFile.
        /// </summary>
        private String m_strQueryString = "";

        #endregion

        #region : Constructor
        public DBFWriter(String f_strFolderPath)
        {
            try
            {
                m_objCommonFunction = new CDerivativePricerCommonFunctions();
               
                // m_strPath is assigned before the folder is created, so a logged failure here
                // still leaves it set for later calls.
                m_strPath = f_strFolderPath + @"\DealInfo\DBF";

                if (!Directory.Exists(m_strPath))
                {
                    Directory.CreateDirectory(m_strPath);
                }

                if (String.IsNullOrEmpty(f_strFolderPath))
                {
                    m_strFolderPath = f_strFolderPath;
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DBFWRITER, " DBFWriter()", ex.Message, (short)51);
            }
        }

        #endregion

        #region: FileType
        public String FileType()
        {
            // Display name; the binary and CSV stores return "Binary File" and "CSV File".
            return "DBF File";
        }
        #endregion

        #region : Write Data
        public short WriteDataToFile(CDealInfo f_objDealInfo, ref String f_strMessage)
        {
            String l_strFilePath = "";
            String l_strCreateQuery = "";
            OleDbDataAdapter l_objOleDbDataAdapter;
            DataSet l_objDataSet;

            String l_strSelctQuery;
            OleDbDataAdapter l_objOleDbReadAdapter;
            DataSet l_objReadDataSet;

            String l_strInsertQuery;
            OleDbCommand l_objOdbcCommand;

            try
            {
                if (f_objDealInfo != null)
                {
                    // OpenConnection's result is not checked. If opening fails, the first query
                    // below throws and the catch returns -1.
                    OpenConnection();

                    l_strFilePath = m_strPath + @"\DealInfo.dbf";

                    // The table is created only when neither a file nor a folder has this name;
                    // CREATE TABLE through the connection makes DealInfo.dbf in the connection's
                    // folder.
                    if (!Directory.Exists(l_strFilePath) && !File.Exists(l_strFilePath))
                    {
                        // CSVWriter uses these column names, in this order, as its DealInfo.csv
                        // header.
                        l_strCreateQuery = "create table DealInfo(sDealID varchar(100),nRefDate int,sSaleCurr " +
                                                 "varchar(20),sPurCurr varchar(20),dSalNPAmt double,dPurNPAmt double,nIssueDate int,nMatuDate int," +
                                                 "dSLIRate double,dPLIRate double,sSLCFreq varchar(5),sPLCFreq varchar(5),nPLRCode int,nRLRCode int,dPLSpread double,dRLSpread double," +
                                                 "sDealPos varchar(20),sDealType varchar(100),dMktValue double,sRefDate varchar(50),sIssueDate varchar(50),sMatuDate varchar(50))";

                        l_objOleDbDataAdapter = new OleDbDataAdapter(l_strCreateQuery, m_objOleDbConnection);

                        l_objDataSet = new DataSet();

                        // Fill executes the command text. CREATE TABLE returns no rows, so the
                        // DataSet stays empty and only serves to run it.
                        l_objOleDbDataAdapter.Fill(l_objDataSet);
                    }

                    // Checked again after the create, so the select and insert run only once the
                    // table file exists.
                    if (File.Exists(l_strFilePath))
                    {
                        // The ? placeholder is bound by position; OLE DB ignores the @sDealID
                        // name.
                        l_strSelctQuery = "select * from DealInfo where sDealID = ?";

                        l_objOleDbReadAdapter = new OleDbDataAdapter(l_strSelctQuery, m_objOleDbConnection);
                        l_objOleDbReadAdapter.SelectCommand.Parameters.AddWithValue("@sDealID", f_objDealInfo.DealID ?? String.Empty);

                        l_objReadDataSet = new DataSet();

                        l_objOleDbReadAdapter.Fill(l_objReadDataSet);

                        // No row with this ID means a new deal; otherwise the duplicate message is
                        // set and nothing is inserted.
                        if (l_objReadDataSet.Tables[0].Rows.Count == 0)
                        {
                            l_strInsertQuery = "insert into DealInfo(sDealID,nRefDate,sSaleCurr,sPurCurr,dSalNPAmt,dPurNPAmt,nIssueDate,nMatuDate,dSLIRate,dPLIRate," +
                                                    "sSLCFreq,sPLCFreq,nPLRCode,nRLRCode,dPLSpread,dRLSpread,sDealPos,sDealType,dMktValue,sRefDate,sIssueDate,sMatuDate) " +
                                                    "values (?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

                            // Parameters must be added in the column order of the insert list,
                            // because OLE DB binds ? placeholders by position and ignores the
                            // names. Swapping two AddWithValue lines would store each value in the
                            // other's column.
                            l_objOdbcCommand = new OleDbCommand(l_strInsertQuery, m_objOleDbConnection);
                            // Null strings are stored as empty, the same as in the binary and CSV
                            // stores.
                            l_objOdbcCommand.Parameters.AddWithValue("@sDealID", f_objDealInfo.DealID ?? String.Empty);
                            l_objOdbcCommand.Parameters.AddWithValue("@nRefDate", f_objDealInfo.RefDate);
                            l_objOdbcCommand.Parameters.AddWithValue("@sSaleCurr", f_objDealInfo.PayingCurrency ?? String.Empty);
                            l_objOdbcCommand.Parameters.AddWithValue("@sPurCurr", f_objDealInfo.ReceivingCurrency ?? String.Empty);
                            l_objOdbcCommand.Parameters.AddWithValue("@dSalNPAmt", f_objDealInfo.PayingNotionalPrincipalAmt);
                            l_objOdbcCommand.Parameters.AddWithValue("@dPurNPAmt", f_objDealInfo.ReceivingNotionalPrincipalAmt);
                            l_objOdbcCommand.Parameters.AddWithValue("@nIssueDate", f_objDealInfo.IssueDate);
                            l_objOdbcCommand.Parameters.AddWithValue("@nMatuDate", f_objDealInfo.MaturityDate);
                            l_objOdbcCommand.Parameters.AddWithValue("@dSLIRate", f_objDealInfo.PayingLegInterestRate);
                            l_objOdbcCommand.Parameters.AddWithValue("@dPLIRate", f_objDealInfo.ReceivingLegInterestRate);
                            l_objOdbcCommand.Parameters.AddWithValue("@sSLCFreq", f_objDealInfo.PayingLegCouponFreq ?? String.Empty);
                            l_objOdbcCommand.Parameters.AddWithValue("@sPLCFreq", f_objDealInfo.ReceivingLegCouponFreq ?? String.Empty);
                            l_objOdbcCommand.Parameters.AddWithValue("@nPLRCode", f_objDealInfo.PayingLegRateCode);
                            l_objOdbcCommand.Parameters.AddWithValue("@nRLRCode", f_objDealInfo.ReceivingLegRateCode);
                            l_objOdbcCommand.Parameters.AddWithValue("@dPLSpread", f_objDealInfo.PayingLegSpread);
                            l_objOdbcCommand.Parameters.AddWithValue("@dRLSpread", f_objDealInfo.ReceivingLegSpread);
                            l_objOdbcCommand.Parameters.AddWithValue("@sDealPos", f_objDealInfo.DealPosition ?? String.Empty);
                            l_objOdbcCommand.Parameters.AddWithValue("@sDealType", f_objDealInfo.DealType ?? String.Empty);
                            l_objOdbcCommand.Parameters.AddWithValue("@dMktValue", f_objDealInfo.MarketValue);
                            l_objOdbcCommand.Parameters.AddWithValue("@sRefDate", f_objDealInfo.sRefDate ?? String.Empty);
                            l_objOdbcCommand.Parameters.AddWithValue("@sIssueDate", f_objDealInfo.sIssueDate ?? String.Empty);
                            l_objOdbcCommand.Parameters.AddWithValue("@sMatuDate", f_objDealInfo.sMaturityDate ?? String.Empty);
                            l_objOdbcCommand.ExecuteNonQuery();

                            f_strMessage = "File Saved Successfully";
                            
                        }
                        else
                        {
                            f_strMessage = "Deal ID " + f_objDealInfo.DealID + " already exits in File";
                        }
                    }
                }
                CloseConnection();

                // Returns 0 for a saved deal, a duplicate and a null deal alike; only f_strMessage
                // tells them apart.
                return 0;
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DBFWRITER, " WriteDataToFile()", ex.Message, (short)51);
                CloseConnection();

                return -1;
            }
        }

        public short WriteOutputToFile(CDealInfo f_objDealInfo, DataTable f_dtDealMarketValue)
        {
            String l_strFilePath;
            String l_strCreateQuery;
            OleDbDataAdapter l_objOleDbDataAdapter;
            DataSet l_objDataSet;
            String l_strInsertQuery;
            OleDbCommand l_objOdbcCommand;

            try
            {
                // The deal ID is concatenated into the table name and SQL text, where a parameter
                // cannot stand, so only letters, digits and underscore are allowed and the name
                // stays a single identifier. Example: D12 gives table D12_DealMarketValue, stored
                // as D12_DealMarketValue.dbf.
                if (!IsTableNamePart(f_objDealInfo.DealID))
                {
                    return -1;
                }

                // An empty table returns 0 without opening a connection or creating the table
                // file.
                if (f_dtDealMarketValue.Rows.Count > 0)
                {
                    OpenConnection();

                    l_strFilePath = m_strPath + "\\" + f_objDealInfo.DealID.ToString() + "_DealMarketValue" + ".dbf";

                    // Each deal gets its own table, created the first time output is written for
                    // it.
                    if (!Directory.Exists(l_strFilePath) && !File.Exists(l_strFilePath))
                    {
                        l_strCreateQuery = "create table " + f_objDealInfo.DealID.ToString() + "_DealMarketValue(dDate varchar(100),sCurrency varchar(20),sInstType varchar(50)," +
                                                 "sProdCode varchar(50),sLegType varchar(50),dMatuDate varchar(100),nFaceValue double,nCoupon double,nCPNFreq int,nSpread double,sIsFixed varchar(20)," +
                                                 "dMktValue double)";

                        l_objOleDbDataAdapter = new OleDbDataAdapter(l_strCreateQuery, m_objOleDbConnection);

                        l_objDataSet = new DataSet();

                        l_objOleDbDataAdapter.Fill(l_objDataSet);
                    }

                    if (File.Exists(l_strFilePath))
                    {
                        // Rows are appended with no check against rows already stored, so writing
                        // the same table twice stores each row twice.
                        for (int l_nCount = 0; l_nCount < f_dtDealMarketValue.Rows.Count; l_nCount++)
                        {
                            // Input columns use the pricing names (sInstrumentType, iCouponFreq,
                            // dblMarketValue and others) and are stored under the shorter table
                            // names. The placeholders bind by position, so the AddWithValue order
                            // must follow this column list.
                            l_strInsertQuery = "insert into " + f_objDealInfo.DealID.ToString() + "_DealMarketValue" + "(dDate,sCurrency,sInstType,sProdCode,sLegType,dMatuDate,nFaceValue,nCoupon,nCPNFreq,nSpread,sIsFixed,dMktValue) " +
                                                    "values (?,?,?,?,?,?,?,?,?,?,?,?)";

                            l_objOdbcCommand = new OleDbCommand(l_strInsertQuery, m_objOleDbConnection);
                            l_objOdbcCommand.Parameters.AddWithValue("@dDate", f_dtDealMarketValue.Rows[l_nCount]["dDate"].ToString());
                            l_objOdbcCommand.Parameters.AddWithValue("@sCurrency", f_dtDealMarketValue.Rows[l_nCount]["sCurrency"].ToString());
                            l_objOdbcCommand.Parameters.AddWithValue("@sInstType", f_dtDealMarketValue.Rows[l_nCount]["sInstrumentType"].ToString());
                            l_objOdbcCommand.Parameters.AddWithValue("@sProdCode", f_dtDealMarketValue.Rows[l_nCount]["sProductionCode"].ToString());
                            l_objOdbcCommand.Parameters.AddWithValue("@sLegType", f_dtDealMarketValue.Rows[l_nCount]["sLegType"].ToString());
                            l_objOdbcCommand.Parameters.AddWithValue("@dMatuDate", f_dtDealMarketValue.Rows[l_nCount]["dMaturityDate"].ToString());
                            l_objOdbcCommand.Parameters.AddWithValue("@nFaceValue", Convert.ToDouble(f_dtDealMarketValue.Rows[l_nCount]["nFaceValue"].ToString()));
                            l_objOdbcCommand.Parameters.AddWithValue("@nCoupon", Convert.ToDouble(f_dtDealMarketValue.Rows[l_nCount]["nCoupon"].ToString()));
                            l_objOdbcCommand.Parameters.AddWithValue("@nCPNFreq", Convert.ToDouble(f_dtDealMarketValue.Rows[l_nCount]["iCouponFreq"].ToString()));
                            l_objOdbcCommand.Parameters.AddWithValue("@nSpread", Convert.ToDouble(f_dtDealMarketValue.Rows[l_nCount]["nSpread"].ToString()));
                            l_objOdbcCommand.Parameters.AddWithValue("@sIsFixed", f_dtDealMarketValue.Rows[l_nCount]["bIsFixed"].ToString());
                            l_objOdbcCommand.Parameters.AddWithValue("@dMktValue", Convert.ToDouble(f_dtDealMarketValue.Rows[l_nCount]["dblMarketValue"].ToString()));
                            l_objOdbcCommand.ExecuteNonQuery();
                        }
                    }
                }
                CloseConnection();

                return 0;
            }
            catch (Exception objException)
            {
                // This catch closes the connection and returns -1 without logging.
                CloseConnection();
                return -1;
            }
        }

        #endregion

        #region : Read Data

        public short ReadDataFromFile(ref CDealInfo[] f_arrDealInfo)
        {
            OleDbDataAdapter objOleDbDataAdapter;

            int l_nCount;

            try
            {
                // Unlike the binary and CSV reads, a missing DealInfo.dbf makes the select fail,
                // so this method logs and returns -1 instead of 0.
                OpenConnection();                

                m_strQueryString = "select * from DealInfo";

                objOleDbDataAdapter = new OleDbDataAdapter(m_strQueryString, m_objOleDbConnection);

                DataSet l_objDataSet = new DataSet();

                objOleDbDataAdapter.Fill(l_objDataSet);

                // The caller's array is replaced only when the table has rows; an empty table
                // leaves it as passed.
                if (l_objDataSet.Tables.Count >= 0 && l_objDataSet.Tables[0].Rows.Count > 0)
                {
                    f_arrDealInfo = new CDealInfo[l_objDataSet.Tables[0].Rows.Count];

                    for (l_nCount = 0; l_nCount < l_objDataSet.Tables[0].Rows.Count; l_nCount++)
                    {
                        CDealInfo l_objDealInfo = new CDealInfo();
                        // Each value goes through ToString and then Convert in the current
                        // culture, so numbers come back by way of their text form.
                        l_objDealInfo.DealID = l_objDataSet.Tables[0].Rows[l_nCount]["sDealID"].ToString();
                        l_objDealInfo.RefDate = Convert.ToInt32(l_objDataSet.Tables[0].Rows[l_nCount]["nRefDate"].ToString());
                        l_objDealInfo.PayingCurrency = l_objDataSet.Tables[0].Rows[l_nCount]["sSaleCurr"].ToString();
                        l_objDealInfo.ReceivingCurrency = l_objDataSet.Tables[0].Rows[l_nCount]["sPurCurr"].ToString();
                        l_objDealInfo.PayingNotionalPrincipalAmt = Convert.ToDouble(l_objDataSet.Tables[0].Rows[l_nCount]["dSalNPAmt"].ToString());
                        l_objDealInfo.ReceivingNotionalPrincipalAmt = Convert.ToDouble(l_objDataSet.Tables[0].Rows[l_nCount]["dPurNPAmt"].ToString());
                        l_objDealInfo.IssueDate = Convert.ToInt32(l_objDataSet.Tables[0].Rows[l_nCount]["nIssueDate"].ToString());
                        l_objDealInfo.MaturityDate = Convert.ToInt32(l_objDataSet.Tables[0].Rows[l_nCount]["nMatuDate"].ToString());
                        l_objDealInfo.PayingLegInterestRate = Convert.ToDouble(l_objDataSet.Tables[0].Rows[l_nCount]["dSLIRate"].ToString());
                        l_objDealInfo.ReceivingLegInterestRate = Convert.ToDouble(l_objDataSet.Tables[0].Rows[l_nCount]["dPLIRate"].ToString());
                        l_objDealInfo.PayingLegCouponFreq = l_objDataSet.Tables[0].Rows[l_nCount]["sSLCFreq"].ToString();
                        l_objDealInfo.ReceivingLegCouponFreq = l_objDataSet.Tables[0].Rows[l_nCount]["sPLCFreq"].ToString();
                        l_objDealInfo.PayingLegRateCode = Convert.ToInt32(l_objDataSet.Tables[0].Rows[l_nCount]["nPLRCode"].ToString());
                        l_objDealInfo.ReceivingLegRateCode = Convert.ToInt32(l_objDataSet.Tables[0].Rows[l_nCount]["nRLRCode"].ToString());
                        l_objDealInfo.PayingLegSpread = Convert.ToDouble(l_objDataSet.Tables[0].Rows[l_nCount]["dPLSpread"].ToString());
                        l_objDealInfo.ReceivingLegSpread = Convert.ToDouble(l_objDataSet.Tables[0].Rows[l_nCount]["dRLSpread"].ToString());
                        l_objDealInfo.DealPosition = l_objDataSet.Tables[0].Rows[l_nCount]["sDealPos"].ToString();
                        l_objDealInfo.DealType = l_objDataSet.Tables[0].Rows[l_nCount]["sDealType"].ToString();
                        l_objDealInfo.MarketValue = Convert.ToDouble(l_objDataSet.Tables[0].Rows[l_nCount]["dMktValue"].ToString());
                        l_objDealInfo.sRefDate = l_objDataSet.Tables[0].Rows[l_nCount]["sRefDate"].ToString();
                        l_objDealInfo.sIssueDate = l_objDataSet.Tables[0].Rows[l_nCount]["sIssueDate"].ToString();
                        l_objDealInfo.sMaturityDate = l_objDataSet.Tables[0].Rows[l_nCount]["sMatuDate"].ToString();

                        f_arrDealInfo[l_nCount] = l_objDealInfo;

                    }
                }
                CloseConnection();
                return 0;
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DBFWRITER, "ReadDataFromFile()", ex.Message, (short)51);
                CloseConnection();
                return -1;
            }
        }

        public short ReadDataFromFile(ref CDealInfo[] f_arrDealInfo, int f_nDate)
        {
            try
            {
                return 0;
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DBFWRITER, " ReadDataFromFile()", ex.Message, (short)51);
                return -1;

            }
        }

        public short ReadOutPutFromFile(String sDealID, ref DataTable f_dtMarketValue)
        {
            String l_strFileName;
            String strQueryString;
            OleDbDataAdapter objDBFAdapter;

            try
            {
                // Same check as WriteOutputToFile, since the ID becomes part of the select text.
                if (!IsTableNamePart(sDealID))
                {
                    return -1;
                }

                OpenConnection();

                l_strFileName = m_strPath + "\\" + sDealID + "_DealMarketValue" + ".dbf";

                // A missing file returns 0 and leaves the table untouched, as the other stores do.
                if (File.Exists(l_strFileName))
                {
                    // The result's columns carry the stored names (sInstType, nCPNFreq, dMktValue
                    // and so on), which are the same names NewMarketValueTable gives.
                    strQueryString = "select * from " + sDealID + "_DealMarketValue";

                    objDBFAdapter = new OleDbDataAdapter(strQueryString, m_objOleDbConnection);

                    DataSet l_objDataSet = new DataSet();

                    objDBFAdapter.Fill(l_objDataSet);

                    // Hands back the provider's table only when it has rows. The caller then gets
                    // a new table object; its own table is not filled.
                    if (l_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        f_dtMarketValue = l_objDataSet.Tables[0];
                    }
                }
                CloseConnection();
                return 0;
            }
            catch (Exception objException)
            {
                CloseConnection();
                return -1;
            }
        }

        #endregion

        #region : Connection

        /// <summary>
        /// Returns true only for a non-empty name made of letters, digits and underscores.
        /// Char.IsLetterOrDigit also accepts non-Latin letters and digits. Example: AB_7 is true,
        /// while AB-7, AB 7, null and empty are false.
        /// </summary>
        internal static bool IsTableNamePart(String f_strName)
        {
            if (String.IsNullOrEmpty(f_strName))
            {
                return false;
            }

            foreach (char l_chValue in f_strName)
            {
                if (!Char.IsLetterOrDigit(l_chValue) && l_chValue != '_')
                {
                    return false;
                }
            }
            return true;
        }

        public short OpenConnection()
        {
            try
            {
                // Data Source is the folder, not a file; the provider treats each .dbf in it as a
                // table. A new connection object replaces the field on each call, so every
                // OpenConnection must be paired with a CloseConnection.
                m_objOleDbConnection = new OleDbConnection("provider = vfpoledb.1; Data Source= " + m_strPath + ";Extended Properties=dBASE IV;");
                m_objOleDbConnection.Open();
                return 0;
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DBFWRITER, " OpenConnection()", ex.Message, (short)51);
                return -1;
            }
        }

        public short CloseConnection()
        {
            try
            {
                // Only a connection in one of these states is closed and disposed; a Closed or
                // Broken one is left as it is.
                if (m_objOleDbConnection.State == System.Data.ConnectionState.Open || m_objOleDbConnection.State == System.Data.ConnectionState.Fetching ||
                        m_objOleDbConnection.State == System.Data.ConnectionState.Executing || m_objOleDbConnection.State == System.Data.ConnectionState.Connecting)
                {
                    m_objOleDbConnection.Close();
                    m_objOleDbConnection.Dispose();
                }
                return 0;
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_DBFWRITER, " CloseConnection()", ex.Message, (short)51);
                return -1;
            }
        }

        #endregion
    }
}
