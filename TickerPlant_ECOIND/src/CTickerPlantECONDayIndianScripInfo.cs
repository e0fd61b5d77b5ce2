/*
 * Couples a common ticker-plant message header with an Indian indicator detail record, and copies
 * one such pair into another. The constructor creates a fresh header and detail for each instance.
 * CopyFrom writes the source's values into those owned objects field by field, so after a copy the
 * two instances share no arrays. Copy lengths are fixed numbers that mirror the detail's
 * allocation sizes and a 12-byte header version, so the target must have been built by the
 * constructor, or given arrays at least as long, before CopyFrom runs.
 */
using System;

namespace TickerPlant_ECOIND
{
   public class CTickerPlantECONDayIndianScripInfo
   {
      /// <summary>
      /// This field is public and can be reassigned; CopyFrom writes through whatever header object
      /// it holds, so pointing it at a shared header makes copies land there.
      /// </summary>
      public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
      public CTickerPlantECONDayIndianScripDetail m_objTickerPlantECONDayIndianScripDetail;

      /// <summary>
      /// Allocating both parts here lets CopyFrom overwrite in place without null checks on the
      /// target side.
      /// </summary>
      public CTickerPlantECONDayIndianScripInfo()
      {
          m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
          m_objTickerPlantECONDayIndianScripDetail = new CTickerPlantECONDayIndianScripDetail();
      }

      /// <summary>
      /// Copies the header, then the detail's scalars, then its byte arrays, reading every field
      /// through the argument, so a null argument throws NullReferenceException at the first
      /// assignment. If a BlockCopy throws partway, the earlier fields are already overwritten and
      /// the target holds a mix of old and new values.
      /// </summary>
      public void CopyFrom(CTickerPlantECONDayIndianScripInfo f_objTickerPlantECONDayIndianScripInfo)
      {
         m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
         m_objTickerPlantMsgHeader.m_nMsgCategory    = f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
         m_objTickerPlantMsgHeader.m_nMsgCode        = f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
         m_objTickerPlantMsgHeader.m_nMsgLength      = f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
         m_objTickerPlantMsgHeader.m_nMsgTimeStamp   = f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
         m_objTickerPlantMsgHeader.m_nSegmentId      = f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
         // Copies exactly 12 bytes of the version field. Buffer.BlockCopy throws ArgumentException
         // if either array is shorter than that, and any bytes beyond the twelfth in the target
         // are left untouched.
         Buffer.BlockCopy(f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion  , 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

         // Thirteen scalar fields follow, with m_nWeight being a double. m_nRecordNo is not among
         // them, so the target keeps its own record number.
         m_objTickerPlantECONDayIndianScripDetail.m_nFTCode                    =  f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_nFTCode;
         m_objTickerPlantECONDayIndianScripDetail.m_nIndicatorCode             =  f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_nIndicatorCode;
         m_objTickerPlantECONDayIndianScripDetail.m_nWeight                    =  f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_nWeight;
         m_objTickerPlantECONDayIndianScripDetail.m_nPriceMultiplier            =  f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_nPriceMultiplier;
         m_objTickerPlantECONDayIndianScripDetail.m_nIndicatorDate             =  f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_nIndicatorDate;
         m_objTickerPlantECONDayIndianScripDetail.m_nShowChart                 =  f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_nShowChart;
         m_objTickerPlantECONDayIndianScripDetail.m_nRowId                     =  f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_nRowId;
         m_objTickerPlantECONDayIndianScripDetail.m_nRowOrder                  =  f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_nRowOrder;
         m_objTickerPlantECONDayIndianScripDetail.m_nCategoryType              =  f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_nCategoryType;
         m_objTickerPlantECONDayIndianScripDetail.m_nIndicatorType             =  f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_nIndicatorType;
         m_objTickerPlantECONDayIndianScripDetail.m_nColumnOrder               =  f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_nColumnOrder;
         m_objTickerPlantECONDayIndianScripDetail.m_nCreationTime              =  f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_nCreationTime;
         m_objTickerPlantECONDayIndianScripDetail.m_nLastUpdateTime            =  f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_nLastUpdateTime;
         // Each array is copied in full, for example all 33 bytes of m_btSymbol rather than just
         // the text, so trailing bytes left in the target from a longer earlier value are replaced
         // by the source's bytes.
         Buffer.BlockCopy(f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btSymbol                   , 0, m_objTickerPlantECONDayIndianScripDetail.m_btSymbol                   , 0, 33);
         Buffer.BlockCopy(f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btSymbolDescription        , 0, m_objTickerPlantECONDayIndianScripDetail.m_btSymbolDescription        , 0, 65);
         Buffer.BlockCopy(f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btParentSymbol             , 0, m_objTickerPlantECONDayIndianScripDetail.m_btParentSymbol             , 0, 65);
         Buffer.BlockCopy(f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btParentSymbolDescription  , 0, m_objTickerPlantECONDayIndianScripDetail.m_btParentSymbolDescription  , 0, 129);
         Buffer.BlockCopy(f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btIndicatorShortName       , 0, m_objTickerPlantECONDayIndianScripDetail.m_btIndicatorShortName       , 0, 21);
         Buffer.BlockCopy(f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btIndicatorLongName        , 0, m_objTickerPlantECONDayIndianScripDetail.m_btIndicatorLongName        , 0, 101);
         Buffer.BlockCopy(f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btIndicatorLocation        , 0, m_objTickerPlantECONDayIndianScripDetail.m_btIndicatorLocation        , 0, 26);
         Buffer.BlockCopy(f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btIndicatorCurrencySymbol  , 0, m_objTickerPlantECONDayIndianScripDetail.m_btIndicatorCurrencySymbol  , 0, 6);
         Buffer.BlockCopy(f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btFootNotes                , 0, m_objTickerPlantECONDayIndianScripDetail.m_btFootNotes                , 0, 201);
         Buffer.BlockCopy(f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btSource                   , 0, m_objTickerPlantECONDayIndianScripDetail.m_btSource                   , 0, 51);
         Buffer.BlockCopy(f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btIndicatorPeriodName       , 0, m_objTickerPlantECONDayIndianScripDetail.m_btIndicatorPeriodName     , 0, 31);
         // This is the last of twelve array copies, which together cover every array the detail
         // constructor allocates; a new byte field added to the detail needs its own BlockCopy
         // line here.
         Buffer.BlockCopy(f_objTickerPlantECONDayIndianScripInfo.m_objTickerPlantECONDayIndianScripDetail.m_btIndicatorFrequencyName    , 0, m_objTickerPlantECONDayIndianScripDetail.m_btIndicatorFrequencyName   , 0, 51);
      }
   }
}
