namespace TickerPlant_UI
{
    /// <summary>
    /// Segment and instrument ids that the index drivers window names under CGlobalVariables and no
    /// file declared: the cash segments by their feed ids (NSE 4, BSE 3, MCX-SX 34, as
    /// ENUM_TICKERPLANT_SEGMENT_ID numbers them) and the equity instrument type of each (1).
    /// </summary>
    public partial class CGlobalVariables
    {
        public enum InfoFeedSegment
        {
            BSECM_ID = 3,
            NSECM_ID = 4,
            MCXSXCM_ID = 34
        }

        public enum enmInstrumentTypeMaster
        {
            NSECM_EQ = 1,
            BSECM_EQ = 1,
            MCXSX_EQ = 1
        }
    }
}
