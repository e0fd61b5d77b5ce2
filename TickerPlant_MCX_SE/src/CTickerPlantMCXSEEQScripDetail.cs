/*
 * Plain data record for one EQ scrip that mixes integer, short, double and fixed-size byte-array
 * fields and has no behaviour beyond allocating its byte arrays. The constructor sizes every byte
 * array, so code that fills or copies them can rely on those lengths rather than checking for
 * null.
 */
using System;

using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
    public class CTickerPlantMCXSEEQScripDetail
    {
        public int m_nFTCode;
        public Int16 m_nMarketType;
        public int m_nUniqueIdentifier;
        public byte[] m_btInstrumentCode;
        public byte[] m_btInstrumentSeries;
        public Int16 m_nMCXSEInstrumentType;
        public Int16 m_nPermitTrading;
        public int m_nProductStartDate;
        public int m_nLastTradingDate;
        public int m_nLotSize;
        public int m_nTickSize;
        public byte[] m_btInstrumentDescription;
        public Int16 m_nTrade2TradeIndicator;
        public int m_nLastModifiedDate;
        public Int16 m_nMinimumLot;
        public int m_nUnderlyingUniqueIdentifier;
        public byte[] m_btPriceQuoteUnit;
        public int m_nPriceQuoteQuantity;
        public Int16 m_nTermsofDailyPriceRange;
        public double m_nUpperDailyPriceRange;
        public double m_nLowerDailyPriceRange;
        public int m_nBasePrice;
        public double m_nPriceDenominator;
        public double m_nGeneralNumerator;
        public double m_nGeneralDenominator;
        public double m_nLotNumerator;
        public double m_nLotDenominator;
        public double m_nDecimalLocator;
        public double m_nIssuedCapital;
        public int m_nFaceValue;
        public double m_nFreeFloatCapital;
        public byte[] m_btISINNumber;
        public byte[] m_btCreditRating;
        public int InstrumentEndDateTime;
        public byte[] m_btTradingCurrency;
        public int m_nLastUpdateTime;
        public int m_nRecordNo;

        /// <summary>
        /// Each byte array gets a fixed length here, for example 13 bytes for the instrument code
        /// and 4 for the trading currency. Writers must stay within these lengths, and a value
        /// shorter than its buffer leaves the remaining bytes at zero, since new arrays start
        /// zero-filled.
        /// </summary>
        public CTickerPlantMCXSEEQScripDetail()
        {
            this.m_btInstrumentCode = new byte[13];
            this.m_btInstrumentSeries = new byte[3];
            this.m_btInstrumentDescription = new byte[26];
            this.m_btPriceQuoteUnit = new byte[6];
            this.m_btISINNumber = new byte[13];
            this.m_btCreditRating = new byte[13];
            this.m_btTradingCurrency = new byte[4];
        }

    }
}
