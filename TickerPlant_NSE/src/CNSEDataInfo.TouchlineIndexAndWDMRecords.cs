/*
 * Part of CNSEDataInfo that fronts the in-memory stores for NSE WDM, corporate bond and debt
 * touchlines, equity index broadcasts, index statistics and index streams, along with their
 * additional-detail caches and the WDM scrip lookups. Most public methods pass their arguments to
 * one member store and map the result to 0 for success or -1 for failure, logging some failures
 * through CErrorLog. For WDM and debt, touchline conversion first writes the feed struct into the
 * additional-detail store, then reads that detail back by key and passes it with the struct to the
 * touchline converter. The WDM scrip queries and the index link-master query run under a lock
 * object and turn any exception into a logged -1.
 */
using System;
using System.Collections;

using TickerPlant_Common;


namespace TickerPlant_NSE
{
	public partial class CNSEDataInfo
	{
        #region FITCH
        /// <summary>
        /// Fills the caller's WDM touchline object from a feed struct. The struct goes into the WDM
        /// additional-detail store, keyed by FTCode and Symbol, and the stored detail is read back
        /// and given to the touchline converter with the struct. Only the converter's result
        /// decides the outcome: if it returns 0 or any value other than -1, this method returns 0;
        /// if it returns -1, the failure is logged and -1 is returned.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNSEWDMTouchline f_stInfoFeedNSEWDMTouchline, CTickerPlantNSEWDMTouchline f_objTickerPlantNSEWDMTouchline)
        {
            // This starts as a new empty instance. GetNSEWDMAdditionalDetail receives it by ref
            // and may fill or replace it before the converter uses it.
            CTickerPlantNSEWDMAdditionalInfo objTickerPlantNSEWDMAdditionalInfo = new CTickerPlantNSEWDMAdditionalInfo();
            int nRetVal = -1;
            // Order matters here: the detail is written from this struct before it is read back by
            // the same FTCode and Symbol. Both results are kept in nRetVal, but neither one is
            // tested.
            nRetVal = m_objNSEWDMAdditionalInfo.AddOrUpdateNSEWDMAdditionalDetail(f_stInfoFeedNSEWDMTouchline);
            nRetVal = m_objNSEWDMAdditionalInfo.GetNSEWDMAdditionalDetail(f_stInfoFeedNSEWDMTouchline.FTCode, f_stInfoFeedNSEWDMTouchline.Symbol, ref objTickerPlantNSEWDMAdditionalInfo);
            if (-1 == m_objNSEWDMTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedNSEWDMTouchline, objTickerPlantNSEWDMAdditionalInfo, f_objTickerPlantNSEWDMTouchline)) 
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", CConstants.LARGE_RECSIZE_ERRORLOG);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Converts a corporate bond touchline struct into the caller's object using only the
        /// corporate bond store; unlike the WDM overload, no additional-detail store is involved. A
        /// -1 from the store is logged and returned; any other result gives 0.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNSECORPBONDTouchline f_stInfoFeedNSEWDMTouchline, CTickerPlantNSECORPBONDTouchline f_objTickerPlantNSEWDMTouchline)
        {            
            if (-1 == m_objNSECORPBONDTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedNSEWDMTouchline, f_objTickerPlantNSEWDMTouchline))
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", CConstants.LARGE_RECSIZE_ERRORLOG);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Rebuilds a WDM touchline from an additional-detail object the caller already holds, with
        /// no feed struct, by passing both objects to the WDM touchline store. Overload resolution
        /// picks this version when the first argument is a CTickerPlantNSEWDMAdditionalInfo.
        /// </summary>
        public short ConvertStructToClassInfo(CTickerPlantNSEWDMAdditionalInfo f_objNSEWDMAdditional, CTickerPlantNSEWDMTouchline f_objTickerPlantNSEWDMTouchline)
        {
            if (-1 == m_objNSEWDMTouchlineInfo.ConvertStructToClassInfo(f_objNSEWDMAdditional, f_objTickerPlantNSEWDMTouchline))
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", CConstants.LARGE_RECSIZE_ERRORLOG);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Fills a WDM additional-detail object from its own feed struct through the WDM
        /// additional-detail store. This method makes no add-or-update call of its own.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNSEWDMAdditionalInfo f_stInfoFeedNSEWDMAdditionalInfo, CTickerPlantNSEWDMAdditionalInfo f_objTickerPlantNSEWDMAdditional)
        {
            if (-1 == m_objNSEWDMAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedNSEWDMAdditionalInfo, f_objTickerPlantNSEWDMAdditional))
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", CConstants.LARGE_RECSIZE_ERRORLOG);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Looks up a WDM touchline by FTCode and Symbol bytes and fills the object the caller
        /// allocated. The parameter is not ref, so the store can only return data by writing into
        /// that object. A miss returns -1 without logging, so lookup misses stay out of the error
        /// log.
        /// </summary>
        public short GetNSEWDMTouchlineRecord(Int32 f_nFTCode, Byte[] f_btSymbol, CTickerPlantNSEWDMTouchline f_objTickerPlantNSEWDMTouchline)
        {
            if (-1 == m_objNSEWDMTouchlineInfo.GetNSEWDMTouchlineInfo(f_nFTCode, f_btSymbol, f_objTickerPlantNSEWDMTouchline))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Same lookup as the WDM version, but against the corporate bond store, keyed by FTCode
        /// and Symbol. A miss returns -1 without logging.
        /// </summary>
        public short GetNSECORPBONDTouchlineRecord(Int32 f_nFTCode, Byte[] f_btSymbol, CTickerPlantNSECORPBONDTouchline f_objTickerPlantNSECORPBONDTouchline)
        {
            if (-1 == m_objNSECORPBONDTouchlineInfo.GetNSECORPBONDTouchlineInfo(f_nFTCode, f_btSymbol, f_objTickerPlantNSECORPBONDTouchline))
            {
                return -1;
            }
            return 0;
        }


        /// <summary>
        /// Debt counterpart of the WDM struct conversion. The struct is stored in the debt
        /// additional-detail store, read back by the four values FTCode, Instrument, Symbol and
        /// MaturityDate, and then combined with the struct by the debt touchline converter. Only a
        /// -1 from the converter is logged and returned.
        /// </summary>
        public short ConvertStructToClassInfo(
                  tagInfoFeedNSEDEBTTouchline f_stInfoFeedNSEDEBTTouchline,
                  CTickerPlantNSEDEBTTouchline f_objTickerPlantNSEDEBTTouchline)
        {
            // This new empty default is passed by ref to GetNSEDEBTAdditionalDetail, which may
            // fill or replace it.
            CTickerPlantNSEDEBTAdditional objTickerPlantNSEDEBTAdditional = new CTickerPlantNSEDEBTAdditional();
            int nRetVal = -1;
            nRetVal = m_objNSEDEBTAdditionalInfo.AddOrUpdateNSEDEBTAdditionalDetail(f_stInfoFeedNSEDEBTTouchline);
            // The same four values identify a debt record in GetNSEDEBTTouchlineRecord and in both
            // debt Delete methods below. Two records that share FTCode, Instrument and Symbol but
            // differ in MaturityDate are looked up separately.
            nRetVal = m_objNSEDEBTAdditionalInfo.GetNSEDEBTAdditionalDetail(f_stInfoFeedNSEDEBTTouchline.FTCode,
                                                                            f_stInfoFeedNSEDEBTTouchline.Instrument,
                                                                            f_stInfoFeedNSEDEBTTouchline.Symbol,
                                                                            f_stInfoFeedNSEDEBTTouchline.MaturityDate,
                                                                            ref objTickerPlantNSEDEBTAdditional);
            if (-1 == m_objNSEDEBTTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedNSEDEBTTouchline,
                                                                         objTickerPlantNSEDEBTAdditional,
                                                                         f_objTickerPlantNSEDEBTTouchline))
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", CConstants.LARGE_RECSIZE_ERRORLOG);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Fills a debt additional-detail object from its feed struct through the debt
        /// additional-detail store. This method makes no add-or-update call; a -1 is logged and
        /// returned.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNSEDEBTAdditionalInfo f_stInfoFeedNSEDEBTAdditionalInfo,
                                              CTickerPlantNSEDEBTAdditional f_objTickerPlantNSEDEBTAdditional)
        {
            if (-1 == m_objNSEDEBTAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedNSEDEBTAdditionalInfo,
                                                                          f_objTickerPlantNSEDEBTAdditional))
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", CConstants.LARGE_RECSIZE_ERRORLOG);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Builds a debt touchline from an additional-detail object the caller already holds, with
        /// no feed struct, through the debt touchline store. A -1 is logged and returned.
        /// </summary>
        public short ConvertStructToClassInfo(CTickerPlantNSEDEBTAdditional f_objNSEDEBTAdditional,
                                              CTickerPlantNSEDEBTTouchline f_objTickerPlantNSEDEBTTouchline)
        {
            if (-1 == m_objNSEDEBTTouchlineInfo.ConvertStructToClassInfo(f_objNSEDEBTAdditional,
                                                                          f_objTickerPlantNSEDEBTTouchline))
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", CConstants.LARGE_RECSIZE_ERRORLOG);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Fetches a debt touchline by FTCode, Instrument bytes, Symbol bytes and MaturityDate into
        /// the caller's object. A miss returns -1 without a log entry.
        /// </summary>
        public short GetNSEDEBTTouchlineRecord(Int32 f_nFTCode,
                                               Byte[] f_btInstrument,
                                               Byte[] f_btSymbol,
                                               Int32 f_nMaturityDate,
                                               CTickerPlantNSEDEBTTouchline f_objTickerPlantNSEDEBTTouchline)
        {
            if (-1 == m_objNSEDEBTTouchlineInfo.GetNSEDEBTTouchlineInfo(f_nFTCode, f_btInstrument, f_btSymbol, f_nMaturityDate, f_objTickerPlantNSEDEBTTouchline))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Removes the debt touchline for the four-value key. The matching additional detail lives
        /// in a separate store and is not removed here; DeleteNSEDEBTAdditionalInfo removes it.
        /// </summary>
        public short DeleteNSEDEBTTouchlineInfo(Int32 f_nFTCode,
                                                Byte[] f_btInstrument,
                                                Byte[] f_btSymbol,
                                                Int32 f_nMaturityDate)
        {
            if (-1 == m_objNSEDEBTTouchlineInfo.DeleteNSEDEBTTouchlineInfo(f_nFTCode, f_btInstrument, f_btSymbol, f_nMaturityDate))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Stores a debt touchline object that is already built, such as one filled by the debt
        /// ConvertStructToClassInfo overloads. A -1 from the store is logged.
        /// </summary>
        public short AddOrUpdateNSEDEBTTouchlineInfo(CTickerPlantNSEDEBTTouchline f_objTickerPlantNSEDEBTTouchline)
        {
            if (-1 == m_objNSEDEBTTouchlineInfo.AddOrUpdateNSEDEBTTouchlineInfo(f_objTickerPlantNSEDEBTTouchline))
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", " AddOrUpdateNSEDEBTTouchlineInfo()", " AddOrUpdateNSEDEBTTouchlineInfo() Failed.", CConstants.LARGE_RECSIZE_ERRORLOG);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Stores a prebuilt debt additional-detail object. It uses the same
        /// AddOrUpdateNSEDEBTAdditionalDetail name that the debt conversion calls with a raw
        /// struct, but here the argument is the object.
        /// </summary>
        public short AddNSEDEBTAdditionalInfo(CTickerPlantNSEDEBTAdditional f_objTickerPlantNSEDEBTAdditional)
        {
            if (-1 == m_objNSEDEBTAdditionalInfo.AddOrUpdateNSEDEBTAdditionalDetail(f_objTickerPlantNSEDEBTAdditional))
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", " AddOrUpdateNSEDEBTAdditionalDetail()", " AddOrUpdateNSEDEBTAdditionalDetail() Failed.", CConstants.LARGE_RECSIZE_ERRORLOG);
                return -1;
            }
            return 0;

        }

        /// <summary>
        /// Removes debt additional detail for the four-value key shared by the debt methods.
        /// Failure returns -1 without logging.
        /// </summary>
        public short DeleteNSEDEBTAdditionalInfo(Int32 f_nFTCode, Byte[] f_btInstrument, Byte[] f_btSymbol, Int32 f_nMaturityDate)
        {
            if (-1 == m_objNSEDEBTAdditionalInfo.DeleteNSEDEBTAdditionalInfo(f_nFTCode, f_btInstrument, f_btSymbol, f_nMaturityDate))
            {
                return -1;
            }
            return 0;
        }


        #endregion

        #region Index Information

        /// <summary>
        /// Converts a multiple-indices broadcast struct for the caller. Index additional detail is
        /// only read here, keyed by FTCode alone, and that lookup's result is not checked. The
        /// converter receives whatever object the lookup leaves in the ref variable, which starts
        /// as a new empty instance.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNSEEQMultipleIndicesBcast f_stInfoFeedNSEEQMultipleIndicesBcast,
        CTickerPlantNSEEQMultipleIndicesBcast f_objTickerPlantNSEEQMultipleIndicesBcast)
        {
            CTickerPlantNSEEQIndexAdditional objTickerPlantNSEEQIndexAdditional = new CTickerPlantNSEEQIndexAdditional();

            m_objNSEEQIndicesAdditionalInfo.GetNSEEQIndicesAdditionalDetail(f_stInfoFeedNSEEQMultipleIndicesBcast.FTCode, ref objTickerPlantNSEEQIndexAdditional);

            if (-1 == m_objTickerPlantNSEEQMultipleIndicesBcast.ConvertStructToClassInfo(f_stInfoFeedNSEEQMultipleIndicesBcast, objTickerPlantNSEEQIndexAdditional, f_objTickerPlantNSEEQMultipleIndicesBcast))
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", CConstants.LARGE_RECSIZE_ERRORLOG);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Stores a built multiple-indices broadcast object in
        /// m_objTickerPlantNSEEQMultipleIndicesBcast. An overload with the same name under Market
        /// Statistics writes to a different store, m_objNSEEQIndexInfo; the argument type decides
        /// which one runs.
        /// </summary>
        public short AddOrUpdateNSEEQIndexInfo(CTickerPlantNSEEQMultipleIndicesBcast f_objTickerPlantNSEEQMultipleIndicesBcast)
        {
            if (-1 == m_objTickerPlantNSEEQMultipleIndicesBcast.AddOrUpdateNSEEQIndexInfo(f_objTickerPlantNSEEQMultipleIndicesBcast))
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", " AddOrUpdateNSEEQIndexInfo()", " AddOrUpdateNSEEQIndexInfo() Failed.", CConstants.LARGE_RECSIZE_ERRORLOG);
                return -1;
            }

            return 0;
        }
        
        /// <summary>
        /// Reads a multiple-indices broadcast by FTCode into the caller's object. It shares its
        /// name with the index-information lookup below, which reads a different store.
        /// </summary>
        public short GetNSEEQIndexRecord(Int32 f_nFtCode, CTickerPlantNSEEQMultipleIndicesBcast f_objTickerPlantNSEEQMultipleIndicesBcast)
        {
            if (-1 == m_objTickerPlantNSEEQMultipleIndicesBcast.GetNSEEQIndexRecord(f_nFtCode, f_objTickerPlantNSEEQMultipleIndicesBcast))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Deletes a multiple-indices broadcast record keyed by segment id, instrument type and
        /// FTCode. Failure returns -1 without logging.
        /// </summary>
        public short DeleteNSEEQIndexInfoRecord(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode)
        {
            if (-1 == m_objTickerPlantNSEEQMultipleIndicesBcast.DeleteNSEEQIndexInfoRecord(f_nSegmentId, f_nInstrumentType, f_nFTCode))
            {
                return -1;
            }

            return 0;
        }

        #endregion 
        
        #region Market Statistics

        /// <summary>
        /// Converts an index-information struct through m_objNSEEQIndexInfo. Unlike the broadcast
        /// overload, it does not look up any additional detail first.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNSEEQIndexInformation f_stInfoFeedNSEEQIndexInformation,
                                             CTickerPlantNSEEQIndexInformation f_objTickerPlantNSEEQIndexInformation)
        {
            if (-1 == m_objNSEEQIndexInfo.ConvertStructToClassInfo(f_stInfoFeedNSEEQIndexInformation, f_objTickerPlantNSEEQIndexInformation))
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", CConstants.VERY_LARGE_RECSIZE_ERRORLOG);
                return -1;
            }

            return 0;
        }
     
        /// <summary>
        /// Reads index information by FTCode into the caller's object from m_objNSEEQIndexInfo, the
        /// same store that CleanUpIndexInfo clears.
        /// </summary>
        public short GetNSEEQIndexRecord(Int32 f_nFtCode, CTickerPlantNSEEQIndexInformation f_objTickerPlantNSEEQIndexInformation)
        {
            if (-1 == m_objNSEEQIndexInfo.GetNSEEQIndexRecord(f_nFtCode, f_objTickerPlantNSEEQIndexInformation))
            {
                return -1;
            }
            return 0;
        }
        
        /// <summary>
        /// Stores a built index-information object; a -1 from m_objNSEEQIndexInfo is logged and
        /// returned.
        /// </summary>
        public short AddOrUpdateNSEEQIndexInfo(CTickerPlantNSEEQIndexInformation f_objTickerPlantNSEEQIndexInformation)
        {
            if (-1 == m_objNSEEQIndexInfo.AddOrUpdateNSEEQIndexInfo(f_objTickerPlantNSEEQIndexInformation))
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", " AddOrUpdateNSEEQIndexInfo()", " AddOrUpdateNSEEQIndexInfo() Failed.", CConstants.LARGE_RECSIZE_ERRORLOG);
                return -1;
            }
            return 0;
        }

        #endregion

        #region Index Indices Stream

        /// <summary>
        /// Converts an index-stream struct into the caller's object through m_objNSEEQIndicesInfo,
        /// logging and returning -1 on failure.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNSEEQIndicesInfo f_stInfoFeedNSEEQIndicesInfo,
                                               CTickerPlantNSEEQIndicesInfo f_objTickerPlantNSEEQIndicesInfo)
        {

            if (-1 == m_objNSEEQIndicesInfo.ConvertStructToClassInfo(f_stInfoFeedNSEEQIndicesInfo, f_objTickerPlantNSEEQIndicesInfo))
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", CConstants.LARGE_RECSIZE_ERRORLOG);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Stores a built index-stream object in m_objNSEEQIndicesInfo; a -1 is logged.
        /// </summary>
        public short AddorUpdateNSEIndicesInfo(CTickerPlantNSEEQIndicesInfo f_objTickerPlantNSEEQIndicesInfo)
        {
            if (-1 == m_objNSEEQIndicesInfo.AddorUpdateNSEIndicesInfo(f_objTickerPlantNSEEQIndicesInfo))
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", " AddorUpdateNSEIndicesInfo()", " AddorUpdateNSEIndicesInfo() Failed.", CConstants.LARGE_RECSIZE_ERRORLOG);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Reads an index-stream record by segment id, instrument type and FTCode.
        /// DeleteNSEEIndicesRecord below removes a record by FTCode alone.
        /// </summary>
        public short GetNSEIndicesInfoRecord(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFtCode, CTickerPlantNSEEQIndicesInfo f_objTickerPlantlNSEEQIndicesInfo)
        {
            if (-1 == m_objNSEEQIndicesInfo.GetNSEIndicesInfoRecord(f_nSegmentId, f_nInstrumentType, f_nFtCode, f_objTickerPlantlNSEEQIndicesInfo))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Removes an index-stream record keyed only by FTCode, returning -1 without logging on
        /// failure.
        /// </summary>
        public short DeleteNSEEIndicesRecord(Int32 f_nFtCode)
        {
            if (-1 == m_objNSEEQIndicesInfo.DeleteNSEEIndicesRecord(f_nFtCode))
            {
                return -1;
            }

            return 0;
        }

        #endregion

        /// <summary>
        /// Removes equity additional detail keyed by FTCode, Series bytes and a single MarketType
        /// byte.
        /// </summary>
        public short DeleteNSEEQAdditionalInfo(Int32 f_nFTCode, Byte[] f_btSeries, Byte f_btMarketType)
        {
            if (-1 == m_objNSEEQAdditionalInfo.DeleteNSEEQAdditionalInfo(f_nFTCode, f_btSeries, f_btMarketType))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Removes F&amp;O additional detail keyed by FTCode, Instrument, ExpiryDate, StrikePrice
        /// and option type bytes.
        /// </summary>
        public short DeleteNSEFAOAdditionalInfo(Int32 f_nFTCode, Byte[] f_btInstrument, Int32 f_nExpiryDate, Int32 f_nStrikePrice, Byte[] f_btoptionType)
        {
            if (-1 == m_objNSEFAOAdditionalInfo.DeleteNSEFAOAdditionalInfo(f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btoptionType))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Removes spread additional detail identified by two full F&amp;O keys, one per leg, with
        /// leg 1's five values first and leg 2's five values after.
        /// </summary>
        public short DeleteNSEFAOSpreadAdditionalInfo(Int32 f_nFTCode1, Byte[] f_btInstrument1, Int32 f_nExpiryDate1, Int32 f_nStrikePrice1, Byte[] f_btoptionType1,
                                                   Int32 f_nFTCode2, Byte[] f_btInstrument2, Int32 f_nExpiryDate2, Int32 f_nStrikePrice2, Byte[] f_btoptionType2)
        {
            if (-1 == m_objNSEFAOSpreadAdditionalInfo.DeleteNSEFAOSpreadAdditionalInfo(f_nFTCode1, f_btInstrument1, f_nExpiryDate1, f_nStrikePrice1, f_btoptionType1,
                                                                                    f_nFTCode2, f_btInstrument2, f_nExpiryDate2, f_nStrikePrice2, f_btoptionType2))
            {
                return -1;
            }
            return 0;
        }


        /// <summary>
        /// Removes WDM additional detail by FTCode and Symbol, the same key the WDM touchline
        /// conversion uses to read it back.
        /// </summary>
        public short DeleteNSEWDMAdditionalInfo(Int32 f_nFTCode, Byte[] f_btSymbol)
        {
            if (-1 == m_objNSEWDMAdditionalInfo.DeleteNSEWDMAdditionalInfo(f_nFTCode, f_btSymbol))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Removes index additional detail. The store call receives only FTCode, which matches the
        /// FTCode-only lookup in the broadcast conversion.
        /// </summary>
        public short DeleteNSEEQIndexAdditionalInfoRecord(Int32 f_nSegmentId, Int32 f_nInstrumentType, Int32 f_nFTCode)
        {
            if (-1 == m_objNSEEQIndicesAdditionalInfo.DeleteNSEEQIndicesAdditionalInfo(f_nFTCode))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Stores a built WDM touchline object; a -1 from the WDM touchline store is logged.
        /// </summary>
        public short AddOrUpdateNSEWDMTouchlineInfo(CTickerPlantNSEWDMTouchline f_objTickerPlantNSEWDMTouchline)
        {
            if (-1 == m_objNSEWDMTouchlineInfo.AddOrUpdateNSEWDMTouchlineInfo(f_objTickerPlantNSEWDMTouchline))
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", " AddOrUpdateNSEWDMTouchlineInfo()", " AddOrUpdateNSEWDMTouchlineInfo() Failed.", CConstants.LARGE_RECSIZE_ERRORLOG);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Stores a built corporate bond touchline object in the corporate bond store, logging a
        /// -1.
        /// </summary>
        public short AddOrUpdateNSECORPBONDTouchlineInfo(CTickerPlantNSECORPBONDTouchline f_objTickerPlantNSECORPBONDTouchline)
        {
            if (-1 == m_objNSECORPBONDTouchlineInfo.AddOrUpdateNSECORPBONDTouchlineInfo(f_objTickerPlantNSECORPBONDTouchline))
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", " AddOrUpdateNSEWDMTouchlineInfo()", " AddOrUpdateNSEWDMTouchlineInfo() Failed.", CConstants.LARGE_RECSIZE_ERRORLOG);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Removes a WDM touchline by FTCode and Symbol. Its additional detail is in a separate
        /// store and stays until DeleteNSEWDMAdditionalInfo is called.
        /// </summary>
        public short DeleteNSEWDMTouchlineInfo(Int32 f_nFTCode, Byte[] f_btSymbol)
        {
            if (-1 == m_objNSEWDMTouchlineInfo.DeleteNSEWDMTouchlineInfo(f_nFTCode, f_btSymbol))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Removes a corporate bond touchline by FTCode and Symbol, returning -1 without logging on
        /// failure.
        /// </summary>
        public short DeleteNSECORPBONDTouchlineInfo(Int32 f_nFTCode, Byte[] f_btSymbol)
        {
            if (-1 == m_objNSECORPBONDTouchlineInfo.DeleteNSECORPBONDTouchlineInfo(f_nFTCode, f_btSymbol))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Returns the index FTCode master's latest update time as an Int32, with no lock and no
        /// mapping to 0 or -1.
        /// </summary>
        public Int32 GetNSEIndexFTCodeMaxLastUpdateTime()
        {
            return m_objNSEIndexFTCodeMasterInfo.GetMaxLastUpdateTime();
        }

        /// <summary>
        /// Cleans up the cached stores. The equity, F&amp;O and WDM touchline stores and the
        /// index-information store are cleaned only if they are not null. The four
        /// additional-detail stores are called without a null check and would throw
        /// NullReferenceException if unset. The corporate bond, debt, multiple-indices and
        /// index-stream stores are not touched here.
        /// </summary>
        public void CleanUp()
        {
            if (m_objNSEEQTouchlineInfo != null)
            {
                m_objNSEEQTouchlineInfo.CleanUp();
            }
            if (m_objNSEFAOTouchlineInfo != null)
            {
                m_objNSEFAOTouchlineInfo.CleanUp();
            }
            if (m_objNSEWDMTouchlineInfo != null)
            {
                m_objNSEWDMTouchlineInfo.CleanUp();
            }

            if (m_objNSEEQIndexInfo != null)
            {
                m_objNSEEQIndexInfo.Cleanup();
            }

            m_objNSEEQAdditionalInfo.CleanUp();
            m_objNSEEQIndicesAdditionalInfo.CleanUp();
            m_objNSEFAOAdditionalInfo.CleanUp();
            m_objNSEWDMAdditionalInfo.CleanUp();
        }

        /// <summary>
        /// Clears only the index-information store, leaving touchlines and additional details in
        /// place.
        /// </summary>
        public void CleanUpIndexInfo()
        {
            if (m_objNSEEQIndexInfo != null)
            {
                m_objNSEEQIndexInfo.Cleanup();
            }
        }

        /// <summary>
        /// Fills the caller's CLINKLIST, passed by ref so the store may replace it, with the
        /// link-master entries for one index FTCode. The work runs while holding
        /// m_objMRENSEEQIndexFTCodeLinkMaster, and the lock statement releases it on every return
        /// path, including the exception handler.
        /// </summary>
        public Int16 GetNSEIndexFTCodeLinkMasterList(Int32 f_nIndexFTCode, 
                                     ref CLINKLIST f_objNSEIndexFTCodeLinkMasterList)
        {
            lock (m_objMRENSEEQIndexFTCodeLinkMaster)
            { 
                try
                {
                    // A -1 result and an exception both end in a logged -1; the two log messages
                    // differ only by the exception text.
                    if (-1 == m_objNSEIndexFTCodeMasterInfo.GetNSEIndexFTCodeLinkMasterList(f_nIndexFTCode, ref f_objNSEIndexFTCodeLinkMasterList))
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEIndexFTCodeLinkMasterList()", "GetNSEIndexFTCodeLinkMasterList() Failed.", CConstants.LARGE_RECSIZE_ERRORLOG);
                        return -1;
                    }
                }
                catch (Exception objEx)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEIndexFTCodeLinkMasterList()", "GetNSEIndexFTCodeLinkMasterList() Failed. Exception : " + objEx.Message, CConstants.LARGE_RECSIZE_ERRORLOG);
                    return -1;
                }

                return 0;
            }
        }

        #region WDM Market Scrip
        /// <summary>
        /// Each scrip query below holds m_objMRENSEWDMScrip around its m_objNSEScrip call, so two
        /// of these queries from this class never use m_objNSEScrip at the same time. This one
        /// fills the ref list with WDM issuers. A -1 is returned without logging, while an
        /// exception is logged and returned as -1.
        /// </summary>
        public short GetNSEWDMIssuerList(ref ArrayList f_strArrayList)
        {
            lock (m_objMRENSEWDMScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.GetNSEWDMIssuerList(ref f_strArrayList))
                    {
                        return -1;
                    }
                }
                catch (Exception objEx)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEWDMIssuerList()", "GetNSEWDMIssuerList() Failed. Exception : " + objEx.Message, CConstants.LARGE_RECSIZE_ERRORLOG);
                    return -1;
                }

                return 0;
            }
        }

        /// <summary>
        /// Fills the ref list with issuer types for the given issuer name, under the scrip lock.
        /// </summary>
        public short GetNSEWDMIssuerTypeList(string f_strIssuer, ref ArrayList f_strArrayList)
        {
            lock (m_objMRENSEWDMScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.GetNSEWDMIssuerTypeList(f_strIssuer, ref f_strArrayList))
                    {
                        return -1;
                    }
                }
                catch (Exception objEx)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEWDMIssuerTypeList()", "GetNSEWDMIssuerTypeList() Failed. Exception : " + objEx.Message, CConstants.LARGE_RECSIZE_ERRORLOG);
                    return -1;
                }

                return 0;
            }
        }

        /// <summary>
        /// Fills the ref list with issuer types through a different m_objNSEScrip overload that
        /// takes no issuer argument.
        /// </summary>
        public short GetNSEWDMIssuerTypeList(ref ArrayList f_strArrayList)
        {
            lock (m_objMRENSEWDMScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.GetNSEWDMIssuerTypeList(ref f_strArrayList))
                    {
                        return -1;
                    }
                }
                catch (Exception objEx)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEWDMIssuerTypeList()", "GetNSEWDMIssuerTypeList() Failed. Exception : " + objEx.Message, CConstants.LARGE_RECSIZE_ERRORLOG);
                    return -1;
                }

                return 0;
            }
        }


        /// <summary>
        /// Fills the ref list with symbols for the given issuer and issuer type pair, under the
        /// scrip lock.
        /// </summary>
        public short GetNSEWDMSymbolList(string f_strIssuer, string f_strIssuerType, ref ArrayList f_strArrayList)
        {
            lock (m_objMRENSEWDMScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.GetNSEWDMSymbolList(f_strIssuer, f_strIssuerType, ref f_strArrayList))
                    {
                        return -1;
                    }
                }
                catch (Exception objEx)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEWDMSymbolList()", "GetNSEWDMSymbolList() Failed. Exception : " + objEx.Message, CConstants.LARGE_RECSIZE_ERRORLOG);
                    return -1;
                }

                return 0;
            }
        }

        /// <summary>
        /// Looks up a WDM symbol from an issue description and writes it into the ref string. When
        /// -1 is returned, callers should not rely on the string's contents.
        /// </summary>
        public short GetNSEWDMSymbolFromDesc(string f_strIssueDesc, ref string f_strSymbol)
        {
            lock (m_objMRENSEWDMScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.GetNSEWDMSymbolFromDesc(f_strIssueDesc, ref f_strSymbol))
                    {
                        return -1;
                    }
                }
                catch (Exception objEx)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEWDMSymbolFromDesc()", "GetNSEWDMSymbolFromDesc() Failed. Exception : " + objEx.Message, CConstants.LARGE_RECSIZE_ERRORLOG);
                    return -1;
                }

                return 0;
            }

        }

        /// <summary>
        /// Fills the ref list with WDM ISIN numbers under the scrip lock; only an exception is
        /// logged.
        /// </summary>
        public short GetNSEWDMISINNo(
                                      ref ArrayList f_objArrNSEWDMISINNo)
        {
            lock (m_objMRENSEWDMScrip)
            {

                try
                {

                    if (-1 == m_objNSEScrip.GetNSEWDMISINNo(ref f_objArrNSEWDMISINNo))
                    {
                        return -1;
                    }
                }
                catch (Exception objEx)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEWDMISINNo()", "GetNSEWDMISINNo() Failed. Exception : " + objEx.Message, CConstants.LARGE_RECSIZE_ERRORLOG);
                    return -1;
                }

                return 0;
            }

        }

        /// <summary>
        /// Fills the ref list with quick-watch symbols filtered by instrument, issuer and issuer
        /// type. Unlike most scrip queries here, a -1 from the store is logged as well as an
        /// exception.
        /// </summary>
        public short GetNSEWDMSymbolforQuickWatch(string f_strInstrument,
                                                  string f_strIssuer,
                                                  string f_strIssuerType,
                                                  
                                                  ref ArrayList f_strSymbolArrayList)
        {
            lock (m_objMRENSEWDMScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.GetNSEWDMSymbolforQuickWatch(f_strInstrument,
                                                                         f_strIssuer,
                                                                         f_strIssuerType,
                                                                         
                                                                         ref f_strSymbolArrayList))
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEWDMSymbolforQuickWatch()", "GetNSEWDMSymbolforQuickWatch() Failed.", CConstants.LARGE_RECSIZE_ERRORLOG);
                        return -1;
                    }
                }
                catch (Exception objEx)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEWDMSymbolforQuickWatch()", "GetNSEWDMSymbolforQuickWatch() Failed. Exception : " + objEx.Message, 5);
                    return -1;
                }

                return 0;
            }

        }

        /// <summary>
        /// Fills the ref portfolio object with the WDM symbol details for an ISIN. Both a -1 result
        /// and an exception are logged before -1 is returned.
        /// </summary>
        public Int16 GetNSEWDMSymbolforISINNo(string f_strISINNo,ref CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo)
        {
            lock (m_objMRENSEWDMScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.GetNSEWDMSymbolforISINNo(f_strISINNo, ref f_objTickerPlantPortFolioInfo))
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEWDMSymbolforISINNo()", "GetNSEWDMSymbolforISINNo() Failed.", CConstants.LARGE_RECSIZE_ERRORLOG);
                        return -1;
                    }
                }
                catch (Exception objEx)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEWDMSymbolforISINNo()", "GetNSEWDMSymbolforISINNo() Failed. Exception : " + objEx.Message, CConstants.LARGE_RECSIZE_ERRORLOG);
                    return -1;
                }

                return 0;
            }
        }


        /// <summary>
        /// Fills the ref get-quote object for a WDM scrip identified by FTCode and symbol string,
        /// under the scrip lock. Both failure paths are logged.
        /// </summary>
        public short GetNSEWDMGetQuoteScripDataInfo(Int32 f_nFTCode,
                                                    String f_strSymbol,
                                                    ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            lock (m_objMRENSEWDMScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.GetNSEWDMGetQuoteScripDataInfo(f_nFTCode, f_strSymbol, ref f_objGetQuoteScripDataInfo))
                    {
                        CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEFAOGetQuoteScripDataInfo()", " GetNSEFAOGetQuoteScripDataInfo() Failed.", CConstants.LARGE_RECSIZE_ERRORLOG);
                        return -1;
                    }
                }
                catch (Exception objEx)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEWDMGetQuoteScripDataInfo()", "GetNSEWDMGetQuoteScripDataInfo() Failed. Exception : " + objEx.Message, CConstants.LARGE_RECSIZE_ERRORLOG);
                    return -1;
                }

                return 0;
            }
        }

        /// <summary>
        /// Fetches quick-watch scrip details by symbol into the ref object under the scrip lock. A
        /// -1 is returned without logging, while an exception is logged.
        /// </summary>
        public Int16 GetNSEWDMScripForQuickWatch(string f_strSymbol,ref CTickerPlantNSEWDMScripInfo f_objTickerPlantNSEWDMScripInfo)
        {
            lock (m_objMRENSEWDMScrip)
            {
                try
                {
                    if (-1 == m_objNSEScrip.GetNSEWDMScripForQuickWatch(f_strSymbol,ref f_objTickerPlantNSEWDMScripInfo))
                    {
                        return -1;
                    }
                }
                catch (Exception objEx)
                {
                    CErrorLog.WriteLog("NSEDataInfo.cs", " GetNSEWDMScripForQuickWatch()", "GetNSEWDMScripForQuickWatch() Failed. Exception : " + objEx.Message, CConstants.LARGE_RECSIZE_ERRORLOG);
                    return -1;
                }

                return 0;
            }
        }

        #endregion

    }
}
