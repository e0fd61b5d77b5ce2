/*
 * Builds the main grid's columns from two column profiles, keeps those profiles in step when the
 * user reorders or resizes columns, and handles the form's context-menu and system-menu commands.
 * Profile attributes are read as ASCII byte arrays, and each decoded name serves as the column's
 * key, its DataPropertyName and the lookup key for later settings. Mouse-down and cell-enter
 * handlers on the grids set shared selection flags and row indexes. The Delete key handler, the
 * Delete menu item and the menu's Opening handler read those flags, so they only act after a row
 * has been picked on the calculator or forwards grid. The minimize, maximize and restore handlers
 * share m_bMinimize and m_bMaximize to decide what the next command does.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using TickerPlant_Global;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_FIMMDA;

namespace TickerPlant_UI
{
    public partial class CFrmFWDRateCalculator : frmUIBaseAsync, IGeneralUIWindow
    {
        #region ##### METHODS #####

        /// <summary>
        /// Its updates Column Profile in Grid View.
        /// </summary>
        /// <param name="f_objColumnInfoSelected">CUIColumnInfo</param>
        /// <param name="f_objColumnInfo">CUIColumnInfo</param>
        /// <returns>void</returns>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfoSelected, CUIColumnInfo f_objColumnInfo)
        {
            // Clears the grid, adds one visible column for each selected entry in
            // f_objColumnInfoSelected, then adds hidden columns for entries in f_objColumnInfo
            // that are not already present. Any exception is logged as fatal and the method
            // returns, so the grid keeps only the columns added before the failure.
            try
            {
                //Removes all columns
                m_dgvGridView.Columns.Clear();
                // With AutoGenerateColumns off, binding a data source adds no columns beyond those
                // built here, and each column gets its cells only through the DataPropertyName set
                // below.
                m_dgvGridView.AutoGenerateColumns = false;

                // Reads m_objColumnAttr by index up to m_nNoOfSelectedColumns, so the attribute
                // array must hold at least that many entries. A shorter array throws, and the
                // catch below logs it.
                for (int nColumnCounter = 0; nColumnCounter < f_objColumnInfoSelected.ColumnProperites.m_nNoOfSelectedColumns; nColumnCounter++)
                {
                    // With USDINR or EURINR and "Month End Rates" selected, the month-date column
                    // keeps the display name stored in the profile.
                    if (m_TPComboBoxCurrencyName.Text == "USDINR" && m_TPComboBoxMonthRates.Text == "Month End Rates" && Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btDisplayName) == TERMINAL_COLUMN_DISPLAY_NAME_MONTH_DATE)
                    {
                        m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName), Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btDisplayName));
                    }
                    else if (m_TPComboBoxCurrencyName.Text == "EURINR" && m_TPComboBoxMonthRates.Text == "Month End Rates" && Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btDisplayName) == TERMINAL_COLUMN_DISPLAY_NAME_MONTH_DATE)
                    {
                        // Same rule as the USDINR case, applied to EURINR.
                        m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName), Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btDisplayName));
                    }
                    else if (Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btDisplayName) == TERMINAL_COLUMN_DISPLAY_NAME_MONTH_DATE)
                    {
                        // Any other currency or rate mode relabels the month-date column with the
                        // pillar-date header. For example, a different currency with "Month End
                        // Rates" selected, or USDINR with another rate mode, shows
                        // TERMINAL_COLUMN_DISPLAY_NAME_PILLAR_DATE.
                        m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName), TERMINAL_COLUMN_DISPLAY_NAME_PILLAR_DATE);
                    }
                    else
                    {
                        // Every other column takes its header text from the profile's display
                        // name.
                        m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName), Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btDisplayName));
                    }

                    // The binding field is the column name, so a bound source must expose a field
                    // with exactly this name for the column to fill.
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName);
                    // Only header alignment comes from the profile in this loop. Width and cell
                    // alignment are set in the switch below, so a column whose name matches no
                    // case keeps the grid's default width and cell alignment.
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName)].Visible = true;

                    // When sorting is not allowed, clicking a header does not reorder rows.
                    if (!m_bIsSortingAllowed)
                    {
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName)].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }

                    //Sets the tooltip, width and alignment for columns
                    string sColumnName = Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName);
                    // Each known column gets a header tooltip and the profile width. Cells are
                    // left-aligned for serial number, description, days and forward date,
                    // right-aligned for the rate and percentage columns, and centred for source
                    // and timestamp.
                    switch (sColumnName)
                    {
                        case TERMINAL_COLUMN_SR_NO:
                            m_dgvGridView.Columns[TERMINAL_COLUMN_SR_NO].HeaderCell.ToolTipText = "Serial No.";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName)].Width = f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName)].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                            break;
                        case TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL:
                            m_dgvGridView.Columns[TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL].HeaderCell.ToolTipText = "Description";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName)].Width = f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName)].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                            break;
                        case "Days":
                            m_dgvGridView.Columns["Days"].HeaderCell.ToolTipText = "No. of days";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName)].Width = f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName)].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                            break;
                        // The forward-date column is left-aligned like the other text-like
                        // columns, even though it sits next to the numeric rates.
                        case TERMINAL_COLUMN_SLAST_FORWARD_DATE:
                            m_dgvGridView.Columns[TERMINAL_COLUMN_SLAST_FORWARD_DATE].HeaderCell.ToolTipText = "Fixed Forward Dates";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName)].Width = f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName)].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                            break;
                        // From here through the close rate, cells are right-aligned so numeric
                        // values line up on the decimal side.
                        case TERMINAL_COLUMN_NBID_RATE:
                            m_dgvGridView.Columns[TERMINAL_COLUMN_NBID_RATE].HeaderCell.ToolTipText = "Forward Bid Price";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName)].Width = f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName)].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            break;
                        case TERMINAL_COLUMN_NASK_RATE:
                            m_dgvGridView.Columns[TERMINAL_COLUMN_NASK_RATE].HeaderCell.ToolTipText = "Forward Ask Price";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName)].Width = f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName)].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            break;
                        case TERMINAL_COLUMN_BID_PERCENT:
                            m_dgvGridView.Columns[TERMINAL_COLUMN_BID_PERCENT].HeaderCell.ToolTipText = "Bid %";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName)].Width = f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName)].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            break;
                        case TERMINAL_COLUMN_ASK_PERCENT:
                            m_dgvGridView.Columns[TERMINAL_COLUMN_ASK_PERCENT].HeaderCell.ToolTipText = "Ask %";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName)].Width = f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName)].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            break;
                        case TERMINAL_COLUMN_FORWARD_BID:
                            m_dgvGridView.Columns[TERMINAL_COLUMN_FORWARD_BID].HeaderCell.ToolTipText = "Forward Outright Bid";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName)].Width = f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName)].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            break;
                        case TERMINAL_COLUMN_FORWARD_ASK:
                            m_dgvGridView.Columns[TERMINAL_COLUMN_FORWARD_ASK].HeaderCell.ToolTipText = "Forward Outright Ask";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName)].Width = f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName)].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            break;
                        case TERMINAL_COLUMN_MID:
                            m_dgvGridView.Columns[TERMINAL_COLUMN_MID].HeaderCell.ToolTipText = "Mid Price";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName)].Width = f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName)].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            break;
                        case TERMINAL_COLUMN_NOPEN:
                            m_dgvGridView.Columns[TERMINAL_COLUMN_NOPEN].HeaderCell.ToolTipText = "Open Rate";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName)].Width = f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName)].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            break;
                        case TERMINAL_COLUMN_NHIGH_RATE:
                            m_dgvGridView.Columns[TERMINAL_COLUMN_NHIGH_RATE].HeaderCell.ToolTipText = "High";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName)].Width = f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName)].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            break;
                        case TERMINAL_COLUMN_NLOW_RATE:
                            m_dgvGridView.Columns[TERMINAL_COLUMN_NLOW_RATE].HeaderCell.ToolTipText = "Low";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName)].Width = f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName)].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            break;
                        case TERMINAL_COLUMN_NCLOSERATE:
                            m_dgvGridView.Columns[TERMINAL_COLUMN_NCLOSERATE].HeaderCell.ToolTipText = "Close";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName)].Width = f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName)].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                            break;
                        // Source and timestamp are centred, unlike the text and numeric groups
                        // above.
                        case "Source":
                            m_dgvGridView.Columns["Source"].HeaderCell.ToolTipText = "Source";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName)].Width = f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName)].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            break;
                        case TERMINAL_COLUMN_TIMESTAMP:
                            m_dgvGridView.Columns[TERMINAL_COLUMN_TIMESTAMP].HeaderCell.ToolTipText = "Last Updated Time";
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName)].Width = f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_nWidth;
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfoSelected.m_objColumnAttr[nColumnCounter].m_btName)].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                            break;
                    }
                }

                // Second pass over the full profile: any column it lists that the selected pass
                // did not add is created but hidden. The column then exists for binding and can be
                // shown later. For example, if the full profile lists 17 columns and 5 were
                // selected, the other 12 are added with Visible set to false.
                for (int nColumnCounter = 0; nColumnCounter < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nColumnCounter++)
                {
                    // The Contains check stops a visible column from the first pass being added a
                    // second time.
                    if (!m_dgvGridView.Columns.Contains(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btName)))
                    {
                        // Hidden columns use the profile display name as it is, with no
                        // pillar-date relabelling. They take width and both cell and header
                        // alignment straight from the profile, not from a per-name switch.
                        m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btDisplayName));
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btName);
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_nWidth;
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_Alignment;
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_Alignment;
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btName)].Visible = false;

                        // Hidden columns follow the same sorting rule as the visible ones.
                        if (!m_bIsSortingAllowed)
                        {
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btName)].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }

                        string sColumnName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCounter].m_btName);
                        // Only tooltips are set for hidden columns. The text matches the first
                        // pass except for the open column, which is labelled "Open" here instead
                        // of "Open Rate".
                        switch (sColumnName)
                        {
                            case TERMINAL_COLUMN_SR_NO:
                                m_dgvGridView.Columns[TERMINAL_COLUMN_SR_NO].HeaderCell.ToolTipText = "Serial No.";
                                break;
                            case TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL:
                                m_dgvGridView.Columns[TERMINAL_COLUMN_SEXCHANGE_SYMBOL_CAL].HeaderCell.ToolTipText = "Description";
                                break;
                            case "Days":
                                m_dgvGridView.Columns["Days"].HeaderCell.ToolTipText = "No. of days";
                                break;
                            case TERMINAL_COLUMN_SLAST_FORWARD_DATE:
                                m_dgvGridView.Columns[TERMINAL_COLUMN_SLAST_FORWARD_DATE].HeaderCell.ToolTipText = "Fixed Forward Dates";
                                break;
                            case TERMINAL_COLUMN_NBID_RATE:
                                m_dgvGridView.Columns[TERMINAL_COLUMN_NBID_RATE].HeaderCell.ToolTipText = "Forward Bid Price";
                                break;
                            case TERMINAL_COLUMN_NASK_RATE:
                                m_dgvGridView.Columns[TERMINAL_COLUMN_NASK_RATE].HeaderCell.ToolTipText = "Forward Ask Price";
                                break;
                            case TERMINAL_COLUMN_BID_PERCENT:
                                m_dgvGridView.Columns[TERMINAL_COLUMN_BID_PERCENT].HeaderCell.ToolTipText = "Bid %";
                                break;
                            case TERMINAL_COLUMN_ASK_PERCENT:
                                m_dgvGridView.Columns[TERMINAL_COLUMN_ASK_PERCENT].HeaderCell.ToolTipText = "Ask %";
                                break;
                            case TERMINAL_COLUMN_FORWARD_BID:
                                m_dgvGridView.Columns[TERMINAL_COLUMN_FORWARD_BID].HeaderCell.ToolTipText = "Forward Outright Bid";
                                break;
                            case TERMINAL_COLUMN_FORWARD_ASK:
                                m_dgvGridView.Columns[TERMINAL_COLUMN_FORWARD_ASK].HeaderCell.ToolTipText = "Forward Outright Ask";
                                break;
                            case TERMINAL_COLUMN_MID:
                                m_dgvGridView.Columns[TERMINAL_COLUMN_MID].HeaderCell.ToolTipText = "Mid Price";
                                break;
                            case TERMINAL_COLUMN_NOPEN:
                                m_dgvGridView.Columns[TERMINAL_COLUMN_NOPEN].HeaderCell.ToolTipText = "Open";
                                break;
                            case TERMINAL_COLUMN_NHIGH_RATE:
                                m_dgvGridView.Columns[TERMINAL_COLUMN_NHIGH_RATE].HeaderCell.ToolTipText = "High";
                                break;
                            case TERMINAL_COLUMN_NLOW_RATE:
                                m_dgvGridView.Columns[TERMINAL_COLUMN_NLOW_RATE].HeaderCell.ToolTipText = "Low";
                                break;
                            case TERMINAL_COLUMN_NCLOSERATE:
                                m_dgvGridView.Columns[TERMINAL_COLUMN_NCLOSERATE].HeaderCell.ToolTipText = "Close";
                                break;
                            case "Source":
                                m_dgvGridView.Columns["Source"].HeaderCell.ToolTipText = "Source";
                                break;
                            case TERMINAL_COLUMN_TIMESTAMP:
                                m_dgvGridView.Columns[TERMINAL_COLUMN_TIMESTAMP].HeaderCell.ToolTipText = "Last Updated Time";
                                break;
                        }
                    }
                }
            }
            catch (Exception exException)
            {
                //Writes exceptions when occurs in the log file
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "UpdateColumnProfileInGridView()", exException.Message, (short)eLogLevel.LOG_FATAL);
            }
        }//UpdateColumnProfileInGridView()

        /// <summary>
        /// Its triggered when Column Display Index Is Changed.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">DataGridViewColumnEventArgs</param>
        /// <returns>void</returns>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // After the user drags a column to a new position, builds a new profile from the
            // grid's current layout and makes it m_objColumnInfo. Then
            // ReturnFwdRateCalcDefaultProfile updates m_objColumnInfoSelected through ref from
            // that profile. Failures are logged and the previous profiles stay in place.
            try
            {
                //Fills the column profile from the grid
                CUIColumnInfo objColumnAttributes = new CUIColumnInfo();
                // FillColumnProfile receives a fresh object by ref, so the profile it fills
                // reflects the grid after the move, not the old attribute order.
                FillColumnProfile(m_dgvGridView, ref objColumnAttributes);
                // Replacing the reference matters because ColumnWidthChanged indexes
                // m_objColumnInfo by display index. Rebuilding it here keeps that index aligned
                // with the new column order.
                m_objColumnInfo = objColumnAttributes;

                //Returns Column Attributes for Common Columns Info Structure
                ReturnFwdRateCalcDefaultProfile(ref m_objColumnInfoSelected, objColumnAttributes);
            }
            catch (Exception exInst)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "m_dgvGridView_ColumnDisplayIndexChanged()", exInst.Message, (short)eLogLevel.LOG_FATAL);
            }
        }// m_dgvGridView_ColumnDisplayIndexChanged()

        /// <summary>
        /// Its triggered when Column Width Is Changed.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">DataGridViewColumnEventArgs</param>
        /// <returns>void</returns>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Stores the new width in both profiles, at the slot given by the column's
            // DisplayIndex. This relies on attribute order matching display order, which
            // ColumnDisplayIndexChanged keeps by rebuilding the profile. A display index past the
            // end of either array throws and is logged.
            try
            {
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
                // If no selected profile exists yet, it is pointed at m_objColumnInfo, so both
                // width writes below go to the same object.
                if (m_objColumnInfoSelected == null)
                {
                    m_objColumnInfoSelected = m_objColumnInfo;
                }
                m_objColumnInfoSelected.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception exInst)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "m_dgvGridView_ColumnWidthChanged()", exInst.Message, (short)eLogLevel.LOG_FATAL);
            }
        }// m_dgvGridView_ColumnWidthChanged()

        /// <summary>
        /// Its triggered when ContextMenuStrip is opening.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">CancelEventArgs</param>
        /// <returns>void</returns>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Export to Excel is enabled only if the module privilege is not disabled, the grid
            // has at least one row, and CUIFunctions.ExportToExcel is true. The check runs each
            // time the menu opens, so it reflects the current privileges and row count.
            if (CUIFunctions.IsUserPrivilegesAllowed((int)eModules.FORWARDRATECALCULATOR, (int)eModuleMenuItems.EXPORTTOEXCEL) == (int)eUIPrivileges.UI_PRIVILEGE_DISABLED)
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else if (m_dgvGridView.RowCount == 0)
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else
            {
                if (CUIFunctions.ExportToExcel)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = true;
                }
                else
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
            }

            // Delete is enabled when either grid selection flag is set. For the calculator grid,
            // that flag is set only by a right-click on a row other than the last.
            if (m_bIsCalculatedGridSelected || m_bIsForwardGridSelected)
            {
                m_ToolStripMenuItemDelete.Enabled = true;
            }
            else
            {
                m_ToolStripMenuItemDelete.Enabled = false;
            }

            // Records the form's size as it was when the menu opened.
            m_objSavedWindowSize = Size;
        }// m_ContextMenuStrip_Opening()

        /// <summary>
        /// Shows or hides the header panel.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        /// <returns>void</returns>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            // IsHeaderVisible mirrors the panel's visibility, so the header state can be read
            // back without querying the control.
            if (m_ToolStripMenuItemHeader.Checked)
            {
                m_PanelHeader.Visible = true;
                IsHeaderVisible = true;
            }
            else
            {
                m_PanelHeader.Visible = false;
                IsHeaderVisible = false;
            }
        }// m_ToolStripMenuItemHeader_CheckedChanged()

        /// <summary>
        /// Triggered when Close menu item is selected. Closes the window.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        /// <returns>void</returns>
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            // Close raises the form's closing events, so any closing handlers still run before the
            // window goes away.
            Close();
        }// m_ToolStripMenuItemClose_Click()

        /// <summary>
        /// Triggered when Minimize menu item is selected. It minimizes the application to the taskbar.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        /// <returns>void</returns>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            // After minimizing, m_bMinimize is true and m_bMaximize is false. Restore reads this
            // pair to maximize the window again.
            WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }// m_ToolStripMenuItemMinimize_Click()

        /// <summary>
        /// Triggered when user selects the Maximize option from the System Menu.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        /// <returns>void</returns>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // Because m_bMaximize is cleared first, every click takes the first branch: it clears
            // m_bMinimize, sets m_bMaximize and calls Maximise.
            m_bMaximize = false;

            if (!m_bMaximize)
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                }
                m_bMaximize = true;
                Maximise(this);
            }
            else
            {
                Size = m_objRestoreSize;
                Location = m_objLocation;
                m_bMaximize = false;
            }
        }// m_ToolStripMenuItemMaximize_Click()

        /// <summary>
        /// Triggered when user selects the Restore option from the system menu.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        /// <returns>void</returns>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // The first Restore after a workspace load applies the default size and location,
            // clears the flag and returns without touching the minimize or maximize flags.
            if (m_bCheckWorkSpaceLoad)
            {
                Size = m_objDefaultSize;
                Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
                return;
            }
            else
            {
                // Not maximized but minimized, as after the Minimize command: Restore maximizes
                // the window and sets m_bMaximize. If neither flag is set, nothing changes.
                if (!m_bMaximize)
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                        m_bMaximize = true;
                        Maximise(this);
                    }
                }
                else
                {
                    // When maximized, Restore clears any minimized state, goes back to
                    // m_objRestoreSize and m_objLocation, and clears m_bMaximize. Minimize then
                    // Restore gives a maximized window, and Maximize then Restore gives the stored
                    // size.
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                    }
                    Size = m_objRestoreSize;
                    Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }// m_ToolStripMenuItemRestore_Click()

        /// <summary>
        /// Applies the saved splitter distance when the workspace is loaded.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        /// <returns>void</returns>
        private void m_SplitContainerMain_SizeChanged(object sender, EventArgs e)
        {
            // Runs on every size change while CheckWorkSpaceLoad is true, so the saved splitter
            // distance is applied again after each resize during that period.
            if (CheckWorkSpaceLoad)
            {
                int nMainSplitter = MainSplitterDistance;
                // A distance of zero or less, or one not below the form's Height, is skipped, and
                // the splitter keeps its current position.
                if (MainSplitterDistance > 0 && (MainSplitterDistance < this.Height))
                {
                    // Marks that the saved main splitter distance has been applied.
                    m_bSetMainSplitDistance = true;
                    m_SplitContainerMain.SplitterDistance = MainSplitterDistance;
                }
            }
        }// m_SplitContainerMain_SizeChanged()

        /// <summary>
        /// Deletes the current row of the calculator grid when the Delete key is pressed.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">KeyEventArgs</param>
        /// <returns>void</returns>
        private void m_dgvGridViewCalculator_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key removes the row last entered through CellEnter. It acts only when the
            // calculator grid has more than one row, the index is not negative, the row is not the
            // last one, and the calculator grid is the current key target.
            if (e.KeyCode == Keys.Delete)
            {
                if ((m_dgvGridViewCalculator.Rows.Count > 1) && (m_nRowNumberByKeyDown >= 0) && (m_nRowNumberByKeyDown != (m_dgvGridViewCalculator.Rows.Count - 1)) && (m_bIsCalculatedGridSelectedByKeyDown))
                {
                    // The grid row and the entry in m_objCalclatedDatesArrList are removed at the
                    // same index. The list must stay index-aligned with the grid rows, or later
                    // deletions drop the wrong dates.
                    m_dgvGridViewCalculator.Rows.RemoveAt(m_nRowNumberByKeyDown);
                    m_objCalclatedDatesArrList.RemoveAt(m_nRowNumberByKeyDown);
                    // If exactly 11 rows remain and no extra row has been added yet, one empty row
                    // is added. For example, 12 rows minus one gives 11, a row is added back to
                    // 12, and the flag is set. After that, later drops to 11 add nothing from
                    // here.
                    if (m_dgvGridViewCalculator.Rows.Count == 11 && !m_bIsBrokenDateGridAddLastRow)
                    {
                        m_dgvGridViewCalculator.Rows.Add();
                        m_bIsBrokenDateGridAddLastRow = true;
                    }
                }
            }
        }// m_dgvGridViewCalculator_KeyDown()

        /// <summary>
        /// Deletes the selected row from the calculator or forwards grid.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">EventArgs</param>
        /// <returns>void</returns>
        private void m_ToolStripMenuItemDelete_Click(object sender, EventArgs e)
        {
            // Deletes the row at m_nRowNumber, which comes from the right-click hit test, in
            // whichever grid the selection flags name. Errors such as an out-of-range index are
            // logged, not raised.
            try
            {
                if (m_bIsCalculatedGridSelected)
                {
                    // Same paired removal as the Delete key path: the grid row and its entry in
                    // m_objCalclatedDatesArrList go together so their indexes stay aligned.
                    m_dgvGridViewCalculator.Rows.RemoveAt(m_nRowNumber);
                    m_objCalclatedDatesArrList.RemoveAt(m_nRowNumber);
                    if (m_dgvGridViewCalculator.Rows.Count == 11 && !m_bIsBrokenDateGridAddLastRow)
                    {
                        m_dgvGridViewCalculator.Rows.Add();
                        m_bIsBrokenDateGridAddLastRow = true;
                    }
                }
                else if (m_bIsForwardGridSelected)
                {
                    // The forwards grid row is removed along with the row at the same index in the
                    // DataTable for the current rate mode. "Month End Rates" uses the month-end
                    // table and any other mode uses the month-wise table, so each table stays
                    // aligned with the grid.
                    m_dgvGridViewForwards.Rows.RemoveAt(m_nRowNumber);
                    if (m_TPComboBoxMonthRates.Text == "Month End Rates")
                    {
                        m_objMonthEndFwdDateDataTable.Rows.RemoveAt(m_nRowNumber);
                    }
                    else
                    {
                        m_objMonthWiseFwdDateDataTable.Rows.RemoveAt(m_nRowNumber);
                    }
                    // On the first drop to exactly 11 forwards rows, one empty row is added and
                    // AddRowsInForwardGrid is called with 11. The flag then stops this from
                    // happening again on later drops to 11.
                    if (m_dgvGridViewForwards.Rows.Count == 11 && !m_bIsForwardGridAddLastRow)
                    {
                        m_dgvGridViewForwards.Rows.Add();
                        AddRowsInForwardGrid(11);
                        m_bIsForwardGridAddLastRow = true;
                    }
                }
            }
            catch (Exception exInst)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "m_ToolStripMenuItemDelete_Click()", exInst.Message, (short)eLogLevel.LOG_FATAL);
            }
        }// m_ToolStripMenuItemDelete_Click()

        /// <summary>
        /// Remembers the row entered in the calculator grid.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">DataGridViewCellEventArgs</param>
        /// <returns>void</returns>
        private void m_dgvGridViewCalculator_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Records the entered calculator row as the Delete key target and marks the calculator
            // grid as the key-selected grid. It does not set m_bIsCalculatedGridSelected, so the
            // Delete menu item still depends on a right-click.
            m_nRowNumberByKeyDown = e.RowIndex;
            m_bIsCalculatedGridSelectedByKeyDown = true;
            m_bIsForwardGridSelectedByKeyDown = false;
        }// m_dgvGridViewCalculator_CellEnter()

        /// <summary>
        /// Clears the grid selection flags when a cell of the main grid is entered.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">DataGridViewCellEventArgs</param>
        /// <returns>void</returns>
        private void m_dgvGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Entering a main-grid cell clears all four selection flags. The context-menu Delete
            // stays disabled until a calculator or forwards row is picked again.
            m_bIsCalculatedGridSelected = false;
            m_bIsCalculatedGridSelectedByKeyDown = false;
            m_bIsForwardGridSelected = false;
            m_bIsForwardGridSelectedByKeyDown = false;
        }// m_dgvGridView_CellEnter()

        /// <summary>
        /// Remembers the row right-clicked in the calculator grid.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">MouseEventArgs</param>
        /// <returns>void</returns>
        private void m_dgvGridViewCalculator_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Any mouse button on the calculator grid makes it the key target and clears the
                // forwards flags. Only a right-click updates m_nRowNumber and the menu selection
                // flag.
                m_bIsCalculatedGridSelectedByKeyDown = true;
                m_bIsForwardGridSelected = false;
                m_bIsForwardGridSelectedByKeyDown = false;
                if (e.Button == MouseButtons.Right)
                {
                    // HitTest gives a RowIndex of -1 when the click lands outside the rows, such
                    // as on a header or empty space, and that value fails the check below.
                    DataGridView.HitTestInfo ht = m_dgvGridViewCalculator.HitTest(e.X, e.Y);
                    m_nRowNumber = ht.RowIndex;

                    // Only rows before the last one count. With 5 rows, right-clicking index 2
                    // selects it, while index 4 or -1 clears the selection and disables the menu's
                    // Delete.
                    if ((m_dgvGridViewCalculator.Rows.Count > 1) && (m_nRowNumber >= 0) && (m_nRowNumber < (m_dgvGridViewCalculator.Rows.Count - 1)))
                    {
                        m_bIsCalculatedGridSelected = true;
                    }
                    else
                    {
                        m_bIsCalculatedGridSelected = false;
                    }
                }
            }
            catch (Exception exInst)
            {
                CErrorLog.WriteLog(TERMINAL_FWDCALCULATOR_APP_FILENAME, "m_dgvGridViewCalculator_MouseDown()", exInst.Message, (short)eLogLevel.LOG_FATAL);
            }
        }// m_dgvGridViewCalculator_MouseDown()

        /// <summary>
        /// Clears the grid selection flags when the main grid is clicked.
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">MouseEventArgs</param>
        /// <returns>void</returns>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            // Clicking the main grid clears all selection flags, so the context-menu Delete stays
            // disabled while the main grid is in use.
            m_bIsCalculatedGridSelected = false;
            m_bIsCalculatedGridSelectedByKeyDown = false;
            m_bIsForwardGridSelected = false;
            m_bIsForwardGridSelectedByKeyDown = false;
        }// m_dgvGridView_MouseDown()

        #endregion ##### METHODS #####
    }//Class CFrmFWDRateCalculator


}//Namespace TickerPlant_UI
