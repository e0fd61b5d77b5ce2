/*
 * Runs queries against the GARNOTECFTCODELINKMASTER table through the shared data layer, and also
 * checks file sizes and builds keys for the same records. Each query method stores its SQL text
 * and reader in instance fields, reads all rows, then closes and disposes the reader. When
 * ExecuteQuery returns null, the method just returns its default result.
 */
using System.Runtime.InteropServices;



namespace TickerPlant_BSE
{
    /// <summary>
    /// Reads index-to-security links and their update times from GARNOTECFTCODELINKMASTER.
    /// </summary>
    public class CGarnoTecFTCodeMasterInfo
    {
        #region ***** PRIVATE VARIABLES: *****
        private string m_strQueryString = "";
        private System.Data.OleDb.OleDbDataReader m_objDataReader;
        private TickerPlant_Common.CDataLayer m_objDataLayer = TickerPlant_Common.CDataLayer.DataLayer;
        #endregion

        /// <summary>
        /// Returns 0 when the reader is null, or when an empty table yields a database NULL.
        /// </summary>
        public int GetMaxLastUpdateTime() 


        {
            int l_nMaxLastUpdateTime = 0;
            m_strQueryString = "select max(nLstUpdTim) as maxtime from GARNOTECFTCODELINKMASTER";

            
             m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
             if (m_objDataReader != null)
            {
	            // An aggregate with no GROUP BY returns a single row, so this loop body runs once.
	            while (m_objDataReader.Read())
		            {
			            if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
				            l_nMaxLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
		             }

		            m_objDataReader.Close();
                    m_objDataReader.Dispose();
            }
             return l_nMaxLastUpdateTime;

        }
        /// <summary>
        /// Appends one node per matching row, holding that row's FT code, to the caller's list
        /// without clearing it first, and returns 0 even when the query gives no reader.
        /// </summary>
        public short GetGarnoTecFTCodeLinkMasterList(int f_nIndexFTCode, ref TickerPlant_Common.CLINKLIST f_objGarnoTecFTCodeLinkMasterList)
        {
            


                m_strQueryString = "select nFTCode from GARNOTECFTCODELINKMASTER where nIndxFTCod =" + f_nIndexFTCode;

               
                 m_objDataReader = (System.Data.OleDb.OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                 if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {

                        CTerminalGarnoTecFTCodeMasterInfo l_objTickerPlantGarnoTecFTCodeMasterInfo = new CTerminalGarnoTecFTCodeMasterInfo();

                        l_objTickerPlantGarnoTecFTCodeMasterInfo.m_objTerminalGarnoTecFTCodeMasterDetail.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));

                        f_objGarnoTecFTCodeLinkMasterList.AddNode(l_objTickerPlantGarnoTecFTCodeMasterInfo);

                    }

                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
                    return 0;
         }

        
        public short CheckFileSizeIntegrity(long f_nFileSize)
        {
            
            // The size passes only when it is a whole multiple of the marshalled record size; with
            // a 24-byte record, 240 bytes returns 0 and 250 returns -1, and a size of 0 also
            // passes.
            if ((f_nFileSize % Marshal.SizeOf(new tagTerminalGarnoTecFTCodeMasterInfo())) == 0)
            {
                return 0;
            }
            return -1;
        }

        public static short CreateKey(int f_nSegmentId, int f_nInstrumentType, int f_nIndexFTCode, ref string f_strIndexKey)
        {
            // Segment and instrument type are ignored: the key is just the index FT code as text,
            // so 305 gives "305".
            f_strIndexKey = f_nIndexFTCode.ToString();
            return 0;
        }
    }
}
