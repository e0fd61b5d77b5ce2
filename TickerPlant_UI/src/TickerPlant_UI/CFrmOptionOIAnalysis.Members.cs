namespace TickerPlant_UI
{
    /// <summary>
    /// What CFrmOptionOIAnalysis.cs uses and no file declares: the format it writes an expiry in (the one it
    /// uses for the expiries it lists, "dd MMM yyyy").
    /// </summary>
    public partial class CFrmOptionOIAnalysis
    {
        private const string INFOFEED_EXPIRY_DATE_FORMAT = "dd MMM yyyy";
    }

    /// <summary>
    /// The small numbers the OI analysis window compares with and logs under (NUM_3, the UI log), by name.
    /// </summary>
    public enum ABCONSTANTS_NUM
    {
        NUM_0 = 0,
        NUM_1 = 1,
        NUM_2 = 2,
        NUM_3 = 3,
        NUM_4 = 4
    }
}
