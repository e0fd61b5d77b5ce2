/*
 * Shows a grid of ADR price quotes that refreshes itself on a timer and lets the user restyle,
 * print, export and rearrange it. FormAndProcessRequest builds m_stRequestStructure and calls
 * StartAsyncProcess. The override ProcessFunctionAsync fills m_objDataSet under a lock on it, and
 * CallBackOnMainThread takes the same lock, binds the first table, picks up timestamps from the
 * second table and restarts the refresh timer. Each tick stops the timer before it sends the next
 * request, so at most one request is running at a time. Visibility changes start and stop the
 * loop, and the menus change grid layout, colours and window state.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Web;

using FennoRel;
using TickerPlant_Common;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    public partial class CFrmADRPrices : frmUIBaseAsync
    {
        // Members of this window (as the other report windows declare them).
        private bool m_bIsLoading;
        /// <summary>
        /// Location recorded when the window is floated, so that unfloating can put it back where
        /// it was.
        /// </summary>
        private Point m_objFloatLocation;
        /// <summary>
        /// Outer size to restore after the title is toggled. It is captured at construction, on
        /// Load and each time the context menu opens.
        /// </summary>
        private Size m_objFormSize;

        // Members of this window (as the other report windows declare them).
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        private CFrmUIVisualSettings m_objVisualSettings;
        private string m_strPreferredExchange = "";

        private object m_nLockVar = new object();

        /// <summary>
        /// Holds the same text that GetWindowName returns.
        /// </summary>
        public String m_strFormName = "CFrmADRPrices";
        private String l_strInstrumentType = "";
        /// <summary>
        /// Reply buffer shared by ProcessFunctionAsync and CallBackOnMainThread. Both lock on this
        /// object. Table 0 holds the grid rows and table 1, when present, holds timestamp metadata.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Display text of the last update, such as "   LUT : ..." or empty. It is used in the
        /// title, in Tag and in the Excel export heading.
        /// </summary>
        private string m_strLastUpdateTime = "";
        /// <summary>
        /// Timestamp sent in the request filter. -1 asks for a full set. After each reply it takes
        /// the MaxTimeStamp value from table 1, so the next request carries the newest stamp
        /// already received.
        /// </summary>
        private long m_nLastUpdateTime = -1;
        DateTime m_dateTimeRef = new DateTime(1980, 1, 1);
        private string m_strSearchGrid = "";
        bool m_bIsFirstTime = false;
        /// <summary>
        /// Request built by FormAndProcessRequest and read later by ProcessFunctionAsync, so it
        /// must be set before the async work starts.
        /// </summary>
        tagInfoFeedRequestStructure m_stRequestStructure;
        private CFrmUISelectFields m_objFrmUISelectFields;
        /// <summary>
        /// Whole-number grid font size used by the zoom buttons, recomputed from DefaultCellStyle
        /// on every click.
        /// </summary>
        private int m_nCurrentFont;
        private Size l_ObjRestoreSize;
        private Point l_objLocation;
        private System.Threading.Timer m_TimerGrid;
        private System.Threading.TimerCallback m_TimerCallBackGrid;
        #region Constructor
        public CFrmADRPrices()
        {
            try
            {
                // The designer layout must exist before the size and the grid properties below can
                // be applied to it.
                InitializeComponent();
                // Starts at the width and height held in the base form: the designer's size, which is
                // kept.
                this.Size = new Size(m_nWidth, m_nHeight);
                // Grid setup goes through the inherited helper before any column profile is
                // applied in SetAttributes.
                SetGridProperties(m_dgvGridView, true);
                // Stores the grid's starting vertical offset in the inherited field.
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                // First snapshot of the outer size, used by the Title toggle if it runs before
                // Load or before the menu opens.
                m_objFormSize = this.Size;
            }
            catch (Exception l_objException)
            {
                // Any failure here is only logged, so the form may still open with a partly set up
                // grid.
                CErrorLog.WriteLog("CFrmADRPrices", "CFrmADRPrices()", l_objException.Message);
            }
        } 
        #endregion
        
        /// <summary>
        /// The designer sets KeyPreview, so these shortcuts reach the form even while the grid or
        /// the label box has focus.
        /// </summary>
        private void CFrmADRPrices_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape closes the window. The zoom checks below still run after Close, but they
                // match only Control combinations.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }

                // Ctrl with either the main-keyboard plus key or the keypad plus zooms in. The
                // minus keys zoom out the same way, through the button handlers, so the 20/10
                // limits apply.
                if ((e.Control && e.KeyCode == Keys.Oemplus) || (e.Control && e.KeyCode == Keys.Add))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.OemMinus) || (e.Control && e.KeyCode == Keys.Subtract))
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "CFrmADRPrices_KeyDown()", l_objException.Message);
            }
        }

        /// <summary>
        /// Stops the timer so that no Tick, and so no new request, fires after the window has
        /// closed.
        /// </summary>
        public void CFrmADRPrices_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                StopRefreshTimer();
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "CFrmADRPrices_FormClosed()", l_objException.Message);
            }

        }

        #region Event Handling
        /// <summary>
        /// Event raised when form is loaded
        /// </summary>
        /// <param name="sender">Object whichs raises event</param>
        /// <param name="e">Event Args</param>
        private void FrmADRPrices_Load(object sender, EventArgs e)
        {
            try
            {
                // Makes the next VisibleChanged skip its own request and timer start, because
                // SetAttributes below already sends the first request.
                m_bIsLoading = true;
                m_objFormSize = this.Size;
                // A normal open applies stored settings through SetAttributes. A workspace open
                // keeps the attributes it already has, and when the window is maximized its
                // restore size and location become the defaults.
                if (CheckWorkSpaceLoad == false)
                {
                    SetAttributes();
                }
                else
                {
                    if (m_bMaximize)
                    {
                        this.m_objRestoreSize = this.m_objDefaultSize;
                        this.m_objLocation = m_objDefaultLocation;
                    }
                }
                // The workspace flag lasts for a single load only, so a later load takes the
                // normal path.
                CheckWorkSpaceLoad = false;
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "FrmADRPrices_Load()", l_objException.Message);
            }
        }

        #endregion
        #region Custom Public Methods
        /// <summary>
        /// Function to form the request structure and process the web request 
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                String l_strPreferredExchange = "";
                // The exchange string is fetched and compared with m_strPreferredExchange, but the
                // result plays no part in the request.
                l_strPreferredExchange = CCommonFunctions.GetStringForSegment(1);
                l_strPreferredExchange.CompareTo(m_strPreferredExchange);
                    
                int l_nSegment = 0;
                int l_nInstrumentType = 0;
                // Segment and instrument type are both fixed at 1 for this window.
                l_nSegment = 1;
                l_nInstrumentType = 1;

                m_stRequestStructure = new tagInfoFeedRequestStructure();
                // No user id or key is put in the request from this form.
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                // The message code constant selects the Indian ADR price feed. It is narrowed to
                // Int16 for the structure.
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_EQUITY_ADR_PRICES_INDIAN_ADRS);
                m_stRequestStructure.l_nSegmentId = l_nSegment;
                m_stRequestStructure.l_nInstrumentType = l_nInstrumentType;

                // The filter is ASCII text made of a fixed key, "=" and m_nLastUpdateTime. With
                // the first value of -1 it ends in "=-1".
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(1195 + "=" + m_nLastUpdateTime);

                // The structure goes in as an argument, but the async work reads the
                // m_stRequestStructure field set above.
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "FormAndProcessRequest()", l_objException.Message);
            }
        }

        /// <summary>
        /// Fixed identifier, identical to m_strFormName.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmADRPrices";
        }


        /// <summary>
        /// function to process the web request
        /// </summary>
        /// <param name="m_objWindow">object</param>
        /// <param name="l_stInfoFeedRequestStructure">Structure</param>
        private void ProcessWebRequest(object m_objWindow, tagInfoFeedRequestStructure l_stInfoFeedRequestStructure)
        {
             
            try
            {
                // Starts the async cycle. The reply is handled by the ProcessFunctionAsync and
                // CallBackOnMainThread overrides below.
                StartAsyncProcess();
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "ProcessWebRequest()", l_objException.Message);
            }
        }

        private void StopRefreshTimer()
        {
            try
            {
                // Stopping a timer that is not running has no effect, so this can be called on
                // close at any time.
                m_objRefreshTimer.Stop();
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "StopRefreshTimer()", l_objException.Message);
            }
        }

        /// <summary>
        /// Only wires the Tick handler and sets the interval, without starting the timer.
        /// SetAttributes calls it once, before the first request.
        /// </summary>
        private void StartRefreshTimer()
        {
            try
            {
                // Each call adds another subscription, so calling this twice would make every tick
                // send two requests.
                this.m_objRefreshTimer.Tick += new EventHandler(this.m_objRefreshTimer_Tick);
                // The interval comes from a shared frequency constant, converted to whole
                // milliseconds.
                this.m_objRefreshTimer.Interval = Convert.ToInt32(LORVADEX_REFRESH_TIMER_FREQUENCY);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "StopRefreshTimer()", l_objException.Message);
            }
        }

        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The timer is stopped before the request, and CallBackOnMainThread restarts it
                // once the reply is handled. The interval therefore counts from the end of one
                // reply, and requests never overlap.
                m_objRefreshTimer.Stop();
                FormAndProcessRequest();
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "m_objRefreshTimer_Tick()", l_objException.Message);
            }
        }

        /// <summary>
        /// Rebuilds the grid columns from a profile. Each column's Name and DataPropertyName are
        /// the same ASCII name, so binding a DataTable fills only the profile's columns, matched by
        /// table column name.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                //reset the columns in grid view
                this.m_dgvGridView.Columns.Clear();

                // Without this, binding table 0 would add a column for every field in the reply,
                // not just the selected ones.
                this.m_dgvGridView.AutoGenerateColumns = false;

                // Only the first m_nNoOfSelectedColumns entries are used. The attribute array must
                // hold at least that many, or indexing throws and the rest of the build is skipped
                // and logged.
                for (int l_nColumnCounter = 0; l_nColumnCounter < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
                    l_nColumnCounter++)
                {

                    this.m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_btName),
                          Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_btDisplayName));
                    // The column is looked up by name again. With two entries of the same name,
                    // the settings would all fall on the first one.
                    this.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_btName)].DataPropertyName =
                        Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_btName);
                    this.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_btName)].Width =
                        f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_nWidth;
                    this.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_btName)].
                        DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_Alignment;
                    this.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_btName)].
                        HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_Alignment;

                    // The sort mode is set by position, which matches because columns are added in
                    // loop order to an emptied collection.
                    if (!m_bIsSortingAllowed)
                    {
                        this.m_dgvGridView.Columns[l_nColumnCounter].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "UpdateColumnProfileInGridView()", l_objException.Message);
            }
        }

        /// <summary>
        /// Floating detaches the window from its MDI parent after recording its location. Docking
        /// puts that location back before the inherited FloatChildWindow runs.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_ToolStripMenuItemFloat.Checked)
                {
                    m_objFloatLocation = this.Location;
                    this.MdiParent = null;
                    this.m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    this.Location = m_objFloatLocation;
                    this.m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "m_ToolStripMenuItemFloat_CheckedChanged()", l_objException.Message);
            }
        }

        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The caption text comes from Tag, which SetAttributes and each reply keep
                // current. A null Tag throws here and is logged.
                if (this.m_ToolStripMenuItemTitle.Checked)
                {
                    this.ControlBox = true;
                    this.Text = this.Tag.ToString();
                    this.m_bIsTitileVisible = true;
                }
                else
                {
                    // Clearing the caption and the control box together removes the title bar.
                    this.Text = ""; 
                    this.ControlBox = false;
                    this.m_bIsTitileVisible = false;
                }
                // Puts the outer size back to the one captured when the context menu opened, so
                // toggling the caption does not leave the window resized.
                this.Size = m_objFormSize;
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "m_ToolStripMenuItemTitle_CheckedChanged()", l_objException.Message);
            }
        }

        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the zoom and exchange header strip is hidden. Because it is docked to the
                // top, the grid panel fills the space it leaves.
                if (m_ToolStripMenuItemHeader.Checked)
                {
                    this.m_PanelHeader.Visible = true;
                    this.m_bIsHeaderVisible = true;
                }
                else
                {
                    this.m_PanelHeader.Visible = false;
                    this.m_bIsHeaderVisible = false;
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "m_ToolStripMenuItemHeader_CheckedChanged()", l_objException.Message);
            }
        }

        #region Context Menu Functions
        private void m_MenuItemSelectFields_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Snapshots the grid's current order and widths first, so the dialog opens with
                // the layout the user sees, not the one last saved.
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                this.m_objColumnInfo = l_objColumnInfo;
                //first just fill the select fields with the default profile
                CUIColumnInfo l_objReceivedColumnInfo = new CUIColumnInfo();
                // The default profile is loaded by form Name. The dialog gets both the defaults
                // and the current selection to choose from.
                ReturnDefaultProfile(ref l_objReceivedColumnInfo, this.Name);

                m_objFrmUISelectFields = new CFrmUISelectFields(l_objReceivedColumnInfo, this.m_objColumnInfo);

                // Choices come back through this event while the dialog is open, not through the
                // dialog result.
                m_objFrmUISelectFields.m_eventApplySelectFields +=
                    new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                // ShowDialog is modal, so Dispose runs only after the dialog has closed.
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "m_MenuItemSelectFields_Click()", l_objException.Message);
            }
        }

        /// <summary>
        /// The designer keeps this item hidden, so the handler runs only if the item is made
        /// visible.
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo l_objNewColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objNewColumnInfo);
                m_objColumnInfo = l_objNewColumnInfo;
                // Saved by form Name, the same key used by ReadWebUISettings and
                // ReturnDefaultProfile.
                WriteXmlUISettings(this.Name, m_objColumnInfo);
                CTopMostMessageBox.Show(TICKERPLANT_UI_COLUMN_PROFILE_SAVE, "Ticker MVT™",
                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "m_MenuItemSaveColumnProfile_Click()", l_objException.Message);
            }
        }

        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_objColumnInfo = f_objColumnInfo;
                // Rebuilding the columns drops their link to the data, so table 0 is bound again
                // when a reply already exists. Before the first reply the grid stays empty until
                // CallBackOnMainThread binds it.
                UpdateColumnProfileInGridView(m_objColumnInfo);
                if (m_objDataSet.Tables.Count > 0)
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "m_objFrmUISelectFields_m_eventApplySelectFields()", l_objException.Message);
            }
        }

        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                // The heading passed along carries the last-update text, so the export shows when
                // the data was last refreshed. The shared helper decides how the grid is written
                // out.
                OpenExcelForCsvvString(m_dgvGridView, this, "Equity-ADR Prices", "Equity >>ADR Prices >>" + m_strLastUpdateTime ,"");           }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "m_ToolStripMenuItemExportExcel_Click()", l_objException.Message);
            }
        }

        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog starts from the grid's live look. Its apply event runs
                // m_objVisualSettings_SetNewVisualSettings, which closes the dialog itself, and
                // Dispose then runs once ShowDialog returns.
                if (m_dgvGridView != null)
                {
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings +=
                        new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "m_ToolStripMenuItemVisualSettings_Click()", l_objException.Message);
            }
        }

        /// <summary>
        /// Function to set the prarmeters related to the grid view
        /// </summary>
        /// <param name="f_objVisualSettings">CVisualSettingStructure</param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                // Even rows use the default style and odd rows the alternating style. Both share
                // one fore colour, and the grid background takes the even colour so the empty area
                // matches.
                this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                // Only the grid's Font is set here. The zoom buttons and FillSettingStructure read
                // DefaultCellStyle.Font for the size.
                Font l_font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize,
                    f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.Font = l_font;

                //set the lable properties
                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    this.m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    this.m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }

                if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                    this.m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    this.m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                // A missing label font name or a zero size would make the Font constructor fail,
                // so the label falls back to Tahoma 12 bold. FontStyle value 1 is Bold.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0.0F)
                {
                    Font l_objFont = new Font("Tahoma",
                    System.Convert.ToSingle("12"),
                    (FontStyle)System.Convert.ToInt32("1"));

                    this.m_TxtBoxLabel.Font = l_objFont;
                }
                else
                {
                    Font l_objFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize,
                        f_objVisualSettings.m_nLblFontStyle);
                    this.m_TxtBoxLabel.Font = l_objFont;
                }

                // Header colours are applied only when set, so empty values keep the grid's
                // current header colours.
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }

                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // The label panel follows the text box height, so a larger label font is not cut
                // off.
                this.m_PanelLabel.Height = this.m_TxtBoxLabel.Height;
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "SetVisualSetting()", l_objException.Message);
            }
        }

        /// <summary>
        /// Functino to fill the visual setting structure on the basis of the selected grid view
        /// </summary>
        /// <returns></returns>
        private CVisualSettingStructure FillSettingStructure()
        {
            // Created before the try, so if a read fails a partly filled structure is still
            // returned rather than null.
            CVisualSettingStructure l_objStructure = new CVisualSettingStructure();
            try
            {
                l_objStructure.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                l_objStructure.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                l_objStructure.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;

                l_objStructure.m_strFontName = m_dgvGridView.Font.Name;
                // The size comes from DefaultCellStyle while the name and style come from the grid
                // Font. A zoomed size therefore appears in the dialog with the grid's font face.
                l_objStructure.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                l_objStructure.m_nFontStyle = m_dgvGridView.Font.Style;
                l_objStructure.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                l_objStructure.m_stGridColor = m_dgvGridView.GridColor;
                l_objStructure.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                l_objStructure.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                //assign the various values with penal field names
                l_objStructure.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                l_objStructure.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                l_objStructure.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                l_objStructure.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                l_objStructure.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;


            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "FillSettingStructure()", l_objException.Message);
            }
            return l_objStructure;
        }

        /// <summary>
        /// Function to fill the new structure passed by the visual setting form 
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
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
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;


                Font l_font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize,
                    f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.Font = l_font;

                // Cells and headers each get their own Font instance built from the same values,
                // so zoom and visual settings stay in step.
                this.m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize,
                    f_objVisualSettings.m_nFontStyle);
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize,
                   f_objVisualSettings.m_nFontStyle);
                this.m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                this.m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                this.m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize,
                    f_objVisualSettings.m_nLblFontStyle);
                this.m_PanelLabel.Height = m_TxtBoxLabel.Height;

                // Becomes the workspace copy. The label LostFocus handler and the zoom buttons
                // later read and update it.
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // Closes the modal dialog from inside its own event, which lets ShowDialog in the
                // menu handler return and dispose it.
                m_objVisualSettings.Close();
                // Applied changes always take effect on screen but are written to XML only when
                // the dialog asks for a save.
                if (f_bSave)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "m_objVisualSettings_SetNewVisualSettings()", l_objException.Message);
            }
        }

        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Repaints first so the grid is current before the print helper reads it.
                this.Refresh();
                // Both the title and the heading are the Tag text, which includes the last-update
                // string when one is known.
                String strheading = this.Tag.ToString();
                SetPrinterParameters(this.m_dgvGridView, this.Tag.ToString(), strheading);
                PrintPreview();
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "m_ToolStripMenuItemPrintPreview_Click()", l_objException.Message);
            }
        }

        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            try
            {
                String strheading = this.Tag.ToString(); ;
                SetPrinterParameters(this.m_dgvGridView, this.Tag.ToString(), strheading);
                Print();
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "m_ToolStripMenuItemPint_Click()", l_objException.Message);
            }
        }

        private void m_btnZoomIn_Click(Object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                // Convert.ToInt32 rounds the float size, so 8.25 becomes 8. Sizes up to 20 grow by
                // 2, for example 8 to 10 or 20 to 22, and 21 or more stays unchanged.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    // Name and style come from the grid Font while the size goes into
                    // DefaultCellStyle and the header style, which is where the zoom reads it next
                    // time.
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    // Keeps the workspace copy in step so a later save or reload keeps the zoom.
                    // Before any settings are read it is null and only the grid changes.
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = (int)m_nCurrentFont;
                    }
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "m_btnZoomIn_Click()", l_objException.Message);
            }
        }

        private void m_btnZoomOut_Click(Object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                // Only sizes of 10 or more shrink by 2, so 10 becomes 8 and 9 stays 9. The
                // smallest size this button reaches from an even size is 8.
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = (int)m_nCurrentFont;
                    }
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "m_btnZoomIn_Click()", l_objException.Message);
            }
        }

        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // Export is enabled only when the user holds the equity ADR price privilege, the
                // grid has rows and the global export flag is on. Any one failing disables the
                // item.
                if (CUIFunctions.IsUserPrivilegesAllowed((Int32)CUIConstants.USER_PREFERENCE_PRIVILEGES.EQUITY,
                    (Int32)CUIConstants.USER_PREFERENCE_PRIVILEGES.ADR_PRICES) == 0)
                    this.m_ToolStripMenuItemExportExcel.Enabled = false;
                else if (m_dgvGridView.RowCount == 0)
                    this.m_ToolStripMenuItemExportExcel.Enabled = false;
                else if (CUIFunctions.ExportToExcel)
                    this.m_ToolStripMenuItemExportExcel.Enabled = true;
                else
                    this.m_ToolStripMenuItemExportExcel.Enabled = false;
                // Records the size as the menu opens, so the Title toggle can put the window back
                // to it.
                this.m_objFormSize = this.Size;
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "m_ContextMenuStrip_Opening()", l_objException.Message);
            }
        }

        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Writes the new width into the profile entry at the column's display position.
                // This relies on m_objColumnInfo being in display order, which
                // ColumnDisplayIndexChanged keeps. An index past the array is logged.
                this.m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "m_dgvGridView_ColumnWidthChanged()", l_objException.Message);
            }
        }

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Clicking the grid raises this window above the other child windows.
                this.BringToFront();
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "m_dgvGridView_MouseUp()", l_objException.Message);
            }
        }

        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "m_PanelHeader_MouseUp()", l_objException.Message);
            }
        }

        /// <summary>
        /// Applies one scroll bar mode to the grid, stores it in the inherited ScrollBars property
        /// for the workspace, and checks the matching submenu item so the four behave like radio
        /// buttons.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                this.m_dgvGridView.ScrollBars = f_objScrollBar;

                // Every drop-down item is cast to ToolStripMenuItem. A separator added to this
                // submenu would make the cast throw, and the rest of the method would be skipped
                // and logged.
                foreach (ToolStripMenuItem l_ToolItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    l_ToolItem.Checked = false;
                }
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
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "SetScrollBars()", l_objException.Message);
            }
          
        }
        /// <summary>
        /// Opening the submenu needs no action. The four child items each call SetScrollBars.
        /// </summary>
        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }

        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "m_ToolStripMenuItemScrollBarNone_Click()", l_objException.Message);
            }
        }
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "m_ToolStripMenuItemScrollBarHorizontal_Click()", l_objException.Message);
            }
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "m_ToolStripMenuItemScrollBarVertical_Click()", l_objException.Message);
            }
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "m_ToolStripMenuItemScrollBarBoth_Click()", l_objException.Message);
            }
        }

        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // After a column is dragged, the profile is taken again from the grid, so its
                // entries follow the new display order.
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                this.m_objColumnInfo = l_objColumnInfo;
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "m_dgvGridView_ColumnDisplayIndexChanged()", l_objException.Message);
            }
        }

        public void SetAttributes()
        {
            try
            {
                // Marks that attributes are being applied. It is cleared at the end of the method.
                this.m_bIsFirstTime = true;
                // Tag holds the base title. The Title toggle, printing and each reply read or
                // extend it.
                this.Tag = "Equity - ADR Prices";

                //Reading the Column Profiles
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                else
                {
                    m_bCheckWorkSpaceLoad = true;
                }

                //Update Column Profile in Grid View
                UpdateColumnProfileInGridView(m_objColumnInfo);

                // Setting these checked states runs the CheckedChanged handlers when a value
                // differs, which shows or hides the header, title and float state to match.
                this.m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                this.m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                this.m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                // The menu is attached only here, so it is not available before attributes are
                // applied.
                this.ContextMenuStrip = m_ContextMenuStrip;

                // With visual settings already present, the workspace copy is applied. Otherwise
                // they are read by form Name, kept as the workspace copy and applied.
                if (this.VisualSettings != null)
                {
                    CVisualSettingStructure l_objVisualSetting = m_objVisualSettingWorkSpace;
                    SetVisualSetting(l_objVisualSetting);
                }
                else
                {
                    //Reading the Visual Settings
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }

                // The Tick handler must be in place before the first request, because
                // CallBackOnMainThread starts the timer after the reply.
                StartRefreshTimer();
                
                // Resets to -1 so this first request asks for the full data set rather than
                // changes after an old stamp.
                m_nLastUpdateTime = -1;
                FormAndProcessRequest();




                // Applies the stored scroll bar mode and ticks the matching submenu item.
                SetScrollBars(this.ScrollBars);
                this.m_TxtBoxLabel.Text = m_strLabel;
                // This runs after the label text is set. If the label is to be hidden, the
                // CheckedChanged handler hides its panel.
                this.m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
                m_bIsFirstTime = false;
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "SetAttributes()", l_objException.Message);
            }
        }

        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.m_ToolStripMenuItemLabel.Checked)
                {
                    // Shows or hides the whole label strip. Because it is docked to the top, the
                    // body panel fills the gap.
                    this.m_PanelLabel.Visible = true;
                    m_bIsLabelVisible = true;
                }
                else
                {
                    this.m_PanelLabel.Visible = false;
                    m_bIsLabelVisible = false;
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "m_ToolStripMenuItemLabel_CheckedChanged()", l_objException.Message);
            }
        }

        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Mirrors every edit into the inherited m_strLabel, which SetAttributes writes
                // back into the box.
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "m_TxtBoxLabel_TextChanged()", l_objException.Message);
            }
        }

        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // The box forces upper case, so the placeholder is compared in upper case.
                // Clicking on it selects all of it so that typing replaces it.
                if (this.m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                {
                    this.m_TxtBoxLabel.SelectAll();
                }
                // Menu colours mark the box as being edited. LostFocus puts the configured colours
                // back.
                this.m_TxtBoxLabel.BackColor = SystemColors.Menu;
                this.m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "m_TxtBoxLabel_MouseDown()", l_objException.Message);
            }
        }

        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter moves focus to the body panel, which ends editing and runs LostFocus.
                if (e.KeyData == Keys.Enter)
                {
                    this.m_PanelBody.Focus();
                }
                else
                {
                    // Any other key first clears the placeholder, so the typed character starts a
                    // new heading.
                    if (this.m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                    {
                        this.m_TxtBoxLabel.Text = "";
                    }
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "m_TxtBoxLabel_KeyDown()", l_objException.Message);
            }
        }

        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // The workspace colours are used where set, and the default constants where empty.
                // The workspace copy must exist by this point, or the exception is logged and the
                // edit colours remain.
                this.m_TxtBoxLabel.BackColor = this.m_objVisualSettingWorkSpace.m_stLblBackColor != Color.Empty ? this.m_objVisualSettingWorkSpace.m_stLblBackColor : CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                this.m_TxtBoxLabel.ForeColor = this.m_objVisualSettingWorkSpace.m_stLblForeColor != Color.Empty ? this.m_objVisualSettingWorkSpace.m_stLblForeColor : CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "m_TxtBoxLabel_LostFocus()", l_objException.Message);
            }
        }
        #endregion

        /// <summary>
        /// Event handler for close menu option.
        /// </summary>
        /// <param name="sender">Object raising event</param>
        /// <param name="e">Event arguments</param>
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Event handler for minimize menu option.
        /// </summary>
        /// <param name="sender">Object raising event</param>
        /// <param name="e">Event arguments</param>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            // Records minimized and not maximized, which Restore uses to choose its branch.
            this.WindowState = FormWindowState.Minimized;
            if (m_bMinimize == false)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        /// <summary>
        /// Event handler for maximize menu option.
        /// </summary>
        /// <param name="sender">Object raising event</param>
        /// <param name="e">Event arguments</param>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // The flag is cleared just before the test, so each click goes through the Maximise
            // path and marks the window maximized.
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
                this.Size = this.m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// Event handler for restore menu option.
        /// </summary>
        /// <param name="sender">Object raising event</param>
        /// <param name="e">Event arguments</param>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // The first Restore after a workspace load returns to the default size and location
            // and clears the flag, so later Restores use the branches below.
            if (m_bCheckWorkSpaceLoad)
            {
                this.Size = this.m_objDefaultSize;
                this.Location = this.m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else if (m_bMaximize == false)
            {
                // A minimized window that is not flagged maximized is maximized by Restore. A
                // window that is neither does nothing.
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
                // A maximized window returns to the size and location stored in the inherited
                // restore fields.
                this.Size = this.m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// Event handler for copy menu option.
        /// </summary>
        /// <param name="sender">Object raising event</param>
        /// <param name="e">Event arguments</param>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes this window to the inherited copy event. What happens next is up to that
                // event's handler.
                fireEventCopyObject(this);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "m_ToolStripMenuItemCopyObject_Click()", l_objException.Message);
            }
        }

        /// <summary>
        /// Event handler for cut menu option.
        /// </summary>
        /// <param name="sender">Object raising event</param>
        /// <param name="e">Event arguments</param>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Passes this window to the inherited cut event.
                fireEventCutObject(this);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmADRPrices", "m_ToolStripMenuItemCutObject_Click()", l_objException.Message);
            }
        }

        public override void ProcessFunctionAsync()
        {
            // Fills the shared DataSet through the ref argument while holding its lock, so
            // CallBackOnMainThread cannot read it at the same time.
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
            }
        }

        public override void CallBackOnMainThread()
        {
            // A null buffer is skipped, and the timer is then not restarted here.
            if (m_objDataSet != null)
            {
                lock (m_objDataSet)
                {
                    try
                    {
                        if (m_objDataSet.Tables.Count > 0)
                        {
                            // The grid is bound to table 0 even when it is empty, so an empty
                            // reply clears the rows on screen.
                            this.m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                            if (this.m_objDataSet.Tables[0].Rows.Count > 0)
                            {
                                if (this.m_objDataSet.Tables.Count > 1)
                                {
                                    if (this.m_objDataSet.Tables[1].Rows.Count > 0)
                                    {
                                        if (this.m_objDataSet.Tables[1].Columns.Contains("MaxTimeStamp"))
                                        {
                                            // Convert.ToString turns DBNull into an empty string,
                                            // so a missing stamp keeps the previous
                                            // m_nLastUpdateTime and the next request repeats it.
                                            if ((Convert.ToString(this.m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]) != "")
                                                && (this.m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"] != null))
                                                m_nLastUpdateTime = Convert.ToInt64(this.m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]);
                                        }

                                        if (this.m_objDataSet.Tables[1].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP))
                                        {
                                            // The stamp is shifted by the time zone offset in
                                            // seconds and formatted as day, full month name, year,
                                            // hours and minutes. " IST" is added only when the
                                            // offset is 0.
                                            if (this.m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString() != "")
                                            {
                                                m_strLastUpdateTime = Convert.ToDateTime(this.m_objDataSet.Tables[1].Rows[0]
                                   [TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                                m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                                if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                                {
                                                    m_strLastUpdateTime += " IST";
                                                }
                                            }
                                            else
                                                m_strLastUpdateTime = "";

                                        }
                                    }
                                }
                                // With rows in table 1 the title shows the last-update text. With
                                // table 1 empty or missing, the title ends in a single space and
                                // no time.
                                if (this.m_objDataSet.Tables.Count > 1)
                                {
                                    if (this.m_objDataSet.Tables[1].Rows.Count > 0)
                                    {
                                        if (IsTitleVisible)
                                        {
                                            // The caption changes only while the title is shown,
                                            // but Tag is always updated so turning the title back
                                            // on shows the latest text.
                                            this.Text = "Equity - ADR Prices" + " " + m_strLastUpdateTime;
                                        }
                                        this.Tag = "Equity - ADR Prices" + " " + m_strLastUpdateTime;
                                    }
                                    else
                                    {
                                        if (IsTitleVisible)
                                        {
                                            this.Text = "Equity - ADR Prices" + " ";
                                        }
                                        this.Tag = "Equity - ADR Prices" + " ";
                                    }
                                }
                                else
                                {
                                    if (IsTitleVisible)
                                    {
                                        this.Text = "Equity - ADR Prices" + " ";
                                    }
                                    this.Tag = "Equity - ADR Prices" + " ";
                                }
                            }
                            else
                            {
                                // When table 0 has no rows, the last-update text from the previous
                                // reply stays in the title.
                                if (IsTitleVisible)
                                {
                                    this.Text = "Equity - ADR Prices" + " " + m_strLastUpdateTime;
                                }
                                this.Tag = "Equity - ADR Prices" + " " + m_strLastUpdateTime;
                            }
                            // This is the normal restart after a tick. It is reached only when the
                            // reply holds at least one table, whether or not that table has rows.
                            m_objRefreshTimer.Start();
                        }
                    }
                    catch (Exception l_objException)
                    {
                        CErrorLog.WriteLog("CFrmADRPrices", "CallBackOnMainThread()", l_objException.Message);
                        // A failure while handling a reply still restarts the timer, so one bad
                        // reply does not stop the refresh loop.
                        m_objRefreshTimer.Start();
                    }
                }
            }
        }

        private void CFrmADRPrices_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // Showing the window after its first display sends a request at once and starts
                // the timer. Hiding it stops the timer, so no requests go out while it is hidden.
                if (this.Visible)
                {
                    if (!m_bIsLoading)
                    {
                        this.FormAndProcessRequest();
                        this.m_objRefreshTimer.Start();
                    }
                }
                else
                {
                    this.m_objRefreshTimer.Stop();
                }
                // Cleared on every visibility change, so only the first change after Load is
                // skipped.
                m_bIsLoading = false;
            }
            catch (Exception)
            {
            }
        }

        #region KeyPress
        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {

                // Type-ahead search that matches keystrokes against the company name column. Any
                // failure is ignored silently.
                CCommonFunctions.SearchSymbolInGrid(m_dgvGridView, e, TERMINAL_COLUMN_SCOMPANY_NAME);

            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
    #endregion
}
