/*
 * Shows a grid of trading records for one chosen month and year, fetched through the asynchronous
 * request cycle of frmUIBaseAsync. On a fresh load, SetAttributes fills the month combo, and
 * selecting its first item sends a year request with operation code 1. When CallBackOnMainThread
 * gets that reply, it binds the year combo, selects the latest month and sends a month-and-year
 * request with operation code 2; the next reply is bound to the grid. Each request is built into
 * the shared field m_stRequestStructure, which ProcessFunctionAsync reads, and the reply lands in
 * m_objDataSet, which both halves lock. The remaining handlers keep the window's column profile,
 * visual settings, title, header, scroll bars, zoom and window state in step with the workspace.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using TickerPlant_Common;
using TickerPlant_UI;

namespace SelveLor
{
    /// <summary>
    /// Summary description for TickerPlant_CorpPlus_DIITrading.
    /// </summary>
    public partial class TickerPlant_CorpPlus_DIITrading : TickerPlant_UI.frmUIBaseAsync
    {
        /// <summary>
        /// public delegate for floating the window, once it has been removed from the workspace area.
        /// </summary>
        /// <param name="f_objWindow">Object which is to be floated.</param>
        public delegate void m_objUnFloatWindow(object f_objWindow);
        /// <summary>
        /// To get the latest timestamp from MsgProcess.
        /// </summary>
        /// <param name="f_nTimeStamp">Contains the Latest timestamp.</param>
        public delegate void m_objCorpGetTimeStamp(ref Int32 f_nTimeStamp);

        #region Variables

        #region Private

        /// <summary>
        /// Assigned as the form's ContextMenuStrip by the designer and again twice in
        /// SetAttributes; its Opening handler decides whether Export Excel is enabled each time the
        /// menu opens.
        /// </summary>
        private ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.TextBox m_TxtBoxHeading;
        /// <summary>
        /// Its columns come only from the column profile because AutoGenerateColumns is switched
        /// off in UpdateColumnProfileInGridView; each column's DataPropertyName ties it to the
        /// DataTable column of the same name.
        /// </summary>
        private System.Windows.Forms.DataGridView m_dgvGridView;
        private ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private ToolStripMenuItem m_ToolStripMenuItemPrintPreView;
        private ToolStripMenuItem m_ToolStripMenuItemPrint;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarsNone;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarsVertical;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarsBoth;
        private ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private Label m_LabelMonth;
        private Button m_btnZoomOut;
        private Button m_btnZoomIn;
        private ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private ToolStripMenuItem m_ToolStripMenuItemHeader;
        private ToolStripMenuItem m_ToolStripMenuItemTitle;
        private ToolStripMenuItem m_ToolStripMenuItemFloat;
        private ToolStripMenuItem m_ToolStripMenuItemLabel;
        private ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private ToolStripMenuItem m_ToolStripMenuItemClose;
        private ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private ToolStripMenuItem m_ToolStripMenuItemRestore;
        private ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private ToolStripMenuItem m_ToolStripMenuItemCutObject;
        private Label m_LabelYear;
        /// <summary>
        /// Filled with twelve fixed abbreviations by FillViewMonthComboBox, so SelectedIndex plus
        /// one equals the numeric Month the reply carries, e.g. index 2 for Month 3 ("Mar").
        /// </summary>
        private ComboBox m_ComboMonth;
        /// <summary>
        /// Bound to Tables[0] of the year reply through its TradeYear column; while it has no
        /// items, a month change asks for the year list instead of trading data.
        /// </summary>
        private ComboBox m_ComboYear;
        /// <summary>
        /// Rebuilt by every FormAndProcessRequest call and read by ProcessFunctionAsync, so the
        /// latest call before the async work starts decides what is requested; ProcessWebRequest
        /// passes its arguments nowhere.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        private CFrmUISelectFields m_objFrmUISelectFields;
        private Size l_ObjRestoreSize;
        /// <summary>
        /// Location that the Restore menu handler moves a maximized window back to; Load sets it to
        /// m_objDefaultLocation when a workspace window opens maximized.
        /// </summary>
        private Point l_objLocation;
        #endregion

        #region Public

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// True from FillViewYearComboBox until a year reply with a non-empty second table arrives;
        /// while set, CallBackOnMainThread treats replies as year lists and
        /// m_ComboYear_SelectedIndexChanged sends no request.
        /// </summary>
        private bool m_bIsFillViewYearCombo = false;
        public string m_strFormName = "TickerPlant_CorpPlus_DIITrading";
        /// <summary>
        /// Only 1 and 2 are assigned in this class; FillFilterCriteria leaves the filter empty for
        /// any other value, including the starting 0.
        /// </summary>
        public int m_nOperationCode = 0;//0- fresh request, 1-year, 2-month&year,3-refresh
        /// <summary>
        /// Whole-point cell font size used by the zoom buttons; Convert.ToInt32 rounds the current
        /// float size, so the designer's 8.25 becomes 8.
        /// </summary>
        private int m_nCurrentFont = 0;
        /// <summary>
        /// Filled by RaiseBaseEvent during ProcessFunctionAsync and read by CallBackOnMainThread;
        /// both lock on this object so a reply is not read while it is being written.
        /// </summary>
        public System.Data.DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Points at the default view of Tables[0] after a data reply and is the grid's DataSource
        /// from then on.
        /// </summary>
        public DataView m_objDataView = new DataView();
        private DataView m_objBookClosureDataView = new DataView();
        public string m_strSelectedDate = "";

        #endregion 

        #endregion

        #region Constructor/Destructor

        /// <summary>
        /// Constructor will initialise the constructor.
        /// </summary>
        public TickerPlant_CorpPlus_DIITrading()
        {
            // Any exception from designer setup or sizing is logged and the constructor still
            // returns the partly set up form.
            try
            {
                InitializeComponent();

                // Replaces the designer's client size with m_nWidth by m_nHeight before the grid
                // is configured.
                this.Size = new Size(m_nWidth, m_nHeight);
                SetGridProperties(m_dgvGridView, false);
                m_dgvGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                // Records the grid's starting Y, which the designer puts at 56: below the 27-pixel
                // heading text box and the 29-pixel header panel.
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;

                // Keeps the current size in m_objWindowTitleSize; the context menu's Opening
                // handler refreshes it later.
                m_objWindowTitleSize = Size;
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog(m_strFormName, "TickerPlant_CorpPlus_DIITrading()", Err.Message, 1);
            }

        }

        #endregion

        #region Events declaration

        //Opens||Unfloats the window.
        public event m_objUnFloatWindow m_eventUnFloatWindow;
        public event m_objCorpGetTimeStamp m_eventCorpGetTimeStamp;

        #endregion
        #region Private Methods

        /// <summary>
        /// Form Load event.All initialisation is done here.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TickerPlant_CorpPlus_DIITrading_Load(object sender, System.EventArgs e)
        {
            try
            {
                // A window opened fresh reads its own settings through SetAttributes; a window
                // restored from a workspace skips that, and only resets its restore size and
                // location when it opens maximized.
                if (CheckWorkSpaceLoad == false)
                {
                    SetAttributes();
                }
                else
                {
                    if (m_bMaximize)
                    {
                        // m_objRestoreSize and l_objLocation are what the Restore menu handler
                        // applies when leaving the maximized state, so they start at the workspace
                        // defaults here.
                        m_objRestoreSize = m_objDefaultSize;
                        l_objLocation = m_objDefaultLocation;
                    }
                }

                // Shows the Tag text ("DII Trading" after SetAttributes) as the caption only when
                // the title is meant to be visible.
                if (m_bIsTitileVisible == true)
                {
                    Text = Convert.ToString(Tag);
                }

                // Cleared so that a later SetAttributes or Load on this instance follows the
                // fresh-load path.
                CheckWorkSpaceLoad = false;
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog(m_strFormName, "TickerPlant_CorpPlus_DIITrading_Load()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Function to set the attributes of the window.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                this.Tag = "DII Trading";
                // A null profile means nothing was handed over by a workspace, so the profile is
                // read from stored settings under the form's Name; a non-null profile marks the
                // window as workspace-loaded, which sends the first Restore to the default size
                // and location.
                if (m_objColumnInfo == null)
                {

                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(Name, ref m_objColumnInfo);
                }
                else
                {
                    m_bCheckWorkSpaceLoad = true;
                }

                // Rebuilds all grid columns from the profile before any data arrives, so the later
                // binding finds columns whose DataPropertyName matches the reply's column names.
                UpdateColumnProfileInGridView(m_objColumnInfo);

                ContextMenuStrip = m_ContextMenuStrip;
                // Setting Checked raises the matching CheckedChanged handler whenever the value
                // differs from the designer default (Header, Title and Label checked, Float
                // unchecked), so stored header, title and float states are applied through those
                // handlers.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

                // With workspace visual settings present, the copy in m_objVisualSettingWorkSpace
                // is applied; otherwise settings are read under the form's Name and stored there
                // for later saves and for restoring label colours on LostFocus.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure VisualSettings1 = m_objVisualSettingWorkSpace;
                    SetVisualSetting(VisualSettings1);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();

                    ReadWebVisualSettings(Name, ref m_objVisualSetting);

                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }
                ContextMenuStrip = m_ContextMenuStrip;

                // Setting the month combo's first item raises m_ComboMonth_SelectedIndexChanged;
                // with the year combo still empty, that starts the year request that drives the
                // whole first load.
                FillViewMonthComboBox();

                m_TxtBoxHeading.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
                // Only hides the header panel; showing it again is left to the Header menu
                // handler.
                if (m_bIsHeaderVisible == false)
                {
                    m_PanelHeader.Visible = false;
                }

                // Reapplies the scroll bar mode stored in the ScrollBars property, which
                // SetScrollBars also keeps up to date.
                SetScrollBars(ScrollBars);
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Function to make the Request String and Send it to the thread.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                string l_strFilterCriteria = "";
                // A fresh structure each time, so no filter or field from an earlier request
                // carries over.
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                int l_nSegmentId = 38;
                int lInstrumentType = 1;

                // Segment 38 and instrument type 1 go with this message code on every request, for
                // both year and month-and-year requests; user id and key are left null.
                m_stRequestStructure.l_nMsgCode = (Int16)WebServiceConstant.MsgCode.BSE_MSG_DII_TRADING_REQUEST;
                m_stRequestStructure.l_nSegmentId = l_nSegmentId;
                m_stRequestStructure.l_nInstrumentType = lInstrumentType;
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                // FillFilterCriteria returns 0 on every path, including after a logged exception,
                // so the request is always sent once this line is reached.
                if (FillFilterCriteria(ref l_strFilterCriteria) == -1) return;
                // ASCII encoding turns any non-ASCII character in the month or year text into '?'.
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilterCriteria);

                // Starts the async cycle; the structure reaches ProcessFunctionAsync through
                // m_stRequestStructure, not through these arguments.
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Function to fill the FilterCriteria Variable of the request structure.
        /// </summary>
        /// <param name="f_strFilter">The filter criteria to be filled.</param>
        /// <returns></returns>
        private Int16 FillFilterCriteria(ref string f_strFilter)
        {
            try
            {
                String l_strFilterCriteria = "";
                // Code 1 asks only for the year list: the TRADEINFO tag number, '=' and 1.
                if (m_nOperationCode == 1)
                {
                    l_strFilterCriteria = Convert.ToString((int)CorpInfoConstants.CorpInfo_Tag.TAG_TRADEINFO) + "=" + m_nOperationCode;
                }
                else if (m_nOperationCode == 2)
                {
                    // Code 2 adds the period: the TRADEINFO tag number, "=2|", the MONTHYEAR tag
                    // number, '=' and e.g. "Mar" followed by a space and the year combo's text;
                    // the combo Text values are sent as they stand.
                    String strYearMonth = m_ComboMonth.Text + " " + m_ComboYear.Text;
                    l_strFilterCriteria = Convert.ToString((int)CorpInfoConstants.CorpInfo_Tag.TAG_TRADEINFO) + "=" + m_nOperationCode
                        + Convert.ToString('|') + Convert.ToString((int)CorpInfoConstants.CorpInfo_Tag.TAG_MONTHYEAR) + '=' + strYearMonth;
                }

                // Any other operation code leaves the caller's filter as an empty string.
                f_strFilter = l_strFilterCriteria;
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog(m_strFormName, "FillFilterCriteria()", Err.Message, 1);
            }
            return 0;
        }

        /// <summary>
        /// Function to Spawn the thread.
        /// </summary>.
        /// <param name="f_objWindow">Object of the current class.</param>
        /// <param name="f_stInfoFeedRequestStructure">Contains the information needed for the thread.</param>
        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // Exceptions thrown while starting the async work are logged here, so
                // FormAndProcessRequest never sees them.
                StartAsyncProcess();
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Function used to fill up the months in the month combo box.
        /// </summary>
        /// <returns>return value 0 -successful /-1 -failure</returns>
        private Int16 FillViewMonthComboBox()
        {
            try
            {
                //jan to dec
                m_ComboMonth.Items.Add("Jan");
                m_ComboMonth.Items.Add("Feb");
                m_ComboMonth.Items.Add("Mar");
                m_ComboMonth.Items.Add("Apr");
                m_ComboMonth.Items.Add("May");
                m_ComboMonth.Items.Add("Jun");
                m_ComboMonth.Items.Add("Jul");
                m_ComboMonth.Items.Add("Aug");
                m_ComboMonth.Items.Add("Sep");
                m_ComboMonth.Items.Add("Oct");
                m_ComboMonth.Items.Add("Nov");
                m_ComboMonth.Items.Add("Dec");
                // Changing the index from -1 to 0 raises m_ComboMonth_SelectedIndexChanged at
                // once, before this method returns; each call adds another twelve items to
                // whatever the combo already holds.
                m_ComboMonth.SelectedIndex = 0;
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog(m_strFormName, "FillViewMonthComboBox()", Err.Message, 1);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// It send a request for filling year combobox
        /// </summary>
        /// <returns></returns>
        private Int16 FillViewYearComboBox()
        {
            try
            {
                // Sets the flag before sending so the reply is routed to the year branch of
                // CallBackOnMainThread and so year combo changes made while binding send no
                // requests.
                m_nOperationCode = 1; //Tag to indicate for filling the year
                m_bIsFillViewYearCombo = true;
                FormAndProcessRequest();
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog(m_strFormName, "FillViewHistoryComboBox()", Err.Message, 1);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Function to show or hide the Title bar of the window
        /// depending on the current state.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>   
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Hiding the title clears the caption and removes the control box together, and
                // m_bIsTitileVisible records the state that Load uses to set the caption.
                if (m_ToolStripMenuItemTitle.Checked == true)
                {
                    ControlBox = true;
                    Text = Convert.ToString(Tag);
                    m_bIsTitileVisible = true;
                }
                else
                {
                    Text = "";
                    ControlBox = false;
                    m_bIsTitileVisible = false;
                }
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTitle_CheckedChanged()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Function to float or dock the window depending on its current state.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked == true)
                {
                    // The docked size and location are saved before MdiParent is cleared, because
                    // the unfloat branch restores the location from m_objDockLocation.
                    m_objDockSize = this.Size;
                    m_objDockLocation = this.Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    // Only the location is put back here; the saved dock size is not applied in
                    // this handler.
                    this.Location = m_objDockLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }

            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Function to show or hide the Heading label into the window
        /// depending on its current state.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemLabel.Checked == true)
                {
                    // The heading text box and m_bIsLabelVisible are kept in step so SetAttributes
                    // can restore the menu check later.
                    m_bIsLabelVisible = true;
                    m_TxtBoxHeading.Visible = true;
                }
                else
                {
                    m_bIsLabelVisible = false;
                    m_TxtBoxHeading.Visible = false;
                }
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemHeading_CheckedChanged()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Function to show||hide the header bar.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemHeader.Checked == true)
                {
                    m_PanelHeader.Visible = true;
                    m_bIsHeaderVisible = true;
                    // Re-setting Checked to the value it already has raises no further
                    // CheckedChanged, so this does not recurse.
                    m_ToolStripMenuItemHeader.Checked = true;
                }
                else
                {
                    m_PanelHeader.Visible = false;
                    m_bIsHeaderVisible = false;
                    m_ToolStripMenuItemHeader.Checked = false;
                }
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog("TickerPlant_CorpPlus_DIITrading", "m_ToolStripMenuItemHeader_CheckedChanged()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Function Updates the Column Profile present in the GridView
        /// By the CUIColumnInfo Object f_objColumnInfo
        /// </summary>
        /// <param name="f_objColumnInfo">Object of the CUIColumn Class.</param>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Columns are cleared and re-added in profile order, so Columns[i] below is the
                // column just added for entry i; the entry's m_btName bytes, decoded as ASCII, are
                // the column name and data property, and m_btDisplayName is the header text.
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    // Sorting is disabled column by column when m_bIsSortingAllowed is false;
                    // otherwise the columns keep the grid's default sort mode.
                    if (m_bIsSortingAllowed == false)
                    {
                        m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }

            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog("TickerPlant_CorpPlus_DIITrading", "UpdateColumnProfileInGridView()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Function to change the visual settings used to show the grid and show them.
        /// </summary>
        /// <param name="f_objVisualSettings">Structure of the Visual Settings.</param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                // Even rows use the row default style and odd rows the alternating style; the grid
                // background takes the even-row colour so empty space matches the rows.
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = objFont;

                // Unlike m_objVisualSettings_SetNewVisualSettings, this path falls back to
                // CUIConstants colours when the stored label colours are empty.
                if (f_objVisualSettings.m_stLblBackColor.IsEmpty == false)
                {
                    m_TxtBoxHeading.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxHeading.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }

                if (f_objVisualSettings.m_stLblForeColor.IsEmpty == false)
                {
                    m_TxtBoxHeading.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxHeading.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                Font objLblFont;
                // A missing label font name or a size of 0 means no stored label font, so Tahoma
                // 12 bold (FontStyle value 1 is Bold) is used, the same as the designer's heading
                // font.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    objLblFont = new System.Drawing.Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                    m_TxtBoxHeading.Font = objLblFont;
                }
                else
                {
                    objLblFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxHeading.Font = objLblFont;
                }

                // Header colours are applied only when stored; empty values leave the designer's
                // header style in place.
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }

                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog("TickerPlant_CorpPlus_DIITrading", "SetVisualSetting()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Function to Fill the Setting Structure.
        /// </summary>
        /// <returns></returns>
        private CVisualSettingStructure FillSettingStructure()
        {

            // The structure is created before the try, so a partly filled structure is still
            // returned if reading a font or style throws.
            CVisualSettingStructure f_objVisualSettings = new CVisualSettingStructure();
            try
            {
                f_objVisualSettings.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                f_objVisualSettings.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                f_objVisualSettings.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                f_objVisualSettings.m_strFontName = m_dgvGridView.Font.Name;
                // Font size comes from DefaultCellStyle, which the zoom buttons change, while the
                // name and style come from the grid's own Font.
                f_objVisualSettings.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                f_objVisualSettings.m_nFontStyle = m_dgvGridView.Font.Style;
                f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                f_objVisualSettings.m_stGridColor = m_dgvGridView.GridColor;
                f_objVisualSettings.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                f_objVisualSettings.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

                f_objVisualSettings.m_stLblBackColor = m_TxtBoxHeading.BackColor;
                f_objVisualSettings.m_stLblForeColor = m_TxtBoxHeading.ForeColor;
                f_objVisualSettings.m_strLblFontName = m_TxtBoxHeading.Font.Name;
                f_objVisualSettings.m_nLblFontSize = m_TxtBoxHeading.Font.Size;
                f_objVisualSettings.m_nLblFontStyle = m_TxtBoxHeading.Font.Style;
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog("TickerPlant_CorpPlus_DIITrading", "FillSettingStructure()", Err.Message, 1);
            }

            return f_objVisualSettings;
        }

        /// <summary>
        /// Function to Create and Open the VisualSettings Form 
        /// using FillSettingStructure and Registering the Delegate
        /// m_objVisualSettings_SetNewVisualSettings
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (m_dgvGridView != null)
                {
                    // The dialog starts from the grid's current look through FillSettingStructure;
                    // its IntializeNewVisualSettings event calls
                    // m_objVisualSettings_SetNewVisualSettings, and the form is disposed once
                    // ShowDialog returns.
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog("TickerPlant_CorpPlus_DIITrading", "m_ToolStripMenuItemVisualSettings_Click()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Function which is registered to the delegate called by the VisualSettings
        /// Form.This function will have all the new settings selected by the user in the VisualSettings Form.
        /// </summary>
        /// <param name="f_objVisualSettings">VisualSettings Structure containing the current settings.</param>
        /// <param name="f_bSave">Delegae Method</param>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                // Applies every value as given, with no fallback for empty colours or fonts,
                // unlike SetVisualSetting.
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = objFont;
                // Setting the cell and header style fonts as well as the grid Font undoes any
                // zoom, since the zoom buttons change only those two style fonts.
                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_TxtBoxHeading.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxHeading.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxHeading.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);

                // The workspace copy is replaced so later saves and the heading's LostFocus
                // colours use the new settings.
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // Closes the dialog from inside its own event, which lets ShowDialog in the Visual
                // Settings click handler return.
                m_objVisualSettings.Close();

                // Settings are written under the form's Name only when the dialog asks for them to
                // be saved; otherwise they last only for this window.
                if (f_bSave)
                    WriteXMLVisualSettings(Name, f_objVisualSettings);

            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog("TickerPlant_CorpPlus_DIITrading", "m_objVisualSettings_SetNewVisualSettings()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Function to open the Print Preview Form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPrintPreView_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Repaints the form before the preview is built.
                Refresh();
                string f_strTag = "";
                string l_strMonthYear = m_ComboMonth.Text + "-" + m_ComboYear.Text;

                // Printed heading is the Tag, a space, then month and year joined by '-', e.g.
                // "DII Trading Mar-" followed by the year text and a newline.
                f_strTag = Convert.ToString(Tag) + " " + l_strMonthYear + "\n";
                SetPrinterParameters(m_dgvGridView, Convert.ToString(Tag), f_strTag);
                PrintPreview();
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog("TickerPlant_CorpPlus_DIITrading", "m_ToolStripMenuItemPrintPreview_Click()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Function to open the Print Dialog Box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPrint_Click(object sender, System.EventArgs e)
        {
            try
            {
                string f_strTag = "";
                string l_strMonthYear = m_ComboMonth.Text + "-" + m_ComboYear.Text;

                // Same heading as Print Preview except that " >> " separates the Tag from the
                // month and year.
                f_strTag = Convert.ToString(Tag) + " >> " + l_strMonthYear + "\n";
                SetPrinterParameters(m_dgvGridView, Convert.ToString(Tag), f_strTag);
                Print();
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog("TickerPlant_CorpPlus_DIITrading", "m_ToolStripMenuItemPrint_Click()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Function to Handles the Key press events
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TickerPlant_CorpPlus_DIITrading_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // KeyPreview is set in the designer, so these keys reach the form even while the
                // grid or a combo has focus.
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }

                // Ctrl with either the keypad or the main-row plus or minus key is routed to the
                // zoom button handlers, sharing their size limits.
                if ((e.Control && (e.KeyCode == Keys.Add)) || (e.Control && (e.KeyCode == Keys.Oemplus)))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && (e.KeyCode == Keys.Subtract)) || (e.Control && (e.KeyCode == Keys.OemMinus)))
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog("TickerPlant_CorpPlus_DIITrading", "TickerPlant_CorpPlus_DIITrading_KeyDown()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Restores the Color of the Header when it loses focus.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxHeading_LostFocus(object sender, System.EventArgs e)
        {
            try
            {
                // Drops the menu colours set on MouseDown and returns to the label colours from
                // the workspace visual settings.
                m_TxtBoxHeading.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxHeading.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog("TickerPlant_CorpPlus_DIITrading", "m_TxtBoxHeading_LostFocus()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Function to Prepare the Header for Editing.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxHeading_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // CharacterCasing is Upper, so typed text is always upper case and is compared
                // against the upper-case placeholder; clicking the placeholder selects it so
                // typing replaces it.
                if (m_TxtBoxHeading.Text.Trim() == "ENTER HEADING HERE".ToUpper()) m_TxtBoxHeading.SelectAll();
                // Menu colours mark the heading as being edited until it loses focus.
                m_TxtBoxHeading.BackColor = SystemColors.Menu;
                m_TxtBoxHeading.ForeColor = SystemColors.MenuText;
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog("TickerPlant_CorpPlus_DIITrading", "m_TxtBoxHeading_MouseDown()", Err.Message, 1);
            }
        }

        /// <summary>
        /// All text changes in the Heading are handled in this function.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxHeading_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // m_strLabel follows every edit, so SetAttributes restores the latest heading
                // text.
                m_strLabel = m_TxtBoxHeading.Text;
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog("TickerPlant_CorpPlus_DIITrading", "m_TxtBoxHeading_TextChanged()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Function handles key down event for Label Text Box.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxHeading_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Return ends editing by moving focus to the body panel, which raises the
                // heading's LostFocus.
                if (e.KeyData == Keys.Return)
                {
                    m_PanelBody.Focus();
                    return;
                }
                // Clears the placeholder before the pressed key's character is inserted, so typing
                // starts on an empty heading.
                if (m_TxtBoxHeading.Text == "ENTER HEADING HERE".ToUpper()) m_TxtBoxHeading.Text = "";
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog("TickerPlant_CorpPlus_DIITrading", "m_TxtBoxHeading_KeyDown()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Function to set the Scrollbar to true or false
        /// depending on its current state.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarsNone_Click(object sender, System.EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog("TickerPlant_CorpPlus_DIITrading", "m_ToolStripMenuItemScrollBarNone_Click()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Function to set the Scrollbar to true or false
        /// depending on its current state.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, System.EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog("TickerPlant_CorpPlus_DIITrading", "m_ToolStripMenuItemScrollBarHorizontal_Click()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Function to set the Scrollbar to true or false
        /// depending on its current state.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarsVertical_Click(object sender, System.EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog("TickerPlant_CorpPlus_DIITrading", "m_ToolStripMenuItemScrollBarVertical_Click()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Function to set the Scrollbar to true or false
        /// depending on its current state.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarsBoth_Click(object sender, System.EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog("TickerPlant_CorpPlus_DIITrading", "m_ToolStripMenuItemScrollBarBoth_Click()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Function which sets the state of the grid scrollbar
        /// depending on the Scrollbar provided.
        /// </summary>
        /// <param name="f_objScrollBar">Enumerator which contains the state of the grid scrollbar.</param>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;
                // All four sub-items have CheckOnClick set, so every check is cleared first and
                // only the item for the chosen mode is checked again below.
                foreach (ToolStripMenuItem item in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    item.Checked = false;
                }
                // Storing the mode in ScrollBars lets SetAttributes reapply it on the next fresh
                // load.
                ScrollBars = f_objScrollBar;
                switch (f_objScrollBar)
                {
                    case ScrollBars.Both:
                        m_ToolStripMenuItemScrollBarsBoth.Checked = true;
                        break;
                    case ScrollBars.None:
                        m_ToolStripMenuItemScrollBarsNone.Checked = true;
                        break;
                    case ScrollBars.Horizontal:
                        m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                        break;
                    case ScrollBars.Vertical:
                        m_ToolStripMenuItemScrollBarsVertical.Checked = true;
                        break;
                }
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog("TickerPlant_CorpPlus_DIITrading", "SetScrollBars()", Err.Message, 1);
            }

        }

        /// <summary>
        /// Function to Calls the function to export the grid values into Excel.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemExportExcel_Click(object sender, System.EventArgs e)
        {
            try
            {
                string f_strTag = "";
                string l_strMonthYear = m_ComboMonth.Text + "-" + m_ComboYear.Text;

                // Unlike Print, the export titles are fixed strings rather than the Tag, e.g.
                // "Corp Info. >> DIITrading >>Mar-" followed by the year text.
                f_strTag = "Corp Info. >> DIITrading >>" + l_strMonthYear;
                SetExcelDataForProcess(m_dgvGridView, "Corp Info. >> DIITrading", f_strTag);
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog("TickerPlant_CorpPlus_DIITrading", "m_ToolStripMenuItemExportExcel_Click()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Function to call the SelectField window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemSelectField_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The current grid layout, including reordered or resized columns, becomes
                // m_objColumnInfo before the dialog opens, so the dialog starts from what the user
                // sees.
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;

                CUIColumnInfo objColumnInfoDefault = new CUIColumnInfo();
                // The default profile stored under the form's Name is passed alongside the current
                // one.
                ReturnDefaultProfile(ref objColumnInfoDefault, Name);
                m_objFrmUISelectFields = new CFrmUISelectFields(objColumnInfoDefault, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog("TickerPlant_CorpPlus_DIITrading", "m_MenuItemSelectFields_Click()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Function intialises all the parameters with their Col Profie, Visual Properties.
        /// </summary>
        /// <param name="f_objColumnInfo">Object of the CUIColumn Class.</param>
        void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // The data source is detached before the columns are rebuilt; if data has already
                // been loaded, a new request is sent and Tables[0] is bound again under the new
                // columns.
                m_dgvGridView.DataSource = null;
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                if (m_objDataSet.Tables.Count > 0)
                {
                    FormAndProcessRequest();
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                }
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog("TickerPlant_CorpPlus_DIITrading", "m_objFrmUISelectFields_m_eventApplySelectFields()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Saves the ColumnProfile in the XML.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemSaveColumnProfile_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Captures the live grid layout before writing it under the form's Name; this menu
                // item is hidden in the designer.
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;
                WriteXmlUISettings(Name, m_objColumnInfo);
                TickerPlant_Common.CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog("TickerPlant_CorpPlus_DIITrading", "m_ToolStripMenuItemSaveColumnProfile_Click()", Err.Message, 1);
            }
        }

        #region DataFeed Functions

        /// <summary>
        /// Function to Start the Refresh Thread.
        /// </summary>
        private void StartRefreshTimer()
        {
            try
            {
                // Each tick calls FormAndProcessRequest with whatever m_nOperationCode was set
                // last, so the timer repeats the most recent kind of request.
                m_objRefreshTimer.Tick += new System.EventHandler(m_objRefreshTimer_Tick);
                m_objRefreshTimer.Interval = Convert.ToInt32(90000);  // RefeshTimer will run every 90 seconds 
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog("TickerPlant_CorpPlus_DIITrading", "StartRefreshTimer()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Function run on every Refresh Timer Tick.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_objRefreshTimer_Tick(Object sender, EventArgs e)
        {
            try
            {
                FormAndProcessRequest();
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog("TickerPlant_CorpPlus_DIITrading", "m_objRefreshTimer_Tick()", Err.Message, 1);
            }
        }

        #endregion

        #region Form Closed Event

        /// <summary>
        /// Function to handle the form when it is closed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void TickerPlant_CorpPlus_DIITrading_FormClosed(Object sender, FormClosedEventArgs e)
        {
            try
            {
                // Stops refresh ticks so no request is sent after the window closes.
                m_objRefreshTimer.Stop();
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog("TickerPlant_CorpPlus_DIITrading", "TickerPlant_CorpPlus_DIITrading_FormClosed()", Err.Message, 1);
            }
        }
        #endregion

        #region Window Control Methods

        /// <summary>
        /// Function to Adjust the Width of the Columns 
        /// that is changed
        /// </summary>
        /// <param name="sender">object who has raised the event</param>
        /// <param name="e">Arguments of the Event</param>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // The width is stored at the column's display position, which relies on
                // m_objColumnInfo being in display order; m_dgvGridView_ColumnDisplayIndexChanged
                // rebuilds the profile from the grid after each reorder.
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;

            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnWidthChanged()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Function to Bring To Front the Window on Mouse Up Event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                BringToFront();

            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog("TickerPlant_CorpPlus_DIITrading", "m_PanelHeader_MouseUp()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Function to Open ContextMenuStrip
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // An empty grid always disables export; with rows, export needs both the Corp Info
                // export privilege check to return 1 and CUIFunctions.ExportToExcel to be true.
                if (m_dgvGridView.RowCount == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;

                }
                else
                {
                    if (CUIFunctions.IsUserPrivilegesAllowed((int)CUIConstants.PrivilegeCategory.CAT_CORP_INFO, (int)CUIConstants.PrivilegeName.SUB_CATG_EXPORT_TO_EXCEL_IN_CORPINFO_RIGHTS) == 1)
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
                    else
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }

                }
                // Records the size at the moment the menu opens into m_objWindowTitleSize.
                m_objWindowTitleSize = this.Size;
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Function to increase the size of the GridView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                // Example: at size 8.25 this reads 8, zoom in makes it 10 and zoom out leaves it
                // at 8.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                // Growing is allowed up to 20 before the step, so the largest size reached is 22.
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);

                    // The new size is copied into the workspace visual settings so a later save or
                    // reload keeps the zoom.
                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }

            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Function to reduce the size of the GridView
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                // Shrinking is allowed from 10 upward, so the smallest size reached this way is 8;
                // at 9 nothing changes.
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }

            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Function to copy the window object.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes the window to fireEventCopyObject; the cut handler below passes it to
                // fireEventCutObject instead.
                fireEventCopyObject(this);
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog("TickerPlant_CorpPlus_DIITrading", "m_ToolStripMenuItemCopyObject_Click()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Function to cut the window object.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog("TickerPlant_CorpPlus_DIITrading", "m_ToolStripMenuItemCutObject_Click()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Function to refresh the column profile when the column order is changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Rebuilds the whole profile from the grid so that m_objColumnAttr follows the new
                // display order, which m_dgvGridView_ColumnWidthChanged relies on.
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog("TickerPlant_CorpPlus_DIITrading", "m_dgvGridView_ColumnDisplayIndexChanged()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Function to close the window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemClose_Click()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Function to minimize the window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            try
            {
                // The flags record the state the Restore and Maximize handlers branch on.
                WindowState = FormWindowState.Minimized;
                m_bMinimize = true;
                m_bMaximize = false;
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemMinimize_Click()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Function to maximize the window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            try
            {
                // Maximize always clears the minimized flag and hands the form to Maximise.
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                }
                m_bMaximize = true;
                Maximise(this);
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemMaximize_Click()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Function to restore the window to its previous size and location.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            try
            {
                // A workspace-loaded window's first Restore goes to the default size and location
                // and clears the flag; after that, a window that is not maximized is maximized
                // only if it was minimized, and a maximized one goes back to m_objRestoreSize and
                // l_objLocation.
                if (m_bCheckWorkSpaceLoad)
                {
                    Size = m_objDefaultSize;
                    Location = m_objDefaultLocation;
                    m_bCheckWorkSpaceLoad = false;
                }
                else if (m_bMaximize == false)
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
                    Location = l_objLocation;
                    m_bMaximize = false;
                }
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemRestore_Click()", Err.Message, 1);
            }
        }

        #endregion

        #endregion

        #region Public Methods

        /// <summary>
        /// Function which calls the Process Function asynchronously.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            try
            {
                // RaiseBaseEvent fills m_objDataSet by reference for the request held in
                // m_stRequestStructure; holding the lock keeps CallBackOnMainThread from reading
                // the set at the same time.
                lock (m_objDataSet)
                {
                    RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                }
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessFunctionAsync()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Function to do the display the values which are got by the thread.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                lock (m_objDataSet)
                {
                    #region Determining the Operation Code
                    // The flag, not the operation code, decides how the reply is read: a year list
                    // with a latest month, or rows for the grid.
                    if (m_bIsFillViewYearCombo == true) // This Code is used on Fresh Request or the Operation Code =1
                    {
                        if (m_objDataSet != null)
                        {
                            if (m_objDataSet.Tables.Count > 0)// To Display the Toolbar Year
                            {
                                // DisplayMember and ValueMember are set before DataSource so the
                                // bound items show the TradeYear value rather than the row type
                                // name checked in m_ComboYear_SelectedIndexChanged.
                                m_ComboYear.DisplayMember = "TradeYear";
                                m_ComboYear.ValueMember = "TradeYear";
                                // If binding raises m_ComboYear_SelectedIndexChanged, that handler
                                // sets m_nOperationCode to 2 but sends nothing, because
                                // m_bIsFillViewYearCombo is still true.
                                m_ComboYear.DataSource = m_objDataSet.Tables[0];
                                if (m_objDataSet.Tables.Count > 1)
                                {
                                    if (m_objDataSet.Tables[1].Rows.Count > 0)// To Display the Toolbar Month
                                    {
                                        //To Bring the Latest Month and Latest Year on Startup
                                        string f_strMonth = m_objDataSet.Tables[1].Rows[0]["Month"].ToString();
                                        // Example: Month "3" gives index 2, "Mar"; a value outside
                                        // 1 to 12 makes the SelectedIndex assignment throw, which
                                        // is logged and leaves the flag set.
                                        int lInndex = Convert.ToInt32(f_strMonth) - 1;
                                        m_ComboMonth.SelectedIndex = lInndex;//Selecting the Item on the Basis of the Latest Trade Month Year
                                        // If the index changed, m_ComboMonth_SelectedIndexChanged
                                        // has already run, set m_nOperationCode to 2 and sent a
                                        // request; this call sends another with whatever operation
                                        // code is current.
                                        FormAndProcessRequest();//Calling the Next Request to get the Trade Statistics of Current Month
                                        // m_stFilterCriteria.m_strMonthYear records the starting
                                        // period as month text, a space and year text.
                                        m_stFilterCriteria.m_strMonthYear = m_ComboMonth.Text + " " + m_ComboYear.Text;

                                        // Cleared only when the second table has rows; otherwise
                                        // the flag stays set and the next reply also goes through
                                        // this year branch.
                                        m_bIsFillViewYearCombo = false;
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                    else
                    {
                        #region Displaying the Values in Grid
                        // Unbinding first means a reply with no tables or no rows leaves the grid
                        // empty instead of showing the previous period.
                        m_dgvGridView.DataSource = null; //Remove all stale data from the Binding                 
                        if (m_objDataSet != null)
                        {
                            if (m_objDataSet.Tables.Count > 0)//Tables[0] will contain the DII Trading Datatable
                            {
                                // Tables[0] is read only after the year stage, so it holds the
                                // trading rows for the requested month and year.
                                m_objDataView = m_objDataSet.Tables[0].DefaultView;

                                if (m_objDataSet.Tables[0].Rows.Count > 0)
                                {
                                    // The first row must carry a dtDateTime that
                                    // Convert.ToDateTime can parse; if it cannot, the exception
                                    // skips the binding and the hiding of m_PanelFront below, and
                                    // is logged.
                                    string f_objTimeStamp = m_objDataSet.Tables[0].Rows[0]["dtDateTime"].ToString();
                                    DateTime l_dtTimeStamp = Convert.ToDateTime(f_objTimeStamp);
                                    // The grid is bound to the default view of Tables[0], then
                                    // unbound and bound again to the same view.
                                    m_dgvGridView.DataSource = m_objDataView;

                                    if (m_objDataSet.Tables[0].Rows.Count > 0)//Setting the DataView after each Response
                                    {
                                        m_objDataView = m_objDataSet.Tables[0].DefaultView;
                                        m_dgvGridView.DataSource = null;
                                        m_dgvGridView.DataSource = m_objDataView;
                                    }
                                }
                            }
                        }
                        #endregion
                    }
                }
                // Runs after the lock is released, for both branches, unless an exception left the
                // try first.
                m_PanelFront.Visible = false;
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", Err.Message, 1);
            }
        }
        #endregion

        /// <summary>
        /// Apply button click handler.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnApply_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Function firedAfter Select month on combobox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ComboMonth_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // An empty year combo means the year list has not arrived, so a month change
                // starts the year request; once years exist, it requests data for the chosen month
                // and year.
                if (m_ComboYear.Items.Count > 0)
                {
                    m_nOperationCode = 2;
                    FormAndProcessRequest();
                }
                else
                {
                    FillViewYearComboBox();
                }

            }

            catch (Exception Err)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ComboMonth_SelectedIndexChanged()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Function  fired when Selection of Year changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ComboYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Skips the moment when the combo's Text is the bound row's type name, which it
                // shows if DisplayMember does not resolve; in that state there is no year to send.
                if (m_ComboYear.Text != Convert.ToString("System.Data.DataRowView"))
                {
                    m_nOperationCode = 2;
                    // While the year list is being bound, the operation code is still switched to
                    // 2 but the request is left to CallBackOnMainThread.
                    if (m_bIsFillViewYearCombo != true)
                    {
                        FormAndProcessRequest();
                    }
                }
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ComboMonth_SelectedIndexChanged()", Err.Message, 1);
            }
        }

        #region Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; base.Dispose handles the rest of the
            // form's teardown.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the context menu tree, header panel, heading text box and grid, and wires every
        /// handler in this class that is not wired elsewhere; the designer locations show the
        /// stacking, with the heading at 0 to 27, the header panel from 27 to 56 and the grid
        /// filling the rest from 56, with KeyPreview enabled for the form-level key handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreView = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSelectField = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSaveColumnProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBars = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarsNone = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarsVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarsBoth = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemVisualSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_ComboYear = new System.Windows.Forms.ComboBox();
            this.m_ComboMonth = new System.Windows.Forms.ComboBox();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_LabelYear = new System.Windows.Forms.Label();
            this.m_LabelMonth = new System.Windows.Forms.Label();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_TxtBoxHeading = new System.Windows.Forms.TextBox();
            this.m_dgvGridView = new System.Windows.Forms.DataGridView();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPrint,
            this.m_ToolStripMenuItemPrintPreView,
            this.m_ToolStripMenuItemSelectField,
            this.m_ToolStripMenuItemSaveColumnProfile,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(181, 224);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPrint
            // 
            this.m_ToolStripMenuItemPrint.Name = "m_ToolStripMenuItemPrint";
            this.m_ToolStripMenuItemPrint.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemPrint.Text = "Print";
            this.m_ToolStripMenuItemPrint.Click += new System.EventHandler(this.m_ToolStripMenuItemPrint_Click);
            // 
            // m_ToolStripMenuItemPrintPreView
            // 
            this.m_ToolStripMenuItemPrintPreView.Name = "m_ToolStripMenuItemPrintPreView";
            this.m_ToolStripMenuItemPrintPreView.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemPrintPreView.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreView.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreView_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_ToolStripMenuItemSelectField_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemSaveColumnProfile.Text = "Save Column Profile";
            this.m_ToolStripMenuItemSaveColumnProfile.Visible = false;
            this.m_ToolStripMenuItemSaveColumnProfile.Click += new System.EventHandler(this.m_ToolStripMenuItemSaveColumnProfile_Click);
            // 
            // m_ToolStripMenuItemScrollBars
            // 
            this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBarsNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarsVertical,
            this.m_ToolStripMenuItemScrollBarsBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "ScrollBars";
            // 
            // m_ToolStripMenuItemScrollBarsNone
            // 
            this.m_ToolStripMenuItemScrollBarsNone.CheckOnClick = true;
            this.m_ToolStripMenuItemScrollBarsNone.Name = "m_ToolStripMenuItemScrollBarsNone";
            this.m_ToolStripMenuItemScrollBarsNone.ShowShortcutKeys = false;
            this.m_ToolStripMenuItemScrollBarsNone.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarsNone.Text = "None";
            this.m_ToolStripMenuItemScrollBarsNone.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarsNone_Click);
            // 
            // m_ToolStripMenuItemScrollBarHorizontal
            // 
            this.m_ToolStripMenuItemScrollBarHorizontal.CheckOnClick = true;
            this.m_ToolStripMenuItemScrollBarHorizontal.Name = "m_ToolStripMenuItemScrollBarHorizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarHorizontal.Text = "Horizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarHorizontal_Click);
            // 
            // m_ToolStripMenuItemScrollBarsVertical
            // 
            this.m_ToolStripMenuItemScrollBarsVertical.CheckOnClick = true;
            this.m_ToolStripMenuItemScrollBarsVertical.Name = "m_ToolStripMenuItemScrollBarsVertical";
            this.m_ToolStripMenuItemScrollBarsVertical.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarsVertical.Text = "Vertical";
            this.m_ToolStripMenuItemScrollBarsVertical.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarsVertical_Click);
            // 
            // m_ToolStripMenuItemScrollBarsBoth
            // 
            this.m_ToolStripMenuItemScrollBarsBoth.CheckOnClick = true;
            this.m_ToolStripMenuItemScrollBarsBoth.Name = "m_ToolStripMenuItemScrollBarsBoth";
            this.m_ToolStripMenuItemScrollBarsBoth.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarsBoth.Text = "Both";
            this.m_ToolStripMenuItemScrollBarsBoth.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarsBoth_Click);
            // 
            // m_ToolStripMenuItemVisualSettings
            // 
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
            this.m_ToolStripMenuItemVisualSettings.Click += new System.EventHandler(this.m_ToolStripMenuItemVisualSettings_Click);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemHeader,
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemLabel});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // 
            // m_ToolStripMenuItemHeader
            // 
            this.m_ToolStripMenuItemHeader.Checked = true;
            this.m_ToolStripMenuItemHeader.CheckOnClick = true;
            this.m_ToolStripMenuItemHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemHeader.Name = "m_ToolStripMenuItemHeader";
            this.m_ToolStripMenuItemHeader.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemHeader.Text = "Header";
            this.m_ToolStripMenuItemHeader.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemHeader_CheckedChanged);
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemTitle.Text = "Title";
            this.m_ToolStripMenuItemTitle.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemTitle_CheckedChanged);
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            this.m_ToolStripMenuItemFloat.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged);
            // 
            // m_ToolStripMenuItemLabel
            // 
            this.m_ToolStripMenuItemLabel.Checked = true;
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.ShowShortcutKeys = false;
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.m_ToolStripMenuItemExportExcel_Click);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemClose,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemWindowOption.Text = "Window Option";
            this.m_ToolStripMenuItemWindowOption.Visible = false;
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemClose.Text = "Close";
            this.m_ToolStripMenuItemClose.Click += new System.EventHandler(this.m_ToolStripMenuItemClose_Click);
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            this.m_ToolStripMenuItemMinimize.Click += new System.EventHandler(this.m_ToolStripMenuItemMinimize_Click);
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
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_ComboYear);
            this.m_PanelHeader.Controls.Add(this.m_ComboMonth);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Controls.Add(this.m_LabelYear);
            this.m_PanelHeader.Controls.Add(this.m_LabelMonth);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 27);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(770, 29);
            this.m_PanelHeader.TabIndex = 18;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_ComboYear
            // 
            this.m_ComboYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboYear.FormattingEnabled = true;
            this.m_ComboYear.Location = new System.Drawing.Point(215, 4);
            this.m_ComboYear.Name = "m_ComboYear";
            this.m_ComboYear.Size = new System.Drawing.Size(54, 21);
            this.m_ComboYear.TabIndex = 11;
            this.m_ComboYear.SelectedIndexChanged += new System.EventHandler(this.m_ComboYear_SelectedIndexChanged);
            // 
            // m_ComboMonth
            // 
            this.m_ComboMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboMonth.FormattingEnabled = true;
            this.m_ComboMonth.Location = new System.Drawing.Point(122, 3);
            this.m_ComboMonth.Name = "m_ComboMonth";
            this.m_ComboMonth.Size = new System.Drawing.Size(46, 21);
            this.m_ComboMonth.TabIndex = 10;
            this.m_ComboMonth.SelectedIndexChanged += new System.EventHandler(this.m_ComboMonth_SelectedIndexChanged);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.m_btnZoomOut.Location = new System.Drawing.Point(40, 3);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(33, 22);
            this.m_btnZoomOut.TabIndex = 9;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.m_btnZoomIn.Location = new System.Drawing.Point(7, 3);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(33, 22);
            this.m_btnZoomIn.TabIndex = 8;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_LabelYear
            // 
            this.m_LabelYear.AutoSize = true;
            this.m_LabelYear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.m_LabelYear.Location = new System.Drawing.Point(180, 8);
            this.m_LabelYear.Name = "m_LabelYear";
            this.m_LabelYear.Size = new System.Drawing.Size(36, 13);
            this.m_LabelYear.TabIndex = 2;
            this.m_LabelYear.Text = "Year:";
            // 
            // m_LabelMonth
            // 
            this.m_LabelMonth.AutoSize = true;
            this.m_LabelMonth.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.m_LabelMonth.Location = new System.Drawing.Point(78, 8);
            this.m_LabelMonth.Name = "m_LabelMonth";
            this.m_LabelMonth.Size = new System.Drawing.Size(46, 13);
            this.m_LabelMonth.TabIndex = 0;
            this.m_LabelMonth.Text = "Month:";
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(892, 27);
            this.m_PanelLabel.TabIndex = 17;
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(892, 27);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 27);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(892, 212);
            this.m_PanelBody.TabIndex = 18;
            // 
            // m_TxtBoxHeading
            // 
            this.m_TxtBoxHeading.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxHeading.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxHeading.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxHeading.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_TxtBoxHeading.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.m_TxtBoxHeading.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_TxtBoxHeading.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxHeading.MaxLength = 30;
            this.m_TxtBoxHeading.Name = "m_TxtBoxHeading";
            this.m_TxtBoxHeading.Size = new System.Drawing.Size(770, 27);
            this.m_TxtBoxHeading.TabIndex = 22;
            this.m_TxtBoxHeading.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxHeading.TextChanged += new System.EventHandler(this.m_TxtBoxHeading_TextChanged);
            this.m_TxtBoxHeading.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxHeading_KeyDown);
            this.m_TxtBoxHeading.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxHeading_MouseDown);
            this.m_TxtBoxHeading.LostFocus += new System.EventHandler(this.m_TxtBoxHeading_LostFocus);
            // 
            // m_dgvGridView
            // 
            dataGridViewCellStyle31.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle31.ForeColor = System.Drawing.Color.White;
            this.m_dgvGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle31;
            this.m_dgvGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle32.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle32.Font = new System.Drawing.Font("Tahoma", 8.25F);
            dataGridViewCellStyle32.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle32.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle32.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle32.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dgvGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle32;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 56);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.ReadOnly = true;
            this.m_dgvGridView.RowHeadersVisible = false;
            dataGridViewCellStyle33.NullValue = null;
            dataGridViewCellStyle33.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dgvGridView.RowsDefaultCellStyle = dataGridViewCellStyle33;
            this.m_dgvGridView.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvGridView.RowTemplate.Height = 23;
            this.m_dgvGridView.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvGridView.Size = new System.Drawing.Size(770, 233);
            this.m_dgvGridView.TabIndex = 23;
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // TickerPlant_CorpPlus_DIITrading
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.ClientSize = new System.Drawing.Size(770, 289);
            this.ContextMenuStrip = this.m_ContextMenuStrip;
            this.Controls.Add(this.m_dgvGridView);
            this.Controls.Add(this.m_PanelHeader);
            this.Controls.Add(this.m_TxtBoxHeading);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.KeyPreview = true;
            this.Name = "TickerPlant_CorpPlus_DIITrading";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = " DII Trading";
            this.Load += new System.EventHandler(this.TickerPlant_CorpPlus_DIITrading_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TickerPlant_CorpPlus_DIITrading_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TickerPlant_CorpPlus_DIITrading_KeyDown);
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
