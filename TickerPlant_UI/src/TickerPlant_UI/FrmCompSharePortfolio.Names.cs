namespace TickerPlant_UI
{
    public partial class FrmCompSharePortfolio
    {
        // What EnableDisableControl is told: the web service's reply is being fetched (the buttons, exchange and
        // portfolio list are disabled) or has been shown (they are enabled again). No file gives the numbers.
        private enum WELNORIXEnableDisableControlFlag { DEF_LOADING_INDICATOR_START = 1, DEF_LOADING_INDICATOR_STOP = 2 }
    }
}
