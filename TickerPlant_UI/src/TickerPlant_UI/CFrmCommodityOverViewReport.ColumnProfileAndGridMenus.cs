/*
 * Builds the column layout of a commodity report's main grid and its three per-contract grids from
 * a saved column profile, and handles the form's context menu, scroll-bar menu, heading label box,
 * filter string and chart and market-watch exports. SetAttributes is the setup path: it loads the
 * column profile only when none is held, rebuilds every grid's columns through
 * UpdateColumnProfileInGridView, applies visual settings and then syncs the menu check marks from
 * stored fields. ProcessWebRequest hides helper columns before StartAsyncProcess runs. Shared
 * state includes m_objColumnInfo, m_objVisualSettingWorkSpace, m_objKeyArrayList, m_strLabel and
 * m_strWorkspace, which FillFilterCriteria rebuilds on each successful call.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using System.Data.OleDb;
using System.Collections;

using TickerPlant_Common;
using FennoRel;





namespace TickerPlant_UI
{
    public partial class CFrmCommodityOverViewReport : frmUIBaseAsync
    {
        #region Update Column Profile



        /// <summary>
        /// The main grid gets every selected profile column in profile order, while each contract
        /// grid gets only the columns whose decoded name is in its own list, still in profile
        /// order. Example: a profile selecting "Date", "Region" and
        /// TERMINAL_COLUMN_FIRST_CONTRACT_OPEN gives the main grid three columns, the first
        /// contract grid two and the third contract grid one ("Date"). The decoded name is used as
        /// both column name and DataPropertyName, so binding works only when the data source has a
        /// field with exactly that name.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {

                // Allowed names for the first contract grid. "Date", "Day", "nOpenInterest",
                // contract volume and stocks appear in all three lists, so when selected they show
                // in every contract grid.
                ArrayList objHeaderArray = new ArrayList();
                objHeaderArray.Add("Date");
                objHeaderArray.Add("Day");
                objHeaderArray.Add(TERMINAL_COLUMN_FIRST_CONTRACT_DATE);
                objHeaderArray.Add(TERMINAL_COLUMN_FIRST_CONTRACT_OPEN);
                objHeaderArray.Add(TERMINAL_COLUMN_FIRST_CONTRACT_HIGH);
                objHeaderArray.Add(TERMINAL_COLUMN_FIRST_CONTRACT_LOW);
                objHeaderArray.Add(TERMINAL_COLUMN_FIRST_CONTRACT_CLOSE);
                objHeaderArray.Add(TERMINAL_COLUMN_FIRST_CONTRACT_DIFF);
                objHeaderArray.Add(TERMINAL_COLUMN_FIRST_CONTRACT_VOLUME);
                objHeaderArray.Add(TERMINAL_COLUMN_FIRST_CONTRACT_OI);
                objHeaderArray.Add(TERMINAL_COLUMN_FIRST_CONTRACT_1M3M_DIFF);
                objHeaderArray.Add(TERMINAL_COLUMN_FIRST_CONTRACT_1M2M_DIFF);
                objHeaderArray.Add("nOpenInterest");
                objHeaderArray.Add(TERMINAL_COLUMN_CONTRACT_VOLUME);
                objHeaderArray.Add(TERMINAL_COLUMN_STOCKS);


                // Same shape as the first list, but with only the 2M3M spread difference in place
                // of the 1M3M and 1M2M ones.
                ArrayList objHeaderSecondContractArray = new ArrayList();
                objHeaderSecondContractArray.Add("Date");
                objHeaderSecondContractArray.Add("Day");
                objHeaderSecondContractArray.Add(TERMINAL_COLUMN_SECOND_CONTRACT_DATE);
                objHeaderSecondContractArray.Add(TERMINAL_COLUMN_SECOND_CONTRACT_OPEN);
                objHeaderSecondContractArray.Add(TERMINAL_COLUMN_SECOND_CONTRACT_HIGH);
                objHeaderSecondContractArray.Add(TERMINAL_COLUMN_SECOND_CONTRACT_LOW);
                objHeaderSecondContractArray.Add(TERMINAL_COLUMN_SECOND_CONTRACT_CLOSE);
                objHeaderSecondContractArray.Add(TERMINAL_COLUMN_SECOND_CONTRACT_DIFF);
                objHeaderSecondContractArray.Add(TERMINAL_COLUMN_SECOND_CONTRACT_VOLUME);
                objHeaderSecondContractArray.Add(TERMINAL_COLUMN_SECOND_CONTRACT_OI);
                objHeaderSecondContractArray.Add(TERMINAL_COLUMN_SECOND_CONTRACT_2M3M_DIFF);
                objHeaderSecondContractArray.Add("nOpenInterest");
                objHeaderSecondContractArray.Add(TERMINAL_COLUMN_CONTRACT_VOLUME);
                objHeaderSecondContractArray.Add(TERMINAL_COLUMN_STOCKS);


                // The third contract list has no spread difference column at all.
                ArrayList objHeaderThirdContractArray = new ArrayList();
                objHeaderThirdContractArray.Add("Date");
                objHeaderThirdContractArray.Add("Day");
                objHeaderThirdContractArray.Add(TERMINAL_COLUMN_THIRD_CONTRACT_DATE);
                objHeaderThirdContractArray.Add(TERMINAL_COLUMN_THIRD_CONTRACT_OPEN);
                objHeaderThirdContractArray.Add(TERMINAL_COLUMN_THIRD_CONTRACT_HIGH);
                objHeaderThirdContractArray.Add(TERMINAL_COLUMN_THIRD_CONTRACT_LOW);
                objHeaderThirdContractArray.Add(TERMINAL_COLUMN_THIRD_CONTRACT_CLOSE);
                objHeaderThirdContractArray.Add(TERMINAL_COLUMN_THIRD_CONTRACT_DIFF);
                objHeaderThirdContractArray.Add(TERMINAL_COLUMN_THIRD_CONTRACT_VOLUME);
                objHeaderThirdContractArray.Add(TERMINAL_COLUMN_THIRD_CONTRACT_OI);
                objHeaderThirdContractArray.Add("nOpenInterest");
                objHeaderThirdContractArray.Add(TERMINAL_COLUMN_CONTRACT_VOLUME);
                objHeaderThirdContractArray.Add(TERMINAL_COLUMN_STOCKS);


                // Per-grid counters are needed because a contract grid's column index differs from
                // the profile index i once some profile columns are skipped.
                int nFirstContractCol = 0;
                int nSecondContractCol = 0;
                int nThirdContractCol = 0;

                // Clearing first makes a repeat call rebuild the grid rather than append, and
                // turning off AutoGenerateColumns stops binding from adding columns of its own.
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
                // The bound is m_nNoOfSelectedColumns, so m_objColumnAttr must hold at least that
                // many entries; otherwise the indexer throws, the catch logs it and the grids stay
                // partly built.
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName),
                   Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;

                    if (m_bIsSortingAllowed == false)
                    {
                        // Index i is correct here because every profile entry adds exactly one
                        // column to the main grid, so column i is the one just added.
                        m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }


                m_dvgFirstContractView.Columns.Clear();

                m_dvgFirstContractView.AutoGenerateColumns = false;
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    // ArrayList.Contains compares with string equality, so the decoded bytes must
                    // match the list entry exactly, case included.
                    if (objHeaderArray.Contains(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)))
                    {
                        m_dvgFirstContractView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName),Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                        m_dvgFirstContractView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                        m_dvgFirstContractView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                        m_dvgFirstContractView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                        m_dvgFirstContractView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                        nFirstContractCol++;
                        if (m_bIsSortingAllowed == false)
                        {
                            // The counter was just incremented, so subtracting one gives the index
                            // of the column added in this pass.
                            m_dvgFirstContractView.Columns[nFirstContractCol - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                    }
                }

                m_dgvSecondContractView.Columns.Clear();

                m_dgvSecondContractView.AutoGenerateColumns = false;
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    if (objHeaderSecondContractArray.Contains(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)))
                    {
                        m_dgvSecondContractView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName),
                        Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                        m_dgvSecondContractView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                        m_dgvSecondContractView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                        m_dgvSecondContractView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                        m_dgvSecondContractView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                        nSecondContractCol++;



                        if (m_bIsSortingAllowed == false)
                        {
                            // Same index rule as the first contract grid: the count minus one is
                            // the column just added.
                            m_dgvSecondContractView.Columns[nSecondContractCol - 1].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                    }
                }

                m_dgvThirdContractView.Columns.Clear();
                m_dgvThirdContractView.AutoGenerateColumns = false;
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    if (objHeaderThirdContractArray.Contains(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)))
                    {
                        m_dgvThirdContractView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName),
                        Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                        m_dgvThirdContractView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                        m_dgvThirdContractView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                        m_dgvThirdContractView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                        m_dgvThirdContractView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                        nThirdContractCol++;
                        if (m_bIsSortingAllowed == false)
                        {
                            // Same index rule for the third contract grid.
                            m_dgvThirdContractView.Columns[nThirdContractCol - 1].SortMode = DataGridViewColumnSortMode.NotSortable; ;
                        }

                    }
                }

            }
            catch (Exception ex)
            {
                // The error is only logged; any grid not yet rebuilt keeps zero columns after its
                // Clear.
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", ex.Message, (short)3);
            }
        }

        #endregion Update Column Profile

        #region Export To Market Watch

        /// <summary>
        /// Collects the distinct values of the "Key" column in row order, then hands the list to
        /// CUIFunctions.InsertMsgCode. A null cell value converts to an empty string, so blank keys
        /// are kept once. ArrayList.Contains is a linear scan, so the cost grows with the square of
        /// the row count.
        /// </summary>
        private void FillKeyInArrayList()
        {
            // Locking the shared list keeps other code that locks the same object from reading it
            // while it is cleared and refilled.
            lock (m_objKeyArrayList)
            {

                try
                {
                    // Clearing on each call makes the list reflect only the rows currently in the
                    // grid.
                    m_objKeyArrayList.Clear();
                    for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                    {
                        if (!(m_objKeyArrayList.Contains(Convert.ToString((m_dgvGridView["Key", i]).Value))))
                        {
                            m_objKeyArrayList.Add(Convert.ToString((m_dgvGridView["Key", i]).Value));
                        }
                    }
                    // InsertMsgCode takes the list by ref, so after this call m_objKeyArrayList
                    // may refer to a different list object.
                    if (m_objKeyArrayList.Count > 0)
                    {
                        CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                    }
                }

                catch (Exception ex)
                {
                    // On failure the list may hold only the keys gathered before the exception.
                    CErrorLog.WriteLog("CFrmCommodityOverViewReport", "FillKeyInArrayList()", ex.Message, 1);
                }

            }
        }

        #endregion Export To Market Watch

        #region Process Web Request
        /// <summary>
        /// Hides the Key, SymbolForChart and SeriesForChart columns before starting the async load.
        /// Hidden columns stay in the grid, so FillKeyInArrayList can still read "Key".
        /// </summary>
        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // A profile may not include this column; asking the grid for a missing name yields
                // null and setting Visible on it would throw, so each name is checked first.
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.Columns["Key"].Visible = false;
                }

                if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }

                if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }

                StartAsyncProcess();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "ProcessWebRequest()", ex.Message, 1);
            }
        }
        #endregion Process Web Request


        #region Menu Item


        /// <summary>
        /// Escape closes the form; other keys pass through untouched.
        /// </summary>
        private void CFrmMandiSpotMarketReport_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityOverViewReport", "CFrmMandiSpotMarketReport_KeyDown()", ex.Message, 1);
            }
        }

        /// <summary>
        /// If the privilege check returns 0, Excel export is disabled and nothing else in that
        /// branch runs; otherwise export follows CUIFunctions.ExportToExcel.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (CUIFunctions.IsUserPrivilegesAllowed((int)Keycode.UI_CHART_GRID, (int)Keycode.FT_EXPORT_EXCEL) == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    // Both sides are upper-cased, so the view-type match ignores case.
                    if (m_ComboBoxViewType.Text.ToUpper() != ("Detailed View").ToUpper())
                    {
                        m_ToolStripMenuItemSelectField.Enabled = false;
                    }
                    if (CUIFunctions.ExportToExcel)
                    {
                        this.m_ToolStripMenuItemExportExcel.Enabled = true;
                    }
                    else
                    {
                        this.m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                }

                // Whatever the branches above decide, Select Field ends up disabled each time the
                // menu opens.
                this.m_ToolStripMenuItemSelectField.Enabled = false;

            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmCommodityOverViewReport", "m_ContextMenuStrip_Opening()", ex.Message, 1);
            }
        }
        #endregion Menu Item


        #region Scroll Bars Setting
        /// <summary>
        /// Applies the setting to the main grid only, clears every scroll-bar menu check, stores
        /// the value in the ScrollBars property and checks the matching item. SetAttributes passes
        /// the stored property back in, so grid and menu are reapplied together.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;
                // Every drop-down entry is cast to ToolStripMenuItem; an entry of another type
                // would throw and the catch would log it before the new item is checked.
                foreach (ToolStripMenuItem objMenu in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    objMenu.Checked = false;
                }
                // Storing the value lets SetAttributes restore the same choice later.
                ScrollBars = f_objScrollBar;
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
                    // Any other value leaves all four items unchecked.
                    default:
                        break;
                }


            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityOverViewReport", "SetScrollBars()", ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each scroll-bar option handler only forwards its value to SetScrollBars.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityOverViewReport", "m_ToolStripMenuItemScrollBarNone_Click()", ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityOverViewReport", "m_ToolStripMenuItemScrollBarHorizontal_Click()", ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityOverViewReport", "m_ToolStripMenuItemScrollBarVertical_Click()", ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityOverViewReport", "m_ToolStripMenuItemScrollBarBoth_Click()", ex.Message, 1);
            }
        }
        #endregion Scroll Bars Setting

        #region Column Display Index Event
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {

        }
        #endregion Column Display Index Event

        #region Write/Read Settings
        /// <summary>
        /// Resets m_nLastUpdateTime to -1, then rebuilds the grids from the column profile, reading
        /// one from the web UI settings only when none is held, so a profile set beforehand is
        /// kept. Visual settings come from the workspace copy when VisualSettings is set, otherwise
        /// they are read fresh and stored as the workspace copy. Menu checks, scroll bars and label
        /// text are then restored from fields that the handlers below keep up to date.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                m_nLastUpdateTime = -1;
                m_bIsFirstTime = false;
                this.Tag = "Commodity Overview";
                // Only a null profile triggers a read; an existing one is reused as is.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();

                    ReadWebUISettings(this.Name, ref m_objColumnInfo);

                }

                UpdateColumnProfileInGridView(m_objColumnInfo);
                this.ContextMenuStrip = m_ContextMenuStrip;
                // When VisualSettings is set, the object already held in
                // m_objVisualSettingWorkSpace is applied and adopted as m_objVisualSetting.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure objVisualSetting = m_objVisualSettingWorkSpace;

                    SetVisualSetting(objVisualSetting);
                    m_objVisualSetting = m_objVisualSettingWorkSpace;

                }
                else
                {
                    // Fresh path: settings are read by form name, recorded as the workspace copy
                    // and then applied.
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);

                }
                this.ContextMenuStrip = m_ContextMenuStrip;

                m_bCheckFormLoad = true;

                // Check marks mirror stored state so the menu matches what the form shows.
                m_ToolStripMenuItemHeader.Checked = IsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                // Passing the stored ScrollBars value back through SetScrollBars syncs the grid
                // and menu check marks in one call.
                SetScrollBars(ScrollBars);

                // m_strLabel is kept current by the TextChanged handler, so this restores the last
                // heading typed.
                m_TxtBoxLabel.Text = m_strLabel;

                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;


                if (CheckWorkSpaceLoad)
                {
                    m_bIsFirstTime = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityOverViewReport", "SetAttributes()", ex.Message, 1);
            }

        }
        #endregion Write/Read Settings

        #region Set Value For Label TextBox
        /// <summary>
        /// Enter moves focus to the body panel, which ends editing and lets LostFocus restore the
        /// label colours. Any other key clears the placeholder heading so typing replaces it; this
        /// check does not trim, unlike the mouse handler.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Enter)
                {
                    m_PanelBody.Focus();
                }
                else
                {
                    if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                    {
                        m_TxtBoxLabel.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "m_TxtBoxLabel_KeyDown()", ex.Message, 1);
            }
        }

        /// <summary>
        /// A click on the placeholder selects all of it, so the next keystroke overwrites it. Menu
        /// colours mark the box as being edited until LostFocus puts back the configured ones.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.SelectAll();
                }


                m_TxtBoxLabel.BackColor = SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "m_TxtBoxLabel_MouseDown()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Each edit is copied to m_strLabel, which SetAttributes writes back into the box.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                { m_strLabel = m_TxtBoxLabel.Text; }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "m_TxtBoxLabel_TextChanged()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Colours come from m_objVisualSettingWorkSpace, so SetAttributes must have set it first;
        /// if it is null the access throws and is only logged.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "m_TxtBoxLabel_LostFocus()", ex.Message, 1);
            }
        }
        #endregion Set Value For Label TextBox

        #region Grid Key Down Event
        /// <summary>
        /// F6 runs the chart handler directly, passing the key arguments as its EventArgs.
        /// </summary>
        private void m_dgvGridView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F6)
                {
                    if (m_ToolStripMenuItemChart != null)
                    {
                        this.m_ToolStripMenuItemChart_Click(sender, e);
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityOverViewReport", "m_dgvGridView_KeyDown()", ex.Message, 1);
            }
        }
        #endregion Grid Key Down Event

        /// <summary>
        /// Builds a "|code=value" filter from the form's properties and returns 0, or returns -1
        /// after logging on failure; f_strFilter and m_strWorkspace change only on success. Example
        /// with Symbol "GOLD", FTCode 0, Segment "MCX" and no Instrument gives the symbol, "XX"
        /// security type and segment pairs, then the from and to dates each followed by an extra
        /// "|", then the client-type pair. FTCode is skipped because it is not positive.
        /// </summary>
        private short FillFilterCriteria(ref string f_strFilter)
        {
            string strFilter;
            try
            {
                strFilter = string.Empty;

                if (!string.IsNullOrEmpty(Symbol))
                {
                    // The symbol pair is assigned rather than appended, which is fine because the
                    // string is still empty here.
                    strFilter = "|" + (int)ENUM_RECORD_PARAMETERS.OW_SYMBOL + "=" + Symbol;
                }
                // The security-type pair is always present, with a fixed value.
                strFilter = strFilter + "|" + (int)ENUM_RECORD_PARAMETERS.OW_SECURITY_TYPE + "=" + "XX";

                // Zero or negative FTCode values are left out of the filter.
                if (FTCode > 0)
                {
                    strFilter = strFilter + "|" + (int)ENUM_RECORD_PARAMETERS.FCODE + "=" + FTCode;
                }

                if (!string.IsNullOrEmpty(Segment))
                {
                    strFilter = strFilter + "|" + (int)ENUM_RECORD_PARAMETERS.SEGMENT + "=" + Segment;
                }

                if (!string.IsNullOrEmpty(Instrument))
                {
                    // The instrument pair ends with its own "|", so the next pair starts with a
                    // doubled separator.
                    strFilter = strFilter + "|" + (int)ENUM_RECORD_PARAMETERS.OW_INSTRUMENT + "=" + Instrument + "|";
                }

                // Dates become second counts converted to int; a failure here lands in the catch
                // and returns -1.
                strFilter = strFilter + "|" + (int)ENUM_RECORD_PARAMETERS.OW_FROM_DATE + "=" + Convert.ToInt32(CCommonFunctions.ConvertDateTimeToSeconds(dtFromDate.Value, "9")) + "|";
                strFilter = strFilter + "|" + (int)ENUM_RECORD_PARAMETERS.OW_TO_DATE + "=" + Convert.ToInt32(CCommonFunctions.ConvertDateTimeToSeconds(dtToDate.Value, "9")) + "|";


                // Segment is not null-checked here; a null Segment throws, so the method logs and
                // returns -1.
                if (Segment.ToUpper() == ("MCX").ToUpper())
                {
                    strFilter = strFilter + "|" + (int)ENUM_RECORD_PARAMETERS.OW_CLIENTTYPE + "=" + InsurerTypeCode;
                }



                // The caller's string is assigned only on this success path; on failure it keeps
                // its previous value.
                f_strFilter = strFilter;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityOverViewReport", "FillFilterCriteria()", ex.Message, 1);
                return -1;
            }


            // The workspace string is rebuilt only after a successful filter; it is "~"-delimited
            // with a leading and trailing "~". Field order is view type, Segment, SegmentId,
            // Symbol, FTCode, Instrument, from date, to date, client type code, and the dates use
            // DateTime's default string format.
            m_strWorkspace = string.Empty;


            m_strWorkspace = m_strWorkspace + "~" + m_ComboBoxViewType.Text + "~" + Segment + "~" + SegmentId + "~" + Symbol + "~" + FTCode + "~" + Instrument + "~" + dtFromDate.Value + "~" + dtToDate.Value + "~" + InsurerTypeCode + "~";

            return 0;
        }



        /// <summary>
        /// Does nothing on an empty grid. Otherwise it gathers distinct keys and raises the export
        /// event only when at least one key remains.
        /// </summary>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0)
                {
                    return;
                }

                //Export To Market Watch
                FillKeyInArrayList();

                // Count is checked after FillKeyInArrayList because that call clears the list and,
                // through InsertMsgCode, may replace it.
                if (this.m_objKeyArrayList.Count > 0)
                {
                    fireEventExportToMarketWatch(m_objKeyArrayList);
                }
            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityOverViewReport", "m_ToolStripMenuItemExportToMarketWatch_Click()", ex.Message, 1);
            }
        }



        /// <summary>
        /// Needs at least one row and more than three columns. If no cell is selected, the chart
        /// event still fires with an empty request and header.
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                {
                    return;
                }
                string strSymbol = "";
                string displaySymbol = "";
                string strBuilder = "";
                string Header = "";

                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    // The data row bound to the selected grid row is used when it belongs to
                    // Tables[0], so a sorted grid still maps to the right row.
                    int iRow = m_dgvGridView.SelectedCells[0].RowIndex;
                    DataRowView objRowView = m_dgvGridView.Rows[iRow].DataBoundItem as DataRowView;
                    DataRow objRow = (objRowView != null && objRowView.Row.Table == m_objReportDataSet.Tables[0]) ? objRowView.Row : m_objReportDataSet.Tables[0].Rows[iRow];
                    // Convert.ToString turns DBNull into an empty string, so a missing symbol or
                    // description leaves the default "".
                    if (!string.IsNullOrEmpty(Convert.ToString(objRow["sSymbol"])))
                    {
                        strSymbol = Convert.ToString(objRow["sSymbol"]);
                    }

                    if (!string.IsNullOrEmpty(Convert.ToString(objRow["sDescription"])))
                    {
                        displaySymbol = Convert.ToString(objRow["sDescription"]);
                    }

                    // Integer and string concatenation gives, for symbol "GOLD", the text
                    // "19|19|CMDTY|99999|GOLD"; the header becomes "Commodity Spot-" plus the
                    // description.
                    strBuilder = (19 + "|" + 19 + "|CMDTY|99999|" + strSymbol);
                    Header = "Commodity Spot-" + displaySymbol;
                }
                // The message type and view type fields are passed along unchanged with the built
                // request.
                fireApplychartevent(m_nMsgType, m_strViewType, strBuilder, Header);


            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityOverViewReport", "m_ToolStripMenuItemChart_Click()", ex.Message, 1);
            }
        }

        #region Label TextBox
        /// <summary>
        /// Panel visibility and m_bIsLabelVisible both follow the check state; SetAttributes reads
        /// m_bIsLabelVisible back to restore the menu check.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemLabel.Checked)
                {
                    m_PanelLabel.Visible = true;
                    this.m_bIsLabelVisible = true;
                }
                else
                {
                    m_PanelLabel.Visible = false;
                    this.m_bIsLabelVisible = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMandiSpotMarketReport", "m_ToolStripMenuItemLabel_CheckedChanged()", ex.Message, 1);
            }
        }



        #endregion Label TextBox
    }
}
