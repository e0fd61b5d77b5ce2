/*
 * Remembers a forward scrip's record number and uses it to read that record back from the forward
 * scrip file. UpdateIntlFOREXFwdScrip must run first, since the position is 0 until then. Each
 * read fills the caller's object, restores its record number and closes the reader's file stream.
 */
using TickerPlant_Common;

namespace TickerPlant_INTL_FOREX
{
    public class CINTL_FOREXFwdScrip
    {
        //Declaration of class attributes
        public int m_longPositionInFile;

        //Declaration of constructor
        public CINTL_FOREXFwdScrip()
        {
        }
        public void UpdateIntlFOREXFwdScrip(CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
        {
            m_longPositionInFile = f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo;
        }

        public short GetIntlFOREXFwdScrip(CTickerPlantIntlFOREXScripInfo f_objTickerPlantIntlFOREXScripInfo)
        {
            CGetINTL_FOREXFwdScripFromFile.GetINTL_FOREXFwdScripFromFile().GetStructureFromFileStream(m_longPositionInFile, ref f_objTickerPlantIntlFOREXScripInfo);
            f_objTickerPlantIntlFOREXScripInfo.m_objTickerPlantIntlFOREXScripDetail.m_nRecordNo = m_longPositionInFile;
            CGetINTL_FOREXFwdScripFromFile.GetINTL_FOREXFwdScripFromFile().l_ReadFileINTLFOREXFwd.Close();
            return 0;
        }
    }
}
