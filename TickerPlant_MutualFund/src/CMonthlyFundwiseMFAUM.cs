/*
 * Loads the distinct AUM months of the monthly fundwise AUM scrip master into a Hashtable and
 * reports that table's latest update time. InitialiseMonthlyFundwiseMFAUMFileInfo rebuilds the
 * month set through the CDataLayer singleton, and GetHashtable hands out a copy of it.
 * GetHashtable only has months to give after an initialise call. GetMaxLastUpdateTime stands
 * alone, sharing only the query and reader fields.
 */
using System;
using System.Collections;
using TickerPlant_Common;
using System.Data;
using System.Data.OleDb;

namespace TickerPlant_MutualFund
{
    public class CMonthlyFundwiseMFAUM
    {
        private string m_strQueryString = "";
        private CDataLayer m_objDataLayer = CDataLayer.DataLayer;
        private OleDbDataReader m_objDataReader;
        public System.Collections.Hashtable m_objHashTableMonthList = new System.Collections.Hashtable();
        private int m_nMaxLastUpdatetime;
        public int GetMaxLastUpdateTime()
        {
            // Stays 0 when no reader comes back or max() is NULL, as for an empty table.
            int lastupdatetime = 0;
            m_strQueryString = "select max(nLstUpdTim) as maxtime from MonthlyFundwiseMFAUMInfoScripMaster";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    int l_nOrdinal = m_objDataReader.GetOrdinal("maxtime");
                    if (!m_objDataReader.IsDBNull(l_nOrdinal))
                    {
                        lastupdatetime = m_objDataReader.GetInt32(l_nOrdinal);
                    }

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return lastupdatetime;
        }
        public System.Int16 InitialiseMonthlyFundwiseMFAUMFileInfo(string f_strFileName)
        {
            if (m_objHashTableMonthList != null)
            {
                // Clearing first makes each call a full reload, so months gone from the table drop
                // out.
                m_objHashTableMonthList.Clear();
            }
                      string month = "";
           
            m_strQueryString = "select  * from MonthlyFundwiseMFAUMInfoScripMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    month = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sAUMMonth")).ToString().Trim();
                    // Each trimmed month is both key and value; the check skips repeats, since
                    // Hashtable.Add throws on a duplicate key, so a month found on many rows gives
                    // one entry.
                    if (!(m_objHashTableMonthList.ContainsKey(month)))
                    {
                        m_objHashTableMonthList.Add(month, month);
                    }
                 
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return 0;
        }
        internal void GetHashtable(ref System.Collections.Hashtable l_objHashTableMonthAUM)
        {
            // Clone is shallow but the entries are strings, so later reloads leave the caller's
            // table as it was.
            l_objHashTableMonthAUM = (Hashtable)m_objHashTableMonthList.Clone();
        }
    }

}
