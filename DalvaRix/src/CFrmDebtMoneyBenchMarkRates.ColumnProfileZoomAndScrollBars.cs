/*
 * Builds and maintains the column layout, zoom level and scroll bars of a multi-grid rate window.
 * The Select Fields menu snapshots the live grid columns with FillColumnProfile, loads the default
 * profile for this form's Name, and shows a modal dialog with both. The dialog's apply event
 * stores the chosen profile in m_objColumnInfo, rebuilds the main grid through
 * UpdateColumnProfileInGridView, and rebinds data when the data set has tables. Zoom and
 * scroll-bar changes are applied to all four grids at once. Header, title and float toggles keep
 * form state and their flags in step. Every handler logs exceptions and swallows them.
 */
#region Namespace
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_CCIL;
#endregion
namespace DalvaRix
{
#region class starts
    public partial class CFrmDebtMoneyBenchMarkRates : frmUIBaseAsync
    {
        #region Methods

        /// <summary>
        /// Updates columns
        /// </summary>
        /// <param name="f_objColumnInfo">columninfo</param>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            // Any exception is logged at level 3 and swallowed, so a failure after Columns.Clear
            // leaves the grid with only the columns added so far.
            try
            {
                // Columns are rebuilt only from the profile; with AutoGenerateColumns off, a later
                // DataSource binding adds no extra columns for unlisted DataTable columns.
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;

                // Only the first m_nNoOfSelectedColumns attribute entries become grid columns; any
                // later slots in m_objColumnAttr are ignored by this loop.
                for(int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    // During a workspace load, for FIMMDA and one of the six listed price indices,
                    // this column is bound to the "nCoupon" data field instead of its stored name.
                    // The change is written into the passed profile object, so it persists in the
                    // caller's copy.
                    if (f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId == Convert.ToInt32(UIColumnId.UI_NUMERIC_9_YIELD_TO_FollOWING_INSTRUMENT))
                    {
                        if (m_bCheckWorkSpaceLoad == true)
                        {
                            if (ExchangeName == "FIMMDA" && (IndexName == "GOI Prices-Daily" || IndexName == "SPL Prices-Daily" || IndexName == "SDL Prices-Daily" || IndexName == "GOI Prices-Monthly" || IndexName == "SPL Prices-Monthly" || IndexName == "SDL Prices-Monthly"))
                                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("nCoupon");
                        }
                    }
                    // For FIMMDA yield-curve indices during a workspace load, only the header text
                    // of this column changes; its data field name stays the same.
                    if (f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId == Convert.ToInt32(UIColumnId.UI_INTEGER_32_NUMBER_OF_DAYS_TO_MATURITY))
                    {
                        if (m_bCheckWorkSpaceLoad == true)
                        {
                            if (ExchangeName == "FIMMDA" && (IndexName == "Yield-Curves-CG-SA(D)" || IndexName == "Yield-Curves-CG-AN(D)" || IndexName == "ZCYCSA(D)" || IndexName == "Yield-Curves-CG-AN(M)" || IndexName == "Yield-Curves-CG-SA(M)" || IndexName == "Yield-Curves-SG-AN(M)" || IndexName == "Yield-Curves-SG-SA(M)" || IndexName == "ZCYCSA(M)" || IndexName == "ZCYCAN(D)" || IndexName == "ZCYCAN(M)"))
                                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes("Maturity(InYrs)");
                        }
                    }
                    // Entries named "DefaultColumn" are skipped and never get a grid column.
                    if (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName) != "DefaultColumn")
                    {
                        // The ASCII-decoded name is both the grid column name and its
                        // DataPropertyName, so binding matches a DataTable column of that name.
                        // The display name is only the header text. Each setting below looks the
                        // column up again by that same name.
                        m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                        // Columns keep the grid's default sort mode unless sorting is disabled for
                        // this window, in which case each one is marked NotSortable.
                        if (!m_bIsSortingAllowed)
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }


                // On workspace load a hidden "SdDlrRsPaiseKey" column is appended to both the
                // profile and the grid. The four corporate bond spread indices are excluded. The
                // Contains check prevents a second copy when the profile already listed it and the
                // loop above added it.
                if (m_bCheckWorkSpaceLoad == true)
                {
                    if (!m_dgvGridView.Columns.Contains("SdDlrRsPaiseKey"))
                    {
                        if (m_strIndexName != "Corporate Bonds Traded, Spreads(FIMMDA)" && m_strIndexName != "Corporate Bonds Traded, Spreads(NSE)" && m_strIndexName != "Corporate Bonds Traded, Spreads(BSE)" && m_strIndexName != "Corporate Bonds Traded, Spreads(PI)")
                        {

                            // The key entry is written into the slot just past the last selected
                            // column. Example: with 5 selected columns it fills slot 5,
                            // TERMINAL_COLUMN_KEY becomes 5, and the count becomes 6. This needs
                            // m_objColumnAttr to have at least one spare slot.
                            f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btName = System.Text.Encoding.ASCII.GetBytes("SdDlrRsPaiseKey");
                            f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nColoumnId = 1456;
                            f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("SdDlrRsPaiseKey");
                            f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                            // Records where the key column sits in the profile's attribute list.
                            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
                            f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nWidth = 80;

                            // Incremented only after the slot is filled, so the new entry now
                            // counts as a selected column of the profile object.
                            f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns++;
                            // The grid column added here gets the grid's default width and
                            // alignment; the 80 and MiddleRight values are stored only on the
                            // profile entry.
                            m_dgvGridView.Columns.Add("SdDlrRsPaiseKey", "SdDlrRsPaiseKey");
                            m_dgvGridView.Columns["SdDlrRsPaiseKey"].DataPropertyName = "SdDlrRsPaiseKey";
                            
                        }
                    }
                }
                // Hiding runs after all columns are added, so it covers profile columns and the
                // appended key alike. Each listed column stays in the grid and keeps its bound
                // values, but the user cannot see it.
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.Columns["Key"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("sMIBIDRTSymbol"))
                {
                    m_dgvGridView.Columns["sMIBIDRTSymbol"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("sMIBORRTSymbol"))
                {
                    m_dgvGridView.Columns["sMIBORRTSymbol"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("MibidRTKey"))
                {
                    m_dgvGridView.Columns["MibidRTKey"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("MiborRTKey"))
                {
                    m_dgvGridView.Columns["MiborRTKey"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SdDlrRsPaiseKey"))
                {
                    m_dgvGridView.Columns["SdDlrRsPaiseKey"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("sLongDescription"))
                {
                    m_dgvGridView.Columns["sLongDescription"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("DefaultColumn"))
                {
                    m_dgvGridView.Columns["DefaultColumn"].Visible = false;
                }
                

                               
            }
            catch (Exception f_objException)
            {
                // Logs the form name, the method name and the message at level 3; the grid keeps
                // whatever state it reached.
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", f_objException.Message, 3);
            }
        }
      

        /// <summary>
        /// Shows select fields form
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">eventargs</param>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                // Captures the grid's current layout, including user resizes, into a new profile
                // and makes it the window's current profile before the dialog opens.
                CUIColumnInfo f_objPreviousColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref f_objPreviousColumnInfo);
                m_objColumnInfo = f_objPreviousColumnInfo;

                // A separate object receives the default profile for this form's Name, so the
                // dialog gets both the defaults and the current selection.
                CUIColumnInfo f_objColumnInfo = new CUIColumnInfo();

                ReturnDefaultProfile(ref f_objColumnInfo, Name);
                m_objFrmUISelectFields = new CFrmUISelectFields(f_objColumnInfo, m_objColumnInfo);
                // The handler is attached before ShowDialog, so choices applied while the modal
                // dialog is open reach the grid immediately. A new dialog instance is created on
                // each click and disposed when it closes.
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSelectFields_Click()", f_objException.Message, 3);
            }
        }

        /// <summary>
        /// Saves the columns as xml
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">eventargs</param>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                // The profile is read from the live grid rather than from m_objColumnInfo, so the
                // saved XML reflects current widths and order.
                CUIColumnInfo f_objPreviousColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref f_objPreviousColumnInfo);
                m_objColumnInfo = f_objPreviousColumnInfo;
                // Settings are written under this form's Name. If the write throws, the success
                // message is skipped and the error is logged instead.
                WriteXmlUISettings(Name, m_objColumnInfo);
                CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSaveColumnProfile_Click()", f_objException.Message, 3);
            }
        }

       

        /// <summary>
        /// Columns selected,changed in select fields
        /// </summary>
        /// <param name="f_objColumnInfo">columninfo</param>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {

                // The grid is unbound before its columns are rebuilt. If the data set has no
                // tables, it stays unbound and shows only the new columns.
                m_dgvGridView.DataSource = null;
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                if (m_objDataSet.Tables.Count > 0)
                {
                    //For Binding Data to the Multiple Grid View
                    BindGridView();
                }

            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", f_objException.Message, 3);
            }
        }

        /// <summary>
        /// Shows the header
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">eventargs</param>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The header panel and m_bIsHeaderVisible are always set together from the menu
                // item's checked state.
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
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemHeader_CheckedChanged()", f_objException.Message, 3);
            }
        }

        /// <summary>
        /// Shows the title
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">eventargs</param>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // With the title on, the caption is restored from Tag, which must be non-null or
                // the resulting exception is logged. With it off, an empty caption and no
                // ControlBox remove the title bar in WinForms.
                if (m_ToolStripMenuItemTitle.Checked == true)
                {
                    ControlBox = true;
                    this.Text = Tag.ToString();
                    m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    ControlBox = false;
                    m_bIsTitileVisible = false;
                }
                // The stored window size is reapplied after the title bar changes, so toggling the
                // title does not leave the form resized.
                Size = m_objWindowTitleSize;

            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTitle_CheckedChanged()", f_objException.Message, 3);
            }
        }

        /// <summary>
        /// Window to be floatable or dockable
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">eventargs</param>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked == true)
                {
                    // The location is saved while the form is still an MDI child, so it is in the
                    // parent's coordinates; unchecking restores it before FloatChildWindow(false)
                    // runs.
                    m_objDockLocation = this.Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    this.Location = m_objDockLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", f_objException.Message, 3);
            }
        }

       

        /// <summary>
        /// Brings form to forward
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">mouse eventargs</param>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                BringToFront();
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_PanelHeader_MouseUp()", f_objException.Message, 3);
            }
        }

        

        /// <summary>
        /// Brings form to forward
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">mouse eventargs</param>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // A false m_bGridViewBringToFront suppresses exactly one bring-to-front, because
                // the flag is reset to true after every mouse-up.
                if (m_bGridViewBringToFront)
                    BringToFront();
                m_bGridViewBringToFront = true;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseUp()", f_objException.Message, 3);
            }
        }

        #region Zoom

        /// <summary>
        /// Decreases font size and changes style
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">eventargs</param>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {

                BringToFront();
                
                // The size is read from the main grid's cell font and rounded by Convert.ToInt32,
                // which rounds halves to even (for example, 8.5 becomes 8).
                m_nCurrentFont =  Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                
                // Zoom out steps by 2 only from 10 or more. For example, 10 becomes 8 and 9
                // becomes 7, while 8 stays put, so the smallest reachable size is 7 or 8.
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont -= 2;
                    // Each grid keeps its own Font name and style but takes the size read from the
                    // main grid, so all four grids end up the same size. A font family set only on
                    // a cell style is replaced by the grid's Font name.
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);

                    m_dgvGridViewLiborMatrix.DefaultCellStyle.Font = new Font(m_dgvGridViewLiborMatrix.Font.Name, m_nCurrentFont, m_dgvGridViewLiborMatrix.Font.Style);
                    m_dgvGridViewLiborMatrix.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewLiborMatrix.Font.Name, m_nCurrentFont, m_dgvGridViewLiborMatrix.Font.Style);

                    m_dgvGridViewAnnualSpreads.DefaultCellStyle.Font = new Font(m_dgvGridViewAnnualSpreads.Font.Name, m_nCurrentFont, m_dgvGridViewAnnualSpreads.Font.Style);
                    m_dgvGridViewAnnualSpreads.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewAnnualSpreads.Font.Name, m_nCurrentFont, m_dgvGridViewAnnualSpreads.Font.Style);

                    m_dgvGridViewZeroCouponSpreads.DefaultCellStyle.Font = new Font(m_dgvGridViewZeroCouponSpreads.Font.Name, m_nCurrentFont, m_dgvGridViewZeroCouponSpreads.Font.Style);
                    m_dgvGridViewZeroCouponSpreads.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewZeroCouponSpreads.Font.Name, m_nCurrentFont, m_dgvGridViewZeroCouponSpreads.Font.Style);

                    // The painting font name and size track the main grid after each zoom step.
                    m_strFontNamePainting = "";
                    m_nFontSizePainting = 0;
                    m_strFontNamePainting = m_dgvGridView.Font.Name;
                    m_nFontSizePainting = m_nCurrentFont;
                    // The workspace visual settings, when present, get the new size so they match
                    // the grid.
                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                    // The grid style is reapplied only after all fonts are set.
                    SetGridViewStyle();

                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", f_objException.Message, 3);
            }
        }

        /// <summary>
        /// Increases font size and changes style
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">eventargs</param>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {

                BringToFront();

                // Zoom in steps by 2 only from 20 or less. For example, 20 becomes 22 and 21 stays
                // put, so the largest reachable size is 21 or 22.
                m_nCurrentFont =  Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont += 2;
                    // All four grids get the same new size, each keeping its own Font name and
                    // style.
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);

                    m_dgvGridViewLiborMatrix.DefaultCellStyle.Font = new Font(m_dgvGridViewLiborMatrix.Font.Name, m_nCurrentFont, m_dgvGridViewLiborMatrix.Font.Style);
                    m_dgvGridViewLiborMatrix.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewLiborMatrix.Font.Name, m_nCurrentFont, m_dgvGridViewLiborMatrix.Font.Style);

                    m_dgvGridViewAnnualSpreads.DefaultCellStyle.Font = new Font(m_dgvGridViewAnnualSpreads.Font.Name, m_nCurrentFont, m_dgvGridViewAnnualSpreads.Font.Style);
                    m_dgvGridViewAnnualSpreads.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewAnnualSpreads.Font.Name, m_nCurrentFont, m_dgvGridViewAnnualSpreads.Font.Style);

                    m_dgvGridViewZeroCouponSpreads.DefaultCellStyle.Font = new Font(m_dgvGridViewZeroCouponSpreads.Font.Name, m_nCurrentFont, m_dgvGridViewZeroCouponSpreads.Font.Style);
                    m_dgvGridViewZeroCouponSpreads.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewZeroCouponSpreads.Font.Name, m_nCurrentFont, m_dgvGridViewZeroCouponSpreads.Font.Style);

                    // The painting font name and size are updated here in the same way as in zoom
                    // out.
                    m_strFontNamePainting = "";
                    m_nFontSizePainting = 0;
                    m_strFontNamePainting = m_dgvGridView.Font.Name;
                    m_nFontSizePainting = m_nCurrentFont;
                    // Any workspace settings object takes the enlarged size.
                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                    // The style is refreshed after the font change, just as in zoom out.
                    SetGridViewStyle();

                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", f_objException.Message, 3);
            }
        }
        #endregion
      
        /// <summary>
        /// Sets the scrollbars for the form and grid
        /// </summary>
        /// <param name="f_objScrollBar">scrollbar</param>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                // One setting is applied to all four grids and to the form's own ScrollBars, so
                // they never differ after this call.
                m_dgvGridView.ScrollBars = f_objScrollBar;
                m_dgvGridViewLiborMatrix.ScrollBars = f_objScrollBar;
                m_dgvGridViewAnnualSpreads.ScrollBars = f_objScrollBar;
                m_dgvGridViewZeroCouponSpreads.ScrollBars = f_objScrollBar;

                // Every drop-down item is unchecked first, and then only the item matching the
                // chosen value is checked, so the menu acts as a single-choice group.
                foreach (ToolStripMenuItem tmitemscroll in m_ToolStripMenuItemScrollBars.DropDownItems)
                    tmitemscroll.Checked = false;
                this.ScrollBars = f_objScrollBar;
                // Only the four enum values are handled; each checks its own menu item.
                switch (f_objScrollBar)
                {
                    case ScrollBars.Both:
                        m_ToolStripMenuItemScrollBarBoth.Checked = true;
                        break;
                    case ScrollBars.None:
                        m_ToolStripMenuItemScrollBarNone.Checked = true;
                        break;
                    case ScrollBars.Horizontal:
                        m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                        break;
                    case ScrollBars.Vertical:
                        m_ToolStripMenuItemScrollBarVertical.Checked = true;
                        break;
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", f_objException.Message, 3);
            }
        }

        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sets none scrollbar
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">eventargs</param>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                // SetScrollBars logs its own exceptions, so this outer catch only sees failures
                // from the call itself.
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarNone_Click()", f_objException.Message, 3);
            }
        }

        /// <summary>
        /// Sets horizontal scrollbar
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">eventargs</param>
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                // Horizontal bars go to all four grids and the form, and the Horizontal menu item
                // is checked.
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarHorizontal_Click()", f_objException.Message, 3);
            }
        }

        /// <summary>
        /// Sets vertical scrollbar
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">eventargs</param>
        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                // Vertical bars are applied the same way, and the Vertical menu item is checked.
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarVertical_Click()", f_objException.Message, 3);
            }
        }

        /// <summary>
        /// Sets both scrollbar
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">eventargs</param>
        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                // Both bars are applied to every grid and the form, and only the Both menu item
                // stays checked.
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarBoth_Click()", f_objException.Message, 3);
            }
        }

        #endregion
              
    }
#endregion
}
