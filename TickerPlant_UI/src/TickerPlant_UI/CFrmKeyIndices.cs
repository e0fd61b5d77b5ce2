/*
 * Shows a periodically refreshed grid of key index values and lets the user filter, sort, reorder,
 * chart, print and export the rows. FormAndProcessRequest fills m_stRequestStructure and starts
 * the base class's async cycle. ProcessFunctionAsync runs off the UI thread: it records each row's
 * previous index value by Key, refills m_objDataSet through RaiseBaseEvent, and stamps every row
 * with a chart key in CreateChartKey. CallBackOnMainThread then fills the indices combo on the
 * first response, applies any saved row order, binds the grid through BindDataGridView, keeps the
 * MaxTimeStamp for the next request and restarts the refresh timer. Header sorts and drag-and-drop
 * store the row order as '@'-joined keys in m_stFilterCriteria.m_strReportType, and the checked
 * indices are stored in m_strDescr.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmKeyIndices : frmUIBaseAsync
    {
        /// <summary>
        /// Caption used as the title on print, print preview and Excel export. It is not used as
        /// the window title, which uses the delayed variant below.
        /// </summary>
        private const string TICKERPLANT_KEY_INDICES_FORM_CAPTION = "Markets - Key Indices";
        /// <summary>
        /// Window title and Tag. SetAttributes and CallBackOnMainThread both set it, and the title
        /// toggle reads it back from Tag.
        /// </summary>
        private const string TICKERPLANT_KEY_INDICES_FORM_CAPTION_DELAYED = "Markets - Key Indices (Delayed)";
        private const string TERMINAL_INDICES_SELECTION_MESSAGE = "Please select atleast one Index";
        /// <summary>
        /// Text of the first combo item. CheckStateChanged switches on item text, so any item whose
        /// text equals this string takes the select-all path.
        /// </summary>
        private const string TERMINAL_INDICES_COMBOBOX_SELECT_ALL = "All";
        /// <summary>
        /// Tag of the "All" combo item and its key in m_objListCheck. While this key is present,
        /// BindDataGridView shows every row unfiltered, and the sort and drag handlers work on the
        /// full table.
        /// </summary>
        private const string TERMINAL_INDICES_COMBOBOX_FIRST_KEY = "0";

        #region Private Variables
        // Members of this window (as the other report windows declare
        // them): the flag that the refresh tick skips one request while the window sets itself up, the size and the
        // MDI position kept across zoom, header and float changes, the refresh timer and the visual settings dialog.
        private bool m_bIsFormAndProcessCalled;
        /// <summary>
        /// Outer window size captured in the constructor and in Load. The title toggle and the
        /// context-menu opening handler re-apply it so the window keeps its footprint.
        /// </summary>
        private Size objSize;
        /// <summary>
        /// Location saved when the window is detached from its MDI parent to float, and put back
        /// when floating is turned off.
        /// </summary>
        private Point objSourceLocation;
        /// <summary>
        /// Refresh timer used as a one-shot: Tick stops it before sending a request, and
        /// CallBackOnMainThread or VisibleChanged starts it again.
        /// </summary>
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        private CFrmUIVisualSettings m_objVisualSettings;
        /// <summary>
        /// Set once a column header has been clicked. Drag-and-drop then works on the sorted
        /// tables, and the select-fields apply handler re-runs the last sort.
        /// </summary>
        private bool m_bIsSortApply;
        /// <summary>
        /// Value sent in the request filter. -1 is sent after SetAttributes and Apply. After each
        /// response carrying MaxTimeStamp, it holds that value instead.
        /// </summary>
        private int m_nLastUpdateTime = -1;
        /// <summary>
        /// Counts header clicks on the current sort column. Odd counts sort ascending and even
        /// counts descending. Clicking a different column resets the count to zero before it is
        /// incremented.
        /// </summary>
        private double m_nClickCount = 0;
        private System.ComponentModel.ListSortDirection m_objSortDirection;
        /// <summary>
        /// Request built by FormAndProcessRequest. ProcessFunctionAsync reads it later on the
        /// background thread when it calls RaiseBaseEvent.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;

        /// <summary>
        /// True from SetAttributes until the end of the first CallBackOnMainThread. The combo box
        /// is filled, and the saved row order is read from m_strReportType, only while it is set.
        /// </summary>
        private bool l_bFirstTime = false;
        /// <summary>
        /// Message type and view type passed unchanged with every chart request raised from the
        /// Chart menu item.
        /// </summary>
        private int m_nMsgType = ((int)WebServiceConstant.MsgType.AddAndApply);
        private string m_strViewType = "CompactChart";

        /// <summary>
        /// Tick colours used when painting the change, percent-change and value columns.
        /// </summary>
        private Color m_UpTickColor;
        private Color m_DownTickColor;
        /// <summary>
        /// Copies of the tick colours taken when the visual settings dialog opens. SetGridColor
        /// uses them to find cells painted with the old colours.
        /// </summary>
        private Color m_UpTickOldColor;
        private Color m_DownTickOldColor;
        private Color m_RowForeColor;

        /// <summary>
        /// Chart keys of the latest response in the order received. CreateChartKey clears and
        /// rebuilds it on every response.
        /// </summary>
        ArrayList m_objArrayKeyCollection = new ArrayList();
        /// <summary>
        /// Desired row order as chart keys. It is filled from the saved report type on the first
        /// response, or by a header sort or drag in CallBackOnMainThread, CellClick and DragDrop.
        /// Apply clears it.
        /// </summary>
        ArrayList m_objArrayKeyCollectionTemp = new ArrayList();
        /// <summary>
        /// Maps each row's Key to its index value from the previous response. CellPainting compares
        /// current values against it to choose the up or down colour.
        /// </summary>
        Hashtable m_objKeyValueHash = new Hashtable();
        /// <summary>
        /// Maps Key to DataRow for the current response. CallBackOnMainThread uses it to pick rows
        /// in the saved order.
        /// </summary>
        Hashtable m_objKeyValueHashTemp = new Hashtable();

        /// <summary>
        /// Live data of the last response. It is shared by the background and UI threads, and the
        /// code locks on it around every read and rewrite.
        /// </summary>
        DataSet m_objDataSet = new DataSet();
        DataSet m_objDataSetTemp = new DataSet();
        /// <summary>
        /// Scratch table with the live table's schema, used to build the reordered row list before
        /// it is copied back.
        /// </summary>
        DataTable m_objDataTableTemp = new DataTable();
        /// <summary>
        /// Last reordered table: the result of a drag or a sort in "All" mode. It becomes the grid
        /// source, and later drags start from it. Apply clears it.
        /// </summary>
        DataTable m_objDatatableDragDropTemp = new DataTable();
        private CUIVisualSettings m_objUIVisualSettings;
        private string m_strKeyTemp = "";
        private CFrmUISelectFields m_objFrmUISelectFields;
        /// <summary>
        /// Grid font size as an integer, used while zooming in steps of two points.
        /// </summary>
        private int m_nCurrentFont;

        /// <summary>
        /// Copy of the live data taken in every callback. A header sort in "All" mode also sorts
        /// its default view, and drag-and-drop takes rows from that sorted view.
        /// </summary>
        private DataSet m_objDataSetCopy = new DataSet();

        /// <summary>
        /// Class name passed to CErrorLog by the later handlers.
        /// </summary>
        public string m_strFormName = "CFrmKeyIndices";

        private Size l_ObjRestoreSize;
        private Point l_objLocation;

        /// <summary>
        /// Name of the last sorted column. It is cleared when a new column profile no longer
        /// contains it.
        /// </summary>
        private string m_strSortColName = "";
        private string m_strLastUpdateTime = "";
        /// <summary>
        /// Row under the mouse when a drag starts. Its index is kept in m_nRowIndex.
        /// </summary>
        private DataGridViewRow m_objDataGridViewRow;
        /// <summary>
        /// Table the drop handler removes the dragged row from and reinserts it into.
        /// </summary>
        private DataTable m_objDataTableDragDrop;
        /// <summary>
        /// Index of the dragged row, taken at drag start. DragDrop removes the row at this index
        /// from the chosen table.
        /// </summary>
        private int m_nRowIndex;
        private ArrayList m_ArrayListCheck = new ArrayList();
        /// <summary>
        /// Checked combo items as tag → index name. Key "0" stands for "All". BindDataGridView
        /// filters on the names, and GetDescription saves the tags.
        /// </summary>
        private Hashtable m_objListCheck = new Hashtable();
        private string m_strDescription = "";
        /// <summary>
        /// Filtered view last bound by BindDataGridView. Sorts and drops in filtered mode start
        /// from it.
        /// </summary>
        private DataView m_objTempDataView = new DataView();
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor of CFrmKeyIndices
        /// </summary>
        public CFrmKeyIndices()
        {
            try
            {
                // Builds the designer controls first, since every following line uses the grid.
                InitializeComponent();
                AllowDrop = true;
                // Sizes the window from the base class width and height before the grid is set up.
                Size = new System.Drawing.Size(m_nWidth, m_nHeight);
                SetGridProperties(m_dgvGridView, true);
                // Keeps the grid's starting Y position in a base field.
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                SetUIChartAndMarketWatchProperties(true, false, false, false); 
                // First capture of the size restored later. Load captures it again once the form
                // is created.
                objSize = this.Size;
            }
            catch (Exception objException)
            {
                // Failures are logged at level 1 and not rethrown, so the form can still open
                // partly set up.
                CErrorLog.WriteLog("CFrmKeyIndices", "CFrmKeyIndices()", objException.Message, 1);
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// GetWindowName will return the windowName
        /// </summary>
        /// <returns>string value (windows Name)</returns>
        public string GetWindowName()
        {
            // Same string as m_strFormName and as the designer's form Name.
            return "CFrmKeyIndices";
        }

        /// <summary>
        /// CFrmKeyIndices_Load whill call on the form load function
        /// here we set the few properties like the grid selection mode and the form attributes
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void CFrmKeyIndices_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Load runs before the first VisibleChanged. This flag makes that first
                // VisibleChanged skip its request, because SetAttributes below already sends one.
                m_bIsFormAndProcessCalled = true;
                // Full-row selection keeps SelectedRows filled after a click, which MouseMove
                // needs to start a row drag.
                m_dgvGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                // Without the new-row placeholder, RowCount counts only data rows. The context
                // menu and Chart item test that count.
                m_dgvGridView.AllowUserToAddRows = false;
                objSize = this.Size;
                // A fresh window sets itself up through SetAttributes. A window restored from a
                // workspace skips it here, and if it was maximized it takes the default size and
                // location as its restore values.
                if (!CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                else if (m_bMaximize)
                {
                    m_objRestoreSize = m_objDefaultSize;
                    m_objLocation = m_objDefaultLocation;
                }
                // Cleared so later loads of this instance behave as a fresh window.
                CheckWorkSpaceLoad = false;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "CFrmKeyIndices_Load()", objException.Message, 1);
            }
        }

        /// <summary>
        /// FormAndProcessRequest is called to form the structure object and to process the webRequestion
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                
                int nInstrumentType, nSegmentId;
                // Segment and instrument type are fixed. Only the filter changes from one request
                // to the next.
                nSegmentId = (int)WebServiceConstant.FTSegmentId.BSENSENational;
                nInstrumentType = (int)WebServiceConstant.FTInstrumentType.KeyIndicesEquity;

                m_stRequestStructure = new tagInfoFeedRequestStructure();
                // No user id or key is put in the request.
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_INDICES_KEY_INDICES_INFO);
                m_stRequestStructure.l_nSegmentId = nSegmentId;
                m_stRequestStructure.l_nInstrumentType = nInstrumentType;

                // Builds a key=value pair between '|' separators carrying the last update time.
                // With m_nLastUpdateTime at -1 this gives "|1195=-1|". After a response whose
                // MaxTimeStamp was 93000 it gives "|1195=93000|".
                string m_strfilterCriteria = '|'.ToString() + 1195 + '=' + m_nLastUpdateTime + '|'.ToString();
                // The filter travels as ASCII bytes inside the request structure.
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(m_strfilterCriteria);

                // The request is handed over through the m_stRequestStructure field, not the
                // parameters. ProcessFunctionAsync reads that field when the async work runs.
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "FormAndProcessRequest()", objException.Message, 1);
            }
        }

        /// <summary>
        /// ProcessWebRequest processes the web request when the form and process request is called
        /// by starting the async process
        /// </summary>
        /// <param name="f_objWindow">the requesting window</param>
        /// <param name="f_stInfoFeedRequestStructure">
        /// stInfoFeedRequestStructure object is the structure object 
        /// which is used to Raise the event to call the web request</param>
        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // Starts the base class's async cycle: ProcessFunctionAsync runs first, then
                // CallBackOnMainThread. Neither parameter is used here.
                StartAsyncProcess();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "ProcessWebRequest()", objException.Message, 1);
            }
        }

        /// <summary>
        /// The form has KeyPreview set, so it sees these keys before the focused control does.
        /// </summary>
        private void CFrmKeyIndices_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape closes the window, and FormClosed then stops the refresh timer.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                // Ctrl with either the keypad plus or the main-row plus zooms in. Ctrl with either
                // minus key zooms out. Both use the same handlers as the A+ and A- buttons.
                if (((e.Control && e.KeyCode == Keys.Add) || ((e.Control && e.KeyCode == System.Windows.Forms.Keys.Oemplus))))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == System.Windows.Forms.Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }

            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "CFrmKeyIndices_KeyDown()", objException.Message, 1);
            }
        }

        /// <summary>
        /// StartRefreshTimer is used to start the refresh timer 
        /// </summary>
        private void StartRefreshTimer()
        {
            try
            {
                // Only attaches the tick handler and sets the interval. Starting the timer is left
                // to CallBackOnMainThread and VisibleChanged.
                m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
                // Timer intervals are in milliseconds, so the base frequency constant is read as
                // milliseconds.
                m_objRefreshTimer.Interval = Convert.ToInt32(LORVADEX_REFRESH_TIMER_FREQUENCY);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "StartRefreshTimer()", objException.Message, 1);
            }
        }

        /// <summary>
        /// m_objRefreshTimer_Tick is called when the refreshTimer is ticked
        /// this will calls the process web request function after stopping the refresh timer
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // The timer is stopped before the request goes out, so no second tick can fire
                // while a response is pending. CallBackOnMainThread starts it again, which gives
                // one request per completed response.
                m_objRefreshTimer.Stop();
                FormAndProcessRequest();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "m_objRefreshTimer_Tick()", objException.Message, 1);
            }
        }

        /// <summary>
        /// CFrmKeyIndices_FormClosed will called fires on formClosed
        /// this stops the refreshtimer
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        public void CFrmKeyIndices_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                // Stops polling so no further request is sent for a closed window.
                m_objRefreshTimer.Stop();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "CFrmKeyIndices_FormClosed()", objException.Message, 1);
            }
        }

        /// <summary>
        /// UpdateColumnProfileInGridView this is used to 
        /// set grid columns based on the provided column profiles
        /// </summary>
        /// <param name="f_objColumnInfo">CUIColumnInfo structure object 
        /// which contains the set of column properties </param>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Clears the columns and turns off auto-generation, so binding shows only profile
                // columns. Other dataset columns, such as the codes used to build chart keys, stay
                // off the grid.
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
                // Walks the first m_nNoOfSelectedColumns attributes. Names are stored as ASCII
                // bytes and decoded for each use.
                for (int nColCount = 0; nColCount < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nColCount++)
                {
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName),
                                                Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btDisplayName));
                    // A DataPropertyName equal to the column name binds the column to the dataset
                    // column of the same name.
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName);
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nColCount].m_nWidth;
                    // Cells and header use the same alignment from the profile.
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nColCount].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nColCount].m_Alignment;
                    // The column index matches nColCount because the grid was just cleared and
                    // columns are added in order. Programmatic mode stops the grid from sorting on
                    // its own, and CellClick sorts instead.
                    if (!m_bIsSortingAllowed)
                    {
                        m_dgvGridView.Columns[nColCount].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    else
                    {
                        m_dgvGridView.Columns[nColCount].SortMode = DataGridViewColumnSortMode.Programmatic;
                    }
                }
                // On a workspace load, the hidden Key and SymbolForChart columns are appended to
                // both the grid and the profile. For a profile of 6 columns, Key goes into slot 6
                // (count becomes 7) and SymbolForChart into slot 7 (count becomes 8).
                if (m_bCheckWorkSpaceLoad)
                {
                    if (!m_dgvGridView.Columns.Contains("Key"))
                    {
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btName = System.Text.Encoding.ASCII.GetBytes("Key");
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nColoumnId = 1272;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Key");
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nWidth = 80;
                        f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns++;
                        m_dgvGridView.Columns.Add("Key", "Key");
                        m_dgvGridView.Columns["Key"].DataPropertyName = "Key";
                    }
                    // SymbolForChart is added after Key, so it takes the next free profile slot.
                    if (!m_dgvGridView.Columns.Contains("SymbolForChart"))
                    {
                        m_dgvGridView.Columns.Add("SymbolForChart", "SymbolForChart");
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btName = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nColoumnId = 1273;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                        f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
                        f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nWidth = 80;
                        f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns++;
                        m_dgvGridView.Columns["SymbolForChart"].DataPropertyName = "SymbolForChart";
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "UpdateColumnProfileInGridView()", objException.Message, 1);
            }
        }

        /// <summary>
        /// m_ToolStripMenuItemFloat_CheckedChanged fires this function on checkedChanged on the m_ToolStripMenuItemFloat
        /// this function will checks the state and based on that it form floatwindow other wise child window
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    // Remembers the location before leaving the MDI parent, so unchecking Float
                    // can put the window back.
                    objSourceLocation = this.Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    // The base class does the actual switch between floating and child window. The
                    // flag above is what a workspace later restores.
                    FloatChildWindow(true);
                }
                else
                {
                    this.Location = objSourceLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "m_ToolStripMenuItemFloat_CheckedChanged()", objException.Message, 1);
            }
        }

        /// <summary>
        /// m_ToolStripMenuItemTitle_CheckedChanged fires this function on the checkedChanged function
        /// this function checks the state of the button and based on that it shows the Title or removes
        /// the title from the window
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked)
                {
                    this.ControlBox = true;
                    // Tag holds the caption, set in SetAttributes and in every callback.
                    this.Text = this.Tag.ToString();
                    m_bIsTitileVisible = true;
                }
                else
                {
                    // With no text and no control box, the title bar goes away.
                    this.Text = "";
                    this.ControlBox = false;
                    m_bIsTitileVisible = false;
                }
                // Removing or adding the title bar can change the outer size, so the captured size
                // is put back.
                this.Size = objSize;

            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "m_ToolStripMenuItemTitle_CheckedChanged()", objException.Message, 1);
            }
        }

        /// <summary>
        /// m_ToolStripMenuItemHeader_CheckedChanged fires this function on the checkedchanged function
        /// this function checks the state and based on that it shows the Header or removes
        /// the Header from the window
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemHeader.Checked)
                {
                    m_PanelHeader.Visible = true;
                    // The base flag lets SetAttributes re-apply header visibility on the next
                    // setup.
                    m_bIsHeaderVisible = true;
                }
                else
                {
                    m_PanelHeader.Visible = false;
                    m_bIsHeaderVisible = false;
                }

            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "m_ToolStripMenuItemHeader_CheckedChanged()", objException.Message, 1);
            }
        }

        /// <summary>
        /// m_MenuItemSelectFields_Click fires this function on the click Event
        /// here we will form the coluProfile and passes it to the defaultForm and create new form 
        /// then we attach the new form event and shows the form
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void m_MenuItemSelectFields_Click(object sender, System.EventArgs e)
        {
            try
            {
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                // Captures the current grid columns as a profile, so the dialog starts from what
                // is shown now.
                FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                this.m_objColumnInfo = objColumnInfo;
                CUIColumnInfo objDefaultColumnInfo = new CUIColumnInfo();
                // The default profile for this form name is also passed, so the dialog can offer
                // the full column set.
                ReturnDefaultProfile(ref objDefaultColumnInfo, this.Name);
                m_objFrmUISelectFields = new CFrmUISelectFields(objDefaultColumnInfo, m_objColumnInfo);
                // The dialog raises this event on Apply, and the handler rebuilds the grid
                // columns.
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                // Modal, so the dialog is disposed only after it closes.
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "m_MenuItemSelectFields_Click()", objException.Message, 1);
            }
        }

        /// <summary>
        /// m_MenuItemSaveColumnProfile_Click fires this function on the click Event
        /// here we will form the coluProfile and write into the xml file using the columnProfiles
        /// and writes into the file and shows the message to the user
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void m_MenuItemSaveColumnProfile_Click(object sender, System.EventArgs e)
        {
            try
            {
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                // Saves the current grid columns, not the profile last read, under the form name.
                FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                this.m_objColumnInfo = objColumnInfo;
                WriteXmlUISettings(this.Name, m_objColumnInfo);
                CTopMostMessageBox.Show(TICKERPLANT_UI_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "m_MenuItemSaveColumnProfile_Click()", objException.Message, 1);
            }
        }

        /// <summary>
        /// m_objFrmUISelectFields_m_eventApplySelectFields fires this function after  the apply button is clicked
        /// form select fields
        /// this function takes the new column profiles and update the new columprofile on the grid columns
        /// </summary>
        /// <param name="f_objColumnInfo">CUIColumnInfo object which contains the column profile details</param>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_objColumnInfo = f_objColumnInfo;
                // Rebuilds the grid columns from the new profile before any data is rebound.
                UpdateColumnProfileInGridView(m_objColumnInfo);
                // If the sorted column was removed, the sort name is dropped so the re-sort below
                // does not target a missing column.
                if (!m_dgvGridView.Columns.Contains(m_strSortColName))
                {
                    m_strSortColName = "";
                }
                // Before the first response the dataset has no table, so the last reordered table
                // is added to give BindDataGridView a table 0.
                if (m_objDataSet.Tables.Count == 0)
                {
                    this.m_objDataSet.Tables.Add(m_objDatatableDragDropTemp);
                }
                if (m_objDataSet.Tables.Count != 0 && m_objDataSet.Tables[0].Rows.Count  > 0)
                {

                    // Rebinding to a fresh copy makes the new columns pick up the data. Setting
                    // DataSource to null first forces the grid to rebind.
                    m_objDataSet = m_objDataSet.Copy();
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
                    // Re-applies the index filter from the combo selection on top of the full
                    // table just bound.
                    BindDataGridView();
                    // Re-runs the last header sort when that column still exists, using the
                    // direction kept from CellClick.
                    if (m_bIsSortApply)
                    {
                        if (m_dgvGridView.Columns.Count > 0)
                        {
                            if (m_strSortColName != "")
                            {
                                if (m_dgvGridView.Columns.Contains(m_strSortColName))
                                {
                                    m_dgvGridView.Sort(m_dgvGridView.Columns[m_strSortColName], m_objSortDirection);
                                }
                            }
                        }
                    }
                }
                    
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "m_objFrmUISelectFields_m_eventApplySelectFields()", objException.Message, 1);
            }
        }

        /// <summary>
        /// exportToExcelToolStripMenuItem_Click fires this function on the clickEvent on
        /// the export to excel button
        /// this takes the available grid columns and fill in it in the excel file
        /// and opens the excel
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void exportToExcelToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The base export receives the grid, the caption and a menu-path string used as
                // the report heading.
                OpenExcelForCsvvString(m_dgvGridView, this, TICKERPLANT_KEY_INDICES_FORM_CAPTION, "Markets >>Indices >>Key Indices", "");
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "exportToExcelToolStripMenuItem_Click()", objException.Message, 1);
            }
        }

        /// <summary>
        /// m_ToolStripMenuItemVisualSettings_Click fires this function on  the quick visual settings button is clicked
        /// and shows the new window then we attach a new event on the new window and call the visualSettings on the window
        /// and shows the new window on the current window
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (m_dgvGridView != null)
                {
                    // A new dialog is created on each click. FillSettingStructure seeds it with
                    // the current look and also saves the old tick colours for SetGridColor.
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    // The dialog's apply event lands in m_objVisualSettings_SetNewVisualSettings,
                    // which closes the dialog itself.
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "m_ToolStripMenuItemVisualSettings_Click()", objException.Message, 1);
            }
        }

        /// <summary>
        /// SetVisualSetting fires this function by taking the visualSettingStructure object
        /// this function sets the visualsetting on the window Elements
        /// </summary>
        /// <param name="f_objVisualSettings">CVisualSettingStructure structure object</param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                // Even rows use the default row style and odd rows the alternating style. Both
                // share one text colour.
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                // The empty area below the rows takes the even-row colour so it blends with the
                // rows.
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                // Only the grid Font is set here. The cell style font, which zooming reads, is
                // left unchanged.
                Font objGridFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = objGridFont;
                m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
                m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
                // Empty label colours fall back to the market-watch defaults.
                if (!f_objVisualSettings.m_stLblBackColor.IsEmpty )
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
                // A missing label font name or a size of 0 falls back to Tahoma 12, with
                // (FontStyle)1 being Bold. This matches the designer's label font.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font objLblFont = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = objLblFont;

                }
                else
                {
                    Font objLblFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = objLblFont;
                }
                // Header colours change only when set, otherwise the current ones stay.
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // Keeps the label panel as tall as the text box, so a larger label font is not
                // clipped.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "SetVisualSetting()", objException.Message, 1);
            }
        }

        /// <summary>
        /// FillSettingStructure fill the visualSettingstructure using the window elements
        /// </summary>
        /// <returns>CVisualSettingStructure object</returns>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure objVisualSettingStructure = new CVisualSettingStructure();
            try
            {
                objVisualSettingStructure.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                objVisualSettingStructure.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                objVisualSettingStructure.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                objVisualSettingStructure.m_strFontName = m_dgvGridView.Font.Name;
                // Size comes from the cell style, which zooming changes, while name and style come
                // from the grid font.
                objVisualSettingStructure.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                objVisualSettingStructure.m_nFontStyle = m_dgvGridView.Font.Style;
                objVisualSettingStructure.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                objVisualSettingStructure.m_stGridColor = m_dgvGridView.GridColor;
                objVisualSettingStructure.m_stColorDownTick = m_DownTickColor;
                objVisualSettingStructure.m_stColorUpTick = m_UpTickColor;
                // The colours in force when the dialog opens are kept, so SetGridColor can later
                // swap them for the newly chosen ones.
                m_UpTickOldColor = m_UpTickColor;
                m_DownTickOldColor = m_DownTickColor;
                objVisualSettingStructure.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                objVisualSettingStructure.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                objVisualSettingStructure.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                objVisualSettingStructure.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                objVisualSettingStructure.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                objVisualSettingStructure.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                objVisualSettingStructure.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "FillSettingStructure()", objException.Message, 1);
            }
            // If a read fails, the structure is returned only partly filled. The error is logged.
            return objVisualSettingStructure;
        }

        /// <summary>
        /// m_objVisualSettings_SetNewVisualSettings fires when the apply button is clicked
        /// on the opened visual settings window
        /// this function set the visual setting on the window and saves the visual settings
        /// if the save check box is checked
        /// </summary>
        /// <param name="f_objVisualSettings">CVisualSettingStructure object contains visual settings details</param>
        /// <param name="f_bSave">bool true or false</param>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                // Unlike SetVisualSetting, every value is applied as given, with no fallback for
                // empty colours or fonts.
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_UpTickColor = f_objVisualSettings.m_stColorUpTick;
                m_DownTickColor = f_objVisualSettings.m_stColorDownTick;
                m_RowForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                
                Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = objFont;
                // The cell and header fonts are set too, so zooming starts from the new size.
                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor ;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor ;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                // Panel height follows the label's new font size.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
             
                // Repaints existing coloured cells. Those in the old up or down colour move to the
                // new one, and the rest take the row text colour.
                SetGridColor();
                // Stored for workspace saving. The label's LostFocus handler restores its colours
                // from here.
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // The dialog is closed from inside its own apply event. ShowDialog then returns in
                // the click handler, which disposes it.
                m_objVisualSettings.Close();
                // Settings are written under the form name only when the dialog's save option was
                // chosen.
                if (f_bSave)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "m_objVisualSettings_SetNewVisualSettings()", objException.Message, 1);
            }
        }

        private void m_ToolStripMenuItemPrintPreview_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Repaints first, so the grid is up to date when it is captured for printing.
                this.Refresh();
                string m_strWindowCaption = this.Tag.ToString();
                // The same caption is passed for both printer title arguments.
                SetPrinterParameters(m_dgvGridView, TICKERPLANT_KEY_INDICES_FORM_CAPTION, TICKERPLANT_KEY_INDICES_FORM_CAPTION);
                PrintPreview();

            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "m_ToolStripMenuItemPrintPreview_Click()", objException.Message, 1);
            }
        }

        private void m_ToolStripMenuItemPrint_Click(object sender, System.EventArgs e)
        {
            try
            {
                string m_strWindowCaption = this.Tag.ToString();
                SetPrinterParameters(m_dgvGridView, TICKERPLANT_KEY_INDICES_FORM_CAPTION, TICKERPLANT_KEY_INDICES_FORM_CAPTION);
                Print();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "m_ToolStripMenuItemPrint_Click()", objException.Message, 1);
            }
        }

        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Export is enabled only when three checks pass in turn: the user holds the export
                // privilege for this message code, the grid has rows, and the global export switch
                // is on.
                if (CUIFunctions.IsUserPrivilegesAllowed((int)WebServiceConstant.MsgCode.TERMINAL_INDICES_KEY_INDICES_INFO, (int)WebServiceConstant.MsgCodePrivilegesType.ExportToExcel) == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;

                }
                else if (m_dgvGridView.RowCount == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }

                else
                {
                    if (CUIFunctions.ExportToExcel == true)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = true;
                    }
                    else
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                }
                // Re-applies the captured size. MouseDown also calls this handler directly with
                // null arguments.
                this.Size = objSize;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "m_ContextMenuStrip_Opening()", objException.Message, 1);
            }
        }

        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                // Zooming also brings this MDI child to the front.
                this.BringToFront();
                // Convert.ToInt32 rounds to the nearest whole number (an exact .5 goes to the even
                // neighbour), so 8.25 becomes 8. Sizes up to 20 grow by 2, giving 10 from 8, and
                // the largest reachable size is 22.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    // Keeps the workspace copy of the settings in step, so a saved workspace keeps
                    // the zoom level.
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "m_btnZoomIn_Click()", objException.Message, 1);
            }
        }

        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                // Sizes of 10 and above shrink by 2, so from 10 the size goes to 8. At 8 or 9
                // nothing happens.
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
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "m_btnZoomOut_Click()", objException.Message, 1);
            }
        }

        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Stores the new width in the profile slot at the column's display position, not its
            // data index.
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }

        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // A click on the header panel brings the window to the front among the MDI
                // children.
                this.BringToFront();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "m_PanelHeader_MouseUp()", objException.Message, 1);
            }
        }

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "m_dgvGridView_MouseUp()", objException.Message, 1);
            }
        }

        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                // Applies the choice to the grid. All submenu items are then unchecked and only
                // the matching one is checked.
                m_dgvGridView.ScrollBars = f_objScrollBar;
                foreach (ToolStripMenuItem objMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    objMenuItem.Checked = false;
                }
                // The base property keeps the choice for the workspace, and SetAttributes passes
                // it back in here.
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
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "SetScrollBars()", objException.Message, 1);
            }
        }


        /// <summary>
        /// The parent menu item only opens the submenu. The four items below do the work.
        /// </summary>
        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }

        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                // Each scroll-bar item routes to SetScrollBars, which also moves the check mark.
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "m_ToolStripMenuItemScrollBarNone_Click()", objException.Message, 1);
            }
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);

            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "m_ToolStripMenuItemScrollBarHorizontal_Click()", objException.Message, 1);
            }
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "m_ToolStripMenuItemScrollBarVertical_Click()", objException.Message, 1);
            }
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "m_ToolStripMenuItemScrollBarBoth_Click()", objException.Message, 1);
            }
        }

        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Rebuilds the profile after a column is moved, so later width changes land in the
                // right display slot.
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objColumnInfo);
                this.m_objColumnInfo = objColumnInfo;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "m_dgvGridView_ColumnDisplayIndexChanged()", objException.Message, 1);
            }
        }

        /// <summary>
        /// SetAttributes sets the column profile, visual settings, menu states and label
        /// and sends the first request
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                // Marks the next response as the first one, so the callback fills the combo and
                // applies the saved order.
                l_bFirstTime = true;
                // The caption is kept in Tag for the title toggle to read back.
                this.Tag = TICKERPLANT_KEY_INDICES_FORM_CAPTION_DELAYED;
                // A profile already given, for example by a workspace, is kept. Otherwise the
                // saved profile for this form name is read.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                UpdateColumnProfileInGridView(m_objColumnInfo);
                // Asks the next request for the full data set.
                m_nLastUpdateTime = -1;
                // Only the handler is attached here. The timer first runs after the first
                // response.
                StartRefreshTimer();
                this.ContextMenuStrip = m_ContextMenuStrip;
                // Setting Checked raises CheckedChanged only when the value differs from the
                // designer default, and those handlers then apply the header, title, float and
                // label state. The defaults are Header, Title and Label checked and Float
                // unchecked.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                // Workspace settings win when the base has any. Otherwise the saved visual
                // settings for this form name are read and become the workspace copy.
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
                // The first request goes out here. Its response arrives later in
                // CallBackOnMainThread, after the rest of this method has run.
                FormAndProcessRequest();
                // Stores the checked tags in the form GetDescription builds. Removing "'''" and
                // turning '~' into '^' gives the text FillIndicesComboBox can split. For tags 1
                // and 3 the result is "''^''1''^''3".
                string strDescription = GetDescription();
                m_stFilterCriteria.m_strDescr = strDescription.Replace("'''", "").Replace("~", "^");
                // Re-applies the stored scroll-bar choice to the grid and the menu checks.
                SetScrollBars(ScrollBars);
                // Label text and visibility come from the base fields, which workspaces restore.
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "SetAttributes()", objException.Message, 1);
            }
        }

        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemLabel.Checked)
                {
                    m_PanelLabel.Visible = true;
                    // The base flag keeps label visibility for the workspace.
                    m_bIsLabelVisible = true;
                }
                else
                {
                    m_PanelLabel.Visible = false;
                    m_bIsLabelVisible = false;
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "m_ToolStripMenuItemLabel_CheckedChanged()", objException.Message, 1);
            }
        }

        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // The text box forces upper case, so the placeholder is compared in upper case.
                // Selecting it all lets the first keystroke replace it.
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.SelectAll();
                }
                // Menu colours mark the label as being edited. LostFocus puts the workspace
                // colours back.
                m_TxtBoxLabel.BackColor = SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "m_TxtBoxLabel_MouseDown()", objException.Message, 1);
            }
        }

        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter ends editing by moving focus to the body panel, which raises LostFocus.
                if (e.KeyData == Keys.Return)
                {
                    m_PanelBody.Focus();
                    return;
                }
                // Any other key clears the placeholder first, so typed text does not append to it.
                if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.Text = "";
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "m_TxtBoxLabel_KeyDown()", objException.Message, 1);
            }
        }

        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps the base label field current for workspace saving.
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "m_TxtBoxLabel_TextChanged()", objException.Message, 1);
            }
        }

        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Needs m_objVisualSettingWorkSpace to be set, as SetAttributes does. When it is
                // null, the error is logged and the editing colours stay.
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "m_TxtBoxLabel_LostFocus()", objException.Message, 1);
            }
        }

        #endregion

        /// <summary>
        /// BindDataGridView        
        /// binds the grid to all rows or to the rows of the checked indices
        /// </summary>
        private void BindDataGridView()
        {
            try
            {
                // Holds the shared lock while reading the live table, because the background
                // thread rewrites it.
                lock (m_objDataSet)
                {
                    m_strDescription = "";
                    m_strDescription = GetDescription();
                    // The saved selection is overwritten only when something is checked, so
                    // unchecking everything keeps the previous description.
                    if (m_strDescription != "")
                    {
                        m_stFilterCriteria.m_strDescr = m_strDescription.Replace("'''", "").Replace("~", "^");
                    }
                    if (m_strReportType != "" && m_strReportType != null)
                    {
                        // The report type is stored with '~' turned into '|'.
                        m_stFilterCriteria.m_strReportType = m_strReportType.Replace("~", "|"); ;
                    }

                    DataSet objDataset = new DataSet();
                    // The filter is applied to a view over a copy, so filtering never touches the
                    // live table.
                    objDataset = m_objDataSet.Copy();
                    DataView objDataView = new DataView();
                    objDataView = objDataset.Tables[0].DefaultView;
                    string strFilterExpression = "";
                    // With "All" checked, the grid is bound to the live table itself and no filter
                    // is set.
                    if (m_objListCheck.Contains(TERMINAL_INDICES_COMBOBOX_FIRST_KEY))
                    {
                        m_dgvGridView.DataSource = null;
                        if (m_objDataTableTemp.Rows.Count == 0)
                        {
                            m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                        }
                        else
                        {
                            m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                        }

                        // Key and SymbolForChart are bound only to carry chart data, so they are
                        // hidden after each binding.
                        if (m_dgvGridView.Columns.Contains("Key"))
                        {
                            m_dgvGridView.Columns["Key"].Visible = false;
                        }
                        if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                        {
                            m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                        }
                    }
                    else
                    {
                        // Builds an IN filter on index names, doubling single quotes as DataView
                        // expressions require. Names A and O'B give "IndexName in ('A','O''B')".
                        // With nothing checked, this branch does nothing and the grid binding is
                        // left as it was.
                        if (m_objListCheck.Count > 0)
                        {
                            strFilterExpression = "IndexName in (";

                            foreach (DictionaryEntry de in m_objListCheck)
                            {
                                strFilterExpression = strFilterExpression + "'" + Convert.ToString(de.Value).Replace("'", "''") + "',";
                            }
                            // Drops the comma after the last name before closing the list.
                            strFilterExpression = strFilterExpression.Substring(0, strFilterExpression.Length - 1);
                            strFilterExpression += ")";
                            objDataView.RowFilter = strFilterExpression;
                            m_dgvGridView.DataSource = null;
                            m_dgvGridView.DataSource = objDataView;
                            // The bound view is kept so sorts and drops in filtered mode work on
                            // the same rows.
                            m_objTempDataView = objDataView;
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
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "BindDataGridView()", objException.Message, 3);
            }
        }

        /// <summary>
        /// GetDescription
        /// returns the keys of the checked indices from m_objListCheck as one string
        /// </summary>
        /// <returns>String</returns>
        private string GetDescription()
        {
            string strColName = "";
            try
            {
                // Hashtable order is not defined, so the tags may come out in any order.
                // FillIndicesComboBox matches them as a set.
                if (m_objListCheck.Count != 0)
                {
                    foreach (DictionaryEntry de in m_objListCheck)
                    {
                        // Each tag is prefixed with "''~''". Tags 1 and 3 give "''~''1''~''3".
                        strColName = strColName + "''~''" + Convert.ToString(de.Key);
                    }
                }
                if (strColName != "")
                {
                    // Wrapped in triple quotes, giving "'''''~''1''~''3'''". An empty selection
                    // returns an empty string.
                    strColName = "'''" + strColName + "'''";
                }

            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "GetDescription()", objException.Message, 3);
            }
            return strColName;
        }


        #region Event Handlers
        /// <summary>
        /// m_ToolStripMenuItemCopyObject_Click fires on click Event of the copy Object
        /// this firs the copy object
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Raises the base copy event with this window as the object to copy.
                this.fireEventCopyObject(this);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "m_ToolStripMenuItemCopyObject_Click()", objException.Message, 1);
            }
        }

        /// <summary>
        /// m_ToolStripMenuItemCutObject_Click fires on click event of the cut Object
        /// this fires the cut object
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Raises the base cut event with this window as the object to cut.
                this.fireEventCutObject(this);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "m_ToolStripMenuItemCutObject_Click()", objException.Message, 1);
            }
        }

        /// <summary>
        /// m_ToolStripMenuItemClose_Click fires on clikc Event of the close btn 
        /// this closes the form and will calls formClosedEvent
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which stops the refresh timer.
            this.Close();
        }

        /// <summary>
        /// m_ToolStripMenuItemMinimize_Click fires on click event of minimize btn
        /// this forms the window to Minimaze window state
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            // The flags record the state so Restore knows which way to go.
            this.WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        /// <summary>
        /// m_ToolStripMenuItemMaximize_Click fires on click event of the maximze button
        /// this forms the window size to the maximum limit of the master window
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;
            if (!m_bMaximize)
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                }
                // Marks the window maximized and not minimized. The base Maximise then sizes it.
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

        /// <summary>
        /// m_ToolStripMenuItemRestore_Click fires on click event of the Restore Button
        /// this will sets the size and location of the window to the default state
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // A window just loaded from a workspace goes back to its default size and location
            // once, and the flag is then cleared.
            if (m_bCheckWorkSpaceLoad)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                // Otherwise, a minimized window that was not maximized is maximized, and a
                // maximized window returns to its saved restore size and location.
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

        }

        #endregion

        /// <summary>  
        /// uses:
        /// 1) adds the Key and SymbolForChart columns when missing
        /// 2) sets the SymbolForChart of each row from its index name
        /// 3) builds the chart key ExchangeId|InstrumentType|RegionCode|NFTCode|IndexSymbol for each row
        /// and adds it to m_objArrayKeyCollection
        /// 4) replaces zero values by DBNull
        /// </summary>
        private void CreateChartKey()
        {
            // ProcessFunctionAsync calls this while already holding the same lock on the same
            // thread. C# locks are re-entrant, so this does not block.
            lock (m_objDataSet)
            {
                try
                {
                    int nNFTICodeForTickerPlant = 0;
                    int nRegionCode = 0;
                    string strIndexSymbol = "";
                    string strIndicesName = "";
                    string strSymbolForChartKey = "";
                    // The key list is rebuilt from scratch for every response.
                    m_objArrayKeyCollection.Clear();
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        // The two columns are added as string columns when the response lacks
                        // them.
                        if (!m_objDataSet.Tables[0].Columns.Contains("Key"))
                            m_objDataSet.Tables[0].Columns.Add("Key");
                        if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
                            m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                        // Each row gets its index name copied into SymbolForChart and a chart key
                        // built from its region, NFT code and index symbol.
                        for (int nRowCount = 0; nRowCount < m_objDataSet.Tables[0].Rows.Count; nRowCount++)
                        {
                             if (m_objDataSet.Tables[0].Columns.Contains("IndexName"))
                             {
                                 strIndicesName = m_objDataSet.Tables[0].Rows[nRowCount]["IndexName"].ToString();
                                 m_objDataSet.Tables[0].Rows[nRowCount]["SymbolForChart"] = strIndicesName;
                             }
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                            {
                                nNFTICodeForTickerPlant = Convert.ToInt32(m_objDataSet.Tables[0].Rows[nRowCount][TERMINAL_COLUMN_NFTCODE]);
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_REGION_CODE))
                            {
                                nRegionCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[nRowCount][TERMINAL_COLUMN_REGION_CODE]);
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINDEX_SYMBOL))
                            {
                                strIndexSymbol = Convert.ToString(m_objDataSet.Tables[0].Rows[nRowCount][TERMINAL_COLUMN_SINDEX_SYMBOL]);
                            }

                            // Key format: exchange id, instrument type, region, NFT code and
                            // symbol, joined by '|'. The first two are fixed enum values. Region
                            // 2, code 15 and symbol ABC give "<exchange>|<instrument>|2|15|ABC".
                            strSymbolForChartKey = Convert.ToString((int)WebServiceConstant.ExchangeIDEnum.BSESENSE) + Convert.ToString('|')
                                                 + Convert.ToString((int)WebServiceConstant.FTInstrumentType.KeyIndicesEquity) + Convert.ToString('|')
                                                 + Convert.ToString(nRegionCode) + Convert.ToString('|')
                                                 + Convert.ToString(nNFTICodeForTickerPlant) + Convert.ToString('|')
                                                 + Convert.ToString(strIndexSymbol);
                            m_objDataSet.Tables[0].Rows[nRowCount]["Key"] = strSymbolForChartKey;
                            m_objArrayKeyCollection.Add(strSymbolForChartKey);
                            // Every numeric cell equal to zero becomes DBNull, so zero shows as
                            // blank and is skipped by the colour rules. Non-numeric or null cells
                            // make Convert throw, and the empty catch passes over them.
                            for (int nCol = 0; nCol < m_objDataSet.Tables[0].Columns.Count; nCol++)
                            {
                                try
                                {
                                    if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[nRowCount][nCol]) == 0)
                                    {
                                        m_objDataSet.Tables[0].Rows[nRowCount][nCol] = System.DBNull.Value;
                                    }
                                }
                                catch (Exception)
                                {

                                }
                            }
                        }
                    }
                }
                catch (Exception objException)
                {
                    CErrorLog.WriteLog("CFrmKeyIndices", "CreateChartKey()", objException.Message, 1);
                }
            }
        }

        /// <summary>
        /// mouseMove event handler
        /// </summary>
        /// <param name="sender">sender object of the m_dgvGridView control</param>
        /// <param name="e">MouseEventArgs object</param>
        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // A left-button move over a selected row starts a move drag. Full-row selection
                // makes SelectedRows hold the row that was clicked.
                if ((e.Button == MouseButtons.Left) && m_dgvGridView.SelectedRows.Count > 0)
                {
                    m_objDataGridViewRow = m_dgvGridView.SelectedRows[0];
                    m_nRowIndex = m_dgvGridView.SelectedRows[0].Index;
                    // The row's accessibility text is used only as the drag payload. DragDrop
                    // takes the row from m_nRowIndex.
                    string strRow = m_objDataGridViewRow.AccessibilityObject.Value;
                    
                    // DoDragDrop blocks until the drop ends, so DragDrop runs before this call
                    // returns.
                    m_dgvGridView.DoDragDrop(strRow, DragDropEffects.Move);
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "m_dgvGridView_MouseMove()", objException.Message, 1);
            }
        }

        /// <summary>
        /// m_ToolStripMenuItemChart_Click fires on chart button click
        /// fireApplychartevent
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void m_ToolStripMenuItemChart_Click(object sender, System.EventArgs e)
        {
            // A chart is requested only with at least one row and more than two columns.
            if ((this.m_dgvGridView.RowCount > 0) && (this.m_dgvGridView.ColumnCount > 2))
            {
                string str = "";
                string strSymbolForChart = "";
                string strSymbolChartKey = "";

                if (this.m_dgvGridView.SelectedCells.Count > 0)
                {
                    // Uses the row of the first selected cell. MouseDown selects the cell under a
                    // right-click, so the Chart item acts on that row.
                    int nRowIndex = this.m_dgvGridView.SelectedCells[0].RowIndex;
                    if ((this.m_dgvGridView.Rows[nRowIndex].Cells["Key"].Value != null) & (this.m_dgvGridView.Rows[nRowIndex].Cells["Key"].Value != (object)""))
                    {
                        str = this.m_dgvGridView.Rows[nRowIndex].Cells["Key"].Value.ToString();
                    }
                    if ((this.m_dgvGridView.Rows[nRowIndex].Cells["SymbolForChart"].Value != null) & (this.m_dgvGridView.Rows[nRowIndex].Cells["SymbolForChart"].Value != (object)""))
                    {
                        strSymbolForChart = this.m_dgvGridView.Rows[nRowIndex].Cells["SymbolForChart"].Value.ToString();
                    }
                    strSymbolChartKey = strSymbolForChart;
                    // Raises the base chart event with the row's key and display symbol. The
                    // message and view types come from the fields.
                    fireApplychartevent(m_nMsgType, m_strViewType, str, strSymbolChartKey);
                }
            }

        }

        /// <summary>
        /// m_dgvGridView_MouseDown Fires on mouseDown event of the dgGridView
        /// on a right click it calls m_ContextMenuStrip_Opening and selects the clicked cell
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">MouseEventArgs</param>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Refreshes the export item's enabled state before the menu shows.
                    m_ContextMenuStrip_Opening(null, null);

                    DataGridView.HitTestInfo objHitTest = m_dgvGridView.HitTest(e.X, e.Y);

                    // HitTest returns -1 for headers and empty space, so only real cells get
                    // selected.
                    if (objHitTest.RowIndex >= 0 && objHitTest.ColumnIndex >= 0)
                    {
                        m_dgvGridView[objHitTest.ColumnIndex, objHitTest.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "m_dgvGridView_MouseDown()", objException.Message, 1);
            }
        }

        /// <summary>
        /// m_dgvGridView_CellPainting fires when a cell is painted
        /// 1) change the forecolor of the TERMINAL_COLUMN_INDEX_CHANGE Column by using rowvalue "Up Color", "Down Color"
        /// 2) change the forecolor of the TERMINAL_COLUMN_INDEX_PERCENTCHANGE Column by using rowvalue "Up Color", "Down Color"
        /// 3) change the forecolor of the TERMINAL_COLUMN_INDEX_VALUE Column by comparing with the previous value
        /// </summary>
        /// <param name="sender">sender the object of the DataGridView</param>
        /// <param name="e">DataGridViewCellPaintingEventArgs</param>
        private void m_dgvGridView_CellPainting(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Skips header cells, which have -1 indexes.
                if ((e.RowIndex > -1) & (e.ColumnIndex > -1))
                {
                    // A positive change takes the up colour and a negative one the down colour.
                    // Zero keeps whatever colour the cell already had.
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

                    // Percent change is coloured by the same sign rule.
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
                    // The value column is compared with the same Key's value from the previous
                    // response. It is coloured only when both values exist.
                    if (m_dgvGridView.Columns.Contains("Key") && m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_INDEX_VALUE) && m_dgvGridView["Key", e.RowIndex].Value != System.DBNull.Value && m_objKeyValueHash.ContainsKey(m_dgvGridView["Key", e.RowIndex].Value) && m_dgvGridView[TERMINAL_COLUMN_INDEX_VALUE, e.RowIndex].Value != System.DBNull.Value)
                    {
                        // If the previous value was 100.5 and the new one is 101, the cell shows
                        // the up colour. If the new one is 100, it shows the down colour. Equal
                        // values take the default row text colour.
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
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "m_dgvGridView_MouseDown()", objException.Message, 1);
            }
        }

        /// <summary>
        /// change the forecolore according to the condition applies
        /// </summary>
        private void SetGridColor()
        {

            try
            {
                // Every row's three coloured columns are checked against the colours that were
                // current when the dialog opened.
                for (int nRowCount = 0; nRowCount < m_dgvGridView.Rows.Count; nRowCount++)
                {
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_INDEX_CHANGE))
                    {

                        // A cell in the old up colour takes the new up colour, and one in the old
                        // down colour takes the new down colour. Any other cell gets the row text
                        // colour.
                        if (m_UpTickOldColor == m_dgvGridView[TERMINAL_COLUMN_INDEX_CHANGE, nRowCount].Style.ForeColor)
                        {
                            m_dgvGridView[TERMINAL_COLUMN_INDEX_CHANGE, nRowCount].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView[TERMINAL_COLUMN_INDEX_CHANGE, nRowCount].Style.ForeColor)
                        {
                            m_dgvGridView[TERMINAL_COLUMN_INDEX_CHANGE, nRowCount].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView[TERMINAL_COLUMN_INDEX_CHANGE, nRowCount].Style.ForeColor = m_RowForeColor;
                        }
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_INDEX_PERCENTCHANGE))
                    {
                        if (m_UpTickOldColor == m_dgvGridView[TERMINAL_COLUMN_INDEX_PERCENTCHANGE, nRowCount].Style.ForeColor)
                        {
                            m_dgvGridView[TERMINAL_COLUMN_INDEX_PERCENTCHANGE, nRowCount].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView[TERMINAL_COLUMN_INDEX_PERCENTCHANGE, nRowCount].Style.ForeColor)
                        {
                            m_dgvGridView[TERMINAL_COLUMN_INDEX_PERCENTCHANGE, nRowCount].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView[TERMINAL_COLUMN_INDEX_PERCENTCHANGE, nRowCount].Style.ForeColor = m_RowForeColor;
                        }
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_INDEX_VALUE))
                    {
                        if (m_UpTickOldColor == m_dgvGridView[TERMINAL_COLUMN_INDEX_VALUE, nRowCount].Style.ForeColor)
                        {
                            m_dgvGridView[TERMINAL_COLUMN_INDEX_VALUE, nRowCount].Style.ForeColor = m_UpTickColor;
                        }
                        else if (m_DownTickOldColor == m_dgvGridView[TERMINAL_COLUMN_INDEX_VALUE, nRowCount].Style.ForeColor)
                        {
                            m_dgvGridView[TERMINAL_COLUMN_INDEX_VALUE, nRowCount].Style.ForeColor = m_DownTickColor;
                        }
                        else
                        {
                            m_dgvGridView[TERMINAL_COLUMN_INDEX_VALUE, nRowCount].Style.ForeColor = m_RowForeColor;
                        }
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "SetGridColor()", objException.Message, 1);
            }
        }
        #region Async Events
        /// <summary>
        /// ProcessFunctionAsync
        /// overide method
        /// runs on the background thread: keeps the previous index values and fetches the new data
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            // Runs on the background thread while holding the shared lock, so the UI thread cannot
            // bind or reorder mid-update.
            lock (m_objDataSet)
            {
                m_objDataSetTemp = m_objDataSet.Copy();
                // Before the fetch, each row's current index value is saved under its Key.
                // CellPainting later compares the new values against these. If Keys repeat, the
                // first one wins.
                m_objKeyValueHash.Clear();
                if (m_objDataSet.Tables.Count != 0 && m_objDataSet.Tables[0].Columns.Count != 0 && m_objDataSet.Tables[0].Columns.Contains("Key"))
                {
                    for (int nCount = 0; nCount < m_objDataSet.Tables[0].Rows.Count; nCount++)
                    {
                        if (!m_objKeyValueHash.ContainsKey(m_objDataSet.Tables[0].Rows[nCount]["Key"]))
                        {
                            m_objKeyValueHash.Add(m_objDataSet.Tables[0].Rows[nCount]["Key"], m_objDataSet.Tables[0].Rows[nCount][TERMINAL_COLUMN_INDEX_VALUE]);

                        }
                    }
                }
                // The base event sends m_stRequestStructure and replaces m_objDataSet through the
                // ref argument with the response.
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                if (m_objDataSet != null && m_objDataSet.Tables.Count != 0)
                {
                    // Keys are added right after the fetch, so the callback and the painting code
                    // can match rows by Key.
                    CreateChartKey();
                }
            }
        }

        /// <summary>
        /// CallBackOnMainThread
        /// uses:      
        /// 1) fills the indices combo box on the first response
        /// 2) restores the saved row order from the report type
        /// 3) sets the dataSource of the datagridview and calls the bindDataGridView
        /// 4) sets the caption and the last update time
        /// 5) hides the front panel and starts the refresh timer
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                lock (m_objDataSet)
                {
                    // A copy of every response is kept for drag-and-drop in "All" mode.
                    m_objDataSetCopy = m_objDataSet.Copy();
                    if (m_objDataSet != null)
                    {
                        m_objKeyValueHashTemp.Clear();
                        if (m_objDataSet.Tables.Count != 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                        {
                            string[] strAryKeyCollection;
                            ArrayList objArray = null;
                            if (l_bFirstTime == true)
                            {

                                // The combo is filled only from the first response. Later
                                // responses keep the user's choices.
                                FillIndicesComboBox();

                            }
                            // The saved order is read once. '~' is turned back into '|', and the
                            // string is split on '@'. The first, empty element is dropped because
                            // the string starts with '@', so "@k1@k2" gives k1, k2.
                            if (l_bFirstTime == true && this.m_strReportType != null)
                            {
                                this.m_strReportType = this.m_strReportType.Replace('~', '|');
                                strAryKeyCollection = this.m_strReportType.Split('@');
                                objArray = new ArrayList(strAryKeyCollection);
                                objArray.RemoveAt(0);
                                m_objArrayKeyCollectionTemp = objArray;
                            }
                            // Unbinds before rows are rearranged under the grid.
                            m_dgvGridView.DataSource = null;

                            // Hashtable.Add throws on a duplicate Key; the catch below logs it and
                            // still restarts the refresh timer.
                            for (int nCount = 0; nCount < m_objDataSet.Tables[0].Rows.Count; nCount++)
                            {
                                m_objKeyValueHashTemp.Add(m_objDataSet.Tables[0].Rows[nCount]["Key"], m_objDataSet.Tables[0].Rows[nCount]);
                            }


                            // Copying and then clearing gives an empty table with the live schema.
                            m_objDataTableTemp = m_objDataSet.Tables[0].Copy();
                            m_objDataTableTemp.Clear();
                            DataRow moveRow = null;
                            // Rows named in the saved order are imported first, in that order.
                            foreach (string strKeyTemp in m_objArrayKeyCollectionTemp)
                            {
                                moveRow = m_objDataTableTemp.NewRow();
                                moveRow = (DataRow)m_objKeyValueHashTemp[strKeyTemp];
                                m_objDataTableTemp.ImportRow(moveRow);
                            }

                            // When the saved order matched rows, the remaining rows follow in
                            // response order. For response A, B, C and saved order C, A, the
                            // result is C, A, B, and the live table is cleared to be refilled.
                            if (m_objDataTableTemp.Rows.Count > 0)
                            {
                                foreach (DataRow objRow in m_objDataSet.Tables[0].Rows)
                                {
                                    if (!m_objArrayKeyCollectionTemp.Contains(Convert.ToString(objRow["Key"])))
                                    {
                                        m_objDataTableTemp.ImportRow(objRow);
                                    }
                                }
                                m_objDataSet.Tables[0].Clear();
                            }
                            // Copies the reordered rows back into the live table. If no saved
                            // order applied, the temp table is empty and the live table stays as
                            // received.
                            for (int nCount = 0; nCount < m_objDataTableTemp.Rows.Count; nCount++)
                            {

                                moveRow = m_objDataSet.Tables[0].NewRow();
                                moveRow = m_objDataTableTemp.Rows[nCount];
                                m_objDataSet.Tables[0].ImportRow(moveRow);

                            }
                            // The grid is rebound here only after a reorder. Otherwise
                            // BindDataGridView does the binding.
                            if (m_objDataTableTemp.Rows.Count > 0)
                            {
                                m_dgvGridView.DataSource = m_objDataSet.Tables[0]; ;
                            }
                            if (m_dgvGridView.Columns.Contains("Key"))
                            {
                                m_dgvGridView.Columns["Key"].Visible = false;
                            }
                            if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                            {
                                m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                            }
                            // Re-applies the combo filter on top of the fresh data.
                            BindDataGridView();
                        }
                        if (IsTitleVisible == true)
                        {
                            this.Text = TICKERPLANT_KEY_INDICES_FORM_CAPTION_DELAYED;
                        }
                        this.Tag = TICKERPLANT_KEY_INDICES_FORM_CAPTION_DELAYED;
                        // The second table's MaxTimeStamp becomes the value sent in the next
                        // request's filter. It is used only when the table, row and column exist
                        // and the value is neither null nor empty.
                        if (m_objDataSet.Tables.Count > 1 && m_objDataSet.Tables[1].Rows.Count > 0 && m_objDataSet.Tables[1].Columns.Contains("MaxTimeStamp") && m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"] != System.DBNull.Value && Convert.ToString(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]) != "")
                        {
                            m_nLastUpdateTime = Convert.ToInt32(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]);
                        }
                    }
                }
                // Hides the base front panel once data has come back.
                m_PanelFront.Visible = false;
                // The timer is restarted only for a visible, undisposed window. Hiding the window
                // stops it in VisibleChanged.
                if (this.Visible && !this.IsDisposed)
                {
                    m_objRefreshTimer.Start();
                }
                // Cleared here and in the catch, so the first-response work happens once even if
                // this callback fails.
                l_bFirstTime = false;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "CallBackOnMainThread()", objException.Message, 1);
                if (this.Visible && !this.IsDisposed)
                {
                    m_objRefreshTimer.Start();
                }
                l_bFirstTime = false;
                
            }
        }

        private  void m_dgvGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header clicks behave differently in filtered mode and in "All" mode. Only "All"
                // mode rebinds to a detached sorted table and records the order.
                if (!m_objListCheck.Contains(TERMINAL_INDICES_COMBOBOX_FIRST_KEY))
                {
                    // RowIndex -1 means a header was clicked.
                    if (e.ColumnIndex > -1 && e.RowIndex == -1)
                    {
                        // A sort replaces any saved or dragged row order.
                        m_objKeyValueHashTemp.Clear();
                        m_objArrayKeyCollectionTemp.Clear();
                        m_strKeyTemp = "";
                        m_objSortDirection = ListSortDirection.Ascending;
                        // Clicking the same header again flips the direction. For example, Price
                        // gives ascending, Price again gives descending, and Name then starts over
                        // at ascending.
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
                        // Sorts through the grid's bound list, since the columns are in
                        // programmatic sort mode.
                        m_dgvGridView.Sort(m_dgvGridView.Columns[e.ColumnIndex], m_objSortDirection);
                        m_bIsSortApply = true;

                        if (m_nClickCount % 2 != 0)
                        {

                            // The kept filtered view is sorted the same way, and a table copy is
                            // taken so a later drag starts from the sorted rows.
                            m_objTempDataView.Sort = m_dgvGridView.Columns[e.ColumnIndex].Name + " asc";
                            m_objDatatableDragDropTemp = m_objTempDataView.ToTable();
                        }
                        else
                        {
                            m_objTempDataView.Sort = m_dgvGridView.Columns[e.ColumnIndex].Name + " desc";
                            m_objDatatableDragDropTemp = m_objTempDataView.ToTable();

                        }
                    }
                }
                else
                {
                    if (e.ColumnIndex > -1 && e.RowIndex == -1)
                    {
                        m_objDatatableDragDropTemp.Clear();
                        m_objKeyValueHashTemp.Clear();
                        m_objArrayKeyCollectionTemp.Clear();
                        m_strKeyTemp = "";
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

                        // Hashtable.Add throws on a duplicate Key, and the catch then logs the
                        // error and aborts the rest of the sort bookkeeping.
                        for (int nCount = 0; nCount < m_objDataSet.Tables[0].Rows.Count; nCount++)
                        {
                            m_objKeyValueHashTemp.Add(m_objDataSet.Tables[0].Rows[nCount]["Key"], m_objDataSet.Tables[0].Rows[nCount]);
                        }
                        m_objDataTableTemp = m_objDataSet.Tables[0].Copy();
                        // The view is the live table's default view, so the sort below also orders
                        // the live rows as seen through it.
                        m_objTempDataView = m_objDataSet.Tables[0].DefaultView;

                        if (m_nClickCount % 2 != 0)
                        {
                            m_objTempDataView.Sort = m_dgvGridView.Columns[e.ColumnIndex].Name + " asc";
                            m_objDatatableDragDropTemp = m_objTempDataView.ToTable();
                            // The grid is bound to a detached sorted copy. The sort also goes onto
                            // the callback copy's view, which DragDrop takes its rows from.
                            m_dgvGridView.DataSource = m_objDatatableDragDropTemp;
                            m_objDataSetCopy.Tables[0].DefaultView.Sort = m_dgvGridView.Columns[e.ColumnIndex].Name + " asc";
                        }
                        else
                        {
                            m_objTempDataView.Sort = m_dgvGridView.Columns[e.ColumnIndex].Name + " desc";
                            m_objDatatableDragDropTemp = m_objTempDataView.ToTable();
                            m_dgvGridView.DataSource = m_objDatatableDragDropTemp;
                            m_objDataSetCopy.Tables[0].DefaultView.Sort = m_dgvGridView.Columns[e.ColumnIndex].Name + " desc";

                        }
                        int nNFTICodeForTickerPlant = 0;
                        int nRegionCode = 0;
                        string strIndexSymbol = "";
                        string strIndicesName = "";
                        string strSymbolForChartKey = "";
                        // The sorted rows are copied into an array first. Writing Key or blanking
                        // values below can move rows within a sorted view, and the array keeps the
                        // order fixed.
                        DataRow[] objSortedRows = new DataRow[m_objTempDataView.Count];
                        for (int nIndex = 0; nIndex < objSortedRows.Length; nIndex++)
                        {
                            objSortedRows[nIndex] = m_objTempDataView[nIndex].Row;
                        }
                        // The same key format as CreateChartKey is rebuilt for each row, and the
                        // keys are collected in sorted order.
                        for (int nRowCount = 0; nRowCount < m_objTempDataView.Count; nRowCount++)
                        {
                            if (m_objTempDataView.Table.Columns.Contains("IndexName"))
                            {
                                strIndicesName = objSortedRows[nRowCount]["IndexName"].ToString();
                                objSortedRows[nRowCount]["SymbolForChart"] = strIndicesName;
                            }
                            if (m_objTempDataView.Table.Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                            {
                                nNFTICodeForTickerPlant = Convert.ToInt32(objSortedRows[nRowCount][TERMINAL_COLUMN_NFTCODE]);
                            }
                            if (m_objTempDataView.Table.Columns.Contains(TERMINAL_COLUMN_REGION_CODE))
                            {
                                nRegionCode = Convert.ToInt32(objSortedRows[nRowCount][TERMINAL_COLUMN_REGION_CODE]);
                            }
                            if (m_objTempDataView.Table.Columns.Contains(TERMINAL_COLUMN_SINDEX_SYMBOL))
                            {
                                strIndexSymbol = Convert.ToString(objSortedRows[nRowCount][TERMINAL_COLUMN_SINDEX_SYMBOL]);
                            }


                            strSymbolForChartKey = Convert.ToString((int)WebServiceConstant.ExchangeIDEnum.BSESENSE) + Convert.ToString('|')
                                                 + Convert.ToString((int)WebServiceConstant.FTInstrumentType.KeyIndicesEquity) + Convert.ToString('|')
                                                 + Convert.ToString(nRegionCode) + Convert.ToString('|')
                                                 + Convert.ToString(nNFTICodeForTickerPlant) + Convert.ToString('|')
                                                 + Convert.ToString(strIndexSymbol);
                            objSortedRows[nRowCount]["Key"] = strSymbolForChartKey;
                            m_objArrayKeyCollectionTemp.Add(strSymbolForChartKey);
                            // Builds the order as "@k1@k2…", the same shape CallBackOnMainThread
                            // splits on '@'.
                            m_strKeyTemp = m_strKeyTemp + "@" + strSymbolForChartKey;
                            for (int nCol = 0; nCol < m_objTempDataView.Table.Columns.Count; nCol++)
                            {
                                try
                                {
                                    // Zeros become DBNull again, as in CreateChartKey.
                                    if (Convert.ToDecimal(objSortedRows[nRowCount][nCol]) == 0)
                                    {
                                        objSortedRows[nRowCount][nCol] = System.DBNull.Value;
                                    }
                                }
                                catch (Exception)
                                {

                                }
                            }
                        }
                        // The sorted order is stored in the filter criteria so it is saved with
                        // the window.
                        m_stFilterCriteria.m_strReportType = m_strKeyTemp;
                        m_objDataTableTemp.Clear();


                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmKeyIndices", "m_dgvGridView_CellClick()", objException.Message, 1);

            }
        }

        private void CFrmKeyIndices_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // Showing the window again after it was hidden sends a fresh request and starts
                // polling. The first show after Load is skipped because SetAttributes already sent
                // a request.
                if (!m_bIsFormAndProcessCalled)
                {
                    FormAndProcessRequest();
                    m_objRefreshTimer.Start();
                }
            }
            else
            {
                // Polling stops while the window is hidden.
                m_objRefreshTimer.Stop();

            }
            // Cleared after every change, so only the first VisibleChanged after Load is skipped.
            m_bIsFormAndProcessCalled = false;
        }

        /// <summary>
        /// DragEnter on the dataGridView m_dgvGridView 
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">DragEventArgs</param>
        private void m_dgvGridView_DragEnter(object sender, DragEventArgs e)
        {
            // Accepts any drag as a move, so DragDrop fires for rows dragged within the grid.
            e.Effect = DragDropEffects.Move;

        }

        private  void m_dgvGridView_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                int nDisplayIndex;
                // Drop coordinates arrive in screen terms and are turned into grid coordinates. A
                // drop outside the rows gives -1 and does nothing.
                Point location = m_dgvGridView.PointToClient(new Point(e.X, e.Y));
                nDisplayIndex = m_dgvGridView.HitTest(location.X, location.Y).RowIndex;
                if (e.Effect == DragDropEffects.Move && nDisplayIndex >= 0)
                {
                    DataRow dr;
                    if (!m_bIsSortApply)
                    {
                        DataRowView drv = m_dgvGridView.Rows[m_nRowIndex].DataBoundItem as DataRowView;
                        dr = drv.Row;
                    }
                    

                    // The default source is the live table, used when the grid shows all rows
                    // unsorted.
                    m_objDataTableDragDrop = m_objDataSet.Tables[0];

                    // In filtered mode, the drop works on the filtered rows, or on the last
                    // reordered table if one exists.
                    if (m_objTempDataView.Count > 0 && !m_objListCheck.Contains(TERMINAL_INDICES_COMBOBOX_FIRST_KEY))
                    {
                        m_objDataTableDragDrop = m_objTempDataView.ToTable();
                        if (m_objDatatableDragDropTemp.Rows.Count > 0)
                        {
                            m_objDataTableDragDrop = m_objDatatableDragDropTemp;
                        }
                    }
                    // In a sorted "All" view, both directions take the sorted callback copy, or
                    // the last reordered table if one exists.
                    if (m_bIsSortApply)
                    {
                        if (m_nClickCount % 2 != 0 && m_objListCheck.Contains(TERMINAL_INDICES_COMBOBOX_FIRST_KEY))
                        {
                            m_objDataTableDragDrop = m_objDataSetCopy.Tables[0].DefaultView.ToTable();
                            if (m_objDatatableDragDropTemp.Rows.Count > 0)
                            {
                                m_objDataTableDragDrop = m_objDatatableDragDropTemp;
                            }
                        }
                        else if (m_nClickCount % 2 == 0 && m_objListCheck.Contains(TERMINAL_INDICES_COMBOBOX_FIRST_KEY))
                        {
                            m_objDataTableDragDrop = m_objDataSetCopy.Tables[0].DefaultView.ToTable();
                            if (m_objDatatableDragDropTemp.Rows.Count > 0)
                            {
                                m_objDataTableDragDrop = m_objDatatableDragDropTemp;
                            }
                        }
                    }

                    lock (m_objDataSet)
                    {
                        // The row at the drag-start index is moved. Its values are cloned before
                        // removal and written back after, so the detached row still carries them
                        // when reinserted.
                        DataRow moveRow = m_objDataTableDragDrop.Rows[m_nRowIndex];
                        moveRow.BeginEdit();
                        object[] temp = (object[])moveRow.ItemArray.Clone();
                        m_objDataTableDragDrop.Rows.RemoveAt(m_nRowIndex);

                        moveRow.ItemArray = temp;
                        DataRow dr1 = m_objDataTableDragDrop.NewRow();
                        dr1 = moveRow;
                        if (m_bIsSortApply)
                        {
                            dr1.BeginEdit();
                        }
                        // Inserts at the hovered row. Dragging row 4 onto row 1 puts it at 1 and
                        // shifts the old rows 1–3 down one place.
                        m_objDataTableDragDrop.Rows.InsertAt(dr1, nDisplayIndex);

                        // The reordered copy becomes the grid source and the starting table for
                        // the next drag.
                        m_objDatatableDragDropTemp = m_objDataTableDragDrop.Copy();
                    }
                    m_dgvGridView.DataSource = m_objDatatableDragDropTemp;


                    // Reselects the moved row at its new position.
                    m_dgvGridView.Rows[nDisplayIndex].Selected = true;

                    #region Setting Up ChartKey from Re-Ordered rows
                    int nNFTICodeForTickerPlant = 0;
                    int nRegionCode = 0;
                    string strIndexSymbol = "";
                    string strIndicesName = "";
                    string strSymbolForChartKey = "";
                    // Keys are rebuilt in the new order, and zeros are blanked as in
                    // CreateChartKey.
                    m_objArrayKeyCollectionTemp.Clear();
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        if (!m_objDatatableDragDropTemp.Columns.Contains("Key"))
                            m_objDatatableDragDropTemp.Columns.Add("Key");
                        if (!m_objDatatableDragDropTemp.Columns.Contains("SymbolForChart"))
                            m_objDatatableDragDropTemp.Columns.Add("SymbolForChart");
                        m_strKeyTemp = "";
                        for (int nRowCount = 0; nRowCount < m_objDatatableDragDropTemp.Rows.Count; nRowCount++)
                        {
                            if (m_objDatatableDragDropTemp.Columns.Contains("IndexName"))
                            {
                                strIndicesName = m_objDatatableDragDropTemp.Rows[nRowCount]["IndexName"].ToString();
                                m_objDatatableDragDropTemp.Rows[nRowCount]["SymbolForChart"] = strIndicesName;
                            }
                            if (m_objDatatableDragDropTemp.Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                            {
                                nNFTICodeForTickerPlant = Convert.ToInt32(m_objDatatableDragDropTemp.Rows[nRowCount][TERMINAL_COLUMN_NFTCODE]);
                            }
                            if (m_objDatatableDragDropTemp.Columns.Contains(TERMINAL_COLUMN_REGION_CODE))
                            {
                                nRegionCode = Convert.ToInt32(m_objDatatableDragDropTemp.Rows[nRowCount][TERMINAL_COLUMN_REGION_CODE]);
                            }
                            if (m_objDatatableDragDropTemp.Columns.Contains(TERMINAL_COLUMN_SINDEX_SYMBOL))
                            {
                                strIndexSymbol = Convert.ToString(m_objDatatableDragDropTemp.Rows[nRowCount][TERMINAL_COLUMN_SINDEX_SYMBOL]);
                            }

                            strSymbolForChartKey = Convert.ToString((int)WebServiceConstant.ExchangeIDEnum.BSESENSE) + Convert.ToString('|')
                                                 + Convert.ToString((int)WebServiceConstant.FTInstrumentType.KeyIndicesEquity) + Convert.ToString('|')
                                                 + Convert.ToString(nRegionCode) + Convert.ToString('|')
                                                 + Convert.ToString(nNFTICodeForTickerPlant) + Convert.ToString('|')
                                                 + Convert.ToString(strIndexSymbol);
                            m_objDatatableDragDropTemp.Rows[nRowCount]["Key"] = strSymbolForChartKey;
                            m_objArrayKeyCollectionTemp.Add(strSymbolForChartKey);
                            m_strKeyTemp = m_strKeyTemp + "@" + strSymbolForChartKey;
                            for (int nCol = 0; nCol < m_objDatatableDragDropTemp.Columns.Count; nCol++)
                            {
                                try
                                {
                                    if (Convert.ToDecimal(m_objDatatableDragDropTemp.Rows[nRowCount][nCol]) == 0)
                                    {
                                        m_objDatatableDragDropTemp.Rows[nRowCount][nCol] = System.DBNull.Value;
                                    }
                                }
                                catch (Exception)
                                {

                                }
                            }
                        }
                    }
                    // The dragged order is stored in the filter criteria in the '@'-joined form,
                    // so it is saved with the window.
                    m_stFilterCriteria.m_strReportType = m_strKeyTemp;
                    #endregion
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_DragDrop()", objException.Message, 3);
            }
        }

        /// <summary>
        /// Drops on the form outside the grid are accepted by DragEnter but do nothing here.
        /// </summary>
        private void CFrmKeyIndices_DragDrop(object sender, DragEventArgs e)
        {

        }
        private void CFrmKeyIndices_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;

        }
        private void m_TPIndicesComboBox_DropDown(object sender, EventArgs e)
        {
            // With no row selected, MouseMove cannot start a row drag while the combo list is
            // open.
            m_dgvGridView.ClearSelection();
            m_dgvGridView.CurrentCell = null;
        }

        private void m_dgvGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {

        }
        #endregion

        private void m_TPIndicesComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the combo acts as the Apply button.
            if (e.KeyCode == Keys.Return)
            {

                if (m_BtnApply != null)
                {
                    m_BtnApply_Click(sender, e);
                }
            }
        }

        private void m_TPIndicesComboBox_CheckStateChanged(object sender, EventArgs e)
        {
            try
            {
                // The combo raises this event with the changed item as sender.
                if (sender is CTickerPlantCheckComboBoxItem)
                {
                    CTickerPlantCheckComboBoxItem cmbBoxValues = (CTickerPlantCheckComboBoxItem)sender;
                    switch (cmbBoxValues.Text)
                    {
                        // "All" sets every item to its own state. Checked, the list holds every
                        // tag including "0". Unchecked, the list ends up empty.
                        case TERMINAL_INDICES_COMBOBOX_SELECT_ALL:
                            {
                                m_objListCheck.Clear();
                                for (int count = 0; count < m_TPIndicesComboBox.Items.Count; count++)
                                {
                                    ((CTickerPlantCheckComboBoxItem)m_TPIndicesComboBox.Items[count]).CheckState = cmbBoxValues.CheckState;
                                    if (cmbBoxValues.CheckState)
                                    {
                                        m_objListCheck.Add(Convert.ToString(((CTickerPlantCheckComboBoxItem)m_TPIndicesComboBox.Items[count]).Tag), Convert.ToString(((CTickerPlantCheckComboBoxItem)m_TPIndicesComboBox.Items[count]).Text));
                                    }
                                    else if (!cmbBoxValues.CheckState)
                                    {
                                        m_objListCheck.Remove(Convert.ToString(((CTickerPlantCheckComboBoxItem)m_TPIndicesComboBox.Items[count]).Tag));
                                    }
                                }
                                // Returns before the list is reopened below.
                                return;
                            }

                        default:
                            {
                                // Checking one index adds its tag. Hashtable.Add throws if the tag
                                // is already there, and the catch logs it.
                                if (cmbBoxValues.CheckState)
                                {
                                    m_objListCheck.Add(Convert.ToString(cmbBoxValues.Tag), Convert.ToString(cmbBoxValues.Text));
                                }
                                else if (!cmbBoxValues.CheckState)
                                {
                                    // Unchecking any index also drops "0" and unchecks "All", so
                                    // the grid goes back to filtering by name. Checking every
                                    // index again does not restore "0".
                                    m_objListCheck.Remove(Convert.ToString(cmbBoxValues.Tag));
                                    m_objListCheck.Remove(TERMINAL_INDICES_COMBOBOX_FIRST_KEY);
                                    ((CTickerPlantCheckComboBoxItem)m_TPIndicesComboBox.Items[0]).CheckState = false;
                                }
                                break;
                            }
                    }
                }

                // Keeps the list open so several items can be checked in a row.
                m_TPIndicesComboBox.DroppedDown = true;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPIndicesComboBox_CheckStateChanged()", objException.Message, 3);
            }
        }

        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // Apply asks for the full data again and drops any saved, sorted or dragged order,
                // so rows come back in server order. The new selection is applied in the callback
                // through BindDataGridView.
                m_nLastUpdateTime = -1;
                m_objArrayKeyCollectionTemp.Clear();
                this.m_strReportType = "";
                m_objDatatableDragDropTemp.Clear();
                FormAndProcessRequest();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnApply_Click()", objException.Message, 3);
            }
        }

        /// <summary>
        /// FillIndicesComboBox
        /// fills the indicesCombo with indicesName
        /// and checks the indices saved in the description
        /// </summary>
        private void FillIndicesComboBox()
        {
            try
            {
                // The combo and the check list are rebuilt together, so tags and checks stay in
                // step.
                m_TPIndicesComboBox.Items.Clear();
                m_objListCheck.Clear();
                CTickerPlantCheckComboBoxItem objItem = new CTickerPlantCheckComboBoxItem(TERMINAL_INDICES_COMBOBOX_SELECT_ALL, true);
                objItem.Tag = TERMINAL_INDICES_COMBOBOX_FIRST_KEY;
                m_TPIndicesComboBox.Items.Add(objItem);
                // "All" is checked by default, so the first binding shows every row.
                m_objListCheck.Add(TERMINAL_INDICES_COMBOBOX_FIRST_KEY, TERMINAL_INDICES_COMBOBOX_SELECT_ALL);
                for (int nCount = 0; nCount < m_objDataSet.Tables[0].Rows.Count; nCount++)
                {
                    objItem = new CTickerPlantCheckComboBoxItem(Convert.ToString(m_objDataSet.Tables[0].Rows[nCount]["IndexName"]), true);
                    // Tags are 1-based row positions in the first response: the first index gets
                    // "1". A saved selection therefore maps by position, not by name.
                    objItem.Tag = Convert.ToString(nCount + 1);
                    m_TPIndicesComboBox.Items.Add(objItem);
                    m_objListCheck.Add(Convert.ToString(nCount + 1), Convert.ToString(m_objDataSet.Tables[0].Rows[nCount]["IndexName"]));
                }
                // A saved description overrides the all-checked default. "''^''1''^''3" loses its
                // doubled quotes to give "^1^3", which splits into "", "1", "3". The empty first
                // element is skipped by starting j at 1.
                if (this.Descr != "" && this.Descr != null)
                {
                    m_objListCheck.Clear();
                    string[] strCompleteKeys = this.Descr.Replace("''", "").Split('^');
                    for (int i = 0; i < m_TPIndicesComboBox.Items.Count; i++)
                    {
                        objItem = (CTickerPlantCheckComboBoxItem)m_TPIndicesComboBox.Items[i];
                        for (int j = 1; j < strCompleteKeys.Length; j++)
                        {

                            // An item is checked when any saved tag matches its own. Otherwise it
                            // ends up unchecked. A saved "0" re-checks "All".
                            if (((object)objItem.Tag).ToString().Trim() == strCompleteKeys[j].ToString().Trim())
                            {
                                objItem.CheckState = true;
                                m_objListCheck.Add(((object)objItem.Tag).ToString().Trim(), objItem.Text.ToString().Trim());
                                break;
                            }
                            else
                            {
                                objItem.CheckState = false;
                                continue;
                            }
                        }
                    }
                }
                // Cleared so the saved selection is applied only once.
                this.Descr = "";
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillIndicesComboBox()", objException.Message, 3);
            }
        }
    }
}
