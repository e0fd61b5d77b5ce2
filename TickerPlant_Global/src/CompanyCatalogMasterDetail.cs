/*
 * Stores a company catalog record's position, taken from an FT master record's m_nRecordNo. It
 * later reads that record back through the CGetCompanyCatalogMasterFromFile object and sets its
 * record number from the stored position again.
 */
using TickerPlant_Common;

namespace TickerPlant_Global
{	
	public class CCompanyCatalogMasterDetail
	{
        public long m_longPositionInFile;

		public CCompanyCatalogMasterDetail()
		{

		}
        public void UpdateComapanyCatalogMaster(CTickerPlantFTMasterRecord f_objTickerPlantFTMasterRecord)
        {
            m_longPositionInFile = f_objTickerPlantFTMasterRecord.m_nRecordNo;
        }

        public short GetComapanyCatalogMaster(CTickerPlantFTMasterRecord f_objTickerPlantFTMasterRecord)
        {
            CGetCompanyCatalogMasterFromFile.GetObj_CGetCompanyCatalogMasterFromFile().GetStructureFromFileStream(m_longPositionInFile, ref f_objTickerPlantFTMasterRecord);
            f_objTickerPlantFTMasterRecord.m_nRecordNo = (int)m_longPositionInFile;
            return 0;
        }

	}
}
