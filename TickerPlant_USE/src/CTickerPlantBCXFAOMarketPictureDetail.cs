/*
 * Holds the fields of one market picture as public integers, shorts and fixed-length byte arrays,
 * plus one OHLC record and a five-entry best buy/sell depth array. The constructor creates every
 * array and sub-object up front, so code can fill them in place instead of assigning new ones.
 * CTickerPlantBCXFAOMarketPictureInfo.CopyFrom copies between two instances field by field and
 * relies on these exact array sizes and the five depth entries.
 */
namespace TickerPlant_USE
{
    using System;

    public class CTickerPlantBCXFAOMarketPictureDetail
    {
        public int m_nScripCode;
        public int m_nFTCode;
        public int m_nAssetToken;
        public int m_nLastTradeRate;
        public int m_nLastTradeQty;
        public int m_nTotalBuyQty;
        public int m_nTotalSellQty;
        public byte[] m_btTradeValueFlag;
        public byte[] m_btTrend;
        public Int16 m_nReservedField;
        public int m_nLowerCircuitLimit;
        public int m_nUpperCircuitLimit;
        public int m_nWeightedAverage;
        public Int16 m_nMarketType;
        public Int16 m_nSessionNumber;
        public byte[] m_btLTPTimeStamp;
        public byte[] m_btReserveField1;
        public Int16 m_nReserveField2;
        public Int16 m_nNumOfPricePoint;
        public int m_nReservedField3;
        public int m_nIndicativeEquilibriumPrice;
        public int m_nIndicativeEquilibriumQty;
        public byte[] m_btSixLakhFlag;
        /// <summary>
        /// Created by the constructor; CopyFrom writes the four rates into this existing object
        /// rather than replacing it.
        /// </summary>
        public CTickerPlantBCXFAOOHLC m_objTickerPlantBCXFAOOHLC;
        public int m_nReferencePrice;
        public int m_nNoOfTrades;
        public int m_nTradedVolume;
        public int m_nTradedValue;
        public int m_nTradeCount;
        public Int16 m_nNoOfBestBidOffer;
        /// <summary>
        /// Has five entries after construction, whatever m_nNoOfBestBidOffer holds; that count is a
        /// separate field and does not size this array.
        /// </summary>
        public CTickerPlantBCXFAOBestBuySell[] m_objTickerPlantBCXFAOBestBuySell;
        public int m_nBuyDepth;
        public int m_nBuyWeightedAveragePrice;
        public int m_nSellDepth;
        public int m_nSellWeightedAveragePrice;
        public int m_nLifeTimeSeriesHigh;
        public int m_nLifeTimeSeriesLow;
        public int m_nHostTimeStamp;
        public int m_nLastTradeTimeStamp;
        public int m_nPreviousCloseRate;
        public int m_nExpiryDate;
        public int m_nStrikePrice;
        public byte[] m_btOptionType;
        public byte[] m_btInstrumentTypeName;
        public byte[] m_btSymbol;
        public int m_nPrevLTP;
        public int m_nPrevOpenPrice;
        public int m_nPrevHighPrice;
        public int m_nPrevLowPrice;
        public int m_nPrevClosePrice;
        public int m_nPrevATP;
        public int m_nPrevWAP;
        public int m_nPrevSettlementPrice;
        public int m_nPrevOpenInterest;
        public int m_nPrevNoOfTrades;
        public int m_nPrevTotalTradedQty;
        public int m_nPrevTotalTradeValue;
        public int m_nWeekTotalTradedQty;
        public int m_nWeekTotalTradeValue;
        public int m_nWeekClosePrice;
        public int m_nWeekHighPrice;
        public int m_nWeekLowPrice;
        public int m_nMonthHighPrice;
        public int m_nMonthLowPrice;
        public int m_nWeek52HighPrice;
        public int m_nWeek52LowPrice;
        public int m_nLifeTimeHighPrice;
        public int m_nLifeTimeLowPrice;
        public int m_nWeekHighMsgTimeStamp;
        public int m_nWeekLowMsgTimeStamp;
        public int m_nWeek52HighMsgTimeStamp;
        public int m_nWeek52LowMsgTimeStamp;
        public int m_nLifeTimeHighMsgTimeStamp;
        public int m_nLifeTimeLowMsgTimeStamp;
        public int m_nInstrumentId;
        public byte[] m_btSeriesCode;
        public int m_nContractType;
        public byte[] m_btSeriesName;
        public int m_nMarketLot;

        /// <summary>
        /// Every reference field is allocated here, because CopyFrom assigns into these objects and
        /// would throw NullReferenceException on a null array, OHLC record or depth entry.
        /// </summary>
        public CTickerPlantBCXFAOMarketPictureDetail()
        {
            m_objTickerPlantBCXFAOOHLC = new CTickerPlantBCXFAOOHLC();
            // Each of the five slots gets its own object, since CopyFrom indexes entries 0 to 4
            // and writes their members directly.
            m_objTickerPlantBCXFAOBestBuySell = new CTickerPlantBCXFAOBestBuySell[5];
            for (int nLoop = 0; nLoop < 5; nLoop++)
                m_objTickerPlantBCXFAOBestBuySell[nLoop] = new CTickerPlantBCXFAOBestBuySell();

            // CopyFrom copies fixed byte counts into these arrays: 24 for the series code, 13 for
            // the LTP timestamp, and 2 each for the trade value flag, trend and six lakh flag.
            // Shrinking any of them below its count makes Buffer.BlockCopy throw
            // ArgumentException.
            m_btSymbol = new byte[11];
            m_btOptionType = new byte[3];
            m_btInstrumentTypeName = new byte[27];

            m_btSeriesCode = new byte[24];
            m_btSeriesName = new byte[38];
            m_btTradeValueFlag = new byte[2];
            m_btTrend = new byte[2];
            m_btLTPTimeStamp = new byte[13];
            m_btReserveField1 = new byte[3];
            m_btSixLakhFlag = new byte[2];

        }
    }
}
