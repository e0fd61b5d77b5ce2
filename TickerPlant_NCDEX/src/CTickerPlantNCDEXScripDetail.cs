/*
 * Holds one contract's master-record attributes as public fields. Text values sit in fixed-width
 * byte arrays, and numbers use Int16, Int32 or Int64 as each field is declared. The class has no
 * base type, header or methods. Its constructor only allocates every byte array at a set length,
 * so none of those fields is null on a new instance and all of them start zero-filled. Code that
 * fills or reads these arrays has to respect those lengths, because nothing here checks or resizes
 * them.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_NCDEX
{
    public class CTickerPlantNCDEXScripDetail
    {
        /// <summary>
        /// No message header here, unlike the streamed records in this namespace.
        /// </summary>
        public Int32 m_nFTCode;
        public Int32 m_nToken;
        public Int32 m_nAssetToken;
        public Byte[] m_btInstrumentName;
        public Byte[] m_btSymbol;
        public Byte[] m_btSeries;
        /// <summary>
        /// The reserved arrays are allocated like the others but are never read or written inside
        /// this class.
        /// </summary>
        public Byte[] m_btReserved;
        public Int32 m_nExpiryDate;
        public Int32 m_nStrikePrice;
        public Byte[] m_btOptionType;
        public Byte[] m_btReserved1;
        /// <summary>
        /// Status and permission fields are 16-bit. Values outside -32768..32767 cannot be stored
        /// here.
        /// </summary>
        public Int16 m_nCALevel;
        public Byte[] m_btReserved2;
        public Int16 m_nPermittedToTrade;
        public Int16 m_nIssueRate;
        public Int16 m_nNormalSecurityStatus;
        public Int16 m_nNormalMarketAllowed;
        public Byte[] m_btReserved33;
        public Int16 m_nOddLotSecurityStatus;
        public Int16 m_nOddLotMarketAllowed;
        public Byte[] m_btReserved331;
        public Int16 m_nSpotSecurityStatus;
        public Int16 m_nSpotMarketAllowed;
        public Byte[] m_btReserved332;

        public Int16 m_nAuctionSecurityStatus;
        public Int16 m_nAuctionMarketAllowed;
        public Byte[] m_btReserved333;
        public Int32 m_nInterestPaymentDate;
        public Int32 m_nIssueStartDate;
        public Int32 m_nIssueMaturityDate;
        public Int32 m_nMarginPercentage;
        public Int32 m_nMinimumLotQuantity;
        public Int32 m_nBoardLotQuantity;
        public Int32 m_nTickSize;
        /// <summary>
        /// Capital, freeze and warning quantities are the only 64-bit fields. The dates and prices
        /// around them stay Int32.
        /// </summary>
        public Int64 m_nIssuedCapital;
        public Int64 m_nFreezeQuantity;
        public Int64 m_nWarningQuantity;
        public Int32 m_nListingDate;
        public Int32 m_nExpulsionDate;
        public Int32 m_nReadmissionDate;
        public Int32 m_nRecordDate;
        public Int32 m_nNoDeliveryStartDate;
        public Int32 m_nNoDeliveryEndDate;
        public Int32 m_nLowPriceRange;
        public Int32 m_nHighPriceRange;
        public Int32 m_nExDate;
        public Int32 m_nBookClosureStartDate;
        public Int32 m_nBookClosureEndDate;
        public Int32 m_nLocalDBUpdateDateTime;
        public Int32 m_nExcerciseStartDate;
        public Int32 m_nExcerciseEndDate;
        /// <summary>
        /// Two more 16-bit fields, unlike the Int32 dates declared just before them.
        /// </summary>
        public Int16 m_nTickerSelection;
        public Int16 m_nOldTokenNumber;
        public Byte[] m_btCreditRating;
        public Byte[] m_btName;
        /// <summary>
        /// Single-byte flags. Each defaults to 0 because the constructor never sets them.
        /// </summary>
        public Byte m_btAGMEGM;
        public Byte m_btInterestDividend;
        public Byte m_btRightsBonus;
        public Byte m_btMFAON;
        public Byte[] m_btRemarks;
        public Byte m_btExStyle;
        public Byte m_btExAllowed;
        public Byte m_btExRejectionAllowed;
        public Byte m_btPlAllowed;
        public Byte m_btCheckSum;
        public Byte m_btIsCorporateAdjusted;


        //// new fields
        public Byte[] m_btSymbolForAsset;
        /// <summary>
        /// m_btSymbolForAsset and m_btInstrumentOfAsset get 11 and 7 bytes, the same widths as
        /// m_btSymbol and m_btInstrumentName.
        /// </summary>
        public Byte[] m_btInstrumentOfAsset;
        public Byte[] m_btPriceUnit;
        public Byte[] m_btQtyUnit;
        /// <summary>
        /// m_nPriceNum and m_nPriceDen are stored as separate integers. No division or combination
        /// is done in this class.
        /// </summary>
        public Int32 m_nPriceNum;
        public Int32 m_nPriceDen;
        public Int32 m_nDeliveryLotQty;
        public Byte[] m_btDeliveryUnit;

        //// NCDEX Specific fields
        public Int32 m_nBasePrice;
        /// <summary>
        /// These last fields, with m_nBasePrice, get no setup in the constructor and start at 0.
        /// </summary>
        public Byte m_btDeleteFlag;
        public Int32 m_nRecordNo;

        public CTickerPlantNCDEXScripDetail()
        {
            // Every array-typed field gets a buffer here. A new byte array field added to the
            // class would stay null unless it is allocated here too.
            this.m_btInstrumentName = new byte[7];
            this.m_btSymbol = new byte[11];
            this.m_btSeries = new byte[3];
            this.m_btReserved = new byte[5];
            this.m_btOptionType = new byte[3];
            this.m_btReserved1 = new byte[3];
            this.m_btReserved2 = new byte[4];
            this.m_btReserved33 = new byte[3];
            this.m_btReserved331 = new byte[3];
            this.m_btReserved332 = new byte[3];
            this.m_btReserved333 = new byte[3];
            this.m_btCreditRating = new byte[13];
            this.m_btName = new byte[26];
            this.m_btRemarks = new byte[25];

            // Price and quantity unit buffers are 21 bytes, matching the spot touchline record's
            // unit buffers.
            this.m_btSymbolForAsset = new byte[11];
            this.m_btInstrumentOfAsset = new byte[7];
            this.m_btPriceUnit = new byte[21];
            this.m_btQtyUnit = new byte[21];
            this.m_btDeliveryUnit = new byte[11];
        }

    } // End of CTickerPlantNCDEXScripDetail class
} // End of namespace
