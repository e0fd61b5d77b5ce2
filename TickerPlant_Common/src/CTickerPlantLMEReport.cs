using System;

namespace TickerPlant_Common
{
    /// <summary>
    ///  Class name: CTickerPlantLMEReport
    ///  Purpose: The CTickerPlantLMEReport corresponds to the data for the Metal Prices market(Ticker).received 
    ///  from the MCX Ticker-framework. This class is used to update the data on respective grid.
    /// </summary>
    public class CTickerPlantLMEReport
    {
        /// <summary>
        /// Plain holder with no constructor. Numbers start at zero and m_strSymbolInfo starts null
        /// until a caller sets them.
        /// </summary>
        public short m_nRowID;
        public Double m_dLTP;
        public int m_nBidQty;
        public Double m_dBid;
        public int m_nAskQty;
        public Double m_dAsk;
        public String m_strSymbolInfo;
    }
}
