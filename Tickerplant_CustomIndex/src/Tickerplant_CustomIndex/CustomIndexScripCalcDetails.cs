/*
 * Declares the per-constituent data of a custom index, with base and current price and
 * share-capital values, and a pair of key strings.
 */
namespace Tickerplant_CustomIndex
{
    public class CustomIndexCalcScripDetails
    {
        public string ScripKey;
        public string ScripKeyWithMsgType;
        public double BaseMarketCapital;
        public double BaseLTP;
        public double BaseShareCapital;
        public double BaseFreeFloatShareCapital;
        public double CurrentMarketCapital;
        /// <summary>
        /// The value that constituent price updates in CustomIndexCalcRecord overwrite.
        /// </summary>
        public double CurrentLTP;
        public double CurrentShareCapital;
        public double CurrentFreeFloatShareCapital;
        public int FTCode;
    }

    public class CustomIndexCalcScripKeys
    {
        public string m_strKey;
        public string m_strKeyWithMsgType;

        public CustomIndexCalcScripKeys( string f_strKey,string f_strKeyWithMsgType)
        {
            m_strKey = f_strKey;
            m_strKeyWithMsgType = f_strKeyWithMsgType;
        }
    }
}
