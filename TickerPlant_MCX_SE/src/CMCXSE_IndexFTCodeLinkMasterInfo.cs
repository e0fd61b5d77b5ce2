/*
 * Reads the MCXSXIndexFTCodeLinkMaster table through the object held by CDataLayer.DataLayer. It
 * builds SQL text, runs it and walks the returned OleDbDataReader. One method reduces the table to
 * its largest nLstUpdTim. The other turns each row matching an nIndxFTCod into a
 * CTerminalMCXSEIndexFTCodeMasterInfo node in a caller's CLINKLIST.
 */
using System;
using TickerPlant_Common;
using System.Data.OleDb;
using System.Data;

namespace TickerPlant_MCX_SE
{
    #region Terminal Communication
    #region Request
    public class CMCXSE_IndexFTCodeLinkMasterInfo
    {
        /// <summary>
        /// Both methods overwrite the query text and the reader fields on each call, so calls on
        /// one instance must not overlap.
        /// </summary>
        string m_strQueryString = "";
        CDataLayer m_objDataLayer = CDataLayer.DataLayer;
        OleDbDataReader m_objDataReader;


        /// <summary>
        /// Returns 0 when the reader is null. An empty table also gives 0, because MAX then yields
        /// one row whose maxtime is NULL, which the IsDBNull check skips.
        /// </summary>
        public int GetMaxLastUpdateTime()
        {
            int nMaxLastUpdateTime = 0;

            m_strQueryString = "select max(nLstUpdTim) as maxtime from MCXSXIndexFTCodeLinkMaster";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
                    {
                        nMaxLastUpdateTime = (m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime")));
                    }
                }

                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return nMaxLastUpdateTime;
        }

        /// <summary>
        /// Appends to the list without clearing it first, and returns 0 whether it found rows,
        /// none, or got a null reader.
        /// </summary>
        public Int16 GetMCXSEIndexFTCodeLinkMasterList(Int32 f_nIndexFTCode, ref CLINKLIST f_objMCXSEIndexFTCodeLinkMasterList)
        {
            m_strQueryString = "select * from MCXSXIndexFTCodeLinkMaster where nIndxFTCod = " + f_nIndexFTCode;

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);

            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    CTerminalMCXSEIndexFTCodeMasterInfo objMCXSEIndexFTCodeMasterInfo = new CTerminalMCXSEIndexFTCodeMasterInfo();

                    // These reads have no IsDBNull guard, so each of the five columns must hold a
                    // non-null integer in every matching row.
                    objMCXSEIndexFTCodeMasterInfo.m_nIndexFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIndxFTCod"));
                    objMCXSEIndexFTCodeMasterInfo.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    objMCXSEIndexFTCodeMasterInfo.m_nUpdateFlag = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdFlag"));
                    objMCXSEIndexFTCodeMasterInfo.m_nCreationTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTime"));
                    objMCXSEIndexFTCodeMasterInfo.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));

                    f_objMCXSEIndexFTCodeLinkMasterList.AddNode(objMCXSEIndexFTCodeMasterInfo);
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();

            }

            return 0;
        }
    }   
    #endregion

    #endregion
}
