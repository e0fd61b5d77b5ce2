namespace DalvaRix
{
    // Fields of this window (its sibling CFrmDebtMoneyTopGainers declares the same).
    public partial class CFrmDebtMoneyLIBORReport
    {
        private TickerPlant_UI.CFrmUIVisualSettings m_objVisualSettings;
        private System.Drawing.Size m_objWindowTitleSize;
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
    }
}
