using System;
using TickerPlant_Common;

namespace TickerPlant_ICE
{
    /// <summary>
    /// One ICE scrip master record as the windows use it (all four ICE segments share it): the
    /// message header and the scrip detail, each owned by this object.
    /// </summary>
    public class CTickerPlantICEFutureScripInfo
    {
        public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
        public CTickerPlantICEFutureScripDetail m_objTickerPlantICEFutureScripDetail;

        public CTickerPlantICEFutureScripInfo()
        {
            m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
            m_objTickerPlantICEFutureScripDetail = new CTickerPlantICEFutureScripDetail();
        }
    }

    /// <summary>
    /// Scrip detail of one ICE contract, field for field as tagInfoFeedICEFuturesScripDetail.
    /// m_nRecordNo is the record's 1-based position in the scrip master file (0 when it has none);
    /// it is not part of the wire record.
    /// </summary>
    public class CTickerPlantICEFutureScripDetail
    {
        public int m_nFTCode;
        public byte[] m_btSymbol;
        public byte[] m_btExchangeSymbol;
        public int m_nSettleDateLast;
        public int m_nExpiryDate;
        public byte[] m_btOptionType;
        public int m_nStrikePrice;
        public int m_nCurrencyCode;
        public int m_nSettlementPrice;
        public int m_nLastUpdateTime;
        public double m_nStrikePriceMultiplier;
        public short m_nSessionIndicator;
        public short m_nRealTimeProcessFlag;
        public int m_nFirstDeliveryDate;
        public int m_nLastDeliveryDate;
        public byte[] m_btDisplaySymbol;
        public byte[] m_btDescription;
        public int m_nInstrumentId;
        public byte[] m_btSpreadMonth;
        public short m_nTPPrecision;
        public int m_nRecordNo;

        public CTickerPlantICEFutureScripDetail()
        {
            m_btSymbol = new byte[21];
            m_btExchangeSymbol = new byte[21];
            m_btOptionType = new byte[3];
            m_btDisplaySymbol = new byte[51];
            m_btDescription = new byte[101];
            m_btSpreadMonth = new byte[26];
        }
    }
}
