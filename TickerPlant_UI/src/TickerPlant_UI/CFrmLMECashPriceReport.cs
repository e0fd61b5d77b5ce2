/*
 * Shows a cash-price grid for segment 7, instrument type 1: a fetched snapshot that touchline
 * broadcasts then keep live. SetAttributes builds the columns and the look, then
 * FormAndProcessRequest stores the request in m_stRequestStructure and starts the base async step.
 * In that step the ProcessFunctionAsync override fills m_objDataSet, and CreateKey builds two keys
 * per row, each with a price record in m_objHashTable. CallBackOnMainThread binds the table,
 * releases the keys in m_objDeleteKey, checks the subscription limit and subscribes m_objKey.
 * ProcessMessage finds each message's record by key, updates one leg and writes leg sums into that
 * row; closing the form releases the keys.
 */
using System;
using System.Text;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using FennoRel;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CFrmLMECashPriceReport : frmUIBaseAsync, IGeneralUIWindow
    {
        private const int TERMINAL_WAREHOUSE_REPORT_METAL_BCAST_COUNT = 10;
        private const int TERMINAL_WAREHOUSE_REPORT_PLASTIC_BCAST_COUNT = 2;
        private const int TERMINAL_WAREHOUSE_REPORT_STEEL_BCAST_COUNT = 2;
        /// <summary>
        /// Sent as the control type with both the subscribe event and the delete event, so the keys
        /// this form adds and later removes travel under the same type. Being the constant 1, it
        /// converts to the short those delegates take without a cast.
        /// </summary>
        private const int TERMINAL_CONTROL_BCAST_TYPE = 1;
        /// <summary>
        /// Monitor held by ProcessFunctionAsync while it fills m_objDataSet and builds keys, and by
        /// CallBackOnMainThread while it binds the table and swaps subscriptions. Because each of
        /// those whole steps runs under this one lock, neither step reads m_objKey or
        /// m_objDeleteKey while the other is changing them.
        /// </summary>
        private object m_nLockVar = new object();
        /// <summary>
        /// Raised at the start of SetAttributes and lowered at its end, so it is true only while
        /// that set-up runs.
        /// </summary>
        private bool m_bIsFirstTime = false;
        /// <summary>
        /// Filled by FormAndProcessRequest and read by ProcessFunctionAsync. Until the first
        /// FormAndProcessRequest call it holds the struct's default value, so the request must be
        /// formed before the async fill runs.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// SetAttributes raises this when a column profile was already present, which is the
        /// workspace path, and clears it again once set-up ends.
        /// </summary>
        public bool m_bIsComingFromWorkSpace = false;
        public string m_strInstrumentComboText = "";

        public event m_objGetTimeStamp m_eventGetTimeStamp;
        public event SendEventBCastRequest SendEventBCastRequestEvnt;       //Event defined for incrementing the Broadcast count.
        public event SendEventDelBCastRequest SendEventDelBCastRequestEvnt; //Event defined for decrementing the Broadcast count.
        /// <summary>
        /// Raised only by CheckIntegrity, which passes two zeroed counters by reference together
        /// with m_objKey. Whatever the handler writes into those counters is then compared there as
        /// the current broadcast count and the limit.
        /// </summary>
        public event GetLMECashPriceBCastRequest GetLMECashPriceBCastRequestEvnt;
        /// <summary>
        /// Raised by FillSymbolComboBox with a portfolio record for segment 7, instrument type 1,
        /// and a list that the handler fills by reference.
        /// </summary>
        public event m_objGetLMESymbolForMarketDepth m_eventGetLMESymbol;

        private string m_strSelectedFromDate = "";
        private string m_strSelectedToDate = "";
        private string m_strSelectedDate = "";
        private string m_strPreviousSelectedDate = "";

        CFrmCalender m_objFrmCalenderFrom = null;
        CFrmCalender m_objFrmCalenderTo = null;
        CFrmCalender m_objFrmCalenderSelectedDate = null;

        public string m_strFormName = "CFrmCommodityLMECashPriceReport";
        /// <summary>
        /// Holds the fetched snapshot; table 0 is the one bound to the grid. CreateKey adds the Key
        /// and SymbolForChart columns to it and turns numeric zeros into DBNull before binding, so
        /// zero prices show as blank cells.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        private int m_nTimeStamp = 0;
        private string m_strInstrumentType = "";
        private bool m_bIsHistoricalData;
        /// <summary>
        /// Set true after set-up, after a field-selection apply and after a visual-settings apply.
        /// </summary>
        private bool m_bIsCellPaintingAllowed = false;
        private Color m_UpTickColor;
        private Color m_DownTickColor;
        private Color m_RowBackColor;
        private Color m_AlternatingBackColor;
        private Color m_RowForeColor;
        private Color m_AlternatingForeColor;
        /// <summary>
        /// Tick colours captured by FillSettingStructure before the settings dialog opens.
        /// GridColorChange compares cell colours with these to move cells from the old scheme to
        /// the new one.
        /// </summary>
        private Color m_UpTickOldColor;
        private Color m_DownTickOldColor;
        /// <summary>
        /// Holds the "   LUT : " suffix built from the last processed message's time stamp; the
        /// title shows it after the report name.
        /// </summary>
        private string m_strLastUpdateTime = "";
        /// <summary>
        /// Field chooser dialog; its apply event replaces the column profile and rebuilds the
        /// columns.
        /// </summary>
        CFrmUISelectFields m_objFrmUISelectFields;
        /// <summary>
        /// Last zoom size in whole points; the zoom handlers step it by 2.
        /// </summary>
        private int m_nCurrentFont = 0;
        /// <summary>
        /// Font name and size mirrored from the grid whenever zoom or visual settings change it.
        /// </summary>
        private string m_strFontNamePainting = "Verdana";
        private float m_nFontSizePainting = 8;
        /// <summary>
        /// Grade, trading type, instrument and symbol of the last row CreateKey read; each pass
        /// overwrites them row by row, so after a pass they hold the final row's values.
        /// </summary>
        private string m_strGradeDescription = "";
        private string m_strGradeCode = "";
        private string m_strTradingType = "";
        private string m_strInstrument = "";
        private string m_strSymbol = "";

        /// <summary>
        /// Broadcast keys built by CreateKey for the current snapshot, each held once.
        /// CallBackOnMainThread subscribes them, the market-watch export sends a copy of them, and
        /// a failed limit check clears them.
        /// </summary>
        ArrayList m_objKey = new ArrayList();
        /// <summary>
        /// Copy of the keys last subscribed. CallBackOnMainThread releases these before it
        /// subscribes a new set, and FormClosing releases them when the form shuts. This list, not
        /// m_objKey, decides what gets unsubscribed.
        /// </summary>
        ArrayList m_objDeleteKey = new ArrayList();
        ArrayList m_objKeyArrayList = new ArrayList();
        ArrayList m_objArrayKeyCollection = new ArrayList();
        /// <summary>
        /// Maps each broadcast key to a CLMECashPriceReport holding the row index and both legs'
        /// prices. CreateKey puts a separate record under each of a row's two keys. ProcessMessage
        /// later stores an updated record under its Key1 and Key2 texts, so when those texts equal
        /// the built keys, both entries share one record.
        /// </summary>
        Hashtable m_objHashTable = new Hashtable();

        /// <summary>
        /// Message type and view name passed unchanged to the chart event by the Chart menu
        /// handler.
        /// </summary>
        private int m_nMsgType = 1;
        private string m_strViewType = "CompactChart";
        /// <summary>
        /// Sent as the value after 1195= in the daily filter text. The Apply button and the symbol
        /// selector reset it to -1 before asking again.
        /// </summary>
        private Int64 m_nLastUpdateTime = -1;
        /// <summary>
        /// Copy of the dataset taken with DataSet.Copy each time CallBackOnMainThread binds a
        /// table, so later edits to the bound table do not reach it.
        /// </summary>
        DataSet m_objDataSetBKP = new DataSet();

        private Size l_ObjRestoreSize;
        private Point l_objLocation;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel m_PanelGridView;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private System.Windows.Forms.Panel m_PanelHeader;
        private FennoRel.DataGridViewControl m_dgvGridView;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatch;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChart;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemGetQuote;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemHeader;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTitle;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFloat;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRestore;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCutObject;

        /// <summary>
        /// Sizes the form from the base width and height and records where the grid starts. m_objSavedWindowSize gets
        /// its first restore size here.
        /// </summary>
        public CFrmLMECashPriceReport()
        {
            // Must come first, because every following line reads controls that
            // InitializeComponent creates.
            InitializeComponent();
            try
            {
                Size = new Size(m_nWidth,m_nHeight);
                SetGridProperties(m_dgvGridView, false);
                SetUIChartAndMarketWatchProperties(true, true, true, true);
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                m_objSavedWindowSize = Size;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmCommodityWareHouseReport()", ex.Message, (short)EnumErrorLogLevel.ERROR);
            }
        }

        #region Window Closing Events Functions

        /// <summary>
        /// Returns the same text as m_strFormName and as the Name the designer assigns. Settings
        /// are read and written under this.Name, so this text is also the key they are stored
        /// under.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmCommodityLMECashPriceReport";
        }

        public Rectangle GetWindowRectangle()
        {
            return this.Bounds;
        }

        public FormWindowState GetWindowState()
        {
            return this.WindowState;
        }

        #endregion

        #region Visual Setting

        /// <summary>
        /// Opens the visual-settings dialog, seeded with the grid's current look.
        /// FillSettingStructure also snapshots the current tick colours, which GridColorChange
        /// needs after an apply, so seeding must go through it. The dialog is modal: its apply
        /// event runs m_objVisualSettings_SetNewVisualSettings, which closes it, and then
        /// ShowDialog returns and the dialog is disposed.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView != null)
                {
                    // Kept in the shared field rather than a local, because the apply handler
                    // closes the dialog through this field.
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
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, (short)EnumErrorLogLevel.ERROR);
            }
        }

        /// <summary>
        /// Applies a stored setting structure during set-up. Unlike the apply handler, it has
        /// fallbacks: empty label colours become the market-watch defaults, and a label font with
        /// no name or size 0 becomes Tahoma 12 bold (FontStyle value 1 is Bold). Header colours
        /// change only when the stored ones are non-empty. Example: a structure read with
        /// m_nLblFontSize 0 leaves the label in Tahoma 12 bold, whatever font name it carries.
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
                // A Font cannot be built from a size of 0 or less. If this throws, every later
                // step is skipped and only the log entry remains, so the grid keeps the colours
                // set above but gets no tick colours or label settings.
                Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_objFont;
                m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
                m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
                m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;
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
                    Font l_objFontNew = new Font("Tahoma", Convert.ToSingle("12"), ((FontStyle)(Convert.ToInt32("1"))));
                    m_TxtBoxLabel.Font = l_objFontNew;
                }
                else
                {
                    Font l_objFontNew = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = l_objFontNew;
                }

                //Add new code for Column Back color.
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // The label panel follows the text box height, which changes with the label font,
                // so the strip above the grid grows or shrinks to fit the heading.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", ex.Message, (short)EnumErrorLogLevel.ERROR);
            }

        }

        /// <summary>
        /// Reads the current grid and label appearance into a new structure for the dialog. The
        /// font size comes from the grid's DefaultCellStyle font, while the name and style come
        /// from the grid's own Font. If any read throws, the partly filled structure is still
        /// returned after logging.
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
                l_objVisualSettings.m_stColorDownTick = m_DownTickColor;
                l_objVisualSettings.m_stColorUpTick = m_UpTickColor;
                // Snapshot of the tick colours before the user edits them; GridColorChange matches
                // cells against these after the new colours are applied.
                m_UpTickOldColor = m_UpTickColor;
                m_DownTickOldColor = m_DownTickColor;
                //Add new entry in structure for column back color.
                l_objVisualSettings.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                l_objVisualSettings.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                l_objVisualSettings.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                l_objVisualSettings.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                l_objVisualSettings.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                l_objVisualSettings.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                l_objVisualSettings.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", ex.Message, (short)EnumErrorLogLevel.ERROR);
            }
            return l_objVisualSettings;
        }

        /// <summary>
        /// Apply handler for the dialog. It copies every value as given, with none of
        /// SetVisualSetting's fallbacks, then recolours the nNetChange cells. It keeps the
        /// structure as m_objVisualSettingWorkSpace, which the label focus handler and zoom read
        /// later. Finally it closes the dialog and writes the settings under this.Name only when
        /// f_bSave is true.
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
                m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
                m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
                m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                //Add new entry in structure for column back color.
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_objFont;
                m_strFontNamePainting = "";
                m_nFontSizePainting = 0;
                m_strFontNamePainting = f_objVisualSettings.m_strFontName;
                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                // The label font is built straight from the structure. A label size of 0 makes the
                // Font constructor throw here, which skips the recolouring, the workspace copy,
                // the close and the save below.
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
                // Runs after the new tick colours are stored above. Cells still in the old up or
                // down colour, captured when the dialog opened, move to the new ones.
                GridColorChange();
                // Kept so the label's LostFocus handler can restore these label colours and zoom
                // can update the stored font size.
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // Closing ends ShowDialog in the menu handler, which then disposes the dialog.
                m_objVisualSettings.Close();
                m_bIsCellPaintingAllowed = true;
                if (f_bSave)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", ex.Message, (short)EnumErrorLogLevel.ERROR);
            }
        }

        #endregion

        #region Select field and save column profile

        /// <summary>
        /// Rebuilds the grid columns from a profile. Automatic columns are turned off, so a bound
        /// table fills only columns whose DataPropertyName is in the profile; other table columns
        /// stay off screen. The profile must hold at least m_nNoOfSelectedColumns attribute
        /// entries, because each is read by loop position. Names and captions are stored as bytes
        /// and decoded as ASCII for each column.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
                for (int l_nColNo = 0; l_nColNo < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nColNo++)
                {
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColNo].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColNo].m_btDisplayName));
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColNo].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColNo].m_btName);
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColNo].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[l_nColNo].m_nWidth;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColNo].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[l_nColNo].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColNo].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[l_nColNo].m_Alignment;
                    // The columns were cleared first, so the loop index is also the index of the
                    // column just added.
                    if (!m_bIsSortingAllowed)
                        m_dgvGridView.Columns[l_nColNo].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                // The Columns.Clear above removes SeriesForChart, so it is added back here unless
                // the profile already created it. The Chart handler reads this column, so it must
                // exist even when the profile lacks it.
                if (!m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    m_dgvGridView.Columns.Add("SeriesForChart", "SeriesForChart");
                    m_dgvGridView.Columns["SeriesForChart"].DataPropertyName = "SeriesForChart";
                    m_dgvGridView.Columns["SeriesForChart"].Width = 80;
                    m_dgvGridView.Columns["SeriesForChart"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_dgvGridView.Columns["SeriesForChart"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    if (!m_bIsSortingAllowed)
                        m_dgvGridView.Columns["SeriesForChart"].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", ex.Message, (short)EnumErrorLogLevel.ERROR);
            }
        }

        /// <summary>
        /// Opens the field chooser. The date-column flag depends on IndexName and stays as it was
        /// for any other index. The grid's current layout, read back through FillColumnProfile,
        /// becomes m_objColumnInfo, so the dialog starts from the columns, order and widths the
        /// user sees. The stored default profile for this.Name is passed alongside.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                if (IndexName == "Commodity Warehouse Report Historical")
                {
                    m_bShowDateColumn = true;
                }
                else if (IndexName == "Commodity Warehouse Report Daily")
                {
                    m_bShowDateColumn = false;
                }

                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;

                CUIColumnInfo l_objColumnInfoDefault = new CUIColumnInfo();
                ReturnDefaultProfile(ref l_objColumnInfoDefault, this.Name);
                m_objFrmUISelectFields = new CFrmUISelectFields(l_objColumnInfoDefault, m_objColumnInfo, this);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSelectFields_Click()", ex.Message, (short)EnumErrorLogLevel.ERROR);
            }
        }

        /// <summary>
        /// Rebuilds the columns from m_objColumnInfo, reads the resulting layout back so the saved
        /// profile matches the grid, and writes it under this.Name. The rebuild recreates every
        /// column as visible, so the helper columns, and for the daily index the date column, are
        /// hidden again before the confirmation box.
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                UpdateColumnProfileInGridView(m_objColumnInfo);
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                this.FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;
                WriteXmlUISettings(this.Name, m_objColumnInfo);
                // Key, SymbolForChart and SeriesForChart carry data for the chart, quote and
                // export actions and are kept out of view. Every path in this form that clears,
                // rebuilds or rebinds columns hides them again afterwards.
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
                if (IndexName == "Commodity Warehouse Report Daily" && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SDATE))
                {
                    m_dgvGridView.Columns[TERMINAL_COLUMN_SDATE].Visible = false;
                }
                TickerPlant_Common.CTopMostMessageBox.Show(SOLVELIA_COLUMN_PROFILE_SAVE, "Ticker MVT\u2122", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSaveColumnProfile_Click()", ex.Message, (short)EnumErrorLogLevel.ERROR);
            }
        }

        /// <summary>
        /// Applies the profile chosen in the field dialog. Columns.Clear inside
        /// UpdateColumnProfileInGridView drops the bound columns, so table 0 is bound again to fill
        /// the new ones. The date column is then shown only for historical data.
        /// </summary>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);

                if (m_objDataSet.Tables.Count > 0)
                {
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                }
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
                if (m_bIsHistoricalData)
                {
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SDATE))
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_SDATE].Visible = true;
                    }
                }
                else
                {
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SDATE))
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_SDATE].Visible = false;
                    }
                }
                m_bIsCellPaintingAllowed = true;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", ex.Message, (short)EnumErrorLogLevel.ERROR);
            }
        }

        #endregion

        #region Export Menu Functions

        /// <summary>
        /// Exports the grid through the base helper under the fixed report title.
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                OpenExcelForCsvvString(m_dgvGridView, this, "LME Report - Cash Price", "LME Report - Cash Price", "");
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "exportToExcelToolStripMenuItem_Click()", ex.Message, (short)EnumErrorLogLevel.ERROR);
            }
        }

        #endregion

        #region Print Menu Functions

        /// <summary>
        /// Print preview uses this.Tag as its title text. SetAttributes sets Tag to the report
        /// title, and so does each ProcessMessage call whose key is found. A null Tag makes
        /// ToString throw, which ends in the log here.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                string l_strHeader = "LME Report - Cash Price";
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strHeader);
                PrintPreview();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", ex.Message, (short)EnumErrorLogLevel.ERROR);
            }
        }

        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {

        }

        #endregion

        #region Hide/ Show Menu Funtions

        /// <summary>
        /// Floating detaches the form from its MDI parent. The location is saved first in m_objLocationBeforeFloat so
        /// that docking again can put it back.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    m_objLocationBeforeFloat = Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else if (!m_ToolStripMenuItemFloat.Checked)
                {
                    Location = m_objLocationBeforeFloat;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", ex.Message, (short)EnumErrorLogLevel.ERROR);
            }
        }

        /// <summary>
        /// Changing ControlBox and the title can resize the form, so the saved size m_objSavedWindowSize is applied
        /// again afterwards.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemTitle.Checked)
            {
                ControlBox = true;
                this.Text = this.Tag.ToString();
                m_bIsTitileVisible = true;
            }
            else if (!m_ToolStripMenuItemTitle.Checked)
            {
                this.Text = "";
                this.ControlBox = false;
                m_bIsTitileVisible = false;
            }
            this.Size = m_objSavedWindowSize;
        }

        /// <summary>
        /// Toggles the header strip that holds the zoom buttons. m_bIsHeaderVisible mirrors the
        /// check, and SetAttributes writes it back to this menu item, which runs this handler again
        /// when the values differ.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemHeader.Checked)
            {
                m_PanelHeader.Visible = true;
                m_bIsHeaderVisible = true;
            }
            else if (!m_ToolStripMenuItemHeader.Checked)
            {
                m_PanelHeader.Visible = false;
                m_bIsHeaderVisible = false;
            }
        }

        #endregion

        #region FormLoad & Closing Functions

        private void CFrmCommodityWareHouseReport_Load(object sender, EventArgs e)
        {
            try
            {
                m_bIsFormLoad = true;
                // m_objSavedWindowSize holds the size that the title toggle restores.
                m_objSavedWindowSize = Size; //save current size for Ctrl +

                // A normal open runs the full set-up, including the first data request. On a
                // workspace load with the maximise flag set, the restore size and place are reset
                // to the defaults, so a later Restore returns there.
                if (!base.CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                else if (m_bMaximize)
                {
                    m_objRestoreSize = m_objDefaultSize;
                    m_objLocation = m_objDefaultLocation;
                }

                // Hides the date column for every index once set-up is done; the field-selection
                // apply shows it again for historical data.
                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SDATE))
                {
                    m_dgvGridView.Columns[TERMINAL_COLUMN_SDATE].Visible = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmCommodityWareHouseReport_Load()", ex.Message, (short)EnumErrorLogLevel.ERROR);
            }
        }

        #endregion

        #region FillCombo, FormAndProcessRequest and Process Web Request

        private short FillInstrumentComboBox()
        {
            return 0;
        }

        private void m_TPInstrumentComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Forms the cash-price request: the message code for this report, segment 7, instrument
        /// type 1, no user id or key, and a filter text of pipe-separated number=value pairs sent
        /// as ASCII. The structure is stored in m_stRequestStructure because the async fill reads
        /// it from there, not from the arguments passed on below.
        /// </summary>
        private void FormAndProcessRequest()
        {
            try
            {
                string l_strDate = "";
                string m_strSegment = "";

                if (IndexName == "Commodity Warehouse Report Daily")
                { 
                    m_strInstrumentType = "METAL";
                }
                else if (IndexName == "Commodity Warehouse Report Historical")
                {
                    m_strInstrumentType = "METAL";
                }
                m_stFilterCriteria.m_strIndexName = IndexName;
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = (short)WebServiceConstant.MsgCode.TERMINAL_LME_CASH_PRICE_REPORT;
                m_stRequestStructure.l_nSegmentId = 7;
                m_stRequestStructure.l_nInstrumentType = 1;
                string strFilterCriteria = "";

                // Historical filter: the date and segment locals are still empty here, so the text
                // is always |1116=|1117=|1118= |, with a single space after the last equals sign.
                if (m_bIsHistoricalData)
                {
                    strFilterCriteria = "|" + 1116 + "=" + l_strDate + "|" + 1117 + "=" + m_strSegment + "|" + 1118 + "=" + Convert.ToString(" ") + "|";
                }
                else
                {
                    // Daily filter: with m_nLastUpdateTime at -1 this builds |1029=1| and then
                    // |1029=1|1195=-1|. String concatenation runs left to right, so the numbers
                    // are turned into text, not added together.
                    strFilterCriteria = "|" + 1029 + "=" + 1 + "|";
                    strFilterCriteria = strFilterCriteria + 1195 + "=" + m_nLastUpdateTime + "|";
                }
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(strFilterCriteria);

                ProcessWebRequest(this, m_stRequestStructure);

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", ex.Message, (short)EnumErrorLogLevel.FATAL);
            }
        }

        /// <summary>
        /// Hides the helper columns before anything is bound, then starts the base async process.
        /// The request that gets sent is the one already stored in m_stRequestStructure.
        /// </summary>
        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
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
                if (IndexName == "Commodity Warehouse Report Daily")
                {
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SDATE))
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_SDATE].Visible = false;
                    }
                }
                base.StartAsyncProcess();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", ex.Message, (short)EnumErrorLogLevel.ERROR);
            }
        }

        #endregion

        /// <summary>
        /// KeyPreview is on, so these keys reach the form before the grid. Escape closes the form.
        /// Ctrl with the keypad plus or the main-keyboard plus zooms in, and Ctrl with either minus
        /// zooms out, through the same handlers as the A+ and A- buttons.
        /// </summary>
        private void CFrmCommodityWareHouseReport_KeyDown(object sender, KeyEventArgs e)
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
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityWareHouseReport", "CFrmCommodityWareHouseReport_KeyDown()", ex.Message, (short)EnumErrorLogLevel.FATAL);
            }
        }

        private void m_dgvGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        #region Broadcast Request Process

        /// <summary>
        /// Forwards to the base event. The ref parameter shares its name with the form's field but
        /// refers to whatever DataSet the caller passed, so this method never touches m_objDataSet
        /// itself.
        /// </summary>
        private void l_objCommodityWareHouseDetails_m_objEventProcessRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure, ref DataSet m_objDataSet)
        {
            try
            {
                base.RaiseBaseEvent(f_objWindow, f_stInfoFeedRequestStructure, ref m_objDataSet);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "l_objCommodityWareHouseDetails_m_objEventProcessRequest()", ex.Message, (short)EnumErrorLogLevel.FATAL);
            }
        }

        #endregion

        #region zoom in & out
        /// <summary>
        /// Reads the cell font size, rounds it to a whole number with Convert.ToInt32, and adds 2
        /// while the result is 20 or less. Example: 8.25 rounds to 8 and becomes 10; repeated
        /// clicks reach 22 and stop there, since 22 fails the test. The new size is also copied
        /// into the workspace settings when they exist, so a saved workspace keeps the zoom.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32((m_dgvGridView.DefaultCellStyle.Font.Size));
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_strFontNamePainting = "";
                    m_nFontSizePainting = 0;
                    m_strFontNamePainting = m_dgvGridView.Font.Name;
                    m_nFontSizePainting = m_nCurrentFont;
                    if(m_objVisualSettingWorkSpace != null)
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", ex.Message, (short)EnumErrorLogLevel.FATAL);
            }
        }

        /// <summary>
        /// Mirror of zoom in: it subtracts 2 while the rounded size is 10 or more, so sizes step
        /// down to 8 at the least. A size of 9 fails the test and is left unchanged.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32((m_dgvGridView.DefaultCellStyle.Font.Size));
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_strFontNamePainting = "";
                    m_nFontSizePainting = 0;
                    m_strFontNamePainting = m_dgvGridView.Font.Name;
                    m_nFontSizePainting = m_nCurrentFont;
                    if (m_objVisualSettingWorkSpace != null)
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", ex.Message, (short)EnumErrorLogLevel.FATAL);
            }
        }
        #endregion

        /// <summary>
        /// Runs each time the menu opens, and also from a right mouse-down on the grid. It disables
        /// the chart and market-watch items and saves the current size for the title toggle to
        /// restore.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                m_ToolStripMenuItemExportToMarketWatch.Enabled = false;
                m_ToolStripMenuItemChart.Enabled = false;
                m_objSavedWindowSize = Size;  //save current size for Ctrl +
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()", ex.Message, (short)EnumErrorLogLevel.FATAL);
            }
        }

        /// <summary>
        /// Stores the new width in the profile entry at the column's display position, so it relies
        /// on m_objColumnInfo being in display order. The display-index handler below keeps that
        /// true by re-reading the whole layout whenever the order changes.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                m_objColumnInfo.m_objColumnAttr[(int)e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnWidthChanged()", ex.Message, (short)EnumErrorLogLevel.FATAL);
            }
        }

        /// <summary>
        /// Clicking the header strip or the grid brings this window in front of its siblings.
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_PanelHeader_MouseUp()", ex.Message, (short)EnumErrorLogLevel.FATAL);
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
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseUp()", ex.Message, (short)EnumErrorLogLevel.FATAL);
            }
        }

        /// <summary>
        /// Sets the grid's scroll bars and stores the choice in the form's ScrollBars property,
        /// which SetAttributes reads back on the next set-up. It then clears every tick in the
        /// submenu and ticks the matching item. The four drop-down items cover the four ScrollBars
        /// values, so exactly one ends up checked.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;

                foreach (ToolStripMenuItem l_objToolStripMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    l_objToolStripMenuItem.Checked = false;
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
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", ex.Message, (short)EnumErrorLogLevel.FATAL);
            }
        }

        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Each scroll-bar menu item passes its own ScrollBars value to SetScrollBars.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {

                SetScrollBars(ScrollBars.None);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarNone_Click()", ex.Message, (short)EnumErrorLogLevel.FATAL);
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
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarHorizontal_Click()", ex.Message, (short)EnumErrorLogLevel.FATAL);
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
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarVertical_Click()", ex.Message, (short)EnumErrorLogLevel.FATAL);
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
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarBoth_Click()", ex.Message, (short)EnumErrorLogLevel.FATAL);
            }
        }

        /// <summary>
        /// Dragging a column to a new position re-reads the full layout into m_objColumnInfo, which
        /// keeps its entries in step with display positions for the width handler above.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, (short)EnumErrorLogLevel.FATAL);
            }
        }

        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {

                if (m_bIsHistoricalData == false)
                    return;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellPainting()", ex.Message, (short)EnumErrorLogLevel.FATAL);
            }
        }

        /// <summary>
        /// Full set-up, run from Load on a normal open. The order matters. Tag gets the title
        /// before the title toggle can read it, and the columns are rebuilt before the first
        /// request binds data. Settings are applied before cells are coloured, and the menu checks
        /// are synced last. A column profile that is already present came from a workspace;
        /// otherwise the profile is read under this.Name.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                m_bIsFirstTime = true;
                this.Tag = "LME Report - Cash Price";

                if (this.m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                else
                {
                    m_bIsComingFromWorkSpace = true;
                }
                UpdateColumnProfileInGridView(m_objColumnInfo);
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
                if (IndexName == "Commodity Warehouse Report Daily")
                {
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SDATE))
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_SDATE].Visible = false;
                    }
                }

                // When a workspace setting is present, the stored workspace structure is applied.
                // Otherwise settings are read under this.Name, and that copy becomes the workspace
                // structure used by the label focus and zoom handlers.
                if (VisualSettings != null)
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

                this.ContextMenuStrip = m_ContextMenuStrip;

                // Sends the first data request before the menu checks below are synced.
                FormAndProcessRequest();

                // Setting Checked raises CheckedChanged only when the value changes. Example: the
                // designer starts Title checked, so a stored m_bIsTitileVisible of false runs the
                // title handler, which blanks the text, removes the control box and reapplies the
                // saved size. Float starts unchecked, so a stored true detaches the form from its
                // MDI parent.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                // Reapplies the stored scroll-bar choice and ticks its menu item.
                SetScrollBars(ScrollBars);

                // Setting the text raises TextChanged, which writes the same text back into
                // m_strLabel.
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
                m_bIsCellPaintingAllowed = true;
                m_bIsComingFromWorkSpace = false;
                m_bIsFirstTime = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", ex.Message, (short)EnumErrorLogLevel.FATAL);
            }
        }

        /// <summary>
        /// While the label shows the placeholder heading, a click selects all of it so that typing
        /// replaces it. The label switches to menu colours for editing, and LostFocus puts the
        /// workspace colours back. The box forces upper case, so the placeholder is compared in
        /// upper case.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.SelectAll();
                }
                m_TxtBoxLabel.BackColor = SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_MouseDown()", ex.Message, (short)EnumErrorLogLevel.FATAL);
            }
        }

        /// <summary>
        /// Enter moves focus to the body panel, which ends editing and fires LostFocus. Any other
        /// key first clears an untrimmed placeholder. KeyDown comes before the typed character is
        /// inserted, so the first key typed starts a fresh heading.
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
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_KeyDown()", ex.Message, (short)EnumErrorLogLevel.FATAL);
            }
        }

        /// <summary>
        /// Keeps m_strLabel equal to the box text; SetAttributes puts that text back on the next
        /// set-up.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_TextChanged()", ex.Message, (short)EnumErrorLogLevel.FATAL);
            }
        }

        /// <summary>
        /// Restores the label colours from m_objVisualSettingWorkSpace, which SetAttributes or the
        /// settings apply fills. If that field is null, the access throws, and the label keeps its
        /// editing colours after the log entry.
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
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", ex.Message, (short)EnumErrorLogLevel.ERROR);
            }
        }

        /// <summary>
        /// Shows or hides the heading strip and mirrors the choice in m_bIsLabelVisible, which
        /// SetAttributes writes back to this menu item.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemLabel.Checked)
                {
                    m_PanelLabel.Visible = true;
                    m_bIsLabelVisible = true;
                }
                else if (!m_ToolStripMenuItemLabel.Checked)
                {
                    m_PanelLabel.Visible = false;
                    m_bIsLabelVisible = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemLabel_CheckedChanged()", ex.Message, (short)EnumErrorLogLevel.FATAL);
            }
        }

        /// <summary>
        /// Handler shape used by CheckIntegrity: the handler writes the broadcasts already sent and
        /// the allowed maximum into the two ref counters, with the form's key list passed
        /// alongside.
        /// </summary>
        public delegate void GetLMECashPriceBCastRequest(ref int f_nBCastSent, ref int f_nMaxBCastLimit, ArrayList f_ArrayListKeys);
        /// <summary>
        /// Used to subscribe a key list for this window under a control broadcast type.
        /// </summary>
        public delegate void SendEventBCastRequest(IGeneralUIWindow f_objWindow, ArrayList f_objKey, short f_nControlBCastType);
        /// <summary>
        /// Used to release a key list under a control broadcast type.
        /// </summary>
        public delegate void SendEventDelBCastRequest(ArrayList f_objKey, short f_nControlBCastType);

        /// <summary>
        /// Turns the snapshot into broadcast keys. For each row of table 0 it reads the FT code and
        /// the exchange symbol and splits the symbol on '|'. It builds one key from each of the
        /// first two parts, with segment 7 and instrument type 1. Each new key is added once to
        /// m_objKey and gets its own price record in m_objHashTable. Finally, every cell that
        /// converts to a decimal zero is set to DBNull. Neither collection is cleared here, so a
        /// key seen in an earlier fetch keeps its first record and row index.
        /// </summary>
        private void CreateKey()
        {
            try
            {
                // Declared outside the row loop. When the table lacks the FT code or exchange
                // symbol column, these stay at 0 and empty for every row.
                string l_strKey = "";
                int l_nFTCode = 0;
                string l_strExchangeSymbol = "";
                string[] l_arrOfStr;

                if (m_objDataSet.Tables.Count != 0 && m_objDataSet.Tables[0].Rows.Count != 0)
                {
                    // Added only when the fetched table lacks them; columns already present keep
                    // their values.
                    if (!m_objDataSet.Tables[0].Columns.Contains("Key"))
                        m_objDataSet.Tables[0].Columns.Add("Key");

                    if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
                        m_objDataSet.Tables[0].Columns.Add("SymbolForChart");

                    for (short l_nRowCounter = 0; l_nRowCounter < m_objDataSet.Tables[0].Rows.Count; l_nRowCounter++)
                    {
                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSEGMENTID))
                        {
                            string l_strSegmentId = Convert.ToString(m_objDataSet.Tables[0].Rows[l_nRowCounter][TERMINAL_COLUMN_NSEGMENTID]);
                            int l_nSegmentId = Convert.ToInt32(m_objDataSet.Tables[0].Rows[l_nRowCounter][TERMINAL_COLUMN_NSEGMENTID]);
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains("nInstrumentType"))
                        {
                            string l_strInstrumentType = Convert.ToString(m_objDataSet.Tables[0].Rows[l_nRowCounter]["nInstrumentType"]);
                            int l_nInstrumentType = Convert.ToInt32(m_objDataSet.Tables[0].Rows[l_nRowCounter]["nInstrumentType"]);
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SSCRIP_NAME))
                        {
                            m_strSymbol = Convert.ToString(m_objDataSet.Tables[0].Rows[l_nRowCounter][TERMINAL_COLUMN_SSCRIP_NAME]);
                            m_objDataSet.Tables[0].Rows[l_nRowCounter][TERMINAL_COLUMN_SSCRIP_NAME] = m_strSymbol;
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SGRADE_DESCRIPTION))
                        {
                            m_strGradeDescription = Convert.ToString(m_objDataSet.Tables[0].Rows[l_nRowCounter][TERMINAL_COLUMN_SGRADE_DESCRIPTION]);
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SGRADE_CODE))
                        {
                            m_strGradeCode = Convert.ToString(m_objDataSet.Tables[0].Rows[l_nRowCounter][TERMINAL_COLUMN_SGRADE_CODE]);
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_STRADINGTYPE))
                        {
                            m_strTradingType = Convert.ToString(m_objDataSet.Tables[0].Rows[l_nRowCounter][TERMINAL_COLUMN_STRADINGTYPE]);
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT))
                        {
                            m_strInstrument = Convert.ToString(m_objDataSet.Tables[0].Rows[l_nRowCounter][TERMINAL_COLUMN_SINSTRUMENT]);
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                        {
                            string l_nFTCode2 = Convert.ToString(m_objDataSet.Tables[0].Rows[l_nRowCounter][TERMINAL_COLUMN_NFTCODE]);
                            l_nFTCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[l_nRowCounter][TERMINAL_COLUMN_NFTCODE]);
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                        {
                            l_strExchangeSymbol = Convert.ToString(m_objDataSet.Tables[0].Rows[l_nRowCounter][TERMINAL_COLUMN_SEXCHANGE_SYMBOL]);
                        }

                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL_DESCRIPTION))
                        {
                            string l_nInstrument = Convert.ToString(m_objDataSet.Tables[0].Rows[l_nRowCounter][TERMINAL_COLUMN_SEXCHANGE_SYMBOL_DESCRIPTION]);
                        }

                        // A symbol with no '|' splits into a single part. The second-part access
                        // below then throws IndexOutOfRangeException, which ends the whole pass in
                        // the outer catch and leaves later rows without keys. Example: "A|B" gives
                        // the parts "A" and "B", one key each.
                        l_arrOfStr = l_strExchangeSymbol.Split('|');

                        // A result of -1 stops the whole method at once, so rows from this one
                        // onward get no keys and no zero clean-up.
                        if (TickerPlant_LME.CLMEMetalTouchlineDetail.CreateKey(7, 1, (int)l_nFTCode, Encoding.ASCII.GetBytes(l_arrOfStr[0]), ref l_strKey) == -1)
                            return;

                        // A key already listed is skipped, so a symbol part shared by two rows
                        // keeps the record, and row index, of the first row that produced it.
                        if (!m_objKey.Contains(l_strKey))
                        {
                            m_objKey.Add(l_strKey);
                            if (!m_objHashTable.ContainsKey(l_strKey))
                            {
                                CLMECashPriceReport l_objIndex = new CLMECashPriceReport();
                                // This is the table row index. ProcessMessage uses it as the grid
                                // row index, so updates land on the right row only while grid rows
                                // follow table order.
                                l_objIndex.m_nRowID = l_nRowCounter;
                                l_objIndex.m_dBid1 = Convert.ToDouble(m_objDataSet.Tables[0].Rows[l_nRowCounter]["nBidrate1"]);
                                l_objIndex.m_dBid2 = Convert.ToDouble(m_objDataSet.Tables[0].Rows[l_nRowCounter]["nBidrate2"]);
                                l_objIndex.m_strKey1 = Convert.ToString(m_objDataSet.Tables[0].Rows[l_nRowCounter]["Key1"]);
                                l_objIndex.m_strKey2 = Convert.ToString(m_objDataSet.Tables[0].Rows[l_nRowCounter]["Key2"]);

                                l_objIndex.m_dAsk1 = Convert.ToDouble(m_objDataSet.Tables[0].Rows[l_nRowCounter]["nAskrate1"]);
                                l_objIndex.m_dAsk2 = Convert.ToDouble(m_objDataSet.Tables[0].Rows[l_nRowCounter]["nAskrate2"]);

                                l_objIndex.m_dOpen1 = Convert.ToDouble(m_objDataSet.Tables[0].Rows[l_nRowCounter]["nOpen1"]);
                                l_objIndex.m_dOpen2 = Convert.ToDouble(m_objDataSet.Tables[0].Rows[l_nRowCounter]["nOpen2"]);

                                l_objIndex.m_dHigh1 = Convert.ToDouble(m_objDataSet.Tables[0].Rows[l_nRowCounter]["nHighrate1"]);
                                l_objIndex.m_dHigh2 = Convert.ToDouble(m_objDataSet.Tables[0].Rows[l_nRowCounter]["nHighrate2"]);

                                l_objIndex.m_dLow1 = Convert.ToDouble(m_objDataSet.Tables[0].Rows[l_nRowCounter]["nLowrate1"]);
                                l_objIndex.m_dLow2 = Convert.ToDouble(m_objDataSet.Tables[0].Rows[l_nRowCounter]["nLowrate2"]);

                                l_objIndex.m_dClose1 = Convert.ToDouble(m_objDataSet.Tables[0].Rows[l_nRowCounter]["nCloserate1"]);
                                l_objIndex.m_dClose2 = Convert.ToDouble(m_objDataSet.Tables[0].Rows[l_nRowCounter]["nCloserate2"]);

                                l_objIndex.m_dLtp1 = Convert.ToDouble(m_objDataSet.Tables[0].Rows[l_nRowCounter]["nLtprate1"]);
                                l_objIndex.m_dLtp2 = Convert.ToDouble(m_objDataSet.Tables[0].Rows[l_nRowCounter]["nLtprate2"]);
                                m_objHashTable.Add(l_strKey, l_objIndex);
                            }
                        }

                        // Second key, from the second symbol part, built and stored the same way
                        // as the first.
                        if (TickerPlant_LME.CLMEMetalTouchlineDetail.CreateKey(7, 1, (int)l_nFTCode, Encoding.ASCII.GetBytes(l_arrOfStr[1]), ref l_strKey) == -1)
                            return;

                        if (!m_objKey.Contains(l_strKey))
                        {
                            m_objKey.Add(l_strKey);
                            if (!m_objHashTable.ContainsKey(l_strKey))
                            {
                                CLMECashPriceReport l_objIndex = new CLMECashPriceReport();
                                l_objIndex.m_nRowID = l_nRowCounter;
                                l_objIndex.m_dBid1 = Convert.ToDouble(m_objDataSet.Tables[0].Rows[l_nRowCounter]["nBidrate1"]);
                                l_objIndex.m_dBid2 = Convert.ToDouble(m_objDataSet.Tables[0].Rows[l_nRowCounter]["nBidrate2"]);
                                l_objIndex.m_strKey1 = Convert.ToString(m_objDataSet.Tables[0].Rows[l_nRowCounter]["Key1"]);
                                l_objIndex.m_strKey2 = Convert.ToString(m_objDataSet.Tables[0].Rows[l_nRowCounter]["Key2"]);

                                l_objIndex.m_dAsk1 = Convert.ToDouble(m_objDataSet.Tables[0].Rows[l_nRowCounter]["nAskrate1"]);
                                l_objIndex.m_dAsk2 = Convert.ToDouble(m_objDataSet.Tables[0].Rows[l_nRowCounter]["nAskrate2"]);

                                l_objIndex.m_dOpen1 = Convert.ToDouble(m_objDataSet.Tables[0].Rows[l_nRowCounter]["nOpen1"]);
                                l_objIndex.m_dOpen2 = Convert.ToDouble(m_objDataSet.Tables[0].Rows[l_nRowCounter]["nOpen2"]);

                                l_objIndex.m_dHigh1 = Convert.ToDouble(m_objDataSet.Tables[0].Rows[l_nRowCounter]["nHighrate1"]);
                                l_objIndex.m_dHigh2 = Convert.ToDouble(m_objDataSet.Tables[0].Rows[l_nRowCounter]["nHighrate2"]);

                                l_objIndex.m_dLow1 = Convert.ToDouble(m_objDataSet.Tables[0].Rows[l_nRowCounter]["nLowrate1"]);
                                l_objIndex.m_dLow2 = Convert.ToDouble(m_objDataSet.Tables[0].Rows[l_nRowCounter]["nLowrate2"]);

                                l_objIndex.m_dClose1 = Convert.ToDouble(m_objDataSet.Tables[0].Rows[l_nRowCounter]["nCloserate1"]);
                                l_objIndex.m_dClose2 = Convert.ToDouble(m_objDataSet.Tables[0].Rows[l_nRowCounter]["nCloserate2"]);

                                l_objIndex.m_dLtp1 = Convert.ToDouble(m_objDataSet.Tables[0].Rows[l_nRowCounter]["nLtprate1"]);
                                l_objIndex.m_dLtp2 = Convert.ToDouble(m_objDataSet.Tables[0].Rows[l_nRowCounter]["nLtprate2"]);
                                m_objHashTable.Add(l_strKey, l_objIndex);
                            }
                        }

                        // Runs after the records above are built, so the records keep the raw
                        // zeros while the table shows blanks. Text cells and DBNull cells fail
                        // Convert.ToDecimal, and the empty catch leaves them as they are. Example:
                        // a row with nOpen2 = 0 and a scrip name ends with a blank nOpen2 and the
                        // name unchanged.
                        for (int j = 0; j < m_objDataSet.Tables[0].Columns.Count; j++)
                        {
                            try
                            {
                                if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[l_nRowCounter][j]) == 0)
                                    m_objDataSet.Tables[0].Rows[l_nRowCounter][j] = System.DBNull.Value;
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
                CErrorLog.WriteLog(m_strFormName, "CreateKey()", ex.Message, (short)EnumErrorLogLevel.FATAL);
            }
        }

        /// <summary>
        /// Asks the handler for the current broadcast count and limit. l_nArrayCount stays 0, so
        /// the test is count &gt; limit. Example: 120 against 100 returns -1, and 100 against 100
        /// returns 0. With no handler attached it returns 0; an exception during the call returns
        /// -1.
        /// </summary>
        private short CheckIntegrity()
        {
            try
            {
                int l_nArrayCount = 0;
                int m_nCount = 0;
                int m_nMaxBCastCount = 0;

                if (GetLMECashPriceBCastRequestEvnt != null)
                {
                    GetLMECashPriceBCastRequestEvnt(ref m_nCount, ref m_nMaxBCastCount, this.m_objKey);
                    if (m_nCount + l_nArrayCount > m_nMaxBCastCount)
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
                CErrorLog.WriteLog(m_strFormName, "CheckIntegrity()", ex.Message, (short)EnumErrorLogLevel.FATAL);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Applies one touchline message. The message must be an LME touchline; any other type
        /// fails the cast and returns -1 after logging. The key is built as segment|instrument
        /// type|FT code|symbol with trailing nulls removed, for example 7|1|25|ABC. A message whose
        /// key is not in m_objHashTable is ignored with a return of 0. Otherwise the matching leg
        /// of the record is updated, and each shown price cell gets the sum of both legs.
        /// </summary>
        public short ProcessMessage(TickerPlant_Common.CGeneralMessage f_objGeneralMessage)
        {
            try
            {
                CLMECashPriceReport l_objCLMECashPriceReport = new CLMECashPriceReport();
                string l_strKey = "";
                TickerPlant_LME.CTickerPlantLMETouchline l_objLorvaDexMessage = new TickerPlant_LME.CTickerPlantLMETouchline();
                l_objLorvaDexMessage = (TickerPlant_LME.CTickerPlantLMETouchline)f_objGeneralMessage;
                l_strKey = System.Convert.ToString(l_objLorvaDexMessage.m_objTickerPlantMsgHeader.m_nSegmentId) + '|' + 
                    System.Convert.ToString(l_objLorvaDexMessage.m_objTickerPlantMsgHeader.m_nInstrumentType) + '|' + 
                    System.Convert.ToString(l_objLorvaDexMessage.m_nFTCode) + '|' + CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexMessage.m_btExchangeSymbol);

                if (m_objHashTable.ContainsKey(l_strKey))
                {
                    string l_strInstrument = "";
                    TickerPlant_Common.CCommonFunctions.GetStringForInstrument(l_objLorvaDexMessage.m_objTickerPlantMsgHeader.m_nSegmentId,l_objLorvaDexMessage.m_objTickerPlantMsgHeader.m_nInstrumentType, ref l_strInstrument);
                    string l_strKey1 = "";
                    string nSegmentId = "";
                    string nIsntrumentType = "";
                    string nFTcode = "";
                    string lsScripName = "";
                    double l_dBid = 0;
                    double l_dAsk = 0;
                    double l_dOpen = 0;
                    double l_dHigh = 0;
                    double l_dLow = 0;
                    double l_dClose = 0;
                    double l_dLtp = 0;
                    double l_dPriceDivisor;

                    // Raw rates are scaled by 1 / 10^multiplier. Example: a multiplier of 2 gives
                    // 0.01, so a raw bid of 812345 becomes 8123.45.
                    l_dPriceDivisor = ((double)(1 / (Math.Pow(10, l_objLorvaDexMessage.m_nPriceMultiplier))));
                    DataSet dsResult = new DataSet();
                    
                    // Cells are written only when the grid has rows; with an empty grid, only the
                    // hidden columns and the title are refreshed.
                    if (m_dgvGridView.Rows.Count != 0)
                    {
                        nSegmentId = Convert.ToString(l_objLorvaDexMessage.m_objTickerPlantMsgHeader.m_nSegmentId);
                        nIsntrumentType = Convert.ToString(l_objLorvaDexMessage.m_objTickerPlantMsgHeader.m_nInstrumentType);
                        nFTcode = Convert.ToString(l_objLorvaDexMessage.m_nFTCode);
                        lsScripName = Encoding.ASCII.GetString(CCommonFunctions.TrimByteArray(l_objLorvaDexMessage.m_btExchangeSymbol));
                        // The record is fetched with a second key, built the same way but trimmed
                        // with TrimByteArray. Both trims must give the same symbol text; otherwise
                        // the record found is null, and the access below throws into the log.
                        l_strKey1 = nSegmentId + Convert.ToString('|') + nIsntrumentType + Convert.ToString('|') + nFTcode + Convert.ToString('|') + lsScripName;
                        l_objCLMECashPriceReport = ((CLMECashPriceReport)m_objHashTable[l_strKey1]);
                        short m_nRowID = l_objCLMECashPriceReport.m_nRowID;
                        double l_dOldValue = 0;
                        // Source mapping: best bid and ask come from the first depth entry, and
                        // open, high and low from the OHLC block. Close comes from the previous
                        // close rate, and last traded from the OHLC close rate.
                        l_dBid = Convert.ToDouble(l_objLorvaDexMessage.m_objTickerPlantLMEBestBidAsk[0].m_nBidRate);
                        l_dAsk = Convert.ToDouble(l_objLorvaDexMessage.m_objTickerPlantLMEBestBidAsk[0].m_nAskRate);
                        l_dOpen = Convert.ToDouble(l_objLorvaDexMessage.m_objTickerPlantLMEOHLC.m_nOpenRate);
                        l_dHigh = Convert.ToDouble(l_objLorvaDexMessage.m_objTickerPlantLMEOHLC.m_nHighRate);
                        l_dLow = Convert.ToDouble(l_objLorvaDexMessage.m_objTickerPlantLMEOHLC.m_nLowRate);
                        l_dClose = Convert.ToDouble(l_objLorvaDexMessage.m_nPreviousCloseRate);
                        l_dLtp = Convert.ToDouble(l_objLorvaDexMessage.m_objTickerPlantLMEOHLC.m_nCloseRate);

                        // The leg is chosen by comparing the message key with the record's Key1
                        // and Key2 texts from the snapshot. After either update, the record is
                        // stored under both texts. A key matching neither updates nothing, but the
                        // cells below are still rewritten from the record.
                        if (l_objCLMECashPriceReport.m_strKey1 == l_strKey)
                        {
                            l_objCLMECashPriceReport.m_dBid1 = Convert.ToDouble(l_dBid * l_dPriceDivisor);
                            l_objCLMECashPriceReport.m_dAsk1 = Convert.ToDouble(l_dAsk * l_dPriceDivisor);
                            l_objCLMECashPriceReport.m_dOpen1 = Convert.ToDouble(l_dOpen * l_dPriceDivisor);
                            l_objCLMECashPriceReport.m_dHigh1 = Convert.ToDouble(l_dHigh * l_dPriceDivisor);
                            l_objCLMECashPriceReport.m_dLow1 = Convert.ToDouble(l_dLow * l_dPriceDivisor);
                            l_objCLMECashPriceReport.m_dClose1 = Convert.ToDouble(l_dClose * l_dPriceDivisor);
                            l_objCLMECashPriceReport.m_dLtp1 = Convert.ToDouble(l_dLtp * l_dPriceDivisor);
                            m_objHashTable[l_objCLMECashPriceReport.m_strKey1] = l_objCLMECashPriceReport;
                            m_objHashTable[l_objCLMECashPriceReport.m_strKey2] = l_objCLMECashPriceReport;
                        }
                        else if (l_objCLMECashPriceReport.m_strKey2 == l_strKey)
                        {
                            l_objCLMECashPriceReport.m_dBid2 = Convert.ToDouble(l_dBid * l_dPriceDivisor);
                            l_objCLMECashPriceReport.m_dAsk2 = Convert.ToDouble(l_dAsk * l_dPriceDivisor);
                            l_objCLMECashPriceReport.m_dOpen2 = Convert.ToDouble(l_dOpen * l_dPriceDivisor);
                            l_objCLMECashPriceReport.m_dHigh2 = Convert.ToDouble(l_dHigh * l_dPriceDivisor);
                            l_objCLMECashPriceReport.m_dLow2 = Convert.ToDouble(l_dLow * l_dPriceDivisor);
                            l_objCLMECashPriceReport.m_dClose2 = Convert.ToDouble(l_dClose * l_dPriceDivisor);
                            l_objCLMECashPriceReport.m_dLtp2 = Convert.ToDouble(l_dLtp * l_dPriceDivisor);
                            m_objHashTable[l_objCLMECashPriceReport.m_strKey1] = l_objCLMECashPriceReport;
                            m_objHashTable[l_objCLMECashPriceReport.m_strKey2] = l_objCLMECashPriceReport;
                        }

                        // The shown value is leg 1 plus leg 2 with four decimals. It is blank when
                        // the sum is 0 or leg 1 is not above 0. Example: bids of 8123.45 and -12.5
                        // show 8110.9500. The colour compares the old shown value with the new
                        // one: a lower new value gets the down colour, a higher one the up colour,
                        // and an equal value or a blank old value leaves the colour as it was.
                        if (m_dgvGridView.Columns.Contains("nBestBuyPrice"))
                        {
                            if (Convert.ToDouble(l_objCLMECashPriceReport.m_dBid1 + l_objCLMECashPriceReport.m_dBid2) != 0)
                            {
                                if (m_dgvGridView["nBestBuyPrice", m_nRowID].Value != System.DBNull.Value)
                                {
                                    l_dOldValue = Convert.ToDouble(m_dgvGridView["nBestBuyPrice", m_nRowID].Value);
                                }
                                if (l_objCLMECashPriceReport.m_dBid1 > 0)
                                {
                                    m_dgvGridView["nBestBuyPrice", m_nRowID].Value = Convert.ToDouble(l_objCLMECashPriceReport.m_dBid1 + l_objCLMECashPriceReport.m_dBid2).ToString("0.0000");
                                    if (l_dOldValue != 0)
                                    {
                                        if (l_dOldValue > Convert.ToDouble(m_dgvGridView["nBestBuyPrice", m_nRowID].Value))
                                        {
                                            m_dgvGridView["nBestBuyPrice", m_nRowID].Style.ForeColor = m_DownTickColor;
                                        }
                                        else if (l_dOldValue < Convert.ToDouble(m_dgvGridView["nBestBuyPrice", m_nRowID].Value))
                                        {
                                            m_dgvGridView["nBestBuyPrice", m_nRowID].Style.ForeColor = m_UpTickColor;
                                        }
                                    }
                                }
                                else
                                {
                                    m_dgvGridView["nBestBuyPrice", m_nRowID].Value = System.DBNull.Value;
                                }
                            }
                            else
                            {
                                m_dgvGridView["nBestBuyPrice", m_nRowID].Value = System.DBNull.Value;
                            }
                        }

                        // Reset so that a value read from the bid column cannot colour the ask
                        // column.
                        l_dOldValue = 0;
                        // The ask column follows the bid column's rules: the same sum, blanking
                        // and tick colouring.
                        if (m_dgvGridView.Columns.Contains("nBestSellPrice"))
                        {

                            if (Convert.ToDouble(l_objCLMECashPriceReport.m_dAsk1 + l_objCLMECashPriceReport.m_dAsk2) != 0)
                            {
                                if (m_dgvGridView["nBestSellPrice", m_nRowID].Value != System.DBNull.Value)
                                {
                                    l_dOldValue = Convert.ToDouble(m_dgvGridView["nBestSellPrice", m_nRowID].Value);
                                }
                                if (l_objCLMECashPriceReport.m_dAsk1 > 0)
                                {
                                    m_dgvGridView["nBestSellPrice", m_nRowID].Value = Convert.ToDouble(l_objCLMECashPriceReport.m_dAsk1 + l_objCLMECashPriceReport.m_dAsk2).ToString("0.0000");
                                    if (l_dOldValue != 0)
                                    {
                                        if (l_dOldValue > Convert.ToDouble(m_dgvGridView["nBestSellPrice", m_nRowID].Value))
                                        {
                                            m_dgvGridView["nBestSellPrice", m_nRowID].Style.ForeColor = m_DownTickColor;
                                        }
                                        else if (l_dOldValue < Convert.ToDouble(m_dgvGridView["nBestSellPrice", m_nRowID].Value))
                                        {
                                            m_dgvGridView["nBestSellPrice", m_nRowID].Style.ForeColor = m_UpTickColor;
                                        }
                                    }
                                }
                                else
                                {
                                    m_dgvGridView["nBestSellPrice", m_nRowID].Value = System.DBNull.Value;
                                }
                            }
                            else
                            {
                                m_dgvGridView["nBestSellPrice", m_nRowID].Value = System.DBNull.Value;
                            }
                        }

                        l_dOldValue = 0;
                        // Open, high, low and close use the same sum and blanking rules as bid and
                        // ask but are never tick-coloured.
                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NOPENING_PRICE))
                        {
                            if (Convert.ToDouble(l_objCLMECashPriceReport.m_dOpen1 + l_objCLMECashPriceReport.m_dOpen2) != 0)
                            {
                                if (m_dgvGridView[TERMINAL_COLUMN_NOPENING_PRICE, m_nRowID].Value != System.DBNull.Value)
                                {
                                    l_dOldValue = Convert.ToDouble(m_dgvGridView[TERMINAL_COLUMN_NOPENING_PRICE, m_nRowID].Value);
                                }
                                if (l_objCLMECashPriceReport.m_dOpen1 > 0)
                                {
                                    m_dgvGridView[TERMINAL_COLUMN_NOPENING_PRICE, m_nRowID].Value = Convert.ToDouble(l_objCLMECashPriceReport.m_dOpen1 + l_objCLMECashPriceReport.m_dOpen2).ToString("0.0000");
                                }
                                else
                                {
                                    m_dgvGridView[TERMINAL_COLUMN_NOPENING_PRICE, m_nRowID].Value = System.DBNull.Value;
                                }
                            }
                            else
                            {
                                m_dgvGridView[TERMINAL_COLUMN_NOPENING_PRICE, m_nRowID].Value = System.DBNull.Value;
                            }
                        }

                        l_dOldValue = 0;
                        if (m_dgvGridView.Columns.Contains("nHighPrice"))
                        {
                            if (Convert.ToDouble(l_objCLMECashPriceReport.m_dHigh1 + l_objCLMECashPriceReport.m_dHigh2) != 0)
                            {
                                if (m_dgvGridView["nHighPrice", m_nRowID].Value != System.DBNull.Value)
                                {
                                    l_dOldValue = Convert.ToDouble(m_dgvGridView["nHighPrice", m_nRowID].Value);
                                }
                                if (l_objCLMECashPriceReport.m_dHigh1 > 0)
                                {
                                    m_dgvGridView["nHighPrice", m_nRowID].Value = Convert.ToDouble(l_objCLMECashPriceReport.m_dHigh1 + l_objCLMECashPriceReport.m_dHigh2).ToString("0.0000");
                                    
                                }
                                else
                                {
                                    m_dgvGridView["nHighPrice", m_nRowID].Value = System.DBNull.Value;
                                }
                            }
                            else
                            {
                                m_dgvGridView["nHighPrice", m_nRowID].Value = System.DBNull.Value;
                            }
                        }

                        l_dOldValue = 0;
                        if (m_dgvGridView.Columns.Contains("nLowPrice"))
                        {
                            if (Convert.ToDouble(l_objCLMECashPriceReport.m_dLow1 + l_objCLMECashPriceReport.m_dLow2) != 0)
                            {
                                if (m_dgvGridView["nLowPrice", m_nRowID].Value != System.DBNull.Value)
                                {
                                    l_dOldValue = Convert.ToDouble(m_dgvGridView["nLowPrice", m_nRowID].Value);
                                }
                                if (l_objCLMECashPriceReport.m_dLow1 > 0)
                                {
                                    m_dgvGridView["nLowPrice", m_nRowID].Value = Convert.ToDouble(l_objCLMECashPriceReport.m_dLow1 + l_objCLMECashPriceReport.m_dLow2).ToString("0.0000");
                                }
                                else
                                {
                                    m_dgvGridView["nLowPrice", m_nRowID].Value = System.DBNull.Value;
                                }
                            }
                            else
                            {
                                m_dgvGridView["nLowPrice", m_nRowID].Value = System.DBNull.Value;
                            }
                        }

                        l_dOldValue = 0;
                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NCLOSING_PRICE))
                        {
                            if (Convert.ToDouble(l_objCLMECashPriceReport.m_dClose1 + l_objCLMECashPriceReport.m_dClose2) != 0)
                            {
                                if (m_dgvGridView[TERMINAL_COLUMN_NCLOSING_PRICE, m_nRowID].Value != System.DBNull.Value)
                                {
                                    l_dOldValue = Convert.ToDouble(m_dgvGridView[TERMINAL_COLUMN_NCLOSING_PRICE, m_nRowID].Value);
                                }
                                if (l_objCLMECashPriceReport.m_dClose1 > 0)
                                {
                                    m_dgvGridView[TERMINAL_COLUMN_NCLOSING_PRICE, m_nRowID].Value = Convert.ToDouble(l_objCLMECashPriceReport.m_dClose1 + l_objCLMECashPriceReport.m_dClose2).ToString("0.0000");
                                }
                                else
                                {
                                    m_dgvGridView[TERMINAL_COLUMN_NCLOSING_PRICE, m_nRowID].Value = System.DBNull.Value;
                                }
                            }
                            else
                            {
                                m_dgvGridView[TERMINAL_COLUMN_NCLOSING_PRICE, m_nRowID].Value = System.DBNull.Value;
                            }
                        }

                        // Last traded price has its own old-value local but uses the same sum,
                        // blanking and colouring rules as bid and ask.
                        if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                        {
                            double lsCloseRate = 0;
                            if (Convert.ToDouble(l_objCLMECashPriceReport.m_dLtp1 + l_objCLMECashPriceReport.m_dLtp2) != 0)
                            {
                                if (m_dgvGridView["nLastTradedPrice", m_nRowID].Value != System.DBNull.Value)
                                {
                                    lsCloseRate = Convert.ToDouble(m_dgvGridView["nLastTradedPrice", m_nRowID].Value);
                                }
                                if (l_objCLMECashPriceReport.m_dLtp1 > 0)
                                {
                                    m_dgvGridView["nLastTradedPrice", m_nRowID].Value = Convert.ToDouble(l_objCLMECashPriceReport.m_dLtp1 + l_objCLMECashPriceReport.m_dLtp2).ToString("0.0000");
                                    if (lsCloseRate != 0)
                                    {
                                        if (lsCloseRate > Convert.ToDouble(m_dgvGridView["nLastTradedPrice", m_nRowID].Value))
                                        {
                                            m_dgvGridView["nLastTradedPrice", m_nRowID].Style.ForeColor = m_DownTickColor;
                                        }
                                        else if (lsCloseRate < Convert.ToDouble(m_dgvGridView["nLastTradedPrice", m_nRowID].Value))
                                        {
                                            m_dgvGridView["nLastTradedPrice", m_nRowID].Style.ForeColor = m_UpTickColor;
                                        }
                                    }
                                }
                                else
                                {
                                    m_dgvGridView["nLastTradedPrice", m_nRowID].Value = System.DBNull.Value;
                                }
                            }
                            else
                            {
                                m_dgvGridView["nLastTradedPrice", m_nRowID].Value = System.DBNull.Value;
                            }
                        }

                        // The message time stamp counts seconds from 01/01/1980. ConvertToDateTime
                        // turns it into text, which is parsed back and reformatted for the column.
                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_TIMESTAMP))
                        {
                            m_dgvGridView[TERMINAL_COLUMN_TIMESTAMP, m_nRowID].Value = Convert.ToDateTime(ConvertToDateTime((double)l_objLorvaDexMessage.m_objTickerPlantMsgHeader.m_nMsgTimeStamp)).ToString(TERMINAL_EVENT_TRACKER_DATE_TIME_COL_FORMAT);
                        }

                        l_objCLMECashPriceReport.m_nRowID = m_nRowID;
                    }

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
                    // Builds the title suffix: "   LUT : " plus day, full month name, year, hours
                    // and minutes. " IST" is appended only when the configured time-zone offset is
                    // 0.
                    m_strLastUpdateTime = Convert.ToDateTime(ConvertToDateTime((double)l_objLorvaDexMessage.m_objTickerPlantMsgHeader.m_nMsgTimeStamp)).ToString("dd-MMMM-yyyy HH:mm");
                    m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;

                    if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                    {
                        m_strLastUpdateTime = m_strLastUpdateTime + " IST";
                    }

                    // The title gets the suffix only while the title is shown; Tag keeps the plain
                    // title for print preview and the title toggle.
                    if (IsTitleVisible)
                    {
                        this.Text = "LME Report - Cash Price" + m_strLastUpdateTime;
                    }
                    this.Tag = "LME Report - Cash Price";
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessMessage()", ex.Message, (short)EnumErrorLogLevel.FATAL);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Builds an empty table with eleven columns, including the three helper columns, and adds
        /// it to the given dataset. A DataColumn built from a name alone holds strings. The method
        /// returns 0 even when adding failed and was logged.
        /// </summary>
        private short InitialiseDataTable(ref DataSet f_objWareHouseReportDataSet)
        {
            try
            {
                DataTable l_objDataTable = new DataTable();

                // Declare DataColumn and DataRow variables.
                DataColumn l_objColumn;

                // Create new DataColumn, set DataType,ColumnName and add DataColumn to DataTable.
                l_objColumn = new DataColumn(TERMINAL_COLUMN_SSCRIP_NAME);
                DataColumn l_objColumn1 = new DataColumn(TERMINAL_COLUMN_NOPENING_STOCK);
                DataColumn l_objColumn2 = new DataColumn("nBestBuyPrice");
                DataColumn l_objColumn3 = new DataColumn("nBestSellPrice");
                DataColumn l_objColumn4 = new DataColumn(TERMINAL_COLUMN_NOPENING_PRICE);
                DataColumn l_objColumn5 = new DataColumn("nNetChange");
                DataColumn l_objColumn6 = new DataColumn("nOpenInterest");
                DataColumn l_objColumn7 = new DataColumn("nTradedVolume");
                DataColumn l_objColumn8 = new DataColumn("Key");
                DataColumn l_objColumn9 = new DataColumn("SymbolForChart");
                DataColumn l_objColumn10 = new DataColumn("SeriesForChart");
                
                l_objDataTable.Columns.AddRange(new DataColumn[] {l_objColumn, l_objColumn1,l_objColumn2,l_objColumn3,l_objColumn4,l_objColumn5,l_objColumn6,
                                                                          l_objColumn7,l_objColumn8,l_objColumn9,l_objColumn10});
                f_objWareHouseReportDataSet.Tables.Add(l_objDataTable);
               
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmCommodityWareHouseReport_Load()", ex.Message, (short)EnumErrorLogLevel.ERROR);
            }
            return 0;
        }

        /// <summary>
        /// Runs on close when keys were subscribed and a delete handler is attached. The price
        /// records are cleared first, so any message still arriving finds no key and ProcessMessage
        /// ignores it. Then the subscribed keys are released.
        /// </summary>
        public void CFrmCommodityWareHouseReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (m_objDeleteKey.Count != 0)
                {
                    if (SendEventDelBCastRequestEvnt != null)
                    {
                        m_objHashTable.Clear();
                        SendEventDelBCastRequestEvnt(this.m_objDeleteKey, TERMINAL_CONTROL_BCAST_TYPE);
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmCommodityWareHouseReport_Load()", ex.Message, (short)EnumErrorLogLevel.ERROR);
            }
        }

        /// <summary>
        /// Converts seconds since 01/01/1980 00:00:00 to text in the infofeed trade-date format.
        /// Day and month are both 1 in the base text, so day-first and month-first cultures parse
        /// it the same way. Example: 86400 seconds moves it forward exactly one day. On failure it
        /// returns an empty string, which the callers' Convert.ToDateTime cannot parse.
        /// </summary>
        private string ConvertToDateTime(double f_dblSeconds)
        {
            string l_strDate = "";
            try
            {
                string l_strTemp = "01/01/1980 00:00:00";
                l_strDate = System.DateTime.Parse(l_strTemp).AddSeconds(f_dblSeconds).ToString(INFOFEED_TRADE_DATE_FORMAT);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ConvertToDateTime()", ex.Message, (short)EnumErrorLogLevel.ERROR);
            }
            return l_strDate.Trim();
        }

        /// <summary>
        /// Sends the subscribed keys to a market watch. The list is cloned, so InsertMsgCode
        /// changes only the copy and m_objKey stays as subscribed. Nothing is sent when the grid or
        /// the key list is empty.
        /// </summary>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0)
                    return;
                ArrayList l_objMarketWatch = new ArrayList();
                l_objMarketWatch = (ArrayList)m_objKey.Clone();
                if (l_objMarketWatch.Count != 0)
                {
                    CUIFunctions.InsertMsgCode(ref l_objMarketWatch);
                    fireEventExportToMarketWatch(l_objMarketWatch);
                    l_objMarketWatch.Clear();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportToMarketWatch_Click()", ex.Message, (short)EnumErrorLogLevel.ERROR);
            }
        }

        /// <summary>
        /// Charts the row of the first selected cell; it needs at least one row and three columns.
        /// It reads the Key, SymbolForChart and SeriesForChart cells and parses the first part of
        /// the Key as the segment. An empty Key gives one empty part, so Convert.ToInt32 fails and
        /// the handler logs and returns without firing. Otherwise the chart event gets m_nMsgType,
        /// m_strViewType, the key and the series.
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 2)
                    return;
                string l_strts = "";
                string l_strSymbol = "";
                string l_strSeries = "";

                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int liSelectedRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                    try
                    {
                        if ((m_dgvGridView.Rows[liSelectedRowIndex].Cells["Key"].Value != null) && (m_dgvGridView.Rows[liSelectedRowIndex].Cells["Key"].Value != ""))
                        {
                            l_strts = m_dgvGridView.Rows[liSelectedRowIndex].Cells["Key"].Value.ToString();
                        }
                        if ((m_dgvGridView.Rows[liSelectedRowIndex].Cells["SymbolForChart"].Value != null) && (m_dgvGridView.Rows[liSelectedRowIndex].Cells["SymbolForChart"].Value != ""))
                        {
                            l_strSymbol = m_dgvGridView.Rows[liSelectedRowIndex].Cells["SymbolForChart"].Value.ToString();
                        }
                        if ((m_dgvGridView.Rows[liSelectedRowIndex].Cells["SeriesForChart"].Value != null) && (m_dgvGridView.Rows[liSelectedRowIndex].Cells["SeriesForChart"].Value != ""))
                        {
                            l_strSeries = m_dgvGridView.Rows[liSelectedRowIndex].Cells["SeriesForChart"].Value.ToString();
                        }
                        string[] l_strSplitArray = l_strts.Split('|');
                        int nSegment = 0;
                        nSegment = Convert.ToInt32(l_strSplitArray[0]);

                        switch (nSegment)
                        {
                            case (int)CCommonFunctions.enumSegment.LME:
                                {
                                    string l_nInstrument = l_strSplitArray[3].ToString();
                                    break;
                                }
                        }
                    }
                    catch (Exception ex)
                    {
                        CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", ex.Message, (short)EnumErrorLogLevel.ERROR);
                        return;
                    }
                    fireApplychartevent(this.m_nMsgType, this.m_strViewType,l_strts,l_strSeries);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", ex.Message, (short)EnumErrorLogLevel.ERROR);
            }

        }

        /// <summary>
        /// A right click first runs the menu-opening handler directly, passing nulls it never
        /// reads. It then selects the cell under the pointer, so Chart and Get Quote act on that
        /// row. Header hits give -1 and select nothing.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo info = m_dgvGridView.HitTest(e.X, e.Y);
                    if (info.RowIndex >= 0 && info.ColumnIndex >= 0)      // Just a double check to make sure it's not the header        
                        m_dgvGridView[info.ColumnIndex, info.RowIndex].Selected = true;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", ex.Message, (short)EnumErrorLogLevel.ERROR);
            }
        }

        /// <summary>
        /// Forwards movement to the base grid handler only while the left button is down.
        /// </summary>
        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    m_DgvControl_MouseMove(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseMove()", ex.Message, (short)EnumErrorLogLevel.FATAL);
            }
        }

        /// <summary>
        /// Passes the Key text of the first selected cell's row to the quote event; it needs at
        /// least one row and four columns. A missing Key column or an empty key returns quietly,
        /// and a null Key value makes ToString throw, which is logged.
        /// </summary>
        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {

            try
            {
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 2 + 1)
                    return;
                int nToken = 0;
                string strKeySelected = "";
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int liSelectedRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        strKeySelected = m_dgvGridView.Rows[liSelectedRowIndex].Cells["Key"].Value.ToString();
                    }
                }

                if ((strKeySelected == "") || (strKeySelected == null))
                    return;

                AttachGetQuoteEvent(this, strKeySelected, nToken);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemGetQuote_Click()", ex.Message, (short)EnumErrorLogLevel.FATAL);
            }
        }

        public delegate void m_objGetLMESymbolForMarketDepth(CTickerPlantPortFolioInfo f_objLorvaDexPortfolioInfo, ref ArrayList f_nArraySymbol);
        public delegate void m_objGetTimeStamp(ref int f_nTimeStamp);
        /// <summary>
        /// Moves nNetChange cells to the new scheme. A cell still in the old up colour takes the
        /// new up colour, one in the old down colour takes the new down colour, and any other cell
        /// gets the row text colour. Example: with old up Green and new up Blue, a Green cell turns
        /// Blue and an uncoloured one gets the row colour. If the old up and down colours are
        /// equal, the matching cells all take the new up colour.
        /// </summary>
        private void GridColorChange()
        {
            try
            {
                for (int p = 0; p < m_dgvGridView.Rows.Count; p++)
                {
                    if (m_dgvGridView.Columns.Contains("nNetChange"))
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[p].Cells["nNetChange"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[p].Cells["nNetChange"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[p].Cells["nNetChange"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[p].Cells["nNetChange"].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[p].Cells["nNetChange"].Style.ForeColor = m_RowForeColor;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "GridColorChange()", ex.Message, (short)EnumErrorLogLevel.ERROR);
            }

        }

        /// <summary>
        /// For the daily index, nNetChange cells are coloured by sign: above 0 gets the up colour,
        /// below 0 the down colour, and 0 or blank is left alone. The helper and date columns are
        /// then hidden before the request step below.
        /// </summary>
        private void CFrmCommodityWareHouseReport_VisibleChanged(object sender, EventArgs e)
        {
            if (IndexName == "Commodity Warehouse Report Daily")
            {
                for (int RowCnt = 0; RowCnt < m_dgvGridView.Rows.Count; RowCnt++)
                {
                    if (m_dgvGridView.Columns.Contains("nNetChange"))
                    {
                        if (m_dgvGridView.Rows[RowCnt].Cells["nNetChange"].Value != System.DBNull.Value)
                        {
                            if (Convert.ToDouble(m_dgvGridView.Rows[RowCnt].Cells["nNetChange"].Value) > 0)
                            {
                                m_dgvGridView.Rows[RowCnt].Cells["nNetChange"].Style.ForeColor = m_UpTickColor;
                            }
                            else if (Convert.ToDouble(m_dgvGridView.Rows[RowCnt].Cells["nNetChange"].Value) < 0)
                            {
                                m_dgvGridView.Rows[RowCnt].Cells["nNetChange"].Style.ForeColor = m_DownTickColor;
                            }
                        }
                    }
                }
            }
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
            if (IndexName == "Commodity Warehouse Report Daily")
            {
                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SDATE))
                {
                    m_dgvGridView.Columns[TERMINAL_COLUMN_SDATE].Visible = false;
                }
            }
            try
            {
                // Load sets m_bIsFormLoad to true, so the first show does not send a second request on top of
                // the one from SetAttributes. Every later show sends a new request.
                if (this.Visible == true && m_bIsFormLoad == false)
                {
                    FormAndProcessRequest();
                }
                m_bIsFormLoad = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Hands this form to the base copy event; the cut item below does the same through the cut
        /// event.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityWareHouseReport", "m_ToolStripMenuItemCopyObject_Click()", ex.Message, (short)EnumErrorLogLevel.FATAL);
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
                CErrorLog.WriteLog("CFrmCommodityWareHouseReport", "m_ToolStripMenuItemCutObject_Click()", ex.Message, (short)EnumErrorLogLevel.FATAL);
            }
        }

        private void FillSymbolCombo()
        {
        }

        /// <summary>
        /// As written, GetFilteredReportTypeInfo returns 0, so Apply resets m_nLastUpdateTime to -1
        /// and sends a fresh request.
        /// </summary>
        private void m_TPBtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                if (GetFilteredReportTypeInfo()==0)
                {
                    m_nLastUpdateTime = -1;
                    FormAndProcessRequest();
                }
                else
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCommodityWareHouseReport", "FillSymbolCombo()", ex.Message, (short)EnumErrorLogLevel.FATAL);
            }
        }

        private void m_TPBtnFromDate_Click(object sender, EventArgs e)
        {
        }

        private void m_TPBtnToDate_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enter runs the filter check only; its result is not used and no request is sent.
        /// </summary>
        private void m_TPTextBoxFromDate_KeyDown(object sender, KeyEventArgs  e)
        {
            if (e.KeyCode == Keys.Return)
            {
                GetFilteredReportTypeInfo();
            }
        }

        private void m_TPTextBoxToDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                GetFilteredReportTypeInfo();
            }
        }

        private void m_TPBtnFromDate_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void m_TPBtnToDate_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private short GetFilteredReportTypeInfo()
        {
            try
            {
                return 0;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "GetFilteredReportTypeInfo()", ex.Message, (short)EnumErrorLogLevel.ERROR);
                return -1;
            }
        }

        #region window Option
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Marks the window as minimised and no longer maximised, for Restore to read.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
                m_bMinimize = true;
            m_bMaximize = false;
        }

        /// <summary>
        /// m_bMaximize is cleared just before the test, so every click takes the first branch: the
        /// minimised mark is dropped, the maximised mark is set, and the base maximise runs.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;
            if (!m_bMaximize)
            {
                if (m_bMinimize)
                    m_bMinimize = false;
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
        /// Restore follows the flags. Right after a workspace load it moves the window to the
        /// default size and place once and clears that flag. When maximised, it returns to
        /// m_objRestoreSize and m_objLocation. When only minimised, it goes to the maximised state
        /// through the base. With neither flag set, it does nothing.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad)                       //For WorkSpace Load Event
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
                return;
            }

            if (!m_bMaximize)
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                    m_bMaximize = true;
                    base.Maximise(this);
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
        #endregion

        /// <summary>
        /// Asks the symbol handler for symbols of segment 7, instrument type 1. The return is 0
        /// whether or not the handler ran or threw.
        /// </summary>
        private short FillSymbolComboBox()
        {
            try
            {
                CTickerPlantPortFolioInfo l_objPortfolioInfo = new CTickerPlantPortFolioInfo();
                ArrayList l_objArraySymbol = new ArrayList();
                l_objPortfolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 7;
                l_objPortfolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                if (m_eventGetLMESymbol != null)
                    m_eventGetLMESymbol(l_objPortfolioInfo, ref l_objArraySymbol);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSymbolComboBox()", ex.Message, (short)EnumErrorLogLevel.ERROR);
            }
            return 0;
        }

        /// <summary>
        /// Choosing a symbol restarts from -1 and requests again, as the Apply button does.
        /// </summary>
        private void m_TPComboBoxSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_nLastUpdateTime = -1;
            FormAndProcessRequest();
        }

        /// <summary>
        /// Fetches the snapshot through the base request event and builds the broadcast keys. The
        /// lock on m_nLockVar stops CallBackOnMainThread from binding the table while it is still
        /// being filled.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_nLockVar)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                // CreateKey runs only when the fetch produced a table; it also checks for rows
                // itself.
                if(m_objDataSet.Tables.Count>0)
                    CreateKey();
            }
        }

        /// <summary>
        /// Binds the fetched data and swaps subscriptions, all under m_nLockVar, so it cannot bind
        /// a table that ProcessFunctionAsync is still filling or keying.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                if (m_objDataSet != null)
                {
                    lock (m_nLockVar)
                    {
                        if (m_objDataSet.Tables.Count > 0)
                        {
                            // With automatic columns off, only profile columns get data from this
                            // table.
                            m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                            // DataSet.Copy takes both structure and data as they are at this
                            // moment.
                            m_objDataSetBKP = m_objDataSet.Copy();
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
                            if (IndexName == "Commodity Warehouse Report Daily")
                            {
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SDATE))
                                {
                                    m_dgvGridView.Columns[TERMINAL_COLUMN_SDATE].Visible = false;
                                }
                            }
                        }
                        else
                        {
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
                            if (IndexName == "Commodity Warehouse Report Daily")
                            {
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SDATE))
                                {
                                    m_dgvGridView.Columns[TERMINAL_COLUMN_SDATE].Visible = false;
                                }
                            }
                        }

                        // Releases the keys of the previous fetch. On the first bind the list is
                        // empty and nothing is sent.
                        if (m_objDeleteKey.Count != 0 && SendEventDelBCastRequestEvnt != null)
                        {
                            SendEventDelBCastRequestEvnt(m_objDeleteKey, TERMINAL_CONTROL_BCAST_TYPE);
                        }


                        // Cleared even when no delete handler is attached, so the old keys are
                        // forgotten before the limit check.
                        m_objDeleteKey.Clear();
                        // Over the limit, the new keys are dropped, the grid is unbound and a
                        // warning is shown. Nothing is subscribed, and m_objDeleteKey stays empty.
                        if (CheckIntegrity() == -1)
                        {
                            m_objKey.Clear();
                            m_dgvGridView.DataSource = null;
                            TickerPlant_Common.CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT\u2122", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }

                        // Copies the new keys so that the next refresh or the close releases
                        // exactly what is subscribed next.
                        for (int j = 0; j < m_objKey.Count; j++)
                        {
                            m_objDeleteKey.Add(Convert.ToString(m_objKey[j]));
                        }
                        if (SendEventBCastRequestEvnt != null)
                        {
                            SendEventBCastRequestEvnt(this, m_objKey, TERMINAL_CONTROL_BCAST_TYPE);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", ex.Message, (short)EnumErrorLogLevel.ERROR);
            }
        }

        /// <summary>
        /// Typed characters go to the shared grid search over the scrip-name column; any failure is
        /// ignored.
        /// </summary>
        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                TickerPlant_Common.CCommonFunctions.SearchSymbolInGrid(m_dgvGridView, e, TERMINAL_COLUMN_SSCRIP_NAME);
            }
            catch (Exception)
            {}
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The body panel is added to the form before the label panel; docking
        /// lays out the later-added control first, so the label takes the top and the body fills
        /// the rest. Inside the body, the header strip with the A+ and A- buttons docks above the
        /// grid panel the same way. KeyPreview routes keys to the form first, and the form's Name
        /// is the text that settings are stored under.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmLMECashPriceReport));
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_dgvGridView = new FennoRel.DataGridViewControl();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSelectField = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSaveColumnProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBars = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarNone = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarBoth = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemVisualSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemChart = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportToMarketWatch = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemGetQuote = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 32);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(830, 252);
            this.m_PanelGridView.TabIndex = 18;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(830, 252);
            this.m_dgvGridView.TabIndex = 19;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellDoubleClick);
            this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridView_CellPainting);
            this.m_dgvGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_dgvGridView_KeyPress);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemSelectField,
            this.m_ToolStripMenuItemSaveColumnProfile,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemChart,
            this.m_ToolStripMenuItemExportToMarketWatch,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(200, 290);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_MenuItemSelectFields_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemSaveColumnProfile.Text = "Save Column Profile";
            this.m_ToolStripMenuItemSaveColumnProfile.Visible = false;
            this.m_ToolStripMenuItemSaveColumnProfile.Click += new System.EventHandler(this.m_MenuItemSaveColumnProfile_Click);
            // 
            // m_ToolStripMenuItemScrollBars
            // 
            this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBarNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarVertical,
            this.m_ToolStripMenuItemScrollBarBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "ScrollBars";
            this.m_ToolStripMenuItemScrollBars.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBars_Click);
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
            this.m_ToolStripMenuItemScrollBarBoth.Name = "m_ToolStripMenuItemScrollBarBoth";
            this.m_ToolStripMenuItemScrollBarBoth.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarBoth.Text = "Both";
            this.m_ToolStripMenuItemScrollBarBoth.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarBoth_Click);
            // 
            // m_ToolStripMenuItemVisualSettings
            // 
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(199, 22);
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
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(199, 22);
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
            this.m_ToolStripMenuItemLabel.Checked = true;
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // m_ToolStripMenuItemChart
            // 
            this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
            this.m_ToolStripMenuItemChart.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemChart.Text = "Chart";
            this.m_ToolStripMenuItemChart.Click += new System.EventHandler(this.m_ToolStripMenuItemChart_Click);
            // 
            // m_ToolStripMenuItemExportToMarketWatch
            // 
            this.m_ToolStripMenuItemExportToMarketWatch.Name = "m_ToolStripMenuItemExportToMarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemExportToMarketWatch.Text = "Export To MarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Click += new System.EventHandler(this.m_ToolStripMenuItemExportToMarketWatch_Click);
            // 
            // m_ToolStripMenuItemGetQuote
            // 
            this.m_ToolStripMenuItemGetQuote.Name = "m_ToolStripMenuItemGetQuote";
            this.m_ToolStripMenuItemGetQuote.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.Shift) | System.Windows.Forms.Keys.H)));
            this.m_ToolStripMenuItemGetQuote.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemGetQuote.Text = "Get Quote";
            this.m_ToolStripMenuItemGetQuote.Click += new System.EventHandler(this.m_ToolStripMenuItemGetQuote_Click);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemWindowOption.Text = "Window Option";
            this.m_ToolStripMenuItemWindowOption.Visible = false;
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
            // m_ToolStripMenuItemManageObject
            // 
            this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(140, 22);
            this.m_ToolStripMenuItemCopyObject.Text = "Copy Object";
            this.m_ToolStripMenuItemCopyObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCopyObject_Click);
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(140, 22);
            this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
            this.m_ToolStripMenuItemCutObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCutObject_Click);
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(830, 32);
            this.m_PanelHeader.TabIndex = 17;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(33, 5);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 21;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(4, 5);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 20;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(830, 23);
            this.m_PanelLabel.TabIndex = 19;
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(830, 27);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelGridView);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 23);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(830, 284);
            this.m_PanelBody.TabIndex = 20;
            // 
            // CFrmLMECashPriceReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(830, 307);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmCommodityLMECashPriceReport";
            this.Text = "LME Report - Cash Price";
            this.Load += new System.EventHandler(this.CFrmCommodityWareHouseReport_Load);
            this.VisibleChanged += new System.EventHandler(this.CFrmCommodityWareHouseReport_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmCommodityWareHouseReport_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmCommodityWareHouseReport_KeyDown);
            this.m_PanelGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
