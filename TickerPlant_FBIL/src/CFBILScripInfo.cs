/*
 * Wraps one benchmark index scrip helper and refreshes the FBILBenchmarkIndexScripMaster table
 * from an incremental binary file. Most public methods forward to the helper built in the
 * constructor and turn a -1 from it into -1 and any other result into 0.
 * UpdateScripMasterIncrementalFileInfo reads fixed-size marshalled records. For each record it
 * replaces the row with the same FT code and symbol, and it tracks the smallest and largest
 * LastUpdateTime seen, which the two temp getters then report. Every query goes through the shared
 * data layer and reuses the one reader field.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using System.IO;
using System.Runtime.InteropServices;
using System.Data;
namespace TickerPlant_FBIL
{
    public class CFBILScripInfo
    {
        /// <summary>
        /// Single helper created in the constructor; each lookup wrapper below forwards to it, so
        /// they all share its state.
        /// </summary>
        CFBILBenchmarkIndexScripInfo m_objFBILBenchmarkIndexScripInfo;
        /// <summary>
        /// Reused for every query in this class; each use closes and disposes it before the next
        /// query assigns it again.
        /// </summary>
        private OleDbDataReader m_objDataReader;
		private string m_strQueryString = "";
		/// <summary>
		/// Largest and smallest LastUpdateTime from the latest incremental file load. Both are
		/// reset to 0 at the start of each load, and both stay 0 if no load has run or the file was
		/// empty.
		/// </summary>
		private int m_nMaxFBILTempLastUpdatetime;
		private int m_nMinFBILTempLastUpdatetime;
		/// <summary>
		/// Shared data layer taken from the static DataLayer property. ExecuteQuery results are
		/// cast to OleDbDataReader, for delete and insert statements as well as selects.
		/// </summary>
		private TickerPlant_Common.CDataLayer m_objDataLayer = TickerPlant_Common.CDataLayer.DataLayer;

		public CFBILScripInfo()
        {
            m_objFBILBenchmarkIndexScripInfo = new CFBILBenchmarkIndexScripInfo();
        }

        /// <summary>
        /// Returns -1 only when the helper returns -1; any other helper result is reported as 0.
        /// The wrappers that follow use the same mapping.
        /// </summary>
        public short GetFBILBenchmarkIndexScripInfo(int f_nFTCode, byte[] f_btSymbol, ref CTickerPlantFBILScripInfo f_objTickerPlantFBILScripInfo)
        {
            if (-1 == m_objFBILBenchmarkIndexScripInfo.GetFBILBenchmarkIndexScripInfo(f_nFTCode, f_btSymbol, ref f_objTickerPlantFBILScripInfo)) { return -1; }
            return 0;
        }

        public short GetFBILBenchmarkIndexSymbol(ref ArrayList f_strArrayList)
        {
            if (-1 == m_objFBILBenchmarkIndexScripInfo.GetFBILBenchmarkIndexSymbol(ref f_strArrayList)) { return -1; }
            else { return 0; }
        }

        public short GetFBILBenchmarkIndexSymbol(string f_strIndexName, ref ArrayList f_strArrayList)
        {
            if (-1 == m_objFBILBenchmarkIndexScripInfo.GetFBILBenchmarkIndexSymbol(f_strIndexName, ref f_strArrayList)) {
                return -1;
            }
            else { return 0; }
        }

        public short GetFBILBenchmarkIndexName(ref ArrayList f_strArrayList)
        {
            if (-1 == m_objFBILBenchmarkIndexScripInfo.GetFBILBenchmarkIndexName(ref f_strArrayList)) { return -1; }
            else { return 0; }
        }

        public short GetFBILBenchmarkBondSearch(string f_strFilters, ref DataTable f_objTable)
        {
            if (-1 == m_objFBILBenchmarkIndexScripInfo.GetFBILBenchmarkBondSearch(f_strFilters, ref f_objTable)) { return -1; }
            else { return 0; } 
        }

        public short GetFBILBenchMarkIndexNameFTCode(string f_strIndexName, ref int f_nFTCode)
        {
            if (-1 == m_objFBILBenchmarkIndexScripInfo.GetFBILBenchMarkIndexNameFTCode(f_strIndexName, ref f_nFTCode)) { return -1; }
            else { return 0; }
        }

        public short GetFBILBenchmarkIndexGetQuoteScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, ref TickerPlant_Common.CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            if (-1 == m_objFBILBenchmarkIndexScripInfo.GetFBILBenchmarkIndexGetQuoteScripInfo(f_nFTCode, f_btExchangeSymbol, ref f_objGetQuoteScripDataInfo)) { return -1; }
            else { return 0; }
        }

        public short GetFBILBenchmarkIndexScripInfo(TickerPlant_Common.CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref TickerPlant_Common.CLINKLIST f_objLinkListFBILBenchmarkIndexScripMaster)
        {
            if (-1 == m_objFBILBenchmarkIndexScripInfo.GetFBILBenchmarkIndexScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListFBILBenchmarkIndexScripMaster)) { return -1; }
            else { return 0; }
        }

        /// <summary>
        /// Unlike the other wrappers, this one also writes a failure to the error log before
        /// returning -1.
        /// </summary>
        public short GetFBILBenchmarkIndexForQuickWatch(string f_strInstrumentType, string f_strSymbol, ref CTickerPlantFBILScripInfo f_objTickerPlantFBILScripInfo)
        {
            if (-1 == m_objFBILBenchmarkIndexScripInfo.GetFBILBenchmarkIndexForQuickWatch(f_strInstrumentType, f_strSymbol, ref f_objTickerPlantFBILScripInfo)) {
                TickerPlant_Common.CErrorLog.WriteLog("FBILScripInfo.cs", "GetFBILBenchmarkIndexForQuickWatch()", "GetFBILBenchmarkIndexForQuickWatch() Failed.", 55);
                return -1; 
            }
            else { return 0; }
        }

        /// <summary>
        /// Passes only when the length is an exact multiple of one marshalled record. For a record
        /// size S, a length of 3*S returns 0 and 3*S+1 returns -1; a length of 0 also returns 0.
        /// </summary>
        public short CheckFileSizeIntegrity(long f_nFileSize)
		{
			if ((f_nFileSize % Marshal.SizeOf(typeof(tagInfoFeedFBILScripInfo))) == 0) { return 0;	}
			else { return (-1); }
		}

        /// <summary>
        /// Value comes from the helper, unlike the two temp getters below, which report values set
        /// by the incremental file load.
        /// </summary>
        public int GetFBILBenchmarkIndexMaxLastUpdateTime()
        {
            return m_objFBILBenchmarkIndexScripInfo.GetMaxLastUpdateTime();
        }

        public int GetFBILBenchmarkIndexTempMaxLastUpdateTime()
		{
			return m_nMaxFBILTempLastUpdatetime;
		}

		public int GetFBILBenchmarkIndexTempMinLastUpdateTime()
		{
			return m_nMinFBILTempLastUpdatetime;
		}

        /// <summary>
        /// Passes the helper's result through unchanged, without the -1/0 mapping the other
        /// wrappers apply.
        /// </summary>
        public short GetFBILBenchmarkIndexTempScripInfo(TickerPlant_Common.CLINKLIST f_objLinkListFBILBenchmarkIndexScripMaster)
        {
            return m_objFBILBenchmarkIndexScripInfo.GetFBILBenchmarkIndexScripInfo(f_objLinkListFBILBenchmarkIndexScripMaster);
        }

        public short GetFBILBenchmarkSymbolFromDesc(string f_strSymbolShortDesc, ref string f_strSymbol)
		{
            if (-1 == m_objFBILBenchmarkIndexScripInfo.GetFBILBenchmarkSymbolFromDesc(f_strSymbolShortDesc, ref f_strSymbol)) {
				return -1;
			}
			else { return 0; }
		}

		public short GetFBILBenchmarkSymbols(ref Hashtable f_objHashTableSymbols)
		{
            if (-1 == m_objFBILBenchmarkIndexScripInfo.GetFBILBenchmarkSymbols(ref f_objHashTableSymbols)) { return -1; }
			else { return 0; }
		}

		public short GetChartTitle(string f_strSymbol, ref string f_strSymbolInfo)
		{
            if (-1 == m_objFBILBenchmarkIndexScripInfo.GetChartTitle(f_strSymbol, ref f_strSymbolInfo)) { return -1; }
			else { return 0; }
		}

		public short GetFBILSpreadChartTitle(string f_strSymbol, ref string f_strSymbolInfo)
		{
            if (-1 == m_objFBILBenchmarkIndexScripInfo.GetFBILSpreadChartTitle(f_strSymbol, ref f_strSymbolInfo)) { return -1; }
			else { return 0; }
		}

		public short GetFBILBenchmarkFTCodeAndSymbol(string f_strISIN, int f_nRequetType, ref int f_nFTCode, ref string f_strSymbol)
		{
            if (-1 == m_objFBILBenchmarkIndexScripInfo.GetFBILBenchmarkFTCodeAndSymbol(f_strISIN, f_nRequetType, ref f_nFTCode, ref f_strSymbol)) {
				return -1;
			}
			else { return 0; }
		}

		public short GetFBILBenchmarkIndexAndSymbol(string f_strISIN, ref System.Collections.ArrayList f_objArrTickerPlantPortFolioInfo)
		{
            if (-1 == m_objFBILBenchmarkIndexScripInfo.GetFBILBenchmarkIndexAndSymbol(f_strISIN, ref f_objArrTickerPlantPortFolioInfo)) { return -1; }
			else { return 0; }
		}

		public short GetFBILBenchmarkISINForSymbol(string f_strSymbol, ref string f_strISIN)
		{
            if (-1 == m_objFBILBenchmarkIndexScripInfo.GetFBILBenchmarkISINForSymbol(f_strSymbol, ref f_strISIN)) { return -1; }
			else { return 0; }
		}

		public short GetFBILBenchmarkISINForSymbolData(string f_strSymbol, ref string f_strISIN)
		{
            if (-1 == m_objFBILBenchmarkIndexScripInfo.GetFBILBenchmarkISINForSymbolData(f_strSymbol, ref f_strISIN)) { return -1; }
			else { return 0; }
		}


		public short GetFBILBenchmarkISIN(ref System.Collections.ArrayList f_objArrFimmdaISINNo)
		{
            if (-1 == m_objFBILBenchmarkIndexScripInfo.GetFBILBenchmarkISIN(ref f_objArrFimmdaISINNo)) { return -1; }
            else { return 0; }
			

			
		}
		/// <summary>
		/// Loads the named file from the MarketViewTerminalMasters folder and rewrites one table
		/// row per record, recomputing the temp min/max update times as it goes. Returns 0 whenever
		/// it finishes; an empty file changes no rows and leaves both times at 0.
		/// </summary>
		public short UpdateScripMasterIncrementalFileInfo(string f_strFileName)
		{
			m_nMaxFBILTempLastUpdatetime = 0;
			m_nMinFBILTempLastUpdatetime = 0;
			
			bool l_bRecordExist = false;
			FileStream l_objFileStream;
			m_strQueryString = "";
			tagInfoFeedFBILScripInfo l_objInfoFeedFBILScripInfo;
			object l_Object;
			string l_strFile = "MarketViewTerminalMasters";
			
			// The folder name is relative, so it resolves against the process's current directory
			// and is created there if absent.
			if (l_strFile != null && !Directory.Exists(l_strFile))
				Directory.CreateDirectory(l_strFile);
			if (!l_strFile.EndsWith(@"\"))
				l_strFile = l_strFile + @"\";
			l_strFile = l_strFile + f_strFileName;
			// Creating an empty file lets the read-only open below succeed on a first run; the
			// loop then reads nothing.
			if (!File.Exists(l_strFile))
			{
				l_objFileStream = new FileStream(l_strFile, FileMode.CreateNew);
				l_objFileStream.Close();
			}

			l_objFileStream = new FileStream(l_strFile, FileMode.Open, FileAccess.Read);
			// Buffer holds exactly one marshalled record, so each Read takes the next record in
			// file order.
			byte[] l_byteArray = new byte[Marshal.SizeOf(typeof(tagInfoFeedFBILScripInfo))];
			
			// Stops when Read returns 0 at end of file.
			while (l_objFileStream.Read(l_byteArray, 0, l_byteArray.Length) > 0)
			{
				l_bRecordExist = false;
				l_objInfoFeedFBILScripInfo = new tagInfoFeedFBILScripInfo();
				// The record bytes are copied to unmanaged memory and marshalled back as the
				// struct. DestroyStructure releases what the struct's fields allocated, and the
				// block itself is freed at the end of the iteration.
				IntPtr l_ptrScripDetails = Marshal.AllocCoTaskMem(Marshal.SizeOf(l_objInfoFeedFBILScripInfo));
				Marshal.Copy(l_byteArray, 0, l_ptrScripDetails, Marshal.SizeOf(l_objInfoFeedFBILScripInfo));
				l_Object = Marshal.PtrToStructure(l_ptrScripDetails, l_objInfoFeedFBILScripInfo.GetType());
				l_objInfoFeedFBILScripInfo = (tagInfoFeedFBILScripInfo)l_Object;
				Marshal.DestroyStructure(l_ptrScripDetails, l_objInfoFeedFBILScripInfo.GetType());
				// The first record seeds the minimum. For update times 500, 300, 700 the minimum
				// goes 500 then 300, and the maximum goes 500 then 700.
				if( m_nMinFBILTempLastUpdatetime == 0 )
				{
					m_nMinFBILTempLastUpdatetime = l_objInfoFeedFBILScripInfo.ScripDetail.LastUpdateTime;
				}
				if (l_objInfoFeedFBILScripInfo.ScripDetail.LastUpdateTime > m_nMaxFBILTempLastUpdatetime)
				{
					m_nMaxFBILTempLastUpdatetime = l_objInfoFeedFBILScripInfo.ScripDetail.LastUpdateTime;
				}
				if( l_objInfoFeedFBILScripInfo.ScripDetail.LastUpdateTime < m_nMinFBILTempLastUpdatetime)
				{
					m_nMinFBILTempLastUpdatetime = l_objInfoFeedFBILScripInfo.ScripDetail.LastUpdateTime;
				}
				
				// Rows are matched on FT code plus symbol, with trailing nulls removed and single
				// quotes handled by the common helper; the delete below uses the same key.
				m_strQueryString = "select * from FBILBenchmarkIndexScripMaster where nFTCode = " +	l_objInfoFeedFBILScripInfo.ScripDetail.FTCode +" and sSymbol = '" +  TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objInfoFeedFBILScripInfo.ScripDetail.Symbol) + "'";
				m_objDataReader= (OleDbDataReader) m_objDataLayer.ExecuteQuery(m_strQueryString);
				if(m_objDataReader != null)
				{
					// Any returned row marks the record as existing; the reader is drained before
					// it is closed.
					while(m_objDataReader.Read())
						l_bRecordExist = true;

					m_objDataReader.Close();
					m_objDataReader.Dispose();
					// Deleting and then inserting replaces an existing row instead of updating it,
					// so every value is rewritten from the file record.
					if(l_bRecordExist)
					{
						m_strQueryString = "delete from FBILBenchmarkIndexScripMaster where nFTCode = " +
							l_objInfoFeedFBILScripInfo.ScripDetail.FTCode +" and sSymbol = '" +  TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objInfoFeedFBILScripInfo.ScripDetail.Symbol) + "'";
						m_objDataReader= (OleDbDataReader) m_objDataLayer.ExecuteQuery(m_strQueryString);
						if(m_objDataReader != null)
						{
							m_objDataReader.Close();
							m_objDataReader.Dispose();
						}
					}
					// The insert has no column list, so its values must follow the table's column
					// order. They are: the literal 67 (the same value the touchline returns as its
					// segment id), zeros, the benchmark index instrument type, the message
					// timestamp and a single-space string, then the scrip detail fields. This runs
					// only when the existence check returned a reader.
					m_strQueryString = "insert into FBILBenchmarkIndexScripMaster values(" +
                                        67 + "," +
                                        0 + "," +
                                        (int)CFBILConstants.InfoFeedFBILInstrumentTypes.INFOFEED_FBIL_BENCHMARK_INDEX_INST + "," +
                                        0 + "," +
                                        l_objInfoFeedFBILScripInfo.InfoFeedMsgHeader.MsgTimeStamp + "," +
                                        "' '" + "," +
                                        0 + "," +
                                        l_objInfoFeedFBILScripInfo.ScripDetail.FTCode + ",'" +
                                        TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objInfoFeedFBILScripInfo.ScripDetail.Source) + "','" +
                                        TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objInfoFeedFBILScripInfo.ScripDetail.Symbol) + "','" +
                                        TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objInfoFeedFBILScripInfo.ScripDetail.SymbolDescription) + "','" +
                                        TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objInfoFeedFBILScripInfo.ScripDetail.SymbolShortDescription) + "','" +
                                        TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objInfoFeedFBILScripInfo.ScripDetail.IndexName) + "','" +
                                        TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objInfoFeedFBILScripInfo.ScripDetail.IndexIdentifier) + "','" +
                                        TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objInfoFeedFBILScripInfo.ScripDetail.Tenor) + "','" +
                                        TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objInfoFeedFBILScripInfo.ScripDetail.Frequency) + "','" +
                                        TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(l_objInfoFeedFBILScripInfo.ScripDetail.ISIN) + "'," +
                                        l_objInfoFeedFBILScripInfo.ScripDetail.MaturityDate + "," +
                                        l_objInfoFeedFBILScripInfo.ScripDetail.CouponRate + "," +
                                        l_objInfoFeedFBILScripInfo.ScripDetail.PriceMultiplier + "," +
                                        l_objInfoFeedFBILScripInfo.ScripDetail.LastUpdateTime + ")";

						// Any reader returned for the insert is closed at once, since no rows are
						// read from it.
						m_objDataReader= (OleDbDataReader) m_objDataLayer.ExecuteQuery(m_strQueryString);
						if(m_objDataReader != null)
						{
							m_objDataReader.Close();
							m_objDataReader.Dispose();
						}
				}
				// Frees this record's unmanaged block whether or not the database steps ran.
				Marshal.FreeCoTaskMem(l_ptrScripDetails);
			}

			l_objFileStream.Close();
			return 0;
		}

        /// <summary>
        /// Splits a pipe-separated key and checks only its fourth field as the symbol; for
        /// "a|b|c|XYZ" it looks up sSymbol 'XYZ'. A key with fewer than four fields throws
        /// IndexOutOfRangeException. Returns 0 if any row matches, and -1 if none does or the query
        /// gives no reader.
        /// </summary>
        public short IsBondSensitivityKeyExist(string f_strBondSensitivityKey)
        {
            string[] aKey = f_strBondSensitivityKey.Split('|');
            string aSymbol = aKey[3];
            string aUpdatedSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullCharAndHandleSingleQoute(aSymbol);
            m_strQueryString = "select * from FBILBenchmarkIndexScripMaster where sSymbol = '" + aUpdatedSymbol + "'";
            m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery(m_strQueryString);
            if (m_objDataReader != null)
            {
                // The loop body runs at most once, because the first row closes the reader and
                // returns 0.
                while (m_objDataReader.Read())
                {
                    m_objDataReader.Close();
                    m_objDataReader.Dispose();
                    return 0;
                }
                m_objDataReader.Close();
                m_objDataReader.Dispose();
            }
            return -1;
        }
    }
}
