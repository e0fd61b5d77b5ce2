/*
 * Holds market data records as objects whose state is all public fields: a touchline snapshot, an
 * additional-data record, an indicator pair type and a market message record. The touchline and
 * additional types derive from CGeneralMessage. Each overrides the base methods to return a fixed
 * segment id, a fixed message code, and the instrument type read from its own header. Each also
 * has a CopyFrom that overwrites its fields from another instance of the same type. CopyFrom
 * writes into nested objects and arrays the target already owns rather than taking the source's
 * references. Constructors fill the object arrays up front, because CopyFrom indexes them with no
 * null checks.
 */
using System;
using System.Security;
using TickerPlant_Common;

namespace TickerPlant_NSE
{
    /// <summary>
    /// Touchline record holding contract identity fields, top-of-book, OHLC, previous-day and
    /// period statistics, indicator values and extended depth. Nested objects and arrays are
    /// created at construction, and CopyFrom replaces only their contents, never the references.
    /// </summary>
    public class CTickerPlantNSEFAOTouchline : CGeneralMessage
    {
        /// <summary>
        /// Created eagerly so GetInstrumentType and CopyFrom can dereference it without a null
        /// check; CopyFrom writes into this instance rather than replacing it.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        public Int32 m_nFTCode;
        /// <summary>
        /// Fixed-length byte buffers: CopyFrom copies exactly 7, 11 and 3 bytes into
        /// m_btInstrument, m_btSymbol and m_btOptionType, so if a source array is replaced by a
        /// shorter one, Buffer.BlockCopy throws ArgumentException.
        /// </summary>
        public byte[] m_btInstrument = new byte[7];
        public byte[] m_btSymbol = new byte[11];
        public Int32 m_nExpiryDate;
        public Int32 m_nStrikePrice;
        public byte[] m_btOptionType = new byte[3];
        public byte m_btMarketType;
        /// <summary>
        /// Single best buy/sell record kept apart from m_objTickerPlantNSEFAOBestBuySellExtended;
        /// CopyFrom copies its four price and quantity fields into this same instance.
        /// </summary>
        public CTickerPlantNSEFAOBestBuySell m_objTickerPlantNSEFAOBestBuySell = new CTickerPlantNSEFAOBestBuySell();
        public Int32 m_nLastTradedPrice;
        public Int32 m_nTotalTradedQty;
        public byte m_btSecurityStatus;
        /// <summary>
        /// CopyFrom copies its opening, high, low and closing prices into this existing instance.
        /// </summary>
        public CTickerPlantNSEFAOOHLC m_objTickerPlantNSEFAOOHLC = new CTickerPlantNSEFAOOHLC();
        public Int32 m_nPreviousClosePrice;
        public Int32 m_nContractType;
        public Int32 m_nAverageTradedPrice;
        public Int32 m_nTotalTurnover;
        public Int32 m_n52WeekHigh;
        public Int32 m_n52WeekLow;
        public Int32 m_nPreviousOI;
        public Int32 m_nPrevHigh;
        public Int32 m_nPrevLow;
        public Int32 m_nPrevOpen;
        /// <summary>
        /// Double, unlike the Int32 price fields around it; CopyFrom assigns these two double to
        /// double, so no conversion happens there.
        /// </summary>
        public Double m_nPrevValue;
        public Double m_nPrevVolume;
        public Int32 m_nIssueStartDate;
        public Int32 m_nIssueMaturityDate;
        public Int32 m_nMarketLot;
        public byte[] m_btFTDescription = new byte[101];
        public byte[] m_btSectorName = new byte[101];
        public Int32 m_nMinimumLotQuantity;
        public Int32 m_nTickSize;
        public Int32 m_nExcerciseStartDate;
        public Int32 m_nExcerciseEndDate;
        public Int32 m_nNoDeliveryStartDate;
        public Int32 m_nNoDeliveryEndDate;
        public Int32 m_nPreviousToPreviousDayClose;
        public Int32 m_nPrevATP;
        public Int32 m_nPreviousToPreviousDayOI;
        /// <summary>
        /// Int16, the same type as the m_nIndicatorType of each CTickerPlantNSEFAOIndicatorValues
        /// entry.
        /// </summary>
        public Int16 m_nIndicatorType;
        public Int32 m_nFrequency;
        public Int32 m_nReferenceTimeStamp;
        /// <summary>
        /// CopyFrom copies all 50 indicator slots whatever this count holds, so slots past the
        /// count also carry over.
        /// </summary>
        public Int32 m_nNoOfRecords;
        /// <summary>
        /// Fixed 50 slots, each filled by the constructor; CopyFrom indexes 0 to 49 on both
        /// objects, so a null slot throws NullReferenceException and a shorter array throws
        /// IndexOutOfRangeException.
        /// </summary>
        public CTickerPlantNSEFAOIndicatorValues[] m_objTickerPlantIndicatorValues = new CTickerPlantNSEFAOIndicatorValues[50];
        public Int32 m_nTotalBuyQty;
        public Int32 m_nTotalSellQty;
        public Int32 m_nNSETimeStamp;
        /* extra fields*/
        public long m_nCEForExp;
        public long m_nPEForExp;
        public long m_nCEForAllExp;
        public long m_nPEForAllExp;
        /// <summary>
        /// long, wider than the Int32 m_nNSETimeStamp and m_nReferenceTimeStamp; CopyFrom moves
        /// each at its own width.
        /// </summary>
        public long m_nBusinessTimeStamp;
        public Int16 m_nSessionID;
        public long m_nMarketStartTime;
        public long m_nMarketEndTime;
        public Int32 m_nChangeInOI;
        public Int32 m_nNetChangeInOI;
        public long m_nCumOIForAllExp;
        public long m_nCumVolForAllExp;
        //20 best entries for buy and sell quotes
        public Int32 m_nTBQ20;
        public Int32 m_nTAQ20;
        public Int32 m_nWABP20;
        public Int32 m_nWASP20;
        //20 records for buy sell
        public CTickerPlantNSEFAOBestBuySell[] m_objTickerPlantNSEFAOBestBuySellExtended;
        public Int32 m_nHistoricalLTP;
        public Int32 m_nHistoricalOI;
        /// <summary>
        /// Stored as value and strike pairs, highest and second highest, for CE and PE; CopyFrom
        /// copies all eight as long.
        /// </summary>
        public long m_nHighestCEChangeInOI;
        public long m_nHighestCEChangeInOIStrikePrice;
        public long m_nSecondHighestCEChangeInOI;
        public long m_nSecondHighestCEChangeInOIStrikePrice;
        public long m_nHighestPEChangeInOI;
        public long m_nHighestPEChangeInOIStrikePrice;
        public long m_nSecondHighestPEChangeInOI;
        public long m_nSecondHighestPEChangeInOIStrikePrice;
        public Int32 m_nWeekHigh;
        public Int32 m_nWeekLow;
        public Int32 m_nMonthHigh;
        public Int32 m_nMonthLow;
        public long m_nSumOf19Days;
        public long m_nSumOf49Days;
        public long m_nSumOf99Days;
        public long m_nSumOf199Days;

        /// <summary>
        /// Fills the indicator and extended depth arrays with fresh objects, because an array of a
        /// class type starts with null elements and CopyFrom writes through each element unchecked.
        /// After construction, m_objTickerPlantIndicatorValues holds 50 distinct non-null records
        /// and m_objTickerPlantNSEFAOBestBuySellExtended holds 19.
        /// </summary>
        public CTickerPlantNSEFAOTouchline()
        {
            for (int z = 0; z < 50; z++)
            {
                m_objTickerPlantIndicatorValues[z] = new CTickerPlantNSEFAOIndicatorValues();
            }
            // Length 19 must match the CopyFrom loop bound: a larger array leaves its tail
            // uncopied, and a smaller one makes CopyFrom throw IndexOutOfRangeException.
            m_objTickerPlantNSEFAOBestBuySellExtended = new CTickerPlantNSEFAOBestBuySell[19];
            for (int i = 0; i < 19; i++)
            {
                m_objTickerPlantNSEFAOBestBuySellExtended[i] = new CTickerPlantNSEFAOBestBuySell();
            }
        }

        /// <summary>
        /// Constant 4, the same value CTickerPlantNSEFAOAdditional returns; it does not read
        /// m_objTickerPlantMsgHeader.m_nSegmentId, so the header's segment id has no effect on the
        /// result.
        /// </summary>
        public override int GetSegmentId()
        {
            return 4;
        }

        /// <summary>
        /// Reads the header rather than a constant, so the result depends on what was stored in
        /// m_objTickerPlantMsgHeader, either directly or through CopyFrom.
        /// </summary>
        public override int GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// Constant 1 regardless of m_objTickerPlantMsgHeader.m_nMsgCode;
        /// CTickerPlantNSEFAOAdditional returns 90004, so GetMsgCode is what tells the two types
        /// apart.
        /// </summary>
        public override int GetMsgCode()
        {
            return 1;
        }

        /// <summary>
        /// Overwrites this object's fields with the source's, writing into the existing header,
        /// best buy/sell, OHLC, depth and indicator objects, so anyone holding those nested objects
        /// sees the new values. The byte arrays and nested objects stay unshared between source and
        /// target. The source must be non-null, with arrays at least as long as the counts copied
        /// and no null elements. There is no rollback: if an exception stops the copy, the fields
        /// already assigned stay changed.
        /// </summary>
        public void CopyFrom(CTickerPlantNSEFAOTouchline f_objTickerPlantNSEFAOTouchline)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Copies 12 bytes of the version buffer, so both headers' m_btMsgVersion must hold at
            // least 12 bytes or Buffer.BlockCopy throws ArgumentException.
            Buffer.BlockCopy(f_objTickerPlantNSEFAOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // Copied field by field into this object's own m_objTickerPlantNSEFAOBestBuySell, so
            // this object keeps its instance instead of sharing the source's.
            m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderPrice = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderPrice;
            m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderQty = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestBuyOrderQty;
            m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderPrice = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderPrice;
            m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderQty = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySell.m_nBestSellOrderQty;
            m_objTickerPlantNSEFAOOHLC.m_nClosingPrice = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nClosingPrice;
            m_objTickerPlantNSEFAOOHLC.m_nHighPrice = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nHighPrice;
            m_objTickerPlantNSEFAOOHLC.m_nLowPrice = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nLowPrice;
            m_objTickerPlantNSEFAOOHLC.m_nOpeningPrice = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOOHLC.m_nOpeningPrice;

            this.m_nExpiryDate = f_objTickerPlantNSEFAOTouchline.m_nExpiryDate;
            this.m_nFTCode = f_objTickerPlantNSEFAOTouchline.m_nFTCode;
            this.m_nLastTradedPrice = f_objTickerPlantNSEFAOTouchline.m_nLastTradedPrice;
            this.m_nPreviousClosePrice = f_objTickerPlantNSEFAOTouchline.m_nPreviousClosePrice;
            this.m_nStrikePrice = f_objTickerPlantNSEFAOTouchline.m_nStrikePrice;
            this.m_nTotalTradedQty = f_objTickerPlantNSEFAOTouchline.m_nTotalTradedQty;
            this.m_btMarketType = f_objTickerPlantNSEFAOTouchline.m_btMarketType;
            this.m_btSecurityStatus = f_objTickerPlantNSEFAOTouchline.m_btSecurityStatus;

            this.m_n52WeekHigh = f_objTickerPlantNSEFAOTouchline.m_n52WeekHigh;
            this.m_n52WeekLow = f_objTickerPlantNSEFAOTouchline.m_n52WeekLow;
            this.m_nPreviousOI = f_objTickerPlantNSEFAOTouchline.m_nPreviousOI;
            this.m_nAverageTradedPrice = f_objTickerPlantNSEFAOTouchline.m_nAverageTradedPrice;
            this.m_nTotalTurnover = f_objTickerPlantNSEFAOTouchline.m_nTotalTurnover;

            // The byte counts 7, 3 and 11 equal the sizes in the field initializers; changing a
            // size there means changing the count here too.
            Buffer.BlockCopy(f_objTickerPlantNSEFAOTouchline.m_btInstrument, 0, m_btInstrument, 0, 7);
            Buffer.BlockCopy(f_objTickerPlantNSEFAOTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            Buffer.BlockCopy(f_objTickerPlantNSEFAOTouchline.m_btSymbol, 0, m_btSymbol, 0, 11);

            this.m_nPrevHigh = f_objTickerPlantNSEFAOTouchline.m_nPrevHigh;
            this.m_nPrevLow = f_objTickerPlantNSEFAOTouchline.m_nPrevLow;
            this.m_nPrevOpen = f_objTickerPlantNSEFAOTouchline.m_nPrevOpen;
            this.m_nPrevValue = f_objTickerPlantNSEFAOTouchline.m_nPrevValue;
            this.m_nPreviousToPreviousDayClose = f_objTickerPlantNSEFAOTouchline.m_nPreviousToPreviousDayClose;
            this.m_nPrevATP = f_objTickerPlantNSEFAOTouchline.m_nPrevATP;
            this.m_nPreviousToPreviousDayOI = f_objTickerPlantNSEFAOTouchline.m_nPreviousToPreviousDayOI;
            this.m_nPrevVolume = f_objTickerPlantNSEFAOTouchline.m_nPrevVolume;

            // Copies a fixed 100 bytes into the 101-byte description buffer; m_btSectorName is
            // copied the same way further down.
            Buffer.BlockCopy(f_objTickerPlantNSEFAOTouchline.m_btFTDescription, 0, m_btFTDescription, 0, 100);
            this.m_nIssueStartDate = f_objTickerPlantNSEFAOTouchline.m_nIssueStartDate;
            this.m_nIssueMaturityDate = f_objTickerPlantNSEFAOTouchline.m_nIssueMaturityDate;
            this.m_nMinimumLotQuantity = f_objTickerPlantNSEFAOTouchline.m_nMinimumLotQuantity;
            this.m_nTickSize = f_objTickerPlantNSEFAOTouchline.m_nTickSize;
            this.m_nExcerciseStartDate = f_objTickerPlantNSEFAOTouchline.m_nExcerciseStartDate;
            this.m_nExcerciseEndDate = f_objTickerPlantNSEFAOTouchline.m_nExcerciseEndDate;
            this.m_nNoDeliveryStartDate = f_objTickerPlantNSEFAOTouchline.m_nNoDeliveryStartDate;
            this.m_nNoDeliveryEndDate = f_objTickerPlantNSEFAOTouchline.m_nNoDeliveryEndDate;
            this.m_nIndicatorType = f_objTickerPlantNSEFAOTouchline.m_nIndicatorType;
            this.m_nFrequency = f_objTickerPlantNSEFAOTouchline.m_nFrequency;
            this.m_nNoOfRecords = f_objTickerPlantNSEFAOTouchline.m_nNoOfRecords;
            this.m_nReferenceTimeStamp = f_objTickerPlantNSEFAOTouchline.m_nReferenceTimeStamp;
            this.m_nTotalBuyQty = f_objTickerPlantNSEFAOTouchline.m_nTotalBuyQty;
            this.m_nTotalSellQty = f_objTickerPlantNSEFAOTouchline.m_nTotalSellQty;
            // Taken as stored from the source, not derived from the depth records copied below.
            this.m_nTBQ20 = f_objTickerPlantNSEFAOTouchline.m_nTBQ20;
            this.m_nTAQ20 = f_objTickerPlantNSEFAOTouchline.m_nTAQ20;
            this.m_nWABP20 = f_objTickerPlantNSEFAOTouchline.m_nWABP20;
            this.m_nWASP20 = f_objTickerPlantNSEFAOTouchline.m_nWASP20; 
            this.m_nCEForExp = f_objTickerPlantNSEFAOTouchline.m_nCEForExp;
            this.m_nPEForExp = f_objTickerPlantNSEFAOTouchline.m_nPEForExp;
            this.m_nCEForAllExp = f_objTickerPlantNSEFAOTouchline.m_nCEForAllExp;
            this.m_nPEForAllExp = f_objTickerPlantNSEFAOTouchline.m_nPEForAllExp;
            this.m_nBusinessTimeStamp = f_objTickerPlantNSEFAOTouchline.m_nBusinessTimeStamp;
            this.m_nSessionID = f_objTickerPlantNSEFAOTouchline.m_nSessionID;
            this.m_nMarketStartTime = f_objTickerPlantNSEFAOTouchline.m_nMarketStartTime;
            this.m_nMarketEndTime = f_objTickerPlantNSEFAOTouchline.m_nMarketEndTime;
            this.m_nChangeInOI = f_objTickerPlantNSEFAOTouchline.m_nChangeInOI;
            this.m_nNetChangeInOI = f_objTickerPlantNSEFAOTouchline.m_nNetChangeInOI;
            this.m_nCumOIForAllExp = f_objTickerPlantNSEFAOTouchline.m_nCumOIForAllExp;
            this.m_nCumVolForAllExp = f_objTickerPlantNSEFAOTouchline.m_nCumVolForAllExp;
            this.m_nSumOf19Days = f_objTickerPlantNSEFAOTouchline.m_nSumOf19Days;
            this.m_nSumOf49Days = f_objTickerPlantNSEFAOTouchline.m_nSumOf49Days;
            this.m_nSumOf99Days = f_objTickerPlantNSEFAOTouchline.m_nSumOf99Days;
            this.m_nSumOf199Days = f_objTickerPlantNSEFAOTouchline.m_nSumOf199Days;
            this.m_nHighestCEChangeInOI = f_objTickerPlantNSEFAOTouchline.m_nHighestCEChangeInOI;
            this.m_nHighestCEChangeInOIStrikePrice = f_objTickerPlantNSEFAOTouchline.m_nHighestCEChangeInOIStrikePrice;
            this.m_nSecondHighestCEChangeInOI = f_objTickerPlantNSEFAOTouchline.m_nSecondHighestCEChangeInOI;
            this.m_nSecondHighestCEChangeInOIStrikePrice = f_objTickerPlantNSEFAOTouchline.m_nSecondHighestCEChangeInOIStrikePrice;
            this.m_nHighestPEChangeInOI = f_objTickerPlantNSEFAOTouchline.m_nHighestPEChangeInOI;
            this.m_nHighestPEChangeInOIStrikePrice = f_objTickerPlantNSEFAOTouchline.m_nHighestPEChangeInOIStrikePrice;
            this.m_nSecondHighestPEChangeInOI = f_objTickerPlantNSEFAOTouchline.m_nSecondHighestPEChangeInOI;
            this.m_nSecondHighestPEChangeInOIStrikePrice = f_objTickerPlantNSEFAOTouchline.m_nSecondHighestPEChangeInOIStrikePrice;
            this.m_nWeekLow = f_objTickerPlantNSEFAOTouchline.m_nWeekLow;
            this.m_nWeekHigh = f_objTickerPlantNSEFAOTouchline.m_nWeekHigh;
            this.m_nMonthHigh = f_objTickerPlantNSEFAOTouchline.m_nMonthHigh;
            this.m_nMonthLow = f_objTickerPlantNSEFAOTouchline.m_nMonthLow;
            this.m_nNSETimeStamp = f_objTickerPlantNSEFAOTouchline.m_nNSETimeStamp;
            this.m_nContractType = f_objTickerPlantNSEFAOTouchline.m_nContractType;
            this.m_nMarketLot = f_objTickerPlantNSEFAOTouchline.m_nMarketLot;
            this.m_nHistoricalLTP = f_objTickerPlantNSEFAOTouchline.m_nHistoricalLTP;
            this.m_nHistoricalOI = f_objTickerPlantNSEFAOTouchline.m_nHistoricalOI;
            Buffer.BlockCopy(f_objTickerPlantNSEFAOTouchline.m_btSectorName, 0, m_btSectorName, 0, 100);

            // Bound 19 matches the array length set in the constructor; each element is written in
            // place, so all 19 elements must be non-null on both objects.
            for (int i = 0; i < 19; i++)
            {
                m_objTickerPlantNSEFAOBestBuySellExtended[i].m_nBestBuyOrderPrice = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySellExtended[i].m_nBestBuyOrderPrice;
                m_objTickerPlantNSEFAOBestBuySellExtended[i].m_nBestBuyOrderQty = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySellExtended[i].m_nBestBuyOrderQty;
                m_objTickerPlantNSEFAOBestBuySellExtended[i].m_nBestSellOrderPrice = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySellExtended[i].m_nBestSellOrderPrice;
                m_objTickerPlantNSEFAOBestBuySellExtended[i].m_nBestSellOrderQty = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantNSEFAOBestBuySellExtended[i].m_nBestSellOrderQty;
            }

            // Copies all 50 slots whatever m_nNoOfRecords holds, so source slots the constructor
            // left at 0 and 0.0 also overwrite this object's slots.
            for (int z = 0; z < 50; z++)
            {
                m_objTickerPlantIndicatorValues[z].m_nIndicatorType = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantIndicatorValues[z].m_nIndicatorType;
                m_objTickerPlantIndicatorValues[z].m_nIndicatorValues = f_objTickerPlantNSEFAOTouchline.m_objTickerPlantIndicatorValues[z].m_nIndicatorValues;
            }
        }
    }

    /// <summary>
    /// Pairs an indicator type with its value. Because this is a class, a new array of it holds
    /// nulls until each slot is assigned, which is why both message constructors fill their 50
    /// slots.
    /// </summary>
    public class CTickerPlantNSEFAOIndicatorValues
    {
        public Int16 m_nIndicatorType;
        /// <summary>
        /// Double despite the m_n prefix; both CopyFrom methods assign it directly, double to
        /// double.
        /// </summary>
        public Double m_nIndicatorValues;
    }

    /// <summary>
    /// Additional-data record for the same segment id 4, carrying previous-day, week, month,
    /// 52-week and lifetime statistics, contract dates, running sums and the same 50-slot indicator
    /// block as the touchline. Unlike the touchline, it has no best buy/sell, OHLC or depth
    /// objects.
    /// </summary>
    public class CTickerPlantNSEFAOAdditional : CGeneralMessage
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        public Int32 m_nFTCode;
        public byte[] m_btInstrument = new byte[7];
        /// <summary>
        /// 16 bytes here versus 11 in CTickerPlantNSEFAOTouchline; CopyFrom copies all 16.
        /// </summary>
        public byte[] m_btSymbol = new byte[16];
        public Int32 m_nExpiryDate;
        public Int32 m_nStrikePrice;
        public byte[] m_btOptionType = new byte[3];
        public byte m_btMarketType;
        public Int32 m_nPreviousToPreviousDayOI;
        public Int32 m_nPrevOpenPrice;
        public Int32 m_nPrevHighPrice;
        public Int32 m_nPrevLowPrice;
        public Int32 m_nPreviousToPreviousDayClose;
        public Int32 m_nPrevATP;
        public Int32 m_nPrevWAP;
        public Int32 m_nPrevSettlementPrice;
        public Int32 m_nPrevOpenInterest;
        public Int32 m_nPrevNoOfTrades;
        public Int32 m_nPrevTotalTradedQty;
        public double m_nPrevTotalTradeValue;
        public Int32 m_nWeekTotalTradedQty;
        public double m_nWeekTotalTradeValue;
        public Int32 m_nWeekClosePrice;
        public Int32 m_nWeekHighPrice;
        public Int32 m_nWeekLowPrice;
        public Int32 m_nMonthHighPrice;
        public Int32 m_nMonthLowPrice;
        public Int32 m_nWeek52HighPrice;
        public Int32 m_nWeek52LowPrice;
        public Int32 m_nLifeTimeHighPrice;
        public Int32 m_nLifeTimeLowPrice;
        public Int32 m_nIssueMaturityDate;
        public Int32 m_nIssueStartDate;
        public Int32 m_nMinimumLotQuantity;
        public Int32 m_nTickSize;
        public Int32 m_nExcerciseStartDate;
        public Int32 m_nExcerciseEndDate;
        public Int32 m_nNoDeliveryStartDate;
        public Int32 m_nNoDeliveryEndDate;
        public Int16 m_nIndicatorType;
        public Int32 m_nFrequency;
        public Int32 m_nReferenceTimeStamp;
        public Int32 m_nNoOfRecords;
        public long m_nSumOf19Days;
        public long m_nSumOf49Days;
        public long m_nSumOf99Days;
        public long m_nSumOf199Days;
        /// <summary>
        /// 129 bytes; CopyFrom does not copy this buffer, so the target's contents stay as they
        /// were.
        /// </summary>
        public byte[] m_btReserved = new byte[129];
        /// <summary>
        /// 50 slots, filled by the constructor; CopyFrom loops over all of them, the same way the
        /// touchline's CopyFrom does.
        /// </summary>
        public CTickerPlantNSEFAOIndicatorValues[] m_objTickerPlantIndicatorValues = new CTickerPlantNSEFAOIndicatorValues[50];

        /// <summary>
        /// Allocates every indicator slot so CopyFrom can assign through
        /// m_objTickerPlantIndicatorValues[i] without null checks.
        /// </summary>
        public CTickerPlantNSEFAOAdditional()
        {
            for (int i = 0; i < 50; i++)
            {
                m_objTickerPlantIndicatorValues[i] = new CTickerPlantNSEFAOIndicatorValues();
            }
        }
        /// <summary>
        /// Same constant 4 as the touchline, so only GetMsgCode tells the two types apart.
        /// </summary>
        public override int GetSegmentId()
        {
            return 4;
        }

        public override int GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// Constant 90004, independent of the header's m_nMsgCode.
        /// </summary>
        public override int GetMsgCode()
        {
            return 90004;
        }
        /// <summary>
        /// Works like CTickerPlantNSEFAOTouchline.CopyFrom: it writes header fields, 12 version
        /// bytes, identity fields, fixed-length byte buffers, statistics and all 50 indicator slots
        /// into objects this instance already owns. The source must be non-null, its byte arrays at
        /// least 7, 3 and 16 bytes long where copied, and its indicator slots non-null. Otherwise
        /// an exception stops the copy, and fields assigned before that point stay overwritten.
        /// </summary>
        public void CopyFrom(CTickerPlantNSEFAOAdditional f_objTickerPlantNSEFAOAdditional)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantNSEFAOAdditional.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantNSEFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantNSEFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantNSEFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantNSEFAOAdditional.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantNSEFAOAdditional.m_objTickerPlantMsgHeader.m_nSegmentId;
            Buffer.BlockCopy(f_objTickerPlantNSEFAOAdditional.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            m_nExpiryDate = f_objTickerPlantNSEFAOAdditional.m_nExpiryDate;
            m_nFTCode = f_objTickerPlantNSEFAOAdditional.m_nFTCode;
            m_nStrikePrice = f_objTickerPlantNSEFAOAdditional.m_nStrikePrice;
            m_btMarketType = f_objTickerPlantNSEFAOAdditional.m_btMarketType;
            Buffer.BlockCopy(f_objTickerPlantNSEFAOAdditional.m_btInstrument, 0, m_btInstrument, 0, 7);
            Buffer.BlockCopy(f_objTickerPlantNSEFAOAdditional.m_btOptionType, 0, m_btOptionType, 0, 3);
            // 16 bytes, the full length of this type's m_btSymbol, so the source array must be at
            // least that long.
            Buffer.BlockCopy(f_objTickerPlantNSEFAOAdditional.m_btSymbol, 0, m_btSymbol, 0, 16);
            m_nPrevOpenInterest = f_objTickerPlantNSEFAOAdditional.m_nPrevOpenInterest;
            m_nWeek52HighPrice = f_objTickerPlantNSEFAOAdditional.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objTickerPlantNSEFAOAdditional.m_nWeek52LowPrice;
            m_nPrevHighPrice = f_objTickerPlantNSEFAOAdditional.m_nPrevHighPrice;
            m_nPrevLowPrice = f_objTickerPlantNSEFAOAdditional.m_nPrevLowPrice;
            m_nPrevOpenPrice = f_objTickerPlantNSEFAOAdditional.m_nPrevOpenPrice;
            m_nPrevTotalTradedQty = f_objTickerPlantNSEFAOAdditional.m_nPrevTotalTradedQty;
            m_nPrevTotalTradeValue = f_objTickerPlantNSEFAOAdditional.m_nPrevTotalTradeValue;
            m_nPrevATP = f_objTickerPlantNSEFAOAdditional.m_nPrevATP;
            m_nPreviousToPreviousDayClose = f_objTickerPlantNSEFAOAdditional.m_nPreviousToPreviousDayClose;
            m_nPreviousToPreviousDayOI = f_objTickerPlantNSEFAOAdditional.m_nPreviousToPreviousDayOI;
            m_nIssueMaturityDate = f_objTickerPlantNSEFAOAdditional.m_nIssueMaturityDate;
            m_nIssueStartDate = f_objTickerPlantNSEFAOAdditional.m_nIssueStartDate;
            m_nMinimumLotQuantity = f_objTickerPlantNSEFAOAdditional.m_nMinimumLotQuantity;
            m_nTickSize = f_objTickerPlantNSEFAOAdditional.m_nTickSize;
            m_nExcerciseStartDate = f_objTickerPlantNSEFAOAdditional.m_nExcerciseStartDate;
            m_nExcerciseEndDate = f_objTickerPlantNSEFAOAdditional.m_nExcerciseEndDate;
            m_nNoDeliveryStartDate = f_objTickerPlantNSEFAOAdditional.m_nNoDeliveryStartDate;
            m_nNoDeliveryEndDate = f_objTickerPlantNSEFAOAdditional.m_nNoDeliveryEndDate;
            m_nIndicatorType = f_objTickerPlantNSEFAOAdditional.m_nIndicatorType;
            m_nFrequency = f_objTickerPlantNSEFAOAdditional.m_nFrequency;
            m_nReferenceTimeStamp = f_objTickerPlantNSEFAOAdditional.m_nReferenceTimeStamp;
            m_nNoOfRecords = f_objTickerPlantNSEFAOAdditional.m_nNoOfRecords;
            // Copies every slot regardless of the m_nNoOfRecords value assigned just above.
            for (int i = 0; i < 50; i++)
            {
                m_objTickerPlantIndicatorValues[i].m_nIndicatorType = f_objTickerPlantNSEFAOAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorType;
                m_objTickerPlantIndicatorValues[i].m_nIndicatorValues = f_objTickerPlantNSEFAOAdditional.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues;
            }
            m_nSumOf19Days = f_objTickerPlantNSEFAOAdditional.m_nSumOf19Days;
            m_nSumOf49Days = f_objTickerPlantNSEFAOAdditional.m_nSumOf49Days;
            m_nSumOf99Days = f_objTickerPlantNSEFAOAdditional.m_nSumOf99Days;
            m_nSumOf199Days = f_objTickerPlantNSEFAOAdditional.m_nSumOf199Days;
            m_nPrevWAP = f_objTickerPlantNSEFAOAdditional.m_nPrevWAP;
            m_nPrevSettlementPrice = f_objTickerPlantNSEFAOAdditional.m_nPrevSettlementPrice;
            m_nPrevNoOfTrades = f_objTickerPlantNSEFAOAdditional.m_nPrevNoOfTrades;
            m_nWeekTotalTradedQty = f_objTickerPlantNSEFAOAdditional.m_nWeekTotalTradedQty;
            m_nWeekTotalTradeValue = f_objTickerPlantNSEFAOAdditional.m_nWeekTotalTradeValue;
            m_nWeekClosePrice = f_objTickerPlantNSEFAOAdditional.m_nWeekClosePrice;
            m_nWeekHighPrice = f_objTickerPlantNSEFAOAdditional.m_nWeekHighPrice;
            m_nWeekLowPrice = f_objTickerPlantNSEFAOAdditional.m_nWeekLowPrice;
            m_nMonthHighPrice = f_objTickerPlantNSEFAOAdditional.m_nMonthHighPrice;
            m_nMonthLowPrice = f_objTickerPlantNSEFAOAdditional.m_nMonthLowPrice;
            m_nLifeTimeHighPrice = f_objTickerPlantNSEFAOAdditional.m_nLifeTimeHighPrice;
            m_nLifeTimeLowPrice = f_objTickerPlantNSEFAOAdditional.m_nLifeTimeLowPrice;
        }
    }

    /// <summary>
    /// Market message record holding a header, a code, a length and a 241-byte text buffer; unlike
    /// the other two records, it does not derive from CGeneralMessage and has no CopyFrom.
    /// </summary>
    public class CTickerPlantNSEFAOMarketMessageInfo
    {
        /// <summary>
        /// Not initialized here, unlike the headers in the other two types, so it is null until a
        /// caller assigns it.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public Int16 m_nMessageCode;
        /// <summary>
        /// Int32, while m_nMessageCode is Int16; nothing in this class relates it to the buffer
        /// size.
        /// </summary>
        public Int32 m_nMessageLength;
        /// <summary>
        /// Fixed 241 bytes allocated when the object is created; code in this file never resizes
        /// it.
        /// </summary>
        public byte[] m_btMessageString = new byte[241];
    }
}
