/*
 * Wraps four per-segment stores (scrip master, market picture, additional detail and open
 * interest), each built once in the constructor and reached through this class's methods. Methods
 * report a short status: 0 for success, and -1 when the underlying store returns -1 or, for the
 * guarded calls, throws. Most calls into the scrip store run inside a lock on one static object
 * shared by every instance, and their exceptions are caught and logged. The market-picture,
 * additional-detail and open-interest calls take no lock and have no try/catch, so their
 * exceptions reach the caller. Market-picture conversion and GetPreviousInterest read from the
 * same additional-detail store that AddBSEINXAdditionalInfo writes to, so only detail added before
 * those calls can be found by them.
 */
#region NameSpaces

	using System;
	using System.Collections;
	using System.Runtime.CompilerServices;
	using System.Threading;
	using TickerPlant_Common;
#endregion

namespace TickerPlant_BSEINX
{
	public class CBSEINXDataInfo
	{
		/// <summary>
		/// Static and public, so this one lock object is shared by all instances. Scrip-store calls
		/// on different instances therefore also wait for each other.
		/// </summary>
		public static object m_objMREBSEINXScrip;
		/// <summary>
		/// Scrip master store. Except for the file-size check, every call into it below is made
		/// while holding m_objMREBSEINXScrip.
		/// </summary>
		private CBSEINXScripInfo m_objBSEINXScripInfo;
		private CBSEINXScripInfo m_objTempBSEINXScripInfo;
		/// <summary>
		/// Market-picture store. Calls to it here take no lock and are not wrapped in try/catch.
		/// </summary>
		private CBSEINXMarketPictureInfo m_objBSEINXMarketPictureInfo;
		/// <summary>
		/// Additional-detail store. It is written through AddBSEINXAdditionalInfo and read as a
		/// lookup source by the market-picture conversions and by GetPreviousInterest.
		/// </summary>
		private CBSEINXAdditionalInfo m_objBSEINXAdditionalInfo;
		/// <summary>
		/// Open-interest store. Like the market-picture store, it is called without the shared
		/// lock.
		/// </summary>
		private CBSEINXOpenInterestInfo m_objBSEINXOpenInterestInfo;
		private CLINKLIST m_objLinkListForTempBSEINXRecords;
        		
		public CBSEINXDataInfo()
		{
			// The first instance stores a new object in the static field. Later instances keep
			// it, so every instance locks on the same object.
			Interlocked.CompareExchange(ref m_objMREBSEINXScrip, new object(), null);
			m_objBSEINXScripInfo = new CBSEINXScripInfo();			
			m_objBSEINXMarketPictureInfo = new CBSEINXMarketPictureInfo();
			m_objBSEINXAdditionalInfo = new CBSEINXAdditionalInfo();
			m_objBSEINXOpenInterestInfo = new CBSEINXOpenInterestInfo();
			m_objTempBSEINXScripInfo = new CBSEINXScripInfo();
			m_objLinkListForTempBSEINXRecords = new CLINKLIST();			
		}
			
		#region CheckFileSizeIntegrityBSEINXScrip
		/// <summary>
		/// Forwards the file size to the scrip store without taking the lock, and returns the
		/// store's short result unchanged.
		/// </summary>
		public short CheckFileSizeIntegrityBSEINXScrip(long f_nFileSize)
		{			
			return m_objBSEINXScripInfo.CheckFileSizeIntegrity(f_nFileSize);
		}
		#endregion

		#region GetBSEINXMaxLastUpdateTime
		/// <summary>
		/// Reads the latest update time from the scrip store under the lock. The local starts at 0
		/// and is returned from the catch, so a result of 0 can mean either that the store reported
		/// 0 or that it threw.
		/// </summary>
		public int GetBSEINXMaxLastUpdateTime()
		{
			int nBSEINXScripMaxLastUpdateTime=0;
			
			// Returning from inside the catch still releases the lock, because a lock block runs
			// Monitor.Exit in a finally.
			lock(m_objMREBSEINXScrip)
			{
				try
				{				
					nBSEINXScripMaxLastUpdateTime = m_objBSEINXScripInfo.GetMaxLastUpdateTime();
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEINXDataInfo.cs"," GetMaxLastUpdateTime()"," GetMaxLastUpdateTime() Failed.  Execption : "+ex.Message,8);				
					return nBSEINXScripMaxLastUpdateTime;		
				}
			}
			return nBSEINXScripMaxLastUpdateTime;				
		}
		#endregion

		#region GetBSEINXTempMaxLastUpdateTime
		/// <summary>
		/// Reads the maximum update time from m_objBSEINXScripInfo under the lock. An exception is
		/// logged and yields the initial 0.
		/// </summary>
		public int GetBSEINXTempMaxLastUpdateTime()
		{
			int nBSEINXTempScripMaxLastUpdateTime=0;
			
			lock(m_objMREBSEINXScrip)
			{
				try
				{
					nBSEINXTempScripMaxLastUpdateTime = m_objBSEINXScripInfo.GetMaxLastUpdateTime();
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEINXDataInfo.cs"," GetBSEINXTempMaxLastUpdateTime()"," GetBSEINXTempMaxLastUpdateTime() Failed.  Execption : "+ex.Message,8);		
					return nBSEINXTempScripMaxLastUpdateTime;		
				}
			}
			return nBSEINXTempScripMaxLastUpdateTime;				
		}
		#endregion

		#region GetBSEINXTempMinLastUpdateTime
		/// <summary>
		/// Reads the minimum update time from m_objBSEINXScripInfo under the lock. As with the
		/// maximum readers, a thrown exception is logged and 0 is returned.
		/// </summary>
		public int GetBSEINXTempMinLastUpdateTime()
		{
			int nBSEINXTempScripMinLastUpdateTime=0;
			
			lock(m_objMREBSEINXScrip)
			{
				try
				{
					nBSEINXTempScripMinLastUpdateTime = m_objBSEINXScripInfo.GetMinLastUpdateTime();
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEINXDataInfo.cs"," GetBSEINXTempMinLastUpdateTime()"," GetBSEINXTempMinLastUpdateTime() Failed.  Execption : "+ex.Message,8);		
					return nBSEINXTempScripMinLastUpdateTime;		
				}
			}
			return nBSEINXTempScripMinLastUpdateTime;				
		}
		#endregion
		#region Scrip Load
		#region ConvertStructToClassInfo
		#region Convert Structure into Market Picture Class Info Object
		/// <summary>
		/// Converts a feed market-picture structure into the caller's object in two steps. It first
		/// looks up the matching additional detail using the eight scrip key fields from
		/// ScripDetail, then passes the structure and that detail to the market-picture store for
		/// conversion.
		/// </summary>
		public short ConvertStructToClassInfo(tagInfoFeedBSEINXMarketPictureInfo f_stInfoFeedBSEINXMarketPictureInfo, CTickerPlantBSEINXMarketPictureInfo f_objTickerPlantBSEINXMarketPictureInfo)
		{			
			// A fresh object on each call. It is passed by ref, so the lookup can fill it or
			// replace it.
			CTickerPlantBSEINXAdditionalInfo objTickerPlantUSEAdditionalInfo = new CTickerPlantBSEINXAdditionalInfo();			
			
			// The lookup result does not change the outcome. When it returns -1, the empty block
			// lets conversion go ahead with the additional-info object as it stands.
			if(-1 == m_objBSEINXAdditionalInfo.GetBSEINXAdditionalDetail(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.ContractTokenNo,
										f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.AssetCode,
										f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.AssetSymbol,
										f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.FTCode,
										f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.InstrumentName,
										f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.ExpiaryDate,
										f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.StrikePrice,
										f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.OptionType, 
										ref objTickerPlantUSEAdditionalInfo))
			{}

			// Only this conversion step decides the return value. A -1 here is logged and returned
			// as -1.
			if(-1 == m_objBSEINXMarketPictureInfo.ConvertStructToClassInfo(f_stInfoFeedBSEINXMarketPictureInfo, objTickerPlantUSEAdditionalInfo, f_objTickerPlantBSEINXMarketPictureInfo))
			{
				CErrorLog.WriteLog("BSEINXDataInfo.cs"," ConvertStructToClassInfo()",
										"ConvertStructToClassInfo() Failed.",42);	
				return (-1);
			}
			return(0);
		}
		#endregion
		#region Convert Structure into Additional Info Object
		/// <summary>
		/// Passes the feed additional-info structure straight to the additional-detail store for
		/// conversion into the caller's object, logging and returning -1 if the store returns -1.
		/// </summary>
		public short ConvertStructToClassInfo(tagInfoFeedBSEINXAdditionalInfo f_stInfoFeedBSEINXAdditionalInfo,
				CTickerPlantBSEINXAdditionalInfo f_objTickerPlantBSEINXAdditionalInfo)
		{
			if(-1 == m_objBSEINXAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedBSEINXAdditionalInfo, f_objTickerPlantBSEINXAdditionalInfo))
			{
				CErrorLog.WriteLog("BSEINXDataInfo.cs"," ConvertStructToClassInfo()",
										"ConvertStructToClassInfo() Failed.",42);	
				return (-1);
			}
			return(0);
		}
		#endregion
		#region Convert Structure into Market Picture Class info object for No MD Update Flag
		/// <summary>
		/// Follows the same lookup-then-convert path as the two-argument overload, but also passes
		/// f_bNoMDFlag through to the market-picture store. Its failure log names the No MD case so
		/// the two overloads can be told apart.
		/// </summary>
		public short ConvertStructToClassInfo(tagInfoFeedBSEINXMarketPictureInfo f_stInfoFeedBSEINXMarketPictureInfo, CTickerPlantBSEINXMarketPictureInfo f_objTickerPlantBSEINXMarketPictureInfo, bool f_bNoMDFlag)
		{			
			// Filled by the lookup below. An unmatched lookup still leaves a usable object for the
			// conversion step.
			CTickerPlantBSEINXAdditionalInfo objTickerPlantBSEINXAdditionalInfo = new CTickerPlantBSEINXAdditionalInfo();			
			
			if(-1 == m_objBSEINXAdditionalInfo.GetBSEINXAdditionalDetail(f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.ContractTokenNo,
				f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.AssetCode,
				f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.AssetSymbol,
				f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.FTCode,
				f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.InstrumentName,
				f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.ExpiaryDate,
				f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.StrikePrice,
				f_stInfoFeedBSEINXMarketPictureInfo.ScripDetail.OptionType, 
				ref objTickerPlantBSEINXAdditionalInfo))
			{}

			// As in the other overload, only this call's -1 makes the method fail.
			if(-1 == m_objBSEINXMarketPictureInfo.ConvertStructToClassInfo(f_stInfoFeedBSEINXMarketPictureInfo, objTickerPlantBSEINXAdditionalInfo, f_objTickerPlantBSEINXMarketPictureInfo, f_bNoMDFlag))
			{
				CErrorLog.WriteLog("BSEINXDataInfo.cs"," ConvertStructToClassInfo()",
										"ConvertStructToClassInfo() For No MD Failed.",42);	
				return (-1);
			}
			return(0);
		}
		#endregion
		#endregion
		#region AddOrUpdateBSEINXMarketPictureDetail
		/// <summary>
		/// Stores the converted record through the market-picture store without locking. A -1 from
		/// the store is logged and passed on.
		/// </summary>
		public short AddorUpdateBSEINXMarketPictureDetail(CTickerPlantBSEINXMarketPictureInfo f_objTickerPlantBSEINXMarketPictureInfo)
		{
			if(-1 == m_objBSEINXMarketPictureInfo.AddorUpdateBSEINXMarketPictureDetail(f_objTickerPlantBSEINXMarketPictureInfo))
			{
				CErrorLog.WriteLog("BSEINXDataInfo.cs","AddorUpdateBSEINXMarketPictureDetail()",
										"AddorUpdateBSEINXMarketPictureDetail() Failed.",42);	
				return (-1);
			}
			return(0);
		}
		#endregion
		#region GetBSEINXScripInfo
		/// <summary>
		/// Collects scrip records for the given portfolio into the caller's list while holding the
		/// lock. A -1 from the store is returned without a log entry; only exceptions are logged.
		/// </summary>
		public short GetBSEINXScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLINKLIST)
		{						
			lock(m_objMREBSEINXScrip)
			{
				try
				{				
					// The list is passed by ref, so the store can hand back a different list
					// object than the one the caller passed in.
					if(-1 == m_objBSEINXScripInfo.GetBSEINXScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLINKLIST))
					{					
						return (-1);
					}
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEINXDataInfo.cs"," GetBSEINXScripInfo()"," GetBSEINXScripInfo() Failed.  Execption : "+ex.Message,8);								
					return (-1);
				}
			}
			return(0);
		}
		
		/// <summary>
		/// Looks up a single scrip by the eight key fields and fills the caller's object, under the
		/// lock. A store -1 is returned unlogged, while an exception is logged and also gives -1.
		/// </summary>
		public short GetBSEINXScripInfo(int f_nContractTokenNo,
										int f_nAssetCode,
										byte[] f_btAssetSymbol,
										int f_nFTCode,
										byte[] f_btInstrumentName,
										int f_nExpiryDate,
										int f_nStrikePrice,
										byte[] f_btOptionType,
										CTickerPlantBSEINXScripInfo f_objTickerPlantBSEINXScripInfo)
		{				
			lock(m_objMREBSEINXScrip)
			{
				try
				{								
					if(-1 == m_objBSEINXScripInfo.GetBSEINXScripInfo(f_nContractTokenNo,f_nAssetCode, f_btAssetSymbol, f_nFTCode, f_btInstrumentName, f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_objTickerPlantBSEINXScripInfo))
					{					
						return (-1);
					}
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEINXDataInfo.cs"," GetBSEINXScripInfo()"," GetBSEINXScripInfo() Failed.  Execption : "+ex.Message,8);								
					return (-1);
				}
			}
			return(0);
		}
		#endregion
		#region GetBSEINXMarketPictureInfo
		/// <summary>
		/// Reads a market-picture record by the same eight key fields as GetBSEINXScripInfo, but
		/// without the lock or exception handling.
		/// </summary>
		public short GetBSEINXMarketPictureInfo(int f_nContractTokenNo,
												int f_nAssetCode,
												byte[] f_btAssetSymbol,
												int f_nFTCode,
												byte[] f_btInstrumentName,
												int f_nExpiryDate,
												int f_nStrikePrice,
												byte[] f_btOptionType,
												CTickerPlantBSEINXMarketPictureInfo f_objTickerPlantBSEINXMarketPictureInfo)
		{
			
			if(-1 == m_objBSEINXMarketPictureInfo.GetBSEINXMarketPictureInfo(f_nContractTokenNo, f_nAssetCode, f_btAssetSymbol, f_nFTCode, f_btInstrumentName, f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_objTickerPlantBSEINXMarketPictureInfo))
			{
				return (-1);
			}
		
			return(0);
		}
		#endregion
		#region DeleteBSEINXMarketPictureInfo
		/// <summary>
		/// Removes a market-picture record by the eight scrip key fields and passes on the store's
		/// -1. It does not lock and does not log.
		/// </summary>
		public short DeleteBSEINXMarketPictureInfo(int f_nContractTokenNo, int f_nAssetCode, byte[] f_btAssetSymbol, int f_nFTCode, byte[] f_btInstrumentName, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType)
		{
			if(-1 == m_objBSEINXMarketPictureInfo.DeleteBSEINXMarketPictureInfo(f_nContractTokenNo, f_nAssetCode, f_btAssetSymbol, f_nFTCode, f_btInstrumentName, f_nExpiryDate, f_nStrikePrice, f_btOptionType))
			{
				return (-1);
			}
		
			return(0);
		}
		#endregion
		#region DeleteBSEINXAdditionalInfo
		/// <summary>
		/// Removes additional detail using the segment id and instrument type plus the eight scrip
		/// key fields, and passes on the store's -1 without locking or logging.
		/// </summary>
		public short DeleteBSEINXAdditionalInfo(int f_nSegmentId, int f_nInstrumentType, int f_nContractTokenNo, int f_nAssetCode, byte[] f_btAssetSymbol, int f_nFTCode, byte[] f_btInstrumentName, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType)
		{
			if(-1 == m_objBSEINXAdditionalInfo.DeleteBSEINXAdditionalInfo(f_nSegmentId, f_nInstrumentType, f_nContractTokenNo, f_nAssetCode, f_btAssetSymbol, f_nFTCode, f_btInstrumentName, f_nExpiryDate, f_nStrikePrice, f_btOptionType))
			{
				return (-1);
			}
		
			return(0);
		}
		#endregion
		#region GetBSEINXScripInfoForQuickWatch
		/// <summary>
		/// Fills the caller's list with quick-watch scrip records for the portfolio under the lock.
		/// Unlike GetBSEINXScripInfo, a store -1 is logged here before it is returned.
		/// </summary>
		public short GetBSEINXScripInfoForQuickWatch(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListBSEINXScripMaster)
		{
			lock(m_objMREBSEINXScrip)
			{
				try
				{
					if(-1 == m_objBSEINXScripInfo.GetBSEINXScripInfoForQuickWatch(f_objTickerPlantPortFolioInfo, ref f_objLinkListBSEINXScripMaster))
					{
						CErrorLog.WriteLog("BSEINXDataInfo.cs"," GetBSEINXScripInfoForQuickWatch()",
									"GetBSEINXScripInfoForQuickWatch() Failed.",42);	
						return (-1);
					}
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEINXDataInfo.cs"," GetBSEINXScripInfoForQuickWatch()"," GetBSEINXScripInfoForQuickWatch() Failed.  Execption : "+ex.Message,8);								
					return (-1);
				}
			}
			return(0);
		}
		#endregion

		#region GetExpiryDates
		/// <summary>
		/// Fills an ArrayList with expiry dates for a symbol, instrument and option type, passing
		/// the exact-match flag to the store, under the lock. A store -1 is returned without
		/// logging.
		/// </summary>
		public short GetExpiryDates(string f_strSymbol, bool f_bExactmatch, string f_strInstrument, string f_strOptionType, ref ArrayList f_nArrayExpiryDates)
		{
			lock(m_objMREBSEINXScrip)
			{
				try
				{
					if(-1 == m_objBSEINXScripInfo.GetExpiryDates(f_strSymbol, f_bExactmatch, f_strInstrument, f_strOptionType, ref f_nArrayExpiryDates))
					{
						return (-1);
					}
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEINXDataInfo.cs"," GetExpiryDates()"," GetExpiryDates() Failed.  Execption : "+ex.Message,8);								
					return (-1);
				}
			}
			return(0);
		}
		#endregion

		#region GetStrikePrice
		/// <summary>
		/// Fills an ArrayList with strike prices for a symbol, instrument, option type and expiry
		/// date, under the lock. Only exceptions are logged.
		/// </summary>
		public short GetStrikePrice(string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nExpiryDate, ref ArrayList f_nArrayStrikePrice)
		{
			lock(m_objMREBSEINXScrip)
			{
				try
				{
					if(-1 == m_objBSEINXScripInfo.GetStrikePrice(f_strSymbol, f_strInstrument, f_strOptionType, f_nExpiryDate, ref f_nArrayStrikePrice))
					{
						return (-1);
					}
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEINXDataInfo.cs"," GetStrikePrice()"," GetStrikePrice() Failed.  Execption : "+ex.Message,8);								
					return (-1);
				}
			}
			return(0);
		}
		#endregion


		#region GetBSEINXQuickWatch
		/// <summary>
		/// Finds one quick-watch scrip from text fields, with the strike price given as a string,
		/// and fills the caller's object, which is passed by ref, under the lock.
		/// </summary>
		public short GetBSEINXQuickWatch(string f_strSymbol, int f_nExpiryDate, string f_strStrumentType, string f_strOptionType, string f_strStrikePrice, ref CTickerPlantBSEINXScripInfo f_objTickerPlantUSEScripInfo)
		{
			lock(m_objMREBSEINXScrip)
			{
				try
				{
					if(-1 == m_objBSEINXScripInfo.GetBSEINXQuickWatch(f_strSymbol, f_nExpiryDate, f_strStrumentType, f_strOptionType, f_strStrikePrice, ref f_objTickerPlantUSEScripInfo))
					{
						return (-1);
					}
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEINXDataInfo.cs"," GetBSEINXQuickWatch()"," GetBSEINXQuickWatch() Failed.  Execption : "+ex.Message,8);								
					return (-1);
				}
			}
			return(0);
		}
		#endregion

		#region GetContractTypeRecordsWithSymbol
		/// <summary>
		/// Collects contract records for a symbol and instrument, honouring the exact-match flag,
		/// under the lock. Both a store -1 and an exception are logged, under different log
		/// arguments.
		/// </summary>
		public short GetContractTypeRecordsWithSymbol(string f_strSymbol, string f_strInstrument, bool f_bExactmatch, ref CLINKLIST f_objLinkListBFXFAOScripMaster)
		{
			lock(m_objMREBSEINXScrip)
			{
				try
				{
					if(-1 == m_objBSEINXScripInfo.GetContractTypeRecordsWithSymbol(f_strSymbol, f_strInstrument, f_bExactmatch, ref f_objLinkListBFXFAOScripMaster))
					{
						CErrorLog.WriteLog("BSEINXDataInfo.cs","GetContractTypeRecordsWithSymbol()","GetContractTypeRecordsWithSymbol() Failed.",42);	
						return (-1);
					}
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEINXDataInfo.cs"," GetContractTypeRecordsWithSymbol()"," GetContractTypeRecordsWithSymbol() Failed.  Execption : "+ex.Message,8);								
					return (-1);
				}
			}
			return(0);
		}
		#endregion

		#region GetContractTypeRecords
		/// <summary>
		/// Fills the caller's list with contract-type records from the scrip store under the lock.
		/// A store -1 is returned without a log entry.
		/// </summary>
		public short GetContractTypeRecords(ref CLINKLIST f_objLinkListBSEINXScripMaster)
		{
			lock(m_objMREBSEINXScrip)
			{
				try
				{
					if(-1 == m_objBSEINXScripInfo.GetContractTypeRecords(ref f_objLinkListBSEINXScripMaster))
					{
						return (-1);
					}
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEINXDataInfo.cs"," GetContractTypeRecords()"," GetContractTypeRecords() Failed.  Execption : "+ex.Message,8);								
					return (-1);
				}
			}
			
			return(0);
		}
		#endregion

		#region InitialiseBSEINXScripMasterFTPFileInfo
		/// <summary>
		/// Returns 0 for any file name and reads or changes no state.
		/// </summary>
		public short InitialiseBSEINXScripMasterFTPFileInfo(string f_strFileName)
		{
			return(0);
		}
		#endregion
		#endregion

		#region Additional Load
		#region AddBSEINXAdditionalInfo
		/// <summary>
		/// Delegates to the additional-detail store's add-or-update call. Records added here are
		/// what the later GetBSEINXAdditionalDetail lookups in the conversions and
		/// GetPreviousInterest can find.
		/// </summary>
		public short AddBSEINXAdditionalInfo(CTickerPlantBSEINXAdditionalInfo f_objTickerPlantBSEINXAdditionalInfo)
		{			
			if(-1 == m_objBSEINXAdditionalInfo.AddOrUpdateBSEINXAdditionalDetail(f_objTickerPlantBSEINXAdditionalInfo))
			{
				CErrorLog.WriteLog("BSEINXDataInfo.cs","AddBSEINXAdditionalInfo()","AddOrUpdateBSEINXAdditionalDetail() Failed.",41);		
				return (-1);
			}
			return(0);
		}
		#endregion
		#endregion

		#region GetQuote
		#region GetBSEINXGetQuoteScripDataInfo
		/// <summary>
		/// Fills a get-quote object, passed by ref, from the scrip store, keyed by feed code, asset
		/// token, option and instrument type, symbol, expiry and strike. This runs under the lock,
		/// and both a store -1 and an exception are logged.
		/// </summary>
		public short GetBSEINXGetQuoteScripDataInfo(int f_nFTCode, int f_nAssetToken, byte[] f_btOptionType, byte[] f_btInstrumentType, byte[] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
		{
			lock(m_objMREBSEINXScrip)
			{
				try
				{
					if(-1 == m_objBSEINXScripInfo.GetBSEINXGetQuoteScripDataInfo(f_nFTCode, f_nAssetToken, f_btOptionType, f_btInstrumentType, f_btSymbol, f_nExpiryDate, f_nStrikePrice, ref f_objGetQuoteScripDataInfo))
					{
						CErrorLog.WriteLog("BSEINXDataInfo.cs"," GetBSEINXGetQuoteScripDataInfo()",
							" GetBSEINXGetQuoteScripDataInfo () Failed.",42);	
						return (-1);
					}
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEINXDataInfo.cs"," GetBSEINXGetQuoteScripDataInfo()"," GetBSEINXGetQuoteScripDataInfo() Failed.  Execption : "+ex.Message,8);								
					return (-1);
				}
			}
			return(0);
		}
        
		/// <summary>
		/// Second GetExpiryDates overload. It takes a product code and instrument type name and
		/// fills a SortedList passed by ref under the lock; unlike the ArrayList overload, a store
		/// -1 is logged before returning.
		/// </summary>
		public short GetExpiryDates(string f_strProductCode, string f_strInstTypeName, ref SortedList f_nSortedListExpiryDates)
		{
			lock(m_objMREBSEINXScrip)
			{
				try
				{
					if(-1 == m_objBSEINXScripInfo.GetExpiryDates(f_strProductCode, f_strInstTypeName, ref f_nSortedListExpiryDates))
					{
						CErrorLog.WriteLog("BSEINXDataInfo.cs"," GetExpiryDates()"," GetExpiryDates() Failed.",41);
						return (-1);
					}
				}
				catch(Exception ex)
				{
					CErrorLog.WriteLog("BSEINXDataInfo.cs"," GetExpiryDates()"," GetExpiryDates() Failed.  Execption : "+ex.Message,8);								
					return (-1);
				}
			}
			return(0);
		}
		#endregion
		#endregion

		#region OpenInterest
		#region AddOrUpdateBSEINXOpenInterestInfo
		/// <summary>
		/// Stores an open-interest record through the open-interest store's add-or-update call.
		/// There is no lock, and a -1 is logged and returned.
		/// </summary>
		public short AddOrUpdateBSEINXOpenInterestInfo (CTickerPlantBSEINXOpenInterestInfo f_objTickerPlantBSEINXOpenInterestInfo)
		{			
			if(-1 == m_objBSEINXOpenInterestInfo.AddOrUpdateBSEINXOpenInterestInfo(f_objTickerPlantBSEINXOpenInterestInfo))
			{
				CErrorLog.WriteLog("BSEINXDataInfo.cs","AddOrUpdateNSEFAOOpenInterestInfo()","AddOrUpdateNSEFAOOpenInterestInfo() Failed.",42);	
				return (-1);
			}
			return(0);
		}
		#endregion

		#region ConvertStructToClass
		/// <summary>
		/// Converts a feed open-interest broadcast structure into the caller's object through the
		/// open-interest store. A -1 is logged and returned.
		/// </summary>
		public short ConvertStructToClass(tagInfoFeedBSEINXOpenInterestBroadCastInfo f_stTickerPlantBSEINXOpenInterestBroadCastInfo,
										CTickerPlantBSEINXOpenInterestInfo f_objTickerPlantBSEINXOpenInterestInfo)
		{
			if(-1 == m_objBSEINXOpenInterestInfo.ConvertStructToClass(f_stTickerPlantBSEINXOpenInterestBroadCastInfo, f_objTickerPlantBSEINXOpenInterestInfo))
			{
				CErrorLog.WriteLog("BSEINXDataInfo.cs","ConvertStructToClass()",
										"ConvertStructToClass() For USE OpenInterest failed.",42);	
				return (-1);
			}
			return(0);
		}
		#endregion

		#region GetBSEINXOpenInterestInfo
		/// <summary>
		/// Reads an open-interest record into the caller's object, keyed like the get-quote lookup.
		/// There is no lock or exception handling, and a store -1 is passed on unlogged.
		/// </summary>
		public short GetBSEINXOpenInterestInfo(int f_nFTCode, 
											int f_nAssetToken, 
											byte[] f_btOptionType, 
											byte[] f_btInstrumentType, 
											byte[] f_btSymbol, 
											int f_nExpiryDate, 
											int f_nStrikePrice,
											CTickerPlantBSEINXOpenInterestInfo f_objTickerPlantBSEINXOpenInterestInfo)
		{		
		
			if(-1 == m_objBSEINXOpenInterestInfo.GetBSEINXOpenInterestInfo(f_nFTCode, 
				f_nAssetToken , 
				f_btOptionType, 
				f_btInstrumentType, 
				f_btSymbol, 
				f_nExpiryDate, 
				f_nStrikePrice, 
				f_objTickerPlantBSEINXOpenInterestInfo))
			{
				return (-1);
			}		
			return(0);
		}
		#endregion

		#region GetPreviousInterest
		/// <summary>
		/// Returns the previous open interest held in the additional detail for the given scrip
		/// key. The value comes from the additional-detail store rather than the open-interest
		/// store.
		/// </summary>
		public int GetPreviousInterest(int f_nContractTokenNo,
										int f_nAssetCode,
										byte[] f_btAssetSymbol,
										int f_nFTCode,
										byte[] f_btInstrumentName,
										int f_nExpiryDate,
										int f_nStrikePrice,
										byte[] f_btOptionType)
		{
			CTickerPlantBSEINXAdditionalInfo objTickerPlantBSEINXAdditionalInfo = new CTickerPlantBSEINXAdditionalInfo();	
			if( -1 == m_objBSEINXAdditionalInfo.GetBSEINXAdditionalDetail(f_nContractTokenNo,
				f_nAssetCode,
				f_btAssetSymbol,
				f_nFTCode,
				f_btInstrumentName,	
				f_nExpiryDate,
				f_nStrikePrice,
				f_btOptionType
				, ref objTickerPlantBSEINXAdditionalInfo))
			{
				// A failed lookup gives 0, the same value as a record whose previous open interest
				// really is 0, so callers cannot tell the two cases apart.
				return 0;
			}
			else
			{
				// Read from the object the lookup filled or replaced through the ref parameter.
				return (objTickerPlantBSEINXAdditionalInfo.m_nPrevOpenInterest);
			}
		}
		#endregion
		#endregion
	}
}
