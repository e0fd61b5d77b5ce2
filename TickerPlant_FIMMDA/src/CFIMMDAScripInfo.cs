/*
 * Serves FIMMDA benchmark scrip data by forwarding lookups to one CFIMMDABenchmarkIndexScripInfo
 * created with the instance, and fills the FIMMDABenchmarkIndexScripMaster table from a scrip
 * master file through the shared data layer. A load reads the file one marshalled
 * tagInfoFeedFIMMDAScripInfo at a time and replaces each row keyed by FT code and symbol, keeping
 * the lowest and highest LastUpdateTime it saw in two fields. Those fields are reset at the start
 * of every load, so the temp getters reflect only the latest load and read 0 before any load.
 * Database results pass through a single reader field that is closed after each query.
 */
using System;
using System.Collections;
using System.Data.OleDb;
using System.IO;
using System.Runtime.InteropServices;
using System.Data;
namespace TickerPlant_FIMMDA
{
    /// <summary>
    /// Facade over CFIMMDABenchmarkIndexScripInfo: each lookup forwards the call and maps a -1 result
    /// to -1, anything else to 0. It also loads the scrip master file into
    /// FIMMDABenchmarkIndexScripMaster and tracks the update-time range of the last load.
    /// </summary>
    public class CFIMMDAScripInfo
    {
        /// <summary>
        /// Created in the constructor and never replaced, so every wrapper on one instance queries
        /// the same inner object.
        /// </summary>
        CFIMMDABenchmarkIndexScripInfo m_objFIMMDABenchmarkIndexScripInfo;
        /// <summary>
        /// Holds the reader of the most recent query; each method closes and disposes it before the
        /// field is reused for the next query.
        /// </summary>
        private OleDbDataReader m_objDataReader;
		private int m_nMaxFIMMDATempLastUpdatetime;
		private int m_nMinFIMMDATempLastUpdatetime;
		/// <summary>
		/// Taken from CDataLayer.DataLayer when the object is built; every query here runs through
		/// it, with ? placeholders bound by position.
		/// </summary>
		private TickerPlant_Common.CDataLayer m_objDataLayer = TickerPlant_Common.CDataLayer.DataLayer;

		public CFIMMDAScripInfo()
        {
            m_objFIMMDABenchmarkIndexScripInfo = new CFIMMDABenchmarkIndexScripInfo();
        }

        /// <summary>
        /// Returns -1 only when the inner lookup returns -1; any other inner result, including
        /// other negative codes, becomes 0.
        /// </summary>
        public short GetFIMMDABenchmarkIndexScripInfo(int f_nFTCode, byte[] f_btSymbol, ref CTickerPlantFIMMDAScripInfo f_objTickerPlantFIMMDAScripInfo)
        {
            // The ref object is passed straight through, so the inner lookup can fill it or
            // replace it.
            if (-1 == m_objFIMMDABenchmarkIndexScripInfo.GetFIMMDABenchmarkIndexScripInfo(f_nFTCode, f_btSymbol, ref f_objTickerPlantFIMMDAScripInfo)) { return -1; }
            return 0;
        }

        /// <summary>
        /// Results come back only through the ref list; the return value carries success alone.
        /// </summary>
        public short GetFIMMDABenchmarkIndexSymbol(ref ArrayList f_strArrayList)
        {
            if (-1 == m_objFIMMDABenchmarkIndexScripInfo.GetFIMMDABenchmarkIndexSymbol(ref f_strArrayList)) { return -1; }
            else { return 0; }
        }

        public short GetFIMMDABenchmarkBondSymbol(ref ArrayList f_strArrayList)
        {
            if (-1 == m_objFIMMDABenchmarkIndexScripInfo.GetFIMMDABenchmarkBondSymbol(ref f_strArrayList)) { return -1; }
            else { return 0; }
        }

        /// <summary>
        /// Overload that also passes an index name to the inner lookup; results again come only
        /// through the ref list.
        /// </summary>
        public short GetFIMMDABenchmarkIndexSymbol(string f_strIndexName, ref ArrayList f_strArrayList)
        {
            if (-1 == m_objFIMMDABenchmarkIndexScripInfo.GetFIMMDABenchmarkIndexSymbol(f_strIndexName, ref f_strArrayList)) {
                return -1;
            }
            else { return 0; }
        }

        public short GetFIMMDABenchmarkIndexName(ref ArrayList f_strArrayList)
        {
            if (-1 == m_objFIMMDABenchmarkIndexScripInfo.GetFIMMDABenchmarkIndexName(ref f_strArrayList)) { return -1; }
            else { return 0; }
        }

        /// <summary>
        /// The filter text is passed on unchanged, and the resulting table arrives through the ref
        /// parameter.
        /// </summary>
        public short GetFIMMDABenchmarkBondSearch(string f_strFilters, ref DataTable f_objTable)
        {
            if (-1 == m_objFIMMDABenchmarkIndexScripInfo.GetFIMMDABenchmarkBondSearch(f_strFilters, ref f_objTable)) { return -1; }
            else { return 0; } 
        }

        public short GetFIMMDABenchMarkIndexNameFTCode(string f_strIndexName, ref int f_nFTCode)
        {
            if (-1 == m_objFIMMDABenchmarkIndexScripInfo.GetFIMMDABenchMarkIndexNameFTCode(f_strIndexName, ref f_nFTCode)) { return -1; }
            else { return 0; }
        }

        public short GetFIMMDABenchmarkIndexGetQuoteScripInfo(int f_nFTCode, byte[] f_btExchangeSymbol, ref TickerPlant_Common.CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            if (-1 == m_objFIMMDABenchmarkIndexScripInfo.GetFIMMDABenchmarkIndexGetQuoteScripInfo(f_nFTCode, f_btExchangeSymbol, ref f_objGetQuoteScripDataInfo)) { return -1; }
            else { return 0; }
        }

        /// <summary>
        /// Overload keyed by a portfolio entry instead of FT code and symbol; results are returned
        /// through the ref linked list.
        /// </summary>
        public short GetFIMMDABenchmarkIndexScripInfo(TickerPlant_Common.CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref TickerPlant_Common.CLINKLIST f_objLinkListFIMMDABenchmarkIndexScripMaster)
        {
            if (-1 == m_objFIMMDABenchmarkIndexScripInfo.GetFIMMDABenchmarkIndexScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListFIMMDABenchmarkIndexScripMaster)) { return -1; }
            else { return 0; }
        }

        /// <summary>
        /// Unlike the other wrappers, a failure here is also written to the error log before -1 is
        /// returned.
        /// </summary>
        public short GetFIMMDABenchmarkIndexForQuickWatch(string f_strInstrumentType, string f_strSymbol, ref CTickerPlantFIMMDAScripInfo f_objTickerPlantFIMMDAScripInfo)
        {
            if (-1 == m_objFIMMDABenchmarkIndexScripInfo.GetFIMMDABenchmarkIndexForQuickWatch(f_strInstrumentType, f_strSymbol, ref f_objTickerPlantFIMMDAScripInfo)) {
                TickerPlant_Common.CErrorLog.WriteLog("FIMMDAScripInfo.cs", "GetFIMMDABenchmarkIndexForQuickWatch()", "GetFIMMDABenchmarkIndexForQuickWatch() Failed.", 55);
                return -1; 
            }
            else { return 0; }
        }

        /// <summary>
        /// The file must hold whole records only. If a record marshals to 500 bytes, 1500 bytes
        /// passes and 1499 fails. An empty file passes.
        /// </summary>
        public short CheckFileSizeIntegrity(long f_nFileSize)
		{
			if ((f_nFileSize % Marshal.SizeOf(typeof(tagInfoFeedFIMMDAScripInfo))) == 0) { return 0;	}
			else { return (-1); }
		}

        /// <summary>
        /// Returns the inner object's value unmapped, unlike the temp getters, which read fields
        /// this class sets during a load.
        /// </summary>
        public int GetFIMMDABenchmarkIndexMaxLastUpdateTime()
        {
            return m_objFIMMDABenchmarkIndexScripInfo.GetMaxLastUpdateTime();
        }

        /// <summary>
        /// Holds the highest LastUpdateTime seen by the last UpdateScripMasterIncrementalFileInfo
        /// call, or 0 if that file had no records.
        /// </summary>
        public int GetFIMMDABenchmarkIndexTempMaxLastUpdateTime()
		{
			return m_nMaxFIMMDATempLastUpdatetime;
		}

		/// <summary>
		/// Holds the lowest LastUpdateTime seen by the last load, or 0 if that file had no records.
		/// </summary>
		public int GetFIMMDABenchmarkIndexTempMinLastUpdateTime()
		{
			return m_nMinFIMMDATempLastUpdatetime;
		}

        /// <summary>
        /// Unlike the other wrappers, the inner result is returned as is, not mapped to 0 or -1.
        /// </summary>
        public short GetFIMMDABenchmarkIndexTempScripInfo(TickerPlant_Common.CLINKLIST f_objLinkListFIMMDABenchmarkIndexScripMaster)
        {
            return m_objFIMMDABenchmarkIndexScripInfo.GetFIMMDABenchmarkIndexScripInfo(f_objLinkListFIMMDABenchmarkIndexScripMaster);
        }

        public short GetFIMMDABenchmarkSymbolFromDesc(string f_strSymbolShortDesc, ref string f_strSymbol)
		{
            if (-1 == m_objFIMMDABenchmarkIndexScripInfo.GetFIMMDABenchmarkSymbolFromDesc(f_strSymbolShortDesc, ref f_strSymbol)) {
				return -1;
			}
			else { return 0; }
		}

		public short GetFIMMDABenchmarkSymbols(ref Hashtable f_objHashTableSymbols)
		{
            if (-1 == m_objFIMMDABenchmarkIndexScripInfo.GetFIMMDABenchmarkSymbols(ref f_objHashTableSymbols)) { return -1; }
			else { return 0; }
		}

		public short GetChartTitle(string f_strSymbol, ref string f_strSymbolInfo)
		{
            if (-1 == m_objFIMMDABenchmarkIndexScripInfo.GetChartTitle(f_strSymbol, ref f_strSymbolInfo)) { return -1; }
			else { return 0; }
		}

		public short GetFIMMDASpreadChartTitle(string f_strSymbol, ref string f_strSymbolInfo)
		{
            if (-1 == m_objFIMMDABenchmarkIndexScripInfo.GetFIMMDASpreadChartTitle(f_strSymbol, ref f_strSymbolInfo)) { return -1; }
			else { return 0; }
		}

		/// <summary>
		/// f_nRequetType is passed through as is; the FT code and symbol come back together through
		/// the two ref parameters.
		/// </summary>
		public short GetFIMMDABenchmarkFTCodeAndSymbol(string f_strISIN, int f_nRequetType, ref int f_nFTCode, ref string f_strSymbol)
		{
            if (-1 == m_objFIMMDABenchmarkIndexScripInfo.GetFIMMDABenchmarkFTCodeAndSymbol(f_strISIN, f_nRequetType, ref f_nFTCode, ref f_strSymbol)) {
				return -1;
			}
			else { return 0; }
		}

		public short GetFIMMDABenchmarkIndexAndSymbol(string f_strISIN, ref System.Collections.ArrayList f_objArrTickerPlantPortFolioInfo)
		{
            if (-1 == m_objFIMMDABenchmarkIndexScripInfo.GetFIMMDABenchmarkIndexAndSymbol(f_strISIN, ref f_objArrTickerPlantPortFolioInfo)) { return -1; }
			else { return 0; }
		}

		/// <summary>
		/// Both ISIN lookups take a symbol and return the ISIN through the ref string; they differ
		/// only in which inner method they call.
		/// </summary>
		public short GetFIMMDABenchmarkISINForSymbol(string f_strSymbol, ref string f_strISIN)
		{
            if (-1 == m_objFIMMDABenchmarkIndexScripInfo.GetFIMMDABenchmarkISINForSymbol(f_strSymbol, ref f_strISIN)) { return -1; }
			else { return 0; }
		}

		public short GetFIMMDABenchmarkISINForSymbolData(string f_strSymbol, ref string f_strISIN)
		{
            if (-1 == m_objFIMMDABenchmarkIndexScripInfo.GetFIMMDABenchmarkISINForSymbolData(f_strSymbol, ref f_strISIN)) { return -1; }
			else { return 0; }
		}


		/// <summary>
		/// Fills the caller's list of ISINs; -1 from the inner call is the only failure reported.
		/// </summary>
		public short GetFIMMDABenchmarkISIN(ref System.Collections.ArrayList f_objArrFimmdaISINNo)
		{
            if (-1 == m_objFIMMDABenchmarkIndexScripInfo.GetFIMMDABenchmarkISIN(ref f_objArrFimmdaISINNo)) { return -1; }
            else { return 0; }
			

			
		}
		/// <summary>
		/// Reads fixed-size records from MarketViewTerminalMasters\&lt;name&gt; and upserts each
		/// into FIMMDABenchmarkIndexScripMaster by deleting any row with the same FTCode and
		/// symbol, then inserting. A missing folder or file is created, so a missing file loads
		/// nothing and returns 0. It also records the update-time range of the file.
		/// </summary>
		public short UpdateScripMasterIncrementalFileInfo(string f_strFileName)
		{
			// Reset first so the range reflects this file alone; with no records both values stay
			// 0.
			m_nMaxFIMMDATempLastUpdatetime = 0;
			m_nMinFIMMDATempLastUpdatetime = 0;

			// A relative folder, resolved against the process's current directory, so the working
			// directory decides which file is read.
			string l_strFile = "MarketViewTerminalMasters";
			if (!Directory.Exists(l_strFile))
				Directory.CreateDirectory(l_strFile);
			// The literal never ends in a backslash, so one is always appended here; for file name
			// X the path becomes MarketViewTerminalMasters\X.
			if (!l_strFile.EndsWith(@"\"))
				l_strFile = l_strFile + @"\";
			l_strFile = l_strFile + f_strFileName;
			// Creating an empty file lets the open below succeed; the read loop then ends at once
			// and the method returns 0 with the range left at 0.
			if (!File.Exists(l_strFile))
			{
				FileStream l_objTempFileStream = new FileStream(l_strFile, FileMode.CreateNew);
				l_objTempFileStream.Close();
			}

			FileStream l_objFileStream = new FileStream(l_strFile, FileMode.Open, FileAccess.Read);
			// Each read asks for one whole record as sized by the marshaller, so records are taken
			// back to back from offset 0.
			int l_nStructSize = Marshal.SizeOf(typeof(tagInfoFeedFIMMDAScripInfo));
			byte[] l_byteArray = new byte[l_nStructSize];

			// Read returns 0 at end of file, which ends the loop.
			while (l_objFileStream.Read(l_byteArray, 0, l_byteArray.Length) > 0)
			{
				// PtrToStructure reads from unmanaged memory, so the bytes are copied into a
				// temporary block that is freed once the struct has been built.
				IntPtr l_ptrScripDetails = Marshal.AllocCoTaskMem(l_nStructSize);
				Marshal.Copy(l_byteArray, 0, l_ptrScripDetails, l_nStructSize);
				tagInfoFeedFIMMDAScripInfo l_objInfoFeedFIMMDAScripInfo = (tagInfoFeedFIMMDAScripInfo)Marshal.PtrToStructure(l_ptrScripDetails, typeof(tagInfoFeedFIMMDAScripInfo));
				Marshal.FreeCoTaskMem(l_ptrScripDetails);

				tagInfoFeedFIMMDAScripDetail l_stDetail = l_objInfoFeedFIMMDAScripInfo.ScripDetail;
				// The first record seeds the minimum. For times 500, 300 and 800 the minimum goes
				// 500 then 300, and the maximum goes 500 then 800.
				if (m_nMinFIMMDATempLastUpdatetime == 0)
					m_nMinFIMMDATempLastUpdatetime = l_stDetail.LastUpdateTime;
				if (l_stDetail.LastUpdateTime > m_nMaxFIMMDATempLastUpdatetime)
					m_nMaxFIMMDATempLastUpdatetime = l_stDetail.LastUpdateTime;
				if (l_stDetail.LastUpdateTime < m_nMinFIMMDATempLastUpdatetime)
					m_nMinFIMMDATempLastUpdatetime = l_stDetail.LastUpdateTime;

				// The symbol is trimmed once and used both as the delete key and as the inserted
				// value, so the two always match.
				string l_strSymbol = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_stDetail.Symbol);
				// Deleting and then inserting acts as an upsert: if the file repeats an FT code
				// and symbol, the later record is the one that remains.
				m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery("delete from FIMMDABenchmarkIndexScripMaster where nFTCode = ? and sSymbol = ?", l_stDetail.FTCode, l_strSymbol);
				// Closing the reader after each statement releases it before the next query reuses
				// the field.
				if (m_objDataReader != null)
				{
					m_objDataReader.Close();
					m_objDataReader.Dispose();
				}

				// Positional insert in the table's column order, as the FBIL master is filled.
				m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery("insert into FIMMDABenchmarkIndexScripMaster values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)",
					(int)TickerPlant_Common.CTickerPlantConstants.SEGMENTID.TICKERPLANT_SEGMENT_FIMMDA, 0,
					(int)CFIMMDAConstants.InfoFeedFIMMDAInstrumentTypes.INFOFEED_FIMMDA_BENCHMARK_INDEX_INST, 0,
					l_objInfoFeedFIMMDAScripInfo.InfoFeedMsgHeader.MsgTimeStamp, " ", 0,
					l_stDetail.FTCode,
					TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_stDetail.Source),
					l_strSymbol,
					TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_stDetail.SymbolDescription),
					TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_stDetail.SymbolShortDescription),
					TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_stDetail.IndexName),
					TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_stDetail.IndexIdentifier),
					TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_stDetail.Tenor),
					TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_stDetail.Frequency),
					TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(l_stDetail.ISIN),
					l_stDetail.MaturityDate, l_stDetail.CouponRate, l_stDetail.PriceMultiplier, l_stDetail.LastUpdateTime);
				if (m_objDataReader != null)
				{
					m_objDataReader.Close();
					m_objDataReader.Dispose();
				}
			}

			l_objFileStream.Close();
			// The result does not depend on how many records were read.
			return 0;
		}

		/// <summary>
		/// The key is '|'-separated and its fourth field is the symbol. Returns 0 if any row has
		/// that symbol, otherwise -1.
		/// </summary>
		public short IsBondSensitivityKeyExist(string f_strBondSensitivityKey)
		{
			// The key needs at least four '|' fields; with fewer, aKey[3] throws
			// IndexOutOfRangeException. For the key a|b|c|SYM the lookup uses SYM.
			string[] aKey = f_strBondSensitivityKey.Split('|');
			m_objDataReader = (OleDbDataReader)m_objDataLayer.ExecuteQuery("select * from FIMMDABenchmarkIndexScripMaster where sSymbol = ?", TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(System.Text.Encoding.ASCII.GetBytes(aKey[3])));
			// Starts at -1, so a null reader or an empty result means the key was not found; a
			// single row is enough to return 0.
			short l_nResult = -1;
			if (m_objDataReader != null)
			{
				if (m_objDataReader.Read())
					l_nResult = 0;
				// The reader is closed whether or not a row was found.
				m_objDataReader.Close();
				m_objDataReader.Dispose();
			}
			return l_nResult;
		}
	}
}
