namespace TickerPlant_NCDEX
{
	/// <summary>
	/// Segment the NCDEX futures messages report (the NCDEX segment id, 9).
	/// </summary>
	public enum TICKERPLANT_DATA_SEGMENT
	{
		SEGMENT_FAO = 9
	}

	/// <summary>
	/// Message codes the NCDEX futures messages report on the terminal side (as the terminal
	/// message codes of CNCDEXConstants).
	/// </summary>
	public enum FAO_MSG_CODE
	{
		MSG_TOUCHLINE = 1,
		MSG_OPENINTEREST = 3,
		MSG_ADDITIONALINFO = 90007
	}

	/// <summary>
	/// Log flag of the NCDEX part's warnings (the NCDEX log, flag 7).
	/// </summary>
	public enum ERROR_TYPE
	{
		ERROR_WARNING = 7
	}
}
