/*
 * Shows one LME price report in a data grid. It builds a filter request from the symbol,
 * FWD/SPREAD and date controls, sends it through the base class's asynchronous request path, binds
 * the returned DataSet on the UI thread, and adds hidden Key, SymbolForChart and SeriesForChart
 * columns that the chart, quote and export actions read. When IndexName equals the daily warehouse
 * name, the form also subscribes the row keys for broadcasts, writes live touchline messages from
 * ProcessMessage into the matching rows found through m_objHashTable, and unsubscribes on close.
 * m_objDataSet is shared between the background fill and the main-thread callback under
 * m_nLockVar. m_bIsFirstTime lets the first request skip date validation and lets the callback
 * fill the date box from the server's latest date, while m_nLastUpdateTime carries the server's
 * latest timestamp into later requests.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_LME;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmLMEReportCompositeEvaluation : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// A host supplies this through GetWareHouseBCastRequestEvnt. CheckIntegrity passes two
        /// ints set to zero by ref and expects the current broadcast count and the maximum limit
        /// back; it also passes the current row keys in m_objKey.
        /// </summary>
        public delegate void GetWareHouseBCastRequest(ref int f_nBCastSent, ref int f_nMaxBCastLimit, ArrayList f_ArrayListKeys);
        /// <summary>
        /// Subscribe callback. CallBackOnMainThread passes this form, the keys collected by
        /// CreateKey and TERMINAL_CONTROL_BCAST_TYPE after the limit check has passed.
        /// </summary>
        public delegate void SendEventBCastRequest(IGeneralUIWindow f_objWindow, ArrayList f_objKey, short f_nControlBCastType);
        /// <summary>
        /// Unsubscribe callback, given m_objDeleteKey. On the daily path CallBackOnMainThread
        /// invokes the subscribe and unsubscribe events without a null check, so a host that uses
        /// that path must attach both events.
        /// </summary>
        public delegate void SendEventDelBCastRequest(ArrayList f_objKey, short f_nControlBCastType);
        /// <summary>
        /// Lets the host fill a symbol list by ref. FillSymbolComboBox passes a portfolio header
        /// set to the LME segment and all instruments, plus an empty list.
        /// </summary>
        public delegate void m_objGetLMESymbolForMarketDepth(TickerPlant_Common.CTickerPlantPortFolioInfo f_objLorvaDexPortfolioInfo, ref ArrayList f_nArraySymbol);
        /// <summary>
        /// Lets the host write the current exchange timestamp into an int by ref. Every caller here
        /// turns it into a date by adding that many seconds to 01/01/1980.
        /// </summary>
        public delegate void m_objGetTimeStamp(ref int f_nTimeStamp);

        public event m_objGetTimeStamp m_eventGetTimeStamp;
        public event SendEventBCastRequest SendEventBCastRequestEvnt;
        public event SendEventDelBCastRequest SendEventDelBCastRequestEvnt;
        public event GetWareHouseBCastRequest GetWareHouseBCastRequestEvnt;
        public event m_objGetLMESymbolForMarketDepth m_eventGetLMESymbol;

        /// <summary>
        /// True while the first request of a load is pending. During that time
        /// GetFilteredReportTypeInfo skips its date checks and CallBackOnMainThread fills the date
        /// box from the server's MaxDateTime. CallBackOnMainThread clears the flag once it has done
        /// so.
        /// </summary>
        bool m_bIsFirstTime;
        /// <summary>
        /// Built by FormAndProcessRequest and read by ProcessFunctionAsync on the background side.
        /// It must therefore hold the new request before StartAsyncProcess runs.
        /// </summary>
        tagInfoFeedRequestStructure m_stRequestStructure;
        public bool m_bIsComingFromWorkSpace = false;
        /// <summary>
        /// Never reassigned. Any new code that reads or writes m_objDataSet away from the UI thread
        /// has to take this same lock.
        /// </summary>
        private object m_nLockVar = new object();
        public String m_strInstrumentComboText = "";
        String m_strSelectedFromDate = "";
        String m_strSelectedToDate = "";
        String m_strSelectedDate = "";
        String m_strPreviousSelectedDate = "";
        public String m_strFormName = "CFrmLMEReportCompositeEvaluation";
        /// <summary>
        /// Filled by ref through RaiseBaseEvent. Table 0 holds the report rows bound to the grid.
        /// Table 1, when present, carries MaxTimeStamp and MaxDateTime, which CallBackOnMainThread
        /// reads.
        /// </summary>
        DataSet m_objDataSet = new DataSet();
        CFrmCalender m_objFrmCalenderFrom;
        CFrmCalender m_objFrmCalenderTo;
        CFrmCalender m_objFrmCalenderSelectedDate;
        int m_nTimeStamp = 0;
        /// <summary>
        /// Starts false, and SetAttributes sets it to true. While it is true, CellPainting does
        /// nothing and the select-fields apply handler shows the date column.
        /// </summary>
        bool m_bIsHistoricalData = false;
        String m_strInstrumentType = "";
        String m_strLastUpdateTime = "";
        String m_strFontNamePainting = "Verdana";
        /// <summary>
        /// Font name and size used for the scrip-name cells when no workspace visual settings
        /// exist. The zoom handlers and the new-visual-settings handler keep them in step with the
        /// grid font.
        /// </summary>
        float m_nFontSizePainting = 8;
        /// <summary>
        /// One-shot flag. CellPainting recolours every nNetChange cell once and then clears it.
        /// Applying new visual settings, applying selected fields or running SetAttributes sets it
        /// again.
        /// </summary>
        bool m_bIsCellPaintingAllowed = false;
        Color m_UpTickColor = Color.Empty;
        Color m_DownTickColor = Color.Empty;
        Color m_RowBackColor = Color.Empty;
        Color m_AlternatingBackColor = Color.Empty;
        Color m_RowForeColor = Color.Empty;
        Color m_AlternatingForeColor = Color.Empty;
        /// <summary>
        /// Tick colours captured by FillSettingStructure when the visual settings dialog opens.
        /// GridColorChange uses them to find cells painted with the previous colours and swap in
        /// the new ones.
        /// </summary>
        Color m_UpTickOldColor = Color.Empty;
        Color m_DownTickOldColor = Color.Empty;
        String m_strGradeDescription = "";
        String m_strGradeCode = "";
        String m_strTradingType = "";
        String m_strInstrument = "";
        String m_strSymbol = "";
        /// <summary>
        /// Distinct row keys in table row order, rebuilt by CreateKey on every load. They are used
        /// for the broadcast subscription, the limit check and Export To MarketWatch.
        /// </summary>
        ArrayList m_objKey = new ArrayList();
        /// <summary>
        /// Keys currently subscribed. CallBackOnMainThread unsubscribes them before subscribing a
        /// new set and then refills the list; FormClosing unsubscribes them when the list is not
        /// empty.
        /// </summary>
        ArrayList m_objDeleteKey = new ArrayList();
        ArrayList m_objKeyArrayList = new ArrayList();
        ArrayList m_objArrayKeyCollection = new ArrayList();
        /// <summary>
        /// Maps each row key to a CCommodityWareHouseReport that holds the row index and the last
        /// net change. CellPainting and ProcessMessage find grid rows through it instead of
        /// searching the grid.
        /// </summary>
        Hashtable m_objHashTable = new Hashtable();
        /// <summary>
        /// Message type and view name that the Chart action passes unchanged to
        /// fireApplychartevent.
        /// </summary>
        int m_nMsgType = 1;
        String m_strViewType = "CompactChart";
        /// <summary>
        /// Copy of the last bound DataSet, taken in CallBackOnMainThread after CreateKey.
        /// CellDoubleClick reads scrip names from it.
        /// </summary>
        DataSet m_objDataSetBKP = new DataSet();
        Size l_ObjRestoreSize;
        Point l_objLocation;

        /// <summary>
        /// Broadcast counts that CheckIntegrity adds to the host's current count for METAL, PLASTIC
        /// and STEEL selections before comparing the sum with the host's limit. Any other selection
        /// adds nothing.
        /// </summary>
        private const int TERMINAL_WAREHOUSE_REPORT_METAL_BCAST_COUNT = 10;
        private const int TERMINAL_WAREHOUSE_REPORT_PLASTIC_BCAST_COUNT = 2;
        private const int TERMINAL_WAREHOUSE_REPORT_STEEL_BCAST_COUNT = 2;
        /// <summary>
        /// Control broadcast type passed with every subscribe and unsubscribe call in this form.
        /// </summary>
        private const int TERMINAL_CONTROL_BCAST_TYPE = 1;

        CFrmUISelectFields m_objFrmUISelectFields = null;
        /// <summary>
        /// Integer grid font size computed by the zoom handlers before they step it up or down.
        /// </summary>
        int m_nCurrentFont = 0;
        /// <summary>
        /// Server timestamp sent as FILTER_CRITERIA_MAX_DATETIME. Apply and the instrument combo
        /// set it to -1, which asks for a full load. CallBackOnMainThread stores the latest
        /// MaxTimeStamp here, so a later request started by VisibleChanged sends that value
        /// instead.
        /// </summary>
        long m_nLastUpdateTime = -1;

        /// <summary>
        /// Sizes the form from the base fields m_nWidth and m_nHeight, applies the base grid setup,
        /// and turns on the chart and MarketWatch properties. It then records the grid's Y position
        /// and ReportWindowSize, which the title toggle reapplies later. Column layout and data are
        /// added afterwards by SetAttributes and Load; a failure here is only logged.
        /// </summary>
        public CFrmLMEReportCompositeEvaluation()
        {
            InitializeComponent();
            try
            {
                this.Size = new Size(m_nWidth, m_nHeight);
                SetGridProperties(m_dgvGridView, false);
                this.SetUIChartAndMarketWatchProperties(true, true, true, true);
                this.m_nGridViewStartYLocation = this.m_dgvGridView.Location.Y;
                ReportWindowSize = this.Size;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmLMEReportCompositeEvaluation()", ex.Message, (short)(enErrorType.CATCH_EXCEPTION));
            }
        }

        /// <summary>
        /// Function to get window name
        /// </summary>
        /// <returns></returns>
        public String GetWindowName()
        {
            // Returns a fixed name for the host's window bookkeeping. It does not depend on
            // IndexName or on the current title.
            return "CFrmCommodityWareHouseReport";
        }

        public Rectangle GetWindowRectangle()
        {
            return this.Bounds;
        }


        public FormWindowState GetWindowState()
        {
            return this.WindowState;
        }

        /// <summary>
        /// Function to open visual settings window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            // A new dialog is created each time. FillSettingStructure runs before ShowDialog,
            // which also saves the current tick colours for GridColorChange. The dialog applies
            // its changes through m_objVisualSettings_SetNewVisualSettings, which closes it; once
            // the modal call returns, Dispose releases it.
            try
            {
                if (null != m_dgvGridView)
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
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, (short)(enErrorType.CATCH_EXCEPTION));
            }
        }

        /// <summary>
        /// Function to set visual settings structure
        /// </summary>
        /// <param name="objVisualSettings"></param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                // Applies a stored settings structure during setup, with fallbacks. Empty label
                // colours use the MarketWatch defaults, and column header colours are changed only
                // when they are not empty. Unlike the live apply handler, it does not remap the
                // colours already painted on cells.
                this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                Font l_objFontStyle = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.Font = l_objFontStyle;
                this.m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                this.m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
                this.m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;
                if (!(f_objVisualSettings.m_stLblBackColor.IsEmpty))
                {
                    this.m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    this.m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }
                if (!(f_objVisualSettings.m_stLblForeColor.IsEmpty))
                {
                    this.m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    this.m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }
                // A missing label font name or a zero size falls back to Tahoma 12. The converted
                // style value 1 is FontStyle.Bold, the same font the designer gives the label.
                if (null == f_objVisualSettings.m_strLblFontName || 0 == f_objVisualSettings.m_nLblFontSize)
                {
                    Font l_LblFont = new Font("Tahoma", (Convert.ToSingle("12")), (FontStyle)(Convert.ToInt32("1")));
                    this.m_TxtBoxLabel.Font = l_LblFont;
                }
                else
                {
                    Font l_LblFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    this.m_TxtBoxLabel.Font = l_LblFont;
                }
                if (!(f_objVisualSettings.m_objColumnBackColor.IsEmpty))
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!(f_objVisualSettings.m_objColumnForeColor.IsEmpty))
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // The label panel's height follows the text box after its font changes, so the
                // docked panel grows or shrinks with the new label font.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", ex.Message, (short)(enErrorType.CATCH_EXCEPTION));
            }
        }

        /// <summary>
        /// Function to fill visual settings structure
        /// </summary>
        /// <returns></returns>
        private CVisualSettingStructure FillSettingStructure()
        {
            // Reads the current grid and label appearance into a new structure. If anything
            // throws, the partly filled structure is still returned.
            CVisualSettingStructure objVisualSettings = new CVisualSettingStructure();
            try
            {
                objVisualSettings.m_stColorEvenColor = this.m_dgvGridView.RowsDefaultCellStyle.BackColor;
                objVisualSettings.m_stColorOddColor = this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                objVisualSettings.m_stColorForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor; ;
                objVisualSettings.m_strFontName = this.m_dgvGridView.Font.Name;
                // Font size is taken from DefaultCellStyle, while name and style come from the
                // grid Font. The zoom handlers read the size the same way.
                objVisualSettings.m_nFontSize = this.m_dgvGridView.DefaultCellStyle.Font.Size;
                objVisualSettings.m_nFontStyle = this.m_dgvGridView.Font.Style;
                objVisualSettings.m_DataGridViewCellBorderStyleGridLines = this.m_dgvGridView.CellBorderStyle;
                objVisualSettings.m_stGridColor = this.m_dgvGridView.GridColor;
                objVisualSettings.m_stColorDownTick = m_DownTickColor;
                objVisualSettings.m_stColorUpTick = m_UpTickColor;
                // Side effect: the current tick colours become the old ones that GridColorChange
                // matches against. Example: green up-ticks are saved as old, the user picks blue,
                // and GridColorChange then turns the green cells blue.
                m_UpTickOldColor = m_UpTickColor;
                m_DownTickOldColor = m_DownTickColor;
                objVisualSettings.m_objColumnForeColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                objVisualSettings.m_objColumnBackColor = this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                objVisualSettings.m_stLblBackColor = this.m_TxtBoxLabel.BackColor;
                objVisualSettings.m_stLblForeColor = this.m_TxtBoxLabel.ForeColor;
                objVisualSettings.m_strLblFontName = this.m_TxtBoxLabel.Font.Name;
                objVisualSettings.m_nLblFontSize = this.m_TxtBoxLabel.Font.Size;
                objVisualSettings.m_nLblFontStyle = this.m_TxtBoxLabel.Font.Style;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", ex.Message, (short)(enErrorType.CATCH_EXCEPTION));
            }
            return objVisualSettings;
        }

        /// <summary>
        /// Function to set newvisual settings
        /// </summary>
        /// <param name="objVisualSettings"></param>
        /// <param name="bSave"></param>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                // Dialog callback. Unlike SetVisualSetting, it applies every field directly
                // without fallbacks for empty values, so the dialog has to send complete colours
                // and fonts.
                this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                this.m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                this.m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
                this.m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                Font l_objFontStyle = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.Font = l_objFontStyle;
                // The painting font follows the new grid font, so the scrip-name cells drawn by
                // CellPainting and ProcessMessage match it.
                this.m_strFontNamePainting = "";
                this.m_nFontSizePainting = 0;
                this.m_strFontNamePainting = f_objVisualSettings.m_strFontName;
                this.m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
                this.m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                this.m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                this.m_TxtBoxLabel.Font = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
                // GridColorChange has to run after the new tick colours are stored above, because
                // it paints with them.
                GridColorChange();
                // Becomes the workspace copy that CellPainting, ProcessMessage, the zoom handlers
                // and label LostFocus read.
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // Closes the dialog from inside its own event. The ShowDialog call in the menu
                // handler then returns and disposes it.
                m_objVisualSettings.Close();
                // Re-arms the one-shot net change recolouring in CellPainting.
                this.m_bIsCellPaintingAllowed = true;
                if (f_bSave)
                {
                    // Saved under this form's Name only when the dialog asks for it; otherwise the
                    // change lasts for this session.
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", ex.Message, (short)(enErrorType.CATCH_EXCEPTION));
            }
        }

        /// <summary>
        /// Function to update column profile
        /// </summary>
        /// <param name="f_objColumnInfo"></param>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Rebuilds the grid columns from a profile. Existing columns are cleared and auto
                // generation is off, so a bound table shows only these columns. Each column's
                // name, decoded from ASCII bytes, also serves as its DataPropertyName and binds to
                // the data column of that name. Example: with the default profile of three
                // columns, three columns plus SeriesForChart are added.
                this.m_dgvGridView.Columns.Clear();
                this.m_dgvGridView.AutoGenerateColumns = false;
                for (int l_nIDX = 0; l_nIDX < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nIDX++)
                {
                    this.m_dgvGridView.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIDX].m_btName), System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIDX].m_btDisplayName));
                    this.m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIDX].m_btName)].DataPropertyName = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIDX].m_btName);
                    this.m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIDX].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[l_nIDX].m_nWidth;
                    this.m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIDX].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[l_nIDX].m_Alignment;
                    this.m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIDX].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[l_nIDX].m_Alignment;
                    if (this.m_bIsSortingAllowed == false)
                    {
                        // Indexing by l_nIDX is correct because the columns were cleared first, so
                        // the column just added sits at that position.
                        this.m_dgvGridView.Columns[l_nIDX].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    
                }
                // Adding column for chart purpose
                if (!this.m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    // After this method SeriesForChart always exists, even when the profile leaves
                    // it out, so the Chart action and the hide calls can find it.
                    this.m_dgvGridView.Columns.Add("SeriesForChart", "SeriesForChart");
                    this.m_dgvGridView.Columns["SeriesForChart"].DataPropertyName = "SeriesForChart";
                    this.m_dgvGridView.Columns["SeriesForChart"].Width = 80;
                    this.m_dgvGridView.Columns["SeriesForChart"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    this.m_dgvGridView.Columns["SeriesForChart"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    if (this.m_bIsSortingAllowed == false)
                    {
                        this.m_dgvGridView.Columns["SeriesForChart"].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", ex.Message, (short)(enErrorType.CATCH_EXCEPTION));
            }
        }

        /// <summary>
        /// Function to open select fields window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                // m_bShowDateColumn follows IndexName: the historical name shows the date column,
                // the daily name hides it, and any other name leaves it as it was.
                if (IndexName == "Commodity Warehouse Report Historical")
                {
                    m_bShowDateColumn = true;
                }
                else if (IndexName == "Commodity Warehouse Report Daily")
                {
                    m_bShowDateColumn = false;
                }
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                // The dialog starts from the layout read back from the grid, including reordered
                // or resized columns. The full list of choices comes from the default profile for
                // this form's Name.
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;
                CUIColumnInfo l_objTotalColumnInfo = new CUIColumnInfo();
                ReturnDefaultProfile(ref l_objTotalColumnInfo, this.Name);
                m_objFrmUISelectFields = new CFrmUISelectFields(l_objTotalColumnInfo, m_objColumnInfo, this);
                // The user's choices come back through the apply handler below while the dialog is
                // modal.
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSelectFields_Click()", ex.Message, (short)(enErrorType.CATCH_EXCEPTION));
            }
        }


        /// <summary>
        /// Function to save column profile
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                // Rebuilds the columns from m_objColumnInfo, reads the layout back and writes it
                // under this form's Name. The helper columns are hidden again afterwards because
                // the rebuild makes them visible.
                UpdateColumnProfileInGridView(m_objColumnInfo);
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;
                WriteXmlUISettings(this.Name, m_objColumnInfo);
                if (this.m_dgvGridView.Columns.Contains("Key"))
                {
                    this.m_dgvGridView.Columns["Key"].Visible = false;
                }
                if (this.m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    this.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }
                if (this.m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    this.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }
                if (this.IndexName == "Commodity Warehouse Report Daily" && this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SDATE))
                {
                    this.m_dgvGridView.Columns[TERMINAL_COLUMN_SDATE].Visible = false;
                }
                CTopMostMessageBox.Show(SOLVELIA_COLUMN_PROFILE_SAVE, "Ticker MVT™", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSaveColumnProfile_Click()", ex.Message, (short)(enErrorType.CATCH_EXCEPTION));
            }

        }

        /// <summary>
        ///  Function to apply select field
        /// </summary>
        /// <param name="f_structNewProfile"></param>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Rebuilding the columns removes the old ones, so table 0 is bound again when it
                // exists. The helper columns are then hidden.
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                if (m_objDataSet.Tables.Count > 0)
                {
                    this.m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                }
                if (this.m_dgvGridView.Columns.Contains("Key"))
                {
                    this.m_dgvGridView.Columns["Key"].Visible = false;
                }
                if (this.m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    this.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }
                if (this.m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    this.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }
                // Here the date column follows m_bIsHistoricalData, not IndexName as in the other
                // hide blocks.
                if (m_bIsHistoricalData == true)
                {
                    if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SDATE))
                    {
                        this.m_dgvGridView.Columns[TERMINAL_COLUMN_SDATE].Visible = true;
                    }
                }
                else
                {
                    if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SDATE))
                    {
                        this.m_dgvGridView.Columns[TERMINAL_COLUMN_SDATE].Visible = false;
                    }
                }
                this.m_bIsCellPaintingAllowed = true;
            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", ex.Message, (short)(enErrorType.CATCH_EXCEPTION));
            }

        }

        /// <summary>
        /// Function to export selected contents to excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The export caption is built from the filter criteria recorded by Apply or the
                // combo handlers, plus the LUT text from the last load or broadcast.
                OpenExcelForCsvvString(m_dgvGridView, this, "Commodity - LME Report", "Commodity >> LME Report >> Evening Evaluation Prices >>" + m_stFilterCriteria.m_strSymbol + " >> " + m_stFilterCriteria.m_strInstrumentName + " >>  " + m_strLastUpdateTime, "");
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "exportToExcelToolStripMenuItem_Click()", ex.Message, (short)(enErrorType.CATCH_EXCEPTION));
            }
        }

        /// <summary>
        /// Function to open print preview window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                String l_strFormatStringPrint = "";
                // Refresh repaints before the grid is printed. The title comes from Tag, which
                // SetAttributes and every load set. If Tag is null, ToString throws and the catch
                // skips the preview.
                this.Refresh();
                l_strFormatStringPrint =  "Commodity >>LME Report >> Evening Evaluation Prices >>" + m_stFilterCriteria.m_strSymbol + " >> " + m_stFilterCriteria.m_strInstrumentName + " >>Date : " + m_stFilterCriteria.m_strFromdate + " >>   " + m_strLastUpdateTime;
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strFormatStringPrint);
                PrintPreview();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", ex.Message, (short)(enErrorType.CATCH_EXCEPTION));
            }
        }

        /// <summary>
        /// Function to print contents of grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            try
            {
                String l_strFormatStringPrint = "";
                this.Refresh();
                // Unlike the preview heading, the date here is read straight from the date text
                // box.
                l_strFormatStringPrint = "Commodity >>LME Report >> Evening Evaluation Prices >>" + m_stFilterCriteria.m_strSymbol + " >> " + m_stFilterCriteria.m_strInstrumentName + " >>Date : " + m_TPTextBoxFromDate.Text + " >>   " + m_strLastUpdateTime;
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strFormatStringPrint);
                Print();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPint_Click()", ex.Message, (short)(enErrorType.CATCH_EXCEPTION));
            }
        }

        /// <summary>
        /// Function to check or uncheck float checkbox
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The location is saved before the form leaves its MDI parent. Unchecking writes
                // the saved location back before FloatChildWindow(false) runs. The flag
                // m_bIsFloatWindow is what SetAttributes copies back into this menu item.
                if (m_ToolStripMenuItemFloat.Checked == true)
                {
                    prevlocation = this.Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    this.Location = prevlocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", ex.Message, (short)(enErrorType.CATCH_EXCEPTION));
            }
        }

        /// <summary>
        /// Function to show or hide title bar 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            // The title text is kept in Tag, so showing the title again copies it back into Text;
            // hiding it clears Text and turns off the ControlBox. Afterwards the window is set to
            // ReportWindowSize, which was last captured at load or when the context menu opened.
            if (m_ToolStripMenuItemTitle.Checked == true)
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
            this.Size = ReportWindowSize;
        }

        /// <summary>
        /// Function to show or hide header
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            // m_bIsHeaderVisible is what SetAttributes copies back into this menu item, so
            // toggling here keeps the workspace state in step with the panel.
            if (m_ToolStripMenuItemHeader.Checked == true)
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

        private void CFrmLMEReportCompositeEvaluation_Load(object sender, EventArgs e)
        {
            try
            {
                // m_bIsLoad makes the next VisibleChanged skip one request, so the Apply call
                // below is not sent twice.
                m_bIsLoad = true;
                ReportWindowSize = this.Size;
                // For a normal open, SetAttributes builds the columns, settings and combos. A
                // workspace load skips it and, when the window is maximised, only resets the
                // restore size and location to the defaults.
                if (CheckWorkSpaceLoad == false)
                {
                    SetAttributes();
                }
                else
                {
                    if (m_bMaximize == true)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }

                // Set after SetAttributes, which clears it. The Apply call then skips date
                // validation, and with an empty date box it requests date -1.
                m_bIsFirstTime = true;
                m_TPBtnApply_Click(null, null);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmLMEReportCompositeEvaluation_Load()", ex.Message, (short)(enErrorType.CATCH_EXCEPTION));
            }
        }

        private short FillInstrumentComboBox()
        {
            try
            {

                // Trading-type filter entries. FormAndProcessRequest maps FWD to 0 and SPREAD to
                // 1. A saved InstrumentName is selected by its text, otherwise the first entry.
                // The method returns 0 even when an error was logged.
                m_TPComboBoxFilter.Items.Add("FWD");
                m_TPComboBoxFilter.Items.Add("SPREAD");
                if (InstrumentName != "" && InstrumentName != null)
                    m_TPComboBoxFilter.Text = InstrumentName;
                else
                    m_TPComboBoxFilter.SelectedIndex = 0;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillInstrumentComboBox()", ex.Message, (short)(enErrorType.CATCH_EXCEPTION));
            }
            return 0;
        }

        private void m_TPInstrumentComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Changes are ignored while the combo is empty. Otherwise the text becomes the
                // instrument name used in captions, and a full request is sent because
                // m_nLastUpdateTime is reset to -1.
                if (m_TPInstrumentComboBox.Items.Count > 0)
                {
                    m_stFilterCriteria.m_strInstrumentName = m_TPInstrumentComboBox.Text; 
                    m_nLastUpdateTime = -1;
                    FormAndProcessRequest();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPInstrumentComboBox_SelectedIndexChanged()", ex.Message, (short)(enErrorType.TRY_CATCH_EXCEPTION));
            }
        }

        private void FormAndProcessRequest()
        {
            try
            {
                string l_strFromDate = "";
                string l_strToDate = "";
                string l_strFilterCriteria = "";
                String l_strTradingType = "";

                // The request is built from the current controls, not from m_stFilterCriteria.
                // User id and user key are left null.
                m_stFilterCriteria.m_strIndexName = this.IndexName;
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_LME_COMPOSITE_EVALUATION_REPORT);
                m_stRequestStructure.l_nSegmentId = (byte)TickerPlant_Common.enSegmentName.LME;
                m_stRequestStructure.l_nInstrumentType = (byte)enInstrumentType.ALLINSTRUMENT;
                // Any text other than FWD or SPREAD leaves the trading type empty and keeps the
                // previous m_nInstrumentCode.
                if (m_TPComboBoxFilter.Text == "FWD")
                {
                    l_strTradingType = "0";
                    m_stFilterCriteria.m_nInstrumentCode = 0;
                }
                else if (m_TPComboBoxFilter.Text == "SPREAD")
                {
                    l_strTradingType = "1";
                    m_stFilterCriteria.m_nInstrumentCode = 1;
                }

                // An empty date sends -1 in both date slots. Otherwise the text is parsed and
                // re-formatted with the current culture's short date pattern; text that cannot be
                // parsed throws, and the catch drops the request.
                if (m_TPTextBoxFromDate.Text == "")
                {
                    l_strFromDate = "-1";
                }
                else
                {
                    DateTime dt = Convert.ToDateTime(m_TPTextBoxFromDate.Text);
                    l_strFromDate = dt.ToString("d");
                }
                // The report covers a single day, so the to-date is the same as the from-date.
                l_strToDate = l_strFromDate;

                // Pipe-delimited code=value pairs with a leading and a trailing pipe. Example with
                // FWD, no date, symbol AL and a full load: |FROM=-1|TO=-1|SYM=AL|TT=0|MAX=-1|,
                // where FROM, TO, SYM, TT and MAX stand for the integer values of the
                // enFilterCriteria members.
                l_strFilterCriteria = '|' + Convert.ToString((int)enFilterCriteria.FILTER_CRITERIA_FROM_DATE) + "=" + l_strFromDate + '|' + Convert.ToString((int)enFilterCriteria.FILTER_CRITERIA_TO_DATE) + "=" + l_strToDate + '|' + Convert.ToString((int)enFilterCriteria.FILTER_CRITERIA_SYMBOL) + "=" + Convert.ToString(m_TPComboBoxSymbol.Text) + '|' + Convert.ToString((int)enFilterCriteria.FILTER_CRITERIA_TRADINGTYPE) + "=" + l_strTradingType + '|';
                l_strFilterCriteria = l_strFilterCriteria + Convert.ToString((int)enFilterCriteria.FILTER_CRITERIA_MAX_DATETIME) + "=" + m_nLastUpdateTime + '|';
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilterCriteria);
                // What gets sent is m_stRequestStructure, which ProcessFunctionAsync reads; the
                // field must already hold this request when the async path starts.
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", ex.Message, (short)(enErrorType.TRY_CATCH_EXCEPTION));
            }
        }

        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // Hides the helper columns, and the date column on the daily index, before the
                // async load starts.
                if (this.m_dgvGridView.Columns.Contains("Key"))
                {
                    this.m_dgvGridView.Columns["Key"].Visible = false;
                }
                if (this.m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    this.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }
                if (this.m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    this.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }
                if (this.IndexName == "Commodity Warehouse Report Daily" && this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SDATE))
                {
                    this.m_dgvGridView.Columns[TERMINAL_COLUMN_SDATE].Visible = false;
                }

                // Base-class async start. Its background and UI-thread halves in this form are
                // ProcessFunctionAsync and CallBackOnMainThread.
                StartAsyncProcess();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", ex.Message, (short)(enErrorType.CATCH_EXCEPTION));
            }
        }

        private void CFrmLMEReportCompositeEvaluation_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The designer sets KeyPreview, so these keys reach the form even while the grid
                // has focus. Escape closes the form. Ctrl with plus or minus, on either the keypad
                // or the main row, calls the zoom handlers.
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
                if ((e.Control == true && e.KeyCode == Keys.Add) || (e.Control == true && e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control == true && e.KeyCode == Keys.Subtract) || (e.Control == true && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityWareHouseReport", "CFrmLMEReportCompositeEvaluation_KeyDown()", ex.Message, (short)(enErrorType.TRY_CATCH_EXCEPTION));
            }
        }

        private void m_dgvGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Acts only on the daily index, on a data row (the header row is -1), on the
                // scrip-name column, and only after a load has filled m_objDataSetBKP.
                if (e.RowIndex != -1 && IndexName == "Commodity Warehouse Report Daily")
                {
                    ArrayList l_objChildKeyArrayList = new ArrayList();
                    if (m_dgvGridView.Columns[e.ColumnIndex].Name == TERMINAL_COLUMN_SSCRIP_NAME && m_objDataSetBKP.Tables.Count != 0)
                    {
                        // The clicked value is passed on with surrounding double quotes trimmed. A
                        // null cell value throws here, and the exception is logged.
                        string l_strContractMonth = m_dgvGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString().Trim(new char[] { '\"' });
                        // Every scrip name in the backup table, duplicates included, becomes the
                        // details window's key list.
                        foreach (DataRow l_objRow in m_objDataSetBKP.Tables[0].Rows)
                        {
                          l_objChildKeyArrayList.Add(l_objRow[TERMINAL_COLUMN_SSCRIP_NAME].ToString());                        
                        }
                        CFrmCommodityWareHouseDetails l_objCommodityWareHouseDetails = new CFrmCommodityWareHouseDetails(l_objChildKeyArrayList, l_strContractMonth, m_strInstrumentType);
                        // Requests made by the details window are routed back through
                        // RaiseBaseEvent, the same route this form's own data takes.
                        l_objCommodityWareHouseDetails.m_objEventProcessRequest += new CFrmCommodityWareHouseDetails.m_objProcessRequest(l_objCommodityWareHouseDetails_m_objEventProcessRequest);
                        l_objCommodityWareHouseDetails.TopMost = true;
                        l_objCommodityWareHouseDetails.ShowDialog();
                        l_objCommodityWareHouseDetails.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellDoubleClick()", ex.Message, (short)(enErrorType.CATCH_EXCEPTION));
            }
        }

        /// <summary>
        /// Forwards a request from the details window to the base event, which fills that window's
        /// DataSet by ref. The parameter named m_objDataSet hides the field of the same name, so
        /// the form's own data is not touched.
        /// </summary>
        private void l_objCommodityWareHouseDetails_m_objEventProcessRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure, ref DataSet m_objDataSet)
        {
            try
            {
                // Call raise event process request to the main form.
                RaiseBaseEvent(f_objWindow, f_stInfoFeedRequestStructure, ref m_objDataSet);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "l_objCommodityWareHouseDetails_m_objEventProcessRequest()", ex.Message, (short)(enErrorType.TRY_CATCH_EXCEPTION));
            }
        }

        /// <summary>
        /// The font size is rounded to an int and raised by 2 only while it is 20 or less. Example:
        /// 8.25 rounds to 8 and becomes 10; 20 becomes 22; at 22 nothing changes. Name and style
        /// are kept.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(this.m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    this.m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    // The painting font and the workspace settings copy take the new size, so
                    // CellPainting, ProcessMessage and a saved workspace use it.
                    m_strFontNamePainting = "";
                    m_nFontSizePainting = 0;
                    m_strFontNamePainting = m_dgvGridView.Font.Name;
                    m_nFontSizePainting = m_nCurrentFont;
                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", ex.Message, (short)(enErrorType.TRY_CATCH_EXCEPTION));
            }
        }

        /// <summary>
        /// Lowered by 2 only from 10 upward. Example: 12 becomes 10, 10 becomes 8, and at 8 or 9
        /// nothing changes.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(this.m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    this.m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_strFontNamePainting = "";
                    m_nFontSizePainting = 0;
                    m_strFontNamePainting = m_dgvGridView.Font.Name;
                    m_nFontSizePainting = m_nCurrentFont;
                    if (null != m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", ex.Message, (short)(enErrorType.TRY_CATCH_EXCEPTION));
            }
        }

        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // Export Excel is enabled only when the user privilege allows it, the grid has
                // rows and more than two columns, and CUIFunctions.ExportToExcel is true. The
                // checks run in that order, and the first one that fails disables the item. The
                // handler ignores its arguments, which lets MouseDown call it with nulls.
                if (CUIFunctions.IsUserPrivilegesAllowed((short)enFeatureName.EXPORT_EXCEL_POPUP_OPTION_PRIV,
                        (short)enFeatureType.POPUP_OPTION) == (short)enPriviledgedAllowed.NOT_ALLOWED)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (this.m_dgvGridView.RowCount == 0 || this.m_dgvGridView.ColumnCount <= 2)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (CUIFunctions.ExportToExcel == true)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = true;
                }
                else
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                // Records the current size as the one the title toggle restores.
                ReportWindowSize = this.Size;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()", ex.Message, (short)(enErrorType.TRY_CATCH_EXCEPTION));
            }
        }

        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Writes the new width into the profile slot at the column's display index, so
                // slot order must match display order; ColumnDisplayIndexChanged re-reads the
                // profile to keep it that way. A missing profile or slot throws and is only
                // logged.
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnWidthChanged()", ex.Message, (short)(enErrorType.TRY_CATCH_EXCEPTION));
            }
        }

        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Clicking the header or the grid brings this form above its sibling windows.
                this.BringToFront();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_PanelHeader_MouseUp()", ex.Message, (short)(enErrorType.TRY_CATCH_EXCEPTION));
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
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseUp()", ex.Message, (short)(enErrorType.TRY_CATCH_EXCEPTION));
            }
        }

        private void SetScrollBars(ScrollBars f_obScrollBar)
        {
            try
            {
                // Applies the mode to the grid and to the base ScrollBars property, which
                // SetAttributes reads back on restore. It then clears all four menu checks and
                // checks the one matching the mode.
                m_dgvGridView.ScrollBars = f_obScrollBar;
                foreach (ToolStripMenuItem l_objToolStripMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    l_objToolStripMenuItem.Checked = false;
                }
                this.ScrollBars = f_obScrollBar;
                switch (f_obScrollBar)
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
                CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", ex.Message, (short)(enErrorType.TRY_CATCH_EXCEPTION));
            }
        }

        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }

        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarNone_Click()", ex.Message, (short)(enErrorType.TRY_CATCH_EXCEPTION));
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
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarHorizontal_Click()", ex.Message, (short)(enErrorType.TRY_CATCH_EXCEPTION));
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
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarVertical_Click()", ex.Message, (short)(enErrorType.TRY_CATCH_EXCEPTION));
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
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarBoth_Click()", ex.Message, (short)(enErrorType.TRY_CATCH_EXCEPTION));
            }
        }

        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Re-reads the whole profile from the grid after a column is dragged, so later
                // width changes and saves use the new order.
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, (short)(enErrorType.TRY_CATCH_EXCEPTION));
            }
        }

        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Runs only while m_bIsHistoricalData is false. SetAttributes sets it to true, so
                // after setup this handler returns without painting. Before that, for data cells
                // when a scrip-name column exists, it sets the row's scrip-name font and recolours
                // net changes once per arming.
                if (m_bIsHistoricalData == false)
                {
                    if ((e.ColumnIndex >= 0) && (e.RowIndex > -1) && this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SSCRIP_NAME))
                    {
                        FontStyle fontStyle = this.m_dgvGridView.Font.Style;
                        // Underline is added only when the grid style lacks it; this is checked
                        // through the style's text form.
                        if (!Convert.ToString(fontStyle).Contains("Underline"))
                        {
                            fontStyle = this.m_dgvGridView.Font.Style | FontStyle.Underline;
                        }
                        // With workspace settings, the font comes from them. Otherwise the
                        // painting font is used and the scrip name is also coloured light blue.
                        if (m_objVisualSettingWorkSpace != null)
                        {
                            m_dgvGridView.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SSCRIP_NAME].Style.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName, m_objVisualSettingWorkSpace.m_nFontSize, fontStyle);
                        }
                        else
                        {
                            m_dgvGridView.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SSCRIP_NAME].Style.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, fontStyle);
                            m_dgvGridView.Rows[e.RowIndex].Cells[TERMINAL_COLUMN_SSCRIP_NAME].Style.ForeColor = Color.LightBlue;
                        }

                        // A single paint event loops over every row and then disarms the flag.
                        // Each row's Key finds its hashtable entry, whose stored net change
                        // selects the up, down or default colour. Without a Key column the handler
                        // returns at once.
                        if (this.m_bIsCellPaintingAllowed == true)
                        {
                            TickerPlant_Common.CCommodityWareHouseReport l_objCommodityWareHouseReport = new TickerPlant_Common.CCommodityWareHouseReport();
                            Int16 l_nIndex = 0;
                            Double l_dNetChng = 0;
                            for (Int16 l_nIDX = 0; l_nIDX < this.m_dgvGridView.Rows.Count; l_nIDX++)
                            {
                                l_objCommodityWareHouseReport = new TickerPlant_Common.CCommodityWareHouseReport();
                                if (this.m_dgvGridView.Columns.Contains("Key"))
                                {
                                    l_objCommodityWareHouseReport = (TickerPlant_Common.CCommodityWareHouseReport)this.m_objHashTable[Convert.ToString(this.m_dgvGridView["Key", l_nIDX].Value)];
                                }
                                else
                                {
                                    return;
                                }

                                // l_nIndex, the row recorded by CreateKey, is used for the DBNull
                                // test, and l_nIDX for the colour. Both are the same row as long
                                // as the grid keeps table order.
                                l_nIndex = l_objCommodityWareHouseReport.m_nRowID;
                                l_dNetChng = l_objCommodityWareHouseReport.m_dNetChng;
                                if ((this.m_dgvGridView.Columns.Contains("nNetChange")) && this.m_dgvGridView["nNetChange", l_nIndex].Value != DBNull.Value)
                                {
                                    if (Convert.ToDouble(l_dNetChng) > 0)
                                    {
                                        this.m_dgvGridView["nNetChange", l_nIDX].Style.ForeColor = this.m_UpTickColor;
                                    }
                                    else if (Convert.ToDouble(l_dNetChng) < 0)
                                    {
                                        this.m_dgvGridView["nNetChange", l_nIDX].Style.ForeColor = this.m_DownTickColor;
                                    }
                                    else
                                    {
                                        this.m_dgvGridView["nNetChange", l_nIDX].Style.ForeColor = this.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                    }
                                }
                            }
                            this.m_bIsCellPaintingAllowed = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellPainting()", ex.Message, (short)(enErrorType.TRY_CATCH_EXCEPTION));
            }
        }


        /// <summary>
        /// Function to set attributes
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                // Builds the form for a normal open: exchange timestamp, Tag title, column
                // profile, helper columns hidden, visual settings, filter panel and combos. It
                // then restores the header, title, float, scroll bar and label state from base
                // fields.
                m_bIsFirstTime = true;
                if (null != m_eventGetTimeStamp)
                {
                    m_eventGetTimeStamp(ref m_nTimeStamp);
                }
                this.Tag = "LME Report - Evening Evaluation Prices";
                // With no profile, the default three-column report layout is used. A profile that
                // already exists is treated as coming from a workspace.
                if (null == m_objColumnInfo)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReturnDefaultProfileForReport(ref m_objColumnInfo);
                }
                else
                { 
                  m_bIsComingFromWorkSpace = true;

                }

                this.UpdateColumnProfileInGridView(m_objColumnInfo);
                if (this.m_dgvGridView.Columns.Contains("Key"))
                {
                    this.m_dgvGridView.Columns["Key"].Visible = false;
                }
                if (this.m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    this.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }
                if (this.m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    this.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }
                if (this.IndexName == "Commodity Warehouse Report Daily" && this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SDATE))
                {
                    this.m_dgvGridView.Columns[TERMINAL_COLUMN_SDATE].Visible = false;
                }
                // When VisualSettings exists, the stored workspace structure is applied. Otherwise
                // settings are read for this form's Name and become the workspace copy.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure objVisualSettings = m_objVisualSettingWorkSpace;
                    SetVisualSetting(objVisualSettings);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }
                this.ContextMenuStrip = m_ContextMenuStrip;
                m_TPPanelFilter.Visible = true;
                // From here on CellPainting does nothing, and re-selecting fields shows the date
                // column.
                m_bIsHistoricalData = true;
                FillInstrumentComboBox();
                FillSymbolComboBox();
                // Setting Checked raises each item's CheckedChanged handler when the value
                // differs, and that handler applies the matching visibility or window mode.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                this.SetScrollBars(ScrollBars);
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
                m_bIsCellPaintingAllowed = true;
                m_bIsComingFromWorkSpace = false;
                // Cleared here, but Load sets it again right after this method returns.
                m_bIsFirstTime = false;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", ex.Message, (short)(enErrorType.TRY_CATCH_EXCEPTION));
            }
        }

        private void ReturnDefaultProfileForReport(ref CUIColumnInfo f_objColumnInfo)
        {
            // Default layout of three columns: exchange (80 px, left), sDescription shown as
            // Instrument (250 px, left), and the price column with the evening evaluation display
            // name (80 px, right). Each entry sets name, id, display name, alignment, position and
            // width. l_nIndex ends at 3, which becomes the selected column count.
            int l_nIndex = 0;
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SEXCHANGE);
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_nColoumnId = (int)enMsgCode.MSGCODE_LME_EXCHANGE;
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_EXCH);
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SEXCHANGE = l_nIndex;
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_nWidth = 80;
            l_nIndex = l_nIndex + 1;

            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName = Encoding.ASCII.GetBytes("sDescription");
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_nColoumnId = (int)enMsgCode.MSGCODE_RTFNMARKETSEGMENT;
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btDisplayName = Encoding.ASCII.GetBytes("Instrument");
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SDESCRIPTION = l_nIndex;
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_nWidth = 250;
            l_nIndex = l_nIndex + 1;

            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NPRICE);
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_nColoumnId = (int)enMsgCode.MSGCODE_PREVIOUSDAYADJPRICE;
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_EVENING_EVALUATION_PRICE);
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_Alignment = DataGridViewContentAlignment.MiddleRight;
            f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NPRICE = l_nIndex;
            f_objColumnInfo.m_objColumnAttr[l_nIndex].m_nWidth = 80;
            l_nIndex = l_nIndex + 1;

            f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = l_nIndex;
        }

        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // While the label shows the placeholder heading, a click selects all of it so
                // typing replaces it. The comparison is upper case because the box forces upper
                // case. During editing the label switches to menu colours, and LostFocus restores
                // the workspace colours.
                if (this.m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                {
                    this.m_TxtBoxLabel.SelectAll();
                }
                this.m_TxtBoxLabel.BackColor = SystemColors.Menu;
                this.m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_MouseDown()", ex.Message, (short)(enErrorType.TRY_CATCH_EXCEPTION));
            }
        }

        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter moves focus to the body panel. Any other key first clears the placeholder
                // heading.
                if (e.KeyData == Keys.Enter)
                {
                    this.m_PanelBody.Focus();
                }
                else
                {
                    if (this.m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                    {
                        this.m_TxtBoxLabel.Text = "";
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_KeyDown()", ex.Message, (short)(enErrorType.TRY_CATCH_EXCEPTION));
            }
        }

        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Mirrors the label text into m_strLabel, which SetAttributes writes back into the
                // box.
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_TextChanged()", ex.Message, (short)(enErrorType.TRY_CATCH_EXCEPTION));
            }

        }

        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Restores the label colours from m_objVisualSettingWorkSpace. If that is null,
                // the exception is only logged and the menu colours stay.
                this.m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                this.m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", ex.Message, (short)(enErrorType.CATCH_EXCEPTION));
            }
        }

        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // m_bIsLabelVisible is the flag SetAttributes copies back into this menu item.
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
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemLabel_CheckedChanged()", ex.Message, (short)(enErrorType.TRY_CATCH_EXCEPTION));
            }

        }

        private void CreateKey()
        {
            try
            {
                String l_strValue = "";
                String l_strExchangeSymbol = "";
                String l_strDescription = "";
                String l_strSeriesForChart = "";
                int l_nSegmentID = 0;
                int l_nInstrumentType = 0;
                int l_nFTCode = 0;
                // Prepares table 0 for binding and live updates. Both collections are cleared
                // first, so they describe only the latest load, and an empty or missing table
                // leaves them empty. The three helper columns are added if absent.
                m_objKey.Clear();
                m_objHashTable.Clear();
                if (m_objDataSet.Tables.Count != 0 && m_objDataSet.Tables[0].Rows.Count != 0)
                {
                    if (!(m_objDataSet.Tables[0].Columns.Contains("Key")))
                    {
                        m_objDataSet.Tables[0].Columns.Add("Key");
                    }
                    if (!(m_objDataSet.Tables[0].Columns.Contains("SymbolForChart")))
                    {
                        m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                    }
                    if (!(m_objDataSet.Tables[0].Columns.Contains("SeriesForChart")))
                    {
                        m_objDataSet.Tables[0].Columns.Add("SeriesForChart");
                    }
                    for (Int16 l_nIDX = 0; l_nIDX < m_objDataSet.Tables[0].Rows.Count; l_nIDX++)
                    {
                        // Each field is read only when its column exists. A missing field keeps
                        // its value from the previous row, or its initial zero or empty value.
                        if(m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSEGMENTID))
                        { 
                            l_nSegmentID = Convert.ToInt32(m_objDataSet.Tables[0].Rows[l_nIDX][TERMINAL_COLUMN_NSEGMENTID]);
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains("nInstrumentType"))
                        {
                            l_nInstrumentType = Convert.ToInt32(m_objDataSet.Tables[0].Rows[l_nIDX]["nInstrumentType"]);
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
                        {
                            // Symbol and grade fields go into form fields; only the symbol is
                            // written back, into SymbolForChart.
                            m_strSymbol = Convert.ToString(m_objDataSet.Tables[0].Rows[l_nIDX]["sSymbol"]);
                            m_objDataSet.Tables[0].Rows[l_nIDX]["SymbolForChart"] = m_strSymbol;
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SGRADE_DESCRIPTION))
                        {
                            m_strGradeDescription = Convert.ToString(m_objDataSet.Tables[0].Rows[l_nIDX][TERMINAL_COLUMN_SGRADE_DESCRIPTION]);
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SGRADE_CODE))
                        {
                            m_strGradeCode = Convert.ToString(m_objDataSet.Tables[0].Rows[l_nIDX][TERMINAL_COLUMN_SGRADE_CODE]);
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_STRADINGTYPE))
                        {
                            m_strTradingType = Convert.ToString(m_objDataSet.Tables[0].Rows[l_nIDX][TERMINAL_COLUMN_STRADINGTYPE]);
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT))
                        {
                            m_strInstrument = Convert.ToString(m_objDataSet.Tables[0].Rows[l_nIDX][TERMINAL_COLUMN_SINSTRUMENT]);
                        }
                        

                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                        {
                            l_nFTCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[l_nIDX][TERMINAL_COLUMN_NFTCODE]);
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                        {
                            l_strExchangeSymbol = Convert.ToString(m_objDataSet.Tables[0].Rows[l_nIDX][TERMINAL_COLUMN_SEXCHANGE_SYMBOL]);
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL_DESCRIPTION))
                        {
                            l_strDescription = Convert.ToString(m_objDataSet.Tables[0].Rows[l_nIDX][TERMINAL_COLUMN_SEXCHANGE_SYMBOL_DESCRIPTION]);
                        }

                        // The row key comes from the LME touchline helper for the row's instrument
                        // type. A result of -1 ends the whole method, so later rows get no key and
                        // no zero-to-blank pass.
                        switch (l_nInstrumentType)
                        {
                            case (int)TickerPlant_LME.enLMEInstrumentType.METAL:
                                if (-1 == TickerPlant_LME.CLMEMetalTouchlineDetail.CreateKey(l_nSegmentID, l_nInstrumentType, l_nFTCode, Encoding.ASCII.GetBytes(l_strExchangeSymbol), ref l_strValue))
                                {
                                    return;
                                }
                                break;
                            case (int)TickerPlant_LME.enLMEInstrumentType.PLASTIC:
                                if (-1 == TickerPlant_LME.CLMEPlasticTouchlineDetail.CreateKey(l_nSegmentID, l_nInstrumentType, l_nFTCode, Encoding.ASCII.GetBytes(l_strExchangeSymbol), ref l_strValue))
                                {
                                    return;
                                }
                                break;
                            case (int)TickerPlant_LME.enLMEInstrumentType.STEEL:
                                if (-1 == TickerPlant_LME.CLMEPlasticTouchlineDetail.CreateKey(l_nSegmentID, l_nInstrumentType, l_nFTCode, Encoding.ASCII.GetBytes(l_strExchangeSymbol), ref l_strValue))
                                {
                                    return;
                                }
                                break;
                        }
                        // The series label is LME followed by the exchange symbol description; an
                        // empty description gives just the prefix and a space.
                        l_strSeriesForChart = "LME "  + l_strDescription;
                        m_objDataSet.Tables[0].Rows[l_nIDX]["Key"] = l_strValue;
                        m_objDataSet.Tables[0].Rows[l_nIDX]["SeriesForChart"] = l_strSeriesForChart;

                        // Duplicate keys are listed once, and the hashtable keeps the first row
                        // index seen for each key.
                        if (!m_objKey.Contains(l_strValue))
                        {
                            m_objKey.Add(l_strValue);
                        }
                        if (!m_objHashTable.ContainsKey(l_strValue))
                        {
                            TickerPlant_Common.CCommodityWareHouseReport l_objCommodityWareHouseReport = new TickerPlant_Common.CCommodityWareHouseReport();
                            l_objCommodityWareHouseReport.m_nRowID = l_nIDX;
                            // Reads nNetChange from every row. If that column is missing, the
                            // exception ends the method in the outer catch.
                            l_objCommodityWareHouseReport.m_dNetChng = Convert.ToDouble(m_objDataSet.Tables[0].Rows[l_nIDX]["nNetChange"]);
                            this.m_objHashTable.Add(l_strValue, l_objCommodityWareHouseReport);
                        }
                        // Every cell that converts to decimal zero becomes DBNull, so the grid
                        // shows a blank instead of a zero. Cells that cannot convert, such as text
                        // or DBNull, throw and are skipped by the empty catch. Example: 0 or
                        // "0.00" becomes blank, while "12.5" stays.
                        for (int l_nCol = 0; l_nCol < m_objDataSet.Tables[0].Columns.Count; l_nCol++)
                        {
                            try
                            {
                                if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[l_nIDX][l_nCol]) == 0)
                                {
                                    m_objDataSet.Tables[0].Rows[l_nIDX][l_nCol] = DBNull.Value;
                                }
                            }
                            catch (Exception)
                            {

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CreateKey()", ex.Message, (short)(enErrorType.TRY_CATCH_EXCEPTION));
            }
        }

        private Int16 CheckIntegrity()
        {
            try
            {
                // Adds the selected instrument's own broadcast count to the host's current count
                // and returns -1 when the sum exceeds the limit. Example: current 45 and limit 50;
                // METAL adds 10, and 55 > 50 gives -1, while PLASTIC gives 47 and 0. With no host
                // handler it returns 0; on an exception it returns -1.
                int l_nNewBCastCount = 0;
                if (null != GetWareHouseBCastRequestEvnt)
                {
                    int l_nCurBCast = 0;
                    int l_nMaxBCastLimit = 0;
                    GetWareHouseBCastRequestEvnt(ref l_nCurBCast, ref l_nMaxBCastLimit, m_objKey);

                    if (m_TPInstrumentComboBox.Text == "METAL")
                    {
                        l_nNewBCastCount = TERMINAL_WAREHOUSE_REPORT_METAL_BCAST_COUNT;
                    }

                    if (m_TPInstrumentComboBox.Text == "PLASTIC")
                    {
                        l_nNewBCastCount = TERMINAL_WAREHOUSE_REPORT_PLASTIC_BCAST_COUNT;
                    }

                    if (m_TPInstrumentComboBox.Text == "STEEL")
                    {
                        l_nNewBCastCount = TERMINAL_WAREHOUSE_REPORT_STEEL_BCAST_COUNT;
                    }

                    if ((l_nCurBCast + l_nNewBCastCount) > l_nMaxBCastLimit)
                    {
                        return -1;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CheckIntegrity()", ex.Message, (short)(enErrorType.TRY_CATCH_EXCEPTION));
                return -1;
            }
            return 0;
        }

        public short ProcessMessage(TickerPlant_Common.CGeneralMessage f_objGeneralMessage)
        {
            TickerPlant_Common.CCommodityWareHouseReport l_objCommodityWareHouseReport = new TickerPlant_Common.CCommodityWareHouseReport();
            String l_strKey = "";
            try
            {
                // Applies one live touchline broadcast on the daily index only. It returns 0 when
                // the message was handled or ignored, and -1 after a logged exception, including a
                // message that is not a CTickerPlantLMETouchline.
                if (this.IndexName == "Commodity Warehouse Report Daily")
                {
                    TickerPlant_LME.CTickerPlantLMETouchline l_CommodityWareHouseReportMessagePtr = new TickerPlant_LME.CTickerPlantLMETouchline();
                    l_CommodityWareHouseReportMessagePtr = (TickerPlant_LME.CTickerPlantLMETouchline)f_objGeneralMessage;
                    // Segment, instrument type, FT code and exchange symbol with trailing nulls
                    // removed. This must equal the key CreateKey got for the row, or the message
                    // is ignored.
                    l_strKey = Convert.ToString(l_CommodityWareHouseReportMessagePtr.m_objTickerPlantMsgHeader.m_nSegmentId) + (Char)(124) + Convert.ToString(l_CommodityWareHouseReportMessagePtr.m_objTickerPlantMsgHeader.m_nInstrumentType) + (Char)(124) + Convert.ToString(l_CommodityWareHouseReportMessagePtr.m_nFTCode) + (Char)(124) + (String)CCommonFunctions.RemoveTrailingNullChar(l_CommodityWareHouseReportMessagePtr.m_btExchangeSymbol);
                    if (this.m_objHashTable.ContainsKey(l_strKey))
                    {
                        String l_strInstrument = "";
                        CCommonFunctions.GetStringForInstrument(l_CommodityWareHouseReportMessagePtr.m_objTickerPlantMsgHeader.m_nSegmentId, l_CommodityWareHouseReportMessagePtr.m_objTickerPlantMsgHeader.m_nInstrumentType, ref l_strInstrument);
                        // The message's instrument name, in upper case, must equal the selected
                        // instrument combo item.
                        if (Convert.ToString(this.m_TPInstrumentComboBox.SelectedItem) == l_strInstrument.ToUpper())
                        {
                            String l_strExchangeSymbol = "";
                            String l_strScripName = "";
                            String l_strSegmentId = "";
                            String l_strInsType = "";
                            String l_strFTCode = "";
                            double l_dBestBuyPrice = 0;
                            double l_dBestSellPrice = 0;
                            double l_dLTP = 0;
                            double l_dbNetChange = 0;
                            double l_dbOpenInterest = 0;
                            double l_lTotalVol = 0;
                            double l_dMultiplier = 0.0;
                            // PLASTIC and STEEL values are scaled by 10 to the power of minus
                            // m_nPriceMultiplier; all others use 1. Example: a multiplier of 2
                            // gives 0.01, so a raw bid of 123456 shows as 1234.5600.
                            if ("PLASTIC" == l_strInstrument.ToUpper() || "STEEL" == l_strInstrument.ToUpper())
                            {
                                l_dMultiplier = (1 / Math.Pow(10, l_CommodityWareHouseReportMessagePtr.m_nPriceMultiplier));
                            }
                            else
                            {
                                l_dMultiplier = 1;
                            }

                            if (this.m_dgvGridView.Rows.Count != 0)
                            {
                                l_strSegmentId = Convert.ToString(l_CommodityWareHouseReportMessagePtr.m_objTickerPlantMsgHeader.m_nSegmentId);
                                l_strInsType = Convert.ToString(l_CommodityWareHouseReportMessagePtr.m_objTickerPlantMsgHeader.m_nInstrumentType);
                                l_strFTCode = Convert.ToString(l_CommodityWareHouseReportMessagePtr.m_nFTCode);
                                l_strExchangeSymbol = Encoding.ASCII.GetString(CCommonFunctions.TrimByteArray(l_CommodityWareHouseReportMessagePtr.m_btExchangeSymbol));
                                // The key is rebuilt with TrimByteArray for the row lookup. That
                                // row's Key cell is compared with this key before any value is
                                // written.
                                l_strKey = l_strSegmentId + Convert.ToString((char)(124)) + l_strInsType + Convert.ToString((char)(124)) + l_strFTCode + Convert.ToString((char)(124)) + l_strExchangeSymbol;
                                l_objCommodityWareHouseReport = (TickerPlant_Common.CCommodityWareHouseReport)m_objHashTable[l_strKey];
                                Int16 l_nRowIndex = l_objCommodityWareHouseReport.m_nRowID;
                                double l_dPrevNetChng = l_objCommodityWareHouseReport.m_dNetChng;
                                if (Convert.ToString(this.m_dgvGridView["Key", l_nRowIndex].Value) == l_strKey)
                                {
                                    if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SSCRIP_NAME))
                                    {
                                        this.m_dgvGridView[TERMINAL_COLUMN_SSCRIP_NAME, l_nRowIndex].Value = Encoding.ASCII.GetString(CCommonFunctions.TrimByteArray(l_CommodityWareHouseReportMessagePtr.m_btSymbol));
                                    }
                                    l_dBestBuyPrice = Convert.ToDouble(l_CommodityWareHouseReportMessagePtr.m_objTickerPlantLMEBestBidAsk[0].m_nBidRate);
                                    if (this.m_dgvGridView.Columns.Contains("nBestBuyPrice"))
                                    {
                                        // Each price appears with four decimals when its scaled
                                        // value is non-zero and as blank when zero, the same as
                                        // CreateKey's zero-to-blank rule.
                                        if (Convert.ToDouble((l_dBestBuyPrice * l_dMultiplier)) != 0)
                                        {
                                            this.m_dgvGridView["nBestBuyPrice", l_nRowIndex].Value = Convert.ToDouble(l_dBestBuyPrice * l_dMultiplier).ToString("0.0000");
                                        }
                                        else
                                        {
                                            this.m_dgvGridView["nBestBuyPrice", l_nRowIndex].Value = DBNull.Value;
                                        }
                                    }
                                    l_dBestSellPrice = Convert.ToDouble(l_CommodityWareHouseReportMessagePtr.m_objTickerPlantLMEBestBidAsk[0].m_nAskRate);
                                    if (this.m_dgvGridView.Columns.Contains("nBestSellPrice"))
                                    {
                                        if (Convert.ToDouble((l_dBestSellPrice * l_dMultiplier)) != 0)
                                        {
                                            this.m_dgvGridView["nBestSellPrice", l_nRowIndex].Value = Convert.ToDouble(l_dBestSellPrice * l_dMultiplier).ToString("0.0000");
                                        }
                                        else
                                        {
                                            this.m_dgvGridView["nBestSellPrice", l_nRowIndex].Value = DBNull.Value;
                                        }
                                    }
                                    l_dLTP = Convert.ToDouble(l_CommodityWareHouseReportMessagePtr.m_nLastTradedRate);
                                    if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NOPENING_PRICE))
                                    {
                                        if (Convert.ToDouble((l_dLTP * l_dMultiplier)) != 0)
                                        {
                                            this.m_dgvGridView[TERMINAL_COLUMN_NOPENING_PRICE, l_nRowIndex].Value = Convert.ToDouble(l_dLTP * l_dMultiplier).ToString("0.0000");
                                        }
                                        else
                                        {
                                            this.m_dgvGridView[TERMINAL_COLUMN_NOPENING_PRICE, l_nRowIndex].Value = DBNull.Value;
                                        }
                                    }
                                    l_dbNetChange = Convert.ToDouble(l_CommodityWareHouseReportMessagePtr.m_nNetChange);
                                    if (this.m_dgvGridView.Columns.Contains("nNetChange"))
                                    {
                                        if (Convert.ToDouble((l_dbNetChange * l_dMultiplier)) != 0)
                                        {
                                            this.m_dgvGridView["nNetChange", l_nRowIndex].Value = Convert.ToDouble(l_dbNetChange * l_dMultiplier).ToString("0.0000");
                                        }
                                        else
                                        {
                                            this.m_dgvGridView["nNetChange", l_nRowIndex].Value = DBNull.Value;
                                        }
                                    }
                                    // Open interest and volume are written unscaled, as doubles,
                                    // and shown blank when zero.
                                    l_dbOpenInterest = Convert.ToDouble(l_CommodityWareHouseReportMessagePtr.m_nOpenInterest);
                                    if (this.m_dgvGridView.Columns.Contains("nOpenInterest"))
                                    {
                                        if (l_dbOpenInterest != 0)
                                        {
                                            this.m_dgvGridView["nOpenInterest", l_nRowIndex].Value = l_dbOpenInterest;
                                        }
                                        else
                                        {
                                            this.m_dgvGridView["nOpenInterest", l_nRowIndex].Value = DBNull.Value;
                                        }
                                    }
                                    l_lTotalVol = Convert.ToDouble(l_CommodityWareHouseReportMessagePtr.m_nTotalVolumeTraded);
                                    if (this.m_dgvGridView.Columns.Contains("nTradedVolume"))
                                    {
                                        if (l_lTotalVol != 0)
                                        {
                                            this.m_dgvGridView["nTradedVolume", l_nRowIndex].Value = l_lTotalVol;
                                        }
                                        else
                                        {
                                            this.m_dgvGridView["nTradedVolume", l_nRowIndex].Value = DBNull.Value;
                                        }
                                    }
                                    if (this.m_dgvGridView.Columns.Contains("Key"))
                                    {
                                        this.m_dgvGridView["Key", l_nRowIndex].Value = l_strKey;
                                    }
                                    // Value for the opening-stock column: scaled LTP minus scaled
                                    // bid plus scaled ask. Example with multiplier 1: LTP 100, bid
                                    // 99 and ask 101 give 102.0000; a result of zero shows blank.
                                    double l_xValue = (((l_dLTP * l_dMultiplier) - (l_dBestBuyPrice * l_dMultiplier)) + (l_dBestSellPrice * l_dMultiplier));
                                    if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NOPENING_STOCK))
                                    {
                                        if (Convert.ToDouble(l_xValue) != 0)
                                        {
                                            this.m_dgvGridView[TERMINAL_COLUMN_NOPENING_STOCK, l_nRowIndex].Value = Convert.ToDouble(l_xValue).ToString("0.0000");
                                        }
                                        else
                                        {
                                            this.m_dgvGridView[TERMINAL_COLUMN_NOPENING_STOCK, l_nRowIndex].Value = DBNull.Value;
                                        }
                                    }
                                    if (this.m_dgvGridView.Columns.Contains("SymbolForChart"))
                                    {
                                        this.m_dgvGridView["SymbolForChart", l_nRowIndex].Value = CCommonFunctions.RemoveTrailingNullChar(l_CommodityWareHouseReportMessagePtr.m_btSymbol);
                                    }

                                }


                                // The colour is set from the new net change even when the Key
                                // check above failed. A zero change leaves the existing colour.
                                if (this.m_dgvGridView.Columns.Contains("nNetChange"))
                                {
                                    if (l_dbNetChange * l_dMultiplier > 0)
                                    {
                                        this.m_dgvGridView["nNetChange", l_nRowIndex].Style.ForeColor = this.m_UpTickColor;
                                    }
                                    else if (l_dbNetChange * l_dMultiplier < 0)
                                    {
                                        this.m_dgvGridView["nNetChange", l_nRowIndex].Style.ForeColor = this.m_DownTickColor;
                                    }
                                }
                                if (this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SSCRIP_NAME))
                                {
                                    FontStyle fontStyle = this.m_dgvGridView.Font.Style;
                                    if (!Convert.ToString(fontStyle).Contains("Underline"))
                                    {
                                        fontStyle = this.m_dgvGridView.Font.Style | FontStyle.Underline;
                                    }
                                    if (m_objVisualSettingWorkSpace != null)
                                    {
                                        m_dgvGridView.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_SSCRIP_NAME].Style.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName, m_objVisualSettingWorkSpace.m_nFontSize, fontStyle);
                                    }
                                    else
                                    {
                                        m_dgvGridView.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_SSCRIP_NAME].Style.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, fontStyle);
                                        m_dgvGridView.Rows[l_nRowIndex].Cells[TERMINAL_COLUMN_SSCRIP_NAME].Style.ForeColor = Color.LightBlue;
                                    }
                                }
                                // The entry keeps its row and now holds the scaled net change that
                                // CellPainting reads.
                                l_objCommodityWareHouseReport.m_nRowID = l_nRowIndex;
                                l_objCommodityWareHouseReport.m_dNetChng = (l_dbNetChange * l_dMultiplier);
                                m_objHashTable[l_strKey] = l_objCommodityWareHouseReport;
                            }
                            if (this.m_dgvGridView.Columns.Contains("Key"))
                            {
                                this.m_dgvGridView.Columns["Key"].Visible = false;
                            }
                            if (this.m_dgvGridView.Columns.Contains("SymbolForChart"))
                            {
                                this.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                            }
                            if (this.m_dgvGridView.Columns.Contains("SeriesForChart"))
                            {
                                this.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                            }

                            // The message time is converted from seconds after 01/01/1980 by
                            // ConvertToDateTime. The LUT suffix goes into Text only when the title
                            // is shown, and always into Tag.
                            m_strLastUpdateTime = Convert.ToDateTime(ConvertToDateTime(l_CommodityWareHouseReportMessagePtr.m_objTickerPlantMsgHeader.m_nMsgTimeStamp)).ToString("dd-MMMM-yyyy HH:mm");
                            m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                            if (TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                            {
                                m_strLastUpdateTime = m_strLastUpdateTime + " IST";
                            }
                            if (this.IsTitleVisible)
                            {
                                this.Text = "Commodity - Warehouse Report  " + m_strLastUpdateTime;
                            }
                            this.Tag = "Commodity - Warehouse Report  " + m_strLastUpdateTime;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessMessage()", ex.Message, (short)(enErrorType.CATCH_EXCEPTION));
                return -1;
            }
            return 0;
        }

        private Int16 InitialiseDataTable(ref DataSet f_objWareHouseReportDataSet)
        {
            try
            {
                // Builds an empty table of string columns: scrip name, opening stock, best buy,
                // best sell, opening price, net change, open interest, traded volume and the three
                // helper columns. It adds the table to the given DataSet and always returns 0.
                DataTable l_objDtWareHouseReport = new DataTable();
                DataColumn l_objWarehouseLocation = new DataColumn(TERMINAL_COLUMN_SSCRIP_NAME);
                DataColumn l_objWarehouseReceipts = new DataColumn(TERMINAL_COLUMN_NOPENING_STOCK);
                DataColumn l_objBestBidPrice = new DataColumn("nBestBuyPrice");
                DataColumn l_objBestAskPrice = new DataColumn("nBestSellPrice");
                DataColumn l_objLTP = new DataColumn(TERMINAL_COLUMN_NOPENING_PRICE);
                DataColumn l_objNetChange = new DataColumn("nNetChange");
                DataColumn l_objOpenInterest = new DataColumn("nOpenInterest");
                DataColumn l_objVolume = new DataColumn("nTradedVolume");
                DataColumn l_Key = new DataColumn("Key");
                DataColumn l_objSymbolForChart = new DataColumn("SymbolForChart");
                DataColumn l_objSeriesForChart = new DataColumn("SeriesForChart");
                l_objDtWareHouseReport.Columns.AddRange(new DataColumn[] { l_objWarehouseLocation, l_objWarehouseReceipts, l_objBestBidPrice, l_objBestAskPrice, l_objLTP, l_objNetChange, l_objOpenInterest, l_objVolume, l_Key, l_objSymbolForChart, l_objSeriesForChart });
                f_objWareHouseReportDataSet.Tables.Add(l_objDtWareHouseReport);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmLMEReportCompositeEvaluation_Load()", ex.Message, (short)(enErrorType.CATCH_EXCEPTION));
            }
            return 0;
        }

        public void CFrmLMEReportCompositeEvaluation_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Runs only when keys are subscribed and an unsubscribe handler is attached. The
                // row map is cleared first, so a broadcast that arrives afterwards matches nothing
                // in ProcessMessage; then the keys are unsubscribed.
                if (m_objDeleteKey.Count != 0 && null != SendEventDelBCastRequestEvnt)
                {
                    m_objHashTable.Clear();
                    SendEventDelBCastRequestEvnt(m_objDeleteKey, TERMINAL_CONTROL_BCAST_TYPE);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmLMEReportCompositeEvaluation_Load()", ex.Message, (short)(enErrorType.CATCH_EXCEPTION));
            }
        }

        private String ConvertToDateTime(double f_dblSeconds)
        {
            String l_strDateTime = "";
            try
            {
                // Counts seconds from midnight on 01/01/1980; day and month are both 01, so the
                // parse does not depend on their order. The result uses INFOFEED_TRADE_DATE_FORMAT
                // and is trimmed. On error it returns an empty string, which makes the caller's
                // date conversion throw.
                String l_strInitialTime = "01/01/1980 00:00:00";
                l_strDateTime = DateTime.Parse(l_strInitialTime).AddSeconds(f_dblSeconds).ToString(INFOFEED_TRADE_DATE_FORMAT);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ConvertToDateTime()", ex.Message, (short)(enErrorType.CATCH_EXCEPTION));
            }
            return l_strDateTime.Trim();
        }
        
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                // Does nothing without rows.
                if (0 >= m_dgvGridView.RowCount)
                {
                    return;
                }

                ArrayList l_nExportKey = new ArrayList();
                // A clone is passed so that InsertMsgCode, which takes the list by ref, and the
                // Clear below do not change the form's own keys.
                l_nExportKey = (ArrayList)this.m_objKey.Clone();
                if (l_nExportKey.Count != 0)
                {
                    CUIFunctions.InsertMsgCode(ref l_nExportKey);
                    fireEventExportToMarketWatch(l_nExportKey);
                    l_nExportKey.Clear();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportToMarketWatch_Click()", ex.Message, (short)(enErrorType.CATCH_EXCEPTION));

            }

        }

        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                // Needs rows and more than two columns. The first selected cell's row supplies
                // Key, SymbolForChart and SeriesForChart; null or empty cells leave empty strings.
                if (0 >= m_dgvGridView.RowCount || 2 >= m_dgvGridView.ColumnCount)
                {
                    return;
                }
                String l_strKey = "";
                String l_strSymbolForChart = "";
                String l_strSeriesForChart = "";
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int l_nSelectedRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                    try
                    {
                        if (m_dgvGridView.Rows[l_nSelectedRowIndex].Cells["Key"].Value != null && m_dgvGridView.Rows[l_nSelectedRowIndex].Cells["Key"].Value != "")
                        {
                            l_strKey = m_dgvGridView.Rows[l_nSelectedRowIndex].Cells["Key"].Value.ToString();
                        }
                        if (m_dgvGridView.Rows[l_nSelectedRowIndex].Cells["SymbolForChart"].Value != null && m_dgvGridView.Rows[l_nSelectedRowIndex].Cells["SymbolForChart"].Value != "")
                        {
                            l_strSymbolForChart = m_dgvGridView.Rows[l_nSelectedRowIndex].Cells["SymbolForChart"].Value.ToString();
                        }
                        if (m_dgvGridView.Rows[l_nSelectedRowIndex].Cells["SeriesForChart"].Value != null && m_dgvGridView.Rows[l_nSelectedRowIndex].Cells["SeriesForChart"].Value != "")
                        {
                            l_strSeriesForChart = m_dgvGridView.Rows[l_nSelectedRowIndex].Cells["SeriesForChart"].Value.ToString();
                        }
                        // The first pipe-separated part of the key must parse as a segment id.
                        // Otherwise the error is logged and no chart event is raised.
                        String[] l_ObjSearchTouchkey = l_strKey.Split('|');
                        Int32 l_nSegmentId = 0;
                        l_nSegmentId = Convert.ToInt32(l_ObjSearchTouchkey[0]);
                        switch (l_nSegmentId)
                        {
                            case (int)enSegmentName.LME:
                                String l_strExchangeSymbol = l_ObjSearchTouchkey[3].ToString();
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", ex.Message, (short)(enErrorType.CATCH_EXCEPTION));
                        return;
                    }
                    // The chart request carries m_nMsgType, m_strViewType, the row key and the
                    // series label.
                    this.fireApplychartevent(m_nMsgType, m_strViewType, l_strKey, l_strSeriesForChart);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", ex.Message, (short)(enErrorType.CATCH_EXCEPTION));
            }

        }

        #region Context Object Events
        /// <summary>
        /// Function to show pop up menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Re-evaluates Export Excel before the menu shows. The opening handler ignores
                    // its arguments, so nulls are passed.
                    m_ContextMenuStrip_Opening(null, null);
                    // Selects the cell under a right click, so Chart and Get Quote act on the
                    // clicked row. Header hits give -1 and select nothing.
                    DataGridView.HitTestInfo l_objHitTest = m_dgvGridView.HitTest(e.X, e.Y);
                    if (l_objHitTest.RowIndex >= 0 && l_objHitTest.ColumnIndex >= 0)
                    {
                        m_dgvGridView[l_objHitTest.ColumnIndex, l_objHitTest.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", ex.Message, (short)(enErrorType.CATCH_EXCEPTION));
            }
        }

        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Only drags with the left button go on to the base m_DgvControl_MouseMove.
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    m_DgvControl_MouseMove(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseMove()", ex.Message, (short)(enErrorType.TRY_CATCH_EXCEPTION));
            }
        }

        /// <summary>
        /// Function to raise get quote event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            try
            {
                // Needs rows and more than three columns. The Key of the first selected cell's row
                // goes to AttachGetQuoteEvent with token 0; no selection, or an empty key, returns
                // without raising it.
                if (0 >= m_dgvGridView.RowCount || 3 >= m_dgvGridView.ColumnCount)
                {
                    return;
                }
                Int32 l_nToken = 0;
                String l_strKey = "";
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int l_nSelectedRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        l_strKey = m_dgvGridView.Rows[l_nSelectedRowIndex].Cells["Key"].Value.ToString();
                    }
                }
                if (l_strKey == "" || l_strKey == null)
                {
                    return;
                }
                this.AttachGetQuoteEvent(this, l_strKey, l_nToken);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemGetQuote_Click()", ex.Message, (short)(enErrorType.TRY_CATCH_EXCEPTION));
            }

        }

        #endregion Context Object Events

        private void GridColorChange()
        {
            try
            {
                // After new visual settings, each nNetChange cell painted with the old up colour
                // gets the new up colour, and old down gets new down. Any other colour becomes the
                // row fore colour. This relies on FillSettingStructure having stored the old
                // colours when the dialog opened.
                for (int l_nRow = 0; l_nRow < this.m_dgvGridView.Rows.Count; l_nRow++)
                {
                    if (this.m_dgvGridView.Columns.Contains("nNetChange"))
                    {
                        if (this.m_UpTickOldColor == this.m_dgvGridView.Rows[l_nRow].Cells["nNetChange"].Style.ForeColor)
                        {
                            this.m_dgvGridView.Rows[l_nRow].Cells["nNetChange"].Style.ForeColor = this.m_UpTickColor;
                        }
                        else if (this.m_DownTickOldColor == this.m_dgvGridView.Rows[l_nRow].Cells["nNetChange"].Style.ForeColor)
                        {
                            this.m_dgvGridView.Rows[l_nRow].Cells["nNetChange"].Style.ForeColor = this.m_DownTickColor;
                        }
                        else
                        {
                            this.m_dgvGridView.Rows[l_nRow].Cells["nNetChange"].Style.ForeColor = this.m_RowForeColor;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "GridColorChange()", ex.Message, (short)(enErrorType.CATCH_EXCEPTION));
            }

        }

        private void CFrmLMEReportCompositeEvaluation_VisibleChanged(object sender, EventArgs e)
        {
            // On the daily index, each show or hide recolours net change cells from their
            // displayed values; zero and blank cells keep their colour.
            if (IndexName == "Commodity Warehouse Report Daily")
            { 
                for (int l_nRowIndex = 0; l_nRowIndex < this.m_dgvGridView.Rows.Count; l_nRowIndex++)
                {
                    if (this.m_dgvGridView.Columns.Contains("nNetChange") && this.m_dgvGridView.Rows[l_nRowIndex].Cells["nNetChange"].Value != DBNull.Value)
                    {
                        if (Convert.ToDouble(this.m_dgvGridView.Rows[l_nRowIndex].Cells["nNetChange"].Value) > 0)
                        {
                            this.m_dgvGridView.Rows[l_nRowIndex].Cells["nNetChange"].Style.ForeColor = this.m_UpTickColor;
                        }
                        else if (Convert.ToDouble(this.m_dgvGridView.Rows[l_nRowIndex].Cells["nNetChange"].Value) < 0)
                        {
                            this.m_dgvGridView.Rows[l_nRowIndex].Cells["nNetChange"].Style.ForeColor = this.m_DownTickColor;
                        }
                    }

                }
            }
            // Hides the helper columns, and the date column on the daily index, whenever
            // visibility changes.
            if (this.m_dgvGridView.Columns.Contains("Key"))
            {
                this.m_dgvGridView.Columns["Key"].Visible = false;
            }
            if (this.m_dgvGridView.Columns.Contains("SymbolForChart"))
            {
                this.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
            }
            if (this.m_dgvGridView.Columns.Contains("SeriesForChart"))
            {
                this.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
            }
            if (this.IndexName == "Commodity Warehouse Report Daily" && this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SDATE))
            {
                this.m_dgvGridView.Columns[TERMINAL_COLUMN_SDATE].Visible = false;
            }
            try
            {
                // Becoming visible sends a request carrying m_nLastUpdateTime. The one
                // VisibleChanged that finds m_bIsLoad set by Load only clears it.
                if (this.Visible && !m_bIsLoad)
                {
                    this.FormAndProcessRequest();
                }
                m_bIsLoad = false;
            }
            catch (Exception ex)
            {
            }
        }

        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Hands this form to the base copy event; the cut handler below does the same
                // through the cut event.
                fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityWareHouseReport", "m_ToolStripMenuItemCopyObject_Click()", ex.Message, (short)(enErrorType.TRY_CATCH_EXCEPTION));
            }
        }

        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityWareHouseReport", "m_ToolStripMenuItemCutObject_Click()", ex.Message, (short)(enErrorType.TRY_CATCH_EXCEPTION));
            }
        }

        #region Filters
        private void FillSymbolCombo()
        {
            try
            {
                // Binds the symbol combo to a copy of the loaded DataSet, showing the scrip name
                // with the exchange symbol as value. The copy means later loads do not change the
                // list. DataSource is cleared first.
                System.Data.DataSet l_objDataSet = new DataSet();
                l_objDataSet = m_objDataSet.Copy();
                m_TPComboBoxSymbol.DataSource = null;
                if (l_objDataSet.Tables.Count != 0)
                {
                    m_TPComboBoxSymbol.DisplayMember = TERMINAL_COLUMN_SSCRIP_NAME;
                    m_TPComboBoxSymbol.ValueMember = TERMINAL_COLUMN_SEXCHANGE_SYMBOL;
                    m_TPComboBoxSymbol.DataSource = l_objDataSet.Tables[0];
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityWareHouseReport", "FillSymbolCombo()", ex.Message, (short)(enErrorType.TRY_CATCH_EXCEPTION));
            }
        }

        private void m_TPBtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // Validates the date, then sends a full request (timestamp -1) and records symbol,
                // date and trading type text in m_stFilterCriteria for captions. The request reads
                // the controls itself, so recording the criteria afterwards does not change what
                // is sent.
                if (GetFilteredReportTypeInfo() == 0)
                {
                    m_nLastUpdateTime = -1;
                    this.FormAndProcessRequest();
                    m_stFilterCriteria.m_strSymbol = m_TPComboBoxSymbol.Text;
                    m_stFilterCriteria.m_strFromdate = m_TPTextBoxFromDate.Text;
                    m_stFilterCriteria.m_strToDate = m_TPTextBoxFromDate.Text;
                    m_stFilterCriteria.m_strInstrumentName = m_TPComboBoxFilter.Text;
                }
                else
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityWareHouseReport", "FillSymbolCombo()", ex.Message, (short)(enErrorType.TRY_CATCH_EXCEPTION));
            }
        }

        private void m_TPBtnFromDate_Click(object sender, EventArgs e)
        {

            try
            {
                // Opens a modal calendar at the mouse pointer. A calendar that already exists is
                // reused unless the box holds a date, in which case a new one starts on that date.
                m_strSelectedFromDate = "";
                if (null != m_objFrmCalenderFrom)
                {
                    if (m_TPTextBoxFromDate.Text != "")
                    {
                        m_objFrmCalenderFrom = new CFrmCalender(Convert.ToDateTime(m_TPTextBoxFromDate.Text));
                    }
                    m_objFrmCalenderFrom.Focus();
                    m_objFrmCalenderFrom.StartPosition = FormStartPosition.Manual;
                    m_objFrmCalenderFrom.Location = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                    m_objFrmCalenderFrom.TopMost = true;
                    m_objFrmCalenderFrom.ShowDialog();
                }
                else
                {
                    if (null != m_eventGetTimeStamp)
                    {
                        m_eventGetTimeStamp(ref m_nTimeStamp);
                    }
                    // A first calendar starts on the box's date or, when the box is empty, on the
                    // exchange date: m_nTimeStamp seconds after 01/01/1980.
                    DateTime l_initialTime = DateTime.Parse("01/01/1980");
                    DateTime l_ExchangeTime = l_initialTime.AddSeconds(m_nTimeStamp);


                    if (m_TPTextBoxFromDate.Text != "")
                    {
                        m_objFrmCalenderFrom = new CFrmCalender(Convert.ToDateTime(m_TPTextBoxFromDate.Text));
                    }
                    else
                    {
                        m_objFrmCalenderFrom = new CFrmCalender(l_ExchangeTime);
                    }
                    m_objFrmCalenderFrom.Focus();
                    m_objFrmCalenderFrom.StartPosition = FormStartPosition.Manual;
                    m_objFrmCalenderFrom.Location = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                    m_objFrmCalenderFrom.TopMost = true;
                    m_objFrmCalenderFrom.ShowDialog();
                }
                // The chosen date comes back through the shared CUIFunctions.CalenderDate and
                // fills the box and the criteria. A null value leaves both unchanged.
                if (null != CUIFunctions.CalenderDate)
                {
                    m_strSelectedFromDate = CUIFunctions.CalenderDate;
                    m_TPTextBoxFromDate.Text = m_strSelectedFromDate;

                    m_stFilterCriteria.m_strFromdate = m_strSelectedFromDate;
                    m_TPTextBoxFromDate.Focus();
                }


            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPBtnFromDate_Click()", ex.Message, (short)(enErrorType.CATCH_EXCEPTION));
            }

        }

        private void m_TPBtnToDate_Click(object sender, EventArgs e)
        {

        }

        private void m_TPTextBoxFromDate_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void m_TPTextBoxToDate_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void m_TPBtnFromDate_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void m_TPBtnToDate_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private Int16 GetFilteredReportTypeInfo()
        {
            // Returns 0 to allow a request and -1 after a warning. On the first request both
            // checks are skipped. Later, an empty date is rejected.
            if (m_TPTextBoxFromDate.Text == "" && m_bIsFirstTime == false)
            {
                CTopMostMessageBox.Show("Please Select From Date", "Warehouse Report");
                m_TPTextBoxFromDate.Focus();
                return -1;
            }
            if (m_bIsFirstTime == false && m_TPTextBoxFromDate.Text != "")
            {
                DateTime l_DateTimeTimeStamp = Convert.ToDateTime(m_TPTextBoxFromDate.Text);
                DateTime l_InitialTime = DateTime.Parse("01/01/1980");
                if (null != m_eventGetTimeStamp)
                {
                    m_eventGetTimeStamp(ref m_nTimeStamp);
                }
                // Rejects a date later than the exchange date. Example: with the exchange on day
                // D, picking D+1 makes Compare return less than zero and the method returns -1;
                // day D itself passes.
                if (System.DateTime.Compare(l_InitialTime.AddSeconds(m_nTimeStamp).Date, l_DateTimeTimeStamp.Date) < 0)
                {
                    CTopMostMessageBox.Show("Date Should Not Be Greater Than Current Date", "Evening Evaluation Prices");
                    m_TPTextBoxFromDate.Focus();
                    return -1;
                }
            }
            return 0;
        }
        #endregion Filters


        #region Window Buttons
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Function to minimize Window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            // Minimising sets the minimised flag and clears the maximised one; Restore reads both.
            this.WindowState = FormWindowState.Minimized;
            if (m_bMinimize == false)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        /// <summary>
        /// Function to Maximize Window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // m_bMaximize is cleared just before the test, so every call takes the first branch:
            // it clears the minimised flag, marks the window maximised and calls Maximise.
            m_bMaximize = false;
            if (m_bMaximize == false)
            {
                if (m_bMinimize == true)
                {
                    m_bMinimize = false;
                }
                m_bMaximize = true;
                this.Maximise((Form)this);
            }
            else
            {
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// Function to Restore Window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // After a workspace load, the first Restore returns to the default size and location
            // and clears that flag. Otherwise: minimised but not maximised maximises again;
            // maximised returns to m_objRestoreSize and m_objLocation; with neither flag set
            // nothing happens.
            if (m_bCheckWorkSpaceLoad == true)
            {
                this.Size = this.m_objDefaultSize;
                this.Location = this.m_objDefaultLocation;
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
                        this.Maximise((Form)this);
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

        #endregion Window Buttons

        #region Workspace
        /// <summary>
        /// Function to fill symbol combo
        /// </summary>
        /// <returns></returns>
        private Int16 FillSymbolComboBox()
        {
            try
            {
                // Asks the host for LME symbols of all instruments and lists them sorted, leaving
                // out LMEX.
                TickerPlant_Common.CTickerPlantPortFolioInfo l_objLorvaDexportfolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                ArrayList l_objSymbol = new ArrayList();

                l_objLorvaDexportfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = (byte)enSegmentName.LME;
                l_objLorvaDexportfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = (byte)enInstrumentType.ALLINSTRUMENT;
                if (null != m_eventGetLMESymbol)
                {
                    m_eventGetLMESymbol(l_objLorvaDexportfolioInfo, ref l_objSymbol);
                }
                m_TPComboBoxSymbol.Items.Clear();

                for (int l_nIndex = 0; l_nIndex < l_objSymbol.Count; l_nIndex++)
                {
                    if (Convert.ToString(l_objSymbol[l_nIndex]) != "LMEX")
                    {
                        m_TPComboBoxSymbol.Items.Add(Convert.ToString(l_objSymbol[l_nIndex]));
                    }
                }

                m_TPComboBoxSymbol.Sorted = true;

                if (m_TPComboBoxSymbol.Items.Count > 0)
                {
                    // A saved Symbol is selected by its text unless it is null, empty or "~";
                    // otherwise the first item is selected. The method returns -1 when no symbols
                    // came back, including when no handler is attached.
                    if (Symbol != null && Symbol != "" && Symbol != "~")
                    {
                        m_TPComboBoxSymbol.Text = Symbol;
                    }
                    else
                    {
                        m_TPComboBoxSymbol.SelectedIndex = 0;
                    }
                    
                }
                else
                {
                    return -1;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSymbolComboBox()", ex.Message, (short)(enErrorType.CATCH_EXCEPTION));
            }
            return 0;
        }

        private void m_TPComboBoxSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Keeps the chosen symbol in the criteria used for print and export captions.
            m_stFilterCriteria.m_strSymbol = m_TPComboBoxSymbol.Text;
        }

        #endregion Workspace




        public override void ProcessFunctionAsync()
        {
            // The background request fills m_objDataSet while it is locked. CallBackOnMainThread
            // takes the same lock, on an object that is never replaced, so the grid is never bound
            // to a half-filled DataSet.
            lock (m_nLockVar)
            {
                // Fills m_objDataSet by ref from the request stored in m_stRequestStructure.
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                int l_nCount = m_objDataSet.Tables.Count;
            }
        }

        public override void CallBackOnMainThread()
        {
            try
            {
                // UI-thread half of a load. Under the same lock it builds keys, binds table 0,
                // keeps a backup copy, hides helper columns, reads the latest timestamp and time
                // from table 1, updates title and Tag, and on the daily index swaps broadcast
                // subscriptions.
                if (m_objDataSet != null)
                {
                    lock (m_nLockVar)
                    {
                        if (m_objDataSet.Tables.Count > 0)
                        {
                            // CreateKey must run before binding, so the helper columns exist and
                            // zero cells are already blank when the grid shows them.
                            CreateKey();
                            m_dgvGridView.DataSource = m_objDataSet.Tables[0];

                            // The backup copy is taken after CreateKey, so it carries the keys and
                            // helper columns.
                            m_objDataSetBKP = m_objDataSet.Copy();
                            if (this.m_dgvGridView.Columns.Contains("Key"))
                            {
                                this.m_dgvGridView.Columns["Key"].Visible = false;
                            }
                            if (this.m_dgvGridView.Columns.Contains("SymbolForChart"))
                            {
                                this.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                            }
                            if (this.m_dgvGridView.Columns.Contains("SeriesForChart"))
                            {
                                this.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                            }
                            if (this.IndexName == "Commodity Warehouse Report Daily" && this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SDATE))
                            {
                                this.m_dgvGridView.Columns[TERMINAL_COLUMN_SDATE].Visible = false;
                            }
                            if (m_objDataSet.Tables[0].Rows.Count > 0)
                            {
                                if (m_objDataSet.Tables.Count > 1 && m_objDataSet.Tables[1].Rows.Count > 0)
                                {
                                    // MaxTimeStamp becomes m_nLastUpdateTime for the next request
                                    // from VisibleChanged; an empty value keeps the previous one.
                                    if (m_objDataSet.Tables[1].Columns.Contains("MaxTimeStamp") && Convert.ToString(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]) != "" && m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"] != null)
                                    {
                                        m_nLastUpdateTime = Convert.ToInt64(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]);
                                    }
                                    if (m_objDataSet.Tables[1].Columns.Contains("MaxDateTime"))
                                    {
                                        // MaxDateTime becomes the LUT text in dd-MMMM-yyyy HH:mm
                                        // format, with " IST" added only when the offset is zero.
                                        // An empty MaxDateTime clears the LUT.
                                        if (m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString() != "")
                                        {
                                            // Both branches add the offset, so the displayed time
                                            // always includes TICKERPLANT_TIME_ZONE_OFFSET seconds.
                                            if (0 == CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET)
                                            {
                                                m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                            }
                                            else
                                            {
                                                m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                            }
                                            m_strLastUpdateTime = "     LUT : " + m_strLastUpdateTime;
                                            if (TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                            {
                                                m_strLastUpdateTime = m_strLastUpdateTime + " IST";
                                            }

                                        }
                                        else
                                        {
                                            m_strLastUpdateTime = "";
                                        }
                                        // On the first load, the date box takes MaxDateTime as
                                        // upper-case ddMMMyyyy and the criteria copy it. Clearing
                                        // the flag means later loads leave the box alone.
                                        if (m_bIsFirstTime == true)
                                        {
                                            if (0 == TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET)
                                            {
                                                m_TPTextBoxFromDate.Text = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("ddMMMyyyy").ToUpper();
                                            }
                                            else
                                            {
                                                m_TPTextBoxFromDate.Text = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("ddMMMyyyy").ToUpper();
                                            }
                                            m_bIsFirstTime = false;
                                            m_stFilterCriteria.m_strFromdate = m_TPTextBoxFromDate.Text;
                                        }
                                    }
                                }

                            }
                            else if (m_objDataSet.Tables.Count > 1 && m_objDataSet.Tables[1].Rows.Count > 0 && m_objDataSet.Tables[1].Columns.Contains("MaxDateTime") && m_bIsFirstTime == true)
                            {
                                // An empty report on the first load still sets the LUT and the
                                // date box from MaxDateTime. When MaxDateTime is empty, the box
                                // gets the exchange date computed from m_nTimeStamp instead.
                                if (m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString() != "")
                                {
                                    if (0 == CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET)
                                    {
                                        m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                    }
                                    else
                                    {
                                        m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                    }

                                    m_strLastUpdateTime = "     LUT : " + m_strLastUpdateTime;
                                    if (TickerPlant_Common.CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                    {
                                        m_strLastUpdateTime = m_strLastUpdateTime + " IST";
                                    }
                                    if (0 == CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET)
                                    {
                                        m_TPTextBoxFromDate.Text = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("ddMMMyyyy").ToUpper();
                                    }
                                    else
                                    {
                                        m_TPTextBoxFromDate.Text = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("ddMMMyyyy").ToUpper();
                                    }
                                }
                                if (m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString() == "")
                                {
                                    DateTime l_initialTime = DateTime.Parse("01/01/1980");
                                    DateTime l_ExchangeTime = l_initialTime.AddSeconds(m_nTimeStamp);
                                    m_TPTextBoxFromDate.Text = l_ExchangeTime.ToString("ddMMMyyyy").ToUpper();
                                }
                                m_bIsFirstTime = false;
                            }
                        }
                        else
                        {
                            // No tables came back: only the helper columns are hidden again, and
                            // the grid keeps whatever it was bound to.
                            if (this.m_dgvGridView.Columns.Contains("Key"))
                            {
                                this.m_dgvGridView.Columns["Key"].Visible = false;
                            }
                            if (this.m_dgvGridView.Columns.Contains("SymbolForChart"))
                            {
                                this.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                            }
                            if (this.m_dgvGridView.Columns.Contains("SeriesForChart"))
                            {
                                this.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                            }
                            if (this.IndexName == "Commodity Warehouse Report Daily" && this.m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SDATE))
                            {
                                this.m_dgvGridView.Columns[TERMINAL_COLUMN_SDATE].Visible = false;
                            }
                        }
                        // Tag keeps the same title text for printing, preview and the title
                        // toggle.
                        if (this.IsTitleVisible)
                        {
                            this.Text = "LME Report - Evening Evaluation Prices" + m_strLastUpdateTime;
                        }
                        this.Tag = "LME Report - Evening Evaluation Prices" + m_strLastUpdateTime;
                        if (IndexName == "Commodity Warehouse Report Daily")
                        {
                            // Old subscriptions are dropped before the limit check, so the count
                            // the host reports should no longer include them.
                            if (0 != m_objDeleteKey.Count)
                            {
                                SendEventDelBCastRequestEvnt(m_objDeleteKey, TERMINAL_CONTROL_BCAST_TYPE);
                            }
                            m_objDeleteKey.Clear();
                            // Over the limit, the keys are cleared, the grid is unbound and the
                            // user is warned; nothing new is subscribed.
                            if (-1 == CheckIntegrity())
                            {
                                m_objKey.Clear();
                                this.m_dgvGridView.DataSource = null;
                                CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                                return;
                            }
                            // The new keys are recorded as the ones to drop on the next load and
                            // on close, then subscribed.
                            for (int l_nIterator = 0; l_nIterator < m_objKey.Count; l_nIterator++)
                            {
                                m_objDeleteKey.Add(Convert.ToString(m_objKey[l_nIterator]));
                            }
                            SendEventBCastRequestEvnt(this, m_objKey, TERMINAL_CONTROL_BCAST_TYPE);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", ex.Message, (short)(enErrorType.CATCH_EXCEPTION));
            }
        }

        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Typed characters jump to a row whose scrip name matches, through the shared
                // search helper; errors are dropped without logging.
                CCommonFunctions.SearchSymbolInGrid(m_dgvGridView, e, TERMINAL_COLUMN_SSCRIP_NAME);
            }
            catch (Exception ex)
            {

            }
        }

    }
}
