namespace DalvaRix
{
    // Fields this window's code uses and none of its files declares (031's report windows, e.g. CFrmStockScreener,
    // declare the same ones for themselves).
    public partial class CFrmBankDepositRates
    {
        private TickerPlant_UI.CFrmUIVisualSettings m_objVisualSettings;
        private System.Drawing.Size m_objWindowTitleSize;
        private string m_strFooterText = "";
    }
}
