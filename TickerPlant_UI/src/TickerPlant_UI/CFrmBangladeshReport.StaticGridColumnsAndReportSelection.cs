/*
 * Reconfigures the Bangladesh report form whenever a different report is chosen, then requests the
 * report and rebuilds the grid's columns. The selection handler first resets shared state: the
 * last update time, the two date boxes, the filter symbol and the footer colours. Unless a
 * workspace is loading, it also sends a report-info request through ProcessWebRequest. It then
 * picks a layout by the exact report name, shows or hides the grid, browser, date, year, slab and
 * footer panels, writes the footer text and calls FormAndProcessRequest. Finally it passes the
 * report name and m_objColumnInfo to InitializeListViewControlColumns, and hands the same object
 * to UpdateColumnProfileInGridViewForStaticGridView, which replaces the grid's columns with the
 * configured set.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    /// <summary>
    /// Summary description for Bangladesh Report
    /// </summary>
    public partial class CFrmBangladeshReport : frmUIBase
    {
        #region UI Coloumn Profile In Grid View

        /******************************************************************************                                
        Function Name   :   UpdateColumnProfileInGridViewForStaticGridView                                     
        Arguments       :   1.  ColumnInfo     
                                              
        Return Value    :   
                                                                   
        Functionality   :    This method updates the selected columns to the grid view
      *******************************************************************************/

        /// <summary>
        /// Function to update column profile in the static grid view 
        /// </summary> 
        /// <param name="f_objColumnInfo">A ColumnInfo object</param>
        private void UpdateColumnProfileInGridViewForStaticGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {                
                // Every existing column is removed first, so no column from the previously shown
                // report remains. With AutoGenerateColumns off, a DataSource bound later shows
                // only the columns added in the loop below, not one column per source field.
                this.m_dgvGridView.Columns.Clear();
                this.m_dgvGridView.AutoGenerateColumns = false;

                // Only the first m_nNoOfSelectedColumns entries of m_objColumnAttr are used, and a
                // count of zero leaves the grid with no columns. If the array holds fewer entries
                // than the count, the indexer throws and the catch below ends the loop, keeping
                // only the columns added so far.
                for (int counter = 0; counter < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; counter++)
                {
                    // Name and header text are decoded from byte arrays as ASCII.
                    // Columns.Add(name, header) creates a text box column. The decoded name is
                    // also used as the lookup key in the following lines, so every property below
                    // is set on the column just added.
                    m_dgvGridView.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[counter].m_btName), System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[counter].m_btDisplayName));
                    // Setting DataPropertyName to the column's own name binds it to the data
                    // source field with exactly that name. A field whose name differs in any
                    // character stays unbound and its cells stay empty.
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[counter].m_btName)].DataPropertyName = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[counter].m_btName);
                    // The configured width is applied as a pixel width, replacing the default
                    // width given to a newly added column.
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[counter].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[counter].m_nWidth;

                    // The same alignment is set on the body cells and on the header cell, so each
                    // header lines up with the values beneath it.
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[counter].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[counter].m_Alignment;
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[counter].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[counter].m_Alignment;

                    // Columns whose decoded name matches one of the date constants or the two
                    // literal names below are made not sortable by header click. Every other
                    // column keeps the Automatic sort mode of a new text box column. The continue
                    // in the default case only moves to the next column, the same as leaving the
                    // switch.
                    switch (System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[counter].m_btName))
                    {
                        case TERMINAL_COLUMN_CCIL_DATE:
                        case TERMINAL_COLUMN_TIMESTAMP:
                        case TERMINAL_COLUMN_CCIL_DATE1:
                        case TERMINAL_COLUMN_TIMESTAMP1:
                        case TERMINAL_COLUMN_ISSUEDATE:
                        case "EffectiveDate":
                        case TERMINAL_COLUMN_REPORT_DATE:
                        case "nMaturityDate":
                        case TERMINAL_COLUMN_BANGLADESH_COMPARISION_DATE:
                        case TERMINAL_COLUMN_AUCTIONDATE:
                        case TERMINAL_COLUMN_NLASTTRADED_DATE:
                        case TERMINAL_COLUMN_BANGLADESH_REF_DATE:
                            m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[counter].m_btName)].SortMode = DataGridViewColumnSortMode.NotSortable;
                            break;
                        default:
                            continue;
                    }
                }
            }
            catch (Exception exp)
            {
                // Any exception is logged with the class and method name and then swallowed. The
                // grid keeps whichever columns were added before the failure.
                CErrorLog.WriteLog("CFrmBangladeshReport", "UpdateColumnProfileInGridViewForStaticGridView()", exp.Message, (short)enumErrorNos.RECEIVE_EXCEPTION);
            }
        }
        #endregion UI Coloumn Profile In Grid View

        /*******************************************************************************
           Function Name :	m_TPComboBoxBangladeshReport_SelectedIndexChanged event
           Working		 :	This is used for making request to server when the selected report changes
        *******************************************************************************/
        private void m_TPComboBoxBangladeshReport_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {                
                // m_nLastUpdateTime is set to -1 on every change of report, so a value stored for
                // the previously shown report is not kept for the new one.
                m_nLastUpdateTime = -1;
                // The apply button goes back to its default position at (537, 5). The FX Reserves,
                // policy rate and T-Bill Auction branches move it elsewhere, and without this
                // reset it would stay wherever the previous report left it.
                m_TPButtonBDSEApply.Location = new Point(537, 5);
                // Both date boxes are emptied so that dates picked for the previous report are not
                // carried into the new one. The checks only skip the assignment when a box is
                // already empty.
                if (m_TextboxFromDate.Text != "")
                {
                    m_TextboxFromDate.Text = "";
                }

                if (m_TextboxToDate.Text != "")
                {
                    m_TextboxToDate.Text = "";
                }               

                // The selected report's display text becomes the filter symbol, so the filter
                // structure identifies the report by the same name the combo box shows.
                m_stFilterCriteria.m_strSymbol = m_TPComboBoxBangladeshReport.Text;
                // The footer colours return to the system defaults because the Bangladesh Bank
                // Page branch swaps them. Without this reset the swapped colours would remain
                // after switching to another report.
                m_rtxtFooter.BackColor = SystemColors.Control;
                m_rtxtFooter.ForeColor = SystemColors.WindowText;
                // While CheckWorkSpaceLoad is true, the report-info request is skipped, but the
                // layout changes and the column rebuild below still run.
                if (!CheckWorkSpaceLoad)
                {
                    DataSet dsGrid = new DataSet();

                    m_nOperationCode = -1;
                    // The operation code is -1, so the filter string is built as separator, the
                    // numeric value of IS_OPERATION, sign, "-1", separator.
                    string strFilterCriteria = seperator + (Int32)enumFilterCriteriaValue.IS_OPERATION + sign + m_nOperationCode + seperator;

                    strFilterCriteria = seperator + (Int32)enumFilterCriteriaValue.IS_OPERATION + sign + m_nOperationCode + seperator;

                    Int16 nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_BANGLADESH_REPORT_INFO);
                    Int16 nSegmentID = (int)ExchangeSegments.BANGLADESH;
                    Int16 nInstrumentType = (int)InstrumentTypes.BANGLADESH;

                    // A new request structure replaces the stored one on each selection, so no
                    // field from an earlier request remains. The user id and key are left null and
                    // the filter string is sent as ASCII bytes.
                    m_stRequestStructure = new tagInfoFeedRequestStructure();

                    m_stRequestStructure.l_btUserId = null;
                    m_stRequestStructure.l_btUserKey = null;
                    m_stRequestStructure.l_nMsgCode = nMsgCode;
                    m_stRequestStructure.l_nSegmentId = nSegmentID;
                    m_stRequestStructure.l_nInstrumentType = nInstrumentType;
                    m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strFilterCriteria);

                    // The request is handed to ProcessWebRequest together with this form, using
                    // the structure that is also kept in m_stRequestStructure.
                    ProcessWebRequest(this, m_stRequestStructure);
                }

                // Every branch below compares the combo box text with exact literal names. A name
                // that matches none of them reaches the final else, which sets visibility but
                // makes no FormAndProcessRequest call. Each branch sets the visibility of the
                // panels it uses, because visibility set for the previous report otherwise stays
                // as it was.
                if (m_TPComboBoxBangladeshReport.Text == "FX New York Close Rates" || m_TPComboBoxBangladeshReport.Text == "BDT Cross Currency")
                {
                    m_pnlGrid.Visible = true;
                    m_pnlBrowser.Visible = false;
                    m_pnlIIP.Visible = false;
                    panel1.Visible = false;
                    m_PanelDateRange.Visible = false;
                    m_TPButtonBDSEApply.Visible = false;                    
                    m_pnlFXReserves.Visible = false;
                    m_pnlHousing.Visible = false;
                    m_pnlSpecial.Visible = false;
                    // BDT Cross Currency is the one report that starts m_objRefreshTimer. Every
                    // other branch, including the final else, stops it, so the timer runs only
                    // while this report is selected.
                    if (m_TPComboBoxBangladeshReport.Text == "BDT Cross Currency")
                    {
                        lblForexRates.Visible = false;
                        m_objRefreshTimer.Start();
                    }
                    else
                    {
                        // For the New York close report, the label is shown and brought in front
                        // of overlapping controls with a fixed note on the time basis of the data.
                        lblForexRates.Visible = true;
                        lblForexRates.BringToFront();
                        lblForexRates.Text = "Data as of New York 5pm closing time.";
                        m_objRefreshTimer.Stop();
                    }
                    
                    // Neither currency report shows the footer or the sub-report panel, and
                    // neither offers a date range or apply button.
                    m_pnlFooter.Visible = false;
                    m_TPPanelReport.Visible = false;
                    FormAndProcessRequest();
                }
                else if (m_TPComboBoxBangladeshReport.Text == "Repo Auction" || m_TPComboBoxBangladeshReport.Text == "Govt. Treasury Bond Auction" ||
                  m_TPComboBoxBangladeshReport.Text == "Bank Bill Auction" || m_TPComboBoxBangladeshReport.Text == "Bangladesh Bank Page")
                {
                    m_objRefreshTimer.Stop();
                    m_pnlGrid.Visible = true;
                    m_pnlBrowser.Visible = false;
                    panel1.Visible = false;
                    m_pnlIIP.Visible = false;
                    // These four reports use the full from/to date range with the apply button.
                    // The To-date label, button and box are shown again because the Treasury Bonds
                    // Outstanding branch hides them.
                    m_PanelDateRange.Visible = true;
                    m_LblToDate.Visible = true;
                    m_BtnToDate.Visible = true;
                    m_TextboxToDate.Visible = true;
                    m_PanelDateRange.BringToFront();
                    m_TPButtonBDSEApply.Visible = true;
                    lblForexRates.Visible = false;                    
                    m_TPPanelReport.Visible = false;
                    m_pnlFXReserves.Visible = false;
                    m_pnlFooter.Visible = true;
                    m_pnlHousing.Visible = false;
                    m_pnlSpecial.Visible = false;

                    // The three auction reports get a footer with source and units, and Repo
                    // Auction adds an extra abbreviation line. The bank page branch sets no footer
                    // text here; instead it swaps the footer colours to InfoText and Info, which
                    // the start of the handler resets on the next selection.
                    if (m_TPComboBoxBangladeshReport.Text != "Bangladesh Bank Page")
                    {
                        m_rtxtFooter.Text = "Source: Bangladesh Bank(BB)" + Environment.NewLine;
                        m_rtxtFooter.Text += "Amt in Taka crore";
                        if (m_TPComboBoxBangladeshReport.Text == "Repo Auction")
                        {
                            m_rtxtFooter.Text += Environment.NewLine + "PD : Primary Dealrers";
                        }
                    }
                    else if (m_TPComboBoxBangladeshReport.Text == "Bangladesh Bank Page")
                    {
                        m_pnlFooter.Visible = true;
                        m_rtxtFooter.BackColor = SystemColors.InfoText;
                        m_rtxtFooter.ForeColor = SystemColors.Info;
                    }
                    
                    FormAndProcessRequest();
                }
                else if (m_TPComboBoxBangladeshReport.Text == "International Investment Position" || m_TPComboBoxBangladeshReport.Text == "Balance of Payments"
                    || m_TPComboBoxBangladeshReport.Text == "External Debt")
                {
                    m_objRefreshTimer.Stop();
                    m_pnlGrid.Visible = true;
                    m_pnlBrowser.Visible = false;
                    panel1.Visible = false;
                    m_PanelDateRange.Visible = false;
                    m_TPButtonBDSEApply.Visible = true;                    
                    lblForexRates.Visible = false;                    
                    m_TPPanelReport.Visible = false;
                    m_pnlFXReserves.Visible = false;
                    m_pnlFooter.Visible = true;
                    m_pnlIIP.Visible = true;
                    m_pnlHousing.Visible = false;
                    // m_pnlIIP is placed at (258, 4), the same point used for m_pnlHousing and
                    // m_pnlSpecial. Because these panels share that spot, each branch hides the
                    // ones it does not use.
                    m_pnlIIP.Location = new Point(258, 4);
                    m_pnlSpecial.Visible = false;

                    // The quarter and year combo boxes are filled for the chosen report before
                    // FormAndProcessRequest is called, so they already hold that report's entries
                    // at the time of the call.
                    FillComboboxIIPQuarter(m_TPComboBoxBangladeshReport.Text);
                    FillComboboxIIPYear(m_TPComboBoxBangladeshReport.Text);

                    // All three reports name the same source, but the stated units differ:
                    // billions of Taka, millions of Taka, or USD millions.
                    if (m_TPComboBoxBangladeshReport.Text == "International Investment Position")
                    {
                        m_rtxtFooter.Text = "Source: Bangladesh Bureau of Statistics(BBS)" + Environment.NewLine;
                        m_rtxtFooter.Text += "Figures in Billion Taka";
                    }
                    else if (m_TPComboBoxBangladeshReport.Text == "Balance of Payments")
                    {
                        m_rtxtFooter.Text = "Source: Bangladesh Bureau of Statistics(BBS)" + Environment.NewLine;
                        m_rtxtFooter.Text += "Figures in Million Taka";
                    }
                    else if (m_TPComboBoxBangladeshReport.Text == "External Debt")
                    {
                        m_rtxtFooter.Text = "Source: Bangladesh Bureau of Statistics(BBS)" + Environment.NewLine;
                        m_rtxtFooter.Text += "Figures in USD mln";
                    }

                    FormAndProcessRequest();
                }
                else if (m_TPComboBoxBangladeshReport.Text == "FX Reserves")
                {                    
                    m_objRefreshTimer.Stop();
                    m_pnlGrid.Visible = true;
                    m_pnlBrowser.Visible = false;
                    m_pnlFXReserves.Visible = true;
                    // The FX Reserves year panel is brought in front of overlapping controls, and
                    // the apply button is moved left to (437, 5), 100 pixels left of the default.
                    m_pnlFXReserves.BringToFront();
                    panel1.Visible = false;
                    m_PanelDateRange.Visible = false;
                    m_TPButtonBDSEApply.Visible = true;
                    m_TPButtonBDSEApply.Location = new Point(437, 5);
                    lblForexRates.Visible = false;                    
                    m_TPPanelReport.Visible = false;
                    // The year list is filled before FormAndProcessRequest is called, as in the
                    // other branches that fill combo boxes.
                    FillComboboxFXReserveYears();
                    m_pnlFooter.Visible = true;
                    m_pnlIIP.Visible = false;
                    m_pnlHousing.Visible = false;
                    m_pnlSpecial.Visible = false;
                    m_rtxtFooter.Text = "Source: Accounts & Budgeting Department, Bangladesh Bank(BB)" + Environment.NewLine;
                    m_rtxtFooter.Text += "All figures are in USD Mln." + Environment.NewLine + Environment.NewLine;
                    m_rtxtFooter.Text += "Bangladesh FY Jul-Jun";
                    FormAndProcessRequest();
                }
                else if (m_TPComboBoxBangladeshReport.Text == "Consumer Price Index" || m_TPComboBoxBangladeshReport.Text == "Manufacturing, Mining, Electricity"
                    || m_TPComboBoxBangladeshReport.Text == "Money Supply (M2)" || m_TPComboBoxBangladeshReport.Text == "Mfg Index")
                {
                    m_objRefreshTimer.Stop();
                    m_pnlGrid.Visible = true;
                    m_pnlBrowser.Visible = false;
                    // This group is the one branch that shows panel1. FillBDSEMonthComboBox and
                    // FillComboboxBDSEYear fill its month and year choices before the request is
                    // made.
                    panel1.Visible = true;                    
                    m_PanelDateRange.Visible = false;
                    lblForexRates.Visible = false;
                    m_pnlFXReserves.Visible = false;
                    FillBDSEMonthComboBox();
                    FillComboboxBDSEYear(m_TPComboBoxBangladeshReport.Text);
                    m_TPButtonBDSEApply.Visible = true;                    
                    m_TPPanelReport.Visible = false;
                    m_pnlFooter.Visible = true;
                    m_pnlIIP.Visible = false;
                    m_pnlHousing.Visible = false;
                    m_pnlSpecial.Visible = false;

                    // Money Supply (M2) gets a three-line footer with source, units and a note.
                    // The other three reports share a single source line.
                    if(m_TPComboBoxBangladeshReport.Text == "Money Supply (M2)")
                    {
                        m_rtxtFooter.Text = "Source: Statistics Department, Bangladesh Bank" + Environment.NewLine;                        
                        m_rtxtFooter.Text += "All figures are Bangladesh mln Taka" + Environment.NewLine;
                        m_rtxtFooter.Text += "* Excludes Inter bank Deposits and Govt. Deposits.";
                    }
                    else
                    {
                        m_rtxtFooter.Text = "Source: Bangladesh Bureau of Statistics(BBS)";
                    }
                    FormAndProcessRequest();
                }
                else if (m_TPComboBoxBangladeshReport.Text == "Key Economic Indicator" ||
                    m_TPComboBoxBangladeshReport.Text == "SDR")
                {
                    m_objRefreshTimer.Stop();
                    // Key Economic Indicator and SDR hide the grid and show m_pnlBrowser instead,
                    // with no apply button, date range or footer. The grid columns are still
                    // rebuilt at the end of the handler.
                    m_pnlGrid.Visible = false;
                    m_pnlBrowser.Visible = true;
                    m_PanelDateRange.Visible = false;
                    panel1.Visible = false;
                    m_pnlFXReserves.Visible = false;
                    m_TPButtonBDSEApply.Visible = false;                    
                    lblForexRates.Visible = false;                    
                    m_TPPanelReport.Visible = false;
                    m_pnlFooter.Visible = false;
                    m_pnlIIP.Visible = false;
                    m_pnlHousing.Visible = false;
                    m_pnlSpecial.Visible = false;
                    FormAndProcessRequest();
                }
                else if (m_TPComboBoxBangladeshReport.Text == "Treasury Bonds Outstanding")
                {
                    m_objRefreshTimer.Stop();
                    m_pnlGrid.Visible = true;
                    m_pnlBrowser.Visible = false;
                    panel1.Visible = false;
                    m_PanelDateRange.Visible = true;
                    m_TPButtonBDSEApply.Visible = true;
                    lblForexRates.Visible = true;
                    lblForexRates.BringToFront();
                    // Treasury Bonds Outstanding keeps the date range panel visible but hides the
                    // To-date label, button and box, leaving a single From date. lblForexRates is
                    // shown and brought forward, but its text is not changed in this branch.
                    m_LblToDate.Visible = false;
                    m_BtnToDate.Visible = false;
                    m_TextboxToDate.Visible = false;
                    m_TPComboBoxReport.Visible = false;                    
                    m_TPPanelReport.Visible = false;
                    m_pnlFXReserves.Visible = false;
                    m_pnlFooter.Visible = true;
                    m_pnlIIP.Visible = false;
                    m_pnlHousing.Visible = false;
                    m_pnlSpecial.Visible = false;
                    m_rtxtFooter.Text = "Source: Bangladesh Bank(BB)" + Environment.NewLine;
                    m_rtxtFooter.Text += "Amt in Taka crore" + Environment.NewLine;
                    m_rtxtFooter.Text += "(R) - Re-issue";
                    FormAndProcessRequest();
                }
                else if (m_TPComboBoxBangladeshReport.Text == "T-bill Auction Calendar" || m_TPComboBoxBangladeshReport.Text == "Bond Auction Calender"
                    || m_TPComboBoxBangladeshReport.Text == "T-Bill/Bond Yields")
                {
                    // The two auction calendars and the yields table take no user input: the date
                    // range and apply button are hidden. Of the three, only T-Bill/Bond Yields
                    // shows a footer, and that footer holds an abbreviation key.
                    m_objRefreshTimer.Stop();
                    m_pnlGrid.Visible = true;
                    m_pnlBrowser.Visible = false;
                    panel1.Visible = false;
                    m_PanelDateRange.Visible = false;
                    m_TPButtonBDSEApply.Visible = false;                    
                    lblForexRates.Visible = false;                    
                    m_TPComboBoxReport.Visible = false;                    
                    m_TPPanelReport.Visible = false;
                    m_pnlFXReserves.Visible = false;
                    m_pnlIIP.Visible = false;
                    m_pnlHousing.Visible = false;
                    m_pnlSpecial.Visible = false;
                    if(m_TPComboBoxBangladeshReport.Text == "T-Bill/Bond Yields")
                    {
                        m_pnlFooter.Visible = true;
                        m_rtxtFooter.Text = "BB: Bank Bill; TB: Treasury Bill; TBD: Treasury Bond; FRT: Floating Rate Treasury Bond";
                    }
                    else
                    {
                        m_pnlFooter.Visible = false;
                    }
                    FormAndProcessRequest();
                }
                else if (m_TPComboBoxBangladeshReport.Text == "SDRs per Currency Unit")
                {
                    m_objRefreshTimer.Stop();
                    m_pnlGrid.Visible = true;
                    m_pnlBrowser.Visible = false;
                    panel1.Visible = false;
                    m_PanelDateRange.Visible = true;
                    m_LblToDate.Visible = true;
                    m_BtnToDate.Visible = true;
                    m_TextboxToDate.Visible = true;
                    m_TPButtonBDSEApply.Visible = true;
                    lblForexRates.Visible = false;                    
                    m_TPComboBoxReport.Visible = false;                    
                    m_TPPanelReport.Visible = false;
                    m_pnlFXReserves.Visible = false;
                    m_pnlFooter.Visible = true;
                    m_pnlIIP.Visible = false;
                    m_pnlHousing.Visible = false;
                    m_pnlSpecial.Visible = false;
                    m_rtxtFooter.Text = "Source: The International Monetary Fund";
                    // Clearing DataSource before the request removes the rows still bound from the
                    // previous report, so the grid shows no old rows while this report is being
                    // set up.
                    m_dgvGridView.DataSource = null;
                    FormAndProcessRequest();
                }
                else if (m_TPComboBoxBangladeshReport.Text == "T-Bill Auction")
                {
                    // T-Bill Auction moves the apply button to (637, 5), further right than the
                    // default 537, and shows m_TPComboBoxReport for choosing a sub-report.
                    m_TPButtonBDSEApply.Location = new Point(637, 5);
                    m_objRefreshTimer.Stop();
                    m_pnlGrid.Visible = true;
                    m_pnlBrowser.Visible = false;
                    panel1.Visible = false;
                    m_PanelDateRange.Visible = true;
                    m_LblToDate.Visible = true;
                    m_BtnToDate.Visible = true;
                    m_TextboxToDate.Visible = true;
                    m_TPComboBoxReport.Visible = true;
                    // The date range panel is sent to the back and m_TPPanelReport is brought to
                    // the front, so wherever they overlap the sub-report panel is drawn on top.
                    m_PanelDateRange.SendToBack();
                    m_TPButtonBDSEApply.Visible = true;
                    lblForexRates.Visible = false;                    
                    m_TPPanelReport.Visible = true;
                    m_TPPanelReport.BringToFront();
                    // FillComboboxTBillReport runs here, before the end of the handler reads
                    // m_TPComboBoxReport.Text to choose the column set for the sub-report.
                    FillComboboxTBillReport();
                    m_pnlFXReserves.Visible = false;
                    m_pnlFooter.Visible = true;
                    m_pnlIIP.Visible = false;
                    m_pnlHousing.Visible = false;
                    m_pnlSpecial.Visible = false;
                    m_rtxtFooter.Text = "Source: Bangladesh Bank(BB)" + Environment.NewLine;
                    m_rtxtFooter.Text += "Amt in Taka crore";
                    FormAndProcessRequest();
                }
                else if (m_TPComboBoxBangladeshReport.Text == "Key Indicators Comparision")
                {
                    m_objRefreshTimer.Stop();
                    m_pnlGrid.Visible = true;
                    m_pnlBrowser.Visible = false;
                    panel1.Visible = false;
                    m_PanelDateRange.Visible = false;
                    m_PanelDateRange.SendToBack();
                    m_TPButtonBDSEApply.Visible = false;
                    lblForexRates.Visible = false;                    
                    m_TPPanelReport.Visible = false;
                    m_TPPanelReport.BringToFront();
                    FillComboboxTBillReport();
                    m_pnlFXReserves.Visible = false;
                    m_pnlFooter.Visible = true;
                    m_pnlIIP.Visible = false;
                    m_pnlHousing.Visible = false;
                    m_pnlSpecial.Visible = false;
                    // This footer explains two abbreviations used by the comparison report.
                    m_rtxtFooter.Text = "GBMB : Govrnment Benchmark Bond" + Environment.NewLine;
                    m_rtxtFooter.Text += "Sov CDS : Sovereign Credit Default Swaps";
                    FormAndProcessRequest();

                }
                else if (m_TPComboBoxBangladeshReport.Text == "Housing loan rates" || m_TPComboBoxBangladeshReport.Text == "Saving deposit rates" ||
                    m_TPComboBoxBangladeshReport.Text == "Special notice deposit rates" || m_TPComboBoxBangladeshReport.Text == "Term deposit rates")
                {
                    m_objRefreshTimer.Stop();
                    m_pnlGrid.Visible = true;
                    panel1.Visible = false;
                    m_pnlBrowser.Visible = false;
                    panel1.Visible = false;
                    m_PanelDateRange.Visible = false;
                    m_TPButtonBDSEApply.Visible = false;
                    lblForexRates.Visible = false;
                    m_TPPanelReport.Visible = false;
                    m_pnlFXReserves.Visible = false;
                    m_pnlFooter.Visible = false;
                    m_pnlIIP.Visible = false;

                    // Housing loan and saving deposit rates use m_pnlHousing. Special notice and
                    // term deposit rates use m_pnlSpecial, whose slab list FillComboBoxSlabs fills
                    // from m_dtSpecSlabs or m_dtTermSlabs respectively. Both panels are placed at
                    // (258, 4).
                    if (m_TPComboBoxBangladeshReport.Text == "Housing loan rates" || m_TPComboBoxBangladeshReport.Text == "Saving deposit rates")
                    {
                        m_pnlHousing.Visible = true;
                        m_pnlSpecial.Visible = false;
                        m_pnlHousing.Location = new Point(258, 4);
                    }
                    else
                    {
                        m_pnlHousing.Visible = false;
                        m_pnlSpecial.Visible = true;
                        m_pnlSpecial.Location = new Point(258, 4);
                        if(m_TPComboBoxBangladeshReport.Text == "Special notice deposit rates")
                        {

                            FillComboBoxSlabs(m_dtSpecSlabs);
                        }
                        else if(m_TPComboBoxBangladeshReport.Text == "Term deposit rates")
                        {
                            FillComboBoxSlabs(m_dtTermSlabs);
                        }
                        
                    }

                    FormAndProcessRequest();
                }
                else if (m_TPComboBoxBangladeshReport.Text == "DIBOR")
                {
                    m_objRefreshTimer.Stop();
                    m_pnlGrid.Visible = true;
                    panel1.Visible = false;
                    m_pnlBrowser.Visible = false;
                    panel1.Visible = false;
                    // DIBOR uses the full from/to date range with the apply button. The footer
                    // spells out the rate's name and gives its source.
                    m_PanelDateRange.Visible = true;
                    m_LblToDate.Visible = true;
                    m_BtnToDate.Visible = true;
                    m_TextboxToDate.Visible = true;
                    m_TPButtonBDSEApply.Visible = true;
                    lblForexRates.Visible = false;
                    m_TPPanelReport.Visible = false;
                    m_pnlFXReserves.Visible = false;
                    m_pnlFooter.Visible = true;
                    m_pnlIIP.Visible = false;
                    m_pnlHousing.Visible = false;
                    m_pnlSpecial.Visible = false;
                    m_rtxtFooter.Text = "DIBOR : Dhaka Inter-bank offered rate" + Environment.NewLine;
                    m_rtxtFooter.Text += "Source: Bangladesh Foreign Exchange Dealer's Association (BAFEDA)";
                    FormAndProcessRequest();
                }
                else if (m_TPComboBoxBangladeshReport.Text == "Policy Rate - Repo" || 
                    m_TPComboBoxBangladeshReport.Text == "Policy Rate - Call Money" || m_TPComboBoxBangladeshReport.Text == "Policy Rate - Reverse Repo")
                {
                    m_objRefreshTimer.Stop();
                    m_pnlGrid.Visible = true;
                    m_pnlBrowser.Visible = false;
                    // The three policy rate reports reuse m_pnlFXReserves and the same apply
                    // button position as FX Reserves. Each one fills the year list from its own
                    // DataTable through FillComboboxPolicyYears before the request is made.
                    m_pnlFXReserves.Visible = true;
                    m_pnlFXReserves.BringToFront();
                    panel1.Visible = false;
                    m_PanelDateRange.Visible = false;
                    m_TPButtonBDSEApply.Visible = true;
                    m_TPButtonBDSEApply.Location = new Point(437, 5);
                    lblForexRates.Visible = false;
                    m_TPPanelReport.Visible = false;
                    
                    if (m_TPComboBoxBangladeshReport.Text == "Policy Rate - Repo")
                    {
                        FillComboboxPolicyYears(m_dtPolicyRateRepoYear);
                    }
                    else if (m_TPComboBoxBangladeshReport.Text == "Policy Rate - Reverse Repo")
                    {
                        FillComboboxPolicyYears(m_dtPolicyRateReverseRepoYear);
                    }
                    else if (m_TPComboBoxBangladeshReport.Text == "Policy Rate - Call Money")
                    {
                        FillComboboxPolicyYears(m_dtPolicyRateCallMoneyYear);
                    }
                    m_pnlFooter.Visible = true;
                    m_pnlIIP.Visible = false;
                    m_pnlHousing.Visible = false;
                    m_pnlSpecial.Visible = false;
                    FormAndProcessRequest();
                }
                else
                {
                    // Any other report name shows the grid and footer, hides the optional panels
                    // and stops the timer. panel1, the date range and the apply button keep
                    // whatever visibility the previous report left, and FormAndProcessRequest is
                    // not called.
                    m_objRefreshTimer.Stop();
                    m_pnlGrid.Visible = true;
                    m_pnlBrowser.Visible = false;                    
                    lblForexRates.Visible = false;                    
                    m_pnlFXReserves.Visible = false;
                    m_pnlFooter.Visible = true;
                    m_pnlIIP.Visible = false;
                    m_pnlHousing.Visible = false;
                    m_pnlSpecial.Visible = false;
                }

                // Only T-Bill Auction passes a sub-report name, taken from m_TPComboBoxReport;
                // every other report passes an empty string.
                if (m_TPComboBoxBangladeshReport.Text == "T-Bill Auction")
                {
                    InitializeListViewControlColumns(m_TPComboBoxBangladeshReport.Text, m_TPComboBoxReport.Text,
                        m_objColumnInfo);
                }
                else
                {
                    InitializeListViewControlColumns(m_TPComboBoxBangladeshReport.Text, "",
                        m_objColumnInfo);
                }

                // The grid columns are rebuilt last, from the same m_objColumnInfo object that was
                // passed to InitializeListViewControlColumns just before with the chosen report.
                UpdateColumnProfileInGridViewForStaticGridView(m_objColumnInfo);
            }
            catch (Exception exp)
            {
                // Any exception is logged and swallowed, so the layout and the grid columns may be
                // left partly changed.
                CErrorLog.WriteLog("CFrmBangladeshReport", "m_TPComboBoxBangladeshReport_SelectedIndexChanged()",
                   exp.Message, (short)enumErrorNos.RECEIVE_EXCEPTION);
            }
        }
        /*###################################END OF COMBOBOX SELECTION########################################################*/
    }
}
