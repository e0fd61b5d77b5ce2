/*
 * Reads the mutual fund scheme category master into a DataSet table of code and name pairs, and
 * reports the master's latest update time. InitializeMutualFundSchemeCategoryScripMasterFileInfo
 * fills the SchemeCategoryMaster table from a CDataLayer query, and GetDataSet hands out a copy of
 * that DataSet. The public field also exposes the stored DataSet itself.
 */
using System;
using TickerPlant_Common;
using System.Data;
using System.Data.OleDb;

namespace TickerPlant_MutualFund
{
    public class CMutualFundSchemeCategory
    {
        private string m_strQueryString = "";
        private CDataLayer m_objDataLayer = CDataLayer.DataLayer;
        private OleDbDataReader m_objDataReader;
        public System.Data.DataSet m_objDataSetSchemeCategory = new System.Data.DataSet();
        private int m_nMaxLastUpdatetime;
        public int GetMaxLastUpdateTime()
        {
            // Stays 0 when no reader comes back or max() is NULL, as for an empty table.
            int lastupdatetime = 0;
            m_strQueryString = "select max(nLstUpdTim) as maxtime from MutualFundSchemeCategoryScripMaster";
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
        public System.Int16 InitializeMutualFundSchemeCategoryScripMasterFileInfo(string f_strFileName)
        {
            if (m_objDataSetSchemeCategory != null)
            {
                // DataSet.Clear drops rows but keeps tables, so a reload reuses
                // SchemeCategoryMaster and its columns rather than adding to old rows.
                m_objDataSetSchemeCategory.Clear();
            }
            int schemecategorycode = 0;
            string schemecategoryname = "";

            m_strQueryString = "select  * from MutualFundSchemeCategoryScripMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {

                    schemecategorycode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nSchCatCod"));
                    schemecategoryname = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sSchCatgry")).ToString().Trim();

                    DataTable l_objSchemeCategoryMasterDataTable;
                    // The table is made on the first row read, so until the query has returned a
                    // row the DataSet holds no SchemeCategoryMaster table at all.
                    if (!(m_objDataSetSchemeCategory.Tables.Contains("SchemeCategoryMaster")))
                    {
                        l_objSchemeCategoryMasterDataTable = new DataTable();
                        l_objSchemeCategoryMasterDataTable.TableName = "SchemeCategoryMaster";
                        // Columns added without a type hold strings, so a code of 7 is stored as
                        // "7".
                        l_objSchemeCategoryMasterDataTable.Columns.Add("SchemeCategoryCode");
                        l_objSchemeCategoryMasterDataTable.Columns.Add("SchemeCategoryName");
                        m_objDataSetSchemeCategory.Tables.Add(l_objSchemeCategoryMasterDataTable);
                    }
                    DataTable l_objSchemeCategoryDataTable = m_objDataSetSchemeCategory.Tables["SchemeCategoryMaster"];
                    // No key is set on the table, so a code repeated in the source becomes
                    // repeated rows.
                    l_objSchemeCategoryDataTable.Rows.Add(new object[] { schemecategorycode, schemecategoryname });

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            // Returns 0 on every path, including when no reader came back.
            return 0;
        }
        internal void GetDataSet(ref System.Data.DataSet l_objSchemeCategoryMasterDataSet)
        {
            // Copy takes both schema and data, so edits to the result leave the stored DataSet
            // unchanged.
            l_objSchemeCategoryMasterDataSet = m_objDataSetSchemeCategory.Copy();
        }
    }
}
