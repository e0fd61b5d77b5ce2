/*
 * Handles the NAV report window's menu, toolbar and keyboard actions: picking and saving grid
 * column profiles, scroll bar modes, raising a chart request for the selected row, window sizing,
 * floating and panel toggles, font zoom and disposal. Column selection snapshots the grid's layout
 * with FillColumnProfile, shows a modal CFrmUISelectFields dialog, and gets the chosen profile
 * back through m_eventApplySelectFields, which rebinds the grid to the first table of
 * m_objDataSet. Maximize, Restore and Minimize work together through the shared m_bMaximize and
 * m_bMinimize flags, so each click's effect depends on the earlier ones. Zoom in and out share
 * m_nCurrentFont and the painting font fields, and the key handler sends Ctrl+plus and Ctrl+minus
 * to them.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;


namespace TorveZo
{
    public partial class CFrmNAVReport : frmUIBaseAsync
    {
        #region Event will occur on MenuItemSelect onClick

        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            CUIColumnInfo objColumnInfo = new CUIColumnInfo();
            // Captures the grid's current column layout, so the dialog opens with the columns the
            // user sees now.
            FillColumnProfile(m_dgvGridView, ref objColumnInfo);
            m_objColumnInfo = objColumnInfo;

            CUIColumnInfo objDefaultProfile = new CUIColumnInfo();
            CUIColumnInfo objReadColInfo = new CUIColumnInfo();
            // The default profile is looked up by the form's Name, the same key the save handler
            // writes under.
            ReturnDefaultProfile(ref objDefaultProfile, Name);
            // In default mode only the display names matched by the switch below are gathered and
            // handed to the dialog together with this form.
            if (m_bisDefault == true)
            {

                ArrayList objArrayList = new ArrayList();
                for (int i = 0; i < objDefaultProfile.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    // The switch is a filter: a matching case breaks out of the switch and reaches
                    // the Add, while default's continue skips it. For example "Beta %" is added
                    // and any other name is dropped. The match is exact, so the ASCII-decoded
                    // bytes must equal the case text character for character.
                    switch (System.Text.Encoding.ASCII.GetString(objDefaultProfile.m_objColumnAttr[i].m_btDisplayName))
                    {
                        case "Yield To Maturity %": break;
                        case "Average Maturity": break;
                        case "Modified Duration": break;
                        case "Standard Deviation %": break;
                        case "Sharpe Ratio %": break;
                        case "Beta %": break;
                        case "Portfolio Turnover": break;
                        case "Expense Regular %": break;
                        case "Expense Direct %": break;
                        case "AUM(in Crs)": break;
                        default:
                            continue;
                    }
                    objArrayList.Add(System.Text.Encoding.ASCII.GetString(objDefaultProfile.m_objColumnAttr[i].m_btDisplayName));
                }


                // This overload also receives the filtered name list and this form as owner.
                m_objFrmUISelectFields = new CFrmUISelectFields(objDefaultProfile, m_objColumnInfo, objArrayList, this);
            }
            else
            {
                m_objFrmUISelectFields = new CFrmUISelectFields(objDefaultProfile, m_objColumnInfo);
            }

            // The handler is attached only while the dialog is open; ShowDialog blocks, so the
            // apply event fires during it, and the dialog is unsubscribed and disposed once it
            // closes.
            m_objFrmUISelectFields.m_eventApplySelectFields += m_objFrmUISelectFields_m_eventApplySelectFields;
            m_objFrmUISelectFields.TopMost = true;
            m_objFrmUISelectFields.ShowDialog();
            m_objFrmUISelectFields.m_eventApplySelectFields -= m_objFrmUISelectFields_m_eventApplySelectFields;
            m_objFrmUISelectFields.Dispose();
        }

        /// <summary>
        /// Applies a profile returned by the select-fields dialog: it unbinds the grid, updates its
        /// columns, rebinds it and hides the helper columns.
        /// </summary>
        void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo a_objColumnInfo)
        {
            //clean the datagridview here.
            m_dgvGridView.DataSource = null;
            // The new profile replaces the snapshot taken in m_MenuItemSelectFields_Click.
            m_objColumnInfo = a_objColumnInfo;
            //Update the old data in appropriate column.
            UpdateColumnProfileInGridView(m_objColumnInfo);
            
            // With no tables in the data set the grid stays unbound after the profile is applied.
            if (m_objDataSet.Tables.Count != 0)
            {
                m_dgvGridView.DataSource = m_objDataSet.Tables[0];
            }
       
               // Key and SymbolForChart are hidden again after each rebind; the chart handler
               // still reads the hidden Key cell.
               if (m_dgvGridView.Columns.Contains("Key"))
                m_dgvGridView.Columns["Key"].Visible = false;

               if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                   m_dgvGridView.Columns["SymbolForChart"].Visible = false;

        }
        #endregion

        #region Event will occur on MenuItemSave onClick

        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            CUIColumnInfo objColumnInfo = new CUIColumnInfo();
            // Saving re-reads the grid layout at click time rather than reusing an earlier
            // snapshot, then writes it under the form's Name.
            FillColumnProfile(m_dgvGridView, ref objColumnInfo);
            m_objColumnInfo = objColumnInfo;
            WriteXmlUISettings(Name, m_objColumnInfo);
            CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        #region Event will occur on MenuitemScrollBar Visible onClick

        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {
        }

        #endregion

        #region Event will occur on MenuItemScrollBarNone onClick

        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.None);
        }

        #endregion

        #region Event will occur on MenuItemScrollBarHorizontal onClick

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Horizontal);
        }

        #endregion

        #region Event will occur on MenuItemScrollBarVertical onClick

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Vertical);
        }

        #endregion

        #region Event will occur on MenuItemScrollBarBoth onClick

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Both);
        }

        #endregion

        #region Sets the Scrollbar depending upon selection from View Menu
        /// <summary>
        /// Varifies for scrollbar and depending upon call uncheck the previously checked menu item for views
        /// and check for corresponding newly selected item.
        /// </summary>
        /// <param name="a_objScrollBar">Enum ScrollBar</param>
        private void SetScrollBars(ScrollBars a_objScrollBar)
        {
            // Applies the mode to the grid, clears every check mark in the View drop-down, then
            // checks the single item that matches the mode.
            m_dgvGridView.ScrollBars = a_objScrollBar;

            // Each drop-down entry is cast to ToolStripMenuItem, so the drop-down must hold only
            // menu items; a separator or other item type would throw InvalidCastException.
            foreach (ToolStripMenuItem objViewTool in m_ToolStripMenuItemScrollBars.DropDownItems)
            {
                objViewTool.Checked = false;
            }
            // Keeps the chosen mode in the form's ScrollBars member as well as on the grid.
            ScrollBars = a_objScrollBar;
            switch (a_objScrollBar)
            {
                case ScrollBars.Both: m_ToolStripMenuItemScrollBarBoth.Checked = true; break;
                case ScrollBars.None: m_ToolStripMenuItemScrollBarNone.Checked = true; break;
                case ScrollBars.Horizontal: m_ToolStripMenuItemScrollBarHorizontal.Checked = true; break;
                case ScrollBars.Vertical: m_ToolStripMenuItemScrollBarVertical.Checked = true; break;
            }
        }
        #endregion

        #region Event will occur on onclick for draw chart on window

        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            // Needs at least one row and more than two columns; otherwise no chart request is
            // raised.
            if (!(m_dgvGridView.RowCount > 0 && m_dgvGridView.ColumnCount > 2))
            {
                return;
            }

            string strRespKEY = "";
            string strKey = "";
            string strToken = "";
            string strSymbol = "";
            string strCategory = "";
            int nRow = 0;

            // The row is that of the first selected cell. With no selection every string stays
            // empty and the request still fires with an empty key and the bare text "Mutual Fund
            // ".
            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                nRow = m_dgvGridView.SelectedCells[0].RowIndex;
                // Key is read only when the cell holds a value.
                if (m_dgvGridView.Rows[nRow].Cells["Key"].Value != null && m_dgvGridView.Rows[nRow].Cells["Key"].Value != (object)"")
                {
                    strKey = m_dgvGridView.Rows[nRow].Cells["Key"].Value.ToString();
                }

                // The table row is taken from the grid row's bound item, so the code and name
                // belong to the same scheme as the key even after the grid is sorted. A DBNull
                // value passes the null check and converts to an empty string.
                DataRow objDataRow = ((DataRowView)m_dgvGridView.Rows[nRow].DataBoundItem).Row;
                if (objDataRow["TPSchemeCode"] != null)
                    strToken = Convert.ToString(objDataRow["TPSchemeCode"]);
                
                if (objDataRow["sSchemeName"] != null)
                    strSymbol = Convert.ToString(objDataRow["sSchemeName"]);

                if (objDataRow["Category"] != null)
                {
                    strCategory = Convert.ToString(objDataRow["Category"]);
                }
            }

            // The response key is the scheme name behind a fixed prefix; a scheme named "X Growth"
            // gives "Mutual Fund X Growth".
            strRespKEY = "Mutual Fund " +strSymbol;
            // Passes the form's message type and view type together with the row's key and the
            // response key.
            fireApplychartevent(m_nMsgType, m_strViewType, strKey, strRespKEY);

        }

        #endregion

        #region Event will occur on Maximize onClick on RTS components
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // Clears the minimized state and marks the window maximized before Maximise resizes
            // it, so the next Restore click takes its restore-to-saved-size branch.
            m_bMaximize = false;
            if (m_bMaximize == false)
            {
                if (m_bMinimize == true)
                {
                    m_bMinimize = false;
                }
                m_bMaximize = true;
                Maximise(this);

            }
            else
            {

                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }
        #endregion

        #region Event will occur on Restore onClick on RTS components
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // The first Restore after a workspace load returns to the default size and location
            // and clears the flag, so later clicks use the maximize/minimize logic below.
            if (m_bCheckWorkSpaceLoad == true)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                // A minimized window is brought back by maximising it. A maximized one goes back
                // to m_objRestoreSize and m_objLocation. When neither flag is set the click does
                // nothing.
                if (m_bMaximize == false)
                {
                    if (m_bMinimize == true)
                    {
                        m_bMinimize = false;
                        m_bMaximize = true;
                        Maximise(this);
                    }

                }
                else
                {
                    if (m_bMinimize == true)
                    {
                        m_bMinimize = false;
                    }
                    this.Size = m_objRestoreSize;
                    this.Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }
        #endregion

        #region Event will occur on Minimize onClick on RTS components
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            // Clearing m_bMaximize here sends the next Restore click down its minimized branch,
            // which maximises the window.
            this.WindowState = FormWindowState.Minimized;
            if (m_bMinimize == false)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }
        #endregion

        #region Event will occur on Close onClick on RTS components
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region Event will occur on floatWindow (onChecked) on RTS components

        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemFloat.Checked == true)
            {
                // The docked location is saved before the form leaves its MDI parent, so
                // unchecking can put it back in the same place.
                m_objDockLocation = this.Location;
                this.MdiParent = null;
                m_bIsFloatWindow = true;
                // FloatChildWindow is called with the new state after m_bIsFloatWindow has been
                // updated.
                FloatChildWindow(true);
            }
            else
            {
                this.Location = m_objDockLocation;
                m_bIsFloatWindow = false;
                FloatChildWindow(false);
            }
        }
        #endregion

        #region Event will occur on Label (onChecked) on RTS components
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            // m_bIsLabelVisible mirrors the label panel's visibility for the rest of the form.
            if (m_ToolStripMenuItemLabel.Checked == true)
            {
                m_PanelLabel.Visible = true;
                m_bIsLabelVisible = true;
            }
            else
            {
                m_PanelLabel.Visible = false;
                m_bIsLabelVisible = false;
            }
        }
        #endregion

        #region Event will occur on Title (onChecked) on RTS components
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemTitle.Checked == true)
            {
                this.ControlBox = true;
                // The title text comes from Tag, so Tag must be set before the Title item is
                // checked or ToString throws NullReferenceException.
                this.Text = this.Tag.ToString();
                m_bIsTitileVisible = true;

            }
            else
            {
                this.Text = "";
                this.ControlBox = false;
                m_bIsTitileVisible = false;
            }
            // The size is reset to m_objWindowTitleSize in both branches, after the control box
            // has been shown or hidden.
            this.Size = m_objWindowTitleSize;
        }
        #endregion

        #region Event will occur on Header (onChecked) on RTS components
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemHeader.Checked == true)
            {
                m_PanelHeader.Visible = true;
                m_bIsHeaderVisible = true;
            }
            else
            {
                m_PanelHeader.Visible = false;
                m_bIsHeaderVisible = false;
            }
        }
        #endregion

        #region Event will occur on to StopTimer when form closes
        public void CFrmNAVReport_FormClosed(Object sender, FormClosedEventArgs e)
        {
            // Stops the refresh timer so it no longer ticks on a closed form.
            m_objRefreshTimer.Stop();
        }
        #endregion

        #region Event will occur to zoomIn on pressing "+"
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            // The current size comes from the grid's default cell style font, and Convert.ToInt32
            // rounds it to the nearest whole number, ties to even (8.25 becomes 8). The new font
            // keeps the name and style of the grid's Font.
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            {
                // Sizes grow by 2 only while the current size is 20 or less, so the largest size
                // reached is 22; for example 20 becomes 22 and 22 stays 22.
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    // The painting font name and size are reset and then set to the new font, so
                    // later painting uses the zoomed values.
                    m_strFontNamePainting = "";
                    m_nFontSizePainting = 0;
                    m_strFontNamePainting = m_dgvGridView.Font.Name;
                    m_nFontSizePainting = m_nCurrentFont;

                    // The workspace visual settings, when present, get the new size so it is kept
                    // with the workspace.
                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            // The form is brought to the front even when the size limit blocked the change.
            this.BringToFront();
        }
        #endregion

        #region Event will occur to zoomOff  on pressing "-"
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            {
                // Sizes shrink by 2 only while the current size is 10 or more; for example 12
                // becomes 10, then 8, and 8 stays 8. An odd size such as 9 does not shrink.
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_strFontNamePainting = "";
                    m_nFontSizePainting = 0;
                    m_strFontNamePainting = m_dgvGridView.Font.Name;
                    m_nFontSizePainting = m_nCurrentFont;
                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            this.BringToFront();

        }
        #endregion

        #region Event will occur on   KeyDown
        private void CFrmNAVReport_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape closes the form, and the zoom checks that follow still run for the same
                // key event.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                // Both the numeric-keypad plus and the main-keyboard plus count, but only with
                // Ctrl held; minus works the same way.
                if ((e.Control && e.KeyCode == Keys.Add) ||
                   (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    // The key event arguments are passed as plain EventArgs; the zoom handlers do
                    // not read them.
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) ||
                         (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }

            }
            catch (Exception objException)
            {
                // Any exception from closing or zooming is written to the error log with level 1
                // and does not reach the caller.
                CErrorLog.WriteLog("CFrmNAVReport", "CFrmNAVReport_KeyDown()", objException.Message, 1);
            }
        }
        #endregion
              
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's components container is disposed only on an explicit dispose, not
            // during finalization; the base class is disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
