/*
 * Declares two session records with identical fields, one named for FAO and one for spot. Each
 * holds segment, instrument type, one start/end time pair, session type, current date, last update
 * time, update flag and a 257-byte remarks buffer allocated by its constructor.
 */
using TickerPlant_Common;

namespace TickerPlant_MCX_SE
{
	public class CTickerPlantMCXSEFAOSessionInfo
	{
		public int m_nSegmentId;
		public int m_nInstrumentType;
		public int m_nSessionStartTime1;
		public int m_nSessionEndTime1;
		public int m_nSessionTypeCode;
		public int m_nCurrentDate;
		public byte[] m_btRemarks;
		public int m_nLastUpdateTime;
		public int m_nUpdateFlag;

		public CTickerPlantMCXSEFAOSessionInfo()
		{
			this.m_btRemarks = new byte[257];
		}
	}

	public class CTickerPlantMCXSESpotSessionInfo
	{
		public int m_nSegmentId;
		public int m_nInstrumentType;
		public int m_nSessionStartTime1;
		public int m_nSessionEndTime1;
		public int m_nSessionTypeCode;
		public int m_nCurrentDate;
		public byte[] m_btRemarks;
		public int m_nLastUpdateTime;
		public int m_nUpdateFlag;

		public CTickerPlantMCXSESpotSessionInfo()
		{
			this.m_btRemarks = new byte[257];
		}
	}
}
