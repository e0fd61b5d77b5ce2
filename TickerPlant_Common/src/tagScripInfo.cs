/*
 * Pairs a scrip code with its symbol, series and ISIN strings.
 */
namespace TickerPlant_Common
{
    public struct tagScripInfo
    {
        public int m_nScripCode;
        public string m_strSymbol;
        public string m_strSeries;
        public string m_strIsin;
    }
}
