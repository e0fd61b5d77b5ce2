/*
 * Value struct grouping one headline entry's active flag, texts, key and code; it has no methods.
 */
namespace TickerPlant_UI
{
    public struct CNewsHeadLineConfigData
    {
        public bool m_bActive;
        public string m_strHeadLine;
        public string m_strKey;
        public int m_nFTCode;
        public string m_strSymbolInfo;
        public bool m_bStartsWith;
    }

}
