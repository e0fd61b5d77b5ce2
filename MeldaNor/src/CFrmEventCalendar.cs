/*
 * Drives a calendar grid window that fetches events from a web service, narrows them to the
 * countries the user has applied, and refreshes them on a timer. GetEventCalanderMasters loads
 * lookup tables into m_objMastersDataSet, fills the country, frequency and time-zone combos, sets
 * a three-month date range and sends the first request. FormAndProcessRequest encodes the filters
 * as a pipe-delimited tag string, ProcessFunctionAsync fills m_objDataSet, and
 * CallBackOnMainThread, holding the same lock, binds the reply, builds the title and last-update
 * text and restarts the timer. Country checks collect in m_nCountryCode and reach
 * m_nCountryCodeApply only on Apply or Enter.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_UI;
using FennoRel;

namespace MeldaNor
{
    public partial class CFrmEventCalendar : frmUIBaseAsync
    {
        #region Variable Declarations

        /// <summary>
        /// Select fields window reference
        /// </summary>
        CFrmUISelectFields m_objFrmUISelectFields;

        /// <summary>
        /// Point size CellPainting uses for the underlined description font. SetVisualSetting, the
        /// new-settings callback and both zoom handlers keep it equal to the grid cell size. While
        /// it is still 0, the Font constructor in CellPainting throws and that handler's catch logs
        /// the error, so SetVisualSetting has to run before rows are painted.
        /// </summary>
        float m_nFontSizePainting = 0;

        /// <summary>
        /// Request most recently built by FormAndProcessRequest. ProcessFunctionAsync sends this
        /// field, not an argument, so it must be assigned before StartAsyncProcess is called.
        /// </summary>
        TickerPlant_UI.tagInfoFeedRequestStructure m_stRequestStructure;

        public string m_strFormName = "CFrmEventCalendar";

        /// <summary>
        /// Reply to the calendar request. ProcessFunctionAsync fills it by reference and
        /// CallBackOnMainThread reads it, both under a lock on this object. Table 0 holds the
        /// events, table 1 the MaxDateTime and MaxTimeStamp values, and table 2 the disclaimer
        /// text.
        /// </summary>
        public DataSet m_objDataSet = new DataSet();

        /// <summary>
        /// Lookup tables from the masters request, bound as 0 countries, 1 currencies, 2
        /// categories, 3 sub-categories and 4 frequencies. Each Fill method inserts an ALL row at
        /// index 0. For countries the real entries are therefore rows 1 to Rows.Count - 1, and
        /// several checks read a country count equal to Rows.Count - 1 as "every country".
        /// </summary>
        public DataSet m_objMastersDataSet = new DataSet();

        ArrayList m_objKeyArrayList = new ArrayList();

        ArrayList m_objArrayKeyCollection = new ArrayList();

        /// <summary>
        /// Integer font size read back from the grid by the zoom handlers and stepped by 2.
        /// </summary>
        int m_nCurrentFont = 0;

        /// <summary>
        /// Last-update text: "     LUT : " followed by the formatted MaxDateTime and the zone name.
        /// It is appended to the title and to the export and print headers, and it is empty when
        /// the reply has none.
        /// </summary>
        string m_strLastUpdateTime = "";

        /// <summary>
        /// MaxTimeStamp from the last reply, sent back in the next request under tag 1103.
        /// SetAttributes and Apply reset it to -1, so the request after either one sends -1.
        /// </summary>
        int m_nLastUpdateTime = -1;

        /// <summary>
        /// Calendar kind taken from the constructor argument or the workspace ReportType. Codes 1
        /// and 2 get titles, privilege checks and headers. Any other value leaves the title and
        /// header path empty and loads no masters.
        /// </summary>
        public short m_nCalendarCode = 0;

        public string l_strInfoForCutPaste = "";

        /// <summary>
        /// Country combo text captured when the masters load. It is used in the print and export
        /// headers.
        /// </summary>
        string m_strRegionName = "";

        /// <summary>
        /// Frequency combo text shown in the print and export headers; GetEventCalanderMasters and
        /// GetDataOnEnterorApply refresh it.
        /// </summary>
        string m_strFrequency = "";

        /// <summary>
        /// Data passed to the export. It holds a full copy of the reply when every country is
        /// applied, and otherwise only the filtered, date-sorted table.
        /// </summary>
        DataSet m_DatasetForExcel = new DataSet();

        /// <summary>
        /// Value sent for tag 1135 when the applied list is ALL or holds more than one name. This
        /// class never reassigns it, so such requests send "-1", the code the ALL rows carry, and
        /// CallBackOnMainThread narrows the rows by country itself.
        /// </summary>
        string m_strRegionNameValue = "-1";  

        /// <summary>
        /// Frequency id sent as tag 1137. "-1" matches the ALL row of the frequency table.
        /// FillPeriodCombo sets it from a saved selection, and GetDataOnEnterorApply sets it from
        /// the combo.
        /// </summary>
        string m_strFrequencyValue = "-1";

        /// <summary>
        /// From date sent as tag 1127, in the ddMMMyyyy upper-case form. It stays "-1" until the
        /// masters load or Apply sets it.
        /// </summary>
        string m_strFromDate = "-1"; 

        /// <summary>
        /// To date sent as tag 1128. Both setters store the date one day after the one shown in the
        /// To box.
        /// </summary>
        string m_strToDate = "-1";

        /// <summary>
        /// Modal date picker for the From button. A new one is created on each click and disposed
        /// after ShowDialog, and the chosen value is read from CUIFunctions.CalenderDate.
        /// </summary>
        TickerPlant_UI.CFrmCalender m_objFrmCalenderFrom;

        /// <summary>
        /// Same as the From picker, for the To box.
        /// </summary>
        TickerPlant_UI.CFrmCalender m_objFrmCalenderTo;

        /// <summary>
        /// Signature of a handler that writes a time stamp, in seconds, into its ref argument.
        /// </summary>
        public delegate void m_objGetTimeStamp(ref int f_nTimeStamp);

        /// <summary>
        /// Raised once per masters load. With no subscriber, m_nTimeStamp keeps its value (0 at
        /// first), and the From date falls on the base date itself.
        /// </summary>
        public event m_objGetTimeStamp m_eventGetTimeStamp;

        string m_strSelectedFromDate = "";

        string m_strSelectedToDate = "";

        /// <summary>
        /// Seconds written by the m_eventGetTimeStamp subscriber and added to the base date in
        /// GetEventCalanderMasters.
        /// </summary>
        int m_nTimeStamp = 0;

        /// <summary>
        /// Shown by ValidationCheck when either date box is empty.
        /// </summary>
        private const string TERMINAL_DATE_SELECTION_MESSAGE = "Invalid Date";

        /// <summary>
        /// Shown when From falls after To. The comparison uses dates only.
        /// </summary>
        private const string TERMINAL_DATE_COMPARE_MESSAGE = "From date cannot be greater than To date";

        /// <summary>
        /// Shown when To lies past From plus three months. ValidationCheck computes that limit with
        /// AddMonths(3).
        /// </summary>
        private const string TERMINAL_DATE_COMPARE_MESSAGE_MONTH = "Date range should not exceed 3 months";

        /// <summary>
        /// Country names currently checked in the combo, maintained by
        /// m_TPCountryComboBox_ItemCheck. This is a pending choice: it takes effect only when
        /// GetDataOnEnterorApply copies it into m_nCountryCodeApply.
        /// </summary>
        ArrayList m_nCountryCode = new ArrayList();

        /// <summary>
        /// Country names in force for the request, client-side filtering, title, export header and
        /// workspace. WriteInWorkspace saves them joined with "~". A count equal to the masters row
        /// count minus one means ALL.
        /// </summary>
        ArrayList m_nCountryCodeApply = new ArrayList();

        /// <summary>
        /// Time zone code sent as tag 1183 and used for the LUT suffix: 1 for GMT, 2 for IST, and 0
        /// until a zone has been read from the combo.
        /// </summary>
        int m_nTimeZoneCode = 0;

        #endregion

        #region  Constructor


        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="f_nCalendarCode">To get calendar code (int 16)</param>
        public CFrmEventCalendar(short f_nCalendarCode)
        {
            try
            {
                //To get run time calendar code from workspace
                m_nCalendarCode = f_nCalendarCode;

                // Must run before any m_dgvGridView access below, because it creates the paging
                // grid and every header control.
                InitializeComponent();

                // m_nWidth and m_nHeight come from the base form and replace the designer's client
                // size.
                this.Size = new Size(m_nWidth, m_nHeight);

                // The settings target the inner DataGridView held by the paging control. Every
                // grid event below is attached to that same inner grid.
                base.SetGridProperties(this.m_dgvGridView.m_dgvGridView, false);

                //This is used to get the Y Location of the MarketWatchGrid the completeGrid is displayed after adding 
                //No of Rows /(No Of Rows Visible At a time) rows
                this.m_nGridViewStartYLocation = this.m_dgvGridView.m_dgvGridView.Location.Y;

                //Get window size of the MarketWatch to check whether the Windows has the Header and Title visible or not
                m_objWindowTitleSize = this.Size;

                base.SetUIChartAndMarketWatchProperties(true, true, true, true);

                // Header height auto-sizes so larger zoom fonts fit. Turning off
                // EnableHeadersVisualStyles lets the header colours from SetVisualSetting show
                // instead of the system theme.
                this.m_dgvGridView.m_dgvGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                this.m_dgvGridView.m_dgvGridView.EnableHeadersVisualStyles = false;

                // Events are wired to the inner grid, not to the paging control the designer
                // created.
                this.m_dgvGridView.m_dgvGridView.MouseDown += m_dgvGridView_MouseDown;

                // Double-clicking a flagged description opens its details through
                // GetEventCalendarDetails.
                this.m_dgvGridView.m_dgvGridView.CellDoubleClick += m_dgvGridView_CellDoubleClick;

                this.m_dgvGridView.m_dgvGridView.MouseMove += new MouseEventHandler(m_dgvGridView_MouseMove);
                // CellPainting underlines descriptions whose row has a true nEventFlag, the same
                // rows CellDoubleClick will open.
                this.m_dgvGridView.m_dgvGridView.CellPainting += m_dgvGridView_CellPainting;

                // After a column is dragged, m_objColumnInfo is rebuilt from the grid.
                // ColumnWidthChanged relies on that to index the profile by display position.
                this.m_dgvGridView.m_dgvGridView.ColumnDisplayIndexChanged += m_dgvGridView_ColumnDisplayIndexChanged;

                this.m_dgvGridView.m_dgvGridView.MouseUp += new MouseEventHandler(m_dgvGridView_MouseUp);

                // Column widths are written back into m_objColumnInfo as the user resizes them.
                this.m_dgvGridView.m_dgvGridView.ColumnWidthChanged += m_dgvGridView_ColumnWidthChanged;


                

            }
            catch (Exception ex)
            {
                // A failure during construction is only logged, so the form can be left partly
                // wired.
                CErrorLog.WriteLog("CFrmEventCalendar", "CFrmEventCalendar()", ex.Message, 3);
            }
        }

  
        #endregion

        #region Form Events

        /// <summary>
        ///  for manupulating startup procedure of MarketWatch Window 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmEventCalendar_Load(object sender, EventArgs e)
        {
            try
            {
                // Captures the starting size that the Title toggle later restores.
                m_objWindowTitleSize = this.Size;

                //Check for WorkSpace Load
                if (!CheckWorkSpaceLoad)
                {                   
                    // A fresh window sets itself up through SetAttributes, which also loads the
                    // masters and sends the first request.
                    SetAttributes();
                }

                else
                {
                    // A window saved as maximised gets the default size and location as its
                    // restore target.
                    if (m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;

                    }
                    try
                    {
                        // The handler is detached while the selection is cleared, so clearing does
                        // not rewrite m_nCountryCode item by item.
                        this.m_TPCountryComboBox.ItemCheck -= new System.Windows.Forms.ItemCheckEventHandler(this.m_TPCountryComboBox_ItemCheck);

                        m_TPCountryComboBox.ClearSelection();

                        this.m_TPCountryComboBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPCountryComboBox_ItemCheck);

                        // The saved country names use the same "~" separator WriteInWorkspace
                        // joins with. An empty saved value splits into a single empty entry.
                        string[] data = this.MutualFundName.Split('~');

                        // Both lists are rebuilt from the saved names, so the pending and applied
                        // choices start out equal.
                        m_nCountryCodeApply.Clear();
                        m_nCountryCode.Clear();
                        foreach (var s in data)
                        {
                            // An empty entry with a nonzero IndexCode falls back to the single
                            // country code saved in IndexCode, where -1 stands for ALL.
                            if (base.IndexCode != 0 && base.IndexCode != 0 && s == "")
                            {
                                // For ALL, the handler is attached around SetItemChecked. Its
                                // index-0 branch checks every item and refills m_nCountryCode with
                                // every country name, and the loop below copies those names into
                                // the applied list.
                                if (base.IndexCode == -1)
                                {

                                    this.m_TPCountryComboBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPCountryComboBox_ItemCheck);
                                    this.m_TPCountryComboBox.SetItemChecked(this.m_TPCountryComboBox.Items.IndexOf("ALL"), true);
                                    this.m_TPCountryComboBox.ItemCheck -= new System.Windows.Forms.ItemCheckEventHandler(this.m_TPCountryComboBox_ItemCheck);

                                    for (int i = 0; i < m_nCountryCode.Count; i++)
                                    {
                                        m_nCountryCodeApply.Add(m_nCountryCode[i]);
                                    }

                                }
                                else {
                                    // Looks the saved code up in the country masters. Row 0 there
                                    // is the inserted ALL row with code -1.
                                    DataRow[] row_Arr = m_objMastersDataSet.Tables[0].Select("nEventCountryCode= " + base.IndexCode + "");
                                    if (row_Arr.Length == 0) continue;

                                    // ItemArray[1] is taken as the country name, assuming the
                                    // masters column order. A code not found in the masters is
                                    // skipped.
                                    m_nCountryCodeApply.Add(row_Arr[0].ItemArray[1].ToString());
                                    m_nCountryCode.Add(row_Arr[0].ItemArray[1].ToString());
               
                                    this.m_TPCountryComboBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPCountryComboBox_ItemCheck);
                                    // The name read from the masters row is located in the combo
                                    // by text, so the combo must already hold the masters names.
                                    this.m_TPCountryComboBox.SetItemChecked(this.m_TPCountryComboBox.Items.IndexOf(row_Arr[0].ItemArray[1].ToString()), true);

                                    this.m_TPCountryComboBox.ItemCheck -= new System.Windows.Forms.ItemCheckEventHandler(this.m_TPCountryComboBox_ItemCheck);
                                }
                            }
                            else
                            {
                                // Names missing from the current combo are skipped, so a country
                                // no longer in the masters drops out of both lists.
                                if (this.m_TPCountryComboBox.Items.IndexOf(s) < 0) continue;
                                m_nCountryCodeApply.Add(s);
                                m_nCountryCode.Add(s);

                                // The handler is attached for this one call. Its add is guarded by
                                // Contains, so the name added just above is not duplicated in
                                // m_nCountryCode.
                                this.m_TPCountryComboBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPCountryComboBox_ItemCheck);
                                this.m_TPCountryComboBox.SetItemChecked(this.m_TPCountryComboBox.Items.IndexOf(s), true);

                                this.m_TPCountryComboBox.ItemCheck -= new System.Windows.Forms.ItemCheckEventHandler(this.m_TPCountryComboBox_ItemCheck);
                            }

                        }

                        // When the saved names cover every country, ALL is checked as well.
                        // Example: masters with 6 rows (ALL plus 5 countries) and 5 restored names
                        // gives 5 == 6 - 1.
                        if (m_nCountryCodeApply.Count == (m_objMastersDataSet.Tables[0].Rows.Count) - 1)
                        {
                            this.m_TPCountryComboBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPCountryComboBox_ItemCheck);
                            this.m_TPCountryComboBox.SetItemChecked(this.m_TPCountryComboBox.Items.IndexOf("ALL"), true);
                            this.m_TPCountryComboBox.ItemCheck -= new System.Windows.Forms.ItemCheckEventHandler(this.m_TPCountryComboBox_ItemCheck);
                        }

                        // Writes the rebuilt list back, so the workspace copy keeps only names
                        // that matched the combo.
                        WriteInWorkspace();



                    }
                    catch (Exception ex)
                    {
                        // Errors while restoring countries are logged here, so the outer steps
                        // still run and the workspace-load flag is still cleared.
                        CErrorLog.WriteLog("CFrmEventCalendar", "CFrmEventCalendar_Load()", ex.Message, 3);
                    }

                }

                // Cleared after the first load, so later FillCountryCombo and FillTimeZoneCombo
                // calls take their non-workspace branch.
                CheckWorkSpaceLoad = false;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "CFrmEventCalendar_Load()", ex.Message, 3);
            }
        }
 
        #endregion       

        #region Functions

        #region set WorkSpace
        /// <summary>
        /// set WorkSpace
        /// </summary>
        /// <returns></returns>
        public void SetAttributes()
        {
            try
            {
                string l_strTitle = "";
                //Get ReportType
                if ((ReportType != null) && ReportType != "" && ReportType != "~")
                {
                    // Any value other than null, empty or "~" must parse as Int16. Otherwise
                    // Convert throws and the catch ends the method early, leaving the rest of the
                    // setup undone.
                    m_nCalendarCode = Convert.ToInt16(ReportType);
                }

                //Store CalendarCode in Struct
                m_stFilterCriteria.m_strReportType = Convert.ToString(m_nCalendarCode);
                // l_strTitle is still empty here, so Tag and Text are cleared until the switch
                // below picks the title.
                this.Tag = l_strTitle;
                this.Text = l_strTitle;
                // The column profile is read from stored UI settings only when none exists yet, so
                // a profile already present is kept.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(Name, ref m_objColumnInfo);
                }

                // Columns are built before any data arrives, because the grid never auto-generates
                // them.
                UpdateColumnProfileInGridView(m_objColumnInfo);

                // The same menu serves the whole form and, through the right-click handler, the
                // grid.
                this.ContextMenuStrip = this.m_ContextMenuStrip;

                // Reset so the first request after setup sends -1 for tag 1103.
                m_nLastUpdateTime = -1;

                // Only wires Tick and sets the interval. The timer first starts at the end of
                // CallBackOnMainThread.
                StartRefreshTimer();

                switch (m_nCalendarCode)
                {
                    case 1:
                        l_strTitle = "Economic Calendar";

                        // The masters, and with them the first data request, load only when the
                        // privilege check returns 1. Otherwise the combos stay empty and nothing
                        // is requested from here.
                        if (1 == CUIFunctions.IsExchangePrivilegeAllowed(38))
                        {

                            GetEventCalanderMasters();

                        }
                        break;
                    case 2:
                        l_strTitle = "Forex - FX Calendar";
                        // The FX calendar needs both privilege checks to return 1.
                        if (1 == CUIFunctions.IsExchangePrivilegeAllowed(12) && 1 == CUIFunctions.IsExchangePrivilegeAllowed(17))
                        {
                            GetEventCalanderMasters();
                        }

                        break;
                }

                // Tag keeps the title so the Title toggle can restore it after blanking Text.
                this.Tag = l_strTitle;
                this.Text = l_strTitle;

                // Menu check marks follow the saved visibility flags. Changing Checked raises the
                // CheckedChanged handlers, which apply each flag to the window when it differs
                // from the designer default.
                this.m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                this.m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                this.m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

                //Check the Workspace, if then visual settings already existing
                if (VisualSettings != null)
                {
                    //Set if existing visualsettings are there
                    CVisualSettingStructure l_objVisualSetting = m_objVisualSettingWorkSpace;

                    // Saved visual settings take precedence over the stored defaults.
                    SetVisualSetting(l_objVisualSetting);
                }
                else
                {
                    // With no saved settings, the defaults are read and also stored as the
                    // workspace copy, which label LostFocus and the zoom handlers read.
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;

                    SetVisualSetting(m_objVisualSetting);
                }

                // Applies the saved scroll bar choice and ticks its menu item.
                SetScrollBars(ScrollBars);

                // Restores the saved heading text. Its TextChanged handler writes the same value
                // back into m_strLabel.
                this.m_TxtBoxLabel.Text = m_strLabel;
                this.m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;

                //Store Filter Attributes in Structure

                if ((this.m_TPPeriodComboBox.Text != "") && (m_TPCountryComboBox.Text != ""))
                {
                    // Stores the current frequency id and country value for the workspace, but
                    // only when both combos show text.
                    m_stFilterCriteria.m_nUpSideGapValue = Convert.ToInt32(m_TPPeriodComboBox.SelectedValue);
                    m_stFilterCriteria.m_nIndexCode = Convert.ToInt32(this.m_TPCountryComboBox.SelectedValue);
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "SetAttributes()", ex.Message, 3);
            }
        }
 
        #endregion

        #region GetWindowName
        /// <summary>
        /// Returns the same text that m_strFormName starts with.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmEventCalendar";
        }
 
        #endregion

        #region ContextMenu Strip Events

        /// <summary>
        /// On Click of the Popup menu will invoke the VisualSettings Form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                // Opens the settings dialog pre-filled from the grid's current look. The dialog
                // applies changes through m_objVisualSettings_SetNewVisualSettings and is disposed
                // once ShowDialog returns.
                if (this.m_dgvGridView.m_dgvGridView != null)
                {
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// set visual settings
        /// </summary>
        /// <returns></returns>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                // Even rows and the grid background share one colour, so the area below the last
                // row matches the rows.
                this.m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                this.m_dgvGridView.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;

                this.m_dgvGridView.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                // Keeps the description underline font the same size as the rest of the grid.
                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;

                Font gridFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.m_dgvGridView.Font = gridFont;

                // An empty colour means none was saved, so the label falls back to the
                // CUIConstants defaults.
                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    this.m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    this.m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }
                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                    this.m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    this.m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                Font labelFont;

                // A missing label font name, or a size of 0, falls back to Tahoma 12 with style
                // value 1, FontStyle.Bold.
                if ((f_objVisualSettings.m_strLblFontName == null) || (f_objVisualSettings.m_nLblFontSize == 0))
                {
                    labelFont = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                    this.m_TxtBoxLabel.Font = labelFont;
                }
                else
                {
                    labelFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    this.m_TxtBoxLabel.Font = labelFont;
                }

                #region Column Colour Settings

                // Header colours change only when set; otherwise the current ones stay.
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    this.m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;

                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    this.m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                }
                #endregion


                // The label strip is resized to fit the new label font.
                this.m_PanelLabel.Height = this.m_TxtBoxLabel.Height;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "SetVisualSetting()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Returns the Visual Settings structure
        /// </summary>
        /// <returns></returns>
        private CVisualSettingStructure FillSettingStructure()
        {
            // Snapshot of the grid and label appearance. If reading a property throws, the partly
            // filled structure is still returned.
            CVisualSettingStructure l_objVisualSetting = new CVisualSettingStructure();

            try
            {
                l_objVisualSetting.m_stColorEvenColor = this.m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.BackColor;
                l_objVisualSetting.m_stColorOddColor = this.m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                l_objVisualSetting.m_stColorForeColor = this.m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                l_objVisualSetting.m_strFontName = this.m_dgvGridView.m_dgvGridView.Font.Name;
                // Size comes from DefaultCellStyle, which the zoom buttons change, while name and
                // style come from the grid Font.
                l_objVisualSetting.m_nFontSize = this.m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font.Size;
                l_objVisualSetting.m_nFontStyle = this.m_dgvGridView.m_dgvGridView.Font.Style;

                l_objVisualSetting.m_DataGridViewCellBorderStyleGridLines = this.m_dgvGridView.m_dgvGridView.CellBorderStyle;
                l_objVisualSetting.m_stGridColor = this.m_dgvGridView.m_dgvGridView.GridColor;

                l_objVisualSetting.m_stLblBackColor = this.m_TxtBoxLabel.BackColor;
                l_objVisualSetting.m_stLblForeColor = this.m_TxtBoxLabel.ForeColor;
                l_objVisualSetting.m_strLblFontName = this.m_TxtBoxLabel.Font.Name;
                l_objVisualSetting.m_nLblFontSize = this.m_TxtBoxLabel.Font.Size;
                l_objVisualSetting.m_nLblFontStyle = this.m_TxtBoxLabel.Font.Style;

                l_objVisualSetting.m_objColumnForeColor = this.m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                l_objVisualSetting.m_objColumnBackColor = this.m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "FillSettingStructure()", ex.Message, 3);
            }
            return l_objVisualSetting;
        }

        /// <summary>
        /// set New Visual Settings
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                // Unlike SetVisualSetting, every value is applied as given, with no fallback for
                // empty colours or a missing label font.
                this.m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                this.m_dgvGridView.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;

                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;

                this.m_dgvGridView.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                this.m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                this.m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
             

                Font gridFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                this.m_dgvGridView.m_dgvGridView.Font = gridFont;

                // Cells and headers get their own Font objects, so both follow the new size even
                // after zoom set them separately.
                this.m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);



                this.m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                this.m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                this.m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                this.m_PanelLabel.Height = this.m_TxtBoxLabel.Height;

                // Stored as the workspace copy that label LostFocus and the zoom handlers read.
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // Closes the dialog from inside its own callback. ShowDialog in the menu handler
                // then returns and disposes it.
                m_objVisualSettings.Close();

                // Only a save request writes the settings to the XML store under the form name.
                if (f_bSave)
                {
                    WriteXMLVisualSettings(Name, f_objVisualSettings);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "m_objVisualSettings_SetNewVisualSettings()", ex.Message, 3);
            }
        }

        #endregion

        #region Column Related Functions, Sorting ,Selecting, Showing etc.

        /// <summary>
        /// Update ColumnProfile In Grid View
        /// </summary>
        /// <param name="f_objColumnInfo"></param>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {

                // Columns are rebuilt from scratch on every call, with AutoGenerateColumns off, so
                // binding a table shows only the profile's columns.
                this.m_dgvGridView.m_dgvGridView.Columns.Clear();
                this.m_dgvGridView.m_dgvGridView.AutoGenerateColumns = false;
                // Names and display names are ASCII byte arrays. DataPropertyName equals the name,
                // so each column binds to the reply column of that name.
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    this.m_dgvGridView.m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));

                    this.m_dgvGridView.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    this.m_dgvGridView.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;

                    this.m_dgvGridView.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    this.m_dgvGridView.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;

                    if (!this.m_bIsSortingAllowed)
                    {
                        // Index i addresses the column just added, because the collection was
                        // cleared first.
                        this.m_dgvGridView.m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }

                // On a workspace load with a non-empty profile, hidden nEventFlag and nSerialNo
                // columns are appended to both the grid and the profile, since CellPainting and
                // CellDoubleClick read them by name. Example: with 6 selected columns, nEventFlag
                // takes slot 6, nSerialNo slot 7, and the count ends at 8.
                if (this.m_bCheckWorkSpaceLoad && f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns != 0)
                {
                    if (!m_dgvGridView.m_dgvGridView.Columns.Contains("nEventFlag"))
                    {
                        m_dgvGridView.m_dgvGridView.Columns.Add("nEventFlag", "nEventFlag");
                        // Writing at index m_nNoOfSelectedColumns requires m_objColumnAttr to have
                        // free slots past the selected entries.
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btName = Encoding.ASCII.GetBytes("nEventFlag");
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nColoumnId = 1512;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btDisplayName = Encoding.ASCII.GetBytes("EventFlag");
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NEVENT_FLAG = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nWidth = 80;
                        f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns += 1;
                        m_dgvGridView.m_dgvGridView.Columns["nEventFlag"].DataPropertyName = "nEventFlag";

                    }

                    if (!m_dgvGridView.m_dgvGridView.Columns.Contains("nSerialNo"))
                    {
                        m_dgvGridView.m_dgvGridView.Columns.Add("nSerialNo", "nSerialNo");
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btName = Encoding.ASCII.GetBytes("nSerialNo");
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nColoumnId = 1513;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btDisplayName = Encoding.ASCII.GetBytes("SerialNo");
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NSERIAL_NO = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nWidth = 80;
                        f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns += 1;
                        m_dgvGridView.m_dgvGridView.Columns["nSerialNo"].DataPropertyName = "nSerialNo";

                    }
                }

                // Both helper columns are hidden, whether they were added here or already came
                // with the profile.
                if (m_dgvGridView.m_dgvGridView.Columns.Contains("nEventFlag"))
                {
                    m_dgvGridView.m_dgvGridView.Columns["nEventFlag"].Visible = false;
                }
                if (m_dgvGridView.m_dgvGridView.Columns.Contains("nSerialNo"))
                {
                    m_dgvGridView.m_dgvGridView.Columns["nSerialNo"].Visible = false;
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "UpdateColumnProfileInGridView()", ex.Message, 3);
            }
        }

        /// <summary>
        /// On Menu Select Fields
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                // The live profile is rebuilt from the grid first, so the dialog starts from the
                // current order and widths. The default profile is passed alongside it.
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                base.FillColumnProfile(m_dgvGridView.m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;
                CUIColumnInfo l_objDefaultProfile = new CUIColumnInfo();
                base.ReturnDefaultProfile(ref l_objDefaultProfile, Name);

                m_objFrmUISelectFields = new CFrmUISelectFields(l_objDefaultProfile, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += m_objFrmUISelectFields_m_eventApplySelectFields;
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "m_MenuItemSelectFields_Click()", ex.Message, 3);
            }
        }


        /// <summary>
        /// On Apply into the Grid Selected Columns Profile is set, Saved and set into the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // The data source is cleared before the rebuild. Afterwards the last reply, if
                // there is one, is bound again to the new columns with TPNoOfRecords set to 50.
                m_dgvGridView.TPDataSource = null;
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);

                if (m_objDataSet.Tables.Count > 0)
                {
                    m_dgvGridView.TPNoOfRecords = 50;
                    m_dgvGridView.TPDataSource = m_objDataSet.Tables[0];
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "m_objFrmUISelectFields_m_eventApplySelectFields()", ex.Message, 3);
            }
        }



        /// <summary>
        /// on Click of the ExportToExcel Popup menu used to export the contents of the grid to Excel file
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Sets the shared export title first. Codes other than 1 and 2 leave both header
                // and footer paths empty.
                TickerPlant_UI.frmUIBase.m_strExportToExcelTitle = "CFrmEventCalendar";
                string l_strHeaderLabel = "";
                string l_strFooterLabel = "";

                switch (m_nCalendarCode)
                {
                    case 1:
                        l_strHeaderLabel = "EconData >>Economic Calendar";
                        l_strFooterLabel = "EconData - Economic Calendar";

                        break;
                    case 2:
                        l_strHeaderLabel = "Forex >>FX Calendar";
                        l_strFooterLabel = "Forex - FX Calendar";
                        break;
                }
                if (this.m_TPCountryComboBox.SelectedValue != null)
                {
                    if (this.m_TPCountryComboBox.SelectedValue != "-1")
                    {
                        l_strHeaderLabel = l_strHeaderLabel + " >>" + m_LabelCountry.Text + ": " + m_strRegionName;
                    }
                }



                // Country part of the header. One applied name is shown as is, every country as
                // ALL, and anything else as the names joined with "| ". Example: {"A", "B", "C"}
                // out of a larger list gives "Country: A| B| C".
                if (m_nCountryCodeApply.Count == 1)
                {
                    l_strHeaderLabel = l_strHeaderLabel + " >>" + m_LabelCountry.Text + ": " + m_nCountryCodeApply[0];
                }
                else
                {
                    string var = null;

                    if (m_nCountryCodeApply.Count == m_objMastersDataSet.Tables[0].Rows.Count - 1)
                    {
                        l_strHeaderLabel = l_strHeaderLabel + " >>" + m_LabelCountry.Text + ": " + "ALL";
                    }
                    else
                    {

                        var = String.Join("| ", (string[])m_nCountryCodeApply.ToArray(typeof(string)));

                        l_strHeaderLabel = l_strHeaderLabel + " >>" + m_LabelCountry.Text + ": " + var;
                    }

                }

                // The frequency is added unless its value is "-1", the ALL row.
                if (this.m_TPPeriodComboBox.SelectedValue != null)
                {
                    if (Convert.ToString(this.m_TPPeriodComboBox.SelectedValue) != "-1")
                    {
                        l_strHeaderLabel = l_strHeaderLabel + " >>" + m_LabelPeriod.Text + ": " + m_strFrequency;
                    }
                }
                // Exports m_DatasetForExcel, so the file holds what the last reply left there. The
                // LUT text is appended to the header, and the footnotes text is passed along.
                base.l_objExportToExcel_m_objEventGetCSVString(m_DatasetForExcel, m_dgvGridView.m_dgvGridView, this, l_strFooterLabel, l_strHeaderLabel + " >>" + m_strLastUpdateTime, m_RichTextBoxFootNotes.Text);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "exportToExcelToolStripMenuItem_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// on Click of the Print Preview will preview the contents of the datagridview before  printing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // While previewing refresh window to move it from contextment 
                this.Refresh();

                // The header carries the calendar kind, the country and frequency where set, and
                // the LUT on a second line.
                string HeaderLabel = "";

                switch (m_nCalendarCode)
                {
                    case 1:
                        HeaderLabel = "EconData >>Economic Calendar";

                        break;
                    case 2:
                        HeaderLabel = "Forex >>FX Calendar";
                        break;
                }

                if (this.m_TPCountryComboBox.SelectedValue != null)
                {
                    if (this.m_TPCountryComboBox.SelectedValue != "-1")
                    {
                        HeaderLabel = HeaderLabel + " >>" + m_LabelCountry.Text + ": " + m_strRegionName;
                    }
                }

                if (this.m_TPPeriodComboBox.SelectedValue != null)
                {
                    if (Convert.ToString(this.m_TPPeriodComboBox.SelectedValue) != "-1")
                    {
                        HeaderLabel = HeaderLabel + " >>" + m_LabelPeriod.Text + ": " + m_strFrequency;
                    }
                }




                if (m_strLastUpdateTime != "")
                    HeaderLabel = HeaderLabel + "\n >>" + m_strLastUpdateTime;
                else
                    HeaderLabel = HeaderLabel;

                // Tag supplies the title. The disclaimer is the static text CallBackOnMainThread
                // last stored.
                SetPrinterParameters(m_dgvGridView.m_dgvGridView, (string)Tag, HeaderLabel, TickerPlant_UI.frmUIBase.m_strECONCalendarDisclaimer);
                PrintPreview();


            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "m_ToolStripMenuItemPrintPreview_Click()", ex.Message, 3);
            }
        }


        /// <summary>
        /// on Click of the Print Popup menu print the contants of the datagridview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            try
            {

                // Builds the same header as Print Preview, then prints directly without the
                // preview step.
                string HeaderLabel = "";

                switch (m_nCalendarCode)
                {
                    case 1:
                        HeaderLabel = "EconData >>Economic Calendar";

                        break;
                    case 2:
                        HeaderLabel = "Forex >>FX Calendar";
                        break;
                }


                if (this.m_TPCountryComboBox.SelectedValue != null)
                {
                    if (this.m_TPCountryComboBox.SelectedValue != "-1")
                    {
                        HeaderLabel = HeaderLabel + " >>" + m_LabelCountry.Text + ": " + m_strRegionName;
                    }
                }

                if (this.m_TPPeriodComboBox.SelectedValue != null)
                {
                    if (Convert.ToString(this.m_TPPeriodComboBox.SelectedValue) != "-1")
                    {
                        HeaderLabel = HeaderLabel + " >>" + m_LabelPeriod.Text + ": " + m_strFrequency;
                    }
                }

                if (m_strLastUpdateTime != "")
                    HeaderLabel = HeaderLabel + "\n >>" + m_strLastUpdateTime;
                else
                    HeaderLabel = HeaderLabel;

                SetPrinterParameters(m_dgvGridView.m_dgvGridView, (string)Tag, HeaderLabel, TickerPlant_UI.frmUIBase.m_strECONCalendarDisclaimer);
                base.Print();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "m_ToolStripMenuItemPint_Click()", ex.Message, 3);
            }
        }
 
        #endregion

        #region Timer

        private void StartRefreshTimer()
        {
            try
            {
                // Each call adds a Tick subscription, and only SetAttributes makes this call.
                m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);

                // The interval is 15000 ms, i.e. 15 seconds.
                m_objRefreshTimer.Interval = Convert.ToInt32(15000L);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "StartRefreshTimer()", ex.Message, 1);
            }
        }

        /// <summary>
        /// on timer tick request the calendar data again
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The timer is stopped before requesting, so no further tick fires while this
                // request is outstanding. CallBackOnMainThread starts it again.
                m_objRefreshTimer.Stop();
                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "m_objRefreshTimer_Tick()", ex.Message, 1);
            }
        }
 
        #endregion

        #region  Process Web Request

        public void FormAndProcessRequest()
        {
            try
            {   

                string l_strMutualFundFilter = "";

                //Form Structure For Web Request

                //structure to send to Web Service
                m_stRequestStructure = new TickerPlant_UI.tagInfoFeedRequestStructure();
                // Segment, instrument type and message code are fixed for this request, and the
                // user id and key are sent as null.
                m_stRequestStructure.l_nSegmentId = 1;
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;

                //Build The RequestStructure

                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.REQUEST_EVENT_CALANDER);
                              
                m_stRequestStructure.l_nInstrumentType = 1;

                // If the filter build fails, nothing is sent.
                if (-1 == FillFilterCriteria(ref l_strMutualFundFilter))
                    return;

                if (m_nCountryCodeApply.Count >= 0)
                {

                    // The filter string is sent as ASCII bytes.
                    m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strMutualFundFilter);

                    ProcessWebRequest(this, m_stRequestStructure);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "FormAndProcessRequest()", ex.Message, 3);
            }
        }


        /// <summary>
        /// for making web request
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, TickerPlant_UI.tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // Only StartAsyncProcess is called. The request goes out through
                // ProcessFunctionAsync, which reads m_stRequestStructure rather than these
                // arguments.
                StartAsyncProcess();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "ProcessWebRequest()", ex.Message, 3);
            }
        }

        private short FillFilterCriteria(ref string f_strFilter)
        {
            try
            {   

                // Category, sub-category and type always go as -1 here. Only calendar code,
                // country, frequency, last update, dates and time zone vary.
                string l_strRequestStructure = "";
                string l_strCurrencyFilter = null;
                string l_strTypeFilter = "-1";  //type
                string l_strCategoryFilter = "-1";
                string l_strSubCategoryFilter = "-1";
                string l_strPeriodType = m_strFrequencyValue;

                // An empty name is removed so it cannot count as a country. Only its first
                // occurrence is removed.
                if (m_nCountryCodeApply.Contains(""))
                {
                    m_nCountryCodeApply.RemoveAt(m_nCountryCodeApply.IndexOf(""));
                }

                //Currency
                if (m_nCountryCodeApply.Count == 1)
                {
                    // With one applied name, ALL sends m_strRegionNameValue. Any other name sends
                    // the first column of its masters row, found by name with quotes doubled for
                    // the filter expression.
                    if (m_nCountryCodeApply[0].ToString() == "ALL")
                    {
                        l_strCurrencyFilter = 1135 + "=" + m_strRegionNameValue + '|';
                    }
                    else
                    {
                        DataRow[] row_Arr = m_objMastersDataSet.Tables[0].Select("sEventCountryName= '" + m_nCountryCodeApply[0].ToString().Replace("'", "''") + "'");

                        l_strCurrencyFilter = 1135 + "=" + row_Arr[0].ItemArray[0].ToString() + '|';
                    }
                  
                }
                else
                {
                    // With several names, or none, m_strRegionNameValue is sent, and
                    // CallBackOnMainThread keeps only rows whose Location is in the applied list.
                    l_strCurrencyFilter = 1135 + "=" + m_strRegionNameValue + '|';
                }

                // Example: calendar 1, one country whose masters code is 7, frequency ALL, first
                // request, zone IST gives
                // "|1134=1|1129=-1|1131=-1|1135=7|1136=-1|1137=-1|1103=-1|1127=<from>|1128=<to>|1183=2|".
                // Each pair ends with "|", and the currency part carries its own.
                l_strRequestStructure = "|" + 1134 + "=" + m_nCalendarCode + "|"
                    + 1129 + "=" + l_strCategoryFilter + "|"
                    + 1131 + "=" + l_strSubCategoryFilter + "|"
                    + l_strCurrencyFilter
                    + 1136 + "=" + l_strTypeFilter + "|"
                    + 1137 + "=" + l_strPeriodType + "|"
                    + 1103 + "=" + m_nLastUpdateTime + "|"
                    + 1127 + "=" + m_strFromDate + "|"
                    + 1128 + "=" + m_strToDate + "|"
                    + 1183 + "=" + m_nTimeZoneCode + "|";
                
                f_strFilter = l_strRequestStructure;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "FillFilterCriteria()", ex.Message, 3);
                // -1 makes FormAndProcessRequest return without sending; 0 means the filter string
                // was set.
                return -1;
            }
            return 0;
        }


        public override void ProcessFunctionAsync()
        {
            // Takes the same lock on m_objDataSet that CallBackOnMainThread takes while reading
            // the reply.
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);

            }
        }

         
        #endregion

        #region Float form window

        /// <summary>
        /// Set the Window to Float true or false
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    // The docked location is kept so unchecking Float puts the window back where
                    // it was.
                    m_objDockLocation = Location;
                    // Clearing MdiParent detaches the form from its container before
                    // FloatChildWindow runs.
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    Location = m_objDockLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "m_ToolStripMenuItemFloat_CheckedChanged()", ex.Message, 3);
            }
        }
 
        #endregion

        #region Turn On Or Off Title Bar

        /// <summary>
        /// Turn off or on the Form Title bar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked)
                {
                    // Restores the caption from Tag, where the current title is always kept.
                    ControlBox = true;
                    Text = (string)Tag;
                    m_bIsTitileVisible = true;
                }
                else
                {
                    Text = "";
                    ControlBox = false;
                    m_bIsTitileVisible = false;
                }
                // Resets the outer size to the one captured when the menu opened, so showing or
                // hiding the caption does not resize the window.
                Size = m_objWindowTitleSize;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "m_ToolStripMenuItemTitle_CheckedChanged()", ex.Message, 3);
            }
        }
 
        #endregion

        #region Hide or show the Header

        /// <summary>
        /// Hide or show the header panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemHeader.Checked)
                {
                    // Hiding the header panel lets the docked grid panel take the freed height.
                    m_PanelHeader.Visible = true;
                    m_bIsHeaderVisible = true;
                }
                else
                {
                    m_PanelHeader.Visible = false;
                    m_bIsHeaderVisible = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "m_ToolStripMenuItemHeader_CheckedChanged()", ex.Message, 3);
            }
        }
 
        #endregion

        #region Key Press Events

        /// <summary>
        /// Enable Data Grid Zoom in nad zoom out  functionality
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmEventCalendar_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is on, so these keys reach the form even while a child control has
                // focus. Escape closes the window.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                // && binds tighter than ||, so each half needs Ctrl. Both the keypad and main-row
                // plus and minus keys zoom.
                if (e.Control && e.KeyCode == Keys.Add || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.Subtract || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "CFrmEventCalendar_KeyDown()", ex.Message, 3);
            }
        }

        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                // The current size is rounded to an int by Convert.ToInt32, then raised by 2 while
                // it is at most 20. Example: 8.25 reads as 8 and becomes 10; 20 becomes 22, and 22
                // stays put.
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(this.m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont += 2;
                    m_nFontSizePainting = m_nCurrentFont;
                    // Cells and headers get the new size. The grid Font keeps its old size and
                    // supplies only the name and style.
                    this.m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font = new Font(this.m_dgvGridView.m_dgvGridView.Font.Name, m_nCurrentFont, this.m_dgvGridView.m_dgvGridView.Font.Style);
                    this.m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(this.m_dgvGridView.m_dgvGridView.Font.Name, m_nCurrentFont, this.m_dgvGridView.m_dgvGridView.Font.Style);
                    // The workspace copy, when there is one, records the new size too.
                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "m_btnZoomIn_Click()", ex.Message, 3);
            }
        }

        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                // Lowers the size by 2 while the rounded value is at least 10. Example: 10 becomes
                // 8, 11 becomes 9, and 9 or 8 stays unchanged.
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(this.m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont -= 2;
                    m_nFontSizePainting = m_nCurrentFont;
                    this.m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font = new Font(this.m_dgvGridView.m_dgvGridView.Font.Name, m_nCurrentFont, this.m_dgvGridView.m_dgvGridView.Font.Style);
                    this.m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(this.m_dgvGridView.m_dgvGridView.Font.Name, m_nCurrentFont, this.m_dgvGridView.m_dgvGridView.Font.Style);

                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "m_btnZoomOut_Click()", ex.Message, 3);
            }
        }



        #endregion

        /// <summary>
        /// On open of popup menu set attributes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                //Get the Form size 
                m_objWindowTitleSize = this.Size;
                // Export is enabled only when the user privilege check passes, the grid has rows
                // and more than three columns, and the global export flag is set. ColumnCount
                // includes hidden columns such as nEventFlag and nSerialNo.
                if (0 == CUIFunctions.IsUserPrivilegesAllowed(19, 21))
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    if (m_dgvGridView.m_dgvGridView.RowCount == 0 || (m_dgvGridView.m_dgvGridView.ColumnCount <= 3))
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                    else
                    {
                        if (CUIFunctions.ExportToExcel) { m_ToolStripMenuItemExportExcel.Enabled = true; }
                        else { m_ToolStripMenuItemExportExcel.Enabled = false; }
                    }
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "m_ContextMenuStrip_Opening()", ex.Message, 3);
            }
        }

        #region DataGridView Control Events

        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Indexes the profile by DisplayIndex, so it relies on m_objColumnInfo being in
                // display order, which ColumnDisplayIndexChanged keeps by rebuilding it from the
                // grid.
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = (int)e.Column.Width;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "m_dgvGridView_ColumnWidthChanged()", ex.Message, 3);
            }
        }

        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // A click on the header panel brings this child window to the front.
                BringToFront();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "m_PanelHeader_MouseUp()", ex.Message, 3);
            }
        }


        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                BringToFront();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "m_dgvGridView_MouseUp()", ex.Message, 3);
            }
        }
 
        #endregion

        #region Scroll Bar Events and Functionality

        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }

        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                // Each sub-item goes through SetScrollBars, which keeps the grid, the base
                // property and the check marks in step.
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "m_ToolStripMenuItemScrollBarNone_Click()", ex.Message, 3);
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
                CErrorLog.WriteLog("CFrmEventCalendar", "m_ToolStripMenuItemScrollBarHorizontal_Click()", ex.Message, 3);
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
                CErrorLog.WriteLog("CFrmEventCalendar", "m_ToolStripMenuItemScrollBarVertical_Click()", ex.Message, 3);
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
                CErrorLog.WriteLog("CFrmEventCalendar", "m_ToolStripMenuItemScrollBarBoth_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Set the ScrollBars on the MarketWatch
        /// </summary>
        /// <param name="f_objScrollBar"></param>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                // Unchecks every sub-item, stores the choice in the base property, then ticks the
                // one that matches, so exactly one item is checked for each of the four values.
                this.m_dgvGridView.m_dgvGridView.ScrollBars = f_objScrollBar;
                foreach (ToolStripMenuItem objMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    objMenuItem.Checked = false;
                }
                base.ScrollBars = f_objScrollBar;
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
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "SetScrollBars()", ex.Message, 3);
            }
        }
 
        #endregion

        #region DataGrid Column Movement

        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                //Update the Column Information
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                // Rebuilds the whole profile from the grid after a column is dragged, replacing
                // m_objColumnInfo.
                base.FillColumnProfile(m_dgvGridView.m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, 3);
            }
        }
 
        #endregion

        #region Label Related Events and Functionality

        /// <summary>
        /// Changed the Visibility of the Label
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Hiding the label panel lets the body panel take its height.
                if (m_ToolStripMenuItemLabel.Checked)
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
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "m_ToolStripMenuItemLabel_CheckedChanged()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Text Changed event stores the label text
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps m_strLabel in step with the text box. SetAttributes puts the text back on
                // load.
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "m_TxtBoxLabel_TextChanged()", ex.Message, 3);
            }
        }

        /// <summary>
        /// On KeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter moves focus to the body, ending the edit and raising LostFocus. Any other
                // key first clears the "ENTER HEADING HERE" prompt so typing replaces it. The box
                // upper-cases input, so the comparison is with the upper-case prompt.
                if (e.KeyData == Keys.Return)
                {
                    m_PanelBody.Focus();
                }
                else if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                    m_TxtBoxLabel.Text = "";
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "m_TxtBoxLabel_KeyDown()", ex.Message, 3);
            }
        }

        /// <summary>
        /// On MouseDown Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // A click selects the prompt text and switches to menu colours while the heading
                // is edited.
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                    m_TxtBoxLabel.SelectAll();


                m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;



            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "m_TxtBoxLabel_MouseDown()", ex.Message, 3);
            }
        }

        /// <summary>
        /// On Lost Focus Set Visual Settings
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Restores the label colours from the workspace visual settings. If that copy is
                // null, the access throws and the catch logs it.
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "m_TxtBoxLabel_LostFocus()", ex.Message, 3);
            }
        }
        #endregion

        /// <summary>
        /// On MouseDown of datagrid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Runs the Opening handler directly, which ignores its arguments, so the export
                // item's state is current, then selects the cell under the pointer. HitTest
                // returns -1 over headers and empty space, and the bounds check skips those cases.
                if (e.Button == MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo l_objInformation = m_dgvGridView.m_dgvGridView.HitTest(e.X, e.Y);
                    if (l_objInformation.RowIndex >= 0 && l_objInformation.ColumnIndex >= 0)
                    {
                        m_dgvGridView.m_dgvGridView[l_objInformation.ColumnIndex, l_objInformation.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "m_dgvGridView_MouseDown()", ex.Message, 3);
            }
        }

        /// <summary>
        /// On MouseMove of the Datagrid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Only a drag with the left button is passed to the base handler.
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    this.m_DgvControl_MouseMove(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "m_dgvGridView_MouseMove()", ex.Message, 3);
            }
        }

        #region Child Form Events

        /// <summary>
        /// to close the form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which stops the refresh timer.
            this.Close();
        }

        /// <summary>
        /// to minimize the form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {

            // Minimising clears the maximised flag, so Restore can tell which state it is
            // returning from.
            this.WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;

            }
            m_bMaximize = false;
        }

        /// <summary>
        /// to maximise the form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // The flag is set false just before the test, so this handler always clears the
            // minimised flag, marks the window maximised and calls Maximise.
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
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// to restore the size of the form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // The first Restore after a workspace load goes to the default size and location and
            // clears the flag. After that, from minimised and not maximised it maximises, from
            // maximised it returns to m_objRestoreSize and m_objLocation, and with neither flag
            // set it does nothing.
            if (m_bCheckWorkSpaceLoad)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;

            }
            else
            {
                if (!m_bMaximize)
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                        this.m_bMaximize = true;
                        base.Maximise(this);
                    }

                }
                else
                {
                    if (m_bMinimize)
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

        #region Copy,Cut,Paste,share Event

        private void m_MenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Hands this form to the base copy event.
                base.fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "m_MenuItemCopyObject_Click()", ex.Message, 3);
            }
        }

        private void m_ToolStripMenuItemCutObjet_Click(object sender, EventArgs e)
        {
            // Hands this form to the base cut event, without the try and log used elsewhere.
            base.fireEventCutObject(this);
        }
 
        #endregion

        #region MasterFunctionality

        /// <summary>
        /// Returns -1 when the country table is empty or the combo ends up empty. Otherwise it
        /// returns 0, including when there is no table at all.
        /// </summary>
        private short FillCountryCombo()
        {
            try
            {
                if (m_objMastersDataSet.Tables.Count != 0)
                {
                    if (m_objMastersDataSet.Tables[0].Rows.Count <= 0) return -1;

                    // Column 1 of row 0 is compared with "ALL", so the ALL row is inserted only
                    // once even if this runs again on the same masters.
                    if (m_objMastersDataSet.Tables[0].Rows[0][1] != DBNull.Value)
                    {
                        if (Convert.ToString(m_objMastersDataSet.Tables[0].Rows[0][1]) != "ALL")
                        {
                            DataRow l_newDataRow = m_objMastersDataSet.Tables[0].NewRow();
                            CTickerPlantCheckComboBoxItem selectItem = new CTickerPlantCheckComboBoxItem("SELECT", true);
                            selectItem.Tag = "0";
                            m_TPCountryComboBox.Text = "SELECT";
                            // Set before the insert, so Rows.Count + 1 equals the row count
                            // including ALL.
                            m_TPCountryComboBox.MaxDropDownItems = m_objMastersDataSet.Tables[0].Rows.Count + 1;
                            l_newDataRow["sEventCountryName"] = "ALL";
                            // ALL carries code -1, the same value the other ALL rows and the
                            // request defaults use.
                            l_newDataRow["nEventCountryCode"] = -1;
                            // Inserted at 0, so combo item 0 is ALL, which
                            // m_TPCountryComboBox_ItemCheck treats as index 0.
                            m_objMastersDataSet.Tables[0].Rows.InsertAt(l_newDataRow, 0);
                        }
                    }

                    m_TPCountryComboBox.DisplayMember = "sEventCountryName";
                    m_TPCountryComboBox.ValueMember = "nEventCountryCode";

                    try
                    {

                        // Items are added in masters-row order, so a combo index equals its
                        // masters row index. The ItemCheck handler depends on that to look up
                        // names.
                        for (int loop = 0; loop < m_objMastersDataSet.Tables[0].Rows.Count; loop++)
                        {
                            CTickerPlantCheckComboBoxItem item = new CTickerPlantCheckComboBoxItem(Convert.ToString(m_objMastersDataSet.Tables[0].Rows[loop]["sEventCountryName"]), true);
                            item.Tag = Convert.ToString(loop + 1);

                            m_TPCountryComboBox.Items.Add(item.Text);

                        }
                        // Everything is checked with the handler detached. Both lists are then
                        // filled directly, so a new window starts with every country applied.
                        this.m_TPCountryComboBox.ItemCheck -= new System.Windows.Forms.ItemCheckEventHandler(this.m_TPCountryComboBox_ItemCheck);
                        this.m_TPCountryComboBox.selectAllItems();

                        this.m_TPCountryComboBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPCountryComboBox_ItemCheck);

                        // Starts at 1 to skip ALL. Example: ALL plus 4 countries gives 4 names in
                        // each list, which the Rows.Count - 1 checks read as every country.
                        for (int j = 1; j < m_objMastersDataSet.Tables[0].Rows.Count; j++)
                        {
                            m_nCountryCodeApply.Add(m_objMastersDataSet.Tables[0].Rows[j]["sEventCountryName"].ToString());
                            m_nCountryCode.Add(m_objMastersDataSet.Tables[0].Rows[j]["sEventCountryName"].ToString());
                        }
                    }
                    catch (Exception)
                    {
                        
                    }

                    if (m_TPCountryComboBox.Items.Count <= 0) return -1;
                }

                // On a fresh window the full country list is written to the workspace right away.
                if (!base.CheckWorkSpaceLoad)
                {

                    WriteInWorkspace();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "FillCountryComboBox()", ex.Message, 3);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Offers GMT and IST. A workspace load restores saved code 1 as GMT and 2 as IST; 0, -1,
        /// any other code and every fresh window get IST. The codes match those
        /// GetEventCalanderMasters stores in m_stFilterCriteria.m_nPremiumTypeCode.
        /// </summary>
        private short FillTimeZoneCombo()
        {
            try
            {
                m_TPComboBoxTimeZone.Items.Clear();
                m_TPComboBoxTimeZone.Items.Add("GMT");
                m_TPComboBoxTimeZone.Items.Add("IST");
                if (CheckWorkSpaceLoad)
                {
                    if ((PremiumTypeCode != 0) && (PremiumTypeCode != -1))
                    {
                        switch (PremiumTypeCode)
                        {
                            case 1:
                                m_TPComboBoxTimeZone.Text = "GMT";
                                break;
                            case 2:
                                m_TPComboBoxTimeZone.Text = "IST";
                                break;

                            default:
                                m_TPComboBoxTimeZone.Text = "IST";
                                break;
                        }
                    }
                    else
                    {
                        m_TPComboBoxTimeZone.Text = "IST";
                    }
                }
                else
                {
                    m_TPComboBoxTimeZone.Text = "IST";
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "FillTimeZoneCombo()", ex.Message, 3);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Binds table 1 with an ALL row of id -1 on top and reselects the saved Currency value. It
        /// returns -1 only for an empty table or combo; with fewer than two tables it returns 0 and
        /// binds nothing.
        /// </summary>
        private short FillCurrencyCombo()
        {
            try
            {
                if (m_objMastersDataSet.Tables.Count > 1)
                {
                    if (m_objMastersDataSet.Tables[1].Rows.Count <= 0) return -1;

                    // Column 0 of row 0 is compared with "ALL", so a second call does not insert
                    // another row.
                    if (m_objMastersDataSet.Tables[1].Rows[0][0] != DBNull.Value)
                    {
                        if (Convert.ToString(m_objMastersDataSet.Tables[1].Rows[0][0]) != "ALL")
                        {
                            DataRow l_newDataRow = m_objMastersDataSet.Tables[1].NewRow();
                            l_newDataRow["sSymbol"] = "ALL";
                            l_newDataRow["sSymbolId"] = -1;
                            m_objMastersDataSet.Tables[1].Rows.InsertAt(l_newDataRow, 0);
                        }
                    }

                    m_TPCurrencyComboBox.DisplayMember = "sSymbol";
                    m_TPCurrencyComboBox.ValueMember = "sSymbolId";
                    m_TPCurrencyComboBox.DataSource = m_objMastersDataSet.Tables[1].DefaultView;

                    if (m_TPCurrencyComboBox.Items.Count <= 0) return -1;


                    if (Currency != null && Currency != "")
                    {
                        m_TPCurrencyComboBox.SelectedValue = Currency;
                    }
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "FillCurrencyCombo()", ex.Message, 3);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Same pattern on table 2, restoring GroupName. Here column 1 of row 0 is the one compared
        /// with "ALL".
        /// </summary>
        private short FillCategoryCombo()
        {
            try
            {
                if (m_objMastersDataSet.Tables.Count > 2)
                {
                    if (m_objMastersDataSet.Tables[2].Rows.Count <= 0) return -1;

                    if (m_objMastersDataSet.Tables[2].Rows[0][1] != DBNull.Value)
                    {
                        if (Convert.ToString(m_objMastersDataSet.Tables[2].Rows[0][1]) != "ALL")
                        {
                            DataRow l_newDataRow = m_objMastersDataSet.Tables[2].NewRow();
                            l_newDataRow["sEventCategoryName"] = "ALL";
                            l_newDataRow["sEventCategoryId"] = -1;
                            m_objMastersDataSet.Tables[2].Rows.InsertAt(l_newDataRow, 0);
                        }
                    }

                    m_TPCategoryComboBox.DisplayMember = "sEventCategoryName";
                    m_TPCategoryComboBox.ValueMember = "sEventCategoryId";
                    m_TPCategoryComboBox.DataSource = m_objMastersDataSet.Tables[2].DefaultView;

                    if (m_TPCategoryComboBox.Items.Count <= 0) return -1;

                    if (GroupName != null && GroupName != "")
                    {
                        m_TPCategoryComboBox.SelectedValue = GroupName;
                    }


                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "FillCategoryCombo()", ex.Message, 3);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Builds a fresh three-column table from table 3 with one row per distinct sub-category
        /// name, so the combo lists each name once.
        /// </summary>
        private short FillSubCategoryCombo()
        {
            try
            {
                string l_strEventSubCategoryId = "";
                ArrayList Item_Name = new ArrayList();
                DataSet l_objDataSet = new DataSet();
                DataTable l_objDataTable = new DataTable();
                l_objDataTable.Columns.Add("sEventSubCategoryName");
                l_objDataTable.Columns.Add("sEventSubCategoryId");
                l_objDataTable.Columns.Add("sEventCategoryId");

                l_objDataSet.Tables.Add(l_objDataTable);

                //Clearing the combo bfore binding : we are not using the combo items clear because when we clear the combo the Text which is there for combo clear and the combo will blank so first 
                // i am clearing the datasource after that clearing the items and binding them.

                m_TPSubCategoryComboBox.DataSource = null;
                Item_Name.Clear();
                if (m_objMastersDataSet.Tables.Count > 3)
                {
                    if (m_objMastersDataSet.Tables[3].Rows.Count <= 0) return -1;

                    // Column 2 of row 0 is compared with "ALL". The inserted ALL row gets id -1
                    // and category id "E" for calendar 1 or "F" for calendar 2, and no letter for
                    // other codes.
                    if (m_objMastersDataSet.Tables[3].Rows[0][2] != DBNull.Value)
                    {
                        if (Convert.ToString(m_objMastersDataSet.Tables[3].Rows[0][2]) != "ALL")
                        {
                            DataRow l_newDataRow = m_objMastersDataSet.Tables[3].NewRow();
                            l_newDataRow["sEventSubCategoryName"] = "ALL";
                            l_newDataRow["sEventSubCategoryId"] = -1;

                            switch (m_nCalendarCode)
                            {
                                case 1:
                                    l_strEventSubCategoryId = "E";
                                    break;
                                case 2:
                                    l_strEventSubCategoryId = "F";
                                    break;
                            }
                            l_newDataRow["sEventCategoryId"] = l_strEventSubCategoryId;
                            m_objMastersDataSet.Tables[3].Rows.InsertAt(l_newDataRow, 0);
                        }
                    }

                    // The first row with a given name wins and later duplicates are skipped; rows
                    // with a null name are skipped too. Example: names A, A, B give rows A and B,
                    // each with the ids of its first occurrence.
                    for (int j = 0; j < m_objMastersDataSet.Tables[3].Rows.Count; j++)
                    {
                        DataRow l_objDataRow = l_objDataSet.Tables[0].NewRow();

                        if (m_objMastersDataSet.Tables[3].Rows[j]["sEventSubCategoryName"] != DBNull.Value)
                        {
                            if (!Item_Name.Contains(Convert.ToString(m_objMastersDataSet.Tables[3].Rows[j]["sEventSubCategoryName"])))
                            {
                                Item_Name.Add(Convert.ToString(m_objMastersDataSet.Tables[3].Rows[j]["sEventSubCategoryName"]));

                                if (m_objMastersDataSet.Tables[3].Rows[j]["sEventSubCategoryName"] != DBNull.Value)
                                {
                                    l_objDataRow["sEventSubCategoryName"] = Convert.ToString(m_objMastersDataSet.Tables[3].Rows[j]["sEventSubCategoryName"]);
                                }

                                if (m_objMastersDataSet.Tables[3].Rows[j]["sEventSubCategoryId"] != DBNull.Value)
                                {
                                    l_objDataRow["sEventSubCategoryId"] = Convert.ToString(m_objMastersDataSet.Tables[3].Rows[j]["sEventSubCategoryId"]);
                                }

                                if (m_objMastersDataSet.Tables[3].Rows[j]["sEventCategoryId"] != DBNull.Value)
                                {
                                    l_objDataRow["sEventCategoryId"] = Convert.ToString(m_objMastersDataSet.Tables[3].Rows[j]["sEventCategoryId"]);
                                }

                                l_objDataSet.Tables[0].Rows.Add(l_objDataRow);
                            }
                        }

                    }




                    m_TPSubCategoryComboBox.DisplayMember = "sEventSubCategoryName";
                    m_TPSubCategoryComboBox.ValueMember = "sEventSubCategoryId";
                    // Bound to the new table's DefaultView, after which the saved IndexName is
                    // selected if there is one.
                    m_TPSubCategoryComboBox.DataSource = l_objDataSet.Tables[0].DefaultView;

                    if (m_TPSubCategoryComboBox.Items.Count <= 0) return -1;
                    if (IndexName != null && IndexName != "")
                    {
                        m_TPSubCategoryComboBox.SelectedValue = IndexName;

                    }

                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "FillCategoryCombo()", ex.Message, 3);
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Same ALL-row pattern on table 4, with id -1 for ALL.
        /// </summary>
        private short FillPeriodCombo()
        {
            try
            {
                if (m_objMastersDataSet.Tables.Count > 4)
                {
                    if (m_objMastersDataSet.Tables[4].Rows.Count <= 0) return -1;
                    if (m_objMastersDataSet.Tables[4].Rows[0][1] != DBNull.Value)
                    {
                        if (Convert.ToString(m_objMastersDataSet.Tables[4].Rows[0][1]) != "ALL")
                        {
                            DataRow l_newDataRow = m_objMastersDataSet.Tables[4].NewRow();

                            l_newDataRow["sEventFrequencyDesc"] = "ALL";
                            l_newDataRow["nEventFrequencyId"] = -1;

                            m_objMastersDataSet.Tables[4].Rows.InsertAt(l_newDataRow, 0);
                        }
                    }

                    m_TPPeriodComboBox.DisplayMember = "sEventFrequencyDesc";
                    m_TPPeriodComboBox.ValueMember = "nEventFrequencyId";
                    m_TPPeriodComboBox.DataSource = m_objMastersDataSet.Tables[4].DefaultView;

                    if (m_TPPeriodComboBox.Items.Count <= 0) return -1;

                    // A saved frequency other than -1 or 0 is reselected and copied into
                    // m_strFrequencyValue, so the first request sends it. Otherwise that field is
                    // left as it was.
                    if (UpSideGapValue != -1 && UpSideGapValue != 0)
                    {
                        m_TPPeriodComboBox.SelectedValue = UpSideGapValue;
                        m_strFrequencyValue = Convert.ToString(m_TPPeriodComboBox.SelectedValue);
                    }
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "FillPeriodCombo()", ex.Message, 3);
                return -1;
            }

            return 0;
        }

        private void GetEventCalanderMasters()
        {
            try
            {
                //Build Request

                string l_strRequestStructure = "";
                string l_strReportTypeFilter = "";

                TickerPlant_UI.tagInfoFeedRequestStructure l_stRequestStructure;
                l_stRequestStructure = new TickerPlant_UI.tagInfoFeedRequestStructure();
                l_stRequestStructure.l_nSegmentId = 1;
                l_stRequestStructure.l_btUserId = null;
                l_stRequestStructure.l_btUserKey = null;

                l_stRequestStructure.l_nMsgCode = Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.REQUEST_FOR_MASTER_EVENT_CALANDER);
                                    	

                l_stRequestStructure.l_nInstrumentType = 1;

                // Only the calendar code is sent, for example "|1134=1|" for calendar 1.
                l_strReportTypeFilter = "|" + 1134 + "=" + m_nCalendarCode + '|';
                l_strRequestStructure = l_strReportTypeFilter;
                l_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strRequestStructure);

                // The Fill calls below read m_objMastersDataSet at once, so this path relies on
                // RaiseBaseEvent having filled it by the time it returns.
                RaiseBaseEvent(this, l_stRequestStructure, ref m_objMastersDataSet);

                // Only these three combos are filled here. The currency, category and sub-category
                // combos are hidden in the designer.
                FillCountryCombo();
                FillPeriodCombo();
                FillTimeZoneCombo();

                // A subscriber writes the current time stamp, in seconds, into m_nTimeStamp.
                // Without one the value stays as it was, 0 at first.
                if (m_eventGetTimeStamp != null)
                {
                    m_eventGetTimeStamp(ref m_nTimeStamp);
                }
                // The time stamp counts seconds from the base date parsed here. DateTime.Parse
                // reads that literal with the current culture.
                System.DateTime l_Date = DateTime.Parse("01/01/1980");
                System.DateTime l_CurrentDateTime = l_Date.AddSeconds(m_nTimeStamp);

                // From is the stamped day and To is three months later, both as two-digit day,
                // three-letter month and four-digit year, upper-cased. AddMonths clamps to the
                // month's end, so a 31st can become a 30th.
                m_TPTextBoxFromDate.Text = l_CurrentDateTime.ToString("ddMMMyyyy").ToUpper();

                l_CurrentDateTime = l_CurrentDateTime.AddMonths(3);
                m_TPTextBoxToDate.Text = l_CurrentDateTime.ToString("ddMMMyyyy").ToUpper();

                if (this.m_TPPeriodComboBox.Text != "" && m_TPCountryComboBox.Text != "" &&
                    m_TPComboBoxTimeZone.Text != "")
                {
                    m_strRegionName = this.m_TPCountryComboBox.Text;
                    m_strFrequency = this.m_TPPeriodComboBox.Text;
                    m_strFromDate = m_TPTextBoxFromDate.Text;
                    // The request's To is one day after the To shown, the same shift
                    // GetDataOnEnterorApply applies.
                    m_strToDate = l_CurrentDateTime.AddDays(1).ToString("ddMMMyyyy").ToUpper();
                    // Maps the zone text to the code sent as tag 1183: GMT 1, IST 2.
                    switch (m_TPComboBoxTimeZone.Text)
                    {
                        case "GMT":
                            {
                                m_nTimeZoneCode = 1;
                            }
                            break;
                        case "IST":
                            {
                                m_nTimeZoneCode = 2;
                            }
                            break;
                    }

                    // The filters are saved for the workspace, then the first data request is
                    // sent.
                    m_stFilterCriteria.m_nUpSideGapValue = Convert.ToInt32(m_TPPeriodComboBox.SelectedValue);
                    m_stFilterCriteria.m_nIndexCode = Convert.ToInt32(this.m_TPCountryComboBox.SelectedValue);
                    m_stFilterCriteria.m_nPremiumTypeCode = m_nTimeZoneCode;
                    FormAndProcessRequest();
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "GetEventCalanderMasters()", ex.Message, 3);
            }
        }
        #endregion

        private void m_TPCategoryComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Returns -1 and shows a message when either date box is empty, From is after To, or To is
        /// more than three months after From. A date that fails to parse is logged and also returns
        /// -1.
        /// </summary>
        private short ValidationCheck()
        {
            try
            {
                if (this.m_TPTextBoxToDate.Text.Trim() == "" || this.m_TPTextBoxFromDate.Text.Trim() == "")
                {
                    CTopMostMessageBox.Show(TERMINAL_DATE_SELECTION_MESSAGE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return -1;
                }


                if (this.m_TPTextBoxToDate.Text.Trim() != "" && this.m_TPTextBoxFromDate.Text.Trim() != "")
                {
                    DateTime l_ncmbTStartDate = DateTime.Parse(m_TPTextBoxFromDate.Text.Trim());
                    DateTime l_ncmbTToDate = DateTime.Parse(m_TPTextBoxToDate.Text.Trim());

                    if (DateTime.Compare(l_ncmbTStartDate.Date, l_ncmbTToDate.Date) > 0)
                    {
                        CTopMostMessageBox.Show(TERMINAL_DATE_COMPARE_MESSAGE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.m_TPTextBoxFromDate.Focus();
                        return -1;
                    }

                    // Example: a From on the 10th allows a To up to the 10th three months later,
                    // and the 11th fails. Both comparisons use .Date, so times of day do not
                    // matter.
                    l_ncmbTStartDate = l_ncmbTStartDate.AddMonths(3);

                    if (DateTime.Compare(l_ncmbTStartDate.Date, l_ncmbTToDate.Date) < 0)
                    {
                        CTopMostMessageBox.Show(TERMINAL_DATE_COMPARE_MESSAGE_MONTH, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        this.m_TPTextBoxFromDate.Focus();
                        return -1;
                    }






                }

                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "ValidationCheck()", ex.Message, 3);
                return -1;
            }
        }


        private void GetDataOnEnterorApply()
        {
            try
            {
                // Invalid dates stop here, before any state changes.
                if (-1 == ValidationCheck())
                    return;

                m_stFilterCriteria.m_strReportType = Convert.ToString(m_nCalendarCode);

                // All three combos must show text. Otherwise nothing is sent and the pending
                // country list is not applied.
                if (this.m_TPPeriodComboBox.Text != "" && m_TPCountryComboBox.Text != "" &&
                    m_TPComboBoxTimeZone.Text != "")
                {                    
                    m_stFilterCriteria.m_nUpSideGapValue = Convert.ToInt32(m_TPPeriodComboBox.SelectedValue);
                    switch (m_TPComboBoxTimeZone.Text)
                    {
                        case "GMT":
                            {
                                m_nTimeZoneCode = 1;
                            }
                            break;
                        case "IST":
                            {
                                m_nTimeZoneCode = 2;
                            }
                            break;
                    }

                    m_stFilterCriteria.m_nPremiumTypeCode = m_nTimeZoneCode;
                }
                else
                {
                    return;
                }

                // The frequency's header text and request value are refreshed from the combo. A
                // null SelectedValue keeps the previous value.
                m_strFrequency = this.m_TPPeriodComboBox.Text;

                if (m_TPPeriodComboBox.SelectedValue != null)
                {                   
                    m_strFrequencyValue = Convert.ToString(m_TPPeriodComboBox.SelectedValue);
                }
                
                // From is sent as shown, and To as the shown date plus one day. Example: a To box
                // showing the 15th sends the 16th.
                m_strFromDate = m_TPTextBoxFromDate.Text.Trim();
                System.DateTime l_ncmbTToDate = DateTime.Parse(m_TPTextBoxToDate.Text.Trim());
                l_ncmbTToDate = l_ncmbTToDate.AddDays(1);
                m_strToDate = l_ncmbTToDate.ToString("ddMMMyyyy").ToUpper();

                // Reset so the request after a filter change sends -1 for tag 1103.
                m_nLastUpdateTime = -1;
                // Only here do the pending checks become the applied set used by the request, the
                // client-side filter, the title and the export.
                m_nCountryCodeApply.Clear();


                for (int i = 0; i < m_nCountryCode.Count; i++)
                {
                    m_nCountryCodeApply.Add(m_nCountryCode[i]);
                }

                FormAndProcessRequest();



            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "m_BtnApply_Click()", ex.Message, 3);
            }
        }

        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // Apply also saves the applied list to the workspace, which the Enter handlers on
                // the combos do not. WriteInWorkspace runs even when validation stopped the
                // request, writing the unchanged list.
                GetDataOnEnterorApply();

                WriteInWorkspace();

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "m_BtnApply_Click()", ex.Message, 3);
            }
        }



        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Only data cells are handled; header cells report an index of -1.
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    System.Drawing.FontStyle l_FontStyle = this.m_dgvGridView.m_dgvGridView.Font.Style;
                    // The style is tested through its enum text, for example "Bold, Underline",
                    // and Underline is added when missing.
                    if (!Convert.ToString(l_FontStyle).Contains("Underline"))
                    {
                        l_FontStyle = this.m_dgvGridView.m_dgvGridView.Font.Style | System.Drawing.FontStyle.Underline;
                    }
                    if (m_dgvGridView.m_dgvGridView.Columns.Contains("sDescription"))
                    {
                        // A true nEventFlag marks a row whose description gets the underlined
                        // font. If the flag column is absent, the indexer throws and the catch
                        // logs it.
                        if (m_dgvGridView.m_dgvGridView.Rows[e.RowIndex].Cells["nEventFlag"].Value != DBNull.Value)
                        {
                            if (Convert.ToBoolean(m_dgvGridView.m_dgvGridView.Rows[e.RowIndex].Cells["nEventFlag"].Value))
                            {
                                // The font uses the grid's family with m_nFontSizePainting, so
                                // zoomed descriptions stay the same size as the other cells.
                                m_dgvGridView.m_dgvGridView["sDescription", e.RowIndex].Style.Font = new Font(this.m_dgvGridView.m_dgvGridView.Font.FontFamily.Name, (m_nFontSizePainting), l_FontStyle);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "m_dgvGridView_CellPainting()", ex.Message, 3);
            }
        }

        private void m_dgvGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Details open only from an sDescription cell that has a value, a true nEventFlag
                // and a non-null nSerialNo. The serial number is the id passed to
                // GetEventCalendarDetails.
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    if (m_dgvGridView.m_dgvGridView.Columns.Contains("sDescription"))
                    {
                        if (e.ColumnIndex == m_dgvGridView.m_dgvGridView.Columns["sDescription"].Index)
                        {
                            if (m_dgvGridView.m_dgvGridView["sDescription", e.RowIndex].Value != DBNull.Value)
                            {
                                if (m_dgvGridView.m_dgvGridView.Rows[e.RowIndex].Cells["nEventFlag"].Value != DBNull.Value)
                                {
                                    if (Convert.ToBoolean(m_dgvGridView.m_dgvGridView.Rows[e.RowIndex].Cells["nEventFlag"].Value))
                                    {
                                        if (m_dgvGridView.m_dgvGridView.Rows[e.RowIndex].Cells["nSerialNo"].Value != DBNull.Value)
                                        {
                                            GetEventCalendarDetails(Convert.ToInt32(m_dgvGridView.m_dgvGridView.Rows[e.RowIndex].Cells["nSerialNo"].Value));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "m_dgvGridView_CellPainting()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Requests one event's details with the serial number as tag 1129, for example
        /// "|1129=42|", then shows them in a modal two-column window.
        /// </summary>
        private void GetEventCalendarDetails(int f_nEventHeaderId)
        {
            try
            {

                //Build Request

                string l_strRequestStructure = "";
                string l_strReportTypeFilter = "";
                DataSet l_objEventCalendarDetails = new DataSet();

                //structure to send to Web Service
                TickerPlant_UI.tagInfoFeedRequestStructure l_stRequestStructure;
                l_stRequestStructure = new TickerPlant_UI.tagInfoFeedRequestStructure();
                l_stRequestStructure.l_nSegmentId = 1;
                l_stRequestStructure.l_btUserId = null;
                l_stRequestStructure.l_btUserKey = null;

                //Build The RequestStructure

                l_stRequestStructure.l_nMsgCode = Convert.ToInt16(TickerPlant_UI.WebServiceConstant.MsgCode.REQUEST_EVENT_CALANDER_DETAILS);

                l_stRequestStructure.l_nInstrumentType = 1;

                l_strReportTypeFilter = "|" + 1129 + "=" + f_nEventHeaderId + '|';
                l_strRequestStructure = l_strReportTypeFilter;
                l_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strRequestStructure);

                // l_objEventCalendarDetails is read immediately after this call, so the reply must
                // be filled by the time it returns.
                RaiseBaseEvent(this, l_stRequestStructure, ref l_objEventCalendarDetails);


                if (l_objEventCalendarDetails != null)
                {
                    if (l_objEventCalendarDetails.Tables.Count != 0)
                    {
                        if (l_objEventCalendarDetails.Tables[0].Rows.Count != 0)
                        {
                            // Fixed row labels take reply columns 6, 4, 1, 2, 3 and 0 of row 0, in
                            // that order. Convert.ToString turns a null into an empty string, so
                            // each label always gets a row.
                            DataTable l_objTable = new DataTable("EventCalendarDetails");
                            DataTable l_objDisclaimerTable = new DataTable("DisclaimerInfo");
                            l_objDisclaimerTable.Columns.Add("sDisclaimerInfo");
                            l_objTable.Columns.Add("Detail");
                            l_objTable.Columns.Add("Info");
                            
                            if (Convert.ToString(l_objEventCalendarDetails.Tables[0].Rows[0][6]) != "")
                            {
                                l_objTable.Rows.Add("Header", Convert.ToString(l_objEventCalendarDetails.Tables[0].Rows[0][6]));
                            }
                            else
                            {
                                l_objTable.Rows.Add("Header", "");
                            }

                            if (Convert.ToString(l_objEventCalendarDetails.Tables[0].Rows[0][4]) != "")
                            {
                                l_objTable.Rows.Add("Details", Convert.ToString(l_objEventCalendarDetails.Tables[0].Rows[0][4]));
                            }
                            else
                            {
                                l_objTable.Rows.Add("Details", "");
                            }

                            if (Convert.ToString(l_objEventCalendarDetails.Tables[0].Rows[0][1]) != "")
                            {
                                l_objTable.Rows.Add("Source", Convert.ToString(l_objEventCalendarDetails.Tables[0].Rows[0][1]));
                            }
                            else
                            {
                                l_objTable.Rows.Add("Source", "");
                            }

                            if (Convert.ToString(l_objEventCalendarDetails.Tables[0].Rows[0][2]) != "")
                            {
                                l_objTable.Rows.Add("Web address (source)", Convert.ToString(l_objEventCalendarDetails.Tables[0].Rows[0][2]));
                            }
                            else
                            {
                                l_objTable.Rows.Add("Web address (source)", "");
                            }

                            if (Convert.ToString(l_objEventCalendarDetails.Tables[0].Rows[0][3]) != "")
                            {
                                l_objTable.Rows.Add("Author", Convert.ToString(l_objEventCalendarDetails.Tables[0].Rows[0][3]));
                            }
                            else
                            {
                                l_objTable.Rows.Add("Author", "");
                            }

                            if (Convert.ToString(l_objEventCalendarDetails.Tables[0].Rows[0][0]) != "")
                            {
                                l_objTable.Rows.Add("Date and Time", Convert.ToString(l_objEventCalendarDetails.Tables[0].Rows[0][0]));
                            }
                            else
                            {
                                l_objTable.Rows.Add("Date and Time", "");
                            }



                            // Tables[1].Rows[0] is read only when the disclaimer table has rows.
                            if (l_objEventCalendarDetails.Tables.Count > 1 && l_objEventCalendarDetails.Tables[1].Rows.Count > 0)
                            {
                                if (Convert.ToString(l_objEventCalendarDetails.Tables[1].Rows[0][0]) != "")
                                {
                                    l_objDisclaimerTable.Rows.Add(Convert.ToString(l_objEventCalendarDetails.Tables[1].Rows[0][0]));
                                }
                                else
                                {
                                    l_objDisclaimerTable.Rows.Add("");
                                }
                            }

                            // The window gets the detail table and the disclaimer table; the
                            // disclaimer table stays empty when the reply had no second table or
                            // no rows in it.
                            CFrmEventCalendarDetails l_objEventCalendarWindow = new CFrmEventCalendarDetails(l_objTable,l_objDisclaimerTable);


                            l_objEventCalendarWindow.TopMost = true;
                            // Shown modally and disposed once closed.
                            l_objEventCalendarWindow.ShowDialog();
                            l_objEventCalendarWindow.Dispose();



                        }

                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "GetEventCalendarDetails()", ex.Message, 3);
            }
        }

        private void m_TPPeriodComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter in the frequency combo runs the same path as Apply, but without the
                // workspace save.
                if (e.KeyCode == Keys.Enter)
                {
                    GetDataOnEnterorApply();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "m_TPPeriodComboBox_KeyDown()", ex.Message, 3);
            }
        }

        private void m_TPCountryComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Enter in the country combo runs the same path as Apply, but without the
                    // workspace save.
                    GetDataOnEnterorApply();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "m_TPPeriodComboBox_KeyDown()", ex.Message, 3);
            }
        }

        private void m_objPanelFooter_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // A click on the footer brings this child window to the front.
                BringToFront();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objPanelFooter_MouseUp()", ex.Message, 3);
            }  
        }

        public void CFrmEventCalendar_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops polling once the window has closed.
            m_objRefreshTimer.Stop();
        }

        public override void CallBackOnMainThread()
        {
            try
            {
                string l_strTitle = "";
                lock (m_objDataSet)
                {
                    if (m_objDataSet != null)
                    {

                        
                        if (m_objDataSet.Tables.Count > 0)
                        {

                            // The export data, LUT and grid binding are cleared before the new
                            // reply is bound.
                            m_DatasetForExcel.Tables.Clear();

                            m_strLastUpdateTime = "";

                            m_dgvGridView.TPDataSource = null;

                            // TPNoOfRecords is set to 50 before every rebinding.
                            m_dgvGridView.TPNoOfRecords = 50;
                            // When every country is applied, the reply is shown as received and
                            // copied whole for export. In that case the frequency is filtered only
                            // by the request.
                            if (m_nCountryCodeApply.Count == (m_objMastersDataSet.Tables[0].Rows.Count) - 1)
                            {
                                m_dgvGridView.TPDataSource = m_objDataSet.Tables[0];

                                m_DatasetForExcel = m_objDataSet.Copy();
                            }
                            else
                            {
                                DataTable l_objDatatable = null;
                                  
                                // Otherwise rows are narrowed here to the applied names in the
                                // Location column, sorted by nEventStartDate, with quotes doubled
                                // for the expression. Example: A and B give "Location IN
                                // ('A','B')".
                                DataView view = m_objDataSet.Tables[0].DefaultView;
                                view.Sort = "nEventStartDate asc";

                                DataTable l_objDatatable_sort = view.ToTable();

                                DataRow[] l_objData = null;

                                String var = null;

                                var = String.Join("','", Array.ConvertAll((string[])m_nCountryCodeApply.ToArray(typeof(string)), l_strName => l_strName.Replace("'", "''")));

                                // With a frequency other than ALL, rows must also have nPeriodMths
                                // equal to the combo text.
                                if (m_TPPeriodComboBox.Text == "ALL")
                                {
                                    l_objData = l_objDatatable_sort.Select("Location IN ('" + var + "')");
                                }
                                else
                                {
                                    l_objData = l_objDatatable_sort.Select("Location IN ('" + var + "') AND nPeriodMths = '" + m_TPPeriodComboBox.Text.Replace("'", "''") + "'");
                                }

                                // Matching rows are imported into a clone with the same columns,
                                // which is sorted again by nEventStartDate for the grid and the
                                // export.
                                l_objDatatable = m_objDataSet.Tables[0].Clone();
                                
                                foreach (DataRow dr in l_objData)
                                {
                                    l_objDatatable.ImportRow(dr);
                                }
                                DataView view1 = l_objDatatable.DefaultView;
                                view1.Sort = "nEventStartDate asc";

                                m_dgvGridView.TPDataSource = view1.ToTable();
                                m_DatasetForExcel.Tables.Add(view1.ToTable());

                            }


                            // The LUT text is built only when the reply has event rows and table 1
                            // has a non-empty MaxDateTime. Otherwise it stays empty from the reset
                            // above.
                            if (m_objDataSet.Tables[0].Rows.Count > 0)
                            {
                                if (m_objDataSet.Tables.Count > 1)
                                {
                                    if (m_objDataSet.Tables[1].Rows.Count > 0)
                                    {

                                        if (m_objDataSet.Tables[1].Columns.Contains("MaxDateTime"))
                                        {
                                            if (m_objDataSet.Tables[1].Rows[0]["MaxDateTime"] != DBNull.Value)
                                            {
                                                if (Convert.ToString(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"]) != "")
                                                {
                                                    String Time_Zone = "";
                                                    // The zone suffix follows m_nTimeZoneCode, with IST
                                                    // for every code except 1.
                                                    switch (m_nTimeZoneCode)
                                                    {
                                                        case 1:
                                                            {
                                                                Time_Zone = "GMT";
                                                                break;
                                                            }
                                                        case 2:
                                                            {
                                                                Time_Zone = "IST";
                                                                break;
                                                            }
                                                        default:
                                                            {
                                                                Time_Zone = "IST";
                                                                break;
                                                            }

                                                    }
                                                    // Example: a MaxDateTime of 2 March, 14:05 shown in
                                                    // GMT reads "02-March-2024 14:05 GMT". The HH
                                                    // specifier is a 24-hour clock.
                                                    m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString()).ToString("dd-MMMM-yyyy HH:mm")+ " " + Time_Zone;

                                                    m_strLastUpdateTime = "     LUT : " + m_strLastUpdateTime;

                                                }
                                                else
                                                {
                                                    m_strLastUpdateTime = "";
                                                }

                                            }
                                        }
                                    }
                                }
                            }

                            // MaxTimeStamp is kept even when there are no event rows, and goes
                            // back as tag 1103 in the next request.
                            if (m_objDataSet.Tables.Count > 1)
                            {
                                if (m_objDataSet.Tables[1].Rows.Count > 0)
                                {

                                    if (m_objDataSet.Tables[1].Columns.Contains("MaxTimeStamp"))
                                    {
                                        if (m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"] != DBNull.Value)
                                        {
                                            if (Convert.ToString(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]) != "")
                                            {
                                                m_nLastUpdateTime = Convert.ToInt32(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]);

                                            }
                                        }
                                    }
                                }
                            }

                        }
                    }
                    // Title per calendar kind. For 1 it is "Economic Calendar-" plus the single
                    // applied name, ALL, or the names joined with "| ", then the LUT. For 2 it is
                    // the fixed FX title plus the LUT.
                    switch (m_nCalendarCode)
                    {
                        case 1:

                            if (m_nCountryCodeApply.Count == 1)
                            {
                                l_strTitle = "Economic Calendar" + "-" + m_nCountryCodeApply[0].ToString() + m_strLastUpdateTime;
                            }
                            else
                            {
                                string var = null;

                                if (m_nCountryCodeApply.Count == m_objMastersDataSet.Tables[0].Rows.Count - 1)
                                {
                                    l_strTitle = "Economic Calendar" + "-" + "ALL" + m_strLastUpdateTime;
                                }
                                else
                                {
                                    var = String.Join("| ", (string[])m_nCountryCodeApply.ToArray(typeof(string)));

                                    l_strTitle = "Economic Calendar" + "-" + var + m_strLastUpdateTime;
                                }
                                
                            }

                            // The disclaimer from table 2 goes to the footnotes box and to the
                            // shared static read by print and print preview. When it is absent,
                            // the previous text stays.
                            if (null != m_objDataSet)
                            {
                                if (m_objDataSet.Tables.Count > 2)
                                {
                                    if (m_objDataSet.Tables[2].Rows.Count > 0)
                                    {

                                        if (m_objDataSet.Tables[2].Columns.Contains("sDisclaimerInfo"))
                                        {
                                            if (m_objDataSet.Tables[2].Rows[0]["sDisclaimerInfo"] != DBNull.Value)
                                            {
                                                if (Convert.ToString(m_objDataSet.Tables[2].Rows[0]["sDisclaimerInfo"]) != "")
                                                {
                                                    m_RichTextBoxFootNotes.Text = Convert.ToString(m_objDataSet.Tables[2].Rows[0]["sDisclaimerInfo"]);
                                                    
                                                    TickerPlant_UI.frmUIBase.m_strECONCalendarDisclaimer = m_RichTextBoxFootNotes.Text;
                                                }

                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        case 2:
                            l_strTitle = "Forex - FX Calendar" + m_strLastUpdateTime;

                            break;
                    }

                    // Text changes only while the caption is shown. Tag always gets the title so
                    // the Title toggle can show it later.
                    if (IsTitleVisible)
                    {
                        this.Text = l_strTitle;
                    }
                    
                    this.Tag = l_strTitle;
                    // The timer restarts here, after a reply, so the next poll is due 15
                    // seconds after the previous one has been handled rather than at a fixed rate.
                    m_objRefreshTimer.Start();

                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmEventCalendar", "CallBackOnMainThread()", ex.Message, 3);
                // Restarted after an error as well, so one failed reply does not end the polling.
                m_objRefreshTimer.Start();
            }
        }

        /// <summary>
        /// Opens the picker at the mouse position. If CUIFunctions.CalenderDate is not null, it
        /// goes into the From box, which is read-only, so typing cannot change it.
        /// </summary>
        private void m_TPBtnFromDate_Click(object sender, EventArgs e)
        {
            try
            {
                m_strSelectedFromDate = "";
                m_objFrmCalenderFrom = new TickerPlant_UI.CFrmCalender();
                m_objFrmCalenderFrom.Focus();
                m_objFrmCalenderFrom.StartPosition = FormStartPosition.Manual;
                m_objFrmCalenderFrom.Location = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                m_objFrmCalenderFrom.TopMost = true;
                m_objFrmCalenderFrom.ShowDialog();
                m_objFrmCalenderFrom.Dispose();

                if (CUIFunctions.CalenderDate != null)
                {
                    m_strSelectedFromDate = CUIFunctions.CalenderDate;

                    m_TPTextBoxFromDate.Text = m_strSelectedFromDate;
                    m_TPTextBoxFromDate.Focus();

                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_TPBtnFromDate_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Same as the From button, for the To box.
        /// </summary>
        private void m_TPBtnToDate_Click(object sender, EventArgs e)
        {
            try
            {
                m_strSelectedToDate = "";
                m_objFrmCalenderTo = new TickerPlant_UI.CFrmCalender();
                m_objFrmCalenderTo.Focus();
                m_objFrmCalenderTo.StartPosition = FormStartPosition.Manual;
                m_objFrmCalenderTo.Location = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                m_objFrmCalenderTo.TopMost = true;
                m_objFrmCalenderTo.ShowDialog();
                m_objFrmCalenderTo.Dispose();

                if (CUIFunctions.CalenderDate != null)
                {
                    m_strSelectedToDate = CUIFunctions.CalenderDate;

                    m_TPTextBoxToDate.Text = m_strSelectedToDate;
                    m_TPTextBoxToDate.Focus();

                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_TPBtnToDate_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Keeps m_nCountryCode in step with the checks. Item 0 is ALL, and any other index matches
        /// the masters row with the same index. Each programmatic check change here detaches the
        /// handler first, so it does not re-enter.
        /// </summary>
        private void m_TPCountryComboBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {

                if (e.Index == 0)
                {
                    // Unchecking ALL clears every check and empties the pending list. Checking it
                    // checks every item and reloads every name from row 1 onward.
                    if (e.NewValue == CheckState.Unchecked)
                    {
                        this.m_TPCountryComboBox.ItemCheck -= new System.Windows.Forms.ItemCheckEventHandler(this.m_TPCountryComboBox_ItemCheck);
                        m_TPCountryComboBox.ClearSelection();
                        this.m_TPCountryComboBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPCountryComboBox_ItemCheck);
                        m_nCountryCode.Clear();
                    }
                    else
                    {
                        this.m_TPCountryComboBox.ItemCheck -= new System.Windows.Forms.ItemCheckEventHandler(this.m_TPCountryComboBox_ItemCheck);
                        this.m_TPCountryComboBox.selectAllItems();
                        this.m_TPCountryComboBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPCountryComboBox_ItemCheck);
                        m_nCountryCode.Clear();

                        for (int j = 1; j < m_objMastersDataSet.Tables[0].Rows.Count; j++)
                        {
                            m_nCountryCode.Add(m_objMastersDataSet.Tables[0].Rows[j]["sEventCountryName"].ToString());
                        }
                    }
                }

                else
                {

                    // Unchecking a country removes its name and unchecks ALL.
                    if (e.NewValue == CheckState.Unchecked)
                    {
                        m_nCountryCode.Remove(m_objMastersDataSet.Tables[0].Rows[e.Index]["sEventCountryName"].ToString());
                        this.m_TPCountryComboBox.ItemCheck -= new System.Windows.Forms.ItemCheckEventHandler(this.m_TPCountryComboBox_ItemCheck);
                        this.m_TPCountryComboBox.SetItemChecked(this.m_TPCountryComboBox.Items.IndexOf("ALL"), false);
                        this.m_TPCountryComboBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPCountryComboBox_ItemCheck);
                    }
                    else
                    {
                        // Checking adds the name only once. When the count reaches Rows.Count - 1,
                        // ALL is checked too. Example: with ALL plus 4 countries, checking the
                        // fourth gives 4 == 5 - 1.
                        if (!m_nCountryCode.Contains(m_objMastersDataSet.Tables[0].Rows[e.Index]["sEventCountryName"].ToString()))
                        {
                            m_nCountryCode.Add(m_objMastersDataSet.Tables[0].Rows[e.Index]["sEventCountryName"].ToString());
                        }


                        if (m_nCountryCode.Count == (m_objMastersDataSet.Tables[0].Rows.Count) - 1)
                        {
                            this.m_TPCountryComboBox.ItemCheck -= new System.Windows.Forms.ItemCheckEventHandler(this.m_TPCountryComboBox_ItemCheck);
                            this.m_TPCountryComboBox.SetItemChecked(this.m_TPCountryComboBox.Items.IndexOf("ALL"), true);
                            this.m_TPCountryComboBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPCountryComboBox_ItemCheck);
                        }
                    }
                }

                // The combo text shows the single name when exactly one country is pending, and
                // "SELECT" otherwise.
                if (m_nCountryCode.Count == 1)
                {
                    m_TPCountryComboBox.Text = m_nCountryCode[0].ToString();
                }
                else
                {
                    m_TPCountryComboBox.Text = "SELECT";
                }
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Saves the applied names joined with "~", so {"A", "B"} becomes "A~B", the form the Load
        /// handler splits back apart.
        /// </summary>
        private void WriteInWorkspace()
        {
            m_stFilterCriteria.m_strMutulFundName = "";
            m_stFilterCriteria.m_strMutulFundName = String.Join("~", (string[])m_nCountryCodeApply.ToArray(typeof(string)));
        }

        #endregion
    }
}
