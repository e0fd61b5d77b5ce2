/*
 * Reads the mutual fund scheme type master into a private DataSet of code and name rows and
 * reports the master's latest update time. InitializeMutualFundSchemeTypeScripMasterFileInfo fills
 * the SchemeTypeMaster table through the CDataLayer singleton. GetDataSet is the only way out for
 * that data, as a copy, and has rows only after the initialise call.
 */
using System;
using TickerPlant_Common;
using System.Data;
using System.Data.OleDb;

namespace TickerPlant_MutualFund
{
    public class CMutualFundSchemeType
    {
        private string m_strQueryString = "";
        private CDataLayer m_objDataLayer = CDataLayer.DataLayer;
        private OleDbDataReader m_objDataReader;
        private System.Data.DataSet m_objDataSetSchemeType = new System.Data.DataSet();
        private int m_nMaxLastUpdatetime;
        public int GetMaxLastUpdateTime()
        {
            // Left at 0 when the reader is null or max() yields NULL, which an empty table gives.
            int lastupdatetime = 0;
            m_strQueryString = "select max(nLstUpdTim) as maxtime from MutualFundSchemeTypeScripMaster";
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
        public System.Int16 InitializeMutualFundSchemeTypeScripMasterFileInfo(string f_strFileName)
        {
            if (m_objDataSetSchemeType != null)
            {
                // Clear removes rows yet keeps tables and columns, so each load starts the
                // existing SchemeTypeMaster table empty instead of appending.
                m_objDataSetSchemeType.Clear();
            }
            int schemetypecode = 0;
            string schemetypename = "";

            m_strQueryString = "select  * from MutualFundSchemeTypeScripMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {

                    schemetypecode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSchTypCod"));
                    schemetypename = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSchType")).ToString().Trim();
                
                    DataTable l_objSchemeTypeMasterDataTable;
                    // Built on the first row only; a query that has never returned rows leaves the
                    // DataSet without a SchemeTypeMaster table.
                    if (!(m_objDataSetSchemeType.Tables.Contains("SchemeTypeMaster")))
                    {
                        l_objSchemeTypeMasterDataTable = new DataTable();
                        l_objSchemeTypeMasterDataTable.TableName = "SchemeTypeMaster";
                        // Untyped columns default to string, so a type code of 3 lands as "3".
                        l_objSchemeTypeMasterDataTable.Columns.Add("SchemeTypeCode");
                        l_objSchemeTypeMasterDataTable.Columns.Add("SchemeTypeName");
                        m_objDataSetSchemeType.Tables.Add(l_objSchemeTypeMasterDataTable);
                    }
                    DataTable l_objSchemeTypeDataTable = m_objDataSetSchemeType.Tables["SchemeTypeMaster"];
                    // Rows are appended with no key, so repeated codes in the source stay as
                    // separate rows.
                    l_objSchemeTypeDataTable.Rows.Add(new object[] { schemetypecode, schemetypename });
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            // The result is 0 whatever the query returned.
            return 0;
        }
        internal void GetDataSet(ref System.Data.DataSet l_objSchemeTypeMasterDataSet)
        {
            // Copy duplicates schema and rows, so callers can change what they get without
            // touching the stored DataSet.
            l_objSchemeTypeMasterDataSet = m_objDataSetSchemeType.Copy();
        }
    }
}
