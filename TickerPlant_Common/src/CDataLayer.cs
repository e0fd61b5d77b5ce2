/*
 * Keeps one shared OLE DB connection to a dBASE data folder, set up once through
 * InitializeDataLayer and reached through DataLayer. Every command runs while holding the static
 * lock object m_objMREDataLayer. Failures come back as null readers or DataSets, or as the codes 0
 * and -1, rather than as exceptions. ExecuteQuery reopens a closed connection and retries once
 * after an error, and PackFile reconnects both before and after its PACK command.
 */
using System;
using System.Data.OleDb;
using System.Data.Odbc;
using System.Data;

namespace TickerPlant_Common
{
    #region " class member declaration"
    /// <summary>
    /// Takes care of implementing the data access layer over a local dBASE data folder. A single shared instance
    /// is created by InitializeDataLayer (the constructor is private) and is reached through the static DataLayer
    /// property, so that multiple connections to the data source are avoided. Queries are then passed on to get
    /// desired results.
    /// </summary>
    /// <remarks></remarks>

    public class CDataLayer : IDisposable
    {
        private static CDataLayer m_objDataLayer;
        private string m_strConnectionString;
        private bool m_isDisposed;
        /// <summary>
        /// A static boxed integer used only as the lock object, shared by every instance and every
        /// connection swap.
        /// </summary>
        public static object m_objMREDataLayer = 1;
        private OleDbConnection m_objOleDbConnection = null;
        #endregion

        #region " Properties"
        /// <summary>
        /// The shared data layer instance
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>

        public static CDataLayer DataLayer
        {
            get
            {
                return m_objDataLayer;
            }
            set
            {
                m_objDataLayer = value;
            }
        }
        #endregion

        #region " Methods"
        /// <summary>
        /// Returns 0 on success and -1 on any exception. A missing folder is created and a trailing
        /// backslash is added, so "C:\data" becomes "C:\data\". A later call with a different path
        /// keeps the first instance. A null path throws at EndsWith and returns -1.
        /// </summary>
        public static Int16 InitializeDataLayer(string f_strFilePath)
        {
            try
            {
                if ((f_strFilePath != null) && !System.IO.Directory.Exists(f_strFilePath))
                {
                    System.IO.Directory.CreateDirectory(f_strFilePath);
                }
                if (!f_strFilePath.EndsWith("\\"))
                {
                    f_strFilePath = f_strFilePath + "\\";
                }

                if (m_objDataLayer == null)
                {
                    m_objDataLayer = new CDataLayer(f_strFilePath);
                }

                return 0;
            }
            catch (Exception E)
            {
                return -1;
            }
        }
        /// <summary>
        /// Opens the connection at once. If opening fails, the exception reaches
        /// InitializeDataLayer, which returns -1 and leaves the shared instance null.
        /// </summary>
        private CDataLayer(string f_strFilePath)
        {
            string strConnStr;
            strConnStr = "provider = vfpoledb.1; Data Source= " + f_strFilePath + ";Extended Properties=dBASE IV;Pooling = false; OLE DB Services =-1;";

            m_objOleDbConnection = new OleDbConnection(strConnStr);
            m_objOleDbConnection.Open();

            m_strConnectionString = strConnStr;
        }
        /// <summary>
        /// Logic for finalizing. Will get called when [garbage collector] tries to release object from memory.
        /// Wiull insure that connection to database is turned off asap
        /// </summary>
        /// <remarks></remarks>
        ~CDataLayer()
        {
            Dispose();
        }

        public Int16 CloseConnection()
        {
            Int16 i16RetCode;
            try
            {
                // The connection is closed and disposed only in these states, under the lock.
                // After this a query needs OpenConnection to build a fresh object.
                if ((m_objOleDbConnection.State == ConnectionState.Open || m_objOleDbConnection.State == ConnectionState.Fetching ||
                    m_objOleDbConnection.State == ConnectionState.Executing || m_objOleDbConnection.State == ConnectionState.Connecting))
                {
                    lock (m_objMREDataLayer)
                    {
                        m_objOleDbConnection.Close();
                        m_objOleDbConnection.Dispose();
                    }
                }
                i16RetCode = 0;
            }
            catch (Exception)
            {
                i16RetCode = -1;
            }

            return i16RetCode;
        }
        public Int16 OpenConnection()
        {
            Int16 i16RetCode;
            try
            {
                lock (m_objMREDataLayer)
                {
                    // A new connection object replaces the old reference each time, whatever state
                    // the old one was in.
                    m_objOleDbConnection = new OleDbConnection(m_strConnectionString);
                    m_objOleDbConnection.Open();
                }
                i16RetCode = 0;
            }
            catch (Exception)
            {
                i16RetCode = -1;
            }
            return i16RetCode;
        }

        /// <summary>
        /// Returns a filled DataSet, or null on any failure; messages containing "does not"
        /// return null without being logged.
        /// </summary>
        public object ExecuteQueryWithAdapter(string f_strQueryString)
        {
            object ExecuteQueryWithAdapterRetVal;
            try
            {
                // Unlike ExecuteQuery, this method does not reopen a closed connection. It logs,
                // closes and returns null. If the connection is null, reading State throws, and
                // the general catch returns null.
                if ((m_objOleDbConnection != null) && m_objOleDbConnection.State == ConnectionState.Open)
                {
                    lock (m_objMREDataLayer)
                    {
                        OleDbDataAdapter objDataAdapter = new OleDbDataAdapter(f_strQueryString, m_objOleDbConnection);
                        DataSet objDataSet = new DataSet();
                        objDataAdapter.Fill(objDataSet);
                        ExecuteQueryWithAdapterRetVal = objDataSet;
                        return ExecuteQueryWithAdapterRetVal;
                    }
                }
                else
                {
                    ConnectionState connectionstate = m_objOleDbConnection.State;
                    CErrorLog.WriteLog("CDataLayer", " ExecuteQuery()", " ExecuteQuery() Failed. Connection object is either Null or not Open", 2);
                    CloseConnection();
                    return null;

                }
            }
            catch (System.IO.FileNotFoundException)
            {
                return null;
            }
            catch (Exception E)
            {
                // Errors whose message contains "does not" return null without being logged.
                if (E.Message.Contains("does not") == false)
                {
                    CErrorLog.WriteLog("CDataLayer", " ExecuteQuery()", " ExecuteQuery() Failed." + E.Message, 2);
                }
                return null;
            }
        }
        public object ExecuteQuery(string f_strQueryString)
        {
            object ExecuteQueryRetVal;
            try
            {
                if (m_objOleDbConnection.State == ConnectionState.Executing)
                {
                    ConnectionState connectionstate = m_objOleDbConnection.State;
                }

                // Reopens before running if the connection is missing or not open.
                if ((m_objOleDbConnection == null) || (m_objOleDbConnection.State != ConnectionState.Open))
                {
                    this.OpenConnection();
                }


                if ((m_objOleDbConnection != null) && m_objOleDbConnection.State == ConnectionState.Open)
                {
                    lock (m_objMREDataLayer)
                    {
                        OleDbDataReader objDataReader = null;
                        try
                        {
                            OleDbCommand objDbCommand = new OleDbCommand(f_strQueryString, m_objOleDbConnection);
                            objDataReader = objDbCommand.ExecuteReader();
                        }
                        catch (Exception E)
                        {
                            // For errors other than "File is in use." or "does not", the
                            // connection is rebuilt and the query retried once; an exception from
                            // the retry goes to the outer catch. For those two messages the reader
                            // stays null, and null is returned without logging.
                            if (E.Message.Contains("File is in use.") == false && E.Message.Contains("does not") == false)
                            {
                                this.CloseConnection();
                                this.OpenConnection();
                                OleDbCommand objDbCommand = new OleDbCommand(f_strQueryString, m_objOleDbConnection);
                                objDataReader = objDbCommand.ExecuteReader();
                            }
                        }

                        // The reader is returned still open, and the lock is released on return,
                        // so the caller has to close it.
                        ExecuteQueryRetVal = objDataReader;
                        return ExecuteQueryRetVal;
                    }
                }
                else
                {
                    ConnectionState connectionstate = m_objOleDbConnection.State;
                    CErrorLog.WriteLog("CDataLayer", " ExecuteQuery()", " ExecuteQuery() Failed. Connection object is either Null or not Open", 2);
                    CloseConnection();
                    return null;

                }
            }
            catch (System.IO.FileNotFoundException)
            {
                return null;
            }
            catch (Exception E)
            {
                // TSDE-SVN
                if (E.Message.Contains("does not") == false)
                {
                    CErrorLog.WriteLog("CDataLayer", " ExecuteQuery()", " ExecuteQuery() Failed." + E.Message + "    Query is  :  " + f_strQueryString, 2);
                }
                return null;
            }
        }
        /// <summary>
        /// As ExecuteQuery, with the values bound as positional (?) parameters. Returns an open
        /// OleDbDataReader that the caller must close, or null on failure.
        /// </summary>
        public object ExecuteQuery(string f_strQueryString, params object[] f_objValues)
        {
            try
            {
                if ((m_objOleDbConnection == null) || (m_objOleDbConnection.State != ConnectionState.Open))
                {
                    this.OpenConnection();
                }
                lock (m_objMREDataLayer)
                {
                    // Each value is bound in order to the next "?" placeholder; the parameter
                    // names are not used for matching.
                    OleDbCommand objDbCommand = new OleDbCommand(f_strQueryString, m_objOleDbConnection);
                    foreach (object objValue in f_objValues)
                        objDbCommand.Parameters.AddWithValue("?", objValue);
                    return objDbCommand.ExecuteReader();
                }
            }
            catch (Exception E)
            {
                CErrorLog.WriteLog("CDataLayer", " ExecuteQuery()", " ExecuteQuery() Failed." + E.Message + "    Query is  :  " + f_strQueryString, 2);
                return null;
            }
        }
         /// <summary>
         /// Reconnects before PACK so the command runs on a fresh connection, and again in finally,
         /// whether or not PACK fails. Any exception from PACK is ignored. The file name is
         /// appended as is to the command text.
         /// </summary>
         public void PackFile(string f_strFileName)
        {
            CloseConnection();
            OpenConnection();
            string strQuery = "";  
            try
            {
                lock (m_objMREDataLayer)
                {
                    strQuery = "PACK " + f_strFileName;
                    OleDbCommand objDbCommand = new OleDbCommand(strQuery, m_objOleDbConnection);
                    // The reader from PACK is closed at once, and the connection is closed before
                    // it is replaced in the finally block.
                    objDbCommand.ExecuteReader().Close();
                }
            }
            catch (Exception E)
            {
            }
            finally
            {
                CloseConnection();
                OpenConnection();
                ConnectionState connectionstate = m_objOleDbConnection.State;
            }
        }
        /// <summary>
        /// Logic for disposing resources used by CDataLayer if Dispose wasnt called previously.It Should always
        /// result in closing of connection to database
        /// </summary>
        /// <remarks></remarks>
        public void Dispose()
        {
            try
            {
                // The flag makes a second call, such as the finalizer after an explicit Dispose,
                // do nothing. Any exception, such as a null connection, is swallowed.
                if (m_isDisposed == false)
                {
                    if (m_objOleDbConnection.State == ConnectionState.Open || m_objOleDbConnection.State == ConnectionState.Fetching)
                    {
                        m_objOleDbConnection.Close();
                    }
                    m_objOleDbConnection.Dispose();
                    m_isDisposed = true;
                }
            }
            catch (Exception E)
            {
            }
        }
        #endregion
    }
}
