/*
 * A snapshot-or-update message for one economic event, which plugs into the common message
 * handling through CGeneralMessage overrides. It carries event dates, the actual, forecast,
 * previous and revised values, some text as fixed-length byte arrays, and a nested
 * CTickerPlantRestEconDayInfo for the remaining event details. The constructor allocates every
 * owned object and buffer, and CopyFrom fills them from another touchline. CopyFrom copies only
 * part of the state, so a target reused across events keeps whatever the copy skips.
 */
using System;

namespace TickerPlant_ECOIND  
{
   public class CTickerPlantECONDayTouchline : TickerPlant_Common.CGeneralMessage
   {    
      public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
      public Int32 m_nFTCode;
      public Int32 m_nEventHeaderId;   
      public byte[] m_btEventCountryName;
      public byte[] m_btEventFrequencyName;
      public Int32 m_nEventInsertDate;
      public Int32 m_nEventStartDate;
      public Int32 m_nEventEndDate;
      public byte[] m_btEventTimeZone;
      public Int32 m_nEventActual;
      /// <summary>
      /// Unlike the Int32 value fields around it, this is a double, and CopyFrom assigns it
      /// directly.
      /// </summary>
      public double m_nPriceMultiplier;
      public Int32 m_nEventForecast;
      public Int32 m_nEventPrevious;
      public Int32 m_nEventRevised;
      public byte[] m_btEventUnitName;
      public Int32 m_nLastUpdateTime;
      /// <summary>
      /// Holds the event details not flattened into this class; the constructor creates it, and
      /// CopyFrom writes into it rather than replacing it.
      /// </summary>
      public CTickerPlantRestEconDayInfo m_objTickerPlantRestEconDay;
      public byte[] m_btEventName;   
      /// <summary>
      /// Starts false in the constructor and is copied by CopyFrom as its final step.
      /// </summary>
      public Boolean m_bIsSnapShot; 
      public byte[] m_btUniqueSymbol; 
      /// <summary>
      /// Returns the constant 38 rather than the header's m_nSegmentId, so the segment reported
      /// never depends on what was copied into the header.
      /// </summary>
      public override Int32 GetSegmentId()
      {
          return 38;
      }
      /// <summary>
      /// Unlike the other two overrides, this reads the header, so its result follows whatever
      /// CopyFrom or the caller last stored there.
      /// </summary>
      public override Int32 GetInstrumentType()
      {
         return m_objTickerPlantMsgHeader.m_nInstrumentType;
      }
      /// <summary>
      /// Always 1, independent of the header's m_nMsgCode.
      /// </summary>
      public override Int32 GetMsgCode()
      {
         return 1;
      }
      public CTickerPlantECONDayTouchline()
      {
         m_bIsSnapShot = false;
         m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
         m_objTickerPlantRestEconDay = new CTickerPlantRestEconDayInfo();
         m_btEventName = new byte[101];
         m_btEventCountryName       = new byte[51];
         m_btEventFrequencyName     = new byte[51];
         m_btEventTimeZone          = new byte[6];
         m_btEventUnitName          = new byte[51];
         m_btUniqueSymbol           = new byte[51];
      }
      /// <summary>
      /// Copies the header scalars, the event's integer and double fields, m_nUpdateIndication,
      /// four of this class's arrays and all nine arrays of the nested object. The header's
      /// m_btMsgVersion, m_btEventName, m_btUniqueSymbol and the nested object's other integer
      /// fields are not assigned, so they keep the target's values. A null argument throws
      /// NullReferenceException on the first assignment.
      /// </summary>
      public void CopyFrom (CTickerPlantECONDayTouchline f_objTickerPlantECONDayTouchline)
      {

         m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantECONDayTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
         m_objTickerPlantMsgHeader.m_nMsgCategory    = f_objTickerPlantECONDayTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
         m_objTickerPlantMsgHeader.m_nMsgCode        = f_objTickerPlantECONDayTouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
         m_objTickerPlantMsgHeader.m_nMsgLength      = f_objTickerPlantECONDayTouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
         m_objTickerPlantMsgHeader.m_nMsgTimeStamp   = f_objTickerPlantECONDayTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
         m_objTickerPlantMsgHeader.m_nSegmentId      = f_objTickerPlantECONDayTouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
         m_nEventActual                              = f_objTickerPlantECONDayTouchline.m_nEventActual;
         m_nEventEndDate                             = f_objTickerPlantECONDayTouchline.m_nEventEndDate;
         m_nEventForecast                            = f_objTickerPlantECONDayTouchline.m_nEventForecast;
         m_nEventHeaderId                            = f_objTickerPlantECONDayTouchline.m_nEventHeaderId;
         m_nEventInsertDate                          = f_objTickerPlantECONDayTouchline.m_nEventInsertDate;
         m_nEventPrevious                            = f_objTickerPlantECONDayTouchline.m_nEventPrevious;
         m_nEventRevised                             = f_objTickerPlantECONDayTouchline.m_nEventRevised;
         m_nEventStartDate                           = f_objTickerPlantECONDayTouchline.m_nEventStartDate;
         m_nFTCode                                   = f_objTickerPlantECONDayTouchline.m_nFTCode;
         m_nLastUpdateTime                           = f_objTickerPlantECONDayTouchline.m_nLastUpdateTime;
         m_nPriceMultiplier                          = f_objTickerPlantECONDayTouchline.m_nPriceMultiplier;
         m_objTickerPlantRestEconDay.m_nUpdateIndication = f_objTickerPlantECONDayTouchline.m_objTickerPlantRestEconDay.m_nUpdateIndication;
         // These are full-length copies, for example 51 bytes for the country name. If either
         // array is shorter than the count, Buffer.BlockCopy throws ArgumentException after the
         // scalar fields above have already been overwritten.
         Buffer.BlockCopy(f_objTickerPlantECONDayTouchline.m_btEventCountryName      , 0, m_btEventCountryName      , 0, 51);
         Buffer.BlockCopy(f_objTickerPlantECONDayTouchline.m_btEventFrequencyName    , 0, m_btEventFrequencyName    , 0, 51);
         Buffer.BlockCopy(f_objTickerPlantECONDayTouchline.m_btEventTimeZone         , 0, m_btEventTimeZone         , 0, 6);
         Buffer.BlockCopy(f_objTickerPlantECONDayTouchline.m_btEventUnitName         , 0, m_btEventUnitName         , 0, 51);
         // These copy into the nested object's existing arrays at the sizes its constructor
         // allocates, from 201 bytes for m_btEventCategory down to 6 for the currency symbol.
         Buffer.BlockCopy(f_objTickerPlantECONDayTouchline.m_objTickerPlantRestEconDay.m_btEventCategory        , 0, m_objTickerPlantRestEconDay.m_btEventCategory       , 0, 201);
         Buffer.BlockCopy(f_objTickerPlantECONDayTouchline.m_objTickerPlantRestEconDay.m_btEventCurrencySymbol  , 0, m_objTickerPlantRestEconDay.m_btEventCurrencySymbol , 0, 6);
         Buffer.BlockCopy(f_objTickerPlantECONDayTouchline.m_objTickerPlantRestEconDay.m_btEventImportance      , 0, m_objTickerPlantRestEconDay.m_btEventImportance     , 0, 21);
         Buffer.BlockCopy(f_objTickerPlantECONDayTouchline.m_objTickerPlantRestEconDay.m_btEventLocation        , 0, m_objTickerPlantRestEconDay.m_btEventLocation       , 0, 26);
         Buffer.BlockCopy(f_objTickerPlantECONDayTouchline.m_objTickerPlantRestEconDay.m_btEventPeriodName      , 0, m_objTickerPlantRestEconDay.m_btEventPeriodName     , 0, 31);
         Buffer.BlockCopy(f_objTickerPlantECONDayTouchline.m_objTickerPlantRestEconDay.m_btEventReportFSNNo     , 0, m_objTickerPlantRestEconDay.m_btEventReportFSNNo    , 0, 21);
         Buffer.BlockCopy(f_objTickerPlantECONDayTouchline.m_objTickerPlantRestEconDay.m_btEventTypeIdList      , 0, m_objTickerPlantRestEconDay.m_btEventTypeIdList     , 0, 21);
         Buffer.BlockCopy(f_objTickerPlantECONDayTouchline.m_objTickerPlantRestEconDay.m_btFootNotes            , 0, m_objTickerPlantRestEconDay.m_btFootNotes           , 0, 201);
         Buffer.BlockCopy(f_objTickerPlantECONDayTouchline.m_objTickerPlantRestEconDay.m_btSource              , 0, m_objTickerPlantRestEconDay.m_btSource             , 0, 51 );
         m_bIsSnapShot =  f_objTickerPlantECONDayTouchline.m_bIsSnapShot;
      }
   }
}
