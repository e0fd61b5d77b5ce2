/*
 * Reads the NSEIndexFTCodeLinkMaster table through the shared CDataLayer. One method returns the
 * largest nLstUpdTim in the table. The other turns every row for one index code into a
 * CTerminalNSEIndexFTCodeMasterInfo and appends it to a caller's CLINKLIST. Both run their query,
 * walk the returned IDataReader and close it before returning, and both reuse the same query and
 * reader fields.
 */
using System;
using System.Data;
using System.IO; // for StreamReader and Writer
using System.Runtime.InteropServices; // for Marshal

using TickerPlant_Common;

namespace TickerPlant_NSE
{
	public class CNSEIndexFTCodeMasterInfo 
	{

		private string m_strQueryString = "";

		private CDataLayer m_objDataLayer = CDataLayer.DataLayer;
		
		/// <summary>
		/// Holds only the reader of the call in progress; each method overwrites it and closes it
		/// before returning, so nothing carries over between calls.
		/// </summary>
		private IDataReader m_objDataReader = null;

	
		/// <summary>
		/// Returns 0 when the data layer hands back no reader, as well as when the table is empty;
		/// the read loop sees at most the single aggregate row.
		/// </summary>
		public int GetMaxLastUpdateTime()
		{
			int nMaxTime = 0 ;

			// execute query
			m_strQueryString = "select max(nLstUpdTim) as maxtime from NSEIndexFTCodeLinkMaster";
			m_objDataReader = (IDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);  

			if( null != m_objDataReader )
			{
				while (m_objDataReader.Read()) 
				{
					// max() over an empty table gives a NULL row, which leaves nMaxTime at 0.
					if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
						nMaxTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
				}

				// kill the reader
				m_objDataReader.Close();
				m_objDataReader.Dispose();

			} // end of if
			return nMaxTime;
		}


		/// <summary>
		/// Appends to the list without clearing it, so a second call with the same code adds the
		/// same rows again. Returns 0 whether or not any row matched and whether or not a reader
		/// came back.
		/// </summary>
		public short GetNSEIndexFTCodeLinkMasterList( Int32 f_nIndexFTCode ,ref CLINKLIST f_objNSEIndexFTCodeLinkMasterList )
		{
			m_strQueryString = "select * from NSEIndexFTCodeLinkMaster where nIndxFTCod = " + f_nIndexFTCode;

			m_objDataReader = (IDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);  

			if( null != m_objDataReader )
			{
				while (m_objDataReader.Read()) 
				{
					CTerminalNSEIndexFTCodeMasterInfo objTicPlaNSEIndFTCode = new CTerminalNSEIndexFTCodeMasterInfo();

					objTicPlaNSEIndFTCode.m_objTerminalNSEIndexFTCodeMasterDetail.m_nIndexFTCode = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nIndxFTCod"));
					objTicPlaNSEIndFTCode.m_objTerminalNSEIndexFTCodeMasterDetail.m_nFTCode = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					objTicPlaNSEIndFTCode.m_objTerminalNSEIndexFTCodeMasterDetail.m_nUpdateFlag = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nUpdFlag"));
					objTicPlaNSEIndFTCode.m_objTerminalNSEIndexFTCodeMasterDetail.m_nCreationTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nCreatTime"));
					objTicPlaNSEIndFTCode.m_objTerminalNSEIndexFTCodeMasterDetail.m_nLastUpdateTime = (Int32)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));

					f_objNSEIndexFTCodeLinkMasterList.AddNode( objTicPlaNSEIndFTCode );
				} // end of while

				// kill the reader
				m_objDataReader.Close();
				m_objDataReader.Dispose();

			} // end of if


			return 0;

		}

	}


}
