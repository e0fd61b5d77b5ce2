/*
 * Code-behind for an economic-indicator report window with three parts: construction, the load
 * path and the report-type selectors. The constructor sizes the form and sets up its grids, then
 * the Load handler either runs SetAttributes on a fresh open or keeps the restored splitter state
 * on a workspace load. SetAttributes loads column profiles and visual settings and fills the four
 * combos, and any report type already assigned picks the starting entry. After that, changing the
 * report type in m_TPComboBoxReportType moves the month, year and apply controls, shows either the
 * monthly/yearly or the GDP period combo, and records the choice in m_stFilterCriteria and
 * m_strReportTitle. The US-FedRate choice also switches to the single-grid panel and sends a
 * request at once.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;

namespace MeldaNor
{
    public partial class CFrmCPIReport : frmUIBase
    {
        /// <summary>
        /// Designer container for components; it is kept null until the designer code creates it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// DataSet created once with the form, so every method that fills or reads report tables
        /// works on this one instance.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        public string m_strFormName = "CFrmCPIReport";
        private int m_nCurrentFont = 0;
        private string m_strLastUpdateTime = "";
        private int m_nSelectedRowIndex = 0;
        private string m_strSegmentId = "";
        private int m_nSegmentID = 0;
        private bool m_bIsSeasonally = false;
        private bool m_bIsNotSeasonally = false;
        private int m_nSplitContainerPanel2Height = 0;
        private int m_nResultantRowNumber = 0;
        private int m_nResultantPageCount = 0;
        private int m_nCurrentPageCount = 0;
        private ArrayList m_objArrayListMonthNames = new ArrayList();
        /// <summary>
        /// Full path of the per-user UISettings.xml; it stays empty until SetAttributes builds it
        /// from the startup path and m_strUserId.
        /// </summary>
        private string m_strColumSettingFilePath = "";
        /// <summary>
        /// Set back to true each time the report type changes in
        /// m_TPComboBoxReportType_SelectedIndexChanged.
        /// </summary>
        private bool m_bDataFlag = true;
        private int m_nCurrentMonth = 0;
        private int m_nCurrentYear = 0;
        private int m_nPreviousYear = 0;
        /// <summary>
        /// Month and year strings below describe the requested period. GetGDPDataOnApply fills
        /// m_strCurrentFinancialYear and m_strRequestDate from the month and year combos.
        /// </summary>
        private string m_strAprToActMonth = "";
        private string m_strCurrentFinancialYear = "";
        private string m_strPreviousFinancialYear = "";
        private string m_strCurrentMonth = "";
        private string m_strPreviousMonth = "";
        /// <summary>
        /// Request date in the form 01-Mon-yyyy, built by GetGDPDataOnApply from the selected
        /// quarter and the first part of the year text.
        /// </summary>
        private string m_strRequestDate = "";
        private string m_strFooterText = "";
        /// <summary>
        /// From/to date range chosen by the user; both are cleared when US-FedRate is selected so
        /// the single grid opens without a range.
        /// </summary>
        private string m_strSelectedFromDate = "";
        private string m_strSelectedToDate = "";
        private int m_nTimeStamp = 0;
        private ArrayList m_objKeyArrayList = new ArrayList();
        private ArrayList m_objArrayKeyCollection = new ArrayList();
        private int m_nMsgType = 1;
        private string m_strViewType = "CompactChart";
        private bool m_bFlag = true;
        private ArrayList m_ArrayListCheck = new ArrayList();
        private ArrayList m_ArrayListGDPCheck = new ArrayList();
        private string m_strIndexValueHeaderText = "";
        /// <summary>
        /// True while SetAttributes runs for a workspace load; the Load handler clears it once
        /// loading ends.
        /// </summary>
        private bool m_bIsComingFromWorkSpace = false;
        private bool m_bIsSpliiterFromWorkSpace = false;
        private float m_nFontSizePainting = 0f;
        private string m_strDescription = "";
        /// <summary>
        /// Cleared in the workspace branch of the Load handler.
        /// </summary>
        private bool m_bSetMainSplitDistance = false;
        /// <summary>
        /// Set to true whenever US-FedRate is chosen.
        /// </summary>
        private bool m_bShowDefault = true;
        /// <summary>
        /// Name of the current report. SetAttributes copies it into Tag, CurrentReportType returns
        /// it, and the report-type handler overwrites it with the combo text. It starts as US-CPI.
        /// </summary>
        string m_strReportTitle = "US-CPI";

        #region Getters and Setters

        /// <summary>
        /// Value that FillGDPCombo and FillMYCombo put into their combos on a workspace load, so
        /// one stored string restores whichever period combo is in use.
        /// </summary>
        public string CountryReportType
        {
            get
            {
                return m_strCountryReportType;
            }
            set
            {
                m_strCountryReportType = value;
            }
        }

        /// <summary>
        /// The column-profile properties below expose the profiles that SetAttributes loads.
        /// SetAttributes reads settings only for a profile that is still null, so a profile
        /// assigned here beforehand takes precedence over UISettings.xml.
        /// </summary>
        public CUIColumnInfo ColumnInfoMultiCAYrly
        {
            get
            {
                return m_objColumnInfoMultiCAYrly;
            }
            set
            {
                m_objColumnInfoMultiCAYrly = value;
            }
        }

        public CUIColumnInfo ColumnInfoDefault
        {
            get
            {
                return m_objColumnInfoDefault;
            }
            set
            {
                m_objColumnInfoDefault = value;
            }
        }

        public CUIColumnInfo ColumnInfoMulti
        {
            get
            {
                return m_objColumnInfoMulti;
            }
            set
            {
                m_objColumnInfoMulti = value;
            }
        }

        public CUIColumnInfo ColumnInfoMultiPPI
        {
            get
            {
                return m_objColumnInfoMultiPPI;
            }
            set
            {
                m_objColumnInfoMultiPPI = value;
            }
        }

        /// <summary>
        /// Read-only view of m_strReportTitle, which follows the last report type chosen in the
        /// main combo.
        /// </summary>
        public string CurrentReportType
        {
            get
            {
                return m_strReportTitle;
            }
        }

        /// <summary>
        /// Custom event accessors over m_pfnGetCurrentServerTime. Synchronized makes each add or
        /// remove take a lock on this instance, so subscriptions from different threads cannot
        /// overwrite each other's change to the delegate.
        /// </summary>
        public event m_objGetTimeStamp m_eventGetTimeStamp
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_pfnGetCurrentServerTime += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_pfnGetCurrentServerTime -= value;
            }
        }

        #endregion
        #region Constructor

        public CFrmCPIReport()
        {
            // InitializeComponent runs outside the try, so a failure while building the controls
            // reaches the caller and is not only logged. The grid and chart setup below needs
            // those controls to exist.
            InitializeComponent();

            try
            {
                // Form size comes from m_nWidth and m_nHeight. The grid's starting Y location and
                // the resulting size are stored after the grid setup so later layout code can go
                // back to them.
                this.Size = new Size(m_nWidth, m_nHeight);
                SetGridProperties(m_dgvGridView, false);
                SetGridProperties(m_dgvGridViewNSA, false);
                SetGridProperties(m_dgvSingleGridView, false);

                SetUIChartAndMarketWatchProperties(true, true, false, false);

                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                m_objWindowTitleSize = this.Size;
            }
            catch (Exception ex)
            {
                // Failures are written to the error log with severity 3 and not rethrown, so the
                // form is still built even if some setup step fails.
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "CFrmCPIReport()", ex.Message, (short)3);
            }
        }

        #endregion

        #region GetWindowName

        /// <summary>
        /// Get the Initials of the window
        /// </summary>
        /// <returns></returns>
        public string GetWindowName()
        {
            // Returns the same literal that m_strFormName starts with.
            return "CFrmCPIReport";
        }

        #endregion

        #region Event Methods

        /// <summary>
        /// On Load of the form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmCPIReport_Load(object sender, EventArgs e)
        {
            try
            {
                // Captures the size again at load time because a restored workspace may have
                // changed it since the constructor ran.
                m_objWindowTitleSize = this.Size;

                // A fresh open runs the full SetAttributes setup. A workspace load skips it and
                // only hooks the splitter handler, so the restored splitter distance is not
                // overwritten.
                if (!this.CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                else
                {
                    m_SplitContainerCPIReport.SplitterMoved += new SplitterEventHandler(m_SplitContainerCPIReport_SplitterMoved);
                    m_bSetMainSplitDistance = false;

                    // For a maximized workspace window, the restore size and location are taken
                    // from the defaults, so un-maximizing returns the window to the default
                    // bounds.
                    if (this.m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }

                // Clearing the workspace flag here ends the workspace load. Later calls to
                // FillGDPCombo or FillMYCombo then select the first entry and no longer use
                // CountryReportType.
                CheckWorkSpaceLoad = false;
                m_bIsComingFromWorkSpace = false;
                m_bIsSpliiterFromWorkSpace = true;
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmCPIReport_Load()", ex.Message, (short)3);
            }
            
        }        

        /// <summary>
        /// Sets the attributes of the window.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                // Tag holds the report title so code that only sees the form can tell which report
                // it shows.
                this.Tag = m_strReportTitle;
                m_SplitContainerDefaultBackColor = m_SplitContainerCPIReport.BackColor;
                m_LabelSeasonallyAdjusted.Text = "Seasonally Adjusted";
                m_LabelNotSeasonallyAdjusted.Text = "Not Seasonally Adjusted";
                m_RichTextBoxCPIFootNotes.TabStop = true;
                // Builds the settings path from the startup path, the user id and UISettings.xml.
                m_strColumSettingFilePath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserId + "\\UISettings.xml";

                // Each profile is created and read only when it is still null, so calling
                // SetAttributes again does not reload profiles that already exist. The default
                // profile is read under the US-FedRate key, and each multi profile is read under
                // its own report key.
                if (m_objColumnInfoDefault == null)
                {
                    m_objColumnInfoDefault = new CUIColumnInfo();
                    ReadECOINDUISettings("US-FedRate", "Default", ref m_objColumnInfoDefault);
                }

                if (m_objColumnInfoMulti == null)
                {
                    m_objColumnInfoMulti = new CUIColumnInfo();
                    ReadECOINDUISettings("US-CPI", "Multi", ref m_objColumnInfoMulti);
                }

                if (m_objColumnInfoMultiPPI == null)
                {
                    m_objColumnInfoMultiPPI = new CUIColumnInfo();
                    ReadECOINDUISettings("US-PPI", "Multi", ref m_objColumnInfoMultiPPI);
                }

                if (m_objColumnInfoMultiCAYrly == null)
                {
                    m_objColumnInfoMultiCAYrly = new CUIColumnInfo();
                    ReadECOINDUISettings("CA-CPI", "Multi", ref m_objColumnInfoMultiCAYrly);
                }

                if (m_objColumnInfoMultiGDP == null)
                {
                    m_objColumnInfoMultiGDP = new CUIColumnInfo();
                    ReadECOINDUISettings("US-GDP", "Multi", ref m_objColumnInfoMultiGDP);
                }
                // When SetAttributes is reached from the Load handler, CheckWorkSpaceLoad is
                // false. This branch therefore runs only when SetAttributes is called while the
                // flag is set, and in that case it keeps the restored main splitter distance.
                if (this.CheckWorkSpaceLoad)
                {
                    m_bIsComingFromWorkSpace = true;
                    m_bIsSpliiterFromWorkSpace = true;
                    m_nSplitContainerPanel2Height = this.MainSplitterDistance;
                }

                this.ContextMenuStrip = m_ContextMenuStrip;

                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

                // The main report-type combo is filled before the GDP and monthly/yearly combos,
                // and the single-grid combo is filled last. Each one chooses its starting entry
                // from ReportType or CheckWorkSpaceLoad.
                FillReportTypeComboBox();
                FillGDPCombo();
                FillMYCombo();
                FillReportTypeComboBoxForSingleGrid();

                // If visual settings are already present, the workspace copy is applied. Otherwise
                // the settings are read by form name, stored as the workspace settings and then
                // applied.
                if (this.VisualSettings != null)
                {
                    SetVisualSetting(m_objVisualSettingWorkSpace);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    this.ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }

                string strdescr = GetDescription();
                // Removes every triple single quote and turns each tilde into a caret before
                // storing the description in the filter. For example, a~b''' becomes a^b.
                m_stFilterCriteria.m_strDescr = strdescr.Replace(@"'''", "").Replace("~", "^");

                this.SetScrollBars(base.ScrollBars);
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;

                // Runs after the combos and visual settings are applied, so the filter records the
                // splitter distance that results from that layout.
                m_stFilterCriteria.m_nSplitterMainSplitterDistance = m_SplitContainerCPIReport.SplitterDistance;
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "SetAttributes()", ex.Message, (short)3);
            }  
        }

        
        #endregion

        #region Fill ReportType
        /// <summary>
        /// Fills the single-grid combo with the same ten entries and the same selection rules as
        /// FillReportTypeComboBox. This keeps both selectors on the same report when ReportType is
        /// preset.
        /// </summary>
        private void FillReportTypeComboBoxForSingleGrid()
        {
            try
            {
                m_TPComboBoxReportTypeSingleGrid.Items.Clear();
                m_TPComboBoxReportTypeSingleGrid.Items.Add("US-CPI");
                m_TPComboBoxReportTypeSingleGrid.Items.Add("US-GDP");
                m_TPComboBoxReportTypeSingleGrid.Items.Add("US-FedRate");
                m_TPComboBoxReportTypeSingleGrid.Items.Add("US-PPI");
                m_TPComboBoxReportTypeSingleGrid.Items.Add("GERMANY-CPI");
                m_TPComboBoxReportTypeSingleGrid.Items.Add("FRANCE-CPI");
                m_TPComboBoxReportTypeSingleGrid.Items.Add("ITALY-CPI");
                m_TPComboBoxReportTypeSingleGrid.Items.Add("CA-CPI");
                m_TPComboBoxReportTypeSingleGrid.Items.Add("UK-CPI");
                m_TPComboBoxReportTypeSingleGrid.Items.Add("JAPAN-CPI");

                // ReportType is compared in upper case against each report name. Setting Text to
                // one of the added entries selects it. If ReportType is set but matches no branch,
                // no entry is chosen here.
                if (this.ReportType != "" && this.ReportType != null)
                {
                    // CA-CPI is tested before the general CPI test because CA-CPI also contains
                    // CPI. Without that order it would fall into the CPI branch and end up as
                    // US-CPI.
                    if (this.ReportType.ToUpper().Contains("CA-CPI"))
                    {
                        m_TPComboBoxReportTypeSingleGrid.Text = "CA-CPI";
                    }
                    else if (this.ReportType.ToUpper().Contains("CPI"))
                    {
                        if (this.ReportType.ToUpper().Contains("UK-CPI"))
                        {
                            m_TPComboBoxReportTypeSingleGrid.Text = "UK-CPI";
                        }
                        else if (this.ReportType.ToUpper().Contains("ITALY-CPI"))
                        {
                            m_TPComboBoxReportTypeSingleGrid.Text = "ITALY-CPI";
                        }
                        else if (this.ReportType.ToUpper().Contains("FRANCE-CPI"))
                        {
                            m_TPComboBoxReportTypeSingleGrid.Text = "FRANCE-CPI";
                        }
                        else if (this.ReportType.ToUpper().Contains("GERMANY-CPI"))
                        {
                            m_TPComboBoxReportTypeSingleGrid.Text = "GERMANY-CPI";
                        }
                        else if (this.ReportType.ToUpper().Contains("JAPAN-CPI"))
                        {
                            m_TPComboBoxReportTypeSingleGrid.Text = "JAPAN-CPI";
                        }
                        else
                            m_TPComboBoxReportTypeSingleGrid.Text = "US-CPI";
                    }
                    else if (this.ReportType.ToUpper().Contains("PPI"))
                    {
                        m_TPComboBoxReportTypeSingleGrid.Text = "US-PPI";
                    }
                    else if (this.ReportType.ToUpper().Contains("FEDRATE"))
                    {
                        m_TPComboBoxReportTypeSingleGrid.Text = "US-FedRate";
                    }
                    else if (this.ReportType.ToUpper().Contains("US-GDP"))
                    {
                        m_TPComboBoxReportTypeSingleGrid.Text = "US-GDP";
                    }

                }
                else
                {
                    // With no ReportType the first entry, US-CPI, is selected.
                    m_TPComboBoxReportTypeSingleGrid.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "FillReportTypeComboBoxForSingleGrid()", ex.Message, (short)3);
            }
        }


        /// <summary>
        /// Fills the report type combo box and selects the entry matching the report type.
        /// </summary>
        private void FillReportTypeComboBox()
        {
            try 
	        {

                m_TPComboBoxReportType.Items.Clear();
                m_TPComboBoxReportType.Items.Add("US-CPI");
                m_TPComboBoxReportType.Items.Add("US-GDP");
                m_TPComboBoxReportType.Items.Add("US-FedRate");
                m_TPComboBoxReportType.Items.Add("US-PPI");
                m_TPComboBoxReportType.Items.Add("GERMANY-CPI");
                m_TPComboBoxReportType.Items.Add("FRANCE-CPI");
                m_TPComboBoxReportType.Items.Add("ITALY-CPI");
                m_TPComboBoxReportType.Items.Add("CA-CPI");
                m_TPComboBoxReportType.Items.Add("UK-CPI");
                m_TPComboBoxReportType.Items.Add("JAPAN-CPI");

                // A null or empty ReportType selects index 0 (US-CPI). Any other value that
                // contains none of the tested names leaves the combo without a chosen entry.
                if (this.ReportType != "" && this.ReportType != null)
                {
                    if (this.ReportType.ToUpper().Contains("CA-CPI"))
                    {
                        m_TPComboBoxReportType.Text = "CA-CPI";
                    }
                    else if (this.ReportType.ToUpper().Contains("CPI"))
                    {
                        if (this.ReportType.ToUpper().Contains("UK-CPI"))
                        {
                            m_TPComboBoxReportType.Text = "UK-CPI";
                        }
                        else if (this.ReportType.ToUpper().Contains("ITALY-CPI"))
                        {
                            m_TPComboBoxReportType.Text = "ITALY-CPI";
                        }
                        else if (this.ReportType.ToUpper().Contains("FRANCE-CPI"))
                        {
                            m_TPComboBoxReportType.Text = "FRANCE-CPI";
                        }
                        else if (this.ReportType.ToUpper().Contains("GERMANY-CPI"))
                        {
                            m_TPComboBoxReportType.Text = "GERMANY-CPI";
                        }
                        else if (this.ReportType.ToUpper().Contains("JAPAN-CPI"))
                        {
                            m_TPComboBoxReportType.Text = "JAPAN-CPI";
                        }
                        else
                            m_TPComboBoxReportType.Text = "US-CPI";
                    }
                    else if (this.ReportType.ToUpper().Contains("PPI"))
                    {
                        m_TPComboBoxReportType.Text = "US-PPI";
                    }
                    else if (this.ReportType.ToUpper().Contains("FEDRATE"))
                    {
                        m_TPComboBoxReportType.Text = "US-FedRate";
                    }
                    else if (this.ReportType.ToUpper().Contains("US-GDP"))
                    {
                        m_TPComboBoxReportType.Text = "US-GDP";
                    }

                }
                else
                {
                    m_TPComboBoxReportType.SelectedIndex = 0;
                }
	        }
	        catch (Exception ex)
	        {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "FillReportTypeComboBox()", ex.Message, (short)3);
	        }
            
        }


        /// <summary>
        /// mehtod to fill the GDP combo with the quarterly and yearly options
        /// </summary>
        private void FillGDPCombo()
        {
            m_TPComboBoxReportGDP.Items.Clear();
            m_TPComboBoxReportGDP.Items.Add("Quarterly");
            m_TPComboBoxReportGDP.Items.Add("Yearly");
            if (CheckWorkSpaceLoad)
            {
                m_TPComboBoxReportGDP.Text = CountryReportType;
            }
            else
            {
                m_TPComboBoxReportGDP.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Gets the GDP Data on Apply
        /// </summary>
        private void GetGDPDataOnApply()
        {
            try
            {
                if (m_TPComboBoxMonth.Text != "" && m_TPComboBoxYear.Text != "")
                {
                    m_strCurrentFinancialYear = m_TPComboBoxYear.Text;
                    // The year text is split on hyphens and only the first part is parsed. For
                    // example, 2023-24 gives 2023, and Jul-Sep then produces 01-Sep-2023.
                    string[] strArr1 = m_strCurrentFinancialYear.Split(new char[] { '-' }, StringSplitOptions.RemoveEmptyEntries);
                    // m_strCurrentFinancialYear is stored before this parse. If the first part is
                    // not a number, the exception is logged and the financial year text is already
                    // updated while m_nCurrentYear and m_strRequestDate keep their old values.
                    m_nCurrentYear = Convert.ToInt32(strArr1[0]);

                    if (m_TPComboBoxMonth.Text == "Apr-Jun")
                    {
                        m_strRequestDate = "01-Jun-" + m_nCurrentYear;
                    }
                    else if (m_TPComboBoxMonth.Text == "Jul-Sep")
                    {
                        m_strRequestDate = "01-Sep-" + m_nCurrentYear;
                    }
                    else if (m_TPComboBoxMonth.Text == "Oct-Dec")
                    {
                        m_strRequestDate = "01-Dec-" + m_nCurrentYear;
                    }
                    else
                    {
                        m_strRequestDate = "01-Mar-" + m_nCurrentYear;
                    }
                }
            }
            catch (System.Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "GetGDPDataOnApply()", ex.Message, (short)3);
            }
            
        }

        /// <summary>
        /// mehtod to fill the monthly/yearly combo
        /// </summary>
        private void FillMYCombo()
        {
            m_TPComboBoxReportMY.Items.Clear();
            m_TPComboBoxReportMY.Items.Add("Monthly");
            m_TPComboBoxReportMY.Items.Add("Yearly");
            if (CheckWorkSpaceLoad)
            {
                m_TPComboBoxReportMY.Text = CountryReportType;
            }
            else
            {
                m_TPComboBoxReportMY.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Selected Index changed event of TPComboBoxReportType
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPComboBoxReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The GDP combo is hidden first. Only the US-GDP case in the switch below shows it
                // again.
                m_TPComboBoxReportGDP.Visible = false;
                // CA-CPI, JAPAN-CPI, UK-CPI, ITALY-CPI, FRANCE-CPI and GERMANY-CPI use the
                // monthly/yearly layout. US-GDP uses the GDP layout, which also hides the
                // description and monthly/yearly controls. All other entries go back to the
                // narrower base layout through ResetMYPosition.
                if (m_TPComboBoxReportType.Text == "CA-CPI" || m_TPComboBoxReportType.Text == "JAPAN-CPI" || m_TPComboBoxReportType.Text == "UK-CPI" || m_TPComboBoxReportType.Text == "ITALY-CPI" || m_TPComboBoxReportType.Text == "FRANCE-CPI" || m_TPComboBoxReportType.Text == "GERMANY-CPI")
                {
                    m_TPComboBoxReportMY.Visible = true;
                    SetMYPosition();
                }
                else if (m_TPComboBoxReportType.Text == "US-GDP")
                {
                    SetGDPPosition();
                }
                else//code added to remove combo from cpi report
                {
                    if (m_TPComboBoxReportType.Text != "UK-CPI" || m_TPComboBoxReportType.Text != "ITALY-CPI" || m_TPComboBoxReportType.Text != "FRANCE-CPI" || m_TPComboBoxReportType.Text != "GERMANY-CPI" || m_TPComboBoxReportType.Text != "US-GDP")
                    {
                        m_TPComboBoxReportMY.Visible = false;
                        ResetMYPosition();
                    }
                }
                // The new report is written to the filter criteria and the title. The text is also
                // copied into the single-grid combo so both selectors show the same report.
                m_bDataFlag = true;
                m_stFilterCriteria.m_strReportType = m_TPComboBoxReportType.Text;
                m_strReportTitle = m_TPComboBoxReportType.Text;
                m_TPComboBoxReportTypeSingleGrid.Text = m_TPComboBoxReportType.Text;

                // Only US-FedRate sends a request from this handler. US-CPI, US-PPI, CA-CPI and
                // JAPAN-CPI have no case and stop at the layout changes above.
                switch (m_TPComboBoxReportType.Text)
                {
                    case "US-FedRate":
                        {
                            // US-FedRate is shown in the single grid. Its panel is brought to the
                            // front, and the paging controls, which are not used there, are
                            // hidden. This is the only case that changes the order of the panels.
                            this.m_PanelBodyForSingleGrid.BringToFront();
                            this.m_PanelBody.SendToBack();
                            m_btnPreviousPage.Visible = false;
                            m_btnNextPage.Visible = false;
                            m_TPTextBoxCurrentPage.Visible = false;
                            m_LabelCurrentPage.Visible = false;
                            m_btnGo.Visible = false;
                            // The date boxes and the stored from/to dates are cleared, and the
                            // default view flag is set, so the request below is sent without a
                            // date range.
                            m_TPTextBoxToDate.Text = "";
                            m_TPTextBoxFromDate.Text = "";
                            m_strSelectedToDate = "";
                            m_strSelectedFromDate = "";
                            m_bShowDefault = true;
                            // The default column profile is read again from settings except on a
                            // workspace load. In that case the profile restored with the workspace
                            // is applied unchanged.
                            if (!CheckWorkSpaceLoad)
                            {
                                ReadECOINDUISettings("US-FedRate", "Default", ref m_objColumnInfoDefault);
                            }
                            UpdateColumnProfileInGridView("Default", m_objColumnInfoDefault, "US-FedRate");                    

                            // The request is sent only after the column profile has been applied
                            // to the grid.
                            FormAndProcessRequest();
                            break;
                        }
                    case "UK-CPI":
                        {
                            // For UK, Italy, France and Germany the case makes sure the
                            // monthly/yearly combo is visible. Italy, France and Germany also hide
                            // the GDP combo.
                            if (m_TPComboBoxReportType.Text == "UK-CPI")
                            {
                                m_TPComboBoxReportMY.Visible = true;                                
                            }
                            else 
                            {
                                m_TPComboBoxReportMY.Visible = false;
                            }
                            break;
                        }
                    case "ITALY-CPI":
                        {
                            if (m_TPComboBoxReportType.Text == "ITALY-CPI")
                            {
                                m_TPComboBoxReportMY.Visible = true;
                                m_TPComboBoxReportGDP.Visible = false;
                            }
                            else
                            {
                                m_TPComboBoxReportMY.Visible = false;
                            }
                            break;
                        }
                    case "FRANCE-CPI":
                        {
                            if (m_TPComboBoxReportType.Text == "FRANCE-CPI")
                            {
                                m_TPComboBoxReportMY.Visible = true;
                                m_TPComboBoxReportGDP.Visible = false;
                            }
                            else
                            {
                                m_TPComboBoxReportMY.Visible = false;
                            }
                            break;
                        }
                    case "GERMANY-CPI":
                        {
                            if (m_TPComboBoxReportType.Text == "GERMANY-CPI")
                            {
                                m_TPComboBoxReportMY.Visible = true;
                                m_TPComboBoxReportGDP.Visible = false;
                            }
                            else
                            {
                                m_TPComboBoxReportMY.Visible = false;
                            }
                            break;
                        }
                    case "US-GDP":
                        {
                            // US-GDP shows its Quarterly/Yearly combo and hides the monthly/yearly
                            // one, so only one period selector is visible.
                            if (m_TPComboBoxReportType.Text == "US-GDP")
                            {
                                m_TPComboBoxReportGDP.Visible = true;
                                m_TPComboBoxReportMY.Visible = false;
                            }
                            else
                            {
                                m_TPComboBoxReportGDP.Visible = false;
                            }
                        }
                        break;
                    default:
                        break;
                }

            }
            catch (Exception ex)         
            { 
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxReportType_SelectedIndexChanged()", ex.Message, (short)3);
            }


        }

        /// <summary>
        /// Sets the position of the descr, reporttype, reportMY combos, month, year combos, 
        /// month, year labels and the apply button.
        /// </summary>
        private void SetMYPosition()
        {
            m_TPComboBoxDescr.Visible = true;
            m_TPComboBoxReportMY.Visible = true;
            m_LabelDescr.Visible = true;
            m_LabelMonth.Location = new Point(660, 9);
            m_TPComboBoxMonth.Location = new Point(710, 4);
            m_LabelYear.Location = new Point(790, 9);
            m_TPComboBoxYear.Location = new Point(825, 4);
            m_TPComboBoxReportMY.Location = new Point(908, 4);
            m_BtnApply.Location = new Point(1000, 3);
            m_TPComboBoxDescr.Size = new Size(380, 22);
            m_TPComboBoxReportType.Size = new Size(100, 13);
            m_TPComboBoxReportGDP.Location = new Point(908, 4);

        }
        /// <summary>
        ///  Sets the position of the descr, reporttype, reportMY combos, month, year combos,
        ///  month, year labels and the apply button when US-GDP is selected.
        /// </summary>
        private void SetGDPPosition()
        {
            m_LabelMonth.Location = new Point(230, 9);
            m_TPComboBoxMonth.Location = new Point(280, 4);
            m_LabelYear.Location = new Point(370, 9);
            m_TPComboBoxYear.Location = new Point(410, 4);
            m_BtnApply.Location = new Point(600, 3);
            m_TPComboBoxReportType.Size = new Size(100, 13);
            m_TPComboBoxReportGDP.Location = new Point(500, 4);
            m_TPComboBoxDescr.Visible = false;
            m_TPComboBoxReportMY.Visible = false;
            m_LabelDescr.Visible = false;
        }

        /// <summary>
        /// Resets the positions if US-CPI, US-FedRate and US-PPI(other than CA-CPI,ITALY-CPI,FRANCE-CPI,GERMANY-CPI and US-GDP are selected)of the descr, reporttype, reportMY combos, month, year combos,
        /// month, year labels and the apply button
        /// </summary>
        private void ResetMYPosition()
        {
            m_TPComboBoxDescr.Visible = true;
            m_LabelDescr.Visible = true;
            m_TPComboBoxDescr.Size = new Size(277, 22);
            m_TPComboBoxReportType.Size = new Size(88, 13);
            m_LabelMonth.Location = new Point(550, 9);
            m_TPComboBoxMonth.Location = new Point(590, 4);
            m_LabelYear.Location = new Point(670, 9);
            m_TPComboBoxYear.Location = new Point(705, 4);
            m_BtnApply.Location = new Point(785, 3);
            m_TPComboBoxMonth.Enabled = true;

        }

        #endregion

    }
}
