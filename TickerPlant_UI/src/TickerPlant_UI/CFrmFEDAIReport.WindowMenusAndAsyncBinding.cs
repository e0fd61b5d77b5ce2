/*
 * Manages part of the FEDAI report form: column-reorder handlers on two grids, window menu
 * commands, the Apply button and the async request/callback pair. Reordering a grid's columns
 * replaces that grid's saved column profile. Apply sets m_bIsAfterProcess and calls
 * FormAndProcessRequest. ProcessFunctionAsync then fills m_objDataSet through RaiseBaseEvent while
 * holding a lock on it. CallBackOnMainThread binds the grid under the same lock and reads the flag
 * to decide whether to check the picked date against the latest data timestamp.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using FennoRel;
using TickerPlant_Common;
namespace TickerPlant_UI
{
    public partial class CFrmFEDAIReport : frmUIBaseAsync
    {
        private void m_dgvGridViewCalculateUSD_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo l_CUIColumnInfo = new CUIColumnInfo();
                // The profile is built into a new object and stored in the field only after
                // FillColumnProfile returns, so an exception leaves the previously saved layout
                // for this grid unchanged.
                FillColumnProfile(m_dgvGridViewCalculateUSD, ref l_CUIColumnInfo);
                m_objColumnInfoCalculateUSD = l_CUIColumnInfo;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewCalculateUSD_ColumnDisplayIndexChanged()", ex.Message, 3);
            }
        }
        private void m_dgvGridViewIndicativeRate_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo l_CUIColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridViewIndicativeRate, ref l_CUIColumnInfo);
                m_objColumnInfoIndicativeRate = l_CUIColumnInfo;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewIndicativeRate_ColumnDisplayIndexChanged()", ex.Message, 3);
            }
        }
        #region Menu Item Code

        #region " Copy & Cut data"
        private void m_ToolStripMenuItemCopyObject_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Copy and cut do no clipboard work here; they hand the form itself to base-class
                // events, and any exception is logged at level 1.
                this.fireEventCopyObject(this);
            }
            catch (Exception ex)
            {

                CErrorLog.WriteLog("CFrmFEDAIReport", "m_ToolStripMenuItemCopyObject_Click()", ex.Message, 1);

            }
        }
        private void m_ToolStripMenuItemCutObject_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.fireEventCutObject(this);
            }
            catch (Exception ex)
            {

                CErrorLog.WriteLog("CFrmFEDAIReport", "m_ToolStripMenuItemCutObject_Click()", ex.Message, 1);

            }
        }

        #endregion
        #region Close, Minimize, Maximize, Restore
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {

            // After this handler m_bMinimize is true and m_bMaximize is false, which Restore later
            // reads to send a minimized window back to the maximized state.
            this.WindowState = FormWindowState.Minimized;
            if (this.m_bMinimize != true)
            {
                this.m_bMinimize = true;
            }
            this.m_bMaximize = false;
        }
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            this.m_bMaximize = false;

            // Because the flag was cleared on the line above, every click takes this branch: it
            // clears the minimize flag, sets the maximize flag and calls Maximise.
            if (this.m_bMaximize != true)
            {
                if (this.m_bMinimize == true)
                {
                    this.m_bMinimize = false;

                }
                this.m_bMaximize = true;
                Maximise(this);

            }
            else
            {
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                this.m_bMaximize = false;
            }
        }
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // The first Restore after a workspace load returns to the default size and location
            // and clears the flag, so later clicks use the maximize/minimize logic below.
            if (this.m_bCheckWorkSpaceLoad == true)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                this.m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                // Not maximized but minimized means Restore maximizes the window; if neither flag
                // is set, nothing changes.
                if (this.m_bMaximize != true)
                {
                    if (this.m_bMinimize == true)
                    {
                        this.m_bMinimize = false;
                        this.m_bMaximize = true;
                        Maximise(this);
                    }
                }
                else
                {
                    if (this.m_bMinimize == true)
                    {
                        this.m_bMinimize = false;
                    }
                    // From the maximized state, Restore puts back the saved size and location and
                    // clears both flags.
                    this.Size = m_objRestoreSize;
                    this.Location = m_objLocation;
                    this.m_bMaximize = false;
                }
            }

        }
        #endregion

        #endregion

        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                int iIsDateGreater = 0;
                m_strSelectedDate = m_DTPSelectDate.Text;
                // Text the conversion cannot parse throws, which is logged below, and no request
                // is sent.
                DateTime l_SelectedDateFromControl = Convert.ToDateTime(m_strSelectedDate);
                DateTime l_TodayDate = DateTime.Now;
                // When the form was opened from a workspace, Apply sends no request.
                if (m_bIsComingFromWorkSpace != true)
                {
                    if (ValidateDate(l_SelectedDateFromControl, l_TodayDate, ref iIsDateGreater) == 0)
                    {
                        // A valid date sends a request with the after-process flag set; otherwise
                        // the request is sent with the flag cleared.
                        m_bIsAfterProcess = true;
                        FormAndProcessRequest();
                    }
                    else
                    {
                        m_bIsAfterProcess = false;
                        FormAndProcessRequest();
                    }
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnApply_Click()", ex.Message, 3);
            }

        }
        #region Binding Grid View

        override public void ProcessFunctionAsync()
        {
            // The lock pairs with the one in CallBackOnMainThread so binding does not run while
            // the dataset is being filled; RaiseBaseEvent receives the field by reference.
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
            }
        }


        override public void CallBackOnMainThread()
        {


            try
            {
                lock (m_objDataSet)
                {
                    if (m_objDataSet != null)
                    {
                        BindGridView();
                    }
                }
                if (m_bIsAfterProcess)
                {
                    string sNmsgtimestamp;
                    string l_strSelectedDate;

                    l_strSelectedDate = m_DTPSelectDate.Text;
                    // Assumes the result holds at least three tables and table 2 has a row; if
                    // not, the exception is logged below and the front panel is still hidden.
                    sNmsgtimestamp = m_objDataSet.Tables[2].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString();
                    DateTime Lselected_date = Convert.ToDateTime(l_strSelectedDate);
                    // An empty timestamp skips both the picker adjustment and the warning.
                    if (sNmsgtimestamp != "")
                    {
                        DateTime Lout_date_time = Convert.ToDateTime(sNmsgtimestamp);



                        // Example: if 15 March is selected and the latest timestamp is 12 March,
                        // the picker moves to 12 March and the warning is shown. If the timestamp
                        // is the same day or later, the picker is set back to the selected text.
                        if (Lout_date_time < Lselected_date)
                        {
                            this.m_DTPSelectDate.Value = Convert.ToDateTime(sNmsgtimestamp);
                        }
                        else
                        {
                            this.m_DTPSelectDate.Value = Convert.ToDateTime(l_strSelectedDate);
                        }

                        if (Lselected_date > Lout_date_time)
                        {
                            // The message shows m_strLastTradedDate, not the timestamp just read.
                            CTopMostMessageBox.Show("Data only available till " + m_strLastTradedDate, "FOREX - FEDAI Report",
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }

                // This runs after binding whether or not the after-process check ran.
                this.m_PanelFront.Visible = false;
                ab.Start();


            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", ex.Message, 3);
                // The catch repeats the two closing steps so a failed bind or date read still
                // hides the front panel.
                this.m_PanelFront.Visible = false;
                ab.Start();
            }
        }
        #endregion
    }
}
