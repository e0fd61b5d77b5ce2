/*
 * Binds the shared two-index lookup to the TDR master file. Each public method only forwards to
 * the base class, which builds its keys with instrument type 6 and reads records through the
 * reader's single shared instance. Lookups find only what UpdateTPContributorsFOREXTDRScripDetail
 * has indexed, so records must be indexed before any Get call.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_TPContributors
{
    /// <summary>
    /// Record numbers of the TDR scrips of one FT code (instrument type 6), read back from
    /// TPContributorsTDRScripMaster.dat through CGetTPContributorsFOREXTDRScripFromFile.
    /// </summary>
    public class CTPContributorsFOREXTDRScripDetail : CTPContributorsFOREXScripPositionDetail
    {
        protected override int GetInstrumentType()
        {
            return 6;
        }

        /// <summary>
        /// The base class passes a stored 1-based record number here, not a byte offset.
        /// </summary>
        protected override short GetStructureFromFile(long f_longPositionInFile, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            return CGetTPContributorsFOREXTDRScripFromFile.GetObj_CGetTPContributorsFOREXTDRScripFromFile().GetStructureFromFileStream(f_longPositionInFile, f_objTickerPlantTPContributorsFOREXScripInfo);
        }

        /// <summary>
        /// f_nRecordNo is the owner's shared counter. It advances only for a new source whose
        /// record number is 0, and a value of -1 stops numbering.
        /// </summary>
        public short UpdateTPContributorsFOREXTDRScripDetail(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo, ref int f_nRecordNo)
        {
            return UpdateScripDetail(f_objTickerPlantTPContributorsFOREXScripInfo, ref f_nRecordNo);
        }

        public short GetTPContributorsFOREXTDRScripDetail(int f_nFTCode, byte[] f_btCompositeSymbol, CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            return GetScripDetail(f_nFTCode, f_btCompositeSymbol, f_objTickerPlantTPContributorsFOREXScripInfo);
        }

        /// <summary>
        /// The key must be segment|type|FT code|symbol|source as CreateSourceKey builds it; any
        /// other form returns -1.
        /// </summary>
        public short GetTPContributorsFOREXTDRScripDetail(string f_strTPContributorsFOREXTDRWithSourceKey, ref int f_nRecordPosition)
        {
            return GetScripDetail(f_strTPContributorsFOREXTDRWithSourceKey, ref f_nRecordPosition);
        }

        /// <summary>
        /// The list is not cleared first; each key without source adds one new object read from the
        /// file.
        /// </summary>
        public short GetTPContributorsFOREXTDRDetailRecords(CLINKLIST f_objListTPContributorsFOREXTDRScripMasterDetail)
        {
            return GetDetailRecords(f_objListTPContributorsFOREXTDRScripMasterDetail);
        }
    }
}
