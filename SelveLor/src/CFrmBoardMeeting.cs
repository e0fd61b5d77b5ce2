/*
 * Shows board meeting records in a read-only grid, with a header bar for choosing today's or
 * forthcoming meetings, a symbol and a meeting date. FormAndProcessRequest builds the request from
 * a server timestamp, the search mode and m_nOperationCode, and starts the base form's async
 * process. The initial Apply call sends it first; the column chooser and the refresh timer can
 * send it again. ProcessFunctionAsync fills m_objDataSet and flattens each purpose text, and
 * CallBackOnMainThread binds the tables to the grid and combo boxes; both hold a lock on
 * m_objDataSet. Table 0 feeds the grid, table 1 the symbol combo, and tables 2 and 3 the date
 * combo; later choices only change DataView row filters on them.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Data;
using System.ComponentModel;
using TickerPlant_UI;
using TickerPlant_Common;
using FennoRel;
using Excel= Microsoft.Office.Interop.Excel;
using System.Globalization;
using System.Text;


namespace SelveLor
{
    public partial class CFrmBoardMeeting : frmUIBaseAsync
    {

        //Declare Member Variables
        public string m_strFormName = "CFrmBoardMeeting";
        /// <summary>
        /// Selects the filter shape in FillFilterCriteria. 1 sends the operation and symbol code,
        /// and 2 adds the date between them. With the default 0 neither branch matches, so an empty
        /// filter string is sent.
        /// </summary>
        public int m_nOperationCode = 0;
        /// <summary>
        /// Appended after a fixed prefix to form the heading for print preview and Excel export.
        /// </summary>
        private const string INFOFEED_WINDOW_TITLE = "Board Meeting Details :";
        /// <summary>
        /// Caption of the row last double-clicked, built as symbol plus date text, and rebuilt for
        /// each details dialog.
        /// </summary>
        private string l_strTitle = "";
        #region Defining Delegates
        /// <summary>
        /// Handlers fill the reference with a count of seconds. FormAndProcessRequest adds it to a
        /// fixed origin date, so when no handler is attached the value stays 0 and the origin
        /// itself is used.
        /// </summary>
        public delegate void m_objGetTimeStamp(ref Int32 f_nTimeStamp);
        /// <summary>
        /// Built anew by each FormAndProcessRequest and read by ProcessFunctionAsync when it raises
        /// the base data event, so a request must be formed before the async process starts.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// Event for floating a child window.
        /// </summary>
        public event m_objUnFloatWindow m_eventUnFloatWindow;

        /// <summary>
        /// Defining a delegate for unfloat a window and pass the window of form CFrmBoardMeeting.
        /// </summary>
        /// <param name="f_objWindow"></param>
        public delegate void m_objUnFloatWindow(Object f_objWindow);

        /// <summary>
        /// Gets time stamp for retrieving data.
        /// </summary>
        public event m_objGetTimeStamp m_eventGetTimeStamp;
        
        #endregion
        
        /// <summary>
        /// Short-lived background threads started when Forthcoming is chosen. Each only posts work
        /// to the UI thread with BeginInvoke, and the form-closed handler aborts both if they are
        /// still alive.
        /// </summary>
        private Thread LoadingImage;
        private Thread Databinding;
        /// <summary>
        /// Column chooser dialog, kept only while it is shown modally; it is disposed right after
        /// ShowDialog returns.
        /// </summary>
        private CFrmUISelectFields m_objFrmUISelectFields;
        private System.Drawing.Size l_ObjRestoreSize;
        private System.Drawing.Point l_objLocation;
        private System.Data.DataView m_objBoardMeetingsDataView = new System.Data.DataView();
        /// <summary>
        /// Integer grid font size used by the zoom buttons. It is re-read from the cell style on
        /// each click, so the rounded current size, not this stored value, drives each step.
        /// </summary>
        private int m_nCurrentFont = 0;

        #region local Functions
        /// <summary>
        /// Shared by the async fetch and the UI callback, which both lock it. Table 0 feeds the
        /// grid, table 1 the symbol combo, and tables 2 and 3 the date combo.
        /// </summary>
        public System.Data.DataSet m_objDataSet = new System.Data.DataSet();
        public System.Data.DataSet m_BkpObjDataset = new System.Data.DataSet();
        private long m_nLastUpdateTime = -1;
        public bool m_bCheckFormLoad = false;
        public string m_strSelectedDate = "";
        /// <summary>
        /// Last filter set by Apply for a specific symbol, or the today filter set by the first
        /// Apply. CallBackOnMainThread re-applies it to tables 0 and 1 after a refresh, so the
        /// symbol choice survives new data.
        /// </summary>
        private string l_strRowFilter = "";

        /// <summary>
        /// False until the first Apply sends the request; after that, Apply only re-filters the
        /// data already held.
        /// </summary>
        public bool m_bCheckData = false;
        
        /// <summary>
        /// Set once the 'All' rows have been added to the combo tables in the first normal
        /// callback, so later refresh callbacks do not insert them again.
        /// </summary>
        private bool m_bIsApply = false;
       
        #endregion Local functions

        /// <summary>
        /// Sizes the form from the base width and height. The Tag text doubles as the window title
        /// when the Title menu item is checked.
        /// </summary>
        public CFrmBoardMeeting()
        {
            InitializeComponent();
            this.Size = new System.Drawing.Size(m_nWidth, m_nHeight);
            this.Tag = " Board Meeting ";
        }

        #region Events 
        /// <summary>
        /// On Load of tihs form Fills the default values for all controls.
        /// Also Fetch the user defined Settings if any. 
        /// </summary>
        /// <param name="sender">The Object which triggerd the event</param>
        /// <param name="e">Event Arguments if any</param>
        private void CFrmBoardMeeting_Load(object sender, EventArgs e)
        {
            try
            {

                // A fresh form reads its own column and visual settings. A form restored from a
                // workspace keeps what it was given, and if it was saved maximized, its restore
                // bounds are reset to the defaults so Restore returns to a normal window.
                if (!this.CheckWorkSpaceLoad)
                {

                    this.SetAttributes();

                }
                else
                {
                    //Set the position and size when form is restored to default Mode
                    if (m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                
                
                // Set here as well as on double-click, so the grid opens with whole-row selection
                // and a hand cursor.
                this.m_dgvGridView.Cursor = Cursors.Hand;
                this.m_dgvGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                // Copies the base-form meeting type into the filter criteria. During a workspace
                // load, CallBackOnMainThread reads it to pick Today's ('1') or Forthcoming ('2').
                this.m_stFilterCriteria.m_strBoardMeetingType =  this.BoardMeetingType;
                //Show Today's 
                this.m_comboboxSearch.Items.Add("Today's");
                this.m_comboboxSearch.Items.Add("ForthComing");
                // The date list only applies to forthcoming meetings, so it stays disabled until
                // Forthcoming is chosen in the search combo.
                this.m_comboBoxExpDt.Enabled = false;

                // The header panel is hidden here only on a flagged load with the header saved as
                // hidden; otherwise the Header menu item's CheckedChanged handler controls it.
                if (m_bCheckFormLoad)
                {
                    if (!m_bIsHeaderVisible)
                    {
                        m_PanelHeader.Visible = false;
                    }
                }
                // With m_bCheckData still false, this sends the first request and selects Today's
                // by text, so the search items above must be added before this call.
                this.btn_Apply_Click(null,null);
                // Hidden once the request is sent. The Forthcoming path shows it again through
                // EnablePictureBox, and DataBindingComplete hides it after binding.
                this.m_PictureBoxLoading.Visible = false;
                
            }
            catch (Exception Ex)
            {
                // Errors are logged and not rethrown, so a failed load still leaves the window
                // open, possibly without data.
                CErrorLog.WriteLog(m_strFormName, "CFrmBoardMeeting_Load()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Builds the grid columns and appearance from saved or workspace settings, then brings the
        /// menu check marks in line with the base-form flags.
        /// </summary>
        public void SetAttributes()
        {
            this.Tag = ("Board Meeting ");
            // A null profile means a fresh window, so saved settings are read by form name. A
            // non-null profile came from a workspace, so the workspace flag is set; the date and
            // symbol combo handlers check it to skip filtering, and Restore checks it to return to
            // default bounds.
            if (null == m_objColumnInfo)
            {
                m_objColumnInfo = new CUIColumnInfo();
                this.ReadWebUISettings(this.Name, ref m_objColumnInfo);
            }
            else m_bCheckWorkSpaceLoad = true;

            UpdateColumnProfileInGridView(m_objColumnInfo);
            this.ContextMenuStrip = m_ContextMenuStrip;
            // When VisualSettings is set, the workspace copy is applied. Otherwise settings are
            // read by form name and also stored as the workspace copy, so the heading LostFocus
            // colors and the zoom updates have a structure to use.
            if (null != this.VisualSettings)
            {
                CVisualSettingStructure stVisualSetting = m_objVisualSettingWorkSpace;
                SetVisualSetting(stVisualSetting);
            }
            else
            {
                m_objVisualSetting = new CVisualSettingStructure();
                this.ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_objVisualSetting);
            }

            this.ContextMenuStrip = m_ContextMenuStrip;
            // Setting Checked raises CheckedChanged only when the value differs from the designer
            // default: Title, Header and Label start checked, Float unchecked. For example, a
            // saved float flag of true runs the float handler here and detaches the window.
            m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
            m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
            m_TxtBoxHeading.Text = m_strLabel;
            m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
            this.m_ToolStripMenuItemHeader.Checked = this.m_bIsHeaderVisible;
            // Applies the stored scroll bar mode to the grid and leaves exactly one ScrollBars
            // sub-item checked.
            SetScrollBars(this.ScrollBars);
        }

        /// <summary>
        /// Builds the info feed request for the current search mode and hands it to the async
        /// process. User id and key are left null, and segment and instrument type are fixed at 1.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                string strFilter = "";
                m_stRequestStructure = new tagInfoFeedRequestStructure(); 
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null ;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.MSGCODE_INFOFEED);
                m_stRequestStructure.l_nSegmentId = 1;
                m_stRequestStructure.l_nInstrumentType = 1;

                //Show Server Time instead of Client Time 
                int timeStamp = 0;

                // The server time is obtained through the event. With no subscriber, timeStamp
                // stays 0 and the date becomes the origin itself.
                if (null != m_eventGetTimeStamp)
                {
                    m_eventGetTimeStamp(ref timeStamp);
                }
                DateTime Origin = DateTime.Parse("01/01/1980");
                // The seconds are added to the fixed origin; for example, a timestamp of 86400
                // gives the day after it.
                DateTime TimeSince1980 = Origin.AddSeconds(timeStamp);
                //Show it in UI
                string stDate = TimeSince1980.ToString("MMM-dd-yyyy");

                System.DateTime l_objCurrentDate = System.DateTime.Parse(stDate);
                DateTime l_dtNextDate;
                l_dtNextDate = new DateTime();
                string strDate = "";
                // Today's (index 0) sends the server date as month abbreviation, day and year.
                // Forthcoming (index 1), or no selection at all, sends an empty date.
                if (m_comboboxSearch.SelectedIndex == 0)
                {
                    strDate = stDate;
                }
                else if (m_comboboxSearch.SelectedIndex == 1)
                {
                    strDate = "";
                }
                if (-1 == this.FillFilterCriteria(strDate, ref strFilter)) return;
                // ASCII encoding turns any non-ASCII character in the symbol value or date into a
                // question mark byte.
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strFilter);

                //Process the UI Request Request should be processed at the first insance only.
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Joins key=value pairs with '|' from the operation code, the date and the selected symbol
        /// code. For example, operation 1 with symbol value 25 gives '1102=1|1132=25', and
        /// operation 2 adds the date pair in the middle. On the first request the symbol combo is
        /// not yet bound, so a null SelectedValue concatenates as empty, as in '1102=1|1132='.
        /// </summary>
        private short FillFilterCriteria(string f_strDate, ref string f_strFilter)
        {

            #region local declaration
            string l_strFilter = "";
            #endregion local declaration

            try
            {
                #region PopulateBoardMeetings
                //Populate Board Meetings
                if (m_nOperationCode == 1)
                {
                    l_strFilter = 1102 +
                                                            "=" +
                                                            m_nOperationCode +
                                                            '|' +
                                                        1132 +
                                                            "=" +
                                                            m_ComboBoxSymbol.SelectedValue;

                }
                else if (m_nOperationCode == 2)
                {
                    String date = f_strDate;
                    l_strFilter = 1102 +
                                                    "=" +
                                                    m_nOperationCode +
                                                    '|' +
                                                  1102 +
                                                    "=" +
                                                    date +
                                                   '|' +
                                                   1132 +
                                                    "=" +
                                                    m_ComboBoxSymbol.SelectedValue;
                }



                #endregion

                // The ref value is assigned only after the string is complete, so on an exception
                // the caller keeps its own empty filter.
                f_strFilter = l_strFilter;

            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillFilterCriteria()", Ex.Message, 1);
            }

            return 0;
        }

        /// <summary>
        /// StartAsyncProcess takes no arguments; the work it starts reads m_stRequestStructure, so
        /// that field must be assigned before this call, as FormAndProcessRequest does.
        /// </summary>
        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                this.StartAsyncProcess();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_RadioButtonForthcomingBoardMeeting_CheckedChanged()", Ex.Message, 1);
            }
        }

        

        /// <summary>
        /// Hiding the title clears both Text and ControlBox, and showing it restores the text from
        /// Tag. The flag mirrors the state in the base form.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked)
                {
                    this.ControlBox = true;
                    this.Text = this.Tag.ToString();
                    m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    this.ControlBox = false;
                    m_bIsTitileVisible = false;
                }

            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTitle_CheckedChanged()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Dock size and location are saved before the window leaves its MDI parent. On unfloat,
        /// the location is set both before and after FloatChildWindow(false), and then the size, so
        /// the window ends at its saved docked bounds.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    m_objDockSize = this.Size;
                    m_objDockLocation = this.Location;
                    this.MdiParent = null;

                    m_bIsFloatWindow = true;
                    this.FloatChildWindow(true);
                }
                else
                {

                    this.Location = m_objDockLocation;
                    m_bIsFloatWindow = false;
                    this.FloatChildWindow(false);
                    this.Location = m_objDockLocation;
                    this.Size = m_objDockSize;
                }

            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Toggles the heading text box, not m_TxtBoxLabel, and keeps m_bIsLabelVisible in step.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemLabel.Checked)
                {
                    m_bIsLabelVisible = true;
                    this.m_TxtBoxHeading.Visible = true;
                }
                else
                {
                    m_bIsLabelVisible = false;
                    this.m_TxtBoxHeading.Visible = false;
                }

            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemHeading_CheckedChanged()", Ex.Message, 1);
            }
        }
        #endregion Menu Events.

        #region control functions.
        /// <summary>
        /// Rebuilds the grid columns from the profile. Each of the first m_nNoOfSelectedColumns
        /// entries gives an ASCII name, used as both column name and DataPropertyName so the column
        /// binds to the same-named data field, plus header text, width and alignment.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.Columns.Clear();
                // With column generation left on, binding a table would add a column for every
                // data field, not only for those in the profile.
                m_dgvGridView.AutoGenerateColumns = false;
                for (int index = 0; index < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; index++)
                {
                    this.m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[index].m_btName),
                        Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[index].m_btDisplayName));
                    this.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[index].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[index].m_btName);
                    this.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[index].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[index].m_nWidth;
                    this.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[index].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[index].m_Alignment;
                    this.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[index].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[index].m_Alignment;
                    // Columns[index] matches the column just added, because the collection was
                    // cleared first and columns are appended in order. When sorting is allowed,
                    // only dtDateTime stays unsortable.
                    if (m_bIsSortingAllowed == false)
                        this.m_dgvGridView.Columns[index].SortMode = DataGridViewColumnSortMode.NotSortable;
                    else
                    {
                        if (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[index].m_btName) == "dtDateTime")
                        {
                            this.m_dgvGridView.Columns[index].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                        
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmBoardMeeting", "UpdateColumnProfileInGridView()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Applies a settings structure on load. Unlike the dialog callback, it falls back to the
        /// default heading colors when a color is Empty, and to a bold 12-point Tahoma heading font
        /// when no font name or size is stored. It leaves the column header colors unchanged when
        /// they are Empty.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {

                this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                // The background uses the even-row color, so the space below the last row has the
                // same color as the rows.
                this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                System.Drawing.Font l_objGridFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.Font = l_objGridFont;
                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {

                    this.m_TxtBoxHeading.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    this.m_TxtBoxHeading.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }
                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                {

                    this.m_TxtBoxHeading.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    this.m_TxtBoxHeading.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {

                    // FontStyle value 1 is Bold.
                    System.Drawing.Font l_objTitleFont = new Font("Tahoma", System.Convert.ToSingle("12"), (FontStyle)System.Convert.ToInt32("1"));
                    this.m_TxtBoxHeading.Font = l_objTitleFont;
                }
                else
                {
                    System.Drawing.Font l_objTitleFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    this.m_TxtBoxHeading.Font = l_objTitleFont;
                }
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // Keeps the label panel as tall as its text box after a font change.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmBoardMeeting", "SetVisualSetting()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Snapshots the current appearance to seed the settings dialog. Font size is read from
        /// DefaultCellStyle, which the zoom buttons change, while font name and style come from the
        /// grid Font. On an exception, the partly filled structure is still returned.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure l_objVisualSetting = new CVisualSettingStructure();
            try
            {
                l_objVisualSetting.m_stColorEvenColor = this.m_dgvGridView.RowsDefaultCellStyle.BackColor;
                l_objVisualSetting.m_stColorOddColor = this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                l_objVisualSetting.m_stColorForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                l_objVisualSetting.m_strFontName = this.m_dgvGridView.Font.Name;
                l_objVisualSetting.m_nFontSize = this.m_dgvGridView.DefaultCellStyle.Font.Size;
                l_objVisualSetting.m_nFontStyle = this.m_dgvGridView.Font.Style;
                l_objVisualSetting.m_DataGridViewCellBorderStyleGridLines = this.m_dgvGridView.CellBorderStyle;
                l_objVisualSetting.m_stGridColor = this.m_dgvGridView.GridColor;

                l_objVisualSetting.m_objColumnForeColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                l_objVisualSetting.m_objColumnBackColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

                l_objVisualSetting.m_stLblBackColor = this.m_TxtBoxHeading.BackColor;
                l_objVisualSetting.m_stLblForeColor = this.m_TxtBoxHeading.ForeColor;
                l_objVisualSetting.m_strLblFontName = this.m_TxtBoxHeading.Font.Name;
                l_objVisualSetting.m_nLblFontSize = this.m_TxtBoxHeading.Font.Size;
                l_objVisualSetting.m_nLblFontStyle = this.m_TxtBoxHeading.Font.Style;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmBoardMeeting", "FillSettingStructure()", Ex.Message, 1);
            }
            return l_objVisualSetting;
        }
        #endregion

        #region Menu Item click events.
        /// <summary>
        /// Opens the settings dialog modally, seeded with the current look. The dialog's apply
        /// event calls m_objVisualSettings_SetNewVisualSettings, which also closes the dialog.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, System.EventArgs e)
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
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmBoardMeeting", "m_ToolStripMenuItemVisualSettings_Click()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Applies every field without Empty checks, and copies the grid font to the cell and
        /// header styles, so a zoomed size is replaced by the chosen one. The structure becomes the
        /// workspace copy and is written to XML only when f_bSave is true.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                Font l_objGridFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.Font = l_objGridFont;
                this.m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                this.m_TxtBoxHeading.BackColor = f_objVisualSettings.m_stLblBackColor;
                this.m_TxtBoxHeading.ForeColor = f_objVisualSettings.m_stLblForeColor;
                this.m_TxtBoxHeading.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_PanelLabel.Height = m_TxtBoxLabel.Height;

                this.m_objVisualSettingWorkSpace = f_objVisualSettings;
                // Closes the dialog that raised this event, which ends its ShowDialog call in the
                // menu handler.
                m_objVisualSettings.Close();
                if (f_bSave == true)
                {
                    this.WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmBoardMeeting", "m_objVisualSettings_SetNewVisualSettings()", Ex.Message, 1);
            }
        }
        
        private void m_ToolStripMenuItemPrintPreView_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The form Tag and a fixed heading are passed with the grid to the base printer
                // setup before the preview opens.
                this.Refresh();
                //Set Default heading for title.
                string l_strHeading = "";

                //Provide its own title other wise PRO version will sent the tag content as title.
                l_strHeading = "Corporate Info >>" + INFOFEED_WINDOW_TITLE;

                //Set printing parametrs
                this.SetPrinterParameters(this.m_dgvGridView, this.Tag.ToString(), l_strHeading);

                //Show print preview
                this.PrintPreview();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmBoardMeeting", "m_ToolStripMenuItemPrintPreview_Click()", Ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemPrint_Click(object sender, System.EventArgs e)
        {
            try
            {

                //Set Default heading for title.
                string l_strHeading = "";

                //Provide its own title other wise PRO version will sent the tag content as title.
                this.SetPrinterParameters(this.m_dgvGridView, this.Tag.ToString(), l_strHeading);
                //Print
                this.Print();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmBoardMeeting", "m_ToolStripMenuItemPint_Click()", Ex.Message, 1);
            }

        }

        private void m_ComboBoxProfiles_MouseEnter(object sender, EventArgs e)
        {

        }

        private void m_ComboBoxProfiles_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
            }
        }

        private void m_ComboBoxProfiles_MouseUp(object sender, MouseEventArgs e)
        {
            // Brings this form above sibling windows when the symbol list is clicked.
            this.BringToFront();
        }

        /// <summary>
        /// KeyPreview is set on the form, so these keys work while a child control has focus.
        /// Escape closes the form, and Ctrl with the numpad or main-row plus or minus key calls the
        /// zoom button handlers.
        /// </summary>
        private void CFrmBoardMeeting_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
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
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmBoardMeeting", "CFrmBoardMeeting_KeyDown()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Restores the heading's configured colors after the editing look set in MouseDown,
        /// falling back to the defaults when the workspace colors are Empty.
        /// </summary>
        private void m_TxtBoxHeading_LostFocus(object sender, System.EventArgs e)
        {
            try
            {
                this.m_TxtBoxHeading.BackColor = this.m_objVisualSettingWorkSpace.m_stLblBackColor != Color.Empty ? this.m_objVisualSettingWorkSpace.m_stLblBackColor : CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                this.m_TxtBoxHeading.ForeColor = this.m_objVisualSettingWorkSpace.m_stLblForeColor != Color.Empty ? this.m_objVisualSettingWorkSpace.m_stLblForeColor : CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmBoardMeeting", "m_TxtBoxHeading_LostFocus()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// A placeholder heading is selected whole so typing replaces it, and the menu colors mark
        /// edit mode until focus leaves.
        /// </summary>
        private void m_TxtBoxHeading_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                if (this.m_TxtBoxHeading.Text.Trim() == "ENTER HEADING HERE".ToUpper()) this.m_TxtBoxHeading.SelectAll();
                this.m_TxtBoxHeading.BackColor = System.Drawing.SystemColors.Menu;
                this.m_TxtBoxHeading.ForeColor = System.Drawing.SystemColors.MenuText;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmBoardMeeting", "m_TxtBoxHeading_MouseDown()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Keeps the base-form label text in step with every edit; SetAttributes writes it back
        /// into the box.
        /// </summary>
        private void m_TxtBoxHeading_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                this.m_strLabel = this.m_TxtBoxHeading.Text;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmBoardMeeting", "m_TxtBoxHeading_TextChanged()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Enter moves focus to the body panel and stops. Any other key first clears the
        /// placeholder, so the typed character starts a new heading.
        /// </summary>
        private void m_TxtBoxHeading_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Return)
                {
                    this.m_PanelBody.Focus();
                    return;
                }

                if (m_TxtBoxHeading.Text == "ENTER HEADING HERE".ToUpper()) m_TxtBoxHeading.Text = "";
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmBoardMeeting", "m_TxtBoxHeading_KeyDown()", Ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemScrollBarsNone_Click(object sender, EventArgs e)
        {
            try
            {
                // Each ScrollBars sub-item passes its mode to SetScrollBars, which also moves the
                // check mark.
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmBoardMeeting", "m_ToolStripMenuItemScrollBarNone_Click()", Ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmBoardMeeting", "m_ToolStripMenuItemScrollBarHorizontal_Click()", Ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemScrollBarsVertical_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmBoardMeeting", "m_ToolStripMenuItemScrollBarVertical_Click()", Ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemScrollBarsBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmBoardMeeting", "m_ToolStripMenuItemScrollBarBoth_Click()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Sets the grid mode and stores it in the base ScrollBars property, which SetAttributes
        /// reads. All sub-items are cleared first and then only the match is checked, so exactly
        /// one stays checked.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                this.m_dgvGridView.ScrollBars = f_objScrollBar;
                foreach (ToolStripMenuItem l_objItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    l_objItem.Checked = false;
                }
                this.ScrollBars = f_objScrollBar;
                switch (f_objScrollBar)
                {
                    case ScrollBars.Both:
                        this.m_ToolStripMenuItemScrollBarsBoth.Checked = true;
                        break;
                    case ScrollBars.None:
                        this.m_ToolStripMenuItemScrollBarsNone.Checked = true;
                        break;
                    case ScrollBars.Horizontal:
                        this.m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                        break;
                    case ScrollBars.Vertical:
                        this.m_ToolStripMenuItemScrollBarsVertical.Checked = true;
                        break;
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmBoardMeeting", "SetScrollBars()", Ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemExportExcel_Click(object sender, System.EventArgs e)
        {
            try
            {
                string l_strHeading = "";
                l_strHeading = "Corporate Info >>" + INFOFEED_WINDOW_TITLE;
                // Passes the grid with fixed sheet and heading texts. The context menu enables
                // this item only when rows exist and export is permitted.
                this.OpenExcelForCsvvString(this.m_dgvGridView, this, "CorporateInfo >>BoardMeeting", l_strHeading, "");
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmBoardMeeting", "m_ToolStripMenuItemExportExcel_Click()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Shows or hides the symbol and date bar, and mirrors the state in m_bIsHeaderVisible,
        /// which Load reads.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemHeader.Checked)
                {
                    this.m_PanelHeader.Visible = true;
                    m_bIsHeaderVisible = true;
                }
                else
                {
                    this.m_PanelHeader.Visible = false;
                    m_bIsHeaderVisible = false;
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmBoardMeeting", "m_ToolStripMenuItemHeader_CheckedChanged()", Ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemSelectField_Click(object sender, EventArgs e)
        {
            try
            {

                //Grab the Latest Column Profile from the GridView from User selection. 
                //such as Column Order or Visiblity of column  such thigs.
                CUIColumnInfo l_ObjColumnInfo = new CUIColumnInfo();
                // The captured profile becomes the live one and is paired with the default profile
                // for the chooser. ShowDialog blocks until the user finishes, and the apply event
                // rebuilds the columns before the dialog is disposed.
                this.FillColumnProfile(this.m_dgvGridView, ref l_ObjColumnInfo);

                m_objColumnInfo = l_ObjColumnInfo;

                //Get the Default Column profile. Since we are showing the default column ast first come.
                CUIColumnInfo l_objDefaultProfile = new CUIColumnInfo();
                this.ReturnDefaultProfile(ref l_objDefaultProfile, this.Name);

                m_objFrmUISelectFields = new CFrmUISelectFields(l_objDefaultProfile, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (System.Exception Ex)
            {
                CErrorLog.WriteLog("CFrmBoardMeeting", "m_MenuItemSelectFields_Click()", Ex.Message, 1);
            }
        }

        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Unbinds before rebuilding the columns. When data already exists, a new request
                // is sent and table 0 is bound again under the new columns.
                m_dgvGridView.DataSource=null;
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                if (this.m_objDataSet.Tables.Count > 0)
                {
                    FormAndProcessRequest();
                    m_dgvGridView.DataSource = this.m_objDataSet.Tables[0];
                }
            }
            catch (System.Exception Ex)
            {
                CErrorLog.WriteLog("CFrmBoardMeeting", "m_objFrmUISelectFields_m_eventApplySelectFields()", Ex.Message, 1);
            }

        }

        private void m_ToolStripMenuItemHeader_Click(object sender, EventArgs e)
        {
        }

        private void m_ToolStripMenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                //Grab the Latest Column Profile from the GridView from User selection. 
                //such as Column Order or Visiblity of column  such thigs.
                CUIColumnInfo l_ObjColumnInfo = new CUIColumnInfo();
                // Saves the captured profile by form name and confirms with a topmost message box;
                // the designer hides this menu item.
                this.FillColumnProfile(this.m_dgvGridView, ref l_ObjColumnInfo);

                m_objColumnInfo = l_ObjColumnInfo;
                this.WriteXmlUISettings(this.Name, m_objColumnInfo);
                CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Ticker MVT™", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmBoardMeeting", "m_ToolStripMenuItemSaveColumnProfile_Click()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// Hooks the tick handler and sets a 90000 ms (90 second) interval; it does not start the
        /// timer.
        /// </summary>
        private void StartRefreshTimer()
        {
            try
            {
                m_objRefreshTimer.Tick += new System.EventHandler(m_objRefreshTimer_Tick);
                this.m_objRefreshTimer.Interval = Convert.ToInt32(90000);
            }
            catch (Exception Ex)
            {

                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "StartRefreshTimer()", Ex.Message, 1);
            }
        }

        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                    // Each tick resends the request with the current search mode and symbol.
                    FormAndProcessRequest();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmFOREXFAOMarketStatistic", "m_objRefreshTimer_Tick()", Ex.Message, 1);
            }
        }

        public void CFrmBoardMeeting_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Aborts the loading and binding threads if they are alive, and stops the refresh
                // timer so no tick sends a request after the window closes.
                if (LoadingImage != null && LoadingImage.IsAlive)
                    LoadingImage.Abort();
                if (Databinding != null && Databinding.IsAlive)
                    Databinding.Abort();
                this.m_objRefreshTimer.Stop();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmBoardMeeting", "CFrmBoardMeeting_FormClosed()", Ex.Message, 1);
            }
        }

        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Stores the new width in the profile entry at the column's display index. The reorder
            // handler keeps entries in display order by recapturing the profile after each move.
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }

        /// <summary>
        /// Export is enabled only when the privilege check returns nonzero, the grid has rows and
        /// the global ExportToExcel flag is on; every other case disables it. The form size is
        /// recorded each time the menu opens.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            if (0 == CUIFunctions.IsUserPrivilegesAllowed(19, 21))
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else
            {
                if (this.m_dgvGridView.RowCount == 0)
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
            }
            m_objWindowTitleSize = this.Size;
        }

        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                // The size is rounded to an integer before stepping by 2; for example, 8.25
                // becomes 8 and then 10. Sizes up to 20 grow, so the largest reachable size is 22.
                // The new size goes to cells, headers and the workspace settings.
                m_nCurrentFont = Convert.ToInt32(this.m_dgvGridView.DefaultCellStyle.Font.Size);

                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    this.m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(this.m_dgvGridView.Font.Name, m_nCurrentFont, this.m_dgvGridView.Font.Style);
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(this.m_dgvGridView.Font.Name, m_nCurrentFont, this.m_dgvGridView.Font.Style);
                    if (null != this.m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }

            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_btnZoomIn_Click()", Ex.Message, 1);
            }

        }

        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();

                // Shrinks by 2 only from 10 upward, so the smallest result is 8. For example, 12
                // becomes 10, 10 becomes 8, and 9 stays as it is.
                m_nCurrentFont = Convert.ToInt32(this.m_dgvGridView.DefaultCellStyle.Font.Size);

                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;

                    this.m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(this.m_dgvGridView.Font.Name, m_nCurrentFont, this.m_dgvGridView.Font.Style);
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(this.m_dgvGridView.Font.Name, m_nCurrentFont, this.m_dgvGridView.Font.Style);
                    if (null != this.m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(this.m_strFormName, "m_btnZoomOut_Click()", Ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // The copy and cut items pass this form to base-class events.
                fireEventCopyObject(this);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmBoardMeeting", "m_ToolStripMenuItemCopyObject_Click()", Ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmBoardMeeting", "m_ToolStripMenuItemCutObject_Click()", Ex.Message, 1);
            }
        }

        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Recaptures the whole profile after any column move, so width updates index the
                // right entries.
                CUIColumnInfo l_ObjColumnInfo = new CUIColumnInfo();
                this.FillColumnProfile(this.m_dgvGridView, ref l_ObjColumnInfo);

                m_objColumnInfo = l_ObjColumnInfo;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmBoardMeeting", "m_dgvGridView_ColumnDisplayIndexChanged()", Ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            // Minimizing clears the maximize flag, so a later Restore reaches the branch that
            // maximizes again.
            this.WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            //Toggling maximize property after minimize
            m_bMaximize = false;
        }

        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // The flag is cleared before the test, so every click takes the first branch: the
            // minimize flag is dropped, the maximize flag is set and the base Maximise is called.
            m_bMaximize = false;
            if (!m_bMaximize)
            {

                if (m_bMinimize)
                    m_bMinimize = false;
                m_bMaximize = true;
                this.Maximise(this);
            }
            else
            {

                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // After a workspace load, Restore returns to the default bounds once and clears the
            // flag. When minimized and not maximized, it maximizes; when maximized, it returns to
            // the saved restore size and location. When neither flag is set, it does nothing.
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
                        m_bMaximize = true;
                        this.Maximise(this);
                    }

                }
                else
                {
                    if (m_bMinimize)
                        m_bMinimize = false;
                    this.Size = m_objRestoreSize;
                    this.Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }

        /// <summary>
        /// Fills m_objDataSet through the base data event, under the same lock that
        /// CallBackOnMainThread takes. It then gives every meeting row a one-line purpose in
        /// sPurposeTmp, which the details dialog shows.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSet)
            {
                base.RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);

                if (m_objDataSet != null)
                {
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        //Build a single line purpose text for every meeting
                        for (int l_nRow = 0; l_nRow < m_objDataSet.Tables[0].Rows.Count; l_nRow++)
                        {
                            // xPurpose arrives as raw bytes. Decoding as ASCII and splitting on
                            // spaces collapses runs of spaces; for example, 'To consider\nresults
                            // and' becomes 'To consider results and'. Only '\n' is replaced, so a
                            // '\r' stays inside a word.
                            byte[] l_btPurpose = (byte[])m_objDataSet.Tables[0].Rows[l_nRow]["xPurpose"];
                            string l_strPurpose = Encoding.ASCII.GetString(l_btPurpose);
                            if (l_strPurpose.Contains("\n"))
                            {
                                l_strPurpose = l_strPurpose.Replace("\n", " ");
                            }
                            string[] l_strWords = l_strPurpose.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
                            string l_strJoined = "";
                            for (int l_nWord = 0; l_nWord < l_strWords.Length; l_nWord++)
                            {
                                l_strJoined = l_strJoined + " " + l_strWords[l_nWord];
                            }
                            // Each word is prefixed with a space, so the leading space is trimmed;
                            // an empty or all-space purpose gives an empty string.
                            l_strPurpose = l_strJoined.TrimStart();
                            m_objDataSet.Tables[0].Rows[l_nRow]["sPurposeTmp"] = l_strPurpose;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// To notify the client(who recieved response) the data availability.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            // Binds the fetched tables on the UI thread. A workspace load takes the first block
            // and chooses the view from the saved meeting type. A normal load takes the second
            // block, which adds the 'All' rows only once. Both paths end by hiding the front panel
            // and clearing the workspace flag.
            try
            {
                lock (m_objDataSet)
                {
                    #region Board Meeting
                    //
                    //Populate Board Meeting  Datasource
                    //
                    if (base.CheckWorkSpaceLoad)
                    {
                        // Type '1' restores Today's. Selecting the item by text raises the search
                        // handler if the selection changes, and then the grid and symbol list are
                        // bound here.
                        if (m_stFilterCriteria.m_strBoardMeetingType == "1")
                        {
                            this.m_comboboxSearch.SelectedItem = "Today's";
                            m_objDataSet.Tables[0].DefaultView.RowFilter = "DateDiff=0";
                            m_dgvGridView.DataSource = m_objDataSet.Tables[0].DefaultView;

                            #region Insert All Row
                            // Two 'All' rows with DateDiff 0 and 1 are inserted at the top, so
                            // exactly one passes either a 'DateDiff=0' or a 'DateDiff>0' filter.
                            // Code 0 marks 'All' for the handlers that compare SelectedValue with
                            // 0.
                            DataRow l_objFirstTable0Row = m_objDataSet.Tables[1].NewRow();
                            l_objFirstTable0Row["sFTSymbol"] = "All";
                            l_objFirstTable0Row["nFTCode"] = 0;
                            l_objFirstTable0Row["DateDiff"] = "0";

                            DataRow l_objSecondTable0Row = m_objDataSet.Tables[1].NewRow();
                            l_objSecondTable0Row["sFTSymbol"] = "All";
                            l_objSecondTable0Row["nFTCode"] = 0;
                            l_objSecondTable0Row["DateDiff"] = 1;

                            m_objDataSet.Tables[1].Rows.InsertAt(l_objFirstTable0Row, 0);
                            m_objDataSet.Tables[1].Rows.InsertAt(l_objSecondTable0Row, 1);
                            #endregion Insert All Row

                            // After the initial Apply this holds 'DateDiff=0', so the list shows
                            // today's symbols and a single 'All'.
                            m_objDataSet.Tables[1].DefaultView.RowFilter = l_strRowFilter;

                            m_ComboBoxSymbol.DataSource = m_objDataSet.Tables[1];
                            m_ComboBoxSymbol.DisplayMember = "sFTSymbol";
                            m_ComboBoxSymbol.ValueMember = "nFTCode";
                            // Index 0 is the first visible row, which is the 'All' row that passed
                            // the filter.
                            m_ComboBoxSymbol.SelectedIndex = 0;
                        }
                        else if (m_stFilterCriteria.m_strBoardMeetingType == "2")
                        {
                            // Type '2' restores Forthcoming. The symbol list keeps only DateDiff>0
                            // entries, and the date combo, fed from table 3, gets its own 'All'
                            // row with meeting time 0.
                            this.m_comboboxSearch.SelectedIndex = 1;
                            m_objDataSet.Tables[0].DefaultView.RowFilter = "DateDiff>0";
                            m_dgvGridView.DataSource = m_objDataSet.Tables[0].DefaultView;
                            #region Insert All Row
                            DataRow l_objFirstTable0Row = m_objDataSet.Tables[1].NewRow();
                            l_objFirstTable0Row["sFTSymbol"] = "All";
                            l_objFirstTable0Row["nFTCode"] = 0;
                            l_objFirstTable0Row["DateDiff"] = "0";

                            DataRow l_objSecondTable0Row = m_objDataSet.Tables[1].NewRow();
                            l_objSecondTable0Row["sFTSymbol"] = "All";
                            l_objSecondTable0Row["nFTCode"] = 0;
                            l_objSecondTable0Row["DateDiff"] = 1;

                            m_objDataSet.Tables[1].Rows.InsertAt(l_objFirstTable0Row, 0);
                            m_objDataSet.Tables[1].Rows.InsertAt(l_objSecondTable0Row, 1);
                            #endregion Insert All Row
                            m_objDataSet.Tables[1].DefaultView.RowFilter = "DateDiff>0";

                            m_ComboBoxSymbol.DataSource = m_objDataSet.Tables[1];
                            m_ComboBoxSymbol.DisplayMember = "sFTSymbol";
                            m_ComboBoxSymbol.ValueMember = "nFTCode";
                            m_ComboBoxSymbol.SelectedIndex = 0;

                            DataRow l_objFirstTable1Row = m_objDataSet.Tables[3].NewRow();
                            l_objFirstTable1Row["dtDateTime"] = "All";
                            l_objFirstTable1Row["nMeetingTime"] = 0;
                            m_objDataSet.Tables[3].Rows.InsertAt(l_objFirstTable1Row, 0);

                            m_comboBoxExpDt.DataSource = m_objDataSet.Tables[3];
                            m_comboBoxExpDt.DisplayMember = "dtDateTime";
                            m_comboBoxExpDt.ValueMember = "nMeetingTime";
                            m_comboBoxExpDt.SelectedIndex = 0;

                        }
                    }
                    // Normal path: the first callback prepares the combo tables and sets
                    // m_bIsApply. Every callback with meeting rows then rebinds the grid through
                    // l_strRowFilter, so a timer refresh keeps the last symbol filter.
                    if (this.m_objDataSet != null && !base.CheckWorkSpaceLoad)
                    {
                        if (m_objDataSet.Tables.Count > 0)
                        {
                            if (m_objDataSet != null && !m_bIsApply)
                            {
                                if (m_objDataSet.Tables.Count > 0)
                                {
                                    #region Insert All Row
                                    DataRow l_objFirstTable0Row = m_objDataSet.Tables[1].NewRow();
                                    l_objFirstTable0Row["sFTSymbol"] = "All";
                                    l_objFirstTable0Row["nFTCode"] = 0;
                                    l_objFirstTable0Row["DateDiff"] = "0";

                                    DataRow l_objSecondTable0Row = m_objDataSet.Tables[1].NewRow();
                                    l_objSecondTable0Row["sFTSymbol"] = "All";
                                    l_objSecondTable0Row["nFTCode"] = 0;
                                    l_objSecondTable0Row["DateDiff"] = 1;

                                    m_objDataSet.Tables[1].Rows.InsertAt(l_objFirstTable0Row, 0);
                                    m_objDataSet.Tables[1].Rows.InsertAt(l_objSecondTable0Row, 1);
                                    #endregion Insert All Row
                                    m_objDataSet.Tables[1].DefaultView.RowFilter = l_strRowFilter;
                                    m_ComboBoxSymbol.DataSource = m_objDataSet.Tables[1];
                                    m_ComboBoxSymbol.DisplayMember = "sFTSymbol";
                                    m_ComboBoxSymbol.ValueMember = "nFTCode";
                                    m_ComboBoxSymbol.SelectedIndex = 0;

                                    DataRow l_objFirstTable1Row = m_objDataSet.Tables[3].NewRow();
                                    l_objFirstTable1Row["dtDateTime"] = "All";
                                    l_objFirstTable1Row["nMeetingTime"] = 0;
                                    m_objDataSet.Tables[3].Rows.InsertAt(l_objFirstTable1Row, 0);

                                    m_comboBoxExpDt.DataSource = m_objDataSet.Tables[3];
                                    m_comboBoxExpDt.DisplayMember = "dtDateTime";
                                    m_comboBoxExpDt.ValueMember = "nMeetingTime";
                                    m_comboBoxExpDt.SelectedIndex = 0;
                                    m_bIsApply = true;
                                }
                            }
                            if (m_objDataSet.Tables[0].Rows.Count > 0)
                            {
                                // Unbinding before setting the filter makes the grid rebuild from
                                // the filtered view. An empty table 0 leaves the previous binding
                                // in place.
                                m_dgvGridView.DataSource = null;
                                m_objDataSet.Tables[0].DefaultView.RowFilter = l_strRowFilter;
                                m_dgvGridView.DataSource = m_objDataSet.Tables[0].DefaultView;
                            }
                        }
                    }

                    #endregion
                }
                // The panel is hidden and the flag cleared on every success, so later callbacks
                // from the timer or the column chooser take the normal path.
                m_PanelFront.Visible = false;
                base.CheckWorkSpaceLoad = false;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", Ex.Message, 1);
                // Also hidden on failure, so the window does not stay covered.
                m_PanelFront.Visible = false;
            }
        }

        /// <summary>
        /// Before the first request, this sends it. After that, it only re-filters table 0 from the
        /// symbol, search mode and date choices, and stores symbol filters in l_strRowFilter for
        /// later refreshes.
        /// </summary>
        private void btn_Apply_Click(object sender, EventArgs e)
        {
            if (m_bCheckData)
            {
                // 'All' with Today's sorts today's rows by symbol. 'All' with Forthcoming shows
                // every future row sorted by sDateTime, or only one date when an entry after 'All'
                // is chosen; for example, value 1234 gives 'DateDiff >0 AND sDateTime=1234'. These
                // branches leave l_strRowFilter unchanged.
                if (this.m_ComboBoxSymbol.Text == "All")
                {
                    if (m_comboboxSearch.SelectedIndex == 0)
                    {
                        m_objDataSet.Tables[0].DefaultView.RowFilter = "DateDiff =0";
                        m_objDataSet.Tables[0].DefaultView.Sort = "sSymbol Asc";
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0].DefaultView;
                        
                    }
                    else
                    {
                        if (Convert.ToInt32(m_comboBoxExpDt.SelectedIndex) != 0)
                        {
                            m_objDataSet.Tables[0].DefaultView.RowFilter ="DateDiff >0 AND sDateTime="+m_comboBoxExpDt.SelectedValue;
                            m_objDataSet.Tables[0].DefaultView.Sort = "sDateTime ";
                            m_dgvGridView.DataSource = m_objDataSet.Tables[0].DefaultView;
                        }
                        else
                        {
                            m_objDataSet.Tables[0].DefaultView.RowFilter = "DateDiff >0";
                            m_objDataSet.Tables[0].DefaultView.Sort = "sDateTime ";
                            m_dgvGridView.DataSource = m_objDataSet.Tables[0].DefaultView;
                        }
                    }
                }
                else if( m_ComboBoxSymbol.SelectedValue != null)
                {

                    // A specific symbol in Forthcoming is filtered by code together with either
                    // the chosen date or all future rows. In Today's, the code must parse to a
                    // positive integer, so the 'All' row with code 0, or a value that does not
                    // parse, changes nothing.
                    if (m_comboboxSearch.SelectedIndex == 1 && Convert.ToInt32(m_comboBoxExpDt.SelectedIndex) != 0)
                    {
                        l_strRowFilter = "nFTCode=" + m_ComboBoxSymbol.SelectedValue + " AND sDateTime=" + m_comboBoxExpDt.SelectedValue;
                        m_objDataSet.Tables[0].DefaultView.RowFilter = l_strRowFilter;
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0].DefaultView;
                    }
                    else if (m_comboboxSearch.SelectedIndex == 1 && Convert.ToInt32(m_comboBoxExpDt.SelectedIndex) == 0)
                    {
                        l_strRowFilter = "nFTCode=" + m_ComboBoxSymbol.SelectedValue +" AND DateDiff >0";
                        m_objDataSet.Tables[0].DefaultView.RowFilter = l_strRowFilter;
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0].DefaultView;
                    }
                    else
                    {
                        int l_nSymbolCode = 0;
                        int.TryParse(m_ComboBoxSymbol.SelectedValue.ToString(),out l_nSymbolCode);
                        if (l_nSymbolCode > 0)
                        {
                            l_strRowFilter = "nFTCode=" + m_ComboBoxSymbol.SelectedValue +" AND DateDiff =0";
                            m_objDataSet.Tables[0].DefaultView.RowFilter = l_strRowFilter;
                            m_dgvGridView.DataSource = m_objDataSet.Tables[0].DefaultView;
                        }
                    }
                }    
            }
            else
            {
                // First call: refreshes will use the today filter, the request goes out, and
                // selecting 'Today's' raises the search handler.
                l_strRowFilter = "DateDiff=0";
                FormAndProcessRequest();
                m_bCheckData = true;
                this.m_comboboxSearch.SelectedItem = "Today's";
            }
        }

        /// <summary>
        /// Runs on a worker thread but only posts the picture box Show to the UI thread, because
        /// controls must be touched from the thread that created them.
        /// </summary>
        private void EnablePictureBox()
        {
            this.BeginInvoke(new MethodInvoker(m_PictureBoxLoading.Show));
        }

        /// <summary>
        /// Posts the sort and bind to the UI thread; DataBindingComplete then hides the loading
        /// picture.
        /// </summary>
        private void DataBind()
        {
            this.BeginInvoke(new MethodInvoker(delegate
            {
                m_objDataSet.Tables[0].DefaultView.Sort = "sDateTime Asc";
                m_dgvGridView.DataSource = m_objDataSet.Tables[0].DefaultView;
            }));
        }

        /// <summary>
        /// Unbinds the grid, then switches the view. Today's disables the date list and filters
        /// symbols and rows to DateDiff 0. Forthcoming shows the loading picture and binds on the
        /// UI thread through two short threads, enables the date list, and rebinds the symbol combo
        /// to a DateDiff&gt;0 view sorted by code. The meeting type is recorded unless a workspace
        /// load is in progress.
        /// </summary>
        private void m_comboboxSearch_SelectedIndexChanged(object sender, EventArgs e)
        {

            try
            {
                this.m_dgvGridView.DataSource = null;
                if (m_comboboxSearch.SelectedIndex == 0)
                {
                    if (!base.CheckWorkSpaceLoad)
                    {
                        m_stFilterCriteria.m_strBoardMeetingType = "1";
                    }
                    m_comboBoxExpDt.Text = "All";
                    m_comboBoxExpDt.Enabled = false;
                    // Before the first callback the dataset has no tables, so the Today's branch
                    // does nothing more.
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        m_objDataSet.Tables[1].DefaultView.RowFilter = "DateDiff = 0";
                        m_objDataSet.Tables[1].DefaultView.Sort = "nFTCode";
                        m_objDataSet.Tables[0].DefaultView.RowFilter = "DateDiff = 0";
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0].DefaultView;
                        m_ComboBoxSymbol.SelectedIndex = 0;
                    }
                }
                else
                {
                    if (!base.CheckWorkSpaceLoad)
                    {
                        m_stFilterCriteria.m_strBoardMeetingType = "2";
                    }
                    this.m_objDataSet.Tables[0].DefaultView.RowFilter = "DateDiff >0";
                    this.LoadingImage = new Thread(new ThreadStart(EnablePictureBox));
                    this.LoadingImage.IsBackground = true;
                    this.LoadingImage.Start();
                    this.Databinding = new Thread(new ThreadStart(DataBind));
                    this.Databinding.IsBackground = true;
                    this.Databinding.Start();
                    m_comboBoxExpDt.Enabled = true;

                    m_objDataSet.Tables[1].DefaultView.RowFilter = "DateDiff > 0";
                    m_objDataSet.Tables[1].DefaultView.Sort = "nFTCode";
                    m_ComboBoxSymbol.DataSource = m_objDataSet.Tables[1].DefaultView;
                    m_ComboBoxSymbol.DisplayMember = "sFTSymbol";
                    m_ComboBoxSymbol.ValueMember = "nFTCode";
                }
            }
            catch (Exception Ex) 
            {
                CErrorLog.WriteLog(m_strFormName, "m_comboboxSearch_SelectedIndexChanged", Ex.Message, 1);
            }
        }

        private void m_dgvGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
        }

        private void m_dgvGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            // Fires after any rebinding, so the loading picture is hidden whichever path bound the
            // grid.
            m_PictureBoxLoading.Hide();
        }

        /// <summary>
        /// Ignored during a workspace load. Index 0 is the 'All' date, and a symbol value of 0 is
        /// the 'All' symbol. The four cases combine DateDiff&gt;0 or sDateTime with an optional
        /// nFTCode; for example, date value 1234 and symbol 25 give 'sDateTime=1234 And
        /// nFTCode=25'.
        /// </summary>
        private void m_comboBoxExpDt_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_bCheckWorkSpaceLoad)
                {
                    return;
                }
                if (Convert.ToInt32(m_comboBoxExpDt.SelectedIndex) == 0)
                {
                    if (Convert.ToInt32(m_ComboBoxSymbol.SelectedValue) != 0)
                    {
                        m_objDataSet.Tables[0].DefaultView.RowFilter ="DateDiff >0 AND nFTCode=" + m_ComboBoxSymbol.SelectedValue;
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0].DefaultView;
                    }
                    else
                    {
                        m_objDataSet.Tables[0].DefaultView.RowFilter = "DateDiff >0";
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0].DefaultView;
                    }
                }
                else
                {
                    if (Convert.ToInt32(m_ComboBoxSymbol.SelectedValue) != 0)
                    {
                        m_objDataSet.Tables[0].DefaultView.RowFilter = "sDateTime=" + m_comboBoxExpDt.SelectedValue + " And nFTCode=" + m_ComboBoxSymbol.SelectedValue;
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0].DefaultView;
                    }
                    else
                    {
                        m_objDataSet.Tables[0].DefaultView.RowFilter = "sDateTime=" + m_comboBoxExpDt.SelectedValue;
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0].DefaultView;
                    }
                }
            }
            catch (Exception Ex) 
            {
                CErrorLog.WriteLog(m_strFormName, "m_comboBoxExpDt_SelectedIndexChanged", Ex.Message, 1);
            }
        }

        private void m_ComboBoxSymbol_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter in the symbol box applies the current choices without waiting for a
                // selection change.
                if (e.KeyChar == ((char)Keys.Return))
                {   
                    btn_Apply_Click(null, null);
                }
            }
            catch(Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxHeading_KeyDown()", Ex.Message, 1);
            }
        }

        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typing a letter selects the first cell of the first row whose sSymbol starts with
            // it, ignoring case. Non-letters do nothing, and the loop stops at the first match.
            if (char.IsLetter(e.KeyChar))
            {
                for (int i = 0; i < m_dgvGridView.RowCount; i++)
                {
                    if (m_dgvGridView.Rows[i].Cells["sSymbol"].Value.ToString().StartsWith(e.KeyChar.ToString(), true, CultureInfo.InvariantCulture))
                    {
                        m_dgvGridView.Rows[i].Cells[0].Selected = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Skipped during a workspace load. In Today's it only applies the symbol filter; in
        /// Forthcoming it first rebuilds the date combo for the new symbol and then applies.
        /// </summary>
        private void m_ComboBoxProfiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_bCheckWorkSpaceLoad)
                {
                    return;
                }
                if (m_comboboxSearch.SelectedIndex == 0)
                {
                    btn_Apply_Click(null, null);
                    return;
                }
                if (this.m_ComboBoxSymbol.Text == "All")
                {
                    #region  Insert All Row
                    // For 'All', the overall date table is shown unfiltered; any leading 'All' row
                    // is removed and a new one inserted, so only one stays at the top.
                    m_objDataSet.Tables[3].DefaultView.RowFilter = "";

                    if (m_objDataSet.Tables[3].Rows[0].ItemArray[0] == "All")
                        m_objDataSet.Tables[3].Rows.RemoveAt(0);

                    DataRow l_objSecondTable4Row = m_objDataSet.Tables[3].NewRow();
                    l_objSecondTable4Row["dtDateTime"] = "All";
                    l_objSecondTable4Row["nMeetingTime"] = 0;

                    m_objDataSet.Tables[3].Rows.InsertAt(l_objSecondTable4Row, 0);
                    #endregion Insert All Row

                    m_comboBoxExpDt.DataSource = m_objDataSet.Tables[3].DefaultView;
                    m_comboBoxExpDt.DisplayMember = "dtDateTime";
                    m_comboBoxExpDt.ValueMember = "nMeetingTime";
                    m_comboBoxExpDt.SelectedIndex = 0;
                }
                else
                {
                    // For one symbol, table 2 is filtered by its code. An 'All' row carrying the
                    // same code is added only when that symbol has more than one date and no 'All'
                    // row leads yet; for example, three dates give 'All' plus three, and one date
                    // gives just that date.
                    m_objDataSet.Tables[2].DefaultView.RowFilter = "nFTCode=" + m_ComboBoxSymbol.SelectedValue ;
                    
                    #region Insert All Row
                    if (m_objDataSet.Tables[2].DefaultView.Count > 1 && Convert.ToString(m_objDataSet.Tables[2].DefaultView[0]["dtDateTime"]) != "All")
                    {
                        DataRow l_objSecondTable4Row = m_objDataSet.Tables[2].NewRow();
                        l_objSecondTable4Row["dtDateTime"] = "All";
                        l_objSecondTable4Row["nMeetingTime"] = 0;
                        l_objSecondTable4Row["nFTCode"] = m_ComboBoxSymbol.SelectedValue;
                        m_objDataSet.Tables[2].Rows.InsertAt(l_objSecondTable4Row, 0);
                    }
                    #endregion Insert All Row

                    m_comboBoxExpDt.DataSource = m_objDataSet.Tables[2].DefaultView;
                    m_comboBoxExpDt.DisplayMember = "dtDateTime";
                    m_comboBoxExpDt.ValueMember = "nMeetingTime";
                    m_comboBoxExpDt.SelectedIndex = 0;
                }

                btn_Apply_Click(null, null);
            }
            catch(Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ComboBoxProfiles_SelectedIndexChanged", Ex.Message, 1);
            }
        }

        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            
        }

        private void m_dgvGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks (row -1) are ignored. A data row opens a modal details box with
            // its flattened purpose text and a symbol-plus-date caption, and the box is disposed
            // when it closes.
            if (e.RowIndex == -1)
            {
            }
            else
            {
                if (this.m_dgvGridView.Rows[e.RowIndex].Selected)
                {
                    this.m_dgvGridView.Cursor = Cursors.Hand;
                    this.m_dgvGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                }
                if (e.RowIndex > -1)
                {
                    string strMessage = Convert.ToString(m_dgvGridView.Rows[e.RowIndex].Cells["sPurposeTmp"].Value);
                    l_strTitle = Convert.ToString(m_dgvGridView.Rows[e.RowIndex].Cells["sSymbol"].Value) + " " + Convert.ToString(m_dgvGridView.Rows[e.RowIndex].Cells["dtDateTime"].Value);
                    BoardMeetingDetails f_objFrmMsgInformation = new BoardMeetingDetails(strMessage, l_strTitle);
                    DialogResult d = f_objFrmMsgInformation.ShowDialog();
                    f_objFrmMsgInformation.Dispose();
                }
            }
        }


        #endregion Control functions.
    }
}
