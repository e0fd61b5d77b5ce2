/*
 * Holds one mutual fund quote record. NAV, buy, sell and open-high-low-close values are integers,
 * as are dates and timestamps, the multiplier is a double, and the fund and scheme names sit in
 * 101-byte and 151-byte arrays that the constructor allocates.
 */
using System;

namespace TickerPlant_MutualFund
{
    public class CTickerPlantMutualFundInfoScripDetail
    {
        public int m_nFTCode;
        public Byte[] m_btMutualFundName;
        public Byte[] m_btSchemeName;
        public short m_nSchemeType;
        public short m_nSchemeCategory;
        public int m_nLaunchDate;
        public int m_nLastTradedDate;
        public double m_nPriceMultiplier;
        public int m_nCurrentNAV;
        public int m_nBuyPrice;
        public int m_nSellPrice;
        public int m_nOpenPrice;
        public int m_nHighPrice;
        public int m_nLowPrice;
        public int m_nClosePrice;
        public int m_nPreviousDayNAV;
        public int m_nLastTradeTimeStamp;
        public int m_nRecordNo;

        public CTickerPlantMutualFundInfoScripDetail()
        {
            m_btMutualFundName = new Byte[101];
            m_btSchemeName = new Byte[151];
        }

    }
}
