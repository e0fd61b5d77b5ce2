/*
 * Shows forex forward quotes in a grid, one row per distinct display name, with bid/ask pairs for
 * one, two, three and six months and one year, and refreshes it on a timer. Loading calls
 * SetAttributes, which builds the grid columns from the saved column profile, applies visual
 * settings and calls FormAndProcessRequest. That fills m_stRequestStructure and starts the base
 * class's asynchronous cycle. ProcessFunctionAsync fetches m_objDataSet through RaiseBaseEvent,
 * stamps keys into it with CreateChartKey and pivots it into m_objDataTable, all under a lock on
 * m_objDataSet. CallBackOnMainThread binds that table, refreshes the last-update text and restarts
 * m_objRefreshTimer, whose Tick stops the timer and sends the next request.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
//UIs
using TickerPlant_UI;
//LorvaDex Lib's
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_INTL_FOREX;
namespace TickerPlant_UI
{
    #region World Currency Forwards

    public partial class CFrmWorldCurrencyForwards : frmUIBaseAsync
    {
        #region Member Variables

        #region Static Member Variables

        /// <summary>
        /// Used as the source name in the CErrorLog.WriteLog calls of this class; the copy and cut
        /// handlers are the only ones that log under an enum name instead.
        /// </summary>
        public string m_strFormName = "CFrmWorldCurrencyForwards";

        #endregion

        #region Non Static Member  Variables
        /// <summary>
        /// Raw provider result shared by the worker-side ProcessFunctionAsync and the UI-side
        /// CallBackOnMainThread. Both of them, and CreateChartKey, lock on this object before
        /// reading or writing it. Table 0 holds the quote rows that get pivoted; table 1, when
        /// present, supplies the MaxDateTime used for the last-update text.
        /// </summary>
        System.Data.DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Built by FormAndProcessRequest and handed to RaiseBaseEvent inside ProcessFunctionAsync,
        /// so it has to be filled before the asynchronous cycle starts, which FormAndProcessRequest
        /// does by filling it before calling ProcessWebRequest.
        /// </summary>
        tagInfoFeedRequestStructure m_stRequestStructure;
        //to set last update time
        string m_strLastUpdateTime = "";
        /// <summary>
        /// Pivoted result, rebuilt from scratch on every ProcessFunctionAsync run and bound to the
        /// grid in CallBackOnMainThread; it stays null until the first run, which is why the
        /// callback checks it before binding.
        /// </summary>
        System.Data.DataTable m_objDataTable;
        //a dialogbox controlled form to set 
        //Visualsettings extended visual setting
        CUIVisualSettings m_objUIVisualSettings;
        //Select fields ui
        CFrmUISelectFields m_objFrmUISelectFields;
        string m_strSegmentId = "";
        /// <summary>
        /// Message type passed, together with m_strViewType, to fireApplychartevent when the chart
        /// handler runs.
        /// </summary>
        int m_nMsgType = 1;
        string m_strViewType = "CompactChart";
        //Segment id of the current row
        int m_nSegmentID;
        System.Drawing.Size l_ObjRestoreSize;
        System.Drawing.Point l_objLocation;
        /// <summary>
        /// Collects the non-empty Key cells for the export-to-market-watch event; the handler
        /// clears it after raising the event, so a completed export does not leave keys behind for
        /// the next one.
        /// </summary>
        System.Collections.ArrayList m_objKeyArrayList = new System.Collections.ArrayList();//for export to Marketwatch option
        //Used to give new array list to marketwatch
        System.Collections.ArrayList m_objArrayKeyCollection = new System.Collections.ArrayList();//4.08.1

        #endregion

        #endregion

        #region Public Constructor

        /// <summary>
        /// Sizes the form from the base class's m_nWidth and m_nHeight, applies the shared grid
        /// setup, and records the grid's starting Y position and the form size in base-class
        /// fields. m_objStoredSize is the size the title toggle later puts back.
        /// </summary>
        public CFrmWorldCurrencyForwards()
        {
            // Has to run before the try block, since every statement in it reads or writes the
            // grid and panels that InitializeComponent creates.
            InitializeComponent();
            try
            {
                //Set the width and height for UI

                this.Size = new System.Drawing.Size(m_nWidth, m_nHeight);
                //Set the grid Properties
                SetGridProperties(m_dgvGridView, false);
                //Set the UI BASE Seting
                SetUIChartAndMarketWatchProperties(true, true, false, false);
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                m_objStoredSize = this.Size;
            }
            catch (Exception err)
            {
                // Construction errors are only logged; the constructor still returns normally, so
                // the form can exist with whatever size and grid settings were applied before the
                // failure.
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "CFrmWorldCurrencyForwards()", err.Message, (Int16)Lorvadex_CommonExceptionLevel.ERROR);
                return;
            }
        }
        #endregion

        #region Load Event

        //Load Event
        private void CFrmWorldCurrencyForwards_Load(object sender, EventArgs e)
        {

            try
            {

                // Captured first so the title toggle has a size to put back even if the context
                // menu, which also updates this value, has never been opened.
                m_objStoredSize = this.Size;
                //if WS or chart is loaded from WS then set all attributes irrespective. if last update date changes above would not come if m_bCheckWorkSpaceLoad is true.
                if (!CheckWorkSpaceLoad)
                {
                    //Call Web Service
                    SetAttributes();
                }

                else
                {
                    // For a window loaded from a workspace that is marked maximised, the restore
                    // size and location are pointed at the defaults, so a later restore returns it
                    // to the default rectangle instead of a maximised one. SetAttributes is not
                    // called on this branch.
                    if (m_bMaximize == true)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                // Reset on every load, whichever branch ran.
                CheckWorkSpaceLoad = false;
            }
            catch (Exception err)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "CFrmWorldCurrencyForwards_Load()", err.Message,
                                                      (System.Int16)Lorvadex_CommonExceptionLevel.ERROR);
                return;
            }
        }
        #endregion

        #region Forming And Process Web Request
        //Method to form and process web request
        public void FormAndProcessRequest()
        {
            try
            {
                //Get segment id
                int nSegmentId = (int)enumWCFSegmentTypes.INTL_FOREX;
                // The segment is INTL_FOREX and the instrument type is FORWARDS; both are cast
                // from their enums to int for the request fields.
                int nInstrumentType = (int)enumOPTR_INTL_FOREX_InstrumentType.FORWARDS;
                //Create Request structure
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                // User id, user key and filter criteria are sent as null, so the request is
                // identified only by message code, segment and instrument type.
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                // The enum value is narrowed with Convert.ToInt16, which throws OverflowException
                // if it lies outside the Int16 range; the catch below would then log it and no
                // request would be sent.
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_FOREX_WORLD_CURRENCY_FORWARDS);
                m_stRequestStructure.l_nSegmentId = nSegmentId;
                m_stRequestStructure.l_nInstrumentType = nInstrumentType;
                m_stRequestStructure.l_btFilterCriteria = null;
                //Processs Web request
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (System.Exception err)
            {
                // If this throws, no asynchronous cycle starts, so CallBackOnMainThread never runs
                // to restart the refresh timer that the calling tick stopped.
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", err.Message, (System.Int16)Lorvadex_CommonExceptionLevel.ERROR);
                return;
            }
        }

        //Method to process web request
        private void ProcessWebRequest(System.Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // The last-update suffix is cleared at the start of every request, so title and
                // Tag show the bare caption until CallBackOnMainThread sets a fresh suffix from
                // the new data.
                m_strLastUpdateTime = "";
                // The caption is only rewritten while the title is shown, which keeps the empty
                // Text that the title toggle set when hidden.
                if (this.IsTitleVisible)
                {
                    this.Text = "Forex - World Currency Forwards" + m_strLastUpdateTime;
                }
                // Tag is always updated, because print, print preview and the title toggle read
                // it; after this the base class's StartAsyncProcess begins the worker cycle.
                this.Tag = "Forex - World Currency Forwards" + m_strLastUpdateTime;
                //Start Asynchronous execution - gets the data from the providers async
                StartAsyncProcess();
            }
            catch (System.Exception err)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", err.Message, (System.Int16)Lorvadex_CommonExceptionLevel.ERROR);
                return;
            }
        }
        #endregion

        #region Key Down Event
        //Key Down Event
        private void CFrmWorldCurrencyForwards_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                //for escape key close the form
                if (e.KeyCode == Keys.Escape)
                {
                    // Close is called, but the checks below still run; none of them match Escape
                    // alone, so nothing further happens.
                    this.Close();
                }
                // Ctrl with either the keypad plus or the main-keyboard plus zooms in, and Ctrl
                // with either minus key zooms out. The designer sets KeyPreview, so the form sees
                // these keys before the grid or text box that has focus.
                if (e.Control == true && (e.KeyCode == Keys.Add || e.KeyCode == Keys.Oemplus))
                {
                    // The zoom handlers are called directly because they do not read sender or e.
                    m_btnZoomIn_Click(sender, e);
                    //btnZoomin click
                }
                else if (e.Control == true && (e.KeyCode == Keys.Subtract || e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                    //btnZoomout click
                }
            }
            catch (Exception err)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "CFrmWorldCurrencyForwards_KeyDown()", err.Message,
                                                      (System.Int16)Lorvadex_CommonExceptionLevel.ERROR);
                return;
            }
        }
        #endregion

        #region RefreshTimer and Remaining Events
        //Start Refresh Timer
        private void StartRefreshTimer()
        {
            try
            {
                // Only subscribes the Tick handler and sets the interval; the timer is not started
                // here but by CallBackOnMainThread once the first data has been shown.
                this.m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
                // Timer.Interval is in milliseconds and its setter throws for values below 1, so a
                // non-positive LORVADEX_REFRESH_TIMER_FREQUENCY ends up in the catch below and the
                // interval keeps its previous value.
                this.m_objRefreshTimer.Interval = Convert.ToInt32(LORVADEX_REFRESH_TIMER_FREQUENCY);
            }
            catch (System.Exception err)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "StartRefreshTimer()", err.Message, (System.Int16)Lorvadex_CommonExceptionLevel.ERROR);
                return;
            }
        }
        //Tick Event
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stopped before requesting so the timer cannot fire again while a fetch is
                // running; CallBackOnMainThread restarts it on both its success and its error
                // path, giving one request per cycle from this timer.
                m_objRefreshTimer.Stop();
                FormAndProcessRequest();
            }
            catch (System.Exception err)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_objRefreshTimer_Tick()", err.Message, (System.Int16)Lorvadex_CommonExceptionLevel.ERROR); ;
                return;
            }
        }

        //Stop Refresh Timer
        private void StopRefreshTimer()
        {
            // Also reached from FormClosed, so a pending tick cannot start another request for a
            // window that has already closed.
            m_objRefreshTimer.Stop();
        }
        #endregion

        #region Form Close
        //Form Close
        public void CFrmWorldCurrencyForwards_FormClosed(object sender, FormClosedEventArgs e)
        {
            //Stop the timer
            StopRefreshTimer();
        }
        #endregion

        #region Select Fields
        //Select Fields
        //Update the columnprofile 
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Rebuilds all grid columns from the profile. Clearing first and turning off
                // AutoGenerateColumns means only profile columns appear once a DataSource is
                // bound, and they take their data by DataPropertyName, not by position.
                this.m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
                //Loops till no of selected columns
                for (int nColCount = 0; nColCount < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nColCount++)
                {
                    // Only the first m_nNoOfSelectedColumns attribute entries are used, and zero
                    // leaves the grid with no columns. Name and DataPropertyName both come from
                    // the ASCII bytes of m_btName, so a column shows data only when that name
                    // matches a column of the bound table; the header text comes from
                    // m_btDisplayName.
                    this.m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName),
                                            Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btDisplayName));
                    this.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].DataPropertyName =
                    Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName);
                    this.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].Width =
                    f_objColumnInfo.m_objColumnAttr[nColCount].m_nWidth;
                    // The same alignment is applied to the cells and to the header cell of the
                    // column.
                    this.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].DefaultCellStyle.Alignment =
                    f_objColumnInfo.m_objColumnAttr[nColCount].m_Alignment;
                    this.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].HeaderCell.Style.Alignment =
                    f_objColumnInfo.m_objColumnAttr[nColCount].m_Alignment;
                    // Indexing by nColCount works because the collection was cleared and columns
                    // are added in loop order, so column nColCount is the one just added.
                    if (m_bIsSortingAllowed == false)
                    {
                        m_dgvGridView.Columns[nColCount].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
            }
            catch (Exception err)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", err.Message, 
                                                      (System.Int16)Lorvadex_CommonExceptionLevel.ERROR);
                return;
            }
        }

        //Used to call the select field ui
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {

            try
            {
                //Get the col profile
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                // The current grid layout, including any dragged order and widths, is read back
                // into a new profile and stored in m_objColumnInfo before the dialog opens.
                FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                m_objColumnInfo = objColumnInfo;
                //Get the default profle

                CUIColumnInfo objDefaultProfile = new CUIColumnInfo();
                // The default profile is looked up by the form's Name and passed, alongside the
                // current one, to the select-fields dialog.
                ReturnDefaultProfile(ref objDefaultProfile, this.Name);

                //Create and pass to select field ui
                m_objFrmUISelectFields = new CFrmUISelectFields(objDefaultProfile, m_objColumnInfo);
                // Applying in the dialog runs m_objFrmUISelectFields_m_eventApplySelectFields;
                // because ShowDialog is modal, the dialog is disposed only after the user has
                // closed it.
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (System.Exception err)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSelectFields_Click()", err.Message, (System.Int16)Lorvadex_CommonExceptionLevel.ERROR);
                return;
            }
        }

        //Save the Column Profile
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {

            try
            {
                //Get the col profile
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                // Saves the layout as it currently appears in the grid, not an earlier stored
                // profile, under the form's Name.
                FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                m_objColumnInfo = objColumnInfo;
                WriteXmlUISettings(this.Name, m_objColumnInfo);
                CTopMostMessageBox.Show(SOLVELIA_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception err)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_MenuItemSaveColumnProfile_Click()", err.Message, (Int16)Lorvadex_CommonExceptionLevel.ERROR);
                return;
            }
        }
        //Apply the select fields ui settings
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // The binding is detached while the columns are rebuilt and then reattached, so
                // the new columns pick up the same rows through their DataPropertyName values
                // without waiting for the next refresh.
                object objBoundSource = m_dgvGridView.DataSource;
                m_dgvGridView.DataSource = null;
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                m_dgvGridView.DataSource = objBoundSource;
                // Key and SymbolForChart are read by the chart and export handlers rather than
                // shown to the user; the same three names are hidden again in CallBackOnMainThread
                // after every refresh.
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.Columns["Key"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }
            }
            catch (Exception err)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", err.Message, 
                                    (System.Int16)Lorvadex_CommonExceptionLevel.ERROR);
                return;
            }
        }
        #endregion

        #region Export Excel
        //Export To Excel
        //Export to excel
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The sheet title is fixed, while the second text ends with m_strLastUpdateTime, which
            // is empty while a refresh is pending and carries the last-update suffix after a
            // successful callback.
            SetExcelDataForProcess(m_dgvGridView, "Forex-World Currency Forwards", "Forex >>World Currency Forwards >>" + m_strLastUpdateTime);
        }
        #endregion

        #region Visual Settings
        //To call visualsettings ui
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {

            try
            {
                // The dialog starts from a snapshot of the current grid and label styles taken by
                // FillSettingStructure; applying in the dialog calls
                // m_objVisualSettings_SetNewVisualSettings, which also closes it.
                if (m_dgvGridView != null)
                {
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    // Disposed only after ShowDialog returns, that is after the dialog has been
                    // closed.
                    m_objVisualSettings.Dispose();
                }
            }
            catch (System.Exception err)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", err.Message, (System.Int16)Lorvadex_CommonExceptionLevel.ERROR);
                return;
            }
        }

        //Seth the visual settings
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                // Even rows use the default row style and odd rows the alternating style; both
                // share one fore colour, and the grid background takes the even colour.
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                // The grid font is rebuilt from name, size and style; a size of zero or less makes
                // the Font constructor throw, and the catch then skips all label and header
                // settings below.
                Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = objFont;
                //Label font and color setting
                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    // An empty label colour falls back to the market-watch default, unlike
                    // m_objVisualSettings_SetNewVisualSettings, which applies every colour as
                    // given.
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
                // A missing label font name or a zero size falls back to Tahoma 12 point with
                // style value 1, which is FontStyle.Bold, the same font the designer gives the
                // label.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font f = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = f;
                }
                else
                {
                    Font f = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = f;
                }
                //Col back and fore colors
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    // Header colours are only overwritten when set, so an empty value keeps
                    // whatever the header style already has.
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // The label panel takes the text box's height after the font change, so a larger
                // or smaller label font does not clip or leave a gap.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (System.Exception err)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", err.Message, (Int16)Lorvadex_CommonExceptionLevel.ERROR);
                return;

            }


        }

        //To feel visual setting structure
        private CVisualSettingStructure FillSettingStructure()
        {
            // Snapshot of the live grid and label styles used to seed the visual-settings dialog;
            // it covers the same fields that SetVisualSetting and
            // m_objVisualSettings_SetNewVisualSettings apply.
            CVisualSettingStructure objVisualSetting = new CVisualSettingStructure();

            objVisualSetting.m_stColorEvenColor = this.m_dgvGridView.RowsDefaultCellStyle.BackColor;
            objVisualSetting.m_stColorOddColor = this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
            objVisualSetting.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
            objVisualSetting.m_strFontName = m_dgvGridView.Font.Name;
            // The size comes from the default cell style's font, while name and style come from
            // the grid's own Font.
            objVisualSetting.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
            objVisualSetting.m_nFontStyle = m_dgvGridView.Font.Style;
            objVisualSetting.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
            objVisualSetting.m_stGridColor = m_dgvGridView.GridColor;
            //col fore back color
            objVisualSetting.m_objColumnForeColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
            objVisualSetting.m_objColumnBackColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
            //label back fore and font stirng
            objVisualSetting.m_stLblBackColor = this.m_TxtBoxLabel.BackColor;
            objVisualSetting.m_stLblForeColor = this.m_TxtBoxLabel.ForeColor;
            objVisualSetting.m_strLblFontName = this.m_TxtBoxLabel.Font.Name;
            objVisualSetting.m_nLblFontSize = this.m_TxtBoxLabel.Font.Size;
            objVisualSetting.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            return objVisualSetting;

        }

        //New Visual Settings event
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                // Unlike SetVisualSetting, every value here is applied as given, with no fallback
                // for empty colours or a missing label font.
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
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                // A zero or negative label font size makes this constructor throw, and the catch
                // then skips the panel resize, the workspace copy, closing the dialog and saving.
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
                // Kept as the workspace copy whose font size the zoom buttons update and whose
                // label colours LostFocus reads back.
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // The dialog is closed from inside its own apply event, which lets ShowDialog
                // return in the menu handler so it can dispose the dialog.
                m_objVisualSettings.Close();
                if (f_bSave)
                {

                    // Written to the per-form XML settings only when the dialog asked for saving;
                    // otherwise the change is only held in memory.
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }

            }
            catch (System.Exception err)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "ConvertDateTimeToMsgTimeStamp()", err.Message, 
                                                    (System.Int16)Lorvadex_CommonExceptionLevel.ERROR);
                return;
            }

        }
        #endregion

        #region Print & Print Preview

        //To handle Print Preview
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Repaints the form before the preview is built; the plain print handler skips
                // this step.
                this.Refresh();
                // Tag holds the caption plus any last-update suffix and serves as both title and
                // header text; ToString throws if Tag is null, which the catch logs.
                string strHeaderInfo = this.Tag.ToString();
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strHeaderInfo);
                PrintPreview();
            }
            catch (System.Exception err)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", err.Message, (System.Int16)Lorvadex_CommonExceptionLevel.ERROR);
                return;
            }
        }
        //To handle Printing
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Same printer parameters as the preview, taken from Tag, but sent straight to
                // Print.
                string strHeaderInfo = this.Tag.ToString();
                SetPrinterParameters(this.m_dgvGridView, this.Tag.ToString(), strHeaderInfo);
                Print();
            }
            catch (System.Exception err)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrint_Click()", err.Message, 
                                                    (System.Int16)Lorvadex_CommonExceptionLevel.ERROR);
                return;
            }
        }



        #endregion

        #region Show Hide Menu

        //Method to handle float event
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // SetAttributes sets Checked from m_bIsFloatWindow, and CheckedChanged fires only
                // when the value actually changes, so a saved floating state is applied through
                // this same handler at load.
                if (m_ToolStripMenuItemFloat.Checked)
                {



                    // The location is kept so that unchecking Float can put the window back where
                    // it was before floating.
                    m_objFloatLocation = this.Location;
                    // Clearing MdiParent turns the child into a top-level window before
                    // FloatChildWindow(true) runs.
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    //Float CHild Window
                    FloatChildWindow(true);

                }
                else
                {
                    // Puts back the location saved when Float was last checked, then lets
                    // FloatChildWindow(false) handle the rest.
                    this.Location = m_objFloatLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (System.Exception err)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", err.Message, 
                                                      (System.Int16)Lorvadex_CommonExceptionLevel.ERROR);
                return;
            }
        }

        //Method to handle windows title visibility 
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Showing the title brings back the control box and the caption from Tag; hiding
                // it clears both, and m_bIsTitileVisible records the choice for SetAttributes to
                // read back.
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
                // The outer size is reset to m_objStoredSize, last captured when the context menu
                // opened or the form loaded, so toggling the caption does not leave the window
                // resized.
                this.Size = m_objStoredSize;
            }
            catch (System.Exception err)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTitle_CheckedChanged()", err.Message, 
                                                    (System.Int16)Lorvadex_CommonExceptionLevel.ERROR);
                return;
            }
        }
        /// <summary>
        /// Shows or hides the zoom-button panel and records the choice in m_bHeader, which
        /// SetAttributes copies back into this menu item's check.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemHeader.Checked)
                {
                    this.m_PanelHeader.Visible = true;
                    m_bHeader = true;
                }
                else
                {
                    this.m_PanelHeader.Visible = false;
                    m_bHeader = false;
                }
            }
            catch (System.Exception err)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemHeader_CheckedChanged()", err.Message, 
                                                      (System.Int16)Lorvadex_CommonExceptionLevel.ERROR);
                return;
            }
        }

        //Method to Zoom the font size
        //Default Font Size is 8.25
        int m_nCurrentFont;
        /// <summary>
        /// Raises the grid font size by 2 while the rounded size is 20 or less, so the largest size
        /// reached is 22; the designer's 8.25 rounds to 8 and goes to 10, then 12, and so on.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                // Puts this child above its siblings first, as the mouse-up handlers do.
                this.BringToFront();
                // Convert.ToInt32 rounds to the nearest integer with ties to even, so 8.5 becomes
                // 8 and 9.5 becomes 10 before the step is added.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont += 2;
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    // The workspace copy is kept in step so anything reading
                    // m_objVisualSettingWorkSpace, such as SetAttributes when VisualSettings is
                    // set, sees the zoomed size.
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (System.Exception err)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", err.Message, (System.Int16)Lorvadex_CommonExceptionLevel.ERROR);
                return;
            }
        }

        //Zoom out
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                // Lowers the size by 2 only while the rounded size is 10 or more, so the smallest
                // result is 8; starting from 8.25, or from 9, nothing changes.
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont -= 2;
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception err)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", err.Message, 
                                                    (System.Int16)Lorvadex_CommonExceptionLevel.ERROR);
                return;
            }
        }

        #endregion
        #region Context Menu Event
        //Context Menu
        //used to handle export to excel button
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {

            // Export is disabled when the privilege check, made against the BSE_CM segment value,
            // returns 0. Whatever the outcome, the handler ends by storing the form's size, which
            // the title toggle puts back.
            if (CUIFunctions.IsUserPrivilegesAllowed((int)TickerPlant_Global.enumWCFSegmentTypes.BSE_CM,
                                         (int)enumUserPrivileges.EXPORT_EXCEL) == 0)
            {
                this.m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else
            {
                //export to excel button enables only if there exists alteast one record in grid and exists atleast 1 col other than fixed cols.
                if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= 3)
                {
                    // With the privilege granted, export still needs at least one row and more
                    // than three columns; a grid with rows but only three columns, hidden ones
                    // included, stays disabled.
                    this.m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    // After the row and column checks, the global CUIFunctions.ExportToExcel
                    // switch decides.
                    if (CUIFunctions.ExportToExcel == true)
                    {
                        this.m_ToolStripMenuItemExportExcel.Enabled = true;
                    }
                    else
                    {
                        this.m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                }
            }
           
            //this will be used for storing the size of the form
            m_objStoredSize = this.Size;
        }
        #endregion

        #region Column Width Change
        //Method to store changed columnwidth after adjusting to ColInfo structure
        //event is fired once the user changes col width
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Writes the new width into the profile entry at the column's display position; this
            // relies on m_objColumnInfo being set and holding an entry at that position, and there
            // is no catch, so a failure leaves the event handler.
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width; ;
        }
        #endregion

        #region Mouse Up
        //Method to handle control on top once it is clicked
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            // Clicking the header panel, or releasing the mouse over the grid, brings this child
            // window to the front.
            this.BringToFront();
        }
        //Method to handle control on top once it is clicked
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }
        #endregion
        #region Scroll Bars
        //Method to set the scroll bars and to uncheck all the buttons
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                // The grid's scroll bars are set, every item in the ScrollBars submenu is
                // unchecked, and then only the item matching the new value is checked, so for any
                // of the four values exactly one item shows as checked.
                this.m_dgvGridView.ScrollBars = f_objScrollBar;
                foreach (ToolStripMenuItem objStrip in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    objStrip.Checked = false;
                }
                // The base class's ScrollBars property is set too, and SetAttributes passes it
                // back in, so the chosen mode is reapplied whenever attributes are set.
                this.ScrollBars = f_objScrollBar;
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
            catch (Exception err)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", err.Message, 
                                                    (System.Int16)Lorvadex_CommonExceptionLevel.ERROR);
                return;
            }
        }

        //Method to set the properties separately for Scroll Bars
        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {
        }
        //Method to handle Scroll of Type None
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.None);
        }

        //Method to handle Scroll of Type Horizontal
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Horizontal);
        }
        //Method to handle Scroll of Type Vertical
        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Vertical);
        }

        //Method to handle Scroll of Type Both
        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Both);
        }
        #endregion
        #region Column Display Changed Event
        //Method to change the column index by dragging
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Rebuilt from the grid after each drag-reorder, because the width handler indexes
                // this profile by DisplayIndex.
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;
            }
            catch (Exception err)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", err.Message, 
                                                      (System.Int16)Lorvadex_CommonExceptionLevel.ERROR);
                return;
            }
        }
        #endregion
        #region Set Attributes
        //Method to Set Attributes of the form when it is initialized
        public void SetAttributes()
        {
            try
            {

                // The Tag starts as the bare caption; print and the title toggle read it, and
                // CallBackOnMainThread later adds the last-update suffix.
                this.Tag = "Forex - World Currency Forwards";

                //get form info and update the param
                if (m_objColumnInfo == null)
                {
                    // An existing m_objColumnInfo is kept; only when it is null is a profile read
                    // by the form's Name.
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                UpdateColumnProfileInGridView(m_objColumnInfo);
                // Subscribes the tick handler and sets the interval; the timer only starts after
                // the first callback.
                StartRefreshTimer();
                this.ContextMenuStrip = m_ContextMenuStrip;
                // Setting Checked from the stored flags raises CheckedChanged only when the value
                // differs from the designer default, so a saved hidden header, hidden title or
                // floating state is applied through the same handlers a menu click uses.
                this.m_ToolStripMenuItemHeader.Checked = m_bHeader;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                //To set The Visual settings
                if (VisualSettings != null)
                {
                    // When VisualSettings is set, it is the stored workspace copy
                    // m_objVisualSettingWorkSpace that gets applied, not the VisualSettings value
                    // itself.
                    CVisualSettingStructure objVisualSetting = m_objVisualSettingWorkSpace;
                    SetVisualSetting(objVisualSetting);
                }
                else
                {
                    // Otherwise settings are read by form Name and kept as the workspace copy that
                    // zoom and the label's LostFocus use later.
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }

                //Form and process request form 
                FormAndProcessRequest();
                // Scroll bars and label are applied after the first request has been started.
                SetScrollBars(this.ScrollBars);
                // Setting Text raises TextChanged, which copies the same value back into
                // m_strLabel.
                m_TxtBoxLabel.Text = m_strLabel;
                // The designer checks Label by default, so this raises its handler, and hides the
                // panel, only when the stored flag is false.
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
            }
            catch (Exception err)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "SetAttributes()", err.Message, 
                                                      (System.Int16)Lorvadex_CommonExceptionLevel.ERROR);
                return;
            }
        }

        #endregion
        #region Create Command Key
        //Used to Create Command key
        private void CreateChartKey()
        {
            try
            {
                /*
                    3. Create the Key with the available information
                    Note: This key will be send to the chart to get the snapshot for a particular stock
                 */
                //4.08.1 start

                int nSegmentID = 0;
                // These locals hold per-row values read from the provider table while building
                // each key.
                string strSegment = "";
                int nInstrumentType = 0;
                string strInstrument = "";
                int nAssetCode = 0;
                string strKey = "";
                int nPrice = 0;
                string dblStrikePrice = "";
                int nMaturityDate = 0;
                string dblExpiryDate = "";
                string strOption = "";
                int nUnderlyingSymbol = 0;
                string strSymbolForOldChart = "";
                string strSeriesForOldChart = "";
                string symbol = "", strDisplayName = "";
                // Takes the same lock that ProcessFunctionAsync already holds when it calls here;
                // C# locks are re-entrant on the same thread, so this does not block.
                lock (m_objDataSet)
                {
                    // Table 0 has to exist, which the caller checks through Tables.Count; with no
                    // rows nothing is added or changed.
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        //Adding Key Column in MarkectDepthByLevel                        
                        if (m_objDataSet.Tables[0].Columns.Contains("Key") == false)
                        {
                            // Key, SymbolForChart and SeriesForChart are appended only if missing,
                            // so a table that already has them keeps those columns and only the
                            // values are overwritten below.
                            m_objDataSet.Tables[0].Columns.Add("Key");
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains("SymbolForChart") == false)
                        {
                            m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains("SeriesForChart") == false)
                        {
                            m_objDataSet.Tables[0].Columns.Add("SeriesForChart");
                        }
                        for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                        {
                            if (m_objDataSet.Tables[0].Columns.Contains("Symbol"))
                            {
                                symbol = m_objDataSet.Tables[0].Rows[i]["Symbol"].ToString();
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_CURRENCYNAME))
                            {
                                strDisplayName = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CURRENCYNAME].ToString();
                                // The currency name is copied into SymbolForChart, which the chart
                                // handler later turns into a series such as FOREX followed by the
                                // name.
                                m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = strDisplayName;
                            }

                            string strTemp = symbol;
                            // The asset code comes from the NFT code column when present,
                            // otherwise from WELNORIXCode; Convert.ToInt32 throws on DBNull or
                            // non-numeric text, which ends the whole loop through the catch.
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                                nAssetCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NFTCODE]);
                            else if (m_objDataSet.Tables[0].Columns.Contains("WELNORIXCode"))
                                nAssetCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i]["WELNORIXCode"]);
                            //skip rows without an asset code
                            if (nAssetCode != 0)
                            {
                                // strTemp was just copied from symbol, so symbol equals strTemp
                                // here and, in practice, only the non-zero asset code decides
                                // whether a row goes on to key creation.
                                if (symbol.Equals(strTemp) || strSymbolForOldChart.Equals(strTemp))
                                {
                                    if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSEGMENTID))
                                    {
                                        m_nSegmentID = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NSEGMENTID]);
                                        nSegmentID = m_nSegmentID;
                                    }
                                    if (m_objDataSet.Tables[0].Columns.Contains("Instrument"))
                                        strInstrument = m_objDataSet.Tables[0].Rows[i]["Instrument"].ToString();
                                    if (m_objDataSet.Tables[0].Columns.Contains("Segment"))
                                        strSegment = m_objDataSet.Tables[0].Rows[i]["Segment"].ToString();
                                    if (m_objDataSet.Tables[0].Columns.Contains("nInstrumentType"))
                                        nInstrumentType = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i]["nInstrumentType"]);
                                    if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE))
                                    {
                                        // A DBNull strike price becomes 0; otherwise the value is
                                        // multiplied by 100, so a strike of 75 becomes 7500.
                                        if (Convert.IsDBNull(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NSTRIKE_PRICE]))
                                        {

                                            nPrice = 0;
                                        }
                                        else
                                        {

                                            nPrice = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                            nPrice = nPrice * 100;
                                        }
                                    }
                                    else
                                        nPrice = 0;
                                    if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_))
                                        nMaturityDate = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SEXPIRY_DATE_]);
                                    if (m_objDataSet.Tables[0].Columns.Contains("sOptionType"))
                                        strOption = m_objDataSet.Tables[0].Rows[i]["sOptionType"].ToString();
                                    if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXPIRY_DATE_VALUE))
                                        dblExpiryDate = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SEXPIRY_DATE_VALUE].ToString();
                                    if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUIMN_UNDERLYING_UNIQUE_IDENTIFIER))
                                        nUnderlyingSymbol = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUIMN_UNDERLYING_UNIQUE_IDENTIFIER]);

                                    // A Segment text equal to the forex constant forces the
                                    // INTL_FOREX segment even when the segment-id column gave some
                                    // other value.
                                    if (strSegment == TERMINAL_COLUMN_FOREX_INTL_FOREX)
                                        nSegmentID = (int)(TickerPlant_Global.enumWCFSegmentTypes.INTL_FOREX);
                                    if (nSegmentID == (int)TickerPlant_Global.enumWCFSegmentTypes.INTL_FOREX)
                                    {
                                        // The instrument text FWD sets instrument type 1 before
                                        // the key is built.
                                        if (strInstrument == "FWD")
                                        {
                                            nInstrumentType = 1;
                                        }
                                        // The key is built from segment, instrument type, asset
                                        // code and the symbol's ASCII bytes, and comes back
                                        // through strKey by reference.
                                        if (CINTL_FOREXSpotTouchlineDetail.CreateKey(nSegmentID, nInstrumentType, nAssetCode, Encoding.ASCII.GetBytes(symbol), ref strKey) == ((int)enumOPTR_INTL_FOREX_KeyCreateionValues.ERROR_IN_KEY_CREATION))
                                        {
                                            // When key creation fails, this row is left without a
                                            // key and the loop moves on to the next row.
                                            continue;
                                        }
                                        // Only rows in the INTL_FOREX segment with a non-zero
                                        // asset code and a successful key creation get a Key
                                        // value.
                                        m_objDataSet.Tables[0].Rows[i]["Key"] = strKey;
                                    }


                                }
                            }
                        }

                    }

                }
            }
            catch (Exception err)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "CreateChartKey()", err.Message, 
                                                      (System.Int16)Lorvadex_CommonExceptionLevel.ERROR);
                return;
            }

        }

        #endregion
        #region Label functions
        //added on 05032009
        //Method to handle label visibility or lable checkbox 
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {

                // Shows or hides the heading panel and records the choice in m_bIsLabelVisible,
                // which SetAttributes restores into this item's check.
                if (this.m_ToolStripMenuItemLabel.Checked)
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
            catch (System.Exception err)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemLabel_CheckedChanged()", err.Message, 
                                                      (System.Int16)Lorvadex_CommonExceptionLevel.ERROR);
                return;
            }
        }
        //method to handle mouse down event on label
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // The placeholder is compared in upper case because the text box forces
                // CharacterCasing.Upper; clicking it selects the whole placeholder so typing
                // replaces it.
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.SelectAll();
                }
                // Edit colours are shown while the heading is being edited; LostFocus puts the
                // configured colours back.
                m_TxtBoxLabel.BackColor = SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
            }
            catch (Exception err)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_MouseDown()", err.Message, (Int16)Lorvadex_CommonExceptionLevel.ERROR);
                return;
            }
        }
        //method to handle key down event on label
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter calls Focus on the body panel to move away from the text box instead of
                // inserting anything.
                if (e.KeyData == Keys.Return)
                {
                    m_PanelBody.Focus();
                }
                else
                {
                    // Any other key clears the placeholder first; KeyDown runs before the typed
                    // character is inserted, so the heading starts with that character.
                    if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                    {
                        m_TxtBoxLabel.Text = "";
                    }

                }
            }
            catch (Exception err)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_KeyDown()", err.Message, (Int16)Lorvadex_CommonExceptionLevel.ERROR);
                return;
            }

        }
        //method to handlel label text change event.

        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            // Every edit is copied into m_strLabel, the value SetAttributes writes back into the
            // text box.
            m_strLabel = m_TxtBoxLabel.Text;
        }
        //Method for lost focus event
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            // Reads m_objVisualSettingWorkSpace, so it needs SetAttributes or a visual-settings
            // apply to have set that field first; an empty stored colour falls back to the
            // market-watch default.
            m_TxtBoxLabel.BackColor = this.m_objVisualSettingWorkSpace.m_stLblBackColor != Color.Empty ? this.m_objVisualSettingWorkSpace.m_stLblBackColor : CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            m_TxtBoxLabel.ForeColor = this.m_objVisualSettingWorkSpace.m_stLblForeColor != Color.Empty ? this.m_objVisualSettingWorkSpace.m_stLblForeColor : CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
        }


        #endregion

        #region Context Menu Events

        //Method to handle chart click event	ack grid
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                //Previously the Chart was working on Symbol & Segment, now it is working on Symbol & Series  - 
                //-that is, it works only on Full BoardLot MBP

                if (m_dgvGridView.RowCount <= 0)
                {
                    return;
                }
                string strSeries = "";
                string strKey = "";
                string strSegmentID = "";
                string strSymbol = "";
                if (m_dgvGridView.SelectedCells.Count > 0)
                {

                    // Works on the row of the first selected cell; the right-click handler selects
                    // the cell under the pointer before the menu is used.
                    int nRowIndex = this.m_dgvGridView.SelectedCells[0].RowIndex;

                    // A missing Key or SymbolForChart column throws here and is swallowed, leaving
                    // the key or symbol empty while the chart event still fires below.
                    try
                    {

                        if ((m_dgvGridView.Rows[nRowIndex].Cells["Key"].Value != null) && m_dgvGridView.Rows[nRowIndex].Cells["Key"].Value != "")
                        {
                            strKey = m_dgvGridView.Rows[nRowIndex].Cells["Key"].Value.ToString();
                        }
                        if (m_dgvGridView.Rows[nRowIndex].Cells["SymbolForChart"].Value != null && m_dgvGridView.Rows[nRowIndex].Cells["SymbolForChart"].Value != "")
                        {
                            strSymbol = Convert.ToString(m_dgvGridView.Rows[nRowIndex].Cells["SymbolForChart"].Value);
                        }
                    }

                    catch (Exception)
                    {
                    }
                    // The series is the fixed text FOREX, a space and the trimmed symbol, so a
                    // SymbolForChart of " EUR " gives "FOREX EUR".
                    strSegmentID = "FOREX";
                    strSeries = strSegmentID + " " + strSymbol.Trim();

                }
                // With no cell selected the event still fires, with an empty key and an empty
                // series.
                fireApplychartevent(m_nMsgType,m_strViewType , strKey, strSeries);
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", err.Message, 
                                                      (System.Int16)Lorvadex_CommonExceptionLevel.ERROR);
                return;
            }
        }
        //for export to Marketwatch option
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            //Type cast the sender into Menut strip item to access the variables inside the menu

            try
            {
                string strKey = "";
                // An empty grid exports nothing and raises no event.
                if (m_dgvGridView.RowCount <= 0)
                {
                    return;
                }
                m_objArrayKeyCollection.Clear();//4.08.1
                for (int iCount = 0; iCount < m_dgvGridView.Rows.Count; iCount++)
                {

                    // Rows are scanned in grid order, and each key that reads as non-empty is
                    // added to m_objKeyArrayList.
                    if (m_dgvGridView.Rows[iCount].Cells["Key"].Value != null)
                    {
                        strKey = m_dgvGridView.Rows[iCount].Cells["Key"].Value.ToString();
                    }
                    if (strKey != "" && strKey != null)
                    {
                        m_objKeyArrayList.Add(m_dgvGridView.Rows[iCount].Cells["Key"].Value);
                    }
                }
                // InsertMsgCode receives the list by reference before it is handed to the
                // market-watch export event.
                CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                fireEventExportToMarketWatch(m_objKeyArrayList);
                //3.0.0.1 For Releasing The Memory
                m_objKeyArrayList.Clear();

            }
            catch (System.Exception err)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportToMarketWatch_Click()", err.Message, 
                                                      (System.Int16)Lorvadex_CommonExceptionLevel.ERROR);
                return;
            }
        }
        #endregion
        #region Mouse Down Event
        //To select cell on right mouse click
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // A right click first reruns the context-menu opening logic, which reads
                    // neither argument, so null is passed for both; then the cell under the
                    // pointer is selected.
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo hitTest = m_dgvGridView.HitTest(e.X, e.Y);
                    // HitTest returns -1 for a row or column index outside the cells, such as
                    // headers or empty space, and those clicks select nothing.
                    if (hitTest.RowIndex >= 0 && hitTest.ColumnIndex >= 0)
                    {
                        m_dgvGridView[hitTest.ColumnIndex, hitTest.RowIndex].Selected = true;
                    }
                }
            }
            catch (System.Exception err)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", err.Message, 
                                                    (System.Int16)Lorvadex_CommonExceptionLevel.ERROR);
                return;
            }
        }
        #endregion
        #region Window Options
        //Option to copy the window info in runtime and create a window in the workspace
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Hands this form to the copy-object event.
                fireEventCopyObject(this);
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog(enumWebServicesFileNames.CFrmWorldCurrencyForwards.ToString(), "m_ToolStripMenuItemCopyObject_Click()", err.Message, (short)1);
                return;
            }
        }
        //Option to cut the window info in runtime and create a window in the workspace
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Hands this form to the cut-object event.
                fireEventCutObject(this);
            }
            catch (Exception err)
            {
                CErrorLog.WriteLog(enumWebServicesFileNames.CFrmWorldCurrencyForwards.ToString(), "m_ToolStripMenuItemCutObject_Click()", err.Message, (short)1);
                return;
            }
        }
        //Option to close the window
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        //Option to minimize the window
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            // Minimising sets m_bMinimize and clears m_bMaximize; the Restore handler reads both
            // flags to decide what to do.
            this.WindowState = FormWindowState.Minimized;
            //check whether window is already minimized or not
            if (m_bMinimize == false)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;

        }
        //Option to maximize the window
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;
            if (m_bMaximize == false)
            {
                //check previously minimized or not
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                }
                // Marks the window maximised, with any minimised state already cleared, before
                // passing it to Maximise.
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
        //Option to restore the window
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // A window still flagged as workspace-loaded goes back to its default size and
            // location, and the flag is cleared so the next restore uses the normal rules.
            if (m_bCheckWorkSpaceLoad)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                // Not maximised: a window minimised through the menu is maximised again, and
                // otherwise nothing happens.
                if (m_bMaximize == false)
                {
                    //check previously minimized or not
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                        m_bMaximize = true;
                        Maximise(this);
                    }
                }
                else
                {
                    // Maximised: the saved restore size and location are applied and both flags
                    // cleared.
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

        #region Process Function Async
        /// <summary>
        /// Holds the m_objDataSet lock for its whole body, so CallBackOnMainThread, which takes the
        /// same lock, cannot read a half-built result. It touches no controls; every grid and
        /// caption update happens in the callback.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            //Write the code which is to be executed in the worker thread in this method
            //This method will be executed in a seperate thread, You may use this method to get data 
            //form the lorvadex distributor

            lock (m_objDataSet)
            {
                //Temp string
                string strSymbol = "";
                string strOneMonth = "";
                string strTwoMonth = "";
                string strThreeMonth = "";
                string strSixMonth = "";
                string strOneYear = "";
                string strDisplayName = "";

                //for checking the rows only for distinct currency
                System.Collections.Hashtable hstbl = new System.Collections.Hashtable();
                //iteration flag
                int nCount = 0;

                //Create the DataTable
                m_objDataTable = new System.Data.DataTable();
                // Six display columns plus key and SymbolForChart; the constant names have to
                // match the profile's column names, because grid columns bind by DataPropertyName.
                System.Data.DataColumn col_1 = new System.Data.DataColumn("Symbol");
                System.Data.DataColumn col_2 = new System.Data.DataColumn(TERMINAL_COLUMN_ONEMONTH_BIDASK);
                System.Data.DataColumn col_3 = new System.Data.DataColumn(TERMINAL_COLUMN_TWOMONTHS_BIDASK);
                System.Data.DataColumn col_4 = new System.Data.DataColumn(TERMINAL_COLUMN_THREEMONTHS_BIDASK);
                System.Data.DataColumn col_5 = new System.Data.DataColumn(TERMINAL_COLUMN_SIXMONTHS_BIDASK);
                System.Data.DataColumn col_6 = new System.Data.DataColumn(TERMINAL_COLUMN_ONEYEAR_BIDASK);
                // This column is named key in lower case; when each output row is added, it and
                // SymbolForChart are filled from the source row's items at positions 18 and 19, so
                // their content follows the provider's column order, not a column name.
                System.Data.DataColumn col_7 = new System.Data.DataColumn("key");
                System.Data.DataColumn col_8 = new System.Data.DataColumn("SymbolForChart");

                m_objDataTable.Columns.Add(col_1);
                m_objDataTable.Columns.Add(col_2);
                m_objDataTable.Columns.Add(col_3);
                m_objDataTable.Columns.Add(col_4);
                m_objDataTable.Columns.Add(col_5);
                m_objDataTable.Columns.Add(col_6);

                m_objDataTable.Columns.Add(col_7);
                m_objDataTable.Columns.Add(col_8);

                //Raise an event to get the data from the provider
                //Second param is used to connect between the form and the event

                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                //Check for null dataset and table count
                if (m_objDataSet != null && m_objDataSet.Tables.Count > 0)
                {
                    //Form the command key
                    CreateChartKey();

                    //for filtering the data
                    System.Data.DataView dv = new DataView();

                    // Walks the provider rows in order; the hashtable lets only the first row of
                    // each display name produce an output row, so output order follows first
                    // appearance.
                    for (int j = 0; j < m_objDataSet.Tables[0].Rows.Count; j++)
                    {
                        // ToString turns DBNull into an empty string, which then goes through the
                        // default branch as the filter '%%' and matches every row with a non-null
                        // DisplayName.
                        strDisplayName = m_objDataSet.Tables[0].Rows[j][TERMINAL_UIBASE_COLUMNINFO_DISPLAY_NAME].ToString();
                        if (!hstbl.ContainsKey(strDisplayName))
                        {
                            hstbl.Add(strDisplayName, strDisplayName);

                            switch (strDisplayName)
                            {
                                case "AUD":
                                    {
                                        // Each case filters the table's shared DefaultView to rows
                                        // whose DisplayName contains the code, grouping all tenor
                                        // rows of that currency; for these codes the default
                                        // branch would build the same filter.
                                        dv = m_objDataSet.Tables[0].DefaultView;
                                        dv.RowFilter = "DisplayName like '%AUD%'";
                                    }
                                    break;
                                case "CAD":
                                    {
                                        dv = m_objDataSet.Tables[0].DefaultView;
                                        dv.RowFilter = "DisplayName like '%CAD%'";
                                    }
                                    break;
                                case "CHF":
                                    {
                                        dv = m_objDataSet.Tables[0].DefaultView;
                                        dv.RowFilter = "DisplayName like '%CHF%'";
                                    }
                                    break;
                                case "DKK":
                                    {
                                        dv = m_objDataSet.Tables[0].DefaultView;
                                        dv.RowFilter = "DisplayName like '%DKK%'";
                                    }
                                    break;
                                case "EUR":
                                    {
                                        dv = m_objDataSet.Tables[0].DefaultView;
                                        dv.RowFilter = "DisplayName like '%EUR%'";
                                    }
                                    break;
                                case "GBP":
                                    {
                                        dv = m_objDataSet.Tables[0].DefaultView;
                                        dv.RowFilter = "DisplayName like '%GBP%'";
                                    }
                                    break;
                                case "HKD":
                                    {
                                        dv = m_objDataSet.Tables[0].DefaultView;
                                        dv.RowFilter = "DisplayName like '%HKD%'";
                                    }
                                    break;
                                case "JPY":
                                    {
                                        dv = m_objDataSet.Tables[0].DefaultView;
                                        dv.RowFilter = "DisplayName like '%JPY%'";
                                    }
                                    break;
                                case "NZD":
                                    {
                                        dv = m_objDataSet.Tables[0].DefaultView;
                                        dv.RowFilter = "DisplayName like '%NZD%'";
                                    }
                                    break;
                                case "SGD":
                                    {
                                        dv = m_objDataSet.Tables[0].DefaultView;
                                        dv.RowFilter = "DisplayName like '%SGD%'";
                                    }
                                    break;
                                case "THB":
                                    {
                                        dv = m_objDataSet.Tables[0].DefaultView;
                                        dv.RowFilter = "DisplayName like '%THB%'";
                                    }
                                    break;
                                case "ZAR":
                                    {
                                        dv = m_objDataSet.Tables[0].DefaultView;
                                        dv.RowFilter = "DisplayName like '%ZAR%'";
                                    }
                                    break;
                                case "INR":
                                    {
                                        dv = m_objDataSet.Tables[0].DefaultView;
                                        dv.RowFilter = "DisplayName like '%INR%'";
                                    }
                                    break;
                                default:
                                    {
                                        dv = m_objDataSet.Tables[0].DefaultView;
                                        // Single quotes are doubled so a name such as O'X becomes
                                        // '%O''X%' inside the filter expression instead of ending
                                        // the literal early.
                                        dv.RowFilter = "DisplayName like '%" + strDisplayName.Replace("'", "''") + "%'";
                                    }
                                    break;

                            }

                            // Counters and tenor strings are reset for each new display name, so a
                            // currency with no row for a tenor gets an empty cell.
                            nCount = 0;
                            strOneMonth = "";
                            strTwoMonth = "";
                            strThreeMonth = "";
                            strSixMonth = "";
                            strOneYear = "";

                            // Non-INR symbols mark tenors as \01M, \02M, \03M, \06M and \01Y; each
                            // matching row overwrites its tenor, so the last matching row in the
                            // view wins.
                            if (strDisplayName != "INR")
                            {
                                nCount = 0;
                                for (; nCount < dv.Count; nCount++)
                                {
                                    strSymbol = dv[nCount]["Symbol"].ToString();
                                    if (strSymbol.Contains(@"\01M"))
                                    {
                                        // Each cell is best buy and best sell joined by a slash,
                                        // so a buy of 1.2 and a sell of 1.3 give "1.2/1.3"; DBNull
                                        // parts become empty text on either side of the slash.
                                        strOneMonth = dv[nCount][TERMINAL_COLUMN_BEST_BUY_PRICE].ToString() + "/" + dv[nCount][TERMINAL_COLUMN_BEST_SELL_PRICE].ToString();
                                    }
                                    else if (strSymbol.Contains(@"\02M"))
                                    {
                                        strTwoMonth = dv[nCount][TERMINAL_COLUMN_BEST_BUY_PRICE].ToString() + "/" + dv[nCount][TERMINAL_COLUMN_BEST_SELL_PRICE].ToString();
                                    }
                                    else if (strSymbol.Contains(@"\03M"))
                                    {
                                        strThreeMonth = dv[nCount][TERMINAL_COLUMN_BEST_BUY_PRICE].ToString() + "/" + dv[nCount][TERMINAL_COLUMN_BEST_SELL_PRICE].ToString();
                                    }
                                    else if (strSymbol.Contains(@"\06M"))
                                    {
                                        strSixMonth = dv[nCount][TERMINAL_COLUMN_BEST_BUY_PRICE].ToString() + "/" + dv[nCount][TERMINAL_COLUMN_BEST_SELL_PRICE].ToString();
                                    }
                                    else if (strSymbol.Contains(@"\01Y"))
                                    {
                                        strOneYear = dv[nCount][TERMINAL_COLUMN_BEST_BUY_PRICE].ToString() + "/" + dv[nCount][TERMINAL_COLUMN_BEST_SELL_PRICE].ToString();
                                    }

                                }
                            }
                            else
                            {
                                // INR rows use a different marker set: 0M, 1M, 2M, 5M and 11M,
                                // each preceded by a space, fill the one-month, two-month,
                                // three-month, six-month and one-year slots in that order.
                                nCount = 0;
                                for (; nCount < dv.Count; nCount++)
                                {
                                    strSymbol = dv[nCount]["Symbol"].ToString();
                                    // Markers are tested in order with else-if, so a symbol
                                    // containing several goes to the first one matched; " 11M"
                                    // does not contain " 1M", so the one-year slot can still be
                                    // filled.
                                    if (strSymbol.Contains(" 0M"))
                                    {
                                        strOneMonth = dv[nCount][TERMINAL_COLUMN_BEST_BUY_PRICE].ToString() + "/" + dv[nCount][TERMINAL_COLUMN_BEST_SELL_PRICE].ToString();
                                    }
                                    else if (strSymbol.Contains(" 1M"))
                                    {
                                        strTwoMonth = dv[nCount][TERMINAL_COLUMN_BEST_BUY_PRICE].ToString() + "/" + dv[nCount][TERMINAL_COLUMN_BEST_SELL_PRICE].ToString();
                                    }
                                    else if (strSymbol.Contains(" 2M"))
                                    {
                                        strThreeMonth = dv[nCount][TERMINAL_COLUMN_BEST_BUY_PRICE].ToString() + "/" + dv[nCount][TERMINAL_COLUMN_BEST_SELL_PRICE].ToString();
                                    }
                                    else if (strSymbol.Contains(" 5M"))
                                    {
                                        strSixMonth = dv[nCount][TERMINAL_COLUMN_BEST_BUY_PRICE].ToString() + "/" + dv[nCount][TERMINAL_COLUMN_BEST_SELL_PRICE].ToString();
                                    }
                                    else if (strSymbol.Contains(" 11M"))
                                    {
                                        strOneYear = dv[nCount][TERMINAL_COLUMN_BEST_BUY_PRICE].ToString() + "/" + dv[nCount][TERMINAL_COLUMN_BEST_SELL_PRICE].ToString();
                                    }
                                }
                            }
                            //add the row for each parsing

                            m_objDataTable.Rows.Add(new object[] {strDisplayName ,strOneMonth ,strTwoMonth,strThreeMonth,
                                     strSixMonth,strOneYear,
                                     m_objDataSet.Tables[0].Rows[j].ItemArray[18].ToString(),m_objDataSet.Tables[0].Rows[j].ItemArray[19].ToString() });
                        }

                    }


                }


            }
        }
        #endregion

        #region Call Back On Main Thread
        /// <summary>
        /// Runs on the UI thread, binds the newly built table, and ends every cycle by hiding
        /// m_PanelFront and restarting the refresh timer, on the success path and again in the
        /// catch.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                //Write the code which is to be executed in the GUI thread in this method
                //This method will be executed only if the ProcessFunctionAsync() method execution is completed
                //Here updation to GUI controls should be based on the data present in the DataSet
                //Here you can get the data and fill it in a grid
                lock (m_objDataSet)
                {

                    //Update the grid
                    if (m_objDataTable != null)
                    {
                        // The old binding is cleared before the new table is assigned, so the grid
                        // drops the previous rows and binds the new table's columns by
                        // DataPropertyName.
                        m_dgvGridView.DataSource = null;
                        m_dgvGridView.DataSource = m_objDataTable;
                        // The helper columns are hidden after every rebind, since a profile can
                        // include them.
                        if (m_dgvGridView.Columns.Contains("Key"))
                        {
                            m_dgvGridView.Columns["Key"].Visible = false;
                        }
                        if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                        {
                            m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                        }
                        if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                        {
                            m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                        }
                        // The last-update time needs a second table with a row and at least one
                        // quote row; otherwise the suffix cleared by ProcessWebRequest stays
                        // empty.
                        if (m_objDataSet.Tables.Count > 1 && m_objDataSet.Tables[0].Rows.Count > 0 && m_objDataSet.Tables[1].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[1].Columns.Contains("MaxDateTime") && m_objDataSet.Tables[1].Rows[0]["MaxDateTime"] != null && m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString() != "")
                            {
                                // MaxDateTime is parsed, shifted by LORVADEX_TIME_ZONE_OFFSET
                                // seconds (3600 moves it one hour later) and formatted as day,
                                // full month name, year, hours and minutes; text that cannot be
                                // parsed throws, and the catch still restarts the timer.
                                m_strLastUpdateTime = (Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString())).AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                // The IST marker is appended only when the offset is zero.
                                if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                                {
                                    m_strLastUpdateTime += " IST";
                                }
                                if (this.IsTitleVisible)
                                {
                                    this.Text = "Forex - World Currency Forwards" + m_strLastUpdateTime;
                                }
                                
                                // Tag is updated even when the title is hidden, so turning the
                                // title back on, printing or previewing shows the latest time.
                                this.Tag = "Forex - World Currency Forwards" + m_strLastUpdateTime;
                            }
                        }
                    }


                }
                // Hidden and the timer restarted after every refresh; the catch repeats both so a
                // failed refresh still schedules the next one.
                m_PanelFront.Visible = false;
                m_objRefreshTimer.Start();


            }
            catch (Exception err)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", err.Message,
                                                      (System.Int16)Lorvadex_CommonExceptionLevel.ERROR);
                m_PanelFront.Visible = false;
                m_objRefreshTimer.Start();
            }
        }

        #endregion


    }
    #endregion
}
