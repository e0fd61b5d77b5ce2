/*
 * Represents one touchline record as a message object: fixed-size byte buffers, five best buy/sell
 * entries, an OHLC block, and many integer price, quantity and reference fields, all public so a
 * reader can fill them directly. The constructor must run first, because it allocates every buffer
 * and nested object that CopyFrom writes into. CopyFrom then moves a second instance's values into
 * this instance's own storage, so the two objects share no arrays afterwards. The three overrides
 * give the CGeneralMessage base fixed segment and message codes, and read the instrument type from
 * the header.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_BFX
{
    /// <summary>
    /// Callers holding the CGeneralMessage base type reach this record's identity through
    /// GetSegmentId, GetInstrumentType and GetMsgCode. Any field added here needs a matching copy
    /// step in CopyFrom, plus an allocation in the constructor if it is an array or object, or
    /// copies keep the destination's previous value for it.
    /// </summary>
    public class CTickerPlantBFXFAOTouchline:CGeneralMessage
    {
        #region Variables
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public int m_nFTCode;
        public int m_nInstrumentIdentifier;
        public int m_nIdentifierOfTheUnderlying;
        /// <summary>
        /// Byte buffers such as this one get fixed lengths in the constructor (11 here), and
        /// CopyFrom copies exactly that many bytes, so a resize must change both places.
        /// </summary>
        public byte[] m_btSymbol;
        public int m_nExpiryDate;
        public int m_nStrikePrice;
        public byte[] m_btOptionType;
        public short m_nPriceMultiplier;
        /// <summary>
        /// The constructor fills five entries, and CopyFrom indexes 0 through 4 on both source and
        /// destination, so a shorter array on either side throws IndexOutOfRangeException.
        /// </summary>
        public CTickerPlantBFXBestBuySell[] m_objTickerPlantBFXBestBuySell;
        public long m_nTotalBidQty;
        public long m_nTotalAskQty;
        public int m_nNumberOfTrades;
        public int m_nLTP;
        public int m_nLTQ;
        public byte[] m_btLTT;
        public int m_nATP;
        public int m_nTTQ;
        public int m_nOI;
        public CTickerPlantBFXOHLC m_objTickerPlantBFXOHLC;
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
        /// Returns the same constant for every instance and does not read the header's
        /// m_nSegmentId, which CopyFrom copies.
        /// </summary>
        public override int GetSegmentId()
        {
            return 56;
        }

        /// <summary>
        /// Unlike the two constant codes, this value comes from the header. It reflects whatever
        /// was last written into m_objTickerPlantMsgHeader, by a reader or by CopyFrom, and it
        /// needs the header object the constructor allocates.
        /// </summary>
        public override int GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        /// <summary>
        /// Returns a constant and does not read the header's m_nMsgCode.
        /// </summary>
        public override int GetMsgCode()
        {
            return 1;
        }
        #endregion

        #region Constructors
        public CTickerPlantBFXFAOTouchline()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantBFXOHLC = new CTickerPlantBFXOHLC();

            // The new array holds null slots. The loop below fills each one, so CopyFrom can
            // assign into m_nBuyPrice and the other level fields without a null check.
            m_objTickerPlantBFXBestBuySell = new CTickerPlantBFXBestBuySell[5];

            m_btSymbol = new byte[11];
            m_btOptionType = new byte[3];
            m_btLTT = new byte[21];
            m_btPQU = new byte[21];
            m_btUnderlyingContract = new byte[21];
            m_btInstrumentName = new byte[7];
            m_btSeries = new byte[3];

            for (int i = 0; i < 5; i++)
            {
                m_objTickerPlantBFXBestBuySell[i] = new CTickerPlantBFXBestBuySell();
            }

            // These arrays are allocated here and CopyFrom copies their full lengths: 101, 26, 31
            // and 11 bytes.
            m_btDescription = new byte[101];
            m_btUnderlyingGroup = new byte[26];
            m_btDisplaySymbol = new byte[31];
            m_btContractMonth = new byte[11];
        }
        #endregion

        #region Methods
        /// <summary>
        /// Copies values, not references: scalars are assigned and buffers are block-copied into
        /// this instance's existing arrays, so later changes to the source do not show up here. The
        /// argument must be non-null and fully constructed. A null argument, or a null nested
        /// object on either side, raises an exception partway through and leaves this instance
        /// partly updated.
        /// </summary>
        public void CopyFrom(CTickerPlantBFXFAOTouchline f_objTickerPlantBFXFAOTouchline)
        {
            // Copies six header fields one by one into this instance's own header object instead
            // of replacing the reference.
            m_objTickerPlantMsgHeader.m_nInstrumentType = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantMsgHeader.m_nInstrumentType;
            m_objTickerPlantMsgHeader.m_nMsgCategory = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCategory;
            m_objTickerPlantMsgHeader.m_nMsgCode = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgCode;
            m_objTickerPlantMsgHeader.m_nMsgLength = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgLength;
            m_objTickerPlantMsgHeader.m_nMsgTimeStamp = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
            m_objTickerPlantMsgHeader.m_nSegmentId = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantMsgHeader.m_nSegmentId;
            // Copies 12 bytes. Buffer.BlockCopy throws ArgumentException if either version array
            // holds fewer, and it leaves any destination bytes past index 11 untouched.
            System.Buffer.BlockCopy(f_objTickerPlantBFXFAOTouchline.m_objTickerPlantMsgHeader.m_btMsgVersion, 0, m_objTickerPlantMsgHeader.m_btMsgVersion, 0, 12);

            // Counts are in bytes, which equal element counts for byte arrays: for the 7-byte
            // instrument name, source indexes 0 to 6 overwrite destination indexes 0 to 6.
            System.Buffer.BlockCopy(f_objTickerPlantBFXFAOTouchline.m_btInstrumentName, 0, m_btInstrumentName, 0, 7);
            System.Buffer.BlockCopy(f_objTickerPlantBFXFAOTouchline.m_btOptionType, 0, m_btOptionType, 0, 3);
            System.Buffer.BlockCopy(f_objTickerPlantBFXFAOTouchline.m_btLTT, 0, m_btLTT, 0, 21);
            System.Buffer.BlockCopy(f_objTickerPlantBFXFAOTouchline.m_btPQU, 0, m_btPQU, 0, 21);
            System.Buffer.BlockCopy(f_objTickerPlantBFXFAOTouchline.m_btSeries, 0, m_btSeries, 0, 3);
            System.Buffer.BlockCopy(f_objTickerPlantBFXFAOTouchline.m_btSymbol, 0, m_btSymbol, 0, 11);
            System.Buffer.BlockCopy(f_objTickerPlantBFXFAOTouchline.m_btUnderlyingContract, 0, m_btUnderlyingContract, 0,21);

            m_nATP = f_objTickerPlantBFXFAOTouchline.m_nATP;
            m_nExpiryDate = f_objTickerPlantBFXFAOTouchline.m_nExpiryDate;
            m_nFTCode = f_objTickerPlantBFXFAOTouchline.m_nFTCode;
            m_nIdentifierOfTheUnderlying = f_objTickerPlantBFXFAOTouchline.m_nIdentifierOfTheUnderlying;
            m_nInstrumentIdentifier = f_objTickerPlantBFXFAOTouchline.m_nInstrumentIdentifier;
            m_nIsSpreadToken = f_objTickerPlantBFXFAOTouchline.m_nIsSpreadToken;
            m_nLTP = f_objTickerPlantBFXFAOTouchline.m_nLTP;
            m_nLTQ = f_objTickerPlantBFXFAOTouchline.m_nLTQ;
            m_nNumberOfTrades = f_objTickerPlantBFXFAOTouchline.m_nNumberOfTrades;
            m_nOI = f_objTickerPlantBFXFAOTouchline.m_nOI;
            m_nPCP = f_objTickerPlantBFXFAOTouchline.m_nPCP;
            m_nPriceMultiplier = f_objTickerPlantBFXFAOTouchline.m_nPriceMultiplier;
            m_nQL = f_objTickerPlantBFXFAOTouchline.m_nQL;
            m_nStrikePrice = f_objTickerPlantBFXFAOTouchline.m_nStrikePrice;
            m_nTotalAskQty = f_objTickerPlantBFXFAOTouchline.m_nTotalAskQty;
            m_nTotalBidQty = f_objTickerPlantBFXFAOTouchline.m_nTotalBidQty;
            m_nTTQ = f_objTickerPlantBFXFAOTouchline.m_nTTQ;
            m_nUnderlyingExpiryDate = f_objTickerPlantBFXFAOTouchline.m_nUnderlyingExpiryDate;
            m_nValue = f_objTickerPlantBFXFAOTouchline.m_nValue;

            // Copies only the four price fields of the OHLC object, and the destination keeps its
            // own OHLC instance.
            m_objTickerPlantBFXOHLC.m_nClosePrice = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nClosePrice;
            m_objTickerPlantBFXOHLC.m_nHighPrice = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nHighPrice;
            m_objTickerPlantBFXOHLC.m_nLowPrice = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nLowPrice;
            m_objTickerPlantBFXOHLC.m_nOpenPrice = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXOHLC.m_nOpenPrice;

            // Copies five depth levels field by field, matching the five entries the constructor
            // creates.
            for (int i = 0; i < 5; i++)
            {
                m_objTickerPlantBFXBestBuySell[i].m_nBuyPrice = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXBestBuySell[i].m_nBuyPrice;
                m_objTickerPlantBFXBestBuySell[i].m_nBuyQty = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXBestBuySell[i].m_nBuyQty;
                m_objTickerPlantBFXBestBuySell[i].m_nSellPrice = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXBestBuySell[i].m_nSellPrice;
                m_objTickerPlantBFXBestBuySell[i].m_nSellQty = f_objTickerPlantBFXFAOTouchline.m_objTickerPlantBFXBestBuySell[i].m_nSellQty;
            }

            m_nWeek52HighPrice = f_objTickerPlantBFXFAOTouchline.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objTickerPlantBFXFAOTouchline.m_nWeek52LowPrice;
            m_nPreviousOI = f_objTickerPlantBFXFAOTouchline.m_nPreviousOI;
            m_nPrevHigh = f_objTickerPlantBFXFAOTouchline.m_nPrevHigh;
            m_nPrevLow = f_objTickerPlantBFXFAOTouchline.m_nPrevLow;
            m_nPrevOpen = f_objTickerPlantBFXFAOTouchline.m_nPrevOpen;
            m_nPrevValue = f_objTickerPlantBFXFAOTouchline.m_nPrevValue;
            m_nPrevVolume = f_objTickerPlantBFXFAOTouchline.m_nPrevVolume;
            m_nTPPrecision = f_objTickerPlantBFXFAOTouchline.m_nTPPrecision;
            m_nWeek52HighMsgTimeStamp = f_objTickerPlantBFXFAOTouchline.m_nWeek52HighMsgTimeStamp;
            m_nWeek52LowMsgTimeStamp = f_objTickerPlantBFXFAOTouchline.m_nWeek52LowMsgTimeStamp;
            m_nMarketLot = f_objTickerPlantBFXFAOTouchline.m_nMarketLot;
            m_nContractType = f_objTickerPlantBFXFAOTouchline.m_nContractType;
            m_nInstrumentId = f_objTickerPlantBFXFAOTouchline.m_nInstrumentId;
            // Copies the full 101 bytes whatever text they hold; no length or terminator is
            // examined, so every byte of the old description is replaced.
            System.Buffer.BlockCopy(f_objTickerPlantBFXFAOTouchline.m_btDescription, 0, m_btDescription, 0, 101);
            System.Buffer.BlockCopy(f_objTickerPlantBFXFAOTouchline.m_btUnderlyingGroup, 0, m_btUnderlyingGroup, 0, 26);
            System.Buffer.BlockCopy(f_objTickerPlantBFXFAOTouchline.m_btDisplaySymbol, 0, m_btDisplaySymbol, 0, 31);
            System.Buffer.BlockCopy(f_objTickerPlantBFXFAOTouchline.m_btContractMonth, 0, m_btContractMonth, 0, 11);
        }
        #endregion
    }
}
