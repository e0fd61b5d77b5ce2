/*
 * Declares plain data holders for spread-symbol definitions: per-scrip keys, data and contract
 * type and chart title, and five formula strings with a Hashtable of key details.
 */
using System.Collections;

namespace Tickerplant_SpreadSymbol
{
   public class CSpreadSymbolScripDetails
    {
        public string m_strKey;
        public string m_strKeyWithMsgType;
        public int m_nTypeOfData;
        public int m_nContractType;
        public string m_strChartTitle;
    }

    public class SpreadSymbolDetails
    {
        public string Formula1;
        public string Formula2;
        public string Formula3;
        public string Formula4;
        public string Formula5;
        /// <summary>
        /// Not initialized here, so it stays null until a caller assigns a Hashtable.
        /// </summary>
        public Hashtable KeyDetailshashtable;
    }
}
