using System.Windows.Forms;



namespace TickerPlant_UI
{
    /// <summary>
    /// Holds four strike prices, which are all 0 until set, since the constructor assigns nothing.
    /// </summary>
    public class OIAnalysis1
    {
        /// <summary>
        /// m_nHighestCEStkPrice is Variable for Highest CE strike price
        /// </summary>
        public int m_nHighestCEStkPrice;
        /// <summary>
        /// m_nHighestPEStkPrice is Variable for Highest PE strike price
        /// </summary>
        public int m_nHighestPEStkPrice;
        /// <summary>
        /// m_nSecondHighestCEStkPrice is Variable for Second Highest CE strike price
        /// </summary>
        public int m_nSecondHighestCEStkPrice;
        /// <summary>
        /// m_nSecondHighestPEStkPrice is Variable for Second Highest PE strike price
        /// </summary>
        public int m_nSecondHighestPEStkPrice;
        /// <summary>
        /// OIAnalysis1 Constructor
        /// </summary>
        public OIAnalysis1()
        {
        }
  
    }
}
