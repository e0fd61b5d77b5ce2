namespace TickerPlant_Global
{
    /// <summary>
    /// The equity exchanges and their index lists as the stock trend window (031) names them: the feed's segment
    /// ids of NSE (4), BSE (3) and MCX-SX (34), and the code of the "ALL" entry the window puts at the top of an
    /// index list (-1, a code no index has; no file gives it).
    /// </summary>
    public class CExchangeAndIndicesDetails
    {
        public enum Segment
        {
            SEGMENT_BSE = 3,
            SEGMENT_NSE = 4,
            SEGMENT_MCXSX = 34
        }

        public enum ERROR_CODES
        {
            INVALID_CODE = -1
        }
    }

    /// <summary>
    /// The code of the "ALL" entry the stock trend window (031) puts at the top of its sector list (-1, a code no
    /// sector has; no file gives it).
    /// </summary>
    public class CSectorMaster
    {
        public enum ERROR_CODES
        {
            INVALID_CODE = -1
        }
    }
}
