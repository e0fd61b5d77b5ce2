using System;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.IO;
using System.Collections.Generic;
using System.Text;


using TickerPlant_Common;


namespace TickerPlant_NSE
{
	//This the main class that is used to store the NSE EQ Index Master File Information
	public class CNSEIndexMasterInfo
	{
		//Private variables for internal for processing
		private string m_strQueryString = "";
		/// <summary>
		/// One reader field is shared by every query method, so calls on the same instance must not
		/// overlap or one would close another's reader.
		/// </summary>
		private OleDbDataReader m_objDataReader;
		private int m_nMaxTempLastUpdatetime = 0;
		private int m_nMinTempLastUpdatetime = 0;
		/// <summary>
		/// Every method below goes through this data layer; a null reader from it is treated as no
		/// rows, and each method then returns its empty or default result.
		/// </summary>
		private CDataLayer m_objDataLayer = CDataLayer.DataLayer;
        /// <summary>
        /// Records cached here by GetNSEIndexMasterRecord(int,...) are keyed "4|1|&lt;FTCode&gt;"
        /// and are never removed or refreshed.
        /// </summary>
        private Hashtable m_objScripInfoHashtable = new Hashtable();
        /// <summary>
        /// Method to get the Max Last Update Time
        /// </summary>
        /// <param name=""> None </param>
        /// <returns>
        /// int
        /// </returns>
		public int GetMaxLastUpdateTime()
		{
			int nMaxTempLastUpdatetime = 0;
			
			// MAX returns one row, which is DBNull when the table is empty; that value is skipped
			// so the result stays 0.
			m_strQueryString = ("select max(nLstUpdTim) as maxtime from NSEIndexMaster");
			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
			if(m_objDataReader != null)
			{
				while(m_objDataReader.Read())
				{
					
					// Only the last row read is kept, and that is the single aggregate row.
					if (!m_objDataReader.IsDBNull(m_objDataReader.GetOrdinal("maxtime")))
						nMaxTempLastUpdatetime = (int) m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("maxtime"));
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}

			// Stays 0 when the query returns no reader.
			return nMaxTempLastUpdatetime;
		}

        /// <summary>
        /// Method to fill the symbol search list with the NSE Index names, as per the user privileges
        /// </summary>
        /// <param name="f_strFileName"> string -> File Name </param>
        /// <returns>
        /// short
        /// </returns>
		public short InitializeNSEEQIndexMasterFileInfoForSymbolSearch(string f_strFileName)
		{
		
			string strNSESymbol = "";
	    	string strNSEName = "";
            string strCode = "";
            int nFTCode = 0;
            string strIndexName = "";

			// Every index row is read; rows with an empty name are skipped further down, not
			// filtered in SQL.
			m_strQueryString = "select * from NSEIndexMaster ";

			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
			if(m_objDataReader != null)
			{
				while(m_objDataReader.Read())
				{
					
					nFTCode = (int) m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));

                    strIndexName = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim();
					

					// CreateKey always returns 0, so this branch is never taken as the code
					// stands.
					if(-1 == CreateKey(4,1,nFTCode,ref strCode))
					{
						CErrorLog.WriteLog("NSEIndexMasterInfo.cs"," GetNSEIndexMasterRecord()"," CreateKey() Failed.",10);
						return -1;
					}

					// For example, index name NIFTY gives NIFTY.NSE for the name node and
					// NIFTY#.NSE for the symbol node.
					strNSEName = strIndexName + ".NSE";
					strNSESymbol = strIndexName + "#.NSE";
					
					

                    //  this to populate all scrip hashtable for fast response in scrip search using like
					if(CCommonFunctions.m_objSymbolDescrAllEquity!=null && strIndexName!="")
					{
						//Fill Level 1 Data For All the Users
                        if (1 == CCommonFunctions.IsUserPrivilegesAllowed(INDIAN_EXCHANGES.NSE, TPSEGMENT_NSE.EQ))       // NSE EQ 
						{

                            // The value is the key plus "@@" and a number, e.g. "4|1|17@@2" for
                            // the name and "4|1|17@@1000" for the symbol.
                            CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(strNSEName, strCode + "@@" + 2);
                            CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(strNSESymbol, strCode + "@@" + 1000);

						}
						//Fill Level 2 Data For All Allowed Users
                        else if (1 == CCommonFunctions.IsUserPrivilegesAllowed(INDIAN_EXCHANGES.NSE, TPSEGMENT_NSE.EQ_FUT))			//Equity Futures
						{
							CCommonFunctions.m_objSymbolDescrAllEquity.AddOrUpdateNode(strNSEName, strCode + "@@" + 2);
						}
					}
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}

			return 0;
		}
	

        
		/// <summary>
		/// This method is used to provide the key for NSE EQ Index Master Record
		/// </summary>
		/// <param name="f_nSegmentId"> Segment Id </param>
        /// <param name="f_nInstrumentType"> Instrument Type </param>
		/// <param name="f_nFTCode"> Field No 8 or (Foreign Token Code No.) of the NSE EQ Index Master record</param>
		/// <param name="f_strNSEEQIndexIndexKey"> String buffer to contain the key </param>
		/// <returns>
		/// short
		/// </returns>
		public static short CreateKey(	int f_nSegmentId, 
									int f_nInstrumentType, 
									int f_nFTCode, 
									ref string f_strNSEEQIndexIndexKey)
		{
			// Produces segment|instrument|FTCode, e.g. 4, 1 and 17 give "4|1|17".
			f_strNSEEQIndexIndexKey = f_nSegmentId.ToString() + '|' + f_nInstrumentType.ToString() + '|' + f_nFTCode.ToString();

			return 0;
		}
        /// <summary>
        /// Method to give the NSE EQ Scrip Index master record, for the given Field No.8 or Foreign Token No code.
        /// </summary>
        /// <param name="f_nSegmentId"> int -> Segment Id </param>
        /// <param name="f_nInstrumenttype"> int -> Instrumrnt Type </param>
        /// <param name="f_nFTCode"> int -> FTCode </param>
        /// <param name="f_objTickerPlantNSEEQIndexMasterInfo">  reference object to CTickerPlantNSEEQIndexMasterInfo </param>
        /// <returns>
        /// short
        /// </returns>
		public short GetNSEIndexMasterRecord(	int f_nSegmentId,
									int f_nInstrumenttype,
									int f_nFTCode,
									ref CTickerPlantNSEEQIndexMasterInfo f_objTickerPlantNSEEQIndexMasterInfo)
		{
            short nStatus = 0;
            string strCode = "";

            if (-1 == CreateKey(4, 1, f_nFTCode, ref strCode))
            {
                CErrorLog.WriteLog("NSEIndexMasterInfo.cs", " GetNSEIndexMasterRecord()", " CreateKey() Failed.", 10);
                return -1;
            }



            // A cache hit hands back the stored instance itself, so a caller changing it changes
            // the cached copy.
            if (m_objScripInfoHashtable.Contains(strCode))
            {
                nStatus = 1;
                // The ref argument is replaced by the cached object and the caller's own object is
                // dropped.
                f_objTickerPlantNSEEQIndexMasterInfo = (CTickerPlantNSEEQIndexMasterInfo)m_objScripInfoHashtable[strCode];
            }
            else
            {

                // Only the integer token goes into the SQL, so this text takes no quoting.
                m_strQueryString = ("select * from NSEIndexMaster where nFTCode = " + f_nFTCode);

                m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
                if (m_objDataReader != null)
                {
                    while (m_objDataReader.Read())
                    {


                        // The caller's object is filled in place and then cached, so it must be
                        // non-null and must not be reused for another token afterwards.
                        f_objTickerPlantNSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
                        f_objTickerPlantNSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;

                        f_objTickerPlantNSEEQIndexMasterInfo.m_objIndexMasterRecord.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                        f_objTickerPlantNSEEQIndexMasterInfo.m_objIndexMasterRecord.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                        // The name bytes are copied from index 0 onward; a name longer than
                        // m_btIndexName throws, and a shorter one leaves earlier bytes past its
                        // end in place.
                        ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim()).CopyTo(f_objTickerPlantNSEEQIndexMasterInfo.m_objIndexMasterRecord.m_btIndexName, 0);

                        // A token with no row leaves nStatus at 0, so -1 is returned.
                        nStatus = 1;
                        //Add to hash table
                        if (!m_objScripInfoHashtable.Contains(strCode))
                        {
                            m_objScripInfoHashtable.Add(strCode, f_objTickerPlantNSEEQIndexMasterInfo);
                        }

                    }
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                }
            }
			if(nStatus == 1)
				return 0;

			return -1;
		}
        /// <summary>
        /// Method to give the NSE EQ Index Master record, for the given Index Name
        /// </summary>
        /// <param name="f_objTickerPlantPortFolioInfo"> TPPortFolioInfo </param>
        /// <param name="f_objLinkListNSEIndexMaster">  CLINKLIST object to be added with NSE Tickerplant Index Master record </param>
        /// <returns>
        /// short
        /// </returns>
		public short GetNSEIndexMasterInfo(CTickerPlantPortFolioInfo	f_objTickerPlantPortFolioInfo,
												CLINKLIST						f_objLinkListNSEIndexMaster)
		{
            CTickerPlantNSEEQIndexMasterInfo objTickerPlantNSEEQIndexMasterInfo;

			// The symbol has trailing nulls removed and its single quotes handled before it is put
			// inside the quoted LIKE literal.
			string strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_objTickerPlantPortFolioInfo.m_btCodeSymbol);

			
			// A prefix match: the symbol NIFTY matches every index name that starts with NIFTY.
			m_strQueryString = ("select * from NSEIndexMaster where sIndexName like '" + strSymbol + "%'");

			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
			if(m_objDataReader != null)
			{
				while(m_objDataReader.Read())
				{
                    // Each row gets a new object, so every node added to the list is independent.
                    objTickerPlantNSEEQIndexMasterInfo = new CTickerPlantNSEEQIndexMasterInfo();

					objTickerPlantNSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
                    objTickerPlantNSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;

                    objTickerPlantNSEEQIndexMasterInfo.m_objIndexMasterRecord.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    objTickerPlantNSEEQIndexMasterInfo.m_objIndexMasterRecord.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                    ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim()).CopyTo(objTickerPlantNSEEQIndexMasterInfo.m_objIndexMasterRecord.m_btIndexName, 0);

                    f_objLinkListNSEIndexMaster.AddNode(objTickerPlantNSEEQIndexMasterInfo);
				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}

			// Returns 0 even when nothing matched; callers check the list count instead.
			return 0;
		}

        /// <summary>
        /// Method to give the complete NSE EQ Index Data Set. Fill this particular data in ListView on Client side. 
        /// </summary>
        /// <param name="f_DataSetNSEIndexMaster">  ref DataSet  </param>
        /// <returns>
        /// short
        /// </returns>
        public short GetNSEEQIndexDataSet(ref DataSet f_DataSetNSEIndexMaster)
        {
            // Table for NSE EQ
            DataTable objDataTableNSE = new DataTable("NSEIndexMaster");
            // No column types are given, so both columns hold strings and the FTCode is stored as
            // text.
            DataColumn objDataColumn_NSE_1 = new DataColumn("FTCode");
            DataColumn objDataColumn_NSE_2 = new DataColumn("IndexName");
            

            objDataTableNSE.Columns.Add(objDataColumn_NSE_1);
            objDataTableNSE.Columns.Add(objDataColumn_NSE_2);
           

            int nFTCode = 0;
            string strIndexName = "";


            m_strQueryString = "select * from NSEIndexMaster ";

            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {

                    nFTCode = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    
                    strIndexName = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim();

                    DataRow objDataRow = null;

                    objDataRow = objDataTableNSE.NewRow();
                    objDataRow[objDataColumn_NSE_1] = nFTCode;
                    objDataRow[objDataColumn_NSE_2] = strIndexName;
                    
                    objDataTableNSE.Rows.Add(objDataRow);
                    
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            
            //Add to the Data Set Object
            f_DataSetNSEIndexMaster.Tables.Add(objDataTableNSE);  


            return 0;
        }

        /// <summary>
        /// Method to give the NSE Indices Name
        /// </summary>
        /// <param name="f_ArrayListNSEIndexMaster">  ArrayList to be filled with the Index Names  </param>
        /// <returns>
        /// short
        /// </returns>
        public short GetNSEEQIndexNames(ArrayList f_ArrayListNSEIndexMaster)
        {
            string strIndexName = "";

            // DISTINCT drops repeated names, so the list is not aligned with the FTCodes.
            m_strQueryString = "select distinct(sIndexName) as IndexName from NSEIndexMaster ";


            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    strIndexName = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("IndexName")).ToString().Trim(); // "IndexName"

                    f_ArrayListNSEIndexMaster.Add(strIndexName);
                     

                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }


            return 0;
        }

        /// <summary>
        /// Fills a map from key "4|1|&lt;FTCode&gt;" to index name. Names in the table already
        /// present stay as they are, and entries are only added, never removed.
        /// </summary>
        public short GetNSEEQIndexNames(ref Hashtable f_objHashTableNSEIndexNames)
        {
            string strCode = "";
            int nFTCode = 0;
            string strIndexName = "";

            m_strQueryString = "select * from NSEIndexMaster ";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                while (m_objDataReader.Read())
                {
                    nFTCode = (int)m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
                    strIndexName = m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim();
                    
                    if (-1 == CreateKey(4, 1, nFTCode, ref strCode))
                    {
                        CErrorLog.WriteLog("NSEIndexMasterInfo.cs", " GetNSEIndexMasterRecord()", " CreateKey() Failed.", 10);
                        return -1;
                    }

                    
                    // Checking first keeps Add from throwing on a repeated token; empty names are
                    // left out.
                    if ((!f_objHashTableNSEIndexNames.ContainsKey(strCode)) && (strIndexName != ""))
                    {
                        f_objHashTableNSEIndexNames.Add(strCode, strIndexName);
                    }
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }

            return 0;
        }

        /// <summary>
        ///  Method to give the NSE EQ Scrip Index master record, for the given Index Name
        /// </summary>
        /// <param name="f_strSymbol"> string -> Index Name E.g. NIFTY </param>
        /// <param name="f_objTickerPlantNSEEQIndexMasterInfo"> TickerPlantNSEEQIndexMasterInfo </param>
        /// <returns>
        /// short
        /// </returns>
		public short GetNSEIndexMasterRecord(	string	f_strSymbol,
									ref CTickerPlantNSEEQIndexMasterInfo	f_objTickerPlantNSEEQIndexMasterInfo)
		{
			string strSymbol = CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(f_strSymbol);

			
			// A LIKE with no wildcard, so this is an exact match unless the symbol itself holds %
			// or _.
			m_strQueryString = ("select * from NSEIndexMaster where sIndexName like '" + strSymbol + "'");

			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
			if(m_objDataReader != null)
			{
				// When several rows match, the last one read wins. When none match, the object is
				// left unchanged and 0 is still returned.
				while(m_objDataReader.Read())
				{
					
					

					f_objTickerPlantNSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 4;
					f_objTickerPlantNSEEQIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;

					f_objTickerPlantNSEEQIndexMasterInfo.m_objIndexMasterRecord.m_nFTCode = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nFTCode"));
					f_objTickerPlantNSEEQIndexMasterInfo.m_objIndexMasterRecord.m_nLastUpdateTime = m_objDataReader.GetInt32(m_objDataReader.GetOrdinal("nLstUpdTim"));
                    ASCIIEncoding.ASCII.GetBytes(m_objDataReader.GetValue(m_objDataReader.GetOrdinal("sIndexName")).ToString().Trim()).CopyTo(f_objTickerPlantNSEEQIndexMasterInfo.m_objIndexMasterRecord.m_btIndexName, 0);


				}
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}

			return 0;
		}

        /// <summary>
        /// This method is used to check Index Master File size integrity against the single record size. 
        /// </summary>
        /// <param name="f_nFileSize"> File Size </param>
        /// <returns>
        /// short
        /// </returns>
		public short CheckFileSizeIntegrity(long f_nFileSize)
		{
			// A valid file is a whole number of fixed-size records, e.g. 10 records of size N
			// gives 10N. Zero passes as well.
			if (0 == f_nFileSize % Marshal.SizeOf(typeof(tagInfoFeedNSEEQIndexMasterInfo)))
			{
				//Size Integrity Check Passed
				return 0;
			}

			return -1;
		}
	}
}
