namespace TickerPlant_Common
{
    /// <summary>
    ///  Class name: CLMECashPriceReport
    ///  Purpose: The CLMECashPriceReport corresponds to the data for the Settlement Price.received 
    ///  from the MCX Ticker-framework. This class is used to update the data on respective grid.
    /// </summary>
    public class CLMECashPriceReport
    {
        /// <summary>
        /// Plain holder with no constructor. Both keys start null and every price starts at zero
        /// until the caller sets them.
        /// </summary>
        public short m_nRowID;
        public string m_strKey1;
        public string m_strKey2;
        public double m_dBid1;
        public double m_dBid2;
        public double m_dAsk1;
        public double m_dAsk2;
        public double m_dLtp1;
        public double m_dLtp2;
        public double m_dOpen1;
        public double m_dOpen2;
        public double m_dHigh1;
        public double m_dHigh2;
        public double m_dLow1;
        public double m_dLow2;
        public double m_dClose1;
        public double m_dClose2;
    }
}
