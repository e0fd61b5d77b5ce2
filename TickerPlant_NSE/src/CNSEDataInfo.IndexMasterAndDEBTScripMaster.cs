/*
 * Handles the server's index-master and DEBT/CORPBOND scrip-master lookups by passing each request
 * to one of two held objects: m_objNSEIndexMasterInfo for index data and m_objNSEScrip for scrip
 * data. Every wrapper except the two file-size checks first takes a monitor. Index calls use
 * m_objMRENSEEQIndexMaster, one CORPBOND minimum-time call uses m_objMRENSECORPBONDScrip, and the
 * rest use m_objMRENSEDEBTScrip, so a reload or update holding the same monitor cannot overlap a
 * read. The locked short-returning methods reduce the delegate's outcome to -1 or 0, and the
 * int-returning time getters fall back to 0 when the call throws. Exceptions are caught inside the
 * lock and logged through CErrorLog, not propagated.
 */
using System;
using System.IO;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
	/// <summary>
	/// Defies the function of obtaining data needed by the server process when requested by Client Request Acceptor Thread
	/// </summary>
	public partial class CNSEDataInfo
	{	
		/// <summary>
		/// Used to get QuickWatch ::Fields of Index 
		/// </summary>
		/// <param name="f_nSegmentId"></param>
		/// <param name="f_nInstrumenttype"></param>
		/// <param name="f_nFTCode"></param>
		/// <param name="f_objTickerPlantNSEEQIndexMasterInfo"></param>
		/// <returns></returns>
		public short  GetNSEIndexMasterRecord(int f_nSegmentId, int f_nInstrumenttype,int f_nFTCode,ref CTickerPlantNSEEQIndexMasterInfo f_objTickerPlantNSEEQIndexMasterInfo)
		{
			// The lookup holds the index-master monitor, the same one
			// InitialiseNSEIndexMasterFileInfo holds while reloading, so a read cannot overlap
			// that reload.
			lock(m_objMRENSEEQIndexMaster)
			{				
				try
				{
					// Only an exact -1 from the delegate counts as failure; any other value, say 0
					// or 1, falls through to return 0. This path returns -1 without a log entry;
					// only an exception is logged.
					if(-1 == m_objNSEIndexMasterInfo.GetNSEIndexMasterRecord(f_nSegmentId, f_nInstrumenttype, f_nFTCode,ref f_objTickerPlantNSEEQIndexMasterInfo))
					{
						return -1;
					}
				}
				catch(System.Exception exp) 
				{
					// The catch sits inside the lock block, and lock releases the monitor on any
					// exit, so returning from here still frees it.
					CErrorLog.WriteLog("NSEDataInfo.cs"," GetNSEIndexMasterRecord()",
						"GetNSEIndexMasterRecord() Failed. Exception : " + exp.Message,10);
					return -1;
				}
			}
			return 0;
		}

		/// <summary>
		/// Takes no lock and hands back the delegate's code unchanged, so unlike its neighbours the
		/// result is not narrowed to -1 or 0.
		/// </summary>
		public short  CheckNSEIndexFileSizeIntegrity(long f_nFileSize)
		{
			return m_objNSEIndexMasterInfo.CheckFileSizeIntegrity(f_nFileSize);
		}

			/// <summary>
			/// Used to reinitialise Index Master File 
			/// </summary>
		public  short InitialiseNSEIndexMasterFileInfo(string f_strFileName)
		{
			// The reload holds the same monitor as GetNSEIndexMasterRecord and
			// GetNSEIndexMaxLastUpdateTime, so those readers wait until it finishes.
			lock(m_objMRENSEEQIndexMaster)
			{
				try
				{
					// A -1 from the loader is logged and reported as -1; any other result counts
					// as success and yields 0.
					if(-1 == m_objNSEIndexMasterInfo.InitializeNSEEQIndexMasterFileInfoForSymbolSearch(f_strFileName))
					{	
						CErrorLog.WriteLog("NSEDataInfo.cs"," InitialiseNSEIndexMasterFileInfo()"," InitializeNSEFAOScripMasterFTPFileInfo() Failed.",10);
						return -1;
					}
				}
				catch(System.Exception exp) 
				{
					CErrorLog.WriteLog("NSEDataInfo.cs"," InitialiseNSEIndexMasterFileInfo()",
						"InitialiseNSEIndexMasterFileInfo() Failed. Exception : " + exp.Message,10);
					return -1;
				}
			}
			return 0;
		}

		public int GetNSEIndexMaxLastUpdateTime()
		{
			// Starts at 0, so 0 is what the caller gets when the delegate throws before the
			// assignment completes; the caller cannot tell that failure from a real 0 time.
			int nMaxLastUpdateTime = 0;
			lock(m_objMRENSEEQIndexMaster)
			{
				try
				{
					nMaxLastUpdateTime = m_objNSEIndexMasterInfo.GetMaxLastUpdateTime();
				}
				catch(System.Exception exp) 
				{
					CErrorLog.WriteLog("NSEDataInfo.cs"," InitialiseNSEIndexMasterFileInfo()",
						"InitialiseNSEIndexMasterFileInfo() Failed. Exception : " + exp.Message,10);
					return nMaxLastUpdateTime;
				}
			}
			return nMaxLastUpdateTime;
		}
	
		/// <summary>
		/// Same shape as the index time getter but guarded by the DEBT monitor, so it waits while
		/// UpdateNSEDEBTScripMasterIncrementalFileInfo holds it.
		/// </summary>
		public int GetNSEDEBTMaxLastUpdateTime()
		{
			int nMaxLastUpdateTime = 0;
			lock(m_objMRENSEDEBTScrip)
			{
				try
				{
					nMaxLastUpdateTime = m_objNSEScrip.GetNSEDEBTMaxLastUpdateTime();
				}
				catch(System.Exception exp) 
				{
					CErrorLog.WriteLog("NSEDataInfo.cs"," GetNSEDEBTMaxLastUpdateTime()",
						"GetNSEDEBTMaxLastUpdateTime() Failed. Exception : " + exp.Message,10);
					return nMaxLastUpdateTime;
				}
			}
			return nMaxLastUpdateTime;
		}

		/// <summary>
		/// Reads the temp DEBT maximum under the DEBT monitor; on an exception it logs and returns
		/// the initial 0.
		/// </summary>
		public int GetTempNSEDEBTMaxLastUpdateTime()
		{
			int nMaxLastUpdateTime = 0;
			lock(m_objMRENSEDEBTScrip)
			{
				try
				{
					nMaxLastUpdateTime = m_objNSEScrip.GetTempNSEDEBTMaxLastUpdateTime();
				}
				catch(System.Exception exp) 
				{
					CErrorLog.WriteLog("NSEDataInfo.cs"," GetTempNSEDEBTMaxLastUpdateTime()",
						"GetTempNSEDEBTMaxLastUpdateTime() Failed. Exception : " + exp.Message,10);
					return nMaxLastUpdateTime;
				}
			}
			return nMaxLastUpdateTime;
		}

		/// <summary>
		/// The variable holds the minimum despite its name; on an exception the method logs and
		/// returns 0.
		/// </summary>
		public int GetTempNSEDEBTMinLastUpdateTime()
		{
			int nMaxLastUpdateTime = 0;
			lock(m_objMRENSEDEBTScrip)
			{
				try
				{
					nMaxLastUpdateTime = m_objNSEScrip.GetTempNSEDEBTMinLastUpdateTime();
				}
				catch(System.Exception exp) 
				{
					CErrorLog.WriteLog("NSEDataInfo.cs"," GetTempNSEDEBTMinLastUpdateTime()",
						"GetTempNSEDEBTMinLastUpdateTime() Failed. Exception : " + exp.Message,10);
					return nMaxLastUpdateTime;
				}
			}
			return nMaxLastUpdateTime;
		}

		public int GetTempNSECORPBONDMinLastUpdateTime()
		{
			int nMaxLastUpdateTime = 0;
			// Locks the CORPBOND monitor, not the DEBT one, so it does not wait on callers holding
			// m_objMRENSEDEBTScrip even though it goes through the same m_objNSEScrip object.
			lock(m_objMRENSECORPBONDScrip)
			{
				try
				{
					nMaxLastUpdateTime = m_objNSEScrip.GetTempNSECORPBONDMinLastUpdateTime();
				}
				catch(System.Exception exp) 
				{
					CErrorLog.WriteLog("NSEDataInfo.cs"," GetTempNSEDEBTMinLastUpdateTime()",
						"GetTempNSEDEBTMinLastUpdateTime() Failed. Exception : " + exp.Message,10);
					return nMaxLastUpdateTime;
				}
			}
			return nMaxLastUpdateTime;
		}

		/// <summary>
		/// Check the file size, to decide whnter to call for incremental update	
		/// </summary>
		/// <param name="f_nFileSize"></param>
		/// <returns></returns>
		public short CheckNSEDEBTFileSizeIntegrity(long f_nFileSize)
		{
			// No lock is taken here; the delegate's return code passes straight to the caller.
			return m_objNSEScrip.CheckNSEDEBTFileSizeIntegrity(f_nFileSize);
		}
		public short UpdateNSEDEBTScripMasterIncrementalFileInfo(string f_strFileName)
		{
			// The incremental update holds the DEBT monitor for its whole run, so every lookup
			// here that locks that monitor waits until the file has been applied.
			lock(m_objMRENSEDEBTScrip )
			{
				try
				{
					// Unlike the lookup wrappers, a -1 here is logged as well as returned.
					if(-1 == m_objNSEScrip.UpdateNSEDEBTScripMasterIncrementalFileInfo(f_strFileName))
					{	
						CErrorLog.WriteLog("NSEDataInfo.cs"," UpdateNSEDEBTScripMasterIncrementalFileInfo()"," UpdateNSEDEBTScripMasterIncrementalFileInfo() Failed.",10);
						return -1;
					}
				}
				catch(System.Exception exp) 
				{
					CErrorLog.WriteLog("NSEDataInfo.cs"," UpdateNSEDEBTScripMasterIncrementalFileInfo()",
						"UpdateNSEDEBTScripMasterIncrementalFileInfo() Failed. Exception : " + exp.Message,10);
					return -1;
				}
			}
			return 0;
		}
	

		/// <summary>
		/// Gets Instrument List for NSE DEBT ScripMaster and fills f_strArrayList
		/// </summary>
		/// <param name="f_strArrayList"></param>
		/// <returns></returns>
		public short GetNSEDEBTInstrumentList(ref ArrayList f_strArrayList)
		{
			// The list travels by ref, so whatever the delegate leaves in the caller's variable,
			// including a different ArrayList instance, is what the caller sees on return.
			lock(m_objMRENSEDEBTScrip)
			{
				try
				{
					// A -1 is returned without a log entry; only exceptions reach CErrorLog.
					if(-1 == m_objNSEScrip.GetNSEDEBTInstrumentList(ref f_strArrayList))
					{
						return -1;
					}
				}
				catch(System.Exception exp) 
				{
					CErrorLog.WriteLog("NSEDataInfo.cs"," GetNSEDEBTIssuerList()",
						"GetNSEDEBTIssuerList() Failed. Exception : " + exp.Message,10);
					return -1;
				}
			}
			return 0;
		}
		/// <summary>
		/// Gets Instrument List for NSE DEBT ScripMaster and fills f_strArrayList
		/// </summary>
		/// <param name="f_strArrayList"></param>
		/// <returns></returns>
		public short GetNSEDEBTISINInstrumentList(string f_strISIN, string f_strSymbol, ref ArrayList f_strArrayList)
		{
			lock(m_objMRENSEDEBTScrip)
			{
				try
				{
					// ISIN and symbol go to the delegate as given, with no null or empty check
					// here.
					if(-1 == m_objNSEScrip.GetNSEDEBTISINInstrumentList(f_strISIN,f_strSymbol, ref f_strArrayList))
					{
						return -1;
					}
				}
				catch(System.Exception exp) 
				{
					CErrorLog.WriteLog("NSEDataInfo.cs"," GetNSEDEBTISINInstrumentList()",
						"GetNSEDEBTISINInstrumentList() Failed. Exception : " + exp.Message,10);
					return -1;
				}
			}
			return 0;
		}

		/// <summary>
		/// Gets Issuer Name for NSE DEBT ScripMaster and fills f_strArrayList
		/// </summary>
		/// <param name="f_strArrayList"></param>
		/// <returns></returns>
		public short GetNSEDEBTIssuerList(string f_strInstrument, ref ArrayList f_strArrayList)
		{
			lock(m_objMRENSEDEBTScrip)
			{
				try
				{
					// The instrument string goes to the delegate unchecked; a -1 result or any
					// exception becomes -1.
					if(-1 == m_objNSEScrip.GetNSEDEBTIssuerList(f_strInstrument, ref f_strArrayList))
					{
						return -1;
					}
				}
				catch(System.Exception exp) 
				{
					CErrorLog.WriteLog("NSEDataInfo.cs"," GetNSEDEBTIssuerList()",
						"GetNSEDEBTIssuerList() Failed. Exception : " + exp.Message,10);
					return -1;
				}
			}
			return 0;
		}

		/// <summary>
		/// Gets IssuerDesc List for NSE WDM ScripMaster and fills f_strArrayList
		/// </summary>
		/// <param name="f_strArrayList"></param>
		/// <returns></returns>
		public short GetNSEDEBTIssuerDescList(string f_strIssuer,string f_strInstrument,ref ArrayList f_strArrayList)
		{
			lock(m_objMRENSEDEBTScrip)
			{
				try
				{
					// In this filtered overload, issuer and instrument go to the delegate with the
					// list; the overload below passes only the list.
					if(-1 == m_objNSEScrip.GetNSEDEBTIssuerDescList(f_strIssuer, f_strInstrument, ref f_strArrayList))
					{
						return -1;
					}
				}
				catch(System.Exception exp) 
				{
					CErrorLog.WriteLog("NSEDataInfo.cs"," GetNSEDEBTIssuerDescList()",
						"GetNSEWDMIssuerTypeList() Failed. Exception : " + exp.Message,10);
					return -1;
				}
			}
			return 0;
		}
		/// <summary>
		/// The overload without filters takes the same DEBT lock and uses the same -1/0 mapping.
		/// </summary>
		public short GetNSEDEBTIssuerDescList( ref ArrayList f_strArrayList)
		{
			lock(m_objMRENSEDEBTScrip)
			{
				try
				{
					if(-1 == m_objNSEScrip.GetNSEDEBTIssuerDescList(  ref f_strArrayList))
					{
						return -1;
					}
				}
				catch(System.Exception exp) 
				{
					CErrorLog.WriteLog("NSEDataInfo.cs"," GetNSEDEBTIssuerDescList()",
						"GetNSEWDMIssuerTypeList() Failed. Exception : " + exp.Message,10);
					return -1;
				}
			}
			return 0;
		}

		/// <summary>
		/// Gets Scrip Information for NSE DEBT ScripMaster As this function is used for sending Porfolio
		///  information to client
		/// </summary>
		public short GetNSEDEBTScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,ref CLINKLIST f_objLinkListNSEDEBTScripMaster)
		{
			lock(m_objMRENSEDEBTScrip)
			{
				try
				{
					// The linked list goes by ref, so the delegate may replace the caller's
					// CLINKLIST instance as well as fill it.
					if(-1 == m_objNSEScrip.GetNSEDEBTScripInfo(f_objTickerPlantPortFolioInfo,ref f_objLinkListNSEDEBTScripMaster))
					{
						return -1;
					}
				}
				catch(System.Exception exp) 
				{
					CErrorLog.WriteLog("NSEDataInfo.cs"," GetNSEDEBTScripInfo()",
						"GetNSEDEBTScripInfo() Failed. Exception : " + exp.Message,10);
					return -1;
				}
			}
			return 0;
		}

		/// <summary>
		/// Gets NSE DEBT Quickwatch scrip information. Server uses this function to find Scrip FTCode for a get
		/// new scrip quickwatch request
		/// </summary>
		public short GetNSEDEBTScrip(int f_nFTCode, byte[] f_btInstrument, byte[] f_btSymbol, int f_nMaturityDate, ref CTickerPlantNSEDEBTScripInfo f_objTickerPlantNSEDEBTScripInfo)
		{
			lock(m_objMRENSEDEBTScrip)
			{
				try
				{
					// All four keys go through unchecked, including the byte arrays; the delegate
					// decides which of them it matches on.
					if(-1 == m_objNSEScrip.GetNSEDEBTScrip(f_nFTCode, f_btInstrument, f_btSymbol, f_nMaturityDate, ref f_objTickerPlantNSEDEBTScripInfo))
					{
						return -1;
					}
				}
				catch(System.Exception exp) 
				{
					CErrorLog.WriteLog("NSEDataInfo.cs"," GetNSEDEBTScrip()",
						"GetNSEDEBTScrip() Failed. Exception : " + exp.Message,10);
					return -1;
				}
			}
			return 0;
		}

		/// <summary>
		/// Gets ISIN List for Symbol List for NSE DEBT ScripMaster and fills f_objArrNSEDEBTISINNo
		/// </summary>
		public short GetNSEDEBTISINNo(ref ArrayList f_objArrNSEDEBTISINNo)
		{
			// Follows the same lock-and-map pattern: a -1 from the delegate or an exception gives
			// -1, otherwise 0.
			lock(m_objMRENSEDEBTScrip)
			{
				try
				{
					if(-1 == m_objNSEScrip.GetNSEDEBTISINNo(ref f_objArrNSEDEBTISINNo))
					{
						return -1;
					}
				}
				catch(System.Exception exp) 
				{
					CErrorLog.WriteLog("NSEDataInfo.cs"," GetNSEDEBTISINNo()",
						"GetNSEDEBTISINNo() Failed. Exception : " + exp.Message,10);
					return -1;
				}

			}
			return 0;
		}
		/// <summary>
		/// Gets Symbol List for NSE DEBT ScripMaster and fills f_strArrayList
		/// </summary>
		/// <param name="f_strInstrument"></param>
		/// <param name="f_strIssuerName"></param>
		/// <param name="f_strArrayList"></param>
		/// <returns></returns>
		public short GetNSEDEBTSymbolList(string f_strInstrument, string f_strIssuerName, string f_strISIN, ref ArrayList f_strArrayList)
		{
			lock(m_objMRENSEDEBTScrip)
			{
				try
				{
					// Instrument, issuer and ISIN are passed through unchanged to the delegate.
					if(-1 == m_objNSEScrip.GetNSEDEBTSymbolList(f_strInstrument, f_strIssuerName, f_strISIN, ref f_strArrayList))
					{
						return -1;
					}
				}
				catch(System.Exception exp) 
				{
					CErrorLog.WriteLog("NSEDataInfo.cs"," GetNSEDEBTSymbolList()",
						"GetNSEDEBTSymbolList() Failed. Exception : " + exp.Message,10);
					return -1;
				}

			}
			return 0;
		}

	
		public short GetNSECORPBONDBCASTSymbolList(string f_strInstrument, string f_strIssuerName, string f_strISIN, ref ArrayList f_strArrayList)
		{
			// Locks the DEBT monitor, not the CORPBOND one used by
			// GetTempNSECORPBONDMinLastUpdateTime, so the two can run at the same time.
			lock(m_objMRENSEDEBTScrip)
			{
				try
				{
					if(-1 == m_objNSEScrip.GetNSECORPBONDDCASTSymbolList(f_strInstrument, f_strIssuerName, f_strISIN, ref f_strArrayList))
					{
						return -1;
					}
				}
				catch(System.Exception exp) 
				{
					CErrorLog.WriteLog("NSEDataInfo.cs"," GetNSEDEBTSymbolList()",
						"GetNSEDEBTSymbolList() Failed. Exception : " + exp.Message,10);
					return -1;
				}

			}
			return 0;
		}


		/// <summary>
		/// Gets ISIN List for Symbol List for NSE DEBT ScripMaster and fills f_strArrayList
		/// </summary>
		/// <param name="f_strInstrument"></param>
		/// <param name="f_strSymbol"></param>
		/// <param name="f_strArrayList"></param>
		/// <returns></returns>
		public short GetNSEDEBTISINForSymbol(string f_strInstrument, string f_strSymbol, ref ArrayList f_objArrNSEDEBTISINNo)
		{
			// Results reach the caller's list by ref; when the delegate reports -1 this returns -1
			// without logging.
			lock(m_objMRENSEDEBTScrip)
			{
				try
				{
					if(-1 == m_objNSEScrip.GetNSEDEBTISINForSymbol(f_strInstrument, f_strSymbol,  ref f_objArrNSEDEBTISINNo))
					{
						return -1;
					}
				}
				catch(System.Exception exp) 
				{
					CErrorLog.WriteLog("NSEDataInfo.cs"," GetNSEDEBTISINForSymbol()",
						"GetNSEDEBTISINForSymbol() Failed. Exception : " + exp.Message,10);
					return -1;
				}

			}
			return 0;
		}

		/// <summary>
		/// Gets ISIN List for Symbol List for NSE DEBT ScripMaster and fills f_strArrayList
		/// </summary>
		/// <param name="f_strInstrument"></param>
		/// <param name="f_strSymbol"></param>
		/// <param name="f_strArrayList"></param>
		/// <returns></returns>
		public short GetNSECORPBONDBCASTISINForSymbol(string f_strInstrument, string f_strSymbol, ref ArrayList f_objArrNSEDEBTISINNo)
		{
			// Also guarded by the DEBT monitor, so it waits on DEBT updates, not on the CORPBOND
			// time getter.
			lock(m_objMRENSEDEBTScrip)
			{
				try
				{
					if(-1 == m_objNSEScrip.GetNSECORPBONDBCASTISINForSymbol(f_strInstrument, f_strSymbol,  ref f_objArrNSEDEBTISINNo))
					{
						return -1;
					}
				}
				catch(System.Exception exp) 
				{
					CErrorLog.WriteLog("NSEDataInfo.cs"," GetNSEDEBTISINForSymbol()",
						"GetNSEDEBTISINForSymbol() Failed. Exception : " + exp.Message,10);
					return -1;
				}

			}
			return 0;
		}

		/// <summary>
		/// Gets NSE DEBT Scrip for QuickWatch when user does non exponential quick watch
		/// </summary>
		/// <param name="f_strSymbol"></param>
		/// <param name="f_strInstrument"></param>
		/// <param name="f_objTickerPlantNSEDEBTScripInfo"></param>
		/// <returns></returns>
		public short GetNSEDEBTScripForQuickWatch(string f_strSymbol, string f_strInstrument, ref CTickerPlantNSEDEBTScripInfo f_objTickerPlantNSEDEBTScripInfo)
		{
			lock(m_objMRENSEDEBTScrip)
			{
				try
				{
					// Unlike GetNSEDEBTScrip, this passes only the symbol and instrument strings;
					// the info object comes back by ref.
					if(-1 == m_objNSEScrip.GetNSEDEBTScripForQuickWatch(f_strSymbol, f_strInstrument, ref f_objTickerPlantNSEDEBTScripInfo))
					{
						return -1;
					}
				}
				catch(System.Exception exp) 
				{
					CErrorLog.WriteLog("NSEDataInfo.cs"," GetNSEDEBTScripForQuickWatch()",
						"GetNSEDEBTScripForQuickWatch() Failed. Exception : " + exp.Message,10);
					return -1;
				}

			}
			return 0;
		}

	}
}
