using System;
using TickerPlant_Common;

namespace TickerPlant_SMX
{
    /// <summary>
    /// The main program's front for the SMX FAO stores that this part holds: the contracts (CSMXFAOScripDetail)
    /// and the touchlines (CSMXFAOTouchlineDetail). Methods return 0 on success and -1 on failure, as the
    /// stores do. The scrip-master file, expiry, strike and quick-watch queries are in CSMXDataInfo.Masters.cs.
    /// </summary>
    public partial class CSMXDataInfo
    {
        private const string SMX_DATAINFO_FILE_NAME = "SMXDataInfo.cs";

        private readonly CSMXFAOScripDetail m_objSMXFAOScripDetail;
        private readonly CSMXFAOTouchlineDetail m_objSMXFAOTouchlineDetail;

        public CSMXDataInfo()
        {
            m_objSMXFAOScripDetail = new CSMXFAOScripDetail();
            m_objSMXFAOTouchlineDetail = new CSMXFAOTouchlineDetail();
        }

        public short GetSMXFAOScripInfo(int f_nFTCode, int f_nIdentifierOfTheUnderlying, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, CTickerPlantSMXScripInfo f_objTickerPlantSMXScripInfo)
        {
            return m_objSMXFAOScripDetail.GetSMXFAOScripDetail(f_nFTCode, f_nIdentifierOfTheUnderlying, f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_objTickerPlantSMXScripInfo);
        }

        /// <summary>Empties the contract store.</summary>
        public void CleanUpSMXFAO()
        {
            m_objSMXFAOScripDetail.Cleanup();
        }

        public short AddOrUpdateSMXFAOTouchlineInfo(CTickerPlantSMXFAOTouchline f_objTickerPlantSMXFAOTouchline)
        {
            if (-1 == m_objSMXFAOTouchlineDetail.UpdateSMXFAOTouchlineDetail(f_objTickerPlantSMXFAOTouchline))
            {
                CErrorLog.WriteLog(SMX_DATAINFO_FILE_NAME, "AddOrUpdateSMXFAOTouchlineInfo()", "UpdateSMXFAOTouchlineDetail() Failed.", 8);
                return -1;
            }
            return 0;
        }

        public short GetSMXFAOTouchlineRecord(int f_nFTCode, int f_nIdentifierOfTheUnderlying, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, CTickerPlantSMXFAOTouchline f_objTickerPlantSMXFAOTouchline)
        {
            return m_objSMXFAOTouchlineDetail.GetSMXFAOTouchlineDetail(f_nFTCode, f_nIdentifierOfTheUnderlying, f_nExpiryDate, f_nStrikePrice, f_btOptionType, f_objTickerPlantSMXFAOTouchline);
        }

        public short DeleteSMXFAOTouchlineRecord(int f_nFTCode, int f_nIdentifierOfTheUnderlying, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType)
        {
            return m_objSMXFAOTouchlineDetail.DeleteSMXFAOTouchlineDetail(f_nFTCode, f_nIdentifierOfTheUnderlying, f_nExpiryDate, f_nStrikePrice, f_btOptionType);
        }

        /// <summary>Empties the touchline store (the main program's clean-up at log-off).</summary>
        public void CleanupSMX()
        {
            m_objSMXFAOTouchlineDetail.CleanUp();
        }
    }
}
