namespace TickerPlant_UI
{
    /// <summary>
    /// Segment and instrument ids the index trend window requests its data with, under the names it uses: the
    /// feed's own segment ids (BSE 3, NSE 4, MCX-SX 34, as CTickerPlantSegmentIds) and the instrument types its
    /// privilege checks pair them with (equity 1 for BSE and NSE, 3 for MCX-SX's index). No file gives the BSE
    /// index futures type of its Excel export: 2 is taken.
    /// </summary>
    public static class Globals
    {
        public enum EXCHANGE_ID
        {
            IEQ = 3,
            NSEEQ = 4,
            MCXEQ = 34
        }

        public enum Instruments
        {
            EQUITY = 1,
            INDEX = 3
        }

        public enum BSEINSTRUMENTTYPE
        {
            INDEXFUTURES = 2
        }

        // The control-broadcast type of the main program's (046) delete of a window's server broadcasts: the type the
        // windows send their own broadcast requests and deletes with (1, TERMINAL_CONTROL_BCAST_TYPE of 031's LME reports).
        public enum BROADCAST_DELETE_REQ_TYPE
        {
            BCAST_GENERAL_CONTROL = 1
        }
    }

    public partial class CGlobalVariables
    {
        /// <summary>
        /// The separator of the fields of a scrip key ("segment|instrument|..."): the character 0x7C.
        /// </summary>
        public const char g_chkeyssepBy7C = '|';
    }
}
