/*
 * Adapts the FOREX scrip position detail to MIFOR records by fixing the instrument type and
 * sending record reads to the MIFOR file reader; its public methods forward to base-class routines
 * under MIFOR names, and CTPContributorsFOREXMIFORScripInfo holds one instance per FT code.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_TPContributors
{
    /// <summary>
    /// Record numbers of the MIFOR scrips of one FT code (instrument type 4), read back from
    /// TPContributorsMiforScripMaster.dat through CGetTPContributorsFOREXMIFORScripFromFile.
    /// </summary>
    public class CTPContributorsFOREXMIFORScripDetail : CTPContributorsFOREXScripPositionDetail
    {
        protected override int GetInstrumentType()
        {
            // 4 matches the instrument type in the store keys CTPContributorsFOREXMIFORScripInfo
            // builds when adding and looking up records.
            return 4;
        }

        protected override short GetStructureFromFile(long f_longPositionInFile, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            // The reader comes from the same accessor whose file stream the write path seeks into.
            return CGetTPContributorsFOREXMIFORScripFromFile.GetObj_CGetTPContributorsFOREXMIFORScripFromFile().GetStructureFromFileStream(f_longPositionInFile, f_objTickerPlantTPContributorsFOREXScripInfo);
        }

        public short UpdateTPContributorsFOREXMIFORScripDetail(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo, ref int f_nRecordNo)
        {
            return UpdateScripDetail(f_objTickerPlantTPContributorsFOREXScripInfo, ref f_nRecordNo);
        }

        public short GetTPContributorsFOREXMIFORScripDetail(int f_nFTCode, byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            return GetScripDetail(f_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo);
        }

        public short GetTPContributorsFOREXMIFORScripDetail(string f_strTPContributorsFOREXMIFORWithSourceKey, ref int f_nRecordPosition)
        {
            // The write path calls this with a pending source key and skips writing the record
            // when it returns -1.
            return GetScripDetail(f_strTPContributorsFOREXMIFORWithSourceKey, ref f_nRecordPosition);
        }

        public short GetTPContributorsFOREXMIFORDetailRecords(CLINKLIST f_objListTPContributorsFOREXMIFORScripMasterDetail)
        {
            return GetDetailRecords(f_objListTPContributorsFOREXMIFORScripMasterDetail);
        }
    }
}
