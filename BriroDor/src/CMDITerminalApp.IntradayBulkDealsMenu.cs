/*
 * Opens an intraday bulk deals child window inside the main MDI terminal form when its menu item
 * is clicked. A chain of guard checks runs first, and any failed check returns without creating a
 * form. Only the initialisation and login failures are written to the error log.
 */
using System;
using System.Windows.Forms;

using TickerPlant_UI;

namespace BriroDor
{

    public partial class CMDITerminalApp : System.Windows.Forms.Form
    {
        # region Private Methods
   

       
        private void m_ToolStripMenuItemIntradayBulkDeals_Click(object sender, EventArgs e)
        {

            this.Refresh();
            // A zero flag means the application is not initialised, and a zero login status means
            // login failed; both are logged with level 1.
            if (m_nAppInitialised == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemIntradayBulkDeals_Click()", " Application not initialised.", 1);
                return;
            }

            if (m_nLoginStatus == 0)
            {
                TickerPlant_Common.CErrorLog.WriteLog(TERMINAL_FILE_NAME_MDI_TERMINAL_APP, " m_ToolStripMenuItemIntradayBulkDeals_Click()", " m_nLoginStatus Failed.", 1);

                return;
            }

            // The Equities menu must be visible and enabled, and this item enabled, or the click
            // does nothing.
            if (m_MenuItemEquities.Visible == false)
            {
                return;
            }

            if (m_MenuItemEquities.Enabled == false)
            {
                return;
            }

            if (m_ToolStripMenuItemIntradayBulkDeals.Enabled == false)
            {
                return;
            }

            // A return of -1 means the worksheet's window limit is reached, so no new form is
            // created.
            if (-1 == CheckMaxWindowsLimitInWorkSheet())
            {
                return;
            }
            EnableColumnProfile(false);
            CFrmIntradayBulkDeals objTPFrmBulkDeals = new CFrmIntradayBulkDeals();
            objTPFrmBulkDeals.StartPosition = FormStartPosition.CenterScreen;

            AttachUIFormEvents(objTPFrmBulkDeals);

            // Setting MdiParent before Show opens the form as a child within this window.
            objTPFrmBulkDeals.MdiParent = this;

            objTPFrmBulkDeals.Show();
        }
        #endregion
    }
}
