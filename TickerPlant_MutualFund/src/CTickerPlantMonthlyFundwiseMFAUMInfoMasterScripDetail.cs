/*
 * Holds one monthly fund-wise AUM record: integer ids and update time, two double averages, one
 * flag byte, and fixed 101-byte and 21-byte arrays for the name and month text.
 */
using System;

namespace TickerPlant_MutualFund
{
    public class CTickerPlantMonthlyFundwiseMFAUMInfoMasterScripDetail
    {
        public int m_nFTCode;
        public int m_nMutualFundId;
        public Byte[] m_btMutualFundName;
        public Byte[] m_btAUMMonth;
        public double m_nAvgExcludingFundOfFunds;
        public double m_nAvgFundOfFunds;
        public Byte m_btAUMValueFlag;
        public int m_nLastUpdateTime;
        public int m_nRecordNo;

        public CTickerPlantMonthlyFundwiseMFAUMInfoMasterScripDetail()
        {
            m_btMutualFundName = new Byte[101];
            m_btAUMMonth = new Byte[21];
        }
    }
}
