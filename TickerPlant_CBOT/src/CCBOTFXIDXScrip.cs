/*
 * Holds only the record number of one scrip and reloads the full record from the shared master
 * file on demand: UpdateCBOTFXIDXScrip stores the number, and GetCBOTFXIDXScrip reads that record
 * into the caller's object.
 */
using System;
using TickerPlant_Common;


namespace TickerPlant_CBOT

{
    public class CCBOTFXIDXScrip
    {
        public long m_longPositionInFile;

        public CCBOTFXIDXScrip()
        {
        }

        public void UpdateCBOTFXIDXScrip(CTickerPlantCBOTScripInfo f_objTickerPlantCBOTFXIDXScripInfo)
        {

            m_longPositionInFile = f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nRecordNo;
        }

        public short GetCBOTFXIDXScrip(CTickerPlantCBOTScripInfo f_objTickerPlantCBOTFXIDXScripInfo)
        {
            CGetCBOTFXIDXScripFromFile.GetObj_CGetCBOTFXIDXScripFromFile().GetStructureFromFileStream(m_longPositionInFile, ref f_objTickerPlantCBOTFXIDXScripInfo);
            // The file mapping leaves the record number unset, so it is restored here.
            f_objTickerPlantCBOTFXIDXScripInfo.m_objTickerPlantCBOTScripDetail.m_nRecordNo = (Int32)m_longPositionInFile;
            return 0;
        }
    }
    //End Class CCBOTFXIDXScrip
}
