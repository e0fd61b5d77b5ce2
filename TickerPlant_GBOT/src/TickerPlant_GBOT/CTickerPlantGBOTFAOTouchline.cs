/*
 * Holds one GBOT FAO touchline in managed form: the common message header, contract identity, five
 * depth levels, totals, last trade, OHLC, descriptive text, and previous-session and 52-week
 * figures. It fits the CGeneralMessage contract through three overrides, and only
 * GetInstrumentType reads instance data. The constructor allocates every nested object and byte
 * buffer up front. CopyFrom depends on that allocation: it writes field by field into this
 * instance's existing header, OHLC object, level objects and buffers. As a result, the copy never
 * shares those objects or arrays with the source.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_GBOT
{
    /// <summary>
    /// One GBOT touchline as the terminal holds it, after the BFX part's CTickerPlantBFXFAOTouchline.
    /// </summary>
    public class CTickerPlantGBOTFAOTouchline:CGeneralMessage
    {
        #region Variables
        /// <summary>
        /// Common feed header. GetInstrumentType reads its m_nInstrumentType, and CopyFrom copies
        /// its fields one at a time, including a 12-byte block of m_btMsgVersion.
        /// </summary>
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        public int m_nInstrumentIdentifier;
        public int m_nIdentifierOfTheUnderlying;
        /// <summary>
        /// Each byte[] field of this class is a fixed-length raw buffer. The constructor allocates
        /// it at the SizeConst of the same-named field in tagInfoFeedGBOTFAOTouchline or
        /// tagInfoFeedGBOTScripDetail, for example 11 for Symbol, so whole-field copies with a
        /// constant count fit exactly.
        /// </summary>
        public byte[] m_btSymbol;
        public int m_nExpiryDate;
        public int m_nStrikePrice;
        public byte[] m_btOptionType;
        public short m_nPriceMultiplier;
        /// <summary>
        /// Depth levels. The constructor creates exactly five level objects, and CopyFrom walks
        /// indexes 0 to 4. Both source and destination therefore need at least five non-null
        /// entries.
        /// </summary>
        public CTickerPlantGBOTBestBuySell[] m_objTickerPlantGBOTBestBuySell;
        /// <summary>
        /// Held as long to match the Int64 fields of the feed record. Narrowing them to int would
        /// lose any total above Int32.MaxValue.
        /// </summary>
        public long m_nTotalBidQty;
        public long m_nTotalAskQty;
        public int m_nNumberOfTrades;
        public int m_nLTP;
        public int m_nLTQ;
        public byte[] m_btLTT;
        public int m_nATP;
        public int m_nTTQ;
        public int m_nOI;
        public CTickerPlantGBOTOHLC m_objTickerPlantGBOTOHLC;
        public long m_nValue;
        public byte[] m_btPQU;
        public long m_nQL;
        public int m_nPCP;
        public byte[] m_btUnderlyingContract;
        public int m_nUnderlyingExpiryDate;
        public int m_nIsSpreadToken;
        public byte[] m_btInstrumentName;
        public byte[] m_btSeries;
        public int m_nContractType;
        public byte[] m_btDescription;
        public byte[] m_btUnderlyingGroup;
        public byte[] m_btDisplaySymbol;
        public int m_nInstrumentId;
        public int m_nWeek52HighPrice;
        public int m_nWeek52LowPrice;
        public int m_nPreviousOI;
        public int m_nPrevHigh;
        public int m_nPrevLow;
        public int m_nPrevOpen;
        public double m_nPrevValue;
        public double m_nPrevVolume;
        public short m_nTPPrecision;
        public int m_nWeek52HighMsgTimeStamp;
        public int m_nWeek52LowMsgTimeStamp;
        public int m_nMarketLot;
        public byte[] m_btContractMonth;
        #endregion

        #region Methods
        /// <summary>
        /// Returns a constant instead of the header's m_nSegmentId. A touchline therefore reports
        /// this segment whatever its header holds.
        /// </summary>
        public override int GetSegmentId()
        {
            return 55;
        }

        /// <summary>
        /// This is the only override that reads instance data. It needs the header object the
        /// constructor creates, and a null header here throws NullReferenceException.
        /// </summary>
        public override int GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// Constant message code, likewise independent of the header's m_nMsgCode.
        /// </summary>
        public override int GetMsgCode()
        {
            return 1;
        }
        #endregion

        #region Constructors
        public CTickerPlantGBOTFAOTouchline()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantGBOTOHLC = new CTickerPlantGBOTOHLC();

            // A new array of a reference type starts with null entries. The loop below must fill
            // all five before CopyFrom dereferences them.
            m_objTickerPlantGBOTBestBuySell = new CTickerPlantGBOTBestBuySell[5];

            m_btSymbol = new byte[11];
            m_btOptionType = new byte[3];
            m_btLTT = new byte[21];
            m_btPQU = new byte[21];
            m_btUnderlyingContract = new byte[21];
            m_btInstrumentName = new byte[7];
            m_btSeries = new byte[3];

            for (int i = 0; i < 5; i++)
            {
                m_objTickerPlantGBOTBestBuySell[i] = new CTickerPlantGBOTBestBuySell();
            }

            m_btDescription = new byte[101];
            m_btUnderlyingGroup = new byte[26];
            m_btDisplaySymbol = new byte[31];
            m_btContractMonth = new byte[11];
        }
        #endregion

        #region Methods
        /// <summary>
        /// Copies the source touchline into this instance in place. A null source throws
        /// NullReferenceException on the first line. Only the fields assigned below are carried
        /// over, so a field added to the class keeps the destination's value until a line for it is
        /// added here.
        /// </summary>
        public void CopyFrom(CTickerPlantGBOTFAOTouchline f_objTickerPlantGBOTFAOTouchline)
        {
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Buffer.BlockCopy throws ArgumentNullException if either version array is null. It
            // throws ArgumentException if either array holds fewer than the 12 bytes copied.
            System.Buffer.BlockCopy(f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // Each count equals the size the constructor allocates, for example 7 for
            // m_btInstrumentName and 21 for m_btLTT, so every call copies a whole buffer. A buffer
            // resized without changing its count here either throws or leaves trailing bytes
            // uncopied.
            System.Buffer.BlockCopy(f_objTickerPlantGBOTFAOTouchline.m_btInstrumentName, 0, m_btInstrumentName, 0, 7);
            System.Buffer.BlockCopy(f_objTickerPlantGBOTFAOTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            System.Buffer.BlockCopy(f_objTickerPlantGBOTFAOTouchline.m_btLTT, 0, m_btLTT, 0, 21);
            System.Buffer.BlockCopy(f_objTickerPlantGBOTFAOTouchline.m_btPQU, 0, m_btPQU, 0, 21);
            System.Buffer.BlockCopy(f_objTickerPlantGBOTFAOTouchline.m_btSeries, 0, m_btSeries, 0, 3);
            System.Buffer.BlockCopy(f_objTickerPlantGBOTFAOTouchline.m_btSymbol, 0, m_btSymbol, 0, 11);
            System.Buffer.BlockCopy(f_objTickerPlantGBOTFAOTouchline.m_btUnderlyingContract, 0, m_btUnderlyingContract, 0,21);

            m_nATP = f_objTickerPlantGBOTFAOTouchline.m_nATP;
            m_nExpiryDate = f_objTickerPlantGBOTFAOTouchline.m_nExpiryDate;
            m_nFTCode = f_objTickerPlantGBOTFAOTouchline.m_nFTCode;
            m_nIdentifierOfTheUnderlying = f_objTickerPlantGBOTFAOTouchline.m_nIdentifierOfTheUnderlying;
            m_nInstrumentIdentifier = f_objTickerPlantGBOTFAOTouchline.m_nInstrumentIdentifier;
            m_nIsSpreadToken = f_objTickerPlantGBOTFAOTouchline.m_nIsSpreadToken;
            m_nLTP = f_objTickerPlantGBOTFAOTouchline.m_nLTP;
            m_nLTQ = f_objTickerPlantGBOTFAOTouchline.m_nLTQ;
            m_nNumberOfTrades = f_objTickerPlantGBOTFAOTouchline.m_nNumberOfTrades;
            m_nOI = f_objTickerPlantGBOTFAOTouchline.m_nOI;
            m_nPCP = f_objTickerPlantGBOTFAOTouchline.m_nPCP;
            m_nPriceMultiplier = f_objTickerPlantGBOTFAOTouchline.m_nPriceMultiplier;
            m_nQL = f_objTickerPlantGBOTFAOTouchline.m_nQL;
            m_nStrikePrice = f_objTickerPlantGBOTFAOTouchline.m_nStrikePrice;
            m_nTotalAskQty = f_objTickerPlantGBOTFAOTouchline.m_nTotalAskQty;
            m_nTotalBidQty = f_objTickerPlantGBOTFAOTouchline.m_nTotalBidQty;
            m_nTTQ = f_objTickerPlantGBOTFAOTouchline.m_nTTQ;
            m_nUnderlyingExpiryDate = f_objTickerPlantGBOTFAOTouchline.m_nUnderlyingExpiryDate;
            m_nValue = f_objTickerPlantGBOTFAOTouchline.m_nValue;

            // OHLC values go into this instance's own OHLC object rather than replacing it with
            // the source's.
            m_objTickerPlantGBOTOHLC.m_nClosePrice = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTOHLC.m_nClosePrice;
            m_objTickerPlantGBOTOHLC.m_nHighPrice = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTOHLC.m_nHighPrice;
            m_objTickerPlantGBOTOHLC.m_nLowPrice = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTOHLC.m_nLowPrice;
            m_objTickerPlantGBOTOHLC.m_nOpenPrice = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTOHLC.m_nOpenPrice;

            // Uses the same fixed count of five as the constructor. Each pass copies the four
            // values of one level into an existing level object.
            for (int i = 0; i < 5; i++)
            {
                m_objTickerPlantGBOTBestBuySell[i].m_nBuyPrice = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTBestBuySell[i].m_nBuyPrice;
                m_objTickerPlantGBOTBestBuySell[i].m_nBuyQty = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTBestBuySell[i].m_nBuyQty;
                m_objTickerPlantGBOTBestBuySell[i].m_nSellPrice = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTBestBuySell[i].m_nSellPrice;
                m_objTickerPlantGBOTBestBuySell[i].m_nSellQty = f_objTickerPlantGBOTFAOTouchline.m_objTickerPlantGBOTBestBuySell[i].m_nSellQty;
            }

            m_nWeek52HighPrice = f_objTickerPlantGBOTFAOTouchline.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objTickerPlantGBOTFAOTouchline.m_nWeek52LowPrice;
            m_nPreviousOI = f_objTickerPlantGBOTFAOTouchline.m_nPreviousOI;
            m_nPrevHigh = f_objTickerPlantGBOTFAOTouchline.m_nPrevHigh;
            m_nPrevLow = f_objTickerPlantGBOTFAOTouchline.m_nPrevLow;
            m_nPrevOpen = f_objTickerPlantGBOTFAOTouchline.m_nPrevOpen;
            m_nPrevValue = f_objTickerPlantGBOTFAOTouchline.m_nPrevValue;
            m_nPrevVolume = f_objTickerPlantGBOTFAOTouchline.m_nPrevVolume;
            m_nTPPrecision = f_objTickerPlantGBOTFAOTouchline.m_nTPPrecision;
            m_nWeek52HighMsgTimeStamp = f_objTickerPlantGBOTFAOTouchline.m_nWeek52HighMsgTimeStamp;
            m_nWeek52LowMsgTimeStamp = f_objTickerPlantGBOTFAOTouchline.m_nWeek52LowMsgTimeStamp;
        }
        #endregion
    }
}
