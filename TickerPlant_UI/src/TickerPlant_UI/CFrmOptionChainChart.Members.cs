namespace TickerPlant_UI
{
    public partial class CFrmOptionChainChart
    {
        /// <summary>
        /// Segments whose option chain the chart requests: commodity (MCX, 2) and NSEL (40) as the feed numbers them;
        /// NBFO has no id in any file (no source): 9 (NCDEX), a commodity segment whose strikes also come in paise.
        /// </summary>
        private enum SEGMENT
        {
            eCOMMODITY = 2,
            eNSEL = 40,
            eNBFO = 9
        }
    }
}
