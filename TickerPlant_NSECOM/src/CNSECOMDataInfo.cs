/*
 * Routes NSECOM FAO scrip, touchline, additional and open-interest requests from other assemblies
 * to the helper objects that each instance creates in its constructor. Whenever a helper returns
 * -1, the method here returns -1 too, and on most paths it also writes a CErrorLog entry.
 * Touchline conversion is the one path that combines stores: it looks up the matching additional
 * record by the touchline's key fields and hands that record to the touchline helper, and one
 * overload first refreshes the additional record from the same message. Every scrip-master call,
 * initialisation included, runs inside a lock on the static m_objMRENSECOMFAOScrip monitor, so
 * lookups through any instance wait while the masters load; the touchline, additional and
 * open-interest helpers are called without it. Methods report 0 for success and -1 for failure,
 * except the two that return a value.
 */
using System;
using System.Data;//we will require System.Data class library in this cs file
using System.Collections;
using TickerPlant_Common;
//we will require class library common class in this cs file... 

namespace TickerPlant_NSECOM
{
    /// <summary>
    /// A facade with no logic of its own beyond ordering the touchline and additional calls,
    /// choosing which calls take the shared lock and mapping helper results to 0 or -1. Callers
    /// should test each Int16 result against -1 and not expect exceptions, except from the
    /// lock-protected scrip calls, which let a helper's exception propagate (GetExpiryDates with
    /// the string key is the exception to that).
    /// </summary>
    public class CNSECOMDataInfo//jst to get data about nsecom frm other dll's
    {
        //==========================================================
        //Member Variables
        //==========================================================

        private NSECOMScripInfo m_objNSECOMScrip;
        /// <summary>
        /// Holds the touchline records that the ConvertStructToClassInfo overloads fill and that
        /// the get and delete touchline methods act on by key.
        /// </summary>
        private CNSECOMFAOTouchlineInfo m_objNSECOMFAOTouchlineInfo;
        /// <summary>
        /// Holds additional detail per contract key. The touchline conversions read it, and
        /// GetPreviousOpenInterest reads its previous open interest field.
        /// </summary>
        private NSECOMMFAOAdditional m_objNSECOMFAOAdditionalInfo;
        private CNSECOMFAOOpenInterest m_objNSECOMFAOOpenInterest;
        /// <summary>
        /// The open-interest store behind ConvertStructToClass,
        /// AddOrUpdateNSECOMFAOOpenInterestInfo, the OI lookup and the OI delete.
        /// </summary>
        private CNSECOMFAOOpenInterestInfo m_objNSECOMFAOOpenInterestInfo;

        /// <summary>
        /// This is the monitor for every scrip lookup. It is static, so all instances share it.
        /// </summary>
        public static Object m_objMRENSECOMFAOScrip = 1;
        public static Object m_objMRENSECOMSPOTScrip = 1;


        //==========================================================
        //Constructor/Deconstructor
        //==========================================================

        public CNSECOMDataInfo()
        {
            // Each instance builds its own helpers, while the lock fields are static. Two
            // instances with separate helpers therefore still serialise their scrip-master calls
            // on one shared monitor.
            m_objNSECOMScrip = new NSECOMScripInfo();//it will help us in get all data about nsecom in terms of scrips...class object R allocated here
            m_objNSECOMFAOAdditionalInfo = new NSECOMMFAOAdditional();//it will help us in get all data related to nsecom fao touch line scrips...class object R allocated here.
            m_objNSECOMFAOTouchlineInfo = new CNSECOMFAOTouchlineInfo();
            m_objNSECOMFAOOpenInterest = new CNSECOMFAOOpenInterest();//it will help us in get all data related to nsecom fao open interest scrips...class object R allocated here.
            m_objNSECOMFAOOpenInterestInfo = new CNSECOMFAOOpenInterestInfo();
        }

        //==========================================================
        //Class Methods
        //==========================================================

        public Int16 ConvertStructToClassInfo(tagInfoFeedNSECOMFAOAdditionalInfo f_stInfoFeedNSECOMFAOAdditional, TickerPlant_NSECOM.CTickerPlantNSECOMFAOAdditional f_objTickerPlantNSECOMFAOAdditional)
        {

            // Passes the additional struct straight to the additional helper. The helper's -1 is
            // the only failure case, and it is logged before this method returns -1.
            if (-1 == m_objNSECOMFAOAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedNSECOMFAOAdditional, f_objTickerPlantNSECOMFAOAdditional))
            {
                CErrorLog.WriteLog("NSECOMDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", 53);
                return -1;
            }

            return 0;

        }//function ends
        /// <summary>
        /// Converts a touchline message in three ordered steps: upsert the additional record from
        /// this message, read that record back by the message's key, then build the touchline
        /// object from the message plus the record. Doing the upsert first means the record read
        /// back already carries any values this same message changed; if the order were swapped,
        /// the touchline would be built from the previous state. f_bNOMDFlag is passed unchanged to
        /// the touchline helper.
        /// </summary>
        public Int16 ConvertStructToClassInfo(tagInfoFeedNSECOMFAOTouchline f_stInfoFeedNSECOMFAOTouchline, TickerPlant_NSECOM.CTickerPlantNSECOMFAOTouchline f_objTickerPlantNSECOMFAOTouchline,bool f_bNOMDFlag) //(3);
        {
            // A fresh object goes in by ref, so the lookup can fill it or replace it; it is never
            // shared with another call.
            CTickerPlantNSECOMFAOAdditional l_objTickerPlantNSECOMFAOAdditional= new CTickerPlantNSECOMFAOAdditional();
            int l_nRetCode=-1;
            
            // The upsert's return value is ignored here, so the conversion goes on even if this
            // step reports failure.
            m_objNSECOMFAOAdditionalInfo.AddOrUpdateNSECOMFAOAdditionalDetail(f_stInfoFeedNSECOMFAOTouchline);

            // The key is segment id and instrument type from the message header, plus FTCode,
            // instrument, symbol, expiry, strike, market type and option type from the body. It
            // must match the key the upsert above used, or the read finds nothing from this
            // message. The lookup's result is not tested, so step three runs with whatever object
            // l_obj then holds.
            m_objNSECOMFAOAdditionalInfo.GetNSECOMFAOAdditionalDetail(f_stInfoFeedNSECOMFAOTouchline.InfoFeedMsgHeader.SegmentId
                                                                    ,f_stInfoFeedNSECOMFAOTouchline.InfoFeedMsgHeader.InstrumentType
                                                                    ,f_stInfoFeedNSECOMFAOTouchline.FTCode
                                                                    ,f_stInfoFeedNSECOMFAOTouchline.Instrument
                                                                    ,f_stInfoFeedNSECOMFAOTouchline.Symbol
                                                                    ,f_stInfoFeedNSECOMFAOTouchline.ExpiryDate
                                                                    ,f_stInfoFeedNSECOMFAOTouchline.StrikePrice
                                                                    ,f_stInfoFeedNSECOMFAOTouchline.MarketType
                                                                    ,f_stInfoFeedNSECOMFAOTouchline.OptionType
                                                                    ,ref l_objTickerPlantNSECOMFAOAdditional);
            
            //finaly write complete touchline file
            if (-1 == m_objNSECOMFAOTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedNSECOMFAOTouchline, l_objTickerPlantNSECOMFAOAdditional, f_objTickerPlantNSECOMFAOTouchline ,f_bNOMDFlag))
            {
                // Only a failure of the touchline conversion itself is reported to the caller. A
                // failed upsert or lookup earlier in this method is not.
                CErrorLog.WriteLog("NSECOMDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", 53);
                return -1;
            }
            


            return 0;
        }//function ends


        /// <summary>
        /// Builds the caller's open-interest object from the OI struct by delegating to the OI
        /// helper, and logs and returns -1 if the helper fails.
        /// </summary>
        public Int16 ConvertStructToClass(tagInfoFeedNSECOMFAOOpenInterestInfo f_stTickerPlantNSECOMFAOOpenInterestInfo, TickerPlant_NSECOM.CTickerPlantNSECOMFAOOpenInterestInfo f_objTickerPlantNSECOMFAOOpenInterestInfo)
        {
            //as per new OI format
            if (-1 == m_objNSECOMFAOOpenInterestInfo.ConvertStructToClass(f_stTickerPlantNSECOMFAOOpenInterestInfo, f_objTickerPlantNSECOMFAOOpenInterestInfo))
            {
                CErrorLog.WriteLog("NSECOMDataInfo.cs", "ConvertStructToClass()", "ConvertStructToClass() Failed.", 53);
                return -1;
            }

            return 0;
        }//function ends

        /// <summary>
        /// Stores or replaces an already-built OI object in the OI helper. Which of the two happens
        /// is decided inside that helper by its own key match.
        /// </summary>
        public Int16 AddOrUpdateNSECOMFAOOpenInterestInfo(CTickerPlantNSECOMFAOOpenInterestInfo f_objTickerPlantNSECOMFAOOpenInterestInfo)
        {
            if (-1 == m_objNSECOMFAOOpenInterestInfo.AddOrUpdateNSECOMFAOOpenInterestInfo(f_objTickerPlantNSECOMFAOOpenInterestInfo))
            {
                CErrorLog.WriteLog("NSECOMDataInfo.cs", "AddOrUpdateNSECOMFAOOpenInterestInfo()", "AddOrUpdateNSECOMFAOOpenInterestInfo() Failed.", 53);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Does the same work as the flagged overload, minus its first step. The additional store
        /// is only read, so the touchline is built from whatever additional record was last stored
        /// for this key, not from values in this message. No flag is passed on.
        /// </summary>
        public Int16 ConvertStructToClassInfo(tagInfoFeedNSECOMFAOTouchline f_stInfoFeedNSECOMFAOTouchline, TickerPlant_NSECOM.CTickerPlantNSECOMFAOTouchline f_objTickerPlantNSECOMFAOTouchline)//(1)
        {
            // As in the other overload, a new object is filled through ref by the lookup. If no
            // record matches, the touchline helper still receives an object.
            CTickerPlantNSECOMFAOAdditional l_objTickerPlantNSECOMFAOAdditional = new CTickerPlantNSECOMFAOAdditional();

            m_objNSECOMFAOAdditionalInfo.GetNSECOMFAOAdditionalDetail(f_stInfoFeedNSECOMFAOTouchline.InfoFeedMsgHeader.SegmentId
                                                                    , f_stInfoFeedNSECOMFAOTouchline.InfoFeedMsgHeader.InstrumentType
                                                                    , f_stInfoFeedNSECOMFAOTouchline.FTCode
                                                                    , f_stInfoFeedNSECOMFAOTouchline.Instrument
                                                                    , f_stInfoFeedNSECOMFAOTouchline.Symbol
                                                                    , f_stInfoFeedNSECOMFAOTouchline.ExpiryDate
                                                                    , f_stInfoFeedNSECOMFAOTouchline.StrikePrice
                                                                    , f_stInfoFeedNSECOMFAOTouchline.MarketType
                                                                    , f_stInfoFeedNSECOMFAOTouchline.OptionType
                                                                    , ref l_objTickerPlantNSECOMFAOAdditional);

            // Only this step's -1 is reported; the lookup result above is not tested.
            if (-1 == m_objNSECOMFAOTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedNSECOMFAOTouchline, l_objTickerPlantNSECOMFAOAdditional, f_objTickerPlantNSECOMFAOTouchline))
            {
                CErrorLog.WriteLog("NSECOMDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", 53);
                return -1;
            }


            return 0;
        }//function ends  (1)

        /// <summary>
        /// Upserts a ready-made touchline object into the touchline store without touching the
        /// additional store. The object is expected to be fully built already, for example by a
        /// ConvertStructToClassInfo overload.
        /// </summary>
        public Int16 AddOrUpdateNSECOMFAOTouchlineInfo(CTickerPlantNSECOMFAOTouchline f_objTickerPlantNSECOMFAOTouchline)//(2)
        {

                if (-1 == m_objNSECOMFAOTouchlineInfo.AddOrUpdateNSECOMFAOTouchlineInfo(f_objTickerPlantNSECOMFAOTouchline))
                {
                    CErrorLog.WriteLog("NSECOMDataInfo.cs", " AddOrUpdateNSECOMFAOTouchlineInfo()", " AddOrUpdateNSECOMFAOTouchlineInfo() Failed.", 53);
                    return -1;
                }
            

            return 0;

        }//function ends (2)

        //for instant updation of additional data 
        public Int16 AddOrUpdateNSECOMAdditional(CTickerPlantNSECOMFAOAdditional f_objTickerPlantNSECOMFAOAdditional)
        {

            // On -1 the log entry carries the touchline method's name in its second argument and
            // this method's name in its message, so search the message text when tracing failures.
            if (-1 == m_objNSECOMFAOAdditionalInfo.AddOrUpdateNSECOMFAOAdditionalDetail(f_objTickerPlantNSECOMFAOAdditional))
            {
                CErrorLog.WriteLog("NSECOMDataInfo.cs", " AddOrUpdateNSECOMFAOTouchlineInfo()", " AddOrUpdateNSECOMAdditional() Failed.", 53);
                return -1;
            }

            return 0;

        }//function ends


        /// <summary>
        /// Fills the caller's touchline object by its key. Unlike the conversion paths, there is no
        /// market type in this key. A miss returns -1 with no log entry, and the caller must treat
        /// the object's contents as unset.
        /// </summary>
        public Int16 GetNSECOMFAOTouchlineRecord(Int32 f_nFTCode
                                    , Byte[] f_btInstrument
                                    , Byte[] f_btSymbol
                                    , Int32 f_nExpiryDate
                                    , Int32 f_nStrikePrice
                                    , Byte[] f_btoptionType
                                    , CTickerPlantNSECOMFAOTouchline f_objTickerPlantNSECOMFAOTouchline)
        {
            if (-1 == m_objNSECOMFAOTouchlineInfo.GetNSECOMFAOTouchlineInfo(f_nFTCode
                                                                     , f_btInstrument
                                                                     , f_btSymbol
                                                                     , f_nExpiryDate
                                                                     , f_nStrikePrice
                                                                     , f_btoptionType
                                                                     , f_objTickerPlantNSECOMFAOTouchline))
            {
                return -1;
            }
            return 0;
        }



        //============================================================================
        //Used by COMExecuteCMDSeparate
        //Function to get records for Instrument_Type for QuickWatch
        //============================================================================
        public Int16 GetNSECOMInstrumentforQuickWatch(Int32 f_nNSECOMSegmentId,Int32 l_nNSECOMInstrumentType, ref ArrayList f_ArrayListNSECOMInstrument)
        {
            // Held for the whole helper call, so the ArrayList is filled with no concurrent
            // scrip-master initialisation or lookup through any instance. The caller reads it
            // after the monitor is released.
            lock (m_objMRENSECOMFAOScrip)
            {
                // f_ArrayListNSECOMInstrument is passed by ref, so the helper may add to the
                // caller's list or replace the reference entirely.
                if (-1 == m_objNSECOMScrip.GetNSECOMInstrumentforQuickWatch(f_nNSECOMSegmentId, l_nNSECOMInstrumentType, ref f_ArrayListNSECOMInstrument))
                {
                    CErrorLog.WriteLog("NSECOMDataInfo.cs", " GetNSECOMInstrumentforQuickWatch()", "GetNSECOMInstrumentforQuickWatch() Failed.", 53);
                    return -1;
                }
            }

            return 0;
        }


        //============================================================================
        //Used by COMExecuteCMDSeparate
        //Function to get records for Instrument_Type and instrumentname for QuickWatch
        //============================================================================
        public Int16 GetNSECOMFAOSymbolforQuickWatch(string f_strInstrument, ref ArrayList f_ArrayListNSECOMSymbol)
        {
            // Uses the same FAO monitor as every other scrip-master call here.
            lock (m_objMRENSECOMFAOScrip)
            {
                // The symbol list is keyed by instrument string only. The log message on failure
                // names GetNSECOMInstrumentforQuickWatch, not this method.
                if (-1 == m_objNSECOMScrip.GetNSECOMSymbolforQuickWatch(f_strInstrument, ref f_ArrayListNSECOMSymbol))
                {
                    CErrorLog.WriteLog("NSECOMDataInfo.cs", " GetNSECOMFAOSymbolforQuickWatch()", "GetNSECOMInstrumentforQuickWatch() Failed.", 53);
                    return -1;
                }
            }
            return 0;
        }



        //============================================================================
        //Function to get dates with unique expiry dates
        //============================================================================

        public Int16 GetExpiryDates(string f_strOptionType, string f_strSymbol, Boolean f_bExactmatch, ref ArrayList f_nArrayExpiryDates)
        {
            // The lock statement releases the monitor even if the catch below returns early or an
            // exception escapes.
            lock (m_objMRENSECOMFAOScrip)
            {
                // The only scrip call here that turns exceptions into -1. The other lock-protected
                // scrip methods let a helper's exception reach the caller.
                try
                {
                    // f_bExactmatch is passed through unchanged; how it affects symbol matching is
                    // decided by the helper.
                    if (-1 == m_objNSECOMScrip.GetExpiryDates(f_strOptionType, f_strSymbol, f_bExactmatch, ref f_nArrayExpiryDates))
                    {
                        // A plain -1 from the helper logs the same text as the exception case, but
                        // with nothing after "Execption : ".
                        CErrorLog.WriteLog("NSECOMDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.  Execption : ", 53);
                        return -1;
                    }
                }
                catch (Exception e)
                {
                    // The exception's message is appended so the log tells a thrown failure apart
                    // from a helper -1.
                    CErrorLog.WriteLog("NSECOMDataInfo.cs", " GetExpiryDates()", " GetExpiryDates() Failed.  Execption : " + e.Message, 53);
                    return -1;
                }
            }
            return 0;
        }



        //============================================================================
        //Function to get ScripDetails on Basis of Symbol, Series, ExpiryDate, StrikePrice and OptionType
        //============================================================================
        public Int16 GetNSECOMFAOScrip(string f_strSymbol, Int32 f_nExpiryDate, string f_strInstrument, string f_strOptionType, string f_strStrikePrice, ref CTickerPlantNSECOMFAOScripInfo l_objTickerPlantNSECOMFAOScripInfo)
        {
            // A string-keyed scrip lookup; the strike price also arrives as a string. Failure is
            // returned silently as -1, with no log entry.
            lock (m_objMRENSECOMFAOScrip)
            {
                // The result object is passed by ref, so after a successful call the caller's
                // reference may point to an object the helper supplied.
                if (-1 == m_objNSECOMScrip.GetNSECOMFAOScrip(f_strSymbol, f_nExpiryDate, f_strInstrument, f_strOptionType, f_strStrikePrice, ref l_objTickerPlantNSECOMFAOScripInfo))
                {
                    return -1;
                }
            }
            return 0;
        }


        //============================================================================
        //Function to get Scrpis from symbol
        //============================================================================
        public Int16 GetContractTypeRecordsWithSymbol(string f_strSymbol, string f_strStrikePrice, string f_strOptionType, Boolean f_bExactmatch, ref TickerPlant_Common.CLINKLIST f_objLinkListNSECOMScripMaster)
        {
            // Fills a CLINKLIST with scrip records matching symbol, strike and option type under
            // the shared monitor. Its overload further down filters by instrument name instead of
            // strike and option type.
            lock (m_objMRENSECOMFAOScrip)
            {
                // The list is passed by ref and may be replaced by the helper, so callers should
                // read the reference it holds after the call, not the one they passed in.
                if (-1 == m_objNSECOMScrip.GetContractTypeRecordsWithSymbol(f_strSymbol, f_strStrikePrice, f_strOptionType, f_bExactmatch, ref f_objLinkListNSECOMScripMaster))
                {
                    CErrorLog.WriteLog("NSECOMDataInfo.cs", "GetContractTypeRecordsWithSymbol()", "GetContractTypeRecordsWithSymbol() Failed.", 53);
                    return -1;
                }
            }
            return 0;
        }




        //============================================================================
        //Function to get ScripDetails on Basis of FTCode, Instrument, Symbol, Expirydate, Strikeprice, OptionType and MarketType
        //============================================================================
        public Int16 GetNSECOMFAOScrip(Int32 f_nFTCode
                                     , Byte[] f_btInstrument
                                     , Byte[] f_btSymbol
                                     , Int32 f_nExpiryDate
                                     , Int32 f_nStrikePrice
                                     , Byte[] f_btOptionType
                                     , Byte f_btMarketType
                                     , ref TickerPlant_NSECOM.CTickerPlantNSECOMFAOScripInfo f_objTickerPlantNSECOMFAOScripInfo)
        {

            // A byte-array keyed lookup that includes market type. Apart from the lock, this is
            // the same key shape the additional store uses.
            lock (m_objMRENSECOMFAOScrip)
            {
                // Arguments go through in the order the helper expects, with option type before
                // market type. Swapping the two byte arguments would compile, because their types
                // differ, only if the helper had a matching overload.
                if (-1 == m_objNSECOMScrip.GetNSECOMFAOScrip(f_nFTCode
                                                           , f_btInstrument
                                                           , f_btSymbol
                                                           , f_nExpiryDate
                                                           , f_nStrikePrice
                                                           , f_btOptionType
                                                           , f_btMarketType
                                                          , ref f_objTickerPlantNSECOMFAOScripInfo))
                {
                    // A miss returns -1 without logging, leaving the result object as the helper
                    // left it.
                    return -1;
                }
            }

            return 0;

        }





        //============================================================================
        //Function to get ScripInformation based on Portfolio
        //============================================================================
        public Int16 GetNSECOMFAOScrip(TickerPlant_Common.CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref TickerPlant_Common.CLINKLIST f_objLinkListNSECOMFAOScripMaster)
        {
            // Collects every scrip matching the portfolio description into a CLINKLIST. As with
            // the other lookups, the list is written under the lock and read by the caller after
            // it.
            lock (m_objMRENSECOMFAOScrip)
            {
                // Failure returns -1 without a log entry.
                if (-1 == m_objNSECOMScrip.GetNSECOMFAOScrip(f_objTickerPlantPortFolioInfo, ref f_objLinkListNSECOMFAOScripMaster))
                {
                    return -1;
                }
            }
            return 0;
        }


        //============================================================================
        //Function to get touchline info- previous openings from Touchline master
        //============================================================================
        public Int32 GetPreviousOpenInterest(Int32 f_nSegmentId
                                      , Int32 f_nInstrumentType
                                      , Int32 f_nFTCode
                                      , Byte[] f_btInstrument
                                      , Byte[] f_btSymbol
                                      , Int32 f_nExpiryDate
                                      , Int32 f_nStrikePrice
                                      , Byte[] f_btoptionType
                                      , Byte l_btMarketType)
        {
            // A fresh object that the lookup fills by ref, and whose m_nPrevOpenInterest is
            // returned on success.
            CTickerPlantNSECOMFAOAdditional l_objTickerPlantNSECOMFAOAdditional = new CTickerPlantNSECOMFAOAdditional();

            // Takes no lock: the additional store is not one of the scrip masters guarded by the
            // static monitor.
            if (-1 == m_objNSECOMFAOAdditionalInfo.GetNSECOMFAOAdditionalDetail(f_nSegmentId
                                                                               , f_nInstrumentType
                                                                               , f_nFTCode
                                                                               , f_btInstrument
                                                                               , f_btSymbol
                                                                               , f_nExpiryDate
                                                                               , f_nStrikePrice
                                                                               , l_btMarketType
                                                                               , f_btoptionType
                                                                               , ref l_objTickerPlantNSECOMFAOAdditional))
            {
                // A failed lookup returns 0, not -1, so callers cannot tell a missing record from
                // a stored previous open interest of zero. Example: a record holding 1500 returns
                // 1500, and an unknown key returns 0.
                return 0;
            }

            // The return type is Int32, not Int16 as on the other methods, because this carries a
            // value rather than a status code.
            return l_objTickerPlantNSECOMFAOAdditional.m_nPrevOpenInterest;
        }





        //============================================================================
        //Function to get OpenInterest info based on FTCode, InstrumentType, Symbol, ExpiryDate, StrikePrice, Optiontype, MArkettype
        //============================================================================
        public Int16 GetNSECOMFAOOpenInterestInfo(Int32 f_nFTCode
                                     , Byte[] f_btInstrument
                                     , Byte[] f_btSymbol
                                     , Int32 f_nExpiryDate
                                     , Int32 f_nStrikePrice
                                     , Byte[] f_btOptiontype
                                     , Byte f_btMarketType
                                     , CTickerPlantNSECOMFAOOpenInterestInfo f_objTickerPlantNSECOMFAOOpenInterestInfo)
        {
            // Fills the caller's OI object by its key, which here includes market type, unlike the
            // touchline lookup. Failure returns -1 without logging.
            if (-1 == m_objNSECOMFAOOpenInterestInfo.GetNSECOMFAOOpenInterestInfo(f_nFTCode
                                                                           , f_btInstrument
                                                                           , f_btSymbol
                                                                           , f_nExpiryDate
                                                                           , f_nStrikePrice
                                                                           , f_btOptiontype
                                                                           , f_btMarketType
                                                                           ,f_objTickerPlantNSECOMFAOOpenInterestInfo))
            {
                return -1;
            }
            return 0;
        }

        //============================================================================
        //Function to delete touchline info from NSECOM FAO Touchline Master
        //============================================================================

        public Int16 DeleteNSECOMFAOTouchlineRecord(Int32 f_nFTCode
                                           , Byte[] f_btInstrument
                                           , Byte[] f_btSymbol
                                           , Int32 f_nExpiryDate
                                           , Int32 f_nStrikePrice
                                           , Byte[] f_btoptionType)
        {
            // Removes a touchline record using the six-part key, with no market type. The
            // additional and OI records for the same contract are not touched; they have their own
            // delete methods below.
            if (-1 == m_objNSECOMFAOTouchlineInfo.DeleteNSECOMFAOTouchlineInfo(f_nFTCode
                                                    , f_btInstrument
                                                    , f_btSymbol
                                                    , f_nExpiryDate
                                                    , f_nStrikePrice
                                                    , f_btoptionType))
            {
                // A -1 from the helper is returned without a log entry, so the caller decides
                // whether a missing record matters.
                return -1;
            }
            return 0;
        }


        //============================================================================
        //Function to get Expiry Dates for baedin FT Code and Symbol
        //============================================================================
        public Int16 GetExpiryDates(Int32 f_nFTCode, string f_strInstrument, Byte[] f_btSymbol, ref ArrayList f_strArraylistExpiryDates)
        {
            // This overload takes the numeric FTCode and a byte-array symbol, while the other
            // GetExpiryDates takes strings and an exact-match flag. Both fill an ArrayList under
            // the same monitor.
            lock (m_objMRENSECOMFAOScrip)
            {
                if (-1 == m_objNSECOMScrip.GetExpiryDates(f_nFTCode, f_strInstrument, f_btSymbol, ref f_strArraylistExpiryDates))
                {
                    // Logs with a final argument of 16, where most other logging calls here pass
                    // 53.
                    CErrorLog.WriteLog("NSECOMDataInfo.cs", " GetExpiryDates()", "GetExpiryDates() Failed.", 16);
                    return -1;
                }
            }
            return 0;
        }



        //============================================================================
        //Function to delete OpenInterest info from NSECOM FAO Touchline Master
        //============================================================================

        public Int16 DeleteNSECOMFAOOpenInterestRecord(Int32 f_nFTCode
                                           , Byte[] f_btInstrument
                                           , Byte[] f_btSymbol
                                           , Int32 f_nExpiryDate
                                           , Int32 f_nStrikePrice
                                           , Byte[] f_btoptionType
                                           ,Byte f_btMarketType)
        {
            // Removes an OI record by its seven-part key, including market type, and leaves the
            // touchline and additional stores unchanged.
            if (-1 == m_objNSECOMFAOOpenInterestInfo.DeleteNSECOMFAOOpenInterestInfo(f_nFTCode
                                                    , f_btInstrument
                                                    , f_btSymbol
                                                    , f_nExpiryDate
                                                    , f_nStrikePrice
                                                    , f_btoptionType
                                                    ,f_btMarketType))
            {
                return -1;
            }
            return 0;
        }



        //============================================================================
        //Function to delete touchline info from NSECOM FAO Touchline Master
        //============================================================================

        public Int16 DeleteNSECOMFAOAdditionalRecord(Int32 f_nFTCode
                                           , Byte[] f_btInstrument
                                           , Byte[] f_btSymbol
                                           , Int32 f_nExpiryDate
                                           , Int32 f_nStrikePrice
                                           , Byte[] f_btoptionType
                                           , Byte f_btMarketType)
        {
            // The first two arguments are fixed at 68 and 1 rather than taken from the caller.
            // They sit where GetPreviousOpenInterest passes segment id and instrument type, so
            // this delete only reaches additional records stored under those two values.
            if (-1 == m_objNSECOMFAOAdditionalInfo.DeleteNSECOMFAOAdditionalInfo(68
                                                                       , 1
                                                                       , f_nFTCode
                                                                       , f_btInstrument
                                                                       , f_btSymbol
                                                                       , f_nExpiryDate
                                                                       , f_nStrikePrice
                                                                       , f_btoptionType
                                                                       , f_btMarketType))
            {
                return -1;
            }
            return 0;
        }


        //============================================================================
        //For Secondary IndexWatch_Portfolio Instrument_Name ComboBox
        //Function to get Expiry Dates for CNSECMTouchlineInfo
        //============================================================================
        public Int16 GetExpiryDatesPortfolio(string f_strInstrumnetName, string f_strSymbol, string f_strOptionType, Boolean f_bExactmatch, ref ArrayList f_strArraylistExpiryDates)
        {
            // Fills the expiry list for portfolio use, keyed by instrument name, symbol and option
            // type, with the same exact-match flag as GetExpiryDates. The log entry on failure
            // names GetExpiryDates.
            lock (m_objMRENSECOMFAOScrip)
            {
                if (-1 == m_objNSECOMScrip.GetExpiryDatesPortfolio(f_strInstrumnetName, f_strSymbol, f_strOptionType, f_bExactmatch, ref f_strArraylistExpiryDates))
                {
                    CErrorLog.WriteLog("NSECOMDataInfo.cs", " GetExpiryDates()", "GetExpiryDates() Failed.", 16);
                    return -1;
                }
            }
            return 0;
        }

        //============================================================================
        //Function to get Scrips from InstrumentName, Symbol, ExpiryDates
        //============================================================================
        public Int16 GetContractTypeRecordsPortfolio(Int32 f_nInstrumentType, string f_strInstrumentName, ref TickerPlant_Common.CLINKLIST f_objLinkListNSECOMFAOScripMaster)
        {
            // Returns through the list the scrips for an instrument type and instrument name,
            // under the shared monitor.
            lock (m_objMRENSECOMFAOScrip)
            {
                if (-1 == m_objNSECOMScrip.GetContractTypeRecordsPortfolio(f_nInstrumentType, f_strInstrumentName, ref f_objLinkListNSECOMFAOScripMaster))
                {
                    CErrorLog.WriteLog("NSECOMDataInfo.cs", "GetContractTypeRecords()", "GetContractTypeRecords() Failed.", 53);
                    return -1;
                }
            }
            return 0;
        }



        //============================================================================
        //For MainWindow IndexWatch Portfolio QuoteWindow Tree
        //Function to get Scrip Info for CGetQuoteScripDataInfo
        //============================================================================
        public Int16 GetNSECOMFAOGetQuoteScripDataInfo(Int32 f_nFTCode, string f_strInstrument, string f_strSymbol, Int32 f_nExpiryDate, Int32 f_nStrikePrice, string f_strOptionType, ref CGetQuoteScripDataInfo f_objGetQuoteScripDataInfo)
        {
            // Fills a CGetQuoteScripDataInfo from string and numeric key parts; the reference is
            // passed by ref and may be replaced by the helper.
            lock (m_objMRENSECOMFAOScrip)
            {
                // Failure is logged and returned as -1, and the object passed in should then be
                // treated as unset.
                if (-1 == m_objNSECOMScrip.GetNSECOMFAOGetQuoteScripDataInfo(f_nFTCode, f_strInstrument, f_strSymbol, f_nExpiryDate, f_nStrikePrice, f_strOptionType, ref f_objGetQuoteScripDataInfo))
                {
                    CErrorLog.WriteLog("NSECOMDataInfo.cs", " GetNSECOMFAOGetQuoteScripDataInfo()", " GetNSECOMFAOGetQuoteScripDataInfo() Failed.", 53);
                    return -1;
                }
            }

            return 0;
        }

        //============================================================================
        //For Secondary IndexWatch_Portfolio Symbol ComboBox
        //Function to get Scrips with symbol
        //============================================================================
        public Int16 GetContractTypeRecordsWithSymbol(string f_strInstrumentName, string f_strSymbol, Boolean f_bExactmatch, ref TickerPlant_Common.CLINKLIST f_objLinkListNSECOMFAOScripMaster)
        {
            // Differs from the earlier GetContractTypeRecordsWithSymbol in its key: instrument
            // name and symbol instead of symbol, strike and option type. Overload resolution
            // depends on the argument count, since both take strings and a Boolean.
            lock (m_objMRENSECOMFAOScrip)
            {
                if (-1 == m_objNSECOMScrip.GetContractTypeRecordsWithSymbol(f_strInstrumentName, f_strSymbol, f_bExactmatch, ref f_objLinkListNSECOMFAOScripMaster))
                {
                    CErrorLog.WriteLog("NSECOMDataInfo.cs", "GetContractTypeRecordsWithSymbol()", "GetContractTypeRecordsWithSymbol() Failed.", 16);
                    return -1;
                }
            }
            return 0;
        }


        //============================================================================
        //Function to get Scrip info for Portfolio
        //============================================================================
        public Int16 GetNSECOMFAOScripPortfolio(Int32 f_nFTCode
                                     , Byte[] f_btInstrument
                                     , String f_btSymbol
                                     , Int32 f_nExpiryDate
                                     , Int32 f_nStrikePrice
                                     , Byte[] f_btOptionType
                                     , ref CTickerPlantNSECOMFAOScripInfo f_objTickerPlantNSECOMFAOScripInfo)
        {

            // Like the byte-keyed GetNSECOMFAOScrip, but the symbol comes as a String and there is
            // no market type.
            lock (m_objMRENSECOMFAOScrip)
            {
                if (-1 == m_objNSECOMScrip.GetNSECOMFAOScripPortfolio(f_nFTCode
                                                           , f_btInstrument
                                                           , f_btSymbol
                                                           , f_nExpiryDate
                                                           , f_nStrikePrice
                                                           , f_btOptionType
                                                          , ref f_objTickerPlantNSECOMFAOScripInfo))
                {
                    return -1;
                }
            }

            return 0;

        }

        



        //============================================================================
        //Function to get all nsecom fao scrips
        //============================================================================
        public Int16 GetNSECOMFAOAllInfoLinkList(TickerPlant_Common.CTickerPlantPortFolioInfo f_objTickerPlantPortFolioInfo, ref TickerPlant_Common.CLINKLIST f_objLinkListNSECOMFAOScripMaster)
        {
            // Returns through the list every scrip the helper matches for the portfolio, under the
            // shared monitor. Failure returns -1 without logging.
            lock (m_objMRENSECOMFAOScrip)
            {
                if (-1 == m_objNSECOMScrip.GetNSECOMFAOAllInfoLinkList(f_objTickerPlantPortFolioInfo, ref f_objLinkListNSECOMFAOScripMaster))
                {
                    return -1;
                }
            }
            return 0;
        }


        //============================================================================
        //Function to to get Max Last Update time
        //============================================================================
        public int GetNSECOMFAOMaxLastUpdateTime()
        {
            // Starts at 0, and the value is always overwritten by the helper's result inside the
            // lock, so 0 is returned only if the helper returns it.
            int l_nLastUpdateTime = 0;
            // Reading under the monitor keeps this maximum from being taken in the middle of a
            // scrip-master initialisation.
            lock (m_objMRENSECOMFAOScrip)
            {
                l_nLastUpdateTime = m_objNSECOMScrip.GetNSECOMFAOMaxLastUpdateTime();
            }
            return l_nLastUpdateTime;
        }

        //============================================================================
        //Function to initialize nsecom fao scripmaster files
        //============================================================================
        public int InitialiseNSECOMFAOScripMasters()
        {
            // Loads the FAO scrip masters while holding the static monitor. Every lookup above
            // that takes the same monitor, through any instance, blocks until loading returns, so
            // none sees a partly loaded master.
            lock (m_objMRENSECOMFAOScrip)
            {
                // A -1 from initialisation is returned without logging, and lookups that follow
                // may then find nothing.
                if (-1 == m_objNSECOMScrip.InitializeNSECOMFAOScripMasterFileInfo())
                {
                    return -1;
                }
            }
            return 0;
        }


    }//class ends
}
