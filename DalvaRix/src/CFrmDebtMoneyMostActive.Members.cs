namespace DalvaRix
{
    // Fields of this window: the backing delegates of its two events (the main
    // piece's accessors add to h and i, .8 raises them) and the window's settings (its siblings declare the same).
    public partial class CFrmDebtMoneyMostActive
    {
        private OpenCorporateBondDetail h;
        private GetFIMMDAChartTitle i;
        private string m_strPreferredExchange = "";
        private TickerPlant_UI.CFrmUIVisualSettings m_objVisualSettings;
        private System.Drawing.Size m_objWindowTitleSize;
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
    }
}
