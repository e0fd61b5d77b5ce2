/*
 * Lists the file formats FileIOFactory can build a reader-writer for.
 */
namespace TickerPlant_DerivativePricer
{
	public enum FileType
	{
		DBF,
		BINARY,
		CSV
	}
}
