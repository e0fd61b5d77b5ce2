/*
 * Shows a report of LME daily official prices in a grid, for one symbol chosen in a combo box and,
 * optionally, a past date chosen in a date picker. FormAndProcessRequest builds a filter request,
 * and ProcessWebRequest starts the base class's async work. ProcessFunctionAsync fills
 * m_objDataSet and, through CreateKey, builds the row keys (m_objKey) and a cache of row index and
 * last prices (m_objHashTable). CallBackOnMainThread binds the table, sets the last-update title,
 * and in live mode swaps the broadcast subscription from m_objDeleteKey to m_objKey.
 * ProcessMessage then writes live touchline prices into the cached rows and colours up and down
 * ticks. m_bIsApplyButton switches between live and historical mode, and two locks guard the
 * shared cache.
 */
using System;
using System.Collections;

using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using TickerPlant_Common;
using FennoRel;
using TickerPlant_LME;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    /// <summary>
    /// This Snapshot class is a constructor to and Snapshot window named “CFrmLMEReportMorningEvaluation”. This class has following responsibility:
    /// -	Generates a form object named “CFrmLMEReportMorningEvaluation”.
    /// -	Generates request for web service.
    /// -	It sends and receives data from webService.
    /// -	Process “ProcessMessage” gets request to process object and update grid.
    /// -	Provides utility to export data to Excel.
    /// -	Provides utility to print data.
    /// -	Provides utility to Maximize, Minimize, Restore, Export to MarketWatch, Chart.
    /// -	Provides utility to Set/Reset grid column.
    /// </summary>
    public partial class CFrmLMEReportMorningEvaluation : frmUIBaseAsync, IGeneralUIWindow
    {
        #region Local Variables

        /// <summary>
        /// Day-precision date ("ddMMMyyyy") of the newest live message, written by ProcessMessage.
        /// While it is empty, m_BtnApply_Click does nothing, so a past date can only be applied
        /// once a live update has arrived.
        /// </summary>
        private string m_strLatestSnapTime = "";

        /// <summary>
        /// Passed as the source name to every CErrorLog.WriteLog call in this form.
        /// </summary>
        public string m_strFormName = "CFrmLMEReportMorningEvaluation";
        /// <summary>
        /// RaiseBaseEvent fills this data set. Table 0 holds the report rows bound to the grid, and
        /// table 1 may carry a MaxDateTime column. The object also serves as the lock that stops
        /// the worker fill and the main-thread binding from overlapping.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// True only while SetAttributes runs.
        /// </summary>
        private bool m_bIsFirstTime;
        /// <summary>
        /// Built by FormAndProcessRequest and read later by ProcessFunctionAsync, so the request
        /// travels through this field rather than through a method parameter.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// Fixed number of symbols that CheckIntegrity adds to the current broadcast total,
        /// whatever the size of m_objKey. For example, 95 already sent plus 8 is 103, which exceeds
        /// a limit of 100 and fails the check.
        /// </summary>
        private const int TERMINAL_LME_REPORT_METAL_BCAST_COUNT = 8;
        /// <summary>
        /// Control broadcast type passed with every subscribe and unsubscribe event this form
        /// raises.
        /// </summary>
        private const int TERMINAL_CONTROL_BCAST_TYPE = 1;
        /// <summary>
        /// True after Apply picks a date other than the latest live snapshot. In that historical
        /// mode, ProcessMessage ignores live data and CallBackOnMainThread sends no new
        /// subscription.
        /// </summary>
        private bool m_bIsApplyButton;


        /// <summary>
        /// Tick colours used by ProcessMessage and the paint pass: up for a higher price, down for
        /// a lower one.
        /// </summary>
        private Color m_UpTickColor;
        private Color m_DownTickColor;
        private Color m_RowBackColor;
        private Color m_AlternatingBackColor;
        private Color m_RowForeColor;
        private Color m_AlternatingForeColor;
        /// <summary>
        /// Copies of the tick colours taken in FillSettingStructure before the settings dialog
        /// opens. GridColorChange matches cells coloured with these and recolours them with the new
        /// tick colours.
        /// </summary>
        private Color m_UpTickOldColor;
        private Color m_DownTickOldColor;

        /// <summary>
        /// Select Fields dialog, which lives only while it is shown modally.
        /// </summary>
        CFrmUISelectFields m_objFrmUISelectFields;
        /// <summary>
        /// Integer grid font size used by the zoom buttons.
        /// </summary>
        private int m_nCurrentFont;
        /// <summary>
        /// Lock shared by ProcessMessage and by CreateKey inside ProcessFunctionAsync, so a live
        /// update never reads m_objHashTable while it is being rebuilt.
        /// </summary>
        private object m_nLockVar = new object();

        /// <summary>
        /// Raised with m_objKey to subscribe the report rows to live broadcasts.
        /// </summary>
        public event SendEventBCastRequest SendEventBCastRequestEvnt;
        /// <summary>
        /// Raised with m_objDeleteKey to drop the previous subscription, both before a new one and
        /// on close.
        /// </summary>
        public event SendEventDelBCastRequest SendEventDelBCastRequestEvnt;
        /// <summary>
        /// Asked by CheckIntegrity for the broadcasts already sent and the maximum allowed.
        /// </summary>
        public event GetWareHouseBCastRequest GetWareHouseBCastRequestEvnt;
        /// <summary>
        /// Supplies the symbol list for the combo box in FillSymbolComboBox.
        /// </summary>
        public event m_objGetLMESymbolForMarketDepth m_eventGetLMESymbol;

        private string m_strInstrumentType = "";
        private string m_strLastUpdateTime = "";
        /// <summary>
        /// Font name and size written on zoom and on new visual settings, kept alongside the grid
        /// font.
        /// </summary>
        private string m_strFontNamePainting = "Tahoma";
        private float m_nFontSizePainting = 8.25f;

        /// <summary>
        /// Per-row values that CreateKey reads. After its loop they hold the values of the last row
        /// processed.
        /// </summary>
        private string m_strGradeDescription = "";
        private string m_strGradeCode = "";
        private string m_strTradingType = "";
        private string m_strInstrument = "";
        private string m_strSymbol = "";
        /// <summary>
        /// Distinct keys of the rows currently shown, rebuilt by CreateKey. They are subscribed in
        /// live mode and cloned for Export To MarketWatch.
        /// </summary>
        private ArrayList m_objKey = new ArrayList();
        /// <summary>
        /// Keys subscribed last time. They are unsubscribed before the next subscription and when
        /// the form closes.
        /// </summary>
        private ArrayList m_objDeleteKey = new ArrayList();
        private ArrayList m_objKeyArrayList = new ArrayList();
        private ArrayList m_objArrayKeyCollection = new ArrayList();
        /// <summary>
        /// Maps a row key to a CTickerPlantLMEReport holding the grid row index and the last LTP,
        /// bid and ask. Live updates compare against these values to pick a tick colour.
        /// </summary>
        private Hashtable m_objHashTable = new Hashtable();
        /// <summary>
        /// Message type and view type passed unchanged to the chart event.
        /// </summary>
        private int m_nMsgType = 1;
        private string m_strViewType = "CompactChart";
        /// <summary>
        /// When true, the next CellPainting pass of a data row recolours price cells from the cache
        /// once and then clears the flag.
        /// </summary>
        private bool m_bIsCellPaintingAllowed = false;

        /// <summary>
        /// Largest message time stamp seen so far, already reduced by the time zone offset, in
        /// seconds from the same epoch ConvertToDateTime uses.
        /// </summary>
        private int m_nMsgTimeStamp = 0;

        System.Drawing.Size l_ObjRestoreSize;
        System.Drawing.Point l_objLocation;

        #endregion

        #region Constructor

        public CFrmLMEReportMorningEvaluation()
        {
            InitializeComponent();

            try
            {
                // The server time stamp counts seconds from a fixed epoch. Adding it to the parsed
                // epoch gives the server's current date for the picker.
                int nEpochSeconds = CCommonConstants.TICKERPLANT_ACTUAL_SERVER_TIME_STAMP;
                System.DateTime dtEpochDate = System.DateTime.Parse("01-01-1980");
                // For example, 90061 seconds lands 1 day, 1 hour, 1 minute and 1 second after the
                // epoch. The picker only shows the day.
                dtEpochDate = dtEpochDate.AddSeconds(nEpochSeconds);
                ((DateTimePicker)m_DTPSelectDate).Value = dtEpochDate;
                ((DateTimePicker)m_DTPSelectDate).Text = dtEpochDate.ToString("ddMMMyyyy"); 


                // Width and height come from base-class fields, so the saved window size applies
                // before layout.
                Size = new System.Drawing.Size(m_nWidth, m_nHeight);
                SetGridProperties(m_dgvGridView, false);
                SetUIChartAndMarketWatchProperties(true, true, true, true);
                // Records the grid's starting Y position and the form size so that the base
                // class's layout code and the title toggle can restore them.
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                m_objFormSize = Size;
            }
            catch (Exception Ex)
            {
                // Any failure here is logged and the form still opens, keeping whatever parts were
                // set before the exception.
                CErrorLog.WriteLog(m_strFormName, "CFrmLMEReportMorningEvaluation()", Ex.Message, 3);
            }
        }
        #endregion Constructor

        #region public Functions

        /// <summary>
        /// return the form name to main.
        /// </summary>
        /// <returns></returns>
        public string GetWindowName()
        {
            // Returns a fixed literal rather than the Name property, so a renamed instance still
            // reports this window type to its owner.
            return "CFrmLMEReportMorningEvaluation";
        }

        /// <summary>
        /// return the window bounds to main.
        /// </summary>
        /// <returns></returns>
        public Rectangle GetWindowRectangle()
        {
            return Bounds;
        }

        /// <summary>
        /// return the window state to main.
        /// </summary>
        /// <returns></returns>
        public FormWindowState GetWindowState()
        {
            return WindowState;
        }

        /// <summary>
        /// This method invokes from Terminal_Window. on click of Settings-> Select Form Setting form.
        /// It invokes Visual Settings window (CFrmUIVisualSettings) and enables a user change TP UI window visual settings.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView != null)
                {
                    // A new dialog is created each time. FillSettingStructure also snapshots the
                    // current tick colours into the old-colour fields that GridColorChange needs.
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    // The handler is attached before ShowDialog, so
                    // m_objVisualSettings_SetNewVisualSettings runs while the modal dialog is
                    // still open and closes it from there.
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);

                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    // Disposed once ShowDialog returns, whether the user applied changes or
                    // cancelled.
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", Ex.Message, 3);
            }
        }

        /// <summary>
        /// This method make a use of VisualSettings structure with the existing color and allocate it to the grid.
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                // Used when the window loads. Unlike m_objVisualSettings_SetNewVisualSettings, it
                // falls back to defaults for empty label colours and missing label fonts.
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                // A new Font is built from the stored name, size and style, and assigning it to
                // the grid resizes its rows.
                Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_objFont;



                m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
                m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
                m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;

                // An empty Color means no label colour was saved, so the market-watch default is
                // used instead.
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

                // A null font name or a zero size means no label font was saved. The label then
                // gets Tahoma 12 with style value 1, which is FontStyle.Bold.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font l_objLblFont = new Font("Tahoma", System.Convert.ToSingle("12"), (FontStyle)System.Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = l_objLblFont;
                }
                else
                {
                    Font l_objLblFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = l_objLblFont;
                }


                // Header colours are only replaced when saved values exist, so the designer's
                // header style stays otherwise.
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;

                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;


                // The label panel follows the text box height, which changes with the label font,
                // so a larger font is not clipped.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", Ex.Message, 3);
            }
        }

        /// <summary>
        /// This method fills the settings structure with the existing values and returns the structure.
        /// </summary>
        /// <returns></returns>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure l_objVisualSetting = new CVisualSettingStructure();

            try
            {
                // Reads back the live grid and label styles so the dialog starts from what is on
                // screen.
                l_objVisualSetting.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                l_objVisualSetting.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                l_objVisualSetting.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;

                l_objVisualSetting.m_strFontName = m_dgvGridView.Font.Name;
                // The size is read from DefaultCellStyle.Font while the name and style come from
                // the grid Font, so both must stay in step for the dialog to show one font.
                l_objVisualSetting.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                l_objVisualSetting.m_nFontStyle = m_dgvGridView.Font.Style;


                l_objVisualSetting.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                l_objVisualSetting.m_stGridColor = m_dgvGridView.GridColor;
                l_objVisualSetting.m_stColorDownTick = m_DownTickColor;
                l_objVisualSetting.m_stColorUpTick = m_UpTickColor;

                // Saves the tick colours in use before the user edits them. GridColorChange later
                // finds cells still showing these and swaps in the new colours.
                m_UpTickOldColor = m_UpTickColor;
                m_DownTickOldColor = m_DownTickColor;

                l_objVisualSetting.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                l_objVisualSetting.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;


                l_objVisualSetting.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                l_objVisualSetting.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                l_objVisualSetting.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                l_objVisualSetting.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                l_objVisualSetting.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;

            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", Ex.Message, 3);
            }
            // If an exception occurred, the structure is returned partly filled, with defaults in
            // the fields not yet copied.
            return l_objVisualSetting;
        }


        /// <summary>
        /// This method is a delegate which accepts the new visual settings if any changes are made in visual settings.
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        /// <param name="f_bSave"></param>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {

                // Applies every field as given, with no empty-colour fallback, since the dialog
                // returns a complete structure.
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

                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_objFont;



                // Painting font fields follow the new grid font.
                m_strFontNamePainting = "";
                m_nFontSizePainting = 0;
                m_strFontNamePainting = f_objVisualSettings.m_strFontName;
                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;



                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;


                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_PanelLabel.Height = m_TxtBoxLabel.Height;

                // Must run after the new tick colours are stored and the old ones saved in
                // FillSettingStructure, because it maps cell colours from old to new.
                GridColorChange();

                // Kept as the workspace copy. Label LostFocus restores colours from it, and zoom
                // updates its font size.
                m_objVisualSettingWorkSpace = f_objVisualSettings;

                // Closes the modal dialog from inside its own apply event, which ends the
                // ShowDialog call in m_ToolStripMenuItemVisualSettings_Click.
                m_objVisualSettings.Close();


                // GridColorChange has already recoloured every row, so no cell paint pass is requested.
                m_bIsCellPaintingAllowed = false;
                // Settings are written to XML only when the dialog asks for a save. Otherwise they
                // last only for this window's lifetime.
                if (f_bSave)
                {
                    WriteXMLVisualSettings(Name, f_objVisualSettings);
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", Ex.Message, 3);
            }
        }

        /// <summary>
        /// This method update the Column selected form Setting form and allocate it to associated grid.
        /// </summary>
        /// <param name="f_objColumnInfo"></param>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Old columns are removed first. With AutoGenerateColumns off, binding a table
                // later shows only the columns added here.
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;


                // Loops over m_nNoOfSelectedColumns entries, not the whole attribute array, so
                // unselected attributes are ignored.
                for (int l_nLoopCounter = 0; l_nLoopCounter < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nLoopCounter++)
                {
                    // Each column's name and DataPropertyName are the ASCII-decoded m_btName. The
                    // grid therefore binds it to the data table column with exactly that name, and
                    // a mismatch leaves the column empty.
                    m_dgvGridView.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nLoopCounter].m_btName), System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nLoopCounter].m_btDisplayName));
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nLoopCounter].m_btName)].DataPropertyName = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nLoopCounter].m_btName);
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nLoopCounter].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[l_nLoopCounter].m_nWidth;
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nLoopCounter].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[l_nLoopCounter].m_Alignment;
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nLoopCounter].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[l_nLoopCounter].m_Alignment;
                    if (m_bIsSortingAllowed == false)
                    {
                        // This is indexed by position, which equals the column just added because
                        // the collection was cleared first.
                        m_dgvGridView.Columns[l_nLoopCounter].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }

                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", Ex.Message, 3);
            }
        }



        /// <summary>
        /// This method show Select Column form in which a user can set column and its related property for the associated grid view
        /// It shows all the available column and user can set columns which he want to see in grid view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                //Get the present column profile from gridview
                CUIColumnInfo l_objPresentColumnInfo = new CUIColumnInfo();
                // Captures the current order and widths from the grid so the dialog shows what the
                // user sees. The same profile replaces m_objColumnInfo.
                FillColumnProfile(m_dgvGridView, ref l_objPresentColumnInfo);
                m_objColumnInfo = l_objPresentColumnInfo;

                //Get the default column profile from setting page
                CUIColumnInfo l_objDefaultColumnInfo = new CUIColumnInfo();
                // The default profile saved for this form's Name is passed alongside the current
                // one so the dialog can offer both.
                ReturnDefaultProfile(ref l_objDefaultColumnInfo, this.Name);

                //pass this column to Select Fields Window
                m_objFrmUISelectFields = new CFrmUISelectFields(l_objDefaultColumnInfo, m_objColumnInfo);

                // Applied columns return through m_objFrmUISelectFields_m_eventApplySelectFields
                // while the modal dialog is open.
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();

            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSelectFields_Click()", Ex.Message, 3);
            }
        }

        /// <summary>
        /// This method will save column in xml
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                //Get the present column profile from gridview
                CUIColumnInfo l_objPresentColumnInfo = new CUIColumnInfo();
                // Writes the grid's present profile, including any reordering or resizing, under
                // this form's Name.
                FillColumnProfile(m_dgvGridView, ref l_objPresentColumnInfo);
                m_objColumnInfo = l_objPresentColumnInfo;
                WriteXmlUISettings(this.Name, m_objColumnInfo);
                CTopMostMessageBox.Show(SOLVELIA_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSaveColumnProfile_Click()", Ex.Message, 3);
            }
        }

        /// <summary>
        /// This method applies the select columns in grid view which are set by the user in select column form.
        /// </summary>
        /// <param name="f_objColumnInfo"></param>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // The grid is unbound before its columns are rebuilt, then rebound to table 0 so
                // that the new columns pick up data by property name.
                m_dgvGridView.DataSource = null;
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                if (m_objDataSet.Tables.Count > 0)
                {
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                }

                // Key, SymbolForChart and SeriesForChart are helper columns that CreateKey adds
                // for lookups and charts. They are hidden after every rebuild or rebind.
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
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", Ex.Message, 3);
            }
        }

        /// <summary>
        /// This method invokes from contextMenu save to export the grid data into excel.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The export title carries m_strLastUpdateTime, which already includes its "LUT :"
                // prefix when a time is known.
                OpenExcelForCsvvString(m_dgvGridView, this, "Commodity - LME Report", "Commodity >>LME Report >>Evaluation >>Daily Official Prices >>" + m_strLastUpdateTime, "");
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "exportToExcelToolStripMenuItem_Click()", Ex.Message, 3);
            }
        }

        /// <summary>
        /// This method invokes from context menu to show a print preview window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Refresh first so the grid is fully painted before the printer parameters read
                // it. The Tag carries the title with the last update time.
                this.Refresh();

                string l_strTitle = this.Tag.ToString();
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strTitle);
                PrintPreview();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", Ex.Message, 3);
            }
        }

        /// <summary>
        /// This method invokes from context menu to print the grid view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses the same title source as the preview, so the printout matches the window
                // Tag.
                string l_strTitle = this.Tag.ToString();
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strTitle);
                Print();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPint_Click()", Ex.Message, 3);
            }
        }

        /// <summary>
        /// This method invokes when use click "Float" in the Show/Hide menu in the context menu.
        /// When selected it will show the window as floating window. That is the window will be shown on the 
        /// desktop rather in the MDI
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    // Get the location parameter of current window and locate the window as floating window
                    m_objLocation = Location;
                    MdiParent = null;
                    m_bIsFloatWindow = true;
                    this.FloatChildWindow(true);
                }
                else
                {
                    // locate the window at previous location in the MDI window
                    Location = m_objLocation;
                    m_bIsFloatWindow = false;
                    this.FloatChildWindow(false);
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", Ex.Message, 3);
            }
        }

        /// <summary>
        /// This method set or resets the visiblities of the title bar.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            // User can set or reset the visiblities of the title bar from context menu.
            if (m_ToolStripMenuItemTitle.Checked)
            {
                ControlBox = true;
                this.Text = this.Tag.ToString();
                m_bIsTitileVisible = true;
            }
            else
            {
                this.Text = "";
                ControlBox = false;
                m_bIsTitileVisible = false;

            }
            Size = m_objFormSize;
        }

        /// <summary>
        /// This method set or resets the visiblities of the header.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemHeader.Checked)
            {
                // The visibility flag is stored so that SetAttributes can restore the menu check
                // on the next load.
                m_PanelHeader.Visible = true;
                m_bIsHeaderVisible = true;
            }
            else
            {
                m_PanelHeader.Visible = false;
                m_bIsHeaderVisible = false;
            }
        }

        /// <summary>
        /// This method is triggered when Window is loaded and checks for the workspace
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmLMEReportMorningEvaluation_Load(object sender, EventArgs e)
        {
            try
            {
                // The load-time size is remembered for the title toggle.
                m_objFormSize = Size;
                // A normal open configures the window fully. A workspace load has already set its
                // state, and if maximised, it only needs restore targets set to the workspace
                // defaults.
                if (!CheckWorkSpaceLoad)
                {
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
                // Cleared so that later Restore clicks behave as for a normally opened window.
                CheckWorkSpaceLoad = false;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmLMEReportMorningEvaluation_Load()", Ex.Message, 3);
            }
        }

        private void FormAndProcessRequest()
        {
            try
            {

                // Builds the request for the currently chosen symbol and, in historical mode, the
                // chosen date, then hands it to ProcessWebRequest.
                string l_strFilterCriteria = "";


                int nEpochSeconds = CCommonConstants.TICKERPLANT_ACTUAL_SERVER_TIME_STAMP;
                System.DateTime dtEpochDate = System.DateTime.Parse("01-01-1980");
                dtEpochDate = dtEpochDate.AddSeconds(nEpochSeconds);
                // Server date as a short date string, used to tell whether the picked date is
                // today.
                string l_strWebHttpServerDate = dtEpochDate.ToString("d");
                // "-1" asks for the latest data. It stays that way unless a past date has been
                // applied.
                String l_strSendDate = "-1";



                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_MORNING_EVALUATION_LME_REPORT);
                m_stRequestStructure.l_nSegmentId = 7;
                m_stRequestStructure.l_nInstrumentType = 1;

                // Only a historical Apply with a picker text sends a real date. Picking the
                // server's own date falls back to "-1", so today is fetched live.
                if (m_bIsApplyButton && ((DateTimePicker)m_DTPSelectDate).Text != "")
                {
                    DateTime l_objSelectedDate = System.Convert.ToDateTime(((DateTimePicker)m_DTPSelectDate).Text);
                    l_strSendDate = l_objSelectedDate.ToString("d");

                    if (System.Convert.ToDateTime(l_strSendDate) == System.Convert.ToDateTime(l_strWebHttpServerDate))  // Today's date with live option: Fetch from Ticker.
                    {
                        l_strSendDate = "-1";
                    }
                }

                // Converting '|' to a string first makes the + operators concatenate. Without it,
                // '|' + 1106 would be integer addition giving 1230. For symbol XYZ in live mode,
                // the result is "|1106=XYZ|1127=-1|".
                l_strFilterCriteria = '|'.ToString() + 1106 + "=" + ((ComboBox)m_TPSymbolComboBox).Text + '|' + 1127 + "=" + l_strSendDate + '|';
                // The filter criteria travel as ASCII bytes, so non-ASCII characters in a symbol
                // would not survive.
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilterCriteria);
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", Ex.Message, 3);
            }
        }

        /// <summary>
        /// This method process the web service with given construct and reges the web service to set/update the values in grid view.
        /// </summary>
        /// <param name="f_objWindow"></param>
        /// <param name="f_stInfoFeedRequestStructure"></param>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // The old LUT text is cleared so the title set by CallBackOnMainThread does not
                // show a stale time if the new data has none.
                m_strLastUpdateTime = "";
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
                // Starts the base class's async processing, which leads to ProcessFunctionAsync
                // and CallBackOnMainThread. The request itself is read from m_stRequestStructure.
                StartAsyncProcess();
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", Ex.Message, 3);
            }
        }

        /// <summary>
        /// This method invokes when any keydown event occures on this form
        /// it closes the form on the Escap key pressed event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmLMEReportMorningEvaluation_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The form has KeyPreview on, so these keys work even while the grid has focus.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }

                // Both the numeric keypad and the main keyboard plus and minus keys zoom, and only
                // with Ctrl held.
                if ((e.Control == true && e.KeyCode == Keys.Add) || (e.Control == true && e.KeyCode == Keys.Oemplus))
                {
                    this.m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control == true && e.KeyCode == Keys.Subtract) || (e.Control == true && e.KeyCode == Keys.OemMinus))
                {
                    this.m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmLMEReportMorningEvaluation", "CFrmLMEReportMorningEvaluation_KeyDown()", Ex.Message, 1);
            }
        }

        /// <summary>
        /// This method increase the font, that means zoom in the font size.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            // zoom in(increase the font size) the gridview

            this.BringToFront();
            // Convert.ToInt32 rounds the float size. A size of 8.25 becomes 8 and zooms to 10.
            // From 20 the size reaches 22, after which the check stops further growth.
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            if (m_nCurrentFont <= 20)
            {
                m_nCurrentFont = m_nCurrentFont + 2;
                m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);

                m_strFontNamePainting = "";
                m_nFontSizePainting = 0;
                m_strFontNamePainting = m_dgvGridView.Font.Name;
                m_nFontSizePainting = m_nCurrentFont;

                // The new size is written into the workspace settings so that a later save keeps
                // the zoom.
                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
        }

        /// <summary>
        /// This method decreases the font, that means zoom out the font size.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            // zoom out(decrease the font size) the gridview

            this.BringToFront();
            // Sizes of 10 and above drop by 2. So 10 becomes 8, and the designer default of 8.25
            // rounds to 8 and cannot shrink.
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            if (m_nCurrentFont >= 10)
            {
                m_nCurrentFont = m_nCurrentFont - 2;

                m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);

                m_strFontNamePainting = "";
                m_nFontSizePainting = 0;
                m_strFontNamePainting = m_dgvGridView.Font.Name;
                m_nFontSizePainting = m_nCurrentFont;

                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
        }

        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // A zero privilege result disables Excel export outright. Otherwise export needs at
            // least one row and more than two columns.
            if (CUIFunctions.IsUserPrivilegesAllowed(19, 21) == 0)
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else
            {
                if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= 2)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    m_ToolStripMenuItemExportExcel.Enabled = true;
                }
                
            }
            // Also called directly from the grid's right mouse down with null arguments, so it
            // must not touch sender or e.
            m_objFormSize = Size;
        }

        /// <summary>
        /// This method stores the column width if the cloumn width changes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // The width is stored against the column's display position in m_objColumnInfo, so a
            // later save keeps the user's resize.
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }

        /// <summary>
        /// This method bring the form at the front. This is for MDI functionality.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            // Clicks on the header or grid bring this child above the other MDI windows.
            this.BringToFront();
        }

        /// <summary>
        /// This method bring the form at the front. This is for MDI functionality.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }

        /// <summary>
        /// This method will show scroll bar in the grid view
        /// </summary>
        /// <param name="f_objScrollBar"></param>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            // The grid scroll bars and the menu checks are updated together. Every item is
            // unchecked first, then only the matching one is checked again.
            m_dgvGridView.ScrollBars = f_objScrollBar;
            foreach (ToolStripMenuItem l_tmi in m_ToolStripMenuItemScrollBars.DropDownItems)
            {
                l_tmi.Checked = false;
            }
            // The choice is kept in the inherited ScrollBars member, which SetAttributes passes
            // back here on the next load.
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
                default:
                    break;
            }
        }

        /// <summary>
        /// This menu will show scroll bar in the grid view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This menu will show scroll bar in the grid view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.None);
        }

        /// <summary>
        /// This menu will show scroll bar in the grid view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Horizontal);
        }

        /// <summary>
        /// This menu will show scroll bar in the grid view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Vertical);
        }

        /// <summary>
        /// This menu will show scroll bar in the grid view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Both);
        }

        /// <summary>
        /// This event is triggered when the display index of columns changes.
        /// It fills the column profile
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo l_objPresentColumnInfo = new CUIColumnInfo();
                // The profile is rebuilt from the grid after every drag of a column, so Select
                // Fields and Save Column Profile see the new order.
                FillColumnProfile(m_dgvGridView, ref l_objPresentColumnInfo);
                m_objColumnInfo = l_objPresentColumnInfo;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", Ex.Message, 3);
            }

        }
        #endregion


        # region Helper Functions

        public void SetAttributes()
        {
            // Configures the window on a normal open: title Tag, column profile, symbol list, menu
            // checks, visual settings and scroll bars.
            m_bIsFirstTime = true;
            this.Tag = "LME Report - Daily Official Prices";

            // A workspace may already have supplied a profile. Only when none exists is the saved
            // one read for this form's Name.
            if (m_objColumnInfo == null)
            {
                m_objColumnInfo = new CUIColumnInfo();
                ReadWebUISettings(Name, ref m_objColumnInfo);
            }
            // The columns must exist before FillSymbolComboBox, because selecting a symbol raises
            // SelectedIndexChanged, which sends the first request.
            UpdateColumnProfileInGridView(m_objColumnInfo);
            this.ContextMenuStrip = m_ContextMenuStrip;
            FillSymbolComboBox();
            m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
            m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
            m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

            // With workspace visual settings present, the stored workspace structure is applied.
            // Otherwise the saved settings are read and become the workspace copy too.
            if (VisualSettings != null)
            {
                CVisualSettingStructure l_objVisualSetting = m_objVisualSettingWorkSpace;
                SetVisualSetting(l_objVisualSetting);
            }
            else
            {
                m_objVisualSetting = new CVisualSettingStructure();
                ReadWebVisualSettings(Name, ref m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_objVisualSetting);
            }
            // Reapplies the stored scroll bar choice to the grid and to the menu checks.
            SetScrollBars(ScrollBars);
            // Restores the user's heading text and the Label menu check from the base-class
            // fields.
            m_TxtBoxLabel.Text = m_strLabel;
            m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
            m_bIsFirstTime = false;
        }

        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // The placeholder heading is selected on click so typing replaces it. The text box
            // forces upper case, hence the ToUpper comparison.
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
            {
                m_TxtBoxLabel.SelectAll();
            }
            // Menu colours mark the label as being edited. LostFocus puts the workspace colours
            // back.
            m_TxtBoxLabel.BackColor = SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
        }

        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Enter moves focus to the body panel, which ends editing and raises LostFocus.
                m_PanelBody.Focus();
            }
            else
            {
                // The first key typed over the placeholder clears it.
                if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.Text = "";
                }
            }
        }

        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            // Every edit is copied into m_strLabel so the heading survives in the workspace.
            m_strLabel = m_TxtBoxLabel.Text;
        }

        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // The colours come from m_objVisualSettingWorkSpace. If it has not been set, the
                // exception is logged and the editing colours remain.
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", Ex.Message, 3);
            }
        }

        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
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

        private void CreateKey()
        {
            string l_strKey = "";
            string l_strExchangeSymbol = "";
            string l_strDescription = "";
            int l_nSegmentId = 0;
            int l_nInstrumentType = 0;
            int l_nFTCode = 0;

            // Both collections are emptied before any early return, so an empty result leaves no
            // keys to subscribe and no cache for live updates.
            m_objKey.Clear();
            m_objHashTable.Clear();

            if (m_objDataSet.Tables.Count == 0)
                return;
            if (m_objDataSet.Tables[0].Rows.Count == 0)
                return;
            // Helper columns are added to the table once and filled per row below. They are hidden
            // in the grid wherever binding happens.
            if (!m_objDataSet.Tables[0].Columns.Contains("Key"))
            {
                m_objDataSet.Tables[0].Columns.Add("Key");
            }
            if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
            {
                m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
            }
            if (!m_objDataSet.Tables[0].Columns.Contains("SeriesForChart"))
            {
                m_objDataSet.Tables[0].Columns.Add("SeriesForChart");
            }

            // The row counter is a short, matching the short m_nRowID stored in the cache.
            for (short l_nTableRows = 0; l_nTableRows < m_objDataSet.Tables[0].Rows.Count; l_nTableRows++)
            {
                // Each value is read only if its column exists. Locals declared outside the loop
                // keep the previous row's value when a column is missing.
                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSEGMENTID))
                {
                    l_nSegmentId = System.Convert.ToInt32(m_objDataSet.Tables[0].Rows[(int)l_nTableRows][TERMINAL_COLUMN_NSEGMENTID]);
                }
                if (m_objDataSet.Tables[0].Columns.Contains("nInstrumentType"))
                {
                    l_nInstrumentType = System.Convert.ToInt32(m_objDataSet.Tables[0].Rows[(int)l_nTableRows]["nInstrumentType"]);
                }
                if (m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
                {
                    m_strSymbol = System.Convert.ToString(m_objDataSet.Tables[0].Rows[(int)l_nTableRows]["sSymbol"]);
                    m_objDataSet.Tables[0].Rows[(int)l_nTableRows]["SymbolForChart"] = m_strSymbol;
                }
                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SGRADE_DESCRIPTION))
                {
                    m_strGradeDescription = System.Convert.ToString(m_objDataSet.Tables[0].Rows[(int)l_nTableRows][TERMINAL_COLUMN_SGRADE_DESCRIPTION]);
                }
                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SGRADE_CODE))
                {
                    m_strGradeCode = System.Convert.ToString(m_objDataSet.Tables[0].Rows[(int)l_nTableRows][TERMINAL_COLUMN_SGRADE_CODE]);
                }
                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_STRADINGTYPE))
                {
                    m_strTradingType = System.Convert.ToString(m_objDataSet.Tables[0].Rows[(int)l_nTableRows][TERMINAL_COLUMN_STRADINGTYPE]);
                }
                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT))
                {
                    m_strInstrument = System.Convert.ToString(m_objDataSet.Tables[0].Rows[(int)l_nTableRows][TERMINAL_COLUMN_SINSTRUMENT]);
                }
                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                {
                    l_nFTCode = System.Convert.ToInt32(m_objDataSet.Tables[0].Rows[(int)l_nTableRows][TERMINAL_COLUMN_NFTCODE]);
                }
                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                {
                    l_strExchangeSymbol = System.Convert.ToString(m_objDataSet.Tables[0].Rows[(int)l_nTableRows][TERMINAL_COLUMN_SEXCHANGE_SYMBOL]);
                }
                if (m_objDataSet.Tables[0].Columns.Contains("sDescription"))
                {
                    l_strDescription = System.Convert.ToString(m_objDataSet.Tables[0].Rows[(int)l_nTableRows]["sDescription"]);
                }

                // Instrument type 1 builds its key with CLMEMetalTouchlineDetail.CreateKey, and
                // types 2 and 3 with CLMEPlasticTouchlineDetail.CreateKey. Any other type reuses
                // the key from the previous row, or an empty key for the first.
                switch (l_nInstrumentType)
                {
                    case 1:
                        // A -1 from the key builder ends the whole method. Rows from this one
                        // onward keep no key and no cache entry.
                        if (-1 == CLMEMetalTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentType, l_nFTCode, System.Text.Encoding.ASCII.GetBytes(l_strExchangeSymbol), ref l_strKey))
                            return;
                        break;
                    case 2:
                        if (-1 == CLMEPlasticTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentType, l_nFTCode, System.Text.Encoding.ASCII.GetBytes(l_strExchangeSymbol), ref l_strKey))
                            return;
                        break;
                    case 3:
                        if (-1 == CLMEPlasticTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentType, l_nFTCode, System.Text.Encoding.ASCII.GetBytes(l_strExchangeSymbol), ref l_strKey))
                            return;
                        break;

                    default:
                        break;
                }

                m_objDataSet.Tables[0].Rows[(int)l_nTableRows]["Key"] = l_strKey;
                // The chart series name is "LME " plus the description, so a description of Copper
                // becomes "LME Copper".
                m_objDataSet.Tables[0].Rows[(int)l_nTableRows]["SeriesForChart"] = "LME " + l_strDescription;

                // Rows sharing a key are subscribed once.
                if (!m_objKey.Contains(l_strKey))
                {
                    m_objKey.Add(l_strKey);
                }

                // Only the first row with a given key is cached. Its row index and prices from the
                // table become the baseline that the first live update compares against.
                if (!m_objHashTable.ContainsKey(l_strKey))
                {
                    TickerPlant_Common.CTickerPlantLMEReport l_objTPLMEReport = new TickerPlant_Common.CTickerPlantLMEReport();
                    l_objTPLMEReport.m_nRowID = l_nTableRows;
                    l_objTPLMEReport.m_dLTP = System.Convert.ToDouble(m_objDataSet.Tables[0].Rows[(int)l_nTableRows]["nLastTradedPrice"]);
                    l_objTPLMEReport.m_dBid = System.Convert.ToDouble(m_objDataSet.Tables[0].Rows[(int)l_nTableRows]["nBestBuyPrice"]);
                    l_objTPLMEReport.m_dAsk = System.Convert.ToDouble(m_objDataSet.Tables[0].Rows[(int)l_nTableRows]["nBestSellPrice"]);

                    l_objTPLMEReport.m_strSymbolInfo = System.Convert.ToString(m_objDataSet.Tables[0].Rows[(int)l_nTableRows]["sDescription"]);
                    m_objHashTable.Add(l_strKey, l_objTPLMEReport);


                }

                // Runs after the cache is filled, so cached prices keep their raw zeros while the
                // grid shows blanks.
                int l_nLoopCounter = 0;
                for (l_nLoopCounter = 0; l_nLoopCounter < m_objDataSet.Tables[0].Columns.Count; l_nLoopCounter++)
                {
                    try
                    {
                        // Any cell that converts to decimal zero becomes DBNull and shows blank,
                        // for example "0.0000". Text cells such as the key fail conversion and are
                        // left untouched by the empty catch.
                        if (System.Convert.ToDecimal(m_objDataSet.Tables[0].Rows[(int)l_nTableRows][l_nLoopCounter]) == 0)
                        {
                            m_objDataSet.Tables[0].Rows[(int)l_nTableRows][l_nLoopCounter] = DBNull.Value;
                        }
                    }
                    catch (Exception )
                    {

                    }
                }

            }
        }

        private short CheckIntegrity()
        {
            int l_nNoOfSymbolRequested = 0;
            // With no handler attached, the check always passes.
            if (GetWareHouseBCastRequestEvnt != null)
            {
                int l_nTotalBCastSent = 0;
                int l_nMaxBCastAllowed = 0;
                // The handler fills the total already sent and the maximum allowed, and also
                // receives the current keys.
                this.GetWareHouseBCastRequestEvnt(ref l_nTotalBCastSent, ref l_nMaxBCastAllowed, m_objKey);

                l_nNoOfSymbolRequested = TERMINAL_LME_REPORT_METAL_BCAST_COUNT;
                // The current total plus the fixed count must not exceed the maximum. For example,
                // 93 + 8 = 101 against 100 returns -1, and CallBackOnMainThread then drops the
                // data.
                if ((l_nTotalBCastSent + l_nNoOfSymbolRequested) > l_nMaxBCastAllowed)
                {
                    return -1;
                }
                return 0;
            }

            return 0;
        }


        /// <summary>
        /// This method process the messages reseved from the message processor on recieving a new information. And update the fields if already exist otherwise insert new
        /// </summary>
        /// <param name="f_objGeneralMessage"></param>
        /// <returns></returns>
        public short ProcessMessage(CGeneralMessage f_objGeneralMessage)
        {
            // Holds m_nLockVar for the whole update, so CreateKey cannot rebuild the cache while a
            // message is applied.
            lock (m_nLockVar)
            try
            {
                // In historical mode, live messages would overwrite the past prices on screen, so
                // they are ignored and reported as handled.
                if (m_bIsApplyButton)  // Do not process the data from server should process only on the data the user requested.
                {
                    return 0;
                }
                TickerPlant_Common.CTickerPlantLMEReport l_objTPLMEReport = new TickerPlant_Common.CTickerPlantLMEReport();
                String l_strKey = "";

                CTickerPlantLMETouchline l_objLorvaDexTouchine = new CTickerPlantLMETouchline();
                // The message is cast to a touchline. Any other message type throws, which is
                // logged and returns -1.
                l_objLorvaDexTouchine = (TickerPlant_LME.CTickerPlantLMETouchline)f_objGeneralMessage;
                // The key has the form segment|instrument type|FT code|exchange symbol, for
                // example "7|1|12|AB". It must match the row keys made by CreateKey, or the update
                // is skipped.
                l_strKey = System.Convert.ToString(l_objLorvaDexTouchine.m_objTickerPlantMsgHeader.m_nSegmentId) + '|'
                        + System.Convert.ToString(l_objLorvaDexTouchine.m_objTickerPlantMsgHeader.m_nInstrumentType) + '|'
                        + System.Convert.ToString(l_objLorvaDexTouchine.m_nFTCode) + '|'
                        + CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexTouchine.m_btExchangeSymbol);

                if (m_objHashTable.ContainsKey(l_strKey))
                {
                    String l_strInstrumentType = "";
                    CCommonFunctions.GetStringForInstrument(l_objLorvaDexTouchine.m_objTickerPlantMsgHeader.m_nSegmentId, l_objLorvaDexTouchine.m_objTickerPlantMsgHeader.m_nInstrumentType, ref l_strInstrumentType);
                    // Only instruments whose name is METAL, in any case, are applied.
                    if ("METAL" == l_strInstrumentType.ToUpper())
                    {
                        String l_strKeyValue = "";
                        String SegId = "";
                        String l_strInst = "";
                        String l_nFTCode = "";
                        String l_strExch = "";
                        double l_dBidRate = 0;
                        double l_dAskRate = 0;
                        double l_dCloseRate = 0;

                        // Raw prices are integers scaled by a power of ten. For m_nPriceMultiplier
                        // 4, the multiplier is 0.0001, so a raw 123456 shows as "12.3456".
                        double l_dMultiplier = (1.0 / (System.Math.Pow(10, l_objLorvaDexTouchine.m_nPriceMultiplier)));
                        DataSet l_objNewDataSetToUpdate = new DataSet();

                        // Nothing is written while the grid has no rows, but the helper columns
                        // are still hidden and the time stamp still advances below.
                        if (m_dgvGridView.Rows.Count != 0)
                        {

                            if (!m_objDataSet.Tables[0].Columns.Contains("Key"))
                            {
                                m_objDataSet.Tables[0].Columns.Add("Key");
                            }
                            if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
                            {
                                m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                            }
                            if (!m_objDataSet.Tables[0].Columns.Contains("SeriesForChart"))
                            {
                                m_objDataSet.Tables[0].Columns.Add("SeriesForChart");
                            }
                            SegId = Convert.ToString(l_objLorvaDexTouchine.m_objTickerPlantMsgHeader.m_nSegmentId);
                            l_strInst = Convert.ToString(l_objLorvaDexTouchine.m_objTickerPlantMsgHeader.m_nInstrumentType);
                            l_nFTCode = Convert.ToString(l_objLorvaDexTouchine.m_nFTCode);
                            l_strExch = System.Text.Encoding.ASCII.GetString(CCommonFunctions.TrimByteArray(l_objLorvaDexTouchine.m_btExchangeSymbol));

                            // The key is rebuilt with TrimByteArray for the cache lookup and the
                            // grid comparison below.
                            l_strKeyValue = SegId + System.Convert.ToString('|') + l_strInst + System.Convert.ToString('|') + l_nFTCode + System.Convert.ToString('|') + l_strExch;

                            l_objTPLMEReport = (TickerPlant_Common.CTickerPlantLMEReport)(m_objHashTable[l_strKeyValue]);
                            // The cached row index and the previous prices form the baseline for
                            // the tick colours.
                            short l_nRowIndex = l_objTPLMEReport.m_nRowID;
                            double l_dLTP = l_objTPLMEReport.m_dLTP;
                            double l_dBid = l_objTPLMEReport.m_dBid;
                            double l_dAsk = l_objTPLMEReport.m_dAsk;



                            // The row is written only if the grid row at the cached index still
                            // carries the same key. After a sort or reload moves rows, the update
                            // is dropped rather than written to the wrong row.
                            if (System.Convert.ToString(m_dgvGridView["Key", l_nRowIndex].Value) == l_strKeyValue)
                            {
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE))
                                {
                                    m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE, l_nRowIndex].Value = "LME";
                                }
                                 if (m_dgvGridView.Columns.Contains("sDescription"))
                                 {
                                     m_dgvGridView["sDescription", l_nRowIndex].Value = l_objTPLMEReport.m_strSymbolInfo;
                                 }

                                // Only the first level of the best bid and ask array is shown.
                                l_dBidRate = System.Convert.ToDouble(l_objLorvaDexTouchine.m_objTickerPlantLMEBestBidAsk[0].m_nBidRate);
                                if (m_dgvGridView.Columns.Contains("nBestBuyPrice"))
                                {
                                    // A zero price is shown as a blank, as CreateKey does for
                                    // zeros in the table.
                                    if (System.Convert.ToDouble(l_dBidRate * l_dMultiplier) != 0)
                                    {
                                        m_dgvGridView["nBestBuyPrice", l_nRowIndex].Value = System.Convert.ToDouble(l_dBidRate * l_dMultiplier).ToString("0.0000");
                                    }
                                    else
                                    {
                                        m_dgvGridView["nBestBuyPrice", l_nRowIndex].Value = System.DBNull.Value;
                                    }
                                }

                                if (m_dgvGridView.Columns.Contains("nBestBuyPrice"))
                                {
                                    // A higher new price than the cached one shows in the up-tick
                                    // colour, a lower one in the down-tick colour, and an equal
                                    // one in the default fore colour. For example, cached 10.5 and
                                    // new 10.6 gives up.
                                    if (l_dBid < (l_dBidRate * l_dMultiplier))
                                    {
                                        m_dgvGridView["nBestBuyPrice", l_nRowIndex].Style.ForeColor = m_UpTickColor;
                                    }
                                    else if (l_dBid > (l_dBidRate * l_dMultiplier))
                                    {
                                        m_dgvGridView["nBestBuyPrice", l_nRowIndex].Style.ForeColor = m_DownTickColor;
                                    }
                                    else
                                    {
                                        m_dgvGridView["nBestBuyPrice", l_nRowIndex].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                    }
                                }


                                l_dAskRate = System.Convert.ToDouble(l_objLorvaDexTouchine.m_objTickerPlantLMEBestBidAsk[0].m_nAskRate);
                                if (m_dgvGridView.Columns.Contains("nBestSellPrice"))
                                {
                                    if (System.Convert.ToDouble(l_dAskRate * l_dMultiplier) != 0)
                                    {
                                        m_dgvGridView["nBestSellPrice", l_nRowIndex].Value = System.Convert.ToDouble(l_dAskRate * l_dMultiplier).ToString("0.0000");
                                    }
                                    else
                                    {
                                        m_dgvGridView["nBestSellPrice", l_nRowIndex].Value = System.DBNull.Value;
                                    }
                                }

                                if (m_dgvGridView.Columns.Contains("nBestSellPrice"))
                                {
                                    if (l_dAsk < (l_dAskRate * l_dMultiplier))
                                    {
                                        m_dgvGridView["nBestSellPrice", l_nRowIndex].Style.ForeColor = m_UpTickColor;
                                    }
                                    else if (l_dAsk > (l_dAskRate * l_dMultiplier))
                                    {
                                        m_dgvGridView["nBestSellPrice", l_nRowIndex].Style.ForeColor = m_DownTickColor;
                                    }
                                    else
                                    {
                                        m_dgvGridView["nBestSellPrice", l_nRowIndex].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                    }
                                }
                                // The last traded price column is filled from the OHLC close rate,
                                // not from a trade field.
                                l_dCloseRate = System.Convert.ToDouble(l_objLorvaDexTouchine.m_objTickerPlantLMEOHLC.m_nCloseRate);

                                if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                {
                                    if (System.Convert.ToDouble(l_dCloseRate * l_dMultiplier) != 0)
                                    {
                                        m_dgvGridView["nLastTradedPrice", l_nRowIndex].Value = System.Convert.ToDouble(l_dCloseRate * l_dMultiplier).ToString("0.0000");
                                    }
                                    else
                                    {
                                        m_dgvGridView["nLastTradedPrice", l_nRowIndex].Value = System.DBNull.Value;
                                    }
                                }

                                if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                {
                                    if (l_dLTP < (l_dCloseRate * l_dMultiplier))
                                    {
                                        m_dgvGridView["nLastTradedPrice", l_nRowIndex].Style.ForeColor = m_UpTickColor;
                                    }
                                    else if (l_dLTP > (l_dCloseRate * l_dMultiplier))
                                    {
                                        m_dgvGridView["nLastTradedPrice", l_nRowIndex].Style.ForeColor = m_DownTickColor;
                                    }
                                    else
                                    {
                                        m_dgvGridView["nLastTradedPrice", l_nRowIndex].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                    }
                                }
                                // The cache takes the scaled new prices so the next message
                                // compares against what is now on screen.
                                l_objTPLMEReport.m_nRowID = l_nRowIndex;
                                l_objTPLMEReport.m_dLTP = l_dCloseRate * l_dMultiplier;
                                l_objTPLMEReport.m_dBid = l_dBidRate * l_dMultiplier;
                                l_objTPLMEReport.m_dAsk = l_dAskRate * l_dMultiplier;

                                m_objHashTable[l_strKeyValue] = l_objTPLMEReport;
                                if (m_dgvGridView.Columns.Contains("Key"))
                                {
                                    m_dgvGridView["Key", l_nRowIndex].Value = l_strKeyValue;
                                }
                                if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                                {
                                    // SymbolForChart takes the message symbol with trailing nulls
                                    // removed, for the Chart menu.
                                    m_dgvGridView["SymbolForChart", l_nRowIndex].Value = CCommonFunctions.RemoveTrailingNullChar(l_objLorvaDexTouchine.m_btSymbol);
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

                        // The stored time stamp only moves forward, so an older message arriving
                        // late does not roll back the LUT.
                        if (m_nMsgTimeStamp < (l_objLorvaDexTouchine.m_objTickerPlantMsgHeader.m_nMsgTimeStamp - CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET))
                        {
                            m_nMsgTimeStamp = (l_objLorvaDexTouchine.m_objTickerPlantMsgHeader.m_nMsgTimeStamp - CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET);
                        }


                        // The time stamp is formatted, parsed back, and used to move the picker to
                        // the latest data date.
                        m_strLastUpdateTime = System.Convert.ToDateTime(ConvertToDateTime(m_nMsgTimeStamp)).ToString(LUT_DATE_FORMAT);
                        ((DateTimePicker)m_DTPSelectDate).Value = System.Convert.ToDateTime(m_strLastUpdateTime);
                        ((DateTimePicker)m_DTPSelectDate).Text = System.Convert.ToDateTime(m_strLastUpdateTime).ToString("ddMMMyyyy");

                        // m_strLatestSnapTime keeps only the day, and Apply compares picked dates
                        // against it.
                        m_strLatestSnapTime = System.Convert.ToDateTime(m_strLastUpdateTime).ToString("ddMMMyyyy");
                        // The live LUT prefix has three leading spaces, while CallBackOnMainThread
                        // uses five.
                        m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;

                        if (this.IsTitleVisible)
                        {
                            this.Text = "LME Report - Daily Official Prices" + m_strLastUpdateTime;
                        }
                        // The Tag is updated even when the title is hidden, because printing and
                        // the title toggle read it.
                        this.Tag = "LME Report - Daily Official Prices" + m_strLastUpdateTime;
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessMessage()", Ex.Message, 3);
                // Any exception is logged and returns -1. Messages that are handled, and messages
                // that are ignored, return 0.
                return -1;
            }
            return 0;


        }

        public void CFrmLMEReportMorningEvaluation_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // On close, the last subscription is dropped. The cache is cleared only when there
                // is something to unsubscribe and a handler is attached.
                if (m_objDeleteKey.Count != 0 && this.SendEventDelBCastRequestEvnt != null)
                {
                    m_objHashTable.Clear();
                    this.SendEventDelBCastRequestEvnt(m_objDeleteKey, TERMINAL_CONTROL_BCAST_TYPE);
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmLMEReportMorningEvaluation_FormClosing()", Ex.Message, 3);
            }
        }

        /// <summary>
        /// Turns seconds from the fixed epoch into "ddMMMyyyy hh:mm:ss tt". For example, 3600 gives
        /// the epoch day at 01:00:00 AM, and a failure returns an empty string.
        /// </summary>
        private String ConvertToDateTime(double f_dblSeconds)
        {
            string l_strDateTime = "";

            try
            {
                string and01011980 = "01/01/1980 00:00:00";
                System.DateTime epochDate = System.DateTime.Parse(and01011980);
                l_strDateTime = epochDate.AddSeconds(f_dblSeconds).ToString("ddMMMyyyy hh:mm:ss tt");
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ConvertToDateTime()", Ex.Message, 3);
            }
            return l_strDateTime.Trim();
        }

        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                if(m_dgvGridView.RowCount <= 0)
                {
                    return;
                }

                ArrayList l_objKeys = new ArrayList();
                // A clone is passed on so that InsertMsgCode changes the copy, not the keys kept
                // for subscriptions.
                l_objKeys = (ArrayList)(m_objKey.Clone());
                if ((l_objKeys.Count) != 0)
                {

                    CUIFunctions.InsertMsgCode(ref l_objKeys);
                    fireEventExportToMarketWatch(l_objKeys);
                    l_objKeys.Clear();
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportToMarketWatch_Click()", Ex.Message, 3);
            }
        }

        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                // A chart needs at least one row and more than two columns. The first selected
                // cell decides the row.
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 2)
                {
                    return;
                }
                string l_strKey = "";
                string l_strSymbol = "";
                string l_strSeriesToCompareWith = "";

                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int l_nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;

                    try
                    {
                        // Key, SymbolForChart and SeriesForChart are read from the hidden helper
                        // columns filled by CreateKey and ProcessMessage.
                        if (m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value != null && m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value != (object)"")
                        {
                            l_strKey = m_dgvGridView.Rows[l_nRowIndex].Cells["Key"].Value.ToString();
                        }
                        if (m_dgvGridView.Rows[l_nRowIndex].Cells["SymbolForChart"].Value != null && m_dgvGridView.Rows[l_nRowIndex].Cells["SymbolForChart"].Value != (object)"")
                        {
                            l_strSymbol = m_dgvGridView.Rows[l_nRowIndex].Cells["SymbolForChart"].Value.ToString();
                        }
                        if (m_dgvGridView.Rows[l_nRowIndex].Cells["SeriesForChart"].Value != null && m_dgvGridView.Rows[l_nRowIndex].Cells["SeriesForChart"].Value != (object)"")
                        {
                            l_strSeriesToCompareWith = m_dgvGridView.Rows[l_nRowIndex].Cells["SeriesForChart"].Value.ToString();
                        }

                        string[] l_strInstrumentType = l_strKey.Split(new char[] { '|' });
                        int l_nInstrumentType = 0;
                        // The first part of the key must parse as an integer. An empty or
                        // non-numeric key throws, which is logged, and no chart opens.
                        l_nInstrumentType = System.Convert.ToInt32(l_strInstrumentType[0]);


                        switch (l_nInstrumentType)
                        {
                            case 7:
                                String l_strCurrency = l_strInstrumentType[3].ToString();
                                break;
                            default:
                                break;
                        }
                    }
                    catch (Exception Ex)
                    {
                        CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", Ex.Message, 3);
                        return;
                    }

                    // The chart receives the series name ("LME " plus the description) in place of
                    // the symbol, together with the row key.
                    l_strSymbol = l_strSeriesToCompareWith;
                    fireApplychartevent(m_nMsgType, m_strViewType, l_strKey, l_strSymbol);
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", Ex.Message, 3);
            }
        }

        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // The menu state is refreshed on every right click, and the cell under the
                    // pointer is selected so that Chart and Get Quote act on that row.
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo l_objMousePoints = m_dgvGridView.HitTest(e.X, e.Y);

                    if (l_objMousePoints.RowIndex >= 0 && l_objMousePoints.ColumnIndex >= 0)
                    {
                        m_dgvGridView[l_objMousePoints.ColumnIndex, l_objMousePoints.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", Ex.Message, 3);
            }
        }

        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // Dragging with the left button is passed on to the base class's grid mouse-move
                // handling.
                this.m_DgvControl_MouseMove(sender, e);
            }
        }

        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            // Get Quote needs more than three columns. The selected row's key is passed as the
            // filter, and the row index passed is always 0.
            if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
            {
                return;
            }

            int l_nRowIndex = 0;
            string l_strFilterCriteria = "";

            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                int l_nSelectedRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;

                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    l_strFilterCriteria = m_dgvGridView.Rows[l_nSelectedRowIndex].Cells["Key"].Value.ToString();
                }
            }

            if (l_strFilterCriteria == "" || l_strFilterCriteria == null)
            {
                return;
            }
            AttachGetQuoteEvent(this, l_strFilterCriteria, l_nRowIndex);
        } // end ToolStripMenuItemGetQuote_Click()

        /// <summary>
        /// This method gets called when the page is loaded and populate the symbol combo box accrodingly
        /// </summary>
        /// <returns></returns>
        private Int16 FillSymbolComboBox()
        {
            try
            {
                TickerPlant_Common.CTickerPlantPortFolioInfo l_objLorvaDexPortFolioInfo = new TickerPlant_Common.CTickerPlantPortFolioInfo();
                ArrayList l_nArraySymbol = new ArrayList();

                // The request carries a fixed segment and instrument type in its header, and the
                // handler fills l_nArraySymbol with the symbols to list.
                l_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nSegmentId = 7;
                l_objLorvaDexPortFolioInfo.m_objTickerPlantMsgHeader.m_nInstrumentType = 1;
                if (m_eventGetLMESymbol != null)
                    m_eventGetLMESymbol(l_objLorvaDexPortFolioInfo, ref l_nArraySymbol);
                m_TPSymbolComboBox.Items.Clear();
                for (int l_nCount = 0; l_nCount < l_nArraySymbol.Count; l_nCount++)
                {
                    m_TPSymbolComboBox.Items.Add(Convert.ToString(l_nArraySymbol[l_nCount]));
                }

                // The list is sorted before selection, so index 0 is the first symbol
                // alphabetically.
                m_TPSymbolComboBox.Sorted = true;
                if (m_TPSymbolComboBox.Items.Count > 0)
                {
                    // A symbol restored from the workspace is chosen by text. Otherwise the first
                    // item is chosen. Either selection can raise SelectedIndexChanged and send a
                    // request.
                    if (Symbol != "" && Symbol != null)
                    {
                        m_TPSymbolComboBox.Text = Symbol;
                    }
                    else
                    {
                        m_TPSymbolComboBox.SelectedIndex = 0;
                    }
                }
                else
                {
                    // An empty list returns -1 and no request is sent. Exceptions are logged and
                    // still return 0.
                    return -1;
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSymbolComboBox()", Ex.Message, 3);
            }
            return 0;
        }


        private void m_TPSymbolComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_TPSymbolComboBox.Items.Count <= 0)
            {
                return;
            }
            // The chosen symbol is stored in the base filter criteria and a new request goes out.
            // The current live or historical mode is kept.
            m_stFilterCriteria.m_strSymbol = m_TPSymbolComboBox.Text;
            FormAndProcessRequest();
        }

        /// <summary>
        /// Recolours the price cells against the cache once while m_bIsCellPaintingAllowed is set;
        /// new visual settings no longer set it, as GridColorChange recolours the grid. It is cleared
        /// here. The check on column 0 limits the work to one paint of a data row.
        /// </summary>
        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 0 && e.RowIndex > -1)
                {
                    if (m_bIsCellPaintingAllowed)
                    {
                        TickerPlant_Common.CTickerPlantLMEReport l_objTPLMEReport = new TickerPlant_Common.CTickerPlantLMEReport();
                        short l_nRowIndex = 0;

                        double l_dLTP = 0;
                        double l_dBid = 0;
                        double l_dAsk = 0;

                        // Every grid row looks up its cache entry by its Key cell and compares the
                        // cached prices with the values on screen, skipping blank cells.
                        for (int l_intLoopCounter = 0; l_intLoopCounter < m_dgvGridView.Rows.Count; l_intLoopCounter++)
                        {
                            l_objTPLMEReport = new TickerPlant_Common.CTickerPlantLMEReport();
                            l_objTPLMEReport = (TickerPlant_Common.CTickerPlantLMEReport)(m_objHashTable[System.Convert.ToString(m_dgvGridView["Key", l_intLoopCounter].Value)]);
                            l_nRowIndex = l_objTPLMEReport.m_nRowID;
                            l_dLTP = l_objTPLMEReport.m_dLTP;
                            l_dBid = l_objTPLMEReport.m_dBid;
                            l_dAsk = l_objTPLMEReport.m_dAsk;

                            if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                            {
                                if (m_dgvGridView["nLastTradedPrice", l_nRowIndex].Value != System.DBNull.Value)
                                {
                                    if (l_dLTP < System.Convert.ToDouble(m_dgvGridView["nLastTradedPrice", l_nRowIndex].Value))
                                    {
                                        m_dgvGridView["nLastTradedPrice", l_intLoopCounter].Style.ForeColor = m_UpTickColor;
                                    }
                                    else if (l_dLTP > System.Convert.ToDouble(m_dgvGridView["nLastTradedPrice", l_nRowIndex].Value))
                                    {
                                        m_dgvGridView["nLastTradedPrice", l_intLoopCounter].Style.ForeColor = m_DownTickColor;
                                    }
                                    else
                                    {
                                        m_dgvGridView["nLastTradedPrice", l_intLoopCounter].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                    }
                                }
                            }
                            if (m_dgvGridView.Columns.Contains("nBestBuyPrice"))
                            {
                                if (m_dgvGridView["nBestBuyPrice", l_nRowIndex].Value != System.DBNull.Value)
                                {
                                    if (l_dBid < System.Convert.ToDouble(m_dgvGridView["nBestBuyPrice", l_nRowIndex].Value))
                                    {
                                        m_dgvGridView["nBestBuyPrice", l_nRowIndex].Style.ForeColor = m_UpTickColor;
                                    }
                                    else if (l_dBid > System.Convert.ToDouble(m_dgvGridView["nBestBuyPrice", l_nRowIndex].Value))
                                    {
                                        m_dgvGridView["nBestBuyPrice", l_nRowIndex].Style.ForeColor = m_DownTickColor;
                                    }
                                    else
                                    {
                                        m_dgvGridView["nBestBuyPrice", l_nRowIndex].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                    }
                                }
                            }

                            if (m_dgvGridView.Columns.Contains("nBestSellPrice"))
                            {
                                if (m_dgvGridView["nBestSellPrice", l_nRowIndex].Value != System.DBNull.Value)
                                {
                                    if (l_dAsk < System.Convert.ToDouble(m_dgvGridView["nBestSellPrice", l_nRowIndex].Value))
                                    {
                                        m_dgvGridView["nBestSellPrice", l_nRowIndex].Style.ForeColor = m_UpTickColor;
                                    }
                                    else if (l_dAsk > System.Convert.ToDouble(m_dgvGridView["nBestSellPrice", l_nRowIndex].Value))
                                    {
                                        m_dgvGridView["nBestSellPrice", l_nRowIndex].Style.ForeColor = m_DownTickColor;
                                    }
                                    else
                                    {
                                        m_dgvGridView["nBestSellPrice", l_nRowIndex].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                    }
                                }

                            }

                        }
                        // Cleared after one full pass, so later paints of column 0 do no work.
                        m_bIsCellPaintingAllowed = false;

                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellPainting()", Ex.Message, 3);
            }
        }

        /// <summary>
        /// This method set the grid color on the basis of given color in Visual Settings.
        /// </summary>
        private void GridColorChange()
        {
            try
            {
                // Every price and quantity cell is remapped. A cell in the old up colour turns to
                // the new up colour, the old down colour to the new down colour, and anything else
                // to the row fore colour.
                for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                {

                    if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[i].Cells["nLastTradedPrice"].Style.ForeColor = m_RowForeColor;
                        }
                    }
                    // The quantity columns are included, although ProcessMessage only colours
                    // price cells.
                    if (m_dgvGridView.Columns.Contains("nBestBuyQty"))
                    {

                        if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells["nBestBuyQty"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["nBestBuyQty"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells["nBestBuyQty"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["nBestBuyQty"].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[i].Cells["nBestBuyQty"].Style.ForeColor = m_RowForeColor;
                        }
                    }
                    if (m_dgvGridView.Columns.Contains("nBestBuyPrice"))
                    {


                        if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells["nBestBuyPrice"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["nBestBuyPrice"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells["nBestBuyPrice"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["nBestBuyPrice"].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[i].Cells["nBestBuyPrice"].Style.ForeColor = m_RowForeColor;
                        }
                    }
                    if (m_dgvGridView.Columns.Contains("nBestSellPrice"))
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells["nBestSellPrice"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["nBestSellPrice"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells["nBestSellPrice"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["nBestSellPrice"].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[i].Cells["nBestSellPrice"].Style.ForeColor = m_RowForeColor;
                        }

                    }
                    if (m_dgvGridView.Columns.Contains("nBestSellQty"))
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[i].Cells["nBestSellQty"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["nBestSellQty"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[i].Cells["nBestSellQty"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[i].Cells["nBestSellQty"].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[i].Cells["nBestSellQty"].Style.ForeColor = m_RowForeColor;
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "GridColorChange()", Ex.Message, 3);
            }
        }

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            // Minimising records the state flags that the Restore menu reads.
            WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }


        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // The flag is cleared first, so each click sets it again and maximises through the
            // base class's Maximise.
            m_bMaximize = false;
            if (!m_bMaximize)
            {
                if (m_bMinimize)
                    m_bMinimize = false;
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

        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // After a workspace load, the first Restore returns to the workspace's default size
            // and position once.
            if (m_bCheckWorkSpaceLoad)
            {
                Size = m_objDefaultSize;
                Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                // A minimised, not-maximised window is maximised. A maximised window returns to
                // the saved size and location.
                if (!m_bMaximize)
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
                        m_bMinimize = false;
                    Size = m_objRestoreSize;
                    Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }

        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Copy and Cut are raised to the owner with this window, and any failure is logged
                // at level 1.
                fireEventCopyObject(this);
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmLMEReportMorningEvaluation", "m_ToolStripMenuItemCopyObject_Click()", Ex.Message, 1);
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
                CErrorLog.WriteLog("CFrmLMEReportMorningEvaluation", "m_ToolStripMenuItemCutObject_Click()", Ex.Message, 1);
            }

        }

        private void m_BtnApply_Click(object sender, EventArgs e)
        {

            try
            {
                // Apply works only after a live message has set m_strLatestSnapTime, since dates
                // are checked against it.
                if (m_strLatestSnapTime != "")
                {
                    // A date after the latest data is refused. The picker is reset to the latest
                    // date, and no request is sent.
                    if (System.Convert.ToDateTime(((DateTimePicker)m_DTPSelectDate).Text) > System.Convert.ToDateTime(m_strLatestSnapTime))
                    {
                        CTopMostMessageBox.Show("Data available till " + m_strLatestSnapTime, "LME Report - Daily Official Prices", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        ((DateTimePicker)m_DTPSelectDate).Value = System.Convert.ToDateTime(m_strLatestSnapTime);
                        ((DateTimePicker)m_DTPSelectDate).Text = System.Convert.ToDateTime(m_strLatestSnapTime).ToString("ddMMMyyyy");
                        return;
                    }

                    // Choosing the latest date returns to live mode. An earlier date switches to
                    // historical mode, in which live messages are ignored.
                    if (System.Convert.ToDateTime(((DateTimePicker)m_DTPSelectDate).Text) == System.Convert.ToDateTime(m_strLatestSnapTime))
                    {
                        m_bIsApplyButton = false;
                    }
                    else
                    {
                        m_bIsApplyButton = true;
                    }

                    FormAndProcessRequest();
                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog("CFrmLMEReportMorningEvaluation", "m_BtnApply_Click()", Ex.Message, 1);
            }
        }

        private void m_DTPSelectDate_ValueChanged(object sender, EventArgs e)
        {

        }

        private void m_LabelSelectDate_Click(object sender, EventArgs e)
        {

        }
        #endregion


        # region frmUIBaseAsync Abstract Function Implementation

        public override void ProcessFunctionAsync()
        {

            // The data set lock keeps CallBackOnMainThread from binding the table while it is
            // being filled.
            lock (m_objDataSet)
            {
                // RaiseBaseEvent fills m_objDataSet by reference using m_stRequestStructure.
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);

                if (m_objDataSet.Tables.Count > 0)
                {
                    // m_nLockVar is taken before CreateKey rebuilds the cache, so ProcessMessage
                    // waits instead of reading half-built entries.
                    lock (m_nLockVar)
                    {
                        CreateKey();
                    }
                }

            }
        }

        public override void CallBackOnMainThread()
        {
            try
            {
                lock (m_objDataSet)
                {

                    // Unbinding and rebinding makes the grid pick up the refreshed table.
                    m_dgvGridView.DataSource = null;
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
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

                        // The LUT comes from MaxDateTime in the first row of table 1, if present,
                        // which also moves the picker to that date. An empty value clears the LUT.
                        if (m_objDataSet.Tables[0].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables.Count > 1)
                            {
                                if (m_objDataSet.Tables[1].Rows.Count > 0)
                                {
                                    if (m_objDataSet.Tables[1].Columns.Contains("MaxDateTime"))
                                    {
                                        if (m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString() != "")
                                        {
                                            ((DateTimePicker)m_DTPSelectDate).Value = System.Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"]);
                                            ((DateTimePicker)m_DTPSelectDate).Text = System.Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"]).ToString("ddMMMyyyy");
                                            m_strLastUpdateTime = System.Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString()).ToString(LUT_DATE_FORMAT);
                                           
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

                    }

                    // Only a visible title shows the LUT, but the Tag always carries it.
                    if (this.IsTitleVisible)
                    {
                        this.Text = "LME Report - Daily Official Prices" + m_strLastUpdateTime;
                    }
                    this.Tag = "LME Report - Daily Official Prices" + m_strLastUpdateTime;

                    // In historical mode with a date before the latest snapshot, the live
                    // subscription is dropped so no updates arrive. The && guard means the dates
                    // are parsed only in that mode.
                    if (m_bIsApplyButton && System.Convert.ToDateTime(((DateTimePicker)m_DTPSelectDate).Text) < System.Convert.ToDateTime(m_strLatestSnapTime))
                    {
                        if (m_objDeleteKey.Count != 0)
                        {
                            this.SendEventDelBCastRequestEvnt(m_objDeleteKey, TERMINAL_CONTROL_BCAST_TYPE);
                        }
                        m_objDeleteKey.Clear();
                    }

                    // In live mode, the previous keys are unsubscribed, the limit is checked, and
                    // the new keys are subscribed and remembered for the next swap.
                    if (m_bIsApplyButton == false)
                    {
                        if (m_objDeleteKey.Count != 0)
                        {
                            this.SendEventDelBCastRequestEvnt(m_objDeleteKey, TERMINAL_CONTROL_BCAST_TYPE);
                        }
                        m_objDeleteKey.Clear();
                        if (-1 == CheckIntegrity())
                        {
                            // When the limit would be exceeded, the keys are emptied and the grid
                            // is unbound. The return skips hiding m_PanelFront.
                            m_objKey.Clear();
                            m_dgvGridView.DataSource = null;
                            CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return;
                        }
                        for (int li_cntr = 0; li_cntr < m_objKey.Count; li_cntr++)
                        {
                            // Copied as strings so m_objDeleteKey stays independent of later
                            // CreateKey runs.
                            m_objDeleteKey.Add(System.Convert.ToString(m_objKey[li_cntr]));
                        }
                        SendEventBCastRequestEvnt(this, m_objKey, TERMINAL_CONTROL_BCAST_TYPE);
                    }
                    // The front panel is hidden once the data is shown.
                    m_PanelFront.Visible = false;

                }
            }
            catch (Exception Ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", Ex.Message, 3);
            }
        }
        #endregion


        #region Disposer and Designer generated code

        /// <summary>
        /// This method disposes the object of the panel behind window.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the components container, which owns the context menu, before the base
            // class disposes the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Component Designer generated code
        #region Member variables

        private IContainer components;
        private Panel m_PanelGridView;
        private ContextMenuStrip m_ContextMenuStrip;
        private ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private ToolStripMenuItem m_ToolStripMenuItemPint;
        private ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private Panel m_PanelHeader;
        /// <summary>
        /// Grid control from FennoRel. It is bound to table 0 through column DataPropertyName
        /// values.
        /// </summary>
        private FennoRel.DataGridViewControl m_dgvGridView;
        private Button m_btnZoomOut;
        private Button m_btnZoomIn;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private Panel m_PanelLabel;
        private TextBox m_TxtBoxLabel;
        private Panel m_PanelBody;
        private ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatch;
        private ToolStripMenuItem m_ToolStripMenuItemChart;
        private ToolStripMenuItem m_ToolStripMenuItemGetQuote;
        private Label m_LabelSymbol;
        private FennoRel.CTickerPlantComboBox m_TPSymbolComboBox;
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
        private Label m_LabelSelectDate;
        /// <summary>
        /// Date picker from FennoRel. The code casts it to DateTimePicker wherever Value or Text is
        /// set.
        /// </summary>
        private FennoRel.CTickerPlantDateTimePicker m_DTPSelectDate;
        private FennoRel.CTickerPlantButton m_BtnApply;
        #endregion Member variables

        /// <summary>
        /// This method is the designer generated code.
        /// Contains all event routines and class allocations.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmLMEReportMorningEvaluation));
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
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_LabelSelectDate = new System.Windows.Forms.Label();
            this.m_DTPSelectDate = new FennoRel.CTickerPlantDateTimePicker();
            this.m_BtnApply = new FennoRel.CTickerPlantButton();
            this.m_LabelSymbol = new System.Windows.Forms.Label();
            this.m_TPSymbolComboBox = new FennoRel.CTickerPlantComboBox();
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
            this.m_PanelGridView.Size = new System.Drawing.Size(781, 148);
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
            this.m_dgvGridView.Size = new System.Drawing.Size(781, 148);
            this.m_dgvGridView.TabIndex = 19;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
            this.m_dgvGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridView_CellPainting);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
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
            this.m_ToolStripMenuItemGetQuote,
            this.m_ToolStripMenuItemWindowOption});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(201, 290);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_MenuItemSelectFields_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(200, 22);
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
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "ScrollBars";
            this.m_ToolStripMenuItemScrollBars.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBars_Click);
            // 
            // m_ToolStripMenuItemScrollBarNone
            // 
            this.m_ToolStripMenuItemScrollBarNone.Name = "m_ToolStripMenuItemScrollBarNone";
            this.m_ToolStripMenuItemScrollBarNone.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarNone.Text = "None";
            this.m_ToolStripMenuItemScrollBarNone.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarNone_Click);
            // 
            // m_ToolStripMenuItemScrollBarHorizontal
            // 
            this.m_ToolStripMenuItemScrollBarHorizontal.Name = "m_ToolStripMenuItemScrollBarHorizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarHorizontal.Text = "Horizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarHorizontal_Click);
            // 
            // m_ToolStripMenuItemScrollBarVertical
            // 
            this.m_ToolStripMenuItemScrollBarVertical.Name = "m_ToolStripMenuItemScrollBarVertical";
            this.m_ToolStripMenuItemScrollBarVertical.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarVertical.Text = "Vertical";
            this.m_ToolStripMenuItemScrollBarVertical.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarVertical_Click);
            // 
            // m_ToolStripMenuItemScrollBarBoth
            // 
            this.m_ToolStripMenuItemScrollBarBoth.Name = "m_ToolStripMenuItemScrollBarBoth";
            this.m_ToolStripMenuItemScrollBarBoth.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarBoth.Text = "Both";
            this.m_ToolStripMenuItemScrollBarBoth.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarBoth_Click);
            // 
            // m_ToolStripMenuItemVisualSettings
            // 
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(200, 22);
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
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(200, 22);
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
            this.m_ToolStripMenuItemTitle.Text = TERMINAL_COLUMN_DISPLAY_NAME_TITLE;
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
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // m_ToolStripMenuItemChart
            // 
            this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
            this.m_ToolStripMenuItemChart.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemChart.Text = "Chart";
            this.m_ToolStripMenuItemChart.Click += new System.EventHandler(this.m_ToolStripMenuItemChart_Click);
            // 
            // m_ToolStripMenuItemExportToMarketWatch
            // 
            this.m_ToolStripMenuItemExportToMarketWatch.Name = "m_ToolStripMenuItemExportToMarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemExportToMarketWatch.Text = "Export To MarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Click += new System.EventHandler(this.m_ToolStripMenuItemExportToMarketWatch_Click);
            // 
            // m_ToolStripMenuItemGetQuote
            // 
            this.m_ToolStripMenuItemGetQuote.Name = "m_ToolStripMenuItemGetQuote";
            this.m_ToolStripMenuItemGetQuote.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Alt)));
            this.m_ToolStripMenuItemGetQuote.Size = new System.Drawing.Size(200, 22);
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
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(200, 22);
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
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_LabelSelectDate);
            this.m_PanelHeader.Controls.Add(this.m_DTPSelectDate);
            this.m_PanelHeader.Controls.Add(this.m_BtnApply);
            this.m_PanelHeader.Controls.Add(this.m_LabelSymbol);
            this.m_PanelHeader.Controls.Add(this.m_TPSymbolComboBox);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(781, 32);
            this.m_PanelHeader.TabIndex = 17;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_LabelSelectDate
            // 
            this.m_LabelSelectDate.AutoSize = true;
            this.m_LabelSelectDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSelectDate.Location = new System.Drawing.Point(235, 10);
            this.m_LabelSelectDate.Margin = new System.Windows.Forms.Padding(30, 30, 30, 30);
            this.m_LabelSelectDate.Name = "m_LabelSelectDate";
            this.m_LabelSelectDate.Size = new System.Drawing.Size(62, 13);
            this.m_LabelSelectDate.TabIndex = 26;
            this.m_LabelSelectDate.Text = "Select Date";
            this.m_LabelSelectDate.Click += new System.EventHandler(this.m_LabelSelectDate_Click);
            // 
            // m_DTPSelectDate
            // 
            this.m_DTPSelectDate.CustomFormat = "ddMMMyyyy";
            this.m_DTPSelectDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_DTPSelectDate.Location = new System.Drawing.Point(297, 6);
            this.m_DTPSelectDate.Name = "m_DTPSelectDate";
            this.m_DTPSelectDate.Size = new System.Drawing.Size(120, 21);
            this.m_DTPSelectDate.TabIndex = 25;
            this.m_DTPSelectDate.ValueChanged += new System.EventHandler(this.m_DTPSelectDate_ValueChanged);
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnApply.Location = new System.Drawing.Point(420, 5);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(67, 23);
            this.m_BtnApply.TabIndex = 24;
            this.m_BtnApply.Text = "Apply";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_LabelSymbol
            // 
            this.m_LabelSymbol.AutoSize = true;
            this.m_LabelSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSymbol.Location = new System.Drawing.Point(64, 9);
            this.m_LabelSymbol.Margin = new System.Windows.Forms.Padding(30, 30, 30, 30);
            this.m_LabelSymbol.Name = "m_LabelSymbol";
            this.m_LabelSymbol.Size = new System.Drawing.Size(41, 13);
            this.m_LabelSymbol.TabIndex = 23;
            this.m_LabelSymbol.Text = "Symbol";
            // 
            // m_TPSymbolComboBox
            // 
            this.m_TPSymbolComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPSymbolComboBox.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPSymbolComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPSymbolComboBox.FormattingEnabled = true;
            this.m_TPSymbolComboBox.Location = new System.Drawing.Point(108, 6);
            this.m_TPSymbolComboBox.Name = "m_TPSymbolComboBox";
            this.m_TPSymbolComboBox.Size = new System.Drawing.Size(126, 21);
            this.m_TPSymbolComboBox.TabIndex = 22;
            this.m_TPSymbolComboBox.SelectedIndexChanged += new System.EventHandler(this.m_TPSymbolComboBox_SelectedIndexChanged);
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
            this.m_PanelLabel.Size = new System.Drawing.Size(781, 23);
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
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(781, 27);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelGridView);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 23);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(781, 180);
            this.m_PanelBody.TabIndex = 20;
            // 
            // CFrmLMEReportMorningEvaluation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(781, 203);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmLMEReportMorningEvaluation";
            this.Text = "LME Report - Daily Official Prices";
            this.Load += new System.EventHandler(this.CFrmLMEReportMorningEvaluation_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmLMEReportMorningEvaluation_KeyDown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmLMEReportMorningEvaluation_FormClosing);
            this.m_PanelGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion Component Designer generated code
        #endregion


        #region Events
        /// <summary>
        /// Handler signature for subscribing keys to live broadcasts. It receives this window, the
        /// keys and the control broadcast type.
        /// </summary>
        public delegate void SendEventBCastRequest(IGeneralUIWindow f_objWindow, ArrayList f_objKey, short f_nControlBCastType);
        /// <summary>
        /// Handler signature for unsubscribing a set of keys.
        /// </summary>
        public delegate void SendEventDelBCastRequest(ArrayList f_objKey, short f_nControlBCastType);
        /// <summary>
        /// Handler signature that fills the broadcasts already sent and the maximum allowed through
        /// ref parameters, given the keys about to be sent.
        /// </summary>
        public delegate void GetWareHouseBCastRequest(ref int f_nBCastSent, ref int f_nMaxBCastLimit, ArrayList f_ArrayListKeys);
        /// <summary>
        /// Handler signature that fills the symbol list for the header and segment carried in the
        /// portfolio info.
        /// </summary>
        public delegate void m_objGetLMESymbolForMarketDepth(TickerPlant_Common.CTickerPlantPortFolioInfo f_objLorvaDexPortfolioInfo, ref ArrayList f_nArraySymbol);
        #endregion

    }
}
