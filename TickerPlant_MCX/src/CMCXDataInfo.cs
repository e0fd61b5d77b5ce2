/*
 * Wraps the MCX helper objects behind one facade that turns raw info-feed structs into
 * ticker-plant objects, keeps touchline, index and additional-info records, and answers scrip,
 * spot and index-master lookups. Conversion methods first fetch stored additional info, then hand
 * it with the struct to the touchline or index helper, so additional records must be added before
 * the touchline or index messages that use them. Most scrip-master and index-master calls run
 * under one of three static lock objects, one per data family, so they are serialized across every
 * instance. Touchline, index and additional-info calls take no lock here. Methods return 0 or the
 * callee's value on success and -1 or a fallback on failure.
 */
using System;
using System.Threading;
using System.Collections;
using TickerPlant_Common;

namespace TickerPlant_MCX
{
	/// <summary>
	/// Holds per-instance helper objects but shares its lock objects statically. Two CMCXDataInfo
	/// instances therefore keep separate records yet still block each other on scrip and
	/// index-master lookups.
	/// </summary>
	public class CMCXDataInfo
	{
		// The instrument the main program's (046) portfolio lists MCX futures symbols by: the futures instrument (1).
		public enum m_enumInstrument
		{
			FUTIDX = CMCXConstants.InfoFeedMCXInstrumentTypes.INFOFEED_MCX_FUTURE_INST
		}



		/// <summary>
		/// Each helper below is private and assigned only in the constructor, so the wrapper
		/// methods use them without null checks. Scrip lookups for both F&amp;O and spot go through
		/// this one object.
		/// </summary>
		private CMCXScripInfo m_objMCXScripInfo;
		private CMCXTouchlineInfo m_objMCXTouchlineInfo;
		private CMCXFAOAdditionalInfo m_objMCXFAOAdditionalInfo;
		private CMCXIndexInfo m_objMCXIndexInfo;
		private CMCXIndexAdditionalInfo m_objMCXIndexAdditionaInfo;
		private CMCXIndexMasterInfo m_objMCXIndexMasterInfo;


		/// <summary>
		/// Each initializer boxes the int 1 into a new object, so these three fields refer to three
		/// distinct lock objects. Being static, each lock is shared by all instances, and holding
		/// one does not block the other two.
		/// </summary>
		public static object m_objMREMCXFAOScrip = 1;
		public static object m_objMREMCXSpot = 1;
		public static object m_objMREMCXIndexMaster = 1;
		public static object m_objMREMCXOPTION;

		/// <summary>
		/// Builds all six helpers eagerly. The scrip helper is created first, though none of the
		/// constructors shown here depend on one another.
		/// </summary>
		public CMCXDataInfo()
		{
			// m_objMREMCXOPTION is never assigned, so it stays null unless set elsewhere, and
			// Monitor.Enter on it would throw ArgumentNullException.


			m_objMCXScripInfo = new CMCXScripInfo();
			m_objMCXTouchlineInfo = new CMCXTouchlineInfo();
			m_objMCXIndexInfo = new CMCXIndexInfo();
			m_objMCXIndexMasterInfo = new CMCXIndexMasterInfo();
			m_objMCXFAOAdditionalInfo = new CMCXFAOAdditionalInfo();
			m_objMCXIndexAdditionaInfo = new CMCXIndexAdditionalInfo();
		}

		//--------------start MCX Additional message ------- func 
		public short ConvertStructToClassInfo(tagInfoFeedMCXFAOIndicatorResponseMsg f_stInfoFeedMCXFAOIndicatorResponseMsg, ref CTickerPlantMCXFAOAdditional f_objTickerPlantMCXFAOAdditional)
		{
			// Passes the caller's object by ref so the helper may replace it. The wrapper treats
			// only an exact -1 from the helper as failure: a helper result of 1 still yields 0
			// here. The severity is passed as a bare 6 rather than through the enum used
			// elsewhere.
			if (-1 == m_objMCXFAOAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedMCXFAOIndicatorResponseMsg, ref f_objTickerPlantMCXFAOAdditional))
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", "ConvertStructToClassInfo()", "ConvertStructToClassInfo() Failed.", 6);
				return (-1);
			}
			return (0);
		}



		public short ConvertStructToClassInfo(tagInfoFeedMCXTouchline f_stInfoFeedMCXTouchline, CTickerPlantMCXTouchline f_objTickerPlantMCXTouchline)
		{
			// A fresh additional-info object is built per message, so a lookup that finds nothing
			// cannot leak values from a previous touchline into this one.
			CTickerPlantMCXFAOAdditional l_objTickerPlantMCXFAOAdditional = new CTickerPlantMCXFAOAdditional();
			// The lookup key is the header's segment and instrument type plus FTCode, underlying
			// identifier, expiry, strike and option type from the same struct. Its return code is
			// not checked, so touchline conversion always proceeds after it.
			m_objMCXFAOAdditionalInfo.GetMCXFAOAdditionalDetail(f_stInfoFeedMCXTouchline.InfoFeedMsgHeader.SegmentId, f_stInfoFeedMCXTouchline.InfoFeedMsgHeader.InstrumentType, f_stInfoFeedMCXTouchline.FTCode, f_stInfoFeedMCXTouchline.IdentifierOfTheUnderlying, f_stInfoFeedMCXTouchline.MCXContractExpiry, f_stInfoFeedMCXTouchline.MCXStrikePrice, f_stInfoFeedMCXTouchline.MCXOptionType, ref l_objTickerPlantMCXFAOAdditional);

			// The converted touchline is written into the caller's object, which is not passed by
			// ref, so the caller must supply a constructed instance.
			if (-1 == m_objMCXTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedMCXTouchline, l_objTickerPlantMCXFAOAdditional, f_objTickerPlantMCXTouchline))
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			return (0);
		}

		/// <summary>
		/// Used when the caller already holds the additional record, so no lookup is done before
		/// the touchline conversion.
		/// </summary>
		public short ConvertStructToClassInfo(CTickerPlantMCXFAOAdditional f_objTickerPlantMCXFAOAdditional, CTickerPlantMCXTouchline f_objTickerPlantMCXTouchline)
		{
			if (-1 == m_objMCXTouchlineInfo.ConvertStructToClassInfo(f_objTickerPlantMCXFAOAdditional, f_objTickerPlantMCXTouchline))
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			return (0);
		}

		/// <summary>
		/// Fills the caller's additional-info object from the raw additional-info struct.
		/// AddMCXFAOAdditionalInfo is the method here that hands such an object on to
		/// AddOrUpdateMCXFAOAdditionalDetail.
		/// </summary>
		public short ConvertStructToClassInfo(tagInfoFeedMCXFAOAdditionalInfo f_stInfoFeedMCXFAOAdditionalInfo, CTickerPlantMCXFAOAdditional f_objTickerPlantMCXFAOAdditional)
		{
			if (-1 == m_objMCXFAOAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedMCXFAOAdditionalInfo, f_objTickerPlantMCXFAOAdditional))
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			return (0);
		}

		/// <summary>
		/// Logs under the helper's method name rather than this wrapper's, then returns -1.
		/// </summary>
		public short AddMCXFAOAdditionalInfo(CTickerPlantMCXFAOAdditional f_objTickerPlantMCXFAOAdditional)
		{
			if (-1 == m_objMCXFAOAdditionalInfo.AddOrUpdateMCXFAOAdditionalDetail(f_objTickerPlantMCXFAOAdditional))
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", "AddOrUpdateMCXFAOAdditionalDetail()", "AddOrUpdateMCXFAOAdditionalDetail() Failed.", (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			return (0);
		}
		//--------------end MCX Additional message ------- func 

		public short ConvertStructToClassInfo(tagInfoFeedMCXTouchline f_stInfoFeedMCXTouchline, CTickerPlantMCXTouchline f_objTickerPlantMCXTouchline, bool f_bNoMDFlag)
		{
			// Same lookup-then-convert sequence as the two-argument touchline overload, with the
			// extra flag forwarded to the touchline helper. The lookup result is again unchecked.
			CTickerPlantMCXFAOAdditional l_objTickerPlantMCXFAOAdditional = new CTickerPlantMCXFAOAdditional();
			m_objMCXFAOAdditionalInfo.GetMCXFAOAdditionalDetail(f_stInfoFeedMCXTouchline.InfoFeedMsgHeader.SegmentId, f_stInfoFeedMCXTouchline.InfoFeedMsgHeader.InstrumentType, f_stInfoFeedMCXTouchline.FTCode, f_stInfoFeedMCXTouchline.IdentifierOfTheUnderlying, f_stInfoFeedMCXTouchline.MCXContractExpiry, f_stInfoFeedMCXTouchline.MCXStrikePrice, f_stInfoFeedMCXTouchline.MCXOptionType, ref l_objTickerPlantMCXFAOAdditional);

			// Only this overload passes f_bNoMDFlag, so callers choose the overload by whether
			// they need that flag.
			if (-1 == m_objMCXTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedMCXTouchline, l_objTickerPlantMCXFAOAdditional, f_objTickerPlantMCXTouchline, f_bNoMDFlag))
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			return (0);
		}

		//For MarketEye Page
		public short GetMCXFAOTouchlineRecord(int f_nFTCode, int f_nIdentifierOfTheUnderlying,
											int f_nExpiryDate, int f_nStrikePrice,
											byte[] f_btOptionType,
											CTickerPlantMCXTouchline f_objTickerPlantMCXTouchline)
		{
			// Failure returns -1 without logging, so the market-eye caller must handle a missing
			// record itself.
			if (-1 == m_objMCXTouchlineInfo.GetMCXFAOTouchlineRecord(f_nFTCode, f_nIdentifierOfTheUnderlying, f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_objTickerPlantMCXTouchline))
				return (-1);
			return (0);
		}

		public short GetMCXSpotTouchlineRecord(int f_nFTCode, int f_nInstrumentIdentifier, CTickerPlantMCXTouchline f_objTickerPlantMCXTouchline)
		{
			// Spot touchlines are keyed by FTCode and instrument identifier only, with no expiry,
			// strike or option type.
			if (-1 == m_objMCXTouchlineInfo.GetMCXSpotTouchlineRecord(f_nFTCode, f_nInstrumentIdentifier, f_objTickerPlantMCXTouchline))
				return (-1);
			return (0);
		}

		public short DeleteMCXFAOTouchlineRecord(int f_nFTCode, int f_nIdentifierOfTheUnderlying,
											int f_nExpiryDate, int f_nStrikePrice,
											byte[] f_btOptionType)
		{
			// Deletion uses the same five-field key as GetMCXFAOTouchlineRecord, so a record is
			// removed only when all five values match what the lookup would use.
			if (-1 == m_objMCXTouchlineInfo.DeleteMCXFAOTouchlineRecord(f_nFTCode, f_nIdentifierOfTheUnderlying, f_nExpiryDate, f_nStrikePrice, f_btOptionType))
				return (-1);
			return (0);
		}

		//[Filtration Process]		
		public short DeleteMCXFAOAdditionalRecord(int f_nFTCode, int f_nIdentifierOfTheUnderlying,
											int f_nExpiryDate, int f_nStrikePrice,
											byte[] f_btOptionType)
		{
			// The two leading arguments are fixed at 2 and 1. The spot variant below passes 2 and
			// 2 instead, which is the only difference in those positions.
			if (-1 == m_objMCXFAOAdditionalInfo.DeleteMCXFAOAdditionalInfo(2, 1, f_nFTCode, f_nIdentifierOfTheUnderlying,
														   f_nExpiryDate, f_nStrikePrice,
														   f_btOptionType))
				return (-1);
			return (0);
		}

        public short DeleteMCXSpotAdditionalRecord(int f_nFTCode, int f_nIdentifierOfTheUnderlying)
        {
            // Spot records have no expiry, strike or option type, so 0, 0 and null fill those
            // positions.
            if (-1 == m_objMCXFAOAdditionalInfo.DeleteMCXFAOAdditionalInfo(2, 2, f_nFTCode, f_nIdentifierOfTheUnderlying, 0, 0, null))
                return (-1);
            return (0);
        }	

		public short DeleteMCXSpotTouchlineRecord(int f_nFTCode, int f_nInstrumentIdentifier)
		{
			// Returns -1 quietly when the touchline helper reports failure.
			if (-1 == m_objMCXTouchlineInfo.DeleteMCXSpotTouchlineRecord(f_nFTCode, f_nInstrumentIdentifier))
				return (-1);
			return (0);
		}

		public short ConvertStructToClassInfo(tagInfoFeedMCXIndex f_stInfoFeedMCXIndex, CTickerPlantMCXIndex f_objTickerPlantMCXIndex)
		{
			// A fresh index additional object per call keeps a failed lookup from reusing another
			// index's data.
			CTickerPlantMCXIndexAdditional l_objMCXIndexAdditional = new CTickerPlantMCXIndexAdditional();
			// The index additional lookup is keyed by segment id, instrument type and FTCode taken
			// from the index struct. Its return code is ignored, so index conversion proceeds
			// regardless.
			m_objMCXIndexAdditionaInfo.GetMCXIndexAdditionalDetail(f_stInfoFeedMCXIndex.InfoFeedMsgHeader.SegmentId,
			   f_stInfoFeedMCXIndex.InfoFeedMsgHeader.InstrumentType, f_stInfoFeedMCXIndex.FTCode, ref l_objMCXIndexAdditional);

			if (-1 == m_objMCXIndexInfo.ConvertStructToClassInfo(f_stInfoFeedMCXIndex, l_objMCXIndexAdditional, f_objTickerPlantMCXIndex))
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " ConvertStructToClassInfo()", "ConvertStructToClassInfo() Failed.", (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			return (0);
		}

		/// <summary>
		/// Converts using an additional record the caller already holds, skipping the lookup.
		/// </summary>
		public short ConvertStructToClassInfo(CTickerPlantMCXIndexAdditional f_objMCXIndexAdditional, CTickerPlantMCXIndex f_objTickerPlantMCXIndex)
		{
			if (-1 == m_objMCXIndexInfo.ConvertStructToClassInfo(f_objMCXIndexAdditional, f_objTickerPlantMCXIndex))
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " ConvertStructToClassInfo()", "ConvertStructToClassInfo() Failed.", (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			return (0);
		}

		public short ConvertStructToClassInfo(tagInfoFeedMCXIndexAdditionalInfo f_stInfoFeedMCXIndexAdditional, CTickerPlantMCXIndexAdditional f_objTickerPlantMCXIndexAdditional)
		{
			// Fills the caller's index additional object from the raw struct.
			// AddMCXIndexAdditionalRecord is the method here that passes it on for storage.
			if (-1 == m_objMCXIndexAdditionaInfo.ConvertStructToClassInfo(f_stInfoFeedMCXIndexAdditional, f_objTickerPlantMCXIndexAdditional))
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " ConvertStructToClassInfo()", "ConvertStructToClassInfo() Failed.", (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			return (0);
		}

		public short GetMCXIndexInfoRecord(int f_nSegmentId, int f_nInstrumentType,
										   int f_nFTCode, CTickerPlantMCXIndex f_objTickerPlantMCXIndex)
		{
			// Returns -1 without logging when the index helper reports failure.
			if (-1 == m_objMCXIndexInfo.GetMCXIndexInfoRecord(f_nSegmentId, f_nInstrumentType,
															  f_nFTCode, f_objTickerPlantMCXIndex))
				return (-1);
			return (0);
		}

		public short DeleteMCXIndexInfoRecord(int f_nSegmentId, int f_nInstrumentType,
													   int f_nFTCode)
		{
			// Forwards the three-part key unchanged to the index helper.
			if (-1 == m_objMCXIndexInfo.DeleteMCXIndexInfoRecord(f_nSegmentId, f_nInstrumentType,
																 f_nFTCode))
				return (-1);
			return (0);
		}

		public short DeleteMCXIndexAdditionalInfoRecord(int f_nSegmentId, int f_nInstrumentType,
													  int f_nFTCode)
		{
			// The additional index helper's delete is keyed by FTCode alone.
			if (-1 == m_objMCXIndexAdditionaInfo.DeleteMCXIndexAdditionalInfo(f_nFTCode))
				return (-1);
			return (0);
		}

		public short AddOrUpdateMCXTouchlineInfo(CTickerPlantMCXTouchline f_objTickerPlantMCXTouchline)
		{
			// Touchline records reach the store only through this call. The Convert methods fill
			// objects, and the caller then passes them here.
			if (-1 == m_objMCXTouchlineInfo.AddOrUpdateMCXTouchlineInfo(f_objTickerPlantMCXTouchline))
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " AddOrUpdateMCXTouchlineInfo()", " AddOrUpdateMCXTouchlineInfo() Failed.", (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			return (0);
		}

		public short AddOrUpdateMCXIndexInfo(CTickerPlantMCXIndex f_objTickerPlantMCXindex)
		{
			// Logs and returns -1 when the index helper reports exactly -1.
			if (-1 == m_objMCXIndexInfo.AddOrUpdateMCXIndexInfo(f_objTickerPlantMCXindex))
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " AddOrUpdateMCXIndexInfo()", " AddOrUpdateMCXIndexInfo() Failed.", (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			return (0);
		}

		public short AddMCXIndexAdditionalRecord(CTickerPlantMCXIndexAdditional f_objTickerPlantMCXindexAdditional)
		{
			// Unlike the neighbouring add methods, a failure here is returned without being
			// logged.
			if (-1 == m_objMCXIndexAdditionaInfo.AddOrUpdateMCXIndexAdditionalDetail(f_objTickerPlantMCXindexAdditional))
				return (-1);
			return (0);
		}

		/// <summary>
		/// Clears the touchline, index and both additional-info helpers. No call is made on the
		/// scrip-master or index-master helpers, and no lock is taken.
		/// </summary>
		public void CleanUp()
		{
			m_objMCXTouchlineInfo.CleanUp();
			m_objMCXIndexInfo.Cleanup();
			m_objMCXFAOAdditionalInfo.CleanUp();
			m_objMCXIndexAdditionaInfo.CleanUp();
		}
		/// <summary>
		/// Clears only the index helper, leaving touchline and additional data untouched.
		/// </summary>
		public void CleanUpIndexInfo()
		{
			m_objMCXIndexInfo.Cleanup();
		}
		/// <summary>
		/// Monitor.Enter sits before the try block, so if acquiring the lock throws, the finally
		/// block never runs and never exits a lock that was not held. The finally block releases
		/// the lock on every later path, including the return inside the catch.
		/// </summary>
		public short UpdateFAOScripMasterIncrementalFileInfo(string f_strFileName)
		{
			Monitor.Enter(m_objMREMCXFAOScrip);

			try
			{
				// The helper's return value is discarded. This wrapper reports -1 only when the
				// helper throws.
				m_objMCXScripInfo.UpdateScripMasterIncrementalFileInfo(f_strFileName);
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " UpdateFAOScripMasterIncrementalFileInfo()", " UpdateFAOScripMasterIncrementalFileInfo() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXFAOScrip); }
			return (0);

		}
		public short InitializeFAOScripMasterFileInfoForSymbolSearch(string f_strFileName)
		{
			// Loading under the F&O lock keeps F&O lookups from running while the master is being
			// initialized.
			Monitor.Enter(m_objMREMCXFAOScrip);

			try
			{
				// Both a -1 result and an exception give -1, and both are logged, with different
				// messages.
				if (-1 == m_objMCXScripInfo.InitializeFAOScripMasterFileInfoForSymbolSearch(f_strFileName))
				{
					CErrorLog.WriteLog("MCXDataInfo.cs", " InitializeFAOScripMasterFileInfoForSymbolSearch()", " InitializeFAOScripMasterFileInfoForSymbolSearch() Failed.", (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
					return (-1);
				}
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " InitializeFAOScripMasterFileInfoForSymbolSearch()", " InitializeFAOScripMasterFileInfoForSymbolSearch() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXFAOScrip); }
			return (0);

		}



		public short GetMCXScripInfo(string f_strSymbol, int f_nExpiryDate, ref CTickerPlantMCXScripInfo f_objTickerPlantMCXScripInfo)
		{
			// A lookup miss returns -1 silently. Only exceptions are logged, which keeps routine
			// misses out of the error log.
			Monitor.Enter(m_objMREMCXFAOScrip);

			try
			{
				// Keyed by symbol and expiry only, so strike and option type play no part in this
				// lookup.
				if (-1 == m_objMCXScripInfo.GetMCXFAOScripInfo(f_strSymbol, f_nExpiryDate, ref  f_objTickerPlantMCXScripInfo))
				{
					return (-1);
				}
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXScripInfo()", " GetMCXScripInfo() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXFAOScrip); }
			return (0);
		}

		public short GetMCXFAOScripInfo(int f_nFTCode, int f_nIdentifierOfTheUnderlying, byte[] f_btOptionType, int f_nExpiryDate, int f_nStrikePrice, ref CTickerPlantMCXScripInfo f_objTickerPlantMCXScripInfo)
		{
			// Same lock-and-forward pattern, keyed by the five numeric and byte fields instead of
			// the symbol text.
			Monitor.Enter(m_objMREMCXFAOScrip);

			try
			{
				//For SymbolSearch From MenuBar
				if (-1 == m_objMCXScripInfo.GetMCXFAOScripInfo(f_nFTCode, f_nIdentifierOfTheUnderlying, f_btOptionType, f_nExpiryDate, f_nStrikePrice, ref  f_objTickerPlantMCXScripInfo))
				{
					return (-1);
				}

			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXFAOScripInfo()", " GetMCXFAOScripInfo() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXFAOScrip); }
			return (0);
		}

		//This function GetMCXFAOScripInfoForStrategyTracker Get Scrip Information For Strategy Traker MCX.
		public short GetMCXFAOScripInfoForStrategyTracker(int f_nFTCode, int f_nIdentifierOfTheUnderlying, byte[] f_btOptionType, int f_nExpiryDate, int f_nStrikePrice, ref CTickerPlantMCXScripInfo f_objTickerPlantMCXScripInfo)
		{
			// Forwards to a helper method separate from GetMCXFAOScripInfo with identical
			// arguments, so the two can return different results for the same key.
			Monitor.Enter(m_objMREMCXFAOScrip);

			try
			{
				if (-1 == m_objMCXScripInfo.GetMCXFAOScripInfoForStrategyTracker(f_nFTCode, f_nIdentifierOfTheUnderlying, f_btOptionType, f_nExpiryDate, f_nStrikePrice, ref  f_objTickerPlantMCXScripInfo))
				{
					return (-1);
				}

			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXFAOScripInfo()", " GetMCXFAOScripInfo() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXFAOScrip); }
			return (0);
		}
		public short GetMCXFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListMCXFAOScripMaster, bool f_bExactStatus)
		{
			// The linked list is passed by ref, so the helper may replace the caller's list
			// instance rather than only adding to it.
			Monitor.Enter(m_objMREMCXFAOScrip);
			try
			{
				// The exact-match flag goes straight to the helper, and this wrapper does no
				// filtering of its own.
				if (-1 == m_objMCXScripInfo.GetMCXFAOScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListMCXFAOScripMaster, f_bExactStatus))
				{
					return (-1);
				}
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXFAOScripInfo()", " GetMCXFAOScripInfo() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXFAOScrip); }
			return (0);
		}

		public short GetMCXFAOScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListMCXFAOScripMaster)
		{
			Monitor.Enter(m_objMREMCXFAOScrip);
			try
			{
				// Same as the previous overload without the exact-match flag, so matching
				// behaviour is whatever the helper does by default.
				if (-1 == m_objMCXScripInfo.GetMCXFAOScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListMCXFAOScripMaster))
				{
					return (-1);
				}
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXFAOScripInfo()", " GetMCXFAOScripInfo() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXFAOScrip); }
			return (0);
		}

		public short GetMCXFAOScripInfo(ref ArrayList f_strArrayListSymbol)
		{
			Monitor.Enter(m_objMREMCXFAOScrip);
			try
			{
				// Unlike the keyed lookups above, a -1 here is logged, so an empty or failed
				// symbol list leaves a log entry.
				if (-1 == m_objMCXScripInfo.GetMCXFAOScripInfo(ref f_strArrayListSymbol))
				{
					CErrorLog.WriteLog("MCXDataInfo.cs", "GetMCXFAOScripInfo()", "GetMCXFAOScripInfo() Failed.", (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
					return (-1);
				}

			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXFAOScripInfo()", " GetMCXFAOScripInfo() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXFAOScrip); }
			return (0);
		}

		public short GetMCXFAOSymbolCommodityOverview(string f_strSymbol, ref ArrayList f_strArrayListSymbol)
		{
			Monitor.Enter(m_objMREMCXFAOScrip);
			try
			{
				// This overload passes the list by ref to the caller as well. A replacement list
				// built by the helper therefore reaches the caller.
				if (-1 == m_objMCXScripInfo.GetMCXFAOSymbolCommodityOverview(f_strSymbol, ref f_strArrayListSymbol))
				{
					CErrorLog.WriteLog("MCXDataInfo.cs", "GetMCXFAOScripInfo()", "GetMCXFAOScripInfo() Failed.", (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
					return (-1);
				}
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXFAOScripInfo()", " GetMCXFAOScripInfo() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXFAOScrip); }
			return (0);
		}
		//For Market Eye Page 
		public int GetMCXFAOExpiryPositionForMktEye(string f_strSymbol, int f_nExpirydate)
		{
			// There is no catch block, so a helper exception propagates to the caller after the
			// finally block releases the lock. The helper's int result is returned unchanged, with
			// no -1 mapping.
			Monitor.Enter(m_objMREMCXFAOScrip);
			try
			{
				return (m_objMCXScripInfo.GetMCXFAOExpiryPositionForMktEye(f_strSymbol, f_nExpirydate));
			}
			finally { Monitor.Exit(m_objMREMCXFAOScrip); }
		}

		/*********************** MCX Option Chain *****/
		public short GetMCXExpiryDateForOptionChain(string f_strInstrument, string f_strSymbol, string f_strOptionType, ref ArrayList f_strExpiry)
		{
			// Instrument, symbol and option type are passed as strings and interpreted only by the
			// helper.
			Monitor.Enter(m_objMREMCXFAOScrip);
			try
			{
				if (-1 == m_objMCXScripInfo.GetMCXExpiryDateForOptionChain(f_strInstrument, f_strSymbol, f_strOptionType, ref f_strExpiry))
				{
					CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXExpiryDateForOptionChain()", " GetMCXExpiryDateForOptionChain() Failed.", (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
					return (-1);
				}
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetNCXExpiryDateForOptionChain()", " GetNCXExpiryDateForOptionChain() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXFAOScrip); }
			return (0);
		}

		/************************* End *****************************************************/

		/******************** MCX Option Chain ******/
		public short GetMCXSymbolForOptionChain(string f_strInstrument, ref ArrayList f_strSymbol)
		{
			// Failures are logged and return -1. A successful call may still leave the list empty.
			Monitor.Enter(m_objMREMCXFAOScrip);
			try
			{
				if (-1 == m_objMCXScripInfo.GetMCXSymbolForOptionChain(f_strInstrument, ref f_strSymbol))
				{
					CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXSymbolForOptionChain()", " GetMCXSymbolForOptionChain() Failed.", (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
					return (-1);
				}
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXSymbolForOptionChain()", " GetMCXSymbolForOptionChain() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXFAOScrip); }
			return (0);
		}
		/*********************************** End ***********************************************/

		public short GetMCXIdentifierForOptionChain(int f_nFtCode, string f_strSymbol, int f_nExpiryDate, ref int f_nIdentifierOfUnderlying)
		{
			// The underlying identifier is written through the ref argument only when the helper
			// sets it. On -1 the caller's value is whatever the helper left there.
			Monitor.Enter(m_objMREMCXFAOScrip);
			try
			{
				if (-1 == m_objMCXScripInfo.GetMCXIdentifierForOptionChain(f_nFtCode, f_strSymbol, f_nExpiryDate, ref f_nIdentifierOfUnderlying))
				{
					CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXIdentifierForOptionChain()", " GetMCXIdentifierForOptionChain() Failed.", (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
					return (-1);
				}
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXIdentifierForOptionChain()", " GetMCXIdentifierForOptionChain() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXFAOScrip); }
			return (0);
		}

		public short GetExpiryDates(string f_strSymbol, bool f_bExactmatch, string f_strInstrument, ref ArrayList f_nArrayExpiryDates)
		{
			// Several GetExpiryDates overloads exist. This one filters by symbol, exact-match flag
			// and instrument name, and they all serialize on the F&O lock.
			Monitor.Enter(m_objMREMCXFAOScrip);

			try
			{
				if (-1 == m_objMCXScripInfo.GetExpiryDates(f_strSymbol, f_bExactmatch, f_strInstrument, ref f_nArrayExpiryDates))
				{
					CErrorLog.WriteLog("MCXDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.", (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
					return (-1);
				}
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " InitializeFAOScripMasterFileInfoForSymbolSearch()", " LoadMCXFAOScripMasterFileInfo() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXFAOScrip); }
			return (0);
		}
		public short GetExpiryDates(string f_strInstrumentName, string f_strOptionType, string f_strSymbol, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
		{
			// Adds option type to the filter. The argument order differs from the previous
			// overload, with instrument name first.
			Monitor.Enter(m_objMREMCXFAOScrip);
			try
			{
				if (-1 == m_objMCXScripInfo.GetExpiryDates(f_strInstrumentName, f_strOptionType, f_strSymbol, f_bExactmatch, ref f_nArrayExpiryDates))
				{
					CErrorLog.WriteLog("MCXDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.", (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
					return (-1);
				}
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXFAOScrip); }
			return (0);
		}

		public short GetExpiryDates(string f_strSymbol, bool f_bExactmatch, ref ArrayList f_nArrayExpiryDates, ref ArrayList f_nArrayDeliverStartDate)
		{
			// Fills two parallel lists, expiry dates and delivery start dates, both passed by ref
			// so the helper may replace either.
			Monitor.Enter(m_objMREMCXFAOScrip);

			try
			{
				if (-1 == m_objMCXScripInfo.GetExpiryDates(f_strSymbol, f_bExactmatch, ref f_nArrayExpiryDates, ref f_nArrayDeliverStartDate))
				{
					CErrorLog.WriteLog("MCXDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.", (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
					return (-1);
				}
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.  Exeception : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXFAOScrip); }
			return (0);
		}

		public short GetMCXFAOQuickWatch(string f_strSymbol, int f_nExpiryDate, ref CTickerPlantMCXScripInfo f_objTickerPlantScripInfo)
		{
			// Quick-watch lookup for futures by symbol and expiry. A miss returns -1 without a log
			// entry.
			Monitor.Enter(m_objMREMCXFAOScrip);
			try
			{
				if (-1 == m_objMCXScripInfo.GetMCXFAOQuickWatch(f_strSymbol, f_nExpiryDate, ref f_objTickerPlantScripInfo))
				{
					return (-1);
				}
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXFAOQuickWatch()", " GetMCXFAOQuickWatch() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXFAOScrip); }
			return (0);
		}

		public short GetMCXOptionQuickWatch(string f_strSymbol, int f_nExpiryDate, string f_strStrikePrice, string f_sOptionType, ref CTickerPlantMCXScripInfo f_objTickerPlantScripInfo)
		{
			// The strike price arrives as a string and is passed through unparsed.
			Monitor.Enter(m_objMREMCXFAOScrip);
			try
			{
				if (-1 == m_objMCXScripInfo.GetMCXOptionQuickWatch(f_strSymbol, f_nExpiryDate, f_strStrikePrice, f_sOptionType, ref f_objTickerPlantScripInfo))
				{
					return (-1);
				}
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXFAOQuickWatch()", " GetMCXFAOQuickWatch() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXFAOScrip); }
			return (0);
		}

		public short GetMCXFAOGetQuoteScripDataInfo(int f_nFTCode, int f_nIdentifierOfTheUnderlying,
																			  int   f_nExpiryDate, int   f_nStrikePrice,
																			  byte[] f_btOptionType, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
		{
			// Fills a get-quote info object by ref from the five-part contract key. Both a -1 and
			// an exception are logged.
			Monitor.Enter(m_objMREMCXFAOScrip);
			try
			{
				if (-1 == m_objMCXScripInfo.GetMCXFAOGetQuoteScripDataInfo(f_nFTCode, f_nIdentifierOfTheUnderlying, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref  f_objGetQuoteScripDataInfo))
				{
					CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXFAOGetQuoteScripDataInfo()", " GetMCXFAOGetQuoteScripDataInfo() Failed.", (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
					return (-1);
				}
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXFAOGetQuoteScripDataInfo()", " GetMCXFAOGetQuoteScripDataInfo() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXFAOScrip); }
			return (0);
		}
		public short GetMCXSymbolForShortcutChart(int f_nFTCode, int f_nIdentifierUnderlying, ref string f_strSymbolInfo)
		{
			// The symbol text is returned through the ref string, so the caller's string variable
			// is replaced on success.
			Monitor.Enter(m_objMREMCXFAOScrip);
			try
			{
				if (-1 == m_objMCXScripInfo.GetMCXSymbolForShortcutChart(f_nFTCode, f_nIdentifierUnderlying, ref f_strSymbolInfo))
				{
					CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXSymbolForShortcutChart()", " GetMCXFAOGetQuoteScripDataInfo() Failed.", (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
					return (-1);
				}
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXSymbolForShortcutChart()", " GetMCXFAOGetQuoteScripDataInfo() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXFAOScrip); }
			return (0);
		}

		/// <summary>
		/// Runs without any lock and passes the helper's result through unchanged.
		/// </summary>
		public short CheckFileSizeIntegrityMCXScrip(long f_nFileSize)
		{
			return (m_objMCXScripInfo.CheckFileSizeIntegrity(f_nFileSize));
		}
		/// <summary>
		/// Starts at 0, so on an exception the caller receives 0, the same value a helper result of
		/// 0 would produce.
		/// </summary>
		public int GetMCXFAOMaxLastUpdateTime()
		{
			// Assigned only when the helper returns normally. Otherwise it stays 0.
			int l_nMaxLastUpdateTime = 0;

			Monitor.Enter(m_objMREMCXFAOScrip);
			try
			{
				l_nMaxLastUpdateTime = m_objMCXScripInfo.GetMCXFAOMaxLastUpdateTime();
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXFAOMaxLastUpdateTime()", " GetMCXFAOMaxLastUpdateTime() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (l_nMaxLastUpdateTime);
			}
			finally { Monitor.Exit(m_objMREMCXFAOScrip); }
			return (l_nMaxLastUpdateTime);
		}

		/// <summary>
		/// Same shape as the max getter, but reading the temporary value. Exceptions give 0.
		/// </summary>
		public int GetMCXFAOTempMaxLastUpdateTime()
		{
			int l_nMaxLastUpdateTime = 0;

			Monitor.Enter(m_objMREMCXFAOScrip);
			try
			{
				l_nMaxLastUpdateTime = m_objMCXScripInfo.GetMCXFAOTempMaxLastUpdateTime();
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXFAOTempMaxLastUpdateTime()", " GetMCXFAOTempMaxLastUpdateTime() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (l_nMaxLastUpdateTime);
			}
			finally { Monitor.Exit(m_objMREMCXFAOScrip); }
			return (l_nMaxLastUpdateTime);
		}

		/// <summary>
		/// Minimum counterpart. It also falls back to 0 on an exception.
		/// </summary>
		public int GetMCXFAOTempMinLastUpdateTime()
		{
			int l_nMinLastUpdateTime = 0;

			Monitor.Enter(m_objMREMCXFAOScrip);

			try
			{
				l_nMinLastUpdateTime = m_objMCXScripInfo.GetMCXFAOTempMinLastUpdateTime();
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXFAOTempMinLastUpdateTime()", " GetMCXFAOTempMinLastUpdateTime() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (l_nMinLastUpdateTime);
			}
			finally { Monitor.Exit(m_objMREMCXFAOScrip); }

			return (l_nMinLastUpdateTime);
		}
		//Check records for Index Futures / Options.
		public short GetContractTypeRecords(ref CLINKLIST f_objLinkListMCXFAOScripMaster)
		{
			// Collects records into the caller's linked list, passed by ref so the helper may
			// supply a new list.
			Monitor.Enter(m_objMREMCXFAOScrip);
			try
			{
				if (-1 == m_objMCXScripInfo.GetContractTypeRecords(ref f_objLinkListMCXFAOScripMaster))
				{
					CErrorLog.WriteLog("MCXScripInfo.cs", "GetContractTypeRecords()", "GetMCXFAOGetQuoteScripDataInfo() Failed.", (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
					return (-1);
				}
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetContractTypeRecords()", " GetContractTypeRecords() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXFAOScrip); }
			return (0);
		}

		public short GetContractTypeRecordsWithSymbol(string f_strSymbol, bool f_bExactmatch, string l_strInstrument, ref CLINKLIST f_objLinkListMCXFAOScripMaster)
		{
			// Filters by symbol, exact-match flag and instrument string before filling the list.
			Monitor.Enter(m_objMREMCXFAOScrip);
			try
			{
				if (-1 == m_objMCXScripInfo.GetContractTypeRecordsWithSymbol(f_strSymbol, f_bExactmatch, l_strInstrument, ref f_objLinkListMCXFAOScripMaster))
				{
					CErrorLog.WriteLog("MCXScripInfo.cs", "GetContractTypeRecordsWithSymbol()", "GetMCXFAOGetQuoteScripDataInfo() Failed.", (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
					return (-1);
				}
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetContractTypeRecordsWithSymbol()", " GetContractTypeRecordsWithSymbol() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXFAOScrip); }
			return (0);
		}

		//Gets only future records
		public short GetMCXFUTScrip(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListMCXFAOScripMaster)
		{
			// Forwards to the helper's GetMCXFFUTMScrip, whose name differs from this wrapper's.
			Monitor.Enter(m_objMREMCXFAOScrip);
			try
			{
				if (-1 == m_objMCXScripInfo.GetMCXFFUTMScrip(f_objTickerPlantPortFolioInfo, ref f_objLinkListMCXFAOScripMaster))
				{
					return (-1);
				}
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetContractTypeRecordsWithSymbol()", " GetContractTypeRecordsWithSymbol() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXFAOScrip); }
			return (0);
		}

		//--/------start MCX change------------------------------
		//Identifier underlying based option chain function
		public short GetExpiryDates(int f_nIdentifierOfTheUnderLying, ref ArrayList f_nArrayExpiryDates)
		{
			// Looks up expiries by underlying identifier rather than by symbol, because the symbol
			// alone does not single out one scrip.
			Monitor.Enter(m_objMREMCXFAOScrip);
			try
			{
				if (-1 == m_objMCXScripInfo.GetExpiryDates(f_nIdentifierOfTheUnderLying, ref f_nArrayExpiryDates))
				{
					CErrorLog.WriteLog("MCXDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.", 6);
					return (-1);
				}
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.  Execption : " + l_objException.Message, 6);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXFAOScrip); }
			return (0);
		}
		public short GetExpiryDates(int f_nIdentifierOfTheUnderLying, ref SortedList f_nSortedListExpiryDates)
		{
			// Same lookup filling a SortedList, which the helper may replace through ref.
			Monitor.Enter(m_objMREMCXFAOScrip);
			try
			{
				if (-1 == m_objMCXScripInfo.GetExpiryDates(f_nIdentifierOfTheUnderLying, ref f_nSortedListExpiryDates))
				{
					CErrorLog.WriteLog("MCXDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.", 6);
					return (-1);
				}
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.  Execption : " + l_objException.Message, 6);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXFAOScrip); }
			return (0);
		}

		public short GetMCXFAOSymbol(int f_nFTCode, int f_nIdentifierOfTheUnderLying, ref string l_strSymbol)
		{
			// The symbol comes back through the ref string. A miss returns -1 without logging.
			Monitor.Enter(m_objMREMCXFAOScrip);
			try
			{
				if (-1 == m_objMCXScripInfo.GetMCXFAOSymbol(f_nFTCode, f_nIdentifierOfTheUnderLying, ref l_strSymbol))
				{
					return (-1);
				}
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXFAOSymbol()", " GetMCXFAOSymbol() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXFAOScrip); }
			return (0);
		}

		public short GetMCXFAOSymbolCommodityOverView(string f_strSymbol, ArrayList f_objSymbolData)
		{
			// The list is taken by value and then passed by ref to the helper. If the helper
			// assigns a new list, only this method's parameter changes; the caller sees only items
			// added to the list it passed in.
			Monitor.Enter(m_objMREMCXFAOScrip);
			try
			{
				if (-1 == m_objMCXScripInfo.GetMCXFAOSymbolCommodityOverview(f_strSymbol, ref f_objSymbolData))
				{
					return (-1);
				}
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXFAOSymbol()", " GetMCXFAOSymbol() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXFAOScrip); }
			return (0);
		}

		//Identifier underlying based symbol finding, since multiple scrips share the same name in OPTFUT.

		public short GetMCXFAOIdentifierOfTheUnderlying(int f_nFTCode, ref int f_nIdentifierOfTheUnderLying, string f_strSymbol)
		{
			// Returns the underlying identifier for an FTCode and symbol pair through the ref int.
			Monitor.Enter(m_objMREMCXFAOScrip);
			try
			{
				if (-1 == m_objMCXScripInfo.GetMCXFAOIdentifierOfTheUnderlying(f_nFTCode, ref f_nIdentifierOfTheUnderLying, f_strSymbol))
				{
					return (-1);
				}
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXFAOIdentifierOfTheUnderlying()", " GetMCXFAOIdentifierOfTheUnderlying() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXFAOScrip); }
			return (0);
		}
		/*METHOD TO DEAL WITH IdentifierOfTheUnderlying,EXPIRYDATE,STRIKEPRICE AND OPTION TYPE
		 * VERIFIES FTCODE, EXPIRY DATE ,OPTION TYPE,	SYMBOLNAME 	WITH THEIR RESPECTIVE FIELDS
		 */
		public short GetMCXFAOIdentifierOfTheUnderlyingAndOptType(int f_nFTCode, string f_strSymbol, string f_strOptionType, int f_nStrikePrice, int l_nExpiryDate, ref int f_nIdentifierOfTheUnderLying)
		{
			// Narrows the underlying identifier lookup with option type, strike and expiry as well
			// as FTCode and symbol.
			Monitor.Enter(m_objMREMCXFAOScrip);
			try
			{
				if (-1 == m_objMCXScripInfo.GetMCXFAOIdentifierOfTheUnderlyingAndOptType(f_nFTCode, f_strSymbol, f_strOptionType, f_nStrikePrice, l_nExpiryDate, ref f_nIdentifierOfTheUnderLying))
				{
					return (-1);
				}
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXFAOIdentifierOfTheUnderlyingAndOptType()", " GetMCXFAOIdentifierOfTheUnderlying() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXFAOScrip); }
			return (0);
		}

		//For MCX OPTION CHAIN
		public short GetIdentifierOfTheUnderlying(string f_strSymbol, int f_nExpiryDate, ref int f_nIdentifierUnderlying)
		{
			// Symbol and expiry alone select the underlying for the option chain. Exceptions are
			// logged under the FAO identifier method's name.
			Monitor.Enter(m_objMREMCXFAOScrip);
			try
			{
				if (-1 == m_objMCXScripInfo.GetIdentifierOfTheUnderlying(f_strSymbol, f_nExpiryDate, ref f_nIdentifierUnderlying))
				{
					return (-1);
				}
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXFAOIdentifierOfTheUnderlying()", " GetMCXFAOIdentifierOfTheUnderlying() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXFAOScrip); }
			return (0);
		}
		//--/------end  MCX change------------------------------
		/////////////////////////////////////////////////////////////////////////////////
		// End of F&O
		/////////////////////////////////////////////////////////////////////////////////

		/////////////////////////////////////////////////////////////////////////////////
		// Spot
		/////////////////////////////////////////////////////////////////////////////////

		public short UpdateSpotScripMasterIncrementalFileInfo(string f_strFileName)
		{
			// Spot calls take only the spot lock, so they are not serialized against F&O calls
			// that hold the other lock, even though both reach the same scrip helper.
			Monitor.Enter(m_objMREMCXSpot);

			try
			{
				// The same helper method as the F&O incremental update, called under the spot lock
				// instead. Its return value is discarded, so only an exception yields -1.
				m_objMCXScripInfo.UpdateScripMasterIncrementalFileInfo(f_strFileName);
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " UpdateSpotScripMasterIncrementalFileInfo()", " UpdateSpotScripMasterIncrementalFileInfo() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXSpot); }
			return (0);

		}

		public short GetMCXSpotScripInfo(int f_nFTCode, int f_nInstrumentIdentifier, ref CTickerPlantMCXScripInfo f_objTickerPlantMCXScripInfo)
		{
			// Spot lookup keyed by FTCode and instrument identifier. A miss returns -1 quietly.
			Monitor.Enter(m_objMREMCXSpot);
			try
			{
				if (-1 == m_objMCXScripInfo.GetMCXSpotScripInfo(f_nFTCode, f_nInstrumentIdentifier, ref  f_objTickerPlantMCXScripInfo))
				{
					return (-1);
				}
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXSpotScripInfo()", " GetMCXSpotScripInfo() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXSpot); }
			return (0);
		}

		public short InitializeSpotScripMasterFileInfoForSymbolSearch(string f_strFileName)
		{
			// Both a -1 and an exception are logged and return -1.
			Monitor.Enter(m_objMREMCXSpot);

			try
			{
				if (-1 == m_objMCXScripInfo.InitializeSpotScripMasterFileInfoForSymbolSearch(f_strFileName))
				{
					CErrorLog.WriteLog("MCXDataInfo.cs", " InitializeSpotScripMasterFileInfoForSymbolSearch()", " InitializeSpotScripMasterFileInfoForSymbolSearch() Failed.", (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
					return (-1);
				}
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " InitializeSpotScripMasterFileInfoForSymbolSearch()", " InitializeSpotScripMasterFileInfoForSymbolSearch() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXSpot); }
			return (0);
		}

		public short GetMCXSpotScripInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref CLINKLIST f_objLinkListMCXSpotScripMaster)
		{
			// Fills the caller's spot linked list, passed by ref so the helper may supply a new
			// one.
			Monitor.Enter(m_objMREMCXSpot);
			try
			{
				if (-1 == m_objMCXScripInfo.GetMCXSpotScripInfo(f_objTickerPlantPortFolioInfo, ref f_objLinkListMCXSpotScripMaster))
				{
					return (-1);
				}
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXSpotScripInfo()", " GetMCXSpotScripInfo() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXSpot); }
			return (0);
		}

		public short GetMCXSpotScripInfo(ref ArrayList f_strArrayListSymbol)
		{
			// Failures are logged, unlike the keyed spot lookups.
			Monitor.Enter(m_objMREMCXSpot);
			try
			{
				if (-1 == m_objMCXScripInfo.GetMCXSpotScripInfo(ref f_strArrayListSymbol))
				{
					CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXSpotScripInfo()", "GetMCXSpotScripInfo() Failed.", (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
					return (-1);
				}
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXSpotScripInfo()", " GetMCXSpotScripInfo() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXSpot); }
			return (0);
		}

		public short GetMCXSpotQuickWatch(string f_strSymbol, ref CTickerPlantMCXScripInfo f_objTickerPlantScripInfo)
		{
			// Looks up spot quick-watch data by symbol only, since spot records carry no expiry.
			Monitor.Enter(m_objMREMCXSpot);
			try
			{
				if (-1 == m_objMCXScripInfo.GetMCXSpotQuickWatch(f_strSymbol, ref f_objTickerPlantScripInfo))
				{
					return (-1);
				}
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXSpotQuickWatch()", " GetMCXSpotQuickWatch() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXSpot); }
			return (0);
		}
		public int GetMCXSpotMaxLastUpdateTime()
		{
			// Returns 0 when the helper throws.
			int l_nMaxLastUpdateTime = 0;

			Monitor.Enter(m_objMREMCXSpot);
			try
			{
				l_nMaxLastUpdateTime = m_objMCXScripInfo.GetMCXSpotMaxLastUpdateTime();
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXSpotMaxLastUpdateTime()", " GetMCXSpotMaxLastUpdateTime() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (l_nMaxLastUpdateTime);
			}
			finally { Monitor.Exit(m_objMREMCXSpot); }
			return (l_nMaxLastUpdateTime);
		}

		public int GetMCXSpotTempMaxLastUpdateTime()
		{
			// On an exception this getter returns -1, while the other last-update getters return
			// 0, so callers of this one should check for -1.
			int l_nMaxLastUpdateTime = 0;

			Monitor.Enter(m_objMREMCXSpot);
			try
			{
				l_nMaxLastUpdateTime = m_objMCXScripInfo.GetMCXSpotTempMaxLastUpdateTime();
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXSpotTempMaxLastUpdateTime()", " GetMCXSpotTempMaxLastUpdateTime() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXSpot); }
			return (l_nMaxLastUpdateTime);
		}

		public int GetMCXSpotTempMinLastUpdateTime()
		{
			// Falls back to 0 on an exception.
			int l_nMinLastUpdateTime = 0;

			Monitor.Enter(m_objMREMCXSpot);
			try
			{
				l_nMinLastUpdateTime = m_objMCXScripInfo.GetMCXSpotTempMinLastUpdateTime();
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXSpotTempMinLastUpdateTime()", " GetMCXSpotTempMinLastUpdateTime() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (l_nMinLastUpdateTime);
			}
			finally { Monitor.Exit(m_objMREMCXSpot); }
			return (l_nMinLastUpdateTime);
		}


		/////////////////////////////////////////////////////////////////////////////////
		// End of Spot
		/////////////////////////////////////////////////////////////////////////////////


		/////////////////////////////////////////////////////////////////////////////////
		// Index  
		/////////////////////////////////////////////////////////////////////////////////

		public short GetMCXIndexMasterRecord(int f_nSegmentId, int f_nInstrumenttype,
														int f_nFTCode, ref CTerminalMCXIndexMasterInfo f_objTerminalMCXIndexMasterInfo)
		{
			// Index-master calls use their own lock, so they never wait on F&O or spot lookups.
			Monitor.Enter(m_objMREMCXIndexMaster);
			try
			{
				if (-1 == m_objMCXIndexMasterInfo.GetMCXIndexMasterRecord(f_nSegmentId, f_nInstrumenttype,
																	 f_nFTCode, ref f_objTerminalMCXIndexMasterInfo))
				{
					return (-1);
				}
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXIndexMasterRecord()", " GetMCXIndexMasterRecord() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXIndexMaster); }
			return (0);
		}
		public short GetMCXIndexMasterInfo(CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, CLINKLIST f_objLinkListMCXScripMaster)
		{
			// The portfolio info is passed through to the helper, which fills the caller's list.
			// The list is not passed by ref, so it must already exist.
			Monitor.Enter(m_objMREMCXIndexMaster);
			try
			{
				if (-1 == m_objMCXIndexMasterInfo.GetMCXIndexMasterInfo(f_objTickerPlantPortFolioInfo, f_objLinkListMCXScripMaster))
				{
					return (-1);
				}
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXIndexMasterInfo()", " GetMCXIndexMasterInfo() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXIndexMaster); }
			return (0);
		}

		//This function returns MasterIndex list only if recond is pressent in Index file
		public short GetMCXIndexMasterInfo(CLINKLIST f_objLinkListMCXIndexMaster)
		{
			// A -1 result is returned without logging. Only exceptions are logged.
			Monitor.Enter(m_objMREMCXIndexMaster);
			try
			{
				if (-1 == m_objMCXIndexMasterInfo.GetMCXIndexMasterInfo(f_objLinkListMCXIndexMaster))
				{
					return (-1);
				}
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXIndexMasterInfo()", " GetMCXIndexMasterInfo() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXIndexMaster); }
			return (0);
		}

		public short GetMCXFAOIndexNames(ArrayList f_ArrayListMCXIndexMaster)
		{
			// Fills the caller's existing ArrayList with F&O index names.
			Monitor.Enter(m_objMREMCXIndexMaster);
			try
			{
				if (-1 == m_objMCXIndexMasterInfo.GetMCXFAOIndexNames(f_ArrayListMCXIndexMaster))
				{
					return (-1);
				}
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXFAOIndexNames()", " GetMCXFAOIndexNames() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXIndexMaster); }
			return (0);
		}

		public short GetMCXSpotIndexNames(ArrayList f_ArrayListMCXIndexMaster)
		{
			// Spot counterpart of GetMCXFAOIndexNames, using the same list-filling contract.
			Monitor.Enter(m_objMREMCXIndexMaster);
			try
			{
				if (-1 == m_objMCXIndexMasterInfo.GetMCXSpotIndexNames(f_ArrayListMCXIndexMaster))
				{
					return (-1);
				}
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXSpotIndexNames()", " GetMCXSpotIndexNames() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXIndexMaster); }
			return (0);
		}
		/*For BoardLot, Symbol Search Info for MCX Index*/
		public short GetMCXIndexMasterRecord(string f_strSymbol, ref CTerminalMCXIndexMasterInfo f_objTerminalMCXIndexMasterInfo)
		{
			// Looks up the index master by symbol instead of the segment, instrument and FTCode
			// key.
			Monitor.Enter(m_objMREMCXIndexMaster);
			try
			{
				if (-1 == m_objMCXIndexMasterInfo.GetMCXIndexMasterRecord(f_strSymbol, ref f_objTerminalMCXIndexMasterInfo))
				{
					return (-1);
				}
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXIndexMasterRecord()", " GetMCXIndexMasterRecord() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXIndexMaster); }
			return (0);
		}

		public int GetMCXIndexMaxLastUpdateTime()
		{
			// The index-master helper's GetMaxLastUpdateTime supplies the value, and an exception
			// leaves 0.
			int l_nMaxLastUpdateTime = 0;

			Monitor.Enter(m_objMREMCXIndexMaster);
			try
			{
				l_nMaxLastUpdateTime = m_objMCXIndexMasterInfo.GetMaxLastUpdateTime();
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXIndexMaxLastUpdateTime()", " GetMCXIndexMaxLastUpdateTime() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (l_nMaxLastUpdateTime);
			}
			finally { Monitor.Exit(m_objMREMCXIndexMaster); }

			return (l_nMaxLastUpdateTime);
		}
		public short InitializeIndexScripMasterFileInfoForSymbolSearch(string f_strFileName)
		{
			// Initializes under the index-master lock so index lookups cannot run while loading is
			// under way.
			Monitor.Enter(m_objMREMCXIndexMaster);

			try
			{
				// A -1 is logged and returned, and so is an exception.
				if (-1 == m_objMCXIndexMasterInfo.InitializeMCXIndexMasterFileInfoForSymbolSearch(f_strFileName))
				{
					CErrorLog.WriteLog("MCXDataInfo.cs", " InitializeSpotScripMasterFileInfoForSymbolSearch()", " InitializeIndexScripMasterFileInfoForSymbolSearch() Failed.", (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
					return (-1);
				}
			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " InitializeIndexScripMasterFileInfoForSymbolSearch()", " InitializeIndexScripMasterFileInfoForSymbolSearch() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXIndexMaster); }
			return (0);

		}

		public short GetMCXFAOScripInfoQuickWatch(string intrumentName, ref ArrayList f_strArrayListSymbol)
		{
			// Takes the F&O lock even though it sits among the index methods, because it reads the
			// F&O scrip helper.
			Monitor.Enter(m_objMREMCXFAOScrip);
			try
			{
				// The instrument name is forwarded unchanged, and the helper decides which symbols
				// to list.
				if (-1 == m_objMCXScripInfo.GetMCXFAOScripInfoQuickWatch(intrumentName, ref f_strArrayListSymbol))
				{

					CErrorLog.WriteLog("MCXDataInfo.cs", "GetMCXFAOScripInfo()", "GetMCXFAOScripInfo() Failed.", (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
					return (-1);
				}

			}
			catch (Exception l_objException)
			{
				CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXFAOScripInfo()", " GetMCXFAOScripInfo() Failed.  Execption : " + l_objException.Message, (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
				return (-1);
			}
			finally { Monitor.Exit(m_objMREMCXFAOScrip); }
			return (0);
		}
		/// <summary>
		/// Returns nothing. A helper failure is only logged, and an exception propagates after the
		/// lock is released, so callers should judge success by the list contents.
		/// </summary>
		public void GetMCXFAOStrikePrice(string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nExpiryDate, ref ArrayList f_nArrayStrikePrices)
		{
			// A switch on a null string matches no case, so null and any instrument other than the
			// two listed do nothing and leave the list untouched.
			switch (f_strInstrument)
			{
				case "OPTFUT":
				case "OPTCOM":
					{
						Monitor.Enter(m_objMREMCXFAOScrip);

						try
						{
							if (-1 == m_objMCXScripInfo.GetMCXFAOStrikePrice(f_strSymbol, f_strInstrument, f_strOptionType, f_nExpiryDate, ref f_nArrayStrikePrices))
							{
								CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXFAOStrikePrice()", "m_objMCXFAOScripInfo.GetMCXFAOStrikePrice() Failed.", (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
							}
						}
						finally { Monitor.Exit(m_objMREMCXFAOScrip); }

						// The break exits the switch after the finally block has already released
						// the lock.
						break;
					}
			}
		}
		/*For MCX OPTIONS CHAIN*/
		public int GetMCXFAOStrikePriceForExpiryDate(string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nExpiryDate, ref ArrayList f_ArrayListStrikePrice)
		{
			// Only "OPTFUT" reaches the helper here. "OPTCOM" and all other strings fall through
			// to return 0 with the list untouched.
			switch (f_strInstrument)
			{
				case "OPTFUT":
					{
						Monitor.Enter(m_objMREMCXFAOScrip);
						try
						{
							// A helper -1 is logged and returned. The finally block still runs
							// before the return and releases the lock.
							if (-1 == m_objMCXScripInfo.GetMCXFAOStrikePriceForExpiryDate(f_strSymbol, f_strInstrument, f_strOptionType, f_nExpiryDate, ref f_ArrayListStrikePrice))
							{
								CErrorLog.WriteLog("MCXDataInfo.cs", " GetMCXFAOStrikePrice()", "m_objMCXFAOScripInfo.GetMCXFAOStrikePrice() Failed.", (short)ENUM_ERROR_LOG_SEVERITY.ERRORLOG);
								return -1;
							}
						}
						finally { Monitor.Exit(m_objMREMCXFAOScrip); }
						break;
					}
			}
			// Reached on success and for every instrument that matches no case, so 0 does not mean
			// strike prices were found.
			return 0;
		}
	}
}
