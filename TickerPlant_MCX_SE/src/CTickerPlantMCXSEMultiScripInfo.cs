/*
 * Groups one message header with a batch of scrip detail records. The constructor fills all ten
 * array slots, so no element is null, and m_nNumberOfRecords is a separate field that starts at 0.
 */
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
	public class CTickerPlantMCXSEMultiScripInfo
	{
		public CTickerPlantMsgHeader m_objTickerPlantMsgHeader;
		public int m_nNumberOfRecords;
		public CTickerPlantMCXSEScripDetail[] m_objTickerPlantScripDetail;   //Max number of record =10	

		public CTickerPlantMCXSEMultiScripInfo()
		{
			this.m_objTickerPlantMsgHeader = new CTickerPlantMsgHeader();
			this.m_objTickerPlantScripDetail = new CTickerPlantMCXSEScripDetail[10];
			for (int i = 0; i < 10; i++)
			{
				this.m_objTickerPlantScripDetail[i] = new CTickerPlantMCXSEScripDetail();
			}
		}
	}
}
