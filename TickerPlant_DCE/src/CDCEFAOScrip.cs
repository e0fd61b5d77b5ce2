using System;
using TickerPlant_Common;

namespace TickerPlant_DCE
{
    /// <summary>
    /// Stores only where a scrip record sits in a file; the full record is read back from the file
    /// on request.
    /// </summary>
    public class CDCEFAOScrip
    {
        public Int64 m_longPositionInFile = 0;
        #region Public Function

        public CDCEFAOScrip()
        {

        }

        /// <summary>
        /// Updates DCE Scrip position in Scrip Object
        /// </summary>
        /// <param name="f_objTickerPlantDCEScripInfo">Scrip Information</param>
        public void UpdateDCEFAOScrip(CTickerPlantDCEScripInfo f_objTickerPlantDCEScripInfo)
        {
            // The record number is used as the file position for later reads.
            m_longPositionInFile = f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nRecordNo;
        }

        /// <summary>
        /// Reads a DCE Scrip
        /// </summary>
        /// <param name="f_objTickerPlantDCEScripInfo">DCE Scrip</param>
        public Int16 GetDCEFAOScrip(CTickerPlantDCEScripInfo f_objTickerPlantDCEScripInfo)
        {
            // A failed file read is reported to the caller with a non-zero return code.
            if (0 != CGetDCEScripFromFile.GetObj_CGetDCEScripFromFile().GetStructureFromFileStream(m_longPositionInFile, ref f_objTickerPlantDCEScripInfo))
            {
                return -1;
            }

            // Narrowing the 64-bit position to Int32 is exact only while the record number fits in
            // 32 bits.
            f_objTickerPlantDCEScripInfo.m_objTickerPlantDCEScripDetail.m_nRecordNo = (Int32)m_longPositionInFile;
            return 0;
        }

        #endregion
    }
}
