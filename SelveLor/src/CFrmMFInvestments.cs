/*
 * Shows a grid of mutual-fund investment figures, split into equity and debt, that a web request
 * returns for a picked date, and lets the user chart, print, export, restyle and rearrange it.
 * SetAttributes, run from Load on a fresh open, applies the column profile and visual settings and
 * calls FormAndProcessRequest, which fills m_stRequestStructure and starts the base form's async
 * processing. ProcessFunctionAsync then fills m_objDataSet under a lock, and CallBackOnMainThread,
 * under the same lock, runs ValidateDate, BindGridView and SetGridViewStyle. The request field
 * must be set before the async start, because the worker reads it rather than any argument.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Collections.Generic;

using TickerPlant_UI;
using TickerPlant_Common;
using FennoRel;
using System.ComponentModel;

using Excel = Microsoft.Office.Interop.Excel;

namespace SelveLor
{
    public partial class CFrmMFInvestments : frmUIBaseAsync
    {
        #region "Constants"

        private const int TERMINAL_KEY_CONSTANT_FOR_INDEX = 1;
        #endregion

        #region "Private Variable Section"
        /// <summary>
        /// Class name written into every error-log entry as the source, so log lines can be traced
        /// back to this form.
        /// </summary>
        private string m_strFormName = "CFrmMFInvestments";

        /// <summary>
        /// Response data shared by the worker and UI threads; both ProcessFunctionAsync and
        /// CallBackOnMainThread lock it. By the code below, table 0 holds the grid rows (plus
        /// sFootNotes and nReleaseTimeStamp), table 1 the indicator date and release timestamp, and
        /// table 3 the nLastUpdatedDate that caps which dates may be picked.
        /// </summary>
        DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Rebuilt from scratch on every FormAndProcessRequest call and read by
        /// ProcessFunctionAsync on the worker thread, so it holds whichever request was built last.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// Written between the two filter parts that FillFilterCriteria builds for a workspace
        /// load.
        /// </summary>
        private int m_nOperationCode;
        private CFrmUISelectFields m_objFrmUISelectFields;
        /// <summary>
        /// Kept between clicks of the date button: when the picker text is empty,
        /// m_BtnSelectDate_Click shows the calendar built on an earlier click instead of creating a
        /// new one.
        /// </summary>
        private CFrmCalender m_objFrmCalender;
        /// <summary>
        /// Whole-number font size used by the zoom handlers; the grid's fractional size is
        /// truncated into it before each step.
        /// </summary>
        private int m_nCurrentFont = 0;

        #endregion

        #region "Private Member"

        private Size l_ObjRestoreSize;
        private Point l_objLocation;

        /// <summary>
        /// Date accepted for the next Apply. SetAttributes fills it from the picker,
        /// m_BtnSelectDate_Click clears it and refills it only for a date that passes its checks,
        /// and m_BtnApply_Click sends nothing while it is empty. GetSelectedDate hands it out.
        /// </summary>
        string m_strSelectedDate = "";
        /// <summary>
        /// When not empty, seeds a new calendar in m_BtnSelectDate_Click if no calendar exists yet.
        /// </summary>
        string m_strLUT = "";

        bool m_bCheckValidateDate = false;
        /// <summary>
        /// Cleared by the two chart handlers so the next mouse-up on the grid skips BringToFront;
        /// m_dgvGridView_MouseUp sets it back to true right after.
        /// </summary>
        private bool m_bGridViewBringToFront = true;
        bool m_bIsComingFromWorkSpace = false;
        /// <summary>
        /// Base text for the window title, Tag, message-box captions and the export header; its
        /// trailing space separates it from what follows in the title.
        /// </summary>
        string m_strTitle = "MF Investments ";
        #endregion

        #region Control Variable Section
       private TextBox m_TxtBoxLabel;
        private Panel m_PanelLabelHeader;
        private Button m_BtnZoomOut;
        private Button m_BtnZoomIn;
        private CTickerPlantLabel m_LblSelectDate;
        private CTickerPlantButton m_BtnSelectDate;
        private CLorvaDexTextBoxCaps m_TxtBoxSelectedDate;
        private CTickerPlantLabel m_objLabelFormDetails;
        private ContextMenuStrip m_ContextMenuStrip;
        private ToolStripMenuItem m_ToolStripPrintPreviewMenuItem;
        private Panel m_PanelHeader;
        private CTickerPlantLabel m_LabelReportedDate;
        private CTickerPlantLabel m_LabelRupeesBillion;
        private CTickerPlantLabel m_LableReportedDateValue;
        private ToolStripMenuItem m_ToolStripPrintMenuItem;
        private ToolStripMenuItem m_ToolStripVisualSettingsMenuItem;
        private ToolStripMenuItem m_ToolStripExportToExcelMenuItem;
        private ToolStripMenuItem m_ToolStripScrollBarsMenuItem;
        private ToolStripMenuItem m_ToolStripNoneMenuItem;
        private ToolStripMenuItem m_ToolStripHorizontalMenuItem;
        private ToolStripMenuItem m_ToolStripVerticalMenuItem;
        private ToolStripMenuItem m_ToolStripBothMenuItem;
        private CTickerPlantButton m_BtnApply;
        /// <summary>
        /// View type and message type passed with every chart request raised by the double-click
        /// and Chart menu handlers.
        /// </summary>
        string m_strViewType = "CompactChart";
        int m_nMsgType = 1;
        string m_strFontNamePainting = "Verdana";
        private Panel m_objPanelFooter;
        private RichTextBox m_RichTextBoxFootNotes;
        /// <summary>
        /// Release timestamp of table 0's first row in ddMMMyyyy form, set once by
        /// CallBackOnMainThread when the first response arrives while the picker is empty.
        /// </summary>
        public string m_strLastUpdateDateTime="";
        /// <summary>
        /// One-shot guard: CallBackOnMainThread seeds the picker from the response only while this
        /// is false, then sets it, so later refreshes keep the user's date.
        /// </summary>
        bool m_bDateValue = false;
        private CTickerPlantLabel cLorvaDexLabel1;
        private DataGridViewControl m_dgvGridView;
        private ToolStripMenuItem selectFieldsToolStripMenuItem;
        private ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private ToolStripMenuItem m_ToolStripHeaderMenuItem;
        private ToolStripMenuItem m_ToolStripTitleMenuItem;
        private ToolStripMenuItem m_ToolStripFloatMenuItem;
        private ToolStripMenuItem m_ToolStripLabelMenuItem;
        private ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private ToolStripMenuItem m_ToolStripMenuItemClose;
        private ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private ToolStripMenuItem m_ToolStripMenuItemRestore;
        private ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private ToolStripMenuItem m_ToolStripMenuItemCutObject;
        /// <summary>
        /// Set by Load on a fresh open so the first ValidateDate takes the latest available date
        /// from table 3 and shows it; ValidateDate clears it.
        /// </summary>
        bool m_bFirstTime = false;
        /// <summary>
        /// Latest date with data, as ddMMMyyyy text from table 3. ValidateDate fills it once and
        /// compares the picked date against it; while it is empty, all range and weekend checks are
        /// skipped.
        /// </summary>
        string m_strLatestDate="";
        private CTickerPlantDateTimePicker m_DTPSelectDate;
        private ToolStripMenuItem m_ToolStripMenuItemChart;

        /// <summary>
        /// Font size for the current-value columns in SetGridViewStyle. Zero means not yet known,
        /// in which case the grid font's size is taken; zoom and new visual settings overwrite it.
        /// </summary>
        private float m_nFontSizePainting = 0;
        FontStyle l_objFontStyle = FontStyle.Regular;
        /// <summary>
        /// Style for the current-value column headers; kept Regular so only the cells, not the
        /// headers, get the underline.
        /// </summary>
        FontStyle l_objFontStyleHeader = FontStyle.Regular;
        private IContainer components = null;
        #endregion

        /// <summary>
        /// Fixed identifier of this window, matching the form's Name set in the designer.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmMFInvestments";
        }

        #region Constructor Section
        /// <summary>
        /// InitializeComponent must run first, since every following step touches controls it
        /// creates. Any failure after that is logged and the form still opens with designer
        /// defaults.
        /// </summary>
        public CFrmMFInvestments()
        {
            InitializeComponent();
            try
            {
                // m_nWidth and m_nHeight come from the base form and replace the designer's client
                // size.
                this.Size = new Size(m_nWidth, m_nHeight);
                // Text is written in the same ddMMMyyyy pattern as the picker's CustomFormat, so
                // it reads back as today.
                m_DTPSelectDate.Text = DateTime.Now.ToString("ddMMMyyyy");
               
                base.SetGridProperties(m_dgvGridView, false);
                base.SetUIChartAndMarketWatchProperties(true, false, false, false);
                // The grid's starting top edge and the full window size are stored on the base
                // form; m_objWindowTitleSize is what the Title toggle later restores.
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                m_objWindowTitleSize = this.Size;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmMFInvestments()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }

        #endregion
        #region "Form Events"

        /// <summary> Sets the form attributes and sends the request when the form
        /// is not loaded from a workspace.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void CFrmMFInvestments_Load(object sender, EventArgs e)
        {
           
            // Tag carries the caption used by print titles; SetAttributes and later responses
            // replace it with versions that include the last-update date.
            Tag = "MF Investments";
            try
            {

                m_objWindowTitleSize = this.Size;
                // Only a fresh open builds the form and sends a request here. On a workspace load
                // the settings arrive from the workspace, and a maximised window gets the default
                // size and location as its restore target, so the Restore item has somewhere to
                // return to.
                if (!base.CheckWorkSpaceLoad)
                {
                    // Tells the first ValidateDate to adopt the latest available date from the
                    // response.
                    m_bFirstTime = true;
                   SetAttributes();
                   
                    

                }
                else
                {
                    if (m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                   
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmMFInvestments_Load()",ex.Message, (short)(EnumErrorLogType.BUG));
        }
    }

        /// <summary>call stop method to stop timer.
        /// <param name="sender">sender is object of FrmMFInvestments class
        /// this paramter of Delegate type, is an object of official form that contain Mf Investment Details</param>
        /// <param name="e">Event arguments</param>
        /// </summary>
        public void CFrmMFInvestments_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stopping the refresh timer keeps its Tick from sending FormAndProcessRequest for a
            // closed form.
            try
            {
                m_objRefreshTimer.Stop();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmMFInvestments_FormClosed()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }

        /// <summary>
        /// KeyPreview is on in the designer, so these keys reach the form even when the grid has
        /// focus.
        /// </summary>
        private void CFrmMFInvestments_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape closes the form; the zoom checks below are still evaluated afterwards.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                // && binds tighter than ||, so this reads as Ctrl with the numpad plus or Ctrl
                // with the main-row plus; both call the zoom-in handler.
                if (e.Control && e.KeyCode == Keys.Add || e.Control && e.KeyCode == Keys.Oemplus)
                {
                    m_BtnZoomIn_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.Subtract || e.Control && e.KeyCode == Keys.OemMinus)
                {

                    // Ctrl with either minus key zooms out through the same handler as the A-
                    // button.
                    m_BtnZoomOut_Click(sender, e);
                    
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMFInvestments", "CFrmMFInvestments_KeyDown()", ex.Message, (short)(EnumErrorLogType.ERROR));
            }
        }

        #endregion

        #region
        /// <summary>
        /// Prepares the form for first display and sends the first request. The column profile and
        /// visual settings come from the workspace when it supplied them, otherwise from saved
        /// settings; then scroll bars, heading label, date picker and menu checks are synced to the
        /// base flags. The request goes out in the middle and its response is handled later by
        /// CallBackOnMainThread, so nothing after it sees the new data.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                m_objLabelFormDetails.Text = "MF Investments - daily updates (in rupees billion)";
                m_LabelReportedDate.Text = "Reported Date :";
                
                Tag = m_strTitle;
                // A null profile means nothing came from a workspace, so the saved column profile
                // for this form name is read. Otherwise the workspace's MonthYear, when neither
                // "~" nor empty, is parsed and shown as the reported date in dd-MMM-yyyy form.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
       
                    base.ReadWebUISettings( base.Name, ref m_objColumnInfo);
                }
                else
                {
                    m_bIsComingFromWorkSpace = true;
                    if (MonthYear != "~" && !string.IsNullOrEmpty(MonthYear))
                    {
                        m_LableReportedDateValue.Text = Convert.ToDateTime(MonthYear).ToString("dd-MMM-yyyy");
                    }
                }
                // Builds the grid columns from the profile before any data is bound, so the
                // table's columns map onto them by DataPropertyName.
                UpdateColumnProfileInGridView(m_objColumnInfo);
                this.ContextMenuStrip = m_ContextMenuStrip;

                // A non-null VisualSettings means the workspace supplied a style, held in
                // m_objVisualSettingWorkSpace. Otherwise the saved style is read and also kept as
                // the workspace copy, since the label's LostFocus handler and the zoom handlers
                // read that copy.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure m_objvisualsettingstructure = m_objVisualSettingWorkSpace;
                    SetVisualSetting(m_objvisualsettingstructure);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    base.ReadWebVisualSettings(base.Name, ref m_objVisualSetting);

                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);

                }
               
                
                m_bIsComingFromWorkSpace = false;

                // Applies the scroll-bar mode held by the base form and checks the matching menu
                // item.
                SetScrollBars(ScrollBars);
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripLabelMenuItem.Checked = m_bIsLabelVisible;
                // Key and SymbolForChart are helper columns filled by CreateChartKey; if a loaded
                // profile contains them, they stay hidden.
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.Columns["Key"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }
                // On a workspace load the filter's month-year is set to today.
                if (m_bCheckWorkSpaceLoad)
                {
                    m_stFilterCriteria.m_strMonthYear = DateTime.Now.ToString("ddMMMyyyy");

                }

                // Unlike the earlier check, an empty MonthYear counts as set here; only "~" or
                // null blank the picker and the reported-date label.
                if (MonthYear != "~" && MonthYear != null)
                {
                    m_DTPSelectDate.Value = System.DateTime.Now;
                   m_DTPSelectDate.Text = DateTime.Now.ToString("ddMMMyyyy");
                }
              else
                {
                  
                    m_DTPSelectDate.Text = "";
                    m_LableReportedDateValue.Text = "";
                }
                // Sends the request now; the method does not wait for the response.
                FormAndProcessRequest();

                // Copies the picker's date into m_strSelectedDate, which lets m_BtnApply_Click
                // send requests, and sets the filter's month-year to today.
                if (Convert.ToDateTime(m_DTPSelectDate.Value).ToString("ddMMMyyyy") != "")
                {
                    m_strSelectedDate = Convert.ToDateTime(m_DTPSelectDate.Value).ToString("ddMMMyyyy");
                    m_stFilterCriteria.m_strMonthYear = DateTime.Now.ToString("ddMMMyyyy");

                }

                

                else
                {
                    m_stFilterCriteria.m_strMonthYear = "";
                }



                // Setting Checked raises CheckedChanged only when the value changes. Header and
                // Title start checked in the designer, so their handlers run only when the saved
                // flag is false; Float and Label start unchecked and their handlers run only when
                // it is true.
                m_ToolStripHeaderMenuItem.Checked = m_bIsHeaderVisible;
                m_ToolStripTitleMenuItem.Checked = m_bIsTitileVisible;
              

                m_ToolStripFloatMenuItem.Checked = m_bIsFloatWindow;

               

             }

            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }
        #endregion

        #region
        /// <summary> Fill the tagInfoFeedRequestStructure structure and 
        /// Request to the Terminal
        ///</summary>
        private void FormAndProcessRequest()
        {
            // The request carries no user id or key; segment, instrument type and message code are
            // fixed for this view, and only the filter string changes between calls.
            try
            {
                string l_sFilters = "";

                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nSegmentId = (int)WebServiceConstant.enumSegmentId.SEGMENT_ECONMERICINDICATOR;
                m_stRequestStructure.l_nInstrumentType = (int)WebServiceConstant.enumInstrumentType.INSTRUMENT_INDEX;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.MFINVESTMENTVIEW_REQUEST);
                // FillFilterCriteria writes the filter into l_sFilters; a result of -1 stops
                // before anything is sent.
                if (FillFilterCriteria(ref l_sFilters) == -1)
                {
                    return;
                }

                // The filter goes out as ASCII bytes. For example, if FilterColumns.EXPIRYDATE has
                // the integer value k, a fresh form sends "k=" followed by the picker date as
                // Convert.ToString formats it in the current culture.
                m_stRequestStructure.l_btFilterCriteria = ASCIIEncoding.ASCII.GetBytes(l_sFilters);
                // The structure is already in m_stRequestStructure, which the worker reads, so
                // this call only has to start the async work.
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName,"FormAndProcessRequest()", ex.Message, (short)(EnumErrorLogType.ERROR));
            }
        }

        /// <summary> Starts the asynchronous processing of the request
        /// </summary>
        /// <param name="f_objWindow">f_objWindow is the requesting window</param>
        /// <param name="f_stInfoFeedRequestStructure">request structure
        /// this paramter of structure tagInfoFeedRequestStructure is used to send a request</param>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            // The worker takes its request from the m_stRequestStructure field, not from these
            // arguments, so callers set that field first.
            try
            {
                this.StartAsyncProcess();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", ex.Message, (short)(EnumErrorLogType.ERROR));
            }
        }


        /// <summary>
        /// Fills the hidden Key and SymbolForChart values for every row of table 0, in the data
        /// table and in the grid, before a chart is raised. The selected cell's position picks the
        /// side: column index 1 uses the EQ symbol and current value, index 2 the DB ones. Rows in
        /// the economic-indicator segment also get a pipe-separated key. It needs at least one
        /// selected cell; with none, SelectedCells[0] throws and the error is logged.
        /// </summary>
        private void CreateChartKey()
        {
            try
            {
                // These locals are declared outside the row loop, so a row that lacks a column, or
                // a selection outside columns 1 and 2, keeps the previous row's symbol, text and
                // segment.
                string l_strKey = "";
                int l_nSegmentid = 0;
                int l_nInstrType = 0;

                int l_nColIndex = 0;
                int l_nFtCode = 0;

                string l_sKey = "";
                string l_sFinalString = "";
                string l_sCompanyName = "";
                string l_sFinalKey = "";

                // The side is chosen by position, not by name, so the EQ and DB current-value
                // columns have to sit at indices 1 and 2 for SymbolForChart to be filled.
                l_nColIndex = m_dgvGridView.SelectedCells[0].ColumnIndex;
              

                if (m_objDataSet.Tables.Count > 0)
                {
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        // Adds the helper columns to the table on the first call; later calls find
                        // them and skip.
                        if (!m_objDataSet.Tables[0].Columns.Contains("Key"))
                        {
                            m_objDataSet.Tables[0].Columns.Add("Key");
                        }
                        if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
                        {
                            m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                        }
                        // The grid columns are added unbound (automatic generation is off and no
                        // DataPropertyName is set), which is why each value is written both into
                        // the table row and into the grid cell.
                        if (!m_dgvGridView.Columns.Contains("Key"))
                        {
                            m_dgvGridView.Columns.Add("Key", "Key");
                        }
                        if (!m_dgvGridView.Columns.Contains("SymbolForChart"))
                        {
                            m_dgvGridView.Columns.Add("SymbolForChart", "SymbolForChart");
                        }
                        for (int l_nIndex = 0; l_nIndex < m_objDataSet.Tables[0].Rows.Count; l_nIndex++)
                        {

                            if (l_nColIndex == 1)
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("sSymbolEQ"))
                                {
                                    l_sKey = m_objDataSet.Tables[0].Rows[l_nIndex]["sSymbolEQ"].ToString();
                                    // For example, description "Gross Purchases" with current
                                    // value 12.5 gives "Gross Purchases-EQ 12.5".
                                    l_sFinalString = m_objDataSet.Tables[0].Rows[l_nIndex]["sSymbolDescription"].ToString()+"-EQ "+ 
                                        m_objDataSet.Tables[0].Rows[l_nIndex]["nCurrentIndexValueEQ"].ToString();
                                    m_objDataSet.Tables[0].Rows[l_nIndex]["SymbolForChart"] = l_sFinalString;
                                    m_dgvGridView.Rows[l_nIndex].Cells["SymbolForChart"].Value = l_sFinalString;

                                }
                               
                            }
                            else if (l_nColIndex == 2)
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("sSymbolDB"))
                                {
                                    l_sKey = m_objDataSet.Tables[0].Rows[l_nIndex]["sSymbolDB"].ToString();
                                    // Same as the EQ case, with "-DB " and the debt value.
                                    l_sFinalString = m_objDataSet.Tables[0].Rows[l_nIndex]["sSymbolDescription"].ToString()+"-DB "+
                                        m_objDataSet.Tables[0].Rows[l_nIndex]["nCurrentIndexValueDB"].ToString();
                                    m_objDataSet.Tables[0].Rows[l_nIndex]["SymbolForChart"] = l_sFinalString;
                                    m_dgvGridView.Rows[l_nIndex].Cells["SymbolForChart"].Value = l_sFinalString;
                                }
                            }


                            if (m_objDataSet.Tables[0].Columns.Contains("CompanyName"))
                            {
                                l_sCompanyName = m_objDataSet.Tables[0].Rows[l_nIndex]["CompanyName"].ToString();
                            }


                            // Segment and FT code are converted from the row when the columns
                            // exist; otherwise the values from an earlier row, or 0, are used.
                            if (m_objDataSet.Tables[0].Columns.Contains("nSegmentId"))
                            {
                                l_nSegmentid = Convert.ToInt32(m_objDataSet.Tables[0].Rows[l_nIndex]["nSegmentId"]);
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("nFTCode"))
                            {
                                l_nFtCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[l_nIndex]["nFTCode"]);
                            }

                          

                            // Only economic-indicator rows get a key; other rows keep whatever Key
                            // they had.
                            if (l_nSegmentid == (int)WebServiceConstant.enumSegmentId.SEGMENT_ECONMERICINDICATOR)
                            {
                                l_nInstrType = (int)WebServiceConstant.enumInstrumentType.INSTRUMENT_INDEX;

                                // Key format: segment|instrument type|FT code|symbol|1. With
                                // segment S, instrument type I, nFTCode 7 and symbol "ABC", the
                                // key is "S|I|7|ABC|1".
                                l_strKey = l_nSegmentid.ToString() + '|'.ToString() + l_nInstrType.ToString() + '|'
                                    + l_nFtCode.ToString() + '|' + l_sKey + '|' + 1;

                               
                                m_objDataSet.Tables[0].Rows[l_nIndex]["Key"] = l_strKey;
                                m_dgvGridView.Rows[l_nIndex].Cells["Key"].Value = l_strKey;
                                // The table gets the trimmed chart text; the grid cell keeps the
                                // untrimmed text set above.
                                l_sFinalKey = l_sFinalString.Trim();
                                m_objDataSet.Tables[0].Rows[l_nIndex]["SymbolForChart"] = l_sFinalKey;
                            }

                        }



                    }
                }





            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CreateChartKey()", ex.Message, (short)(EnumErrorLogType.ERROR));
            }
        }



        /// <summary>This method set the GridView's style
        /// </summary>
        /// 
        private void SetGridViewStyle()
        {
            // Gives the two current-value columns, the only columns from which a chart is raised,
            // an underlined cell font and a Regular header font at m_nFontSizePainting. Nothing is
            // styled when table 0 is missing or has no rows.
            if (m_objDataSet.Tables.Count > 0)
            {
                if (m_objDataSet.Tables[0].Rows.Count > 0)
                {


                    // Convert.ToString on a FontStyle lists its flags, such as "Bold, Underline",
                    // so the text check tells whether the grid font is already underlined before
                    // Underline is OR-ed in.
                    FontStyle l_objFontStyleRoots = m_dgvGridView.Font.Style;
                    if (!Convert.ToString(l_objFontStyleRoots).Contains("Underline"))
                    {
                        l_objFontStyleRoots = m_dgvGridView.Font.Style | System.Drawing.FontStyle.Underline;
                    }

                    int l_nSegmentid = 0;
                    if (m_objDataSet.Tables[0].Columns.Contains("nCurrentIndexValueEQ") && m_objDataSet.Tables[0].Columns.Contains
                        ("nCurrentIndexValueDB"))
                    {
                        l_nSegmentid = Convert.ToInt32(m_objDataSet.Tables[0].Rows[0]["nSegmentId"]);
                    }

                    if (m_dgvGridView.Columns.Contains("nCurrentIndexValueEQ") && m_dgvGridView.Columns.Contains
                        ("nCurrentIndexValueDB"))
                    {
                       if(m_objVisualSettingWorkSpace!=null)
                       {
                        m_dgvGridView.Columns["nCurrentIndexValueEQ"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName,
                            m_objVisualSettingWorkSpace.m_nFontSize, (Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") == true ?
                            m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | FontStyle.Underline));

                        m_dgvGridView.Columns["nCurrentIndexValueDB"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName,
                            m_objVisualSettingWorkSpace.m_nFontSize, (Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") == true ?
                            m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | FontStyle.Underline));

                       }
                    }
                    // First call after load: take the grid's own font size, for example 8.25.
                    if (m_nFontSizePainting == 0)
                    {
                        m_nFontSizePainting = (float)m_dgvGridView.Font.Size;
                    }
                    // These assignments run after the workspace block above, so the grid's font
                    // family and m_nFontSizePainting decide the final cell font of both columns.
                    if (m_dgvGridView.Columns.Contains("nCurrentIndexValueEQ"))
                    {
                        m_dgvGridView.Columns["nCurrentIndexValueEQ"].HeaderCell.Style.Font = new Font(m_dgvGridView.Font.FontFamily.Name,
                             (float)m_nFontSizePainting, l_objFontStyleHeader);
                        m_dgvGridView.Columns["nCurrentIndexValueEQ"].DefaultCellStyle.Font = new Font(m_dgvGridView.Font.FontFamily.Name,
                             (float)m_nFontSizePainting, l_objFontStyleRoots);

                    }
                    if (m_dgvGridView.Columns.Contains("nCurrentIndexValueDB"))
                    {
                        m_dgvGridView.Columns["nCurrentIndexValueDB"].HeaderCell.Style.Font = new Font(m_dgvGridView.Font.FontFamily.Name,
                             (float)m_nFontSizePainting, l_objFontStyleHeader);
                        m_dgvGridView.Columns["nCurrentIndexValueDB"].DefaultCellStyle.Font = new Font(m_dgvGridView.Font.FontFamily.Name,
                             (float)m_nFontSizePainting, l_objFontStyleRoots);

                    }

                }
            }
        }

        /// <summary>Binds the GridView and sets the column headers, foot notes and title
        /// </summary>
        private void BindGridView()
        {
            // Puts table 0 into the grid, hides the helper columns, blanks zeros, renames headers
            // after table 1's indicator date, sets the last-update caption and builds the
            // footnote. Each step is skipped when its table or column is missing, and any error is
            // logged.
            try
            {
                string l_strLastUpdatedate = "";
               
                
                // The footnote is also stored in a static on frmUIBase, which the print handlers
                // pass on; both are replaced below when table 0 carries its own sFootNotes.
                m_RichTextBoxFootNotes.Text = "Source : Securities Exchange Board of India";
                TickerPlant_UI.frmUIBase.m_strMFInvestmentsFootNotes = "Source : Securities Exchange Board of India";

                if (m_objDataSet.Tables.Count != 0)
                {
                    if (m_objDataSet.Tables[0].Rows.Count != 0)
                    {
                        // DataSource is cleared first so the grid rebinds even if the same table
                        // object is set again.
                        m_dgvGridView.DataSource = null;
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                        if (m_dgvGridView.Columns.Contains("Key"))
                        {
                            m_dgvGridView.Columns["Key"].Visible = false;
                        }
                        if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                        {
                            m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                        }
                        // Runs after binding because it works on the grid's cells.
                        SetZeroToBlank();

                    }
                    if (m_objDataSet.Tables.Count > 1)
                    {
                        if (m_objDataSet.Tables[1].Rows.Count != 0)
                        {
                            if (m_objDataSet.Tables[1].Columns.Contains("nIndicatorDate"))
                            {
                                if (m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"] != null &&
                                    m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"].ToString() != "")
                                {
                                    // The three formats give day-month-year, month-year and year.
                                    // Each header is the formatted text directly followed by
                                    // "Equity" or "Debt" with no space, and the yearly headers
                                    // start with "Total-".
                                    string ldate = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"]).ToString("dd-MMM-yyyy").ToString();
                                    string lmonth = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"]).ToString("MMM-yyyy");
                                    string lyear = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"]).ToString("yyyy");


                                    m_dgvGridView.Columns["sSymbolDescription"].HeaderText = "Particulars";
                                    m_dgvGridView.Columns["nCurrentIndexValueEQ"].HeaderText = ldate + "Equity";
                                    m_dgvGridView.Columns["nCurrentIndexValueDB"].HeaderText = ldate + "Debt";
                                    m_dgvGridView.Columns["nMonthlyValueEQ"].HeaderText = lmonth + "Equity";
                                    m_dgvGridView.Columns["nMonthlyValueDB"].HeaderText = lmonth + "Debt";
                                    m_dgvGridView.Columns["nYearlyValueEQ"].HeaderText = "Total-" + lyear + "Equity";
                                    m_dgvGridView.Columns["nYearlyValueDB"].HeaderText = "Total-" + lyear + "Debt";

                                
                                   

                                }
                                else
                                {

                                    // With no indicator date, headers fall back to the raw column
                                    // names and the grid is unbound, so no rows show.
                                    m_dgvGridView.Columns["sSymbolDescription"].HeaderText = "Particulars";
                                    m_dgvGridView.Columns["nCurrentIndexValueEQ"].HeaderText = "nCurrentIndexValueEQ";
                                    m_dgvGridView.Columns["nCurrentIndexValueDB"].HeaderText = "nCurrentIndexValueDB";
                                    m_dgvGridView.Columns["nMonthlyValueEQ"].HeaderText = "nMonthlyValueEQ";
                                    m_dgvGridView.Columns["nMonthlyValueDB"].HeaderText = "nMonthlyValueDB";
                                    m_dgvGridView.Columns["nYearlyValueEQ"].HeaderText = "nYearlyValueEQ";
                                    m_dgvGridView.Columns["nYearlyValueDB"].HeaderText = "nYearlyValueDB";
                                    m_dgvGridView.DataSource = null;
                                    
                                }
                                // Checked only when table 1 has nIndicatorDate. The release
                                // timestamp becomes the LUT in dd-MMMM-yyyy form; the title shows
                                // it only while the title is visible, but Tag always gets it, and
                                // print titles use Tag.
                                if (m_objDataSet.Tables[1].Columns.Contains("nReleaseTimeStamp"))
                                {
                                    if (m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"] != null &&
                                    m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"].ToString() != "")
                                    {
                                        l_strLastUpdatedate = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"]).ToString("dd-MMMM-yyyy");
                                        if (IsTitleVisible == true)
                                        {
                                            this.Text = m_strTitle + "    LUT : " + l_strLastUpdatedate;
                                        }

                                        Tag = m_strTitle + "    LUT : " + l_strLastUpdatedate;
                                    }
                                   
                                }
                            }
                        }
                    }
                }

                {
                    // A first-row sFootNotes in table 0 is put before the source line, separated
                    // by a line break, in the text box and in the static used for printing.
                    if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0 && m_objDataSet.Tables[0].Columns.Contains("sFootNotes"))
                    {
                        m_RichTextBoxFootNotes.Text = Convert.ToString(m_objDataSet.Tables[0].Rows[0]["sFootNotes"]) +
                            " \nSource : Securities Exchange Board of India";

                        TickerPlant_UI.frmUIBase.m_strMFInvestmentsFootNotes = Convert.ToString(m_objDataSet.Tables[0].Rows[0]["sFootNotes"]) + " \nSource : Securities Exchange Board of India";
                    }
                }


            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "BindGridView()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }

        /// <summary>Fill the filter criteria Date
        /// </summary>
        /// <param name="f_strFilter">f_strFilter as reference of type string,
        /// it receives the filter criteria with the selected date
        /// </param>
        /// <returns>short as 0
        /// </returns>
        private short FillFilterCriteria(ref string f_strFilter)
        {

            // Builds the filter as "k=value" pairs joined by '|', where k is
            // FilterColumns.EXPIRYDATE's integer value. A workspace load sends two pairs, the
            // operation code then the picker date; otherwise one pair with the picker date. Dates
            // are written with Convert.ToString, so their format follows the current culture.
            // Errors are logged and leave f_strFilter unchanged; the result is always 0.
            try
            {
                string l_strDate = "";
                string l_strFilter = "";

                // With k for the EXPIRYDATE value and an operation code of 0, the workspace form
                // is "k=0|k=" followed by the date.
                if (m_bCheckWorkSpaceLoad)
                {

                    
                    l_strDate = Convert.ToString(m_DTPSelectDate.Value);
                    l_strFilter = Convert.ToString((int)FilterColumns.EXPIRYDATE) + "=" + m_nOperationCode + Convert.ToString('|') +
                      Convert.ToString((int)FilterColumns.EXPIRYDATE) + "=" + l_strDate;

                }
                else
                {
                    if (Convert.ToString(m_DTPSelectDate.Value) != "")
                    {
                        l_strDate = Convert.ToString(m_DTPSelectDate.Value);
                    }
                    l_strFilter = Convert.ToString((int)FilterColumns.EXPIRYDATE) + "=" + l_strDate;
                }

                f_strFilter = l_strFilter;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillFilterCriteria()", ex.Message, (short)(EnumErrorLogType.ERROR));
            }
            return 0;
        }

        #region"TIMER METHODS"

        /// <summary>
        /// Method to start refreshing rate 
        /// </summary>
        private void StartRefreshTimer()
        {


            // Each call adds another Tick handler, so calling it twice would send two requests per
            // tick. The interval is 90 * 1000 = 90000 ms, one refresh every 90 seconds.
            try
            {
                this.m_objRefreshTimer.Tick += new System.EventHandler(this.m_objRefreshTimer_Tick);
                this.m_objRefreshTimer.Interval = Convert.ToInt32(90 * 1000);
                this.m_objRefreshTimer.Start();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "StartRefreshTimer()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }

        /// <summary>
        /// Clients timer interval
        /// </summary>
        /// <param name="sender"> object of timer</param>
        /// <param name="e">Event arguments</param>
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            // Each tick resends the request built from the current picker date; the response is
            // handled like any other by CallBackOnMainThread.
            try
            {
                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objRefreshTimer_Tick()", ex.Message, (short)(EnumErrorLogType.ERROR));
            }
        }
        #endregion


        /// <summary>
        /// Blanks every grid cell whose value converts to decimal zero, except in the two
        /// current-value columns, so a zero there still shows. Cells that do not convert, such as
        /// the description text, throw inside the per-cell try and are left as they are. For
        /// example, a monthly equity value of 0 becomes empty while a current equity value of 0
        /// stays.
        /// </summary>
        private void SetZeroToBlank()
        {
            for (int row = 0; row < m_dgvGridView.Rows.Count; row++)
            {
                for (int col = 0; col < m_dgvGridView.Columns.Count; col++)
                {
                    try
                    {
                        if (m_dgvGridView.Columns[col].Name.Equals("nCurrentIndexValueEQ")
                            || m_dgvGridView.Columns[col].Name.Equals("nCurrentIndexValueDB"))
                            continue;

                        if (Convert.ToDecimal(m_dgvGridView.Rows[row].Cells[col].Value) == 0)
                        {
                            m_dgvGridView.Rows[row].Cells[col].Value = DBNull.Value;
                        }
                        
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Decides what the date picker and the reported-date label show after a response. The
        /// first response after a fresh open adopts table 3's latest date. Later ones check the
        /// picked date against it: a weekend date on or before it is replaced by table 1's
        /// indicator date, and a date after it by the latest date, with a warning unless this is a
        /// workspace load. Finally the label shows table 1's release timestamp in dd-MMM-yyyy form.
        /// </summary>
        private void ValidateDate()
        {
          
        
            try
            {
                // The label is cleared first, so it stays empty when no release timestamp is
                // found.
                m_LableReportedDateValue.Text = "";
                string ltime="";
               
                string l_strdate = "";

                if (m_bFirstTime )
                {
                   
                    // Table 3 is read only when the response has at least four tables; its first
                    // row is then taken as present.
                    if (m_objDataSet.Tables.Count > 3)
                    {
                        if (m_objDataSet.Tables[3].Rows[0]["nLastUpdatedDate"] != DBNull.Value &&
              m_objDataSet.Tables[3].Rows[0]["nLastUpdatedDate"] != "")
                        {
                            m_strLatestDate = Convert.ToDateTime(m_objDataSet.Tables[3].Rows[0]["nLastUpdatedDate"]).ToString("ddMMMyyyy");
                            l_strdate = m_strLatestDate;
                            m_bFirstTime = false;
                        }
                    }
                    
                }
                else
                    {
                        // Fetched here only if the first response did not supply it.
                        if (m_strLatestDate == "")
                        {
                            if (m_objDataSet.Tables.Count > 3)
                            {
                                if (m_objDataSet.Tables[3].Rows[0]["nLastUpdatedDate"] != DBNull.Value &&
                      m_objDataSet.Tables[3].Rows[0]["nLastUpdatedDate"] != "")
                                {
                                    m_strLatestDate = Convert.ToDateTime(m_objDataSet.Tables[3].Rows[0]["nLastUpdatedDate"]).ToString("ddMMMyyyy");

                                }
                            }
                        }

                        // With no latest date known, none of the range or weekend checks run and
                        // the picker keeps its date.
                        if (m_strLatestDate != "")
                        {
                            if (Convert.ToDateTime(m_DTPSelectDate.Value) <= Convert.ToDateTime(m_strLatestDate))
                            {
                                // Weekend example: picking a Saturday on or before the latest date
                                // puts table 1's indicator date into the picker, sets the reported
                                // label and returns early.
                                if (Convert.ToDateTime(m_DTPSelectDate.Value).DayOfWeek == DayOfWeek.Saturday ||
                                    Convert.ToDateTime(m_DTPSelectDate.Value).DayOfWeek == DayOfWeek.Sunday)
                                {
                                    if (m_objDataSet.Tables.Count > 1)
                                    {
                                        if (m_objDataSet.Tables[1].Rows.Count > 0)
                                        {
                                            if (m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"] != DBNull.Value &&
                                m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"] != "")
                                            {
                                                l_strdate = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"]).ToString("ddMMMyyyy");
                                            }
                                        }
                                    }
                                    m_DTPSelectDate.Text = l_strdate.ToUpper();
                                    // Table 1 is read without a count check here, so a response
                                    // with fewer tables ends in the catch block with the label
                                    // cleared.
                                    if (m_objDataSet.Tables[1].Rows.Count > 0)
                                    {
                                        if (m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"] != DBNull.Value &&
                                                         m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"] != "")
                                        {
                                            ltime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"]).ToString("ddMMMyyyy");
                                        }
                                    }
                                    if (ltime != "") m_LableReportedDateValue.Text = Convert.ToDateTime(ltime).ToString("dd-MMM-yyyy");
                                    return;
                                }
                                else
                                {
                                    
                                    if (m_objDataSet.Tables.Count > 1)
                                    {
                                        if (m_objDataSet.Tables[1].Rows.Count > 0)
                                        {
                                            if (m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"] != DBNull.Value &&
                                m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"] != "")
                                            {
                                                l_strdate = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"]).ToString("ddMMMyyyy");
                                            }
                                        }
                                    }
                                   
                                    
                                }
                            }

                            else
                            {
                                // Picked date after the latest date: a workspace load moves to the
                                // latest date without a message, an interactive pick first warns
                                // "Data available till" with that date.
                                if (m_bCheckWorkSpaceLoad)
                                {
                                    l_strdate = m_strLatestDate;
                                }
                                else
                                {
                                    if (m_bCheckWorkSpaceLoad==false)
                                    {
                                        CTopMostMessageBox.Show("Data available till " + m_strLatestDate, m_strTitle, MessageBoxButtons.OK, 
                                            MessageBoxIcon.Warning);
                                    }
                                    l_strdate = m_strLatestDate;
                                }
                            }
                           
                        }
                        m_bFirstTime =false;
                    }
                    // A workspace load always ends on the latest date, whatever the checks above
                    // chose.
                    if (m_bCheckWorkSpaceLoad)
                    {
                        l_strdate = m_strLatestDate;
                    }
                    // An empty l_strdate leaves the picker as it is; the text is uppercased before
                    // it is set.
                    if (l_strdate != "")
                    {
                        m_DTPSelectDate.Text = l_strdate.ToUpper();
                    }
                
                // The reported label comes from table 1's release timestamp, turned into ddMMMyyyy
                // text and then parsed again into dd-MMM-yyyy.
                if (m_objDataSet.Tables[1].Rows.Count > 0)
                {
                    if (m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"] != DBNull.Value &&
                                     m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"] != "")
                    {
                        ltime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"]).ToString("ddMMMyyyy");
                    }
                }
                if (ltime != "")
                {
                    m_LableReportedDateValue.Text = Convert.ToDateTime(ltime).ToString("dd-MMM-yyyy");
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ValidateDate()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }
        #endregion

        #region
        /// <summary> Exports the GridView to MS Excel Application
        /// </summary> 
        private void m_ToolStripExportToExcelMenuItem_Click(object sender, EventArgs e)
        {
            string l_strSelectedDate = Convert.ToString(m_DTPSelectDate.Text);
            string l_strHeader = "";
            try
            {
                // The export title is put in a static on frmUIBase before OpenExcelForCsvvString
                // runs; the subheading includes the picker text and the footnote box's text is
                // passed as the footer.
                l_strHeader = m_strTitle;
                TickerPlant_UI.frmUIBase.m_strExportToExcelTitle = "CFrmMFInvestments";
                OpenExcelForCsvvString(m_dgvGridView, this, l_strHeader, "Corp Info . >> MF Investments - daily updates (in rupees billion)  Reported Date ::" + l_strSelectedDate,
                        this.m_RichTextBoxFootNotes.Text);

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripExportToExcelMenuItem_Click()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }
        #endregion


        #region "Control common Events Helper Function Section"
        private void m_ToolStripVisualSettingsMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the style dialog modally, filled from the current grid and label. The dialog
            // reports back through m_objVisualSettings_SetNewVisualSettings, which also closes it;
            // it is disposed once ShowDialog returns.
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
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripVisualSettingsMenuItem_Click()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }

        /// <summary>
        /// Applies saved or workspace settings on open. Unlike the dialog callback, empty label
        /// colours fall back to the CUIConstants defaults, a missing label font name or zero size
        /// falls back to Tahoma 12 in style 1, which is Bold, and empty header colours leave the
        /// designer's header colours in place. The footnote box follows the row colours.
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
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_objFont;

                m_RichTextBoxFootNotes.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RichTextBoxFootNotes.ForeColor = f_objVisualSettings.m_stColorForeColor;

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
                if ((f_objVisualSettings.m_strLblFontName == null) || (f_objVisualSettings.m_nLblFontSize == 0))
                {
                    Font l_lblFont = new Font("Tahoma", (float)12, (FontStyle)(Convert.ToInt32("1")));
                    m_TxtBoxLabel.Font = l_lblFont;
                }
                else
                {
                    Font l_lblFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = l_lblFont;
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
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }

        /// <summary>
        /// Snapshots the current style for the dialog. Font name and style come from the grid's
        /// Font, but the size comes from DefaultCellStyle, which the zoom handlers change, so the
        /// dialog opens at the zoomed size. On error the partly filled structure is still returned.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure l_objVisualSettings = new CVisualSettingStructure();
            try
            {
                l_objVisualSettings.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                l_objVisualSettings.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                l_objVisualSettings.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                l_objVisualSettings.m_strFontName = m_dgvGridView.Font.Name;
                l_objVisualSettings.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                l_objVisualSettings.m_nFontStyle = m_dgvGridView.Font.Style;
                l_objVisualSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                l_objVisualSettings.m_stGridColor = m_dgvGridView.GridColor;
                l_objVisualSettings.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                l_objVisualSettings.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

                //CLabel
                l_objVisualSettings.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                l_objVisualSettings.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                l_objVisualSettings.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                l_objVisualSettings.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                l_objVisualSettings.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", ex.Message, (short)(EnumErrorLogType.BUG));
            }

            return l_objVisualSettings;
        }

        /// <summary>
        /// Applies the dialog's style to grid, headers, label and footnotes without the empty-value
        /// fallbacks of SetVisualSetting, keeps it as the workspace copy, closes the dialog, and
        /// writes it to the settings file only when f_bSave is true. The painting size and font
        /// then follow the new style, and SetGridViewStyle gives the current-value columns the new
        /// size.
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

                Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_objFont;

                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);

                m_RichTextBoxFootNotes.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RichTextBoxFootNotes.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                m_objVisualSettings.Close();

                if (f_bSave)
                {
                    base.WriteXMLVisualSettings(base.Name, f_objVisualSettings);
                }
                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
                m_strFontNamePainting = f_objVisualSettings.m_strFontName;
                SetGridViewStyle();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }

        private void m_ToolStripPrintPreviewMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Repaints first so the preview shows the current grid. The title is Tag, which
                // carries the LUT, plus the picker date when there is one; footnotes come from the
                // static that BindGridView fills.
                this.Refresh();
                string l_strTitle = "";
                string l_strSelectedDate = Convert.ToString(m_DTPSelectDate.Text);
                if(l_strSelectedDate!="")
                {
                    l_strTitle = "Corp Info . >> " + Convert.ToString(Tag) + " >>Report Date :"+l_strSelectedDate;
                }
                else
                {
                    l_strTitle = "Corp Info . >> " + Convert.ToString(Tag);
                }
                base.SetPrinterParameters(m_dgvGridView, Tag.ToString(), l_strTitle, TickerPlant_UI.frmUIBase.m_strMFInvestmentsFootNotes);
                base.PrintPreview();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripPrintPreviewMenuItem_Click()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }

        private void m_ToolStripPrintMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Same as the preview handler, but both branches build the title with the "Report
                // Date" part, so an empty picker leaves nothing after it.
                this.Refresh();
                string l_strTitle = "";
                string l_strSelectedDate = Convert.ToString(m_DTPSelectDate.Text);
                if (l_strSelectedDate != "")
                {
                    l_strTitle = "Corp Info . >> " + Convert.ToString(Tag) + " >>Report Date :" + l_strSelectedDate;
                }
                else
                {
                    l_strTitle = "Corp Info . >> " + Convert.ToString(Tag) + " >>Report Date :" + l_strSelectedDate;
                }
                base.SetPrinterParameters(m_dgvGridView, Tag.ToString(), l_strTitle, TickerPlant_UI.frmUIBase.m_strMFInvestmentsFootNotes);
                base.Print();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripPrintMenuItem_Click()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }

        /// <summary>
        /// Rebuilds the grid columns from a profile. Automatic generation is turned off so only
        /// profile columns appear. Each attribute's ASCII name becomes the column name and
        /// DataPropertyName, so a name such as "sSymbolDescription" binds that column to the table
        /// column of the same name; the display name becomes the header, and width and alignment
        /// are copied. Sorting is switched off per column when the base flag disallows it.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
                // Only the first m_nNoOfSelectedColumns attributes are used, in array order.
                for (int l_nIndex = 0; l_nIndex < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nIndex++)
                {
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btDisplayName));
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName);
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[l_nIndex].m_nWidth;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[l_nIndex].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[l_nIndex].m_Alignment;
                    if (!m_bIsSortingAllowed) m_dgvGridView.Columns[l_nIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }

        /// <summary>
        /// Opens the field chooser with this form's default profile and the current layout, read
        /// back from the grid so widths and order match what the user sees. The chosen profile is
        /// applied by m_objFrmUISelectFields_m_eventApplySelectFields.
        /// </summary>
        private void m_ToolStripMenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo l_objTmpColumnInfo = new CUIColumnInfo();
                base.FillColumnProfile(m_dgvGridView, ref l_objTmpColumnInfo);
                m_objColumnInfo = l_objTmpColumnInfo;

                CUIColumnInfo l_objCUIColumnInfo = new CUIColumnInfo();
                base.ReturnDefaultProfile(ref l_objCUIColumnInfo, this.Name);

                m_objFrmUISelectFields = new CFrmUISelectFields(l_objCUIColumnInfo, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemSelectFields_Click()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }

        /// <summary>
        /// Captures the grid's current layout, stores it as this form's saved profile and confirms
        /// with a message box.
        /// </summary>
        private void m_ToolStripMenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo l_objTmpColumnInfo = new CUIColumnInfo();
                base.FillColumnProfile(m_dgvGridView, ref l_objTmpColumnInfo);
                m_objColumnInfo = l_objTmpColumnInfo;

                base.WriteXmlUISettings(this.Name, m_objColumnInfo);
                CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemSaveColumnProfile_Click()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }

        /// <summary>This method is used to after clicking the Apply button
        /// apply the change in the column profile and update in the Grid
        /// </summary>
        /// <param name="f_objColumnInfo">f_objColumnInfo as CUIColumnInfo,
        /// it represents object of the CUIColumnInfo type
        /// changed column properities or collection will come in f_objColumnInfo 
        /// and method return type
        /// </param>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.DataSource = null;
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                if (m_objDataSet.Tables.Count > 0)
                {
                    FormAndProcessRequest();
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }

        private void m_ToolStripHeaderMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Shows or hides the date and zoom panel and records the choice in
                // m_bIsHeaderVisible, which SetAttributes reads back into this item.
                if (m_ToolStripHeaderMenuItem.Checked)
                {
                    m_PanelLabelHeader.Visible = true;
                    m_bIsHeaderVisible = true;
                }
                else
                {
                    m_PanelLabelHeader.Visible = false;
                    m_bIsHeaderVisible = false;
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripHeaderMenuItem_CheckedChanged()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }

        /// <summary>
        /// Turning the title on restores the control box and a caption with table 1's indicator
        /// date in dd-MMMM-yyyy form; turning it off blanks both. Without a table 1 the lookup
        /// throws after ControlBox is set, and the error is logged.
        /// </summary>
        private void m_ToolStripTitleMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                string l_strlastupdatedate = "";
                if (m_ToolStripTitleMenuItem.Checked)
                {
                    this.ControlBox = true;
                    if (m_objDataSet.Tables[1].Columns.Contains("nIndicatorDate"))
                    {
                         l_strlastupdatedate = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"]).ToString("dd-MMMM-yyyy");
                    }
                    this.Text = m_strTitle +" LUT " + l_strlastupdatedate;
                 
                    m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    this.ControlBox = false;
                    m_bIsTitileVisible = false;
                }
                // Re-applies the size captured when the context menu opened, so toggling the
                // control box and caption leaves the window at that size.
                this.Size = m_objWindowTitleSize;
                
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripTitleMenuItem_CheckedChanged()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }

        /// <summary>
        /// Floating stores the docked location and detaches the form from its MDI parent before the
        /// base form floats it; docking restores that location first.
        /// </summary>
        private void m_ToolStripFloatMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripFloatMenuItem.Checked)
                {
                    m_objDockLocation = this.Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    base.FloatChildWindow(true);
                }
                else
                {
                    this.Location = m_objDockLocation;
                    m_bIsFloatWindow = false;
                    base.FloatChildWindow(false);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripFloatMenuItem_CheckedChanged()", ex.Message, (short)(EnumErrorLogType.BUG));
            }

        }

        /// <summary>
        /// Shows or hides the heading text box and keeps m_bIsLabelVisible in step with it.
        /// </summary>
        private void m_ToolStripLabelMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripLabelMenuItem.Checked)
                {
                    m_bIsLabelVisible = true;
                    m_TxtBoxLabel.Visible = true;
                }
                else
                {
                    m_TxtBoxLabel.Visible = false;
                    m_bIsLabelVisible = false;
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripLabelMenuItem_CheckedChanged()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }

        /// <summary>
        /// Raises the cell and header font by 2 points. The current size is truncated to a whole
        /// number first: 8.25 becomes 8 and then 10. Sizes up to 20 grow, so the largest result is
        /// 22, or 23 from 21. The new size is copied to m_nFontSizePainting and the workspace
        /// style, and SetGridViewStyle re-applies the current-value column fonts, which otherwise
        /// keep their own size.
        /// </summary>
        private void m_BtnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {

             
                this.BringToFront();
            
                
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                   
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont,
                        m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont,
                        m_dgvGridView.Font.Style);
                   
                    m_nFontSizePainting = 0;
                    m_nFontSizePainting = m_nCurrentFont;
                   
                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                    SetGridViewStyle();

                }
                
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnZoomIn_Click()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }

        /// <summary>
        /// Lowers the size by 2 when the truncated size is at least 10, so an even size stops at 8
        /// and an odd one at 9; for example 11 goes to 9 and then stays. The rest mirrors the
        /// zoom-in handler.
        /// </summary>
        private void m_BtnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
               
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont,
                        m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont,
                        m_dgvGridView.Font.Style);


                    m_nFontSizePainting = 0;
                    m_nFontSizePainting = m_nCurrentFont;
                   
                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                    SetGridViewStyle();
                }
                
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnZoomOut_Click()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }
        #endregion

        #region
        /// <summary>
        /// Sets the grid's scroll bars, records the mode on the base form and checks only the
        /// matching menu item, so the four items behave like a radio group.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;
                foreach (ToolStripMenuItem l_objScrollBar in m_ToolStripScrollBarsMenuItem.DropDownItems)
                {
                    l_objScrollBar.Checked = false;
                }
                base.ScrollBars = f_objScrollBar;
                switch (f_objScrollBar)
                {
                    case ScrollBars.Both:
                        m_ToolStripBothMenuItem.Checked = true;
                        break;
                    case ScrollBars.None:
                        m_ToolStripNoneMenuItem.Checked = true;
                        break;
                    case ScrollBars.Horizontal:
                        m_ToolStripHorizontalMenuItem.Checked = true;
                        break;
                    case ScrollBars.Vertical:
                        m_ToolStripVerticalMenuItem.Checked = true;
                        break;
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }

        /// <summary>
        /// Each of the four scroll-bar items passes its own mode to SetScrollBars.
        /// </summary>
        private void m_ToolStripNoneMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripNoneMenuItem_Click()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }

        private void m_ToolStripHorizontalMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripHorizontalMenuItem_Click()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }

        private void m_ToolStripVerticalMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripVerticalMenuItem_Click()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }

        private void m_ToolStripBothMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripBothMenuItem_Click()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }
        #endregion


        #region"LABEL"
        /// <summary>
        /// Enter moves focus to the header panel, which ends editing and lets LostFocus restore the
        /// label colours. The first other key clears the placeholder heading, compared in upper
        /// case because the text box forces upper case.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Return)
                {
                    m_PanelLabelHeader.Focus();
                    return;
                }

                if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper()) m_TxtBoxLabel.Text = "";
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_KeyDown()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }

        /// <summary>
        /// Keeps m_strLabel in step with the text; SetAttributes writes that value back into the
        /// box.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_TextChanged()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }

        /// <summary>
        /// Clicking selects the placeholder heading so typing replaces it, and switches to menu
        /// colours while editing.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper()) m_TxtBoxLabel.SelectAll();
                m_TxtBoxLabel.BackColor = SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_MouseDown()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }

        /// <summary>
        /// Restores the label colours from the workspace style; if that style is null the access
        /// throws and is logged, leaving the editing colours.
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
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }
        #endregion

        /// <summary>
        /// A click on the header panel brings this form in front of its siblings.
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_PanelHeader_MouseUp()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }

        /// <summary>
        /// Same for the footer panel.
        /// </summary>
        private void m_objPanelFooter_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objPanelFooter_MouseUp()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_bGridViewBringToFront) this.BringToFront();
                m_bGridViewBringToFront = true;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseUp()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }

        /// <summary>
        /// Stores the new width in the profile entry indexed by the column's display position, not
        /// its collection index; a null profile or an index past the profile's entries is logged.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnWidthChanged()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }

        /// <summary>
        /// Re-reads the whole profile from the grid after a column is moved, so the profile
        /// reflects the grid as it now stands.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo l_objTmpColumnInfo = new CUIColumnInfo();
                base.FillColumnProfile(m_dgvGridView, ref l_objTmpColumnInfo);
                m_objColumnInfo = l_objTmpColumnInfo;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }

        /// <summary>
        /// A right click refreshes the menu's enabled state and selects the cell under the pointer,
        /// so the Chart item can use it through SelectedCells. Clicks on headers or outside any
        /// cell (index -1) select nothing.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button ==MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo info = m_dgvGridView.HitTest(e.X, e.Y);
                    if (info.RowIndex >= 0 && info.ColumnIndex >= 0)
                    {
                        m_dgvGridView[info.ColumnIndex, info.RowIndex].Selected = true;
                    }

                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }

        /// <summary>
        /// Called directly by the grid's right-click handler. It stores the window size for the
        /// Title toggle and enables Export only when the privilege check with these arguments
        /// returns non-zero, the grid has rows, and CUIFunctions.ExportToExcel is true.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                    m_objWindowTitleSize = this.Size;
                   
                    if (CUIFunctions.IsUserPrivilegesAllowed(19, 21) == 0)
                    {
                        m_ToolStripExportToExcelMenuItem.Enabled = false;
                    }

                    else
                    {
                        if (m_dgvGridView.RowCount == 0)
                        {
                            m_ToolStripExportToExcelMenuItem.Enabled = false;

                        }
                        else
                        {
                            if (CUIFunctions.ExportToExcel)
                            {
                                m_ToolStripExportToExcelMenuItem.Enabled = true;
                            }
                            else
                            {
                                m_ToolStripExportToExcelMenuItem.Enabled = false;
                            }

                        }
                    }

            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }

        private void m_BtnSelectDate_MouseLeave(object sender, EventArgs e)
        {
            try
            {
                m_bCheckValidateDate = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnSelectDate_MouseLeave()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }

        /// <summary>
        /// Shows the calendar and checks the date it returns in CUIFunctions.CalenderDate. A date
        /// after table 3's latest date warns "Data available till", and a weekend date warns that
        /// it is a holiday. A date that passes is taken into the picker and m_strSelectedDate only
        /// when m_bCalenderDate and m_bCalenderDateFrom are both true; otherwise the call just sets
        /// both flags, and the next passing pick is taken and clears them.
        /// </summary>
        private void m_BtnSelectDate_Click(object sender, EventArgs e)
        {
            try
            {
                string l_strLatestDate = "";
                if(m_objDataSet.Tables.Count > 3)
                {
                    // Needs a table 3 with at least one row; without it the lookup throws and the
                    // click only logs.
                    l_strLatestDate = Convert.ToDateTime(m_objDataSet.Tables[3].Rows[0]["nLastUpdatedDate"]).ToString("ddMMMyyyy");
                }

                if (m_DTPSelectDate.Text != "")
                {
                    m_objFrmCalender = new CFrmCalender(Convert.ToDateTime(m_DTPSelectDate.Text));
                }
                // Cleared before the calendar opens, so Apply sends nothing unless this pick is
                // accepted.
                m_strSelectedDate = "";
                if (m_objFrmCalender != null)
                {
                    m_objFrmCalender.Focus();
                    m_objFrmCalender.StartPosition = FormStartPosition.Manual;
                    m_objFrmCalender.Location = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                    m_objFrmCalender.TopMost = true;
                    m_objFrmCalender.ShowDialog();
                }
                else
                {
                   
                    if (m_strLUT != "")
                    {
                        m_objFrmCalender = new CFrmCalender(Convert.ToDateTime(m_strLUT));
                    }
                    else
                    {
                        m_objFrmCalender = new CFrmCalender();
                    }
                    m_objFrmCalender.Focus();
                    m_objFrmCalender.StartPosition = FormStartPosition.Manual;
                    m_objFrmCalender.Location = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                    m_objFrmCalender.TopMost = true;
                    m_objFrmCalender.ShowDialog();
                }

                // With no table 3 the returned date is neither checked nor taken.
                if (l_strLatestDate != "")
                {
                    if (Convert.ToDateTime(CUIFunctions.CalenderDate) <= Convert.ToDateTime(l_strLatestDate))
                    {
                        if (Convert.ToDateTime(CUIFunctions.CalenderDate).DayOfWeek == DayOfWeek.Saturday ||
                            Convert.ToDateTime(CUIFunctions.CalenderDate).DayOfWeek == DayOfWeek.Sunday)
                        {
                            CTopMostMessageBox.Show("Selected Date is a Holiday", m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        if ((m_bCalenderDate == true) && (m_bCalenderDateFrom == true))
                        {
                            if (CUIFunctions.CalenderDate != null)
                            {
                                m_strSelectedDate = CUIFunctions.CalenderDate;
                                m_DTPSelectDate.Text = m_strSelectedDate;
                            }
                            m_bCalenderDate = false;
                            m_bCalenderDateFrom = false;
                        }
                        else
                        {
                            m_bCalenderDate = true;
                            m_bCalenderDateFrom = true;
                        }
                    }
                    else
                    {
                        
                        CTopMostMessageBox.Show("Data available till " + l_strLatestDate, m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnSelectDate_Click()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }

        /// <summary>
        /// Sends a request only after a date has been accepted; otherwise it just clears the
        /// reported-date label. The picker's current text replaces the stored date before sending.
        /// </summary>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_strSelectedDate == "")
                {
                    m_LableReportedDateValue.Text = "";
                    return;
                }
                m_strSelectedDate = m_DTPSelectDate.Text;
                m_stFilterCriteria.m_strMonthYear = DateTime.Now.ToString("ddMMMyyyy");
                FormAndProcessRequest();
                
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnApply_Click()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }


        /// <summary>
        /// Raises a chart for a double-clicked current-value cell. Header clicks (row -1) are
        /// ignored; CreateChartKey then fills Key and SymbolForChart from the selected cell. Only
        /// double-clicks in the EQ or DB current-value column go on; the chart gets the Key of the
        /// clicked row and the SymbolForChart of the first selected cell's row, and the helper
        /// columns are hidden again.
        /// </summary>
        private void m_dgvGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1)
                {
                    return;
                }
                CreateChartKey();
                string l_strSymbol = "";
                string l_sKey = "";
                string l_sChartKey = "";
                string m_strTickerID = "";
                m_strTickerID = "ECOIND";
                int l_nKeyIndex = e.ColumnIndex;



                if (m_dgvGridView.RowCount <= 0)
                {
                    return;
                }


                if (m_objDataSet.Tables.Count > 0)
                {
                    #region"ChartCode"
                    if (m_dgvGridView.SelectedCells.Count > 0)
                    {
                        int l_nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                        if (m_dgvGridView.Columns.Contains("Key") && m_dgvGridView.Columns.Contains("SymbolForChart"))
                        {
                            if (l_nKeyIndex != m_dgvGridView.Columns["nCurrentIndexValueEQ"].Index 
                                && l_nKeyIndex != m_dgvGridView.Columns["nCurrentIndexValueDB"].Index)
                            {
                                return;
                            }
                            if (m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value != null &&
                                m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value != "")
                            {
                                l_sChartKey = m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value.ToString();
                            }
                            if (m_dgvGridView.Rows[l_nRowIndex].Cells["SymbolForChart"].Value != null &&
                                m_dgvGridView.Rows[l_nRowIndex].Cells["SymbolForChart"].Value != "")
                            {
                                l_strSymbol = m_dgvGridView.Rows[l_nRowIndex].Cells["SymbolForChart"].Value.ToString();
                            }

                        }

                    }
                    switch (m_strTickerID)
                    {
                         case "ECOIND":

                            l_sKey = l_strSymbol;
                            break;

                    }
                    // The key argument is read again from the clicked row rather than from
                    // l_sChartKey.
                    this.fireApplychartevent(m_nMsgType, m_strViewType, Convert.ToString(m_dgvGridView["Key", e.RowIndex].Value), l_sKey);
                    m_bGridViewBringToFront = false;
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        m_dgvGridView.Columns["Key"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                    {
                        m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                    }
                  
                    #endregion
                }
            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMFInvestments", "m_dgvGridView_CellDoubleClick()", ex.Message, (short)(EnumErrorLogType.ERROR));
            }
        }


        /// <summary>
        /// Handler wired to the Select Fields item; it opens the same field chooser as
        /// m_ToolStripMenuItemSelectFields_Click.
        /// </summary>
        private void selectFieldsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo l_objTmpColumnInfo = new CUIColumnInfo();
                base.FillColumnProfile(m_dgvGridView, ref l_objTmpColumnInfo);
                m_objColumnInfo = l_objTmpColumnInfo;

                CUIColumnInfo l_objCUIColumnInfo = new CUIColumnInfo();
                base.ReturnDefaultProfile(ref l_objCUIColumnInfo, this.Name);
                l_objCUIColumnInfo = l_objCUIColumnInfo;

                m_objFrmUISelectFields = new CFrmUISelectFields(l_objCUIColumnInfo, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "selectFieldsToolStripMenuItem_Click()", ex.Message, (short)(EnumErrorLogType.ERROR));
            }
        }

        /// <summary>
        /// Handler wired to the Save Column profile item; same steps as
        /// m_ToolStripMenuItemSaveColumnProfile_Click.
        /// </summary>
        private void m_ToolStripMenuItemSaveColumnProfile_Click_1(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo l_objTmpColumnInfo = new CUIColumnInfo();
                base.FillColumnProfile(m_dgvGridView, ref l_objTmpColumnInfo);
                m_objColumnInfo = l_objTmpColumnInfo;

                base.WriteXmlUISettings(this.Name, m_objColumnInfo);
                CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemSaveColumnProfile_Click_1()", ex.Message, (short)(EnumErrorLogType.ERROR));
            }
        }
        #region"Manage Object"

        /// <summary>
        /// Copy and Cut pass this form to the base form's object events.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                base.fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMFInvestments", "m_MenuItemCopyObject_Click()", ex.Message, (short)(EnumErrorLogType.ERROR));
            }
        }
        
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                base.fireEventCutObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMFInvestments", "m_ToolStripMenuItemCutObjet_Click()", ex.Message, (short)(EnumErrorLogType.ERROR));
            }
        }
        #endregion

        #region chile close functions
        /// <summary>
        /// Returns the last accepted date, empty until SetAttributes or an accepted calendar pick
        /// has set it.
        /// </summary>
        public string GetSelectedDate()
        {
            return m_strSelectedDate;
        }

        #endregion
        #region"m_ToolStripMenuItemWindowOption"
        /// <summary>
        /// Closing also raises FormClosed, which stops the refresh timer.
        /// </summary>
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {

            this.Close();
            
        }


        /// <summary>
        /// Minimising records m_bMinimize and clears m_bMaximize, which the Restore item reads.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
          
            this.WindowState = FormWindowState.Minimized;

            if (m_bMinimize == false)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        /// <summary>
        /// m_bMaximize is cleared first, so this always takes the first branch: it clears the
        /// minimise flag, sets m_bMaximize and lets the base form maximise.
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

                m_bMaximize = true;
                base.Maximise(this);
            }
            else
            {
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// On a workspace load the first Restore moves the form to the default size and location
        /// and clears the workspace flag. Later, a maximised form returns to m_objRestoreSize and
        /// m_objLocation, and a minimised form that is not maximised is maximised instead.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad)
            {
                {

                    this.Size = m_objDefaultSize;
                    this.Location = m_objDefaultLocation;
                }
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                if (m_bMaximize == false)
                {


                    if (m_bMinimize == true)
                    {
                        m_bMinimize = false;
                        m_bMaximize = true;
                        base.Maximise(this);
                    }
                }
                else
                {

                    if (m_bMinimize == true)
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


        /// <summary>
        /// F6 or the menu raises a chart the same way as a double-click, but the column test uses
        /// CurrentCell and the row comes from the first selected cell; the key sent is the one read
        /// from that row. With no current cell or no selected cell the access throws and is logged.
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                CreateChartKey();
                string l_strSymbol = "";
                string l_sKey = "";
                string l_sChartKey = "";
                string m_strTickerID = "";
                m_strTickerID = "ECOIND";
                int l_nKeyIndex = m_dgvGridView.CurrentCell.ColumnIndex;
               
                string l_strKeyRowIndex = m_dgvGridView.Columns[m_dgvGridView.SelectedCells[0].ColumnIndex].Name;
               
                if (m_dgvGridView.RowCount <= 0)
                {
                    return;
                }


                if (m_objDataSet.Tables.Count > 0)
                {
                    #region"ChartCode"
                    if (m_dgvGridView.SelectedCells.Count > 0)
                    {
                        int l_nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                        if (m_dgvGridView.Columns.Contains("Key") && m_dgvGridView.Columns.Contains("SymbolForChart"))
                        {
                            if (l_nKeyIndex != m_dgvGridView.Columns["nCurrentIndexValueEQ"].Index
                                && l_nKeyIndex != m_dgvGridView.Columns["nCurrentIndexValueDB"].Index)
                            {
                                return;
                            }
                            if (m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value != null &&
                                m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value != "")
                            {
                                l_sChartKey = m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value.ToString();
                            }
                            if (m_dgvGridView.Rows[l_nRowIndex].Cells["SymbolForChart"].Value != null &&
                                m_dgvGridView.Rows[l_nRowIndex].Cells["SymbolForChart"].Value != "")
                            {
                                l_strSymbol = m_dgvGridView.Rows[l_nRowIndex].Cells["SymbolForChart"].Value.ToString();
                            }

                        }

                    }
                    switch (m_strTickerID)
                    {

                        case "ECOIND":
                            l_sKey = l_strSymbol;
                            break;
                    }
                    this.fireApplychartevent(m_nMsgType, m_strViewType, l_sChartKey, l_sKey);
                    m_bGridViewBringToFront = false;
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        m_dgvGridView.Columns["Key"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                    {
                        m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                    }
                    #endregion
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmMFInvestments", "m_ToolStripMenuItemChart_Click()", ex.Message, (short)(EnumErrorLogType.ERROR));
            }
        }
        #region Thread Methods

        /// <summary>
        /// to call sereialized functions on thread
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            // Runs the fetch under the dataset lock, so CallBackOnMainThread, which takes the same
            // lock, does not read the tables while RaiseBaseEvent fills them from
            // m_stRequestStructure.
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
            }
        }

        /// <summary>
        /// method to be called on mainthread
        /// </summary>
        public override void CallBackOnMainThread()
        {
            // Runs on the UI thread after the fetch: unbinds the grid, adjusts dates through
            // ValidateDate, builds the LUT caption, then binds and styles the new data. After
            // success it clears the workspace flag and hides m_PanelFront. With no tables at all,
            // the final Tables[0] lookup throws, so those last two steps are skipped and the error
            // is logged.
            string l_Lut = "";
            try
            {
                string l_timecheck;
                lock (m_objDataSet)
                {
                    m_dgvGridView.DataSource = null;
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        ValidateDate();
                        // Table 1 is read only when the response carries it.
                        if (m_objDataSet.Tables.Count > 1 && m_objDataSet.Tables[1].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[1].Columns.Contains("nReleaseTimeStamp"))
                            {
                                if (m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"].ToString() != "")
                                {
                                    l_Lut = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"]).ToString("dd-MMMM-yyyy");
                                }
                            }
                        }
                        // Only on the first response, and only when the picker is empty, the
                        // picker and reported label are seeded from table 0's first-row release
                        // timestamp.
                        if (!m_bDateValue)
                        {
                            if (m_DTPSelectDate.Text == "")
                            {
                                if (m_objDataSet.Tables[0].Rows.Count > 0 && m_objDataSet.Tables[0].Rows[0]["nReleaseTimeStamp"].ToString() != "")
                                {
                                    l_timecheck = Convert.ToDateTime(m_objDataSet.Tables[0].Rows[0]["nReleaseTimeStamp"]).ToString("ddMMMyyyy");
                                    m_strLastUpdateDateTime = l_timecheck;
                                    m_DTPSelectDate.Text = Convert.ToDateTime(m_objDataSet.Tables[0].Rows[0]["nReleaseTimeStamp"]).ToString("ddMMMyyyy");
                                    m_LableReportedDateValue.Text = Convert.ToDateTime(m_DTPSelectDate.Value).ToString("dd-MMM-yyyy");
                                }
                            }
                            m_bDateValue = true;
                        }
                    }
                    
                        // The caption always gets " LUT " even when l_Lut is empty. BindGridView,
                        // called next, may overwrite both title and Tag with its own "    LUT : "
                        // form when table 1 has a release timestamp.
                        if (IsTitleVisible == true)
                        {
                            this.Text = m_strTitle + " LUT " + l_Lut;
                        }

                        Tag = m_strTitle + " LUT " + l_Lut;
                    BindGridView();
                    SetGridViewStyle();
                    // Rebinding after BindGridView means table 0 ends up bound even in the case
                    // where BindGridView cleared DataSource.
                    m_dgvGridView.DataSource = null;
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                }
                // Clears the base form's CheckWorkSpaceLoad flag once a response has been handled.
                this.CheckWorkSpaceLoad = false;

                m_PanelFront.Visible = false;
               

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", ex.Message, (short)(EnumErrorLogType.BUG));
            }
        }
        #endregion


        /// <summary>
        /// Disposes the designer's components, then lets the base form dispose the rest.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmMFInvestments));
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelLabelHeader = new System.Windows.Forms.Panel();
            this.m_DTPSelectDate = new FennoRel.CTickerPlantDateTimePicker();
            this.m_BtnApply = new FennoRel.CTickerPlantButton();
            this.m_TxtBoxSelectedDate = new FennoRel.CLorvaDexTextBoxCaps();
            this.m_BtnSelectDate = new FennoRel.CTickerPlantButton();
            this.m_LblSelectDate = new FennoRel.CTickerPlantLabel();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_LableReportedDateValue = new FennoRel.CTickerPlantLabel();
            this.m_LabelReportedDate = new FennoRel.CTickerPlantLabel();
            this.m_LabelRupeesBillion = new FennoRel.CTickerPlantLabel();
            this.m_objLabelFormDetails = new FennoRel.CTickerPlantLabel();
            this.m_BtnZoomOut = new System.Windows.Forms.Button();
            this.m_BtnZoomIn = new System.Windows.Forms.Button();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripPrintMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripPrintPreviewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.selectFieldsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSaveColumnProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripScrollBarsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripNoneMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripHorizontalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripVerticalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripBothMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripVisualSettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripHeaderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripTitleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripFloatMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripLabelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripExportToExcelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemChart = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_objPanelFooter = new System.Windows.Forms.Panel();
            this.cLorvaDexLabel1 = new FennoRel.CTickerPlantLabel();
            this.m_RichTextBoxFootNotes = new System.Windows.Forms.RichTextBox();
            this.m_dgvGridView = new FennoRel.DataGridViewControl();
            this.m_PanelLabelHeader.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_objPanelFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(734, 27);
            this.m_TxtBoxLabel.TabIndex = 1;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.Visible = false;
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            // 
            // m_PanelLabelHeader
           // 
            this.m_PanelLabelHeader.Controls.Add(this.m_DTPSelectDate);
            this.m_PanelLabelHeader.Controls.Add(this.m_BtnApply);
            this.m_PanelLabelHeader.Controls.Add(this.m_TxtBoxSelectedDate);
            this.m_PanelLabelHeader.Controls.Add(this.m_BtnSelectDate);
            this.m_PanelLabelHeader.Controls.Add(this.m_LblSelectDate);
            this.m_PanelLabelHeader.Controls.Add(this.m_PanelHeader);
            
            this.m_PanelLabelHeader.Controls.Add(this.m_BtnZoomOut);
            this.m_PanelLabelHeader.Controls.Add(this.m_BtnZoomIn);
            this.m_PanelLabelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabelHeader.Location = new System.Drawing.Point(0, 27);
            this.m_PanelLabelHeader.Name = "m_PanelLabelHeader";
            this.m_PanelLabelHeader.Size = new System.Drawing.Size(734, 46);
            this.m_PanelLabelHeader.TabIndex = 10;
            // 
            // m_DTPSelectDate
            // 
            this.m_DTPSelectDate.CustomFormat = "ddMMMyyyy";
            this.m_DTPSelectDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_DTPSelectDate.Location = new System.Drawing.Point(130, 6);
            this.m_DTPSelectDate.Name = "m_DTPSelectDate";
            this.m_DTPSelectDate.Size = new System.Drawing.Size(120, 20);
            this.m_DTPSelectDate.TabIndex = 23;
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnApply.Location = new System.Drawing.Point(256, 2);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(67, 25);
            this.m_BtnApply.TabIndex = 21;
            this.m_BtnApply.Text = "Apply";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_TxtBoxSelectedDate
            // 
            this.m_TxtBoxSelectedDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxSelectedDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxSelectedDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxSelectedDate.Location = new System.Drawing.Point(329, 2);
            this.m_TxtBoxSelectedDate.Name = "m_TxtBoxSelectedDate";
            this.m_TxtBoxSelectedDate.Size = new System.Drawing.Size(95, 21);
            this.m_TxtBoxSelectedDate.TabIndex = 20;
            this.m_TxtBoxSelectedDate.Visible = false;
            // 
            // m_BtnSelectDate
            // 
            this.m_BtnSelectDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnSelectDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnSelectDate.Image = global::SelveLor.Properties.Resources.calbtn;
            this.m_BtnSelectDate.Location = new System.Drawing.Point(424, 4);
            this.m_BtnSelectDate.Name = "m_BtnSelectDate";
            this.m_BtnSelectDate.Size = new System.Drawing.Size(17, 17);
            this.m_BtnSelectDate.TabIndex = 19;
            this.m_BtnSelectDate.UseVisualStyleBackColor = true;
            this.m_BtnSelectDate.Visible = false;
            this.m_BtnSelectDate.MouseLeave += new System.EventHandler(this.m_BtnSelectDate_MouseLeave);
            this.m_BtnSelectDate.Click += new System.EventHandler(this.m_BtnSelectDate_Click);
            // 
            // m_LblSelectDate
            // 
            this.m_LblSelectDate.AutoSize = true;
            this.m_LblSelectDate.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LblSelectDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblSelectDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LblSelectDate.Location = new System.Drawing.Point(65, 9);
            this.m_LblSelectDate.Name = "m_LblSelectDate";
            this.m_LblSelectDate.Size = new System.Drawing.Size(69, 13);
            this.m_LblSelectDate.TabIndex = 18;
            this.m_LblSelectDate.Text = "Select Date :";
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_PanelHeader.Controls.Add(this.m_LableReportedDateValue);
            this.m_PanelHeader.Controls.Add(this.m_LabelReportedDate);
            this.m_PanelHeader.Controls.Add(this.m_LabelRupeesBillion);
            this.m_PanelHeader.Controls.Add(this.m_objLabelFormDetails);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelHeader.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 26);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(734, 20);
            this.m_PanelHeader.TabIndex = 11;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_LableReportedDateValue
            // 
            this.m_LableReportedDateValue.AutoSize = true;
            this.m_LableReportedDateValue.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LableReportedDateValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LableReportedDateValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LableReportedDateValue.Location = new System.Drawing.Point(550, 3);
            this.m_LableReportedDateValue.Name = "m_LableReportedDateValue";
            this.m_LableReportedDateValue.Size = new System.Drawing.Size(0, 13);
            this.m_LableReportedDateValue.TabIndex = 24;
            // 
            // m_LabelReportedDate
            // 
            this.m_LabelReportedDate.AutoSize = true;
            this.m_LabelReportedDate.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LabelReportedDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelReportedDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelReportedDate.Location = new System.Drawing.Point(455, 3);
            this.m_LabelReportedDate.Name = "m_LabelReportedDate";
            this.m_LabelReportedDate.Size = new System.Drawing.Size(0, 13);
            this.m_LabelReportedDate.TabIndex = 23;
            // 
            // m_LabelRupeesBillion
            // 
            this.m_LabelRupeesBillion.AutoSize = true;
            this.m_LabelRupeesBillion.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LabelRupeesBillion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelRupeesBillion.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelRupeesBillion.Location = new System.Drawing.Point(290, 4);
            this.m_LabelRupeesBillion.Name = "m_LabelRupeesBillion";
            this.m_LabelRupeesBillion.Size = new System.Drawing.Size(0, 13);
            this.m_LabelRupeesBillion.TabIndex = 22;
            // 
            // m_objLabelFormDetails
            // 
            this.m_objLabelFormDetails.AutoSize = true;
            this.m_objLabelFormDetails.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_objLabelFormDetails.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_objLabelFormDetails.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_objLabelFormDetails.Location = new System.Drawing.Point(4, 3);
            this.m_objLabelFormDetails.Name = "m_objLabelFormDetails";
            this.m_objLabelFormDetails.Size = new System.Drawing.Size(0, 13);
            this.m_objLabelFormDetails.TabIndex = 21;
            // 
            // m_BtnZoomOut
            // 
            this.m_BtnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnZoomOut.Location = new System.Drawing.Point(33, 3);
            this.m_BtnZoomOut.Name = "m_BtnZoomOut";
            this.m_BtnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_BtnZoomOut.TabIndex = 17;
            this.m_BtnZoomOut.Text = "A-";
            this.m_BtnZoomOut.UseVisualStyleBackColor = true;
            this.m_BtnZoomOut.Click += new System.EventHandler(this.m_BtnZoomOut_Click);
            // 
            // m_BtnZoomIn
            // 
            this.m_BtnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnZoomIn.Location = new System.Drawing.Point(4, 3);
            this.m_BtnZoomIn.Name = "m_BtnZoomIn";
            this.m_BtnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_BtnZoomIn.TabIndex = 16;
            this.m_BtnZoomIn.Text = "A+";
            this.m_BtnZoomIn.UseVisualStyleBackColor = true;
            this.m_BtnZoomIn.Click += new System.EventHandler(this.m_BtnZoomIn_Click);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripPrintMenuItem,
            this.m_ToolStripPrintPreviewMenuItem,
            this.selectFieldsToolStripMenuItem,
            this.m_ToolStripMenuItemSaveColumnProfile,
            this.m_ToolStripScrollBarsMenuItem,
            this.m_ToolStripVisualSettingsMenuItem,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripExportToExcelMenuItem,
            this.m_ToolStripMenuItemChart,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(181, 268);
            // 
            // m_ToolStripPrintMenuItem
            // 
            this.m_ToolStripPrintMenuItem.Name = "m_ToolStripPrintMenuItem";
            this.m_ToolStripPrintMenuItem.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripPrintMenuItem.Text = "Print";
            this.m_ToolStripPrintMenuItem.Click += new System.EventHandler(this.m_ToolStripPrintMenuItem_Click);
            // 
            // m_ToolStripPrintPreviewMenuItem
            // 
            this.m_ToolStripPrintPreviewMenuItem.Name = "m_ToolStripPrintPreviewMenuItem";
            this.m_ToolStripPrintPreviewMenuItem.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripPrintPreviewMenuItem.Text = "Print Preview";
            this.m_ToolStripPrintPreviewMenuItem.Click += new System.EventHandler(this.m_ToolStripPrintPreviewMenuItem_Click);
            // 
            // selectFieldsToolStripMenuItem
            // 
            this.selectFieldsToolStripMenuItem.Enabled = false;
            this.selectFieldsToolStripMenuItem.Name = "selectFieldsToolStripMenuItem";
            this.selectFieldsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.selectFieldsToolStripMenuItem.Text = "Select Fields";
            this.selectFieldsToolStripMenuItem.Click += new System.EventHandler(this.selectFieldsToolStripMenuItem_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemSaveColumnProfile.Text = "Save Column profile";
            this.m_ToolStripMenuItemSaveColumnProfile.Visible = false;
            this.m_ToolStripMenuItemSaveColumnProfile.Click += new System.EventHandler(this.m_ToolStripMenuItemSaveColumnProfile_Click_1);
            // 
            // m_ToolStripScrollBarsMenuItem
            // 
            this.m_ToolStripScrollBarsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripNoneMenuItem,
            this.m_ToolStripHorizontalMenuItem,
            this.m_ToolStripVerticalMenuItem,
            this.m_ToolStripBothMenuItem});
            this.m_ToolStripScrollBarsMenuItem.Name = "m_ToolStripScrollBarsMenuItem";
            this.m_ToolStripScrollBarsMenuItem.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripScrollBarsMenuItem.Text = "ScrollBars";
            // 
            // m_ToolStripNoneMenuItem
            // 
            this.m_ToolStripNoneMenuItem.Name = "m_ToolStripNoneMenuItem";
            this.m_ToolStripNoneMenuItem.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripNoneMenuItem.Text = "None";
            this.m_ToolStripNoneMenuItem.Click += new System.EventHandler(this.m_ToolStripNoneMenuItem_Click);
            // 
            // m_ToolStripHorizontalMenuItem
            // 
            this.m_ToolStripHorizontalMenuItem.Name = "m_ToolStripHorizontalMenuItem";
            this.m_ToolStripHorizontalMenuItem.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripHorizontalMenuItem.Text = "Horizontal";
            this.m_ToolStripHorizontalMenuItem.Click += new System.EventHandler(this.m_ToolStripHorizontalMenuItem_Click);
            // 
            // m_ToolStripVerticalMenuItem
            // 
            this.m_ToolStripVerticalMenuItem.Name = "m_ToolStripVerticalMenuItem";
            this.m_ToolStripVerticalMenuItem.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripVerticalMenuItem.Text = "Vertical";
            this.m_ToolStripVerticalMenuItem.Click += new System.EventHandler(this.m_ToolStripVerticalMenuItem_Click);
            // 
            // m_ToolStripBothMenuItem
            // 
            this.m_ToolStripBothMenuItem.Name = "m_ToolStripBothMenuItem";
            this.m_ToolStripBothMenuItem.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripBothMenuItem.Text = "Both";
            this.m_ToolStripBothMenuItem.Click += new System.EventHandler(this.m_ToolStripBothMenuItem_Click);
            // 
            // m_ToolStripVisualSettingsMenuItem
            // 
            this.m_ToolStripVisualSettingsMenuItem.Name = "m_ToolStripVisualSettingsMenuItem";
            this.m_ToolStripVisualSettingsMenuItem.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripVisualSettingsMenuItem.Text = "Visual Settings";
            this.m_ToolStripVisualSettingsMenuItem.Click += new System.EventHandler(this.m_ToolStripVisualSettingsMenuItem_Click);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripHeaderMenuItem,
            this.m_ToolStripTitleMenuItem,
            this.m_ToolStripFloatMenuItem,
            this.m_ToolStripLabelMenuItem});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // 
            // m_ToolStripHeaderMenuItem
            // 
            this.m_ToolStripHeaderMenuItem.Checked = true;
            this.m_ToolStripHeaderMenuItem.CheckOnClick = true;
            this.m_ToolStripHeaderMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripHeaderMenuItem.Name = "m_ToolStripHeaderMenuItem";
            this.m_ToolStripHeaderMenuItem.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripHeaderMenuItem.Text = "Header";
            this.m_ToolStripHeaderMenuItem.CheckedChanged += new System.EventHandler(this.m_ToolStripHeaderMenuItem_CheckedChanged);
            // 
            // m_ToolStripTitleMenuItem
            // 
            this.m_ToolStripTitleMenuItem.Checked = true;
            this.m_ToolStripTitleMenuItem.CheckOnClick = true;
            this.m_ToolStripTitleMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripTitleMenuItem.Name = "m_ToolStripTitleMenuItem";
            this.m_ToolStripTitleMenuItem.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripTitleMenuItem.Text = "Title";
            this.m_ToolStripTitleMenuItem.CheckedChanged += new System.EventHandler(this.m_ToolStripTitleMenuItem_CheckedChanged);
            // 
            // m_ToolStripFloatMenuItem
            // 
            this.m_ToolStripFloatMenuItem.CheckOnClick = true;
            this.m_ToolStripFloatMenuItem.Name = "m_ToolStripFloatMenuItem";
            this.m_ToolStripFloatMenuItem.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripFloatMenuItem.Text = "Float";
            this.m_ToolStripFloatMenuItem.CheckedChanged += new System.EventHandler(this.m_ToolStripFloatMenuItem_CheckedChanged);
            // 
            // m_ToolStripLabelMenuItem
            // 
            this.m_ToolStripLabelMenuItem.CheckOnClick = true;
            this.m_ToolStripLabelMenuItem.Name = "m_ToolStripLabelMenuItem";
            this.m_ToolStripLabelMenuItem.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripLabelMenuItem.Text = "Label";
            this.m_ToolStripLabelMenuItem.CheckedChanged += new System.EventHandler(this.m_ToolStripLabelMenuItem_CheckedChanged);
            // 
            // m_ToolStripExportToExcelMenuItem
            // 
            this.m_ToolStripExportToExcelMenuItem.Name = "m_ToolStripExportToExcelMenuItem";
            this.m_ToolStripExportToExcelMenuItem.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripExportToExcelMenuItem.Text = "Export Excel";
            this.m_ToolStripExportToExcelMenuItem.Click += new System.EventHandler(this.m_ToolStripExportToExcelMenuItem_Click);
            // 
            // m_ToolStripMenuItemChart
            // 
            this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
            this.m_ToolStripMenuItemChart.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemChart.Text = "Chart";
            this.m_ToolStripMenuItemChart.Click += new System.EventHandler(this.m_ToolStripMenuItemChart_Click);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemWindowOption.Text = "Window Option";
            this.m_ToolStripMenuItemWindowOption.Visible = false;
            // 
            // m_ToolStripMenuItemMaximize
            // 
            this.m_ToolStripMenuItemMaximize.Name = "m_ToolStripMenuItemMaximize";
            this.m_ToolStripMenuItemMaximize.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemMaximize.Text = "Maximize";
            this.m_ToolStripMenuItemMaximize.Click += new System.EventHandler(this.m_ToolStripMenuItemMaximize_Click);
            // 
            // m_ToolStripMenuItemRestore
            // 
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemRestore.Text = "Restore";
            this.m_ToolStripMenuItemRestore.Click += new System.EventHandler(this.m_ToolStripMenuItemRestore_Click);
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            this.m_ToolStripMenuItemMinimize.Click += new System.EventHandler(this.m_ToolStripMenuItemMinimize_Click);
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemClose.Text = "Close";
            this.m_ToolStripMenuItemClose.Click += new System.EventHandler(this.m_ToolStripMenuItemClose_Click);
            // 
            // m_ToolStripMenuItemManageObject
            // 
            this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemCopyObject.Text = "Copy Object";
            this.m_ToolStripMenuItemCopyObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCopyObject_Click);
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
            this.m_ToolStripMenuItemCutObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCutObject_Click);
            // 
            // m_objPanelFooter
            // 
            this.m_objPanelFooter.Controls.Add(this.cLorvaDexLabel1);
            this.m_objPanelFooter.Controls.Add(this.m_RichTextBoxFootNotes);
            this.m_objPanelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_objPanelFooter.Location = new System.Drawing.Point(0, 240);
            this.m_objPanelFooter.Name = "m_objPanelFooter";
            this.m_objPanelFooter.Size = new System.Drawing.Size(734, 26);
            this.m_objPanelFooter.TabIndex = 11;
            this.m_objPanelFooter.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_objPanelFooter_MouseUp);
            // 
            // cLorvaDexLabel1
            // 
            this.cLorvaDexLabel1.AutoSize = true;
            this.cLorvaDexLabel1.BackColor = System.Drawing.SystemColors.Desktop;
            this.cLorvaDexLabel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cLorvaDexLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cLorvaDexLabel1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.cLorvaDexLabel1.Location = new System.Drawing.Point(3, 7);
            this.cLorvaDexLabel1.Name = "cLorvaDexLabel1";
            this.cLorvaDexLabel1.Size = new System.Drawing.Size(0, 13);
            this.cLorvaDexLabel1.TabIndex = 13;
            // 
            // m_RichTextBoxFootNotes
            // 
            this.m_RichTextBoxFootNotes.BackColor = System.Drawing.SystemColors.MenuText;
            this.m_RichTextBoxFootNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_RichTextBoxFootNotes.ForeColor = System.Drawing.Color.Transparent;
            this.m_RichTextBoxFootNotes.Location = new System.Drawing.Point(0, 0);
            this.m_RichTextBoxFootNotes.Name = "m_RichTextBoxFootNotes";
            this.m_RichTextBoxFootNotes.ReadOnly = true;
            this.m_RichTextBoxFootNotes.Size = new System.Drawing.Size(734, 26);
            this.m_RichTextBoxFootNotes.TabIndex = 12;
            this.m_RichTextBoxFootNotes.Text = "";
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 73);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(734, 167);
            this.m_dgvGridView.TabIndex = 12;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellDoubleClick);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // CFrmMFInvestments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 266);
            this.ContextMenuStrip = this.m_ContextMenuStrip;
            this.Controls.Add(this.m_dgvGridView);
            this.Controls.Add(this.m_PanelLabelHeader);
            this.Controls.Add(this.m_TxtBoxLabel);
            this.Controls.Add(this.m_objPanelFooter);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmMFInvestments";
            this.Text = "MF Investments";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmMFInvestments_FormClosed);
            this.Load += new System.EventHandler(this.CFrmMFInvestments_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmMFInvestments_KeyDown);
            this.m_PanelLabelHeader.ResumeLayout(false);
            this.m_PanelLabelHeader.PerformLayout();
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_objPanelFooter.ResumeLayout(false);
            this.m_objPanelFooter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
   
        }
        #endregion
}
}
