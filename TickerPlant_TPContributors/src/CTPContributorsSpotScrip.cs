/*
 * Keeps the file position of a spot scrip, taken from its record number, and later reads the scrip
 * structure back from that position into a caller's object. UpdateTPContributorsSpotScrip has to
 * run before GetTPContributorsSpotScrip; otherwise the read starts at position zero.
 */
using System;
using TickerPlant_Common;

namespace TickerPlant_TPContributors
{
    public class CTPContributorsSpotScrip
    {
        public Int64 m_longPositionInFile;
        public CTPContributorsSpotScrip()
        {

        }

        public void UpdateTPContributorsSpotScrip(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            // The record number is widened to Int64 and used directly as the read position, so a
            // negative record number gives a negative position.
            m_longPositionInFile = (Int64)f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo;
        }

        public short GetTPContributorsSpotScrip(CTickerPlantTPContributorsFOREXScripInfo f_objTickerPlantTPContributorsFOREXScripInfo)
        {
            CGetTPContributorsSpotScripFromFile.GetObj_CGetTPContributorsSpotScripFromFile().GetStructureFromFileStream(m_longPositionInFile, ref f_objTickerPlantTPContributorsFOREXScripInfo);
            // The record number is written back after the read, so it matches the stored position
            // whatever the file held.
            f_objTickerPlantTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = (Int32)(m_longPositionInFile);
            // The reader is closed after every lookup, even though it belongs to the shared
            // singleton.
            CGetTPContributorsSpotScripFromFile.GetObj_CGetTPContributorsSpotScripFromFile().l_ReadFileTPContributorsSpot.Close();
            return 0;
        }
    }
}
