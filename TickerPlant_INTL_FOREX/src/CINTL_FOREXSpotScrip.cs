/*
 * Remembers the record number of one spot FOREX contract. On request it reads that record from the
 * shared spot scrip file stream into the caller's object, then closes that stream.
 */
namespace TickerPlant_INTL_FOREX
{
    public class CINTL_FOREXSpotScrip
    {
        public int m_longPositionInFile;

        public CINTL_FOREXSpotScrip()
        {
        }

        public void UpdateIntlFOREXSpotScrip(CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
        {
            m_longPositionInFile = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo;
        }

        public short GetIntlFOREXSpotScrip(CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
        {
            // The stored record number is passed as the file position and copied back onto the
            // filled object.
            CGetINTL_FOREXSpotScripFromFile.GetINTL_FOREXSpotScripFromFile().GetStructureFromFileStream(m_longPositionInFile, ref f_objTickerPlantIntlFOREXScripInfo);
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo = m_longPositionInFile;
            //If you dont close the file opened for infotype StressFiles
            CGetINTL_FOREXSpotScripFromFile.GetINTL_FOREXSpotScripFromFile().l_ReadFileINTLFOREXSpot.Close();

            return 0;
        }
    }
}
