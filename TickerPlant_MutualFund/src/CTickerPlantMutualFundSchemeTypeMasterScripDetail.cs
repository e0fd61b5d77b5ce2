/*
 * Holds one scheme type master record: a short code, a 21-byte type text buffer allocated by the
 * constructor, and integer times, update flag and record number.
 */
using System;

namespace TickerPlant_MutualFund
{
    public class CTickerPlantMutualFundSchemeTypeMasterScripDetail
    {
        public short m_nSchemeTypeCode;
        public Byte[] m_btSchemeType;
        public Int32 m_nLastUpdateTime;
        public Int32 m_nCreationTime;
        public Int32 m_nUpdateFlag;
        public Int32 m_nRecordNo;

        public CTickerPlantMutualFundSchemeTypeMasterScripDetail()
        {
            m_btSchemeType = new Byte[21];
        }
    }
}
