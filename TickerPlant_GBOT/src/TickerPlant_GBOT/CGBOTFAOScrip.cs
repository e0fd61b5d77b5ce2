using TickerPlant_Common;

namespace TickerPlant_GBOT
{
    /// <summary>
    /// Keeps just one contract's record number in the scrip file; the record is read back on demand
    /// instead of being kept in memory.
    /// </summary>
    public class CGBOTFAOScrip
    {
        public int m_longPositionInFile;

        public CGBOTFAOScrip()
        {

        }

        /*
        **    Function Name    :    UpdateGBOTFAOScrip()
        **    Description        :    Stores the record number of the scrip in the file
        **    Input Parameters:    (CTickerPlantGBOTScripInfo f_objTickerPlantGBOTScripInfo)
        **    Output Parameters:    None
        **    Return Value        :    None
        **    Revision History    :    None.
        */
        public void UpdateGBOTFAOScrip(CTickerPlantGBOTScripInfo f_objTickerPlantGBOTScripInfo)
        {
            // Must be called before GetGBOTFAOScrip, since the read uses this position.
            m_longPositionInFile = f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nRecordNo;
        }

        /*
        **    Function Name    :    GetGBOTFAOScrip()
        **    Description        :    Gets the Structure values from the file stream
        **    Input Parameters:    (CTickerPlantGBOTScripInfo f_objTickerPlantGBOTScripInfo)
        **    Output Parameters:    None
        **    Return Value        :    0 - success
        **    Revision History    :    None.
        **    Remarks            :    m_longPositionInFile has to hold the record number of this structure
        */
        public short GetGBOTFAOScrip(CTickerPlantGBOTScripInfo f_objTickerPlantGBOTScripInfo)
        {
            // The record is read at the stored position; the record number is then written back so
            // the returned object carries this position.
            CGetGBOTFAOScripFromFile.GetObj_CGetGBOTFAOScripFromFile().GetStructureFromFileStream(m_longPositionInFile, ref f_objTickerPlantGBOTScripInfo);
            f_objTickerPlantGBOTScripInfo.m_objGBOTFAOScripDetail.m_nRecordNo = m_longPositionInFile;
            return 0;
        }
    }
}
