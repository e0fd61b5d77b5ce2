/*
 * Builds and restores the dashboard's grid columns and handles the form's load, keyboard,
 * scroll-bar, visual-settings, title and float events. The bullish/bearish grid is rebuilt from
 * the last three selected entries of a column-info record. The main grid is rebuilt from prebuilt
 * period columns chosen by membership in m_objHashForPeriod. Two workspace methods then reapply
 * saved widths to columns already in a grid. Load picks between fresh setup and workspace restore,
 * sets the link button, hooks splitter events, rebuilds the main grid and may start processing
 * from a stored key string. Every method except Load catches exceptions and logs them through
 * CErrorLog instead of rethrowing.
 */
using System;
using System.Data;
using System.Text;
using System.Web;
using System.Windows;
using System.Drawing;
using System.Windows.Forms;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_TPContributors;

namespace TickerPlant_UI
{
    public partial class FrmDashBoard : frmUIBaseAsync
    {
        #region Events
        /// <summary>
        /// Rebuilds the bullish/bearish grid from nothing, so any columns or widths set earlier are
        /// dropped.
        /// </summary>
        private void UpdateColumnsInBullishBearishGridView(DataGridViewControl f_dgvGridView,CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                f_dgvGridView.Columns.Clear();
                f_dgvGridView.AutoGenerateColumns = false;

                int nDisplayIndex = 0;
                // Only the last three selected columns are used: with m_nNoOfSelectedColumns of 10
                // the loop visits indices 7, 8 and 9. With fewer than three selected, the start
                // index is negative and the first array access throws into the catch, leaving the
                // grid with no columns.
                for (int nIndex = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns - 3; nIndex < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nIndex++)
                {
                    // The ASCII-decoded name is the column's key for every lookup below; the
                    // decoded display name becomes the header text.
                    f_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName));
                    // Because AutoGenerateColumns is off, this binding is the only thing tying the
                    // column to a data-source field of the same name.
                    f_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName);
                    f_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth;
                    f_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment;
                    f_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment;

                    if (m_bIsSortingAllowed == false)
                    {
                        // Indexing by nDisplayIndex works only because the grid was cleared first
                        // and columns are appended in order, so the counter always equals the
                        // position of the column just added.
                        f_dgvGridView.Columns[nDisplayIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    nDisplayIndex++;
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("FrmDashBoard", "UpdateColumnsInBullishBearishGridView()", exp.Message, (short)1);
            }

        }

        /// <summary>
        /// Inserts prebuilt column objects (sIndicator, s5Mins and so on) rather than creating new
        /// ones, in a fixed order from indicator through weekly.
        /// </summary>
        private void UpdateColumnProfileInMainGridView(DataGridViewControl f_dgvGridView, CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                f_dgvGridView.Columns.Clear();
                f_dgvGridView.AutoGenerateColumns = false;

                // Each column that is present takes the next free slot. For example, if only the
                // 5-minute and daily entries are in m_objHashForPeriod, 5 minutes lands at 0 and
                // daily at 1, with no gaps.
                int nDisplayIndex = 0;

                if (m_objHashForPeriod.Contains(TERMINAL_COLUMN_SINDICATOR) == true)
                {
                    f_dgvGridView.Columns.Insert(nDisplayIndex, sIndicator);
                    // Looking the column up by the constant assumes the prebuilt column's Name
                    // matches that constant; DisplayIndex is set as well so the visual order
                    // follows the insertion order.
                    f_dgvGridView.Columns[TERMINAL_COLUMN_SINDICATOR].DisplayIndex = nDisplayIndex;
                    nDisplayIndex++;
                }
                if (m_objHashForPeriod.Contains(TERMINAL_COLUMN_5MINS) == true)
                {
                    f_dgvGridView.Columns.Insert(nDisplayIndex, s5Mins);
                    f_dgvGridView.Columns[TERMINAL_COLUMN_5MINS].DisplayIndex = nDisplayIndex;
                    nDisplayIndex++;
                }
                if (m_objHashForPeriod.Contains(TERMINAL_COLUMN_10MINS) == true)
                {
                    f_dgvGridView.Columns.Insert(nDisplayIndex, s10Mins);
                    f_dgvGridView.Columns[TERMINAL_COLUMN_10MINS].DisplayIndex = nDisplayIndex;
                    nDisplayIndex++;
                }
                if (m_objHashForPeriod.Contains(TERMINAL_COLUMN_15MINS) == true)
                {
                    f_dgvGridView.Columns.Insert(nDisplayIndex, s15Mins);
                    f_dgvGridView.Columns[TERMINAL_COLUMN_15MINS].DisplayIndex = nDisplayIndex;
                    nDisplayIndex++;
                }
                if (m_objHashForPeriod.Contains(TERMINAL_COLUMN_30MINS) == true)
                {
                    f_dgvGridView.Columns.Insert(nDisplayIndex, s30Mins);
                    f_dgvGridView.Columns[TERMINAL_COLUMN_30MINS].DisplayIndex = nDisplayIndex;
                    nDisplayIndex++;
                }
                if (m_objHashForPeriod.Contains(TERMINAL_COLUMN_1HOUR) == true)
                {
                    f_dgvGridView.Columns.Insert(nDisplayIndex, s1Hours);
                    f_dgvGridView.Columns[TERMINAL_COLUMN_1HOUR].DisplayIndex = nDisplayIndex;
                    nDisplayIndex++;
                }
                if (m_objHashForPeriod.Contains(TERMINAL_COLUMN_DAILY) == true)
                {
                    f_dgvGridView.Columns.Insert(nDisplayIndex, sDaily);
                    f_dgvGridView.Columns[TERMINAL_COLUMN_DAILY].DisplayIndex = nDisplayIndex;
                    nDisplayIndex++;
                }
                if (m_objHashForPeriod.Contains(TERMINAL_COLUMN_WEEKLY) == true)
                {
                    f_dgvGridView.Columns.Insert(nDisplayIndex, sWeekly);
                    f_dgvGridView.Columns[TERMINAL_COLUMN_WEEKLY].DisplayIndex = nDisplayIndex;
                    nDisplayIndex++;
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("FrmDashBoard", "UpdateColumnProfileInMainGridView()", exp.Message, (short)1);
            }
        }

        /// <summary>
        /// Reapplies saved widths to the main grid. A width is applied only when the column name is
        /// both in m_objHashForPeriod and already in the grid, so this must run after
        /// UpdateColumnProfileInMainGridView has inserted the columns.
        /// </summary>
        private void UpdateColumnProfileFromWorkspace(DataGridViewControl f_dgvGridView, CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                for (int nIndex = 0; nIndex < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nIndex++)
                {
                    // Names missing from either set are skipped without error, which keeps saved
                    // entries for unselected periods from throwing.
                    if ((m_objHashForPeriod.Contains(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName))) && (f_dgvGridView.Columns.Contains(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName))))
                    {
                        f_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth;
                    }
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("FrmDashBoard", "UpdateColumnProfileFromWorkspace()", exp.Message, (short)1);
            }
        }

        /// <summary>
        /// Same width restore for the bullish/bearish grid, but without the period-hash check and
        /// scanning every selected column, not just the last three. Names that have no matching
        /// grid column are skipped.
        /// </summary>
        private void UpdateColumnsBoolishBearishFromWorkspace(DataGridViewControl f_dgvGridView, CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                for (int nIndex = 0; nIndex < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nIndex++)
                {
                    if (f_dgvGridView.Columns.Contains(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)))
                    {
                        f_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth;
                    }
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("FrmDashBoard", "UpdateColumnsBoolishBearishFromWorkspace()", exp.Message, (short)1);
            }

        }

        public void m_ToolStripMenuItemScrollBarNone_Click(Object sender, System.EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("FrmDashBoard", "m_ToolStripMenuItemScrollBarNone_Click()", exp.Message, (short)1);
            }
        }

        /// <summary>
        /// Escape closes the form, and the zoom checks below still run afterward on the same key
        /// event.
        /// </summary>
        public void FrmDashBoard_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }

                // Ctrl with either the numeric-keypad plus or the main-keyboard plus zooms in; the
                // minus keys mirror this for zoom out.
                if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }

            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("FrmDashBoard", "FrmDashBoard_KeyDown()", exp.Message, (short)1);
            }
        }

        /// <summary>
        /// Unlike the other handlers, this one has no try/catch, so any exception propagates out of
        /// Load.
        /// </summary>
        private void FrmDashBoard_Load(object sender, System.EventArgs e)
        {
            // Captured before any resizing so that the title toggle can later put the window back
            // to this size.
            m_objSavedWindowSize = this.Size;
            // A fresh window gets default attributes. A window loaded from a workspace keeps its
            // saved ones; if it is maximized, its restore size and location are reset to the
            // defaults.
            if (this.CheckWorkSpaceLoad == false)
            {
                SetAttributes();
            }
            else
            {
                if (m_bMaximize == true)
                {
                    m_objRestoreSize = m_objDefaultSize;
                    m_objLocation = m_objDefaultLocation;
                }
            }
            // The button shows the action available next: a linked window shows the Unlink image
            // and tooltip. Only a linked window calls AttachLinkEvent.
            if (IsLink == true)
            {
                this.m_ButtonLinkUnlink.BackgroundImage = TickerPlant_UI.Properties.Resources.Unlink;
                this.m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                this.m_objToolTip.SetToolTip(this.m_ButtonLinkUnlink, "Unlink");
                this.AttachLinkEvent(this);
            }
            else
            {
                this.m_ButtonLinkUnlink.BackgroundImage = TickerPlant_UI.Properties.Resources.Link;
                this.m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                this.m_objToolTip.SetToolTip(this.m_ButtonLinkUnlink, "Link");
            }
            this.FillIndicatorCombo();

            // The splitter handlers are attached here in Load, before the saved distances below
            // are applied.
            this.m_SplitContainerMainVertical.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.m_SplitContainerMainVertical_SplitterMoved);
            this.m_SplitHorizontal.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.m_SplitHorizontal_SplitterMoved);
            // UpdateColumnHash runs in both branches; only the workspace path also restores
            // splitter positions and the auto-refresh state.
            if (this.CheckWorkSpaceLoad == false)
            {
                this.UpdateColumnHash();
            }
            else
            {
                this.UpdateColumnHash();

                // A distance of zero or less is treated as not saved, leaving the designer's
                // splitter position in place.
                if (m_SpliterDistanceVertical > 0)
                {
                    m_SplitContainerMainVertical.SplitterDistance = m_SpliterDistanceVertical;
                }
                if (m_SpliterDistanceHorizontal > 0)
                {
                    m_SplitHorizontal.SplitterDistance = m_SpliterDistanceHorizontal;
                }
                // Auto-refresh is enabled only when the workspace brought back at least one entry
                // in m_ArrayListCheck.
                if (m_ArrayListCheck.Count > 0)
                {
                    m_TPChkAutoRefresh.Enabled = true;
                }
            }
            m_TPChkAutoRefresh.Checked = m_IsAutoRefresh;

            // The main grid is rebuilt after UpdateColumnHash and uses m_objHashForPeriod to
            // decide which period columns to show.
            UpdateColumnProfileInMainGridView(m_dgvGridView, m_objColumnInfo);

            // The key string is pipe-separated with the segment and instrument IDs first. Exactly
            // three parts selects mode 2; four or more selects mode 1; fewer than three starts
            // nothing. For example, "1|2|X" gives segment 1, instrument 2, mode 2.
            if (m_strActualKeyInfo != "")
            {
                string[] strArrActualKeyInfo = m_strActualKeyInfo.Split('|');
                int nSegmentID = 0;
                int nInstrumentID = 0;
                if (strArrActualKeyInfo.Length == 3)
                {
                    nSegmentID = Convert.ToInt32(strArrActualKeyInfo[0]);
                    nInstrumentID = Convert.ToInt32(strArrActualKeyInfo[1]);
                    StartProcessing(nSegmentID, nInstrumentID, 2, m_strActualKeyInfo);
                }
                else if (strArrActualKeyInfo.Length > 2)
                {
                    nSegmentID = Convert.ToInt32(strArrActualKeyInfo[0]);
                    nInstrumentID = Convert.ToInt32(strArrActualKeyInfo[1]);
                    StartProcessing(nSegmentID, nInstrumentID, 1, m_strActualKeyInfo);
                }
            }
        }

        public void m_ToolStripMenuItemScrollBarHorizontal_Click(Object sender, System.EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("FrmDashBoard", "m_ToolStripMenuItemScrollBarHorizontal_Click()", exp.Message, (short)1);
            }
        }

        public void m_ToolStripMenuItemScrollBarVertical_Click(Object sender, System.EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("FrmDashBoard", "m_ToolStripMenuItemScrollBarVertical_Click()", exp.Message, (short)1);
            }
        }

        public void m_ToolStripMenuItemScrollBarBoth_Click(Object sender, System.EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("FrmDashBoard", "m_ToolStripMenuItemScrollBarBoth_Click()", exp.Message, (short)1);
            }
        }

        /// <summary>
        /// Nothing happens when the main grid is null. Otherwise a new settings dialog is created
        /// on each click and disposed after it closes.
        /// </summary>
        public void m_ToolStripMenuItemVisualSettings_Click(Object sender, System.EventArgs e)
        {
            try
            {
                if (m_dgvGridView != null)
                {
                    this.m_objVisualSettings = new CFrmUIVisualSettings();
                    this.m_objVisualSettings.Owner = this;
                    // The dialog receives two snapshots, first of the main grid and then of the
                    // bullish/bearish grid, in that order.
                    this.m_objVisualSettings.SetVisualSettings(FillSettingStructure(this.m_dgvGridView));
                    this.m_objVisualSettings.SetVisualSettings(FillSettingStructure(this.m_dgvGridViewBearish_Bullish));
                    // The handler is attached before the modal ShowDialog call, so changes applied
                    // inside the dialog reach this form while it is open.
                    this.m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    this.m_objVisualSettings.TopMost = true;
                    this.m_objVisualSettings.ShowDialog();
                    this.m_objVisualSettings.Dispose();
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("FrmDashBoard", "m_ToolStripMenuItemVisualSettings_Click()", exp.Message, (short)1);
            }
        }

        /// <summary>
        /// Returns a snapshot of the grid's colors, fonts and borders plus the label textbox's
        /// appearance. If a read throws, the error is logged and the partly filled structure is
        /// still returned.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure(DataGridViewControl f_dgvGridView)
        {
            CVisualSettingStructure objVisualSetting = new CVisualSettingStructure();
            try
            {
                objVisualSetting.m_stColorEvenColor = f_dgvGridView.RowsDefaultCellStyle.BackColor;
                objVisualSetting.m_stColorOddColor = f_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                objVisualSetting.m_stColorForeColor = f_dgvGridView.RowsDefaultCellStyle.ForeColor;
                objVisualSetting.m_strFontName = f_dgvGridView.Font.Name;
                // Font size comes from DefaultCellStyle, while the font name and style come from
                // the grid's own Font.
                objVisualSetting.m_nFontSize = f_dgvGridView.DefaultCellStyle.Font.Size;
                objVisualSetting.m_nFontStyle = f_dgvGridView.Font.Style;
                objVisualSetting.m_DataGridViewCellBorderStyleGridLines = f_dgvGridView.CellBorderStyle;
                objVisualSetting.m_stGridColor = f_dgvGridView.GridColor;
                objVisualSetting.m_objColumnForeColor = f_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                objVisualSetting.m_objColumnBackColor = f_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                // The label settings always come from m_TxtBoxLabel, whichever grid is passed in.
                objVisualSetting.m_stLblBackColor = this.m_TxtBoxLabel.BackColor;
                objVisualSetting.m_stLblForeColor = this.m_TxtBoxLabel.ForeColor;
                objVisualSetting.m_strLblFontName = this.m_TxtBoxLabel.Font.Name;
                objVisualSetting.m_nLblFontSize = this.m_TxtBoxLabel.Font.Size;
                objVisualSetting.m_nLblFontStyle = this.m_TxtBoxLabel.Font.Style;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("FrmDashBoard", "FillSettingStructure()", exp.Message, (short)1);
            }

            return objVisualSetting;
        }

        /// <summary>
        /// When the title is checked, the caption is restored from Tag and the control box is
        /// shown. When unchecked, both are cleared. The flag records the choice.
        /// </summary>
        public void m_ToolStripMenuItemTitle_CheckedChanged(Object sender, System.EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked == true)
                {
                    this.ControlBox = true;
                    this.Text = this.Tag.ToString();
                    m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    this.ControlBox = false;
                    m_bIsTitileVisible = false;
                }
                // Afterward the window is set back to the size captured in Load.
                this.Size = m_objSavedWindowSize;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("FrmDashBoard", "m_ToolStripMenuItemTitle_CheckedChanged()", exp.Message, (short)1);
            }
        }

        /// <summary>
        /// Checking float records the current location, detaches the form from its MDI parent and
        /// then calls FloatChildWindow(true).
        /// </summary>
        public void m_ToolStripMenuItemFloat_CheckedChanged(Object sender, System.EventArgs e)
        {

            try
            {
                if (m_ToolStripMenuItemFloat.Checked == true)
                {
                    m_objLocationBeforeFloat = this.Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;

                    FloatChildWindow(true);

                }
                else
                {
                    // Unchecking restores the recorded location before calling
                    // FloatChildWindow(false). This handler does not set MdiParent back itself.
                    this.Location = m_objLocationBeforeFloat;
                    m_bIsFloatWindow = false;                    
                    FloatChildWindow(false);
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("FrmDashBoard", "m_ToolStripMenuItemFloat_CheckedChanged()", exp.Message, (short)1);
            }
        }

        #endregion
    }
}
