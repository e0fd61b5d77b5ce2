/*
 * Stores only the 1-based record position of one spot scrip in the master file:
 * UpdateTPContributorsSpotScrip takes that position from the scrip's record number, and
 * GetTPContributorsSpotScrip loads the record through the shared file reader.
 */
namespace NorbeRa
{
    public class CTPContributorsSpotScrip
    {
        #region public member variable

        public long m_longPositionInFile;

        #endregion // public member variable


        #region Constructor
        public CTPContributorsSpotScrip()
        {
        }
        #endregion // Constructor

        #region Public functions

        public void UpdateTPContributorsSpotScrip(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            m_longPositionInFile = f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo;
        }

        public short GetTPContributorsSpotScrip(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            CGetTPContributorsSpotScripFromFile.GetObj_CGetTPContributorsSpotScripFromFile().GetStructureFromFileStream(m_longPositionInFile, ref f_objTickerPlantTPContributorsFOREXScripInfo);
            // The file-to-class conversion leaves m_nRecordNo untouched, so it is set here to the
            // position the record was read from.
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = (int)m_longPositionInFile;
            return 0;
        }
        #endregion // Public functions
    }
}
