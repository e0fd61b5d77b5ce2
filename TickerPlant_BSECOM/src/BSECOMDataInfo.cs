using System;
using System.Collections;
using TickerPlant_BSECOM;
using TickerPlant_Common;


namespace TickerPlant_BSECOM
{
	/// <summary>
	/// Summary description for BSECOMDataInfo.
	/// </summary>
	public class BSECOMDataInfo
	{
		/// <summary>
		/// Both log codes are passed to CErrorLog.WriteLog as the last argument, so failures from
		/// this class can be filtered by code. Only GetContractTypeRecordsWithSymbol(string, bool,
		/// ...) uses 53; every other logged failure here uses 54.
		/// </summary>
		private const short BSECOM_SCRIP_HELP_LOG_CODE		= 54 ;
		private const short BSECOM_SCRIP_MASTER_LOG_CODE	= 53 ;

		/// <summary>
		/// The scrip master reader. Every call through it in this class is made while holding the
		/// lock on m_objMREBSECOMFAOScrip.
		/// </summary>
		private BSECOMScripInfo			m_objBSECOMScrip ;
		/// <summary>
		/// Market picture, additional info and open interest stores are called with no lock here,
		/// so any thread-safety for them has to come from their own classes.
		/// </summary>
		private	CBSECOMMarketPictureInfo	m_objBSECOMMarketPictureInfo ;
		private CBSECOMOpenInterest			m_objBSECOMOpenInterest ;
		private CBSECOMOpenInterestInfo		m_objBSECOMOpenInterestInfo ;
		private	BSECOMAdditionalInfo		m_objBSECOMAdditionalInfo ;

		/// <summary>
		/// A static lock object shared by every BSECOMDataInfo instance, so all instances serialise
		/// their scrip master calls through one monitor. The value 1 is boxed once, when the class
		/// loads, and that object is what lock() uses as the monitor.
		/// </summary>
		public	static	object	m_objMREBSECOMFAOScrip = 1;

		/// <summary>
		/// Constructor Function for BSECOMDataInfo Class
		/// </summary>
		public BSECOMDataInfo()
		{
			m_objBSECOMScrip			= new BSECOMScripInfo() ;
			m_objBSECOMMarketPictureInfo = new CBSECOMMarketPictureInfo() ;
			m_objBSECOMAdditionalInfo	= new BSECOMAdditionalInfo() ;
			m_objBSECOMOpenInterestInfo	= new CBSECOMOpenInterestInfo() ;
			m_objBSECOMOpenInterest		= new CBSECOMOpenInterest() ;
		}
		
		/// <summary>
		///  This method takes FTcode , scripcode , InstrumentType,Symbol as input and 
		///	 gives expiry dates in future
		/// </summary>
		/// <param name="f_nFTCode"></param>
		/// <param name="f_nScripCode"></param>
		/// <param name="f_strInstrument"></param>
		/// <param name="f_btSymbol"></param>
		/// <param name="f_strArraylistExpiryDates"></param>
		/// <returns></returns>
		public short GetExpiryDates ( int f_nFTCode , int f_nScripCode , string f_strInstrument , 
								 byte[] f_btSymbol , ref SortedList f_strArraylistExpiryDates)
		{
			// The lock covers only the reader call and the error log. The 0 return happens after
			// the lock is released.
			lock ( m_objMREBSECOMFAOScrip )
			{
				// The reader signals failure only by returning -1. Any other return value,
				// including other negatives, is treated as success.
				if ( m_objBSECOMScrip.GetExpiryDates ( f_nFTCode , f_nScripCode, f_strInstrument, 
											f_btSymbol , ref f_strArraylistExpiryDates ) == -1 ) 
				{
					CErrorLog.WriteLog( "BSECOMDataInfo.cs" , " GetExpiryDates()",
										"GetExpiryDates() Failed.",
										BSECOM_SCRIP_HELP_LOG_CODE);
					return -1 ;
				}
			}
			return 0 ;
		}

		/// <summary>
		///  This method retreives FAO Instrument all records from 
		///	 FAO scrip master
		/// </summary>
		/// <param name="f_nBSECOMSegmentId"></param>
		/// <param name="l_nBSECOMInstrumentType"></param>
		/// <param name="f_ArrayListBSECOMInstrument"></param>
		/// <returns></returns>
		public short GetBSECOMInstrumentforQuickWatch ( int f_nBSECOMSegmentId,
			int l_nBSECOMInstrumentType , 
			ref ArrayList f_ArrayListBSECOMInstrument )
		{
			// Like the other scrip master lookups, this runs under the shared lock. The caller's
			// list is filled through ref inside that lock.
			lock ( m_objMREBSECOMFAOScrip )
			{
				if ( m_objBSECOMScrip.GetBSECOMInstrumentforQuickWatch ( f_nBSECOMSegmentId,l_nBSECOMInstrumentType,ref f_ArrayListBSECOMInstrument ) == -1 ) 
				{
					CErrorLog.WriteLog( "BSECOMDataInfo.cs" , " GetBSECOMInstrumentforQuickWatch()",
						"GetBSECOMInstrumentforQuickWatch() Failed.",
						BSECOM_SCRIP_HELP_LOG_CODE);
					return -1 ;
				}
			}
			return 0 ;
		}
		/// <summary>
		/// Gets ExpiryDates according to OptionType and Symbol
		/// </summary>
		/// <param name="f_strOptionType"></param>
		/// <param name="f_strSymbol"></param>
		/// <param name="f_bExactmatch"></param>
		/// <param name="f_nArrayExpiryDates"></param>
		/// <returns></returns>
		public short GetExpiryDates ( string f_strOptionType , string f_strSymbol, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
		{
			// Unlike the byte-array overload of GetExpiryDates, this one also catches exceptions
			// from the reader. Both a -1 return and an exception come back as -1, so callers
			// cannot tell them apart.
			lock ( m_objMREBSECOMFAOScrip )
			{
				try
				{
					if ( m_objBSECOMScrip.GetExpiryDates ( f_strOptionType, f_strSymbol, f_bExactmatch, ref f_nArrayExpiryDates ) == -1 ) 
					{
						// This log text ends in "Execption :" but carries no exception message,
						// because this branch is a -1 return, not a thrown exception.
						CErrorLog.WriteLog( "BSECOMDataInfo.cs" , " GetExpiryDates()",
							" GetExpiryDates() Failed.  Execption : ",
							BSECOM_SCRIP_HELP_LOG_CODE);
						return -1 ;
					}
				}
				catch ( Exception E )
				{
					CErrorLog.WriteLog( "BSECOMDataInfo.cs" , " GetExpiryDates()",
						" GetExpiryDates() Failed." + "  Execption : "+ E.Message,
						BSECOM_SCRIP_HELP_LOG_CODE);
					return -1 ;
				}
			}

			return 0 ;
		}

		/// <summary>
		///	This retreives the FAO Symbols of the given Instrument
		///	for the Quick Watch.
		/// </summary>
		/// <param name="f_strInstrument"></param>
		/// <param name="f_ArrayListBSECOMSymbol"></param>
		/// <returns></returns>
		public short GetBSECOMFAOSymbolforQuickWatch( string f_strInstrument , 
			ref ArrayList f_ArrayListBSECOMSymbol )
		{
			lock ( m_objMREBSECOMFAOScrip )
			{
				if ( m_objBSECOMScrip.GetBSECOMSymbolforQuickWatch(f_strInstrument,ref f_ArrayListBSECOMSymbol ) == -1 ) 
				{
					// The log message names GetBSECOMInstrumentforQuickWatch although the failing
					// call is GetBSECOMSymbolforQuickWatch. Search the log by method text with
					// that in mind.
					CErrorLog.WriteLog( "BSECOMDataInfo.cs" , " GetBSECOMFAOSymbolforQuickWatch()",
						"GetBSECOMInstrumentforQuickWatch() Failed.",
						BSECOM_SCRIP_HELP_LOG_CODE);
					return -1 ;
				}
			}
			return 0 ;
		}


		/// <summary>
		/// Lookup by feed codes and byte-array fields. A failure returns -1 without writing to the
		/// error log, so the caller has to report it.
		/// </summary>
		public short GetBSECOMScrip ( int f_nFTCode , int f_nScripCode, byte[ ] f_btInstrument,
			byte[ ] f_btSymbol, int f_nExpiryDate, int f_nStrikePrice, byte[ ] f_btOptionType,
			 ref CTickerPlantBSECOMScripInfo f_objTickerPlantBSECOMScripInfo )
		{
			lock ( m_objMREBSECOMFAOScrip )
			{
				if ( m_objBSECOMScrip.GetBSECOMScrip ( f_nFTCode , f_nScripCode, f_btInstrument, 
					f_btSymbol, f_nExpiryDate, f_nStrikePrice, f_btOptionType,
					ref f_objTickerPlantBSECOMScripInfo ) == -1 ) 
				{
					return -1 ;
				}
			}
			return 0 ;
		}

		/// <summary>
		/// The GetQuote overload takes the same key fields as GetBSECOMScrip but as strings. It
		/// logs failures under code 54.
		/// </summary>
		public short GetBSECOMFAOGetQuoteScripDataInfo ( int f_nFTCode , 
														int f_nScripCode, 
														string f_strInstrument,
														string f_strSymbol, 
														int f_nExpiryDate, 
														int f_nStrikePrice, 
														string f_strOptionType,
														ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo )
		{
			lock ( m_objMREBSECOMFAOScrip )
			{
				if ( m_objBSECOMScrip.GetBSECOMFAOGetQuoteScripDataInfo ( f_nFTCode , f_nScripCode, f_strInstrument, 
					f_strSymbol, f_nExpiryDate, f_nStrikePrice, f_strOptionType,
					ref f_objGetQuoteScripDataInfo ) == -1 ) 
				{
					CErrorLog.WriteLog( "BSECOMDataInfo.cs" , " GetBSECOMFAOGetQuoteScripDataInfo()",
						" GetBSECOMFAOGetQuoteScripDataInfo() Failed.",
						BSECOM_SCRIP_HELP_LOG_CODE);
					return -1 ;
				}
			}
			return 0 ;
		}
		/// <summary>
		///	This retreives FAO ScripInfomation like 
		///	InstrumentName , Symbol , ExpiryDate , StrikePrice , OptionType
		///	from the given Symbol , ExpiryDate , Instrument , OptionType , StrikePrice.
		/// </summary>
		/// <param name="f_strSymbol"></param>
		/// <param name="f_nExpiryDate"></param>
		/// <param name="f_strInstrument"></param>
		/// <param name="f_strOptionType"></param>
		/// <param name="f_strStrikePrice"></param>
		/// <param name="l_objTickerPlantBSECOMFAOScripInfo"></param>
		/// <returns></returns>
		public short GetBSECOMScrip ( string f_strSymbol,int f_nExpiryDate, string f_strInstrument, string f_strOptionType , string f_strStrikePrice,
								 ref CTickerPlantBSECOMScripInfo l_objTickerPlantBSECOMFAOScripInfo )
		{
			// Like the byte-array GetBSECOMScrip, this overload does not log failures.
			lock ( m_objMREBSECOMFAOScrip )
			{
				if ( m_objBSECOMScrip.GetBSECOMScrip ( f_strSymbol, f_nExpiryDate, f_strInstrument, f_strOptionType, f_strStrikePrice,
											ref l_objTickerPlantBSECOMFAOScripInfo ) == -1 ) 
				{
					return -1 ;
				}
			}

			return 0 ;
		}
		
		/// <summary>
		/// This method Gets Previous Open Interest for FAO Scrip
		/// </summary>
		/// <param name="f_nSegmentId"></param>
		/// <param name="f_nInstrumentType"></param>
		/// <param name="f_nFTCode"></param>
		/// <param name="f_nScripCode"></param>
		/// <param name="f_btInstrument"></param>
		/// <param name="f_btSymbol"></param>
		/// <param name="f_nExpiryDate"></param>
		/// <param name="f_nStrikePrice"></param>
		/// <param name="f_btoptionType"></param>
		/// <returns></returns>
		public int GetPreviousOpenInterest ( int f_nSegmentId,int f_nInstrumentType , int f_nFTCode , int f_nScripCode, 
											byte[] f_btInstrument , byte[] f_btSymbol , int f_nExpiryDate , int f_nStrikePrice,
											byte[] f_btoptionType )
		{
			// A new object is created for every call, and the previous open interest is read from
			// it only when the lookup succeeds.
			CTickerPlantBSECOMAdditionalInfo	l_objCTickerPlantBSECOMAdditionalInfo = new CTickerPlantBSECOMAdditionalInfo() ;

			if ( m_objBSECOMAdditionalInfo.GetBSECOMAdditionalDetail ( f_nSegmentId,f_nInstrumentType,
														f_nFTCode , f_nScripCode, 
														f_btInstrument , f_btSymbol, 
														f_nExpiryDate , f_nStrikePrice , 
														f_btoptionType, ref l_objCTickerPlantBSECOMAdditionalInfo ) == -1 )
			{
				// A failed lookup returns 0, which callers cannot tell apart from a real previous
				// open interest of zero.
				return 0 ;
			}
			return l_objCTickerPlantBSECOMAdditionalInfo.m_nPrevOpenInterest ;
		}

		public short GetContractTypeRecordsWithSymbol ( string f_strSymbol, bool f_bExactmatch ,
														ref CLINKLIST f_objLinkListBSECOMScripMaster)
		{

			// This overload takes the shared lock like the instrument-name overload of
			// GetContractTypeRecordsWithSymbol. It is the only failure logged under the scrip
			// master code, 53.
			lock ( m_objMREBSECOMFAOScrip )
			{
				if ( m_objBSECOMScrip.GetContractTypeRecordsWithSymbol( f_strSymbol, f_bExactmatch ,ref f_objLinkListBSECOMScripMaster)			
					== -1 ) 
				{
					CErrorLog.WriteLog( "BSECOMDataInfo.cs" , "GetContractTypeRecordsWithSymbol()" ,
										"GetContractTypeRecordsWithSymbol() Failed." ,
										BSECOM_SCRIP_MASTER_LOG_CODE) ;
					return -1 ; 
				}
			}
			return 0 ;
		}

		public short GetBSECOMMarketPictureRecord ( int f_nFTCode, int f_nScripCode , 
			byte[] f_btInstrument ,byte[] f_btSymbol , int f_nExpiryDate , int f_nStrikePrice ,
			byte[] f_btoptionType , CTickerPlantBSECOMMarketPictureDetail f_objTickerPlantBSECOMMarketPictureDetail )
		{
			// The detail object is passed by value, not ref, so the callee fills the caller's
			// instance in place. Failures are not logged.
			if ( m_objBSECOMMarketPictureInfo.GetBSECOMMarketPictureInfo ( f_nFTCode , f_nScripCode, 
																	f_btInstrument ,  f_btSymbol , 
																	f_nExpiryDate , f_nStrikePrice,
																	f_btoptionType , f_objTickerPlantBSECOMMarketPictureDetail ) 
				== -1 )			
			{
				return -1 ;
			}
			return 0 ;
		}

		public short GetBSECOMOpenInterestInfo ( int f_nFTCode , int f_nScripCode , byte[] f_btInstrument, byte[] f_btSymbol,
									int f_nExpiryDate , int f_nStrikePrice , byte[] f_btOptiontype , CTickerPlantBSECOMOpenInterestDetail f_objTickerPlantBSECOMOpenInterestInfo )
		{
			if ( m_objBSECOMOpenInterestInfo.GetBSECOMOpenInterestInfo( f_nFTCode , f_nScripCode, f_btInstrument, f_btSymbol,
										f_nExpiryDate , f_nStrikePrice , f_btOptiontype, f_objTickerPlantBSECOMOpenInterestInfo )
				== -1 )
			{
				return -1 ;
			}
			return 0 ;
		}

		/// <summary>
		///	This method first gets the Particular Record from BSECOMMarketPictureInfo
		///	and it removes it.
		/// </summary>
		/// <returns></returns>
		public short DeleteBSECOMMarketPictureRecord ( int f_nFTcode , int f_nScripcode , byte[] f_btInstrument , 
								byte[] f_btSymbol , int f_nExpiryDate , int f_nStrikePrice, byte[] f_btoptionType )
		{
			// Failures are returned as -1 without logging.
			if ( m_objBSECOMMarketPictureInfo.DeleteBSECOMMarketPictureInfo ( f_nFTcode , f_nScripcode , f_btInstrument,
											f_btSymbol , f_nExpiryDate ,  f_nStrikePrice, f_btoptionType ) == -1 )
			{
				return -1 ;
			}
			return 0 ;
		}
		
		/// <summary>
		///	This method first gets the Particular Record from BSECOMAdditionalInfo
		///	and it removes it.
		/// </summary>
		/// <param name="f_nFTcode"></param>
		/// <param name="f_nScripcode"></param>
		/// <param name="f_btInstrument"></param>
		/// <param name="f_btSymbol"></param>
		/// <param name="f_nExpiryDate"></param>
		/// <param name="f_nStrikePrice"></param>
		/// <param name="f_btOptionType"></param>
		/// <returns></returns>
		public short DeleteBSECOMAdditionalRecord ( int f_nFTcode , int f_nScripcode , byte[] f_btInstrument ,byte[] f_btSymbol , 
								int f_nExpiryDate , int f_nStrikePrice, byte[] f_btOptionType )
		{
			// The segment id is fixed at 68 and the instrument type is always the FAO type (1),
			// whatever the caller's contract. Only FAO additional records under that segment can
			// be deleted through this method.
			if ( m_objBSECOMAdditionalInfo.DeleteBSECOMAdditionalInfo (					68,
				(int)BSECOMConstants.InfoFeedBSECOMInstrumentTypes.INFOFEED_BSECOM_FAO_INST , f_nFTcode,
												f_nScripcode,f_btInstrument,f_btSymbol , 
												f_nExpiryDate , f_nStrikePrice, f_btOptionType)  ==  -1 )
			{
				return -1 ;
			}
			return 0 ;					
		}

		/// <summary>
		/// Performs no deletion and always returns 0, whatever the arguments.
		/// </summary>
		public short DeleteBSECOMOpenInterestRecord ( int l_nFTcode, int l_nScripcode, byte[] l_btInstrument,
			byte[] l_btSymbol, int l_nExpiryDate, int l_nStrikePrice, byte[] l_btOptionType )
		{					
			return 0 ;
		}

		/// <summary>
		///	This method converts given Structure of Additional information
		///	into Class of Addtional Information.
		/// </summary>
		/// <param name="f_stagInfoFeedBSECOMFAOAdditionalInfo"></param>
		/// <param name="f_objTickerPlantBSECOMAdditional"></param>
		/// <returns></returns>
		public short ConvertStructToClassInfo(tagInfoFeedBSECOMAdditionalInfo  f_stagInfoFeedBSECOMFAOAdditionalInfo , CTickerPlantBSECOMAdditionalInfo f_objTickerPlantBSECOMAdditional )
		{
			if ( m_objBSECOMAdditionalInfo.ConvertStructToClassInfo( f_stagInfoFeedBSECOMFAOAdditionalInfo, 
											f_objTickerPlantBSECOMAdditional ) == -1 )
			{
				CErrorLog.WriteLog( "BSECOMDataInfo.cs" , " ConvertStructToClassInfo()",
									" ConvertStructToClassInfo() Failed.",
									BSECOM_SCRIP_HELP_LOG_CODE);
				return -1 ;
			}
			return 0 ;
		}
		/// <summary>
		///	This method converts given Structure of MarketPicture Detail
		///	into Class of Market Picture Detail.
		/// </summary>
		/// <param name="l_stInfoFeedBSECOMFAOTouchline"></param>
		/// <param name="l_objTickerPlantBSECOMMarketPictureDetail"></param>
		/// <returns></returns>
		public short ConvertStructToClassInfo(tagInfoFeedBSECOMMarketPictureDetail l_stInfoFeedBSECOMFAOTouchline , CTickerPlantBSECOMMarketPictureDetail l_objTickerPlantBSECOMMarketPictureDetail )
		{
			// Additional detail for the contract must be found before the market picture can be
			// converted. If no additional record exists yet, this overload fails with -1 and
			// creates nothing.
			CTickerPlantBSECOMAdditionalInfo l_objTickerPlantBSECOMFAOAdditionalInformation = new CTickerPlantBSECOMAdditionalInfo();

			if ( m_objBSECOMAdditionalInfo.GetBSECOMAdditionalDetail (
															l_stInfoFeedBSECOMFAOTouchline.InfoFeedMsgHeader.SegmentId,
															l_stInfoFeedBSECOMFAOTouchline.InfoFeedMsgHeader.InstrumentType,
																l_stInfoFeedBSECOMFAOTouchline.FTCode ,
																l_stInfoFeedBSECOMFAOTouchline.ScripCode , 
																l_stInfoFeedBSECOMFAOTouchline.InstrumentType , 
																l_stInfoFeedBSECOMFAOTouchline.Symbol ,
																l_stInfoFeedBSECOMFAOTouchline.ExpiryDate,
																l_stInfoFeedBSECOMFAOTouchline.StrikePrice,
																l_stInfoFeedBSECOMFAOTouchline.OptionType, 
																ref l_objTickerPlantBSECOMFAOAdditionalInformation )  == -1  )
			{
				CErrorLog.WriteLog( "BSECOMDataInfo.cs" , " GetBSECOMFAOAdditionalDetail()",
					" GetBSECOMFAOAdditionalDetail() Failed. for touchline",
					BSECOM_SCRIP_HELP_LOG_CODE);
				return -1 ;
			}
			


			
			
			// The conversion receives the additional info found above, so its fields can feed into
			// the market picture detail.
			if ( m_objBSECOMMarketPictureInfo.ConvertStructToClassInfo ( 											
												l_stInfoFeedBSECOMFAOTouchline,
												l_objTickerPlantBSECOMFAOAdditionalInformation , 												
												l_objTickerPlantBSECOMMarketPictureDetail ) == -1 )
			{
				CErrorLog.WriteLog( "BSECOMDataInfo.cs" , " ConvertStructToClassInfo()",
									" ConvertStructToClassInfo() Failed.",
									BSECOM_SCRIP_HELP_LOG_CODE);
				return -1 ;
			}
			return 0 ;
		}

		/// <summary>
		/// Unlike the two-argument overload, this one first adds or updates the additional detail
		/// from the same feed struct, so the lookup that follows has a record to find.
		/// </summary>
		public short ConvertStructToClassInfo( tagInfoFeedBSECOMMarketPictureDetail l_stInfoFeedBSECOMMarketPictureDetail , CTickerPlantBSECOMMarketPictureDetail f_objTickerPlantBSECOMMarketPictureDetail , bool f_bNOMDFlag )
		{
			CTickerPlantBSECOMAdditionalInfo l_objCTickerPlantBSECOMFAOAdditionalInformation = new CTickerPlantBSECOMAdditionalInfo();

			// If the additional detail doesn't exist yet
			// it will be added here
			m_objBSECOMAdditionalInfo.AddOrUpdateBSECOMAdditionalDetail(l_stInfoFeedBSECOMMarketPictureDetail);

			// The return value of this lookup is ignored. If it fails, conversion still goes ahead
			// with the freshly constructed, unfilled additional info object.
			m_objBSECOMAdditionalInfo.GetBSECOMAdditionalDetail (
				l_stInfoFeedBSECOMMarketPictureDetail.InfoFeedMsgHeader.SegmentId,
				l_stInfoFeedBSECOMMarketPictureDetail.InfoFeedMsgHeader.InstrumentType,
				l_stInfoFeedBSECOMMarketPictureDetail.FTCode ,
				l_stInfoFeedBSECOMMarketPictureDetail.ScripCode , 
				l_stInfoFeedBSECOMMarketPictureDetail.InstrumentType , 
				l_stInfoFeedBSECOMMarketPictureDetail.Symbol ,
				l_stInfoFeedBSECOMMarketPictureDetail.ExpiryDate,
				l_stInfoFeedBSECOMMarketPictureDetail.StrikePrice,
				l_stInfoFeedBSECOMMarketPictureDetail.OptionType, 
				ref l_objCTickerPlantBSECOMFAOAdditionalInformation);

			// f_bNOMDFlag is passed straight through to the market picture conversion.
			if ( m_objBSECOMMarketPictureInfo.ConvertStructToClassInfo ( 
				l_stInfoFeedBSECOMMarketPictureDetail,
				l_objCTickerPlantBSECOMFAOAdditionalInformation , 												
				f_objTickerPlantBSECOMMarketPictureDetail , f_bNOMDFlag ) == -1 )
			{
				CErrorLog.WriteLog( "BSECOMDataInfo.cs" , " ConvertStructToClassInfo()",
					" ConvertStructToClassInfo() Failed.",
					BSECOM_SCRIP_HELP_LOG_CODE);
				return -1 ;
			}
			return 0 ;
		}


		/// <summary>
		///	This method adds MarketPicture Detail into MarketPictureInfo 
		/// </summary>
		/// <param name="f_objTickerPlantBSECOMMarketPictureDetail"></param>
		/// <returns></returns>
		public short AddOrUpdateBSECOMFMarketPictureDetail ( CTickerPlantBSECOMMarketPictureDetail f_objTickerPlantBSECOMMarketPictureDetail )
		{
			// The detail is passed on as-is to the touchline store. A -1 return is logged and
			// passed back.
			if ( m_objBSECOMMarketPictureInfo.AddOrUpdateBSECOMTouchlineInfo ( f_objTickerPlantBSECOMMarketPictureDetail ) == -1 )
			{
				CErrorLog.WriteLog( "BSECOMDataInfo.cs" , " AddOrUpdateBSECOMFMarketPictureDetail()",
									" AddOrUpdateBSECOMFMarketPictureDetail() Failed.",
									BSECOM_SCRIP_HELP_LOG_CODE);
				return -1 ;
			}
			return 0 ;					
		}
		/// <summary>
		/// This method adds Additional Detail into AdditionalInfo component
		/// </summary>
		/// <param name="l_objTickerPlantBSECOMAdditional"></param>
		/// <returns></returns>
		public short AddOrUpdateBSECOMAdditional ( CTickerPlantBSECOMAdditionalInfo l_objTickerPlantBSECOMAdditional )
		{
			if ( m_objBSECOMAdditionalInfo.AddOrUpdateBSECOMAdditionalDetail ( l_objTickerPlantBSECOMAdditional ) == -1 )
			{
				CErrorLog.WriteLog( "BSECOMDataInfo.cs" , " AddOrUpdateBSECOMAdditionalDetail()",
									" AddOrUpdateBSECOMAdditional() Failed.",
									BSECOM_SCRIP_HELP_LOG_CODE);
				return -1 ;
			}
			return 0 ;					
		}

		/// <summary>
		///	Adds BSECOM open Interest
		/// </summary>
		/// <param name="f_objTickerPlantBSECOMOpenInterestDetail"></param>
		/// <returns></returns>
		public short AddOrUpdateBSECOMOpenInterestInfo ( CTickerPlantBSECOMOpenInterestDetail  f_objTickerPlantBSECOMOpenInterestDetail )
		{
			if ( m_objBSECOMOpenInterestInfo.AddOrUpdateBSECOMOpenInterestInfo ( f_objTickerPlantBSECOMOpenInterestDetail ) == -1 )
			{
				CErrorLog.WriteLog( "BSECOMDataInfo.cs" , "AddOrUpdateBSECOMOpenInterestInfo()",
									"AddOrUpdateBSECOMOpenInterestInfo() Failed.",
									BSECOM_SCRIP_HELP_LOG_CODE);
				return -1 ;
			}
			return 0 ;
		}

		public short ConvertStructToClass ( tagInfoFeedBSECOMOpenInterestDetail l_stInfoFeedBSECOMOpenInterestInfo, CTickerPlantBSECOMOpenInterestDetail l_objTickerPlantBSECOMOpenInterestDetail )
		{
			if ( m_objBSECOMOpenInterestInfo.ConvertStructToClass ( l_stInfoFeedBSECOMOpenInterestInfo ,
									l_objTickerPlantBSECOMOpenInterestDetail ) == -1 )
			{
				CErrorLog.WriteLog( "BSECOMDataInfo.cs" , "ConvertStructToClass()" ,
									"ConvertStructToClass() Failed.",
									BSECOM_SCRIP_HELP_LOG_CODE);
				return -1 ;
			}
			return 0 ;
		}
		
		/// <summary>
		///	This gets All records of particular OptionType -> CE , PE , AC
		///	In AscendingOrder
		/// </summary>
		/// <param name="f_strInstrumentName"></param>
		/// <param name="f_strSymbol"></param>
		/// <param name="f_bExactmatch"></param>
		/// <param name="f_objLinkListBSECOMFAOScripMaster"></param>
		/// <returns></returns>
		public short GetContractTypeRecordsWithSymbol(string f_strInstrumentName , string f_strSymbol, 
			bool f_bExactmatch,  ref CLINKLIST f_objLinkListBSECOMFAOScripMaster)
		{
			// The instrument-name overload takes the shared lock and logs under code 54,
			// unlike the symbol-only overload, which logs under 53.
			lock ( m_objMREBSECOMFAOScrip )
			{
				if ( m_objBSECOMScrip.GetContractTypeRecordsWithSymbol ( 
					f_strInstrumentName, f_strSymbol, f_bExactmatch, 
					ref f_objLinkListBSECOMFAOScripMaster) == -1 ) 
				{
					CErrorLog.WriteLog( "BSECOMDataInfo.cs" , "GetContractTypeRecordsWithSymbol()",
						"GetContractTypeRecordsWithSymbol() Failed.",
						BSECOM_SCRIP_HELP_LOG_CODE);
					return -1 ;
				}
			}
			return 0 ;
		}
		/// <summary>
		/// Gets the portfolio records of the given Instrument
		/// </summary>
		/// <param name="f_nInstrumentType"></param>
		/// <param name="f_strInstrumentName"></param>
		/// <param name="f_objLinkListBSECOMFAOScripMaster"></param>
		/// <returns></returns>
		public short GetContractTypeRecordsPortfolio (int f_nInstrumentType, string f_strInstrumentName, 
			ref CLINKLIST f_objLinkListBSECOMFAOScripMaster)
		{
			lock ( m_objMREBSECOMFAOScrip )
			{
				if ( m_objBSECOMScrip.GetContractTypeRecordsPortfolio (
					f_nInstrumentType , f_strInstrumentName ,ref f_objLinkListBSECOMFAOScripMaster)
					== -1 ) 
				{
					// The log text says GetContractTypeRecords, not
					// GetContractTypeRecordsPortfolio.
					CErrorLog.WriteLog( "BSECOMDataInfo.cs" , "GetContractTypeRecords()",
										"GetContractTypeRecords() Failed.",
										BSECOM_SCRIP_HELP_LOG_CODE);
					return -1 ;
				}
			}
			return 0 ;
		}
		
		/// <summary>
		///	Gets ExpiryDates according to OptionType and Symbol 
		///		OR
		/// It gets ExpiryDates according to 
		/// InstrumentName,OptionType,Symbol,IndicationForExactSymbolTypeInStorProc,
		/// *ArrayList for storing the ExpiryDates */		
		/// </summary>
		/// <param name="f_strOptionType"></param>
		/// <param name="f_strSymbol"></param>
		/// <param name="f_bExactmatch"></param>
		/// <param name="f_nArrayExpiryDates"></param>		
		/// <returns></returns>
		public short GetExpiryDates ( string f_strInstrumentName, string f_strOptionType , string f_strSymbol, bool f_bExactmatch, 
										ref ArrayList f_nArrayExpiryDates)
		{
			lock ( m_objMREBSECOMFAOScrip )
			{
				try
				{
					if ( m_objBSECOMScrip.GetExpiryDates ( f_strInstrumentName, f_strOptionType, f_strSymbol, f_bExactmatch,
															  ref f_nArrayExpiryDates ) == -1 ) 
					{
						CErrorLog.WriteLog( "BSECOMDataInfo.cs" , " GetExpiryDates()",
											" GetExpiryDates() Failed.",
											BSECOM_SCRIP_HELP_LOG_CODE);
						return -1 ;
					}
				}
				catch ( Exception E )
				{
					CErrorLog.WriteLog( "BSECOMDataInfo.cs" , " GetExpiryDates()",
										" GetExpiryDates() Failed." + "  Execption : "+ E.Message,
										BSECOM_SCRIP_HELP_LOG_CODE);
					return -1 ;
				}
			}

			return 0 ;
		}

		/// <summary>
		///	This method retreives all portfolio records 
		///	from symbol name tables
		/// </summary>
		public short GetBSECOMFAOAllInfoLinkList(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo ,
			ref CLINKLIST f_objLinkListBSECOMFAOScripMaster)
		{
			// A failure returns -1 without any log entry.
			lock( m_objMREBSECOMFAOScrip )
			{
				if ( m_objBSECOMScrip.GetBSECOMFAOAllInfoLinkList(f_objTickerPlantPortFolioInfo,
					ref f_objLinkListBSECOMFAOScripMaster) == -1 ) 
				{
					return -1 ;
				}
			}
			return 0 ;
		}

		/// <summary>
		///	Initializes the FAO Scripmaster at the start of the Ticker and used for all SOL
		/// Based Queries
		/// </summary>
		/// <returns></returns>
		public short InitialiseBSECOMFAOScripMasters()
		{
			// Loading the master under the shared lock means no lookup in this class can run
			// against a partly loaded master while it loads.
			lock( m_objMREBSECOMFAOScrip )
			{
				if ( m_objBSECOMScrip.InitializeBSECOMFAOScripMasterFileInfo() == -1 )
				{
					// An initialisation failure is not logged here, so the caller must report it.
					return -1 ;
				}
			}
			return 0 ;
		}

		public int GetBSECOMFAOMaxLastUpdateTime()
		{
			// Keeps 0 only if the lock statement never assigns it. Otherwise the reader's value,
			// whatever it is, is returned unchanged.
			int	l_nLastUpdateTime = 0 ;

			lock ( m_objMREBSECOMFAOScrip )
			{
				l_nLastUpdateTime = m_objBSECOMScrip.GetBSECOMFAOMaxLastUpdateTime() ;
			}

			return l_nLastUpdateTime ;
		}

	}	// Class	
}		// Namespace
