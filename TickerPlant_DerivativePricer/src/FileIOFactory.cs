/*
 * Maps a FileType to a new IReadWrite writer built on the given folder path.
 */
namespace TickerPlant_DerivativePricer
{
	public class FileIOFactory
	{
		
		public const string TERMINAL_FILE_NAME_FileIOFactory = "FileIOFactory.cs";
		
		public IReadWrite GetFileType(FileType objfileType,string f_strFolderPath)
		{
			switch(objfileType)
			{
				case FileType.DBF:
					return new DBFWriter(f_strFolderPath);

				case FileType.BINARY:
					return new BinaryWriter(f_strFolderPath);
				case FileType.CSV:
					return new CSVWriter(f_strFolderPath);

				// Unmatched enum values yield null, so callers must check.
				default: 
					return null;
			}
		}
	}
}
