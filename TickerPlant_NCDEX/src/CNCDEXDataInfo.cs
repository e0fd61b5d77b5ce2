/*
 * Puts several NCDEX market-data stores behind one object. Most public methods forward to one of
 * six component objects built in the constructor and reduce the component's answer to 0 for
 * success or -1 for failure. Spot and FAO touchline feed structures first get extra contract
 * details from the additional-info store, then go to the touchline store for conversion. Index and
 * open-interest structures go straight to their own stores. Scrip-master and index-master calls
 * are serialised on three static lock objects and mostly wrapped in a try/catch that logs;
 * touchline, index, open-interest and additional-info calls take no lock here.
 */
using System;
using System.Collections;

using TickerPlant_Common;

namespace TickerPlant_NCDEX
{
	/// <summary>
	/// Each public method delegates to exactly one store, except the spot and FAO touchline
	/// conversions and GetPreviousOpenInterest, which use the additional-info store. Callers test
	/// for -1, or for the int value of the time getters, rather than catching exceptions, though a
	/// few methods let exceptions through.
	/// </summary>
	public class CNCDEXDataInfo
	{
		#region PRIVATE GLOBAL VARIABLES 
		/// <summary>
		/// One scrip-info object serves both the spot and the FAO scrip methods, but spot methods
		/// lock m_objMRENCDEXSpotScrip and FAO methods lock m_objMRENCDEXFAOScrip. So a spot call
		/// and an FAO call can reach this object at the same moment.
		/// </summary>
		private CNCDEXScripInfo					m_objNCDEXScripInfo;
		private CNCDEXTouchlineInfo				m_objNCDEXTouchlineInfo;
		/// <summary>
		/// Looked up while converting spot and FAO touchlines, read by GetPreviousOpenInterest,
		/// written by AddNCDEXFAOAdditionalInfo and cleared in CleanUp. No lock is taken around any
		/// of those calls in this class.
		/// </summary>
		private CNCDEXFAOAdditionalInfo			m_objNCDEXAdditionalInfo;
		private CNCDEXIndexMasterInfo			m_objNCDEXIndexMasterInfo;
		private CNCDEXIndexInfo					m_objNCDEXIndexInfo;
		private CNCDEXOpenInterestInfo			m_objNCDEXOpenInterestInfo;

		/// <summary>
		/// Each of the three initialisers boxes its own int, so these are three distinct objects
		/// used only as monitors. Because they are static, every CNCDEXDataInfo instance shares the
		/// same three locks, even though each instance has its own component stores.
		/// </summary>
		public static object					m_objMRENCDEXFAOScrip = 1;
		public static object					m_objMRENCDEXSpotScrip = 1;
		/// <summary>
		/// Guards every call into m_objNCDEXIndexMasterInfo except
		/// CheckFileSizeIntegrityNCDEXIndex.
		/// </summary>
		public static object					m_objMRENCDEXIndexMaster = 1;
		#endregion

		#region CONSTRUCTOR 

		/// <summary>
		/// Creates all six stores eagerly, so no method here needs a null check before delegating.
		/// A second instance gets empty stores of its own but shares the static locks.
		/// </summary>
		public CNCDEXDataInfo()
		{
			m_objNCDEXScripInfo			= new CNCDEXScripInfo();
			m_objNCDEXTouchlineInfo		= new CNCDEXTouchlineInfo();
			m_objNCDEXAdditionalInfo	= new CNCDEXFAOAdditionalInfo();
			m_objNCDEXIndexMasterInfo	= new CNCDEXIndexMasterInfo();
			m_objNCDEXIndexInfo			= new CNCDEXIndexInfo();
			m_objNCDEXOpenInterestInfo	= new CNCDEXOpenInterestInfo();
		}
		#endregion

		#region CONVERT STRUCT TO CLASS INFO FUNCTIONS 

		/// <summary>
		/// Spot touchline conversion works in two steps: first find the additional record for the
		/// contract, then let the touchline store merge it with the feed structure into
		/// f_objTickerPlantNCDEXSpotTouchline.
		/// </summary>
		public short ConvertStructToClassInfo(	tagInfoFeedNCDEXSpotPrice			f_stInfoFeedNCDEXSpotTouchline ,
														CTickerPlantNCDEXSpotTouchline	f_objTickerPlantNCDEXSpotTouchline	)
		{
			// A fresh object is created on every call so that data from an earlier contract cannot
			// leak into this conversion if the lookup finds nothing.
			CTickerPlantNCDEXFAOAdditional		objTempAdditionalSpot	= new CTickerPlantNCDEXFAOAdditional();

			// A spot contract has no instrument, expiry, strike or option type, so those slots get
			// null, 0, 0 and null. The match then rests on segment, instrument type, FT code,
			// market type and symbol. The return value is not checked, so conversion goes ahead
			// whether or not a match was found.
			m_objNCDEXAdditionalInfo.GetNCDEXFAOAdditionalDetail(	f_stInfoFeedNCDEXSpotTouchline.InfoFeedMsgHeader.SegmentId				,
																f_stInfoFeedNCDEXSpotTouchline.InfoFeedMsgHeader.InstrumentType			,
																f_stInfoFeedNCDEXSpotTouchline.FTCode									,
																null																	,
																0																		,
																0																		,
																null																	,
																f_stInfoFeedNCDEXSpotTouchline.MarketType								,
																f_stInfoFeedNCDEXSpotTouchline.Symbol									,
																ref objTempAdditionalSpot												);

			// Only an exact -1 from the touchline store counts as failure here; any other return
			// value is taken as success and 0 is returned.
			if(-1 == m_objNCDEXTouchlineInfo.ConvertStructToClassInfo(	f_stInfoFeedNCDEXSpotTouchline	,
																		objTempAdditionalSpot           ,
																		f_objTickerPlantNCDEXSpotTouchline	))
			{
				CErrorLog.WriteLog("NCDEXDataInfo.cs", " ConvertStructToClassInfo()",
								   " ConvertStructToClassInfo() Failed." , 7);
				return -1;
			}

			return 0;
		}

		#endregion

		#region NCDEX SPOT TOUCHLINE INFO FUNCTIONS 

		/// <summary>
		/// Pure pass-through: the touchline store fills f_objTickerPlantNCDEXSpotTouchline. A miss
		/// returns -1 with no log entry, so a symbol that is simply absent does not add to the
		/// error log.
		/// </summary>
		public short GetNCDEXSpotTouchlineRecord(	int								f_nFTCode							,
													byte[]							f_btSymbol							,
													CTickerPlantNCDEXSpotTouchline	f_objTickerPlantNCDEXSpotTouchline	)
		{
			if(-1 == m_objNCDEXTouchlineInfo.GetNCDEXSpotTouchlineRecord(	f_nFTCode,
																			f_btSymbol	,
																			f_objTickerPlantNCDEXSpotTouchline	))
			{
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// A spot record is identified by FT code and symbol bytes alone, the same key the get
		/// method uses.
		/// </summary>
		public short DeleteNCDEXSpotTouchlineRecord(	int								f_nFTCode	,
														byte[]							f_btSymbol	)
		{
			if(-1 == m_objNCDEXTouchlineInfo.DeleteNCDEXSpotTouchlineRecord(	f_nFTCode	,
																				f_btSymbol	))
			{
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// Overload chosen by argument type. Spot and FAO touchline objects both go to the same
		/// touchline store under this one method name.
		/// </summary>
		public short AddOrUpdateNCDEXTouchlineInfo(CTickerPlantNCDEXSpotTouchline	f_objTickerPlantNCDEXSpotTouchline	)
		{
			if(-1 == m_objNCDEXTouchlineInfo.AddOrUpdateNCDEXTouchlineInfo(f_objTickerPlantNCDEXSpotTouchline))
			{
				CErrorLog.WriteLog("NCDEXDataInfo.cs", " AddOrUpdateNCDEXTouchlineInfo()",
								   " AddOrUpdateNCDEXTouchlineInfo() Failed." , 7);
				return -1;
			}

			return 0;
		}
		#endregion

		#region NCDEX FAO TOUCHLINE INFO INFO FUNCTIONS 

		/// <summary>
		/// Same two-step path as the spot overload, but the additional-info lookup uses the full
		/// FAO key: instrument, expiry date, strike price and option type as well as segment,
		/// instrument type, FT code, market type and symbol.
		/// </summary>
		public short ConvertStructToClassInfo(	tagInfoFeedNCDEXFAOTouchline		f_stInfoFeedNCDEXFAOTouchline	,
													CTickerPlantNCDEXFAOTouchline	f_objTickerPlantNCDEXFAOTouchline	)
		{
			CTickerPlantNCDEXFAOAdditional		objTempAdditionalFAO	= new CTickerPlantNCDEXFAOAdditional();

			// As in the spot path, the lookup result is not tested. A contract with no additional
			// record is converted with the default-constructed objTempAdditionalFAO.
			m_objNCDEXAdditionalInfo.GetNCDEXFAOAdditionalDetail(	f_stInfoFeedNCDEXFAOTouchline.InfoFeedMsgHeader.SegmentId			,
																f_stInfoFeedNCDEXFAOTouchline.InfoFeedMsgHeader.InstrumentType		,
																f_stInfoFeedNCDEXFAOTouchline.FTCode								,
																f_stInfoFeedNCDEXFAOTouchline.Instrument							,
																f_stInfoFeedNCDEXFAOTouchline.ExpiryDate							,
																f_stInfoFeedNCDEXFAOTouchline.StrikePrice							,
																f_stInfoFeedNCDEXFAOTouchline.OptionType							,
																f_stInfoFeedNCDEXFAOTouchline.MarketType							,
																f_stInfoFeedNCDEXFAOTouchline.Symbol								,
																ref objTempAdditionalFAO											);

			if(-1 == m_objNCDEXTouchlineInfo.ConvertStructToClassInfo(	f_stInfoFeedNCDEXFAOTouchline	,
																		objTempAdditionalFAO	,
																		f_objTickerPlantNCDEXFAOTouchline ))
			{
				CErrorLog.WriteLog("NCDEXDataInfo.cs", " ConvertStructToClassInfo()",
								   " ConvertStructToClassInfo() Failed." , 7);
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// Takes an already built additional record rather than a feed structure, so no lookup is
		/// done; the touchline store applies the record to f_objTickerPlantNCDEXFAOTouchline.
		/// </summary>
		public short ConvertStructToClassInfo(	CTickerPlantNCDEXFAOAdditional		f_objTickerPlantNCDEXFAOAdditional	,
														CTickerPlantNCDEXFAOTouchline	f_objTickerPlantNCDEXFAOTouchline	)
		{
			if(-1 == m_objNCDEXTouchlineInfo.ConvertStructToClassInfo(	f_objTickerPlantNCDEXFAOAdditional	,
																		f_objTickerPlantNCDEXFAOTouchline	))
			{
				CErrorLog.WriteLog("NCDEXDataInfo.cs", " ConvertStructToClassInfo()",
								   " ConvertStructToClassInfo() Failed." , 7);
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// Spot counterpart of the overload above: an existing additional record is applied to a
		/// spot touchline object without any lookup.
		/// </summary>
		public short ConvertStructToClassInfo(CTickerPlantNCDEXFAOAdditional		f_objTickerPlantNCDEXFAOAdditional	,
												CTickerPlantNCDEXSpotTouchline		f_objTickerPlantNCDEXSpotTouchline	)
		{
			if(-1 == m_objNCDEXTouchlineInfo.ConvertStructToClassInfo(	f_objTickerPlantNCDEXFAOAdditional	,
																		f_objTickerPlantNCDEXSpotTouchline	))
			{
				CErrorLog.WriteLog("NCDEXDataInfo.cs", " ConvertStructToClassInfo()",
								   " ConvertStructToClassInfo() Failed." , 7);
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// Converts a raw additional-info feed structure into its class form through the
		/// additional-info store. Nothing is stored; AddNCDEXFAOAdditionalInfo does that in a
		/// separate call.
		/// </summary>
		public short ConvertStructToClassInfo(tagInfoFeedNCDEXFAOAdditionalInfo	f_stInfoFeedNCDEXFAOAdditional	,
													CTickerPlantNCDEXFAOAdditional	f_objTickerPlantNCDEXFAOAdditional	)
		{
			if(-1 == m_objNCDEXAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedNCDEXFAOAdditional	,
																		f_objTickerPlantNCDEXFAOAdditional	))
			{
				CErrorLog.WriteLog("NCDEXDataInfo.cs", " ConvertStructToClassInfo()",
					" ConvertStructToClassInfo() Failed." , 7);
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// The seven key fields must match those used when the record was added. Strike and expiry
		/// are ints, instrument, option type and symbol are byte arrays, and market type is a
		/// single byte.
		/// </summary>
		public short GetNCDEXFAOTouchlineRecord(int								f_nFTCode				,
												byte[]							f_btInstrument			,
												int								f_nExpiryDate			,
												int								f_nStrikePrice			,
												byte[]							f_btOptionType			,
												byte							f_btMarketType			,
												byte[]							f_btSymbol				,
												CTickerPlantNCDEXFAOTouchline	f_objTickerPlantNCDEXFAOTouchline	)
		{
			if(-1 == m_objNCDEXTouchlineInfo.GetNCDEXFAOTouchlineRecord(	f_nFTCode,
																		f_btInstrument,
																		f_nExpiryDate	,
																		f_nStrikePrice	,
																		f_btOptionType	,
																		f_btMarketType	,
																		f_btSymbol	,
																		f_objTickerPlantNCDEXFAOTouchline	))
			{
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// Deletes only the touchline record. The matching additional-info and open-interest
		/// records are removed through DeleteNCDEXFAOAdditionalRecord and
		/// DeleteNCDEXOpenInterestRecord.
		/// </summary>
		public short DeleteNCDEXFAOTouchlineRecord(	int		f_nFTCode		,
													byte[]	f_btInstrument	,
													int		f_nExpiryDate	,
													int		f_nStrikePrice	,
													byte[]	f_btOptionType	,
													byte	f_btMarketType	,
													byte[]	f_btSymbol	)
		{
			if(-1 == m_objNCDEXTouchlineInfo.DeleteNCDEXFAOTouchlineRecord(	f_nFTCode,
																			f_btInstrument,
																			f_nExpiryDate	,
																			f_nStrikePrice	,
																			f_btOptionType	,
																			f_btMarketType	,
																			f_btSymbol	))
			{
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// Same key as the touchline delete plus f_nInstrumentType, which selects the
		/// instrument-type value passed to the additional-info store.
		/// </summary>
		public short DeleteNCDEXFAOAdditionalRecord(int		f_nFTCode		,
													byte[]	f_btInstrument	,
													int		f_nExpiryDate	,
													int		f_nStrikePrice	,
													byte[]	f_btOptionType	,
													byte	f_btMarketType	,
													byte[]	f_btSymbol	,
													int		f_nInstrumentType	)
		{
			// Only instrument types 1 and 2 lead to a delete, each passed through with segment id
			// 9. Any other value, for example 3, reaches default and the method returns 0 without
			// deleting anything, so the caller cannot tell a skipped delete from a successful one.
			switch(f_nInstrumentType)
			{
				case 1 :
					if(-1 == m_objNCDEXAdditionalInfo.DeleteNCDEXFAOAdditionalInfo(	9	,
						1	,
							f_nFTCode		,
							f_btInstrument	,
							f_nExpiryDate	,
							f_nStrikePrice	,
							f_btOptionType	,
							f_btMarketType	,
							f_btSymbol	))
					{
						return -1;
					}
					break;

				case 2 :
					if(-1 == m_objNCDEXAdditionalInfo.DeleteNCDEXFAOAdditionalInfo(	9	,
						2	,
						f_nFTCode		,
						f_btInstrument	,
						f_nExpiryDate	,
						f_nStrikePrice	,
						f_btOptionType	,
						f_btMarketType	,
						f_btSymbol	))
					{
						return -1;
					}
					break;

				default :
					break;
			}

			return 0;
		}

		/// <summary>
		/// FAO overload of the touchline add-or-update; it reaches the same store method name as
		/// the spot overload.
		/// </summary>
		public short AddOrUpdateNCDEXTouchlineInfo(CTickerPlantNCDEXFAOTouchline f_objTickerPlantNCDEXFAOTouchline)
		{
			if(-1 == m_objNCDEXTouchlineInfo.AddOrUpdateNCDEXTouchlineInfo(f_objTickerPlantNCDEXFAOTouchline))
			{
				CErrorLog.WriteLog("NCDEXDataInfo.cs", " AddOrUpdateNCDEXTouchlineInfo()",
								   " AddOrUpdateNCDEXTouchlineInfo() Failed." , 7);
				return -1;
			}

			return 0;
		}
		#endregion

		#region NCDEX FAO ADDITIONAL INFO FUNCTIONS

		/// <summary>
		/// Despite the name Add, the store call is add-or-update, so sending the same contract
		/// twice replaces its details instead of failing. Failures return -1 without a log entry.
		/// </summary>
		public short AddNCDEXFAOAdditionalInfo(CTickerPlantNCDEXFAOAdditional f_objTickerPlantNCDEXFAOAdditional)
		{
			if(-1 == m_objNCDEXAdditionalInfo.AddOrUpdateNCDEXFAOAdditionalDetail(f_objTickerPlantNCDEXFAOAdditional))
			{
				return -1;
			}

			return 0;
		}
		#endregion

		#region NCDEX INDEX INFO FUNCTIONS 

		/// <summary>
		/// Index feed conversion needs no additional-info lookup; the index store fills
		/// f_objTickerPlantNCDEXIndex directly.
		/// </summary>
		public short ConvertStructToClassInfo(tagInfoFeedNCDEXIndex				f_stInfoFeedNCDEXIndex	,
													CTickerPlantNCDEXIndex	f_objTickerPlantNCDEXIndex	)
		{
			if(-1 == m_objNCDEXIndexInfo.ConvertStructToClassInfo(	f_stInfoFeedNCDEXIndex	,
																	f_objTickerPlantNCDEXIndex	))
			{
				CErrorLog.WriteLog("NCDEXDataInfo.cs", " ConvertStructToClassInfo()",
								   " ConvertStructToClassInfo() Failed." , 7);
				return -1;
			}

			return 0;
		}
		#endregion

		#region NCDEX OPEN INTEREST INFO FUNCTIONS 

		/// <summary>
		/// The open-interest store's method is ConvertStructToClass, not ConvertStructToClassInfo;
		/// only the wrapper uses the shared overload name.
		/// </summary>
		public short ConvertStructToClassInfo(tagInfoFeedNCDEXOpenInterest				f_stInfoFeedNCDEXOpenInterest	,
													CTickerPlantNCDEXOpenInterest	f_objTickerPlantNCDEXOpenInterest	)
		{
			if(-1 == m_objNCDEXOpenInterestInfo.ConvertStructToClass(	f_stInfoFeedNCDEXOpenInterest	,
																		f_objTickerPlantNCDEXOpenInterest	))
			{
				CErrorLog.WriteLog("NCDEXDataInfo.cs", " ConvertStructToClassInfo()",
								   " ConvertStructToClassInfo() Failed." , 7);
				return -1;
			}
			
			return 0;
		}

		/// <summary>
		/// Open interest is keyed like an FAO touchline, without segment or instrument type.
		/// Compare GetPreviousOpenInterest, which reads the previous value from the additional-info
		/// store using the longer key.
		/// </summary>
		public short GetNCDEXOpenInterestInfo(int								f_nFTCode				,
												byte[]							f_btInstrument			,
												int								f_nExpiryDate			,
												int								f_nStrikePrice			,
												byte[]							f_btOptiontype			,
												byte							f_btMarketType			,
												byte[]							f_btSymbol				,
												CTickerPlantNCDEXOpenInterest	f_objTickerPlantNCDEXOpenInterest	)
		{
			if(-1 == m_objNCDEXOpenInterestInfo.GetNCDEXOpenInterestInfo(	f_nFTCode	,
																			f_btInstrument	,
																			f_nExpiryDate	,
																			f_nStrikePrice	,
																			f_btOptiontype	,
																			f_btMarketType	,
																			f_btSymbol	,
																			f_objTickerPlantNCDEXOpenInterest	))
			{
				return -1;
			}

			return 0;
		}
		#endregion

		#region NCDEX MARKET INDEX FUNCTIONS 

		public short AddorUpdateNCDEXIndexDetail(CTickerPlantNCDEXIndexMasterInfo f_objTerminalNCDEXIndexMasterInfo)
		{
			return 0;
		}

		/// <summary>
		/// Index add-or-update takes no lock in this class.
		/// </summary>
		public short AddOrUpdateNCDEXIndexInfo(CTickerPlantNCDEXIndex	f_objTickerPlantNCDEXindex)
		{
			if(-1 == m_objNCDEXIndexInfo.AddOrUpdateNCDEXIndexInfo(f_objTickerPlantNCDEXindex))
			{
				CErrorLog.WriteLog("NCDEXDataInfo.cs", " AddOrUpdateNCDEXIndexInfo()",
								   " AddOrUpdateNCDEXIndexInfo() Failed." , 7);
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// Index records are keyed by segment id, instrument type and FT code, with no symbol.
		/// </summary>
		public short GetNCDEXIndexInfoRecord(	int		f_nSegmentId	,
												int		f_nInstrumentType,
												int		f_nFTCode		,
												CTickerPlantNCDEXIndex f_objTickerPlantNCDEXIndex)
		{
			if(-1 == m_objNCDEXIndexInfo.GetNCDEXIndexInfoRecord(	f_nSegmentId,
																	f_nInstrumentType,
																	f_nFTCode,
																	f_objTickerPlantNCDEXIndex))
			{
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// Same three-part key as GetNCDEXIndexInfoRecord.
		/// </summary>
		public short DeleteNCDEXIndexInfoRecord(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode)
		{
			if(-1 == m_objNCDEXIndexInfo.DeleteNCDEXIndexInfoRecord(f_nSegmentId	,
																	f_nInstrumentType,
																	f_nFTCode			))
			{
				return -1;
			}
			
			return 0;
		}
		#endregion

		#region NCDEX SPOT SCRIP FUNCTIONS 

		#region PARSING FUNCTIONS 

		/// <summary>
		/// Loads the spot scrip master from f_strFileName under the spot lock, so spot lookups wait
		/// until loading finishes. Both a -1 result and an exception are logged and reported as -1.
		/// </summary>
		public short InitializeSpotScripMasterFileInfoForSymbolSearch(string f_strFileName)
		{
			// Leaving the lock body by return or by exception releases the monitor, so early
			// returns inside the try cannot leave the spot lock held.
			lock(m_objMRENCDEXSpotScrip)
			{
				try
				{
					if(-1 == m_objNCDEXScripInfo.InitializeSpotScripMasterFileInfoForSymbolSearch(f_strFileName))
					{
						CErrorLog.WriteLog("NCDEXDataInfo.cs", " InitializeSpotScripMasterFileInfoForSymbolSearch()",
										   " InitializeSpotScripMasterFileInfoForSymbolSearch() Failed." , 7);
						return -1;
					}
				}
				catch(Exception exp)
				{
					CErrorLog.WriteLog("NCDEXDataInfo.cs", " InitializeSpotScripMasterFileInfoForSymbolSearch()",
						" InitializeSpotScripMasterFileInfoForSymbolSearch() Failed.  Execption : " +
						exp.Message , 7);
					return -1;
				}
			}

			return 0;
		}
		#endregion

		#region GET NCDEX SPOT SCRIP INFO FUNCTIONS 

		/// <summary>
		/// f_objTickerPlantNCDEXScripInfo is passed by ref straight through, so the scrip store may
		/// replace the caller's object and not just fill it. A miss returns -1 without a log entry.
		/// </summary>
		public short GetNCDEXSpotScripInfo( int f_nFTCode, byte[] f_btSymbol, ref CTickerPlantNCDEXScripInfo f_objTickerPlantNCDEXScripInfo)
		{
			lock(m_objMRENCDEXSpotScrip)
			{
				try
				{
					if(-1 == m_objNCDEXScripInfo.GetNCDEXSpotScripInfo(	f_nFTCode	,
						f_btSymbol	,
						ref f_objTickerPlantNCDEXScripInfo	))
					{
						return -1;
					}
				}
				catch(Exception exp)
				{
					CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetNCDEXSpotScripInfo()",
						" GetNCDEXSpotScripInfo() Failed.  Execption : " +
						exp.Message , 7);
					return -1;
				}
			}

			return 0;
		}

		/// <summary>
		/// Collects the spot scrip records for a portfolio into the caller's link list, which is
		/// passed by ref and so may also be replaced.
		/// </summary>
		public short GetNCDEXSpotScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo,
			ref CLINKLIST f_objLinkListNCDEXSpotScripMaster)
		{
			lock(m_objMRENCDEXSpotScrip)
			{
				try
				{
					if(-1 == m_objNCDEXScripInfo.GetNCDEXSpotScripInfo(f_objTickerPlantPortFolioInfo,
						ref f_objLinkListNCDEXSpotScripMaster))
					{
						return -1;
					}
				}
				catch(Exception exp)
				{
					CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetNCDEXSpotScripInfo()",
						" GetNCDEXSpotScripInfo() Failed.  Execption : " +
						exp.Message , 7);
					return -1;
				}
			}
			return 0;
		}

		/// <summary>
		/// Looks up a spot scrip by symbol string rather than by FT code and symbol bytes.
		/// </summary>
		public short GetNCDEXSpotQuickWatch(string f_strSymbol , ref CTickerPlantNCDEXScripInfo f_objTickerPlantScripInfo)
		{
			lock(m_objMRENCDEXSpotScrip)
			{
				try
				{
					if(-1 == m_objNCDEXScripInfo.GetNCDEXSpotQuickWatch(f_strSymbol, ref f_objTickerPlantScripInfo))
					{
						return -1;
					}
				}
				catch(Exception exp)
				{
					CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetNCDEXSpotQuickWatch()",
						" GetNCDEXSpotQuickWatch() Failed.  Execption : " +
						exp.Message , 7);
					return -1;
				}
			}

			return 0;
		}

		/// <summary>
		/// Fills the caller's ArrayList with spot symbols. Unlike the other spot getters, a -1 from
		/// the store is logged here.
		/// </summary>
		public short GetNCDEXSpotScripInfo(ref ArrayList f_strArrayListSymbol)
		{
			lock(m_objMRENCDEXSpotScrip)
			{
				try
				{
					if(-1 == m_objNCDEXScripInfo.GetNCDEXSpotScripInfo(ref f_strArrayListSymbol))
					{
						CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetNCDEXSpotScripInfo()",
										   " GetNCDEXSpotScripInfo() Failed." , 7);
						return -1;
					}
				}
				catch(Exception exp)
				{
					CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetNCDEXSpotScripInfo()",
						" GetNCDEXSpotScripInfo() Failed.  Execption : " +
						exp.Message , 7);
					return -1;
				}
			}

			return 0;
		}

		/// <summary>
		/// 0 is both the starting value and the value returned after an exception, so a caller
		/// cannot tell a failure from a store that reports 0.
		/// </summary>
		public int GetNCDEXSpotMaxLastUpdateTime()
		{
			int nLastUPdateTime = 0;
			lock(m_objMRENCDEXSpotScrip)
			{
				try
				{
					nLastUPdateTime = m_objNCDEXScripInfo.GetNCDEXSpotMaxLastUpdateTime();
				}
				catch(Exception exp)
				{
					CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetNCDEXSpotMaxLastUpdateTime()",
						" GetNCDEXSpotMaxLastUpdateTime() Failed.  Execption : " +
						exp.Message , 7);
					return nLastUPdateTime;
				}

			}

			return nLastUPdateTime;
		}

		/// <summary>
		/// Applies an incremental spot scrip file. The scrip-info method it calls is the same one
		/// UpdateNCDEXFAOScripMasterIncrementalFileInfo calls, but here it runs under the spot
		/// lock.
		/// </summary>
		public short UpdateNCDEXSpotScripMasterIncrementalFileInfo(string f_strFileName)
		{
			lock(m_objMRENCDEXSpotScrip)
			{
				try
				{
					if(-1 == m_objNCDEXScripInfo.UpdateScripMasterIncrementalFileInfo(f_strFileName))
					{
						// The method name logged on a -1 result differs from the one logged in the
						// catch block, so look for both names when tracing this call in the log.
						CErrorLog.WriteLog("NCDEXDataInfo.cs", " InitialiseNCDEXSpotScripMasterFTPFileInfo()",
										   " UpdateScripMasterIncrementalFileInfo() Failed." , 7);
						return -1;
					}
				}
				catch(Exception exp)
				{
					CErrorLog.WriteLog("NCDEXDataInfo.cs", " UpdateNCDEXSpotScripMasterIncrementalFileInfo()",
						" UpdateNCDEXSpotScripMasterIncrementalFileInfo() Failed.  Execption : " +
						exp.Message , 7);
					return -1;
				}
			}

			return 0;
		}

		/// <summary>
		/// Same 0-on-exception rule as GetNCDEXSpotMaxLastUpdateTime, reading the store's temporary
		/// maximum instead.
		/// </summary>
		public int GetNCDEXSpotTempMaxLastUpdateTime()
		{
			int nLastUPdateTime = 0;
			lock(m_objMRENCDEXSpotScrip)
			{
				try
				{
					nLastUPdateTime = m_objNCDEXScripInfo.GetNCDEXSpotTempMaxLastUpdateTime();
				}
				catch(Exception exp)
				{
					CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetNCDEXSpotTempMaxLastUpdateTime()",
						" GetNCDEXSpotTempMaxLastUpdateTime() Failed.  Execption : " +
						exp.Message , 7);
					return nLastUPdateTime;
				}

			}

			return nLastUPdateTime;
		}

		/// <summary>
		/// Same 0-on-exception rule, reading the store's temporary minimum.
		/// </summary>
		public int GetNCDEXSpotTempMinLastUpdateTime()
		{
			int nLastUPdateTime = 0;
			lock(m_objMRENCDEXSpotScrip)
			{
				try
				{
					nLastUPdateTime = m_objNCDEXScripInfo.GetNCDEXSpotTempMinLastUpdateTime();
				}
				catch(Exception exp)
				{
					CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetNCDEXSpotTempMinLastUpdateTime()",
						" GetNCDEXSpotTempMinLastUpdateTime() Failed.  Execption : " +
						exp.Message , 7);
					return nLastUPdateTime;
				}
			}

			return nLastUPdateTime;
		}
		#endregion

		#endregion

		#region NCDEX FAO SCRIP FUNCTIONS 

		#region PARSING FUNCTIONS 

		/// <summary>
		/// FAO counterpart of the spot initialiser: it loads the FAO scrip master from
		/// f_strFileName under the FAO lock.
		/// </summary>
		public short InitializeFAOScripMasterFileInfoForSymbolSearch(string f_strFileName)
		{
			lock(m_objMRENCDEXFAOScrip)
			{
				try
				{
					if(-1 == m_objNCDEXScripInfo.InitializeFAOScripMasterFileInfoForSymbolSearch(f_strFileName))
					{
						CErrorLog.WriteLog("NCDEXDataInfo.cs", " InitializeFAOScripMasterFileInfoForSymbolSearch()",
										   " InitializeFAOScripMasterFileInfoForSymbolSearch() Failed." , 7);
						return -1;
					}
				}
				catch(Exception exp)
				{
					CErrorLog.WriteLog("NCDEXDataInfo.cs", " InitializeFAOScripMasterFileInfoForSymbolSearch()",
						" InitializeFAOScripMasterFileInfoForSymbolSearch() Failed.  Execption : " +
						exp.Message , 7);
					return -1;
				}
			}

			return 0;
		}
		#endregion

		#region GET NCDEX FAO SCRIP INFO FUNCTIONS

		/// <summary>
		/// Key differs from the FAO touchline key: there is no market type here, and the scrip
		/// record comes back through the ref parameter.
		/// </summary>
		public short GetNCDEXFAOScripInfo(	int f_nFTCode			,
			byte[] f_btInstrumentName,
			int f_nExpiryDate		,
			int f_nStrikePrice		,
			byte[] f_btOptionType	,
			byte[] f_btSymbol		,
			ref CTickerPlantNCDEXScripInfo	f_objTickerPlantNCDEXScripInfo	)
		{
			lock(m_objMRENCDEXFAOScrip)
			{
				try
				{
					if(-1 == m_objNCDEXScripInfo.GetNCDEXFAOScripInfo(f_nFTCode,
						f_btInstrumentName,
						f_nExpiryDate,
						f_nStrikePrice,
						f_btOptionType,
						f_btSymbol,
						ref f_objTickerPlantNCDEXScripInfo))
					{
						return -1;
					}
				}
				catch(Exception exp)
				{
					CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetNCDEXFAOScripInfo()",
						" GetNCDEXFAOScripInfo() Failed.  Execption : " +
						exp.Message , 7);
					return -1;
				}
			}

			return 0;
		}

		/// <summary>
		/// Portfolio lookup for FAO scrips, filling the caller's link list under the FAO lock.
		/// </summary>
		public short GetNCDEXFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST	f_objLinkListNCDEXFAOScripMaster	)
		{
			lock(m_objMRENCDEXFAOScrip)
			{
				try
				{
					if(-1 == m_objNCDEXScripInfo.GetNCDEXFAOScripInfo(	f_objTickerPlantPortFolioInfo,
																	ref f_objLinkListNCDEXFAOScripMaster	))
					{
						return -1;
					}
				}
				catch(Exception exp)
				{
					CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetNCDEXFAOScripInfo()",
						" GetNCDEXFAOScripInfo() Failed.  Execption : " +
						exp.Message , 7);
					return -1;
				}
			}
			return 0;
		}

		/// <summary>
		/// Runs under the FAO lock, so it waits while the FAO master is being reloaded.
		/// </summary>
		public int GetNCDEXFAOExpiryPositionForMktEye(string f_strSymbol, int f_nExpirydate)
		{
			lock(m_objMRENCDEXFAOScrip)
			{
				// There is no try/catch here, so an exception from the scrip store reaches the
				// caller after the lock is released, and the store's int result is returned
				// unchanged.
				return m_objNCDEXScripInfo.GetNCDEXFAOExpiryPositionForMktEye(f_strSymbol, f_nExpirydate);
			}
		}

		/// <summary>
		/// Collects expiry dates for a symbol. f_bExactmatch is passed through to the scrip store,
		/// which decides how a non-exact match is made.
		/// </summary>
		public short GetExpiryDates(string f_strSymbol, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
		{
			lock(m_objMRENCDEXFAOScrip)
			{
				try
				{
					if(-1 == m_objNCDEXScripInfo.GetExpiryDates(f_strSymbol, f_bExactmatch,
						ref f_nArrayExpiryDates))
					{
						CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetExpiryDates()",
										   " GetExpiryDates() Failed." , 7);
						return -1;
					}
				}
				catch(Exception exp)
				{
					CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetExpiryDates()",
						" GetExpiryDates() Failed.  Execption : " +
						exp.Message , 7);
					return -1;
				}
			}

			return 0;
		}

		/// <summary>
		/// Narrows the expiry search to an instrument name and option type as well as the symbol.
		/// </summary>
		public short GetExpiryDates(	string f_strInstrumentName	,
			string f_strOptionType		,
			string f_strSymbol			,
			bool f_bExactmatch			,
			ref ArrayList f_nArrayExpiryDates)
		{
			lock(m_objMRENCDEXFAOScrip)
			{
				try
				{
					if(-1 == m_objNCDEXScripInfo.GetExpiryDates(f_strInstrumentName,
						f_strOptionType,
						f_strSymbol,
						f_bExactmatch,
						ref f_nArrayExpiryDates))
					{
						CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetExpiryDates()",
										   " GetExpiryDates() Failed." , 7);
						return -1;
					}
				}
				catch(Exception exp)
				{
					CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetExpiryDates()",
						" GetExpiryDates() Failed.  Execption : " +
						exp.Message , 7);
					return -1;
				}
			}

			return 0;
		}

		/// <summary>
		/// Only the exact, case-sensitive string "OPTFUT" leads to a lookup; any other instrument,
		/// including "optfut", leaves f_nArrayStrikePrices untouched.
		/// </summary>
		public void GetNCDEXFAOStrikePrice(	string f_strSymbol		,
			string f_strInstrument	,
			string f_strOptionType	,
			int f_nExpiryDate		,
			ref ArrayList f_nArrayStrikePrices		)
		{
			switch(f_strInstrument)
			{

				case "OPTFUT"	:

					lock(m_objMRENCDEXFAOScrip)
					{
						// A failure is only logged. The method returns void and has no catch, so
						// the caller sees neither the -1 and must judge the outcome by the list
						// contents, while an exception still propagates.
						if(-1 == m_objNCDEXScripInfo.GetNCDEXFAOStrikePrice(	f_strSymbol		,
							f_strInstrument	,
							f_strOptionType	,
							f_nExpiryDate	,
							ref f_nArrayStrikePrices))
						{
							CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetNCDEXFAOStrikePrice()",
											   "m_objNCDEXScripInfo.GetNCDEXFAOStrikePrice() Failed." ,
											   6);
						}
					}
					break;
			}
		}

		/// <summary>
		/// Unlike GetNCDEXFAOStrikePrice, this variant reports a store failure as -1. A
		/// non-"OPTFUT" instrument still returns 0 with the list unchanged.
		/// </summary>
		public short GetNCDEXFAOStrikePriceForExpiryDate(	string f_strSymbol		,
			string f_strInstrument	,
			string f_strOptionType	,
			int f_nExpiryDate		,
			ref ArrayList f_nArrayStrikePrices		)
		{
			switch(f_strInstrument)
			{
				case "OPTFUT"	:
					lock(m_objMRENCDEXFAOScrip)
					{
						if(-1 == m_objNCDEXScripInfo.GetNCDEXFAOStrikePriceForExpiryDate(	f_strSymbol		,
							f_strInstrument	,
							f_strOptionType	,
							f_nExpiryDate	,
							ref f_nArrayStrikePrices))
						{
							// The logged method names are those of GetNCDEXFAOStrikePrice, so log
							// entries from both strike-price methods look the same.
							CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetNCDEXFAOStrikePrice()",
											   "m_objNCDEXScripInfo.GetNCDEXFAOStrikePrice() Failed." ,
											   6);
							return -1;
						}
					}
					break;
			}

			return 0;
		}

		/// <summary>
		/// FAO quick-watch lookup by symbol and expiry date. Misses return -1 without logging;
		/// exceptions are logged and also return -1.
		/// </summary>
		public short GetNCDEXFAOQuickWatch(string f_strSymbol ,
											int f_nExpiryDate, 
											ref CTickerPlantNCDEXScripInfo f_objTickerPlantScripInfo	)
		{
			lock(m_objMRENCDEXFAOScrip)
			{
				try
				{
					if(-1 == m_objNCDEXScripInfo.GetNCDEXFAOQuickWatch(f_strSymbol,
															f_nExpiryDate,
															ref f_objTickerPlantScripInfo))
					{
						return -1;
					}
				}
				catch(Exception exp)
				{
					CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetNCDEXFAOQuickWatch()",
						" GetNCDEXFAOQuickWatch() Failed.  Execption : " +
						exp.Message , 7);
					return -1;
				}
			}

			return 0;
		}


		/// <summary>
		/// Option lookup: the strike price arrives as a string and is passed to the scrip store
		/// unparsed, together with the option type string.
		/// </summary>
		public short GetNCDEXOptionQuickWatch(string f_strSymbol ,
									int f_nExpiryDate, 
									string f_strStrikePrice, 
									string f_sOptionType, 
									ref CTickerPlantNCDEXScripInfo f_objTickerPlantScripInfo )
		{
			lock(m_objMRENCDEXFAOScrip)
			{
				try
				{
					if(-1 == m_objNCDEXScripInfo.GetNCDEXOptionQuickWatch(f_strSymbol,
						f_nExpiryDate, 
						f_strStrikePrice, 
						f_sOptionType,
						ref f_objTickerPlantScripInfo))
					{
						return -1;
					}
				}
				catch(Exception exp)
				{
					CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetNCDEXOptionQuickWatch()",
						" GetNCDEXOptionQuickWatch() Failed.  Execption : " +
						exp.Message , 6);
					return -1;
				}
			}

			return 0;
		}

		/// <summary>
		/// Symbol-only FAO quick watch; the scrip store picks the contract without an expiry date.
		/// </summary>
		public short GetNCDEXFAOQuickWatch(string f_strSymbol ,
									ref CTickerPlantNCDEXScripInfo f_objTickerPlantScripInfo)
		{
			lock(m_objMRENCDEXFAOScrip)
			{
				try
				{
					if(-1 == m_objNCDEXScripInfo.GetNCDEXFAOQuickWatch(f_strSymbol,
																	ref f_objTickerPlantScripInfo))
					{
						return -1;
					}
				}
				catch(Exception exp)
				{
					CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetNCDEXFAOQuickWatch()",
						" GetNCDEXFAOQuickWatch() Failed.  Execption : " +
						exp.Message , 7);
					return -1;
				}
			}

			return 0;
		}

		/// <summary>
		/// FAO counterpart of the spot symbol-list getter, filling the caller's ArrayList under the
		/// FAO lock.
		/// </summary>
		public short GetNCDEXFAOScripInfo(ref ArrayList f_strArrayListSymbol)
		{
			lock(m_objMRENCDEXFAOScrip)
			{
				try
				{
					if(-1 == m_objNCDEXScripInfo.GetNCDEXFAOScripInfo(ref f_strArrayListSymbol))
					{
						CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetNCDEXFAOScripInfo()",
										   " GetNCDEXFAOScripInfo() Failed." , 7);
						return -1;
					}
				}
				catch(Exception exp)
				{
					CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetNCDEXFAOScripInfo()",
						" GetNCDEXFAOScripInfo() Failed.  Execption : " +
						exp.Message , 7);
					return -1;
				}
			}

			return 0;
		}

		/// <summary>
		/// Symbol list filtered by f_strInstrument for quick watch. The logged method name differs
		/// between the -1 branch and the catch block.
		/// </summary>
		public short GetNCDEXFAOScripInfoQuickWatch(string f_strInstrument,ref ArrayList f_strArrayListSymbol)
		{
			lock(m_objMRENCDEXFAOScrip)
			{
				try
				{
					if(-1 == m_objNCDEXScripInfo.GetNCDEXFAOScripInfoQuickWatch(f_strInstrument,ref f_strArrayListSymbol))
					{
						CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetNCDEXFAOScripInfoQuickWatch()",
										   " GetNCDEXFAOScripInfo() Failed." , 7);
						return -1;
					}
				}
				catch(Exception exp)
				{
					CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetNCDEXFAOScripInfo()",
						" GetNCDEXFAOScripInfo() Failed.  Execption : " +
						exp.Message , 7);
					return -1;
				}
			}

			return 0;
		}

		/// <summary>
		/// Takes string instrument, option type and symbol instead of byte arrays, and fills a
		/// CGetQuoteScripDataInfo by ref.
		/// </summary>
		public short GetNCDEXFAOGetQuoteScripDataInfo(	int f_nFTCode	,
														string f_strInstrumentName	,
														int f_nExpiryDate	,
														int f_nStrikePrice	,
														string f_strtOptionType	,
														string f_strSymbol	,
														ref CGetQuoteScripDataInfo	f_objGetQuoteScripDataInfo	)
		{
			lock(m_objMRENCDEXFAOScrip)
			{
				try
				{
					if(-1 == m_objNCDEXScripInfo.GetNCDEXFAOGetQuoteScripDataInfo(f_nFTCode	,
						f_strInstrumentName	,
						f_nExpiryDate		,
						f_nStrikePrice		,
						f_strtOptionType	,
						f_strSymbol			,
						ref f_objGetQuoteScripDataInfo))
					{
						CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetNCDEXFAOGetQuoteScripDataInfo()",
										   " GetNCDEXFAOGetQuoteScripDataInfo() Failed." , 7);
						return -1;
					}
				}
				catch(Exception exp)
				{
					CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetNCDEXFAOGetQuoteScripDataInfo()",
						" GetNCDEXFAOGetQuoteScripDataInfo() Failed.  Execption : " +
						exp.Message , 7);
					return -1;
				}
			}

			return 0;
		}

		/// <summary>
		/// There is no try/catch here: an exception from the store propagates to the caller after
		/// the FAO lock is released. f_bIsExist carries the answer, while the return value only
		/// reports whether the check itself failed.
		/// </summary>
		public short IsSymbolExist(int f_nFTCode, string f_strSymbol, ref bool f_bIsExist)
		{
			lock(m_objMRENCDEXFAOScrip)
			{
				if(-1 == m_objNCDEXScripInfo.IsSymbolExist(f_nFTCode,
															f_strSymbol,
															ref f_bIsExist))
				{
					return -1;
				}
			}

			return 0;
		}

		/// <summary>
		/// Runs under the FAO lock only, so it excludes other FAO-locked calls but not spot-locked
		/// ones reaching the same scrip-info object.
		/// </summary>
		public short UpdateNCDEXFAOScripMasterIncrementalFileInfo(string f_strFileName)
		{
			lock(m_objMRENCDEXFAOScrip)
			{
				try
				{
					if(-1 == m_objNCDEXScripInfo.UpdateScripMasterIncrementalFileInfo(f_strFileName))
					{
						CErrorLog.WriteLog("NCDEXDataInfo.cs", " UpdateNCDEXFAOScripMasterIncrementalFileInfo()",
										   " UpdateScripMasterIncrementalFileInfo() Failed." , 7);
						return -1;
					}
				}
				catch(Exception exp)
				{
					CErrorLog.WriteLog("NCDEXDataInfo.cs", " UpdateNCDEXFAOScripMasterIncrementalFileInfo()",
						" UpdateNCDEXFAOScripMasterIncrementalFileInfo() Failed.  Execption : " +
						exp.Message , 7);
					return -1;
				}
			}

			return 0;
		}

		/// <summary>
		/// The FAO time getters follow the spot pattern: 0 is returned when an exception is logged.
		/// </summary>
		public int GetNCDEXFAOMaxLastUpdateTime()
		{
			int nLastUPdateTime = 0;
			lock(m_objMRENCDEXFAOScrip)
			{
				try
				{
					nLastUPdateTime = m_objNCDEXScripInfo.GetNCDEXFAOMaxLastUpdateTime();
				}
				catch(Exception exp)
				{
					CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetNCDEXFAOMaxLastUpdateTime()",
						" GetNCDEXFAOMaxLastUpdateTime() Failed.  Execption : " +
						exp.Message , 7);
					return nLastUPdateTime;
				}
			}				

			return nLastUPdateTime;
		}

		public int GetNCDEXFAOTempMaxLastUpdateTime()
		{
			int nLastUPdateTime = 0;
			lock(m_objMRENCDEXFAOScrip)
			{
				try
				{
					nLastUPdateTime = m_objNCDEXScripInfo.GetNCDEXFAOTempMaxLastUpdateTime();
				}
				catch(Exception exp)
				{
					CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetNCDEXFAOTempMaxLastUpdateTime()",
						" GetNCDEXFAOTempMaxLastUpdateTime() Failed.  Execption : " +
						exp.Message , 7);
					return nLastUPdateTime;
				}
			}

			return nLastUPdateTime;
		}

		public int GetNCDEXFAOTempMinLastUpdateTime()
		{
			int nLastUPdateTime = 0;
			lock(m_objMRENCDEXFAOScrip)
			{
				try
				{
					nLastUPdateTime = m_objNCDEXScripInfo.GetNCDEXFAOTempMinLastUpdateTime();
				}
				catch(Exception exp)
				{
					CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetNCDEXFAOTempMinLastUpdateTime()",
						" GetNCDEXFAOTempMinLastUpdateTime() Failed.  Execption : " +
						exp.Message , 7);
					return nLastUPdateTime;
				}
			}

			return nLastUPdateTime;
		}

		/// <summary>
		/// Fills the caller's link list with contract-type records. The -1 branch logs the name
		/// GetNCDEXFAOGetQuoteScripDataInfo, not this method's name.
		/// </summary>
		public short GetContractTypeRecords(ref CLINKLIST	f_objLinkListNCDEXFAOScripMaster)
		{
			lock(m_objMRENCDEXFAOScrip)
			{
				try
				{
					if( -1 == m_objNCDEXScripInfo.GetContractTypeRecords(ref f_objLinkListNCDEXFAOScripMaster))
					{
						CErrorLog.WriteLog("NCDEXDataInfo.cs", "GetContractTypeRecords()",
							"GetNCDEXFAOGetQuoteScripDataInfo() Failed." , 7);
						return -1;
					}
				}
				catch(Exception exp)
				{
					CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetContractTypeRecords()",
						" GetContractTypeRecords() Failed.  Execption : " +
						exp.Message , 7);
					return -1;
				}
			}

			return 0;
		}

		/// <summary>
		/// Same as GetContractTypeRecords but filtered by symbol, with exact or non-exact matching
		/// chosen by f_bExactmatch.
		/// </summary>
		public short GetContractTypeRecordsWithSymbol(string f_strSymbol, bool f_bExactmatch, ref CLINKLIST	f_objLinkListNCDEXFAOScripMaster)
		{
			lock(m_objMRENCDEXFAOScrip)
			{
				try
				{
					if( -1 == m_objNCDEXScripInfo.GetContractTypeRecordsWithSymbol(f_strSymbol,f_bExactmatch, ref f_objLinkListNCDEXFAOScripMaster))
					{
						CErrorLog.WriteLog("NCDEXDataInfo.cs", "GetContractTypeRecordsWithSymbol()",
							"GetContractTypeRecordsWithSymbol() Failed." , 7);
						return -1;
					}
				}
				catch(Exception exp)
				{
					CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetContractTypeRecordsWithSymbol()",
						" GetContractTypeRecordsWithSymbol() Failed.  Execption : " +
						exp.Message , 7);
					return -1;
				}
			}

			return 0;
		}

		/// <summary>
		/// Predefined-portfolio lookup under the FAO lock. Its log entries carry the
		/// GetContractTypeRecordsWithSymbol name, which matters when searching the log.
		/// </summary>
		public short GetNCDEXRScripPredefinedPortFolio(	CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo ,
														ref CLINKLIST f_objNCDEXScripMasterLinkList	)
		{
			lock(m_objMRENCDEXFAOScrip)
			{
				try
				{
					if( -1 == m_objNCDEXScripInfo.GetNCDEXRScripPredefinedPortFolio(f_objTickerPlantPortFolioInfo,
																					ref f_objNCDEXScripMasterLinkList))
					{
						CErrorLog.WriteLog("NCDEXDataInfo.cs", "GetContractTypeRecordsWithSymbol()",
							"GetContractTypeRecordsWithSymbol() Failed." , 7);
						return -1;
					}
				}
				catch(Exception exp)
				{
					CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetContractTypeRecordsWithSymbol()",
						" GetContractTypeRecordsWithSymbol() Failed.  Execption : " +
						exp.Message , 7);
					return -1;
				}
			}

			return 0;
		}

	
		/// <summary>
		/// Expiry-date overload without an exact-match flag, filling an ArrayList.
		/// </summary>
		public short GetExpiryDates(string f_strSymbol, ref ArrayList f_nArrayExpiryDates)
		{
			lock(m_objMRENCDEXFAOScrip)
			{
				try
				{
					if(-1 == m_objNCDEXScripInfo.GetExpiryDates(f_strSymbol, ref f_nArrayExpiryDates))
					{
						CErrorLog.WriteLog("NCDEXDataInfo.cs", "GetExpiryDates()",
										   "GetExpiryDates() Failed." , 7);
						return -1;
					}
				}
				catch(Exception exp)
				{
					CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetExpiryDates()",
						" GetExpiryDates() Failed.  Execption : " +
						exp.Message , 7);
					return -1;
				}
			}

			return 0;
		}

		/// <summary>
		/// Overload filling a SortedList; a SortedList keeps its entries ordered by key, whatever
		/// order the store adds them in.
		/// </summary>
		public short GetExpiryDates(string f_strSymbol,	ref SortedList f_nSortedListExpiryDates)
		{
			lock(m_objMRENCDEXFAOScrip)
			{
				try
				{
					if( -1 == m_objNCDEXScripInfo.GetExpiryDates(f_strSymbol, ref f_nSortedListExpiryDates))
					{
						CErrorLog.WriteLog("NCDEXDataInfo.cs", "GetExpiryDates()",
							"GetExpiryDates() Failed." , 7);
						return -1;
					}
				}
				catch(Exception exp)
				{
					CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetExpiryDates()",
						" GetExpiryDates() Failed.  Execption : " +
						exp.Message , 7);
					return -1;
				}
			}

			return 0;
		}
		#endregion

		#region OTHER  FUNCTIONS 

		/// <summary>
		/// No lock and no catch: the size check goes straight to the scrip store and its short
		/// result is returned unchanged.
		/// </summary>
		public short CheckFileSizeIntegrityNCDEXScrip(long f_nFileSize)
		{
			return m_objNCDEXScripInfo.CheckFileSizeIntegrity(f_nFileSize);
		}
		#endregion

		#endregion

		#region NCDEX INDEX MASTER INFO FUNCTIONS 

		/// <summary>
		/// The caller's list is passed by value, so the index-master store can only fill that
		/// instance and cannot replace it.
		/// </summary>
		public short GetNCDEXSpotIndexNames(ArrayList f_ArrayListNCDEXIndexMaster)
		{
			lock(m_objMRENCDEXIndexMaster)
			{
				try
				{
					if(-1 == m_objNCDEXIndexMasterInfo.GetNCDEXSpotIndexNames(f_ArrayListNCDEXIndexMaster))
					{
						return -1;
					}
				}
				catch(Exception exp)
				{
					CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetNCDEXSpotIndexNames()",
						" GetNCDEXSpotIndexNames() Failed.  Execption : " +
						exp.Message , 7);
					return -1;
				}
			}

			return 0;
		}

		/// <summary>
		/// FAO index names come from the same index-master store as the spot names, under the same
		/// lock. The catch block logs the spot method's name.
		/// </summary>
		public short GetNCDEXFAOIndexNames(ArrayList f_ArrayListNCDEXIndexMaster)
		{
			lock(m_objMRENCDEXIndexMaster)
			{
				try
				{
					if(-1 == m_objNCDEXIndexMasterInfo.GetNCDEXFAOIndexNames(f_ArrayListNCDEXIndexMaster))
					{
						return -1;
					}
				}
				catch(Exception exp)
				{
					CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetNCDEXSpotIndexNames()",
						" GetNCDEXSpotIndexNames() Failed.  Execption : " +
						exp.Message , 7);
					return -1;
				}
			}
			return 0;
		}

		/// <summary>
		/// Index-master lookup by symbol string; the overload at the other index-master lookup uses
		/// segment, instrument type and FT code instead.
		/// </summary>
		public short	GetNCDEXIndexMasterRecord(	string								f_strSymbol				,
												ref CTickerPlantNCDEXIndexMasterInfo		f_objTickerPlantNCDEXIndexMasterInfo)
		{
			lock(m_objMRENCDEXIndexMaster)
			{
				try
				{
					if(-1 == m_objNCDEXIndexMasterInfo.GetNCDEXIndexMasterRecord(f_strSymbol,
						ref f_objTickerPlantNCDEXIndexMasterInfo))
					{
						return -1;
					}
				}
				catch(Exception exp)
				{
					CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetNCDEXIndexMasterRecord()",
						" GetNCDEXIndexMasterRecord() Failed.  Execption : " +
						exp.Message , 7);
					return -1;
				}
			}
			return 0;
		}

		/// <summary>
		/// Loads the index master file under the index-master lock, which blocks the lookups above
		/// until loading ends.
		/// </summary>
		public short InitializeNCDEXIndexMasterFileInfoForSymbolSearch(string f_strFileName)
		{
			lock(m_objMRENCDEXIndexMaster)
			{
				try
				{
					if(-1 == m_objNCDEXIndexMasterInfo.InitializeNCDEXIndexMasterFileInfoForSymbolSearch(f_strFileName))
					{
						CErrorLog.WriteLog("NCDEXDataInfo.cs", " InitializeNCDEXIndexMasterFileInfoForSymbolSearch()",
										   " InitializeNCDEXIndexMasterFileInfoForSymbolSearch() Failed." , 7);
						return -1;
					}
				}
				catch(Exception exp)
				{
					CErrorLog.WriteLog("NCDEXDataInfo.cs", " InitializeNCDEXIndexMasterFileInfoForSymbolSearch()",
						" InitializeNCDEXIndexMasterFileInfoForSymbolSearch() Failed.  Execption : " +
						exp.Message , 7);
					return -1;
				}
			}

			return 0;
		}

		/// <summary>
		/// Copies index-master entries into the caller's link list, which is passed by value and
		/// not by ref.
		/// </summary>
		public short GetNCDEXIndexMasterInfo(CLINKLIST f_objLinkListNCDEXIndexMaster)
		{
			lock(m_objMRENCDEXIndexMaster)
			{
				try
				{
					if(-1 == m_objNCDEXIndexMasterInfo.GetNCDEXIndexMasterInfo(f_objLinkListNCDEXIndexMaster))
					{
						CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetNCDEXIndexMasterInfo()",
										   " GetNCDEXIndexMasterInfo() Failed." , 7);
						return -1;
					}
				}
				catch(Exception exp)
				{
					CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetNCDEXIndexMasterInfo()",
						" GetNCDEXIndexMasterInfo() Failed.  Execption : " +
						exp.Message , 7);
					return -1;
				}
			}

			return 0;
		}

		/// <summary>
		/// Numeric-key index-master lookup; a miss returns -1 without logging.
		/// </summary>
		public short GetNCDEXIndexMasterRecord(	int f_nSegmentId, int f_nInstrumenttype, int f_nFTCode, ref CTickerPlantNCDEXIndexMasterInfo f_objTickerPlantNCDEXIndexMasterInfo)
		{
			lock(m_objMRENCDEXIndexMaster)
			{
				try
				{
					if(-1 == m_objNCDEXIndexMasterInfo.GetNCDEXIndexMasterRecord(f_nSegmentId	,
						f_nInstrumenttype	,
						f_nFTCode,
						ref	f_objTickerPlantNCDEXIndexMasterInfo))
					{
						return -1;
					}
				}
				catch(Exception exp)
				{
					CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetNCDEXIndexMasterRecord()",
						" GetNCDEXIndexMasterRecord() Failed.  Execption : " +
						exp.Message , 7);
					return -1;
				}
			}
			return 0;
		}

		/// <summary>
		/// Portfolio-filtered version of GetNCDEXIndexMasterInfo.
		/// </summary>
		public short GetNCDEXIndexMasterInfo(	CTickerPlantPortFolioInfo	f_objTickerPlantPortFolioInfo	,
											CLINKLIST	f_objLinkListNCDEXIndexMaster			)
		{
			lock(m_objMRENCDEXIndexMaster)
			{
				try
				{
					if(-1 == m_objNCDEXIndexMasterInfo.GetNCDEXIndexMasterInfo(f_objTickerPlantPortFolioInfo	,
																				f_objLinkListNCDEXIndexMaster			))
					{
						CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetNCDEXIndexMasterInfo()",
										   " GetNCDEXIndexMasterInfo() Failed." , 7);
						return -1;
					}
				}
				catch(Exception exp)
				{
					CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetNCDEXIndexMasterInfo()",
						" GetNCDEXIndexMasterInfo() Failed.  Execption : " +
						exp.Message , 7);
					return -1;
				}
			}

			return 0;
		}

		/// <summary>
		/// Returns 0 if the store throws, following the same rule as the scrip time getters.
		/// </summary>
		public int GetNCDEXIndexMaxLastUpdateTime()
		{
			int nLastUPdateTime = 0;
			lock(m_objMRENCDEXIndexMaster)
			{
				try
				{
					nLastUPdateTime = m_objNCDEXIndexMasterInfo.GetMaxLastUpdateTime();
				}
				catch(Exception exp)
				{
					CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetNCDEXIndexMaxLastUpdateTime()",
						" GetNCDEXIndexMaxLastUpdateTime() Failed.  Execption : " +
						exp.Message , 7);
					return nLastUPdateTime;
				}
			}
			return nLastUPdateTime;
		}

		public int GetNCDEXIndexTempMaxLastUpdateTime()
		{
			int nLastUPdateTime = 0;
			lock(m_objMRENCDEXIndexMaster)
			{
				try
				{
					// Makes the same GetMaxLastUpdateTime call as GetNCDEXIndexMaxLastUpdateTime,
					// so the two methods return the same store value.
					nLastUPdateTime = m_objNCDEXIndexMasterInfo.GetMaxLastUpdateTime();
				}
				catch(Exception exp)
				{
					CErrorLog.WriteLog("NCDEXDataInfo.cs", " GetNCDEXIndexTempMaxLastUpdateTime()",
						" GetNCDEXIndexTempMaxLastUpdateTime() Failed.  Execption : " +
						exp.Message , 7);
					return nLastUPdateTime;
				}
			}
			return nLastUPdateTime;
		}

		/// <summary>
		/// As with the scrip size check, this runs without the index-master lock.
		/// </summary>
		public short CheckFileSizeIntegrityNCDEXIndex(long f_nFileSize)
		{
			return m_objNCDEXIndexMasterInfo.CheckFileSizeIntegrity(f_nFileSize);
		}
		#endregion

		#region OTHER FUNCTIONS 

		/// <summary>
		/// Clears the touchline, index, open-interest and additional-info stores. The scrip and
		/// index-master stores are left alone, so a reload of the master files is not needed after
		/// this call. The index store's method is spelled Cleanup, unlike the others.
		/// </summary>
		public void CleanUp()
		{
			m_objNCDEXTouchlineInfo.CleanUp();
			m_objNCDEXIndexInfo.Cleanup();
			m_objNCDEXOpenInterestInfo.CleanUp();
			m_objNCDEXAdditionalInfo.CleanUp();
		}

		/// <summary>
		/// Clears only the index store and leaves the other live-data stores intact.
		/// </summary>
		public void CleanUpIndexInfo()
		{
			m_objNCDEXIndexInfo.Cleanup();
		}

		/// <summary>
		/// Open-interest add-or-update, logged on -1, with no lock in this class.
		/// </summary>
		public short AddOrUpdateNCDEXOpenInterestInfo(CTickerPlantNCDEXOpenInterest f_objTickerPlantNCDEXOpenInterest)
		{
			if(-1 == m_objNCDEXOpenInterestInfo.AddOrUpdateNCDEXOpenInterestInfo(f_objTickerPlantNCDEXOpenInterest))
			{
				CErrorLog.WriteLog("NCDEXDataInfo.cs", "AddOrUpdateNCDEXOpenInterestInfo()",
								   "AddOrUpdateNCDEXOpenInterestInfo() Failed." , 7);
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// Uses the same seven-field key as GetNCDEXOpenInterestInfo.
		/// </summary>
		public short DeleteNCDEXOpenInterestRecord(	int		f_nFTCode		,
													byte[]	f_btInstrument	,
													int		f_nExpiryDate	,
													int		f_nStrikePrice	,
													byte[]	f_btOptionType	,
													byte	f_btMarketType	,
													byte[]	f_btSymbol	)
		{
			if(-1 == m_objNCDEXOpenInterestInfo.DeleteNCDEXOpenInterestInfo(	f_nFTCode,
																				f_btInstrument,
																				f_nExpiryDate	,
																				f_nStrikePrice	,
																				f_btOptionType	,
																				f_btMarketType	,
																				f_btSymbol	))
			{
				return -1;
			}

			return 0;
		}

		/// <summary>
		/// Reads the previous open interest from the additional-info store, not from the
		/// open-interest store. Example: a contract with no additional record makes the lookup
		/// return -1 and the method returns 0, the same value as a contract whose previous open
		/// interest really is 0.
		/// </summary>
		public int GetPreviousOpenInterest(	int		f_nSegmentId	,
											int		f_nInstrumentType	,
											int		f_nFTCode		,
											byte[]	f_btInstrument	,
											int		f_nExpiryDate	,
											int		f_nStrikePrice	,
											byte[]	f_btOptionType	,
											byte	f_btMarketType	,
											byte[]	f_btSymbol		)
		{
			// Fresh object per call, so a failed lookup cannot return a value left over from an
			// earlier contract.
			CTickerPlantNCDEXFAOAdditional	objTempAdditionalFAO	= new CTickerPlantNCDEXFAOAdditional();

			if( -1 == m_objNCDEXAdditionalInfo.GetNCDEXFAOAdditionalDetail(f_nSegmentId			,
				f_nInstrumentType	,
				f_nFTCode			,
				f_btInstrument		,
				f_nExpiryDate		,
				f_nStrikePrice		,
				f_btOptionType		,
				f_btMarketType		,
				f_btSymbol			,
				ref objTempAdditionalFAO))
			{
				return 0;
			}
	
			// This path is reached only when the lookup did not return -1; the field is read from
			// whatever the lookup placed in objTempAdditionalFAO.
			return objTempAdditionalFAO.m_nPrevOpenInterest;
		}

		public short AddOrUpdateTempToMainNCDEXIndexFileInfo()
		{
			return 0;
		}

		#endregion
	}
}
