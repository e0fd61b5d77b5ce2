/*
 * Plain record pairing an index FT code with an FT code, plus an update flag, a creation time and
 * a last update time.
 */
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
	public class CTerminalMCXSEIndexFTCodeMasterInfo
	{
        public int m_nIndexFTCode;
        public int m_nFTCode;
        public int m_nUpdateFlag;
        public int m_nCreationTime;
        public int m_nLastUpdateTime;

		public CTerminalMCXSEIndexFTCodeMasterInfo()
		{
		}
	}
}
