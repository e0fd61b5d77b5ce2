namespace TickerPlant_UI
{
    /// <summary>
    /// Structure used for storing ICE Futures Best Bid Ask for all contracts
    /// </summary>
    public struct CInfoFeedICEFuturesBestBidAsk
    {
        /// <summary>
        /// m_nBidVolume
        /// </summary>
        public int BidVolume;
        /// <summary>
        /// m_nBidRate
        /// </summary>
        public int BidRate;
        /// <summary>
        /// m_nAskVolume
        /// </summary>
        public int AskVolume;
        /// <summary>
        /// m_nAskRate
        /// </summary>
        public int AskRate;
        /// <summary>
        /// m_nBidOrder
        /// </summary>
        public int BidOrder;
        /// <summary>
        /// m_nAskOrder
        /// </summary>
        public int AskOrder;
    }

}
