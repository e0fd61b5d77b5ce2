/*
 * Keeps only a scrip record's position in a file and reloads the full details from that position
 * on demand, so UpdateDGCXFAOScrip must run before GetDGCXFAOScrip, whose position otherwise stays
 * zero.
 */
using System;

namespace NorbeRa
{
    public class CDGCXFAOScrip
    {
        public Int32 m_longPositionInFile;

        public CDGCXFAOScrip() { }

        public void UpdateDGCXFAOScrip(CTickerPlantDGCXScripInfo f_objTickerPlantDGCXScripInfo)
        {
            m_longPositionInFile = f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nRecordNo;
        }

        public Int16 GetDGCXFAOScrip(CTickerPlantDGCXScripInfo f_objTickerPlantDGCXScripInfo)
        {
            CGetDGCXFAOScripFromFile.GetObj_CGetDGCXFAOScripFromFile().GetStructureFromFileStream(m_longPositionInFile, ref f_objTickerPlantDGCXScripInfo);
            // Writes the position back after the read, so the record number matches the position
            // used.
            f_objTickerPlantDGCXScripInfo.m_objTickerPlantDGCXScripDetail.m_nRecordNo = m_longPositionInFile;
            return 0;
        }
    }
}
