/*
 * Holds NCDEX scrip and index master records in memory and builds the requests used to download
 * them. Each type pairs a shared message header with one record, or with a fixed set of ten
 * preallocated records. Constructors allocate every nested object and byte array up front, so
 * later code can fill fields without null checks. The two CopyFrom methods overwrite an existing
 * instance in place, field by field, from another instance of the same type. Their fixed byte
 * counts must match the array sizes that the record types allocate.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_NCDEX {
    /// <summary>
    /// Pairs one message header with one scrip detail record; both are created in the constructor
    /// and are meant to be refilled in place.
    /// </summary>
    public class CTickerPlantNCDEXScripInfo {
        /// <summary>
        /// Public and reassignable; CopyFrom writes into whatever object this field holds, so it
        /// must not be null when CopyFrom runs.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        /// <summary>
        /// Like the header, this is written into by CopyFrom rather than replaced, so any other
        /// code holding a reference to this same detail object sees the copied values.
        /// </summary>
        public CTickerPlantNCDEXScripDetail m_objTickerPlantSCripDetail;
        /// <summary>
        /// Allocates both parts so a fresh instance can take part in CopyFrom on either side.
        /// </summary>
        public CTickerPlantNCDEXScripInfo() {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantSCripDetail = new CTickerPlantNCDEXScripDetail();
        }
        /// <summary>
        /// Makes this instance a value copy of the argument by assigning each scalar and
        /// block-copying each byte array into the arrays this instance already owns; no references
        /// are shared afterwards. The argument and its header and detail must all be non-null. The
        /// header is copied field by field here, whereas the index master CopyFrom below calls the
        /// header's own CopyFrom.
        /// </summary>
        public void CopyFrom (CTickerPlantNCDEXScripInfo f_objTickerPlantNCDEXScripInfo) {
            // The six scalar header fields come first; their order carries no dependency, since
            // each assignment stands alone.
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Copies exactly 12 bytes. Both version arrays must hold at least 12 bytes or
            // Buffer.BlockCopy throws, and any bytes past 12 in the target keep their old values.
            Buffer.BlockCopy (f_objTickerPlantNCDEXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            // The single-byte flags and checksum are copied by value, so no allocation takes place
            // here.
            m_objTickerPlantSCripDetail.m_btAGMEGM = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btAGMEGM;
            m_objTickerPlantSCripDetail.m_btDeleteFlag = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btDeleteFlag;
            m_objTickerPlantSCripDetail.m_btExAllowed = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btExAllowed;
            m_objTickerPlantSCripDetail.m_btExRejectionAllowed = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btExRejectionAllowed;            
            m_objTickerPlantSCripDetail.m_btExStyle = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btExStyle;
            m_objTickerPlantSCripDetail.m_btInterestDividend = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btInterestDividend;
            m_objTickerPlantSCripDetail.m_btIsCorporateAdjusted = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btIsCorporateAdjusted;
            m_objTickerPlantSCripDetail.m_btMFAON = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btMFAON;
            m_objTickerPlantSCripDetail.m_btPlAllowed = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btPlAllowed;            
            m_objTickerPlantSCripDetail.m_btRightsBonus = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btRightsBonus;
            m_objTickerPlantSCripDetail.m_btCheckSum = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btCheckSum;
            // The integer fields from here down include token, price range, lot quantity and date
            // values, copied as raw integers with no conversion or checking.
            m_objTickerPlantSCripDetail.m_nAssetToken = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nAssetToken;
            m_objTickerPlantSCripDetail.m_nAuctionMarketAllowed = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nAuctionMarketAllowed;            
            m_objTickerPlantSCripDetail.m_nAuctionSecurityStatus = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nAuctionSecurityStatus;
            m_objTickerPlantSCripDetail.m_nBasePrice = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nBasePrice;
            m_objTickerPlantSCripDetail.m_nBoardLotQuantity = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nBoardLotQuantity;
            m_objTickerPlantSCripDetail.m_nBookClosureEndDate = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nBookClosureEndDate;            
            m_objTickerPlantSCripDetail.m_nBookClosureStartDate = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nBookClosureStartDate;
            m_objTickerPlantSCripDetail.m_nCALevel = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nCALevel;
            m_objTickerPlantSCripDetail.m_nDeliveryLotQty = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nDeliveryLotQty;
            m_objTickerPlantSCripDetail.m_nExcerciseEndDate = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nExcerciseEndDate;            
            m_objTickerPlantSCripDetail.m_nExcerciseStartDate = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nExcerciseStartDate;
            m_objTickerPlantSCripDetail.m_nExDate = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nExDate;
            m_objTickerPlantSCripDetail.m_nExpiryDate = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nExpiryDate;
            m_objTickerPlantSCripDetail.m_nExpulsionDate = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nExpulsionDate;            
            m_objTickerPlantSCripDetail.m_nFreezeQuantity = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nFreezeQuantity;
            m_objTickerPlantSCripDetail.m_nFTCode = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nFTCode;
            m_objTickerPlantSCripDetail.m_nHighPriceRange = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nHighPriceRange;
            m_objTickerPlantSCripDetail.m_nInterestPaymentDate = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nInterestPaymentDate;            
            m_objTickerPlantSCripDetail.m_nIssuedCapital = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nIssuedCapital;
            m_objTickerPlantSCripDetail.m_nIssueMaturityDate = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nIssueMaturityDate;
            m_objTickerPlantSCripDetail.m_nIssueRate = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nIssueRate;
            m_objTickerPlantSCripDetail.m_nIssueStartDate = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nIssueStartDate;
            m_objTickerPlantSCripDetail.m_nListingDate = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nListingDate;
            m_objTickerPlantSCripDetail.m_nLocalDBUpdateDateTime = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nLocalDBUpdateDateTime;            
            m_objTickerPlantSCripDetail.m_nLowPriceRange = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nLowPriceRange;
            m_objTickerPlantSCripDetail.m_nMarginPercentage = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nMarginPercentage;
            m_objTickerPlantSCripDetail.m_nMinimumLotQuantity = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nMinimumLotQuantity;
            m_objTickerPlantSCripDetail.m_nNoDeliveryEndDate = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nNoDeliveryEndDate;            
            m_objTickerPlantSCripDetail.m_nNoDeliveryStartDate = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nNoDeliveryStartDate;
            m_objTickerPlantSCripDetail.m_nNormalMarketAllowed = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nNormalMarketAllowed;
            m_objTickerPlantSCripDetail.m_nNormalSecurityStatus = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nNormalSecurityStatus;
            m_objTickerPlantSCripDetail.m_nOddLotMarketAllowed = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nOddLotMarketAllowed;
            m_objTickerPlantSCripDetail.m_nOddLotSecurityStatus = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nOddLotSecurityStatus;            
            m_objTickerPlantSCripDetail.m_nOldTokenNumber = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nOldTokenNumber;
            m_objTickerPlantSCripDetail.m_nPermittedToTrade = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nPermittedToTrade;
            m_objTickerPlantSCripDetail.m_nPriceDen = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nPriceDen;
            m_objTickerPlantSCripDetail.m_nPriceNum = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nPriceNum;            
            m_objTickerPlantSCripDetail.m_nReadmissionDate = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nReadmissionDate;
            m_objTickerPlantSCripDetail.m_nRecordDate = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nRecordDate;
            m_objTickerPlantSCripDetail.m_nSpotMarketAllowed = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nSpotMarketAllowed;
            m_objTickerPlantSCripDetail.m_nSpotSecurityStatus = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nSpotSecurityStatus;            
            m_objTickerPlantSCripDetail.m_nStrikePrice = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nStrikePrice;
            m_objTickerPlantSCripDetail.m_nTickerSelection = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nTickerSelection;
            m_objTickerPlantSCripDetail.m_nTickSize = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nTickSize;
            m_objTickerPlantSCripDetail.m_nToken = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nToken;            
            m_objTickerPlantSCripDetail.m_nWarningQuantity = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nWarningQuantity;
            // Each BlockCopy below moves a fixed count: 13 for credit rating, 11 for delivery
            // unit, 7 for each instrument field, and so on. If either side's array is shorter than
            // its count, an exception is thrown and every field after that point keeps its
            // previous value, leaving the target only partly updated.
            Buffer.BlockCopy (f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btCreditRating, 0, m_objTickerPlantSCripDetail.m_btCreditRating, 0, 13);
            Buffer.BlockCopy (f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btDeliveryUnit, 0, m_objTickerPlantSCripDetail.m_btDeliveryUnit, 0, 11);
            Buffer.BlockCopy (f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btInstrumentName, 0, m_objTickerPlantSCripDetail.m_btInstrumentName, 0, 7);
            Buffer.BlockCopy (f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btInstrumentOfAsset, 0, m_objTickerPlantSCripDetail.m_btInstrumentOfAsset, 0, 7);
            // The name moves as 26 raw bytes with no text decoding, so padding or terminator bytes
            // are carried over unchanged.
            Buffer.BlockCopy (f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btName, 0, m_objTickerPlantSCripDetail.m_btName, 0, 26);            
            Buffer.BlockCopy (f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btOptionType, 0, m_objTickerPlantSCripDetail.m_btOptionType, 0, 3);
            Buffer.BlockCopy (f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btPriceUnit, 0, m_objTickerPlantSCripDetail.m_btPriceUnit, 0, 21);
            Buffer.BlockCopy (f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btQtyUnit, 0, m_objTickerPlantSCripDetail.m_btQtyUnit, 0, 21);
            Buffer.BlockCopy (f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btRemarks, 0, m_objTickerPlantSCripDetail.m_btRemarks, 0, 25);            
            // The reserved arrays are copied as well, so a copy stays byte-for-byte equal to its
            // source even in unused areas.
            Buffer.BlockCopy (f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btReserved, 0, m_objTickerPlantSCripDetail.m_btReserved, 0, 5);
            Buffer.BlockCopy (f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btReserved1, 0, m_objTickerPlantSCripDetail.m_btReserved1, 0, 3);
            Buffer.BlockCopy (f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btReserved2, 0, m_objTickerPlantSCripDetail.m_btReserved2, 0, 4);
            Buffer.BlockCopy (f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btReserved33, 0, m_objTickerPlantSCripDetail.m_btReserved33, 0, 3);            
            Buffer.BlockCopy (f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btReserved331, 0, m_objTickerPlantSCripDetail.m_btReserved331, 0, 3);
            Buffer.BlockCopy (f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btReserved332, 0, m_objTickerPlantSCripDetail.m_btReserved332, 0, 3);
            Buffer.BlockCopy (f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btReserved333, 0, m_objTickerPlantSCripDetail.m_btReserved333, 0, 3);
            Buffer.BlockCopy (f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btSeries, 0, m_objTickerPlantSCripDetail.m_btSeries, 0, 3);
            Buffer.BlockCopy (f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btSymbol, 0, m_objTickerPlantSCripDetail.m_btSymbol, 0, 11);            
            Buffer.BlockCopy (f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_btSymbolForAsset, 0, m_objTickerPlantSCripDetail.m_btSymbolForAsset, 0, 11);
            // The record number is copied last, after every byte array, so it changes only when
            // all the block copies before it have succeeded.
            m_objTickerPlantSCripDetail.m_nRecordNo = f_objTickerPlantNCDEXScripInfo.m_objTickerPlantSCripDetail.m_nRecordNo;
        }
    };
    /// <summary>
    /// Carries up to ten scrip detail records behind one header; the array length is fixed at 10
    /// whatever the count field says.
    /// </summary>
    public class CTickerPlantNCDEXMultiScripInfo {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        /// <summary>
        /// A plain integer kept apart from the array length; nothing here checks that it stays
        /// within 0..10.
        /// </summary>
        public int m_nNumberOfRecords;
        public CTickerPlantNCDEXScripDetail [] m_objNCDEXScripDetail;
        /// <summary>
        /// Fills all ten slots with new detail objects, so callers can write into any index without
        /// allocating. The header is not created here and stays null until assigned.
        /// </summary>
        public CTickerPlantNCDEXMultiScripInfo() {
            m_objNCDEXScripDetail = new CTickerPlantNCDEXScripDetail [10];
            for (int nCnt = 0; nCnt < 10; nCnt++) {
                m_objNCDEXScripDetail [nCnt] = new CTickerPlantNCDEXScripDetail();            
            }
        }
    };
    /// <summary>
    /// One index master record: an integer code, a fixed 11-byte name, an update time and a record
    /// number.
    /// </summary>
    public class CTickerPlantNCDEXIndexMaster {
        public int m_nFTCode;
        /// <summary>
        /// Allocated at exactly 11 bytes to match the 11-byte copy in
        /// CTickerPlantNCDEXIndexMasterInfo.CopyFrom.
        /// </summary>
        public byte [] m_btNCDEXIndexName;
        public int m_nLastUpdateTime;
        public int m_nRecordNo;
        /// <summary>
        /// Only the name array needs allocating; the integer fields start at 0.
        /// </summary>
        public CTickerPlantNCDEXIndexMaster() {
            m_btNCDEXIndexName = new byte [11];
        }
    };
    /// <summary>
    /// Pairs one header with one index master record; both are allocated in the constructor so
    /// CopyFrom can write into them.
    /// </summary>
    public class CTickerPlantNCDEXIndexMasterInfo {  
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantNCDEXIndexMaster m_objNCDEXIndexMasterRecord;
        public CTickerPlantNCDEXIndexMasterInfo() {
            m_objNCDEXIndexMasterRecord = new CTickerPlantNCDEXIndexMaster();
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        }           
        /// <summary>
        /// Overwrites this instance in place from the argument, which must be non-null with
        /// non-null header and record.
        /// </summary>
        public void CopyFrom (CTickerPlantNCDEXIndexMasterInfo f_objTickerPlantNCDEXIndexMasterInfo) {
            // Header copying is handed off to the header type's own CopyFrom instead of being done
            // field by field as in the scrip info CopyFrom.
            m_objTickerPlantMsgHeader.CopyFrom (f_objTickerPlantNCDEXIndexMasterInfo.m_objTickerPlantMsgHeader);            
            m_objNCDEXIndexMasterRecord.m_nLastUpdateTime = f_objTickerPlantNCDEXIndexMasterInfo.m_objNCDEXIndexMasterRecord.m_nLastUpdateTime;
            m_objNCDEXIndexMasterRecord.m_nFTCode = f_objTickerPlantNCDEXIndexMasterInfo.m_objNCDEXIndexMasterRecord.m_nFTCode;
            // Copies all 11 name bytes; this count matches the array size set by the
            // CTickerPlantNCDEXIndexMaster constructor.
            Buffer.BlockCopy (f_objTickerPlantNCDEXIndexMasterInfo.m_objNCDEXIndexMasterRecord.m_btNCDEXIndexName, 0, m_objNCDEXIndexMasterRecord.m_btNCDEXIndexName, 0, 11);
            m_objNCDEXIndexMasterRecord.m_nRecordNo = f_objTickerPlantNCDEXIndexMasterInfo.m_objNCDEXIndexMasterRecord.m_nRecordNo;
        }
    };
    /// <summary>
    /// Batch form of the index master: a header, a record count and a fixed array of ten records.
    /// </summary>
    public class CTickerPlantNCDEXMultiIndexMaster {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nNoOfRecords;
        public CTickerPlantNCDEXIndexMaster [] m_objTickerPlantIndexMasterRecord;
        /// <summary>
        /// Creates all ten records, each with its own 11-byte name array; as with the multi-scrip
        /// type, the header is left null.
        /// </summary>
        public CTickerPlantNCDEXMultiIndexMaster() {
            m_objTickerPlantIndexMasterRecord = new CTickerPlantNCDEXIndexMaster [10];
            for (int nCnt = 0; nCnt < 10; nCnt++) {
                m_objTickerPlantIndexMasterRecord [nCnt] = new CTickerPlantNCDEXIndexMaster();
            }
        }
    };
    /// <summary>
    /// Request for a scrip master download, made up of a header and a single update-time value.
    /// </summary>
    public class CTickerPlantNCDEXScripMasterDownloadReq {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        /// <summary>
        /// Plain integer carried with the request; its meaning is set by whoever builds and reads
        /// the request.
        /// </summary>
        public int m_nLastUpdateTime;
        public CTickerPlantNCDEXScripMasterDownloadReq() {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        }
    };    
    /// <summary>
    /// Index master download request with the same shape as the scrip master request: a header plus
    /// an update time.
    /// </summary>
    public class CTickerPlantNCDEXIndexMasterDownloadReq {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nLastUpdateTime;
        public CTickerPlantNCDEXIndexMasterDownloadReq() {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        }
    };
}
