/*
 * Turns raw NSE feed structures into ticker-plant objects and forwards lookups, add-or-updates and
 * deletes to one store object per data kind: equity, F&O, F&O spread, open interest, indices,
 * market breadth, WDM and DEBT. For touchline structs the usual path is to look up the stored
 * additional detail for the same instrument key, then hand the struct and that detail together to
 * the matching touchline store to fill the caller's output object. Each public method returns 0 or
 * -1 from its store. Conversion and add-or-update wrappers log a failure before returning -1,
 * while most get, delete and additional-add wrappers return -1 silently. The static objects below
 * are shared by every instance of the class.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    public partial class CNSEDataInfo
    {
        private CNSEScrip m_objNSEScrip;

        private CNSEIndexMasterInfo m_objNSEIndexMasterInfo;

        /// <summary>
        /// Equity touchline store, keyed by FTCode, series and market type. It fills
        /// caller-supplied CTickerPlantNSEEQTouchline objects during conversion and serves the get,
        /// delete and add-or-update equity wrappers.
        /// </summary>
        private CNSEEQTouchlineInfo m_objNSEEQTouchlineInfo;
        private CNSEWDMTouchlineInfo m_objNSEWDMTouchlineInfo;
        private CNSECORPBONDTouchlineInfo m_objNSECORPBONDTouchlineInfo;
        /// <summary>
        /// Equity additional-detail store. Each equity touchline conversion first updates it from
        /// the incoming struct and then reads it back, so it stays in step with the touchline feed.
        /// </summary>
        private CNSEEQAdditionalInfo m_objNSEEQAdditionalInfo;
        private CNSEEQIndicesAdditionalInfo m_objNSEEQIndicesAdditionalInfo;

        /// <summary>
        /// F&amp;O touchline store, keyed by FTCode, instrument, expiry date, strike price and
        /// option type, the same five-part key the F&amp;O get and delete wrappers take.
        /// </summary>
        private CNSEFAOTouchlineInfo m_objNSEFAOTouchlineInfo;
        /// <summary>
        /// F&amp;O spread touchline store, keyed by two full five-part legs, as
        /// GetNSEFAOSpreadTouchlineRecord and DeleteNSEFAOSpreadTouchlineRecord show.
        /// </summary>
        private CNSEFAOSpreadTouchlineInfo m_objNSEFAOSpreadTouchlineInfo;
        /// <summary>
        /// F&amp;O additional-detail store. It is read during F&amp;O touchline conversion and by
        /// GetPreviousInterest, GetLast30MinInterest and GetLast1HrInterest.
        /// </summary>
        private CNSEFAOAdditionalInfo m_objNSEFAOAdditionalInfo;
        private CNSEFAOSpreadAdditionalInfo m_objNSEFAOSpreadAdditionalInfo;

        private CNSEEQIndexInfo m_objNSEEQIndexInfo;
        private CNSEEQIndicesInfo m_objNSEEQIndicesInfo;

        private CNSEEQMultipleIndicesBcast m_objTickerPlantNSEEQMultipleIndicesBcast;

        /// <summary>
        /// Open-interest store whose key adds a market-type byte to the five-part F&amp;O key.
        /// </summary>
        private CNSEFAOOpenInterestInfo m_objNSEFAOOpenInterestInfo;

        private CNSEIndexFTCodeMasterInfo m_objNSEIndexFTCodeMasterInfo;

        //Market Breadth
        private CNSEMarketBreadthMasterInfo m_objMarketBreadthMasterInfo;
        /// <summary>
        /// A second, separate instance of the same type as m_objMarketBreadthMasterInfo. Both are
        /// created in the constructor and are distinct objects.
        /// </summary>
        private CNSEMarketBreadthMasterInfo m_objTempMarketBreadthMasterInfo;

        //For WDM
        private CNSEWDMAdditionalInfo m_objNSEWDMAdditionalInfo;

        //For DEBT
        private CNSEDEBTTouchlineInfo m_objNSEDEBTTouchlineInfo;
        private CNSEDEBTAdditionalInfo m_objNSEDEBTAdditionalInfo;

        //This lock is very Important - This should alwsys remain static.
        public static object m_objMRENSEEQScrip = 1;
        /// <summary>
        /// Each initialiser boxes the integer 1 separately, so every one of these fields refers to
        /// its own object even though the values are equal. Because they are static, one set exists
        /// for the whole process and all CNSEDataInfo instances see the same references.
        /// </summary>
        public static object m_objMRENSEEQIndexMaster = 1;
        public static object m_objMRENSEFAOScrip = 1;
        public static object m_objMRENSEFAOSpreadScrip = 1;
        public static object m_objMRENSEOptionsScrip = 1;
        public static object m_objMRENSEEQIndexFTCodeLinkMaster = 1;
        public static object m_objMRENSEWDMScrip = 1;
        public static object m_objMRENSECORPBONDScrip = 1;
        public static object m_objMRENSEMB = 1;
        public static object m_objMRENSEDEBTScrip = 1;


        /// <summary>
        /// Creates every instance field up front, so no store reference is null once construction
        /// finishes and no method here needs a null check before delegating.
        /// </summary>
        public CNSEDataInfo()
        {
            m_objNSEScrip = new CNSEScrip();

            m_objNSEEQTouchlineInfo = new CNSEEQTouchlineInfo();
            m_objNSEWDMTouchlineInfo = new CNSEWDMTouchlineInfo();
            m_objNSECORPBONDTouchlineInfo = new CNSECORPBONDTouchlineInfo();
            m_objNSEEQAdditionalInfo = new CNSEEQAdditionalInfo();
            m_objNSEEQIndicesAdditionalInfo = new CNSEEQIndicesAdditionalInfo();

            m_objNSEFAOTouchlineInfo = new CNSEFAOTouchlineInfo();
            m_objNSEFAOSpreadTouchlineInfo = new CNSEFAOSpreadTouchlineInfo();
            m_objNSEFAOAdditionalInfo = new CNSEFAOAdditionalInfo();
            m_objNSEFAOSpreadAdditionalInfo = new CNSEFAOSpreadAdditionalInfo();

            m_objNSEIndexMasterInfo = new CNSEIndexMasterInfo();

            m_objNSEEQIndexInfo = new CNSEEQIndexInfo();
            m_objTickerPlantNSEEQMultipleIndicesBcast = new CNSEEQMultipleIndicesBcast();
            m_objNSEEQIndicesInfo = new CNSEEQIndicesInfo();
            m_objNSEFAOOpenInterestInfo = new CNSEFAOOpenInterestInfo();
            m_objNSEIndexFTCodeMasterInfo = new CNSEIndexFTCodeMasterInfo();

            m_objMarketBreadthMasterInfo = new CNSEMarketBreadthMasterInfo();
            m_objTempMarketBreadthMasterInfo = new CNSEMarketBreadthMasterInfo();

            m_objNSEWDMAdditionalInfo = new CNSEWDMAdditionalInfo();

            m_objNSEDEBTTouchlineInfo = new CNSEDEBTTouchlineInfo();
            m_objNSEDEBTAdditionalInfo = new CNSEDEBTAdditionalInfo();
        }

        #region NSE FAO Related Functions

        /// <summary>
        /// Passes the ref through to the F&amp;O additional store, so the caller's variable ends up
        /// with whatever object that store leaves in it. On failure the call is logged and -1 is
        /// returned.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNSEFAOIndicatorResponseMsg f_stInfoFeedNSEFAOIndicatorResponseMsg, ref CTickerPlantNSEFAOAdditional f_objTickerPlantNSEFAOAdditional)
        {
            //update Additional Details
            if (-1 == m_objNSEFAOAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedNSEFAOIndicatorResponseMsg, ref f_objTickerPlantNSEFAOAdditional))
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", "ConvertStructToClassInfo()", "ConvertStructToClassInfo() Failed.", 10);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Enriches a plain F&amp;O touchline struct: it fetches stored additional detail by the
        /// struct's five-part key into a new object, then lets the touchline store build
        /// f_objTickerPlantNSEFAOTouchline from both. The caller still has to call
        /// AddOrUpdateNSEFAOTouchlineInfo to keep the result.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNSEFAOTouchline f_stInfoFeedNSEFAOTouchline, CTickerPlantNSEFAOTouchline f_objTickerPlantNSEFAOTouchline)
        {
            // A fresh object is made on each call, so detail from an earlier conversion can never
            // leak into this one through a shared instance.
            CTickerPlantNSEFAOAdditional objNSEFAOAdditional = new CTickerPlantNSEFAOAdditional();

            // The return value of the lookup is not checked. The conversion below runs either way,
            // using whatever objNSEFAOAdditional holds after this call.
            m_objNSEFAOAdditionalInfo.GetNSEFAOAdditionalDetail(f_stInfoFeedNSEFAOTouchline.FTCode,
                                                                                        f_stInfoFeedNSEFAOTouchline.Instrument,
                                                                                        f_stInfoFeedNSEFAOTouchline.ExpiryDate,
                                                                                        f_stInfoFeedNSEFAOTouchline.StrikePrice,
                                                                                        f_stInfoFeedNSEFAOTouchline.OptionType,
                                                                                        ref objNSEFAOAdditional);

            // Only the touchline store's result decides the outcome: -1 is logged and returned,
            // and anything else is reported as 0.
            if (-1 == m_objNSEFAOTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedNSEFAOTouchline,
                                                                                                  objNSEFAOAdditional,
                                                                                                  f_objTickerPlantNSEFAOTouchline))
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", 10);

                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Same two-step flow as the plain F&amp;O touchline overload (detail lookup, then
        /// touchline conversion), applied to the MD5 touchline struct.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNSEFAOMD5Touchline f_stInfoFeedNSEFAOMD5Touchline, CTickerPlantNSEFAOTouchline f_objTickerPlantNSEFAOTouchline)
        {
            CTickerPlantNSEFAOAdditional objNSEFAOAdditional = new CTickerPlantNSEFAOAdditional();

            m_objNSEFAOAdditionalInfo.GetNSEFAOAdditionalDetail(f_stInfoFeedNSEFAOMD5Touchline.FTCode,
                                                                                        f_stInfoFeedNSEFAOMD5Touchline.Instrument,
                                                                                        f_stInfoFeedNSEFAOMD5Touchline.ExpiryDate,
                                                                                        f_stInfoFeedNSEFAOMD5Touchline.StrikePrice,
                                                                                        f_stInfoFeedNSEFAOMD5Touchline.OptionType,
                                                                                        ref objNSEFAOAdditional);

            if (-1 == m_objNSEFAOTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedNSEFAOMD5Touchline,
                                                                                                  objNSEFAOAdditional,
                                                                                                  f_objTickerPlantNSEFAOTouchline))
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", 10);

                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Same two-step flow as the plain F&amp;O touchline overload, applied to the MD20
        /// touchline struct.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNSEFAOMD20Touchline f_stInfoFeedNSEFAOMD20Touchline, CTickerPlantNSEFAOTouchline f_objTickerPlantNSEFAOTouchline)
        {
            CTickerPlantNSEFAOAdditional objNSEFAOAdditional = new CTickerPlantNSEFAOAdditional();

            m_objNSEFAOAdditionalInfo.GetNSEFAOAdditionalDetail(f_stInfoFeedNSEFAOMD20Touchline.FTCode,
                                                                                        f_stInfoFeedNSEFAOMD20Touchline.Instrument,
                                                                                        f_stInfoFeedNSEFAOMD20Touchline.ExpiryDate,
                                                                                        f_stInfoFeedNSEFAOMD20Touchline.StrikePrice,
                                                                                        f_stInfoFeedNSEFAOMD20Touchline.OptionType,
                                                                                        ref objNSEFAOAdditional);

            if (-1 == m_objNSEFAOTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedNSEFAOMD20Touchline,
                                                                                                  objNSEFAOAdditional,
                                                                                                  f_objTickerPlantNSEFAOTouchline))
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", 10);

                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Builds or updates a touchline from an additional-detail object that already exists, with
        /// no feed struct and no store lookup. Use it when only the additional values have changed.
        /// </summary>
        public short ConvertStructToClassInfo(CTickerPlantNSEFAOAdditional f_objNSEFAOAdditional, CTickerPlantNSEFAOTouchline f_objTickerPlantNSEFAOTouchline)
        {

            if (-1 == m_objNSEFAOTouchlineInfo.ConvertStructToClassInfo(f_objNSEFAOAdditional,
                                                                                                  f_objTickerPlantNSEFAOTouchline))
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", 10);

                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Spread counterpart of the overload above. It passes an existing spread additional object
        /// straight to the spread touchline store.
        /// </summary>
        public short ConvertStructToClassInfo(CTickerPlantNSEFAOSpreadAdditionalInfo f_objNSEFAOAdditional, CTickerPlantNSEFAOSpreadTouchline f_objTickerPlantNSEFAOTouchline)
        {

            if (-1 == m_objNSEFAOSpreadTouchlineInfo.ConvertStructToClassInfo(f_objNSEFAOAdditional,
                                                                                                  f_objTickerPlantNSEFAOTouchline))
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", 10);

                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Converts a spread touchline struct. The spread additional detail is looked up, then the
        /// spread touchline store receives the struct, that detail and the caller's output object.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNSEFAOSpreadTouchline f_stInfoFeedNSEFAOTouchline, CTickerPlantNSEFAOSpreadTouchline f_objTickerPlantNSEFAOTouchline)
        {
            CTickerPlantNSEFAOSpreadAdditionalInfo objNSEFAOAdditional1 = new CTickerPlantNSEFAOSpreadAdditionalInfo();

            // Only leg 1's key fields (FTCode1, Instrument1, ExpiryDate1, StrikePrice1,
            // OptionType1) are used for the lookup. Its return value is ignored, as in the
            // single-leg overloads.
            m_objNSEFAOSpreadAdditionalInfo.GetNSEFAOAdditionalDetail(f_stInfoFeedNSEFAOTouchline.FTCode1,
                                                                                        f_stInfoFeedNSEFAOTouchline.Instrument1,
                                                                                        f_stInfoFeedNSEFAOTouchline.ExpiryDate1,
                                                                                        f_stInfoFeedNSEFAOTouchline.StrikePrice1,
                                                                                        f_stInfoFeedNSEFAOTouchline.OptionType1,
                                                                                        ref objNSEFAOAdditional1);


            if (-1 == m_objNSEFAOSpreadTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedNSEFAOTouchline,
                                                                                                  objNSEFAOAdditional1,
                                                                                                  f_objTickerPlantNSEFAOTouchline))
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", 10);

                return -1;
            }

            return 0;
        }


        /// <summary>
        /// Returns the stored previous open interest for the five-part key. A failed lookup also
        /// returns 0, so callers cannot tell "no record" from a genuine previous interest of zero.
        /// </summary>
        public int GetPreviousInterest(int f_nFTCode,
                                                byte[] f_btInstrument,
                                                int f_nExpiryDate,
                                                int f_nStrikePrice,
                                                byte[] f_btoptionType)
        {

            CTickerPlantNSEFAOAdditional objNSEFAOAdditional = new CTickerPlantNSEFAOAdditional();

            // Only an explicit -1 from the lookup is treated as a miss. Any other result reads
            // m_nPrevOpenInterest from the filled object.
            if (m_objNSEFAOAdditionalInfo.GetNSEFAOAdditionalDetail(f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btoptionType, ref objNSEFAOAdditional) == -1)
            {
                return 0;
            }

            return objNSEFAOAdditional.m_nPrevOpenInterest;
        }


        /// <summary>
        /// Scans the stored indicator entries for the key and returns the value of the entry whose
        /// type is 3. It returns 0 when the lookup fails or no entry has that type.
        /// </summary>
        public double GetLast30MinInterest(int f_nFTCode,
                                                byte[] f_btInstrument,
                                                int f_nExpiryDate,
                                                int f_nStrikePrice,
                                                byte[] f_btoptionType)
        {

            CTickerPlantNSEFAOAdditional objNSEFAOAdditional = new CTickerPlantNSEFAOAdditional();

            double l_nLast30MinInterestValue = 0;

            if (m_objNSEFAOAdditionalInfo.GetNSEFAOAdditionalDetail(f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btoptionType, ref objNSEFAOAdditional) == -1)
            {
                return 0;
            }

            // Only the first m_nNoOfRecords entries are read, so m_objTickerPlantIndicatorValues
            // must hold at least that many. The loop does not stop at a match, so if several
            // entries share type 3 the last one wins. For example, types [3, 6, 3] with values
            // [10, 20, 30] return 30.
            for(int cnt = 0; cnt < objNSEFAOAdditional.m_nNoOfRecords; cnt++)
            {
                Int16 IndicatorType = objNSEFAOAdditional.m_objTickerPlantIndicatorValues[cnt].m_nIndicatorType;

                // Any other indicator type is skipped and leaves the running value unchanged.
                if (IndicatorType == 3)
                {
                    l_nLast30MinInterestValue = objNSEFAOAdditional.m_objTickerPlantIndicatorValues[cnt].m_nIndicatorValues;
                }


            }

            return l_nLast30MinInterestValue;
        }


        /// <summary>
        /// Same scan as GetLast30MinInterest, but it picks entries of type 6. It returns 0 on a
        /// lookup miss or when no entry matches, and the last matching entry wins.
        /// </summary>
        public double GetLast1HrInterest(int f_nFTCode,
                                                byte[] f_btInstrument,
                                                int f_nExpiryDate,
                                                int f_nStrikePrice,
                                                byte[] f_btoptionType)
        {

            CTickerPlantNSEFAOAdditional objNSEFAOAdditional = new CTickerPlantNSEFAOAdditional();

            double l_nLast1hrInterestValue = 0;

            if (m_objNSEFAOAdditionalInfo.GetNSEFAOAdditionalDetail(f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btoptionType, ref objNSEFAOAdditional) == -1)
            {
                return 0;
            }

            for (int cnt = 0; cnt < objNSEFAOAdditional.m_nNoOfRecords; cnt++)
            {
                Int16 IndicatorType = objNSEFAOAdditional.m_objTickerPlantIndicatorValues[cnt].m_nIndicatorType;

                // With types [3, 6] and values [5.5, 7.25], only index 1 matches, so 7.25 is
                // returned.
                if (IndicatorType == 6)
                {
                    l_nLast1hrInterestValue = objNSEFAOAdditional.m_objTickerPlantIndicatorValues[cnt].m_nIndicatorValues;
                }


            }

            return l_nLast1hrInterestValue;
        }




        /// <summary>
        /// Asks the F&amp;O touchline store to fill the caller's object for the five-part key. On
        /// -1 it returns -1 without logging, since a missing record can be an expected outcome here
        /// rather than an error.
        /// </summary>
        public short GetNSEFAOTouchlineRecord(int f_nFTCode,
                                                byte[] f_btInstrument,
                                                int f_nExpiryDate,
                                                int f_nStrikePrice,
                                                byte[] f_btoptionType,
                                                CTickerPlantNSEFAOTouchline f_objTickerPlantNSEFAOTouchline)
        {


            if (-1 == m_objNSEFAOTouchlineInfo.GetNSEFAOTouchlineInfo(f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btoptionType, f_objTickerPlantNSEFAOTouchline))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Spread lookup that needs both legs' full keys. Any -1 from the store is returned
        /// unlogged.
        /// </summary>
        public short GetNSEFAOSpreadTouchlineRecord(int f_nFTCode1,
                                                byte[] f_btInstrument1,
                                                int f_nExpiryDate1,
                                                int f_nStrikePrice1,
                                                byte[] f_btoptionType1,
                                                int f_nFTCode2,
                                                byte[] f_btInstrument2,
                                                int f_nExpiryDate2,
                                                int f_nStrikePrice2,
                                                byte[] f_btoptionType2,
                                                CTickerPlantNSEFAOSpreadTouchline f_objTickerPlantNSEFAOTouchline)
        {


            if (-1 == m_objNSEFAOSpreadTouchlineInfo.GetNSEFAOSpreadTouchlineInfo(f_nFTCode1, f_btInstrument1, f_nExpiryDate1, f_nStrikePrice1, f_btoptionType1, f_nFTCode2, f_btInstrument2, f_nExpiryDate2, f_nStrikePrice2, f_btoptionType2, f_objTickerPlantNSEFAOTouchline))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Removes the F&amp;O touchline for the five-part key. A -1 from the store is returned as
        /// is, with nothing logged.
        /// </summary>
        public short DeleteNSEFAOTouchlineRecord(int f_nFTCode,
                                                byte[] f_btInstrument,
                                                int f_nExpiryDate,
                                                int f_nStrikePrice,
                                                byte[] f_btoptionType)
        {

            if (-1 == m_objNSEFAOTouchlineInfo.DeleteNSEFAOTouchlineInfo(f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btoptionType))
            {
                return -1;
            }

            return 0;
        }

        public short DeleteNSEFAOSpreadTouchlineRecord(int f_nFTCode1,
                                                byte[] f_btInstrument1,
                                                int f_nExpiryDate1,
                                                int f_nStrikePrice1,
                                                byte[] f_btoptionType1,
                                                int f_nFTCode2,
                                                byte[] f_btInstrument2,
                                                int f_nExpiryDate2,
                                                int f_nStrikePrice2,
                                                byte[] f_btoptionType2)
        {

            if (-1 == m_objNSEFAOSpreadTouchlineInfo.DeleteNSEFAOSpreadTouchlineInfo(f_nFTCode1, f_btInstrument1, f_nExpiryDate1, f_nStrikePrice1, f_btoptionType1, f_nFTCode2, f_btInstrument2, f_nExpiryDate2, f_nStrikePrice2, f_btoptionType2))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// The open-interest key includes f_btMarketType, so the same contract under a different
        /// market type is a separate record and is not deleted.
        /// </summary>
        public short DeleteNSEFAOOpenInterestRecord(int f_nFTCode,
                                                byte[] f_btInstrument,
                                                int f_nExpiryDate,
                                                int f_nStrikePrice,
                                                byte[] f_btoptionType,
                                                byte   f_btMarketType)
        {

            if (-1 == m_objNSEFAOOpenInterestInfo.DeleteNSEFAOOpenInterestInfo(f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btoptionType, f_btMarketType))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Stores a touchline built by one of the ConvertStructToClassInfo overloads. A store
        /// failure is logged and turned into -1.
        /// </summary>
        public short AddOrUpdateNSEFAOTouchlineInfo(CTickerPlantNSEFAOTouchline f_objTickerPlantNSEFAOTouchline)
        {
            if (-1 == m_objNSEFAOTouchlineInfo.AddOrUpdateNSEFAOTouchlineInfo(f_objTickerPlantNSEFAOTouchline))
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", " AddOrUpdateNSEFAOTouchlineInfo()", " AddOrUpdateNSEFAOTouchlineInfo() Failed.", 10);

                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Spread counterpart of AddOrUpdateNSEFAOTouchlineInfo. It writes into the spread store
        /// and logs on failure.
        /// </summary>
        public short AddOrUpdateNSEFAOSpreadTouchlineInfo(CTickerPlantNSEFAOSpreadTouchline f_objTickerPlantNSEFAOTouchline)
        {
            if (-1 == m_objNSEFAOSpreadTouchlineInfo.AddOrUpdateNSEFAOSpreadTouchlineInfo(f_objTickerPlantNSEFAOTouchline))
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", " AddOrUpdateNSEFAOTouchlineInfo()", " AddOrUpdateNSEFAOTouchlineInfo() Failed.", 10);

                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Saves an open-interest object, normally one filled by ConvertStructToClass. A failure is
        /// logged.
        /// </summary>
        public short AddOrUpdateNSEFAOOpenInterestInfo(CTickerPlantNSEFAOOpenInterestInfo f_objTickerPlantNSEFAOOpenInterestInfo)
        {
            if (-1 == m_objNSEFAOOpenInterestInfo.AddOrUpdateNSEFAOOpenInterestInfo(f_objTickerPlantNSEFAOOpenInterestInfo))
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", "AddOrUpdateNSEFAOOpenInterestInfo()", "AddOrUpdateNSEFAOOpenInterestInfo() Failed.", 10);

                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Fills f_objTickerPlantNSEFAOOpenInterestInfo from the raw open-interest struct and does
        /// not store it. AddOrUpdateNSEFAOOpenInterestInfo must follow for the data to be kept.
        /// </summary>
        public short ConvertStructToClass(tagInfoFeedNSEFAOOpenInterestInfo f_stTickerPlantNSEFAOOpenInterestInfo, CTickerPlantNSEFAOOpenInterestInfo f_objTickerPlantNSEFAOOpenInterestInfo)
        {

            if (-1 == m_objNSEFAOOpenInterestInfo.ConvertStructToClass(f_stTickerPlantNSEFAOOpenInterestInfo, f_objTickerPlantNSEFAOOpenInterestInfo))
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", "ConvertStructToClass()", "ConvertStructToClass() For NSE OpenInterest failed.", 10);

                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Reads an open-interest record by the five-part key plus market type into the caller's
        /// object. A miss returns -1 without logging.
        /// </summary>
        public short GetNSEFAOOpenInterestInfo(int f_nFTCode, byte[] f_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptiontype, byte f_btMarketType, CTickerPlantNSEFAOOpenInterestInfo f_objTickerPlantNSEFAOOpenInterestInfo)
        {
            if (-1 == m_objNSEFAOOpenInterestInfo.GetNSEFAOOpenInterestInfo(f_nFTCode, f_btInstrument, f_nExpiryDate, f_nStrikePrice, f_btOptiontype, f_btMarketType, f_objTickerPlantNSEFAOOpenInterestInfo))
            {
                return -1;
            }

            return 0;
        }
        #endregion


        #region NSE EQ Related Functions

        /// <summary>
        /// Converts an equity touchline struct in three steps. The additional-detail store is
        /// updated from the struct, the updated detail is read back by FTCode, series and market
        /// type, and the touchline store then fills the caller's object from the struct and that
        /// detail.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNSEEQTouchline f_stInfoFeedNSEEQTouchline, CTickerPlantNSEEQTouchline f_objTickerPlantNSEEQTouchline)
        {
            CTickerPlantNSEEQAdditional objNSEEQAdditional = new CTickerPlantNSEEQAdditional();

            int Local_nRetVal = -1;

            // The update has to run before the lookup below; otherwise the lookup would return the
            // detail as it stood before this touchline arrived.
            Local_nRetVal = m_objNSEEQAdditionalInfo.AddOrUpdateNSEEQAdditionalDetail(f_stInfoFeedNSEEQTouchline);

            // The lookup's return value is not checked, so the conversion proceeds with whatever
            // objNSEEQAdditional holds after the call.
            m_objNSEEQAdditionalInfo.GetNSEEQAdditionalDetail(f_stInfoFeedNSEEQTouchline.FTCode,
                                                                                        f_stInfoFeedNSEEQTouchline.Series,
                                                                                        f_stInfoFeedNSEEQTouchline.MarketType,
                                                                                        ref objNSEEQAdditional);

            if (-1 == m_objNSEEQTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedNSEEQTouchline,
                                                                                                  objNSEEQAdditional,
                                                                                                  f_objTickerPlantNSEEQTouchline))
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", 10);

                return -1;
            }

            return 0;
        }

        /// <summary>
        /// MD5 equity touchline variant of the same update, read-back and convert sequence.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNSEEQMD5Touchline f_stInfoFeedNSEEQMD5Touchline, CTickerPlantNSEEQTouchline f_objTickerPlantNSEEQTouchline)
        {
            CTickerPlantNSEEQAdditional objNSEEQAdditional = new CTickerPlantNSEEQAdditional();

            int Local_nRetVal = -1;

            Local_nRetVal = m_objNSEEQAdditionalInfo.AddOrUpdateNSEEQAdditionalDetail(f_stInfoFeedNSEEQMD5Touchline);

            m_objNSEEQAdditionalInfo.GetNSEEQAdditionalDetail(f_stInfoFeedNSEEQMD5Touchline.FTCode,
                                                                                        f_stInfoFeedNSEEQMD5Touchline.Series,
                                                                                        f_stInfoFeedNSEEQMD5Touchline.MarketType,
                                                                                        ref objNSEEQAdditional);

            if (-1 == m_objNSEEQTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedNSEEQMD5Touchline,
                                                                                                  objNSEEQAdditional,
                                                                                                  f_objTickerPlantNSEEQTouchline))
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", 10);

                return -1;
            }

            return 0;
        }

        /// <summary>
        /// MD20 equity touchline variant of the same update, read-back and convert sequence.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNSEEQMD20Touchline f_stInfoFeedNSEEQMD20Touchline, CTickerPlantNSEEQTouchline f_objTickerPlantNSEEQTouchline)
        {
            CTickerPlantNSEEQAdditional objNSEEQAdditional = new CTickerPlantNSEEQAdditional();

            int Local_nRetVal = -1;

            Local_nRetVal = m_objNSEEQAdditionalInfo.AddOrUpdateNSEEQAdditionalDetail(f_stInfoFeedNSEEQMD20Touchline);

            m_objNSEEQAdditionalInfo.GetNSEEQAdditionalDetail(f_stInfoFeedNSEEQMD20Touchline.FTCode,
                                                                                        f_stInfoFeedNSEEQMD20Touchline.Series,
                                                                                        f_stInfoFeedNSEEQMD20Touchline.MarketType,
                                                                                        ref objNSEEQAdditional);

            if (-1 == m_objNSEEQTouchlineInfo.ConvertStructToClassInfo(f_stInfoFeedNSEEQMD20Touchline,
                                                                                                  objNSEEQAdditional,
                                                                                                  f_objTickerPlantNSEEQTouchline))
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", 10);

                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Rebuilds an equity touchline from an existing additional-detail object alone, with no
        /// feed struct, store update or lookup involved.
        /// </summary>
        public short ConvertStructToClassInfo(CTickerPlantNSEEQAdditional f_objNSEEQAdditional, CTickerPlantNSEEQTouchline f_objTickerPlantNSEEQTouchline)
        {

            if (-1 == m_objNSEEQTouchlineInfo.ConvertStructToClassInfo(f_objNSEEQAdditional,
                                                                                                  f_objTickerPlantNSEEQTouchline))
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", 10);

                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Converts a raw equity additional-info struct into the caller's object. It does not store
        /// the result; AddNSEEQAdditionalInfo does that.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNSEEQAdditionalInfo f_stInfoFeedNSEEQAdditionalInfo, CTickerPlantNSEEQAdditional f_objTickerPlantNSEEQAdditional)
        {
            //update Additional Details
            if (-1 == m_objNSEEQAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedNSEEQAdditionalInfo, f_objTickerPlantNSEEQAdditional))
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", 10);

                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Converts a raw F&amp;O additional-info struct into the caller's object without storing
        /// it. AddNSEFAOAdditionalInfo stores it.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNSEFAOAdditionalInfo f_stInfoFeedNSEFAOAdditionalInfo, CTickerPlantNSEFAOAdditional f_objTickerPlantNSEFAOAdditional)
        {

            if (-1 == m_objNSEFAOAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedNSEFAOAdditionalInfo, f_objTickerPlantNSEFAOAdditional))
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", 10);

                return -1;
            }

            return 0;
        }



        /// <summary>
        /// Spread version of the additional-info conversion. AddNSEFAOSpreadAdditionalInfo stores
        /// the result.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNSEFAOSpreadAdditionalInfo f_stInfoFeedNSEFAOAdditionalInfo, CTickerPlantNSEFAOSpreadAdditionalInfo f_objTickerPlantNSEFAOAdditional)
        {

            if (-1 == m_objNSEFAOSpreadAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedNSEFAOAdditionalInfo, f_objTickerPlantNSEFAOAdditional))
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", 10);

                return -1;
            }

            return 0;
        }




        /// <summary>
        /// Converts raw index additional-info into the caller's object through the
        /// indices-additional store. AddNSEEQIndicesAdditionalInfo stores the result.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNSEEQIndexAdditionalInfo f_stInfoFeedNSEEQIndexAdditionalInfo, CTickerPlantNSEEQIndexAdditional f_objTickerPlantNSEEQIndexAdditional)
        {

            if (-1 == m_objNSEEQIndicesAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedNSEEQIndexAdditionalInfo, f_objTickerPlantNSEEQIndexAdditional))
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", " ConvertStructToClassInfo()", " ConvertStructToClassInfo() Failed.", 10);

                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Equity touchline lookup by FTCode, series and market type into the caller's object. A
        /// miss returns -1 unlogged.
        /// </summary>
        public short GetNSEEQTouchlineRecord(int f_nFTCode, byte[] f_btSeries, byte f_btMarketType, CTickerPlantNSEEQTouchline f_objTickerPlantNSEEQTouchline)
        {

            if (-1 == m_objNSEEQTouchlineInfo.GetNSEEQTouchlineInfo(f_nFTCode, f_btSeries, f_btMarketType, f_objTickerPlantNSEEQTouchline))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Deletes one equity touchline. Series and market type are part of the key, so other
        /// series of the same FTCode are kept.
        /// </summary>
        public short DeleteNSEEQTouchlineInfo(int f_nFTCode, byte[] f_btSeries, byte f_btMarketType)
        {

            if (-1 == m_objNSEEQTouchlineInfo.DeleteNSEEQTouchlineInfo(f_nFTCode, f_btSeries, f_btMarketType))
            {
                return -1;
            }

            return 0;
        }



        /// <summary>
        /// Stores a converted equity touchline, logging when the store reports -1.
        /// </summary>
        public short AddOrUpdateNSEEQTouchlineInfo(CTickerPlantNSEEQTouchline f_objTickerPlantNSEEQTouchline)
        {
            if (-1 == m_objNSEEQTouchlineInfo.AddOrUpdateNSEEQTouchlineInfo(f_objTickerPlantNSEEQTouchline))
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", " AddOrUpdateNSEEQTouchlineInfo()", " AddOrUpdateNSEEQTouchlineInfo() Failed.", 10);

                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Adds or updates an index additional record. A failure returns -1 without a log entry,
        /// unlike AddNSEEQAdditionalInfo.
        /// </summary>
        public short AddNSEEQIndicesAdditionalInfo(CTickerPlantNSEEQIndexAdditional f_objTickerPlantNSEEQIndexAdditional)
        {
            if (-1 == m_objNSEEQIndicesAdditionalInfo.AddOrUpdateNSEEQIndexAdditionalDetail(f_objTickerPlantNSEEQIndexAdditional))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Stores equity additional detail. Later equity touchline conversions read this detail
        /// back through the lookup in the struct overloads.
        /// </summary>
        public short AddNSEEQAdditionalInfo(CTickerPlantNSEEQAdditional f_objTickerPlantNSEEQAdditional)
        {
            if (-1 == m_objNSEEQAdditionalInfo.AddOrUpdateNSEEQAdditionalDetail(f_objTickerPlantNSEEQAdditional))
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", " AddOrUpdateNSEEQAdditionalDetail()", " AddOrUpdateNSEEQAdditionalDetail() Failed.", 10);

                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Stores F&amp;O additional detail, which the F&amp;O touchline conversions and the
        /// open-interest getters read. A failure is not logged.
        /// </summary>
        public short AddNSEFAOAdditionalInfo(CTickerPlantNSEFAOAdditional f_objTickerPlantNSEFAOAdditional)
        {
            if (-1 == m_objNSEFAOAdditionalInfo.AddOrUpdateNSEFAOAdditionalDetail(f_objTickerPlantNSEFAOAdditional))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Stores spread additional detail for later spread touchline conversions. A failure is not
        /// logged.
        /// </summary>
        public short AddNSEFAOSpreadAdditionalInfo(CTickerPlantNSEFAOSpreadAdditionalInfo f_objTickerPlantNSEFAOAdditional)
        {
            if (-1 == m_objNSEFAOSpreadAdditionalInfo.AddOrUpdateNSEFAOSpreadAdditionalDetail(f_objTickerPlantNSEFAOAdditional))
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Equity counterpart of the F&amp;O indicator-response overload. The ref is passed
        /// through, so the caller's variable holds whatever the additional store leaves in it.
        /// </summary>
        public short ConvertStructToClassInfo(tagInfoFeedNSEEQIndicatorResponseMsg f_stInfoFeedNSEEQIndicatorResponseMsg, ref CTickerPlantNSEEQAdditional f_objTickerPlantNSEEQAdditional)
        {
            //update Additional Details
            if (-1 == m_objNSEEQAdditionalInfo.ConvertStructToClassInfo(f_stInfoFeedNSEEQIndicatorResponseMsg, ref f_objTickerPlantNSEEQAdditional))
            {
                CErrorLog.WriteLog("NSEDataInfo.cs", "ConvertStructToClassInfo()", "ConvertStructToClassInfo() Failed.", 10);

                return -1;
            }

            return 0;
        }


        #endregion

        #region NSE WDM Related Functions
        /// <summary>
        /// Adds or updates WDM additional detail. A -1 from the store is passed back without
        /// logging.
        /// </summary>
        public short AddNSEWDMAdditionalInfo(CTickerPlantNSEWDMAdditionalInfo f_objTickerPlantNSEWDMAdditional)
        {
            if (-1 == m_objNSEWDMAdditionalInfo.AddOrUpdateNSEWDMAdditionalDetail(f_objTickerPlantNSEWDMAdditional))
            {
                return -1;
            }

            return 0;
        }
        #endregion

    }
}//End of namespace
