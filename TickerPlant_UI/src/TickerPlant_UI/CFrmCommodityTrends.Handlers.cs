using System;
using System.Windows.Forms;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    /// <summary>
    /// Handlers the designer of the commodity trends window wires and no piece wrote; each does what the same
    /// handler of the commodity top gainers window (its sibling) or the base does.
    /// </summary>
    public partial class CFrmCommodityTrends
    {
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemCopyObject_Click()", ex.Message, 3);
            }
        }

        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemCutObject_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// A double click on a row hands its key to the linked windows (the base's grid double click).
        /// </summary>
        private void m_dgvGridView_DoubleClick(object sender, EventArgs e)
        {
            m_DgvControl_DoubleClick(sender, e);
        }

        /// <summary>
        /// Typing in the grid jumps to a matching symbol.
        /// </summary>
        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                CCommonFunctions.SearchSymbolInGrid(m_dgvGridView, e, "sSymbol");
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_KeyPress()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Links the window to the others (or unlinks it), through the base's link events, and shows which the
        /// button will do next.
        /// </summary>
        public void m_ButtonLinkUnlink_Click(object sender, EventArgs e)
        {
            try
            {
                if (IsLinkCommodityTrends == false)
                {
                    IsLinkCommodityTrends = true;
                    AttachLinkEvent(this);
                    m_ButtonLinkUnlink.BackgroundImage = Properties.Resources.Unlink;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Unlink");
                }
                else
                {
                    IsLinkCommodityTrends = false;
                    AttachUnLinkEvent(this);
                    m_ButtonLinkUnlink.BackgroundImage = Properties.Resources.Link;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Link");
                }
                m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ButtonLinkUnlink_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Showing the window asks for the report and starts the refresh timer; hiding it stops the timer.
        /// </summary>
        private void CFrmCommodityTrends_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.Visible)
                {
                    FormAndProcessRequest();
                    m_objRefreshTimer.Start();
                }
                else
                {
                    m_objRefreshTimer.Stop();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmCommodityTrends_VisibleChanged()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Blanks the report's empty values before they are shown: "XX" and numeric zeros become empty cells (as the
        /// active contracts window does).
        /// </summary>
        private void SetZeroToBlank()
        {
            if (m_objDataSet.Tables.Count == 0)
            {
                return;
            }
            System.Data.DataTable l_objTable = m_objDataSet.Tables[0];
            for (int nRow = 0; nRow < l_objTable.Rows.Count; nRow++)
            {
                for (int nColumn = 0; nColumn < l_objTable.Columns.Count; nColumn++)
                {
                    try
                    {
                        if (Convert.ToString(l_objTable.Rows[nRow][nColumn]) == "XX")
                        {
                            l_objTable.Rows[nRow][nColumn] = DBNull.Value;
                        }
                        if (Convert.ToDecimal(l_objTable.Rows[nRow][nColumn]) == 0)
                        {
                            l_objTable.Rows[nRow][nColumn] = DBNull.Value;
                        }
                    }
                    catch (Exception)
                    {
                        // Text cells do not convert to a number and stay as they are.
                    }
                }
            }
        }
    }
}
