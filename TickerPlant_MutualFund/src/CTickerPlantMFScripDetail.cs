/*
 * Holds one mutual fund scheme record as public fields. Codes, dates and timestamps are integers,
 * the multiplier is a double, and text is kept in fixed-size byte arrays that the constructor
 * allocates once.
 */
using System;

namespace TickerPlant_MutualFund
{
    public class CTickerPlantMFScripDetail
    {
        public int m_nFTCode;
        public int m_nSchemeCode;
        public Byte[] m_btMutualFundName;
        public Byte[] m_btSchemeName;
        public short m_nSchemeType;
        public short m_nSchemeCategory;
        public int m_nLaunchDate;
        public Byte[] m_btObjectiveOfScheme;
        public Byte[] m_btIndicateLoadSeparately;
        public Byte[] m_btMinimumSubscriptionAmount;
        public double m_nPriceMultiplier;
        public int m_nLastTradeTimeStamp;
        public Byte[] m_btSourceSiteName;
        public Byte[] m_btMutualFundUpdate;
        public Byte[] m_btTPSchemeCode;
        public Byte[] m_btISINCode;
        public int m_nAMFCode;
        public Byte[] m_btUniqueSymbol;
        public int m_nRecordNo;
        
        /// <summary>
        /// The array lengths set here are the byte counts that CTickerPlantMFScripInfo.CopyFrom
        /// copies, so changing a size here means changing the matching count there. If an array is
        /// made smaller, that copy throws; if it is made larger, its extra bytes are left uncopied.
        /// </summary>
        public CTickerPlantMFScripDetail()
        {
            m_btMutualFundName = new Byte[101];
            m_btSchemeName = new Byte[151];
            m_btObjectiveOfScheme = new Byte[601];
            m_btIndicateLoadSeparately = new Byte[401];
            m_btMinimumSubscriptionAmount = new Byte[151];
            m_btSourceSiteName = new Byte[51];
            m_btMutualFundUpdate = new Byte[401];
            m_btTPSchemeCode = new Byte[8];
            m_btISINCode = new Byte[21];
            m_btUniqueSymbol = new Byte[21];
        }

    }
}
