namespace DalvaRix
{
    // Fields of this window (its sibling CFrmDebtMoneyTopGainers declares the same).
    public partial class CFrmDebtMoneyMarketStastics
    {
        private TickerPlant_UI.CFrmUIVisualSettings m_objVisualSettings;
        private System.Drawing.Size m_objWindowTitleSize;
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        private bool m_bIsFormLoad = false;
    }
}
