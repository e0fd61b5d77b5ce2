/*
 * Shows quotes of world stock indices for the region picked in a drop-down and polls for updates
 * on a timer. A region change or a timer tick builds a pipe-delimited request in
 * FormAndProcessRequest and starts the base class's asynchronous step. ProcessFunctionAsync then
 * saves each row's previous index value by key, fetches a new DataSet through RaiseBaseEvent and
 * adds chart keys. CallBackOnMainThread binds the first table, keeps the server timestamp for the
 * next request and restarts the timer. Cell painting colours rises and falls, and the remaining
 * handlers serve the context menu, zoom, label editing and window state.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Data;
using System.Threading;
using TickerPlant_Global;
using TickerPlant_Common;
using TorveZo;

namespace TickerPlant_UI
{
    public partial class CFrmWorldIndices : frmUIBaseAsync
    {
        // Members of this window (as the other report windows declare them):
        // m_bIsFormLoad is set while the window loads or resizes itself, so that the refresh tick skips one request; m_bIsHeaderVisible is the header's
        // visibility.
        private bool m_bIsFormLoad;
        private bool m_bIsHeaderVisible;
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        private CFrmUIVisualSettings m_objVisualSettings;

        /// <summary>
        /// Direction of the last header-click sort. CellClick sets it, and CallBackOnMainThread and
        /// the select-fields handler apply it again, because each of them binds the grid to a
        /// different table object.
        /// </summary>
        private ListSortDirection m_objSortDirection = ListSortDirection.Ascending;
        /// <summary>
        /// Becomes true after the first header click and is not cleared anywhere in this class, so
        /// until the user sorts once, no sort is reapplied after a rebind.
        /// </summary>
        private Boolean m_bIsSortApply = false;

        /// <summary>
        /// Name of the column last sorted by a header click. The select-fields handler clears it
        /// when the new profile drops that column, so the reapply checks pass over it.
        /// </summary>
        private String m_strSortColName = "";
        /// <summary>
        /// Clicks on the current sort column. Odd counts sort ascending and even counts descending,
        /// and a click on a different column restarts the count at one.
        /// </summary>
        private double m_nClickCount = 0;
       
        /// <summary>
        /// Server timestamp sent after 1195= in the request string. It is -1 on set-up and on each
        /// region change, and otherwise holds the MaxTimeStamp read from the second table of the
        /// last response.
        /// </summary>
        private Int32 m_nLastUpdateTime = -1;
        /// <summary>
        /// Rebuilt on every request by FormAndProcessRequest and handed to RaiseBaseEvent in
        /// ProcessFunctionAsync, so the fetch always uses the most recent region and timestamp.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// Up and down colours used by CellPainting. The Old pair holds the colours that were in
        /// force when the visual settings dialog opened, so SetGridColor can find cells painted
        /// with them and repaint them in the new colours.
        /// </summary>
        private Color m_UpTickColor;
        private Color m_DownTickColor;
        private Color m_UpTickOldColor;
        private Color m_DownTickOldColor;
        /// <summary>
        /// Fore colour that SetGridColor gives to change and value cells that carried neither of
        /// the old tick colours.
        /// </summary>
        private Color m_RowForeColor;
        /// <summary>
        /// Maps each row's Key to its index value from the previous data set. It is rebuilt just
        /// before each fetch, and CellPainting compares the new value against it to choose the up
        /// or down colour.
        /// </summary>
        private Hashtable m_objKeyValueHash = new Hashtable();
        private CUIVisualSettings m_objUIVisualSettings;
        private CFrmUISelectFields m_objFrmUISelectFields;
        /// <summary>
        /// Last response. Table 0 holds the rows bound to the grid, and table 1, when present,
        /// carries MaxTimeStamp. RaiseBaseEvent can replace the instance, and the select-fields
        /// handler swaps in a copy.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        private readonly object m_objDataSetLock = new object();
        public string m_strFormName = "CFrmWorldIndices";
        /// <summary>
        /// Whole-number cell font size worked out by the last zoom click.
        /// </summary>
        private int m_nCurrentFont = 0;
        Size l_ObjRestoreSize;
        /// <summary>
        /// Location put back by Maximize and Restore when the window leaves the maximized state.
        /// Load seeds it with the default location when a maximized workspace is restored.
        /// </summary>
        Point m_objLocation;

        string m_strLastUpdateTime = "";       
        /// <summary>
        /// Each row's chart key in row order. CreateChartKey clears it and fills it again on every
        /// pass.
        /// </summary>
        ArrayList m_objArrayKeyCollection = new ArrayList();
        /// <summary>
        /// Message type and view name sent with every Chart request raised from this window.
        /// </summary>
        Int32 m_nMsgType = 2;
        string m_strViewType = "CompactChart"; 

        /// <summary>
        /// Builds the controls, applies the base-class width, height and grid settings, and records
        /// the grid's top and the starting size. The Title toggle later applies that saved size
        /// again. Exceptions are logged instead of thrown, so a failure here still leaves a form
        /// object to show.
        /// </summary>
        public CFrmWorldIndices()
        {
            try
            {
                InitializeComponent();
                this.Size = new System.Drawing.Size(m_nWidth, m_nHeight);

                SetGridProperties(m_dgvGridView, true);
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                SetUIChartAndMarketWatchProperties(true, false, false, false);
                m_objSavedWindowSize = Size;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "CFrmWorldIndices()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Returns the same string as m_strFormName and the designer's Name. this.Name passes that
        /// value to the profile and visual settings readers and writers.
        /// </summary>
        public String GetWindowName()
        {
            return "CFrmWorldIndices";
        }        

        /// <summary>
        /// Either sets the window up from scratch through SetAttributes or, when a saved workspace
        /// is being restored, only prepares the restore size and location of a maximized window.
        /// </summary>
        private void CFrmWorldIndices_Load(object sender, EventArgs e)
        {
            try
            {
                m_bIsFormLoad = true;
                m_objSavedWindowSize = Size;

                if (!CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                else
                {
                    if (m_bMaximize)
                    {
                        // Restore later puts back m_objRestoreSize and m_objLocation, so for a
                        // maximized workspace they are seeded with the default size and place.
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                // Cleared after the first load, so every later region change resets the filter
                // criteria in SelectedIndexChanged.
                CheckWorkSpaceLoad = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "CFrmWorldIndices_Load()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Runs when SetAttributes selects the first item or the stored Symbol, and on each user
        /// pick. Except during a workspace restore, it resets the filter criteria before recording
        /// the symbol. It sets the timestamp back to -1, so the new region's request does not carry
        /// the previous region's MaxTimeStamp.
        /// </summary>
        private void m_TPComboBoxWorldIndices_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!CheckWorkSpaceLoad)
                {
                    ResetFilterCriteria();
                }

                m_stFilterCriteria.m_strSymbol = m_TPComboBoxWorldIndices.Text;
                m_nLastUpdateTime = -1;
                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "m_TPComboBoxWorldIndices_SelectedIndexChanged()", ex.Message, 1);

            }
        }

        /// <summary>
        /// Builds the request for the selected region and passes it on through ProcessWebRequest.
        /// Region changes, timer ticks and the grid becoming visible again all call this method.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                int l_nToken = -1;
                int l_nSegmentId = 0;
                int l_nInstruemtnType = 0;                
                int l_nIndicesType = 0;
                int l_nIndicesRegionID = 0;

                int l_nSelectedIndex = m_TPComboBoxWorldIndices.SelectedIndex;                

                // The region ID is the combo index plus one: U S is 1, EUROPE 2, ASIA PACIFIC 3,
                // AFRICA 4 and M E 5, and index 5 gives 6. With no selection the index is -1, no
                // case matches, and the ID stays 0.
                switch (l_nSelectedIndex)
                {
                    case 0: // U S
                        l_nIndicesRegionID = 1;
                        break;
                    case 1: // EUROPE
                        l_nIndicesRegionID = 2;
                        break;
                    case 2: // ASIA PACIFIC
                        l_nIndicesRegionID = 3;
                        break;
                    case 3: // AFRICA
                        l_nIndicesRegionID = 4;
                        break;
                    case 4: // M E
                        l_nIndicesRegionID = 5;
                        break;
                    case 5:
                        l_nIndicesRegionID = 6;
                        break;
                    

                }
                // Region IDs below 6, including 0, send indices type 0. Region 6 sends type 1.
                if (l_nIndicesRegionID < 6)
                {
                    l_nIndicesType = 0;
                }
                else
                {
                    l_nIndicesType = 1;
                }
                // Segment 19 and instrument type 4 are fixed for this window. The same two values
                // also open every chart key that CreateChartKey builds.
                l_nSegmentId = 19;
                l_nInstruemtnType = 4;

                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_INDICES_WORLDINDICES_INFO);
                m_stRequestStructure.l_nSegmentId = l_nSegmentId;
                m_stRequestStructure.l_nInstrumentType = l_nInstruemtnType;

                // Fields are written as tag=value pairs between pipes. For EUROPE on its first
                // request, with region 2, token -1, timestamp -1 and type 0, the string is
                // |1044=2|1003=-1|1195=-1|1005=0|.
                String FieldList = "" + '|' + (1044) + "=" + l_nIndicesRegionID + '|' + (1003) + "=" + l_nToken + '|' + (1195) + "=" + m_nLastUpdateTime + '|' + (1005) + "=" + l_nIndicesType + '|';
                // ASCII encoding is enough here, since the string holds only digits, minus signs,
                // '=' and '|'.
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(FieldList);

                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "FormAndProcessRequest()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Neither argument is read. The request reaches ProcessFunctionAsync through
        /// m_stRequestStructure, which is set just before this call, and this method only calls
        /// StartAsyncProcess.
        /// </summary>
        private void ProcessWebRequest(object in_objWindow, tagInfoFeedRequestStructure in_stInfoFeedRequestStructure)
        {
            try
            {                 
                StartAsyncProcess();             
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "ProcessWebRequest()", ex.Message, 1);
            }
        }

        /// <summary>
        /// KeyPreview is on in the designer, so these keys reach the form even when the grid has
        /// focus. Escape closes the window. Ctrl with either plus key, main row or keypad, zooms
        /// in, and Ctrl with either minus key zooms out. &amp;&amp; binds tighter than ||, so each
        /// Control test pairs with its own key.
        /// </summary>
        private void CFrmWorldIndices_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {

                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }

                if (e.Control && e.KeyCode == Keys.Oemplus || e.Control && e.KeyCode == Keys.Add)
                {
                    this.m_btnZoomIn_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.OemMinus || e.Control && e.KeyCode == Keys.Subtract)
                {
                    this.m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "CFrmWorldIndices_KeyDown()", ex.Message, 1);
            }

        }

        /// <summary>
        /// Subscribes the tick handler and sets the interval but does not start the timer; the
        /// timer first starts when CallBackOnMainThread has bound a response. It must run once per
        /// form, because each call adds one more Tick subscription, and each tick would then send
        /// one more request.
        /// </summary>
        private void StartRefreshTimer()
        {
            try
            {
                m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
                // The Windows Forms timer interval is in milliseconds and is taken from
                // LORVADEX_REFRESH_TIMER_FREQUENCY.
                m_objRefreshTimer.Interval = Convert.ToInt32(LORVADEX_REFRESH_TIMER_FREQUENCY);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "StartRefreshTimer()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Stops the timer before asking for data, so no new tick fires while a response is
        /// outstanding. CallBackOnMainThread starts it again, so the gap between requests is the
        /// interval plus the request's round trip.
        /// </summary>
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                m_objRefreshTimer.Stop();
                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "m_objRefreshTimer_Tick()", ex.Message, 1);
            }
        }
              

        /// <summary>
        /// Stopping the timer here keeps ticks from sending requests for a window that has closed.
        /// </summary>
        public void CFrmWorldIndices_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                //Stop Refresh Timer 
                m_objRefreshTimer.Stop();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "CFrmWorldIndices_FormClosed()", ex.Message, 1);
            }
        }              
       
        /// <summary>
        /// Rebuilds the grid's columns from a column profile. Each column's name is decoded from
        /// the profile's ASCII name bytes and is also used as its DataPropertyName. With
        /// AutoGenerateColumns off, only the profile's columns show data when a table is bound,
        /// matched to table columns by name.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo in_objColumnInfo)
        {
            try
            {
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;

                // The columns were cleared first, so Columns[i] is the column just added in this
                // pass. Programmatic sort mode leaves header clicks to CellClick, which sorts by
                // hand.
                for (int i = 0; i < in_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(in_objColumnInfo.m_objColumnAttr[i].m_btName),
                      Encoding.ASCII.GetString(in_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));

                    m_dgvGridView.Columns[Encoding.ASCII.GetString(in_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(in_objColumnInfo.m_objColumnAttr[i].m_btName);
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(in_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = in_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(in_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = in_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(in_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = in_objColumnInfo.m_objColumnAttr[i].m_Alignment;                 
                    if (m_bIsSortingAllowed == false)
                    {
                        m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    else
                    {
                        m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.Programmatic;
                    }
                }

                // On a workspace restore, the hidden Key and SymbolForChart columns are added to
                // both the grid and the profile. Each goes into the slot at
                // m_nNoOfSelectedColumns, and the count is then raised by one, so the attribute
                // array needs room past the selected count. With 7 selected columns, Key goes to
                // slot 7, SymbolForChart to slot 8, and the count becomes 9.
                if (m_bCheckWorkSpaceLoad)
                {
                    if (!m_dgvGridView.Columns.Contains("Key"))
                    {
                        in_objColumnInfo.m_objColumnAttr[in_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btName = Encoding.ASCII.GetBytes("Key");
                        in_objColumnInfo.m_objColumnAttr[in_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nColoumnId = 1272;
                        in_objColumnInfo.m_objColumnAttr[in_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btDisplayName = Encoding.ASCII.GetBytes("Key");
                        in_objColumnInfo.m_objColumnAttr[in_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        in_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = in_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
                        in_objColumnInfo.m_objColumnAttr[in_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nWidth = 80;
                        in_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = in_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns + 1;
                        m_dgvGridView.Columns.Add("Key", "Key");
                        m_dgvGridView.Columns["Key"].DataPropertyName = "Key";
                    }

                    if (!m_dgvGridView.Columns.Contains("SymbolForChart"))
                    {
                        m_dgvGridView.Columns.Add("SymbolForChart", "SymbolForChart");
                        in_objColumnInfo.m_objColumnAttr[in_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btName = Encoding.ASCII.GetBytes("SymbolForChart");
                        in_objColumnInfo.m_objColumnAttr[in_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nColoumnId = 1273;
                        in_objColumnInfo.m_objColumnAttr[in_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btDisplayName = Encoding.ASCII.GetBytes("SymbolForChart");
                        in_objColumnInfo.m_objColumnAttr[in_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        in_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART = (in_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns);
                        in_objColumnInfo.m_objColumnAttr[in_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nWidth = 80;
                        in_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = (in_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns + 1);
                        m_dgvGridView.Columns["SymbolForChart"].DataPropertyName = "SymbolForChart";
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "UpdateColumnProfileInGridView()", ex.Message, 1);
            }
        }
              

        /// <summary>
        /// Floating detaches the form from the MDI parent and saves its location in m_objLocationBeforeFloat. Docking it
        /// back restores that location.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(Object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    //Remove owner
                    m_objLocationBeforeFloat = this.Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);

                }
                else
                {
                    this.Location = m_objLocationBeforeFloat;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "m_ToolStripMenuItemFloat_CheckedChanged()", ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemTitle_CheckedChanged(Object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked)
                {
                    ControlBox = true;
                    // Tag has to be set before the title is shown again. SetAttributes sets it;
                    // with a null Tag this line throws, and the handler only logs it.
                    this.Text = this.Tag.ToString();
                    m_bIsTitileVisible = true;
                }
                else
                {
                    // An empty Text together with ControlBox turned off is what lets Windows Forms
                    // drop the title bar altogether.
                    this.Text = "";
                    ControlBox = false;
                    m_bIsTitileVisible = false;
                }
                // Showing or hiding the title bar changes the window size, so the size saved in m_objSavedWindowSize
                // is applied again.
                Size = m_objSavedWindowSize;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "m_ToolStripMenuItemTitle_CheckedChanged()", ex.Message, 1);
            }
        }

        /// <summary>
        /// m_PanelHeader is docked to the top of the body panel, and the grid panel fills the rest,
        /// so hiding the header gives its 32 pixels to the grid.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(Object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemHeader.Checked)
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
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "m_ToolStripMenuItemHeader_CheckedChanged()", ex.Message, 1);
            }

        }

        /// <summary>
        /// Copies the grid's present columns, order and widths into m_objColumnInfo before opening
        /// the dialog, so the dialog starts from what the user sees, and also passes the default
        /// profile for this.Name. The dialog is modal, and a form shown with ShowDialog is not
        /// disposed when it closes, so it is disposed here. Changes come back through the apply
        /// event.
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref (l_objColumnInfo));
                m_objColumnInfo = l_objColumnInfo;

                CUIColumnInfo l_objDefaultColumnInfo = new CUIColumnInfo();
                ReturnDefaultProfile(ref (l_objDefaultColumnInfo), this.Name);
                m_objFrmUISelectFields = new CFrmUISelectFields(l_objDefaultColumnInfo, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                //to make the UISelctFields form to be on top of UI terminal form
                m_objFrmUISelectFields.TopMost = true; 
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "m_MenuItemSelectFields_Click()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Copies the grid's present layout into the profile and writes it under this.Name, then
        /// confirms with a top-most message box. The menu item for it starts hidden in the
        /// designer.
        /// </summary>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo m_objColumnInfoNew = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref (m_objColumnInfoNew));
                m_objColumnInfo = m_objColumnInfoNew;

                WriteXmlUISettings(this.Name, m_objColumnInfo);
                CTopMostMessageBox.Show(SOLVELIA_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);                
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "m_MenuItemSaveColumnProfile_Click()", ex.Message, 1);
            }
        }

        // handler for select field form apply button event
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo in_objColumnInfo)
        {
            try
            {
                m_objColumnInfo = in_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                // If the new profile dropped the sorted column, the sort name is cleared, so later
                // reapply checks pass over it.
                if (m_dgvGridView.Columns.Contains(m_strSortColName) == false)
                {
                    m_strSortColName = "";
                }
                // The grid is rebound only when there are rows to show. With an empty or missing
                // table, the helper columns are just hidden.
                if (m_objDataSet.Tables.Count != 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    lock (m_objDataSetLock)
                    {
                        // The data set is replaced by its copy, and the grid is unbound and then
                        // bound to the copy's first table, so the rebuilt columns pick up their
                        // values.
                        m_objDataSet = m_objDataSet.Copy();
                        m_dgvGridView.DataSource = null;
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                    }

                    // Key and SymbolForChart stay hidden after every bind. Charting and cell
                    // painting still read their values.
                    if (m_dgvGridView.Columns.Contains("Key"))
                    {
                        m_dgvGridView.Columns["Key"].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                    {
                        m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                    }

                    // The user's header sort is applied again because the grid is now bound to a
                    // different table.
                    if (m_bIsSortApply == true && m_dgvGridView.Columns.Count > 0 && m_strSortColName != "" && m_dgvGridView.Columns.Contains(m_strSortColName))
                    {
                        m_dgvGridView.Sort(m_dgvGridView.Columns[m_strSortColName], m_objSortDirection);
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
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "m_objFrmUISelectFields_m_eventApplySelectFields()", ex.Message, 1);
            }
        }        
       
        /// <summary>
        /// Passes the grid, the window title and a breadcrumb ending in the region name, for
        /// example Markets &gt;&gt;Indices &gt;&gt;World Indices &gt;&gt;EUROPE. Whether this item
        /// is enabled is decided when the context menu opens.
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                OpenExcelForCsvvString(m_dgvGridView, this, "Markets - World Indices", "Markets >>Indices >>World Indices >>" + m_TPComboBoxWorldIndices.Text, "");

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "exportToExcelToolStripMenuItem_Click()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Opens the dialog seeded by FillSettingStructure, which also records the present tick
        /// colours as the old ones. That must happen before the dialog's apply event, so that
        /// SetGridColor can swap colours. The apply handler closes the dialog itself, after which
        /// ShowDialog returns and the dialog is disposed.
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
            catch (Exception exx)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "m_ToolStripMenuItemVisualSettings_Click()", exx.Message, 1);
            }
            
        }

        /// <summary>
        /// Applies stored settings during set-up. Unlike the dialog's apply handler, it falls back
        /// to CUIConstants defaults when the label colours are empty, and to Tahoma 12 bold when
        /// the label font name is null or its size is 0. It sets only the grid's Font, not its cell
        /// and header font styles, and changes header colours only when they are not empty.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure in_objVisualSettings)
        {
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = in_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = in_objVisualSettings.m_stColorOddColor;

                m_dgvGridView.RowsDefaultCellStyle.ForeColor = in_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = in_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = in_objVisualSettings.m_stGridColor;
                // The area behind the rows takes the even-row colour, so the empty space below the
                // last row matches the rows.
                m_dgvGridView.BackgroundColor = in_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = in_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                Font l_ObjFont = new Font(in_objVisualSettings.m_strFontName, in_objVisualSettings.m_nFontSize, in_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_ObjFont;
                m_UpTickColor = in_objVisualSettings.m_stColorUpTick;
                m_DownTickColor = in_objVisualSettings.m_stColorDownTick;
                m_RowForeColor = in_objVisualSettings.m_stColorForeColor;               


                if (!in_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    m_TxtBoxLabel.BackColor = in_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }
                if (!in_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                    m_TxtBoxLabel.ForeColor = in_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                if (in_objVisualSettings.m_strLblFontName == null || in_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font l_objFont = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));

                    m_TxtBoxLabel.Font = l_objFont;
                }

                else
                {

                    Font l_objFont = new Font(in_objVisualSettings.m_strLblFontName, in_objVisualSettings.m_nLblFontSize, in_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = l_objFont;
                }

                if (!in_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = in_objVisualSettings.m_objColumnBackColor;
                }

                if (!in_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = in_objVisualSettings.m_objColumnForeColor;
                }
                // The label panel's height follows the text box, whose height follows its font, so
                // a larger label font makes the strip taller.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "SetVisualSetting()", ex.Message, 1);
            }

        }

        /// <summary>
        /// Reads the present look of the grid and label into a new structure for the dialog. The
        /// cell font size comes from DefaultCellStyle, where zoom writes it, while the font name
        /// and style come from the grid's Font. It also copies the tick colours into the Old fields
        /// for SetGridColor. If an exception occurs, the structure is returned as filled so far.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure l_ObjVisualSettings = new CVisualSettingStructure();            
            try
            {
                l_ObjVisualSettings.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                l_ObjVisualSettings.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                l_ObjVisualSettings.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                l_ObjVisualSettings.m_strFontName = m_dgvGridView.Font.Name;
                l_ObjVisualSettings.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                l_ObjVisualSettings.m_nFontStyle = m_dgvGridView.Font.Style;
                l_ObjVisualSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                l_ObjVisualSettings.m_stGridColor = m_dgvGridView.GridColor;
                l_ObjVisualSettings.m_stColorDownTick = m_DownTickColor;
                l_ObjVisualSettings.m_stColorUpTick = m_UpTickColor;
                m_UpTickOldColor = m_UpTickColor;
                m_DownTickOldColor = m_DownTickColor;
                l_ObjVisualSettings.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                l_ObjVisualSettings.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

                l_ObjVisualSettings.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                l_ObjVisualSettings.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                l_ObjVisualSettings.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                l_ObjVisualSettings.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                l_ObjVisualSettings.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;              

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "FillSettingStructure()", ex.Message, 1);
            }
            return l_ObjVisualSettings;
        }

        /// <summary>
        /// Apply event of the visual settings dialog. Every grid font is set to the chosen one,
        /// which replaces any zoom, and coloured cells are repainted through SetGridColor. The
        /// settings are kept as the workspace copy that label focus loss and zoom read. The dialog
        /// is then closed and, when in_bSave is true, the settings are written under this.Name.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure in_objVisualSettings, Boolean in_bSave)
        {
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = in_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = in_objVisualSettings.m_stColorOddColor;

                m_dgvGridView.RowsDefaultCellStyle.ForeColor = in_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = in_objVisualSettings.m_stColorForeColor;

                m_dgvGridView.GridColor = in_objVisualSettings.m_stGridColor;

                m_UpTickColor = in_objVisualSettings.m_stColorUpTick;
                m_DownTickColor = in_objVisualSettings.m_stColorDownTick;
                m_RowForeColor = in_objVisualSettings.m_stColorForeColor;

                m_dgvGridView.BackgroundColor = in_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = in_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = in_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = in_objVisualSettings.m_objColumnForeColor;

                Font l_ObjFont = new Font(in_objVisualSettings.m_strFontName, in_objVisualSettings.m_nFontSize, in_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_ObjFont;
                m_dgvGridView.DefaultCellStyle.Font = new Font(in_objVisualSettings.m_strFontName, in_objVisualSettings.m_nFontSize, in_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(in_objVisualSettings.m_strFontName, in_objVisualSettings.m_nFontSize, in_objVisualSettings.m_nFontStyle);

                m_TxtBoxLabel.BackColor = in_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = in_objVisualSettings.m_stLblForeColor;
                Font l_objFont = new Font(in_objVisualSettings.m_strLblFontName, in_objVisualSettings.m_nLblFontSize, in_objVisualSettings.m_nLblFontStyle);
                m_TxtBoxLabel.Font = l_objFont;               

                m_PanelLabel.Height = m_TxtBoxLabel.Height;

                // Needs the new tick colours assigned above and the old ones saved by
                // FillSettingStructure when the dialog opened.
                SetGridColor();
                m_objVisualSettingWorkSpace = in_objVisualSettings;
                m_objVisualSettings.Close();
                if (in_bSave == true)
                {
                    WriteXMLVisualSettings(this.Name, in_objVisualSettings);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "m_objVisualSettings_SetNewVisualSettings()", ex.Message, 1);
            }
        }       

        /// <summary>
        /// The page title joins Tag and the selected region, for example Markets - World Indices
        /// &gt;&gt; ASIA PACIFIC. With no selected item, SelectedItem is null and the error is only
        /// logged.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                this.Refresh();
                string l_strPageTitle = this.Tag.ToString() + " >> " + m_TPComboBoxWorldIndices.SelectedItem.ToString();
                SetPrinterParameters(this.m_dgvGridView, this.Tag.ToString(), l_strPageTitle);
                PrintPreview();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "m_ToolStripMenuItemPrintPreview_Click()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Uses the same page title as Print Preview but sends the grid straight to Print.
        /// </summary>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            try
            {
                string l_strPageTitle = this.Tag.ToString() + " >> " + m_TPComboBoxWorldIndices.SelectedItem.ToString();
                SetPrinterParameters(this.m_dgvGridView, this.Tag.ToString(), l_strPageTitle);
                Print();               
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "m_ToolStripMenuItemPrint_Click()", ex.Message, 1);
            }
        }
        
        /// <summary>
        /// Export is enabled only when the privilege check returns nonzero, the grid has rows and
        /// CUIFunctions.ExportToExcel is true, tested in that order. The window size is saved here
        /// too, because the Title toggle, reached from this menu, applies it again after showing or
        /// hiding the caption.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                if (CUIFunctions.IsUserPrivilegesAllowed(19, 21) == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (m_dgvGridView.RowCount == 0)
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

                m_objSavedWindowSize = Size;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "m_ContextMenuStrip_Opening()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Rounds the present cell font size to a whole number and adds 2 when the result is 20 or
        /// less. So 8.25 rounds to 8 and becomes 10, and the largest size this click can reach is
        /// 22. The name and style come from the grid's Font. The new size is also written into the
        /// workspace settings, so it is kept with them.
        /// </summary>
        private void m_btnZoomIn_Click(System.Object sender, System.EventArgs e)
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
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "m_btnZoomIn_Click()", ex.Message, 1);
            }

        }

        /// <summary>
        /// Subtracts 2 when the rounded size is 10 or more, so the smallest size this click can
        /// reach is 8. From 9, for example, nothing changes.
        /// </summary>
        private void m_btnZoomOut_Click(System.Object sender, System.EventArgs e)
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
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "m_btnZoomOut_Click()", ex.Message, 1);
            }
        }
      
        /// <summary>
        /// Stores the new width at the column's display position in m_objColumnInfo, not at its
        /// column index. ColumnDisplayIndexChanged rebuilds m_objColumnInfo from the grid after
        /// each reorder.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(Object sender, DataGridViewColumnEventArgs e)
        {
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }

        /// <summary>
        /// Clicking the header panel brings this window in front of its sibling windows.
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "m_PanelHeader_MouseUp()", ex.Message, 1);
            }

        }

        /// <summary>
        /// A click released on the grid brings this window forward as well.
        /// </summary>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "m_dgvGridView_MouseUp()", ex.Message, 1);
            }
        }
       
        /// <summary>
        /// Applies a scroll bar mode to the grid and stores it in the base ScrollBars property,
        /// which SetAttributes reads back. Only the matching submenu item is left checked.
        /// </summary>
        private void SetScrollBars(ScrollBars in_objScrollBar)
        {
            try
            {
                m_dgvGridView.ScrollBars = in_objScrollBar;

                // Every item in this dropdown is a ToolStripMenuItem, so the loop's cast holds.
                foreach (ToolStripMenuItem l_MenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    l_MenuItem.Checked = false;
                }
                this.ScrollBars = in_objScrollBar;
                switch (in_objScrollBar)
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
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "SetScrollBars()", ex.Message, 1);
            }
        }

        /// <summary>
        /// The parent item only opens its submenu. The four items under it handle the choices.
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
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "m_ToolStripMenuItemScrollBarNone_Click()", ex.Message, 1);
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
                CErrorLog.WriteLog("CFrmWorldIndices", "m_ToolStripMenuItemScrollBarHorizontal_Click()", ex.Message, 1);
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
                CErrorLog.WriteLog("CFrmWorldIndices", "m_ToolStripMenuItemScrollBarVertical_Click()", ex.Message, 1);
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
                CErrorLog.WriteLog("CFrmWorldIndices", "m_ToolStripMenuItemScrollBarBoth_Click()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Dragging a column changes the display order, so the profile is rebuilt from the grid.
        /// ColumnWidthChanged relies on this when it indexes by display position.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(Object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref (l_objColumnInfo));
                m_objColumnInfo = l_objColumnInfo;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, 1);
            }
        }
              
        /// <summary>
        /// Full set-up for a window that is not restored from a workspace, in an order that
        /// matters. Tag is set first, since the Title handler reads it. The column profile is read
        /// from web settings only if none is present. Then the timer is wired, menu check states
        /// and visual settings are applied, and the region items are added. Last, the region
        /// selection raises SelectedIndexChanged, which sends the first request.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                this.Tag = "Markets - World Indices";
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref (m_objColumnInfo));
                }
                UpdateColumnProfileInGridView(m_objColumnInfo);

                m_nLastUpdateTime = -1;

                StartRefreshTimer();

                this.ContextMenuStrip = m_ContextMenuStrip;
                // Assigning Checked raises CheckedChanged only when the value differs from the
                // designer default. Only those handlers run here, and they bring the header, title
                // and float state into the stored state.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;               
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

                // If visual settings are already present, the workspace copy is applied. Otherwise
                // they are read from web settings for this.Name and kept as the workspace copy,
                // which label focus loss and zoom use later.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure l_objVisualSettings = m_objVisualSettingWorkSpace;
                    SetVisualSetting(l_objVisualSettings);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref (m_objVisualSetting));
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }              

                // The item order must match the switch in FormAndProcessRequest, which turns the
                // selected index into the region ID.
                m_TPComboBoxWorldIndices.Items.Add("U S"); // index 0
                m_TPComboBoxWorldIndices.Items.Add("EUROPE"); // index 1
                m_TPComboBoxWorldIndices.Items.Add("ASIA PACIFIC"); // index 2
                m_TPComboBoxWorldIndices.Items.Add("AFRICA"); // index 3
                m_TPComboBoxWorldIndices.Items.Add("M E"); // index 4

                // A stored Symbol picks the region by its text. Otherwise index 0, U S, is
                // selected, which raises SelectedIndexChanged and sends the first request.
                if ((Symbol != "") && (Symbol != null))
                {
                    m_TPComboBoxWorldIndices.Text = Symbol;
                }
                else
                {
                    m_TPComboBoxWorldIndices.SelectedIndex = 0;
                }
                // Applies again the scroll bar mode, the label text and the label visibility kept
                // in the base class.
                SetScrollBars(ScrollBars);               
                m_TxtBoxLabel.Text = m_strLabel;
               m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "SetAttributes()", ex.Message, 1);
            }
        }       

        /// <summary>
        /// m_PanelLabel is docked at the top of the form above the body panel, so hiding it lets
        /// the body fill the whole form.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(Object sender, EventArgs e)
        {
            try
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
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "m_ToolStripMenuItemLabel_CheckedChanged()", ex.Message, 1);
            }
        }

        /// <summary>
        /// The text box forces upper case, so the placeholder is compared in upper case. A click on
        /// the placeholder selects all of it, so typing replaces it. Menu colours mark edit mode
        /// until focus leaves the box.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(Object sender, MouseEventArgs e)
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
                CErrorLog.WriteLog("CFrmWorldIndices", "m_TxtBoxLabel_MouseDown()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Enter moves focus to the body panel, which raises LostFocus and restores the label
        /// colours. Any other key first clears the placeholder, so the typed character starts a new
        /// heading.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(Object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Return)
                {
                    this.m_PanelBody.Focus();
                    return;
                }
                if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.Text = "";
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "m_TxtBoxLabel_KeyDown()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Keeps m_strLabel in step with every edit. SetAttributes writes it back into the box.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(Object sender, EventArgs e)
        {
            try
            {
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "m_TxtBoxLabel_TextChanged()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Returns the label to the colours of the workspace visual settings. If no workspace
        /// settings exist, the null access is only logged.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(Object sender, EventArgs e)
        {
            try
            {
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "m_TxtBoxLabel_LostFocus()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Hands this window to the base class's copy event. The cut item below does the same
        /// through the cut event.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                this.fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "m_ToolStripMenuItemCopyObject_Click()", ex.Message, 1);
            }
        }

        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                this.fireEventCutObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "m_ToolStripMenuItemCutObject_Click()", ex.Message, 1);
            }
        }


        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
       
        /// <summary>
        /// Records the minimized state and clears the maximized flag, which Restore checks.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(System.Object sender, System.EventArgs e)
        {

            this.WindowState = FormWindowState.Minimized;

            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }

            m_bMaximize = false;
        }

        /// <summary>
        /// m_bMaximize is set to false first, so the branch that maximizes is the one taken. It
        /// clears the minimized flag, sets the maximized flag and calls Maximise.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(System.Object sender, System.EventArgs e)
        {
            m_bMaximize = false;

            if (!(m_bMaximize))
            {
                if (m_bMinimize)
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
        /// The first Restore after a workspace load returns the window to the default size and
        /// place and clears the load flag. After that, a maximized window goes back to
        /// m_objRestoreSize and m_objLocation and loses both flags.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(System.Object sender, System.EventArgs e)
        {

            if (m_bCheckWorkSpaceLoad)
            {
                Size = m_objDefaultSize;
                Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
                return;
            }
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
                {
                    m_bMinimize = false;
                }
                Size = m_objRestoreSize;
                Location = m_objLocation;
                m_bMaximize = false;
            }

        }

        /// <summary>
        /// Needs at least one row and more than two columns. It takes the row of the first selected
        /// cell, which a right click selects in MouseDown, and reads that row's hidden Key and
        /// SymbolForChart. It then raises the chart event with message type 2 and view
        /// CompactChart. A null cell leaves an empty string, and F6 is the shortcut set in the
        /// designer.
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(System.Object sender, EventArgs e)
        {
            if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 2)
            {
                return;
            }

            String l_strKey = "";
            String l_strSymbolForChart = "";           
            String l_strSymbol = "";

            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                int l_nSelectedrowindex = m_dgvGridView.SelectedCells[0].RowIndex;
                if ((m_dgvGridView.Rows[l_nSelectedrowindex].Cells["Key"].Value != null
                    && m_dgvGridView.Rows[l_nSelectedrowindex].Cells["Key"].Value != (object)"" ))
                {
                    l_strKey = m_dgvGridView.Rows[l_nSelectedrowindex].Cells["Key"].Value.ToString();
                }
                if (m_dgvGridView.Rows[l_nSelectedrowindex].Cells["SymbolForChart"].Value != null
                    && m_dgvGridView.Rows[l_nSelectedrowindex].Cells["SymbolForChart"].Value != (object)"")
                {
                    l_strSymbolForChart = m_dgvGridView.Rows[l_nSelectedrowindex].Cells["SymbolForChart"].Value.ToString();

                }  
                l_strSymbol = l_strSymbolForChart;
                fireApplychartevent(m_nMsgType, m_strViewType, l_strKey, l_strSymbol);
            }
        }

        /// <summary>
        /// Works on the newly fetched table under the same lock, which the caller already holds. C#
        /// locks are re-entrant for the same thread, so taking the lock again does not block. For
        /// each row it adds Key and SymbolForChart when missing, fills them, tidies the index name
        /// and blanks zero values.
        /// </summary>
        private void CreateChartKey()
        {
            lock (m_objDataSetLock)
            {
                try
                {
                    int l_nNFTCode = 0;
                    int l_nRegionCode = 0;
                    String l_strKey = "";
                    String l_strIndexName = "";
                    String l_strIndexSymbol = "";                    
                    m_objArrayKeyCollection.Clear();
                    // Table 0 must exist. ProcessFunctionAsync calls this method only when
                    // Tables.Count is above 0.
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        if (!m_objDataSet.Tables[0].Columns.Contains("Key"))
                        {
                            // Columns added without a type hold strings.
                            m_objDataSet.Tables[0].Columns.Add("Key");
                        }
                        if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
                        {
                            m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                        }

                        // l_nNFTCode, l_nRegionCode and l_strIndexSymbol are declared outside the
                        // loop. A row gets fresh values only when its table has the matching
                        // column; otherwise they stay 0 or empty.
                        for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                        {                           
                            if (m_objDataSet.Tables[0].Columns.Contains("IndexName"))
                            {                               
                                l_strIndexName = m_objDataSet.Tables[0].Rows[i]["IndexName"].ToString();
                                // SymbolForChart takes IndexName before the spaces are collapsed
                                // below, so the chart receives the name as it arrived.
                                m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = l_strIndexName;
                            }

                            // A DBNull code makes Convert.ToInt32 throw. The outer catch then logs
                            // it, and the remaining rows are left unprocessed.
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                            {
                                l_nNFTCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NFTCODE]);
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_REGION_CODE))
                            {
                                l_nRegionCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_REGION_CODE]);
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINDEX_SYMBOL))
                            {
                                l_strIndexSymbol = Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SINDEX_SYMBOL]);
                            }

                            // The key joins segment, instrument type, region code, NFT code and
                            // index symbol with pipes. Region 3, code 42 and symbol ABC give
                            // 19|4|3|42|ABC. ProcessFunctionAsync and CellPainting use the key to
                            // match a row across refreshes.
                            l_strKey = Convert.ToString(19) + '|' + Convert.ToString(4) + '|'
                                        + l_nRegionCode.ToString() + '|' + l_nNFTCode.ToString() + '|' + l_strIndexSymbol;

                            m_objDataSet.Tables[0].Rows[i]["Key"] = l_strKey;
                            m_objArrayKeyCollection.Add(l_strKey);
                            // Splitting on single spaces and keeping only non-empty parts
                            // collapses runs of spaces and leaves one trailing space, so 'DOW
                            // JONES' becomes 'DOW JONES '.
                            String[] arrSpit = Convert.ToString(m_objDataSet.Tables[0].Rows[i]["IndexName"]).Split(' ');

                            StringBuilder l_strr1 = new StringBuilder();
                            for (int j = 0; j < arrSpit.Length; j++)
                            {
                                if (arrSpit[j] != "")
                                {
                                    l_strr1.Append(arrSpit[j] + " ");
                                }
                            }
                            m_objDataSet.Tables[0].Rows[i]["IndexName"] = Convert.ToString(l_strr1);

                            // Every cell that converts to decimal zero is set to DBNull, so it
                            // shows blank. Cells that do not convert, such as the key or names,
                            // throw, and the empty catch skips them. This runs after the key is
                            // built, so zero codes still appear in the key.
                            for (int j = 0; j < m_objDataSet.Tables[0].Columns.Count; j++)
                            {
                                try
                                {
                                    if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[i][j]) == 0)
                                    {
                                        m_objDataSet.Tables[0].Rows[i][j] = System.DBNull.Value;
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
                    CErrorLog.WriteLog("CFrmWorldIndices", "CreateChartKey()", ex.Message, 1);
                }
            }
        }

        private void m_dgvGridView_MouseMove(Object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// On a right click, the menu's enable logic runs at once with null arguments, which the
        /// Opening handler does not read. The cell under the pointer is then selected, so Chart
        /// uses the clicked row. Hits on headers have index -1 and are skipped.
        /// </summary>
        void m_dgvGridView_MouseDown(System.Object sender, MouseEventArgs e)
        {           
            try
            {
               

                if (e.Button == MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo hitTest = m_dgvGridView.HitTest(e.X, e.Y);
                    
                    if (hitTest.RowIndex >= 0 && hitTest.ColumnIndex >= 0)
                    {
                        m_dgvGridView[hitTest.ColumnIndex, hitTest.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "m_dgvGridView_MouseDown()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Runs for each painted cell and restyles three cells of that row. Change and percent
        /// change get the up colour above zero and the down colour below it; zero leaves the cell's
        /// colour as it was. The index value is compared with the previous refresh's value for the
        /// same Key: 101 after 100.5 is up, lower is down, and equal gets the default row colour.
        /// </summary>
        private void m_dgvGridView_CellPainting(Object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1 && e.ColumnIndex > -1)      
                {
                    // DBNull cells, including zeros blanked by CreateChartKey, are left alone.
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_INDEX_CHANGE) && m_dgvGridView[TERMINAL_COLUMN_INDEX_CHANGE, e.RowIndex].Value != System.DBNull.Value)
                    {
                        if (Convert.ToDouble(m_dgvGridView[TERMINAL_COLUMN_INDEX_CHANGE, e.RowIndex].Value) > 0)
                        {
                            m_dgvGridView[TERMINAL_COLUMN_INDEX_CHANGE, e.RowIndex].Style.ForeColor = m_UpTickColor;
                        }

                        else if (Convert.ToDouble(m_dgvGridView[TERMINAL_COLUMN_INDEX_CHANGE, e.RowIndex].Value) < 0)
                        {
                            m_dgvGridView[TERMINAL_COLUMN_INDEX_CHANGE, e.RowIndex].Style.ForeColor = m_DownTickColor;
                        }
                    }
                    
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_INDEX_PERCENTCHANGE) && m_dgvGridView[TERMINAL_COLUMN_INDEX_PERCENTCHANGE, e.RowIndex].Value != System.DBNull.Value)
                    {
                        if (Convert.ToDouble(m_dgvGridView[TERMINAL_COLUMN_INDEX_PERCENTCHANGE, e.RowIndex].Value) > 0)
                        {
                            m_dgvGridView[TERMINAL_COLUMN_INDEX_PERCENTCHANGE, e.RowIndex].Style.ForeColor = m_UpTickColor;
                        }

                        else if (Convert.ToDouble(m_dgvGridView[TERMINAL_COLUMN_INDEX_PERCENTCHANGE, e.RowIndex].Value) < 0)
                        {
                            m_dgvGridView[TERMINAL_COLUMN_INDEX_PERCENTCHANGE, e.RowIndex].Style.ForeColor = m_DownTickColor;
                        }
                    }
                    // A row whose Key has no entry in m_objKeyValueHash, such as a row new since
                    // the last refresh, keeps its colour.
                    if (m_dgvGridView.Columns.Contains("Key") && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_INDEX_VALUE)
                        && m_dgvGridView["Key", e.RowIndex].Value != System.DBNull.Value && m_objKeyValueHash.ContainsKey(m_dgvGridView["Key", e.RowIndex].Value)
                        && m_dgvGridView[TERMINAL_COLUMN_INDEX_VALUE, e.RowIndex].Value != System.DBNull.Value)
                    {
                        if (Convert.ToDouble(m_dgvGridView[TERMINAL_COLUMN_INDEX_VALUE, e.RowIndex].Value) > Convert.ToDouble(m_objKeyValueHash[m_dgvGridView["Key", e.RowIndex].Value]))
                        {
                            m_dgvGridView[TERMINAL_COLUMN_INDEX_VALUE, e.RowIndex].Style.ForeColor = m_UpTickColor;
                        }
                        else if (Convert.ToDouble(m_dgvGridView[TERMINAL_COLUMN_INDEX_VALUE, e.RowIndex].Value) < Convert.ToDouble(m_objKeyValueHash[m_dgvGridView["Key", e.RowIndex].Value]))
                        {
                            m_dgvGridView[TERMINAL_COLUMN_INDEX_VALUE, e.RowIndex].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView[TERMINAL_COLUMN_INDEX_VALUE, e.RowIndex].Style.ForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "m_dgvGridView_MouseDown()", ex.Message, 1);
            }
        }
        /// <summary>
        /// Recolours every row after new tick colours are chosen. A cell that held the old up
        /// colour gets the new up colour, and one that held the old down colour gets the new down
        /// colour. Any other colour becomes m_RowForeColor. With old up green and new up blue, a
        /// green cell turns blue.
        /// </summary>
        private void SetGridColor()
        {
            try
            {
                for (int j = 0; j < m_dgvGridView.Rows.Count; j++)
                {
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_INDEX_CHANGE))
                    {
                        if (m_UpTickOldColor == m_dgvGridView[TERMINAL_COLUMN_INDEX_CHANGE, j].Style.ForeColor)
                        {
                            m_dgvGridView[TERMINAL_COLUMN_INDEX_CHANGE, j].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView[TERMINAL_COLUMN_INDEX_CHANGE, j].Style.ForeColor)
                        {
                            m_dgvGridView[TERMINAL_COLUMN_INDEX_CHANGE, j].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView[TERMINAL_COLUMN_INDEX_CHANGE, j].Style.ForeColor = m_RowForeColor;
                        }

                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_INDEX_PERCENTCHANGE))
                    {
                        if (m_UpTickOldColor == m_dgvGridView[TERMINAL_COLUMN_INDEX_PERCENTCHANGE, j].Style.ForeColor)
                        {
                            m_dgvGridView[TERMINAL_COLUMN_INDEX_PERCENTCHANGE, j].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView[TERMINAL_COLUMN_INDEX_PERCENTCHANGE, j].Style.ForeColor)
                        {
                            m_dgvGridView[TERMINAL_COLUMN_INDEX_PERCENTCHANGE, j].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView[TERMINAL_COLUMN_INDEX_PERCENTCHANGE, j].Style.ForeColor = m_RowForeColor;
                        }
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_INDEX_VALUE))
                    {
                        if (m_UpTickOldColor == m_dgvGridView[TERMINAL_COLUMN_INDEX_VALUE, j].Style.ForeColor)
                        {
                            m_dgvGridView[TERMINAL_COLUMN_INDEX_VALUE, j].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView[TERMINAL_COLUMN_INDEX_VALUE, j].Style.ForeColor)
                        {
                            m_dgvGridView[TERMINAL_COLUMN_INDEX_VALUE, j].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {

                            m_dgvGridView[TERMINAL_COLUMN_INDEX_VALUE, j].Style.ForeColor = m_RowForeColor;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmWorldIndices", "SetGridColor()", ex.Message, 1);
            }
        }
      

        /// <summary>
        /// Before the fetch, each row's index value is stored under its Key, and the first row wins
        /// when keys repeat. CellPainting can then compare each new value with the old one.
        /// </summary>
        public override void ProcessFunctionAsync()
        {         
            // The same lock object is taken in CreateChartKey, CallBackOnMainThread and when
            // select fields are applied. RaiseBaseEvent takes m_objDataSet by ref and may replace
            // it, so the lock is held on a separate object.
            lock (m_objDataSetLock)
            {
                m_objKeyValueHash.Clear();
                if (m_objDataSet.Tables.Count != 0)
                {
                    if (m_objDataSet.Tables.Count != 0)
                    {
                        if (m_objDataSet.Tables[0].Columns.Count != 0)
                        {
                            if (m_objDataSet.Tables[0].Columns.Contains("Key"))
                            {

                                for (int k = 0; k < m_objDataSet.Tables[0].Rows.Count; k++)
                                {

                                    if (!m_objKeyValueHash.ContainsKey(m_objDataSet.Tables[0].Rows[k]["Key"]))
                                    {
                                        m_objKeyValueHash.Add(m_objDataSet.Tables[0].Rows[k]["Key"],
                                                            m_objDataSet.Tables[0].Rows[k][TERMINAL_COLUMN_INDEX_VALUE]);
                                    }
                                }
                            }
                        }
                    }
                }

                // RaiseBaseEvent receives the request built by FormAndProcessRequest and fills in
                // m_objDataSet.
                RaiseBaseEvent(this, m_stRequestStructure, ref (m_objDataSet));  
                // Keys are built only when the returned set has at least one table.
                if (m_objDataSet != null && m_objDataSet.Tables.Count > 0)
                {
                    CreateChartKey();
                }
            }
           
        }

        /// <summary>
        /// Binds the new table 0, hides the helper columns, and takes MaxTimeStamp from the first
        /// row of table 1 when it is present and non-empty, so the next request asks from that
        /// time. It then hides m_PanelFront, starts the timer and applies the header sort again.
        /// Exceptions are rethrown rather than logged.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                lock (m_objDataSetLock)
                {
                    if (this.m_objDataSet != null)
                    {
                        if (this.m_objDataSet.Tables.Count != 0)
                        {
                            m_dgvGridView.DataSource = null;
                            m_dgvGridView.DataSource = this.m_objDataSet.Tables[0];
                            if (m_dgvGridView.Columns.Contains("Key"))
                            {
                                m_dgvGridView.Columns["Key"].Visible = false;
                            }
                            if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                            {
                                m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                            }
                        }

                        if (this.m_objDataSet.Tables.Count > 1)
                        {
                            if (m_objDataSet.Tables[1].Rows.Count > 0)
                            {
                                if (m_objDataSet.Tables[1].Columns.Contains("MaxTimeStamp"))
                                {
                                    if (m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"] != System.DBNull.Value && Convert.ToString(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]) != "")
                                    {
                                        // A blank or DBNull timestamp leaves the previous value in
                                        // m_nLastUpdateTime.
                                        m_nLastUpdateTime = Convert.ToInt32(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]);
                                    }
                                }
                            }
                        }
                    }
                    if (IsTitleVisible)
                    {
                        this.Text = "Markets - World Indices";
                    }

                    this.Tag = "Markets - World Indices";
                }
                m_PanelFront.Visible = false;               
                // The timer is restarted only here, so polling resumes one interval after a
                // response has been bound.
                m_objRefreshTimer.Start();               
                if (m_bIsSortApply == true && m_dgvGridView.Columns.Count > 0 && m_strSortColName != "" && m_dgvGridView.Columns.Contains(m_strSortColName))
                {
                    m_dgvGridView.Sort(m_dgvGridView.Columns[m_strSortColName], m_objSortDirection);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Only header clicks, with row index -1, sort, and only when sorting is allowed. The first
        /// click on a column sorts ascending, the second descending and the third ascending again.
        /// A click on another column starts its count at one. m_bIsSortApply lets later rebinds
        /// restore the sort.
        /// </summary>
        private void m_dgvGridView_CellClick(Object sender, DataGridViewCellEventArgs e)
        {
            if (m_bIsSortingAllowed && e.ColumnIndex > -1 && e.RowIndex == -1)
            {
                m_objSortDirection = ListSortDirection.Ascending;
                if (m_strSortColName != m_dgvGridView.Columns[e.ColumnIndex].Name)
                {
                    m_nClickCount = 0;
                }
                m_strSortColName = m_dgvGridView.Columns[e.ColumnIndex].Name;
                m_nClickCount = m_nClickCount + 1;
                if (m_nClickCount % 2 == 0)
                {
                    m_objSortDirection = ListSortDirection.Descending;
                }
                m_dgvGridView.Sort(m_dgvGridView.Columns[e.ColumnIndex], m_objSortDirection);

                m_bIsSortApply = true;
            }
        }

        /// <summary>
        /// When the form becomes visible again, data is fetched at once and the timer restarts
        /// after the response is handled.
        /// When it is hidden, the timer stops. The m_bIsFormLoad flag skips this on the first visibility change
        /// after Load, because selecting the combo item already sent a request.
        /// </summary>
        private void m_dgvGridView_VisibleChanged(Object sender, EventArgs e)
        {
            if (this.Visible)
            {
                if (!m_bIsFormLoad)
                {                    
                    FormAndProcessRequest();
                    // CallBackOnMainThread starts the timer once the response is handled.
                    m_objRefreshTimer.Stop();
                }
            }
            else
            {
                m_objRefreshTimer.Stop();
            }
            // The flag is cleared after any visibility change, so from the second change on,
            // becoming visible sends a request.
            m_bIsFormLoad = false;

        }

    }
}
