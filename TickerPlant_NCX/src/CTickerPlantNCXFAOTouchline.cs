/*
 * Defines the touchline message of one contract and the small types it is built from: best buy and
 * best sell levels, an OHLC group and indicator type/value pairs. The touchline joins live trading
 * fields, previous-day and 52 week figures, up to 50 indicator values, open interest changes,
 * cumulative all-expiry totals and scrip-master data such as market lot and tick size. The
 * constructor creates every level and indicator object once, and CopyFrom then overwrites their
 * values, so these objects keep their identity across updates. Like the other messages, it reports
 * the FAO segment, a header-derived instrument type and a fixed message code.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_NCX
{
    /// <summary>
    /// One bid level, with price and quantity kept as raw Int32 and no scaling in this file.
    /// </summary>
    public class CTickerPlantNCXFAOBestBuy
    {
        public Int32 m_nBestBuyOrderPrice;
        public Int32 m_nBestBuyOrderQty;
    }

    public class CTickerPlantNCXFAOBestSell
    {
        public Int32 m_nBestSellOrderPrice;
        public Int32 m_nBestSellOrderQty;
    }

    /// <summary>
    /// Session open, high, low and close, held as a separate object that CopyFrom fills field by
    /// field.
    /// </summary>
    public class CTickerPlantNCXFAOOHLC
    {
        public Int32 m_nOpeningPrice;
        public Int32 m_nHighPrice;
        public Int32 m_nLowPrice;
        public Int32 m_nClosingPrice;
    }

    /// <summary>
    /// One indicator entry: a 16-bit type paired with a double value.
    /// </summary>
    public class CTickerPlantNCXFAOIndicatorValues
    {
        public Int16 m_nIndicatorType;
        public Double m_nIndicatorValues;
    }

    /// <summary>
    /// Touchline of one NCX contract as the windows use it. FAO and IRD touchlines both fill this
    /// class: from the feed record, joined with the previous-day and indicator figures of the
    /// additional store, and from the scrip master (market lot, tick size, quotation unit).
    /// </summary>
    public class CTickerPlantNCXFAOTouchline : CGeneralMessage
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
        public Int32 m_nFTCode;
        public byte[] m_btInstrument = new byte[CNCXConstants.INFOFEED_NCXFAO_INSTRUMENT_LEN + 1];
        public byte[] m_btSymbol = new byte[CNCXConstants.INFOFEED_NCXFAO_SYMBOL_LEN + 1];
        public Int32 m_nExpiryDate;
        public Int32 m_nStrikePrice;
        public byte[] m_btOptionType = new byte[CNCXConstants.INFOFEED_NCXFAO_OPTION_TYPE + 1];
        public byte m_btMarketType;
        /// <summary>
        /// The array sizes come from the MAX_BESTBUY and MAX_BESTSELL constants. Both arrays start
        /// with null slots until the constructor fills them.
        /// </summary>
        public CTickerPlantNCXFAOBestBuy[] m_objTickerPlantNCXFAOBestBuy = new CTickerPlantNCXFAOBestBuy[CNCXConstants.INFOFEED_NCXFAO_MAX_BESTBUY];
        public CTickerPlantNCXFAOBestSell[] m_objTickerPlantNCXFAOBestSell = new CTickerPlantNCXFAOBestSell[CNCXConstants.INFOFEED_NCXFAO_MAX_BESTSELL];
        public Int32 m_nLastTradedPrice;
        public Int32 m_nTotalTradedQty;
        public byte m_btSecurityStatus;
        public CTickerPlantNCXFAOOHLC m_objTickerPlantNCXFAOOHLC = new CTickerPlantNCXFAOOHLC();
        public Int32 m_nPreviousClosePrice;
        public Int32 m_nAverageTradedPrice;
        public Int32 m_nTotalTurnover;
        public Int32 m_nTotalBuyQty;
        public Int32 m_nTotalSellQty;
        public Int32 m_nWeek52HighPrice;
        public Int32 m_nWeek52LowPrice;
        public Int32 m_nPreviousOI;
        public Int32 m_nPrevATP;
        public Int32 m_nPreviousToPreviousDayClose;
        public Int32 m_nPreviousToPreviousDayOI;
        public Int32 m_nPrevHigh;
        public Int32 m_nPrevLow;
        public Int32 m_nPrevOpen;
        /// <summary>
        /// Previous-day value and volume are doubles here, while most other figures in this class
        /// are Int32.
        /// </summary>
        public Double m_nPrevValue;
        public Double m_nPrevVolume;
        public Int16 m_nIndicatorType;
        public Int32 m_nFrequency;
        public Int32 m_nReferenceTimeStamp;
        public Int32 m_nNoOfRecords;
        /// <summary>
        /// Uses the same fixed 50-slot layout as the additional class, so indicator entries line up
        /// index by index.
        /// </summary>
        public CTickerPlantNCXFAOIndicatorValues[] m_objTickerPlantIndicatorValues = new CTickerPlantNCXFAOIndicatorValues[50];
        public Int32 m_nChangeInOI;
        public Int32 m_nNetChangeInOI;
        /// <summary>
        /// Cumulative open interest and volume across expiries are 64-bit, giving sums more range
        /// than Int32.
        /// </summary>
        public Int64 m_nCumOIForAllExp;
        public Int64 m_nCumVolForAllExp;
        public Int32 m_nContractType;
        public Int32 m_nMarketLot;
        public Int32 m_nTickSize;
        public Int32 m_nHistoricalLTP;
        public Int32 m_nHistoricalOI;
        /// <summary>
        /// The quotation unit buffer uses the rate unit length constant plus one byte.
        /// </summary>
        public byte[] m_btPriceQuotationUnit = new byte[CNCXConstants.INFOFEED_NCXFAO_RATE_UNIT_LEN + 1];

        public CTickerPlantNCXFAOTouchline()
        {
            // Each pass creates both a buy level and a sell level at the same index. The sell
            // array must therefore hold at least as many slots as the buy array, or the
            // constructor throws IndexOutOfRangeException. Sell slots past the buy count would
            // stay null.
            for (int i = 0; i < m_objTickerPlantNCXFAOBestBuy.Length; i++)
            {
                m_objTickerPlantNCXFAOBestBuy[i] = new CTickerPlantNCXFAOBestBuy();
                m_objTickerPlantNCXFAOBestSell[i] = new CTickerPlantNCXFAOBestSell();
            }
            // Fills all 50 indicator slots so CopyFrom can assign into them directly.
            for (int i = 0; i < 50; i++)
            {
                m_objTickerPlantIndicatorValues[i] = new CTickerPlantNCXFAOIndicatorValues();
            }
        }

        public override int GetSegmentId()
        {
            return (int)enuSegmentIndex.NCXFAOSEGMENT;
        }

        public override int GetInstrumentType()
        {
            return m_objTickerPlantMsgHeader.m_nInstrumentType;
        }

        public override int GetMsgCode()
        {
            // This fixed code is shared by FAO and IRD touchlines; the header's own code is not
            // consulted.
            return (int)CNCXConstants.TerminalNCXMsgTypes.TERMINAL_NCX_TOUCHLINE_MSG_CODE;
        }

        /// <summary>
        /// Copies every field into this object's own header, arrays and levels, so the stores never
        /// share an array with the caller.
        /// </summary>
        public void CopyFrom(CTickerPlantNCXFAOTouchline f_objTickerPlantNCXFAOTouchline)
        {
            // The header is copied first, so if a later BlockCopy throws on a short source buffer,
            // the header and the earlier fields are already overwritten.
            m_objTickerPlantMsgHeader.CopyFrom(f_objTickerPlantNCXFAOTouchline.m_objTickerPlantMsgHeader);
            m_nFTCode = f_objTickerPlantNCXFAOTouchline.m_nFTCode;
            Buffer.BlockCopy(f_objTickerPlantNCXFAOTouchline.m_btInstrument, 0, m_btInstrument, 0, m_btInstrument.Length);
            Buffer.BlockCopy(f_objTickerPlantNCXFAOTouchline.m_btSymbol, 0, m_btSymbol, 0, m_btSymbol.Length);
            m_nExpiryDate = f_objTickerPlantNCXFAOTouchline.m_nExpiryDate;
            m_nStrikePrice = f_objTickerPlantNCXFAOTouchline.m_nStrikePrice;
            Buffer.BlockCopy(f_objTickerPlantNCXFAOTouchline.m_btOptionType, 0, m_btOptionType, 0, m_btOptionType.Length);
            m_btMarketType = f_objTickerPlantNCXFAOTouchline.m_btMarketType;
            // Level values are copied into this object's existing level objects rather than by
            // copying references, so both sides need non-null levels, which the constructor
            // provides. The loop bound is the buy array length, and the sell arrays are indexed
            // with it too. With 5 buy levels, for example, sell levels 0 to 4 are copied.
            for (int i = 0; i < m_objTickerPlantNCXFAOBestBuy.Length; i++)
            {
                m_objTickerPlantNCXFAOBestBuy[i].m_nBestBuyOrderPrice = f_objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOBestBuy[i].m_nBestBuyOrderPrice;
                m_objTickerPlantNCXFAOBestBuy[i].m_nBestBuyOrderQty = f_objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOBestBuy[i].m_nBestBuyOrderQty;
                m_objTickerPlantNCXFAOBestSell[i].m_nBestSellOrderPrice = f_objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOBestSell[i].m_nBestSellOrderPrice;
                m_objTickerPlantNCXFAOBestSell[i].m_nBestSellOrderQty = f_objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOBestSell[i].m_nBestSellOrderQty;
            }
            m_nLastTradedPrice = f_objTickerPlantNCXFAOTouchline.m_nLastTradedPrice;
            m_nTotalTradedQty = f_objTickerPlantNCXFAOTouchline.m_nTotalTradedQty;
            m_btSecurityStatus = f_objTickerPlantNCXFAOTouchline.m_btSecurityStatus;
            // OHLC values are copied one by one into this object's own group, so later changes to
            // the source's group do not show here.
            m_objTickerPlantNCXFAOOHLC.m_nOpeningPrice = f_objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nOpeningPrice;
            m_objTickerPlantNCXFAOOHLC.m_nHighPrice = f_objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nHighPrice;
            m_objTickerPlantNCXFAOOHLC.m_nLowPrice = f_objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nLowPrice;
            m_objTickerPlantNCXFAOOHLC.m_nClosingPrice = f_objTickerPlantNCXFAOTouchline.m_objTickerPlantNCXFAOOHLC.m_nClosingPrice;
            m_nPreviousClosePrice = f_objTickerPlantNCXFAOTouchline.m_nPreviousClosePrice;
            m_nAverageTradedPrice = f_objTickerPlantNCXFAOTouchline.m_nAverageTradedPrice;
            m_nTotalTurnover = f_objTickerPlantNCXFAOTouchline.m_nTotalTurnover;
            m_nTotalBuyQty = f_objTickerPlantNCXFAOTouchline.m_nTotalBuyQty;
            m_nTotalSellQty = f_objTickerPlantNCXFAOTouchline.m_nTotalSellQty;
            m_nWeek52HighPrice = f_objTickerPlantNCXFAOTouchline.m_nWeek52HighPrice;
            m_nWeek52LowPrice = f_objTickerPlantNCXFAOTouchline.m_nWeek52LowPrice;
            m_nPreviousOI = f_objTickerPlantNCXFAOTouchline.m_nPreviousOI;
            m_nPrevATP = f_objTickerPlantNCXFAOTouchline.m_nPrevATP;
            m_nPreviousToPreviousDayClose = f_objTickerPlantNCXFAOTouchline.m_nPreviousToPreviousDayClose;
            m_nPreviousToPreviousDayOI = f_objTickerPlantNCXFAOTouchline.m_nPreviousToPreviousDayOI;
            m_nPrevHigh = f_objTickerPlantNCXFAOTouchline.m_nPrevHigh;
            m_nPrevLow = f_objTickerPlantNCXFAOTouchline.m_nPrevLow;
            m_nPrevOpen = f_objTickerPlantNCXFAOTouchline.m_nPrevOpen;
            m_nPrevValue = f_objTickerPlantNCXFAOTouchline.m_nPrevValue;
            m_nPrevVolume = f_objTickerPlantNCXFAOTouchline.m_nPrevVolume;
            m_nIndicatorType = f_objTickerPlantNCXFAOTouchline.m_nIndicatorType;
            m_nFrequency = f_objTickerPlantNCXFAOTouchline.m_nFrequency;
            m_nReferenceTimeStamp = f_objTickerPlantNCXFAOTouchline.m_nReferenceTimeStamp;
            m_nNoOfRecords = f_objTickerPlantNCXFAOTouchline.m_nNoOfRecords;
            // All 50 slots are copied regardless of m_nNoOfRecords, so entries past the record
            // count are copied as well.
            for (int i = 0; i < 50; i++)
            {
                m_objTickerPlantIndicatorValues[i].m_nIndicatorType = f_objTickerPlantNCXFAOTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorType;
                m_objTickerPlantIndicatorValues[i].m_nIndicatorValues = f_objTickerPlantNCXFAOTouchline.m_objTickerPlantIndicatorValues[i].m_nIndicatorValues;
            }
            m_nChangeInOI = f_objTickerPlantNCXFAOTouchline.m_nChangeInOI;
            m_nNetChangeInOI = f_objTickerPlantNCXFAOTouchline.m_nNetChangeInOI;
            m_nCumOIForAllExp = f_objTickerPlantNCXFAOTouchline.m_nCumOIForAllExp;
            m_nCumVolForAllExp = f_objTickerPlantNCXFAOTouchline.m_nCumVolForAllExp;
            m_nContractType = f_objTickerPlantNCXFAOTouchline.m_nContractType;
            m_nMarketLot = f_objTickerPlantNCXFAOTouchline.m_nMarketLot;
            m_nTickSize = f_objTickerPlantNCXFAOTouchline.m_nTickSize;
            m_nHistoricalLTP = f_objTickerPlantNCXFAOTouchline.m_nHistoricalLTP;
            m_nHistoricalOI = f_objTickerPlantNCXFAOTouchline.m_nHistoricalOI;
            // Copies the full buffer length, including the extra byte; for a rate unit length of N
            // this moves N+1 bytes.
            Buffer.BlockCopy(f_objTickerPlantNCXFAOTouchline.m_btPriceQuotationUnit, 0, m_btPriceQuotationUnit, 0, m_btPriceQuotationUnit.Length);
        }
    }
}
