/*
 * Defines an FT code link record holding an FT code, a 21-byte symbol buffer and a last update
 * time, and a message wrapping a header with ten such records.
 */
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
	public class CTickerPlantMCXSEFTCodeLinkMaster
	{
		public int m_nFTCode;
		public byte[] m_btMCXSESymbol;
		public int m_nLastUpdateTime;

		public CTickerPlantMCXSEFTCodeLinkMaster()
		{
			this.m_btMCXSESymbol = new byte[21];
		}
	}

	public class CTickerPlantMCXSEMultiFTCodeLinkMaster
	{
		public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
		public int m_nNoOfRecords;
		public CTickerPlantMCXSEFTCodeLinkMaster[] m_objTickerPlantFTCodeLinkMasterRecord;   //Max number of record =10

		/// <summary>
		/// Each of the ten slots gets its own record, so none is null; m_nNoOfRecords stays at 0
		/// until set.
		/// </summary>
		public CTickerPlantMCXSEMultiFTCodeLinkMaster()
		{
			this.m_objTickerPlantFTCodeLinkMasterRecord = new CTickerPlantMCXSEFTCodeLinkMaster[10];
			this.m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
			for (int i = 0; i < 10; i++)
			{
				this.m_objTickerPlantFTCodeLinkMasterRecord[i] = new CTickerPlantMCXSEFTCodeLinkMaster();
			}
		}
	}
}
