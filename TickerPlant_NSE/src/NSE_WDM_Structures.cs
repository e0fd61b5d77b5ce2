/*
 * Defines plain message records for the debt market: scrip details, touchline prices with
 * previous-day, weekly, monthly, 52-week and lifetime ranges, additional info, batches of ten
 * records, market open and close notices, and a download request. Each constructor allocates every
 * byte-array field of its class at a fixed length, and each class with a header creates its own
 * CTickerPlantMsgHeader, so fields can be filled in place without null checks. The CopyFrom
 * methods copy a source record into the existing target one field at a time. They use
 * Buffer.BlockCopy with hard-coded counts that must match the lengths set in the constructors, so
 * target arrays are overwritten, never replaced, and no array ends up shared with the source.
 * Beyond allocation, copying and three constant-returning methods, the types hold no logic and
 * expose their values as public fields.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    // 	       1  * ScripInfo: Serial 523
    public class CTickerPlantNSEWDMScripInfo
    {
       /// <summary>
       /// Created once in the constructor and never reassigned; CopyFrom writes into it field by
       /// field, so a reference to this header held elsewhere stays the same object across copies.
       /// </summary>
       public  CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
       /// <summary>
       /// One detail record of the same type that CTickerPlantNSEWDMMultiScripInfo preallocates ten
       /// times.
       /// </summary>
       public  CTickerPlantNSEWDMScripDetail m_objScripDetail;

       /// <summary>
       /// Allocates both nested objects so that CopyFrom and direct field writes can dereference
       /// them at once. On a new instance the detail's numeric fields are zero and its byte arrays
       /// are zero-filled.
       /// </summary>
       public CTickerPlantNSEWDMScripInfo()
       {
           m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
           m_objScripDetail = new CTickerPlantNSEWDMScripDetail();
       }

       /// <summary>
       /// Copies the source into this instance in place: the listed header fields first, then every
       /// field of the scrip detail. Scalars are assigned, and byte arrays are block-copied into
       /// this object's own arrays, so the two instances share no arrays and later edits to one do
       /// not show in the other. A null argument throws NullReferenceException on the first
       /// assignment. If a later BlockCopy throws, the assignments already made stay in place and
       /// the target is left partly updated.
       /// </summary>
       public void CopyFrom(CTickerPlantNSEWDMScripInfo f_objTickerPlantNSEWDMScripInfo)
       {
           this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantNSEWDMScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
           this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantNSEWDMScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
           this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantNSEWDMScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
           this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantNSEWDMScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
           this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantNSEWDMScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
           // Buffer.BlockCopy counts bytes, so 12 requires both headers' m_btMsgVersion arrays to
           // hold at least 12 bytes; otherwise it throws ArgumentException.
           Buffer.BlockCopy(f_objTickerPlantNSEWDMScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
           this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantNSEWDMScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;

           // Each count below equals the length allocated in CTickerPlantNSEWDMScripDetail's
           // constructor. If an array length changes there, the matching count here must change
           // too: a count too large throws, and a count too small leaves the target's old trailing
           // bytes in place.
           this.m_objScripDetail.m_nFTCode = f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nFTCode;
           Buffer.BlockCopy(f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btSecurityType, 0, this.m_objScripDetail.m_btSecurityType, 0, 3);
           Buffer.BlockCopy(f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btSecurityName, 0, this.m_objScripDetail.m_btSecurityName, 0, 8);
           Buffer.BlockCopy(f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btIssueName, 0, this.m_objScripDetail.m_btIssueName, 0, 7);
           Buffer.BlockCopy(f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btIssueDescription, 0, this.m_objScripDetail.m_btIssueDescription, 0, 51);
           Buffer.BlockCopy(f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btIssuerName, 0, this.m_objScripDetail.m_btIssuerName, 0, 31);
           Buffer.BlockCopy(f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btIssuerDescription, 0, this.m_objScripDetail.m_btIssuerDescription, 0, 51);
           // 26 covers the whole symbol buffer declared as 11 + 15, not only the first 11 bytes.
           Buffer.BlockCopy(f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btSymbol, 0, this.m_objScripDetail.m_btSymbol, 0, 26);
           Buffer.BlockCopy(f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btShortSymbol, 0, this.m_objScripDetail.m_btShortSymbol, 0, 11); 
           this.m_objScripDetail.m_nIssueDate = f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nIssueDate;
           this.m_objScripDetail.m_nMaturityDate = f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nMaturityDate;
           this.m_objScripDetail.m_nLastIPDate = f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nLastIPDate;
           this.m_objScripDetail.m_nNextIPDate = f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nNextIPDate;
           this.m_objScripDetail.m_nPriceMultiplier = f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nPriceMultiplier;
           Buffer.BlockCopy(f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btCouponFrequency, 0, this.m_objScripDetail.m_btCouponFrequency, 0, 13);
           this.m_objScripDetail.m_nLastTradeDate = f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nLastTradeDate;
           this.m_objScripDetail.m_nLastTradedPrice = f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nLastTradedPrice;
           this.m_objScripDetail.m_nRecordNo = f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nRecordNo;
           // m_btUpdateFlag is a single byte, not an array, so it is assigned directly rather than
           // block-copied like the other m_bt fields.
           this.m_objScripDetail.m_btUpdateFlag = f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btUpdateFlag;
           this.m_objScripDetail.m_nLastUpdateTime = f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nLastUpdateTime;
           Buffer.BlockCopy(f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btISIN, 0, this.m_objScripDetail.m_btISIN, 0, 27);
           this.m_objScripDetail.m_nFaceValue = f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nFaceValue;
           Buffer.BlockCopy(f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btCreditRatings, 0, this.m_objScripDetail.m_btCreditRatings, 0, 51);
           Buffer.BlockCopy(f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_btCompanyName, 0, this.m_objScripDetail.m_btCompanyName, 0, 51);
           this.m_objScripDetail.m_nCompanyFTCode = f_objTickerPlantNSEWDMScripInfo.m_objScripDetail.m_nCompanyFTCode;
       }
    }

    /// <summary>
    /// Holds one scrip's descriptive and pricing fields. Each text-like field is a byte array whose
    /// fixed length is set in the constructor, and CopyFrom in CTickerPlantNSEWDMScripInfo relies
    /// on those lengths.
    /// </summary>
    public class CTickerPlantNSEWDMScripDetail
    {
        public int      m_nFTCode;
        public byte[]   m_btSecurityType;        // 3 
        public byte[]   m_btSecurityName;        // 8 
        public byte[]   m_btIssueName;           // 7
        public byte[]   m_btIssueDescription;    // 51
        public byte[]   m_btIssuerName;          // 31
        public byte[]   m_btIssuerDescription;   // 51
        public byte[]   m_btSymbol;              // 11 + 15
        public byte[]   m_btShortSymbol;         // 11
        public int      m_nIssueDate;
        public int      m_nMaturityDate;
        public int      m_nLastIPDate;
        public int      m_nNextIPDate;
        /// <summary>
        /// Declared short here and in CTickerPlantNSEWDMAdditionalInfo but double in
        /// CTickerPlantNSEWDMTouchline. Assigning from here into the touchline widens implicitly;
        /// the reverse direction needs an explicit cast.
        /// </summary>
        public short    m_nPriceMultiplier;
        public byte[]   m_btCouponFrequency;     // 13
        public int      m_nLastTradeDate;
        public int      m_nLastTradedPrice;
        public int      m_nLastUpdateTime;
        public Byte     m_btUpdateFlag;
        public byte[]   m_btISIN;                // 27
        public double   m_nFaceValue;
        /// <summary>
        /// Allocated at 51 bytes in the constructor, as is m_btCompanyName below.
        /// </summary>
        public byte[]   m_btCreditRatings;
        public byte[]   m_btCompanyName;
        public int      m_nCompanyFTCode;
        public int      m_nRecordNo;

        /// <summary>
        /// Allocates all twelve byte arrays at fixed lengths. New .NET arrays are zero-filled, so
        /// text shorter than its buffer leaves trailing zero bytes unless they are overwritten. The
        /// int, short and double fields start at zero.
        /// </summary>
        public CTickerPlantNSEWDMScripDetail()
        {
            m_btSecurityType            = new byte[3];
            m_btSecurityName            = new byte[8];
            m_btIssueName               = new byte[7];
            m_btIssueDescription        = new byte[51];
            // 26 is the 11 + 15 noted on the field's declaration.
            m_btSymbol                  = new byte[26];
            m_btShortSymbol             = new byte[11];
            m_btCouponFrequency         = new byte[13];
            m_btIssuerName              = new byte[31];
            m_btIssuerDescription       = new byte[51];
            m_btISIN                    = new byte[27];
            m_btCreditRatings           = new byte[51];
            m_btCompanyName             = new byte[51];
        }
    }
    //  Touchline: Serial 524

    public class CTickerPlantNSEWDMOHLC
    {
        /// <summary>
        /// Has no constructor, so all four prices are zero until set. CTickerPlantNSEWDMTouchline
        /// copies them one at a time instead of sharing an instance.
        /// </summary>
        public int      m_nOpenPrice;
        public int      m_nHighPrice;
        public int      m_nLowPrice;
        public int      m_nClosePrice;
    }

    /// <summary>
    /// Touchline record that derives from CGeneralMessage and overrides its three identity methods.
    /// It carries its own header, current prices in an OHLC block, and previous-day, weekly,
    /// monthly, 52-week and lifetime figures.
    /// </summary>
    public class CTickerPlantNSEWDMTouchline : CGeneralMessage
    {
         public  CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
         public  int m_nFTCode;
         public  byte[] m_btSymbol;               // 11 + 15
         public  int m_nSettlementDays;
         public  byte[] m_btTradeType;            // 3
         public  byte[] m_btRepoTerm;             // 4
         /// <summary>
         /// Created in the constructor and kept for the object's lifetime; CopyFrom updates its
         /// four prices in place.
         /// </summary>
         public  CTickerPlantNSEWDMOHLC m_objTickerPlantNSEWDMOHLC;
         public  int m_nLastTradedPrice;
         public  int m_nTotalTradedValue;
         public int m_nPreviousClosePrice;
         public byte m_btSecurityStatus;
         /// <summary>
         /// A double here, unlike the short field of the same name in the detail and
         /// additional-info types. CopyFrom only copies between touchlines, so no conversion
         /// happens there.
         /// </summary>
         public  double m_nPriceMultiplier;
         public  int m_nMaturityDate;
         public  byte[] m_btIssueName;             // 7        
         public  byte[] m_btIssueDescription;      // 51       
         public  double  m_nFaceValue;
         public  int m_nIssueDate;
         public  int m_nLastIPDate;
         public  int m_nNextIPDate;
         public  byte[]   m_btISIN;                // 27
         public  byte[]   m_btCreditRatings;       // 51
         public  byte[]   m_btCouponFrequency;     // 13
         public  byte[]   m_btCompanyName;         //51
         public  int m_nPrevLTP;
         public  int m_nPrevOpenPrice;
         public  int m_nPrevHighPrice;
         public  int m_nPrevLowPrice;
         public  double m_nPrevTotalTradeValue;
         public  double m_nWeekTotalTradeValue;
         public  int m_nWeekClosePrice;
         public  int m_nWeekHighPrice;
         public  int m_nWeekLowPrice;
         public  int m_nMonthHighPrice;
         public  int m_nMonthLowPrice;
         public  int m_nWeek52HighPrice;
         public  int m_nWeek52LowPrice;
         public  int m_nLifeTimeHighPrice;
         public  int m_nLifeTimeLowPrice;
         public  int m_nPreviousToPreviousDayClose;

         /// <summary>
         /// Allocates the header, the OHLC block and nine byte arrays at the lengths CopyFrom
         /// copies. The symbol, issue name and description, ISIN, credit ratings, coupon frequency
         /// and company name arrays have the same lengths as in CTickerPlantNSEWDMAdditionalInfo,
         /// so bytes can move between the two types with these counts.
         /// </summary>
         public CTickerPlantNSEWDMTouchline()
         {
             m_objTickerPlantMsgHeader      = new CTickerPlantMsgHeader();
             m_objTickerPlantNSEWDMOHLC     = new CTickerPlantNSEWDMOHLC();
             m_btSymbol                     = new byte[26];           // 11 + 15
             m_btTradeType                  = new byte[3];            // 3
             m_btRepoTerm                   = new byte[4];            // 4
             m_btIssueName                  = new byte[7];            // 7        
             m_btIssueDescription           = new byte[51];           // 51       
             m_btISIN                       = new byte[27];           // 27
             m_btCreditRatings              = new byte[51];           // 51
             m_btCouponFrequency            = new byte[13];           // 13
             m_btCompanyName                = new byte[51];           // 51
         }

        /// <summary>
        /// Callers going through CGeneralMessage get these constants for every touchline, whatever
        /// the header holds. The header's own segment, instrument and code fields are copied
        /// separately by CopyFrom and need not equal these values.
        /// </summary>
        public override int GetSegmentId() { return 4; }
        public override int GetInstrumentType() { return 4; }
        public override int GetMsgCode() { return 1; }

        /// <summary>
        /// Copies another touchline into this one in place: header fields, scalar and array fields,
        /// and the four OHLC prices. The same BlockCopy length rules apply as in
        /// CTickerPlantNSEWDMScripInfo.CopyFrom. Only fields declared in this class, its header and
        /// its OHLC block are written. A null argument throws before anything changes.
        /// </summary>
        public void CopyFrom( CTickerPlantNSEWDMTouchline f_objTickerPlantNSEWDMTouchline)
        {
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantNSEWDMTouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantNSEWDMTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantNSEWDMTouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantNSEWDMTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantNSEWDMTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            Buffer.BlockCopy(f_objTickerPlantNSEWDMTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion,0,this.m_objTickerPlantMsgHeader.m_btMsgVersion,0,12);
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantNSEWDMTouchline.m_objTickerPlantMsgHeader.m_nMsgLength;

            this.m_nFTCode = f_objTickerPlantNSEWDMTouchline.m_nFTCode;
            // Each count matches the constructor's allocation. A count larger than either array's
            // length makes BlockCopy throw ArgumentException after the earlier fields have already
            // been copied.
            Buffer.BlockCopy(f_objTickerPlantNSEWDMTouchline.m_btSymbol, 0, this.m_btSymbol, 0, 26);                  
            this.m_nSettlementDays = f_objTickerPlantNSEWDMTouchline.m_nSettlementDays;
            Buffer.BlockCopy(f_objTickerPlantNSEWDMTouchline.m_btTradeType, 0, this.m_btTradeType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantNSEWDMTouchline.m_btRepoTerm, 0, this.m_btRepoTerm, 0, 4);
            this.m_nLastTradedPrice = f_objTickerPlantNSEWDMTouchline.m_nLastTradedPrice;
            this.m_nTotalTradedValue = f_objTickerPlantNSEWDMTouchline.m_nTotalTradedValue;

            // Copies the prices into this object's own OHLC instance instead of copying the
            // reference, so the two touchlines stay independent.
            this.m_objTickerPlantNSEWDMOHLC.m_nOpenPrice = f_objTickerPlantNSEWDMTouchline.m_objTickerPlantNSEWDMOHLC.m_nOpenPrice;
            this.m_objTickerPlantNSEWDMOHLC.m_nHighPrice = f_objTickerPlantNSEWDMTouchline.m_objTickerPlantNSEWDMOHLC.m_nHighPrice;
            this.m_objTickerPlantNSEWDMOHLC.m_nLowPrice = f_objTickerPlantNSEWDMTouchline.m_objTickerPlantNSEWDMOHLC.m_nLowPrice;
            this.m_objTickerPlantNSEWDMOHLC.m_nClosePrice = f_objTickerPlantNSEWDMTouchline.m_objTickerPlantNSEWDMOHLC.m_nClosePrice;

            // Each assignment is independent, so the order need not follow the declarations. A
            // field added to the class needs its own line here, or a copy leaves that field
            // holding the target's previous value.
            this.m_btSecurityStatus = f_objTickerPlantNSEWDMTouchline.m_btSecurityStatus; 
            this.m_nPreviousClosePrice = f_objTickerPlantNSEWDMTouchline.m_nPreviousClosePrice;
            this.m_nPriceMultiplier = f_objTickerPlantNSEWDMTouchline.m_nPriceMultiplier;
            this.m_nMaturityDate = f_objTickerPlantNSEWDMTouchline.m_nMaturityDate;
            Buffer.BlockCopy(f_objTickerPlantNSEWDMTouchline.m_btIssueName, 0, this.m_btIssueName, 0, 7);
            Buffer.BlockCopy(f_objTickerPlantNSEWDMTouchline.m_btIssueDescription, 0, this.m_btIssueDescription, 0, 51);
            this.m_nFaceValue = f_objTickerPlantNSEWDMTouchline.m_nFaceValue;
            this.m_nIssueDate = f_objTickerPlantNSEWDMTouchline.m_nIssueDate;
            this.m_nLastIPDate = f_objTickerPlantNSEWDMTouchline.m_nLastIPDate;
            this.m_nNextIPDate = f_objTickerPlantNSEWDMTouchline.m_nNextIPDate;
            Buffer.BlockCopy(f_objTickerPlantNSEWDMTouchline.m_btISIN, 0, this.m_btISIN, 0,27);
            Buffer.BlockCopy(f_objTickerPlantNSEWDMTouchline.m_btCreditRatings, 0, this.m_btCreditRatings, 0,51);
            Buffer.BlockCopy(f_objTickerPlantNSEWDMTouchline.m_btCouponFrequency, 0, this.m_btCouponFrequency, 0, 13);
            Buffer.BlockCopy(f_objTickerPlantNSEWDMTouchline.m_btCompanyName, 0, this.m_btCompanyName, 0, 51);
            this.m_nPrevLTP = f_objTickerPlantNSEWDMTouchline.m_nPrevLTP;
            this.m_nPrevOpenPrice = f_objTickerPlantNSEWDMTouchline.m_nPrevOpenPrice;
            this.m_nPrevHighPrice = f_objTickerPlantNSEWDMTouchline.m_nPrevHighPrice;
            this.m_nPrevLowPrice = f_objTickerPlantNSEWDMTouchline.m_nPrevLowPrice;
            this.m_nPrevTotalTradeValue = f_objTickerPlantNSEWDMTouchline.m_nPrevTotalTradeValue;
            this.m_nPreviousToPreviousDayClose = f_objTickerPlantNSEWDMTouchline.m_nPreviousToPreviousDayClose;
            this.m_nWeekTotalTradeValue = f_objTickerPlantNSEWDMTouchline.m_nWeekTotalTradeValue;
            this.m_nWeekClosePrice = f_objTickerPlantNSEWDMTouchline.m_nWeekClosePrice;
            this.m_nWeekHighPrice = f_objTickerPlantNSEWDMTouchline.m_nWeekHighPrice;
            this.m_nWeekLowPrice = f_objTickerPlantNSEWDMTouchline.m_nWeekLowPrice;
            this.m_nMonthHighPrice = f_objTickerPlantNSEWDMTouchline.m_nMonthHighPrice;
            this.m_nMonthLowPrice = f_objTickerPlantNSEWDMTouchline.m_nMonthLowPrice;
            this.m_nWeek52HighPrice = f_objTickerPlantNSEWDMTouchline.m_nWeek52HighPrice;
            this.m_nWeek52LowPrice = f_objTickerPlantNSEWDMTouchline.m_nWeek52LowPrice;
            this.m_nLifeTimeHighPrice = f_objTickerPlantNSEWDMTouchline.m_nLifeTimeHighPrice;
            this.m_nLifeTimeLowPrice = f_objTickerPlantNSEWDMTouchline.m_nLifeTimeLowPrice;            
        }
    }

    // 27, MultiScripInfo
    public class CTickerPlantNSEWDMMultiScripInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nNumberOfRecords; // The maximum number of records that can be sent in 32K buffer is 10
        /// <summary>
        /// The array's Length is always 10, whatever m_nNumberOfRecords holds, so Length cannot
        /// tell how many entries were filled.
        /// </summary>
        public CTickerPlantNSEWDMScripDetail[] m_objScripDetail;
        /// <summary>
        /// Fills all ten slots with new details, so indexes 0 to 9 can be written without
        /// allocation or null checks. m_nNumberOfRecords starts at 0. This type has no CopyFrom.
        /// </summary>
        public CTickerPlantNSEWDMMultiScripInfo()
        {
              m_objTickerPlantMsgHeader      = new CTickerPlantMsgHeader();
              m_objScripDetail               = new CTickerPlantNSEWDMScripDetail[10];

              // The bound must equal the array size above; indexing the array at 10 or more throws
              // IndexOutOfRangeException.
              for (int nCounter = 0; nCounter < 10; nCounter++)
              {
                      m_objScripDetail[nCounter] = new CTickerPlantNSEWDMScripDetail();
              }
        }
    }
    //  Security Additional Info for WDM: Serial 525

    public class CTickerPlantNSEWDMAdditionalInfo
    {
        /// <summary>
        /// Header created once in the constructor and updated in place by CopyFrom.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        public byte[] m_btIssueName;            //7
        public byte[] m_btIssueDesc;            //51
        public byte[] m_btSymbol;               //26
        public int m_nIssueDate;
        public int m_nMaturityDate;
        public int m_nLastIPDate;
        public int m_nNextIPDate;
        /// <summary>
        /// A short, matching CTickerPlantNSEWDMScripDetail; see the touchline's double field of the
        /// same name.
        /// </summary>
        public short m_nPriceMultiplier;
        public byte[] m_btCouponFrequency;     // 13
        public byte[] m_btISIN;                 //27
        public double m_nFaceValue;
        public byte[] m_btCreditRatings;        //51
        public byte[] m_btCompanyName;          //51
        public int m_nPrevLTP;
        public int m_nPrevOpenPrice;
        public int m_nPrevHighPrice;
        public int m_nPrevLowPrice;
        public double m_nPrevTotalTradeValue;
        public double m_nWeekTotalTradeValue;
        public int m_nWeekClosePrice;
        public int m_nWeekHighPrice;
        public int m_nWeekLowPrice;
        public int m_nMonthHighPrice;
        public int m_nMonthLowPrice;
        public int m_nWeek52HighPrice;
        public int m_nWeek52LowPrice;
        public int m_nLifeTimeHighPrice;
        public int m_nLifeTimeLowPrice;
        public int m_nPreviousToPreviousDayClose;

        /// <summary>
        /// Allocates the header and seven byte arrays at the lengths CopyFrom copies. Scalar fields
        /// start at zero.
        /// </summary>
        public CTickerPlantNSEWDMAdditionalInfo()
        {
            m_objTickerPlantMsgHeader   = new CTickerPlantMsgHeader();
            m_btIssueName               = new byte[7];
            m_btIssueDesc               = new byte[51];
            m_btSymbol                  = new byte[26];
            m_btCouponFrequency         = new byte[13];
            m_btISIN                    = new byte[27];
            m_btCreditRatings           = new byte[51];
            m_btCompanyName             = new byte[51];
        }
        /// <summary>
        /// Returns the same constants as CTickerPlantNSEWDMTouchline. These are ordinary methods,
        /// not overrides, because this class declares no base class.
        /// </summary>
        public int GetSegmentId() { return 4; }
        public int GetInstrumentType() { return 4; }
        public int GetMsgCode() { return 1; }

        /// <summary>
        /// Copies the source into this instance in place and covers every declared field, in a
        /// different order from the declarations. Scalars come first and arrays last. A null
        /// argument throws NullReferenceException on the first line.
        /// </summary>
        public void CopyFrom(CTickerPlantNSEWDMAdditionalInfo f_objTickerPlantNSEWDMAdditional)
        {
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantNSEWDMAdditional.m_objTickerPlantMsgHeader.m_nSegmentId;
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantNSEWDMAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantNSEWDMAdditional.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantNSEWDMAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantNSEWDMAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            Buffer.BlockCopy(f_objTickerPlantNSEWDMAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantNSEWDMAdditional.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_nFaceValue = f_objTickerPlantNSEWDMAdditional.m_nFaceValue;
            this.m_nFTCode = f_objTickerPlantNSEWDMAdditional.m_nFTCode;
            this.m_nIssueDate = f_objTickerPlantNSEWDMAdditional.m_nIssueDate;
            this.m_nLastIPDate = f_objTickerPlantNSEWDMAdditional.m_nLastIPDate;
            this.m_nLifeTimeHighPrice = f_objTickerPlantNSEWDMAdditional.m_nLifeTimeHighPrice;
            this.m_nLifeTimeLowPrice = f_objTickerPlantNSEWDMAdditional.m_nLifeTimeLowPrice;
            this.m_nMaturityDate = f_objTickerPlantNSEWDMAdditional.m_nMaturityDate;
            this.m_nMonthHighPrice = f_objTickerPlantNSEWDMAdditional.m_nMonthHighPrice;
            this.m_nMonthLowPrice = f_objTickerPlantNSEWDMAdditional.m_nMonthLowPrice;
            this.m_nNextIPDate = f_objTickerPlantNSEWDMAdditional.m_nNextIPDate;
            this.m_nPrevHighPrice = f_objTickerPlantNSEWDMAdditional.m_nPrevHighPrice;
            this.m_nPrevLowPrice = f_objTickerPlantNSEWDMAdditional.m_nPrevLowPrice;
            this.m_nPrevLTP = f_objTickerPlantNSEWDMAdditional.m_nPrevLTP;
            this.m_nPrevOpenPrice = f_objTickerPlantNSEWDMAdditional.m_nPrevOpenPrice;
            this.m_nPrevTotalTradeValue = f_objTickerPlantNSEWDMAdditional.m_nPrevTotalTradeValue;
            this.m_nPriceMultiplier = f_objTickerPlantNSEWDMAdditional.m_nPriceMultiplier;
            this.m_nWeek52HighPrice = f_objTickerPlantNSEWDMAdditional.m_nWeek52HighPrice;
            this.m_nWeek52LowPrice = f_objTickerPlantNSEWDMAdditional.m_nWeek52LowPrice;
            this.m_nWeekClosePrice = f_objTickerPlantNSEWDMAdditional.m_nWeekClosePrice;
            this.m_nWeekHighPrice = f_objTickerPlantNSEWDMAdditional.m_nWeekHighPrice;
            this.m_nWeekLowPrice = f_objTickerPlantNSEWDMAdditional.m_nWeekLowPrice;
            this.m_nPreviousToPreviousDayClose = f_objTickerPlantNSEWDMAdditional.m_nPreviousToPreviousDayClose;
            this.m_nWeekTotalTradeValue = f_objTickerPlantNSEWDMAdditional.m_nWeekTotalTradeValue;
            // The arrays are copied last. If a count here exceeds an array's length, BlockCopy
            // throws after all scalar fields above have already been updated.
            Buffer.BlockCopy(f_objTickerPlantNSEWDMAdditional.m_btCompanyName, 0, this.m_btCompanyName, 0, 51);
            Buffer.BlockCopy(f_objTickerPlantNSEWDMAdditional.m_btCouponFrequency, 0, this.m_btCouponFrequency, 0, 13);
            Buffer.BlockCopy(f_objTickerPlantNSEWDMAdditional.m_btCreditRatings, 0, this.m_btCreditRatings, 0, 51);
            Buffer.BlockCopy(f_objTickerPlantNSEWDMAdditional.m_btISIN, 0, this.m_btISIN, 0, 27);
            Buffer.BlockCopy(f_objTickerPlantNSEWDMAdditional.m_btIssueDesc, 0, this.m_btIssueDesc, 0, 51);
            Buffer.BlockCopy(f_objTickerPlantNSEWDMAdditional.m_btIssueName, 0, this.m_btIssueName, 0, 7);
            Buffer.BlockCopy(f_objTickerPlantNSEWDMAdditional.m_btSymbol, 0, this.m_btSymbol, 0, 26);
        }
    }
    // 28, MultiAdditionalInfo
    public class CTickerPlantNSEWDMMultiAdditionalInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nNumberOfRecords; // The maximum number of records that can be sent in 32K buffer is 10
        /// <summary>
        /// Preallocated to ten entries in the constructor. As with the scrip batch, Length stays 10
        /// regardless of m_nNumberOfRecords.
        /// </summary>
        public CTickerPlantNSEWDMAdditionalInfo[] m_objTickerPlantNSEWDMAdditionalInfo;
        /// <summary>
        /// Fills every slot with a new additional-info record, each with its own header and arrays.
        /// Indexes 0 to 9 are therefore never null; index 10 or more throws.
        /// </summary>
        public CTickerPlantNSEWDMMultiAdditionalInfo()
        {
            m_objTickerPlantMsgHeader           = new CTickerPlantMsgHeader();
            m_objTickerPlantNSEWDMAdditionalInfo = new CTickerPlantNSEWDMAdditionalInfo[10];
            for (int nCounter = 0; nCounter < 10; nCounter++)
            {
                m_objTickerPlantNSEWDMAdditionalInfo[nCounter] = new CTickerPlantNSEWDMAdditionalInfo();
            }
        }
    }

    // 29, WDMAdditionalInfoDownloadReq: FEP -> Ticker Plant
    public class CTickerPlantNSEWDMAdditionalInfoDownloadReq
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nLastUpdateTime;       //(Not used)

        /// <summary>
        /// Allocates only the header; m_nLastUpdateTime stays 0 unless set.
        /// </summary>
        public CTickerPlantNSEWDMAdditionalInfoDownloadReq()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        }
    }
    // 30, TickerPlantNSEDEBTMarketOpen: Ticker Plant -> FEP
    public class CTickerPlantNSEDEBTMarketOpen
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        /// <summary>
        /// A single byte that defaults to 0. CTickerPlantNSEDEBTMarketClose has the same two
        /// fields, so only the class type tells an open notice from a close.
        /// </summary>
        public byte m_btMarketType;

        public CTickerPlantNSEDEBTMarketOpen()
        {
            // Only the header needs allocating; m_btMarketType is a value type.
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        }
    }

    // 31, TickerPlantNSEDEBTMarketClose: Ticker Plant -> FEP
    public class CTickerPlantNSEDEBTMarketClose
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public byte m_btMarketType;

        public CTickerPlantNSEDEBTMarketClose()
        {
            // Same construction as CTickerPlantNSEDEBTMarketOpen.
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        }
    }

    // 146 TickerPlantNSEDEBTScripDetail
    public class CTickerPlantNSEDEBTScripDetail
    {
        /// <summary>
        /// Has no header and no CopyFrom; copying an instance means handling each field and array
        /// by hand.
        /// </summary>
        public int m_nFTCode;
        public int m_nToken;
        public byte[] m_btInstrument;
        public byte[] m_btSymbol;
        public int m_nMaturityDate;
        public int m_nIssueDate;
        public int m_nSettlementDay;
        public byte[] m_btSecurityName;
        public int m_nRegularLot;
        public byte m_btMarketType;
        public double m_nTickSize;
        public byte m_btDeleteFlag;
        public int m_nCouponRate;
        public double m_nIssueSize;
        /// <summary>
        /// Allocated at 26 bytes, one fewer than the 27-byte ISIN arrays of the WDM types. A
        /// BlockCopy from one of those into this array with a count of 27 throws.
        /// </summary>
        public byte[] m_btISIN;
        public int m_nPriceMultipiler;
        public int m_nCompanyFTCode;
        public byte[] m_btPlatFormType;          //151
        public byte[] m_btInstrumentDescription; //101
        public byte[] m_btIssuerName;            //101
        public byte[] m_btIssuerDesc;            //101
        public byte[] m_btUniqueSymbol;          //101
        public byte[] m_btOptionType;            //3
        public byte[] m_btIssueDescription;      //101
        public byte[] m_btCouponType;            //21
        public byte[] m_btCouponFrequency;       //13
        public double m_nFaceValue;
        public double m_nPaidUPValue;
        public double m_nIssuePrice;
        public byte[] m_btCreditRatings;         //151
        public double m_nTotalNumberOfBond;
        public int m_nAllotmentDate;
        public int m_nRedemptionDate;
        public double m_nRedemptionAmount;
        public int m_nFirstIPDate;
        public int m_nLastIPDate;
        public int m_nNextIPDate;
        public int m_nCallDate;
        public double m_nCallAmount;
        public int m_nPutDate;
        public int m_nPutAmount;
        public int m_nLockInUpToDate;
        public int m_nLastUpdateDateandTime; // DD:MM:YY HH:MM:SS


        /// <summary>
        /// Allocates all fourteen byte arrays. The ones whose declarations carry no size comment
        /// get 7 for m_btInstrument, 11 for m_btSymbol, 101 for m_btSecurityName and 26 for
        /// m_btISIN. Numeric fields start at zero.
        /// </summary>
        public CTickerPlantNSEDEBTScripDetail()
        {
            m_btInstrument                  = new byte[7];
            // 11 bytes here, while the WDM types use 26 for their symbol.
            m_btSymbol                      = new byte[11];
            m_btSecurityName                = new byte[101];
            m_btISIN                        = new byte[26];
            m_btPlatFormType                = new byte[151];
            m_btInstrumentDescription       = new byte[101];
            m_btIssuerName                  = new byte[101];
            m_btIssuerDesc                  = new byte[101];
            m_btUniqueSymbol                = new byte[101];
            m_btOptionType                  = new byte[3];
            m_btIssueDescription            = new byte[101];
            m_btCouponType                  = new byte[21];
            m_btCouponFrequency             = new byte[13];
            m_btCreditRatings               = new byte[151];
        }
    }

    /// <summary>
    /// Pairs a 16-bit indicator type with a double value. With no constructor, both fields start at
    /// zero.
    /// </summary>
    public class CTickerPlantNSEDEBTIndicatorValues
    {
        public Int16 m_nIndicatorType;
        public double m_nIndicatorValues; 
    }
}
