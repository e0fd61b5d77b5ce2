/*
 * Loads the 24-hour interoffice composite LME report into a grid, subscribes to live broadcasts
 * for its rows, and recolours price and quantity cells as updates arrive. Load calls
 * FormAndProcessRequest, which builds m_stRequestStructure and starts the asynchronous step.
 * ProcessFunctionAsync fills m_objDataSet and calls CreateKey, which tags every row with a key and
 * records its row index and starting values in m_objHashTable. CallBackOnMainThread binds table 0,
 * works out the last-update text, drops the previous subscription, checks the broadcast limit and
 * subscribes to m_objKey. ProcessMessage then matches each touchline to its row through the
 * hashtable and colours each value by comparing it with the previous one. The remaining handlers
 * cover visual settings, column profiles, zoom, scroll bars, the editable heading label, window
 * state, export, chart and quote requests.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using TickerPlant_Common;
using TickerPlant_LME;
using FennoRel;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_TPContributors;

namespace TickerPlant_UI
{
    /// <summary>
    /// LME report window showing the 24 hours interoffice composite prices.
    /// </summary>
    public partial class CFrmLMEReport24HrsInterofficeComposite : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// Lock object shared by ProcessFunctionAsync and CallBackOnMainThread. It stops the grid
        /// from binding m_objDataSet while the data set is being refilled and keyed on the other
        /// side.
        /// </summary>
        private object m_nLockVar = new object();
        /// <summary>
        /// Source name passed to CErrorLog.WriteLog by most handlers here. The copy and cut
        /// handlers pass the same text as a literal instead.
        /// </summary>
        public string m_strFormName = "CFrmLMEReport24HrsInterofficeComposite";
        /// <summary>
        /// Filled by RaiseBaseEvent in ProcessFunctionAsync. Table 0 holds the report rows and is
        /// bound to the grid. Table 1, when present, supplies MaxDateTime for the last-update text.
        /// CreateKey adds the Key, SymbolForChart and SeriesForChart helper columns to table 0.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        private string m_strInstrumentType = "";
        /// <summary>
        /// Last-update suffix ("LUT : ..." plus an optional " IST") appended to the title and Tag
        /// and used in the Excel export path. ProcessWebRequest resets it to empty before each
        /// fetch.
        /// </summary>
        private string m_strLastUpdateTime = "";
        /// <summary>
        /// Font name and size kept in step with the grid font by the zoom buttons and by newly
        /// applied visual settings. They start at the form's own Tahoma 8.25.
        /// </summary>
        private string m_strFontNamePainting = "Tahoma";
        private float m_nFontSizePainting = 8.25F;
        /// <summary>
        /// Per-row scratch values written by CreateKey while it walks the table. After the loop
        /// they hold the last row's values; m_strSymbol is also copied into the row's
        /// SymbolForChart cell.
        /// </summary>
        private string m_strGradeDescription = "";
        private string m_strGradeCode = "";
        private string m_strTradingType = "";
        private string m_strInstrument = "";
        private string m_strSymbol = "";
        /// <summary>
        /// Distinct subscription keys built by CreateKey, one per unique row key. The same list is
        /// passed to the broadcast subscribe event and the warehouse limit check, and is cloned for
        /// Export To MarketWatch.
        /// </summary>
        ArrayList m_objKey = new ArrayList();
        /// <summary>
        /// Keys of the subscription currently active. CallBackOnMainThread sends them for deletion
        /// before subscribing again, and FormClosing sends them when the window closes.
        /// </summary>
        ArrayList m_objDeleteKey = new ArrayList();
        ArrayList m_objKeyArrayList = new ArrayList();
        ArrayList m_objArrayKeyCollection = new ArrayList();
        /// <summary>
        /// Maps a row key to a CTickerPlantLMEReport holding that row's grid index and its last
        /// LTP, bid quantity, bid, ask quantity and ask. Only the first row that produces a given
        /// key is stored.
        /// </summary>
        Hashtable m_objHashTable = new Hashtable();
        private const int TERMINAL_LME_REPORT_METAL_BCAST_COUNT = 8;
        /// <summary>
        /// Control broadcast type passed with the delete request in FormClosing.
        /// CallBackOnMainThread passes the literal 1 for both its delete and subscribe requests.
        /// </summary>
        private const int TERMINAL_CONTROL_BCAST_TYPE = 1;
        /// <summary>
        /// Message type and view name handed to fireApplychartevent when the Chart menu item opens
        /// a chart for the selected row.
        /// </summary>
        int m_nMsgType = 1;
        string m_strViewType = "CompactChart";

        /// <summary>
        /// Set to true by SetAttributes and back to false at the end of Load.
        /// </summary>
        private bool m_bIsFirstTime;
        /// <summary>
        /// Request built by FormAndProcessRequest and read by ProcessFunctionAsync through
        /// RaiseBaseEvent. It must be filled before StartAsyncProcess runs.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// Tick colours and row colours taken from the active visual settings. The Old pair is a
        /// snapshot taken in FillSettingStructure, so that GridColorChange can recognise cells
        /// still painted with the previous tick colours after new settings are applied.
        /// </summary>
        private Color m_UpTickColor;
        private Color m_DownTickColor;
        private Color m_RowBackColor;
        private Color m_AlternatingBackColor;
        private Color m_RowForeColor;
        private Color m_AlternatingForeColor;
        private Color m_UpTickOldColor;
        private Color m_DownTickOldColor;
        private CFrmUISelectFields m_objFrmUISelectFields;
        /// <summary>
        /// Whole-number grid font size used by the zoom buttons, as rounded from the grid's current
        /// float size.
        /// </summary>
        private int m_nCurrentFont;
        /// <summary>
        /// Gate for the one-time recolouring pass in m_dgvGridView_CellPainting. The pass clears it
        /// at its end, and so does m_objVisualSettings_SetNewVisualSettings.
        /// </summary>
        private bool m_bIsCellPaintingAllowed;
        /// <summary>
        /// Largest message-header timestamp seen so far in ProcessMessage. It only ever grows, so
        /// an out-of-order older message does not move the last-update time backwards.
        /// </summary>
        private int m_nMsgTimeStamp;
        private Size l_ObjRestoreSize;
        private Point l_objLocation;

        /// <summary>
        /// Subscribe callback: receives this window, the key list and a control broadcast type.
        /// Raised at the end of CallBackOnMainThread.
        /// </summary>
        public delegate void SendEventBCastRequest(IGeneralUIWindow f_objWindow, ArrayList f_objKey, short f_nControlBCastType);
        /// <summary>
        /// Unsubscribe callback: receives the keys to drop and a control broadcast type.
        /// </summary>
        public delegate void SendEventDelBCastRequest(ArrayList f_objKey, short f_nControlBCastType);
        /// <summary>
        /// Limit query: the handler fills the broadcast count already sent and the maximum allowed
        /// through the ref arguments. CheckIntegrity compares them.
        /// </summary>
        public delegate void GetWareHouseBCastRequest(ref int f_nBCastSent, ref int f_nMaxBCastLimit, ArrayList f_ArrayListKeys);

        /// <summary>
        /// This Event will be raised to handover the Keys to Generic Tickerplant for Processing
        /// </summary>
        public event SendEventBCastRequest SendEventBCastRequestEvnt;

        /// <summary>
        /// This Event will be raised to handover the DeleteKeys to Generic Tickerplant for Processing
        /// </summary>
        public event SendEventDelBCastRequest SendEventDelBCastRequestEvnt;

        /// <summary>
        /// Event that informs the TP regarding the total Broadcasts sent and Broadcast Limit.
        /// This is for restricting the number of Broadcasts from the TP.
        /// </summary>
        public event GetWareHouseBCastRequest GetWareHouseBCastRequestEvnt;


        /// <summary>
        /// Constructor
        /// </summary>
        public CFrmLMEReport24HrsInterofficeComposite()
        {
            // Must come first, because every statement below reads designer-created controls such
            // as m_dgvGridView.
            InitializeComponent();
            try
            {
                // m_nWidth and m_nHeight come from the base form. m_objSavedWindowSize is recorded
                // from the result, and the title toggle later restores that size.
                Size = new Size(m_nWidth, m_nHeight);
                SetGridProperties(m_dgvGridView, false);
                SetUIChartAndMarketWatchProperties(true, true, true, true);
                // Records the grid's starting vertical position in the base class. It is the
                // grid's Y inside its docked panel, 0 in the designer layout.
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                m_objSavedWindowSize = Size;
            }
            catch ( Exception ex )
            {
                // Any failure is only logged. The form is still constructed, with whatever of the
                // steps above completed.
                CErrorLog.WriteLog(m_strFormName, "CFrmLMEReport24HrsInterofficeComposite()", ex.Message, 3);
            }
        }

        /// <summary>
        /// This method returns the name of the window.
        /// </summary>
        /// <returns></returns>
        public string GetWindowName()
        {
            // Same text as m_strFormName's initial value and the designer's Name for this form.
            return "CFrmLMEReport24HrsInterofficeComposite";
        }

        /// <summary>
        /// This method returns the dimensions of UI window.
        /// </summary>
        /// <returns></returns>
        public Rectangle GetWindowRectangle()
        {
            return Bounds;
        }

        /// <summary>
        /// This method returns the state of the window.
        /// </summary>
        /// <returns></returns>
        public FormWindowState GetWindowState()
        {
            return WindowState;
        }

        /// <summary>
        /// Shows the visual settings window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            // Runs only when the grid exists, since both the settings snapshot and the apply
            // handler work on the grid.
            try
            {
                //Instantiate form of visual setting.
                if (m_dgvGridView != null)
                {
                    // A new dialog is created on every click and disposed after ShowDialog
                    // returns. m_objVisualSettings (from the base) therefore points to a disposed
                    // dialog between uses.
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    // FillSettingStructure also records the current tick colours as the old ones.
                    // GridColorChange needs that snapshot when the new settings are applied.
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    // When the user applies, m_objVisualSettings_SetNewVisualSettings updates the
                    // grid and label, recolours existing ticks and closes the dialog itself.
                    m_objVisualSettings.IntializeNewVisualSettings +=
                        new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    // Modal: the handler waits here until the dialog closes, then disposes it.
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// This method sets all the visual settings implied.
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            // Applies a stored settings structure during SetAttributes. Unlike the dialog's apply
            // handler, it falls back to defaults for empty label colours and a missing label font.
            // It only overrides the header colours when they are non-empty.
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                // The grid background takes the even-row colour, so empty space below the last row
                // matches the rows.
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                // A Font built from the stored name, size and style. A zero size or an invalid
                // style makes the Font constructor throw, which ends the method in the catch
                // below.
                Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_objFont;
                m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
                m_RowBackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
                m_AlternatingBackColor = f_objVisualSettings.m_stColorOddColor;
                // Color.IsEmpty means the stored structure carried no label colour, so the
                // MarketWatch default label colours from CUIConstants are used instead.
                if (f_objVisualSettings.m_stLblBackColor.IsEmpty == false)
                {
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }
                if (f_objVisualSettings.m_stLblForeColor.IsEmpty == false)
                {
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }
                // No stored label font name or a zero size falls back to Tahoma 12. FontStyle
                // value 1 is Bold, which matches the designer's label font.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font l_objFont_New1 = new Font("Tahoma", Convert.ToSingle("12"), (System.Drawing.FontStyle)Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = l_objFont_New1;
                }
                else
                {
                    Font l_objFont_New1 = new Font(f_objVisualSettings.m_strLblFontName,
                                                       f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = l_objFont_New1;
                }
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // The label text box sizes itself from its font, so the docked label panel is
                // resized to match it after the font change.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Fills the Visual Setting Structure
        /// </summary>
        /// <returns></returns>
        private CVisualSettingStructure FillSettingStructure()
        {
            // Builds a structure from the live grid and label, to seed the settings dialog. If any
            // read throws, the partly filled structure is still returned.
            CVisualSettingStructure l_objSetting = new CVisualSettingStructure();
            try
            {
                l_objSetting.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                l_objSetting.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                l_objSetting.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                l_objSetting.m_strFontName = m_dgvGridView.Font.Name;
                // The size comes from DefaultCellStyle.Font while the name and style come from the
                // grid's Font. The zoom buttons read the size the same way.
                l_objSetting.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                l_objSetting.m_nFontStyle = m_dgvGridView.Font.Style;
                l_objSetting.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                l_objSetting.m_stGridColor = m_dgvGridView.GridColor;
                l_objSetting.m_stColorDownTick = m_DownTickColor;
                l_objSetting.m_stColorUpTick = m_UpTickColor;
                // Snapshot of the tick colours before the dialog can change them. GridColorChange
                // later maps cells painted with these colours onto the new ones.
                m_UpTickOldColor = m_UpTickColor;
                m_DownTickOldColor = m_DownTickColor;
                l_objSetting.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                l_objSetting.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                l_objSetting.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                l_objSetting.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                l_objSetting.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                l_objSetting.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                l_objSetting.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", ex.Message, 3);
            }
            return l_objSetting;
        }

        /// <summary>
        /// This method is invoked when we receive the new visual settings.
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        /// <param name="f_bSave"></param>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            // Apply callback raised by the visual settings dialog. It applies every value without
            // the empty-value fallbacks used by SetVisualSetting. When f_bSave is true, it also
            // writes the settings for this form's Name.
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
                // Header colours are assigned even when empty, unlike SetVisualSetting, which
                // skips empty ones.
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_objFont;
                // Records the painting font fields, so they match the grid font just set.
                m_strFontNamePainting = "";
                m_nFontSizePainting = 0;
                m_strFontNamePainting = f_objVisualSettings.m_strFontName;
                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                // The label font is built directly from the structure. A null name or zero size
                // throws into the catch below, which skips the recolouring, the dialog close and
                // the save.
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
                // The grid is recoloured before the dialog is closed, so existing ticks keep their
                // meaning in the new colours.
                GridColorChange();
                //Save the instance of visual settings
                m_objVisualSettingWorkSpace = f_objVisualSettings;

                // Close the visual settings window once the settings are applied.
                m_objVisualSettings.Close();

                // GridColorChange has already recoloured every row, so no cell paint pass is requested.
                m_bIsCellPaintingAllowed = false;
                // Without the save flag the settings last only for this session, kept in
                // m_objVisualSettingWorkSpace.
                if (f_bSave == true)
                {
                    //write the visual setting in XML and exit from form of visual setting.
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", ex.Message, 3);
            }
        }

        /// <summary>
        /// This event updates column profile.
        /// </summary>
        /// <param name="f_objColumnInfo"></param>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            // Rebuilds the grid columns from a column profile. AutoGenerateColumns is turned off
            // so that binding a table shows only the profile's columns. Each column's name and
            // DataPropertyName are the ASCII text of m_btName, so a profile entry "nHighPrice"
            // binds to the table column "nHighPrice" under its display name.
            try
            {
                // Clearing the columns also drops any helper columns. They come back hidden only
                // if later binding code hides them again.
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
                // Reads only the first m_nNoOfSelectedColumns attributes. A count larger than the
                // attribute array throws into the catch, leaving the columns added so far.
                for (int l_Index = 0; l_Index < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_Index++)
                {
                    // The DataPropertyName is the column name.
                    m_dgvGridView.Columns.Add(ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_Index].m_btName),
                                            ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_Index].m_btDisplayName));
                    // The column is looked up by its name, set from m_btName on the line above. A
                    // duplicate name in the profile would address the first column with that name.
                    m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_Index].m_btName)].DataPropertyName = ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_Index].m_btName);
                    m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_Index].m_btName)].Width =
                        f_objColumnInfo.m_objColumnAttr[l_Index].m_nWidth;
                    m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_Index].m_btName)].DefaultCellStyle.Alignment
                        = f_objColumnInfo.m_objColumnAttr[l_Index].m_Alignment;
                    m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_Index].m_btName)].HeaderCell.Style.Alignment =
                        f_objColumnInfo.m_objColumnAttr[l_Index].m_Alignment;
                    // Columns are appended in profile order, so l_Index also addresses the column
                    // just added when sorting is switched off.
                    if (m_bIsSortingAllowed == false)
                    {
                        m_dgvGridView.Columns[l_Index].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Shows the column selection window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemSelectFields_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The current grid layout becomes m_objColumnInfo, so the dialog opens with the
                // visible columns already checked.
                CUIColumnInfo objCurrentColumnInfo = new CUIColumnInfo();
                //fills the current column information so that when the form is loaded the already selected fields are checked.
                FillColumnProfile(m_dgvGridView, ref objCurrentColumnInfo);
                m_objColumnInfo = objCurrentColumnInfo;

                // The default profile for this form's Name lets the dialog offer the full or
                // default column set next to the current one.
                CUIColumnInfo objTempColumnInfo = new CUIColumnInfo();
                //fills the temp column information with the default selected fields 
                ReturnDefaultProfile(ref objTempColumnInfo, this.Name);
                //instantiate form for select columns
                m_objFrmUISelectFields = new CFrmUISelectFields(objTempColumnInfo, m_objColumnInfo);
                // The apply event rebuilds the grid columns and rebinds the data in
                // m_objFrmUISelectFields_m_eventApplySelectFields.
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSelectFields_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// This methdd saves the column profile
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            // Persists the current column layout under this form's Name and confirms with a
            // top-most message box. The menu item wired to it is hidden in the designer.
            try
            {
                CUIColumnInfo objCurrentColumnInfo = new CUIColumnInfo();
                //fills the current column informatino
                FillColumnProfile(m_dgvGridView, ref objCurrentColumnInfo);
                m_objColumnInfo = objCurrentColumnInfo;
                WriteXmlUISettings(this.Name, m_objColumnInfo);
                CTopMostMessageBox.Show(TICKERPLANT_UI_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSaveColumnProfile_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// This event is fired as soon as we apply the selected fields
        /// </summary>
        /// <param name="f_objColumnInfo"></param>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // The grid is unbound before its columns are rebuilt, then bound again to table 0
                // if data exists. With AutoGenerateColumns off, rebinding fills only the profile's
                // columns.
                m_dgvGridView.DataSource = null;
                m_objColumnInfo = f_objColumnInfo;
                //update the column profile in grid view
                UpdateColumnProfileInGridView(m_objColumnInfo);
                if (m_objDataSet.Tables.Count > 0)
                {
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                }
                // The helper columns added by CreateKey are hidden again whenever the profile
                // includes them.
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
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", ex.Message, 3);
            }
        }

        /// <summary>
        /// This method exports the current data(that is currently displaye in grid view) to excel.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exportToExcelToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Exports the grid with a fixed title and a breadcrumb line that ends in the
                // current last-update text. When no update has arrived yet, the breadcrumb ends at
                // "Composite >>".
                OpenExcelForCsvvString(m_dgvGridView, this, "Commodity - LME Report", "Commodity >>LME Report" + " >>24 Hours >>" + "Composite >>" + m_strLastUpdateTime, "");
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "exportToExcelToolStripMenuItem_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// shows the print preview
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Refresh first, so that the preview is taken from a fully painted window.
                this.Refresh();
                // Tag holds the window title with its last-update suffix, set by SetAttributes,
                // CallBackOnMainThread and ProcessMessage. It serves as both the print title and
                // the path argument. A null Tag throws here and is logged.
                string l_strExportPath = this.Tag.ToString();
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strExportPath);
                PrintPreview();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// prints the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPint_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Same parameters as the print preview, using Tag as both title and path, but
                // sends the output straight to Print without a refresh.
                string l_strExportPath = this.Tag.ToString();
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strExportPath);
                Print();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPint_Click()", ex.Message, 3);
            }
        }

        /// <summary>
        /// This method toggles floating of the UI window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Floating stores the current location and detaches the form from its MDI parent
                // before the base FloatChildWindow runs. Un-floating puts the form back at the
                // stored location first.
                if (m_ToolStripMenuItemFloat.Checked == true)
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
        /// This method toggles showiung/hide the title bar of the UI window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            // Showing the title restores the control box and takes the caption from Tag, so it
            // includes the latest last-update suffix. Hiding blanks both. The flag is kept in the
            // base so it can be saved and restored.
            if (m_ToolStripMenuItemTitle.Checked == true)
            {
                this.ControlBox = true;
                this.Text = this.Tag.ToString();
                m_bIsTitileVisible = true;
            }
            else//toolStripMenuItemTitle.Checked == false
            {
                this.Text = "";
                this.ControlBox = false;
                m_bIsTitileVisible = false;
            }
            // Size is reset to m_objSavedWindowSize, which the constructor, Load and the context
            // menu's Opening handler record.
            Size = m_objSavedWindowSize;
        }

        /// <summary>
        /// This method toggles showing/hiding the header of the UI window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the header panel holding the A+ and A- zoom buttons. The base flag
            // keeps the state for saving.
            if (m_ToolStripMenuItemHeader.Checked == true)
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

        /// <summary>
        /// Event Handler for Loading the UI.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmLMEReport24HrsInterofficeComposite_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Records the size before anything changes it. Without a workspace load,
                // SetAttributes applies the saved profile and settings. For a maximised workspace
                // window, the default size and location become the restore targets.
                m_objSavedWindowSize = Size;
                if (!CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                else
                {
                    // Added to Implement Restore on DP.
                    if (m_bMaximize == true)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }

                }

                // The workspace flag is cleared before the request, so later loads go through
                // SetAttributes.
                CheckWorkSpaceLoad = false;
                FormAndProcessRequest();
                m_bIsFirstTime = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmLMEReport24HrsInterofficeComposite_Load()", ex.Message, 3);
            }
        }

        /// <summary>
        /// This method sends the request to get processed and returns the response.
        /// </summary>
        private void FormAndProcessRequest()
        {
            // Builds the report request. User id, user key and filter are left null. The message
            // code selects the 24-hour interoffice composite LME report, for the LME segment and
            // METAL instrument type.
            m_stRequestStructure = new tagInfoFeedRequestStructure();
            m_stRequestStructure.l_btUserId = null;
            m_stRequestStructure.l_btUserKey = null;
            m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_24HRS_INTEROFFICE_COMPOSITE_LME_REPORT);
            m_stRequestStructure.l_nSegmentId = (int)(CGlobalVariables.enumSegments.LME);
            m_stRequestStructure.l_nInstrumentType = (int)(CGlobalVariables.enumInstrumentType.METAL);
            m_stRequestStructure.l_btFilterCriteria = null;
            // The structure is also stored in m_stRequestStructure, which ProcessFunctionAsync
            // reads once the asynchronous step starts.
            ProcessWebRequest(this, m_stRequestStructure);
        }

        /// <summary>
        /// This method processes the web request
        /// </summary>
        /// <param name="f_objWindow"></param>
        /// <param name="f_stInfoFeedRequestStructure"></param>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // The last-update text is cleared, so the title does not keep an old time if the
                // next result carries no MaxDateTime.
                m_strLastUpdateTime = "";
                // Helper columns are hidden before the fetch, in case a previous binding left them
                // visible.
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

                StartAsyncProcess();//to start the background thread.
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Key Down Events...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmLMEReport24HrsInterofficeComposite_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape closes the form, which runs FormClosing and releases the subscription.
                // KeyPreview is on in the designer, so the form sees these keys before the grid
                // does.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                // && binds tighter than ||, so Ctrl with either the keypad plus or the main plus
                // key zooms in. Ctrl with either minus key zooms out.
                if (e.Control && e.KeyCode == Keys.Add || e.Control && e.KeyCode == Keys.Oemplus)
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.Subtract || e.Control && e.KeyCode == Keys.OemMinus)
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmLMEReport24HrsInterofficeComposite_KeyDown()", ex.Message, 1);
            }
        }

        /// <summary>
        /// This method increases the font size / zoom in.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            // Zoom in by 2 points. Convert.ToInt32 rounds the float size: the default 8.25 becomes
            // 8, then 10. Growth stops once the rounded size exceeds 20, so the largest size
            // reached from 8 is 22.
            this.BringToFront();
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            if (m_nCurrentFont <= 20)
            {
                m_nCurrentFont = m_nCurrentFont + 2;
                // Setting the grid's Font changes the cell font as well. DefaultCellStyle.Font is
                // read back on the next click.
                m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                m_strFontNamePainting = "";
                m_nFontSizePainting = 0;
                m_strFontNamePainting = m_dgvGridView.Font.Name;
                m_nFontSizePainting = m_nCurrentFont;
                // The workspace copy of the settings is updated, so a saved workspace keeps the
                // zoomed size.
                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
        }

        /// <summary>
        /// This method decreases the font size/ Zoom out.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            // Zoom out by 2 points, only while the rounded size is at least 10. From 22 it steps
            // 20, 18, ... down to 8, then stops.
            this.BringToFront();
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

        /// <summary>
        /// Context Menu opening braces...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Without the export privilege, Excel export is disabled whatever the grid holds.
            // Otherwise it needs at least one row and more than two columns.
            if (CUIFunctions.IsUserPrivilegesAllowed(19, 21) == 0)
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= 2)
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else
            {
                m_ToolStripMenuItemExportExcel.Enabled = true;
            }
            // Records the current size, so the title toggle can restore it. MouseDown calls this
            // handler directly with null arguments, so it must not read sender or e.
            m_objSavedWindowSize = Size;
        }

        
        /// <summary>
        /// Writes the new width into the column profile entry at the column's display position. It
        /// relies on m_objColumnInfo listing columns in display order, which
        /// m_dgvGridView_ColumnDisplayIndexChanged refreshes.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }

        /// <summary>
        /// This method puts the focus on header panel on mouse up event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }

        /// <summary>
        /// This method brings the window to front on mouse up in the grid.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }

        /// <summary>
        /// This method sets the scrollbars.
        /// </summary>
        /// <param name="f_objScrollBar"></param>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            // Applies the choice to the grid and to the base ScrollBars property, which keeps it
            // for saving. Then exactly one of the four submenu items is checked. The foreach casts
            // every drop-down item to ToolStripMenuItem, and all four designer items are of that
            // type.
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

        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// This method removes the scroll bars of the UI window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            // Each of these four handlers only passes its ScrollBars value to SetScrollBars, which
            // also updates the check marks.
            SetScrollBars(ScrollBars.None);
        }

        /// <summary>
        /// This method sets the horizontal ScrollBar of the UI window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Horizontal);
        }

        /// <summary>
        /// This method sets the vertical scroll bar for the UI window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Vertical);
        }

        /// <summary>
        /// This method sets the both the scroll bars for UI window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Both);
        }

        /// <summary>
        /// This method is invoked when you change the indexof the columns.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Rebuilds m_objColumnInfo from the grid after a column is dragged, so display
                // positions used by the width handler and the saved profile match the new order.
                CUIColumnInfo objCurrentColumnInfo = new CUIColumnInfo();
                //fills the current column informatino
                FillColumnProfile(m_dgvGridView, ref objCurrentColumnInfo);
                m_objColumnInfo = objCurrentColumnInfo;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Sets the attributes for UI form.
        /// </summary>
        public void SetAttributes()
        {
            // Sets Tag first, because the title toggle triggered below reads it. The column
            // profile is read from settings only when none was supplied, for example by a
            // workspace.
            m_bIsFirstTime = true;
            this.Tag = "LME Report - 24 Hrs Composite";
            if (null == m_objColumnInfo)
            {
                m_objColumnInfo = new CUIColumnInfo();
                ReadWebUISettings(this.Name, ref m_objColumnInfo);
            }
            // Columns are rebuilt before the menu checks are set. Each check assignment fires its
            // CheckedChanged handler, which shows or hides the header, title, float and label.
            UpdateColumnProfileInGridView(m_objColumnInfo);
            //Right Click Menu for Form.
            this.ContextMenuStrip = m_ContextMenuStrip;
            //deciding on placement of header
            m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
            //deciding on placment of Title
            m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
            //deciding on placement of floatwindow
            m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

            // When the base VisualSettings is set, the workspace copy m_objVisualSettingWorkSpace
            // is applied. Otherwise settings are read for this form's Name and become the
            // workspace copy.
            if (VisualSettings != null)
            {
                CVisualSettingStructure l_visualSettingStructure = m_objVisualSettingWorkSpace;
                SetVisualSetting(l_visualSettingStructure);
            }
            else
            {
                m_objVisualSetting = new CVisualSettingStructure();
                ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_objVisualSetting);
            }
            // Re-applies the stored ScrollBars value, so the grid and the submenu check marks
            // match it.
            SetScrollBars(ScrollBars);
            m_TxtBoxLabel.Text = m_strLabel;
            m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
        }

        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // The placeholder is compared in upper case because the text box forces upper-case
            // input. Clicking selects the whole placeholder so typing replaces it. The menu
            // colours mark edit mode until LostFocus restores the configured colours.
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
            {
                m_TxtBoxLabel.SelectAll();
            }
            m_TxtBoxLabel.BackColor = SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
        }

        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the body panel, which ends editing and fires LostFocus. Any
            // other key clears the placeholder first, so the typed character starts a new heading.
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

        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            // Keeps the base label text in step with every edit, so it can be saved and restored
            // through SetAttributes.
            m_strLabel = m_TxtBoxLabel.Text;
        }

        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Restores the label colours from the workspace settings. If no settings were ever
                // applied, the null reference is caught and logged, and the edit colours stay.
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", ex.Message, 3);
            }
        }

        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the heading panel and records the state in the base flag.
            if (m_ToolStripMenuItemLabel.Checked == true)
            {
                m_PanelLabel.Visible = true;
                m_bIsLabelVisible = true;
            }
            else//toolStripMenuItemLabel.Checked == false
            {
                m_PanelLabel.Visible = false;
                m_bIsLabelVisible = false;
            }
        }

        /// <summary>
        /// Runs inside the lock from ProcessFunctionAsync. It rebuilds m_objKey and m_objHashTable
        /// from table 0 and adds three helper columns: Key, SymbolForChart and SeriesForChart. Each
        /// row gets a key from the touchline detail class for its instrument type. An empty table
        /// leaves both collections cleared.
        /// </summary>
        private void CreateKey()
        {
            string l_strKey = "";
            string l_strexchangeSymbol = "";
            string l_strseries = "";
            int l_nSegmentId = 0;
            int l_nInstrumentType = 0;
            int l_nFTCode = 0;
            // Both collections are cleared first, so keys from the previous fetch do not survive a
            // refresh.
            m_objKey.Clear();
            m_objHashTable.Clear();
            if (m_objDataSet.Tables.Count > 0)
            {
                if (m_objDataSet.Tables[0].Rows.Count > 0)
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
                    for (Int16 l_nRow = 0; l_nRow < m_objDataSet.Tables[0].Rows.Count; l_nRow++)
                    {
                        // Each identifying field is read only when its column exists. A missing
                        // column keeps the value from the previous row, or the initial 0 or empty
                        // string.
                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSEGMENTID))
                        {
                            Convert.ToString(m_objDataSet.Tables[0].Rows[l_nRow][TERMINAL_COLUMN_NSEGMENTID]);
                            l_nSegmentId = Convert.ToInt32(m_objDataSet.Tables[0].Rows[l_nRow][TERMINAL_COLUMN_NSEGMENTID]);
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains("nInstrumentType"))
                        {
                            Convert.ToString(m_objDataSet.Tables[0].Rows[l_nRow]["nInstrumentType"]);
                            l_nInstrumentType = Convert.ToInt32(m_objDataSet.Tables[0].Rows[l_nRow]["nInstrumentType"]);
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
                        {
                            m_strSymbol = Convert.ToString(m_objDataSet.Tables[0].Rows[l_nRow]["sSymbol"]);
                            m_objDataSet.Tables[0].Rows[l_nRow]["SymbolForChart"] = m_strSymbol;
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SGRADE_DESCRIPTION))
                        {
                            m_strGradeDescription = Convert.ToString(m_objDataSet.Tables[0].Rows[l_nRow][TERMINAL_COLUMN_SGRADE_DESCRIPTION]);
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SGRADE_CODE))
                        {
                            m_strGradeCode = Convert.ToString(m_objDataSet.Tables[0].Rows[l_nRow][TERMINAL_COLUMN_SGRADE_CODE]);
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_STRADINGTYPE))
                        {
                            m_strTradingType = Convert.ToString(m_objDataSet.Tables[0].Rows[l_nRow][TERMINAL_COLUMN_STRADINGTYPE]);
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT))
                        {
                            m_strInstrument = Convert.ToString(m_objDataSet.Tables[0].Rows[l_nRow][TERMINAL_COLUMN_SINSTRUMENT]);
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                        {
                            Convert.ToString(m_objDataSet.Tables[0].Rows[l_nRow][TERMINAL_COLUMN_NFTCODE]);
                            l_nFTCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[l_nRow][TERMINAL_COLUMN_NFTCODE]);
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                        {
                            l_strexchangeSymbol = Convert.ToString(m_objDataSet.Tables[0].Rows[l_nRow][TERMINAL_COLUMN_SEXCHANGE_SYMBOL]);
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains("sDescription"))
                        {
                            l_strseries = Convert.ToString(m_objDataSet.Tables[0].Rows[l_nRow]["sDescription"]);
                        }
                        // METAL rows use the metal touchline key. PLASTICS and AGRICULTURE rows
                        // both use the plastic one. Any other type leaves l_strKey as it was for
                        // the previous row, or empty on the first row.
                        switch (l_nInstrumentType)
                        {

                            case (int)TickerPlant_Common.CGlobalVariables.enumInstrumentType.METAL:
                                // A -1 result stops CreateKey immediately. Rows from this one
                                // onward get no key, and the keys and hashtable hold only the
                                // earlier rows.
                                if (-1 == CLMEMetalTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentType, l_nFTCode, ASCIIEncoding.ASCII.GetBytes(l_strexchangeSymbol), ref l_strKey))
                                    return;
                                break;
                            case (int)TickerPlant_Common.CGlobalVariables.enumInstrumentType.PLASTICS:
                                if (-1 == CLMEPlasticTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentType, l_nFTCode, ASCIIEncoding.ASCII.GetBytes(l_strexchangeSymbol), ref l_strKey))
                                    return;
                                break;
                            case (int)TickerPlant_Common.CGlobalVariables.enumInstrumentType.AGRICULTURE:
                                if (-1 == CLMEPlasticTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentType, l_nFTCode, ASCIIEncoding.ASCII.GetBytes(l_strexchangeSymbol), ref l_strKey))
                                    return;
                                break;

                        }
                        // The key goes into the hidden Key cell, which ProcessMessage, chart and
                        // quote handlers read back. SeriesForChart gets "LME " plus the
                        // description, e.g. description "X" gives "LME X".
                        m_objDataSet.Tables[0].Rows[l_nRow]["Key"] = l_strKey;
                        m_objDataSet.Tables[0].Rows[l_nRow]["SeriesForChart"] = "LME " + l_strseries;
                        // m_objKey stays distinct, so each instrument is subscribed once even if
                        // several rows share a key.
                        if (!m_objKey.Contains(l_strKey))
                        {
                            m_objKey.Add(l_strKey);
                        }
                        // The first row with a key wins: its index and initial LTP, bid and ask
                        // values become the baseline for tick colouring. Reading these five
                        // columns throws if any is missing, and the exception leaves CreateKey,
                        // which has no catch of its own.
                        if (!m_objHashTable.ContainsKey(l_strKey))
                        {
                            CTickerPlantLMEReport l_objTickerPlantLMEvalue = new CTickerPlantLMEReport();
                            l_objTickerPlantLMEvalue.m_nRowID = l_nRow;

                            l_objTickerPlantLMEvalue.m_dLTP = Convert.ToDouble(m_objDataSet.Tables[0].Rows[l_nRow]["nLastTradedPrice"]);
                            l_objTickerPlantLMEvalue.m_nBidQty = Convert.ToInt32(m_objDataSet.Tables[0].Rows[l_nRow]["nBestBuyQty"]);
                            l_objTickerPlantLMEvalue.m_dBid = Convert.ToDouble(m_objDataSet.Tables[0].Rows[l_nRow]["nBestBuyPrice"]);
                            l_objTickerPlantLMEvalue.m_nAskQty = Convert.ToInt32(m_objDataSet.Tables[0].Rows[l_nRow]["nBestSellQty"]);
                            l_objTickerPlantLMEvalue.m_dAsk = Convert.ToDouble(m_objDataSet.Tables[0].Rows[l_nRow]["nBestSellPrice"]);
                            l_objTickerPlantLMEvalue.m_strSymbolInfo = l_strseries;

                            m_objHashTable.Add(l_strKey, l_objTickerPlantLMEvalue);
                        }
                        // Every cell that converts to the decimal 0 becomes DBNull, so zeros show
                        // as blank cells. Non-numeric cells such as text or keys throw in
                        // Convert.ToDecimal and are left as they are by the empty catch. For
                        // example "0.0000" becomes blank, while "A|B" stays.
                        for (int i = 0; i < m_objDataSet.Tables[0].Columns.Count; i++)
                        {
                            try
                            {
                                if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[l_nRow][i]) == Convert.ToDecimal(0))
                                {
                                    m_objDataSet.Tables[0].Rows[l_nRow][i] = DBNull.Value;
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asks the subscriber how many broadcasts are already sent and what the limit is, passing
        /// m_objKey. Returns -1 when adding this form's 8 would exceed the limit. Sent 95 with
        /// limit 100 gives 103 &gt; 100, so -1; sent 92 gives exactly 100, so 0. With no subscriber
        /// the check passes.
        /// </summary>
        short CheckIntegrity()
        {
            int l_nSent = 0;
            if (GetWareHouseBCastRequestEvnt != null)
            {
                int l_nLimit = 0;
                GetWareHouseBCastRequestEvnt(ref l_nSent, ref l_nLimit, m_objKey);

                int l_BCastCountReqd = 8; // Total No Of Broadcasts to be Sent by this Form.
                if (l_nSent + l_BCastCountReqd > l_nLimit)
                {
                    return -1;
                }
                return 0;
            }
            else
                return 0;
        }

        /// <summary>
        /// This method processes the current set of data received in a table.
        /// This method is a callback. It is raised from TP class.
        /// </summary>
        /// <param name="f_objGeneralMessage"></param>
        public short ProcessMessage(CGeneralMessage f_objGeneralMessage)
        {
            // Touchline callback. Any message that is not a CTickerPlantLMETouchline fails the
            // cast and returns -1 through the catch. Returns 0 when the message is handled or
            // ignored.
            try
            {
                CTickerPlantLMEReport l_objTickerPlantLMEvalue = new CTickerPlantLMEReport();
                string l_strkey = "";
                CTickerPlantLMETouchline l_objClassMessage = new CTickerPlantLMETouchline();
                l_objClassMessage = (CTickerPlantLMETouchline)f_objGeneralMessage;
                // Key made of segment, instrument type, FT code and exchange symbol separated by
                // '|'. The lookup only succeeds when this string equals the key CreateKey stored
                // for the row.
                l_strkey = Convert.ToString(l_objClassMessage.m_objTickerPlantMsgHeader.m_nSegmentId) + '|' +
                                    Convert.ToString(l_objClassMessage.m_objTickerPlantMsgHeader.m_nInstrumentType) + '|' +
                                    Convert.ToString(l_objClassMessage.m_nFTCode) + '|' +
                                    CCommonFunctions.RemoveTrailingNullChar(l_objClassMessage.m_btExchangeSymbol);
                string l_strInstrumentType = "";
                CCommonFunctions.GetStringForInstrument(l_objClassMessage.m_objTickerPlantMsgHeader.m_nSegmentId, l_objClassMessage.m_objTickerPlantMsgHeader.m_nInstrumentType, ref l_strInstrumentType);
                // Only messages whose instrument string resolves to METAL are processed. All
                // others return 0 without touching the grid.
                if ((l_strInstrumentType.ToUpper() == "METAL"))
                {
                    if (m_objHashTable.ContainsKey(l_strkey))
                    {
                        string l_strexchangeSymbol = "";
                        string l_strexch = "";
                        double l_dblBestBidPrice = 0;
                        double l_dblBestAskPrice = 0;
                        double l_dblltp = 0;
                        double l_dblnetchange = 0;
                        double l_dpctchange = 0;
                        double l_dpcttraded = 0;
                        double l_dblnopeningprice = 0;
                        double l_dblhigh = 0;
                        double l_dbllow = 0;
                        double l_dblnpc = 0;
                        // Price multiplier
                        double l_dblPriceMultiplier = Convert.ToDouble(l_objClassMessage.m_nPriceMultiplier);
                        l_dblPriceMultiplier = 1 / Math.Pow(10, l_dblPriceMultiplier);
                        // Updates need a bound grid with rows, and they index table 0 directly.
                        if (m_dgvGridView.Rows.Count != 0)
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
                            string l_strsegmentId = Convert.ToString(l_objClassMessage.m_objTickerPlantMsgHeader.m_nSegmentId);
                            string l_strinstrumentType = Convert.ToString(l_objClassMessage.m_objTickerPlantMsgHeader.m_nInstrumentType);
                            string l_strftCode = Convert.ToString(l_objClassMessage.m_nFTCode);
                            l_strexchangeSymbol = ASCIIEncoding.ASCII.GetString(CCommonFunctions.TrimByteArray(l_objClassMessage.m_btExchangeSymbol));
                            l_strexch = l_strsegmentId + Convert.ToString('|') + l_strinstrumentType + Convert.ToString('|') + l_strftCode + Convert.ToString('|') + l_strexchangeSymbol;
                            // The stored entry gives the row to update and the previous values
                            // each new value is compared with for tick colouring.
                            l_objTickerPlantLMEvalue = (CTickerPlantLMEReport)m_objHashTable[l_strkey];
                            int l_nRowID = l_objTickerPlantLMEvalue.m_nRowID;
                            double l_dok = l_objTickerPlantLMEvalue.m_dLTP;
                            int l_nokq = l_objTickerPlantLMEvalue.m_nBidQty;
                            double l_dopr = l_objTickerPlantLMEvalue.m_dBid;
                            int l_noqq = l_objTickerPlantLMEvalue.m_nAskQty;
                            double l_dpr = l_objTickerPlantLMEvalue.m_dAsk;
                            // The row at the stored index must still carry this key. If the rows
                            // have been reordered since binding, the message is skipped rather
                            // than written into the wrong row.
                            if (Convert.ToString(m_dgvGridView["Key", l_nRowID].Value) == l_strkey)
                            {
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE))
                                {
                                    m_dgvGridView[TERMINAL_COLUMN_SEXCHANGE, l_nRowID].Value = "LME";
                                }
                                if (m_dgvGridView.Columns.Contains("sDescription"))
                                {
                                    m_dgvGridView["sDescription", l_nRowID].Value = l_objTickerPlantLMEvalue.m_strSymbolInfo;
                                }
                                //code for set the BestBuyQty.
                                if (m_dgvGridView.Columns.Contains("nBestBuyQty"))
                                {
                                    // A zero bid volume is shown as a blank cell, matching the
                                    // zero-to-null rule in CreateKey.
                                    if (Convert.ToDouble(l_objClassMessage.m_objTickerPlantLMEBestBidAsk[0].m_nBidVolume) != 0)
                                    {
                                        m_dgvGridView["nBestBuyQty", l_nRowID].Value = Convert.ToDouble(l_objClassMessage.m_objTickerPlantLMEBestBidAsk[0].m_nBidVolume);
                                    }
                                    else
                                    {
                                        m_dgvGridView["nBestBuyQty", l_nRowID].Value = DBNull.Value;
                                    }
                                }
                                if (m_dgvGridView.Columns.Contains("nBestBuyQty"))
                                {
                                    // Compared with the previous bid quantity: a previous 10 and a
                                    // new 15 paints the up-tick colour, 15 then 10 paints the
                                    // down-tick colour, and an equal value paints the default row
                                    // colour.
                                    if (l_nokq < l_objClassMessage.m_objTickerPlantLMEBestBidAsk[0].m_nBidVolume)
                                    {
                                        m_dgvGridView["nBestBuyQty", l_nRowID].Style.ForeColor = m_UpTickColor;
                                    }
                                    else if (l_nokq > l_objClassMessage.m_objTickerPlantLMEBestBidAsk[0].m_nBidVolume)
                                    {
                                        m_dgvGridView["nBestBuyQty", l_nRowID].Style.ForeColor = m_DownTickColor;
                                    }
                                    else
                                    {
                                        m_dgvGridView["nBestBuyQty", l_nRowID].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                    }
                                }
                                //end.
                                //code for set the BestBuyPrice.
                                l_dblBestBidPrice = Convert.ToDouble(l_objClassMessage.m_objTickerPlantLMEBestBidAsk[0].m_nBidRate);
                                if (m_dgvGridView.Columns.Contains("nBestBuyPrice"))
                                {
                                    // The price is scaled before the zero test and before
                                    // formatting to four decimals.
                                    if (Convert.ToDouble(l_dblBestBidPrice * l_dblPriceMultiplier) != 0)
                                    {
                                        m_dgvGridView["nBestBuyPrice", l_nRowID].Value = Convert.ToDouble(l_dblBestBidPrice * l_dblPriceMultiplier).ToString("0.0000");
                                    }
                                    else
                                    {
                                        m_dgvGridView["nBestBuyPrice", l_nRowID].Value = DBNull.Value;
                                    }
                                }

                                if (m_dgvGridView.Columns.Contains("nBestBuyPrice"))
                                {
                                    // The stored bid is already scaled: ProcessMessage saves
                                    // scaled values, and CreateKey saves the table's value. So
                                    // both sides of the comparison are in display units.
                                    if (l_dopr < l_dblBestBidPrice * l_dblPriceMultiplier)
                                    {
                                        m_dgvGridView["nBestBuyPrice", l_nRowID].Style.ForeColor = m_UpTickColor;
                                    }
                                    else if (l_dopr > l_dblBestBidPrice * l_dblPriceMultiplier)
                                    {
                                        m_dgvGridView["nBestBuyPrice", l_nRowID].Style.ForeColor = m_DownTickColor;
                                    }
                                    else
                                    {
                                        m_dgvGridView["nBestBuyPrice", l_nRowID].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                    }
                                }
                                //end.
                                //code for set the BestSellPrice.
                                l_dblBestAskPrice = Convert.ToDouble(l_objClassMessage.m_objTickerPlantLMEBestBidAsk[0].m_nAskRate);
                                if (m_dgvGridView.Columns.Contains("nBestSellPrice"))
                                {
                                    if (Convert.ToDouble(l_dblBestAskPrice * l_dblPriceMultiplier) != 0)
                                    {
                                        m_dgvGridView["nBestSellPrice", l_nRowID].Value = Convert.ToDouble(l_dblBestAskPrice * l_dblPriceMultiplier).ToString("0.0000");
                                    }
                                    else
                                    {
                                        m_dgvGridView["nBestSellPrice", l_nRowID].Value = DBNull.Value;
                                    }
                                }
                                if (m_dgvGridView.Columns.Contains("nBestSellPrice"))
                                {
                                    if (l_dpr < l_dblBestAskPrice * l_dblPriceMultiplier)
                                    {
                                        m_dgvGridView["nBestSellPrice", l_nRowID].Style.ForeColor = m_UpTickColor;
                                    }
                                    else if (l_dpr > l_dblBestAskPrice * l_dblPriceMultiplier)
                                    {
                                        m_dgvGridView["nBestSellPrice", l_nRowID].Style.ForeColor = m_DownTickColor;
                                    }
                                    else
                                    {
                                        m_dgvGridView["nBestSellPrice", l_nRowID].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                    }
                                }
                                //end.
                                //code for set the BestSellQty.
                                if (m_dgvGridView.Columns.Contains("nBestSellQty"))
                                {
                                    if (Convert.ToDouble(l_objClassMessage.m_objTickerPlantLMEBestBidAsk[0].m_nAskVolume) != 0)
                                    {
                                        m_dgvGridView["nBestSellQty", l_nRowID].Value = Convert.ToDouble(l_objClassMessage.m_objTickerPlantLMEBestBidAsk[0].m_nAskVolume);
                                    }
                                    else
                                    {
                                        m_dgvGridView["nBestSellQty", l_nRowID].Value = DBNull.Value;
                                    }
                                }
                                if (m_dgvGridView.Columns.Contains("nBestSellQty"))
                                {
                                    if (l_noqq < l_objClassMessage.m_objTickerPlantLMEBestBidAsk[0].m_nAskVolume)
                                    {
                                        m_dgvGridView["nBestSellQty", l_nRowID].Style.ForeColor = m_UpTickColor;
                                    }
                                    else if (l_noqq > l_objClassMessage.m_objTickerPlantLMEBestBidAsk[0].m_nAskVolume)
                                    {
                                        m_dgvGridView["nBestSellQty", l_nRowID].Style.ForeColor = m_DownTickColor;
                                    }
                                    else
                                    {
                                        m_dgvGridView["nBestSellQty", l_nRowID].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                    }
                                }
                                //end.
                                //code for set the Closing Price...
                                l_dblltp = Convert.ToDouble(l_objClassMessage.m_objTickerPlantLMEOHLC.m_nCloseRate);
                                // The displayed last-traded price is taken from the OHLC close
                                // rate, scaled like the other prices.
                                if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                {
                                    if (Convert.ToDouble(l_dblltp * l_dblPriceMultiplier) != 0)
                                    {
                                        m_dgvGridView["nLastTradedPrice", l_nRowID].Value = Convert.ToDouble(l_dblltp * l_dblPriceMultiplier).ToString("0.0000");
                                    }
                                    else
                                    {
                                        m_dgvGridView["nLastTradedPrice", l_nRowID].Value = DBNull.Value;
                                    }
                                }
                                //code for set forecolor according Uptick and Downtick
                                if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                                {
                                    if (l_dok < l_dblltp * l_dblPriceMultiplier)
                                    {
                                        m_dgvGridView["nLastTradedPrice", l_nRowID].Style.ForeColor = m_UpTickColor;
                                    }
                                    else if (l_dok > l_dblltp * l_dblPriceMultiplier)
                                    {
                                        m_dgvGridView["nLastTradedPrice", l_nRowID].Style.ForeColor = m_DownTickColor;
                                    }
                                    else
                                    {
                                        m_dgvGridView["nLastTradedPrice", l_nRowID].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                                    }
                                }
                                //end
                                l_objTickerPlantLMEvalue.m_nRowID = (short)l_nRowID;
                                //code for update the hashtabble
                                l_objTickerPlantLMEvalue.m_dLTP = l_dblltp * l_dblPriceMultiplier;
                                l_objTickerPlantLMEvalue.m_nBidQty = l_objClassMessage.m_objTickerPlantLMEBestBidAsk[0].m_nBidVolume;
                                l_objTickerPlantLMEvalue.m_dBid = l_dblBestBidPrice * l_dblPriceMultiplier;
                                l_objTickerPlantLMEvalue.m_nAskQty = l_objClassMessage.m_objTickerPlantLMEBestBidAsk[0].m_nAskVolume;
                                l_objTickerPlantLMEvalue.m_dAsk = l_dblBestAskPrice * l_dblPriceMultiplier;
                                m_objHashTable[l_strkey] = l_objTickerPlantLMEvalue;
                                //End
                                //code for set  netchange...
                                l_dblnetchange = Convert.ToDouble(l_objClassMessage.m_nNetChange);
                                if (m_dgvGridView.Columns.Contains("nNetChange"))
                                {
                                    if (Convert.ToDouble(l_dblnetchange * l_dblPriceMultiplier) != 0)
                                    {
                                        m_dgvGridView["nNetChange", l_nRowID].Value = Convert.ToDouble(l_dblnetchange * l_dblPriceMultiplier).ToString("0.0000");
                                    }
                                    else
                                    {
                                        m_dgvGridView["nNetChange", l_nRowID].Value = DBNull.Value;
                                    }
                                }
                                //end
                                //code for calculate % the pctchange..
                                l_dpctchange = Convert.ToDouble(l_objClassMessage.m_nPercentNetChange);
                                // Percentage change is the raw value times the price scale times
                                // 100, shown with two decimals. A raw 3 with scale 0.01 shows as
                                // "3.00".
                                if (m_dgvGridView.Columns.Contains("%Change"))
                                {
                                    if (Convert.ToDouble(l_dpctchange * l_dblPriceMultiplier * 100) != 0)
                                    {
                                        m_dgvGridView["%Change", l_nRowID].Value = Convert.ToDouble((l_dpctchange * l_dblPriceMultiplier * 100)).ToString("0.00");
                                    }
                                    else
                                    {
                                        m_dgvGridView["%Change", l_nRowID].Value = DBNull.Value;
                                    }
                                }
                                //end
                                //code for set  Totalvolume traded...
                                l_dpcttraded = Convert.ToDouble(l_objClassMessage.m_nTotalVolumeTraded);
                                // Traded volume is shown unscaled, with zero shown as blank.
                                if (m_dgvGridView.Columns.Contains("nTradedVolume"))
                                {
                                    if (l_dpcttraded != 0)
                                    {
                                        m_dgvGridView["nTradedVolume", l_nRowID].Value = l_dpcttraded;
                                    }
                                    else
                                    {
                                        m_dgvGridView["nTradedVolume", l_nRowID].Value = DBNull.Value;
                                    }
                                }
                                //end

                                //code for set   NO.Open Price
                                l_dblnopeningprice = Convert.ToDouble(l_objClassMessage.m_objTickerPlantLMEOHLC.m_nOpenRate);
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NOPENING_PRICE))
                                {
                                    if (Convert.ToDouble(l_dblnopeningprice * l_dblPriceMultiplier) != 0)
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_NOPENING_PRICE, l_nRowID].Value = Convert.ToDouble(l_dblnopeningprice * l_dblPriceMultiplier).ToString("0.0000");
                                    }
                                    else
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_NOPENING_PRICE, l_nRowID].Value = DBNull.Value;
                                    }
                                }
                                //end 
                                //code for set high price...
                                l_dblhigh = Convert.ToDouble(l_objClassMessage.m_objTickerPlantLMEOHLC.m_nHighRate);
                                if (m_dgvGridView.Columns.Contains("nHighPrice"))
                                {
                                    if (Convert.ToDouble(l_dblhigh * l_dblPriceMultiplier) != 0)
                                    {
                                        m_dgvGridView["nHighPrice", l_nRowID].Value = Convert.ToDouble(l_dblhigh * l_dblPriceMultiplier).ToString("0.0000");

                                    }
                                    else
                                    {
                                        m_dgvGridView["nHighPrice", l_nRowID].Value = DBNull.Value;
                                    }
                                }
                                //end
                                //code for set Low price... 
                                l_dbllow = Convert.ToDouble(l_objClassMessage.m_objTickerPlantLMEOHLC.m_nLowRate);
                                if (m_dgvGridView.Columns.Contains("nLowPrice"))
                                {
                                    if (Convert.ToDouble(l_dbllow * l_dblPriceMultiplier) != 0)
                                    {
                                        m_dgvGridView["nLowPrice", l_nRowID].Value = Convert.ToDouble(l_dbllow * l_dblPriceMultiplier).ToString("0.0000");
                                    }
                                    else
                                    {
                                        m_dgvGridView["nLowPrice", l_nRowID].Value = DBNull.Value;
                                    }
                                }
                                //end
                                //code for calculate NPC
                                l_dblnpc = Convert.ToDouble(l_objClassMessage.m_nPreviousCloseRate);
                                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NCLOSING_PRICE))
                                {
                                    if (Convert.ToDouble(l_dblnpc * l_dblPriceMultiplier) != 0)
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_NCLOSING_PRICE, l_nRowID].Value = Convert.ToDouble(l_dblnpc * l_dblPriceMultiplier).ToString("0.0000");
                                    }
                                    else
                                    {
                                        m_dgvGridView[TERMINAL_COLUMN_NCLOSING_PRICE, l_nRowID].Value = DBNull.Value;
                                    }
                                }
                                //end
                                if (m_dgvGridView.Columns.Contains("Key"))
                                {
                                    // The key and the symbol are rewritten into their hidden
                                    // cells, so chart and quote requests use the latest values.
                                    m_dgvGridView["Key", l_nRowID].Value = l_strkey;
                                }
                                if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                                {
                                    m_dgvGridView["SymbolForChart", l_nRowID].Value = CCommonFunctions.RemoveTrailingNullChar(l_objClassMessage.m_btSymbol);
                                }

                                // Time stamp updation.
                                if (m_nMsgTimeStamp < l_objClassMessage.m_objTickerPlantMsgHeader.m_nMsgTimeStamp)
                                {
                                    m_nMsgTimeStamp = l_objClassMessage.m_objTickerPlantMsgHeader.m_nMsgTimeStamp;
                                }
                                m_strLastUpdateTime = Convert.ToDateTime(ConvertToDateTime(m_nMsgTimeStamp)).ToString("dd-MMMM-yyyy HH:mm");
                                // The prefix here has three spaces, while CallBackOnMainThread
                                // uses five. " IST" is added only when the configured time-zone
                                // offset is zero.
                                m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                {
                                    m_strLastUpdateTime = m_strLastUpdateTime + " IST";
                                }
                                // The caption changes only while the title is shown. Tag is
                                // updated every time, so toggling the title back on and printing
                                // use the latest time.
                                if (IsTitleVisible)
                                {
                                    this.Text = "LME Report - 24 Hrs Composite" + m_strLastUpdateTime;
                                }
                                this.Tag = "LME Report - 24 Hrs Composite" + m_strLastUpdateTime;
                                //End Code
                            }
                        }
                    }

                    // Hide the helper columns.
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        // The helper columns are hidden again after every METAL message, because
                        // binding or profile changes can make them visible.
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
                    //End
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessMessage()", ex.Message, 3);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// This method ought to cleanup values...
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CFrmLMEReport24HrsInterofficeComposite_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Releases the subscription on close, but only when keys were subscribed and
                // someone handles the delete event. The hashtable is cleared first, so late
                // messages find no row.
                if (m_objDeleteKey.Count != 0) //pops the keys to  exit from server
                {
                    if (null != SendEventDelBCastRequestEvnt)
                    {
                        m_objHashTable.Clear();
                        SendEventDelBCastRequestEvnt(m_objDeleteKey, TERMINAL_CONTROL_BCAST_TYPE);
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmLMEReport24HrsInterofficeComposite_FormClosing()", ex.Message, 3);
            }
        }

        /// <summary>
        /// This method converts the seconds since 01/01/1980 to a date time string.
        /// </summary>
        /// <param name="f_dblSeconds"></param>
        /// <returns></returns>
        private string ConvertToDateTime(double f_dblSeconds)
        {
            // Turns a count of seconds since 01/01/1980 00:00:00 into "ddMMMyyyy hh:mm:ss tt". For
            // example, 86400 gives 02Jan1980 12:00:00 AM. On any error the result is an empty
            // string.
            string l_strTime = "";
            try
            {
                string l_strStartDate = "01/01/1980 00:00:00";
                l_strTime = (DateTime.Parse(l_strStartDate).AddSeconds(f_dblSeconds)).ToString("ddMMMyyyy hh:mm:ss tt");
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ConvertToDateTime()", ex.Message, 3);
            }
            return l_strTime.Trim();
        }

        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                // Needs at least one row. The keys are cloned, so whatever InsertMsgCode does to
                // the list through its ref parameter leaves m_objKey, the live subscription list,
                // unchanged.
                if (m_dgvGridView.RowCount <= 0)
                {
                    return;
                }
                ArrayList l_objClonedArrayListKey = new ArrayList();
                l_objClonedArrayListKey = (ArrayList)m_objKey.Clone();
                if (l_objClonedArrayListKey.Count != 0)
                {
                    CUIFunctions.InsertMsgCode(ref l_objClonedArrayListKey);
                    fireEventExportToMarketWatch(l_objClonedArrayListKey);
                    l_objClonedArrayListKey.Clear();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportToMarketWatch_Click()", ex.Message, 3);
            }
        }

        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {

            try
            {
                // Needs rows and more than two columns. The first selected cell chooses the row
                // whose key, symbol and series are read.
                if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 2)
                {
                    return;
                }
                string l_strKey = "";
                string l_strSymbolForChart = "";
                string l_strSeries = "";
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int l_rowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                    try
                    {
                        if (m_dgvGridView.Rows[l_rowIndex].Cells["Key"].Value != null
                            && m_dgvGridView.Rows[l_rowIndex].Cells["Key"].Value != "")
                        {
                            l_strKey = m_dgvGridView.Rows[l_rowIndex].Cells["Key"].Value.ToString();
                        }
                        if (m_dgvGridView.Rows[l_rowIndex].Cells["SymbolForChart"].Value != null
                            && m_dgvGridView.Rows[l_rowIndex].Cells["SymbolForChart"].Value != "")
                        {
                            l_strSymbolForChart = m_dgvGridView.Rows[l_rowIndex].Cells["SymbolForChart"].Value.ToString();
                        }
                        if (m_dgvGridView.Rows[l_rowIndex].Cells["SeriesForChart"].Value != null
                            && m_dgvGridView.Rows[l_rowIndex].Cells["SeriesForChart"].Value != "")
                        {
                            l_strSeries = m_dgvGridView.Rows[l_rowIndex].Cells["SeriesForChart"].Value.ToString();
                        }
                        // The key is split on '|' and its segment part parsed as a number. A key
                        // that is empty or has too few parts throws, and the inner catch logs it
                        // and returns without opening a chart.
                        string[] l_strSelectedSymbol = l_strKey.Split(new char[] { '|' });
                        int l_nSegmentId = 0;
                        l_nSegmentId = Convert.ToInt32(l_strSelectedSymbol[(int)CGlobalVariables.enumMetalSymbolParts.SEGMENTID]);
                        switch (l_nSegmentId)
                        {
                            case (int)CGlobalVariables.enumSegments.LME:
                                string strSegmentStatus = l_strSelectedSymbol[3].ToString();
                                break;
                        }
                    }
                    catch (Exception exNew)
                    {
                        CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", exNew.Message, 3);
                        return;
                    }
                    // The chart is labelled with the series text ("LME " plus the description)
                    // rather than the symbol, together with the row key, message type 1 and the
                    // CompactChart view.
                    l_strSymbolForChart = l_strSeries;
                    fireApplychartevent(m_nMsgType, m_strViewType, l_strKey, l_strSymbolForChart);

                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", ex.Message, 3);
            }

        }

        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // On right-click the export item's enabled state is refreshed by calling the
                // Opening handler directly. The cell under the pointer is then selected, so Chart
                // and Get Quote act on the clicked row. Clicks on headers give a negative index
                // and select nothing.
                if (e.Button == MouseButtons.Right)
                {
                    //if the Mouse is clicked, what ever might be the position any individual cell can be clicked
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo hInfo = m_dgvGridView.HitTest(e.X, e.Y);
                    if (hInfo.RowIndex >= 0 && hInfo.ColumnIndex >= 0)
                    {
                        m_dgvGridView[hInfo.ColumnIndex, hInfo.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", ex.Message, 3);
            }
        }

        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            //because click is possible without holding the button
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // Passes left-button drags to the base's m_DgvControl_MouseMove.
                m_DgvControl_MouseMove(sender, e);
            }
        }

        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            // Needs rows and more than three columns. The key comes from the first selected cell's
            // row. An empty key ends the handler, and otherwise the base AttachGetQuoteEvent is
            // raised with type 0.
            if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
            {
                return;
            }
            Int32 l_nType = 0;
            string l_strKey = "";
            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                int l_rowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    l_strKey = m_dgvGridView.Rows[l_rowIndex].Cells["Key"].Value.ToString();
                }
            }
            if (l_strKey == "" || l_strKey == null)
            {
                return;
            }
            AttachGetQuoteEvent(this, l_strKey, l_nType);//Raising Get Quote Event
        }

        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Painting work is done once, on the first painted cell of column 0, while the flag is
            // set (new visual settings no longer set it). The flag is cleared at the end.
            try
            {
                //This condition is used to paint entire grid once. 
                //and it will not use any resource in cell painting those condition always fails.
                if (e.ColumnIndex == 0 && e.RowIndex > -1 && m_bIsCellPaintingAllowed == true)
                {
                    // For each grid row, the hashtable entry is looked up by the row's Key cell,
                    // and the cell values are compared with the stored ones to pick up, down or
                    // default colours. A row whose key is not in the hashtable gives a null entry,
                    // and the resulting exception is caught and logged.
                    CTickerPlantLMEReport l_objTickerPlantLMEvalue = new CTickerPlantLMEReport();
                    short l_nRowID = 0;
                    Double l_dok = 0;
                    int l_nokq = 0;
                    double l_dopr = 0;
                    int l_noqq = 0;
                    double l_dpr = 0;
                    //Loop over all rows, since column 0 alone cannot fetch the last row details.
                    for (int l_nRow = 0; l_nRow < m_dgvGridView.Rows.Count; l_nRow++)
                    {
                        l_objTickerPlantLMEvalue = new CTickerPlantLMEReport();
                        l_objTickerPlantLMEvalue = (CTickerPlantLMEReport)m_objHashTable[Convert.ToString(m_dgvGridView["Key", l_nRow].Value)];
                        l_nRowID = l_objTickerPlantLMEvalue.m_nRowID;
                        l_dok = l_objTickerPlantLMEvalue.m_dLTP;
                        l_nokq = l_objTickerPlantLMEvalue.m_nBidQty;
                        l_dopr = l_objTickerPlantLMEvalue.m_dBid;
                        l_noqq = l_objTickerPlantLMEvalue.m_nAskQty;
                        l_dpr = l_objTickerPlantLMEvalue.m_dAsk;
                        //Code for set forecolor according Uptick and Downtick for LTP
                        if (m_dgvGridView.Columns.Contains("nLastTradedPrice") && m_dgvGridView["nLastTradedPrice", l_nRowID].Value != DBNull.Value)
                        {
                            if (l_dok < Convert.ToDouble(m_dgvGridView["nLastTradedPrice", l_nRowID].Value))
                            {
                                m_dgvGridView["nLastTradedPrice", l_nRow].Style.ForeColor = m_UpTickColor;
                            }
                            else if (l_dok > Convert.ToDouble(m_dgvGridView["nLastTradedPrice", l_nRowID].Value))
                            {
                                m_dgvGridView["nLastTradedPrice", l_nRow].Style.ForeColor = m_DownTickColor;
                            }
                            else
                            {
                                m_dgvGridView["nLastTradedPrice", l_nRow].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                            }
                        }
                        if (m_dgvGridView.Columns.Contains("nBestBuyQty") && m_dgvGridView["nBestBuyQty", l_nRowID].Value != DBNull.Value)
                        {
                            if (l_nokq < Convert.ToDouble(m_dgvGridView["nBestBuyQty", l_nRowID].Value))
                            {
                                m_dgvGridView["nBestBuyQty", l_nRowID].Style.ForeColor = m_UpTickColor;
                            }
                            else if (l_nokq > Convert.ToDouble(m_dgvGridView["nBestBuyQty", l_nRowID].Value))
                            {
                                m_dgvGridView["nBestBuyQty", l_nRowID].Style.ForeColor = m_DownTickColor;
                            }
                            else
                            {
                                m_dgvGridView["nBestBuyQty", l_nRowID].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                            }
                        }
                        if (m_dgvGridView.Columns.Contains("nBestBuyPrice") && m_dgvGridView["nBestBuyPrice", l_nRowID].Value != DBNull.Value)
                        {
                            if (l_dopr < Convert.ToDouble(m_dgvGridView["nBestBuyPrice", l_nRowID].Value))
                            {
                                m_dgvGridView["nBestBuyPrice", l_nRowID].Style.ForeColor = m_UpTickColor;
                            }
                            else if (l_dopr > Convert.ToDouble(m_dgvGridView["nBestBuyPrice", l_nRowID].Value))
                            {
                                m_dgvGridView["nBestBuyPrice", l_nRowID].Style.ForeColor = m_DownTickColor;
                            }
                            else
                            {
                                m_dgvGridView["nBestBuyPrice", l_nRowID].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                            }
                        }
                        if (m_dgvGridView.Columns.Contains("nBestSellPrice") && m_dgvGridView["nBestSellPrice", l_nRowID].Value != DBNull.Value)
                        {
                            if (l_dpr < Convert.ToDouble(m_dgvGridView["nBestSellPrice", l_nRowID].Value))
                            {
                                m_dgvGridView["nBestSellPrice", l_nRowID].Style.ForeColor = m_UpTickColor;
                            }
                            else if (l_dpr > Convert.ToDouble(m_dgvGridView["nBestSellPrice", l_nRowID].Value))
                            {
                                m_dgvGridView["nBestSellPrice", l_nRowID].Style.ForeColor = m_DownTickColor;
                            }
                            else
                            {
                                m_dgvGridView["nBestSellPrice", l_nRowID].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                            }
                        }
                        if (m_dgvGridView.Columns.Contains("nBestSellQty") && m_dgvGridView["nBestSellQty", l_nRowID].Value != DBNull.Value)
                        {
                            if (l_noqq < Convert.ToDouble(m_dgvGridView["nBestSellQty", l_nRowID].Value))
                            {
                                m_dgvGridView["nBestSellQty", l_nRowID].Style.ForeColor = m_UpTickColor;
                            }
                            else if (l_noqq > Convert.ToDouble(m_dgvGridView["nBestSellQty", l_nRowID].Value))
                            {
                                m_dgvGridView["nBestSellQty", l_nRowID].Style.ForeColor = m_DownTickColor;
                            }
                            else
                            {
                                m_dgvGridView["nBestSellQty", l_nRowID].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                            }
                        }
                        //end
                    }
                    // Cleared, so later paint events skip the loop until something sets the flag
                    // again.
                    m_bIsCellPaintingAllowed = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellPainting()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Recolours every row after new visual settings are applied. A cell painted with the old
        /// up colour takes the new up colour, one painted with the old down colour takes the new
        /// down colour, and any other cell takes the row fore colour. If old up were green and new
        /// up blue, every green cell turns blue. When the old up and old down colours are equal,
        /// the up branch wins.
        /// </summary>
        private void GridColorChange()
        {
            try
            {
                for (int l_nRow = 0; l_nRow < m_dgvGridView.Rows.Count; l_nRow++)
                {
                    if (m_dgvGridView.Columns.Contains("nLastTradedPrice"))
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[l_nRow].Cells["nLastTradedPrice"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[l_nRow].Cells["nLastTradedPrice"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[l_nRow].Cells["nLastTradedPrice"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[l_nRow].Cells["nLastTradedPrice"].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[l_nRow].Cells["nLastTradedPrice"].Style.ForeColor = m_RowForeColor;
                        }
                    }
                    if (m_dgvGridView.Columns.Contains("nBestBuyQty"))
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[l_nRow].Cells["nBestBuyQty"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[l_nRow].Cells["nBestBuyQty"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[l_nRow].Cells["nBestBuyQty"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[l_nRow].Cells["nBestBuyQty"].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[l_nRow].Cells["nBestBuyQty"].Style.ForeColor = m_RowForeColor;
                        }
                    }
                    if (m_dgvGridView.Columns.Contains("nBestBuyPrice"))
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[l_nRow].Cells["nBestBuyPrice"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[l_nRow].Cells["nBestBuyPrice"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[l_nRow].Cells["nBestBuyPrice"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[l_nRow].Cells["nBestBuyPrice"].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[l_nRow].Cells["nBestBuyPrice"].Style.ForeColor = m_RowForeColor;
                        }
                    }
                    if (m_dgvGridView.Columns.Contains("nBestSellPrice"))
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[l_nRow].Cells["nBestSellPrice"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[l_nRow].Cells["nBestSellPrice"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[l_nRow].Cells["nBestSellPrice"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[l_nRow].Cells["nBestSellPrice"].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[l_nRow].Cells["nBestSellPrice"].Style.ForeColor = m_RowForeColor;
                        }
                    }
                    if (m_dgvGridView.Columns.Contains("nBestSellQty"))
                    {
                        if (m_UpTickOldColor == m_dgvGridView.Rows[l_nRow].Cells["nBestSellQty"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[l_nRow].Cells["nBestSellQty"].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView.Rows[l_nRow].Cells["nBestSellQty"].Style.ForeColor)
                        {
                            m_dgvGridView.Rows[l_nRow].Cells["nBestSellQty"].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView.Rows[l_nRow].Cells["nBestSellQty"].Style.ForeColor = m_RowForeColor;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "GridColorChange()", ex.Message, 3);
            }
        }

        /// <summary>
        /// This method closes the UI window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which releases the broadcast subscription.
            Close();
        }

        /// <summary>
        /// This method minimizes the UI window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            // Minimising also clears the maximise flag, so the Restore item later takes its
            // maximise path.
            this.WindowState = FormWindowState.Minimized;
            if (m_bMinimize == false)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        /// <summary>
        /// Maximizes the UI window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // The flag is cleared before the test, so this handler takes the maximise path every
            // time: it clears the minimise flag, sets the maximise flag and calls the base
            // Maximise.
            m_bMaximize = false;
            if (m_bMaximize == false)
            {
                if (m_bMinimize == true)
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
        /// Restores the UI window to the state it was earlier before minimize.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // The first restore after a workspace load returns to the workspace default size and
            // location and clears that flag. After that, a minimised, non-maximised window is
            // maximised, and a maximised one returns to m_objRestoreSize and m_objLocation.
            if (m_bCheckWorkSpaceLoad)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
                return;
            }
            if (m_bMaximize == false)
            {
                if (m_bMinimize == true)
                {
                    m_bMinimize = false;
                    m_bMaximize = true;
                    Maximise(this);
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

        /// <summary>
        /// This method copies the current child window object
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                //Raise an Event.
                fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmLMEReport24HrsInterofficeComposite", "m_ToolStripMenuItemCopyObject_Click()", ex.Message, 1);
            }
        }

        /// <summary>
        /// This method cuts the value of current child window object
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                //Raise an Event.
                fireEventCutObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmLMEReport24HrsInterofficeComposite", "m_ToolStripMenuItemCutObject_Click()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Fetch step: RaiseBaseEvent fills m_objDataSet by reference from m_stRequestStructure.
        /// CreateKey then keys the rows while the lock is still held.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            // The data set is fetched and keyed under a lock, and CallBackOnMainThread binds it
            // under the same lock, on an object that is never replaced.
            lock (m_nLockVar)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                if (m_objDataSet.Tables.Count > 0)
                {
                    CreateKey();
                }
            }
        }

        /// <summary>
        /// Binding step, under the same lock as the fetch. It binds table 0, hides the helpers, and
        /// sets the last-update text from table 1's MaxDateTime plus TICKERPLANT_TIME_ZONE_OFFSET
        /// seconds; an offset of 3600 shifts it by one hour. It then replaces the old subscription
        /// with m_objKey.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                lock (m_nLockVar)
                {
                    // The grid is unbound before rebinding, so columns bound to the previous table
                    // are released first.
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
                        // The last-update time is set only when table 0 has rows and a second
                        // table has a row. An empty MaxDateTime clears it, and otherwise it stays
                        // empty as set by ProcessWebRequest.
                        if ((m_objDataSet.Tables[0].Rows.Count > 0) && m_objDataSet.Tables.Count > 1 &&
                            m_objDataSet.Tables[1].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[1].Columns.Contains("MaxDateTime"))
                            {
                                if (m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString() != "")
                                {
                                    m_strLastUpdateTime = (Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString())
                                        .AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET)).ToString("dd-MMMM-yyyy HH:mm");
                                    m_strLastUpdateTime = "     LUT : " + m_strLastUpdateTime;
                                    if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                    {
                                        m_strLastUpdateTime = m_strLastUpdateTime + " IST";
                                    }
                                }
                                else
                                {
                                    m_strLastUpdateTime = "";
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
                    if (IsTitleVisible)
                    {
                        this.Text = "LME Report - 24 Hrs Composite" + m_strLastUpdateTime;
                    }
                    this.Tag = "LME Report - 24 Hrs Composite" + m_strLastUpdateTime;
                    // The previous subscription is dropped before the new one, so a refresh does
                    // not leave stale keys subscribed. The list is then emptied whether or not
                    // anything was sent.
                    if (m_objDeleteKey.Count != 0) //pops the keys to  exit from server
                    {
                        SendEventDelBCastRequestEvnt(m_objDeleteKey, 1);
                    }
                    m_objDeleteKey.Clear();
                    // If the new keys would exceed the broadcast limit, the keys are cleared, the
                    // grid is unbound and the user is warned. Nothing is subscribed, and
                    // m_objDeleteKey stays empty, so FormClosing sends nothing.
                    if (CheckIntegrity() == -1)
                    {
                        m_objKey.Clear();
                        m_dgvGridView.DataSource = null;
                        CTopMostMessageBox.Show(" Maximum subscription limit exceeded.", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    // Keys are recorded as strings for deletion on the next refresh or on close,
                    // and then subscribed with control type 1.
                    for (int l_nCounter = 0; l_nCounter < m_objKey.Count; l_nCounter++)
                    {
                        m_objDeleteKey.Add(Convert.ToString(m_objKey[l_nCounter]));
                    }
                    SendEventBCastRequestEvnt(this, m_objKey, 1);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", ex.Message, 3);
            }
        }

        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                //method to search the symbols when pressedany alphabet
                CCommonFunctions.SearchSymbolInGrid(this.m_dgvGridView, e, "sDescription");
            }
            catch (Exception)
            {
            }
        }
    }
}
