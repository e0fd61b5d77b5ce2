/*
 * Holds MCX market data in plain mutable classes: an index snapshot, extended index statistics, a
 * scrip master record with a reserved-field layout, an index master record, and a store for a spot
 * touchline. The index, scrip and index master message classes wrap a CTickerPlantMsgHeader with
 * their payload and offer CopyFrom, which moves values field by field into objects and
 * fixed-length byte arrays the target allocated in its constructor, so instances are reused
 * instead of reallocated. Both index classes derive from CGeneralMessage and answer segment id and
 * message code with constants, while instrument type comes from the header. The byte-array sizes
 * set in constructors and the counts passed to Buffer.BlockCopy must stay in step.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_MCX
{
    /// <summary>
    /// Holds one index snapshot: header, identifying code and name, last traded price, OHLC,
    /// previous-day values, running sums and the gain, loss and RSI figures that CopyFrom treats
    /// specially.
    /// </summary>
    public class CTickerPlantMCXIndex : CGeneralMessage
    {

        /// <summary>
        /// The header and OHLC objects are created in the constructor and CopyFrom only writes into
        /// them, so references taken earlier keep seeing later copies.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        /// <summary>
        /// Fixed at 21 bytes by the constructor; CopyFrom always copies exactly 21 bytes, so a
        /// replacement array must be at least that long.
        /// </summary>
        public byte[] m_btMCXIndexName;
        public int m_nMCXLastTradedPrice;
        public CTickerPlantMCXOHLC m_objTickerPlantMCXOHLC;
        public int m_nMCXPreviousClosingIndex;
        public int m_nWeek52HighPrice;
        public int m_nWeek52LowPrice;
        public int m_nPrevOpen;
        public int m_nPrevHigh;
        public int m_nPrevLow;
        public int m_nPreviousToPreviousDayClose;
        /// <summary>
        /// The four running sums are 64-bit, unlike the int price fields, and CopyFrom copies them
        /// unconditionally.
        /// </summary>
        public long m_nSumOf19Days;
        public long m_nSumOf49Days;
        public long m_nSumOf99Days;
        public long m_nSumOf199Days;
        /// <summary>
        /// These two fields and m_nRSI13Sum are copied by a different rule than the rest: a zero in
        /// the source is treated as absent.
        /// </summary>
        public long m_nPrevAverageGain;
        public long m_nPrevAverageLoss;
        public int m_nRSI13Sum;

        /// <summary>
        /// Returns the constant 2 regardless of the header's m_nSegmentId, so the header value and
        /// this override can differ.
        /// </summary>
        public override int  GetSegmentId()
        {
            return(2);
        }

        public override int GetInstrumentType()
        {
            // Reads the live header value, so it reflects whatever CopyFrom or the code filling
            // the header last stored.
            return (m_objTickerPlantMsgHeader.m_nInstrumentType);
        }

        public override int GetMsgCode()
        {
            // Constant 2, independent of m_objTickerPlantMsgHeader.m_nMsgCode.
            return (2);
        }

        /// <summary>
        /// Preallocates the nested objects and the name buffer so CopyFrom can write into them
        /// without allocating.
        /// </summary>
        public CTickerPlantMCXIndex()
        {
            m_objTickerPlantMCXOHLC = new CTickerPlantMCXOHLC();
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_btMCXIndexName = new byte[21];
        }

        /// <summary>
        /// Copies the source into this instance value by value; the target's own objects and arrays
        /// stay in place. The source needs a non-null header, OHLC object and a name array of at
        /// least 21 bytes, or the dereference or BlockCopy throws.
        /// </summary>
        public void CopyFrom(CTickerPlantMCXIndex f_objTickerPlantMCXIndex)
        {
            // Header fields are copied one by one into this instance's own header object rather
            // than sharing the source's header.
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantMCXIndex.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantMCXIndex.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantMCXIndex.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantMCXIndex.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantMCXIndex.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantMCXIndex.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Copies 12 bytes of the version array into the target's existing array rather than
            // sharing the reference.
            Buffer.BlockCopy(f_objTickerPlantMCXIndex.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // OHLC values are copied individually into the target's own OHLC object.
            m_objTickerPlantMCXOHLC.m_nMCXOpenRate = f_objTickerPlantMCXIndex.m_objTickerPlantMCXOHLC.m_nMCXOpenRate;
            m_objTickerPlantMCXOHLC.m_nMCXHighRate = f_objTickerPlantMCXIndex.m_objTickerPlantMCXOHLC.m_nMCXHighRate;
            m_objTickerPlantMCXOHLC.m_nMCXLowRate = f_objTickerPlantMCXIndex.m_objTickerPlantMCXOHLC.m_nMCXLowRate;
            m_objTickerPlantMCXOHLC.m_nMCXCloseRate = f_objTickerPlantMCXIndex.m_objTickerPlantMCXOHLC.m_nMCXCloseRate;

            m_nFTCode = f_objTickerPlantMCXIndex.m_nFTCode;
            m_nMCXLastTradedPrice = f_objTickerPlantMCXIndex.m_nMCXLastTradedPrice;
            m_nMCXPreviousClosingIndex = f_objTickerPlantMCXIndex.m_nMCXPreviousClosingIndex;
            Buffer.BlockCopy(f_objTickerPlantMCXIndex.m_btMCXIndexName, 0, m_btMCXIndexName, 0, 21);

            m_nWeek52HighPrice = f_objTickerPlantMCXIndex.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objTickerPlantMCXIndex.m_nWeek52LowPrice;
            m_nPrevHigh = f_objTickerPlantMCXIndex.m_nPrevHigh;
            m_nPrevLow = f_objTickerPlantMCXIndex.m_nPrevLow;
            m_nPrevOpen = f_objTickerPlantMCXIndex.m_nPrevOpen;
            m_nPreviousToPreviousDayClose = f_objTickerPlantMCXIndex.m_nPreviousToPreviousDayClose;
            m_nSumOf19Days = f_objTickerPlantMCXIndex.m_nSumOf19Days;
            m_nSumOf49Days = f_objTickerPlantMCXIndex.m_nSumOf49Days;
            m_nSumOf99Days = f_objTickerPlantMCXIndex.m_nSumOf99Days;
            m_nSumOf199Days = f_objTickerPlantMCXIndex.m_nSumOf199Days;

            // Zero in the source counts as no value: the target keeps its own figure and writes it
            // back into the source, so both end equal. Example: source gain 0 and target 150 gives
            // source 150, target 150; source 200 gives target 200. These three blocks are the only
            // place CopyFrom changes its argument.
            if (f_objTickerPlantMCXIndex.m_nPrevAverageGain != 0)
            {
                m_nPrevAverageGain = f_objTickerPlantMCXIndex.m_nPrevAverageGain;
            }
            else
            {
                f_objTickerPlantMCXIndex.m_nPrevAverageGain = m_nPrevAverageGain;
            }
            // Same rule for the loss: a non-zero source value wins, a zero is back-filled from the
            // target.
            if (f_objTickerPlantMCXIndex.m_nPrevAverageLoss != 0)
            {
                m_nPrevAverageLoss = f_objTickerPlantMCXIndex.m_nPrevAverageLoss;
            }
            else
            {
                f_objTickerPlantMCXIndex.m_nPrevAverageLoss = m_nPrevAverageLoss;
            }
            // Same rule for the RSI13 sum; a source value of exactly 0 cannot reach the target and
            // is instead replaced in the source by the target's value.
            if (f_objTickerPlantMCXIndex.m_nRSI13Sum != 0)
            {
                m_nRSI13Sum = f_objTickerPlantMCXIndex.m_nRSI13Sum;
            }
            else
            {
                f_objTickerPlantMCXIndex.m_nRSI13Sum = m_nRSI13Sum;
            }
        }
    }

    /// <summary>
    /// Extended index statistics under message code 90006: previous-day, weekly, monthly, 52-week
    /// and lifetime highs and lows, plus the same running sums as the snapshot class, but no OHLC
    /// object or last traded price.
    /// </summary>
    public class CTickerPlantMCXIndexAdditional : CGeneralMessage
    {

        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        /// <summary>
        /// 21 bytes, matching the BlockCopy length in CopyFrom.
        /// </summary>
        public byte[] m_btIndexName;
        public int m_nPrevOpenPrice;
        public int m_nPrevHighPrice;
        public int m_nPrevLowPrice;
        public int m_nPrevClosePrice;
        public int m_nWeekClosePrice;
        public int m_nWeekHighPrice;
        public int m_nWeekLowPrice;
        public int m_nMonthHighPrice;
        public int m_nMonthLowPrice;
        public int m_nWeek52HighPrice;
        public int m_nWeek52LowPrice;
        /// <summary>
        /// The 52-week timestamps are stored as int next to the prices and copied as plain values.
        /// </summary>
        public int m_nWeek52HighMsgTimeStamp;
        public int m_nWeek52LowMsgTimeStamp;
        public int m_nLifeTimeHighPrice;
        public int m_nLifeTimeLowPrice;
        public int m_nPreviousToPreviousDayClose;
        public long m_nSumOf19Days;
        public long m_nSumOf49Days;
        public long m_nSumOf99Days;
        public long m_nSumOf199Days;
        public long m_nPrevAverageGain;
        public long m_nPrevAverageLoss;
        public int m_nRSI13Sum;

        /// <summary>
        /// Constant 2 as in the snapshot class; the header's segment id is not consulted.
        /// </summary>
        public override int GetSegmentId()
        {
            return (2);
        }

        public override int GetInstrumentType()
        {
            return (m_objTickerPlantMsgHeader.m_nInstrumentType);
        }

        public override int GetMsgCode()
        {
            // Constant 90006, not read from the header's m_nMsgCode.
            return (90006);
        }

        /// <summary>
        /// Only the header and name buffer need allocating, since every other field is a value
        /// type.
        /// </summary>
        public CTickerPlantMCXIndexAdditional()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_btIndexName = new byte[21];
        }

        /// <summary>
        /// Copies every field unconditionally and only reads the source, unlike
        /// CTickerPlantMCXIndex.CopyFrom, which can write back into its argument.
        /// </summary>
        public void CopyFrom(CTickerPlantMCXIndexAdditional f_objTickerPlantMCXIndexAdditional)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantMCXIndexAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantMCXIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantMCXIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantMCXIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantMCXIndexAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantMCXIndexAdditional.m_objTickerPlantMsgHeader.m_nSegmentId;
            Buffer.BlockCopy(f_objTickerPlantMCXIndexAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            m_nFTCode = f_objTickerPlantMCXIndexAdditional.m_nFTCode;
            // The source name array must hold at least 21 bytes, or BlockCopy throws
            // ArgumentException.
            Buffer.BlockCopy(f_objTickerPlantMCXIndexAdditional.m_btIndexName, 0, m_btIndexName, 0, 21);

            m_nWeek52HighPrice = f_objTickerPlantMCXIndexAdditional.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objTickerPlantMCXIndexAdditional.m_nWeek52LowPrice;
            m_nLifeTimeHighPrice = f_objTickerPlantMCXIndexAdditional.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objTickerPlantMCXIndexAdditional.m_nLifeTimeLowPrice;

            m_nPrevHighPrice = f_objTickerPlantMCXIndexAdditional.m_nPrevHighPrice;
            m_nPrevLowPrice = f_objTickerPlantMCXIndexAdditional.m_nPrevLowPrice;
            m_nPrevOpenPrice = f_objTickerPlantMCXIndexAdditional.m_nPrevOpenPrice;
            m_nPreviousToPreviousDayClose = f_objTickerPlantMCXIndexAdditional.m_nPreviousToPreviousDayClose;
            m_nPrevClosePrice = f_objTickerPlantMCXIndexAdditional.m_nPrevClosePrice;
            m_nWeekClosePrice = f_objTickerPlantMCXIndexAdditional.m_nWeekClosePrice;
            m_nWeekHighPrice = f_objTickerPlantMCXIndexAdditional.m_nWeekHighPrice;
            m_nWeekLowPrice = f_objTickerPlantMCXIndexAdditional.m_nWeekLowPrice;
            m_nMonthHighPrice = f_objTickerPlantMCXIndexAdditional.m_nMonthHighPrice;
            m_nMonthLowPrice = f_objTickerPlantMCXIndexAdditional.m_nMonthLowPrice;
            m_nWeek52HighMsgTimeStamp = f_objTickerPlantMCXIndexAdditional.m_nWeek52HighMsgTimeStamp;
            m_nWeek52LowMsgTimeStamp = f_objTickerPlantMCXIndexAdditional.m_nWeek52LowMsgTimeStamp;

            m_nSumOf19Days = f_objTickerPlantMCXIndexAdditional.m_nSumOf19Days;
            m_nSumOf49Days = f_objTickerPlantMCXIndexAdditional.m_nSumOf49Days;
            m_nSumOf99Days = f_objTickerPlantMCXIndexAdditional.m_nSumOf99Days;
            m_nSumOf199Days = f_objTickerPlantMCXIndexAdditional.m_nSumOf199Days;

            // Plain assignment here: a zero source value replaces a non-zero target value, the
            // opposite of the snapshot class's rule for these fields.
            m_nPrevAverageGain = f_objTickerPlantMCXIndexAdditional.m_nPrevAverageGain;
            m_nPrevAverageLoss = f_objTickerPlantMCXIndexAdditional.m_nPrevAverageLoss;
            m_nRSI13Sum = f_objTickerPlantMCXIndexAdditional.m_nRSI13Sum;

        }
    }



    /// <summary>
    /// Flat record of one scrip's contract master data; it has no header and no copy method, and
    /// CTickerPlantMCXScripInfo.CopyFrom copies it.
    /// </summary>
    public class CTickerPlantMCXScripDetail
    {
        public int m_nFTCode;
        public int m_nInstrumentIdentifier;
        /// <summary>
        /// Fixed-length byte field; its size is set in the constructor below.
        /// </summary>
        public byte[] m_btInstrumentCode;
        public short m_nMCXInstrumentType;
        public short m_nPermitTrading;
        public int m_nContractStartDate;
        public int m_nLastTradingDate;
        public int m_nLotSize;
        public int m_nTickSize;
        public byte[] m_btInstrumentDescription;
        public int m_nDeliveryStartDate;
        public int m_nDeliveryEndDate;
        public short m_nIndexFlag;
        public short m_nDefaultIndex;
        public short m_nGroupIndex;
        public short m_nFeedFlag;
        public int m_nLastModifiedDate;
        /// <summary>
        /// A single byte, copied by value rather than through BlockCopy.
        /// </summary>
        public byte m_btInstrumentDeleted;
        public byte[] m_btInstrumentInfo;
        public short m_nMinimumLot;
        public int m_nTenderPeriodStartDate;
        public int m_nTenderPeriodEndDate;
        public byte[] m_btCommodityGroup;
        public byte[] m_btNameofUnderlyingCommodity;
        public int m_nIdentifieroftheUnderlying;
        public byte[] m_btInstrumentName;
        public int m_nOriginalExpiryDate;
        public int m_nStrikePrice;
        public byte[] m_btOptionType;
        public short m_nCALevel;
        public byte[] m_btPriceQuoteUnit;
        public int m_nPriceQuoteQuantity;
        public short m_nTermsofDailyPriceRange;
        /// <summary>
        /// This range, the margin rate, the maximum transaction value and the numerator and
        /// denominator pairs are 64-bit, while most other numbers are int or short.
        /// </summary>
        public long m_nDailyPriceRange;
        public short m_nTenderPeriodIndicator;
        public short m_nSettlementMethod;
        public short m_nTermsofMargin;
        public long m_nMarginRate;
        public int m_nBasePrice;
        public int m_nMaximumSingleTransactionQuantity;
        public long m_nMaximumSingleTransactionValue;
        public int m_nNearMonthInstrumentIdentifier;
        public int m_nFarMonthInstrumentIdentifier;
        public byte[] m_btTradingUnit;
        public long m_nTradingUnitFactor;
        public byte[] m_btDeliveryUnit;
        public long m_nPriceNumerator;
        public byte[] m_btSpecification;
        public long m_nPriceDenominator;
        public long m_nGeneralNumerator;
        public long m_nGeneralDenominator;
        public int m_nLastUpdateTime;
        public byte[] m_btContractMonth;
        public int m_nRecordNo;

        /// <summary>
        /// Allocates each byte-array field at a fixed size; CTickerPlantMCXScripInfo.CopyFrom
        /// passes matching counts, so a size change here needs the same change there. Example:
        /// m_btSpecification is 101 bytes and is copied with count 101.
        /// </summary>
        public CTickerPlantMCXScripDetail()
        {
            m_btCommodityGroup = new byte[26];
            m_btDeliveryUnit = new byte[6];
            m_btInstrumentCode = new byte[14];
            m_btInstrumentDescription = new byte[26];
            m_btInstrumentInfo = new byte[41];
            m_btInstrumentName = new byte[7];
            m_btNameofUnderlyingCommodity = new byte[11];
            m_btOptionType = new byte[3];
            m_btSpecification = new byte[101];
            m_btTradingUnit = new byte[6];
            m_btPriceQuoteUnit = new byte[6];
            m_btContractMonth = new byte[11];

        }
    }

    /// <summary>
    /// Layout of reserved fields only: two byte arrays and a run of int and short fields, with no
    /// methods beyond the constructor.
    /// </summary>
    public class CTickerPlantMCXReservedScripDetail
    {
        public byte[] m_btReserved1;
        public int m_nReserved2;
        public int m_nReserved3;
        public byte[] m_btReserved4;
        public short m_nReserved5;
        public short m_nReserved6;
        public short m_nReserved7;
        public short m_nReserved8;
        public short m_nReserved9;
        public int m_nReserved10;
        public int m_nReserved11;
        public int m_nReserved12;
        public int m_nReserved13;
        public int m_nReserved14;
        public int m_nReserved15;
        public short m_nReserved16;
        public short m_nReserved17;
        public short m_nReserved18;
        public short m_nReserved19;
        public short m_nReserved20;
        public int m_nReserved21;
        public short m_nReserved22;
        public short m_nReserved23;
        public short m_nReserved24;
        public short m_nReserved25;
        public short m_nReserved26;
        public short m_nReserved27;
        public short m_nReserved28;
        public short m_nReserved29;
        public short m_nReserved30;
        public short m_nReserved31;
        public short m_nReserved32;

        public CTickerPlantMCXReservedScripDetail()
        {
            // The two array fields get 4 and 13 bytes; every numeric field starts at zero by
            // default.
            m_btReserved1 = new byte[4];
            m_btReserved4 = new byte[13];
        }
    }

    /// <summary>
    /// Pairs a message header with one scrip detail record; both are created in the constructor and
    /// reused by CopyFrom.
    /// </summary>
    public class CTickerPlantMCXScripInfo
    {

        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantMCXScripDetail m_objScripDetail;

        public CTickerPlantMCXScripInfo()
        {
            m_objScripDetail = new CTickerPlantMCXScripDetail();
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        }
        /// <summary>
        /// Copies the header values, then the scrip detail's numeric fields and byte arrays, into
        /// the target's existing objects; each BlockCopy count equals the length allocated in
        /// CTickerPlantMCXScripDetail's constructor, so source arrays must be at least that long.
        /// </summary>
        public void CopyFrom(CTickerPlantMCXScripInfo f_objTickerPlantMCXScripInfo)
        {

            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantMCXScripInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantMCXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantMCXScripInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantMCXScripInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantMCXScripInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantMCXScripInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            Buffer.BlockCopy(f_objTickerPlantMCXScripInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // Each assignment is independent, so the order of these lines has no effect on the
            // result.
            m_objScripDetail.m_nBasePrice = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nBasePrice;
            m_objScripDetail.m_nCALevel = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nCALevel;
            m_objScripDetail.m_nContractStartDate = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nContractStartDate;
            m_objScripDetail.m_nDailyPriceRange = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nDailyPriceRange;
            m_objScripDetail.m_nDefaultIndex = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nDefaultIndex;
            m_objScripDetail.m_nDeliveryEndDate = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nDeliveryEndDate;
            m_objScripDetail.m_nDeliveryStartDate = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nDeliveryStartDate;
            m_objScripDetail.m_nFarMonthInstrumentIdentifier = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nFarMonthInstrumentIdentifier;
            m_objScripDetail.m_nFeedFlag = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nFeedFlag;
            m_objScripDetail.m_nFTCode = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nFTCode;
            m_objScripDetail.m_nGeneralDenominator = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nGeneralDenominator;
            m_objScripDetail.m_nGeneralNumerator = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nGeneralNumerator;
            m_objScripDetail.m_nGroupIndex = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nGroupIndex;
            m_objScripDetail.m_nIdentifieroftheUnderlying = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nIdentifieroftheUnderlying;
            m_objScripDetail.m_nIndexFlag = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nIndexFlag;
            m_objScripDetail.m_nInstrumentIdentifier = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nInstrumentIdentifier;
            m_objScripDetail.m_nInstrumentIdentifier = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nInstrumentIdentifier;
            m_objScripDetail.m_nLastModifiedDate = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nLastModifiedDate;
            m_objScripDetail.m_nLastTradingDate = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nLastTradingDate;
            m_objScripDetail.m_nLastUpdateTime = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nLastUpdateTime;
            m_objScripDetail.m_nLotSize = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nLotSize;
            m_objScripDetail.m_nMarginRate = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nMarginRate;
            m_objScripDetail.m_nMaximumSingleTransactionQuantity = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nMaximumSingleTransactionQuantity;
            m_objScripDetail.m_nMaximumSingleTransactionValue = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nMaximumSingleTransactionValue;
            m_objScripDetail.m_nMCXInstrumentType = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nMCXInstrumentType;
            m_objScripDetail.m_nMinimumLot = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nMinimumLot;
            m_objScripDetail.m_nNearMonthInstrumentIdentifier = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nNearMonthInstrumentIdentifier;
            m_objScripDetail.m_nOriginalExpiryDate = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nOriginalExpiryDate;
            m_objScripDetail.m_nPermitTrading = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nPermitTrading;
            m_objScripDetail.m_nPriceDenominator = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nPriceDenominator;
            m_objScripDetail.m_nPriceNumerator = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nPriceNumerator;
            m_objScripDetail.m_nPriceQuoteQuantity = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nPriceQuoteQuantity;
            m_objScripDetail.m_nSettlementMethod = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nSettlementMethod;
            m_objScripDetail.m_nStrikePrice = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nStrikePrice;
            m_objScripDetail.m_nTenderPeriodEndDate = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTenderPeriodEndDate;
            m_objScripDetail.m_nTenderPeriodIndicator = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTenderPeriodIndicator;
            m_objScripDetail.m_nTenderPeriodStartDate = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTenderPeriodStartDate;
            m_objScripDetail.m_nTermsofDailyPriceRange = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTermsofDailyPriceRange;
            m_objScripDetail.m_nTermsofMargin = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTermsofMargin;
            m_objScripDetail.m_nTickSize = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTickSize;
            m_objScripDetail.m_nTradingUnitFactor = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nTradingUnitFactor;
            m_objScripDetail.m_btInstrumentDeleted = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btInstrumentDeleted;

            // Byte fields go through Buffer.BlockCopy into the target's own arrays, so the target
            // never shares an array with the source.
            Buffer.BlockCopy(f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btCommodityGroup, 0, m_objScripDetail.m_btCommodityGroup, 0, 26);
            Buffer.BlockCopy(f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btDeliveryUnit, 0, m_objScripDetail.m_btDeliveryUnit, 0, 6);
            Buffer.BlockCopy(f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btInstrumentCode, 0, m_objScripDetail.m_btInstrumentCode, 0, 14);
            Buffer.BlockCopy(f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btInstrumentDescription, 0, m_objScripDetail.m_btInstrumentDescription, 0, 26);
            Buffer.BlockCopy(f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btInstrumentInfo, 0, m_objScripDetail.m_btInstrumentInfo, 0, 41);
            Buffer.BlockCopy(f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btInstrumentName, 0, m_objScripDetail.m_btInstrumentName, 0, 7);
            Buffer.BlockCopy(f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btNameofUnderlyingCommodity, 0, m_objScripDetail.m_btNameofUnderlyingCommodity, 0, 11);
            Buffer.BlockCopy(f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btOptionType, 0, m_objScripDetail.m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btPriceQuoteUnit, 0, m_objScripDetail.m_btPriceQuoteUnit, 0, 6);
            Buffer.BlockCopy(f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btSpecification, 0, m_objScripDetail.m_btSpecification, 0, 101);
            Buffer.BlockCopy(f_objTickerPlantMCXScripInfo.m_objScripDetail.m_btTradingUnit, 0, m_objScripDetail.m_btTradingUnit, 0, 6);

            m_objScripDetail.m_nRecordNo = f_objTickerPlantMCXScripInfo.m_objScripDetail.m_nRecordNo;
        }

    }


    /// <summary>
    /// Index master row: code, 21-byte name, last update time and a record number.
    /// </summary>
    public class CTerminalMCXIndexMaster
    {
        public int m_nFTCode;
        public byte[] m_btMCXIndexName;
        public int m_nLastUpdateTime;
        public int m_nRecordNo;

        public CTerminalMCXIndexMaster()
        {
            m_btMCXIndexName = new byte[21];
        }
    }

    /// <summary>
    /// Wraps an index master row with a message header; both objects are created once in the
    /// constructor.
    /// </summary>
    public class CTerminalMCXIndexMasterInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTerminalMCXIndexMaster m_objTerminalMCXIndexMaster;

        public CTerminalMCXIndexMasterInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTerminalMCXIndexMaster = new CTerminalMCXIndexMaster();
        }
        /// <summary>
        /// Copies the header's version bytes and values, then the master row's fields and 21-byte
        /// name, into the target's existing objects; the source arrays must be at least 12 and 21
        /// bytes.
        /// </summary>
        public void CopyFrom(CTerminalMCXIndexMasterInfo f_objTerminalMCXIndexMasterInfo)
        {
            Buffer.BlockCopy(f_objTerminalMCXIndexMasterInfo.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTerminalMCXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTerminalMCXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTerminalMCXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTerminalMCXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTerminalMCXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTerminalMCXIndexMasterInfo.m_objTickerPlantMsgHeader.m_nSegmentId;
            m_objTerminalMCXIndexMaster.m_nFTCode = f_objTerminalMCXIndexMasterInfo.m_objTerminalMCXIndexMaster.m_nFTCode;
            m_objTerminalMCXIndexMaster.m_nLastUpdateTime = f_objTerminalMCXIndexMasterInfo.m_objTerminalMCXIndexMaster.m_nLastUpdateTime;
            Buffer.BlockCopy(f_objTerminalMCXIndexMasterInfo.m_objTerminalMCXIndexMaster.m_btMCXIndexName, 0, m_objTerminalMCXIndexMaster.m_btMCXIndexName, 0, 21);
            m_objTerminalMCXIndexMaster.m_nRecordNo = f_objTerminalMCXIndexMasterInfo.m_objTerminalMCXIndexMaster.m_nRecordNo;

        }


    }
    /// <summary>
    /// Keeps one private touchline; callers write into it and read from it only through copies, so
    /// no caller ever holds the stored object.
    /// </summary>
    public class CMCXSpotTouchline
    {
        /// <summary>
        /// Created in the constructor and never replaced, only overwritten through its CopyFrom.
        /// </summary>
        private CTickerPlantMCXTouchline m_objTickerPlantMCXTouchline;
        public CMCXSpotTouchline()
        {
            m_objTickerPlantMCXTouchline = new CTickerPlantMCXTouchline();
        }
        /// <summary>
        /// Overwrites the stored touchline with the argument's contents through
        /// CTickerPlantMCXTouchline.CopyFrom.
        /// </summary>
        public void UpdateMCXSpotTouchline(CTickerPlantMCXTouchline f_objTickerPlantMCXTouchline)
        {

            m_objTickerPlantMCXTouchline.CopyFrom(f_objTickerPlantMCXTouchline);
        }

        /// <summary>
        /// Copies the stored touchline into the caller's object and returns 0, the only return
        /// value here, so the caller must pass an object it has already allocated.
        /// </summary>
        public short GetMCXSpotTouchline(CTickerPlantMCXTouchline f_objTickerPlantMCXTouchline)
        {
            f_objTickerPlantMCXTouchline.CopyFrom(m_objTickerPlantMCXTouchline); ;
            return (0);
        }

    }
}
