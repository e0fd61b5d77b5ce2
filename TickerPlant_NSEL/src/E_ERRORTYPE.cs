namespace TickerPlant_NSEL
{
	/// <summary>
	/// Log flag of the NSEL part: ERROR_FAILURE writes to the NSEL error log (flag 49).
	/// </summary>
	public enum E_ERRORTYPE
	{
		ERROR_FAILURE = 49
	}
}
