/*
 * Records a scrip's record number with UpdateDGCXFAOScrip, and GetDGCXFAOScrip later reads that
 * record from file into the caller's object through the shared reader.
 */
using System;

namespace TickerPlant_DGCX
{
    public class CDGCXFAOScrip
    {
        public Int32 m_longPositionInFile;
        public CDGCXFAOScrip()
        {
        }
        public void UpdateDGCXFAOScrip(CTickerPlantDGCXScripInfo f_objTickerPlantDGCXScripInfo)
        {
            m_longPositionInFile = f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nRecordNo;
        }
        public Int16 GetDGCXFAOScrip(CTickerPlantDGCXScripInfo f_objTickerPlantDGCXScripInfo)
        {
            CGetDGCXFAOScripFromFile.GetObj_CGetDGCXFAOScripFromFile().GetStructureFromFileStream(m_longPositionInFile, ref f_objTickerPlantDGCXScripInfo);
            // Puts back the position read from, whatever the read left here.
            f_objTickerPlantDGCXScripInfo.m_objLorvaDexDGCXScripDetail.m_nRecordNo = m_longPositionInFile;
            return 0;
        }
    }
}
