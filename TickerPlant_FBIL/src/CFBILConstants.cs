namespace TickerPlant_FBIL
{
	public class CFBILConstants
	{
	    // The exchange's name as the segment list names it (CMDITerminalApp.FillExchangeAndInstrumentType.cs fills the quick watch's exchange box
	    // from it; CMDITerminalApp.QuickWatchInstrumentTypeSelection.cs switches on that text).
	    public const string strFBILExCode = "FBIL";
	    // The quick watch's benchmark-index instrument type (the text its expiry lookup switches on for FIMMDA and FBIL).
	    public const string strFBILInsTypeBI = "Benchmark Index";
		/// <summary>
		/// Terminal and info-feed codes share the same values: touchline is 1 and scrip master is
		/// 2.
		/// </summary>
		public enum TerminalFBILMsgCode
		{
			TERMINAL_FBIL_TOUCHLINE_MSG_CODE = 1,
			TERMINAL_FBIL_SCRIP_MASTER_MSG_CODE,
		}
		public enum InfoFeedFBILMsgCode
		{
			INFOFEED_FBIL_TOUCHLINE_MSG_CODE = 1,
			INFOFEED_FBIL_SCRIP_MASTER_MSG_CODE,
		}
		public enum InfoFeedFBILInstrumentTypes
        {
            INFOFEED_FBIL_BENCHMARK_INDEX_INST = 1
		}
		/// <summary>
		/// Lengths exclude the terminating null. Buffers elsewhere allocate each length plus one.
		/// </summary>
		public const int INFOFEED_FBIL_SYMBOL_DESCRIPTION_LEN = 100;
		public const int INFOFEED_FBIL_SYMBOL_SHORT_DESCRIPTION_LEN = 25;
		/// <summary>
		/// The longer CBATS variant is the length the 201-byte short description buffers are sized
		/// for.
		/// </summary>
		public const int INFOFEED_FBIL_SYMBOL_SHORT_DESCRIPTION_LEN_CBATS = 200;
		public const int INFOFEED_FBIL_SYMBOL_LEN = 25;
		public const int INFOFEED_FBIL_BENCHMARK_INDEX_LEN = 10;
		public const int INFOFEED_FBIL_BENCHMARK_TENOR_LEN = 10;
		public const int INFOFEED_FBIL_BENCHMARK_SOURCE_LEN = 30;
		public const int INFOFEED_FBIL_BENCHMARK_MAX_SCRIP_DETAIL = 10;
        public const int INFOFEED_FBIL_BENCHMARK_FREQUENCY_LEN = 15;
        public const int INFOFEED_FBIL_BENCHMARK_ISIN_LEN = 50;
		public const int INFOFEED_FBIL_BENCHMARK_INDEX_IDENTIFIER_LEN = 15;
		public const int INFOFEED_FBIL_BENCHMARK_REMARKS_LEN = 150;
		public const int INFOFEED_FBIL_BENCHMARK_RATINGS_LEN = 20;
		public const string INFOFEED_FBIL_INDEX_NAME_GOI = "MIBOR";
		public const int INFOFEED_FBIL_GOI_FTCODE = 6186;
		public const string TERMINAL_FILE_NAME_FBIL_TOUCHLINEINFO = "FBILTouchlineInfo.cs";
		public const string TERMINAL_FILE_NAME_FBIL_SCRIPINFO = "FBILScripInfo.cs";
		public const string TERMINAL_FILE_NAME_FBIL_DATAINFO = "FBILDataInfo.cs";
	}
}
