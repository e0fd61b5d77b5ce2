/*
 * Keeps one 1-based record number and uses it to load that record through the shared file reader:
 * UpdateECOINDWorldScrip takes the number from a filled info object, and GetECOINDWorldScrip later
 * reads that record into an info object and writes the number back onto it.
 */
namespace  TickerPlant_ECOIND
{
    public class CECOINDWorldScrip
    {
        public int m_longPositionInFile = 0;

        public CECOINDWorldScrip()
        { 
        }
        public void UpdateECOINDWorldScrip(CTickerPlantECONDayScripInfo f_objTickerPlantECONDayScripInfo)
        {
            m_longPositionInFile = f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nRecordNo;
        }
        public short GetECOINDWorldScrip( CTickerPlantECONDayScripInfo f_objTickerPlantECONDayScripInfo)
        {
            // A failed read is reported to the caller, and the record number below is then left
            // unset.
            if (0 != CGetECOINDWorldScripFromFile.GetObj_CGetECOINDWorldScripFromFile().GetStructureFromFileStream(m_longPositionInFile, ref f_objTickerPlantECONDayScripInfo))
            { 
                return -1;
            }
                    
                // Needed because the struct-to-class copy in the reader leaves the record number
                // untouched, so without this line the object would keep whatever number it held
                // before.
                f_objTickerPlantECONDayScripInfo.m_objTickerPlantECONDayScripDetail.m_nRecordNo =(int) m_longPositionInFile;
          

            return 0;
        }
    }
}
