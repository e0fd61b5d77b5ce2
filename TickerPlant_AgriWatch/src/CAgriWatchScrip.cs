/*
 * Remembers where one AgriWatch scrip sits in the master file and later reads that record back
 * through the shared file reader.
 */
namespace TickerPlant_AgriWatch
{
    public class CAgriWatchScrip    
    {
        public int m_longPositionInFile;

        public CAgriWatchScrip()
        {
        }

        public void UpdateAgriWatchScrip(CTickerPlantAgriWatchScripInfo f_objTickerPlantAgriWatchInfoScripInfo)
        {
            m_longPositionInFile = f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_nRecordNo;
        }

        /// <summary>
        /// Reads the stored record into the caller's object, then restores the record number, which
        /// the read does not copy, and always returns 0.
        /// </summary>
        public short GetAgriWatchScrip(CTickerPlantAgriWatchScripInfo f_objTickerPlantAgriWatchInfoScripInfo)
        {
            CGetAgriWatchScripFromFile.GetObj_CGetAgriWatchScripFromFile().GetStructureFromFileStream(m_longPositionInFile, ref f_objTickerPlantAgriWatchInfoScripInfo);
            f_objTickerPlantAgriWatchInfoScripInfo.m_objAgriWatchScripDetail.m_nRecordNo = m_longPositionInFile;

            return 0;
        }

    }
}
