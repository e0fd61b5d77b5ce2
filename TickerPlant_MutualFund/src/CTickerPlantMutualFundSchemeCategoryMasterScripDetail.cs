/*
 * Holds one scheme category master record: a short code, a 26-byte category text buffer allocated
 * by the constructor, and integer times, update flag and record number.
 */
using System;

namespace TickerPlant_MutualFund
{
    public class CTickerPlantMutualFundSchemeCategoryMasterScripDetail
    {
        public short m_nSchemeCategoryCode;
        public Byte[] m_btSchemeCategory;
        public Int32 m_nLastUpdateTime;
        public Int32 m_nCreationTime;
        public Int32 m_nUpdateFlag;
        public Int32 m_nRecordNo;

        public CTickerPlantMutualFundSchemeCategoryMasterScripDetail()
        {
            m_btSchemeCategory = new Byte[26];
        }

    }
}
