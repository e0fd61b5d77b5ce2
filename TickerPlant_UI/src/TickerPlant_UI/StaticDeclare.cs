/*
 * Plain data holders for best-bid and best-ask figures from several market feeds. Each class holds
 * only public fields that start at zero, with no methods or checks. Rates, quantities and order
 * counts are int, apart from the two CCIL quantities, which are double.
 */
using TickerPlant_Common;
using FennoRel;


namespace TickerPlant_UI
{
    /// <summary>
    /// Holds both sides of one best quote: rate, quantity and yield for buy and for sell. Order
    /// counts are kept in two pairs of fields, m_nBidOrder/m_nAskOrder and the _USE pair.
    /// </summary>
    public class CInfoFeedBestBuySell
    {
        public int m_nBuyRate = 0;
        public int m_nBuyQty = 0;
        public int m_nSellRate = 0;
        public int m_nSellQty = 0;
        public int m_nBuyYield = 0;
        public int m_nSellYield = 0;
        public double m_nBuyQty_CCIL = 0;
        public double m_nSellQty_CCIL = 0;

        public int m_nBidOrder = 0;
        public int m_nAskOrder = 0;

        //USE
        public int m_nNoOfBuyOrders_USE = 0;
        public int m_nNoOfSellOrders_USE = 0;
    }

    public class CInfoFeedMCXBestBid
    {
        public int BestBidVolume = 0;
        public int BestBidRate = 0;
    }


    public class CInfoFeedBSECOMBestBid
    {
        public int m_nBuyRate = 0;
        public int m_nBuyQty = 0;
        public int m_nNoOfBuyAtPrice = 0;
    }
    public class CInfoFeedBSECOMBestAsk
    {
        public int m_nSellRate = 0;
        public int m_nSellQty = 0;
        public int m_nNoOfAskAtPrice = 0;

    }
    /// <summary>
    /// Combines the fields of CInfoFeedBSECOMBestBid and CInfoFeedBSECOMBestAsk into one object,
    /// using the same field names.
    /// </summary>
    public class CTickerPlantBSECOMBestBuyBestSell
    {
        public int m_nBuyRate = 0;
        public int m_nBuyQty = 0;
        public int m_nNoOfBuyAtPrice = 0;
        public int m_nSellRate = 0;
        public int m_nSellQty = 0;
        public int m_nNoOfAskAtPrice = 0;
    }

    public class CInfofeedNSECOMFAOBestBuy
    {
        public int m_nBestBuyOrderPrice = 0;
        public int m_nBestBuyOrderQty = 0;

    }
    public class CInfofeedNSECOMFAOBestSell
    {
        public int m_nBestSellOrderPrice = 0;
        public int m_nBestSellOrderQty = 0;
    }
    public class CInfoFeedMCXBestAsk
    {
        public int BestAskVolume = 0;
        public int BestAskRate = 0;

    }
    /// <summary>
    /// Carries bid and ask volume, rate and order count in one object. The MCX, ACE and NSEL
    /// classes instead split bid and ask into separate types.
    /// </summary>
    public class CInfofeedCOMEXNYMEXBestBidAsk
    {
        public int BidVolume = 0;
        public int BidRate = 0;
        public int AskVolume = 0;
        public int AskRate = 0;

        public int BidOrder = 0;
        public int AskOrder = 0;
    }

    public class CInfoFeedACEBestBid
    {
        public int BestBidVolume = 0;
        public int BestBidRate = 0;
    }
    public class CInfoFeedACEBestAsk
    {
        public int BestAskVolume = 0;
        public int BestAskRate = 0;
    }
    public class CInfoFeedNSELBestBid
    {
        public int BestBidVolume = 0;
        public int BestBidRate = 0;
    }
    public class CInfoFeedNSELBestAsk
    {
        public int BestAskVolume = 0;
        public int BestAskRate = 0;
    }

    /// <summary>
    /// These fields have no initializers, so they hold int's default of zero until assigned.
    /// </summary>
    public class CIndicesSegment
    {
        public int m_nSegmentId;
        public int m_nInstrumentType;
        public int m_nNoOfRecords;
        public int m_nFTCode;
    }
}
