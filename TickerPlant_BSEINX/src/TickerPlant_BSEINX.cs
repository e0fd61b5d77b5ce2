/*
 * Defines the BSE INX market-picture message and the scrip detail record. The message class
 * extends CGeneralMessage and reports a fixed segment id, instrument type and message code through
 * overrides that ignore instance state. It holds a header and a detail object, both created by its
 * constructor. CopyFrom overwrites one instance's header and detail contents from another, field
 * by field, so the two objects stay separate. The scrip detail class is a plain holder of Int32
 * fields and fixed-size byte buffers allocated at construction.
 */
using System;

using TickerPlant_Common;


namespace TickerPlant_BSEINX
{
    /// <summary>
    /// Market-picture message made of a shared header type and a BSE INX detail part, both public
    /// and written directly by whatever fills or reads the message.
    /// </summary>
    public class CTickerPlantBSEINXMarketPictureInfo : TickerPlant_Common.CGeneralMessage
    {
        /// <summary>
        /// Created by the constructor, so it is non-null after construction. CopyFrom writes into
        /// this existing object rather than replacing it, so any reference already held to it sees
        /// the copied values.
        /// </summary>
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        /// <summary>
        /// Same ownership rule as the header: allocated once here and then updated in place by
        /// CopyFrom, including its nested best buy/sell entries and OHLC object.
        /// </summary>
        public CTickerPlantBSEINXMarketPictureDetail m_objTickerPlantBSEINXMarketPictureDetail;

        /// <summary>
        /// Only the two part objects are allocated here. Any arrays inside them come from their own
        /// constructors, which CopyFrom relies on when it writes into them.
        /// </summary>
        public CTickerPlantBSEINXMarketPictureInfo()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            m_objTickerPlantBSEINXMarketPictureDetail = new CTickerPlantBSEINXMarketPictureDetail();
        }

        /// <summary>
        /// Returns a constant without reading m_objTickerPlantMsgHeader.m_nSegmentId, so this value
        /// and the header field can differ. CopyFrom copies the header field but does not change
        /// what this returns.
        /// </summary>
        public override int GetSegmentId()
        {
            return 64;
        }
        /// <summary>
        /// Constant, like GetSegmentId; it does not read the header's m_nInstrumentType.
        /// </summary>
        public override int GetInstrumentType()
        {
            return 1;
        }
        /// <summary>
        /// Constant message code. It is independent of the header's m_nMsgCode, which is only set
        /// by whoever fills the header or by CopyFrom.
        /// </summary>
        public override int GetMsgCode()
        {
            return 5;
        }

        public void CopyFrom(CTickerPlantBSEINXMarketPictureInfo f_objTickerPlantBSEINXMarketPictureInfo)
        {
            // Header scalars are assigned one by one into this instance's existing header. A null
            // argument fails here with NullReferenceException before anything is written. A
            // failure further down leaves every field assigned before it already overwritten,
            // because nothing is rolled back.
            this.m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            this.m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            this.m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            this.m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            this.m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            this.m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            // BlockCopy copies exactly 12 bytes from offset 0 to offset 0. Both version arrays
            // must be at least 12 bytes long, or it throws ArgumentException. Bytes past index 11
            // in the destination are left as they were.
            Buffer.BlockCopy(f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, this.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // Detail scalars are copied next. The header is already overwritten at this point, so
            // an exception from here on leaves a new header with an old detail.
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_nFTCode = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nFTCode;
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_nContractTokenNo = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nContractTokenNo;

            // Copies 13 bytes, which matches the 13-byte asset symbol buffer allocated in
            // CTickerPlantBSEINXScripDetail. Both detail arrays must hold at least 13 bytes. For
            // example, a source symbol of 5 characters followed by 8 zero bytes copies all 13
            // bytes, so a longer old value in the destination is fully cleared.
            Buffer.BlockCopy(f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btAssetSymbol, 0, this.m_objTickerPlantBSEINXMarketPictureDetail.m_btAssetSymbol, 0, 13);

            // Same rule with a 7-byte count, matching the 7-byte instrument name buffer in the
            // scrip detail class. Shorter arrays throw ArgumentException.
            Buffer.BlockCopy(f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btInstrumentName, 0, this.m_objTickerPlantBSEINXMarketPictureDetail.m_btInstrumentName, 0, 7);

            this.m_objTickerPlantBSEINXMarketPictureDetail.m_nTradedValue = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nTradedValue;
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_nLastTradeRate = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nLastTradeRate;
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_nLastTradeQty = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nLastTradeQty;
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_nAssetCode = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nAssetCode;
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_nNoOfTrades = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nNoOfTrades;
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_nTradedVolume = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nTradedVolume;
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_btTradeValueFlag = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btTradeValueFlag;
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_btTrend = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_btTrend;
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_nLowerCircuitLimit = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nLowerCircuitLimit;
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_nUpperCircuitLimit = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nUpperCircuitLimit;
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeightedAverage = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeightedAverage;
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_nMarketType = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nMarketType;
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_nSessionNumber = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nSessionNumber;
            // The fixed bound of 5 needs both best buy/sell arrays to have at least five entries.
            // Otherwise indexing throws IndexOutOfRangeException after the earlier fields have
            // already been copied. Entries past index 4 are not touched.
            for (int i = 0; i < 5; i++)
            {

                // Each member is assigned into the destination's own entry at the same index. The
                // two arrays stay independent, and later changes to the source's levels do not
                // show up here.
                this.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[i].m_nBuyQty = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[i].m_nBuyQty;
                this.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[i].m_nSellQty = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[i].m_nSellQty;
                this.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[i].m_nBuyRate = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[i].m_nBuyRate;
                this.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[i].m_nSellRate = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[i].m_nSellRate;
                this.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[i].m_nNoOfBuyAtPrice = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[i].m_nNoOfBuyAtPrice;
                this.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[i].m_nNoOfAskAtPrice = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXBestBuySell[i].m_nNoOfAskAtPrice;
            }
            // The four OHLC rates are copied into the destination's existing OHLC object, which
            // must be non-null in both instances.
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nOpenRate = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nOpenRate;
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nHighRate = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nHighRate;
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nLowRate = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nLowRate;
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nCloseRate = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_objTickerPlantBSEINXOHLC.m_nCloseRate;
            // The price multiplier travels with the rates, so a copy keeps the rates and their
            // multiplier consistent as a pair.
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_nPriceMultiplier = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPriceMultiplier;
            // This block copies the previous-session values, one assignment per field.
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevATP = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevATP;
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_nPreviousCloseRate = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPreviousCloseRate;
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevLTP = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevLTP;
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevHighPrice = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevHighPrice;
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevLowPrice = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevLowPrice;
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevNoofTrades = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevNoofTrades;
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevOpenInterest = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevOpenInterest;
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevOpenPrice = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevOpenPrice;
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevSettlementPrice = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevSettlementPrice;
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevTotalTradedQty = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevTotalTradedQty;
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevTotalTradedValue = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevTotalTradedValue;
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevWAP = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nPrevWAP;

            // The period high/low values come last. A partial failure can therefore never leave
            // these updated while earlier fields are stale.
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_nMonthHighPrice = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nMonthHighPrice;
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_nMonthLowPrice = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nMonthLowPrice;
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeek52HighPrice = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeek52HighPrice;
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeek52LowPrice = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeek52LowPrice;
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeekHighPrice = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeekHighPrice;
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeekLowPrice = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeekLowPrice;
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeekClosePrice = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nWeekClosePrice;
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_nLifeTimeHighPrice = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nLifeTimeHighPrice;
            this.m_objTickerPlantBSEINXMarketPictureDetail.m_nLifeTimeLowPrice = f_objTickerPlantBSEINXMarketPictureInfo.m_objTickerPlantBSEINXMarketPictureDetail.m_nLifeTimeLowPrice;
        }

    }

    /// <summary>
    /// Static record of a contract: numeric Int32 fields plus fixed-width byte text fields. It has
    /// no methods, so filling and reading it is left entirely to callers.
    /// </summary>
    public class CTickerPlantBSEINXScripDetail
    {
        // Widths of the text fields below (their lengths in CBSEINXConstants and the terminator), as the main program
        // (046) sizes the profile entries of its control broadcast requests (tagInfoFeedBSEINXProfileReq) by them.
        public const int INFOFEED_BSEINX_MAX_ASSET_SYMBOL = CBSEINXConstants.INFOFEED_BSE_INX_ASSET_SYMBOL_LEN + 1;
        /// <summary>
        /// Because these are const, their values are compiled into every assembly that references
        /// them. After a length in CBSEINXConstants changes, those callers need a rebuild to see
        /// the new width.
        /// </summary>
        public const int INFOFEED_BSEINX_MAX_INST_NAME = CBSEINXConstants.INFOFEED_BSE_INX_INSTRUMENT_NAME_LEN + 1;
        public const int INFOFEED_BSEINX_OPTION_TYPE = CBSEINXConstants.INFOFEED_BSE_INX_OPTION_LEN + 1;
        /// <summary>
        /// The Int32 fields are all zero until a caller assigns them; the constructor sets none of
        /// them.
        /// </summary>
        public Int32 m_nContractTokenNo;
        public Int32 m_nAssetCode;
        /// <summary>
        /// This and the other byte[] fields are created by the constructor at fixed lengths and
        /// never resized in this class. Writers must keep each value within its array's length.
        /// </summary>
        public byte[] m_btAssetSymbol;
        public Int32 m_nFTCode;
        public byte[] m_btInstrumentName;
        public byte[] m_btOptionType;
        public Int32 m_nStrikePrice;
        public Int32 m_nExpiryDate;
        public byte[] m_btAssetClass;
        public byte[] m_btUnderlyingAsset;
        public byte[] m_btUnderlyingAssetGroup;
        public Int32 m_nBasePrice;
        public byte[] m_btAssetDescription;
        public Int32 m_nQuotationQty;
        public byte[] m_btQuotationUnit;
        public Int32 m_nCapacityGroupId;
        public Int32 m_nSpreadInstrumentId;
        public Int32 m_nProductId;
        public Int32 m_nPartitionId;
        public Int32 m_nTradableLot;
        public Int32 m_nTickSize;
        public Int32 m_nNearMonthContractTokenNo;
        public Int32 m_nFarMonthContractTokenNo;
        public Int32 m_nContractStartDateTime;
        public Int32 m_nContractEndDateTime;
        public Int32 m_nTenderStartDateTime;
        public Int32 m_nTenderEndDate;
        public Int32 m_nDeliveryStartDate;
        public Int32 m_nDeliveryEndDate;
        public Int32 m_nMaturityDateTime;
        public byte[] m_btQuantoProductIdentifier;
        /// <summary>
        /// Held as a 2-byte buffer like the other text fields, not as a bool. Any meaning of its
        /// bytes is left to callers.
        /// </summary>
        public byte[] m_btRecordDeleted;
        public byte[] m_btContractName;
        public Int32 m_nPriceNumerator;
        public Int32 m_nPriceDenominator;
        public Int32 m_nGeneralNumerator;
        public Int32 m_nGeneralDenominator;
        public Int32 m_nLotNumerator;
        public Int32 m_nLotDenominator;
        public Int32 m_nDecimalLocator;
        /// <summary>
        /// A 51-byte reserved buffer. Like the other buffers it is zero-filled on creation and
        /// carries whatever a caller writes into it.
        /// </summary>
        public byte[] m_btReserved1;
        public byte[] m_btTradingCurrency;
        public byte[] m_btSettlementCurrency;
        public Int32 m_nDeliveryWeight;
        public byte[] m_btDeliveryUnit;
        public Int32 m_nContractMonth;
        public Int32 m_nReserved2;
        public Int32 m_nDeliveryContractSize;
        public byte[] m_btPerformanceBondCurrency;
        public Int32 m_nComplexInstrumentType;
        public Int32 m_nReserved3;
        public Int32 m_nReserved4;
        public Int32 m_nCreateTime;
        public Int32 m_nLastUpdateTime;
        public Int32 m_nContractType;
        /// <summary>
        /// Allocates every byte[] field with a fixed length. New byte arrays are zero-filled, so a
        /// value shorter than its buffer leaves trailing zero bytes after it.
        /// </summary>
        public CTickerPlantBSEINXScripDetail()
        {
            // The 7-byte instrument name and the 13-byte asset symbol use the same lengths that
            // CopyFrom passes to BlockCopy for the matching market-picture fields.
            m_btInstrumentName = new byte[7];
            m_btAssetSymbol = new byte[13];
            m_btOptionType = new byte[3];
            m_btAssetClass = new byte[7];
            m_btUnderlyingAsset = new byte[13];
            // The group and the description both get 26 bytes, the largest text buffers here apart
            // from the 31-byte contract name and the 51-byte reserved area.
            m_btUnderlyingAssetGroup = new byte[26];
            m_btAssetDescription = new byte[26];
            m_btQuotationUnit = new byte[21];
            m_btQuantoProductIdentifier = new byte[2];
            m_btRecordDeleted = new byte[2];
            m_btContractName = new byte[31];
            m_btReserved1 = new byte[51];
            m_btTradingCurrency = new byte[4];
            m_btSettlementCurrency = new byte[4];
            m_btDeliveryUnit = new byte[21];
            m_btPerformanceBondCurrency = new byte[4];
        }
    }
}
