/*
 * Remembers where one cross-currency record sits in the scrip file and later reloads that record
 * from the file into a caller's object.
 */
namespace NorbeRa
{
	public class CTPContributorsCrossCurrencyScrip
	{
        public long m_longPositionInFile;
		
		public CTPContributorsCrossCurrencyScrip()
		{

		}

        public void UpdateTPContributorsCrossCurrencyScrip(CTickerPlantTPContributorsFOREXScripInfo f_objLorvaDexTPContributorsFOREXScripInfo)
        {
            m_longPositionInFile = f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo;
        }

        /// <summary>
        /// Reads through the shared reader at the stored position, then writes the position back as
        /// the record number, cast to int; always returns 0.
        /// </summary>
        public short GetTPContributorsCrossCurrencyScrip(CTickerPlantTPContributorsFOREXScripInfo f_objLorvaDexTPContributorsFOREXScripInfo)
        {
            CGetTPContributorsCrossCurrencyScripFromFile.GetObj_CGetTPContributorsCrossCurrencyScripFromFile().GetStructureFromFileStream(m_longPositionInFile, ref f_objLorvaDexTPContributorsFOREXScripInfo);
            f_objLorvaDexTPContributorsFOREXScripInfo.m_objScripDetail.m_nRecordNo = (int)m_longPositionInFile;
            return 0;
        }
	}
}
