/*
 * Stores a scrip's 1-based record position in the master file and, on request, reads that record
 * back through the shared CGetSGXScripFromFile reader.
 */
namespace TickerPlant_SGX
{
	public class CSGXFAOScrip
	{
		public	long	m_longPositionInFile;
		public CSGXFAOScrip()
		{
		}

		public void UpdateSGXFAOScrip(CTickerPlantSGXScripInfo f_objTickerPlantSGXScripInfo)
		{
			m_longPositionInFile	=	f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nRecordNo;
		}

		public short GetSGXFAOScrip(CTickerPlantSGXScripInfo f_objTickerPlantSGXScripInfo)
		{
			CGetSGXScripFromFile.GetObj_CGetSGXScripFromFile().GetStructureFromFileStream(m_longPositionInFile, ref f_objTickerPlantSGXScripInfo);
			// ConvertStructToClassInfo never sets m_nRecordNo, so it is restored here from the
			// stored position.
			f_objTickerPlantSGXScripInfo.m_objTickerPlantSGXScripDetail.m_nRecordNo	=	(int)m_longPositionInFile;
			return 0;
		}
	}
}
