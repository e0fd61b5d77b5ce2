/*
 * Reads sector codes and names from the SectorMaster table through the shared CDataLayer instance,
 * running OleDb queries and reading the results row by row. Every query method stores its reader
 * in one shared field and closes it before returning, so a second call made while one is reading
 * replaces that field. Names fetched by sector code are cached in
 * m_objSectorCodeSectorNameHashTable under the key built by CreateKey, and later calls for the
 * same code skip the database.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using TickerPlant_Common;

namespace TickerPlant_Global
{
	public class CSectorMasterInfo
    {
        public const string TERMINAL_FILE_NAME_SECTOR_MASTER_INFO = "SectorMasterInfo.cs";

        private OleDbDataReader m_objDataReader;
        private System.Collections.Hashtable m_objSectorCodeSectorNameHashTable;
        private string m_strQueryString = "";
        /// <summary>
        /// Every query on this instance goes through the single shared DataLayer object.
        /// </summary>
        private CDataLayer m_objDataLayer = CDataLayer.DataLayer;
        private System.Collections.Hashtable m_objSectorMasterHashTable = new System.Collections.Hashtable();

        public CSectorMasterInfo() 
        {
            m_objSectorCodeSectorNameHashTable = new System.Collections.Hashtable();
        }

        public int GetMaxLastUpdateTime()
        {
            int nMaxLastUpdateTime = 0;
            //query to get the maximum last update time of the sector records.
            m_strQueryString = "select max(Nlstupdtim) as maxtime from SectorMaster";
            // A null reader from ExecuteQuery leaves the result at 0.
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // On an empty table MAX returns NULL and the time stays 0.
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
            //query to get the minimum last update time of the sector records.
            m_strQueryString = "select min(nLstUpdTim) as mintime from SectorMaster";
            // As with the maximum, a null reader or an empty table returns 0.
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    // On an empty table MIN returns NULL and the time stays 0.
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("mintime")))
                        nMinLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("mintime"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return nMinLastUpdateTime;
        }
        public short GetSectorName(ref Hashtable f_objSectorMasterHashTable)
        {
            // Adds to the caller's table, keyed by the sector code string with the trimmed long
            // name as value; the first name for a code wins and existing entries stay, so the
            // table must be non-null.
            string strKey = "";
            int nSecCode;
            string strSecLName;
            //query to get the sector records.
            m_strQueryString = "select * from SectorMaster ";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    nSecCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSecCode"));
                    // The name goes through GetValue and ToString, so a DBNull name becomes an
                    // empty string rather than throwing.
                    strSecLName = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecLName"))).ToString().Trim();

                   
                    if (-1 != CreateKey(nSecCode, ref strKey) )
                    {
                      
                        if (!f_objSectorMasterHashTable.Contains(strKey))
                        {
                            f_objSectorMasterHashTable.Add(strKey, strSecLName);
                        }
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }
        public short GetSectorName(int f_nSectorCode, ref string f_strSectorName)
        {
            string strSectorKey = "";
            // A cached code is answered without a query; on a miss the database is read, and if no
            // row matches, the name is left unchanged and nothing is cached, so the next call
            // queries again.
            if (m_objSectorCodeSectorNameHashTable.Contains(f_nSectorCode.ToString()))
            {
                f_strSectorName = (string)m_objSectorCodeSectorNameHashTable[f_nSectorCode.ToString()];
            }
            else
            {
                //query to get the sector name for the sector code.
                m_strQueryString = "select * from SectorMaster where nSecCode= " + f_nSectorCode;
                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {
                        f_strSectorName = (m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSecLName"))).ToString().Trim();

                       
                        if (-1 != CreateKey(f_nSectorCode, ref strSectorKey) )
                        {
                           
                            if (!m_objSectorCodeSectorNameHashTable.Contains(strSectorKey))
                            {
                                m_objSectorCodeSectorNameHashTable.Add(strSectorKey, f_strSectorName);
                            }
                        }
                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }
            return 0;
        }
        public short GetSectorCode(string f_strSectorName, ref int f_nSectorCode)
        {
            // Single quotes are doubled so a name containing an apostrophe stays inside the string
            // literal, and a null name is searched as an empty string. If several rows match, the
            // last one read sets the code, and with no row the code is left unchanged.
            string strSectorName = (f_strSectorName == null) ? "" : f_strSectorName.Replace("'", "''");
            m_strQueryString = "select * from SectorMaster where  sSeclName ='" + strSectorName + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    f_nSectorCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSecCode"));
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }
        /// <summary>
        /// Function to check whether entry exist in the hash table.
        /// </summary>
        /// <param name="f_strSectorKey">key to find in the hash table</param>
        /// <returns>YES or NO</returns>
        private short IsKeyExist(string f_strSectorKey)
        {
            if (!m_objSectorMasterHashTable.ContainsKey(f_strSectorKey))
                return (short)(BoolValue.BOOL_NO);
            else
                return (short)(BoolValue.BOOL_YES);
        }

        public static short CreateKey(int f_nSectorCode, ref string f_strSectorKey)
        {
            // The key is the plain decimal form of the code, such as 12 giving "12", the same form
            // the name cache is searched with.
            f_strSectorKey = f_nSectorCode.ToString();
            return 0;
        }
	}
}
