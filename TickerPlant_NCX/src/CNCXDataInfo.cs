/*
 * Acts as a single front for NCX market data held in memory. It owns one scrip-master object, plus
 * separate touchline, additional-info and open-interest stores for the FAO and IRD segments, all
 * created in the constructor. Feed structs arrive through the ConvertStructToClass and
 * ConvertStructToClassInfo overloads. For touchlines these first look up the matching additional
 * record (the flagged overloads update it first), so the touchline converter receives that record
 * alongside the struct. Most other methods forward adds, lookups and deletes to the matching
 * store, return -1 when the callee reports -1 and 0 otherwise, and log most failures. Scrip-master
 * calls are serialised on two static monitors, one for FAO and one for IRD, which every instance
 * shares.
 */
using System;
using System.Collections;
namespace TickerPlant_NCX
{
    /// <summary>
    /// Keeps no market data itself, only the seven store references. Each instance builds its own
    /// store objects, while scrip locking stays process-wide through the two static monitors.
    /// </summary>
    public class CNCXDataInfo
    {
        /// <summary>
        /// Scrip-master object behind the symbol, expiry, strike, contract and get-quote queries
        /// for both FAO and IRD. Almost every call to it goes through one of the static monitors.
        /// The file-size checks and the temp update-time reads call it directly.
        /// </summary>
        private CNCXScrip m_objNCXScrip;
        /// <summary>
        /// FAO touchline store. It is filled by the touchline conversions and by
        /// AddOrUpdateNCXFAOTouchlineInfo, and read and deleted by a five-part contract key.
        /// </summary>
        private CNCXFAOTouchlineInfo m_objNCXFAOTouchlineInfo;
        /// <summary>
        /// IRD touchline store. It also works on CTickerPlantNCXFAOTouchline objects, so both
        /// segments share one touchline class.
        /// </summary>
        private CNCXIRDTouchlineInfo m_objNCXIRDTouchlineInfo;
        /// <summary>
        /// Per-contract additional data, such as previous open interest and indicator records.
        /// Lookups use a seven-part key: segment id, instrument type, FT code, instrument, expiry,
        /// strike and option type.
        /// </summary>
        private CNCXFAOAdditionalInfo m_objNCXFAOAdditionalInfo;
        /// <summary>
        /// IRD counterpart of the additional store. It also hands out CTickerPlantNCXFAOAdditional
        /// objects, so FAO and IRD additional data share one class.
        /// </summary>
        private CNCXIRDAdditionalInfo m_objNCXIRDAdditionalInfo;
        /// <summary>
        /// FAO open-interest store. Its records are addressed by the five contract fields plus a
        /// market type byte.
        /// </summary>
        private CNCXFAOOpenInterestInfo m_objNCXFAOOpenInterestInfo;
        /// <summary>
        /// IRD open-interest store, using the same six-part addressing and filling
        /// CTickerPlantNCXFAOOpenInterestInfo objects.
        /// </summary>
        private CNCXIRDOpenInterestInfo m_objNCXIRDOpenInterestInfo;

        /// <summary>
        /// Monitor for FAO scrip-master calls. Each "= 1" boxes the integer into its own object, so
        /// this field and m_objMRENCXIRDScrip are distinct monitors, and FAO and IRD lookups never
        /// block each other. Being static, it serialises FAO scrip access across every CNCXDataInfo
        /// instance.
        /// </summary>
        public static Object m_objMRENCXFAOScrip = 1;
        /// <summary>
        /// IRD monitor, taken by the IRD scrip wrappers, including GetNCXFUTIRTSymbolforQuickWatch,
        /// GetNCXIRTExpiryDates and GetNCXIRDContractTypeRecords.
        /// </summary>
        public static Object m_objMRENCXIRDScrip = 1;

        //Constructor
        public CNCXDataInfo()
        {
            // All seven stores exist from construction on. The forwarding methods rely on this,
            // since apart from the touchline checks in the two cleanup methods none of them tests
            // for null.
            m_objNCXScrip = new CNCXScrip();
            m_objNCXFAOTouchlineInfo = new CNCXFAOTouchlineInfo();
            m_objNCXFAOOpenInterestInfo = new CNCXFAOOpenInterestInfo();
            m_objNCXFAOAdditionalInfo = new CNCXFAOAdditionalInfo();
            m_objNCXIRDTouchlineInfo = new CNCXIRDTouchlineInfo();
            m_objNCXIRDAdditionalInfo = new CNCXIRDAdditionalInfo();
            m_objNCXIRDOpenInterestInfo = new CNCXIRDOpenInterestInfo();
        }

        /// <summary>
        /// Releases the FAO touchline store and both additional stores. The IRD touchline store is
        /// released separately by NCXIRDCleanUp, and the open-interest stores and scrip master are
        /// not called here. The fields are not cleared, so the same objects are still used by later
        /// calls.
        /// </summary>
        public void CleanUp()
        {
            if (m_objNCXFAOTouchlineInfo != null)
            {
                m_objNCXFAOTouchlineInfo.CleanUp();
            }

            m_objNCXFAOAdditionalInfo.CleanUp();
            m_objNCXIRDAdditionalInfo.CleanUp();
        }

        /// <summary>
        /// Converts an indicator response message into the caller's additional object through the
        /// FAO additional store. The object is passed by ref, so the store can hand back a
        /// different instance in the caller's variable. A -1 from the store is logged at MINOR and
        /// returned as -1.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNCXFAOIndicatorResponseMsg f_stInfoFeedNCXFAOIndicatorResponseMsg, ref CTickerPlantNCXFAOAdditional f_objTickerPlantNCXAdditional)
        {
            if (-1 == m_objNCXFAOAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedNCXFAOIndicatorResponseMsg, ref f_objTickerPlantNCXAdditional))
            {
                TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", "ConvertStructToClassInfo()", "ConvertStructToClassInfo() Failed.", TickerPlant_Common.EnumErrorLevel.MINOR);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Builds a touchline from a feed struct in two steps. It fetches the matching FAO
        /// additional record, then lets the touchline store fill f_objTickerPlantNCXFAOTouchline
        /// from the struct plus that record.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNCXFAOTouchline f_stInfoFeedNCXFAOTouchline, CTickerPlantNCXFAOTouchline f_objTickerPlantNCXFAOTouchline)
        {
            // A new object on each call, so no additional data carries over from an earlier
            // touchline.
            CTickerPlantNCXFAOAdditional l_objTickerPlantNCXFAOAdditional = new CTickerPlantNCXFAOAdditional();
            // The key is taken from the struct: segment id and instrument type from its header,
            // and the other five parts from its body. The lookup's result is not checked, so on a
            // -1 the converter still runs, with this object as its constructor left it.
            m_objNCXFAOAdditionalInfo.GetNCXFAOAdditionalDetail(f_stInfoFeedNCXFAOTouchline.InfoFeedMsgHeader.SegmentId, f_stInfoFeedNCXFAOTouchline.InfoFeedMsgHeader.InstrumentType, f_stInfoFeedNCXFAOTouchline.FTCode, f_stInfoFeedNCXFAOTouchline.Instrument, f_stInfoFeedNCXFAOTouchline.ExpiryDate, f_stInfoFeedNCXFAOTouchline.StrikePrice, f_stInfoFeedNCXFAOTouchline.OptionType, ref l_objTickerPlantNCXFAOAdditional);
            


            // Success depends only on the touchline converter's result. Its failure is logged at
            // MINOR and returned as -1.
            if (-1 == m_objNCXFAOTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedNCXFAOTouchline, l_objTickerPlantNCXFAOAdditional, f_objTickerPlantNCXFAOTouchline))
            {
                TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", TickerPlant_Common.EnumErrorLevel.MINOR);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Returns the stored previous open interest for the seven-part key. It returns 0 when the
        /// lookup reports -1, so to callers a missing record looks the same as a real zero.
        /// </summary>
        public int GetPreviousOpenInterest(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btoptionType)
        {
            CTickerPlantNCXFAOAdditional l_objTickerPlantNCXFAOAdditional = new CTickerPlantNCXFAOAdditional();
            if (m_objNCXFAOAdditionalInfo.GetNCXFAOAdditionalDetail(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btoptionType, ref l_objTickerPlantNCXFAOAdditional) == -1)
                return 0;

            return l_objTickerPlantNCXFAOAdditional.m_nPrevOpenInterest;
        }

        /// <summary>
        /// Scans the record's indicator list for entries of type 3 and returns the value as a
        /// double. It returns 0 when the lookup fails, when the record has no indicator entries, or
        /// when none has that type.
        /// </summary>
        public double GetLast30MinOpenInterest(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btoptionType)
        {
            CTickerPlantNCXFAOAdditional l_objTickerPlantNCXFAOAdditional = new CTickerPlantNCXFAOAdditional();
            if (m_objNCXFAOAdditionalInfo.GetNCXFAOAdditionalDetail(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btoptionType, ref l_objTickerPlantNCXFAOAdditional) == -1)
                return 0;
            
            double l_dOpenInterest  =0;
            // Only the first m_nNoOfRecords entries are read. The loop never breaks, so when
            // several entries carry type 3 the last one wins. For example, types [1, 3, 3] with
            // values [10, 20, 30] give 30.
            for (int i = 0; i < l_objTickerPlantNCXFAOAdditional.m_nNoOfRecords; i++)
            {
                short l_nIndicatorType = l_objTickerPlantNCXFAOAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorType;
                if (l_nIndicatorType == 3)
                {
                    l_dOpenInterest = l_objTickerPlantNCXFAOAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues;
                }
            }

            return l_dOpenInterest;
        }

        /// <summary>
        /// Same scan as GetLast30MinOpenInterest, but it selects indicator type 6. Records of types
        /// [6, 2] with values [40, 50] give 40, and a record with m_nNoOfRecords of 0 gives 0.
        /// </summary>
        public double GetLast1HrOpenInterest(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btoptionType)
        {
            CTickerPlantNCXFAOAdditional l_objTickerPlantNCXFAOAdditional = new CTickerPlantNCXFAOAdditional();
            if (m_objNCXFAOAdditionalInfo.GetNCXFAOAdditionalDetail(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btoptionType, ref l_objTickerPlantNCXFAOAdditional) == -1)
                return 0;

            double l_dOpenInterest  =0;
            for (int i = 0; i < l_objTickerPlantNCXFAOAdditional.m_nNoOfRecords; i++)
            {
                short l_nIndicatorType = l_objTickerPlantNCXFAOAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorType;
                if (l_nIndicatorType == 6)
                {
                    l_dOpenInterest = l_objTickerPlantNCXFAOAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues;
                }
            }

            return l_dOpenInterest;
        }

        /// <summary>
        /// IRD form of GetPreviousOpenInterest. It queries the IRD additional store with the same
        /// seven-part key and returns 0 when that lookup reports -1.
        /// </summary>
        public int GetNCXIRDPreviousOpenInterest(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btoptionType)
        {
            CTickerPlantNCXFAOAdditional l_objTickerPlantNCXFAOAdditional = new CTickerPlantNCXFAOAdditional();
            if (m_objNCXIRDAdditionalInfo.GetNCXIRDAdditionalDetail(f_nSegmentId, f_nInstrumentType, f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btoptionType, ref l_objTickerPlantNCXFAOAdditional) == -1)
                return 0;

            return l_objTickerPlantNCXFAOAdditional.m_nPrevOpenInterest;
        }

        /// <summary>
        /// IRD twin of the plain FAO touchline conversion. It reads the IRD additional record for
        /// the struct's key without checking whether the read succeeded, then passes it with the
        /// struct to the IRD touchline store, which fills a CTickerPlantNCXFAOTouchline.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNCXIRDTouchline f_stInfoFeedNCXIRDTouchline, CTickerPlantNCXFAOTouchline f_objTickerPlantNCXIRDTouchline)
        {
            CTickerPlantNCXFAOAdditional l_objTickerPlantNCXIRDAdditional = new CTickerPlantNCXFAOAdditional();
            m_objNCXIRDAdditionalInfo.GetNCXIRDAdditionalDetail(f_stInfoFeedNCXIRDTouchline.InfoFeedMsgHeader.SegmentId, f_stInfoFeedNCXIRDTouchline.InfoFeedMsgHeader.InstrumentType, f_stInfoFeedNCXIRDTouchline.FTCode, f_stInfoFeedNCXIRDTouchline.Instrument, f_stInfoFeedNCXIRDTouchline.ExpiryDate, f_stInfoFeedNCXIRDTouchline.StrikePrice, f_stInfoFeedNCXIRDTouchline.OptionType, ref l_objTickerPlantNCXIRDAdditional);

            if (-1 == m_objNCXIRDTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedNCXIRDTouchline, l_objTickerPlantNCXIRDAdditional, f_objTickerPlantNCXIRDTouchline))
            {
                TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", TickerPlant_Common.EnumErrorLevel.MINOR);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Converts an FAO additional-info struct into the caller's object through the FAO
        /// additional store. Unlike the indicator overload, the object is not passed by ref, so the
        /// callee can change its contents but the caller keeps the same instance.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNCXFAOAdditionalInfo f_stInfoFeedNCXFAOAdditional, CTickerPlantNCXFAOAdditional f_objTickerPlantNCXFAOAdditional)
        {
            if (-1 == m_objNCXFAOAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedNCXFAOAdditional, f_objTickerPlantNCXFAOAdditional))
            {
                TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", TickerPlant_Common.EnumErrorLevel.MINOR);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Converts an IRD additional-info struct through the IRD additional store into the shared
        /// CTickerPlantNCXFAOAdditional class. A -1 is logged at MINOR and returned.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNCXIRDAdditionalInfo f_stInfoFeedNCXIRDAdditional, CTickerPlantNCXFAOAdditional f_objTickerPlantNCXFAOAdditional)
        {
            if (-1 == m_objNCXIRDAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedNCXIRDAdditional, f_objTickerPlantNCXFAOAdditional))
            {
                TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", TickerPlant_Common.EnumErrorLevel.MINOR);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Touchline conversion that takes f_bNOMDFlag. It first writes the struct into the FAO
        /// additional store, then reads the additional record back, then hands struct, record and
        /// flag to the touchline store.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNCXFAOTouchline f_stInfoFeedNCXFAOTouchline, CTickerPlantNCXFAOTouchline f_objTickerPlantNCXFAOTouchline, bool f_bNOMDFlag)
        {
            CTickerPlantNCXFAOAdditional l_objTickerPlantNCXFAOAdditional = new CTickerPlantNCXFAOAdditional();
            int l_nReturn = -1;
            //Get the Previous open interest for this scrip from FAO Additional info manager
            m_objNCXFAOAdditionalInfo.AddOrUpdateNCXFAOAdditionalDetail(f_stInfoFeedNCXFAOTouchline);

            // The result is ignored here as well. If the lookup returns -1, the converter gets the
            // newly constructed object.
            m_objNCXFAOAdditionalInfo.GetNCXFAOAdditionalDetail(f_stInfoFeedNCXFAOTouchline.InfoFeedMsgHeader.SegmentId, f_stInfoFeedNCXFAOTouchline.InfoFeedMsgHeader.InstrumentType, f_stInfoFeedNCXFAOTouchline.FTCode, f_stInfoFeedNCXFAOTouchline.Instrument, f_stInfoFeedNCXFAOTouchline.ExpiryDate, f_stInfoFeedNCXFAOTouchline.StrikePrice, f_stInfoFeedNCXFAOTouchline.OptionType, ref l_objTickerPlantNCXFAOAdditional);

            // The flag is passed through unchanged. How it alters the conversion is decided inside
            // the touchline store.
            if (-1 == m_objNCXFAOTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedNCXFAOTouchline, l_objTickerPlantNCXFAOAdditional, f_objTickerPlantNCXFAOTouchline, f_bNOMDFlag))
            {
                TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", TickerPlant_Common.EnumErrorLevel.MINOR);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// IRD version of the flagged conversion, in the same order: update the IRD additional
        /// store from the struct, read the record back, then convert with f_bNOMDFlag.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNCXIRDTouchline f_stInfoFeedNCXIRDTouchline, CTickerPlantNCXFAOTouchline f_objTickerPlantNCXIRDTouchline, bool f_bNOMDFlag)
        {
            CTickerPlantNCXFAOAdditional l_objTickerPlantNCXIRDAdditional = new CTickerPlantNCXFAOAdditional();
            int l_nReturn = -1;
            //Get the Previous open interest for this scrip from IRD Additional info manager
            m_objNCXIRDAdditionalInfo.AddOrUpdateNCXIRDAdditionalDetail(f_stInfoFeedNCXIRDTouchline);

            m_objNCXIRDAdditionalInfo.GetNCXIRDAdditionalDetail(f_stInfoFeedNCXIRDTouchline.InfoFeedMsgHeader.SegmentId, f_stInfoFeedNCXIRDTouchline.InfoFeedMsgHeader.InstrumentType, f_stInfoFeedNCXIRDTouchline.FTCode, f_stInfoFeedNCXIRDTouchline.Instrument, f_stInfoFeedNCXIRDTouchline.ExpiryDate, f_stInfoFeedNCXIRDTouchline.StrikePrice, f_stInfoFeedNCXIRDTouchline.OptionType, ref l_objTickerPlantNCXIRDAdditional);

            if (-1 == m_objNCXIRDTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedNCXIRDTouchline, l_objTickerPlantNCXIRDAdditional, f_objTickerPlantNCXIRDTouchline, f_bNOMDFlag))
            {
                TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", TickerPlant_Common.EnumErrorLevel.MINOR);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Fills the caller's object with the stored FAO touchline for the five-part key: FT code,
        /// instrument, expiry, strike and option type. A -1 from the store is returned without
        /// logging.
        /// </summary>
        public short GetNCXFAOTouchlineRecord(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btoptionType, CTickerPlantNCXFAOTouchline f_objTickerPlantNCXFAOTouchline)
        {
            if (-1 == m_objNCXFAOTouchlineInfo.GetNCXFAOTouchlineInfo(f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btoptionType, f_objTickerPlantNCXFAOTouchline))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Removes an FAO touchline by the same five-part key. A -1 from the store is returned
        /// without logging.
        /// </summary>
        public short DeleteNCXFAOTouchlineRecord(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btoptionType)
        {
            if (-1 == m_objNCXFAOTouchlineInfo.DeleteNCXFAOTouchlineInfo(f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btoptionType))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Open-interest records take a sixth key part, f_btMarketType, which is passed through
        /// with the five contract fields. The open-interest reads use the same six-part addressing.
        /// </summary>
        public short DeleteNCXFAOOpenInterestRecord(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btoptionType, byte f_btMarketType)
        {
            if (-1 == m_objNCXFAOOpenInterestInfo.DeleteNCXFAOOpenInterestInfo(f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btoptionType, f_btMarketType))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// The two leading arguments are fixed at 35 and 1 rather than taken from the caller. The
        /// lookups fill those positions with the header's segment id and instrument type. The IRD
        /// delete passes 35 and 2.
        /// </summary>
        public short DeleteNCXFAOAdditionalRecord(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btoptionType)
        {
            if (-1 == m_objNCXFAOAdditionalInfo.DeleteNCXFAOAdditionalInfo(35, 1, f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btoptionType))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Stores an already converted FAO touchline object. A -1 from the store is logged at MINOR
        /// and returned.
        /// </summary>
        public short AddOrUpdateNCXFAOTouchlineInfo(CTickerPlantNCXFAOTouchline f_objTickerPlantNCXFAOTouchline)
        {
            if (-1 == m_objNCXFAOTouchlineInfo.AddOrUpdateNCXFAOTouchlineInfo(f_objTickerPlantNCXFAOTouchline))
            {
                TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", " AddOrUpdateNCXFAOTouchlineInfo()", " AddOrUpdateNCXFAOTouchlineInfo() Failed.", TickerPlant_Common.EnumErrorLevel.MINOR);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Adds or replaces an FAO additional record from a converted object. This is the
        /// object-based overload of the store method that the flagged touchline conversion calls
        /// with a struct.
        /// </summary>
        public short AddOrUpdateNCXAdditional(CTickerPlantNCXFAOAdditional f_objTickerPlantNCXFAOAdditional)
        {
            if (-1 == m_objNCXFAOAdditionalInfo.AddOrUpdateNCXFAOAdditionalDetail(f_objTickerPlantNCXFAOAdditional))
            {
                TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", " AddOrUpdateNCXFAOAdditionalDetail()", " AddOrUpdateNCXFAOAdditionalDetail() Failed.", TickerPlant_Common.EnumErrorLevel.MINOR);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// IRD equivalent. It writes the shared additional class into the IRD additional store, and
        /// logs and returns -1 on failure.
        /// </summary>
        public short AddOrUpdateNCXIRDAdditional(CTickerPlantNCXFAOAdditional f_objTickerPlantNCXIRDAdditional)
        {
            if (-1 == m_objNCXIRDAdditionalInfo.AddOrUpdateNCXIRDAdditionalDetail(f_objTickerPlantNCXIRDAdditional))
            {
                TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", " AddOrUpdateNCXFAOAdditionalDetail()", " AddOrUpdateNCXFAOAdditionalDetail() Failed.", TickerPlant_Common.EnumErrorLevel.MINOR);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Adds or replaces an FAO open-interest record. Failure is logged at MINOR and returned as
        /// -1.
        /// </summary>
        public short AddOrUpdateNCXFAOOpenInterestInfo(CTickerPlantNCXFAOOpenInterestInfo f_objTickerPlantNCXFAOOpenInterestInfo)
        {
            if (-1 == m_objNCXFAOOpenInterestInfo.AddOrUpdateNCXFAOOpenInterestInfo(f_objTickerPlantNCXFAOOpenInterestInfo))
            {
                TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", "AddOrUpdateNCXFAOOpenInterestInfo()", "AddOrUpdateNCXFAOOpenInterestInfo() Failed.", TickerPlant_Common.EnumErrorLevel.MINOR);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Converts an FAO open-interest struct into the caller's object through the FAO
        /// open-interest store. The caller's instance is filled in place.
        /// </summary>
        public short ConvertStructToClass(tagInfoFeedNCXFAOOpenInterestInfo f_stTickerPlantNCXFAOOpenInterestInfo, CTickerPlantNCXFAOOpenInterestInfo f_objTickerPlantNCXFAOOpenInterestInfo)
        {
            if (-1 == m_objNCXFAOOpenInterestInfo.ConvertStructToClass(f_stTickerPlantNCXFAOOpenInterestInfo, f_objTickerPlantNCXFAOOpenInterestInfo))
            {
                TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", "ConvertStructToClass()", "ConvertStructToClass() For NCX OpenInterest failed.", TickerPlant_Common.EnumErrorLevel.MINOR);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Converts an IRD open-interest struct through the IRD store into the same
        /// CTickerPlantNCXFAOOpenInterestInfo class used for FAO.
        /// </summary>
        public short ConvertStructToClass(tagInfoFeedNCXIRDOpenInterestInfo f_stTickerPlantNCXIRDOpenInterestInfo, CTickerPlantNCXFAOOpenInterestInfo f_objTickerPlantNCXIRDOpenInterestInfo)
        {
            if (-1 == m_objNCXIRDOpenInterestInfo.ConvertStructToClass(f_stTickerPlantNCXIRDOpenInterestInfo, f_objTickerPlantNCXIRDOpenInterestInfo))
            {
                TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", "ConvertStructToClass()", "ConvertStructToClass() For NCX OpenInterest failed.", TickerPlant_Common.EnumErrorLevel.MINOR);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Looks up an FAO open-interest record by contract key plus market type and fills the
        /// caller's object. A -1 is returned without logging.
        /// </summary>
        public short GetNCXFAOOpenInterestInfo(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptiontype, byte f_btMarketType, CTickerPlantNCXFAOOpenInterestInfo f_objTickerPlantNCXFAOOpenInterestInfo)
        {
            if (-1 == m_objNCXFAOOpenInterestInfo.GetNCXFAOOpenInterestInfo(f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptiontype, f_btMarketType, f_objTickerPlantNCXFAOOpenInterestInfo))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// The answer comes back through f_bIsExist. The short return only reports a -1 from the
        /// scrip master, so a 0 return says nothing about existence by itself. Runs under the FAO
        /// monitor.
        /// </summary>
        public short IsSymbolExist(int f_nFTCode, string f_strSymbol, ref bool f_bIsExist)
        {
            // Returning from inside the lock block still releases the monitor, because the lock
            // statement exits through a finally. The same holds for every locked wrapper below.
            lock (m_objMRENCXFAOScrip)
            {
                if (-1 == m_objNCXScrip.IsSymbolExist(f_nFTCode, f_strSymbol, ref f_bIsExist))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Resolves a symbol into f_strSymbol from segment id, instrument type and requested FT
        /// code. Exceptions from the scrip master are caught, logged at MAJOR and turned into -1,
        /// so callers only ever see the return code.
        /// </summary>
        public short GetNCXFAOSymbol(int f_nSegmentId, int f_nInstrumentType, int f_nFTCodeRequested, ref string f_strSymbol)
        {
            lock (m_objMRENCXFAOScrip)
            {
                try
                {
                    if (-1 == m_objNCXScrip.GetNCXFAOSymbol(f_nSegmentId, f_nInstrumentType, f_nFTCodeRequested, ref f_strSymbol))
                    {
                        return -1;
                    }
                }
                catch (Exception ex)
                {
                    TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", " GetNCXFAOSymbol()", "GetNCXFAOSymbol() Failed. Exception : " + ex.Message, TickerPlant_Common.EnumErrorLevel.MAJOR);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Writes the underlying's identifier for an FT code and symbol into the ref int. An
        /// exception is logged at PRINT level and becomes -1. Because ref writes land at once, the
        /// caller's int may already have changed when that happens.
        /// </summary>
        public short GetNCXFAOIdentifierOfTheUnderlying(int f_nFTCode, ref int f_nIdentifierOfTheUnderLying, string f_strSymbol)
        {
            lock (m_objMRENCXFAOScrip)
            {
                try
                {
                    if (-1 == m_objNCXScrip.GetNCXFAOIdentifierOfTheUnderlying(f_nFTCode, ref f_nIdentifierOfTheUnderLying, f_strSymbol))
                    {
                        return -1;
                    }
                }
                catch (Exception ex)
                {
                    TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", " GetMCXSEFAOIdentifierOfTheUnderlying()", " GetMCXSEFAOIdentifierOfTheUnderlying() Failed.  Execption : " + ex.Message, TickerPlant_Common.EnumErrorLevel.PRINT);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Resolves a symbol from FT code and underlying identifier into the ref string. Exceptions
        /// are logged at PRINT level and returned as -1.
        /// </summary>
        public short GetNCXFAOSymbol(int f_nFTCode, int f_nIdentifierOfTheUnderLying, ref string l_strSymbol)
        {
            lock (m_objMRENCXFAOScrip)
            {
                try
                {
                    if (-1 == m_objNCXScrip.GetNCXFAOSymbol(f_nFTCode, f_nIdentifierOfTheUnderLying, ref l_strSymbol))
                    {
                        return -1;
                    }
                }
                catch (Exception ex)
                {
                    TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", " GetMCXSEFAOIdentifierOfTheUnderlying()", " GetMCXSEFAOIdentifierOfTheUnderlying() Failed.  Execption : " + ex.Message, TickerPlant_Common.EnumErrorLevel.PRINT);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Reads an IRD touchline by the five-part key into the shared touchline class. A -1 is
        /// passed through without logging.
        /// </summary>
        public short GetNCXIRDTouchlineRecord(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btoptionType, CTickerPlantNCXFAOTouchline f_objTickerPlantNCXIRDTouchline)
        {
            if (-1 == m_objNCXIRDTouchlineInfo.GetNCXIRDTouchlineInfo(f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btoptionType, f_objTickerPlantNCXIRDTouchline))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Removes an IRD touchline by the five-part key. A -1 is returned without logging.
        /// </summary>
        public short DeleteNCXIRDTouchlineRecord(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btoptionType)
        {
            if (-1 == m_objNCXIRDTouchlineInfo.DeleteNCXIRDTouchlineInfo(f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btoptionType))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Removes an IRD open-interest record addressed by the five contract fields plus the
        /// market type byte.
        /// </summary>
        public short DeleteNCXIRDOpenInterestRecord(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btoptionType, byte f_btMarketType)
        {
            if (-1 == m_objNCXIRDOpenInterestInfo.DeleteNCXIRDOpenInterestInfo(f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btoptionType, f_btMarketType))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Same fixed-argument delete as the FAO version, but with 35 and 2 as the two leading
        /// arguments.
        /// </summary>
        public short DeleteNCXIRDAdditionalRecord(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btoptionType)
        {
            if (-1 == m_objNCXIRDAdditionalInfo.DeleteNCXIRDAdditionalInfo(35, 2, f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btoptionType))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Stores a converted IRD touchline in the IRD store. Failure is logged at MINOR and
        /// returned.
        /// </summary>
        public short AddOrUpdateNCXIRDTouchlineInfo(CTickerPlantNCXFAOTouchline f_objTickerPlantNCXIRDTouchline)
        {
            if (-1 == m_objNCXIRDTouchlineInfo.AddOrUpdateNCXIRDTouchlineInfo(f_objTickerPlantNCXIRDTouchline))
            {
                TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", " AddOrUpdateNCXIRDTouchlineInfo()", " AddOrUpdateNCXIRDTouchlineInfo() Failed.", TickerPlant_Common.EnumErrorLevel.MINOR);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Adds or replaces an IRD open-interest record. Failure is logged at MINOR and returned.
        /// </summary>
        public short AddOrUpdateNCXIRDOpenInterestInfo(CTickerPlantNCXFAOOpenInterestInfo f_objTickerPlantNCXIRDOpenInterestInfo)
        {
            if (-1 == m_objNCXIRDOpenInterestInfo.AddOrUpdateNCXIRDOpenInterestInfo(f_objTickerPlantNCXIRDOpenInterestInfo))
            {
                TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", "AddOrUpdateNCXIRDOpenInterestInfo()", "AddOrUpdateNCXIRDOpenInterestInfo() Failed.", TickerPlant_Common.EnumErrorLevel.MINOR);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Reads an IRD open-interest record by contract key and market type into the caller's
        /// object. A -1 is returned without logging.
        /// </summary>
        public short GetNCXIRDOpenInterestInfo(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptiontype, byte f_btMarketType, CTickerPlantNCXFAOOpenInterestInfo f_objTickerPlantNCXIRDOpenInterestInfo)
        {
            if (-1 == m_objNCXIRDOpenInterestInfo.GetNCXIRDOpenInterestInfo(f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptiontype, f_btMarketType, f_objTickerPlantNCXIRDOpenInterestInfo))
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Releases only the IRD touchline store. CleanUp does not touch it, so releasing both
        /// touchline stores takes both calls.
        /// </summary>
        public void NCXIRDCleanUp()
        {
            if (m_objNCXIRDTouchlineInfo != null)
            {
                m_objNCXIRDTouchlineInfo.CleanUp();
            }
        }

        /// <summary>
        /// Returns the scrip master's IRD file-size check result unchanged. It takes no monitor and
        /// does no 0/-1 mapping, so whatever value the callee returns reaches the caller.
        /// </summary>
        public short CheckNCXIRDFileSizeIntegrity(long f_nFileSize)
        {
            return m_objNCXScrip.CheckNCXIRDFileSizeIntegrity(f_nFileSize);
        }

        /// <summary>
        /// Loads the FAO scrip master while holding the FAO monitor. Every locked FAO read
        /// therefore waits until the load has finished.
        /// </summary>
        public int InitialiseNCXFAOScripMasters()
        {
            lock (m_objMRENCXFAOScrip)
            {
                if (-1 == m_objNCXScrip.InitializeNCXFAOScripMasterFileInfo())
                {
                    return -1;
                }
            }
            return 0;
        }


        /// <summary>
        /// Initialize NCX FAO scrip master file info for symbol search.
        /// </summary>
        /// <param name="f_strFileName">Scrip master file name</param>
        /// <returns>0 = Success, -1 = failure</returns>
        public short InitialiseNCXFAOScripMasterFileInfo(string f_strFileName)
        {
            // The monitor is held across the whole load, so searches taking the same monitor
            // cannot run against a half-loaded master. A -1 is logged at MINOR and returned.
            lock (m_objMRENCXFAOScrip)
            {
                if (-1 == m_objNCXScrip.InitializeNCXFAOScripMasterFileInfoForSymbolSearch(f_strFileName))
                {
                    TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", " InitialiseNCXFAOScripMasterFileInfo()", " InitializeNCXFAOScripMasterFileInfoForSymbolSearch() Failed.", TickerPlant_Common.EnumErrorLevel.MINOR);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Fetches one FAO scrip by the five-part contract key. The info object is passed by ref,
        /// so the scrip master may put its own instance into the caller's variable.
        /// </summary>
        public short GetNCXFAOScrip(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, ref CTickerPlantNCXFAOScripInfo f_objTickerPlantNCXFAOScripInfo)
        {
            lock (m_objMRENCXFAOScrip)
            {
                if (-1 == m_objNCXScrip.GetNCXFAOScrip(f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref f_objTickerPlantNCXFAOScripInfo))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Collects the FAO scrip records matching a portfolio entry into the caller's linked list.
        /// Because of ref, the callee may replace the list itself.
        /// </summary>
        public short GetNCXFAOScrip(TickerPlant_Common.CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref TickerPlant_Common.CLINKLIST f_objLinkListNCXFAOScripMaster)
        {
            lock (m_objMRENCXFAOScrip)
            {
                if (-1 == m_objNCXScrip.GetNCXFAOScrip(f_objTickerPlantPortFolioInfo, ref f_objLinkListNCXFAOScripMaster))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Runs under the FAO lock, like the other FAO scrip reads, so it waits for a master reload.
        /// </summary>
        public int GetNCXFAOExpiryPositionForMktEye(string f_strSymbol, int f_nExpirydate)
        {
            lock (m_objMRENCXFAOScrip)
            {
                // The callee's value is returned unchanged, including any error value, because no
                // 0/-1 mapping is done here.
                return m_objNCXScrip.GetNCXFAOExpiryPositionForMktEye(f_strSymbol, f_nExpirydate);
            }
        }

        /// <summary>
        /// Fills expiry dates for an instrument name, symbol and option type, with f_bExactmatch
        /// passed through to the scrip master. Failure is logged at MINOR.
        /// </summary>
        public short GetExpiryDates(string f_strInstrumnetName, string f_strSymbol, string f_strOptionType, bool f_bExactmatch, ref ArrayList f_strArraylistExpiryDates)
        {
            lock (m_objMRENCXFAOScrip)
            {
                if (-1 == m_objNCXScrip.GetExpiryDates(f_strInstrumnetName, f_strSymbol, f_strOptionType, f_bExactmatch, ref f_strArraylistExpiryDates))
                {
                    TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", " GetExpiryDates()", "GetExpiryDates() Failed.", TickerPlant_Common.EnumErrorLevel.MINOR);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Fills expiry dates by FT code and instrument instead of by symbol, under the same
        /// monitor and with the same logging.
        /// </summary>
        public short GetExpiryDates(int f_nFTCode, string f_strInstrument, ref ArrayList f_strArraylistExpiryDates)
        {
            lock (m_objMRENCXFAOScrip)
            {
                if (-1 == m_objNCXScrip.GetExpiryDates(f_nFTCode, f_strInstrument, ref f_strArraylistExpiryDates))
                {
                    TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", " GetExpiryDates()", "GetExpiryDates() Failed.", TickerPlant_Common.EnumErrorLevel.MINOR);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// FAO scrip lookup by display fields. The strike price is passed as a string, while the
        /// expiry stays an int.
        /// </summary>
        public short GetNCXFAOScrip(string f_strSymbol, int f_nExpiryDate, string f_strInstrument, string f_strOptionType, string f_strStrikePrice, ref CTickerPlantNCXFAOScripInfo l_objTickerPlantNCXFAOScripInfo)
        {
            lock (m_objMRENCXFAOScrip)
            {
                if (-1 == m_objNCXScrip.GetNCXFAOScrip(f_strSymbol, f_nExpiryDate, f_strInstrument, f_strOptionType, f_strStrikePrice, ref l_objTickerPlantNCXFAOScripInfo))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Quick-watch variant of the display-field lookup. The info object is not passed by ref,
        /// so the callee can only fill the caller's instance in place.
        /// </summary>
        public short GetNCXFAOScripforQuickWatch(string f_strSymbol, string f_strInstrument, string f_strOptionType, string f_strStrikePrice, int f_nExpiryDate, CTickerPlantNCXFAOScripInfo l_objTickerPlantNCXFAOScripInfo)
        {
            lock (m_objMRENCXFAOScrip)
            {
                if (-1 == m_objNCXScrip.GetNCXFAOScripforQuickWatch(f_strSymbol, f_strInstrument, f_strOptionType, f_strStrikePrice, f_nExpiryDate, l_objTickerPlantNCXFAOScripInfo))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Gathers strike prices for symbol, instrument, option type and expiry into the ref list.
        /// Failure is logged at MINOR under the NCXScripInfo.cs name.
        /// </summary>
        public short GetNCXFAOStrikePrice(string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nExpiryDate, ref ArrayList f_nArrayStrikePrices)
        {
            lock (m_objMRENCXFAOScrip)
            {
                if (-1 == m_objNCXScrip.GetNCXFAOStrikePrice(f_strSymbol, f_strInstrument, f_strOptionType, f_nExpiryDate, ref f_nArrayStrikePrices))
                {
                    TickerPlant_Common.CErrorLog.WriteLog("NCXScripInfo.cs", " GetNCXFAOStrikePrice()", " m_objNCXScrip.GetNCXFAOStrikePrice() Failed.", TickerPlant_Common.EnumErrorLevel.MINOR);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Quick-watch variant of the strike list, with the same locking and the same failure log
        /// text as GetNCXFAOStrikePrice.
        /// </summary>
        public short GetNCXFAOStrikePriceForQuickWatch(string f_strSymbol, string f_strInstrument, string f_strOptionType, int f_nExpiryDate, ref ArrayList f_nArrayStrikePrices)
        {
            lock (m_objMRENCXFAOScrip)
            {
                if (-1 == m_objNCXScrip.GetNCXFAOStrikePriceForQuickWatch(f_strSymbol, f_strInstrument, f_strOptionType, f_nExpiryDate, ref f_nArrayStrikePrices))
                {
                    TickerPlant_Common.CErrorLog.WriteLog("NCXScripInfo.cs", " GetNCXFAOStrikePrice()", " m_objNCXScrip.GetNCXFAOStrikePrice() Failed.", TickerPlant_Common.EnumErrorLevel.MINOR);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Fills a Hashtable of symbols for an instrument's option chain. A -1 and an exception are
        /// both logged at MINOR and both return -1, so callers cannot tell them apart.
        /// </summary>
        public short GetNCXSymbolForOptionChain(string f_strInstrument, ref Hashtable f_strSymbol)
        {
            lock (m_objMRENCXFAOScrip)
            {
                try
                {

                    if (-1 == m_objNCXScrip.GetNCXSymbolForOptionChain(f_strInstrument, ref f_strSymbol))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", " GetNCXSymbolForOptionChain()", " GetNCXSymbolForOptionChain() Failed.", TickerPlant_Common.EnumErrorLevel.MINOR);
                        return -1;
                    }
                }
                catch (Exception ex)
                {
                    TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", " GetNCXSymbolForOptionChain()", " GetNCXSymbolForOptionChain() Failed.  Execption : " + ex.Message, TickerPlant_Common.EnumErrorLevel.MINOR);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Fills future expiries for a symbol's option chain. A -1 and an exception are handled the
        /// same way: logged at MINOR and returned as -1.
        /// </summary>
        public short GetNCXFutureExpiryDateForOptionChain(string f_strInstrument, string f_strSymbol, ref ArrayList f_strExpiry)
        {
            lock (m_objMRENCXFAOScrip)
            {
                try
                {
                    if (-1 == m_objNCXScrip.GetNCXFutureExpiryDateForOptionChain(f_strInstrument, f_strSymbol, ref f_strExpiry))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", " GetNCXFutureExpiryDateForOptionChain()", " GetNCXFutureExpiryDateForOptionChain() Failed.", TickerPlant_Common.EnumErrorLevel.MINOR);
                        return -1;
                    }
                }
                catch (Exception ex)
                {
                    TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", " GetNCXFutureExpiryDateForOptionChain()", " GetNCXFutureExpiryDateForOptionChain() Failed.  Execption : " + ex.Message, TickerPlant_Common.EnumErrorLevel.MINOR);
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Option-chain expiries, additionally filtered by option type, with the same catch-and-log
        /// handling.
        /// </summary>
        public short GetNCXExpiryDateForOptionChain(string f_strInstrument, string f_strSymbol, string f_strOptionType, ref ArrayList f_strExpiry)
        {
            lock (m_objMRENCXFAOScrip)
            {
                try
                {
                    if (-1 == m_objNCXScrip.GetNCXExpiryDateForOptionChain(f_strInstrument, f_strSymbol, f_strOptionType, ref f_strExpiry))
                    {
                        TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", " GetNCXExpiryDateForOptionChain()", " GetNCXExpiryDateForOptionChain() Failed.", TickerPlant_Common.EnumErrorLevel.MINOR);
                        return -1;
                    }
                }
                catch (Exception ex)
                {
                    TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", " GetNCXExpiryDateForOptionChain()", " GetNCXExpiryDateForOptionChain() Failed.  Execption : " + ex.Message, TickerPlant_Common.EnumErrorLevel.MINOR);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Collects FAO contracts by instrument type and instrument name into the caller's linked
        /// list. Failure is logged at MINOR.
        /// </summary>
        public short GetContractTypeRecords(int f_nInstrumentType, string f_strInstrumentName, ref TickerPlant_Common.CLINKLIST f_objLinkListNCXFAOScripMaster)
        {
            lock (m_objMRENCXFAOScrip)
            {
                if (-1 == m_objNCXScrip.GetContractTypeRecords(f_nInstrumentType, f_strInstrumentName, ref f_objLinkListNCXFAOScripMaster))
                {
                    TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", "GetContractTypeRecords()", "GetContractTypeRecords() Failed.", TickerPlant_Common.EnumErrorLevel.MINOR);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Collects contracts for a symbol into the linked list, with f_bExactmatch passed through
        /// to the scrip master.
        /// </summary>
        public short GetContractTypeRecordsWithSymbol(string f_strSymbol, bool f_bExactmatch, ref TickerPlant_Common.CLINKLIST f_objLinkListNCXFAOScripMaster)
        {
            lock (m_objMRENCXFAOScrip)
            {
                if (-1 == m_objNCXScrip.GetContractTypeRecordsWithSymbol(f_strSymbol, f_bExactmatch, ref f_objLinkListNCXFAOScripMaster))
                {
                    TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", "GetContractTypeRecordsWithSymbol()", "GetContractTypeRecordsWithSymbol() Failed.", TickerPlant_Common.EnumErrorLevel.MINOR);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Fills f_strSymbolInfo from FT code and instrument while holding the FAO monitor. Failure
        /// is logged at MINOR.
        /// </summary>
        public short GetNSECURSymbolForShortcutChart(int f_nFTCode, string f_strInstrument, ref string f_strSymbolInfo)
        {
            lock (m_objMRENCXFAOScrip)
            {
                if (-1 == m_objNCXScrip.GetNSECURSymbolForShortcutChart(f_nFTCode, f_strInstrument, ref f_strSymbolInfo))
                {
                    TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", "GetNSECURSymbolForShortcutChart()", "GetNSECURSymbolForShortcutChart() Failed.", TickerPlant_Common.EnumErrorLevel.MINOR);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Lists FAO symbols for one instrument into the ref list for quick watch.
        /// </summary>
        public short GetNCXFAOSymbolforQuickWatch(string f_strInstrument, ref ArrayList f_strSymbolArrayList)
        {
            lock (m_objMRENCXFAOScrip)
            {
                if (-1 == m_objNCXScrip.GetNCXFAOSymbolforQuickWatch(f_strInstrument, ref f_strSymbolArrayList))
                {
                    TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", " GetNCXFAOSymbolforQuickWatch()", "GetNCXFAOSymbolforQuickWatch() Failed.", TickerPlant_Common.EnumErrorLevel.MINOR);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Reads the latest FAO update time into a local while holding the FAO monitor, then
        /// returns it after release. A load that starts after the release can make the value out of
        /// date.
        /// </summary>
        public int GetNCXFAOMaxLastUpdateTime()
        {
            int l_nMaxLastUpdateTime = 0;
            lock (m_objMRENCXFAOScrip)
            {
                l_nMaxLastUpdateTime = m_objNCXScrip.GetNCXFAOMaxLastUpdateTime();
            }
            return l_nMaxLastUpdateTime;
        }
        /// <summary>
        /// Unlike GetNCXFAOMaxLastUpdateTime, the temp minimum and maximum are read without taking
        /// m_objMRENCXFAOScrip, so they do not wait for a master load.
        /// </summary>
        public int GetNCXFAOTempMinLastUpdateTime()
        {
            return m_objNCXScrip.GetNCXFAOTempMinLastUpdateTime();
        }
        public int GetNCXFAOTempMaxLastUpdateTime()
        {
            return m_objNCXScrip.GetNCXFAOTempMaxLastUpdateTime();
        }
        /// <summary>
        /// Fills get-quote data for a contract given by FT code, instrument, expiry, integer strike
        /// and string option type. Failure is logged at MINOR.
        /// </summary>
        public short GetNCXFAOGetQuoteScripDataInfo(int f_nFTCode, string f_strInstrument, int f_nExpiryDate, int f_nStrikePrice, string f_strOptionType, ref TickerPlant_Common.CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            lock (m_objMRENCXFAOScrip)
            {
                if (-1 == m_objNCXScrip.GetNCXFAOGetQuoteScripDataInfo(f_nFTCode, f_strInstrument, f_nExpiryDate, f_nStrikePrice, f_strOptionType, ref f_objGetQuoteScripDataInfo))
                {
                    TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", " GetNCXFAOGetQuoteScripDataInfo()", " GetNCXFAOGetQuoteScripDataInfo() Failed.", TickerPlant_Common.EnumErrorLevel.MINOR);
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// FAO file-size check, passed straight through without a monitor and without 0/-1 mapping.
        /// </summary>
        public short CheckNCXFAOFileSizeIntegrity(long f_nFileSize)
        {
            return m_objNCXScrip.CheckNCXFAOFileSizeIntegrity(f_nFileSize);
        }


        /// <summary>
        /// IRD scrip lookup by the five-part key. It uses m_objMRENCXIRDScrip, so it never waits on
        /// FAO loads or reads.
        /// </summary>
        public short GetNCXIRDScrip(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, ref CTickerPlantNCXFAOScripInfo f_objTickerPlantNCXIRDScripInfo)
        {
            lock (m_objMRENCXIRDScrip)
            {
                if (-1 == m_objNCXScrip.GetNCXIRDScrip(f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptionType, ref f_objTickerPlantNCXIRDScripInfo))
                {
                    return -1;
                }
            }
            return 0;
        }


        /// <summary>
        /// Collects the IRD scrip records matching a portfolio entry into the ref linked list.
        /// </summary>
        public short GetNCXIRDScrip(TickerPlant_Common.CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref TickerPlant_Common.CLINKLIST f_objLinkListNCXIRDScripMaster)
        {
            lock (m_objMRENCXIRDScrip)
            {
                if (-1 == m_objNCXScrip.GetNCXIRDScrip(f_objTickerPlantPortFolioInfo, ref f_objLinkListNCXIRDScripMaster))
                {
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Lists IRD symbols for quick watch. Unlike the FAO version, it takes no instrument
        /// argument.
        /// </summary>
        public short GetNCXIRDSymbolforQuickWatch(ref ArrayList f_strSymbolArrayList)
        {
            lock (m_objMRENCXIRDScrip)
            {
                if (-1 == m_objNCXScrip.GetNCXIRDSymbolforQuickWatch(ref f_strSymbolArrayList))
                {
                    TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", " GetNCXIRDSymbolforQuickWatch()", "GetNCXIRDSymbolforQuickWatch() Failed.", TickerPlant_Common.EnumErrorLevel.MINOR);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Fills the quick-watch symbol list from the scrip master's FUTIRT method under the IRD
        /// monitor. Failure is logged at MINOR.
        /// </summary>
        public short GetNCXFUTIRTSymbolforQuickWatch(ref ArrayList f_strSymbolArrayList)
        {
            lock (m_objMRENCXIRDScrip)
            {
                if (-1 == m_objNCXScrip.GetNCXFUTIRTSymbolforQuickWatch(ref f_strSymbolArrayList))
                {
                    TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", " GetNCXIRDSymbolforQuickWatch()", "GetNCXIRDSymbolforQuickWatch() Failed.", TickerPlant_Common.EnumErrorLevel.MINOR);
                    return -1;
                }
            }
            return 0;
        }



        /// <summary>
        /// Calls the same GetContractTypeRecords on the scrip master as the FAO wrapper, but holds
        /// the IRD monitor instead of the FAO one.
        /// </summary>
        public short GetNCXIRDContractTypeRecords(int f_nInstrumentType, string f_strInstrumentName, ref TickerPlant_Common.CLINKLIST f_objLinkListNCXIRDScripMaster)
        {
            lock (m_objMRENCXIRDScrip)
            {
                if (-1 == m_objNCXScrip.GetContractTypeRecords(f_nInstrumentType, f_strInstrumentName, ref f_objLinkListNCXIRDScripMaster))
                {
                    TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", "GetContractTypeRecords()", "GetContractTypeRecords() Failed.", TickerPlant_Common.EnumErrorLevel.MINOR);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// IRD contract search by symbol and instrument name, with f_bExactmatch passed through.
        /// Failure is logged at MINOR.
        /// </summary>
        public short GetNCXIRDContractTypeRecordsWithSymbol(string f_strSymbol, string f_strInstrumentName, bool f_bExactmatch, ref TickerPlant_Common.CLINKLIST f_objLinkListNCXIRDScripMaster)
        {
            lock (m_objMRENCXIRDScrip)
            {
                if (-1 == m_objNCXScrip.GetNCXIRDContractTypeRecordsWithSymbol(f_strSymbol, f_strInstrumentName, f_bExactmatch, ref f_objLinkListNCXIRDScripMaster))
                {
                    TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", "GetContractTypeRecordsWithSymbol()", "GetContractTypeRecordsWithSymbol() Failed.", TickerPlant_Common.EnumErrorLevel.MINOR);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Fills IRD expiry dates for a symbol, with f_bExactmatch passed through.
        /// </summary>
        public short GetNCXIRDExpiryDates(string f_strSymbol, bool f_bExactmatch, ref ArrayList f_strArraylistExpiryDates)
        {
            lock (m_objMRENCXIRDScrip)
            {
                if (-1 == m_objNCXScrip.GetNCXIRDExpiryDates(f_strSymbol, f_bExactmatch, ref f_strArraylistExpiryDates))
                {
                    TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", " GetExpiryDates()", "GetExpiryDates() Failed.", TickerPlant_Common.EnumErrorLevel.MINOR);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Fills expiry dates from the scrip master's IRT method, also guarded by the IRD monitor.
        /// </summary>
        public short GetNCXIRTExpiryDates(string f_strSymbol, bool f_bExactmatch, ref ArrayList f_strArraylistExpiryDates)
        {
            lock (m_objMRENCXIRDScrip)
            {
                if (-1 == m_objNCXScrip.GetNCXIRTExpiryDates(f_strSymbol, f_bExactmatch, ref f_strArraylistExpiryDates))
                {
                    TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", " GetNCXIRTExpiryDates()", "GetNCXIRTExpiryDates() Failed.", TickerPlant_Common.EnumErrorLevel.MINOR);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// Fills IRD expiry dates by FT code and instrument rather than by symbol.
        /// </summary>
        public short GetNCXIRDExpiryDates(int f_nFTCode, string f_strInstrument, ref ArrayList f_strArraylistExpiryDates)
        {
            lock (m_objMRENCXIRDScrip)
            {
                if (-1 == m_objNCXScrip.GetNCXIRDExpiryDates(f_nFTCode, f_strInstrument, ref f_strArraylistExpiryDates))
                {
                    TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", " GetExpiryDates()", "GetExpiryDates() Failed.", TickerPlant_Common.EnumErrorLevel.MINOR);
                    return -1;
                }
            }
            return 0;
        }

        /// <summary>
        /// IRD scrip lookup by symbol, instrument and expiry. No strike or option type is part of
        /// this lookup.
        /// </summary>
        public short GetNCXIRDScrip(string f_strSymbol, string f_strInstrument, int f_nExpiryDate, ref CTickerPlantNCXFAOScripInfo l_objTickerPlantNCXIRDScripInfo)
        {
            lock (m_objMRENCXIRDScrip)
            {
                if (-1 == m_objNCXScrip.GetNCXIRDScrip(f_strSymbol, f_strInstrument, f_nExpiryDate, ref l_objTickerPlantNCXIRDScripInfo))
                {
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Fills expiry dates selected by symbol, instrument, option type and strike string. A -1
        /// is returned without logging.
        /// </summary>
        public short GetNCXIRDExpiryDateforStrikePrice(string f_strSymbol, string f_strInstrument, string f_strOptionType, string f_strStrikePrice, ref ArrayList f_nExpiryDateArrayList)
        {
            lock (m_objMRENCXIRDScrip)
            {
                if (-1 == m_objNCXScrip.GetNCXIRDExpiryDateforStrikePrice(f_strSymbol, f_strInstrument, f_strOptionType, f_strStrikePrice, ref f_nExpiryDateArrayList))
                {
                    return -1;
                }
            }
            return 0;
        }
        /// <summary>
        /// Reads the latest IRD update time while holding the IRD monitor, and returns it after
        /// release.
        /// </summary>
        public int GetNCXIRDMaxLastUpdateTime()
        {
            int l_nMaxLastUpdateTime = 0;
            lock (m_objMRENCXIRDScrip)
            {
                l_nMaxLastUpdateTime = m_objNCXScrip.GetNCXIRDMaxLastUpdateTime();
            }
            return l_nMaxLastUpdateTime;
        }
        /// <summary>
        /// Fills IRD get-quote data for a contract given by FT code, instrument, expiry, strike and
        /// option type. Failure is logged at MINOR.
        /// </summary>
        public short GetNCXIRDGetQuoteScripDataInfo(int f_nFTCode, string f_strInstrument, int f_nExpiryDate, int f_nStrikePrice, string f_strOptionType, ref TickerPlant_Common.CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            lock (m_objMRENCXIRDScrip)
            {
                if (-1 == m_objNCXScrip.GetNCXIRDGetQuoteScripDataInfo(f_nFTCode, f_strInstrument, f_nExpiryDate, f_nStrikePrice, f_strOptionType, ref f_objGetQuoteScripDataInfo))
                {
                    TickerPlant_Common.CErrorLog.WriteLog("NCXDataInfo.cs", " GetNCXIRDGetQuoteScripDataInfo()", " GetNCXIRDGetQuoteScripDataInfo() Failed.", TickerPlant_Common.EnumErrorLevel.MINOR);
                    return -1;
                }
            }
            return 0;
        }
    }
}
