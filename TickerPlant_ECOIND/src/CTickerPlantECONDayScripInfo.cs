/*
 * Couples a common ticker-plant message header with an economic event detail record, and copies
 * one such pair into another. The constructor gives each instance its own header and detail, and
 * CopyFrom overwrites them from the source. It copies the header scalars and the 12-byte version
 * first, then the detail's integer fields, then each byte array at its full allocated length.
 * Because the lengths are hard-coded, both instances must hold arrays at least as large as the
 * constructor's sizes.
 */
using System;

namespace TickerPlant_ECOIND
{
   public class CTickerPlantECONDayScripInfo
   {
      public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
      public CTickerPlantECONDayScripDetail m_objTickerPlantECONDayScripDetail;
      /// <summary>
      /// Both parts are created here so that CopyFrom can write into them directly. The fields are
      /// public, so if a caller swaps in a shared detail object, copies are written into it.
      /// </summary>
      public CTickerPlantECONDayScripInfo()
      {
         m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
         m_objTickerPlantECONDayScripDetail = new CTickerPlantECONDayScripDetail();
      }
      /// <summary>
      /// A null argument throws NullReferenceException on the first line. An exception from any
      /// BlockCopy leaves the fields assigned before it already overwritten, so the target can end
      /// up partly copied.
      /// </summary>
      public void CopyFrom(CTickerPlantECONDayScripInfo f_objTickerPlantECONDayScripInfo)
      {
         m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
         m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
         m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
         m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
         m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
         m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
         // Both version arrays must hold at least 12 bytes or Buffer.BlockCopy throws
         // ArgumentException; only the first 12 bytes of the target change.
         Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
         // Twelve of the detail's integer fields are copied, in an order unrelated to their
         // declaration. m_nRecordNo is the one Int32 left out, so the target keeps its own value.
         m_objTickerPlantECONDayScripDetail.m_nFTCode = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nFTCode;
         m_objTickerPlantECONDayScripDetail.m_nCreationTime = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nCreationTime;
         m_objTickerPlantECONDayScripDetail.m_nEventFlag = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventFlag;
         m_objTickerPlantECONDayScripDetail.m_nEventHeaderId = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventHeaderId;
         m_objTickerPlantECONDayScripDetail.m_nEventHouseCode = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventHouseCode;
         m_objTickerPlantECONDayScripDetail.m_nEventNewsFlag = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventNewsFlag;
         m_objTickerPlantECONDayScripDetail.m_nEventRepeatFlag = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventRepeatFlag;
         m_objTickerPlantECONDayScripDetail.m_nEventReportFlag = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventReportFlag;
         m_objTickerPlantECONDayScripDetail.m_nEventSectorCode = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nEventSectorCode;
         m_objTickerPlantECONDayScripDetail.m_nLastUpdateTime = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nLastUpdateTime;
         m_objTickerPlantECONDayScripDetail.m_nSerialNo = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nSerialNo;
         m_objTickerPlantECONDayScripDetail.m_nUpdateFlag = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nUpdateFlag;
         // Each of the thirteen array copies moves the whole buffer, for example all 201 bytes of
         // m_btEventCategory. Bytes past the end of a shorter text therefore come from the source
         // too, rather than staying from the target.
         Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventCategory, 0, m_objTickerPlantECONDayScripDetail.m_btEventCategory, 0, 201);
         Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventCountryName, 0, m_objTickerPlantECONDayScripDetail.m_btEventCountryName, 0, 51);
         Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventCurrencySymbol, 0, m_objTickerPlantECONDayScripDetail.m_btEventCurrencySymbol, 0, 6);
         Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventDescription, 0, m_objTickerPlantECONDayScripDetail.m_btEventDescription, 0, 3001);
         Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventFrequencyName, 0, m_objTickerPlantECONDayScripDetail.m_btEventFrequencyName, 0, 51);
         Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventImportance, 0, m_objTickerPlantECONDayScripDetail.m_btEventImportance, 0, 21);
         Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventLocation, 0, m_objTickerPlantECONDayScripDetail.m_btEventLocation, 0, 26);
         Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventName, 0, m_objTickerPlantECONDayScripDetail.m_btEventName, 0, 101);
         Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventReportFSNNo, 0, m_objTickerPlantECONDayScripDetail.m_btEventReportFSNNo, 0, 21);
         Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventTypeIdList, 0, m_objTickerPlantECONDayScripDetail.m_btEventTypeIdList, 0, 21);
         Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btEventUnitName, 0, m_objTickerPlantECONDayScripDetail.m_btEventUnitName, 0, 51);
         Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btFootNotes, 0, m_objTickerPlantECONDayScripDetail.m_btFootNotes, 0, 201);
         // With this line every byte array the detail constructor allocates has been copied;
         // adding a byte field to the detail needs a matching copy here.
         Buffer.BlockCopy(f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_btUniqueSymbol, 0, m_objTickerPlantECONDayScripDetail.m_btUniqueSymbol, 0, 51);
      }
   }
}
