/*
 * Specialises the shared scrip-position base class for the MIOIS master. The two overrides supply
 * the instrument type and a reader that uses the MIOIS file singleton. The public methods only
 * forward to the base class under MIOIS names.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_TPContributors
{
    /// <summary>
    /// Record numbers of the MIOIS scrips of one FT code (instrument type 5), read back from
    /// TPContributorsMioisScripMaster.dat through CGetTPContributorsFOREXMIOISScripFromFile.
    /// </summary>
    public class CTPContributorsFOREXMIOISScripDetail : CTPContributorsFOREXScripPositionDetail
    {
        protected override int GetInstrumentType()
        {
            // Keep this equal to the 5 that CTPContributorsFOREXMIOISScripInfo passes to CreateKey
            // for this index.
            return 5;
        }

        protected override short GetStructureFromFile(long f_longPositionInFile, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            // The file position is passed through unchanged. The reader fills the caller's object,
            // and its status is returned as is.
            return CGetTPContributorsFOREXMIOISScripFromFile.GetObj_CGetTPContributorsFOREXMIOISScripFromFile().GetStructureFromFileStream(f_longPositionInFile, f_objTickerPlantTPContributorsFOREXScripInfo);
        }

        public short UpdateTPContributorsFOREXMIOISScripDetail(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo, ref int f_nRecordNo)
        {
            return UpdateScripDetail(f_objTickerPlantTPContributorsFOREXScripInfo, ref f_nRecordNo);
        }

        public short GetTPContributorsFOREXMIOISScripDetail(int f_nFTCode, byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            return GetScripDetail(f_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo);
        }

        /// <summary>
        /// The key is the source key from CreateSourceKey. The record number found comes back
        /// through f_nRecordPosition, and WriteTPContributorsFOREXMIOISScrip seeks to that slot.
        /// </summary>
        public short GetTPContributorsFOREXMIOISScripDetail(string f_strTPContributorsFOREXMIOISWithSourceKey, ref int f_nRecordPosition)
        {
            return GetScripDetail(f_strTPContributorsFOREXMIOISWithSourceKey, ref f_nRecordPosition);
        }

        /// <summary>
        /// The caller owns the list. GetTPContributorsFOREXMIOISScripInfo clears it before calling
        /// this, while the link-list fill passes a new scratch list for each scrip.
        /// </summary>
        public short GetTPContributorsFOREXMIOISDetailRecords(CLINKLIST f_objListTPContributorsFOREXMIOISScripMasterDetail)
        {
            return GetDetailRecords(f_objListTPContributorsFOREXMIOISScripMasterDetail);
        }
    }
}
