/*
 * Groups MCX constants: a primary index code, instrument-type strings and numeric codes, a
 * master-info file name, and message-type codes.
 */
namespace NorbeRa
{
    public class CMCXConstants
    {
        public const int TERMINAL_MCX_PRIMARY_INDEX_FTCODE = 4944;

        // Common Constants - General Event                
        public const string INFOFEED_MCX_INSTRUMENT_FUTCOM = "FUTCOM";
        public const string INFOFEED_MCX_INSTRUMENT_COM = "COM";

        public enum InfoFeedMCXInstrumentTypes
        {
            INFOFEED_MCX_FUTURE_INST = 1,
            INFOFEED_MCX_SPOT_INST = 2
        }

        public const string TERMINAL_FILE_NAME_MCXINDEXMASTERINFO = "MCXIndexMasterInfo.cs";

        /// <summary>
        /// Touchline and index messages are told apart by these two numeric codes.
        /// </summary>
        public enum TerminalMCXMsgTypes
        {
            TERMINAL_MCX_TOUCHLINE_MSG_CODE = 1,
            TERMINAL_MCX_INDEX_MSG_CODE = 2
        };

        

     
    }
}
