/*
 * Handles three jobs for the WPI report form. It sends the row keys of the main grid to the market
 * watch. It runs a 90-second timer that requests data again, but only for the RBI "LAF Repo &
 * Reverse Repo" view. It rebuilds grid columns from a column profile. The rebuild picks its target
 * grids from the report type string, the RBI currency-rate text, the IIP "Monthly"/"Yearly" combo
 * text and, for some reports, the grid name passed in. Each method except StartRefreshTimer
 * catches its own exceptions and writes them to the error log under m_strFormName instead of
 * rethrowing.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;

namespace MeldaNor
{
    public partial class CFrmWPIReport : frmUIBase
    {
        #region Private Data Members
        // m_dgvGridView: declared in CFrmWPIReport.cs
        // m_dgvGridViewNSA: declared in CFrmWPIReport.cs
        // m_dgvGridViewTDLI: declared in CFrmWPIReport.cs
        // m_dgvCPIFirstGridView: declared in CFrmWPIReport.cs
        // m_dgvCPISecondGridView: declared in CFrmWPIReport.cs
        // m_dgvCPIThirdGridView: declared in CFrmWPIReport.cs
        // m_dgvCPIFourthGridView: declared in CFrmWPIReport.cs
        // m_TPComboBoxRBICurrencyRates: declared in CFrmWPIReport.cs
        /// <summary>
        /// Used as the source name in every error-log entry this form writes.
        /// </summary>
        // m_strFormName: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_objKeyArrayList: declared in CFrmWPIReport.FieldsAndConstructor.cs
        // m_objArrayKeyCollection: declared in CFrmWPIReport.FieldsAndConstructor.cs

        // m_strCurrencyRateRBI: declared in CFrmWPIReport.FieldsAndConstructor.cs
        /// <summary>
        /// Compared against fixed display strings to decide which grids are rebuilt and whether the
        /// timer refreshes. It must hold the exact report name, with the same spacing and brackets.
        /// </summary>
        // m_strReportType: declared in CFrmWPIReport.FieldsAndConstructor.cs
        /// <summary>
        /// Its Text ("Monthly" or "Yearly") decides, for the IIP reports, whether columns go to the
        /// four CPI grids or to the TDLI and NSA grids.
        /// </summary>
        // m_TPComboBoxTypeForIIP: declared in CFrmWPIReport.cs
        #endregion

        #region Private Methods

        /// <summary>
        /// Export to market watch routines
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            // If anything throws after keys were added, the final Clear is skipped. Those keys
            // stay in m_objKeyArrayList until the next export empties it before adding keys.
            try
            {
                // With zero rows the whole block is skipped, so listeners never receive an empty
                // key list and the list is not touched.
                if (m_dgvGridView.RowCount > 0)
                {
                    m_objKeyArrayList.Clear();
                    // One key is collected per grid row, in display order. For N rows the list
                    // holds N entries before InsertMsgCode runs. If the grid shows its new-row
                    // placeholder, Rows.Count includes it and that row's Key value is null.
                    for (int iLoop = 0; iLoop < m_dgvGridView.Rows.Count; iLoop++)
                    {
                        // The grid must have a column named "Key". Without one the indexer throws,
                        // control jumps to the catch, and no export event fires. The cell Value is
                        // added as a plain object, so nulls or any value type go into the list
                        // unchanged.
                        m_objKeyArrayList.Add(m_dgvGridView.Rows[iLoop].Cells["Key"].Value);
                    }
                    // The list is passed by reference, so the event below fires with whatever
                    // InsertMsgCode leaves in m_objKeyArrayList, not necessarily the bare row
                    // keys.
                    CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                    // Listeners receive the shared field itself, not a copy made here.
                    fireEventExportToMarketWatch(m_objKeyArrayList);

                    // Emptying the list once the event returns means no keys from this export
                    // carry into the next one on the success path.
                    m_objKeyArrayList.Clear();
                }
            }
            catch (Exception exp)
            {
                // The second argument is a literal method name, so renaming this handler leaves
                // log entries under the old name unless the string is changed too.
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportToMarketWatch_Click()", exp.Message, (short)MessageType.Exception);
            }
        }

        /// <summary>
        /// Start/Initialize Refresh Timer
        /// </summary>
        private void StartRefreshTimer()
        {
            // The handler is attached before Start, so the first tick, one full interval after
            // Start, already reaches m_objRefreshTimer_Tick.
            m_objRefreshTimer.Tick += new System.EventHandler(m_objRefreshTimer_Tick);
            // Interval is in milliseconds: 90000 ms is 90 seconds, so a qualifying view is
            // refreshed every one and a half minutes.
            m_objRefreshTimer.Interval = Convert.ToInt32(90000);
            // The timer keeps running whatever report is shown. The report check happens on each
            // tick, not here.
            m_objRefreshTimer.Start();
        }

        /// <summary>
        /// Refresh Timer's Eventhandler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            // An exception from FormAndProcessRequest is logged and swallowed, so the timer keeps
            // ticking and tries again 90 seconds later.
            try
            {
                // Both string tests are exact, case-sensitive comparisons. For example, report
                // type "Reserve Bank of India(RBI)" with any other currency-rate text makes the
                // tick do nothing. Any other report type also does nothing, even with matching
                // combo text.
                if ((m_strReportType == "Reserve Bank of India(RBI)") && (m_TPComboBoxRBICurrencyRates.Text == "LAF Repo & Reverse Repo"))
                {
                    // This is the only work a tick does. While this view stays selected,
                    // FormAndProcessRequest runs once per tick.
                    FormAndProcessRequest();
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objRefreshTimer_Tick()", exp.Message, (short)MessageType.Exception);
            }
        }

        /// <summary>
        /// This Method is used to update the GridView columns when a profile is changed
        /// </summary>
        /// <param name="f_strGridName"></param>
        /// <param name="f_objColumnInfo"></param>
        /// <param name="f_strReportType"></param>
        /// <param name="f_strGridViewName"></param>
        private void UpdateColumnProfileInGridView(String f_strGridName, CUIColumnInfo f_objColumnInfo, String f_strReportType, string f_strGridViewName)
        {
            // Any exception stops the rebuild partway. Grids already rebuilt in this call keep
            // their new columns, and the grid being built may be left empty or partial.
            try
            {
                // The two REER/NEER strings contain a dash character that must match exactly. For
                // RBI with either of them, only the TDLI or NSA grid named by f_strGridViewName is
                // rebuilt. With any other RBI currency-rate text, control falls to the main-grid
                // branch below instead.
                if ((f_strReportType == "Reserve Bank of India(RBI)") && (m_strCurrencyRateRBI == "REER & NEER – 6 Currency based" || m_strCurrencyRateRBI == "REER & NEER – 36 Currency based"))
                {
                    // The choice depends on the control Name of the grid, so the caller must pass
                    // that Name exactly. A name matching neither TDLI nor NSA rebuilds nothing in
                    // this branch.
                    if (f_strGridViewName == m_dgvGridViewTDLI.Name)
                    {
                        // Existing columns are removed first so the grid ends with exactly the
                        // profile's columns and no leftovers from the previous profile.
                        m_dgvGridViewTDLI.Columns.Clear();
                        // Turning off auto-generation means binding a data source adds no extra
                        // columns. Only the columns built here appear, and source fields without a
                        // matching DataPropertyName stay hidden.
                        m_dgvGridViewTDLI.AutoGenerateColumns = false;
                        // Only the first m_nNoOfSelectedColumns entries of m_objColumnAttr are
                        // read. With a count of 3, attributes 0, 1 and 2 become columns in that
                        // order. With 0 the grid is left with no columns.
                        for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                        {
                            // The byte-array name becomes the column Name and the display bytes
                            // become the header text. ASCII decoding keeps every byte of each
                            // array, so any padding bytes become part of the name.
                            m_dgvGridViewTDLI.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                            // The column binds to the data-source field with the same name as the
                            // column. A source field whose name differs, even by padding, leaves
                            // this column's cells blank.
                            m_dgvGridViewTDLI.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                            // Width comes straight from the profile entry for this column.
                            m_dgvGridViewTDLI.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                            // The same alignment is applied to the data cells here and to the
                            // header on the next line, so each header lines up with its values.
                            m_dgvGridViewTDLI.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                            m_dgvGridViewTDLI.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                            // Columns are set to NotSortable, so clicking a header keeps the row
                            // order of the bound data.
                            m_dgvGridViewTDLI.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                    }
                    else if (f_strGridViewName == m_dgvGridViewNSA.Name)
                    {
                        // Same column build as the TDLI case above, applied to the NSA grid when
                        // its Name is passed.
                        m_dgvGridViewNSA.Columns.Clear();
                        m_dgvGridViewNSA.AutoGenerateColumns = false;
                        for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                        {
                            m_dgvGridViewNSA.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                            m_dgvGridViewNSA.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                            m_dgvGridViewNSA.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                            m_dgvGridViewNSA.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                            m_dgvGridViewNSA.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                            m_dgvGridViewNSA.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                    }
                }
                else if ((f_strReportType == "Wholesale Price Index (WPI) - Monthly") || (f_strReportType == "Reserve Bank of India(RBI)") || f_strReportType == "India GSM Cell Subscribers" || f_strReportType == "Foreign Direct Investment(FDI) - Monthly" || f_strReportType == "Passengers Carried by Airlines on Domestic Route")
                {
                    // Reached for the listed monthly reports and for RBI with any currency-rate
                    // text other than the two REER/NEER strings. The main grid is rebuilt whatever
                    // grid name is passed.
                    m_dgvGridView.Columns.Clear();
                    m_dgvGridView.AutoGenerateColumns = false;
                    for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                    {
                        // As in the other grids, the name bytes give both the column key used by
                        // the lookups below and the field it binds to.
                        m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                        // The main grid gets the same cell and header alignment and non-sortable
                        // setting as every other grid built here.
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
                // This test stands on its own, not in the chain above, so it is evaluated after
                // that chain. These nine report types share no names with the chain above, so only
                // one of the two rebuilds happens. Only the grid named by f_strGridViewName is
                // rebuilt.
                if ((f_strReportType == "Gross Domestic Products(GDP)") || (f_strReportType == "Indian Foreign Merchandise Trade") || f_strReportType == "Indian government's finances" || f_strReportType == "Foreign Tourist Arrivals & Earnings" || f_strReportType == "Import of Edible Oils - SEA"
                     || f_strReportType == "Export of Oilmeals - SEA" || f_strReportType == "India Exports of Gems & Jewellery" || f_strReportType == "Telecom Subscribers in India"
                    || f_strReportType == "Auto Industry Output(SIAM)")
                {
                    // Like the RBI REER/NEER case, the target is chosen by comparing the passed
                    // name with the grid's Name.
                    if (f_strGridViewName == m_dgvGridViewTDLI.Name)
                    {
                        // Clearing first keeps this grid's columns exactly matching the profile
                        // just received.
                        m_dgvGridViewTDLI.Columns.Clear();
                        m_dgvGridViewTDLI.AutoGenerateColumns = false;
                        for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                        {
                            m_dgvGridViewTDLI.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                            m_dgvGridViewTDLI.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                            m_dgvGridViewTDLI.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                            m_dgvGridViewTDLI.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                            m_dgvGridViewTDLI.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                            m_dgvGridViewTDLI.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                    }
                    else  if (f_strGridViewName == m_dgvGridViewNSA.Name)
                    {
                        // Same build for the NSA grid. A name matching neither grid leaves both
                        // unchanged for these reports.
                        m_dgvGridViewNSA.Columns.Clear();
                        m_dgvGridViewNSA.AutoGenerateColumns = false;
                        for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                        {
                            m_dgvGridViewNSA.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                            m_dgvGridViewNSA.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                            m_dgvGridViewNSA.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                            m_dgvGridViewNSA.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                            m_dgvGridViewNSA.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                            m_dgvGridViewNSA.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                    }
                }
                // Matches CPI always, and both IIP reports only when the IIP combo reads exactly
                // "Monthly". For example, "India's Index of Industrial Production(IIP)" with
                // "Yearly" skips this block and is handled at the Yearly test below.
                if ((f_strReportType == "Consumer Price Index(CPI)") || (f_strReportType == "IIP Core Industry Output" && (m_TPComboBoxTypeForIIP.Text == "Monthly")) || (f_strReportType == "India's Index of Industrial Production(IIP)" && (m_TPComboBoxTypeForIIP.Text == "Monthly")))
                {
                    // All four CPI grids get the same column set from one profile, whatever
                    // f_strGridViewName says, so they stay aligned with one another.
                    m_dgvCPIFirstGridView.Columns.Clear();
                    m_dgvCPIFirstGridView.AutoGenerateColumns = false;
                    for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                    {
                        m_dgvCPIFirstGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                        m_dgvCPIFirstGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                        m_dgvCPIFirstGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                        m_dgvCPIFirstGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                        m_dgvCPIFirstGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                        m_dgvCPIFirstGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    // The second grid is rebuilt with the same steps and the same profile entries
                    // as the first.
                    m_dgvCPISecondGridView.Columns.Clear();
                    m_dgvCPISecondGridView.AutoGenerateColumns = false;
                    for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                    {
                        m_dgvCPISecondGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                        m_dgvCPISecondGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                        m_dgvCPISecondGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                        m_dgvCPISecondGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                        m_dgvCPISecondGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                        m_dgvCPISecondGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    // The third grid repeats the same build, so a change to one loop must be made
                    // in all four to keep them identical.
                    m_dgvCPIThirdGridView.Columns.Clear();
                    m_dgvCPIThirdGridView.AutoGenerateColumns = false;
                    for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                    {
                        m_dgvCPIThirdGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                        m_dgvCPIThirdGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                        m_dgvCPIThirdGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                        m_dgvCPIThirdGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                        m_dgvCPIThirdGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                        m_dgvCPIThirdGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    // The fourth grid completes the set. If an exception was thrown in an earlier
                    // grid, this one keeps its old columns.
                    m_dgvCPIFourthGridView.Columns.Clear();
                    m_dgvCPIFourthGridView.AutoGenerateColumns = false;
                    for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                    {
                        m_dgvCPIFourthGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                        m_dgvCPIFourthGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                        m_dgvCPIFourthGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                        m_dgvCPIFourthGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                        m_dgvCPIFourthGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                        m_dgvCPIFourthGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
                // The Yearly case for both IIP reports rebuilds TDLI and NSA together, ignoring
                // f_strGridViewName. If the combo text is neither "Monthly" nor "Yearly", no grid
                // is rebuilt for IIP.
                if ((f_strReportType == "India's Index of Industrial Production(IIP)" || f_strReportType == "IIP Core Industry Output") && (m_TPComboBoxTypeForIIP.Text == "Yearly"))
                {
                    // TDLI is rebuilt first. An exception here leaves NSA with its previous
                    // columns.
                    m_dgvGridViewTDLI.Columns.Clear();
                    m_dgvGridViewTDLI.AutoGenerateColumns = false;
                    for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                    {
                        m_dgvGridViewTDLI.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                        m_dgvGridViewTDLI.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                        m_dgvGridViewTDLI.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                        m_dgvGridViewTDLI.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                        m_dgvGridViewTDLI.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                        m_dgvGridViewTDLI.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    // NSA receives the same profile columns as TDLI, so the two Yearly grids share
                    // one layout.
                    m_dgvGridViewNSA.Columns.Clear();
                    m_dgvGridViewNSA.AutoGenerateColumns = false;
                    for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                    {
                        m_dgvGridViewNSA.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                        m_dgvGridViewNSA.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                        m_dgvGridViewNSA.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                        m_dgvGridViewNSA.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                        m_dgvGridViewNSA.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                        m_dgvGridViewNSA.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
                // FDI Yearly uses the named-grid choice between TDLI and NSA. FDI Monthly is
                // handled by the main-grid branch earlier.
                if ((f_strReportType == "Foreign Direct Investment(FDI) - Yearly"))
                {
                    // Only the grid whose Name equals the passed name is rebuilt.
                    if (f_strGridViewName == m_dgvGridViewTDLI.Name)
                    {
                        m_dgvGridViewTDLI.Columns.Clear();
                        m_dgvGridViewTDLI.AutoGenerateColumns = false;
                        for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                        {
                            m_dgvGridViewTDLI.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                            m_dgvGridViewTDLI.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                            m_dgvGridViewTDLI.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                            m_dgvGridViewTDLI.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                            m_dgvGridViewTDLI.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                            m_dgvGridViewTDLI.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                    }
                    else if (f_strGridViewName == m_dgvGridViewNSA.Name)
                    {
                        // Same build for the NSA grid, used when the passed name matches it.
                        m_dgvGridViewNSA.Columns.Clear();
                        m_dgvGridViewNSA.AutoGenerateColumns = false;
                        for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                        {
                            m_dgvGridViewNSA.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                            m_dgvGridViewNSA.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                            m_dgvGridViewNSA.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                            m_dgvGridViewNSA.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                            m_dgvGridViewNSA.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                            m_dgvGridViewNSA.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                // Errors are only logged, so the caller is not told that a grid may now have fewer
                // columns than the profile.
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", exp.Message, (short)MessageType.Exception);
            }
        }

        /// <summary>
        /// Menu Item Select Fields AddingEventHandler...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            // Any exception raised in this try block is written to the log and not passed on to
            // the menu.
            try
            {
            }
            catch (Exception exp)
            {
                // The literal method name identifies the entry in the log, alongside the form
                // name.
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSelectFields_Click()", exp.Message, (short)MessageType.Exception);
            }
        }

        /// <summary>
        /// Menu Item Save Column Eventhandler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            // Exceptions raised in this block are logged under the form name and not rethrown to
            // the menu click.
            try
            {
            }
            catch (Exception exp)
            {
                // The logged name is a fixed string and does not follow a rename of this handler.
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSaveColumnProfile_Click()", exp.Message, (short)MessageType.Exception);
            }
        }

        /// <summary>
        /// TP_frmSelectFields ApplySelectFields Eventhandler...
        /// </summary>
        /// <param name="f_objColumnInfo"></param>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            // Exceptions raised here are logged and kept from reaching the form that raised the
            // event.
            try
            {
            }
            catch (Exception exp)
            {
                // The entry is tagged as an exception type, the same as every other log call on
                // this form.
                CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", exp.Message, (short)MessageType.Exception);
            }
        }
        #endregion
    }
}
