/*
 * Builds and initializes a screener window that filters instruments by financial metrics and
 * ratios. The constructor sizes the form and sets up the grid, and the Load handler applies full
 * attributes only on a fresh open. SetAttributes loads the column profile and the named queries
 * from XML into m_objQueryHashTable, fills the combo boxes, and may restore a saved query from
 * ReportType and Descr and run it. It then collapses or expands the query-builder header and
 * applies visual settings. The Visual Settings menu item opens a modal dialog and listens to its
 * apply event only while the dialog is open.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_BSE;



namespace SelveLor
{
    public partial class CFrmScreeners : frmUIBaseAsync
    {
        public string m_strFormName = "CFrmScreeners";

        /// <summary>
        /// Public DataSet owned by the form from construction, so it is never null.
        /// </summary>
        public DataSet m_objDataSet = new DataSet();
        private int m_nCurrentFont = 0;
        private int m_nTotalPageCount = 0;
        private int m_nCurrentPage = 0;
        private string m_strSortColName = "";
        private int m_nClickCount = 0;

        /// <summary>
        /// Holds the tokens of a restored expression, one entry per '^'-separated piece of Descr;
        /// SetAttributes only ever appends to it.
        /// </summary>
        private System.Collections.ArrayList m_objArrQuery = new ArrayList();
        private Hashtable m_objBracesCountHashTable = new Hashtable();
        /// <summary>
        /// Maps each query name read by ReadXmlScreenerCorpInfo to its stored expression text; the
        /// keys fill m_ComboQueryName, and SetAttributes compares a value against Descr.
        /// </summary>
        Hashtable m_objQueryHashTable = new Hashtable();

     
        public CFrmScreeners()
        {
            InitializeComponent();
            // m_nWidth and m_nHeight come from the base form and set the starting size before any
            // workspace layout is applied.
            this.Size = new System.Drawing.Size(m_nWidth, m_nHeight);
            SetGridProperties(m_dgvGridView, false);
            // Records the grid's original top edge right after SetGridProperties, before any
            // header resize can move it, so later layout code has a fixed reference point.
            m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
            m_objWindowTitleSize = this.Size;
            SetUIChartAndMarketWatchProperties(false, false, false, false);
        }
      

        private void CFrmScreeners_Load(object sender, EventArgs e)
        {
            try
            {
                // Captures the size again at load time, because a workspace restore may have
                // resized the form after the constructor ran.
                m_objWindowTitleSize = this.Size;
                // A false flag means an ordinary open, so full attributes are applied here; when
                // the flag is true, Load does not call SetAttributes.
                if (CheckWorkSpaceLoad == false)
                {
                    SetAttributes();
                }
                else 
                {
                    // For a maximized workspace window, restore geometry is reset to the defaults,
                    // so un-maximizing lands on the default size and position.
                    if (m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                // Clearing the flag makes any later load behave as an ordinary open.
                CheckWorkSpaceLoad = false;
            }
            catch (System.Exception ex)
            {
                // Errors are logged with severity 3 and not rethrown, so a failed load still
                // leaves the form open.
                CErrorLog.WriteLog(m_strFormName, "CFrmScreeners_Load()", ex.Message, (short)3);
            }
        }

        /// <summary>
        /// Order matters here: the query table must be read before FillComboBoxes lists its keys,
        /// and the combos must be filled before a saved query name is selected.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                this.Tag = "Screener";
                // Column info is read from web settings only when none is present, so a profile
                // that already exists is kept.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    base.ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                UpdateColumnProfileInGridView(m_objColumnInfo);

                this.ContextMenuStrip = m_ContextMenuStrip;
                // Fills m_objQueryHashTable by reference with query name to expression pairs for
                // this form name.
                ReadXmlScreenerCorpInfo(this.Name, ref m_objQueryHashTable);
                FillComboBoxes();
                m_btnHideandDetail.Text = DETAILS_STRING;

                // This branch runs only when CheckWorkSpaceLoad is true at call time; when Load
                // calls this method, the flag is false and the branch is skipped.
                if( CheckWorkSpaceLoad )
                {
                    // TabIndex 1 keeps the header collapsed and TabIndex 2 expands it; any other
                    // value leaves the button text as DETAILS_STRING and
                    // m_stFilterCriteria.m_nTabIndex unchanged.
                    if (TabIndex == 1 || TabIndex == 2)
                    {
                        if (TabIndex == 1)
                        {
                            m_btnHideandDetail.Text = DETAILS_STRING;
                            m_stFilterCriteria.m_nTabIndex = 1;
                        }
                        else
                        {
                            m_btnHideandDetail.Text = HIDE_STRING;
                            m_stFilterCriteria.m_nTabIndex = 2;
                        }
                    }

                    // An empty string or "~" means no value, for both ReportType and Descr.
                    if (ReportType != "" && ReportType != "~") 
                    {
                        if (m_objQueryHashTable.ContainsKey(ReportType))
                        {
                            if (Descr != "" && Descr != "~")
                            {
                                // When the saved description matches the stored text for that
                                // query name, the named query is selected; otherwise Descr is
                                // treated as a custom expression.
                                if (Convert.ToString(m_objQueryHashTable[ReportType]) == Descr)
                                {
                                    m_ComboQueryName.Text = ReportType;
                                }
                                else
                                {
                                    // '^' separates tokens in Descr; for example "PE^>^10" shows
                                    // as "PE > 10" and adds "PE", ">" and "10" to m_objArrQuery.
                                    m_RichTextBoxExpression.Text = Descr.Replace('^', ' ');
                                    String[] strArr = Descr.Split('^');
                                    for (int i = 0; i < strArr.Length; i++)
                                    {
                                        m_objArrQuery.Add(strArr[i]);
                                    }
                                }
                            }
                            else
                            {
                                // With a known name and no description, only the named query is
                                // selected.
                                m_ComboQueryName.Text = ReportType;
                            }
                        }
                        else
                        {
                            // An unknown query name falls back to the saved description as a
                            // custom expression.
                            if (Descr != "" && Descr != "~")
                            {
                                m_RichTextBoxExpression.Text = Descr.Replace('^', ' ');
                                String[] strArr = Descr.Split('^');
                                for (int i = 0; i < strArr.Length; i++)
                                {
                                    m_objArrQuery.Add(strArr[i]);
                                }
                            }
                        }
                        // Every ReportType branch sends the trimmed expression box text, so when
                        // only a query name was selected, the box's current content is what gets
                        // submitted.
                        FormAndProcessRequest(m_RichTextBoxExpression.Text.Trim());
                    }
                    else 
                    {
                        // With no report name, the saved description alone rebuilds and runs the
                        // expression.
                        if (Descr != "" && Descr != "~")
                        {
                            m_RichTextBoxExpression.Text = Descr.Replace('^', ' ');
                            String[] strArr = Descr.Split('^');
                            for (int i = 0; i < strArr.Length; i++)
                            {
                                m_objArrQuery.Add(strArr[i]);
                            }
                        }
                        // Runs even when Descr was empty, in which case the trimmed expression box
                        // text is submitted as it stands.
                        FormAndProcessRequest(m_RichTextBoxExpression.Text.Trim());
                    }
                }

                // Header layout follows the button text: DETAILS_STRING shrinks the header to 47
                // pixels high and hides the builder controls; HIDE_STRING makes it 360 pixels and
                // shows them.
                if (m_btnHideandDetail.Text == DETAILS_STRING)
                {
                    m_PanelHeader.Size = new Size(1240, 47);
                    m_GroupBoxQueryBuilder.Visible = false;
                    m_GroupBoxExpession.Visible = false;
                    m_BtnClearQuery.Visible = false;
                    m_btnBack.Visible = false;
                    m_btnClose.Visible = false;
                    m_btnSaveQuery.Visible = false;
                   
                }
                else 
                {
                    m_PanelHeader.Size = new Size(1240, 360);
                    m_GroupBoxQueryBuilder.Visible = true;
                    m_GroupBoxExpession.Visible = true;
                    m_BtnClearQuery.Visible = true;
                    m_btnBack.Visible = true;
                    m_btnClose.Visible = true;
                    m_btnSaveQuery.Visible = true;
                }
                
                // Menu check marks mirror the base form's header, title and float flags, so the
                // context menu shows the current state.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

                // A non-null VisualSettings selects the workspace copy in
                // m_objVisualSettingWorkSpace; otherwise settings are read from web settings and
                // also stored as the workspace setting.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure objVisualSetting = m_objVisualSettingWorkSpace;
                    SetVisualSetting(objVisualSetting);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }
                
                // Scroll bars are applied after visual settings so they reflect the final grid
                // setup.
                SetScrollBars(ScrollBars);

                // Label text and its menu check come from base-form state and are applied last.
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", ex.Message, (short)3);
            }
        }
        
       
        /// <summary>
        /// Returns a fixed identifier that matches m_strFormName.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmScreeners";
        }
      
        /// <summary>
        /// Each category list starts with SELECT_STRING at index 0, so selecting index 0 shows that
        /// placeholder instead of a real metric.
        /// </summary>
        private void FillComboBoxes()
        {
            try
            {
                //Added to fill ComboBox with names of screen driven by xml file
                if (m_objQueryHashTable.Count > 0)
                {
                    // Query names are added in Hashtable enumeration order, which need not match
                    // their order in the XML file.
                    foreach (Object objKeys in m_objQueryHashTable.Keys)
                    {
                        m_ComboQueryName.Items.Add(Convert.ToString(objKeys));
                    }
                }
                // Category lists are cleared before they are refilled, so calling this again does
                // not duplicate their entries.
                m_TPComboBoxActivityRatios.Items.Clear();
                m_TPComboBoxBalanceSheet.Items.Clear();
                m_TPComboBoxCashFlow.Items.Clear();
                m_TPComboBoxCoverageRatios.Items.Clear();
                m_TPComboBoxIncomeStatement.Items.Clear();
                m_TPComboBoxLiquidityRatios.Items.Clear();
                m_TPComboBoxOther.Items.Clear();
                m_TPComboBoxPerformanceRatios.Items.Clear();
                m_TPComboBoxProfitabilityRatios.Items.Clear();
                m_TPComboBoxSolvencyRatios.Items.Clear();
                m_TPComboBoxStatisticalRatios.Items.Clear();
                m_TPComboBoxValuationRatios.Items.Clear();

                // The item strings are display names; any code that matches on SelectedItem
                // depends on this exact spelling and spacing.
                m_TPComboBoxIncomeStatement.Items.Add(SELECT_STRING);
                m_TPComboBoxIncomeStatement.Items.Add("Sales");
                m_TPComboBoxIncomeStatement.Items.Add("COGS");
                m_TPComboBoxIncomeStatement.Items.Add("Gross Profit");
                m_TPComboBoxIncomeStatement.Items.Add("Net Income");
                m_TPComboBoxIncomeStatement.Items.Add("Operating Income");
                m_TPComboBoxIncomeStatement.Items.Add("EBIT");
                m_TPComboBoxIncomeStatement.Items.Add("EBT");
                m_TPComboBoxIncomeStatement.Items.Add("PAT");
                m_TPComboBoxIncomeStatement.Items.Add("Retained Earnings");

                m_TPComboBoxBalanceSheet.Items.Add(SELECT_STRING);
                m_TPComboBoxBalanceSheet.Items.Add("Reserves & Surplus");
                m_TPComboBoxBalanceSheet.Items.Add("Total Assets");
                m_TPComboBoxBalanceSheet.Items.Add("Fixed Assets");
                m_TPComboBoxBalanceSheet.Items.Add("Current Assets");
                m_TPComboBoxBalanceSheet.Items.Add("Equity");
                m_TPComboBoxBalanceSheet.Items.Add("Total Cash");
                m_TPComboBoxBalanceSheet.Items.Add("Total Debt");
                m_TPComboBoxBalanceSheet.Items.Add("Current Liabilities");
                
                m_TPComboBoxCashFlow.Items.Add(SELECT_STRING);
                m_TPComboBoxCashFlow.Items.Add("Financing Cash Flow");
                m_TPComboBoxCashFlow.Items.Add("Investing Cash Flow");
                m_TPComboBoxCashFlow.Items.Add("Operating Cash Flow");

                m_TPComboBoxActivityRatios.Items.Add(SELECT_STRING);
                m_TPComboBoxActivityRatios.Items.Add("Sales Turnover");
                m_TPComboBoxActivityRatios.Items.Add("Receivables Turnover");
                m_TPComboBoxActivityRatios.Items.Add("Payables Turnover");
                m_TPComboBoxActivityRatios.Items.Add("Inventory Turnover");
                m_TPComboBoxActivityRatios.Items.Add("Days of Sales O/s (DSO)");
                m_TPComboBoxActivityRatios.Items.Add("Number of days for payables (DPO)");
                m_TPComboBoxActivityRatios.Items.Add("Days of inventory on Hand  (DIO)");
                m_TPComboBoxActivityRatios.Items.Add("Cash Conversion Cycle");
                m_TPComboBoxActivityRatios.Items.Add("Fixed Asset T/o");
                m_TPComboBoxActivityRatios.Items.Add("Total Asset T/o");
                m_TPComboBoxActivityRatios.Items.Add("Working Capital T/o");
                m_TPComboBoxActivityRatios.Items.Add("Expense as composition of Sales");
                m_TPComboBoxActivityRatios.Items.Add("SGA Expense Consumption");
                m_TPComboBoxActivityRatios.Items.Add("COGS Consumption");
                m_TPComboBoxActivityRatios.Items.Add("Audit Ratio");
                m_TPComboBoxActivityRatios.Items.Add("Overhead to Total Labor");
                m_TPComboBoxActivityRatios.Items.Add("Advertising to Sales");
                m_TPComboBoxActivityRatios.Items.Add("Bad Debt to Account Receivables");
                m_TPComboBoxActivityRatios.Items.Add("Bad Debt to Sales");

                m_TPComboBoxCoverageRatios.Items.Add(SELECT_STRING);
                m_TPComboBoxCoverageRatios.Items.Add("Debt Coverage");
                m_TPComboBoxCoverageRatios.Items.Add("Interest Coverage");
                m_TPComboBoxCoverageRatios.Items.Add("Debt Payment");
                m_TPComboBoxCoverageRatios.Items.Add("Dividend payment");
                m_TPComboBoxCoverageRatios.Items.Add("Reinvesment");
                m_TPComboBoxCoverageRatios.Items.Add("Investing & Financing");
                m_TPComboBoxCoverageRatios.Items.Add("Capital Expenditure Coverage");
                m_TPComboBoxCoverageRatios.Items.Add("Capex + Cash Dividend Coverage");
                m_TPComboBoxCoverageRatios.Items.Add("FFO to Debt");
                m_TPComboBoxCoverageRatios.Items.Add("FFO to Capex");
                m_TPComboBoxCoverageRatios.Items.Add("Interest coverage");
                m_TPComboBoxCoverageRatios.Items.Add("Debt Service Coverage");
                m_TPComboBoxCoverageRatios.Items.Add("Debt Payback period");

                m_TPComboBoxLiquidityRatios.Items.Add(SELECT_STRING);
                m_TPComboBoxLiquidityRatios.Items.Add("Current Ratio");
                m_TPComboBoxLiquidityRatios.Items.Add("Quick Ratio");
                m_TPComboBoxLiquidityRatios.Items.Add("Cash Ratio");
                m_TPComboBoxLiquidityRatios.Items.Add("Defensive Interval Ratio");

                m_TPComboBoxPerformanceRatios.Items.Add(SELECT_STRING);
                m_TPComboBoxPerformanceRatios.Items.Add("Cash Flow to Revenue");
                m_TPComboBoxPerformanceRatios.Items.Add("Cash Flow to Assets");
                m_TPComboBoxPerformanceRatios.Items.Add("Cash Flow to Equity");
                m_TPComboBoxPerformanceRatios.Items.Add("Cash to Income");
                m_TPComboBoxPerformanceRatios.Items.Add("Cash flow per share");
                m_TPComboBoxPerformanceRatios.Items.Add("Cash Flow to Debt");
                m_TPComboBoxPerformanceRatios.Items.Add("Revenue per employee");
                m_TPComboBoxPerformanceRatios.Items.Add("Basic EPS");
                m_TPComboBoxPerformanceRatios.Items.Add("Diluted EPS");

                m_TPComboBoxProfitabilityRatios.Items.Add(SELECT_STRING);
                m_TPComboBoxProfitabilityRatios.Items.Add("Gross Profit Margin");
                m_TPComboBoxProfitabilityRatios.Items.Add("Operating Profit margin");
                m_TPComboBoxProfitabilityRatios.Items.Add("Operating Profit Per share");
                m_TPComboBoxProfitabilityRatios.Items.Add("Pre Tax Margin");
                m_TPComboBoxProfitabilityRatios.Items.Add("EBIT Margin");
                m_TPComboBoxProfitabilityRatios.Items.Add("Effective Tax Rate");
                m_TPComboBoxProfitabilityRatios.Items.Add("Net profit margin");
                m_TPComboBoxProfitabilityRatios.Items.Add("Net Profit Per share");
                m_TPComboBoxProfitabilityRatios.Items.Add("Free Reserves per share");
                m_TPComboBoxProfitabilityRatios.Items.Add("Return on Assets");
                m_TPComboBoxProfitabilityRatios.Items.Add("Operating Inc. over Assets");
                m_TPComboBoxProfitabilityRatios.Items.Add("Return on Total Capital");
                m_TPComboBoxProfitabilityRatios.Items.Add("Return on Equity");
                m_TPComboBoxProfitabilityRatios.Items.Add("Return on Common Equity");
                m_TPComboBoxProfitabilityRatios.Items.Add("Return on Long Term Funds");
                m_TPComboBoxProfitabilityRatios.Items.Add("Return on Capital Employed");
                m_TPComboBoxProfitabilityRatios.Items.Add("Return on Networth");
                m_TPComboBoxProfitabilityRatios.Items.Add("Interest Burden");
                m_TPComboBoxProfitabilityRatios.Items.Add("Tax Burden");
                m_TPComboBoxProfitabilityRatios.Items.Add("Dividend Payout Ratio");
                m_TPComboBoxProfitabilityRatios.Items.Add("Earnings Retention Ratio");
                m_TPComboBoxProfitabilityRatios.Items.Add("Growth Rate");

                m_TPComboBoxSolvencyRatios.Items.Add(SELECT_STRING);
                m_TPComboBoxSolvencyRatios.Items.Add("Debt-to-Equity");
                m_TPComboBoxSolvencyRatios.Items.Add("Long Term Debt to Equity");
                m_TPComboBoxSolvencyRatios.Items.Add("Capitalisaiton Ratio");
                m_TPComboBoxSolvencyRatios.Items.Add("Debt-to-Capital");
                m_TPComboBoxSolvencyRatios.Items.Add("Debt to Assets");
                m_TPComboBoxSolvencyRatios.Items.Add("Financial Leverage");
                m_TPComboBoxSolvencyRatios.Items.Add("Interest Coverage Ratio");
                m_TPComboBoxSolvencyRatios.Items.Add("Fixed Charge Coverage");
                m_TPComboBoxSolvencyRatios.Items.Add("Fixed Charge Coverage Post tax");

                m_TPComboBoxStatisticalRatios.Items.Add(SELECT_STRING);
                m_TPComboBoxStatisticalRatios.Items.Add("CV Sales");
                m_TPComboBoxStatisticalRatios.Items.Add("CV Operating Income");
                m_TPComboBoxStatisticalRatios.Items.Add("CV Net Income");
                m_TPComboBoxStatisticalRatios.Items.Add("CV of ROE");
                m_TPComboBoxStatisticalRatios.Items.Add("CV of EPS");

                m_TPComboBoxValuationRatios.Items.Add(SELECT_STRING);
                m_TPComboBoxValuationRatios.Items.Add("Price to Earnings");
                m_TPComboBoxValuationRatios.Items.Add("Price to Cash Flow");
                m_TPComboBoxValuationRatios.Items.Add("Price to Sales");
                m_TPComboBoxValuationRatios.Items.Add("Price to Book Value");
                m_TPComboBoxValuationRatios.Items.Add("Market to BV");
                m_TPComboBoxValuationRatios.Items.Add("BV per Common Share");              
                                               
                m_TPComboBoxOther.Items.Add(SELECT_STRING);
                m_TPComboBoxOther.Items.Add("NEPS (CAGR of EPS)");
                m_TPComboBoxOther.Items.Add("NEG (CAGR of Earning Growth)");
                m_TPComboBoxOther.Items.Add("NS (CAGR of Sales)");
                m_TPComboBoxOther.Items.Add("PEG (CAGR of PE Ratio)");
                m_TPComboBoxOther.Items.Add("LEG(CAGR of Net Profit)");
                m_TPComboBoxOther.Items.Add("Return on Investment");
                m_TPComboBoxOther.Items.Add("52 W Low Price");
                m_TPComboBoxOther.Items.Add("Average Daily Volume");
                m_TPComboBoxOther.Items.Add("MF Holding %");
                m_TPComboBoxOther.Items.Add("Institutional Holding %");
                m_TPComboBoxOther.Items.Add("Previous year Net Income");
                m_TPComboBoxOther.Items.Add("MCAP");


                // Every category combo is reset to its SELECT_STRING placeholder.
                m_TPComboBoxActivityRatios.SelectedIndex = 0;
                m_TPComboBoxBalanceSheet.SelectedIndex = 0;
                m_TPComboBoxCashFlow.SelectedIndex = 0;
                m_TPComboBoxCoverageRatios.SelectedIndex = 0;
                m_TPComboBoxIncomeStatement.SelectedIndex = 0;
                m_TPComboBoxLiquidityRatios.SelectedIndex = 0;
                m_TPComboBoxOther.SelectedIndex = 0;
                m_TPComboBoxPerformanceRatios.SelectedIndex = 0;
                m_TPComboBoxProfitabilityRatios.SelectedIndex = 0;
                m_TPComboBoxSolvencyRatios.SelectedIndex = 0;
                m_TPComboBoxStatisticalRatios.SelectedIndex = 0;
                m_TPComboBoxValuationRatios.SelectedIndex = 0;
                // The operator combos get no items here, so each reset relies on the combo already
                // holding at least one item; setting index 0 on an empty ComboBox throws
                // ArgumentOutOfRangeException.
                m_TPComboBoxValuationRatiosoperator.SelectedIndex = 0;
                m_TPComboBoxStatisticalRatiosoperator.SelectedIndex = 0;
                m_TPComboBoxSolvencyRatiosoperator.SelectedIndex = 0;
                m_TPComboBoxProfitabilityRatiosoperator.SelectedIndex = 0;
                m_TPComboBoxPerformanceRatiosoperator.SelectedIndex = 0;
                m_TPComboBoxOtheroperator.SelectedIndex = 0;
                m_TPComboBoxLiquidityRatiosoperator.SelectedIndex = 0;
                m_TPComboBoxIncomeStatementoperator.SelectedIndex = 0;
                m_TPComboBoxCoverageRatiosoperator.SelectedIndex = 0;
                m_TPComboBoxCashFlowoperator.SelectedIndex = 0;
                m_TPComboBoxBalanceSheetoperator.SelectedIndex = 0;
                m_TPComboBoxActivityRatiosoperator.SelectedIndex = 0;
                // With an empty query table and no other items, this throws
                // ArgumentOutOfRangeException, which the catch below logs; it is the last step, so
                // nothing after it is skipped.
                m_ComboQueryName.SelectedIndex = 0;

            }
            catch (Exception ex)
            {
                // Any failure here is logged and swallowed, and resets after the failing line do
                // not run.
                CErrorLog.WriteLog(m_strFormName, "FillComboBoxes()", ex.Message, (short)3);
            }
        }

        /// <summary>
        /// Opens the visual settings dialog only when the grid exists, passing in the current
        /// settings from FillSettingStructure.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try 
            {
                if (m_dgvGridView != null) 
                {
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    // Subscribes before ShowDialog so settings applied from the dialog reach this
                    // form while it is modal.
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    // TopMost keeps the dialog above other windows while it is open.
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    // Unsubscribes after the modal dialog closes and then disposes it, so the
                    // disposed dialog holds no handler on this form.
                    m_objVisualSettings.IntializeNewVisualSettings -= new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.Dispose();
                }
            }
            catch(Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, (short)3);
            }
        }

    }
}
