namespace DalvaRix
{
    // Fields this window's code uses and none of its files declares (031's report windows, e.g. CFrmStockScreener,
    // declare the same ones for themselves).
    public partial class CFrmDebtMoneySpreadAnalysis
    {
        private TickerPlant_UI.CFrmUIVisualSettings m_objVisualSettings;
        private System.Drawing.Size m_objWindowTitleSize;
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        private string m_strPreferredExchange = "";
        /// <summary>The logged-on user (the base class's m_strUserFolderName), whose Portfolio\Market Watch folder lists the portfolios.</summary>
        private string m_strUserId { get { return m_strUserFolderName; } }
    }
}
