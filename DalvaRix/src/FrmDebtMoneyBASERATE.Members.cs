namespace DalvaRix
{
    // Fields this window's code uses and none of its files declares (031's report windows, e.g. CFrmStockScreener,
    // declare the same ones for themselves).
    public partial class FrmDebtMoneyBASERATE
    {
        private TickerPlant_UI.CFrmUIVisualSettings m_objVisualSettings;
        private System.Drawing.Size m_objWindowTitleSize;
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
    }
}
