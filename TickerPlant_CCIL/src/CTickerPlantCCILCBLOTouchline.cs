/*
 * Models the CBLO touchline: identity fields, five levels of lend and borrow yield depth, day
 * totals, open/high/low/close trade yields and last-trade figures, with the three classes above as
 * its parts. The touchline constructor builds every nested object and byte array, and the depth
 * constructor builds all five levels, so the whole object graph exists before anything is written
 * into it. As a CGeneralMessage it reports a fixed segment ID and message code, and takes the
 * instrument type from its header. CopyFrom deep-copies another touchline into this one value by
 * value.
 */
using System;

namespace TickerPlant_CCIL
{
    /// <summary>
    /// One depth level with a lend side and a borrow side, each holding an order count, a yield
    /// rate and an order quantity. It has no arrays, so its constructor does nothing.
    /// </summary>
    public class CTickerPlantCCILCBLOBestFive
    {
        public Int32 m_nBestLendCount;//3 Bytes
        public Double m_nBestLendYieldRate;//4 Bytes
        public Double m_nBestLendOrderQuantity;

        public Int32 m_nBestBorrowCount;//3 Bytes
        public Double m_nBestBorrowYieldRate;//4 Bytes
        public Double m_nBestBorrowOrderQuantity;

        public CTickerPlantCCILCBLOBestFive()
        {
        }
    }

    /// <summary>
    /// Lend and borrow depth: a 5-byte indicator plus exactly five CTickerPlantCCILCBLOBestFive
    /// levels. The constructor creates each level, so indexing 0 to 4 on a new instance finds an
    /// object.
    /// </summary>
    public class CTickerPlantCCILCBLOMarketByYield
    {
        public Byte[] m_btLendBorrowIndicator; //5 Bytes
        public CTickerPlantCCILCBLOBestFive[] m_objTickerPlantCCILCBLOBestFive; //(3 + 4 + 4 )* 5 = 55 Bytes

        public CTickerPlantCCILCBLOMarketByYield()
        {
            m_btLendBorrowIndicator = new byte[5];
            m_objTickerPlantCCILCBLOBestFive = new CTickerPlantCCILCBLOBestFive[5];
            for (int i = 0; i < 5; i++)
            {
                m_objTickerPlantCCILCBLOBestFive[i] = new CTickerPlantCCILCBLOBestFive();
            }
        }
    }

    // LTP / CLOSING RATE
    public class CTickerPlantCCILCBLOTradeYieldOHLC
    {
        public Double m_nOpenTradeYieldRate;
        public Double m_nHighTradeYieldRate;
        public Double m_nLowTradeYieldRate;
        public Double m_nCloseTradeYieldRate;

        public CTickerPlantCCILCBLOTradeYieldOHLC()
        {
        }
    }

    public class CTickerPlantCCILCBLOTouchline : TickerPlant_Common.CGeneralMessage
    {
        public TickerPlant_Common.CTickerPlantMsgHeader m_objTickerPlantMsgHeader; //Bytes: 0-15

        public Int32 m_nFTCode; //Bytes: 16-19
        public Byte[] m_btCBLOID; //Bytes: 20-31 (12 Bytes)
        public Byte[] m_btMarketType; //Bytes: 32-36 (5 Bytes)
        public Byte[] m_btBookIndicator; //Bytes: 37-41
        public Byte[] m_btSettlementIndicator; //Bytes: 42-46
        public double PriceMultiplier;//Bytes:47-50

        public CTickerPlantCCILCBLOMarketByYield m_objTickerPlantCCILCBLOMarketByYield;

        /// <summary>
        /// Day-wide lend and borrow totals, kept apart from the per-level figures in the depth
        /// object.
        /// </summary>
        public double m_nTotalLendQuantity = 0;
        public int m_nTotalLendCount = 0;

        public double m_nTotalBorrowQuantity = 0;
        public int m_nTotalBorrowCount = 0;

        public CTickerPlantCCILCBLOTradeYieldOHLC m_objTickerPlantCCILCBLOTradeYieldOHLC;

        /// <summary>
        /// Last-trade and cumulative trade figures. Quantities, counts and values are stored as
        /// double, while the traded timestamp and trade sequence number are Int32.
        /// </summary>
        public double m_nPreviousCloseYieldRate;
        public double m_nLastTradeQuantity = 0;
        public double m_nLastTradeYieldRate;
        public double m_nTotalTradeQuantity;
        public double m_nTotalTradedCount = 0;
        public double m_nTotalTradedValue;
        public double m_nWeightAverageTradeYieldRate;
        public Int32 m_nLastTradedTimeStamp;
        public Double m_nLastTradedValue;
        public Int32 m_nTradeSeqNumber;//Bytes:245-248(4 Bytes)

        /// <summary>
        /// Returns a fixed 24 and does not read m_objTickerPlantMsgHeader.m_nSegmentId, so the
        /// value reported through CGeneralMessage stays the same whatever the header holds.
        /// </summary>
        public override int GetSegmentId()
        {
            return 24;
        }

        /// <summary>
        /// Unlike the segment ID and message code, the instrument type comes from the header, so it
        /// reflects whatever was last written there, including by CopyFrom.
        /// </summary>
        public override int GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// Returns the fixed message code 10 for every instance. The REPO touchline returns 13,
        /// which lets callers tell the two apart through CGeneralMessage.
        /// </summary>
        public override int GetMsgCode()
        {
            return 10;
        }

        /// <summary>
        /// Builds the header, the depth and OHLC objects and all four byte arrays. CopyFrom writes
        /// into these objects instead of replacing them, so it relies on this constructor having
        /// run.
        /// </summary>
        public CTickerPlantCCILCBLOTouchline()
        {
            m_objTickerPlantMsgHeader = new TickerPlant_Common.CTickerPlantMsgHeader();
            m_objTickerPlantCCILCBLOMarketByYield = new CTickerPlantCCILCBLOMarketByYield();
            m_objTickerPlantCCILCBLOTradeYieldOHLC = new CTickerPlantCCILCBLOTradeYieldOHLC();
            m_btBookIndicator = new byte[5];
            m_btMarketType = new byte[5];
            m_btCBLOID = new byte[12];
            m_btSettlementIndicator = new byte[5];
        }
        /// <summary>
        /// Makes a deep copy: scalars are assigned, byte arrays are copied into this instance's own
        /// buffers, and the five depth levels are copied field by field. Afterward the two
        /// touchlines share no mutable object. Every field declared in this class is covered.
        /// </summary>
        public void CopyFrom(CTickerPlantCCILCBLOTouchline f_objTickerPlantCCILCBLOTouchline)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp; //Log time (LTT)
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Both version arrays must hold at least 12 bytes. If not, Buffer.BlockCopy throws
            // ArgumentException after the header numbers above are written, leaving this instance
            // partly updated.
            Buffer.BlockCopy(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            m_objTickerPlantCCILCBLOTradeYieldOHLC.m_nCloseTradeYieldRate = f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOTradeYieldOHLC.m_nCloseTradeYieldRate;
            m_objTickerPlantCCILCBLOTradeYieldOHLC.m_nHighTradeYieldRate = f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOTradeYieldOHLC.m_nHighTradeYieldRate;
            m_objTickerPlantCCILCBLOTradeYieldOHLC.m_nLowTradeYieldRate = f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOTradeYieldOHLC.m_nLowTradeYieldRate;
            m_objTickerPlantCCILCBLOTradeYieldOHLC.m_nOpenTradeYieldRate = f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOTradeYieldOHLC.m_nOpenTradeYieldRate;

            // The counts 5, 12, 5 and 5 match the lengths set in the constructor. A source built
            // elsewhere with shorter arrays would make these calls throw.
            Buffer.BlockCopy(f_objTickerPlantCCILCBLOTouchline.m_btBookIndicator, 0, m_btBookIndicator, 0, 5);
            Buffer.BlockCopy(f_objTickerPlantCCILCBLOTouchline.m_btCBLOID, 0, m_btCBLOID, 0, 12);
            Buffer.BlockCopy(f_objTickerPlantCCILCBLOTouchline.m_btMarketType, 0, m_btMarketType, 0, 5);
            Buffer.BlockCopy(f_objTickerPlantCCILCBLOTouchline.m_btSettlementIndicator, 0, m_btSettlementIndicator, 0, 5);

            Buffer.BlockCopy(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOMarketByYield.m_btLendBorrowIndicator, 0, m_objTickerPlantCCILCBLOMarketByYield.m_btLendBorrowIndicator, 0, 5);

            m_nFTCode = f_objTickerPlantCCILCBLOTouchline.m_nFTCode;
            PriceMultiplier = f_objTickerPlantCCILCBLOTouchline.PriceMultiplier;
            m_nLastTradedTimeStamp = f_objTickerPlantCCILCBLOTouchline.m_nLastTradedTimeStamp;
            m_nLastTradedValue = f_objTickerPlantCCILCBLOTouchline.m_nLastTradedValue;
            m_nLastTradeQuantity = f_objTickerPlantCCILCBLOTouchline.m_nLastTradeQuantity;
            m_nLastTradeYieldRate = f_objTickerPlantCCILCBLOTouchline.m_nLastTradeYieldRate;
            m_nPreviousCloseYieldRate = f_objTickerPlantCCILCBLOTouchline.m_nPreviousCloseYieldRate;
            m_nTotalBorrowCount = f_objTickerPlantCCILCBLOTouchline.m_nTotalBorrowCount;
            m_nTotalBorrowQuantity = f_objTickerPlantCCILCBLOTouchline.m_nTotalBorrowQuantity;
            m_nTotalLendCount = f_objTickerPlantCCILCBLOTouchline.m_nTotalLendCount;
            m_nTotalLendQuantity = f_objTickerPlantCCILCBLOTouchline.m_nTotalLendQuantity;
            m_nTotalTradedCount = f_objTickerPlantCCILCBLOTouchline.m_nTotalTradedCount;
            m_nTotalTradedValue = f_objTickerPlantCCILCBLOTouchline.m_nTotalTradedValue;
            m_nTotalTradeQuantity = f_objTickerPlantCCILCBLOTouchline.m_nTotalTradeQuantity;
            m_nTradeSeqNumber = f_objTickerPlantCCILCBLOTouchline.m_nTradeSeqNumber;
            m_nWeightAverageTradeYieldRate = f_objTickerPlantCCILCBLOTouchline.m_nWeightAverageTradeYieldRate;

            Buffer.BlockCopy(f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOMarketByYield.m_btLendBorrowIndicator, 0, m_objTickerPlantCCILCBLOMarketByYield.m_btLendBorrowIndicator, 0, 5);
            // Copies values into this instance's existing five levels instead of assigning the
            // source's array. Both depth arrays therefore need at least five non-null entries,
            // which a constructed instance has.
            for (int i = 0; i < 5; i++)
            {
                m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[i].m_nBestBorrowCount = f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[i].m_nBestBorrowCount;
                m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[i].m_nBestBorrowOrderQuantity = f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[i].m_nBestBorrowOrderQuantity;
                m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[i].m_nBestBorrowYieldRate = f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[i].m_nBestBorrowYieldRate;
                m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[i].m_nBestLendCount = f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[i].m_nBestLendCount;
                m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[i].m_nBestLendOrderQuantity = f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[i].m_nBestLendOrderQuantity;
                m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[i].m_nBestLendYieldRate = f_objTickerPlantCCILCBLOTouchline.m_objTickerPlantCCILCBLOMarketByYield.m_objTickerPlantCCILCBLOBestFive[i].m_nBestLendYieldRate;
            }

        }

    }
}
