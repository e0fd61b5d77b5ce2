namespace TickerPlant_NMCE
{
	/// <summary>
	/// Instrument types that the quote (get quote / quick watch) records carry in their header.
	/// </summary>
	public class CTickerPlantQuotStruct
	{
		/// <summary>
		/// SCRIP is a contract of the scrip master; it carries the futures instrument type (1) that
		/// the master's records hold.
		/// </summary>
		public enum TP_INSTRUMENT_TYPE
		{
			SCRIP = 1
		}
	}
}
