/*
 * Wraps a CECOINDWorldTouchlineInfo store and offers add/update, get, delete and clean-up calls
 * that forward to it. Get and delete return -1 when the store returns -1, and 0 otherwise.
 * AddOrUpdateECONDayTouchlineInfo accepts only messages whose header instrument type is 2, and it
 * logs an error when the store's update fails. ConvertStructToClassInfo copies a raw
 * tagInfoFeedECONDayTouchline feed struct, including its nested rest-of-event block, into the
 * CTickerPlantECONDayTouchline class that the add and get methods use. The constructor creates the
 * store, so an instance is ready as soon as it is built.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_ECOIND
{
    public class CECOINDTouchlineInfo
    {
        /// <summary>
        /// Holds the world touchline data and is assigned only in the constructor. Every public
        /// method except ConvertStructToClassInfo goes through it.
        /// </summary>
        private CECOINDWorldTouchlineInfo m_objECOINDWorldTouchlineInfo;

        #region Constructor

        public CECOINDTouchlineInfo()
        {
            m_objECOINDWorldTouchlineInfo = new CECOINDWorldTouchlineInfo();
        }

        #endregion


        #region Convert Struct to Ticker Plant Class

        /// <summary>
        /// Copies the header, the event fields and the nested InfoFeedRestEconDay block into the
        /// class, and sets the header message code to 1. Text fields use fixed byte counts: 12 for
        /// the version; 51 for country, frequency, unit and source; 6 for time zone and currency
        /// symbol; 201 for category and footnotes; 21 for importance, report FSN number and type id
        /// list; 26 for location; 31 for period name. Each source and destination array must exist
        /// and be at least that long, or Buffer.BlockCopy throws. The one exception is the version,
        /// whose copy is skipped when its source is null. Returns 0.
        /// </summary>
        public Int16 ConvertStructToClassInfo(tagInfoFeedECONDayTouchline f_stInfoFeedECONDayTouchline, CTickerPlantECONDayTouchline f_objTickerPlantECONDayTouchline)
        {
            /*--------------------------------------------Copy Structure to Class---------------------------------------------------*/

            f_objTickerPlantECONDayTouchline.m_objTickerPlantMsgHeader.m_nSegmentId = f_stInfoFeedECONDayTouchline.InfoFeedMsgHeader.SegmentId;
            f_objTickerPlantECONDayTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType = f_stInfoFeedECONDayTouchline.InfoFeedMsgHeader.InstrumentType;
            f_objTickerPlantECONDayTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory = f_stInfoFeedECONDayTouchline.InfoFeedMsgHeader.MsgCategory;
            f_objTickerPlantECONDayTouchline.m_objTickerPlantMsgHeader.m_nMsgCode = 1;
            f_objTickerPlantECONDayTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_stInfoFeedECONDayTouchline.InfoFeedMsgHeader.MsgTimeStamp;
            if (null != f_stInfoFeedECONDayTouchline.InfoFeedMsgHeader.MsgVersion)
                Buffer.BlockCopy(f_stInfoFeedECONDayTouchline.InfoFeedMsgHeader.MsgVersion, 0, f_objTickerPlantECONDayTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            f_objTickerPlantECONDayTouchline.m_objTickerPlantMsgHeader.m_nMsgLength = f_stInfoFeedECONDayTouchline.InfoFeedMsgHeader.MsgLength;
            f_objTickerPlantECONDayTouchline.m_nFTCode = f_stInfoFeedECONDayTouchline.FTCode;
            f_objTickerPlantECONDayTouchline.m_nEventActual = f_stInfoFeedECONDayTouchline.EventActual;
            f_objTickerPlantECONDayTouchline.m_nEventEndDate = f_stInfoFeedECONDayTouchline.EventEndDate;
            f_objTickerPlantECONDayTouchline.m_nEventForecast = f_stInfoFeedECONDayTouchline.EventForecast;
            f_objTickerPlantECONDayTouchline.m_nEventHeaderId = f_stInfoFeedECONDayTouchline.EventHeaderId;
            f_objTickerPlantECONDayTouchline.m_nEventInsertDate = f_stInfoFeedECONDayTouchline.EventInsertDate;
            f_objTickerPlantECONDayTouchline.m_nEventPrevious = f_stInfoFeedECONDayTouchline.EventPrevious;
            f_objTickerPlantECONDayTouchline.m_nEventRevised = f_stInfoFeedECONDayTouchline.EventRevised;
            f_objTickerPlantECONDayTouchline.m_nEventStartDate = f_stInfoFeedECONDayTouchline.EventStartDate;
            f_objTickerPlantECONDayTouchline.m_nLastUpdateTime = f_stInfoFeedECONDayTouchline.LastUpdateTime;
            f_objTickerPlantECONDayTouchline.m_nPriceMultiplier = f_stInfoFeedECONDayTouchline.PriceMultiplier;
            f_objTickerPlantECONDayTouchline.m_objTickerPlantRestEconDay.m_nCreationTime = f_stInfoFeedECONDayTouchline.InfoFeedRestEconDay.CreationTime;
            f_objTickerPlantECONDayTouchline.m_objTickerPlantRestEconDay.m_nEventFlag = f_stInfoFeedECONDayTouchline.InfoFeedRestEconDay.EventFlag;
            f_objTickerPlantECONDayTouchline.m_objTickerPlantRestEconDay.m_nEventHouseCode = f_stInfoFeedECONDayTouchline.InfoFeedRestEconDay.EventHouseCode;
            f_objTickerPlantECONDayTouchline.m_objTickerPlantRestEconDay.m_nEventNewsFlag = f_stInfoFeedECONDayTouchline.InfoFeedRestEconDay.EventNewsFlag;
            f_objTickerPlantECONDayTouchline.m_objTickerPlantRestEconDay.m_nEventRepeatFlag = f_stInfoFeedECONDayTouchline.InfoFeedRestEconDay.EventRepeatFlag;
            f_objTickerPlantECONDayTouchline.m_objTickerPlantRestEconDay.m_nEventReportFlag = f_stInfoFeedECONDayTouchline.InfoFeedRestEconDay.EventReportFlag;
            f_objTickerPlantECONDayTouchline.m_objTickerPlantRestEconDay.m_nEventSectorCode = f_stInfoFeedECONDayTouchline.InfoFeedRestEconDay.EventSectorCode;
            f_objTickerPlantECONDayTouchline.m_objTickerPlantRestEconDay.m_nSerialNo = f_stInfoFeedECONDayTouchline.InfoFeedRestEconDay.SerialNo;
            f_objTickerPlantECONDayTouchline.m_objTickerPlantRestEconDay.m_nUpdateFlag = f_stInfoFeedECONDayTouchline.InfoFeedRestEconDay.UpdateFlag;
            Buffer.BlockCopy(f_stInfoFeedECONDayTouchline.EventCountryName, 0, f_objTickerPlantECONDayTouchline.m_btEventCountryName, 0, 51);
            Buffer.BlockCopy(f_stInfoFeedECONDayTouchline.EventFrequencyName, 0, f_objTickerPlantECONDayTouchline.m_btEventFrequencyName, 0, 51);
            Buffer.BlockCopy(f_stInfoFeedECONDayTouchline.EventTimeZone, 0, f_objTickerPlantECONDayTouchline.m_btEventTimeZone, 0, 6);
            Buffer.BlockCopy(f_stInfoFeedECONDayTouchline.EventUnitName, 0, f_objTickerPlantECONDayTouchline.m_btEventUnitName, 0, 51);
            Buffer.BlockCopy(f_stInfoFeedECONDayTouchline.InfoFeedRestEconDay.EventCategory, 0, f_objTickerPlantECONDayTouchline.m_objTickerPlantRestEconDay.m_btEventCategory, 0, 201);
            Buffer.BlockCopy(f_stInfoFeedECONDayTouchline.InfoFeedRestEconDay.EventCurrencySymbol, 0, f_objTickerPlantECONDayTouchline.m_objTickerPlantRestEconDay.m_btEventCurrencySymbol, 0, 6);
            Buffer.BlockCopy(f_stInfoFeedECONDayTouchline.InfoFeedRestEconDay.EventImportance, 0, f_objTickerPlantECONDayTouchline.m_objTickerPlantRestEconDay.m_btEventImportance, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedECONDayTouchline.InfoFeedRestEconDay.EventLocation, 0, f_objTickerPlantECONDayTouchline.m_objTickerPlantRestEconDay.m_btEventLocation, 0, 26);
            Buffer.BlockCopy(f_stInfoFeedECONDayTouchline.InfoFeedRestEconDay.EventPeriodName, 0, f_objTickerPlantECONDayTouchline.m_objTickerPlantRestEconDay.m_btEventPeriodName, 0, 31);
            Buffer.BlockCopy(f_stInfoFeedECONDayTouchline.InfoFeedRestEconDay.EventReportFSNNo, 0, f_objTickerPlantECONDayTouchline.m_objTickerPlantRestEconDay.m_btEventReportFSNNo, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedECONDayTouchline.InfoFeedRestEconDay.EventTypeIdList, 0, f_objTickerPlantECONDayTouchline.m_objTickerPlantRestEconDay.m_btEventTypeIdList, 0, 21);
            Buffer.BlockCopy(f_stInfoFeedECONDayTouchline.InfoFeedRestEconDay.FootNotes, 0, f_objTickerPlantECONDayTouchline.m_objTickerPlantRestEconDay.m_btFootNotes, 0, 201);
            Buffer.BlockCopy(f_stInfoFeedECONDayTouchline.InfoFeedRestEconDay.Source, 0, f_objTickerPlantECONDayTouchline.m_objTickerPlantRestEconDay.m_btSource, 0, 51);
            f_objTickerPlantECONDayTouchline.m_objTickerPlantRestEconDay.m_nUpdateIndication = f_stInfoFeedECONDayTouchline.InfoFeedRestEconDay.UpdateIndication;

            return 0;
        }
        #endregion


        #region Related to ECON World


        #region Get ECON World Touchline Record

        /// <summary>
        /// Fills f_objTickerPlantECONDayTouchline from the world store, using the FT code, event
        /// header id, country name and frequency name for the lookup. Returns -1 only when the
        /// store returns -1; any other status from the store is reported as 0.
        /// </summary>
        public Int16 GetECOINDWorldTouchlineRecord(Int32 f_nFTCode, Int32 f_nEventHeaderId,
                                                   byte[] f_btEventCountryName, byte[] f_btEventFrequencyName,
                                                   CTickerPlantECONDayTouchline f_objTickerPlantECONDayTouchline)
        {
            if (-1 == m_objECOINDWorldTouchlineInfo.GetECOINDWorldTouchlineInfo(f_nFTCode, f_nEventHeaderId,
                                                                               f_btEventCountryName, f_btEventFrequencyName, 
                                                                               f_objTickerPlantECONDayTouchline))
            {
                return -1;
            }
            return 0;
        }

        #endregion


        #region Delete ECON World Touchline Record

        /// <summary>
        /// Removes the world record identified by the FT code, event header id, country name and
        /// frequency name. The store's -1 is passed through, and every other status becomes 0.
        /// </summary>
        public Int16 DeleteECOINDWorldTouchlineRecord(Int32 f_nFTCode, Int32 f_nEventHeaderId,
                                                      byte[] f_btEventCountryName, byte[] f_btEventFrequencyName)
        {
            if (-1 == m_objECOINDWorldTouchlineInfo.DeleteECOINDWorldTouchlineInfo(f_nFTCode, f_nEventHeaderId,
                                                                                   f_btEventCountryName, f_btEventFrequencyName))
            {
                return -1;
            }

            return 0;
        }
        #endregion

        #endregion


        #region Add/Update ECON Day Touchline information

        /// <summary>
        /// Routes only instrument type 2 to the world store. Any other type returns -1 without a
        /// log entry, so the return value alone cannot tell an unsupported type from a failed
        /// update; only the failed update is logged.
        /// </summary>
        public Int16 AddOrUpdateECONDayTouchlineInfo(CTickerPlantECONDayTouchline f_objTickerPlantECONDayTouchline)
        {
            if (2 == f_objTickerPlantECONDayTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType)
            {
                if (-1 == m_objECOINDWorldTouchlineInfo.UpdateECOINDWorldTouchlineInfo(f_objTickerPlantECONDayTouchline))
                {
                    CErrorLog.WriteLog("ECOINDTouchlineInfo.cs", "AddOrUpdateECONDayTouchlineInfo()", "UpdateECOINDWorldTouchlineInfo() Failed.",
                                        (short)43);
                    return -1;
                }
                return 0;
            }
            return -1;
        }
        #endregion

        /// <summary>
        /// Passes clean-up to the world store. The field itself is not cleared, so later calls
        /// still reach the same store object.
        /// </summary>
        public void CleanUp()
        {
            if (null != m_objECOINDWorldTouchlineInfo)
            {
                m_objECOINDWorldTouchlineInfo.CleanUp();
            }
        }
    }
}
