/*
 * Shows a report grid for one of two criteria and one portfolio, fetching rows in the background
 * and showing them 100 at a time. The user picks a criterion and a portfolio in the header.
 * GetLASReportData then either turns the portfolio into one of the fixed all-scrips choices or
 * into codes read from a portfolio file, and switches the grid to the column profile cached for
 * that criterion. FormAndProcessRequest packs these values into m_stRequestStructure and starts
 * the async run: ProcessFunctionAsync fills m_objDataSet through RaiseBaseEvent, and
 * CallBackOnMainThread binds the first page, which the footer buttons then page through with
 * FillDataGrid. The context-menu handlers keep their state in base fields that a workspace reload
 * reads back, and CheckWorkSpaceLoad decides whether Load applies attributes and whether
 * SetAttributes fetches data at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;
using System.Data;
using System.Xml;
using System.Web.Services;
using Microsoft.Win32;
using System.Runtime.Remoting.Messaging;
using TickerPlant_Common;
using FennoRel;
using Excel = Microsoft.Office.Interop.Excel;

namespace TickerPlant_UI
{
    public partial class CFrmLASReport : frmUIBaseAsync
    {
        // Members of this window (as the other report windows declare them).
        // The header (criteria, portfolio, Apply) starts shown, as the designer checks it and as the base's m_bIsHeaderVisible
        // starts for the other report windows; SetAttributes applies this to the Header item.
        private bool m_bHeaderVisiable = true;

        // Members of this window (as the other report windows declare them).
        private CFrmUIVisualSettings m_objVisualSettings;

        //constant for passing portfolio name as equity
        private const string EQUITY_ALL_PORTFOLIO_STRING = "EQ";
        /// <summary>
        /// Portfolio names offered alongside the files in the portfolio folder. Choosing one of
        /// them makes FormAndProcessRequest ask for a whole segment instead of listed codes.
        /// AddInProfileComboBox skips files whose base name equals any of the three, so no name is
        /// listed twice.
        /// </summary>
        private const string BSE_EQUITY_ALL_PORTFOLIO_STRING = "BSEEQ";
        private const string NSE_EQUITY_ALL_PORTFOLIO_STRING = "NSEEQ";
        /// <summary>
        /// Page size for the footer pager. Page counts round up: 250 rows give 250 / 100 = 2 with
        /// 50 left over, so m_nTotalPageCount becomes 3 and the last page shows "201 To 250 Of
        /// 250".
        /// </summary>
        private const int NO_OF_ROWS_PER_PAGE = 100;


        /// <summary>
        /// Source name for error log entries written by the constructor, Load and SetAttributes;
        /// the other handlers pass the class name as a literal instead.
        /// </summary>
        public string m_strFormName = "CFrmLASReport";
        /// <summary>
        /// Raised by GetLASReportData with the distinct DATA entries from the chosen portfolio
        /// file, this form, and a fresh m_objArrayPrevilagedList passed by ref. After it returns, a
        /// request is sent only when m_objFTCodeArrayList holds codes, and in this class that list
        /// grows only through the public ProcessFTCodeString.
        /// </summary>
        public event m_objGetProfileData m_objEventGetProfileData;
        public delegate void m_objGetProfileData(ArrayList f_objArraySearhKey, CFrmLASReport f_objLASReport, ref ArrayList f_objArrayPrevilagedList);
        /// <summary>
        /// Built by FormAndProcessRequest and read by ProcessFunctionAsync. This field is how the
        /// request reaches the background step, because ProcessWebRequest does not pass its
        /// arguments on.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        private CFrmUISelectFields m_objFrmUISelectFields;
        /// <summary>
        /// Full result of the last request. CallBackOnMainThread and the pager copy slices of
        /// Tables[0] into a throwaway DataSet for display, so this one keeps every row while the
        /// grid shows at most NO_OF_ROWS_PER_PAGE of them. Both async overrides lock on it.
        /// </summary>
        public DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Distinct codes gathered for a user portfolio, renewed at the start of each
        /// GetLASReportData; m_strFTCodeString holds the same codes joined with '#'.
        /// </summary>
        private ArrayList m_objFTCodeArrayList = new ArrayList();
        private ArrayList m_objArrayKeyCollection = new ArrayList();
        /// <summary>
        /// DATA entries read from the portfolio file, without repeats, that are handed to
        /// m_objEventGetProfileData.
        /// </summary>
        private ArrayList m_objArrayCommonTouchLineProfileData;
        private ArrayList m_objArrayPrevilagedList = new ArrayList();
        /// <summary>
        /// Set in SetAttributes to the Portfolio\Market Watch folder under the user's folder in the
        /// startup path. AddInProfileComboBox lists this folder and GetLASReportData reads
        /// &lt;name&gt;.pf from it.
        /// </summary>
        private string m_strPortFolioFolderPath = "";
        /// <summary>
        /// Filled from the user's view privileges in SetAttributes. Together the two flags decide
        /// which all-scrips entries the portfolio list offers and which instrument value the
        /// request carries.
        /// </summary>
        private bool m_bIsBSEPrivilege = false;
        private bool m_bIsNSEPrivilege = false;
        /// <summary>
        /// Whole-number font size last computed by the zoom buttons.
        /// </summary>
        private int m_nCurrentFont = 0;
        private int m_nMsgType = (int)CUIConstants.ActiveScripMsgType.CODE_NSECASH;
        /// <summary>
        /// Delegate bound to the static OpenExcel, of the kind whose asynchronous call
        /// ExcelInvokeEnd completes.
        /// </summary>
        private DelegateOpenExcelLASReport m_objDelegateOpenExcelLASReport = new DelegateOpenExcelLASReport(OpenExcel);
        /// <summary>
        /// Page count and 1-based current page of m_objDataSet. Both reset to 0 when a result
        /// arrives, and the page becomes 1 only when the result has a table.
        /// </summary>
        private int m_nTotalPageCount;
        private int m_nCurrentPage;
        /// <summary>
        /// Column profile cached per criterion. It is loaded once, from the saved default or from
        /// ReturnDefaultProfile, and reused by GetLASReportData when the user switches criteria, so
        /// width edits made while a criterion is shown survive switching away and back.
        /// </summary>
        private CUIColumnInfo m_objColumnInfoPrevWkClose;
        private CUIColumnInfo m_objColumnInfoHighLowAvg;
        private string m_strViewType = "CompactChart";
        /// <summary>
        /// Portfolio and criterion of the last fetch. Print, preview and export titles use these
        /// fields rather than the combo boxes, so changing a combo without applying it does not
        /// change the titles. m_strCriteriaText also decides which built-in columns
        /// ReturnDefaultProfile fills.
        /// </summary>
        private string m_strPortfolioName = "";
        private string m_strProfileName = "";
        /// <summary>
        /// Codes joined with '#'; for example 101, 205 and a repeated 101 give "101#205".
        /// </summary>
        private string m_strFTCodeString = "";
        private string m_strCriteriaText = "";

        /// <summary>
        /// Signature for an Excel export run through BeginInvoke; ExcelInvokeEnd casts the callback
        /// result back to this type to finish the call.
        /// </summary>
        private delegate void DelegateOpenExcelLASReport(string f_strTitle, DataGridViewColumn[] f_objDataGridViewColumnCollection, DataSet f_objDataSet);       

        /// <summary>
        /// Construction errors are logged, not thrown, so a failing step leaves the form with only
        /// the settings made before it.
        /// </summary>
        public CFrmLASReport()
        {            
            try
            {
                InitializeComponent();
                this.Size = new System.Drawing.Size(m_nWidth, m_nHeight);
                SetGridProperties(m_dgvGridView, false);
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                // m_objDefaultSize is the size that the Title toggle later restores; Load and the
                // context menu's Opening handler update it.
                m_objDefaultSize = this.Size;
                SetUIChartAndMarketWatchProperties(false, false, false, false);
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmLASReport()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }

        /// <summary>
        /// Takes one of two paths. A fresh window applies its attributes here. A window rebuilt
        /// from a saved workspace skips SetAttributes; if it was saved maximized, its restore size
        /// and location are reset to the defaults so that a later Restore does not return to old
        /// values.
        /// </summary>
        private void CFrmLASReport_Load(object sender, EventArgs e)
        {            
           try
            {
                m_objDefaultSize = this.Size;
                if (CheckWorkSpaceLoad == false)
                {
                    SetAttributes();
                }
                else
                {
                    if (m_bMaximize)
                    {
                        //case of change of profile and the current profile is the default profile
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                // Clearing the flag after the first load makes later calls act as for a fresh
                // window. FillCriteriaComboBox ignores the saved report type, SetAttributes does
                // not fetch on its own, and GetLASReportData resets the filter criteria before
                // each fetch.
                CheckWorkSpaceLoad = false;                
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmLASReport_Load()", f_objException.Message, CErrorLog._nErrLevel1);
            }         
        }

        /// <summary>
        /// Sets up the window: criteria, column profile, menu checks, visual settings, privileges,
        /// portfolio list, scroll bars and label; on workspace load it also fetches the report at
        /// once. Order matters: m_strCriteriaText must be set before any ReturnDefaultProfile call,
        /// and the privilege flags must be set before AddInProfileComboBox builds the portfolio
        /// list.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                // Tag keeps the caption so the Title toggle can restore it after blanking Text;
                // print and preview headers read it as well.
                this.Tag = "Equity - Bank Report";
                this.Text = "Equity - Bank Report";
                FillCriteriaComboBox();
                // Must come before the profile load below, because ReturnDefaultProfile picks its
                // column set from m_strCriteriaText; without it, a missing saved profile would
                // give zero columns.
                m_strCriteriaText = m_TPCriteriaComboBox.Text;
                //Set the column Porfile
                string f_strFormName = "CFrmLASReport";
                // The saved profile name gets a suffix per criterion: adding an int to a string
                // concatenates, giving "CFrmLASReport1" for Prev. Week Close Price and
                // "CFrmLASReport2" for the 52 week average. Any other text keeps the bare name.
                if (m_TPCriteriaComboBox.Text == "Prev. Week Close Price")
                {
                    f_strFormName = f_strFormName + 1;
                }
                else if (m_TPCriteriaComboBox.Text == "Avg. of 52 Week High/Low")
                {
                    f_strFormName = f_strFormName + 2;
                }
                // A profile that is already present, as after a workspace restore, is kept.
                // Otherwise the saved default is read, and a -1 result falls back to the built-in
                // columns for the criterion.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    if (ReadXmlDefaultColumnsProfile("CFrmLASReport", f_strFormName, ref m_objColumnInfo) == -1)
                    {
                        CUIColumnInfo cObjColumnInfo = new CUIColumnInfo();
                        m_objColumnInfo = cObjColumnInfo;
                        ReturnDefaultProfile(ref m_objColumnInfo);
                    }
                }
                UpdateColumnProfileInGridView(m_objColumnInfo);
                // Caches the profile under the current criterion so GetLASReportData reuses it
                // instead of reading the file again; from here on the cache and m_objColumnInfo
                // are the same object.
                if (m_TPCriteriaComboBox.Text == "Prev. Week Close Price") 
                {
                    m_objColumnInfoPrevWkClose =m_objColumnInfo; 
                }
                else if (m_TPCriteriaComboBox.Text == "Avg. of 52 Week High/Low")
                {
                    m_objColumnInfoHighLowAvg = m_objColumnInfo; 
                }
                this.ContextMenuStrip = m_ContextMenuStrip;
               // The menu checks mirror the base flags. Because these items have CheckedChanged
               // handlers, setting a value that differs from the current check also shows or hides
               // the header, sets the title, or floats the window.
               m_ToolStripMenuItemHeader.Checked = m_bHeaderVisiable;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                // When VisualSettings is set, the settings held in m_objVisualSettingWorkSpace are
                // applied. Otherwise settings are read for this form's name and stored in
                // m_objVisualSettingWorkSpace, which the zoom buttons, label editing and the
                // settings dialog update later.
                if (VisualSettings != null)
                {
                   CVisualSettingStructure VisualSettings1 = m_objVisualSettingWorkSpace; 
                    SetVisualSetting(VisualSettings1);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }
                // A return of 1 grants the view privilege and anything else leaves the flag false.
                // A user with neither privilege gets no all-scrips entries, and
                // FormAndProcessRequest sends an instrument value of -1.
                if (CUIFunctions.IsUserPrivilegesAllowed((int)WebServiceConstant.Privilege.NSE_EQUITY, (int)WebServiceConstant.Privilege.VIEW) == 1)
                {
                    m_bIsNSEPrivilege = true;
                }
                if (CUIFunctions.IsUserPrivilegesAllowed((int)WebServiceConstant.Privilege.BSE_EQUITY, (int)WebServiceConstant.Privilege.VIEW) == 1)
                {
                    m_bIsBSEPrivilege = true;

                }
                // Built before AddInProfileComboBox, which lists this folder.
                m_strPortFolioFolderPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + "\\" + m_strUserFolderName + "\\Portfolio\\Market Watch";
                AddInProfileComboBox();
                // On workspace load the report is fetched right away, but only when both combos
                // have text; the portfolio combo has text only if AddInProfileComboBox found
                // Symbol among its entries.
                if (CheckWorkSpaceLoad && m_TPCriteriaComboBox.Text!= string.Empty && m_TPPortfolioComboBox.Text != string.Empty)
                {
                    GetLASReportData();
                }
                // Reapplies the stored scroll bar choice so the grid and the menu checks agree.
                SetScrollBars(ScrollBars);
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;               
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }

        public string GetWindowName()
        {
            return "CFrmLASReport";
        }
        /// <summary>
        /// Rebuilds the two fixed criteria and selects the first. On workspace load a known
        /// ReportTypeCode selects its matching text instead; None or any other code leaves the
        /// first item selected. Because the combo is a DropDownList, setting Text to one of its
        /// items selects that item.
        /// </summary>
        private void FillCriteriaComboBox()
        {
            m_TPCriteriaComboBox.Items.Clear();
            m_TPCriteriaComboBox.Items.Add("Prev. Week Close Price");
            m_TPCriteriaComboBox.Items.Add("Avg. of 52 Week High/Low");            
            m_TPCriteriaComboBox.SelectedIndex = 0;
            if (CheckWorkSpaceLoad)
            {
                if (ReportTypeCode != (int)CUIConstants.eLASReportTypeCode.None)
                {
                    switch (ReportTypeCode)
                    {
                        case (int)CUIConstants.eLASReportTypeCode.LAS_Prev_Week_Close:
                            m_TPCriteriaComboBox.Text = "Prev. Week Close Price";
                            break;
                        case (int)CUIConstants.eLASReportTypeCode.LAS_High_Low_Range_Avg:
                            m_TPCriteriaComboBox.Text = "Avg. of 52 Week High/Low";
                            break;
                    }
                }
            }
            else
            {
                m_TPCriteriaComboBox.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// Opens the settings dialog modally, filled with the grid's current look from
        /// FillSettingStructure. The dialog answers through
        /// m_objVisualSettings_SetNewVisualSettings, which also closes it, and the dialog is
        /// disposed once ShowDialog returns.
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
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }                
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "m_ToolStripMenuItemVisualSettings_Click()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }
        /// <summary>
        /// Applies stored settings with fallbacks: empty label colors take the market watch
        /// defaults, and a missing label font name or a label size of zero gives Tahoma 12 bold.
        /// Empty header colors leave the grid's current header colors as they are. Unlike the
        /// dialog callback, this sets only the grid's Font, not the cell and header style fonts.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                // The background takes the even-row color, so the empty area below the last row
                // matches the rows.
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                Font m_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = m_objFont;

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
                    Font m_objLabelFont = new Font("Tahoma", 12F, FontStyle.Bold);
                    m_TxtBoxLabel.Font = m_objLabelFont;
                }
                else
                {
                    Font m_objLabelFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = m_objLabelFont;
                }
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // The panel takes the label box's height after the font changes, so a larger or
                // smaller label font does not clip the label or leave a gap.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "SetVisualSetting()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }
        /// <summary>
        /// Reads the current look back out of the grid and the label, the reverse of the two apply
        /// methods. The font size comes from DefaultCellStyle, so the dialog shows a zoomed size.
        /// If an exception occurs, the partly filled structure is still returned.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure f_objVisualSettings = new CVisualSettingStructure();
            try
            {
                f_objVisualSettings.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                f_objVisualSettings.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                f_objVisualSettings.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                f_objVisualSettings.m_strFontName = m_dgvGridView.Font.Name;
                f_objVisualSettings.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                f_objVisualSettings.m_nFontStyle = m_dgvGridView.Font.Style;
                f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                f_objVisualSettings.m_stGridColor = m_dgvGridView.GridColor;
                f_objVisualSettings.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                f_objVisualSettings.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                f_objVisualSettings.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                f_objVisualSettings.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                f_objVisualSettings.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                f_objVisualSettings.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                f_objVisualSettings.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "FillSettingStructure()", f_objException.Message, CErrorLog._nErrLevel1);
            }
            return f_objVisualSettings;
        }
        /// <summary>
        /// Callback from the settings dialog. It applies every value without the fallbacks of
        /// SetVisualSetting, stores the structure as the workspace settings, closes the dialog, and
        /// writes the settings to XML only when f_bSave is true.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                Font m_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font =m_objFont;
                // Setting the cell and header style fonts as well replaces any size chosen with
                // the zoom buttons by the dialog's size.
                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
                // Stored as the workspace settings, so LostFocus restores these label colors and
                // the zoom buttons update this structure.
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                m_objVisualSettings.Close();
                if (f_bSave)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "m_objVisualSettings_SetNewVisualSettings()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }
        /// <summary>
        /// Replaces the grid's columns with the first m_nNoOfSelectedColumns entries of the
        /// profile. Each column is named and bound by its ASCII name bytes and titled by its
        /// display name, so a column shows data only when a result column has that exact name. With
        /// AutoGenerateColumns off, result columns not in the profile stay off the grid.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    if (!m_bIsSortingAllowed)
                    {
                        // Columns[i] is the column just added, because the collection was cleared
                        // first and columns are added in profile order.
                        m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "UpdateColumnProfileInGridView()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }
        /// <summary>
        /// Captures the grid's current columns into m_objColumnInfo and opens the field picker with
        /// that set and the built-in default for m_strCriteriaText, which is the last applied
        /// criterion and not the combo's current text. The picker answers through
        /// m_objFrmUISelectFields_m_eventApplySelectFields.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo m_objColumnInfo1 = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref m_objColumnInfo1);
                m_objColumnInfo = m_objColumnInfo1;
                CUIColumnInfo m_objColumnInfoDefault = new CUIColumnInfo();
                ReturnDefaultProfile(ref m_objColumnInfoDefault);
                m_objFrmUISelectFields = new CFrmUISelectFields(m_objColumnInfoDefault, m_objColumnInfo, true);
                m_objFrmUISelectFields.m_eventApplySelectFieldsWithSetAsDefault += new CFrmUISelectFields.m_objApplySelectFieldsWithSetAsDefault(m_objFrmUISelectFields_m_eventApplySelectFields);
                   m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "m_MenuItemSelectFields_Click()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }
        /// <summary>
        /// Captures the grid's current columns, saves them as this form's UI settings, and confirms
        /// with a message box.
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo m_objColumnInfo1 = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref m_objColumnInfo1);
                m_objColumnInfo = m_objColumnInfo1;
                WriteXmlUISettings(this.Name, m_objColumnInfo);
                CTopMostMessageBox.Show(SOLVELIA_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "m_MenuItemSaveColumnProfile_Click()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }

        /// <summary>
        /// Applies a new column set: unbinds the grid, rebuilds its columns, stores the set under
        /// the last applied criterion, and redraws the current page. With 250 rows on page 2, 250
        /// &gt; 200, so the end index is 200 and FillDataGrid(100, 200) shows "101 To 200 Of 250";
        /// on page 3 the end index is the row count, 250.
        /// </summary>
        void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo, bool f_bIsSetAsDefaultSelected)
        {
            try
            {
                m_dgvGridView.DataSource = null;
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                // This local shadows the field of the same name, which stays unchanged. It names
                // the default profile written when Set As Default was chosen: "CFrmLASReport1" or
                // "CFrmLASReport2" by criterion.
                string m_strProfileName = "CFrmLASReport";
                if (m_strCriteriaText == "Prev. Week Close Price")
                {
                    m_objColumnInfoPrevWkClose = m_objColumnInfo;
                    m_strProfileName = m_strProfileName + 1;
                }
                else if (m_strCriteriaText == "Avg. of 52 Week High/Low")
                {
                    m_objColumnInfoHighLowAvg = m_objColumnInfo;
                    m_strProfileName = m_strProfileName + 2;
                }

                // Skipped while no result with a table has arrived, so page 0 is never drawn.
                if (m_objDataSet != null  && m_objDataSet.Tables.Count > 0)
                {
                    int l_nLastCount = 0;
                    if (m_objDataSet.Tables[0].Rows.Count > NO_OF_ROWS_PER_PAGE * m_nCurrentPage)
                    {
                        l_nLastCount = NO_OF_ROWS_PER_PAGE * m_nCurrentPage;
                    }
                    else
                    {
                        l_nLastCount = m_objDataSet.Tables[0].Rows.Count;
                    }

                    FillDataGrid((m_nCurrentPage - 1) * (NO_OF_ROWS_PER_PAGE), l_nLastCount);
                }
                if (f_bIsSetAsDefaultSelected == true)
                {
                    WriteXmlDefaultColumnProfile(m_strProfileName, m_objColumnInfo);
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "m_objFrmUISelectFields_m_eventApplySelectFields()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }
        /// <summary>
        /// The export title uses the last applied criterion and portfolio, for example "Equity
        /// &gt;&gt;Bank Report &gt;&gt;Prev. Week Close Price &gt;&gt;NSEEQ". m_objDataSet and the
        /// grid are both passed to the export routine.
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string f_strProfileAndPortfolioDetails = "Equity >>Bank Report >>" + m_strCriteriaText + " >>" + m_strPortfolioName;
                l_objExportToExcel_m_objEventGetCSVString(m_objDataSet, m_dgvGridView, this, "Equity - LAS Report", f_strProfileAndPortfolioDetails, "");
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "exportToExcelToolStripMenuItem_Click()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }
        /// <summary>
        /// Refresh repaints the form before the printer parameters are taken; Tag supplies the
        /// window title for the page header.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                Refresh();
                string f_strProfileAndPortfolioDetails = "Equity >>Bank Report >>" + m_strCriteriaText + " >>" + m_strPortfolioName;
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), f_strProfileAndPortfolioDetails);
                PrintPreview();
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "m_ToolStripMenuItemPrintPreview_Click()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }
        /// <summary>
        /// Uses the same header as the preview but prints straight away.
        /// </summary>
        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            try
            {
                string f_strProfileAndPortfolioDetails = "Equity >>Bank Report >>" + m_strCriteriaText + " >>" + m_strPortfolioName;
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), f_strProfileAndPortfolioDetails);
                Print();
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "m_ToolStripMenuItemPint_Click()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }
        /// <summary>
        /// The location inside the MDI parent is saved before detaching, so unchecking can put the
        /// window back where it was; FloatChildWindow detaches or reattaches the window.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked == true)
                {
                    m_objLocation = this.Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    this.Location = m_objLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "m_ToolStripMenuItemFloat_CheckedChanged()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }
        /// <summary>
        /// Hiding the title blanks Text and removes the control box; showing it again restores Text
        /// from Tag. The size then returns to m_objDefaultSize, which the context menu's Opening
        /// handler set to the size at the moment the menu opened, so adding or removing the title
        /// bar does not resize the window.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked == true)
                {
                    this.ControlBox = true;
                    this.Text =this.Tag.ToString();
                    m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    this.ControlBox = false;
                    m_bIsTitileVisible = false;
                }
                this.Size = m_objDefaultSize;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "m_ToolStripMenuItemTitle_CheckedChanged()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }
        /// <summary>
        /// Hides or shows the criteria and portfolio bar, and the grid panel, which is docked Fill,
        /// takes up the space. m_bHeaderVisiable keeps the state for the next SetAttributes.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemHeader.Checked == true)
                {
                    m_PanelHeader.Visible = true;
                    m_bHeaderVisiable = true;
                }
                else
                {
                    m_PanelHeader.Visible = false;
                    m_bHeaderVisiable = false;
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "m_ToolStripMenuItemHeader_CheckedChanged()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }
        /// <summary>
        /// The font size is read from DefaultCellStyle and rounded to a whole number, then grows by
        /// 2 while it is 20 or less, so 22 is the largest size reachable: 8.25 rounds to 8 and
        /// becomes 10. The new size is written into the workspace settings so it is saved with the
        /// window.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "m_btnZoomIn_Click()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }
        /// <summary>
        /// Shrinks by 2 only from 10 or more, so 10 becomes 8 while 9 stays 9 and sizes never go
        /// below 8. Cells and headers are both resized, and the workspace settings record the new
        /// size.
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
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;                        
                    }
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "m_btnZoomOut_Click()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }
        /// <summary>
        /// Records the current size as m_objDefaultSize, which the Title toggle restores, and
        /// enables export. Export needs the export privilege (a result of 0 disables it), at least
        /// one row and one column, and the global ExportToExcel switch; the first test that fails
        /// disables the item. The handler never reads its arguments.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                m_objDefaultSize = this.Size;
                if (CUIFunctions.IsUserPrivilegesAllowed((int)WebServiceConstant.Privilege.TOOLS,(int)WebServiceConstant.Privilege.EXPORT_EXCEL) == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (CUIFunctions.ExportToExcel)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = true;
                }
                else
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "m_ContextMenuStrip_Opening()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }
        /// <summary>
        /// Index 0 is the blank entry that AddInProfileComboBox puts first, so it is refused; the
        /// same two checks guard pressing Enter in either combo.
        /// </summary>
        private void m_btnApply_Click(object sender, EventArgs e)
        {            
            if (m_TPCriteriaComboBox.Text == "")
            {
                CTopMostMessageBox.Show("Please Select Criteria", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (m_TPPortfolioComboBox.SelectedIndex == 0)
            {
                CTopMostMessageBox.Show("Please Select Profile", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            GetLASReportData();
        }
        /// <summary>
        /// KeyPreview is on, so these keys reach the form before the focused control: Escape closes
        /// the window, Ctrl with plus or Add zooms in, and Ctrl with minus or Subtract zooms out.
        /// </summary>
        private void CFrmLASReport_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
                if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                                        m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "CFrmTopGainers_KeyDown()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }
        /// <summary>
        /// Copies the new width into m_objColumnInfo at the column's display position, so a saved
        /// profile keeps the user's widths. When m_objColumnInfo is the cached per-criterion
        /// profile, the cache changes too.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "m_dgvGridView_ColumnWidthChanged()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }
        /// <summary>
        /// Clicking the header bar brings this window in front of the other windows.
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "m_PanelHeader_MouseUp()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }
        /// <summary>
        /// Releasing the mouse over the grid likewise brings this window to the front.
        /// </summary>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "m_dgvGridView_MouseUp()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }
        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Each scroll bar item goes through SetScrollBars, so the grid, the menu checks and the
        /// stored setting change together.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "m_ToolStripMenuItemScrollBarNone_Click()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "m_ToolStripMenuItemScrollBarHorizontal_Click()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }
        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "m_ToolStripMenuItemScrollBarVertical_Click()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }
        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "m_ToolStripMenuItemScrollBarBoth_Click()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }
        /// <summary>
        /// Sets the grid's scroll bars, clears all four menu checks and then checks the one that
        /// matches, and stores the choice in the base ScrollBars property for the workspace.
        /// Clearing first leaves exactly one of the four items checked.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;
                foreach (ToolStripMenuItem m_objDropDownItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    m_objDropDownItem.Checked = false;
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
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "SetScrollBars()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }
        /// <summary>
        /// Reordering columns rebuilds m_objColumnInfo from the grid, so the width handler and a
        /// later save see the new order. It also replaces the object, so the per-criterion cache
        /// keeps the order it had before.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo m_objColumnInfo1 = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref m_objColumnInfo1);
                m_objColumnInfo = m_objColumnInfo1;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "m_dgvGridView_ColumnDisplayIndexChanged()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }
        /// <summary>
        /// Shows or hides the heading bar; m_bIsLabelVisible keeps the state for the workspace.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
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
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "m_ToolStripMenuItemLabel_CheckedChanged()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }
        /// <summary>
        /// Keeps m_strLabel in step with every edit so SetAttributes can restore the heading.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "m_TxtBoxLabel_TextChanged()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }
        /// <summary>
        /// Enter ends editing by moving focus to the body, which fires LostFocus and restores the
        /// label colors. Any other key first clears the placeholder, compared in upper case because
        /// the box forces upper case; KeyDown fires before the character is inserted, so the typed
        /// key replaces the placeholder.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Return)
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
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "m_TxtBoxLabel_KeyDown()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }
        /// <summary>
        /// Selects the placeholder so the first keystroke overwrites it, and switches to menu
        /// colors while editing; LostFocus puts back the colors from the workspace settings.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.SelectAll();
                }
                m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "m_TxtBoxLabel_MouseDown()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }
        /// <summary>
        /// Restores the label colors from m_objVisualSettingWorkSpace, undoing the editing colors
        /// set in MouseDown.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "m_TxtBoxLabel_LostFocus()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }
        /// <summary>
        /// On a right click, runs the menu's enable logic and selects the cell under the pointer. A
        /// click on a header or on blank area gives a negative index and selects nothing.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Called directly with nulls, which works because the Opening handler never
                    // reads its arguments.
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo m_DataGridHittestInfo = m_dgvGridView.HitTest(e.X, e.Y);
                    if (m_DataGridHittestInfo.RowIndex >= 0 && m_DataGridHittestInfo.ColumnIndex >= 0)
                    {
                        m_dgvGridView[m_DataGridHittestInfo.ColumnIndex, m_DataGridHittestInfo.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "m_dgvGridView_MouseDown()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Marks the window minimized and not maximized; the Restore item reads these flags to
        /// choose its path.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
            if(m_bMinimize==false)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }
        /// <summary>
        /// Clears the minimized flag, marks the window maximized, and lets the base Maximise set
        /// its size.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {          
                m_bMaximize = false;            

            if (m_bMaximize == false)
            {
                if (m_bMinimize == true)
                {
                    m_bMinimize = false;
                }
                this.m_bMaximize = true;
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
        /// Takes one of three paths. Right after a workspace load it returns to the default size
        /// and location and clears that flag. When the window is not maximized but minimized, it
        /// maximizes. When it is maximized, it returns to the saved restore size and location.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if(m_bCheckWorkSpaceLoad == true)
            {
                Size = this.m_objDefaultSize;
                Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else if(m_bMaximize==false)
            {
                if (m_bMinimize == true)
                {
                    m_bMinimize = false;
                    this.m_bMaximize = true;
                    Maximise(this);
                }
            }
            else
            {
                if (m_bMinimize == true)
                {
                    m_bMinimize = false;
                }
                Size = m_objRestoreSize;
                Location = m_objLocation;
                m_bMaximize = false;
            }
           
        }
        /// <summary>
        /// Rebuilds the portfolio list: a blank first entry, the all-scrips entries the privilege
        /// flags allow, then one entry for each file in the portfolio folder that parses as XML.
        /// The file name is cut at its first dot, so "Banks.pf" lists as "Banks" and "a.b.pf" as
        /// "a". Finally Symbol is selected when it is listed, otherwise the blank entry.
        /// </summary>
        public void AddInProfileComboBox()
        {
            try
            {
                string[] m_ArrayOfProfiles = null;
                string m_strProileName = "";
                m_TPPortfolioComboBox.Items.Clear();
                // The blank entry at index 0 is the one that the Apply and Enter checks reject.
                m_TPPortfolioComboBox.Items.Add("");
                if (m_bIsNSEPrivilege == true && m_bIsBSEPrivilege == true)
                {
                    m_TPPortfolioComboBox.Items.Add(EQUITY_ALL_PORTFOLIO_STRING);
                    m_TPPortfolioComboBox.Items.Add(NSE_EQUITY_ALL_PORTFOLIO_STRING);
                    m_TPPortfolioComboBox.Items.Add(BSE_EQUITY_ALL_PORTFOLIO_STRING);
                }
                else if (m_bIsNSEPrivilege == true)
                {
                    m_TPPortfolioComboBox.Items.Add(NSE_EQUITY_ALL_PORTFOLIO_STRING);
                }
                else if (m_bIsBSEPrivilege == true)
                {
                    m_TPPortfolioComboBox.Items.Add(BSE_EQUITY_ALL_PORTFOLIO_STRING);
                }
                XmlDocument m_objXmlDocument = new XmlDocument();
                m_objXmlDocument.XmlResolver = null;
                bool m_bLoaded = false;
                // Without the folder, the list keeps only the fixed entries and the selection step
                // at the end is skipped.
                if (!Directory.Exists(m_strPortFolioFolderPath))
                {
                    return;
                }
                foreach (string filename in Directory.GetFiles(m_strPortFolioFolderPath))
                {
                    m_ArrayOfProfiles = filename.Split('\\');
                    m_strProileName = m_ArrayOfProfiles[m_ArrayOfProfiles.Length - 1];
                    string[] strProfilenNameWithOutExtn = null;
                    string strProfileNameWithoutExtnString = "";
                    strProfilenNameWithOutExtn = m_strProileName.Split('.');
                    strProfileNameWithoutExtnString = strProfilenNameWithOutExtn[0];
                    // A file that throws while being read or parsed is deleted and left out of the
                    // list.
                    try
                    {
                        m_objXmlDocument.LoadXml(File.ReadAllText(filename));
                        m_bLoaded = true;
                    }
                    catch (Exception)
                    {
                        File.Delete(filename);
                        m_bLoaded = false;
                    }
                    if (m_bLoaded == true)
                    {
                        // Files named like the fixed entries are skipped, so no name appears
                        // twice.
                        if (strProfileNameWithoutExtnString != EQUITY_ALL_PORTFOLIO_STRING && strProfileNameWithoutExtnString != BSE_EQUITY_ALL_PORTFOLIO_STRING
                            && strProfileNameWithoutExtnString !=NSE_EQUITY_ALL_PORTFOLIO_STRING)
                        m_TPPortfolioComboBox.Items.Add(strProfileNameWithoutExtnString);
                    }
                }
                if (Symbol != null  && Symbol != "")
                {
                    if (m_TPPortfolioComboBox.Items.Contains(Symbol))
                    {
                        m_TPPortfolioComboBox.Text = Symbol;
                    }
                    else
                    {
                        m_TPPortfolioComboBox.SelectedIndex = 0;
                    }
                }
                else
                {
                    m_TPPortfolioComboBox.SelectedIndex = 0;
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "AddInProfileComboBox()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }
        /// <summary>
        /// Each click rebuilds the list so that new or removed portfolio files show up; the rebuild
        /// then selects Symbol or the blank entry.
        /// </summary>
        private void m_TPPortfolioComboBox_Click(object sender, EventArgs e)
        {
            AddInProfileComboBox();
        }
        /// <summary>
        /// Enter runs the same checks and fetch as the Apply button.
        /// </summary>
        private void m_TPPortfolioComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (m_TPCriteriaComboBox.Text == "")
                {
                    CTopMostMessageBox.Show("Please Select Criteria", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if(m_TPPortfolioComboBox.SelectedIndex == 0)
                {
                    CTopMostMessageBox.Show("Please Select Profile", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                GetLASReportData();
            }
        }
        /// <summary>
        /// Starts a fetch for the chosen criterion and portfolio. It records both as the last
        /// applied values, switches the grid to that criterion's cached column profile, and then
        /// either asks for a whole segment when a fixed name is chosen or reads codes from the
        /// portfolio file. A user portfolio with no codes clears the grid and shows "0 To 0 Of 0"
        /// without sending a request.
        /// </summary>
        private void GetLASReportData()
        {
            try
            {
                //added to avoid the filter in case of load workspace
              if (!CheckWorkSpaceLoad)
                {
                    // Filter criteria are reset for a user's fetch but kept as they are on
                    // workspace load.
                    ResetFilterCriteria();
                }
                m_stFilterCriteria.m_strSymbol = m_TPPortfolioComboBox.Text;
               
                // Local name for the saved profile, suffixed 1 or 2 by criterion; it shadows the
                // field of the same name.
                string m_strProfileName = "CFrmLASReport";
                m_strPortfolioName = m_TPPortfolioComboBox.Text; 
                // Set before the switch because ReturnDefaultProfile reads it when no saved
                // profile exists.
                m_strCriteriaText = m_TPCriteriaComboBox.Text;
                switch (m_TPCriteriaComboBox.Text)
                {
                    case "Prev. Week Close Price":                        
                        m_stFilterCriteria.m_nReportTypeCode = (int)CUIConstants.eLASReportTypeCode.LAS_Prev_Week_Close;
                        m_strProfileName = m_strProfileName + 1;
                        // The profile is read once per criterion; a -1 from the read falls back to
                        // the built-in columns.
                        if (m_objColumnInfoPrevWkClose == null)
                        {
                            m_objColumnInfoPrevWkClose = new CUIColumnInfo();
                            if (ReadXmlDefaultColumnsProfile("CFrmLASReport", m_strProfileName, ref m_objColumnInfoPrevWkClose) == -1)
                            {
                                m_objColumnInfoPrevWkClose = new CUIColumnInfo();
                                ReturnDefaultProfile(ref m_objColumnInfoPrevWkClose);
                            }
                        }
                        m_objColumnInfo = new CUIColumnInfo();
                        // m_objColumnInfo now refers to the cached profile itself, so width
                        // changes made in the grid also update the cache.
                        m_objColumnInfo = m_objColumnInfoPrevWkClose;
                        UpdateColumnProfileInGridView(m_objColumnInfoPrevWkClose);
                        break;
                    case "Avg. of 52 Week High/Low":
                        m_stFilterCriteria.m_nReportTypeCode = (int)CUIConstants.eLASReportTypeCode.LAS_High_Low_Range_Avg;
                        m_strProfileName = m_strProfileName + 2;

                        if (m_objColumnInfoHighLowAvg == null)
                        {
                            m_objColumnInfoHighLowAvg = new CUIColumnInfo();
                            if (ReadXmlDefaultColumnsProfile("CFrmLASReport", m_strProfileName, ref m_objColumnInfoHighLowAvg) == -1)
                            {
                                m_objColumnInfoHighLowAvg = new CUIColumnInfo();
                                ReturnDefaultProfile(ref m_objColumnInfoHighLowAvg);
                            }
                        }
                        m_objColumnInfo = new CUIColumnInfo();
                        m_objColumnInfo = m_objColumnInfoHighLowAvg;
                        UpdateColumnProfileInGridView(m_objColumnInfoHighLowAvg);
                        break;
                }
                // Codes from an earlier fetch are dropped, so the count check below sees only
                // codes added during this fetch.
                m_objFTCodeArrayList = new ArrayList();
                m_strFTCodeString = "";
                XmlDocument m_objXmlDocument = new XmlDocument();
                m_objXmlDocument.XmlResolver = null;
                string l_strPortfolioName = m_TPPortfolioComboBox.Text;
                string m_strProfileProfileFileName = "";
                // The fixed names need no file: FormAndProcessRequest asks for the whole segment
                // and sends -1 in place of codes.
                if (m_TPPortfolioComboBox.Text == EQUITY_ALL_PORTFOLIO_STRING || m_TPPortfolioComboBox.Text == NSE_EQUITY_ALL_PORTFOLIO_STRING || m_TPPortfolioComboBox.Text == BSE_EQUITY_ALL_PORTFOLIO_STRING)
                {
                    FormAndProcessRequest();
                }
                else
                {                    
                    m_strProfileProfileFileName = m_strPortFolioFolderPath + "\\" + l_strPortfolioName + ".pf";
                    // When the portfolio's file no longer exists, the name is removed from the
                    // list and the combo text cleared; since no codes were added, the count check
                    // below then clears the grid.
                    if (!File.Exists(m_strProfileProfileFileName))
                    {
                        if (l_strPortfolioName != "")
                        {
                            m_TPPortfolioComboBox.Items.Remove(l_strPortfolioName);
                            m_TPPortfolioComboBox.Text = "";
                        }
                    }
                    else
                    {
                        m_objXmlDocument.LoadXml(File.ReadAllText(m_strProfileProfileFileName));
                        m_objArrayCommonTouchLineProfileData = new ArrayList();
                        // Only an element named exactly like the portfolio is read, and only when
                        // there is exactly one. Its DATA children are taken in order, skipping
                        // repeats and entries that start with the blank marker constant.
                        if (l_strPortfolioName != "" && m_objXmlDocument.HasChildNodes)
                        {
                            XmlNodeList m_objNodelist = m_objXmlDocument.GetElementsByTagName(l_strPortfolioName);
                            if (m_objNodelist.Count == 1)
                            {
                                XmlNode m_objPortfolio = m_objNodelist[0];
                                for (int j = 0; j < m_objPortfolio.ChildNodes.Count; j++)
                                {
                                    if (m_objPortfolio.ChildNodes[j].Name == "DATA" && !m_objArrayCommonTouchLineProfileData.Contains(m_objPortfolio.ChildNodes[j].InnerText) && !m_objPortfolio.ChildNodes[j].InnerText.StartsWith(CUIConstants.LORVADEX_ADVANCE_DECLINE_COLUMN_BLANK))
                                    {
                                        m_objArrayCommonTouchLineProfileData.Add(m_objPortfolio.ChildNodes[j].InnerText);
                                    }
                                }
                            }
                        }

                        // The event fires only when there is at least one entry and a subscriber;
                        // m_objArrayPrevilagedList is renewed first and can be replaced through
                        // ref.
                        if (m_objEventGetProfileData != null && m_objArrayCommonTouchLineProfileData.Count > 0)
                        {
                            m_objArrayPrevilagedList = new ArrayList();
                            m_objEventGetProfileData(m_objArrayCommonTouchLineProfileData, this, ref m_objArrayPrevilagedList);
                        }
                       
                    }
                    
                    // In this class, codes reach m_objFTCodeArrayList only through
                    // ProcessFTCodeString; without any, no request is sent.
                    if (m_objFTCodeArrayList.Count > 0)
                    {
                        FormAndProcessRequest();
                    }
                    else
                    {
                        // A fresh, empty DataSet has no tables, so the pager buttons find nothing
                        // and do nothing.
                        m_objDataSet = new DataSet();
                        m_dgvGridView.DataSource = null;
                        m_TxtBoxCounter.Text= "0 To 0 Of 0";
                    }
                    
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "GetLASReportData()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }
        /// <summary>
        /// Maps the combos to three numbers and a code string, packs them into a pipe-delimited
        /// filter of the form "|1129=&lt;segment&gt;|1131=&lt;instrument&gt;|1124=&lt;report
        /// type&gt;|1132=&lt;codes&gt;|", and stores the request in m_stRequestStructure for the
        /// background step. A value that is not matched stays -1, and codes are sent only for a
        /// user portfolio.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                string m_strFilterCriteria = "";
                int l_nSegment = -1;
                int l_nInstrument = -1;
                int l_nReportTypeCode = -1;
                // "-1" stays for the three fixed portfolios, which ask for a whole segment.
                string l_strFTCodeString = "-1";
                if (m_TPCriteriaComboBox.Text == "Prev. Week Close Price")
                {
                    l_nReportTypeCode = (int)CUIConstants.eLASReportTypeCode.LAS_Prev_Week_Close;
                }
                else if (m_TPCriteriaComboBox.Text == "Avg. of 52 Week High/Low")
                {
                    l_nReportTypeCode = (int)CUIConstants.eLASReportTypeCode.LAS_High_Low_Range_Avg;
                }
              
                if (m_TPPortfolioComboBox.Text == EQUITY_ALL_PORTFOLIO_STRING)
                {
                    l_nSegment = (int)(CUIConstants.eLASSegment.ALL_SCRIPS);
                }
                else if (m_TPPortfolioComboBox.Text == NSE_EQUITY_ALL_PORTFOLIO_STRING)
                {
                    l_nSegment = (int)(CUIConstants.eLASSegment.NSE_ALL_SCRIPS);
                }
                else if (m_TPPortfolioComboBox.Text == BSE_EQUITY_ALL_PORTFOLIO_STRING)
                {
                    l_nSegment = (int)(CUIConstants.eLASSegment.BSE_ALL_SCRIPS);
                }
                else
                {
                    l_nSegment = (int)(CUIConstants.eLASSegment.VARIABLE_SCRIPS);
                    l_strFTCodeString = m_strFTCodeString;
                }
                // The instrument value follows the user's privileges, not the chosen portfolio;
                // with neither privilege it stays -1.
                if (m_bIsNSEPrivilege == true && m_bIsBSEPrivilege == true)
                {
                    l_nInstrument = (int)(CUIConstants.eLASInstrumnet.CASH_NSE_BSE);
                }
                else if (m_bIsNSEPrivilege == true)
                {
                    l_nInstrument = (int)(CUIConstants.eLASInstrumnet.CASH_NSE);
                }
                else if (m_bIsBSEPrivilege == true)
                {
                    l_nInstrument = (int)(CUIConstants.eLASInstrumnet.CASH_BSE);
                }
                m_strFilterCriteria = "|1129=" + l_nSegment +
                                        "|1131=" + l_nInstrument +
                                        "|1124=" + l_nReportTypeCode +
                                        "|1132=" + l_strFTCodeString +
                                        "|";

                // User id and key are left null. The message code, cash segment and equity
                // instrument are fixed for this report, and the filter is sent as ASCII bytes.
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_LAS_RATE_INFO);
                m_stRequestStructure.l_nSegmentId = Convert.ToInt32(CUIConstants.eSegmentId.CASH);
                m_stRequestStructure.l_nInstrumentType = Convert.ToInt32(CUIConstants.eInstrumentType.EQUITY);
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(m_strFilterCriteria);                

                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "FormAndProcessRequest()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }
        /// <summary>
        /// Starts the base's async run; the request travels through m_stRequestStructure, which
        /// ProcessFunctionAsync reads, not through these parameters.
        /// </summary>
        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                StartAsyncProcess();
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "ProcessWebRequest()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }

        /// <summary>
        /// Background step of the base's async run: RaiseBaseEvent receives the request and fills
        /// m_objDataSet by ref. It holds the same lock that CallBackOnMainThread takes before
        /// displaying.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);                
            }
        }

        /// <summary>
        /// Shows the first page of a new result. It clears the counter, the grid and the page
        /// state. For a result with a table, it rounds the page count up, copies up to 100 rows
        /// from the table's DefaultView into a schema-only clone, and binds that clone. For
        /// example, 250 rows give 3 pages and "1 To 100 Of 250", 40 rows give 1 page and "1 To 40
        /// Of 40", and 0 rows give 0 pages and an empty counter.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {

                lock (m_objDataSet)
                {
                    m_TxtBoxCounter.Text = "";
                    m_dgvGridView.DataSource = null;
                    m_nTotalPageCount = 0;
                    m_nCurrentPage = 0;
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        // Rows come from DefaultView, so any sort or filter on the table's default
                        // view decides which rows fill the page.
                        DataView l_objDataView = new DataView();
                        l_objDataView = m_objDataSet.Tables[0].DefaultView;
                        m_nTotalPageCount = (m_objDataSet.Tables[0].Rows.Count) / NO_OF_ROWS_PER_PAGE;
                        if (m_objDataSet.Tables[0].Rows.Count % NO_OF_ROWS_PER_PAGE != 0)
                        {
                            m_nTotalPageCount = m_nTotalPageCount + 1;
                        }
                        m_nCurrentPage = 1;                       
                        string Startto= "";
                        int l_nEndCount=0;
                        if (m_objDataSet.Tables[0].Rows.Count > NO_OF_ROWS_PER_PAGE)
                        {
                            l_nEndCount = NO_OF_ROWS_PER_PAGE;
                        }
                        else
                        {
                            l_nEndCount = m_objDataSet.Tables[0].Rows.Count;
                        }
                        if (l_nEndCount > 0)
                        {
                            Startto = "1 To " + l_nEndCount + " Of " + Convert.ToString(m_objDataSet.Tables[0].Rows.Count);

                        }
                        m_TxtBoxCounter.Text = Startto;
                        DataSet l_objTempdataset = new DataSet();
                        // Clone copies the schema only, giving an empty table with the same
                        // columns for the page rows; binding this copy leaves m_objDataSet whole
                        // for later pages.
                        l_objTempdataset = m_objDataSet.Clone();
                        for (int i = 0; i < l_nEndCount; i++)
                        {
                            l_objTempdataset.Tables[0].Rows.Add(l_objDataView[i].Row.ItemArray);
                        }
                        m_dgvGridView.DataSource = l_objTempdataset.Tables[0];
                    }
                    else
                    {
                        m_TxtBoxCounter.Text = "0 To 0 Of 0";
                    }
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "CallBackOnMainThread()", f_objException.Message, CErrorLog._nErrLevel1);
            }
        }

        /// <summary>
        /// Public entry for adding a code to the current fetch. A new code goes into
        /// m_objFTCodeArrayList and onto m_strFTCodeString with a '#' between codes; a repeated
        /// code is ignored. Codes 101, 205, 101 give "101#205". It always returns 0.
        /// </summary>
        public short ProcessFTCodeString(int f_nFTcode)
        {
            if (!m_objFTCodeArrayList.Contains(f_nFTcode))
            {
                m_objFTCodeArrayList.Add(f_nFTcode);
                if (m_strFTCodeString == "")
                {
                    m_strFTCodeString = Convert.ToString(f_nFTcode);
                }
                else
                {
                    m_strFTCodeString = m_strFTCodeString + "#" + Convert.ToString(f_nFTcode);
                }
            }
            return 0;
        }
        /// <summary>
        /// Completion callback for a BeginInvoke on DelegateOpenExcelLASReport. The result is cast
        /// to AsyncResult to reach the delegate, and EndInvoke finishes the call and rethrows any
        /// exception the call raised, which is logged here.
        /// </summary>
        private void ExcelInvokeEnd(System.IAsyncResult f_objCallBackResult)
        {
            try
            {
                AsyncResult m_objAsyncResult = (AsyncResult)f_objCallBackResult;
                DelegateOpenExcelLASReport m_objExcelInvoke = (DelegateOpenExcelLASReport)m_objAsyncResult.AsyncDelegate;
                m_objExcelInvoke.EndInvoke(f_objCallBackResult);
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "ExcelInvokeEnd()", f_objException.Message, CErrorLog._nErrLevel3);
            }
        }
        private static void m_objWorkSheet_SelectionChange(Excel.Range Target)
        {
        }
        /// <summary>
        /// Fills the built-in column set for m_strCriteriaText, the last applied criterion, not the
        /// combo's text: 11 columns for Prev. Week Close Price and 15 for Avg. of 52 Week High/Low.
        /// Each entry sets name, id, display name, alignment, width and its slot in m_objColumnPos
        /// while i counts up. For any other criterion text the count stays 0, so the grid gets no
        /// columns. It always returns 0.
        /// </summary>
        private short ReturnDefaultProfile(ref CUIColumnInfo f_objColumnInfo)
        {
            int i = 0;
            if (m_strCriteriaText == "Prev. Week Close Price")
            {
                // Names are stored as ASCII bytes, and UpdateColumnProfileInGridView decodes them
                // as column and binding names, so each must match a result column name exactly for
                // data to show.
                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_SCOMPANY_NAME);
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1011;
                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_COMPANYNAME);
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SCOMPANY_NAME = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 200;
                i++;

                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("sISIN");
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1487;
                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes("ISIN");
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SISIN = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 100;
                i++;

                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_NSE_LTP);
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1711;
                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_NSE_LTP);
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NSE_LTP = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 80;
                i++;

                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_NSEPREWEEKHISTORY);
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1713;
                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_NSEPREWEEKHISTORY);
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NSEPREWEEKHISTORY = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 120;
                i++;
                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_BSE_LTP);
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1710;
                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_BSE_LTP);
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_BSE_LTP = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 80;
                i++;

                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_BSEPREWEEKHISTORY);
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1712;
                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_BSEPREWEEKHISTORY);
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_BSEPREWEEKHISTORY = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 120;
                i++;

                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_NCLOSERATE);
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1707;
                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes("LTP");
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NCLOSERATE = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 80;
                i++;
                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_PREWEEKHISTORY);
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1708;
                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_PREWEEKHISTORY);
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_PREWEEKHISTORY = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 100;
                i++;

                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_LTP_VS_PREWEEKHISTORY);
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1709;
                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_LTP_VS_PREWEEKHISTORY);
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_LTP_VS_PREWEEKHISTORY = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 150;
                i++;

                // Both column sets end with LASPrice and ScripCode, whose name and display text
                // are the same.
                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("LASPrice");
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1714;
                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes("LASPrice");
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_LAS_PRICE = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 100;
                i++;

                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("ScripCode");
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1271;
                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes("ScripCode");
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SSECTOR = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 80;
                i++;
            }
            else if (m_strCriteriaText == "Avg. of 52 Week High/Low")
            {
                // Like the weekly set, this set keeps company, ISIN and both last prices, and adds
                // face value, the minimum columns, and each exchange's 52 week high, low and
                // average before the common last two columns.
                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_SCOMPANY_NAME);
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1011;
                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_COMPANYNAME);
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SCOMPANY_NAME = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 200;
                i++;

                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("sISIN");
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1487;
                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes("ISIN");
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SISIN = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 100;
                i++;

                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_STOCK_SCREENER_NAME_FACE_VALUE);
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1674;
                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_STOCK_SCREENER_DISPLAY_NAME_FACE_VALUE);
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_POS_FACE_VALUE = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 100;
                i++;

                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_NSE_LTP);
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1711;
                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_NSE_LTP);
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NSE_LTP = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 80;
                i++;
                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_BSE_LTP);
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1710;
                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_BSE_LTP);
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_BSE_LTP = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 80;
                i++;

                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_MIN_LASTTRADEPRICE);
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1715;
                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_MIN_LASTTRADEPRICE);
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_MIN_LASTTRADEPRICE = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 80;
                i++;

                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_NSE_52WK_HIGHRATE);
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1721;

                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_NSE_52WK_HIGHRATE);
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NSE_52WK_HIGHRATE = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 100;
                i++;

                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_NSE_52WK_LOWRATE);
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1722;

                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_NSE_52WK_LOWRATE);
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NSE_52WK_LOWRATE = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 100;
                i++;

                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_NSE_AVG);
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1717;

                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_NSE_AVG);
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NSE_AVG = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 80;
                i++;
                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_BSE_52WK_HIGHRATE);
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1719;

                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_BSE_52WK_HIGHRATE);
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_BSE_52WK_HIGHRATE = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 100;
                i++;
                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_BSE_52WK_LOWRATE);
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1720;

                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_BSE_52WK_LOWRATE);
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_BSE_52WK_LOWRATE = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 100;
                i++;

                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_BSE_AVG);
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1718;

                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_BSE_AVG);
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_BSE_AVG = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 80;
                i++;

                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_MIN_AVERAGE);
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1716;
                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes(CUIConstants.TERMINAL_COLUMN_DISPLAY_NAME_MIN_AVERAGE);
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_MIN_AVERAGE = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 80;
                i++;

                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("LASPrice");
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1714;
                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes("LASPrice");
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_LAS_PRICE = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 100;
                i++;

                f_objColumnInfo.m_objColumnAttr[i].m_btName = Encoding.ASCII.GetBytes("ScripCode");
                f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId = 1271;
                f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName = Encoding.ASCII.GetBytes("ScripCode");
                f_objColumnInfo.m_objColumnAttr[i].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SSECTOR = i;
                f_objColumnInfo.m_objColumnAttr[i].m_nWidth = 80;
                i++;
            }
            // The count equals the number of entries filled, so UpdateColumnProfileInGridView
            // reads exactly those entries.
            f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = i;
            return 0;
        }
        /// <summary>
        /// Enter in the criteria combo runs the same checks and fetch as the Apply button.
        /// </summary>
        private void m_TPCriteriaComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (m_TPCriteriaComboBox.Text == "")
                {
                    CTopMostMessageBox.Show("Please Select Criteria", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                if (m_TPPortfolioComboBox.SelectedIndex == 0)
                {
                    CTopMostMessageBox.Show("Please Select Profile", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                GetLASReportData();
            }
        }
        /// <summary>
        /// Typed characters search the company name column of the page shown; any exception here is
        /// dropped.
        /// </summary>
        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try                                                            
            {
                CCommonFunctions.SearchSymbolInGrid(m_dgvGridView, e, CUIConstants.TERMINAL_COLUMN_SCOMPANY_NAME);
            }
            catch(Exception)
            { 
            
            }
        }

       
        /// <summary>
        /// Goes to page 1 when not already there, showing rows 0 up to the smaller of 100 and the
        /// row count; with 250 rows this calls FillDataGrid(0, 100), shown as "1 To 100 Of 250".
        /// With no rows nothing happens.
        /// </summary>
        private void m_BtnFirstPosition_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_objDataSet.Tables.Count > 0)
                {
                    int l_nLastCount = 0;
                    if (m_objDataSet.Tables[0].Rows.Count > NO_OF_ROWS_PER_PAGE)
                    {
                        l_nLastCount = NO_OF_ROWS_PER_PAGE;
                    }
                    else
                    {
                        l_nLastCount = m_objDataSet.Tables[0].Rows.Count;
                    }

                    if (l_nLastCount > 0)
                    {
                        if (m_nCurrentPage != 1)
                        {
                            m_nCurrentPage = 1;
                            FillDataGrid((m_nCurrentPage - 1) * (NO_OF_ROWS_PER_PAGE), l_nLastCount);
                        }
                    }
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "m_BtnFirstPosition_Click()", f_objException.Message, CErrorLog._nErrLevel3);
            }
        }


        /// <summary>
        /// Moves back one page, ending at the page number times 100, which is right because every
        /// page before the last is full. From page 3 of 250 rows this calls FillDataGrid(100, 200).
        /// </summary>
        private void m_BtnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_nCurrentPage > 1)
                {
                    m_nCurrentPage = m_nCurrentPage - 1;
                    FillDataGrid((m_nCurrentPage - 1) * (NO_OF_ROWS_PER_PAGE), m_nCurrentPage * (NO_OF_ROWS_PER_PAGE));
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "m_BtnPrevious_Click()", f_objException.Message, CErrorLog._nErrLevel3);
            }
        }

        /// <summary>
        /// Moves forward when rows remain beyond the current page, ending at the next page boundary
        /// or at the row count. With 250 rows, going from page 1 to 2 calls FillDataGrid(100, 200)
        /// and from page 2 to 3 calls FillDataGrid(200, 250).
        /// </summary>
        private void m_BtnNext_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_objDataSet.Tables.Count > 0)
                {
                    if (m_objDataSet.Tables[0].Rows.Count > NO_OF_ROWS_PER_PAGE * m_nCurrentPage)
                    {
                        int l_nLastCount = 0;
                        if (m_objDataSet.Tables[0].Rows.Count > NO_OF_ROWS_PER_PAGE * (m_nCurrentPage + 1))
                        {
                            l_nLastCount = NO_OF_ROWS_PER_PAGE * (m_nCurrentPage + 1);
                        }
                        else
                        {
                            l_nLastCount = m_objDataSet.Tables[0].Rows.Count;
                        }
                        // The page count check also stops paging past the last page.
                        if (m_nCurrentPage < m_nTotalPageCount)
                        {
                            m_nCurrentPage = m_nCurrentPage + 1;
                            FillDataGrid((m_nCurrentPage - 1) * (NO_OF_ROWS_PER_PAGE), l_nLastCount);
                        }
                    }
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "m_BtnNext_Click()", f_objException.Message, CErrorLog._nErrLevel3);
            }
        }

        /// <summary>
        /// Jumps to the last page, from (pages - 1) * 100 to the row count: 250 rows give
        /// FillDataGrid(200, 250), shown as "201 To 250 Of 250".
        /// </summary>
        private void m_BtnLastPosition_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_objDataSet.Tables.Count > 0)
                {
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        if (m_nCurrentPage != m_nTotalPageCount)
                        {
                            m_nCurrentPage = m_nTotalPageCount;
                            FillDataGrid((m_nTotalPageCount - 1) * (NO_OF_ROWS_PER_PAGE), m_objDataSet.Tables[0].Rows.Count);
                        }
                    }
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "m_BtnLastPosition_Click()", f_objException.Message, CErrorLog._nErrLevel3);
            }
        }
        /// <summary>
        /// Shows the DefaultView rows from l_nStartCount up to, but not including, l_nLastCount by
        /// copying them into a schema-only clone and binding it, then writes a 1-based counter.
        /// FillDataGrid(100, 200) on 250 rows shows "101 To 200 Of 250". If an index runs past the
        /// end of the view, the exception is logged before the grid is rebound, so the previous
        /// page and counter stay on screen.
        /// </summary>
        private void FillDataGrid(int l_nStartCount, int l_nLastCount)
        {

            try
            {
                DataView l_objDataView = new DataView();
                l_objDataView = m_objDataSet.Tables[0].DefaultView;
                DataSet l_objTempdataset = new DataSet();
                l_objTempdataset = m_objDataSet.Clone();
                for (int i = l_nStartCount; i < l_nLastCount; i++)
                {
                    l_objTempdataset.Tables[0].Rows.Add(l_objDataView[i].Row.ItemArray);
                }
                m_dgvGridView.DataSource = l_objTempdataset.Tables[0];
                string Startto = "" + (Convert.ToString(l_nStartCount + 1)) + " To " + (Convert.ToString(l_nLastCount)) + " Of " + Convert.ToString(m_objDataSet.Tables[0].Rows.Count);
                m_TxtBoxCounter.Text = Startto;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmLASReport", "FillDataGrid()", f_objException.Message, CErrorLog._nErrLevel3);
            }
        }       
    }
}
