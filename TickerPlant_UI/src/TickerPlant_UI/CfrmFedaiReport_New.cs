/*
 * Shows a grid of revaluation rates for each currency and tenor for one chosen month and year, and
 * a checked dropdown narrows the rows to chosen currencies. On load the year and month combos are
 * filled and every currency is ticked. FormAndProcessRequest then builds a filter string and
 * starts the base form's async request. ProcessFunctionAsync fills m_objDataSet, and
 * CallBackOnMainThread binds table 0, keeps a copy of it for later row lookups and lists table 1
 * as notes. After that, ticking a single code adds or deletes rows in l_dt from that copy without
 * a new request; ticking ALL or changing the month does send one. The chosen codes are joined with
 * "~" into the filter criteria so that a saved workspace can tick them again.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using TickerPlant_Common;
using TickerPlant_Global;
using FennoRel;
namespace TickerPlant_UI
{
  
    public partial class CfrmFedaiReport_New : frmUIBaseAsync
    {
        /// <summary>
        /// Placeholder text put into the code combo at load. The year-change handler compares the
        /// combo text with it, and so does the guard in the month-change handler.
        /// </summary>
        private const string TERMINAL_COMPOSITE_COMBOBOX_SELECT = "Select";
        /// <summary>
        /// Source name passed to CErrorLog.WriteLog by the print, preview, scroll bar, column-width
        /// and default-profile code. Other handlers log under m_strFormName or under literal names.
        /// </summary>
        private const string TERMINAL_FEDAI_APP_FILENAME = "FrmFedaiReport_New.cs";

        /// <summary>
        /// Names of the tenor columns in the data table: SPOT, then 1M to 9M, then 12M. Each row
        /// copy loops over these names to move the rate cells, so a name that is missing from table
        /// 0 throws, and the enclosing catch stops the copy.
        /// </summary>
        private string[] Duration = new string[] { "SPOT", "1M", "2M", "3M", "4M", "5M", "6M", "7M", "8M", "9M", "12M" };
        /// <summary>
        /// Currency codes as they appear in the table's Code column, some with one or two
        /// asterisks. Index 0 is ALL, so currencies.Length - 1, which is 26, is the number of real
        /// currencies and the row count at which everything counts as picked.
        /// </summary>
        private string[] currencies = new string[] { "ALL", "AED", "AUD", "BHD", "CAD", "CHF", "CNH**", "DKK", "EGP", "EUR", "GBP", "HKD", "IDR*", "JPY*", "KES*", "KWD", "MYR", "NOK", "NZD", "OMR", "QAR", "SAR", "SEK", "SGD", "THB", "USD", "ZAR" };
        /// <summary>
        /// The same 27 codes in the same order, without the asterisks; these are the texts shown in
        /// the code combo. The load loop indexes this array with positions counted over
        /// m_objArrayListFedaiReport, so both arrays must keep the same length and order.
        /// </summary>
        private string[] m_strcurrencies = new string[] { "ALL", "AED", "AUD", "BHD", "CAD", "CHF", "CNH", "DKK", "EGP", "EUR", "GBP", "HKD", "IDR", "JPY", "KES", "KWD", "MYR", "NOK", "NZD", "OMR", "QAR", "SAR", "SEK", "SGD", "THB", "USD", "ZAR" };

        /// <summary>
        /// English three-letter month names, where index i is month i + 1. The code compares them
        /// with DateTime.ToString("MMM"), which follows the current culture, so the matches only
        /// hold when that culture produces these abbreviations.
        /// </summary>
        private string[] Month = new string[] {"Jan","Feb","Mar","Apr","May","Jun","Jul","Aug","Sep","Oct","Nov","Dec"};
        /// <summary>
        /// Grid font size rounded to an int by the zoom buttons and kept within their bounds.
        /// </summary>
        private int m_nCurrentFont = 0;
        /// <summary>
        /// Lets FillFilterCriteria use the workspace's saved month and year on the first request
        /// only. It is cleared after that first pass.
        /// </summary>
        private bool m_bIsFirstTime = true;
        /// <summary>
        /// One-based month taken from the month combo's SelectedIndex in FillFilterCriteria; for
        /// example, index 2 gives 3.
        /// </summary>
        private int m_nMonth = 0;
        /// <summary>
        /// Codes currently picked in the combo, stored in their asterisk form so they match the
        /// Code column. It starts with all 27 entries including ALL, and the ALL branch of the
        /// ItemCheck handler leaves 26. WriteInWorkspace saves this list.
        /// </summary>
        private ArrayList m_objArrayListFedaiReport = new ArrayList();
        /// <summary>
        /// Fixed copy of currencies, filled once at load. The ItemCheck handler uses it to turn a
        /// combo index into the table's code, which works because the combo items were added in the
        /// same order.
        /// </summary>
        private ArrayList m_objArrayListFedaiCurrency = new ArrayList();

        // Added on 09-Apr-2013 to fix 3172
        private string TERMINAL_COMBOBOX_FIRST_KEY = "0";
        // Added on 11-Jun-2012 to fix 3166
        DataTable l_dt = new DataTable();
        /// <summary>
        /// Snapshot of table 0 taken from each result. Rows for single currencies are copied from
        /// here into l_dt, so l_dt can be emptied or rebuilt without losing data.
        /// </summary>
        DataTable m_objDataTableCopy = new DataTable();
        // Ended on 11-Jun-2012 to fix 3166
        string l_strNote;
        // Ended on 09-Apr-2013 to fix 3172
        DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Message type passed to fireApplychartevent together with the view name below.
        /// </summary>
        int m_nMsgType = 1;
        string m_strViewType = "CompactChart";
        // Added on 19-Jun-2013 to fix 3303 and 3337  
        string[] m_arrCurrencyChecks;  
        // Ended on 19-Jun-2013 to fix 3303 and 3337     
        private CFrmUISelectFields m_objFrmUISelectFields;
        /// <summary>
        /// Request structure. Every caller in this class passes it by ref to FormAndProcessRequest,
        /// and ProcessFunctionAsync reads it again when it raises the data event.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChart;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemHeader;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTitle;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFloat;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRestore;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemClose;
        private FennoRel.CTickerPlantCheckComboBoxMVT m_ComboCode;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.ComboBox m_ComboBoxYear;
        private System.Windows.Forms.ComboBox m_ComboBoxMonth;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button m_BtnApply;
        private FennoRel.CTickerPlantCheckComboBoxMVT m_ComboBoxCode;
        private System.Windows.Forms.Label m_LabelCode;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private FennoRel.DataGridViewControl m_dgvGridView;
        private System.Windows.Forms.Panel m_PanelFooter;
        private System.Windows.Forms.Label m_LabelNote;
                
        #region Constructors
        /// <summary>
        /// Sets the grid options, records where the grid starts vertically and fixes a 550 by 268
        /// size. That size also becomes the default and the saved size, and Restore later returns
        /// to m_objDefaultSize and m_objDefaultLocation. An exception after InitializeComponent is
        /// swallowed, which leaves the designer layout in place.
        /// </summary>
        public CfrmFedaiReport_New()
        {            
            InitializeComponent();
            try
            {
                SetGridProperties(m_dgvGridView, false);
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;                
               
                this.Size = new System.Drawing.Size(550, 268);
                m_objDefaultSize = Size;


                // The default location is the origin of the parent area; Restore after a workspace
                // load moves the window back here.
                m_objDefaultLocation = new Point(0, 0);
                m_objSavedWindowSize = Size;

            }
            catch (Exception ex)
            {
            }
        }
        #endregion Constructors
        // Added on 14-Apr-2013 to fix 3190
        public string GetWindowName()
        {
            // Returns the same literal that SetAttributes and the designer assign to Name, which
            // is the key used when web UI and visual settings are read.
            return "CfrmFedaiReport_New";
        }
        // Ended on 14-Apr-2013 to fix 3190

        public static string GetCurrencyFedaiReportString()
        {
            // Static form of GetWindowName that can be called without an instance; both return the
            // same string.
            return "CfrmFedaiReport_New";
        }


        #region Public function


        /// <summary>
        /// Applies saved or fetched settings. The menu checks mirror the base flags, and visual
        /// settings come from the workspace copy when VisualSettings is set, or else are read by
        /// form name. The column profile is read only when none was loaded. ReadWebVisualSettings
        /// and ReadWebUISettings key on this.Name, which the designer already sets to the value
        /// written again below.
        /// </summary>
        public void SetAttributes()
        {
            this.ContextMenuStrip = m_ContextMenuStrip;
            m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
            m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
            m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
            if (this.VisualSettings != null)
            {
                CVisualSettingStructure l_objVisualSettings = m_objVisualSettingWorkSpace;
                SetVisualSetting(l_objVisualSettings);
            }
            else
            {
                m_objVisualSetting = new CVisualSettingStructure();
                ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_objVisualSetting);
            }
            // Applies the stored ScrollBars value again so that the grid and the checked scroll
            // bar menu item agree.
            SetScrollBars(ScrollBars);            
            m_TxtBoxLabel.Text = m_strLabel;
            // The heading box is hidden here whatever m_bIsLabelVisible says. If the flag is set,
            // checking the Label menu item on the next line fires its CheckedChanged handler,
            // which shows the box again.
            m_TxtBoxLabel.Visible = false;
            m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
            // Tag supplies the printed title and the window caption when the Title menu item is
            // checked again.
            this.Tag = "FEDAI- Forex Revaluation Rates ";

            this.Name = "CfrmFedaiReport_New";

            // A null profile means a new window, so the profile is read by form name. A non-null
            // profile came from a workspace and sets m_bCheckWorkSpaceLoad, which later steers
            // CallBackOnMainThread, Restore and whether requests are sent.
            if (m_objColumnInfo == null)
            {
                m_objColumnInfo = new CUIColumnInfo();
                ReadWebUISettings(this.Name, ref m_objColumnInfo);
            }
            else
            {
                m_bCheckWorkSpaceLoad = true;
            }
            // CUIColumnInfo is a reference type here, since it is compared with null. After the
            // assignment both fields therefore refer to one object, and the default profile
            // written next is also what m_objColumnInfoSelected holds.
            if (m_objColumnInfoSelected == null && CheckWorkSpaceLoad)
            {
                m_objColumnInfoSelected = m_objColumnInfo;
                ReturnFedaiReportDefaultProfile(ref m_objColumnInfo);
            }
        }
        /// <summary>
        /// Builds the request for the chosen month and year and starts the async fetch. Segment 47,
        /// instrument type 4 and the message code are fixed values; only the filter bytes change
        /// from call to call. Afterwards the combo texts are copied into m_stFilterCriteria so that
        /// a saved workspace can restore the month and year.
        /// </summary>
        public void FormAndProcessRequest(ref tagInfoFeedRequestStructure f_stRequestStructure)
        {
            try
            {
                //Populating request structure
                f_stRequestStructure.l_btUserId = null;
                f_stRequestStructure.l_btUserKey = null;
                
                // Filtering Criteria
                string l_strFilterCriteria = "";
                // FillFilterCriteria returns 0 on every path. When it throws, it logs the error
                // and l_strFilterCriteria keeps the empty string set above, so the request goes
                // out with no filter.
                int l_nRetVal = FillFilterCriteria(ref l_strFilterCriteria);
                if (l_nRetVal == -1)
                {
                    CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", "FillFilterCriteria() Failed.", 1);
                }
                // End of Filtering Criteria
                f_stRequestStructure.l_nSegmentId = 47;
                f_stRequestStructure.l_nInstrumentType = 4;
                f_stRequestStructure.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_FEDAI_NEW_REPORT);
                // The filter is ASCII-encoded onto the parameter and again onto
                // m_stRequestStructure below. Every caller passes m_stRequestStructure itself, so
                // both writes reach the structure that ProcessWebRequest and ProcessFunctionAsync
                // use.
                f_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilterCriteria);
                // Added on 21-Jan-2013 to fix 3159   
                this.m_stRequestStructure.l_btFilterCriteria= System.Text.Encoding.ASCII.GetBytes(l_strFilterCriteria);
                // Ended on 21-Jan-2013 to fix 3159   
                //Process function
                ProcessWebRequest(this, m_stRequestStructure);
                // Added on 22-Jun-2013 to fix 3360
                m_stFilterCriteria.m_strMonthName = m_ComboBoxMonth.Text;
                m_stFilterCriteria.m_strYear = m_ComboBoxYear.Text;
                // Ended on 22-Jun-2013 to fix 3360

            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", e.Message, 3);
            }
        }
        #endregion Public Functions

        #region Private Functions

        /// <summary>
        /// Produces "10059=" followed by the year, a dash and the month number without padding; for
        /// example, year Y with March selected (index 2) gives "10059=Y-3". Two cases leave the
        /// filter empty instead: the current year with the month before the current one, and Dec of
        /// the previous year. On the first call of a workspace load, the saved MonthName and
        /// YearValue replace the combo selection. Returns 0 on all paths.
        /// </summary>
        private short FillFilterCriteria(ref string f_strFilter)
        {
            try
            {
                DateTime l_objCurrTime;
                string l_strFilter = "";
                l_objCurrTime = new DateTime();
                l_objCurrTime = System.DateTime.Today;
                // SelectedIndex is zero-based, so the stored month is one more than it. A combo
                // with nothing selected gives -1, and so 0.
                m_nMonth = System.Convert.ToInt32(m_ComboBoxMonth.SelectedIndex) + 1;
                // Added on 31-Dec-2013 to fix month name issue 
                if (m_ComboBoxYear.Text.ToString() == l_objCurrTime.Date.ToString("yyyy") && m_ComboBoxMonth.Text == Month[(System.Convert.ToInt32(l_objCurrTime.Date.Month) - 2)])
                {
                    // Current year with the month before the current one selected. For example,
                    // when today is in June, "May" of the current year (Month[6 - 2]) sends an
                    // empty filter.
                    l_strFilter = "";
                }
                else if (m_ComboBoxYear.Text.ToString() == (System.Convert.ToInt16(l_objCurrTime.Date.ToString("yyyy")) -1).ToString()&& m_ComboBoxMonth.Text == Month[(Month.Length)-1])
                {
                    // Dec of the previous year also sends an empty filter, whatever the current
                    // month is.
                    l_strFilter = "";                    
                }
                else
                {
                    // Any other month and year are sent explicitly. The month comes from
                    // SelectedIndex + 1 rather than the text, which relies on the month list
                    // always starting at Jan, as every fill path in this class does.
                    l_strFilter = System.Convert.ToString(10059) + "=" + m_ComboBoxYear.Text.ToString() + "-" + (m_ComboBoxMonth.SelectedIndex + 1).ToString();                    
                }
                // Workspace restore: on the first request only, the saved MonthName and YearValue
                // are used in place of whatever the combos show.
                if (m_bCheckWorkSpaceLoad && m_bIsFirstTime)
                {
                    // With no saved month and year, the first request goes out with an empty
                    // filter and the first-time flag is dropped.
                    if (string.IsNullOrEmpty(MonthName.ToString()) && string.IsNullOrEmpty(YearValue.ToString()))
                    {
                        m_bIsFirstTime = false;
                        f_strFilter = "";
                        return 0;
                    }
                    // Turns the saved month name into a number from 1 to 12. A name that matches
                    // no entry of Month leaves 0, so the filter would end in "-0".
                    int l_nMonth = 0;
                    for (int i = 0; i < Month.Length; i++)
                    {
                        if (MonthName == Month[i])
                        {

                            l_nMonth = i + 1;
                        }
                    }
                    // Same empty-filter rule as above, applied to the saved values: the current
                    // year with the month before the current one. The Dec check that follows still
                    // reads the combos, not the saved values.
                    if (YearValue == l_objCurrTime.Date.ToString("yyyy") && l_nMonth == (System.Convert.ToInt32(l_objCurrTime.Date.Month) - 1))
                    {
                        l_strFilter = "";
                    }
                    else if (m_ComboBoxYear.Text.ToString() == (System.Convert.ToInt16(l_objCurrTime.Date.ToString("yyyy")) - 1).ToString() && m_ComboBoxMonth.Text == Month[(Month.Length) - 1])
                    {
                        l_strFilter = "";
                    }
                    else
                    {
                        // For example, a saved YearValue Y and MonthName "Mar" give "10059=Y-3".
                        l_strFilter = System.Convert.ToString(10059) + "=" + YearValue + "-" + l_nMonth;
                    }
                    // Cleared only after the workspace pass, so later month changes use the
                    // combos.
                    m_bIsFirstTime = false;
                }
                
                f_strFilter = l_strFilter;
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "FillFilterCriteria()", e.Message, 1);
            }
            return 0;
        }
        /// <summary>
        /// Both parameters are ignored. The request data reaches the fetch through the
        /// m_stRequestStructure field, and StartAsyncProcess on the base form is what starts it.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                StartAsyncProcess();
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", e.Message, 1);
            }
        }
        /// <summary>
        /// Fills m_objDataSet through RaiseBaseEvent, passed by ref, while holding the data set's
        /// lock, then points l_dt at table 0. Any exception, including one from a result with no
        /// tables, is swallowed and l_dt keeps its previous table.
        /// </summary>
        override public void ProcessFunctionAsync()
        {
            try
            {
                lock (m_objDataSet)
                {
                    RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                    int nTableCount = m_objDataSet.Tables.Count;
                }
                this.l_dt = m_objDataSet.Tables[0];
            }
            catch (Exception e)
            {
            }
        }
        /// <summary>
        /// Applies a visual setting to the grid and the heading box. Even and odd row colours
        /// alternate, and the even colour also fills the empty grid background. Empty label colours
        /// or a missing label font fall back to defaults. Column header colours change only when
        /// they are set; otherwise the designer's header style stays.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            System.Drawing.Font font = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = font;
            if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
            {
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            }
            else
            {
                m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            }
            if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
            {
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            }
            else
            {
                m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            }
            if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
            {
                // Fallback heading font: Tahoma 12 with style value 1, which is FontStyle.Bold.
                Font lableFont = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                m_TxtBoxLabel.Font = lableFont;
            }
            else
            {
                Font lableFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_TxtBoxLabel.Font = lableFont;
            }
            if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            }
            if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            }

        }
        /// <summary>
        /// Runs after the fetch. It binds table 0, aligns the first column left and the rest right,
        /// hides the column at index 12, copies table 0 into m_objDataTableCopy and shows each row
        /// of table 1 as a line of notes. It then trims the grid to the picked codes: from
        /// m_objArrayListFedaiReport on a normal load, or from the saved m_arrCurrencyChecks when a
        /// workspace is being restored. Exceptions, such as one from a result with fewer than two
        /// tables, are swallowed.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                if (m_objDataSet != null)
                {

                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                    m_dgvGridView.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    for (int l_nCount = 1; l_nCount < m_dgvGridView.Columns.Count; l_nCount++)
                    {
                        m_dgvGridView.Columns[l_nCount].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }

                    m_dgvGridView.Columns[12].Visible = false;
                    // Later lookups by code use this copy rather than table 0, because l_dt can be
                    // table 0 itself and can be edited.
                    m_objDataTableCopy = m_objDataSet.Tables[0].Copy();

                    l_strNote = null;
                    // For example, two note rows "a" and "b" produce "Notes:\na\nb\n". Only column
                    // 0 of table 1 is read.
                    l_strNote = "Notes:\n";

                    for (int i = 0; i < m_objDataSet.Tables[1].Rows.Count; ++i)
                    {
                        l_strNote = l_strNote + m_objDataSet.Tables[1].Rows[i][0].ToString() + "\n";
                    }
                    m_LabelNote.Text = l_strNote.ToString();

                    // Normal load: a full list of 27 entries, the starting state that still
                    // includes ALL, skips the trimming and leaves table 0 bound.
                    if (m_bCheckWorkSpaceLoad == false)
                    {
                        if (m_objArrayListFedaiReport.Count != m_strcurrencies.Length)
                        {
                            // l_dt becomes an empty clone with table 0's columns and then gets one
                            // copied row for each picked code, skipping blanks and ALL. A code
                            // with no match in the copy adds nothing.
                            l_dt = m_objDataSet.Tables[0].Clone();
                            foreach (string l_strCode in m_objArrayListFedaiReport)
                            {
                                if (l_strCode != "" && l_strCode != "ALL")
                                {
                                    DataRow[] l_dr = m_objDataTableCopy.Select("Code = '" + l_strCode.ToString() + "'");
                                    DataRow dr = null;
                                    dr = l_dt.NewRow();
                                    if (l_dr.Length != 0)
                                    {
                                        dr[TERMINAL_COLUMN_DISPLAY_NAME_CODE] = l_dr[0][TERMINAL_COLUMN_DISPLAY_NAME_CODE].ToString();
                                        foreach (String l_strDurationt in Duration)
                                        {
                                            if (!string.IsNullOrEmpty(l_dr[0][l_strDurationt].ToString()))
                                            {
                                                dr[l_strDurationt] = System.Convert.ToDouble(l_dr[0][l_strDurationt]);
                                            }
                                        }

                                        // The TERMINAL_COLUMN_NFTCODE value is copied as text; the
                                        // Chart menu later reads it from the bound row.
                                        dr[TERMINAL_COLUMN_NFTCODE] = l_dr[0][TERMINAL_COLUMN_NFTCODE].ToString();
                                        l_dt.Rows.Add(dr);
                                        m_dgvGridView.DataSource = l_dt;
                                    }
                                }

                            }
                            // With 26 picks, every currency after ALL was ticked, the trimmed
                            // table is discarded and the full table 0 is bound instead.
                            if (m_objArrayListFedaiReport.Count == (currencies.Length - 1))
                            {
                                m_dgvGridView.DataSource = m_objDataSet.Tables[0];

                            }
                            // With nothing picked, the empty clone stays bound and the grid shows
                            // only headers.
                            if (m_objArrayListFedaiReport.Count == 0)
                            {
                                m_dgvGridView.DataSource = l_dt;

                            }
                        }
                        // Saves the current picks as the "~"-joined string after each result.
                        WriteInWorkspace();
                    }
                    else
                    {
                        // Workspace restore: every currency code is removed from the list and the
                        // list is rebuilt from the saved codes, so no entry appears twice.
                        foreach (string l_strString in currencies)
                        {
                            m_objArrayListFedaiReport.Remove(l_strString);
                        }
                        // Added on 19-Jun-2013 to fix 3303 and 3337
                        
                        int nCountchecklist = 0;
                        l_dt = m_objDataSet.Tables[0].Clone();
                        string l_strcurr = "" ; 
                        // Saved codes may be plain (CNH) or carry asterisks (CNH**). Plain CNH,
                        // JPY, IDR and KES get their asterisks added for the Code lookup, while
                        // the list keeps each code exactly as it was saved.
                        foreach (string l_strCode in m_arrCurrencyChecks)
                        {
                            l_strcurr = l_strCode;
                            if (l_strCode != "")
                            {
                                nCountchecklist = nCountchecklist + 1;
                                m_objArrayListFedaiReport.Add(l_strCode);
                                if (l_strCode == "CNH")
                                {
                                    l_strcurr = l_strCode.Insert(3, "**");
                                }
                                if (l_strCode == "JPY" || l_strCode == "IDR" || l_strCode == "KES")
                                {
                                    l_strcurr = l_strCode.Insert(3, "*");
                                }
                                
                                DataRow[] l_dr = m_objDataTableCopy.Select("Code = '" + l_strcurr.ToString() + "'");

                                DataRow dr = null;                                
                                dr = l_dt.NewRow();
                                if (l_dr.Length != 0)
                                {
                                    dr[TERMINAL_COLUMN_DISPLAY_NAME_CODE] = l_dr[0][TERMINAL_COLUMN_DISPLAY_NAME_CODE].ToString();
                                    foreach (String l_strDurationt in Duration)
                                    {
                                        if (!string.IsNullOrEmpty(l_dr[0][l_strDurationt].ToString()))
                                        {
                                            dr[l_strDurationt] = System.Convert.ToDouble(l_dr[0][l_strDurationt]);
                                        }
                                    }

                                    dr[TERMINAL_COLUMN_NFTCODE] = l_dr[0][TERMINAL_COLUMN_NFTCODE].ToString();
                                    l_dt.Rows.Add(dr);
                                    m_dgvGridView.DataSource = l_dt;
                                }
                            }
                        }
                        WriteInWorkspace();
                        // Cleared only after the saved picks are applied, so month changes and ALL
                        // ticks send requests from now on.
                        m_bCheckWorkSpaceLoad = false;
                        // When all 26 codes were saved, ALL is ticked with
                        // m_ComboBoxCode_ItemCheck attached. Its ALL branch selects every item and
                        // resets the list, and because the workspace flag was just cleared, it
                        // also sends a new request.
                        if (nCountchecklist == currencies.Length - 1)
                        {
                            m_ComboBoxCode.ItemCheck += new ItemCheckEventHandler(m_ComboBoxCode_ItemCheck);
                            m_ComboBoxCode.SetItemChecked(m_ComboBoxCode.Items.IndexOf("ALL"), true);
                            m_ComboBoxCode.ItemCheck -= new ItemCheckEventHandler(m_ComboBoxCode_ItemCheck);     
                        }
                        // No saved picks: the grid shows an empty clone of table 0.
                        if (nCountchecklist == 0)
                        {                            
                            l_dt = m_objDataSet.Tables[0].Clone();
                            m_dgvGridView.DataSource = l_dt;                            
                        }
                        // Ended on 19-Jun-2013 to fix 3303 and 3337
                    }
                }
            }
            catch (Exception e)
            {
            }
        }

        private void m_dgvGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Load order: fill the year and month combos, load all 27 codes into the checked combo and
        /// tick them with the handler detached. Then either apply fresh settings or restore the
        /// workspace's month, year and codes, apply visual settings and send the first request. The
        /// month shown by default is the last one before the current month.
        /// </summary>
        private void frmFedaiReport_New_Load_1(object sender, EventArgs e)
        {
            m_objSavedWindowSize = Size;
            DateTime l_objCurrTime = System.DateTime.Today;
            // Years run from the loop's first year up to the current year and are added as ints;
            // the January branch removes the current year by that same int value.
            for (int i = 2006; i <= int.Parse(l_objCurrTime.Date.ToString("yyyy")); i++)
            {
                m_ComboBoxYear.Items.Add(i);
            }
            // Added on 14-Mar-2014 to fix release specific issue
            if (l_objCurrTime.Date.ToString("MMM") == "Jan")
            {
                // In January the current year would offer no month before the current one. So the
                // current year is removed and the previous year is shown with all twelve months;
                // the loop sets the text to each month in turn and leaves it at Dec.
                m_ComboBoxYear.Items.Remove(int.Parse(l_objCurrTime.Date.ToString("yyyy")));

                m_ComboBoxYear.Text = (Convert.ToInt32(l_objCurrTime.Date.ToString("yyyy")) - 1).ToString();
                m_ComboBoxMonth.Items.Clear();
                foreach (string l_strCode in Month)
                {                   
                    m_ComboBoxMonth.Items.Add(l_strCode);
                    m_ComboBoxMonth.Text = l_strCode;
                }
            }
            else
            {
                m_ComboBoxYear.Text = l_objCurrTime.Date.ToString("yyyy");
            }
            // Ended on 14-Mar-2014 to fix release specific issue

            if (m_ComboBoxYear.Text == l_objCurrTime.Date.ToString("yyyy"))
            {
                // For the current year only the months before the current one are listed, and the
                // text ends on the last one added. For example, in June the list is Jan to May,
                // with May shown.
                m_ComboBoxMonth.Items.Clear();
                foreach (string l_strCode in Month)
                {
                    if (l_strCode == l_objCurrTime.Date.ToString("MMM"))
                    {
                        break;
                    }
                    m_ComboBoxMonth.Items.Add(l_strCode);
                    m_ComboBoxMonth.Text = l_strCode;
                }
            }
            
            FennoRel.CTickerPlantCheckComboBoxItem l_ComboBoxItem;
            l_ComboBoxItem = new FennoRel.CTickerPlantCheckComboBoxItem(TERMINAL_COMPOSITE_COMBOBOX_SELECT, true);
            // Added on 09-Apr-2013 to fix 3172
            l_ComboBoxItem.Tag = TERMINAL_COMBOBOX_FIRST_KEY;
            // End on 09-Apr-2013 to fix 3172
            

            this.m_ComboBoxCode.Text = TERMINAL_COMPOSITE_COMBOBOX_SELECT;
            // Lets the dropdown show all 27 entries, ALL plus 26 currencies, at once.
            m_ComboBoxCode.MaxDropDownItems = 27;

            // Both lists start with every code, ALL included. m_objArrayListFedaiCurrency stays
            // fixed, while m_objArrayListFedaiReport follows the ticks.
            foreach (string l_strCode in currencies)
            {
                m_objArrayListFedaiReport.Add(l_strCode);
                m_objArrayListFedaiCurrency.Add(l_strCode);
            }
            try
            {
                // Adds the plain code texts in array order, so combo index i matches
                // m_objArrayListFedaiCurrency[i].
                for (int nCount = 0; nCount <m_objArrayListFedaiReport.Count; nCount++)
                {
                    l_ComboBoxItem = new FennoRel.CTickerPlantCheckComboBoxItem(System.Convert.ToString(m_strcurrencies[nCount]), true);
                    // Added on 09-Apr-2013 to fix 3172
                    l_ComboBoxItem.Tag = System.Convert.ToString(nCount + 1);
                    // Added on 09-Apr-2013 to fix 3172
                    this.m_ComboBoxCode.Items.Add(l_ComboBoxItem.Text);
                }
                // The handler is detached while all items are ticked, so no rows are copied and no
                // request is sent; it is attached again afterwards.
                m_ComboBoxCode.ItemCheck -= new ItemCheckEventHandler(m_ComboBoxCode_ItemCheck);
                m_ComboBoxCode.selectAllItems();  
                m_ComboBoxCode.ItemCheck += new ItemCheckEventHandler(m_ComboBoxCode_ItemCheck);


            }
            catch (Exception ex)
            {
            }    

            // A new window reads its settings. A window loaded from a workspace instead restores
            // the saved month, year and code ticks, and here "~" and an empty value both mean
            // nothing was saved.
            if (!CheckWorkSpaceLoad)
            {
                SetAttributes();
                              
            }
            else
            {
                if (MonthName != "" && MonthName != null && MonthName != "~")
                {
                    this.m_ComboBoxMonth.Text = MonthName;
                }
                if (YearValue != "" && YearValue != null && YearValue != "~")
                {
                    this.m_ComboBoxYear.Text = YearValue;
                   
                }
                try
                {
                    string l_strCode = "";
                    m_ComboBoxCode.ItemCheck -= new ItemCheckEventHandler(m_ComboBoxCode_ItemCheck);                    
                    // All ticks are cleared with the handler detached, which leaves the grid and
                    // the lists unchanged.
                    m_ComboBoxCode.ClearSelection();
                    // Added on 19-Jun-2013 to fix 3254 and 3303
                    m_ComboBoxCode.ItemCheck += new ItemCheckEventHandler(m_ComboBoxCode_ItemCheck);
                    string strLeft = MutualFundName;
                    // MutualFundName holds "~"-joined codes in the form WriteInWorkspace writes.
                    // The trailing "~" gives an empty last entry, which the loops skip. The array
                    // is kept so CallBackOnMainThread can rebuild the rows.
                    m_arrCurrencyChecks = strLeft.Split('~');
                    // Ended on 19-Jun-2013 to fix 3254 and 3303

                    foreach (string l_strCode1 in m_arrCurrencyChecks)
                    {
                        l_strCode = l_strCode1;
                        if (l_strCode1 != "")
                        {
                            // Combo items are plain codes, so the asterisks are removed before
                            // IndexOf; for example, "JPY*" ticks "JPY".
                            if (l_strCode1 == "CNH**")
                            {
                                l_strCode = l_strCode1.Replace("**", "");
                            }
                            if (l_strCode1 == "JPY*" || l_strCode1 == "IDR*" || l_strCode1 == "KES*")
                            {
                                l_strCode = l_strCode1.Replace("*", "");
                            }

                            m_ComboBoxCode.ItemCheck += new ItemCheckEventHandler(m_ComboBoxCode_ItemCheck);
                            m_ComboBoxCode.SetItemChecked(m_ComboBoxCode.Items.IndexOf(l_strCode), true);
                            m_ComboBoxCode.ItemCheck -= new ItemCheckEventHandler(m_ComboBoxCode_ItemCheck);
                        }
                    }

                }
                catch (Exception ex)
                {
                }               

                // When the window was saved maximised, Restore from maximised returns to the
                // default size and origin.
                if (m_bMaximize)
                {
                    // Modified on 14-Apr-2013 to fix 3198  
                    m_objRestoreSize = m_objDefaultSize;
                    m_objLocation = m_objDefaultLocation;
                    // EndedModified on 14-Apr-2013 to fix 3198  
                }
            }

            this.Text = "FEDAI- Forex Revaluation Rates ";

            // Same choice of visual setting as in SetAttributes. It runs on both paths, so a new
            // window applies it twice.
            if (this.VisualSettings != null)
            {
                CVisualSettingStructure l_objVisualSettings = m_objVisualSettingWorkSpace;
                SetVisualSetting(l_objVisualSettings);
            }
            else
            {
                m_objVisualSetting = new CVisualSettingStructure();
                ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_objVisualSetting);
            }
            // First request. In a workspace load, FillFilterCriteria uses the saved month and year
            // this one time.
            FormAndProcessRequest(ref m_stRequestStructure);

            // The grid is not made AutoSize: it is docked to fill the window, which sizes it (Windows lays a docked
            // grid out so); under Mono an AutoSize grid sets its own size at each paint, the dock takes it back, and
            // the window repaints without end.
            // The Apply button is hidden. Requests are sent by month changes and "ALL" ticks
            // instead.
            m_BtnApply.Visible = false;
        }

        /// <summary>
        /// Whenever the menu opens, Select Fields stays disabled, Chart is enabled and Manage
        /// Object stays hidden. m_dgvGridView_MouseDown also calls this handler, with null
        /// arguments.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            m_ToolStripMenuItemSelectField.Enabled = false;   
            m_ToolStripMenuItemChart.Enabled = true;
            m_ToolStripMenuItemManageObject.Visible = false;
           
        }

        /// <summary>
        /// Prints the grid with the form's Tag as its title. Print parameters are set just before
        /// each print so they follow the current grid.
        /// </summary>
        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            try
            {
                string l_strTag = System.Convert.ToString(this.Tag);
                SetPrinterParameters(m_dgvGridView, System.Convert.ToString(this.Tag), l_strTag);
                Print();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FEDAI_APP_FILENAME, "m_ToolStripMenuItemPint_Click()", ex.Message, 3);
            }
        }
        
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                this.Refresh();                
                string l_strTag = System.Convert.ToString(this.Tag);              
                SetPrinterParameters(m_dgvGridView, System.Convert.ToString(this.Tag), l_strTag );
                PrintPreview();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FEDAI_APP_FILENAME, "m_ToolStripMenuItemPrintPreview_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Opens the column chooser as a modal dialog. m_objColumnInfo is first reset to the
        /// default profile, and a new empty CUIColumnInfo is passed with it.
        /// m_objFrmUISelectFields_m_eventApplySelectFields handles the apply event, and the dialog
        /// is disposed after ShowDialog returns.
        /// </summary>
        private void m_ToolStripMenuItemSelectField_Click(object sender, EventArgs e)
        {
            CUIColumnInfo l_objColumnInfoSelected = new CUIColumnInfo();
            CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
            ReturnFedaiReportDefaultProfile(ref m_objColumnInfo);
            m_objFrmUISelectFields = new CFrmUISelectFields(l_objColumnInfo, m_objColumnInfo);
            m_objFrmUISelectFields.m_eventApplySelectFields += new TickerPlant_UI.CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
            m_objFrmUISelectFields.TopMost = true;
            m_objFrmUISelectFields.ShowDialog();
            m_objFrmUISelectFields.Dispose();

        }

        /// <summary>
        /// Shows only the chosen columns. The full table 0 is bound again and every column except
        /// the first is hidden; then each chosen name is shown through a case-insensitive match.
        /// Binding table 0 again drops any trimming made by the code ticks.
        /// </summary>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_objColumnInfoSelected = f_objColumnInfo;
                // Added on 3-Aug-2011 to resolve bug ID 2677  
                if (m_objDataSet.Tables.Count > 0)
                {
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                }
                // Ended on 3-Aug-2011 to resolve bug ID 2677  
                for (int columnCount = 1; columnCount < m_dgvGridView.Columns.Count; columnCount++)
                {
                    m_dgvGridView.Columns[columnCount].Visible = false;
                }
                for (int index = 0; index < m_objColumnInfoSelected.ColumnProperites.m_nNoOfSelectedColumns; index++)
                {
                    string columnName = Encoding.ASCII.GetString(m_objColumnInfoSelected.m_objColumnAttr[index].m_btName);
                    for (int colCount = 1; colCount < m_dgvGridView.Columns.Count; colCount++)
                    {
                        if (m_dgvGridView.Columns[colCount].Name.ToUpper() == columnName.ToUpper())
                        {
                            m_dgvGridView.Columns[colCount].Visible = true;
                            break;
                        }

                    }
                    // Sets a tooltip for each tenor. M1 and M5 have no case and get no tooltip,
                    // and M3 and M4 rely on the loop above for visibility.
                    switch (columnName)
                    {

                        case TERMINAL_SPOT:
                            m_dgvGridView.Columns[TERMINAL_SPOT].HeaderCell.ToolTipText = "Spot";
                            m_dgvGridView.Columns[TERMINAL_SPOT].Visible = true;
                            break;
                        case TERMINAL_M2:
                            m_dgvGridView.Columns[TERMINAL_M2].HeaderCell.ToolTipText = "2Month";
                            m_dgvGridView.Columns[TERMINAL_M2].Visible = true;
                            break;
                        case TERMINAL_M3:
                            m_dgvGridView.Columns[TERMINAL_M3].HeaderCell.ToolTipText = "3Month";                            
                            break;
                        case TERMINAL_M4:
                            m_dgvGridView.Columns[TERMINAL_M4].HeaderCell.ToolTipText = "4Month";                            
                            break;
                        case TERMINAL_M6:
                            m_dgvGridView.Columns[TERMINAL_M6].HeaderCell.ToolTipText = "6Month";
                            m_dgvGridView.Columns[TERMINAL_M6].Visible = true;
                            break;
                        case TERMINAL_M7:
                            m_dgvGridView.Columns[TERMINAL_M7].HeaderCell.ToolTipText = "7Month";
                            m_dgvGridView.Columns[TERMINAL_M7].Visible = true;
                            break;
                        case TERMINAL_M8:
                            m_dgvGridView.Columns[TERMINAL_M8].HeaderCell.ToolTipText = "8Month";
                            m_dgvGridView.Columns[TERMINAL_M8].Visible = true;
                            break;
                        case TERMINAL_M9:
                            m_dgvGridView.Columns[TERMINAL_M9].HeaderCell.ToolTipText = "9Month";
                            m_dgvGridView.Columns[TERMINAL_M9].Visible = true;
                            break;
                        case TERMINAL_M12:
                            m_dgvGridView.Columns[TERMINAL_M12].HeaderCell.ToolTipText = "12Month";
                            m_dgvGridView.Columns[TERMINAL_M12].Visible = true;
                            break;
                        
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Fills the first twelve column slots with Code, SPOT, M1 to M9 and M12, using ids 2028 to
        /// 2039 and width 40, with Code aligned left and the rest right. The selected count is
        /// written again after each slot and ends at 12. The total, minimum and mandatory counts
        /// are all set to 12, so every column is required. Returns 0, or -1 after logging if a slot
        /// write throws, for example when m_objColumnAttr holds fewer than twelve entries.
        /// </summary>
        private short ReturnFedaiReportDefaultProfile(ref CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                int index = 0;

                f_objColumnInfo.m_objColumnAttr[index].m_btName = (System.Text.Encoding.ASCII.GetBytes(TERMINAL_CODE));
                f_objColumnInfo.m_objColumnAttr[index].m_nColoumnId = 2028;
                f_objColumnInfo.m_objColumnAttr[index].m_btDisplayName = (System.Text.Encoding.ASCII.GetBytes(TERMINAL_CODE));
                f_objColumnInfo.m_objColumnAttr[index].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_CODE = index;
                f_objColumnInfo.m_objColumnAttr[index].m_nWidth = 40;
                index++;

                f_objColumnInfo.m_objColumnAttr[index].m_btName = (System.Text.Encoding.ASCII.GetBytes(TERMINAL_SPOT));
                f_objColumnInfo.m_objColumnAttr[index].m_nColoumnId = 2029;
                f_objColumnInfo.m_objColumnAttr[index].m_btDisplayName = (System.Text.Encoding.ASCII.GetBytes(TERMINAL_SPOT));
                f_objColumnInfo.m_objColumnAttr[index].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SPOT = index;
                f_objColumnInfo.m_objColumnAttr[index].m_nWidth = 40;
                index++;

                f_objColumnInfo.m_objColumnAttr[index].m_btName = (System.Text.Encoding.ASCII.GetBytes(TERMINAL_M1));
                f_objColumnInfo.m_objColumnAttr[index].m_nColoumnId = 2030;
                f_objColumnInfo.m_objColumnAttr[index].m_btDisplayName = (System.Text.Encoding.ASCII.GetBytes(TERMINAL_M1));
                f_objColumnInfo.m_objColumnAttr[index].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_M1 = index;
                f_objColumnInfo.m_objColumnAttr[index].m_nWidth = 40;
                index++;

                f_objColumnInfo.m_objColumnAttr[index].m_btName = (System.Text.Encoding.ASCII.GetBytes(TERMINAL_M2));
                f_objColumnInfo.m_objColumnAttr[index].m_nColoumnId = 2031;
                f_objColumnInfo.m_objColumnAttr[index].m_btDisplayName = (System.Text.Encoding.ASCII.GetBytes(TERMINAL_M2));
                f_objColumnInfo.m_objColumnAttr[index].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_M2 = index;
                f_objColumnInfo.m_objColumnAttr[index].m_nWidth = 40;
                index++;

                f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = index;

                f_objColumnInfo.m_objColumnAttr[index].m_btName = (System.Text.Encoding.ASCII.GetBytes(TERMINAL_M3));
                f_objColumnInfo.m_objColumnAttr[index].m_nColoumnId = 2032;
                f_objColumnInfo.m_objColumnAttr[index].m_btDisplayName = (System.Text.Encoding.ASCII.GetBytes(TERMINAL_M3));
                f_objColumnInfo.m_objColumnAttr[index].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_M3 = index;
                f_objColumnInfo.m_objColumnAttr[index].m_nWidth = 40;
                index++;

                f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = index;

                f_objColumnInfo.m_objColumnAttr[index].m_btName = (System.Text.Encoding.ASCII.GetBytes(TERMINAL_M4));
                f_objColumnInfo.m_objColumnAttr[index].m_nColoumnId = 2033;
                f_objColumnInfo.m_objColumnAttr[index].m_btDisplayName = (System.Text.Encoding.ASCII.GetBytes(TERMINAL_M4));
                f_objColumnInfo.m_objColumnAttr[index].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_M4 = index;
                f_objColumnInfo.m_objColumnAttr[index].m_nWidth = 40;
                index++;
                f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = index;

                f_objColumnInfo.m_objColumnAttr[index].m_btName = (System.Text.Encoding.ASCII.GetBytes(TERMINAL_M5));
                f_objColumnInfo.m_objColumnAttr[index].m_nColoumnId = 2034;
                f_objColumnInfo.m_objColumnAttr[index].m_btDisplayName = (System.Text.Encoding.ASCII.GetBytes(TERMINAL_M5));
                f_objColumnInfo.m_objColumnAttr[index].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_M5 = index;
                f_objColumnInfo.m_objColumnAttr[index].m_nWidth = 40;
                index++;

                f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = index;

                f_objColumnInfo.m_objColumnAttr[index].m_btName = (System.Text.Encoding.ASCII.GetBytes(TERMINAL_M6));
                f_objColumnInfo.m_objColumnAttr[index].m_nColoumnId = 2035;
                f_objColumnInfo.m_objColumnAttr[index].m_btDisplayName = (System.Text.Encoding.ASCII.GetBytes(TERMINAL_M6));
                f_objColumnInfo.m_objColumnAttr[index].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_M6 = index;
                f_objColumnInfo.m_objColumnAttr[index].m_nWidth = 40;
                index++;

                f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = index;

                f_objColumnInfo.m_objColumnAttr[index].m_btName = (System.Text.Encoding.ASCII.GetBytes(TERMINAL_M7));
                f_objColumnInfo.m_objColumnAttr[index].m_nColoumnId = 2036;
                f_objColumnInfo.m_objColumnAttr[index].m_btDisplayName = (System.Text.Encoding.ASCII.GetBytes(TERMINAL_M7));
                f_objColumnInfo.m_objColumnAttr[index].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_M7 = index;
                f_objColumnInfo.m_objColumnAttr[index].m_nWidth = 40;
                index++;

                f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = index;

                f_objColumnInfo.m_objColumnAttr[index].m_btName = (System.Text.Encoding.ASCII.GetBytes(TERMINAL_M8));
                f_objColumnInfo.m_objColumnAttr[index].m_nColoumnId = 2037;
                f_objColumnInfo.m_objColumnAttr[index].m_btDisplayName = (System.Text.Encoding.ASCII.GetBytes(TERMINAL_M8));
                f_objColumnInfo.m_objColumnAttr[index].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_M8 = index;
                f_objColumnInfo.m_objColumnAttr[index].m_nWidth = 40;
                index++;

                f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = index;

                f_objColumnInfo.m_objColumnAttr[index].m_btName = (System.Text.Encoding.ASCII.GetBytes(TERMINAL_M9));
                f_objColumnInfo.m_objColumnAttr[index].m_nColoumnId = 2038;
                f_objColumnInfo.m_objColumnAttr[index].m_btDisplayName = (System.Text.Encoding.ASCII.GetBytes(TERMINAL_M9));
                f_objColumnInfo.m_objColumnAttr[index].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_M9 = index;
                f_objColumnInfo.m_objColumnAttr[index].m_nWidth = 40;
                index++;


                f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = index;



                f_objColumnInfo.m_objColumnAttr[index].m_btName = (System.Text.Encoding.ASCII.GetBytes(TERMINAL_M12));
                f_objColumnInfo.m_objColumnAttr[index].m_nColoumnId = 2039;
                f_objColumnInfo.m_objColumnAttr[index].m_btDisplayName = (System.Text.Encoding.ASCII.GetBytes(TERMINAL_M12));
                f_objColumnInfo.m_objColumnAttr[index].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_M12 = index;
                f_objColumnInfo.m_objColumnAttr[index].m_nWidth = 40;
                index++;
               
                f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = index;

                f_objColumnInfo.ColumnProperites.m_nNoOfColumns = index;
                f_objColumnInfo.ColumnProperites.m_nMinNoOfColumnsToSelect = index;
                f_objColumnInfo.ColumnProperites.m_nNoOfMandatoryColumns = index;

                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FEDAI_APP_FILENAME, "ReturnFedaiReport()", ex.Message, 3);
                return -1;
            }

        }
        /// <summary>
        /// Rebuilds the grid columns from a profile. Automatic column generation is switched off,
        /// and each selected slot adds a column named and bound by m_btName, captioned by
        /// m_btDisplayName, with its width and alignment. Sorting is turned off for each column
        /// when m_bIsSortingAllowed is false. Failures are logged.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
                for (int l_nCountCol = 0; l_nCountCol < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nCountCol++)
                {
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCountCol].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCountCol].m_btDisplayName));
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCountCol].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCountCol].m_btName);
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCountCol].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[l_nCountCol].m_nWidth;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCountCol].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[l_nCountCol].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nCountCol].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[l_nCountCol].m_Alignment;
                    if (!m_bIsSortingAllowed)
                    {
                        m_dgvGridView.Columns[l_nCountCol].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }

                }
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog("CFrmEQPivotPointReport", "UpdateColumnProfileInGridView()", e.Message, 1);
            }
        }

        /// <summary>
        /// Sends a chart request for the selected cell: the column name gives the tenor, and the
        /// row gives the currency and the TERMINAL_COLUMN_NFTCODE value. For example, row "JPY*",
        /// column "3M" and code value N give "47|4|N|JPYINRREV3M.FEDA", titled "FOREX 1 JPY vs
        /// Rupee - 3M FEDAI Fwd Revaluation Rate". SPOT leaves out the tenor and gives
        /// "JPYINRREV.FEDA".
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                // Added on 11-Jun-2012 to fix 3166
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
                {
                    // There is nothing to chart on an empty grid or on one with three or fewer
                    // columns.
                    return;
                }
                

                // Added on 3-Jun-2013 to fix 3244
                string strChartProp = "";
                string strChartTitle = "";
                string strcurr = "";

                // The tenor comes from CurrentCell and the row from SelectedCells[0]. A right
                // click in m_dgvGridView_MouseDown sets Selected on the cell it hits, which is
                // what feeds SelectedCells.
                int intcolumn = m_dgvGridView.CurrentCell.ColumnIndex;
                string month = "";
                month = m_dgvGridView.Columns[intcolumn].Name;

                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int selectedrowindex = m_dgvGridView.SelectedCells[0].RowIndex;
                    strcurr = m_dgvGridView.Rows[selectedrowindex].Cells[TERMINAL_COLUMN_DISPLAY_NAME_CODE].Value.ToString(); 
                    // The asterisks are removed so the chart symbol uses the plain code.
                    if (strcurr == "CNH**")
                    {
                        strcurr = strcurr.Replace("**","");
                    }
                    if (strcurr == "JPY*" || strcurr == "IDR*" || strcurr == "KES*")
                    {
                        strcurr = strcurr.Replace("*", "");
                    }
                    if (strcurr != null )
                    {
                        if (m_dgvGridView.Rows[selectedrowindex].Cells[TERMINAL_COLUMN_NFTCODE].Value != "") 
                            {
                                // 47 and 4 are the same segment and instrument values that
                                // FormAndProcessRequest puts into the request.
                                strChartProp = "47|4|" + m_dgvGridView.Rows[selectedrowindex].Cells[TERMINAL_COLUMN_NFTCODE].Value.ToString() + "|" + strcurr + "INRREV" + month + ".FEDA";
                                if (month == TERMINAL_SPOT)
                                {
                                    strChartProp = "47|4|" + m_dgvGridView.Rows[selectedrowindex].Cells[TERMINAL_COLUMN_NFTCODE].Value.ToString() + "|" + strcurr + "INRREV.FEDA"; 
                                    strChartTitle = "FOREX 1 " + strcurr + " vs Rupee - FEDAI " + month + " Revaluation Rate";
                                }
                                else
                                {
                                    strChartProp = "47|4|" + m_dgvGridView.Rows[selectedrowindex].Cells[TERMINAL_COLUMN_NFTCODE].Value.ToString() + "|" + strcurr + "INRREV" + month + ".FEDA"; 
                                    strChartTitle = "FOREX 1 " + strcurr + " vs Rupee - " + month + " FEDAI Fwd Revaluation Rate";
                                }
                            }
                   }
                    // Fired even when the code cell was empty and both strings are still blank,
                    // with message type 1 and the CompactChart view.
                    fireApplychartevent(m_nMsgType, m_strViewType, strChartProp, strChartTitle);
                }
            }
            catch (Exception chart)
            {
            }
            // Ended on 11-Jun-2012 to fix 3166
            // Ended on 3-Jun-2013 to fix 3244
        }


        #region ContextMenuFunction
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.None);
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Horizontal);
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Vertical);
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Both);
        }

        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
           
        }

        private void m_ToolStripMenuItemHeader_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The flag m_bIsHeaderVisible carries the header visibility into the workspace.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemHeader.Checked)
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
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemHeader_CheckedChanged()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Turning the title off also hides the control box. Turning it on restores the caption
        /// from Tag, which SetAttributes sets; a null Tag would throw here and be logged.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked)
                {
                    this.ControlBox = true;                   
                    this.Text = Tag.ToString();
                    m_bIsTitileVisible = true;                    
                }
                else
                {
                    this.Text = "";
                    this.ControlBox = false;                   
                    m_bIsTitileVisible = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTitle_CheckedChanged()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Floating records the current location and detaches the form from its MDI parent before
        /// FloatChildWindow(true). Unchecking restores the saved location before
        /// FloatChildWindow(false).
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    m_objLocationBeforeFloat = Location;
                    MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);                    
                }
                else
                {
                    Location = m_objLocationBeforeFloat;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Shows or hides the editable heading and keeps m_bIsLabelVisible in step with it for
        /// SetAttributes.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemLabel.Checked)
            {
                m_TxtBoxLabel.Visible = true;
                m_bIsLabelVisible = true;
            }
            else
            {
                m_TxtBoxLabel.Visible = false;
                m_bIsLabelVisible = false;
            }
        }

        /// <summary>
        /// Exports the grid as it is shown, with a heading made of the month and year, plus the
        /// notes text built by CallBackOnMainThread. l_strNote is null until the first result
        /// arrives.
        /// </summary>
        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                OpenExcelForCsvvString(m_dgvGridView, this, "CfrmFedaiReport_New", "FEDAI Report >> " + m_ComboBoxMonth.Text + " >> " + m_ComboBoxYear.Text , l_strNote);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "exportToExcelToolStripMenuItem_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Clears any minimised flag, marks the window as maximised and calls Maximise.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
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
        }

        /// <summary>
        /// Restore has three cases. After a workspace load it returns to the default size and
        /// origin and clears the workspace flag, which also lets month changes send requests. When
        /// the window is minimised but not maximised, it maximises. When it is maximised, it
        /// returns to m_objRestoreSize and m_objLocation.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad)
            {
                Size = m_objDefaultSize;
                Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else if (!m_bMaximize)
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
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                }
                Size = m_objRestoreSize;
                Location = m_objLocation;
                m_bMaximize = false;
            }


        }

        /// <summary>
        /// Minimising clears the maximised flag, so a later Restore takes the minimised,
        /// not-maximised path and maximises the window.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;            
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {

        }

        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {

        }
        #endregion
#endregion

        #region Private Function

        /// <summary>
        /// Sets the grid's scroll bars and stores the choice in the base ScrollBars property, which
        /// SetAttributes applies again. All four ScrollBars values have a case, so exactly one
        /// scroll bar menu item ends up checked.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;

                foreach (ToolStripMenuItem item in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    item.Checked = false;
                }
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
                }
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(TERMINAL_FEDAI_APP_FILENAME, "SetScrollBars()", e.Message, 3);
            }
        }
       
        #endregion

        private void m_ComboBoxCode_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void m_ComboBoxYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        private void m_DTPSelectDate_ValueChanged(object sender, EventArgs e)
        {
        }

        private void m_BtnApply_Click(object sender, EventArgs e)
        {
           
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

        private void m_ComboBoxCode_SelectedIndexChanged_1(object sender, EventArgs e)
        {
        }

        private void m_ComboBoxYear_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Joins the picked codes into m_stFilterCriteria, each followed by "~". For example, USD
        /// then JPY* gives "USD~JPY*~", and an empty list gives an empty string.
        /// </summary>
        private void WriteInWorkspace()
        {
            m_stFilterCriteria.m_strMutulFundName = "";
           
            for (int l_nCount = 0; l_nCount < m_objArrayListFedaiReport.Count; l_nCount++)
            {
                m_stFilterCriteria.m_strMutulFundName += m_objArrayListFedaiReport[l_nCount];
                m_stFilterCriteria.m_strMutulFundName = m_stFilterCriteria.m_strMutulFundName + "~";
            }
        }

        /// <summary>
        /// Grows the grid font by 2 points while the rounded size is 20 or less, so the largest
        /// reachable size is 22; for example, a 9-point font rounds to 9 and becomes 11. The new
        /// size is also written into the workspace visual setting.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                // Takes the size and style from the cell font but the name from the grid font, and
                // applies the result to cells, row headers and column headers alike.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.DefaultCellStyle.Font.Style);
                    m_dgvGridView.RowHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.DefaultCellStyle.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.DefaultCellStyle.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }

                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Shrinks the font by 2 points only while the rounded size is 10 or more, so the smallest
        /// reachable size is 8; for example, 11 becomes 9, and 9 is left as it is.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.DefaultCellStyle.Font.Style);
                    m_dgvGridView.RowHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.DefaultCellStyle.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.DefaultCellStyle.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Keeps the grid rows and the pick list in step with the combo ticks. ItemCheck fires
        /// before the check state changes, so e.NewValue is the state about to be applied. Index 0
        /// is ALL: ticking it selects everything, resets the list to the 26 codes, requests fresh
        /// data outside a workspace load and binds table 0; unticking it clears everything and
        /// binds an empty clone. Other indexes add or delete one row in l_dt, copied from
        /// m_objDataTableCopy, and reaching 26 rows ticks ALL. Exceptions are swallowed.
        /// </summary>
        private void m_ComboBoxCode_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                CheckedListBox l_objCheckList = (CheckedListBox)sender;
                // l_cItem is the plain text of the selected item. It gets its asterisks below
                // before it goes into the list.
                string l_cItem = l_objCheckList.SelectedItem.ToString();
                if (e.NewValue == CheckState.Checked)
                {
                    if (l_objCheckList.SelectedItem != null)
                    {
                        if (e.Index == 0)
                        {
                            // Modified on 31-May-2013 to fix 3251, 3238, 3239, 3288
                            m_ComboBoxCode.ItemCheck -= new ItemCheckEventHandler(m_ComboBoxCode_ItemCheck);
                            m_ComboBoxCode.selectAllItems();
                            m_ComboBoxCode.ItemCheck += new ItemCheckEventHandler(m_ComboBoxCode_ItemCheck);
                            
                            // Removing every code before adding them all again keeps the ArrayList
                            // free of duplicates. ALL is then taken out, leaving 26 entries, which
                            // CallBackOnMainThread and the row-count checks treat as everything
                            // picked.
                            foreach (string l_strCode in currencies)
                            {
                                m_objArrayListFedaiReport.Remove(l_strCode);
                            }
                            foreach (string l_strCode in currencies)
                            {
                                m_objArrayListFedaiReport.Add(l_strCode);
                            }
                            m_objArrayListFedaiReport.Remove("ALL");

                            // Added on 30-May-2013 to fix 3252 and 3262
                            if (m_bCheckWorkSpaceLoad == false)
                            {
                                // No request is sent here during a workspace load.
                                // CallBackOnMainThread clears that flag before it ticks ALL, so
                                // that path does send one.
                                FormAndProcessRequest(ref m_stRequestStructure);
                            }
                            // Ended on 30-May-2013 to fix 3252 and 3262

                            l_dt = m_objDataSet.Tables[0]; // added on 30-May-2013 to fix 3262
                            // l_dt is now table 0 itself, not a copy, so rows added later on this
                            // path go into table 0, while m_objDataTableCopy stays the unchanged
                            // source.
                            m_dgvGridView.DataSource = l_dt;
                            // Ended on 31-May-2013 to fix 3251, 3238, 3239, 3288
                        }
                        else
                        {
                            // A single tick adds a row only when l_dt does not already hold the 26
                            // rows that mean every currency is shown.
                            if (l_dt.Rows.Count != currencies.Length - 1) // added on 30-May-2013 to fix 3233
                            {
                                if (l_dt.Rows.Count != currencies.Length - 1)
                                {
                                    // Asterisk form, as in currencies, so the list entry matches
                                    // the Code column and WriteInWorkspace saves it that way.
                                    if (l_cItem == "CNH")
                                    {
                                        l_cItem = l_cItem.Insert(3, "**");
                                    }
                                    if (l_cItem == "JPY" || l_cItem == "IDR" || l_cItem == "KES")
                                    {
                                        l_cItem = l_cItem.Insert(3, "*");
                                    }
                                    // If no result has arrived yet, the snapshot is empty and
                                    // there is nothing to copy, so the tick leaves the rows and
                                    // the list as they are.
                                    if (m_objDataTableCopy.Rows.Count != 0)
                                    {
                                        // Looks the row up by combo index; for example, index 13
                                        // is "JPY*" in m_objArrayListFedaiCurrency, which is the
                                        // exact Code value.
                                        DataRow[] l_dr = m_objDataTableCopy.Select("Code = '" + m_objArrayListFedaiCurrency[e.Index].ToString() + "'");
                                        DataRow dr = null;
                                        dr = l_dt.NewRow();
                                        dr[TERMINAL_COLUMN_DISPLAY_NAME_CODE] = l_dr[0][TERMINAL_COLUMN_DISPLAY_NAME_CODE].ToString();
                                        foreach (String strDuartion in Duration)
                                        {
                                            if (!string.IsNullOrEmpty(l_dr[0][strDuartion].ToString()))
                                            {
                                                dr[strDuartion] = System.Convert.ToDouble(l_dr[0][strDuartion]);
                                            }
                                        }


                                        dr[TERMINAL_COLUMN_NFTCODE] = l_dr[0][TERMINAL_COLUMN_NFTCODE].ToString();

                                        // Added on 30-May-2013 to fix 3233
                                        if ((m_objArrayListFedaiReport.Count <= currencies.Length - 1) || !(m_objArrayListFedaiReport.Contains(l_objCheckList)))
                                        {
                                            m_objArrayListFedaiReport.Add(l_cItem);
                                        }
                                        // Ended on 30-May-2013 to fix 3233

                                        l_dt.Rows.Add(dr);
                                        m_dgvGridView.DataSource = l_dt;
                                        // At 26 rows every currency is shown, so ALL is ticked
                                        // with the handler attached, and the ALL branch then binds
                                        // the full table.
                                        if (l_dt.Rows.Count == currencies.Length - 1)
                                        {
                                            m_ComboBoxCode.ItemCheck += new ItemCheckEventHandler(m_ComboBoxCode_ItemCheck);
                                            m_ComboBoxCode.SetItemChecked(m_ComboBoxCode.Items.IndexOf("ALL"), true);
                                            m_ComboBoxCode.ItemCheck -= new ItemCheckEventHandler(m_ComboBoxCode_ItemCheck);                                        
                                        }

                                        
                                    }
                                }
                            } // added on 30-May-2013 to fix 3233
                        }

                    }
                }
                else
                {
                    if (l_objCheckList.SelectedItem != null)
                    {
                        if (e.Index == 0)
                        {
                            // Modified on 31-May-2013 to fix 3251, 3238, 3239, 3288
                            m_ComboBoxCode.ItemCheck -= new ItemCheckEventHandler(m_ComboBoxCode_ItemCheck);
                            // Clearing with the handler detached keeps each untick from deleting
                            // rows one at a time; the empty clone below replaces all of them at
                            // once.
                            m_ComboBoxCode.ClearSelection();
                            m_ComboBoxCode.ItemCheck += new ItemCheckEventHandler(m_ComboBoxCode_ItemCheck);
                                                        
                            l_dt = m_objDataSet.Tables[0].Clone();
                            m_dgvGridView.DataSource = l_dt;
                            foreach (string l_strCode in currencies)
                            {
                                m_objArrayListFedaiReport.Remove(l_strCode);
                            }
                            // Ended on 31-May-2013 to fix 3251, 3238, 3239, 3288
                        }
                        else
                        {
                            // Added on 31-May-2013 to fix 3251, 3238, 3239, 3288
                            if (l_cItem == "CNH")
                            {
                                l_cItem = l_cItem.Insert(3, "**");
                            }
                            if (l_cItem == "JPY" || l_cItem == "IDR" || l_cItem == "KES")
                            {
                                l_cItem = l_cItem.Insert(3, "*");
                            }
                            // The lookup again uses the fixed index list. The rebuilt row only
                            // supplies the Code value used to find the grid row to delete.
                            DataRow[] l_dr = m_objDataTableCopy.Select("Code = '" + m_objArrayListFedaiCurrency[e.Index].ToString() + "'");
                            DataRow dr = null;
                            // The item and ALL leave the list, and ALL is unticked with the
                            // handler detached because not every currency is picked any more.
                            m_objArrayListFedaiReport.Remove(l_cItem);
                            m_objArrayListFedaiReport.Remove("ALL");

                            m_ComboBoxCode.ItemCheck -= new ItemCheckEventHandler(m_ComboBoxCode_ItemCheck);
                            m_ComboBoxCode.SetItemChecked(m_ComboBoxCode.Items.IndexOf("ALL"), false);
                            m_ComboBoxCode.ItemCheck += new ItemCheckEventHandler(m_ComboBoxCode_ItemCheck);
                            
                            dr = l_dt.NewRow();                            
                            dr[TERMINAL_COLUMN_DISPLAY_NAME_CODE] = l_dr[0][TERMINAL_COLUMN_DISPLAY_NAME_CODE].ToString();
                            foreach (String l_strDuration in Duration)
                            {
                                if (!string.IsNullOrEmpty(l_dr[0][l_strDuration].ToString()))
                                {
                                    dr[l_strDuration] = System.Convert.ToDouble(l_dr[0][l_strDuration]);
                                }
                            }
                            dr[TERMINAL_COLUMN_NFTCODE] = l_dr[0][TERMINAL_COLUMN_NFTCODE].ToString();

                            // Deletes the first row that the comparison of first fields picks. The
                            // break matters, because deleting an Added row removes it from the
                            // collection at once. AcceptChanges then commits the deletion, so an
                            // Unchanged row leaves the table instead of staying in the Deleted
                            // state.
                            foreach (DataRow drTemp in l_dt.Rows)
                            {
                                if (dr.ItemArray[0] == drTemp.ItemArray[0])
                                {
                                    drTemp.Delete();
                                    break;
                                }
                            }
                            l_dt.AcceptChanges();

                            m_dgvGridView.DataSource = l_dt;
                            // Ended on 31-May-2013 to fix 3251, 3238, 3239, 3288

                        }

                    }
                }
                // Saves the picks after any handled tick; a null selection skips the save.
                if (l_objCheckList.SelectedItem != null)
                {
                    WriteInWorkspace();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// A month change sends a new request unless a workspace load is in progress. The guard
        /// skips the request only when the code combo's text and its DisplayMember are both empty.
        /// Any other state, including the placeholder text, goes on to send the request.
        /// </summary>
        private void m_ComboBoxMonth_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Revamped on 2-Jan-2012 to fix ID : 3044 and increase speed    
            if (m_ComboBoxCode.Text != TERMINAL_COMPOSITE_COMBOBOX_SELECT && string.IsNullOrEmpty(m_ComboBoxCode.Text) && m_ComboBoxCode.Text == "" && m_ComboBoxCode.DisplayMember == "")
            {

            }
            else
            {

                try
                {
                    if (m_bCheckWorkSpaceLoad == false)
                    {
                        FormAndProcessRequest(ref m_stRequestStructure);
                    }
                }
                catch (Exception ex)
                {
                }
            }
            // Ended on 2-Jan-2012 to fix ID : 3044 and increase speed    
        }

        /// <summary>
        /// Fills the month list again for the chosen year. The current year lists only the months
        /// before the current one; other years list all twelve and keep the previous text.
        /// </summary>
        private void m_ComboBoxYear_SelectedValueChanged(object sender, EventArgs e)
        {
           
            try
            {
                string strMonth ="";
                strMonth = m_ComboBoxMonth.Text.ToString();
                DateTime l_objCurrTime = System.DateTime.Today;
                m_ComboBoxMonth.Items.Clear();              
                string strMonth1 = strMonth;
                
                if (m_ComboBoxYear.Text == l_objCurrTime.Date.ToString("yyyy"))
                {
                    // The loop stops at the current month's name, so strMonth ends as that name.
                    // Only when no abbreviation matches does the loop run on and end at Dec.
                    foreach (string l_strCode in Month)
                    {
                        strMonth = l_strCode;
                        if (l_strCode == l_objCurrTime.Date.ToString("MMM"))
                        {
                            break;
                        }
                        m_ComboBoxMonth.Items.Add(l_strCode);
                    }                    
                    // For example, in June strMonth is "Jun", so the text becomes Month[6 - 2],
                    // which is "May", the latest month listed.
                    if (strMonth != Month[(Convert.ToInt32(l_objCurrTime.Date.Month) - 1)])
                    {
                        m_ComboBoxMonth.Text = strMonth1;
                    }
                    else
                    {
                        m_ComboBoxMonth.Text = Month[(Convert.ToInt32(l_objCurrTime.Date.Month) - 2)];
                    }
                }
                else
                {
                    foreach (string l_strCode in Month)
                    {
                        m_ComboBoxMonth.Items.Add(l_strCode);
                    }
                    m_ComboBoxMonth.Text = strMonth1;
                }
                // Unless the earlier month is still listed and the code combo still shows the
                // placeholder, the text is set to the current month's name.
                if (!(m_ComboBoxMonth.Items.Contains(strMonth1) && m_ComboBoxCode.Text == TERMINAL_COMPOSITE_COMBOBOX_SELECT))
                {
                    m_ComboBoxMonth.Text = Month[(Convert.ToInt32(l_objCurrTime.Date.Month) - 1)];
                }

            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Puts back the workspace heading colours that m_TxtBoxLabel_MouseDown replaced with menu
        /// colours.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            
            m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
        }

        /// <summary>
        /// Enter keeps focus in the box; any other key first clears the placeholder heading. The
        /// box forces upper case, so the placeholder is compared in upper case.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                m_TxtBoxLabel.Focus();
            }
            else
            {
                if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.Text = "";
                }
            }
        }

        /// <summary>
        /// A right click refreshes the menu item states and selects the cell under the pointer, so
        /// Chart uses the row that was clicked. Hits on headers, which have index -1, are ignored.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    this.m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo l_objHittest = m_dgvGridView.HitTest(e.X, e.Y);
                    if (l_objHittest.RowIndex >= 0 && l_objHittest.ColumnIndex >= 0)
                    {
                        this.m_dgvGridView[l_objHittest.ColumnIndex, l_objHittest.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CfrmFedaiReport_New", "m_dgvGridView_MouseDown()", ex.Message, 1);
            }

        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form before the focused control. Escape closes
        /// the form, and Ctrl with plus or minus, from either the keypad or the main keys, zooms.
        /// </summary>
        private void frmFedaiReport_New_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                if ((e.Control == true) && (e.KeyCode == Keys.Add) || (e.Control == true) && (e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if (((e.Control == true) && (e.KeyCode == Keys.Subtract)) || ((e.Control == true) && (e.KeyCode == Keys.OemMinus)))
                {
                    m_btnZoomOut_Click(sender, e);
                }                
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmTopGainers", "CFrmTopGainers_KeyDown()", ex.Message, 1);
            }
        }

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CfrmFedaiReport_New", "m_dgvGridView_MouseUp()", ex.Message, 1);
            }
        }

        /// <summary>
        /// F6 in the grid is a shortcut for the Chart menu item.
        /// </summary>
        private void m_dgvGridView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F6)
                {
                    // Added on 11-Jun-2012 to fix 3073
                    if (m_ToolStripMenuItemChart != null)
                    {
                        m_ToolStripMenuItemChart_Click(sender, e);
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CfrmFedaiReport_New", "m_dgvGridView_KeyDown()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Clicking the placeholder heading selects all of it so typing replaces it, and the box
        /// switches to menu colours while it is being edited.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
            {
                m_TxtBoxLabel.SelectAll();
            }
            m_TxtBoxLabel.BackColor = SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
        }

       

        /// <summary>
        /// Keeps m_strLabel in step so SetAttributes can put the heading back.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            m_strLabel = m_TxtBoxLabel.Text;
        }

        public void CfrmFedaiReport_New_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void CfrmFedaiReport_New_Resize(object sender, EventArgs e)
        {
          
        }


        /// <summary>
        /// Stores the width in the profile slot given by DisplayIndex, which is the column's
        /// current position on screen and changes when the user drags columns into a new order.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception exc)
            {
                CErrorLog.WriteLog(TERMINAL_FEDAI_APP_FILENAME, "m_dgvGridView_ColumnWidthChanged()", exc.Message, 1);
            }
        }

        /// <summary>
        /// Disposes the designer components when disposing is true, then lets the base form release
        /// the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: the heading box and the header panel are docked at the top, the notes
        /// footer at the bottom, and the grid fills the rest. The code combo's ItemCheck handler is
        /// attached here once, and the detach and reattach pairs elsewhere assume that. The form's
        /// Load and KeyDown handlers and the grid's mouse and key handlers are wired here too.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSelectField = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemChart = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBars = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarNone = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarBoth = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_ComboBoxYear = new System.Windows.Forms.ComboBox();
            this.m_ComboBoxMonth = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.m_BtnApply = new System.Windows.Forms.Button();
            this.m_ComboBoxCode = new FennoRel.CTickerPlantCheckComboBoxMVT();
            this.m_LabelCode = new System.Windows.Forms.Label();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_dgvGridView = new FennoRel.DataGridViewControl();
            this.m_PanelFooter = new System.Windows.Forms.Panel();
            this.m_LabelNote = new System.Windows.Forms.Label();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_PanelFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(32, 19);
            // 
            // m_ToolStripMenuItemManageObject
            // 
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(32, 19);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemSelectField,
            this.m_ToolStripMenuItemChart,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.toolStripMenuItem1});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(159, 180);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Enabled = false;
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_ToolStripMenuItemSelectField_Click);
            // 
            // m_ToolStripMenuItemChart
            // 
            this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
            this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemChart.Text = "Chart";
            this.m_ToolStripMenuItemChart.Click += new System.EventHandler(this.m_ToolStripMenuItemChart_Click);
            // 
            // m_ToolStripMenuItemScrollBars
            // 
            this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBarNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarVertical,
            this.m_ToolStripMenuItemScrollBarBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "ScrollBars";
            // 
            // m_ToolStripMenuItemScrollBarNone
            // 
            this.m_ToolStripMenuItemScrollBarNone.Name = "m_ToolStripMenuItemScrollBarNone";
            this.m_ToolStripMenuItemScrollBarNone.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarNone.Text = "None";
            this.m_ToolStripMenuItemScrollBarNone.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarNone_Click);
            // 
            // m_ToolStripMenuItemScrollBarHorizontal
            // 
            this.m_ToolStripMenuItemScrollBarHorizontal.Name = "m_ToolStripMenuItemScrollBarHorizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarHorizontal.Text = "Horizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarHorizontal_Click);
            // 
            // m_ToolStripMenuItemScrollBarVertical
            // 
            this.m_ToolStripMenuItemScrollBarVertical.Name = "m_ToolStripMenuItemScrollBarVertical";
            this.m_ToolStripMenuItemScrollBarVertical.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarVertical.Text = "Vertical";
            this.m_ToolStripMenuItemScrollBarVertical.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarVertical_Click);
            // 
            // m_ToolStripMenuItemScrollBarBoth
            // 
            this.m_ToolStripMenuItemScrollBarBoth.Checked = true;
            this.m_ToolStripMenuItemScrollBarBoth.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemScrollBarBoth.Name = "m_ToolStripMenuItemScrollBarBoth";
            this.m_ToolStripMenuItemScrollBarBoth.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarBoth.Text = "Both";
            this.m_ToolStripMenuItemScrollBarBoth.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarBoth_Click);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemHeader,
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemLabel});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // 
            // m_ToolStripMenuItemHeader
            // 
            this.m_ToolStripMenuItemHeader.Checked = true;
            this.m_ToolStripMenuItemHeader.CheckOnClick = true;
            this.m_ToolStripMenuItemHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemHeader.Name = "m_ToolStripMenuItemHeader";
            this.m_ToolStripMenuItemHeader.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemHeader.Text = "Header";
            this.m_ToolStripMenuItemHeader.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemHeader_CheckedChanged);
            this.m_ToolStripMenuItemHeader.Click += new System.EventHandler(this.m_ToolStripMenuItemHeader_Click);
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemTitle.Text = TERMINAL_COLUMN_DISPLAY_NAME_TITLE;
            this.m_ToolStripMenuItemTitle.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemTitle_CheckedChanged);
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            this.m_ToolStripMenuItemFloat.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged);
            // 
            // m_ToolStripMenuItemLabel
            // 
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.m_ToolStripMenuItemExportExcel_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(158, 22);
            this.toolStripMenuItem1.Text = "Window Option";
            this.toolStripMenuItem1.Visible = false;
            // 
            // m_ToolStripMenuItemMaximize
            // 
            this.m_ToolStripMenuItemMaximize.Name = "m_ToolStripMenuItemMaximize";
            this.m_ToolStripMenuItemMaximize.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemMaximize.Text = "Maximize";
            this.m_ToolStripMenuItemMaximize.Click += new System.EventHandler(this.m_ToolStripMenuItemMaximize_Click);
            // 
            // m_ToolStripMenuItemRestore
            // 
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemRestore.Text = "Restore";
            this.m_ToolStripMenuItemRestore.Click += new System.EventHandler(this.m_ToolStripMenuItemRestore_Click);
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            this.m_ToolStripMenuItemMinimize.Click += new System.EventHandler(this.m_ToolStripMenuItemMinimize_Click);
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemClose.Text = "Close";
            this.m_ToolStripMenuItemClose.Click += new System.EventHandler(this.m_ToolStripMenuItemClose_Click);
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_ComboBoxYear);
            this.m_PanelHeader.Controls.Add(this.m_ComboBoxMonth);
            this.m_PanelHeader.Controls.Add(this.label2);
            this.m_PanelHeader.Controls.Add(this.label1);
            this.m_PanelHeader.Controls.Add(this.m_BtnApply);
            this.m_PanelHeader.Controls.Add(this.m_ComboBoxCode);
            this.m_PanelHeader.Controls.Add(this.m_LabelCode);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 27);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(935, 32);
            this.m_PanelHeader.TabIndex = 18;
            // 
            // m_ComboBoxYear
            // 
            this.m_ComboBoxYear.FormattingEnabled = true;
            this.m_ComboBoxYear.Location = new System.Drawing.Point(464, 8);
            this.m_ComboBoxYear.Name = "m_ComboBoxYear";
            this.m_ComboBoxYear.Size = new System.Drawing.Size(65, 21);
            this.m_ComboBoxYear.TabIndex = 5;
            this.m_ComboBoxYear.SelectedValueChanged += new System.EventHandler(this.m_ComboBoxYear_SelectedValueChanged);
            // 
            // m_ComboBoxMonth
            // 
            this.m_ComboBoxMonth.FormattingEnabled = true;
            this.m_ComboBoxMonth.Location = new System.Drawing.Point(327, 7);
            this.m_ComboBoxMonth.Name = "m_ComboBoxMonth";
            this.m_ComboBoxMonth.Size = new System.Drawing.Size(65, 21);
            this.m_ComboBoxMonth.TabIndex = 4;
            this.m_ComboBoxMonth.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxMonth_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(425, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(33, 13);
            this.label2.TabIndex = 27;
            this.label2.Text = "Year:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(280, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 26;
            this.label1.Text = "Month:";
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.Location = new System.Drawing.Point(584, 6);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(75, 23);
            this.m_BtnApply.TabIndex = 6;
            this.m_BtnApply.Text = "Apply";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            // 
            // m_ComboBoxCode
            // 
            this.m_ComboBoxCode.CheckOnClick = true;
            this.m_ComboBoxCode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_ComboBoxCode.DropDownHeight = 1;
            this.m_ComboBoxCode.FormattingEnabled = true;
            this.m_ComboBoxCode.IntegralHeight = false;
            this.m_ComboBoxCode.Location = new System.Drawing.Point(145, 7);
            this.m_ComboBoxCode.Name = "m_ComboBoxCode";
            this.m_ComboBoxCode.ShowSelection = false;
            this.m_ComboBoxCode.Size = new System.Drawing.Size(106, 22);
            this.m_ComboBoxCode.TabIndex = 3;
            this.m_ComboBoxCode.ValueSeparator = ", ";
            this.m_ComboBoxCode.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_ComboBoxCode_ItemCheck);
            // 
            // m_LabelCode
            // 
            this.m_LabelCode.AutoSize = true;
            this.m_LabelCode.Location = new System.Drawing.Point(103, 9);
            this.m_LabelCode.Name = "m_LabelCode";
            this.m_LabelCode.Size = new System.Drawing.Size(36, 13);
            this.m_LabelCode.TabIndex = 19;
            this.m_LabelCode.Text = "Code:";
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(48, 4);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 2;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(12, 4);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 1;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.Desktop;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(935, 27);
            this.m_TxtBoxLabel.TabIndex = 17;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowUserToAddRows = false;
            this.m_dgvGridView.AllowUserToDeleteRows = false;
            this.m_dgvGridView.AllowUserToOrderColumns = true;
            this.m_dgvGridView.AllowUserToResizeRows = false;
            this.m_dgvGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 59);
            this.m_dgvGridView.MultiSelect = false;
            this.m_dgvGridView.Name = "m_dgvGridView";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.NullValue = null;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvGridView.RowHeadersVisible = false;
            this.m_dgvGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.m_dgvGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.m_dgvGridView.ShowEditingIcon = false;
            this.m_dgvGridView.Size = new System.Drawing.Size(935, 376);
            this.m_dgvGridView.TabIndex = 20;
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvGridView_KeyDown);
            // 
            // m_PanelFooter
            // 
            this.m_PanelFooter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_PanelFooter.Controls.Add(this.m_LabelNote);
            this.m_PanelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelFooter.Location = new System.Drawing.Point(0, 434);
            this.m_PanelFooter.Name = "m_PanelFooter";
            this.m_PanelFooter.Size = new System.Drawing.Size(913, 100);
            this.m_PanelFooter.TabIndex = 21;
            // 
            // m_LabelNote
            // 
            this.m_LabelNote.BackColor = System.Drawing.SystemColors.Desktop;
            this.m_LabelNote.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_LabelNote.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_LabelNote.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.m_LabelNote.Location = new System.Drawing.Point(0, -4);
            this.m_LabelNote.Name = "m_LabelNote";
            this.m_LabelNote.Size = new System.Drawing.Size(909, 100);
            this.m_LabelNote.TabIndex = 11;
            // 
            // CfrmFedaiReport_New
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(935, 535);
            this.Controls.Add(this.m_dgvGridView);
            this.Controls.Add(this.m_PanelFooter);
            this.Controls.Add(this.m_PanelHeader);
            this.Controls.Add(this.m_TxtBoxLabel);
            this.Name = "CfrmFedaiReport_New";
            this.Text = "Fedai Report";
            this.KeyPreview = true;
            this.Load += new System.EventHandler(this.frmFedaiReport_New_Load_1);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CfrmFedaiReport_New_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmFedaiReport_New_KeyDown);
            this.Resize += new System.EventHandler(this.CfrmFedaiReport_New_Resize);
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_PanelFooter.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        
    }
}
