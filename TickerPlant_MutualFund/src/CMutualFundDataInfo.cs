/*
 * Fronts five mutual fund stores (scheme types, scheme categories, monthly fundwise AUM, the scrip
 * master and touchlines), which the constructor creates together and which are reached through
 * these wrappers or the public fields. Load methods pass a file name to a store. Getters report a
 * store's latest update time or look records up by company, scheme name, ISIN or code.
 * InitialiseDataStoreElementForMF fills all four non-touchline results in one call. Most calls on
 * the scheme type, scheme category, AUM and scrip stores take that store's static lock, so work
 * through this class on one store never overlaps, while different stores can proceed in parallel.
 * Most wrappers turn a -1 from the store, or a caught exception, into -1 after logging, and
 * anything else into 0; touchline calls take no lock and catch nothing.
 */
#region "Directives"

using System;
using System.Data;
using TickerPlant_Common;
using System.Collections;

#endregion
namespace TickerPlant_MutualFund
{
	/// <summary>
	/// Summary description for MutualFundDataInfo.
	/// </summary>
	public class CMutualFundDataInfo
	{
		// Width of a scheme's TP scheme code (the profile entry's TPSchemeCode field, 8 bytes), as the main program
		// (046) sizes its mutual fund control broadcast requests.
		public const int c_TP_SCHEME_CODE = 8;
			public const string TERMINAL_MUTUAL_FUND_INFO = "MutualFundDataInfo.cs";

			/// <summary>
			/// Each store is created once in the constructor and never replaced here; the fields
			/// are public, so code elsewhere can reach a store without taking the locks below.
			/// </summary>
			public CMutualFundSchemeType m_objMutualFundSchemeTypeScripInfo;
			public CMutualFundSchemeCategory m_objMutualFundSchemeCategoryScripInfo;
			public CMonthlyFundwiseMFAUM m_objMonthlyFundwiseMFAUM;
			public CMFScripInfo m_objMFScripInfo;
			public CMFTouchlineInfo m_objMFTouchlineInfo;

			/// <summary>
			/// Boxing 1 into each static object yields four distinct lock objects, one each for the
			/// scrip master, scheme type, scheme category and AUM stores. Because they are static,
			/// each lock is shared by every instance of this class; the touchline store has no
			/// lock.
			/// </summary>
			public static object m_objMREMFScrip = 1;
			public static object m_objMREMFSchemeType = 1;
			public static object m_objMREMFSchemeCategory = 1;
			public static object m_objMREMFAUM = 1;

		public CMutualFundDataInfo()
		{
			m_objMutualFundSchemeTypeScripInfo = new CMutualFundSchemeType();
			m_objMutualFundSchemeCategoryScripInfo = new CMutualFundSchemeCategory();
			m_objMonthlyFundwiseMFAUM = new CMonthlyFundwiseMFAUM();
			m_objMFScripInfo = new CMFScripInfo();
			m_objMFTouchlineInfo= new CMFTouchlineInfo();
		}
		/// <summary>
		/// Touchline wrappers take no lock and catch nothing: only a -1 from the touchline store
		/// maps to -1, any other result maps to 0, and exceptions reach the caller.
		/// </summary>
		public short GetMFTouchlineInfo(int f_nFTCode, Byte[] f_btPolicyCode, CTickerPlantMFTouchline f_objTickerPlantMFTouchline)
		{
			if(-1 == m_objMFTouchlineInfo.GetMFTouchlineInfo( f_nFTCode ,f_btPolicyCode, 
				f_objTickerPlantMFTouchline )) 
			{
				return(-1);
			}
			return(0);
		}
		public short DeleteMFTouchlineInfo(int f_nFTCode, Byte[] f_btPolicyCode)
		{
			if(-1==m_objMFTouchlineInfo.DeleteMFTouchlineInfo( f_nFTCode, f_btPolicyCode))
			{
				return(-1);
			}
			return(0);
		}
		public short AddOrUpdateMFTouchlineInfo(CTickerPlantMFTouchline f_objTickerPlantMFTouchline)
		{
			if(-1 == m_objMFTouchlineInfo.AddOrUpdateMFTouchlineInfo(f_objTickerPlantMFTouchline))
			{
				CErrorLog.WriteLog(TERMINAL_MUTUAL_FUND_INFO,"AddOrUpdateMFTouchlineInfo()"
					," m_objMFTouchlineInfo.AddOrUpdateMFTouchlineInfo() Failed .",
					(short)(ENUM_CODES.help));
				return(-1);
			}
			return(0);
		}

		/// <summary>
		/// Conversion is left entirely to the touchline store; a -1 there is logged before
		/// returning -1.
		/// </summary>
		public short ConvertStructToClassInfo(tagInfoFeedMFTouchline f_stInfoFeedMFTouchline, CTickerPlantMFTouchline f_objTickerPlantMFTouchline)
		{

			if(-1 == m_objMFTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedMFTouchline, 
				f_objTickerPlantMFTouchline))
			{

				CErrorLog.WriteLog(TERMINAL_MUTUAL_FUND_INFO,"AddOrUpdateMFTouchlineInfo()"
					," m_objMFTouchlineInfo.AddOrUpdateMFTouchlineInfo() Failed .",
					(short)(ENUM_CODES.help));
				return(-1);
			}
			return(0);
		}

		/// <summary>
		/// Delegates clean-up to the touchline store's CleanUpMF only; the other four stores are
		/// not touched.
		/// </summary>
		public short CleanUpMFTouchline()
		{
			if(-1 == m_objMFTouchlineInfo.CleanUpMF())
			{
				return(-1);
			}
			return(0);
		}

		/// <summary>
		/// Passes f_strFileName to the AUM store under the AUM lock, so readers going through this
		/// class wait until the call finishes. A -1 or an exception both give -1, and the
		/// exception's details are not logged.
		/// </summary>
		public short InitialiseMonthlyFundwiseMFAUMFileInfo(string f_strFileName)
		{
			lock( m_objMREMFAUM)
			{
				try
				{
						if(-1 == m_objMonthlyFundwiseMFAUM.InitialiseMonthlyFundwiseMFAUMFileInfo(f_strFileName))
						{
							CErrorLog.WriteLog(TERMINAL_MUTUAL_FUND_INFO,
								" InitialiseMonthlyFundwiseMFAUMFTPFileInfo()",
								" InitializeMonthlyFundwiseMFAUMFTPFileInfo() Failed.",	
								(short)(ENUM_CODES.syserror)); 
							return(-1);
						}
				}
				catch(Exception)
				{
					CErrorLog.WriteLog(TERMINAL_MUTUAL_FUND_INFO,
						" InitialiseMonthlyFundwiseMFAUMFileInfo()",
						" InitialiseMonthlyFundwiseMFAUMFileInfo() Failed.",	
						(short)(ENUM_CODES.syserror)); 
					return(-1);
				}
			}
			return(0);
		}

		/// <summary>
		/// Returns 0 both when the store reports 0 and when the call throws, because the local
		/// keeps its initial 0 if the assignment never completes; callers cannot tell the two
		/// apart.
		/// </summary>
		public int GetMonthlyFundwiseMFAUMMaxLastUpdateTime()
		{
            int  l_nMaxLastUpdateTime=0;
			lock( m_objMREMFAUM)
			{
				try
				{
					l_nMaxLastUpdateTime = m_objMonthlyFundwiseMFAUM.GetMaxLastUpdateTime();
				}
				catch(Exception)
				{
					CErrorLog.WriteLog(TERMINAL_MUTUAL_FUND_INFO,
						" GetMonthlyFundwiseMFAUMMaxLastUpdateTime()",
						" GetMonthlyFundwiseMFAUMMaxLastUpdateTime() Failed.",
					(short)(ENUM_CODES.syserror)); 
					return(l_nMaxLastUpdateTime);
				}
			}
			return(l_nMaxLastUpdateTime);
		}

		/// <summary>
		/// Same pattern as the AUM load, under the scheme category lock: a -1 or an exception gives
		/// -1 after logging.
		/// </summary>
		public short InitializeMutualFundSchemeCategoryScripMasterFileInfo(string f_strFileName)
		{
			lock(m_objMREMFSchemeCategory)
			{
				try
				{
					if(-1 == m_objMutualFundSchemeCategoryScripInfo.InitializeMutualFundSchemeCategoryScripMasterFileInfo(f_strFileName))
					{
						CErrorLog.WriteLog(TERMINAL_MUTUAL_FUND_INFO,
							" InitializeMutualFundSchemeCategoryScripMasterFileInfo()",
							" InitializeMutualFundSchemeCategoryScripMasterFileInfo() Failed.",
							(short)(ENUM_CODES.syserror)); 
						return(-1);
					}
				}
				catch(Exception)
				{
					CErrorLog.WriteLog(TERMINAL_MUTUAL_FUND_INFO,
						" InitializeMutualFundSchemeCategoryScripMasterFileInfo()",
						" InitializeMutualFundSchemeCategoryScripMasterFileInfo() Failed.",
						(short)(ENUM_CODES.syserror)); 
					return(-1);
				}
			}
			return(0);
		}
		/// <summary>
		/// Same 0-on-exception rule as GetMonthlyFundwiseMFAUMMaxLastUpdateTime, under the scheme
		/// category lock.
		/// </summary>
		public int GetSchemeCategoryMaxLastUpdateTime()
		{
			int l_nMaxLastUpdateTime =0;
			lock(m_objMREMFSchemeCategory)
			{
				try
				{
					l_nMaxLastUpdateTime = m_objMutualFundSchemeCategoryScripInfo.GetMaxLastUpdateTime();
				}
				catch(Exception)
				{
					CErrorLog.WriteLog(TERMINAL_MUTUAL_FUND_INFO,
						" GetSchemeCategoryMaxLastUpdateTime()",
						" GetSchemeCategoryMaxLastUpdateTime() Failed.",
						(short)(ENUM_CODES.syserror)); 
					return(l_nMaxLastUpdateTime);
				}
			}
			return(l_nMaxLastUpdateTime);
		}
		/// <summary>
		/// Loads the scheme type master under the scheme type lock; a -1 or an exception gives -1
		/// after logging.
		/// </summary>
		public short InitializeMutualFundSchemeTypeScripMasterFileInfo(string f_strFileName)
		{
			lock(m_objMREMFSchemeType)
			{
				try
				{
					if(-1 == m_objMutualFundSchemeTypeScripInfo.InitializeMutualFundSchemeTypeScripMasterFileInfo(f_strFileName))
					{
						CErrorLog.WriteLog(TERMINAL_MUTUAL_FUND_INFO,
							" InitialiseMutualFundScripMasterFTPFileInfo()",
							" InitialiseMutualFundScripMasterFTPFileInfo() Failed.",
							(short)(ENUM_CODES.syserror)); 
						return(-1);
					}
				}
				catch(Exception)
				{
					CErrorLog.WriteLog(TERMINAL_MUTUAL_FUND_INFO,
						" InitializeMutualFundSchemeTypeScripMasterFileInfo()",
						" InitializeMutualFundSchemeTypeScripMasterFileInfo() Failed.",
						(short)(ENUM_CODES.syserror)); 
					return(-1);
				}
			}
			return(0);
		}

		/// <summary>
		/// Scheme type update time under its own lock; 0 on exception, as in the other getters.
		/// </summary>
		public int GetSchemeTypeMaxLastUpdateTime()
		{
			int l_nMaxLastUpdateTime =0;
			lock(m_objMREMFSchemeType)
			{
				try
				{
					l_nMaxLastUpdateTime = m_objMutualFundSchemeTypeScripInfo.GetMaxLastUpdateTime();
				}
				catch(Exception)
				{
					CErrorLog.WriteLog(TERMINAL_MUTUAL_FUND_INFO,
						" GetSchemeTypeMaxLastUpdateTime()",
						" GetSchemeTypeMaxLastUpdateTime() Failed.",
						(short)(ENUM_CODES.syserror)); 
					return(l_nMaxLastUpdateTime);
				}
			}
			return(l_nMaxLastUpdateTime);
		}
		/// <summary>
		/// Unlike the other loaders, a -1 from the scrip store is only logged, at help level, and
		/// the method still returns 0; only a thrown exception gives -1.
		/// </summary>
		public short InitializeMFcripMasterFileInfoForSymbolSearch(string f_strFileName)
		{
			lock(m_objMREMFScrip)
			{
				try
				{
					if(-1 == m_objMFScripInfo.InitializeMFcripMasterFileInfoForSymbolSearch(f_strFileName))
					{
						CErrorLog.WriteLog(TERMINAL_MUTUAL_FUND_INFO,
							"InitialiseMFScripMasterFileInfo()",
							"m_objMFScripInfo.GetMFScripMasterFileInfo() Failed .",
							(short)(ENUM_CODES.help));
					}
				}
				catch(Exception)
				{
					CErrorLog.WriteLog(TERMINAL_MUTUAL_FUND_INFO,
						" InitializeMFcripMasterFileInfoForSymbolSearch()",
						" InitializeMFcripMasterFileInfoForSymbolSearch() Failed.",
						(short)(ENUM_CODES.syserror)); 
					return(-1);
				}
			}
			return(0);
		}
		/// <summary>
		/// The store's return value is discarded, so 0 means only that nothing was thrown; an
		/// exception gives -1.
		/// </summary>
		public short UpdateMFScripMasterIncrementalFile(string f_strFileName)
		{
			lock(m_objMREMFScrip)
			{
				try
				{
					m_objMFScripInfo.UpdateMFScripMasterIncrementalFileInfo(f_strFileName);
				}
				catch(Exception)
				{
					CErrorLog.WriteLog(TERMINAL_MUTUAL_FUND_INFO,
						" UpdateMFScripMasterIncrementalFile()",
						" UpdateMFScripMasterIncrementalFile() Failed.",
						(short)(ENUM_CODES.syserror)); 
					return(-1);
				}
			}
			return(0);
		}
		/// <summary>
		/// Scrip master update time under the scrip lock; 0 on exception, as in the other getters.
		/// </summary>
		public int GetMFMaxLastUpdateTime()
		{
			int l_nMaxLastUpdateTime =0;
			lock(m_objMREMFScrip)
			{
				try
				{
					l_nMaxLastUpdateTime = m_objMFScripInfo.GetMaxLastUpdateTime();
				}
				catch (Exception)
				{
					CErrorLog.WriteLog(TERMINAL_MUTUAL_FUND_INFO,
						" GetMFMaxLastUpdateTime()",
						" GetMFMaxLastUpdateTime() Failed.",
						(short)(ENUM_CODES.syserror)); 
					return(l_nMaxLastUpdateTime);
				}
			}
			return(l_nMaxLastUpdateTime);
		}

		/// <summary>
		/// These three scrip calls take no lock, unlike the other scrip wrappers. They pass the
		/// store's result straight through, exceptions included.
		/// </summary>
		public int GetTempMFMaxLastUpdateTime()
		{
			return(m_objMFScripInfo.GetTempMFMaxLastUpdateTime());		
		}

		public int GetTempMFMinLastUpdateTime()
		{
			return(m_objMFScripInfo.GetTempMFMinLastUpdateTime());		
		}

		public short CheckMFFileSizeIntegrity(long f_nFileSize)
		{
			return(m_objMFScripInfo.CheckFileSizeIntegrity(f_nFileSize));		
		}
		
		/// <summary>
		/// Fills the four ref arguments one store at a time, taking and releasing each store's lock
		/// in turn. At most one lock is held at once, and the four results may come from different
		/// moments. A failure in one step is logged and the next step still runs.
		/// </summary>
		public short  InitialiseDataStoreElementForMF(ref DataSet l_objSchemeTypeMasterDataSet,  
			ref DataSet l_objSchemeCategoryMasterDataSet,
			ref Hashtable l_objHashTableMutualFundNameandschemeDetail, 
			ref Hashtable l_objHashTableMonthAUM)
		{
			lock(m_objMREMFSchemeType)
			{
				try
				{
					m_objMutualFundSchemeTypeScripInfo.GetDataSet( ref l_objSchemeTypeMasterDataSet);
				}
				catch(Exception)
				{
					CErrorLog.WriteLog(TERMINAL_MUTUAL_FUND_INFO,
						" InitialiseDataStoreElementForMF()",
						" InitialiseDataStoreElementForMF1() Failed.",
						(short)(ENUM_CODES.syserror)); 
				}
			}
			
			lock(m_objMREMFSchemeCategory)
			{
				try
				{
					m_objMutualFundSchemeCategoryScripInfo.GetDataSet(ref l_objSchemeCategoryMasterDataSet);
				}
				catch(Exception)
				{
					CErrorLog.WriteLog(TERMINAL_MUTUAL_FUND_INFO,
						" InitialiseDataStoreElementForMF()",
						" InitialiseDataStoreElementForMF2() Failed.",
						(short)(ENUM_CODES.syserror)); 
				}
			}
			lock(m_objMREMFScrip)
			{
				try
				{
					m_objMFScripInfo.GetHashtable(ref l_objHashTableMutualFundNameandschemeDetail);
				}
				catch(Exception)
				{
					CErrorLog.WriteLog(TERMINAL_MUTUAL_FUND_INFO,
						" InitialiseDataStoreElementForMF()",
						" InitialiseDataStoreElementForMF3() Failed.",
						(short)(ENUM_CODES.syserror)); 
				}
			}
			lock(m_objMREMFAUM)
			{
				try
				{
					m_objMonthlyFundwiseMFAUM.GetHashtable(ref l_objHashTableMonthAUM);
				}
				catch(Exception)
				{
					CErrorLog.WriteLog(TERMINAL_MUTUAL_FUND_INFO,
						" InitialiseDataStoreElementForMF()",
						" InitialiseDataStoreElementForMF  4() Failed.",
						(short)(ENUM_CODES.syserror)); 
				}
			}
			// Always 0, even when every step above threw; the log is the only record of a failed
			// step.
			return(0);
		}

		/// <summary>
		/// Looks up one scheme by fund company and scheme name under the scrip lock, passing
		/// f_objTickerPlantMFScripInfo by ref; a -1 from the store or an exception gives -1 after
		/// logging.
		/// </summary>
		public short GetMFForQuickWatch(string f_strMFCompany, string f_strSchemeName, 
			ref CTickerPlantMFScripInfo f_objTickerPlantMFScripInfo)
		{
			lock(m_objMREMFScrip)
			{
				try
				{
					if(-1 == m_objMFScripInfo.GetMFForQuickWatch(f_strMFCompany,f_strSchemeName,
						ref f_objTickerPlantMFScripInfo))
					{
						CErrorLog.WriteLog(TERMINAL_MUTUAL_FUND_INFO,
							"GetMFForQuickWatch()",
							"GetMFForQuickWatch Failed.",
							(short)(ENUM_CODES.syserror)); 
						return (-1);
					}
				}
				catch(Exception)
				{
					CErrorLog.WriteLog(TERMINAL_MUTUAL_FUND_INFO,
						" GetMFForQuickWatch()",
						" GetMFForQuickWatch() Failed.",
						(short)(ENUM_CODES.syserror)); 
					return(-1);
				}
			}
			return(0);
		}

		/// <summary>
		/// A -1 from the store is returned without logging, unlike most wrappers here; only
		/// exceptions are logged.
		/// </summary>
		public short GetMFSchemeListForCompany(string f_strMFCompany,ref ArrayList f_objMFSchemeList)
		{
			lock(m_objMREMFScrip)
			{
				try
				{
					if(-1 == m_objMFScripInfo.GetMFSchemeListForCompany(f_strMFCompany,ref f_objMFSchemeList))
					{
						return (-1);
					}
				}
				catch(Exception)
				{
					CErrorLog.WriteLog(TERMINAL_MUTUAL_FUND_INFO,
						" GetMFSchemeListForCompany()",
						" GetMFSchemeListForCompany() Failed.",
						(short)(ENUM_CODES.syserror)); 
					return(-1);
				}
			}
			return(0);
		}
		
		/// <summary>
		/// Same as GetMFSchemeListForCompany: -1 passes through without a log entry, and exceptions
		/// are logged.
		/// </summary>
		public short GetMFCompanyList(ref ArrayList f_objMFCompanyList)
		{
			lock(m_objMREMFScrip)
			{
				try
				{
					if(-1 == m_objMFScripInfo.GetMFCompanyList(ref f_objMFCompanyList))
					{
						return (-1);
					}
				}
				catch(Exception)
				{
					CErrorLog.WriteLog(TERMINAL_MUTUAL_FUND_INFO,
						" GetMFCompanyList()",
						" GetMFCompanyList() Failed.",
						(short)(ENUM_CODES.syserror)); 
					return(-1);
				}
			}
			return(0);
		}

		/// <summary>
		/// The ISIN wrappers put the exception's message into the log, which the other wrappers
		/// leave out; a -1 from the store is also logged before returning -1.
		/// </summary>
		public short GetMutualFundISIN(ref ArrayList f_strArrayListISIN)
		{
			lock(m_objMREMFScrip)
			{
				try
				{
					if(-1 == m_objMFScripInfo.GetMutualFundISIN(ref f_strArrayListISIN))
					{
						CErrorLog.WriteLog(TERMINAL_MUTUAL_FUND_INFO,
							"GetMutualFundISIN()",
							"GetMutualFundISIN() Failed.",
							(short)(ENUM_CODES.syserror)); 
	
						return (-1);
					}
				}
				catch(Exception exc)
				{
					CErrorLog.WriteLog(TERMINAL_MUTUAL_FUND_INFO,
						" GetMutualFundISIN()",
						"GetMutualFundISIN() Failed. Exception : " + exc.Message,
						(short)(ENUM_CODES.syserror)); 
					return (-1);
				}
			}
			return(0);
		}

		/// <summary>
		/// The fund name comes back through the ref argument passed on to the scrip store.
		/// </summary>
		public short GetMutualFundNameForISIN(string f_strISINNo, ref string f_strMFName)
		{
			lock(m_objMREMFScrip)
			{
				try
				{
					if(-1 == m_objMFScripInfo.GetMutualFundNameForISIN(f_strISINNo,ref f_strMFName))
					{
						CErrorLog.WriteLog(TERMINAL_MUTUAL_FUND_INFO,
							" GetMutualFundNameForISIN()",
							" GetMutualFundNameForISIN() Failed.",
							(short)(ENUM_CODES.syserror)); 
	
						return (-1);
					}
				}
				catch(Exception exc)
				{
					CErrorLog.WriteLog(TERMINAL_MUTUAL_FUND_INFO,
						" GetMutualFundNameForISIN()",
						"GetMutualFundNameForISIN() Failed. Exception : " + exc.Message,
						(short)(ENUM_CODES.syserror)); 
					return (-1);
				}
			}
			return(0);
		}

		/// <summary>
		/// Same pattern, returning the scheme name for an ISIN.
		/// </summary>
		public short GetMutualFundSchemeForISIN(string f_strISINNo, ref string f_strSchemeName)
		{
			lock(m_objMREMFScrip)
			{
				try
				{
					if(-1 == m_objMFScripInfo.GetMutualFundSchemeForISIN(f_strISINNo,ref f_strSchemeName))
					{
						CErrorLog.WriteLog(TERMINAL_MUTUAL_FUND_INFO,
							" GetMutualFundSchemeForISIN()",
							" GetMutualFundSchemeForISIN() Failed.",
							(short)(ENUM_CODES.syserror)); 
	
						return (-1);
					}
				}
				catch(Exception exc)
				{
					CErrorLog.WriteLog(TERMINAL_MUTUAL_FUND_INFO,
						" GetMutualFundSchemeForISIN()",
						"GetMutualFundSchemeForISIN() Failed. Exception : " + exc.Message,
						(short)(ENUM_CODES.syserror)); 
					return (-1);
				}
			}
			return(0);
		}
		
		/// <summary>
		/// Reverse lookup from scheme name to ISIN, with the same logging and return rules.
		/// </summary>
		public short GetMutualFundISINForSchemeName(string f_strSchemeName, ref string f_strISINNo)
		{
			lock(m_objMREMFScrip)
			{
				try
				{
					if(-1 == m_objMFScripInfo.GetMutualFundISINForSchemeName(f_strSchemeName,ref f_strISINNo))
					{
						CErrorLog.WriteLog(TERMINAL_MUTUAL_FUND_INFO,
							" GetMutualFundISINForSchemeName()",
							" GetMutualFundISINForSchemeName() Failed.",
							(short)(ENUM_CODES.syserror)); 
	
						return (-1);
					}
				}
				catch(Exception exc)
				{
					CErrorLog.WriteLog(TERMINAL_MUTUAL_FUND_INFO,
						" GetMutualFundISINForSchemeName()",
						"GetMutualFundISINForSchemeName() Failed. Exception : " + exc.Message,
						(short)(ENUM_CODES.syserror)); 
					return (-1);
				}
			}
			return(0);
		}

		/// <summary>
		/// Looks up one scheme by f_nFTCode and f_btPolicyCode under the scrip lock; a -1 or an
		/// exception gives -1 after logging.
		/// </summary>
		public short GetMFScripInfo(int f_nFTCode, Byte[] f_btPolicyCode, ref CTickerPlantMFScripInfo f_objTickerPlantMFScripInfo)
		{
			lock(m_objMREMFScrip)
			{
				try
				{
					if(-1 == m_objMFScripInfo.GetMFScripInfo(f_nFTCode,
						f_btPolicyCode,
						ref f_objTickerPlantMFScripInfo))
					{
						CErrorLog.WriteLog("MFScripInfo.cs",
							"GetMFForQuickWatch()",
							"GetMFForQuickWatch Failed.",
							(short)(ENUM_CODES.syserror)); 
						return (-1);
					}

				}
				catch(Exception)
				{
					CErrorLog.WriteLog(TERMINAL_MUTUAL_FUND_INFO,
						" GetMFScripInfo()",
						" GetMFScripInfo() Failed.",
						(short)(ENUM_CODES.syserror)); 
					return(-1);
				}
			}
			return(0);
		}
		/// <summary>
		/// Hands the caller's CLINKLIST to the scrip store along with the company and fund name,
		/// under the scrip lock. A -1 is logged at ERROR level and exceptions at syserror.
		/// </summary>
		public short GetMFScripInfoRecords(string f_strMutualFundCompany, string f_strMFName, CLINKLIST f_objLinkListRecords)
		{
			lock(m_objMREMFScrip)
			{
				try
				{
					if(-1 == m_objMFScripInfo.GetMFScripInfoRecords(f_strMutualFundCompany,
						f_strMFName,f_objLinkListRecords))
					{
						CErrorLog.WriteLog(TERMINAL_MUTUAL_FUND_INFO,
							"GetMFScripInfoRecords()",
							"GetMFScripInfoRecords Failed.",
							(short)(ENUM_CODES.ERROR)); 
						return (-1);
					}
				}
				catch(Exception)
				{
					CErrorLog.WriteLog(TERMINAL_MUTUAL_FUND_INFO,
						" GetMFScripInfoRecords()",
						" GetMFScripInfoRecords() Failed.",
						(short)(ENUM_CODES.syserror)); 
					return(-1);
				}
			}
			return(0);
		}
	}
}
