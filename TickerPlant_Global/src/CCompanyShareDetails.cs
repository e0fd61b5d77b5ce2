/*
 * Applies incremental company share files to the WELNORIXCompanyShareDetails table and reads from
 * that table through the shared CDataLayer. The incremental update reads fixed-size records from a
 * file and replaces each FT code's row with a delete followed by an insert. It also records the
 * lowest and highest update times seen, which the two Temp getters return afterwards. The update,
 * GetMaxLastUpdateTime and CheckFileSizeIntegrity run under a lock on
 * CGlobalDataInfo.m_objMRECompanyShareDetails; GetCompanyShareDetailsScripMasterList does not take
 * that lock. Every method reuses the query string and data reader fields.
 */
using System;
using System.IO;
using System.Data;
using System.Data.OleDb;
using System.Runtime.InteropServices;

namespace TickerPlant_Global
{
    /// <summary>
    /// Keeps company share records (code, issued capital, free float, last update time) in the
    /// WELNORIXCompanyShareDetails table and tracks the update-time range of the last incremental
    /// file applied.
    /// </summary>
    public class CCompanyShareDetails
    {
        #region Private Variables

        private string m_strQueryString = "";
        private TickerPlant_Common.CDataLayer m_objDataLayer = TickerPlant_Common.CDataLayer.DataLayer;
        private OleDbDataReader m_objDataReader;
        /// <summary>
        /// Update-time range of the last incremental file applied. Both are reset to 0 at the start
        /// of each run, and 0 means no value yet.
        /// </summary>
        int m_nMaxTempLastUpdatetime = 0;
        int m_nMinTempLastUpdatetime = 0;

        #endregion Private Variables

        public CCompanyShareDetails()
        {
        }

        /// <summary>
        /// The SQL keeps at most one row, the one with the highest nlstupdtim for the code, so the
        /// list gains zero or one node. A null reader adds nothing. Returns 0 either way. The ref
        /// list must be non-null.
        /// </summary>
        public short GetCompanyShareDetailsScripMasterList(int f_nFTCode, 
            ref TickerPlant_Common.CLINKLIST f_objCompanyShareDetailsMasterList)
        {
            m_strQueryString = "select top 1 * from WELNORIXCompanyShareDetails where nFTCode = "
                + f_nFTCode + " order by nlstupdtim desc";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    CTickerPlantCompanyShareDetailsMaster objLorvaDexCompanyShareDetailsMaster =
                        new CTickerPlantCompanyShareDetailsMaster();

                    objLorvaDexCompanyShareDetailsMaster.m_nFTCode =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));

                    objLorvaDexCompanyShareDetailsMaster.m_nIssuedCapital =
                        m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nIssuedCap"));

                    objLorvaDexCompanyShareDetailsMaster.m_nFreeFloat =
                        m_objDataReader.GetDouble(m_objDataReader.GetOrdinal("nFreeFloat"));

                    objLorvaDexCompanyShareDetailsMaster.m_nLastUpdateTime =
                        m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdtim"));

                    f_objCompanyShareDetailsMasterList.AddNode(objLorvaDexCompanyShareDetailsMaster);
                }
                // Turn off Data reader 
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }

        /// <summary>
        /// Over an empty table max() yields DBNull, which the IsDBNull test turns into a return of
        /// 0; a null reader also gives 0.
        /// </summary>
        public int GetMaxLastUpdateTime()
        {
            lock (CGlobalDataInfo.m_objMRECompanyShareDetails)
            {
                int maxLastUpdatetime = 0;

                m_strQueryString = "select max(nLstUpdTim) as maxtime from WELNORIXCompanyShareDetails";
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {
                        if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                        {
                            maxLastUpdatetime =
                                m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
                        }
                    }
                    // Turn off Data reader 
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
                return maxLastUpdatetime;
            }
        }
        
        /// <summary>
        /// Opens MarketViewTerminalMasters relative to the process's current directory, not the
        /// startup path the catalog class uses. A missing file is created empty, so the run then
        /// changes nothing and both tracked times stay 0. Each record is applied as soon as it is
        /// read, so an exception part way through leaves the earlier records applied; the finally
        /// block only closes the file.
        /// </summary>
        public short UpdateCompanyShareDetailsScripMasterIncrementalFileInfo(string f_strFileName)
        {
            lock (CGlobalDataInfo.m_objMRECompanyShareDetails)
            {               
                string strTableName = "WELNORIXCompanyshareDetails";

                m_nMaxTempLastUpdatetime = 0;
                m_nMinTempLastUpdatetime = 0;

                m_strQueryString = "";

                string strAppStartupPath = "MarketViewTerminalMasters";
                if ((null != strAppStartupPath) && (false == Directory.Exists(strAppStartupPath)))
                {
                    Directory.CreateDirectory(strAppStartupPath);
                }
                if (!strAppStartupPath.EndsWith("\\"))
                {
                    strAppStartupPath = strAppStartupPath + "\\";
                }

                string f_strCompanyCatalogMasterFileName = strAppStartupPath + f_strFileName;

                if (!File.Exists(f_strCompanyCatalogMasterFileName))
                {
                    FileStream objFileStream = new FileStream(f_strCompanyCatalogMasterFileName, FileMode.CreateNew);
                    objFileStream.Close();
                }

                FileStream objTemp = new FileStream(f_strCompanyCatalogMasterFileName,
                    FileMode.Open, FileAccess.Read);
                try
                {
             
                Byte[] btTemp = new Byte[Marshal.SizeOf(typeof(tagInfoFeedCompanyShareDetailsScripInfo))];
            
                while (objTemp.Read(btTemp, 0, btTemp.Length) > 0)
                {   
                    tagInfoFeedCompanyShareDetailsScripInfo stTemp = 
                        new tagInfoFeedCompanyShareDetailsScripInfo();
                    IntPtr i = Marshal.AllocCoTaskMem(Marshal.SizeOf(stTemp));
                    Marshal.Copy(btTemp, 0, i, Marshal.SizeOf(stTemp));
                    object objTemp1 = Marshal.PtrToStructure(i, stTemp.GetType());
                    stTemp = (tagInfoFeedCompanyShareDetailsScripInfo)objTemp1;

                    // 0 doubles as "no value yet" for the minimum. Times 500, 300 and 700 end with
                    // min 300 and max 700, while times 0 then 400 leave the min at 400.
                    if (0 == m_nMinTempLastUpdatetime)
                    {
                        m_nMinTempLastUpdatetime = stTemp.ScripDetail.LastUpdateTime;
                    }
                    if (stTemp.ScripDetail.LastUpdateTime > m_nMaxTempLastUpdatetime)
                    {
                        m_nMaxTempLastUpdatetime = stTemp.ScripDetail.LastUpdateTime;
                    }
                    if (stTemp.ScripDetail.LastUpdateTime < m_nMinTempLastUpdatetime)
                    {
                        m_nMinTempLastUpdatetime = stTemp.ScripDetail.LastUpdateTime;
                    }

                    Marshal.DestroyStructure(i, stTemp.GetType());
                    Marshal.FreeCoTaskMem(i);

                    // Delete the record from the database.
                    m_strQueryString = "delete from  " + strTableName + "  where nFTCode = " +
                        stTemp.ScripDetail.FTCode;
                    // Deleting before inserting keeps one row per FT code, so a file that repeats
                    // a code ends with that code's last record.
                    m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                    // Turn off Data reader 
                    if (m_objDataReader != null)
                    {
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                    }

                    // Insert the record in its proper format.
                    m_strQueryString = "insert into " + strTableName +
                    " values(" + stTemp.ScripDetail.FTCode +
                    "," + stTemp.ScripDetail.IssuedCapital.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    "," + stTemp.ScripDetail.FreeFloat.ToString(System.Globalization.CultureInfo.InvariantCulture) +
                    "," + stTemp.ScripDetail.LastUpdateTime + ")";

                    // Values go in positional order (FTCode, IssuedCapital, FreeFloat,
                    // LastUpdateTime), so they must match the table's column order.
                    // InvariantCulture keeps the decimal point as '.' whatever the machine
                    // culture, so 1234.5 never becomes 1234,5 inside the SQL.
                    m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                    // Turn off Data reader 
                    if (m_objDataReader != null)
                    {
                        m_objDataReader.Close();
                        m_objDataReader.Dispose();
                    }
                }
                
                }
                finally
                {
                    // Closes the file on both the normal path and the exception path; any
                    // exception still propagates to the caller.
                    objTemp.Close();
                }
            
                return 0;
            } 
        }

        /// <summary>
        /// Example with record size S: a length of 3×S returns 0, 3×S+1 returns -1, and a length of
        /// 0 returns 0, since an empty file holds a whole number of records.
        /// </summary>
        public short CheckFileSizeIntegrity(long f_nFileSize)
        {
            lock (CGlobalDataInfo.m_objMRECompanyShareDetails)
            {
                if (0 == f_nFileSize % System.Runtime.InteropServices.Marshal.SizeOf
                  (typeof(tagInfoFeedCompanyShareDetailsScripInfo)))
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// The Temp getters return the range from the most recent incremental run on this instance;
        /// both are 0 before any run or after an empty file.
        /// </summary>
        public int GetCompanyShareDetailsTempMaxLastUpdateTime()
        {
            return m_nMaxTempLastUpdatetime;
        }
        
        public int GetCompanyShareDetailsTempMinLastUpdateTime()
        {
            return m_nMinTempLastUpdatetime;
        }
    } // public class CCompanyShareDetails
} // namespace NorneRen
