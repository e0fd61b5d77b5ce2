namespace TickerPlant_UI
{
    // The flag the main program (046) hands with a touchline (ProcessMessage, and its ProcessOtherWindowMessages):
    // market-watch data (time-and-sales data) handed as the regular operation, 0 — the flag under which the market watch
    // adds a row for a key it does not show yet (CfrmMarketWatch.ProcessMessage).
    public partial class CfrmMarketWatch
    {
        public enum eMarketDrDataType
        {
            eMKT_WATCH_DATA = 0
        }
    }

    public partial class CFrmTimeSales
    {
        public enum eTimeSalesDataType
        {
            eTIMESALES_DATA = 0
        }
    }
}
