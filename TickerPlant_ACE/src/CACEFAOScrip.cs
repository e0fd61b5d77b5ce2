using TickerPlant_Common;

namespace TickerPlant_ACE
{
	/// <summary>
	/// Summary description for CACEFAOScrip.
	/// </summary>
	public class CACEFAOScrip
	{
		/// <summary>		
		/// Long position In file, Used for Point of rec Acecess.
		/// </summary>		
		public int m_longPositionInFile;
	
		/// <summary>
		/// Construstor
		/// </summary>
		public CACEFAOScrip()
		{
		}

		public void UpdateACEFAOScrip(CTickerPlantACEScripInfo f_objTickerPlantACEScripInfo)		
		{
			// Only the record number is kept in memory. All other contract details come back from
			// the record file on each read.
			m_longPositionInFile = f_objTickerPlantACEScripInfo.m_objScripDetail.m_nRecordNo;			
		}
		
		public short GetACEFAOScrip(CTickerPlantACEScripInfo f_objTickerPlantACEScripInfo)		
		{
			// This loads the stored record from its file position into the caller's object,
			// overwriting that object's fields.
			CGetACEFAOScripFromFile.GetObj_CGetACEFAOScripFromFile().GetStructureFromFileStream(m_longPositionInFile,ref f_objTickerPlantACEScripInfo);				

			//Added on 24may to get the right record number in scripinfo.			
			f_objTickerPlantACEScripInfo.m_objScripDetail.m_nRecordNo = this.m_longPositionInFile;
			return 0;
		}
	}
}
