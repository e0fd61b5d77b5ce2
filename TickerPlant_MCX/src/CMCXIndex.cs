/*
 * Keeps one private CTickerPlantMCXIndex: UpdateMCXIndex copies the caller's object into it
 * through CopyFrom, and GetMCXIndex copies it back out into the caller's object and always returns
 * 0.
 */
using System.Runtime;



namespace TickerPlant_MCX
{
	internal class CMCXIndex
	{
		private CTickerPlantMCXIndex m_objTickerPlantMCXIndex;

		public CMCXIndex()
		{
			m_objTickerPlantMCXIndex = new CTickerPlantMCXIndex();
		}

		public void UpdateMCXIndex(CTickerPlantMCXIndex f_objTickerPlantMCXIndexMaster)
		{
			m_objTickerPlantMCXIndex.CopyFrom(f_objTickerPlantMCXIndexMaster);
		}

		public short GetMCXIndex(CTickerPlantMCXIndex f_objTickerPlantMCXIndexMaster)
		{
			f_objTickerPlantMCXIndexMaster.CopyFrom(m_objTickerPlantMCXIndex);
			return 0;
		}
		
	}
}
