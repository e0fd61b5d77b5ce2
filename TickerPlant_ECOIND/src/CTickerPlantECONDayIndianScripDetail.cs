/*
 * A plain data record for one Indian economic indicator: integer codes and times, a double weight,
 * and text fields held as fixed-length byte arrays that the constructor allocates.
 * CTickerPlantECONDayIndianScripInfo pairs it with a message header, and its CopyFrom fills these
 * fields from another instance.
 */
using System;

namespace TickerPlant_ECOIND
{
   public class CTickerPlantECONDayIndianScripDetail
   {
      public Int32 m_nFTCode;
      public byte[] m_btSymbol;
      public byte[] m_btSymbolDescription;
      public byte[] m_btParentSymbol;
      public byte[] m_btParentSymbolDescription;
      public Int32 m_nIndicatorCode;
      public byte[] m_btIndicatorShortName;
      public byte[] m_btIndicatorLongName;
      /// <summary>
      /// Despite the m_n prefix this is a double, and CopyFrom assigns it directly like the Int32
      /// fields.
      /// </summary>
      public double m_nWeight;
      public Int32 m_nPriceMultiplier;
      public Int32 m_nIndicatorDate;
      public Int32 m_nShowChart;
      public Int32 m_nRowId;
      public Int32 m_nRowOrder;
      public Int32 m_nCategoryType;
      public Int32 m_nIndicatorType;
      public Int32 m_nColumnOrder;
      public byte[] m_btIndicatorLocation;
      public byte[] m_btIndicatorCurrencySymbol;
      public byte[] m_btFootNotes;
      public byte[] m_btSource;
      public byte[] m_btIndicatorPeriodName;
      public byte[] m_btIndicatorFrequencyName;
      public Int32 m_nCreationTime;
      public Int32 m_nLastUpdateTime;
      /// <summary>
      /// CopyFrom does not copy this field, so a target keeps its own record number.
      /// </summary>
      public Int32 m_nRecordNo;

       /// <summary>
       /// Each length here is the byte count CopyFrom passes to Buffer.BlockCopy, for example 33
       /// for m_btSymbol; shortening an array makes that copy throw ArgumentException.
       /// </summary>
       public CTickerPlantECONDayIndianScripDetail()
       {
           m_btSymbol                        = new byte[33];
           m_btSymbolDescription             = new byte[65];
           m_btParentSymbol                  = new byte[65];
           m_btParentSymbolDescription       = new byte[129];
           m_btIndicatorShortName            = new byte[21];
           m_btIndicatorLongName             = new byte[101];
           m_btIndicatorLocation             = new byte[26];
           m_btIndicatorCurrencySymbol       = new byte[6];
           m_btFootNotes                     = new byte[201];
           m_btSource                        = new byte[51];
           m_btIndicatorPeriodName           = new byte[31];
           m_btIndicatorFrequencyName        = new byte[51];
      }
   }
}
