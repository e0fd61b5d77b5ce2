using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Xml;
using System.IO;

using TickerPlant_Common;
using TickerPlant_UI;
using TickerPlant_Global;
using FennoRel;
using TickerPlant_BSE;

using SelveLor.Properties;

namespace SelveLor
{
    public partial class CFrmBSEAnnouncementOnline : frmUIBaseAsync
    {
        #region Constant Declaration
        /// <summary>
        /// Rows per page. AddOnlineBSEAnnouncementData trims the page table to this size and
        /// FillGridViewFromDataSet slices pages of this many rows. TERMINAL_NUMBER_FIFTY and
        /// TERMINAL_NUMBER_DOUBLE_FIFTY must stay equal to it, because the page counts divide by
        /// the double and the first-page fills copy fifty rows.
        /// </summary>
        public const int TERMINAL_MAX_RECORD_FOR_PAGING = 50;
        /// <summary>
        /// Cap on rows kept in the backup and filter sets. When a set holds this many, the row at
        /// TERMINAL_REMOVE_RECORD_IN_DATASET is removed before a new row goes in at index 0, so a
        /// set never grows past this size.
        /// </summary>
        public const int TERMINAL_MAX_RECORD_IN_DATASET = 10000;
        /// <summary>
        /// Column index the grid reports for a click on the row header; CellClick ignores it.
        /// </summary>
        public const int TERMINAL_NUMBER_MINUS_ONE = -1;
        public const int TERMINAL_NUMBER_ONE = 1;
        public const int TERMINAL_NUMBER_ZERO = 0;
        public const int TERMINAL_NUMBER_FIFTY = 50;
        /// <summary>
        /// Double form of the page size, so that nTotal / 50.0 keeps its fraction before
        /// Math.Ceiling. With int division, 120 / 50 would give 2 pages instead of 3.
        /// </summary>
        public const double TERMINAL_NUMBER_DOUBLE_FIFTY = 50;

        /// <summary>
        /// Last index of a full 10000-row set. Rows are kept newest first, so removing this index
        /// drops the oldest row. For example, at 10000 rows the row at 9999 goes and the new row at
        /// 0 brings the count back to 10000.
        /// </summary>
        public const int TERMINAL_REMOVE_RECORD_IN_DATASET = 9999;
        /// <summary>
        /// Last index of a full 50-row page. It is removed before each insert at the top, so the
        /// page table stays at 50 rows with the oldest one dropped.
        /// </summary>
        public const int TERMINAL_REMOVE_RECORD_INDEX = 49;
        /// <summary>
        /// Suffix added, after a '#' prefix, to each name from m_eventGetGarnoTecNames when the
        /// predefined portfolio list is built.
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_BSE_INDEX_NAME = ".B";

        /// <summary>
        /// First combo entry, meaning no portfolio. The Apply handler treats index 0, or this text,
        /// as no portfolio chosen.
        /// </summary>
        public const string TERMINAL_TICKER_PLANT_UI_SELECT = "-SELECT-";

        /// <summary>
        /// Separators used to build the user portfolio folder path, to cut each file path down to
        /// its file name, and then to cut that name down to the part before the first dot.
        /// </summary>
        public const string TERMINAL_SEPERATOR_DOUBLE_BACK_SLASH = "\\";
        public const char TERMINAL_QUERY_MODULE_SEPERATOR_DOUBLE_BACK_SLASH_CHAR = '\\';
        public const char TERMINAL_QUERY_MODULE_SEPERATOR_DOT = '.';
        #endregion

        #region Variable Declaration Section
        //BSE Announcements form Name
        private const string m_strFormName = "CFrmBSEAnnouncementOnline";

        /// <summary>
        /// Designer container that owns the two context menus; Dispose releases it.
        /// </summary>
        IContainer components = null;

        //Max Date Time
        int m_nMaxAnnouncementTimeStampDate = Convert.ToInt32("0");
        /// <summary>
        /// True only while a double-click request is in progress. FormAndProcessRequest and
        /// FillFilterCriteria read it to send a details request for m_nSerialNo instead of the list
        /// request. CallBackOnMainThread skips its grid rebuild while it is set.
        /// </summary>
        bool m_bIsCellDoubleClick = false;

        /// <summary>
        /// Text of the form '   LUT : &lt;time&gt; IST' that is appended to the title. It is set
        /// from each accepted broadcast and from the MaxDateTime value of the web response, and
        /// cleared when that value is empty.
        /// </summary>
        string m_strLastUpdateTime = "";
        string m_strLastUpdateTimeTitle = "";
        /// <summary>
        /// Copy of the last-update text, taken each time a row enters the filter set.
        /// </summary>
        private string m_strFilterLUT = "";
        /// <summary>
        /// True while a non-empty symbol filter is applied. Only the Apply handler sets it, from
        /// the trimmed symbol text.
        /// </summary>
        private bool m_bIsFilterApply = false;
        /// <summary>
        /// Serial number of the announcement whose details are requested, read from the nSerialNo
        /// column of the double-clicked row; it is 0 when none has been read.
        /// </summary>
        private int m_nSerialNo = 0;

        // Proxy Server Structure
        tagProxyRegistryValuesStructure m_stProxyRegistryValuesStructure;

        /// <summary>
        /// Column and row of the last cell click. After new rows arrive on page 1,
        /// AddOnlineBSEAnnouncementData moves the current cell back to row 0 of this column,
        /// checking the index against the grid's column count first.
        /// </summary>
        private int m_nColumnCount = 0;
        private int m_nRowCount = 0;

        #region Paging
        /// <summary>
        /// Page shown, starting at 1, and the page count. Page 1 is the live page table; later
        /// pages are detached slices made by FillGridViewFromDataSet.
        /// </summary>
        int m_nCurrentPage = 1;
        int m_nTotalPage = 1;
        #endregion

        #region Portfolio Related Variable
        /// <summary>
        /// True while a portfolio is applied. New broadcasts then reach the page and the filter set
        /// only when their key is in m_objProfileKeyCollection.
        /// </summary>
        bool m_bIsPortfolioApplied = false;
        /// <summary>
        /// Keys of the applied portfolio, in the 'segment|1|FTCode' form built by
        /// AddOnlineBSEAnnouncementData. The field is public, and the Apply handler clears it just
        /// before FillKeyInArrayList raises the portfolio event. The filters only call ContainsKey,
        /// so the stored values are never read here.
        /// </summary>
        public Hashtable m_objProfileKeyCollection = new Hashtable();
        /// <summary>
        /// Name of the applied portfolio, passed to the portfolio event.
        /// </summary>
        private string m_strPortfolioName = "";
        #endregion

        //Window Properties
        string m_strTitle = "BSE Announcements - Online";

        #region Font Property for Painting
        /// <summary>
        /// Font name and size kept in step with the grid font by SetVisualSetting, the new-settings
        /// handler and the zoom buttons.
        /// </summary>
        string m_strFontNamePainting = "Tahoma";
        float m_nFontSizePainting = Convert.ToSingle("8.25");
        /// <summary>
        /// Whole-number grid font size used by the zoom buttons. It is re-read from the cell style
        /// font on each click.
        /// </summary>
        int m_nCurrentFont = Convert.ToInt32("0");
        #endregion

        //// Corp Info Announcement DataSet
        DataSet m_objDataSetDetails = new DataSet();

        #region Delegate Declaration
        /// <summary>
        /// Raised by SetAttributes to subscribe to BSE announcement broadcasts. FormClosing raises
        /// the companion event with the same segment and instrument type to unsubscribe. Both calls
        /// are skipped when no handler is attached.
        /// </summary>
        public delegate void SendBSEAnnouncementsBCastRequest(int f_nSegmentId, int f_nInstrumentType);
        public event SendBSEAnnouncementsBCastRequest SendBSEAnnouncementsBCastRequestEvnt;

        public delegate void SendBSEAnnouncementsDelBCastRequest(int f_nSegmentId, int f_nInstrumentType);
        public event SendBSEAnnouncementsDelBCastRequest SendBSEAnnouncementsDelBCastRequestEvnt;

        /// <summary>
        /// Raised with a ref structure that the handler fills with proxy settings. The filled
        /// structure is later handed to every details form.
        /// </summary>
        public delegate void m_objGetProxyRegistryValues(ref tagProxyRegistryValuesStructure f_stProxyRegistryValuesStructure);
        public event m_objGetProxyRegistryValues m_eventGetProxyRegistryValues;

        /// <summary>
        /// Raised with an empty list that the handler fills with names. FillPortfolioCombo and the
        /// combo Click handler sort the names and add each as '#name.B'.
        /// </summary>
        public delegate void m_objGetGarnoTecNames(ArrayList f_ArrayListBSEEQIndexMaster);
        public event m_objGetGarnoTecNames m_eventGetGarnoTecNames;

        /// <summary>
        /// Raised by FillKeyInArrayList with this form, the portfolio name and a fresh list.
        /// m_objProfileKeyCollection, which the portfolio filters read, is public on the form that
        /// is passed.
        /// </summary>
        public delegate void ApplyPortfolioProfile(CFrmBSEAnnouncementOnline f_objBSEAnnouncementOnline, string f_strPortfolioName, ref ArrayList f_objKeyCollection);
        public event ApplyPortfolioProfile m_eventApplyPorfolioProfile;
        #endregion

        //Search 
        DateTime m_dtAnnouncemetTime;

        //BSE Announcements Live updates DataSet
        DataSet m_objDataSetBkp = new DataSet();
        /// <summary>
        /// Rows that pass the current filter, newest first. The pages are read from it while a
        /// symbol filter or a portfolio is applied.
        /// </summary>
        DataSet m_objFilterDataSet = new DataSet();
        /// <summary>
        /// Points at table 0 of m_objDataSet after each web response.
        /// </summary>
        DataTable m_objDataTable = new DataTable();
        DataView m_objBSEAnnouncementsDataView = new DataView();

        //Select Fields Window
        CFrmUISelectFields m_objFrmUISelectFields;

        //Main BSE Announcements DataSet
        DataSet m_objDataSet = new DataSet();

        /// <summary>
        /// Request built by FormAndProcessRequest and read by ProcessFunctionAsync, so it must be
        /// filled before the async process starts.
        /// </summary>
        tagInfoFeedRequestStructure m_stRequestStructure;

        /// <summary>
        /// Logon response stored by the constructor; FillFilterCriteria reads the time stamp in its
        /// message header.
        /// </summary>
        tagInfoFeedUserLogOnResponse m_stInfoFeedUserLogOnResponse;

        //BSE Announcements Real Time Updates
        DataTable m_objTempDataTable = new DataTable();

        #endregion

        #region Properties
        /// <summary>
        /// Page number read by ChangeCounterInfo and EnableDisableButton. Some methods set
        /// m_nCurrentPage directly, which has the same effect because the setter only assigns.
        /// </summary>
        public int CurrentPage
        {
            get { return m_nCurrentPage; }
            set { m_nCurrentPage = value; }
        }

        /// <summary>
        /// Recomputed as ceil(rows / 50.0) wherever the row count is rebuilt, and ChangeCounterInfo
        /// clamps the current page against it. AddOnlineBSEAnnouncementData only ever raises it.
        /// </summary>
        public int TotalPage
        {
            get { return m_nTotalPage; }
            set { m_nTotalPage = value; }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public CFrmBSEAnnouncementOnline(tagInfoFeedUserLogOnResponse f_stInfoFeedUserLogOnResponse)
        {
            // InitializeComponent must run first because the following lines use m_dgvGridView.
            InitializeComponent();
            // Tag holds the title text. Print, export and the title toggle read it, and it later
            // gains the last-update text.
            Tag = m_strTitle;
            m_objDataTable = new DataTable();
            // The window size comes from the base width and height fields; m_objWindowTitleSize
            // keeps that size for the base class.
            Size = new Size(m_nWidth, m_nHeight);
            // Grid properties are applied before the grid's Y position is recorded in
            // m_nGridViewStartYLocation.
            SetGridProperties(m_dgvGridView, false);
            m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
            m_stInfoFeedUserLogOnResponse = f_stInfoFeedUserLogOnResponse;
            m_objWindowTitleSize = Size;
        }

        #endregion

        #region m_dgvGridView_Events

        /// <summary>
        /// Keeps the profile width in step with user resizing, so Save Column Profile or Select
        /// Fields starts from the width on screen.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // The profile entry is chosen by the column's display position, not by its
                // creation index. This works because the display-index handler rebuilds the
                // profile in display order.
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnWidthChanged()", expException.Message, TERMINAL_NUMBER_ONE); ;
            }
        }

        private void m_dgvGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A click on the row header reports column -1 and is ignored, so m_nColumnCount
                // always stays a real column index for the cell repositioning in
                // AddOnlineBSEAnnouncementData.
                if (TERMINAL_NUMBER_MINUS_ONE != e.ColumnIndex)
                {
                    m_nColumnCount = e.ColumnIndex;
                    m_nRowCount = e.RowIndex;
                }
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellClick()", expException.Message, (Int16)CONSTANTS.TERMINAL_LOGLEVEL.LOG_ERROR);
            }
        }

        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo objUIColumnInfo = new CUIColumnInfo();
                // The profile is rebuilt from the grid's current column order, so m_objColumnInfo
                // follows drag-and-drop reordering and the width handler indexes into the new
                // order.
                FillColumnProfile(m_dgvGridView, ref objUIColumnInfo);
                m_objColumnInfo = objUIColumnInfo;
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", expException.Message, TERMINAL_NUMBER_ONE);
            }
        }

        private void m_dgvGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The flag switches FormAndProcessRequest to the details request. It is set before
                // the serial number is read and cleared on both normal exits.
                m_bIsCellDoubleClick = true;
                m_nSerialNo = 0;
                // Reset to the 01-01-1980 start time that the announcement times count from.
                m_dtAnnouncemetTime = Convert.ToDateTime("01/01/1980");

                // Header row. The flag is cleared and no request is sent.
                if (e.RowIndex == -1)
                {
                    m_bIsCellDoubleClick = false;
                    return;
                }

                // The hand cursor and full-row selection are applied again when the clicked row is
                // selected.
                if (m_dgvGridView.Rows[e.RowIndex].Selected)
                {
                    m_dgvGridView.Cursor = Cursors.Hand;
                    m_dgvGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                }
                
                // m_objTempDataTable is a copy of the rows the grid shows, in the same order, and
                // the grid columns are not sortable, so grid row e.RowIndex is the same row in
                // this table. Nothing is requested when the copy is empty or has no nSerialNo
                // column.
                if (m_objTempDataTable != null)
                {
                    if (m_objTempDataTable.Rows.Count != 0)
                    {
                        if (m_objTempDataTable.Columns.Contains("nSerialNo"))
                        {
                            // Example: double-clicking the third row reads row 2 of the copy. Its
                            // nSerialNo becomes m_nSerialNo, which FillFilterCriteria writes into
                            // the request before FormAndProcessRequest fetches and shows the
                            // details.
                            int nSerialNo = Convert.ToInt32(m_objTempDataTable.Rows[e.RowIndex]["nSerialNo"]);
                            m_nSerialNo = nSerialNo;
                            FormAndProcessRequest();
                        }
                    }
                }

                // Cleared only after FormAndProcessRequest returns, and that call waits on
                // ShowDialog, so the flag holds for the whole details view. Later requests then
                // take the list path.
                m_bIsCellDoubleClick = false;
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellDoubleClick()", expException.Message, TERMINAL_NUMBER_ONE);
            }
        }
        
        //Update Column Profile
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Columns come only from the profile: existing columns are removed and automatic
                // generation is off, so a table column appears only if the profile lists it.
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
                // Only the first m_nNoOfSelectedColumns profile entries are used. Names are stored
                // as ASCII bytes and decoded at each use.
                for (int nColumnIndex = 0; nColumnIndex < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nColumnIndex++)
                {
                    m_dgvGridView.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnIndex].m_btName), System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnIndex].m_btDisplayName));
                    // DataPropertyName equals the column name, so a profile entry with a table
                    // column's name, for example sSymbol, binds to that column of whatever table
                    // becomes the DataSource.
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnIndex].m_btName)].DataPropertyName = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnIndex].m_btName);
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnIndex].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nColumnIndex].m_nWidth;
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnIndex].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nColumnIndex].m_Alignment;
                    m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnIndex].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nColumnIndex].m_Alignment;
                    // Sorting is turned off, so the grid keeps the table's newest-first order,
                    // which the double-click lookup by row index relies on.
                    m_dgvGridView.Columns[nColumnIndex].SortMode = DataGridViewColumnSortMode.NotSortable; ;
                }
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", expException.Message, TERMINAL_NUMBER_ONE);
            }
        }

        #endregion

        #region "Form Events"

        //Form Close
        public void CFrmBSEAnnouncementOnline_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unsubscribes with the same segment and instrument type that SetAttributes used to
            // subscribe.
            if (SendBSEAnnouncementsDelBCastRequestEvnt != null)
                SendBSEAnnouncementsDelBCastRequestEvnt((Int32)GENERAL_DEFINES.TERMINAL_SEGMENT_ID.TERMINAL_SEGMENT_BSE, (Int32)GENERAL_DEFINES.TERMINAL_INSTRUMENT_TYPE.TERMINAL_BSE_ANNOUNCEMENT);
        }

        //Key Down Event Handler
        private void CFrmBSEAnnouncementOnline_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
				// KeyPreview is on in the designer, so the form sees these keys before the focused
				// control does. Escape closes the window, which also runs FormClosing.
				if (e.KeyCode == Keys.Escape)
				{
					Close();
				}
                
                // Ctrl with either the keypad plus or minus key or the main-row plus or minus key
                // reuses the zoom button handlers.
                if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
				{
					m_btnZoomIn_Click(sender, e);
				}
				else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
				{
					m_btnZoomOut_Click(sender, e);
				}
			}
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmBSEAnnouncements_KeyDown()", expException.Message, TERMINAL_NUMBER_ONE);
            }
        }

        //Load Event
        private void CFrmBSEAnnouncementOnline_Load(object sender, EventArgs e)
        {
            try
            {
                // During a workspace load SetAttributes is skipped here. The flag is then cleared,
                // so a later load runs it.
                if (!CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                CheckWorkSpaceLoad = false;
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "FrmBSEAnnouncementOnline_Load()", expException.Message, TERMINAL_NUMBER_ONE);
            }
        }
        
        //Set Attributes like Visual Setting And Column Profile
        public void SetAttributes()
        {
            try
            {
                Tag = m_strTitle;
                // Without a profile, the saved web UI settings for this form name are read. A
                // profile already present at this point comes from a workspace;
                // m_bCheckWorkSpaceLoad then makes the first Restore return to the default size
                // and position.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(Name, ref m_objColumnInfo);
                }
                else
                {
                    m_bCheckWorkSpaceLoad = true;
                }
               
                // The columns are built before the first request, so the grid has bound columns
                // when data arrives.
                UpdateColumnProfileInGridView( m_objColumnInfo);
                
                // m_bIsCellDoubleClick is false here, so this sends the list request through the
                // async path.
                FormAndProcessRequest();
                // Proxy values are filled by ref here and later passed to each details form.
                if (m_eventGetProxyRegistryValues != null)
                    m_eventGetProxyRegistryValues(ref m_stProxyRegistryValuesStructure);

                // Subscribes to live announcements after the list request has been sent; incoming
                // messages reach ProcessMessage.
                if (SendBSEAnnouncementsBCastRequestEvnt != null)
                    SendBSEAnnouncementsBCastRequestEvnt((Int32)GENERAL_DEFINES.TERMINAL_SEGMENT_ID.TERMINAL_SEGMENT_BSE, (Int32)GENERAL_DEFINES.TERMINAL_INSTRUMENT_TYPE.TERMINAL_BSE_ANNOUNCEMENT);

                m_dgvGridView.Cursor = Cursors.Hand;
                m_dgvGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                ContextMenuStrip = m_ContextMenuStrip;
                // The menu check marks and the heading text are restored from the saved flags and
                // label.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                m_TxtBoxHeading.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
                SetScrollBars(ScrollBars);

                // When the base VisualSettings is set, the workspace object
                // m_objVisualSettingWorkSpace is applied. Otherwise the saved web settings are
                // read and also stored as the workspace setting, which the heading handlers and
                // zoom buttons later read and update.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure objVisualSetting = m_objVisualSettingWorkSpace;
                    SetVisualSetting(objVisualSetting);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }

                // FillPortfolioCombo adds the predefined names, then the Click handler rebuilds
                // the list from the User Defined and Predefined menu checks. With neither item
                // checked, only '-SELECT-' is left.
                FillPortfolioCombo();
                m_TPComboBoxPortfolio_Click(null, null);
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", expException.Message, TERMINAL_NUMBER_ONE);
            }
        }
        #endregion

        #region m_ContextMenuStrip Events
        // Print Preview
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // Refresh redraws the form before the preview is built from the grid.
                Refresh();
                String strCaption = "";
                // The caption is the Tag text, so it includes the last-update time once data has
                // arrived.
                strCaption = Tag.ToString();
                SetPrinterParameters(m_dgvGridView, Tag.ToString(), strCaption);
                PrintPreview();
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", expException.Message, TERMINAL_NUMBER_ONE);
            }
        }

        // Print
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            try
            {
                String strCaption = Tag.ToString();
                SetPrinterParameters(m_dgvGridView, Tag.ToString(), strCaption);
                Print();
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPint_Click()", expException.Message, TERMINAL_NUMBER_ONE);
            }

        }

        ///<summary>
        /// Show Selct Fields Form for Column Selection and Deselection
        /// </summary>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            try
            {
                // The current grid layout, including widths and order changed by the user, is
                // captured first, so the dialog opens with what is on screen.
                CUIColumnInfo objUIColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref objUIColumnInfo);
                m_objColumnInfo = objUIColumnInfo;
               
                CUIColumnInfo objUIDefaultColumnInfo = new CUIColumnInfo();
                // The default profile for this form name is passed alongside the current one.
                ReturnDefaultProfile(ref objUIDefaultColumnInfo,Name);

                m_objFrmUISelectFields = new CFrmUISelectFields(objUIDefaultColumnInfo ,m_objColumnInfo);
                // The dialog's apply event calls m_objFrmUISelectFields_m_eventApplySelectFields,
                // which rebuilds the grid columns.
                m_objFrmUISelectFields.m_eventApplySelectFields +=new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);

                m_objFrmUISelectFields.TopMost = true;
                // ShowDialog blocks until the dialog closes, and the dialog is disposed right
                // after.
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();

            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSelectFields_Click()", expException.Message, TERMINAL_NUMBER_ONE);
            }
        }

       
        ///<summary>
        /// Call use to Set ColumnProfile and Set BSE Announcement
        /// From SelectFields window if new set of column are selected
        /// </summary>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                String strSymbol = m_TextBoxSrchSymbol.Text.Trim();
                // The profile is replaced and the columns rebuilt while keeping the same
                // DataSource. Columns bind by name, so the page rows show again without a new
                // request.
                m_objColumnInfo  = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                m_dgvGridView.Refresh();

            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", expException.Message, TERMINAL_NUMBER_ONE);
            }
        }

        //Save ColumnProfile and write in BSE Announcementxml
        private void m_ToolStripMenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo objUIColumnInfo = new CUIColumnInfo();
                // Saves the grid's current layout, not the last profile loaded. This menu item is
                // hidden in the designer.
                FillColumnProfile(m_dgvGridView, ref objUIColumnInfo);
                m_objColumnInfo = objUIColumnInfo;
                WriteXmlUISettings(Name, m_objColumnInfo);
                CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemSaveColumnProfile_Click()", expException.Message, TERMINAL_NUMBER_ONE);
            }
        }

        ///<summary>
        /// Set Title And Window Properties
        /// if Title Visible Than Show Title other wise Hide it
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Hiding the title clears Text and removes the control box. Showing it restores
                // Text from Tag, which carries the last-update time.
                if (m_ToolStripMenuItemTitle.Checked)
                {
                    ControlBox = true;
                    Text = Tag.ToString();
                    m_bIsTitileVisible = true;
                }
                else
                {
                    Text = "";
                    ControlBox = false;
                    m_bIsTitileVisible = false;
                }

            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemTitle_CheckedChanged()", expException.Message, TERMINAL_NUMBER_ONE);
            }
        }

        //Set Flaot Window True or False (Detach and Dock with WorkSpace)
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    // The docked position is stored before the form leaves its MDI parent, so
                    // unchecking Float can put it back there.
                    m_objDockLocation = Location;
                    MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    // FloatChildWindow in the base class does the rest of the attach or detach.
                    Location = m_objDockLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemFloat_CheckedChanged()", expException.Message, TERMINAL_NUMBER_ONE);
            }
        }

        // Show or Hide label
        private void m_ToolStripMenuItemHeading_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemLabel.Checked)
                {
                    m_bIsLabelVisible = true;
                    m_TxtBoxHeading.Visible = true;
                }
                else
                {
                    m_bIsLabelVisible = false;
                    m_TxtBoxHeading.Visible = false;
                }
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemHeading_CheckedChanged()", expException.Message, TERMINAL_NUMBER_ONE);
            }
        }

        // Close BSE Announcements Form
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        // Minimize BSE Announcements Form
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            try
            {
                // m_bMinimize tells the Restore handler that the window is minimized; m_bMaximize
                // is cleared.
                WindowState = FormWindowState.Minimized;
                if (!m_bMinimize)
                {
                    m_bMinimize = true;
                }
                m_bMaximize = false;
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemMinimize_Click()", expException.Message, TERMINAL_NUMBER_ONE);
            }
        }

        //Maximize BSE Announcements Form 
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            try
            {
                m_bMaximize = false;
                if (!m_bMaximize)
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                    }
                    m_bMaximize = true;
                    // Setting m_bMaximize to true makes the next Restore return the window to
                    // m_objRestoreSize and m_objLocation.
                    Maximise((object) this);
                }
                else
                {
                    Size = m_objRestoreSize;
                    Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemMaximize_Click()", expException.Message, TERMINAL_NUMBER_ONE);
            }
        }

        // Restore BSE Announcements Form Size
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            try
            {
                // After a workspace load, the first Restore goes to the default size and position
                // and clears the flag. Later Restores use the maximize and minimize flags.
                if (m_bCheckWorkSpaceLoad)
                {
                    Size = m_objDefaultSize;
                    Location = m_objDefaultLocation;
                    m_bCheckWorkSpaceLoad = false;
                }
                else
                {
                    // A window that is minimized but not maximized is brought back through
                    // Maximise; a maximized one returns to the stored restore size and location.
                    if (!m_bMaximize)
                    {
                        if (m_bMinimize)
                        {
                            m_bMinimize = false;
                            m_bMaximize = true;
                            Maximise((object)this);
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
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemRestore_Click()", expException.Message, TERMINAL_NUMBER_ONE);
            }
        }

        //--Check/Uncheck Header
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // m_bIsHeaderVisible is the state SetAttributes uses to set this check mark. The
                // designer wires this handler to Click, not to CheckStateChanged.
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
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemHeader_CheckedChanged()", expException.Message, TERMINAL_NUMBER_ONE);
            }
        }

        //Export Excel Click
        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                String strHeading = "";
                // The heading is 'Corporate Info >>' followed by Tag, so it carries the
                // last-update time; the plain title is passed as the second argument.
                strHeading = "Corporate Info >>" + Tag;
                SetExcelDataForProcess(m_dgvGridView, m_strTitle, strHeading);
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportExcel_Click()", expException.Message, TERMINAL_NUMBER_ONE);
            }

        }
        
        #endregion

        #region "Visual Settings"
        //Set Visual Setting in DataGridView
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                // Even rows use RowsDefaultCellStyle and odd rows use
                // AlternatingRowsDefaultCellStyle. The grid background takes the even colour, so
                // empty space matches the rows.
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                // for datagridview
                Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                // Only the grid Font is set here; FillSettingStructure later reads the size from
                // DefaultCellStyle.Font.
                m_dgvGridView.Font = objFont;

                // The painting fields follow the applied grid font.
                m_strFontNamePainting = f_objVisualSettings.m_strFontName;
                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;

                Font objLableFont;
                // A missing label font name, or a size of 0, falls back to Tahoma 12 bold
                // (FontStyle value 1).
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == Convert.ToSingle("0"))
                {
                    objLableFont = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                }
                else
                {
                    objLableFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                }
                m_TxtBoxHeading.Font = objLableFont;

                // Header colours are applied only when set, so an empty Color keeps the grid's
                // current header colours.
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                // The header panel height follows the heading text box, so a change of label font
                // resizes the panel with it.
                m_PanelHeader.Height = m_TxtBoxHeading.Height;
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", expException.Message, TERMINAL_NUMBER_ONE);
            }
        }

        //Set Previous Visual Setting
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog opens with a snapshot of the current grid and label look taken by
                // FillSettingStructure.
                if (m_dgvGridView != null)
                {
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this; ;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());

                    // The dialog's apply event calls m_objVisualSettings_SetNewVisualSettings,
                    // which also closes the dialog.
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", expException.Message, TERMINAL_NUMBER_ONE);
            }
        }
        
        //Fill Visual Setting Structure
        private CVisualSettingStructure FillSettingStructure()
        {
            // If reading a font or colour throws, the structure is returned as filled so far, so
            // the dialog still receives an object.
            CVisualSettingStructure objNewSetting = new CVisualSettingStructure();
            try
            {
                objNewSetting.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                objNewSetting.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                objNewSetting.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                objNewSetting.m_strFontName = m_dgvGridView.Font.Name;
                // The size comes from DefaultCellStyle.Font because the zoom buttons change that
                // font; the name and style come from the grid Font.
                objNewSetting.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                objNewSetting.m_nFontStyle = m_dgvGridView.Font.Style;
                objNewSetting.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                objNewSetting.m_stGridColor = m_dgvGridView.GridColor;
                objNewSetting.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                objNewSetting.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                objNewSetting.m_stLblBackColor = m_TxtBoxHeading.BackColor;
                objNewSetting.m_stLblForeColor = m_TxtBoxHeading.ForeColor;
                objNewSetting.m_strLblFontName = m_TxtBoxHeading.Font.Name;
                objNewSetting.m_nLblFontSize = m_TxtBoxHeading.Font.Size;
                objNewSetting.m_nLblFontStyle = m_TxtBoxHeading.Font.Style;
                return objNewSetting;
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", expException.Message, TERMINAL_NUMBER_ONE);
                return objNewSetting;
            }
        }

        //Call when Set Visual Setting Button Click  in Show Settings
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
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
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                // for datagridview
                Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                // The grid, cell and header fonts are set together, so the header text changes
                // size with the cells.
                m_dgvGridView.Font = objFont;
                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                //For lable
                m_TxtBoxHeading.BackColor = f_objVisualSettings.m_stLblBackColor;
                // The label colours and font come from the dialog, and the panel height is then
                // matched to the label.
                m_TxtBoxHeading.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxHeading.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_PanelHeader.Height = m_TxtBoxHeading.Height;

                // Becomes the workspace setting that the heading LostFocus handler and the zoom
                // buttons read and update.
                m_objVisualSettingWorkSpace = f_objVisualSettings;

                // Closes the dialog from inside its own event; the caller's ShowDialog then
                // returns and disposes it.
                m_objVisualSettings.Close();

                //Save the info in the xml
                if (f_bSave)
                {
                    // Saved to the XML settings for this form name only when requested; otherwise
                    // the change lives only in the workspace setting object.
                    WriteXMLVisualSettings(Name, f_objVisualSettings);
                }

                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
                m_strFontNamePainting = f_objVisualSettings.m_strFontName;
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", expException.Message, TERMINAL_NUMBER_ONE);
            }
        }

        //Set ScrollBars
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                // All items are unchecked first and then the one matching the choice is checked,
                // so exactly one shows a tick. The choice is also stored in the base ScrollBars
                // property, which SetAttributes reads.
                m_dgvGridView.ScrollBars = f_objScrollBar;
                foreach (ToolStripMenuItem objMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    objMenuItem.Checked = false;
                }
                ScrollBars = f_objScrollBar;
                switch (f_objScrollBar)
                {
                    case ScrollBars.Both: m_ToolStripMenuItemScrollBarBoth.Checked = true;
                        break;
                    case ScrollBars.None: m_ToolStripMenuItemScrollBarNone.Checked = true;
                        break;
                    case ScrollBars.Horizontal: m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                        break;
                    case ScrollBars.Vertical: m_ToolStripMenuItemScrollBarVertical.Checked = true;
                        break;
                }
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", expException.Message, TERMINAL_NUMBER_ONE);
            }
        }
        
        //Scroll Bar Property None
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarNone_Click()", expException.Message, TERMINAL_NUMBER_ONE);
            }
        }

        ///Scroll Bar Property Horizontal
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarHorizontal_Click()", expException.Message, TERMINAL_NUMBER_ONE);
            }
        }
        
        ///<summary>
        /// Scroll Bar Property Vertical
        /// </summary>
        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarVertical_Click()", expException.Message, TERMINAL_NUMBER_ONE);
            }
        }

        ///<summary>
        /// Scroll Bar Property Horizontal and Vertical
        /// </summary>
        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemScrollBarBoth_Click()", expException.Message, TERMINAL_NUMBER_ONE);
            }
        }
        #endregion

        #region "TextBox Header Events"

        //handling Text Change event For BSE announcement label change
        private void m_TxtBoxHeading_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // The heading text is kept in m_strLabel, which SetAttributes puts back into the
                // box.
                m_strLabel = m_TxtBoxHeading.Text;
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxHeading_TextChanged()", expException.Message, TERMINAL_NUMBER_ONE);
            }
        }

        /// <summary>
        /// for BSE announcement LostFocus of label it will reset the visual setting of label as previous
        /// </summary>
        private void m_TxtBoxHeading_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // Restores the label colours from the workspace setting, undoing the menu colours
                // set on mouse down.
                m_TxtBoxHeading.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxHeading.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxHeading_LostFocus()", expException.Message, TERMINAL_NUMBER_ONE);
            }
        }

        ///<sumary>
        /// for BSE announcement MouseDown for label seleccts text and change the visual setting for label
        /// </summary> 
        private void m_TxtBoxHeading_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // The placeholder text is selected on click, so typing replaces it. The box forces
                // upper case, so the comparison uses the upper-case text.
                if (m_TxtBoxHeading.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                m_TxtBoxHeading.SelectAll();
                // Menu colours mark the heading as being edited.
                m_TxtBoxHeading.BackColor = SystemColors.Menu;
                m_TxtBoxHeading.ForeColor = SystemColors.MenuText;
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxHeading_MouseDown()", expException.Message, TERMINAL_NUMBER_ONE);
            }
        }

        ///sumary: captures Enter Key combination 
        private void m_TxtBoxHeading_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter ends editing by moving focus to the header panel.
                if (e.KeyData == Keys.Return)
                {
                    m_PanelHeader.Focus();
                    return;
                }
                // Any other key first clears the placeholder, so the typed key starts a fresh
                // heading.
                if (m_TxtBoxHeading.Text == "ENTER HEADING HERE".ToUpper())
                m_TxtBoxHeading.Text = "";
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxHeading_KeyDown()", expException.Message, TERMINAL_NUMBER_ONE);
            }
        }
        #endregion
        
        #region "Manage Object"

        ///<sumary>
        /// for BSE announcement copying complete window
        ///</sumary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // The base class handles copying this whole window; cut uses its companion call.
                fireEventCopyObject(this);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemCopyObject_Click()", exp.Message, TERMINAL_NUMBER_ONE);
            }
        }

        ///<summary>
        /// for BSE announcement cutting the complete window after copying
        /// </summary>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemCutObject_Click()", expException.Message, TERMINAL_NUMBER_ONE);
            }
        }

        ///<sumary>
        /// Zoom in the grid font
        ///</sumary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                // Zoom in is allowed up to a size of 20 before adding 2, so the largest size
                // reached is 22. The grid Font and DefaultCellStyle.Font change together.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                // Example: a size of 8.25 rounds to 8 and becomes 10.
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    // Both fonts receive the same object, so FillSettingStructure reads the new
                    // size from DefaultCellStyle.Font.
                    m_dgvGridView.DefaultCellStyle.Font = m_dgvGridView.Font;
                    // The workspace setting keeps the zoomed size, so later reads of it see the
                    // new size.
                    if (m_objVisualSettingWorkSpace != null)
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;

                    m_strFontNamePainting = m_dgvGridView.Font.Name;
                    m_nFontSizePainting = m_nCurrentFont;
                }
                // BringToFront runs even when the size limit stopped the change.
                BringToFront();
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", expException.Message, TERMINAL_NUMBER_ONE);
            }
        }

        ///<sumary>
        /// Zoom out the grid font
        ///</sumary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                // Zoom out works while the rounded size is at least 10, so the smallest size it
                // can reach is 8. For example, 10 becomes 8 and 9 is left alone.
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.DefaultCellStyle.Font = m_dgvGridView.Font;
                    if (m_objVisualSettingWorkSpace != null)
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;

                    m_strFontNamePainting = m_dgvGridView.Font.Name;
                    m_nFontSizePainting = m_nCurrentFont;
                }
                BringToFront();
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", expException.Message, TERMINAL_NUMBER_ONE);
            }
        }

        ///<sumary>
        /// Processes the BSE announcement broadcast and real time messages
        /// </summary>
        public Int16 ProcessMessage(CGeneralMessage f_objGeneralMessage, Int16 f_nOnlineFlag)
        {
            try
            {
                // Only segment 3, instrument type 4 and message codes 3 and 4 are handled. Any
                // other message is ignored and still returns RET_SUCCESS.
                int nSegmentId = f_objGeneralMessage.GetSegmentId();
                int nInstrumentType = f_objGeneralMessage.GetInstrumentType();
                int nMsgCode = f_objGeneralMessage.GetMsgCode();
                switch (nSegmentId)
                {
                    case 3: 
                        switch (nInstrumentType)
                        {
                            case 4://BSE Announcement
                                switch (nMsgCode)
                                {
                                    case 3://BSE Announcement broadcast
                                        {
                                            CBSEAnnouncement objBSEAnnouncementData = new CBSEAnnouncement();
                                            CTerminalBSEAnnouncementMsg objTerminalBSEAnnouncementMsg = (CTerminalBSEAnnouncementMsg)f_objGeneralMessage;
                                            // Each message kind is copied into a CBSEAnnouncement,
                                            // so both kinds go through the same
                                            // AddOnlineBSEAnnouncementData path.
                                            objBSEAnnouncementData.CopyFrom(objTerminalBSEAnnouncementMsg);
                                            AddOnlineBSEAnnouncementData(objBSEAnnouncementData);
                                        }
                                        break;
                                    case 4://BSE Announcement real time
                                        {
                                            CBSEAnnouncement objBSEAnnouncementData = new CBSEAnnouncement();
                                            CTerminalBSEAnnouncementRTMsg objTerminalBSEAnnouncementRealTimeMsg = (CTerminalBSEAnnouncementRTMsg)f_objGeneralMessage;
                                            objBSEAnnouncementData.CopyFrom(objTerminalBSEAnnouncementRealTimeMsg);
                                            AddOnlineBSEAnnouncementData(objBSEAnnouncementData);
                                        }
                                        break;
                                }
                                break;
                            default:
                                break;
                        }
                        break;
                    default:
                        break;
                }
                return CONSTANTS.RET_SUCCESS;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessMessage()", exp.Message, TERMINAL_NUMBER_ONE);
                // RET_FAILURE comes back only when a cast or copy throws, for example for a
                // message with these codes that is not of the expected class.
                return CONSTANTS.RET_FAILURE;
            }
        }

        ///<sumary>
        /// Convert seconds to Date Time and return as string variable
        /// </sumary>
        private static string ConvertToDateTime(double f_dblSeconds)
        {
            try
            {
                // Times are counted in seconds from 01-01-1980 00:00:00. Day and month are both
                // 01, so the parse gives the same date whichever order the culture uses.
                string strStartTime = "01-01-1980 00:00:00";
                System.DateTime dateTime = DateTime.Parse(strStartTime);

                double nSeconds = Convert.ToDouble(f_dblSeconds);
                string strTimeStamp = "";

                // Example: 90061 seconds is 1 day, 1 hour, 1 minute and 1 second, giving
                // '02-January-1980 01:01:01' in an English culture, because MMMM writes the full
                // month name. An empty string is returned if the add or format throws.
                strTimeStamp = (dateTime.AddSeconds(nSeconds)).ToString("dd-MMMM-yyyy HH:mm:ss");

                return strTimeStamp.Trim();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "ConvertToDateTime()", exp.Message, TERMINAL_NUMBER_ONE);
                return "";
            }
        }

        ///<sumary>
        /// check for the symbol exist in the symbol combox
        ///</sumary>
        private Int16 CheckSymbolExists(ref bool f_bIsExists, string f_strSymbol, string f_strSymbolFromTextBox)
        {
            try
            {
                // The result starts false, so an empty search text never matches.
                f_bIsExists = false;
                    // The match is by prefix: the search 'AB' matches symbol 'ABC' but not 'XAB'.
                    // The search box forces upper case.
                    if (f_strSymbolFromTextBox != "")
                        if (f_strSymbol.StartsWith(f_strSymbolFromTextBox))
                            f_bIsExists = true;

                return CONSTANTS.RET_SUCCESS;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "CheckSymbolExists()", exp.Message, TERMINAL_NUMBER_ONE);
                return CONSTANTS.RET_FAILURE;
            }
        }

        ///<sumary>
        /// create BSE announcement dataset and add table
        ///</sumary>
        private void CreateAndAddDataTable(ref DataSet f_objDataSet)
        {
            try
            {
                // A new DataSet is made and assigned back through ref, replacing whatever the
                // caller held.
                f_objDataSet = new DataSet();
                DataTable objTable = new DataTable("Table");

                // Nine columns. The grid binds to them by name through DataPropertyName, and Key
                // holds the 'segment|1|FTCode' string that portfolio keys are matched against.
                DataColumn objDataColumn1 = new DataColumn("dtDateTime", System.Type.GetType("System.String"));
                DataColumn objDataColumn2 = new DataColumn("nScripCode", System.Type.GetType("System.Int32"));
                DataColumn objDataColumn3 = new DataColumn("sCaption", System.Type.GetType("System.String"));
                DataColumn objDataColumn4 = new DataColumn("sStoryData", System.Type.GetType("System.Byte[]"));
                DataColumn objDataColumn5 = new DataColumn("nFTCode", System.Type.GetType("System.Int32"));
                DataColumn objDataColumn6 = new DataColumn("sSymbol", System.Type.GetType("System.String"));
                DataColumn objDataColumn7 = new DataColumn("nNoOfAttachments", System.Type.GetType("System.Int32"));
                DataColumn objDataColumn8 = new DataColumn("nSerialNo", System.Type.GetType("System.Int32"));
                DataColumn objDataColumn9 = new DataColumn("Key", System.Type.GetType("System.String"));

                objTable.Columns.Add(objDataColumn1);
                objTable.Columns.Add(objDataColumn2);
                objTable.Columns.Add(objDataColumn3);
                objTable.Columns.Add(objDataColumn4);
                objTable.Columns.Add(objDataColumn5);
                objTable.Columns.Add(objDataColumn6);
                objTable.Columns.Add(objDataColumn7);
                objTable.Columns.Add(objDataColumn8);
                objTable.Columns.Add(objDataColumn9);

                // The table becomes Tables[0], the index every other method uses.
                f_objDataSet.Tables.Add(objTable);
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "CreateAndAddDataTable()", expException.Message, TERMINAL_NUMBER_ONE);
            }
        }

        ///<sumary>
        /// check for the avilable dataset in BSE announcements
        ///</sumary>
        private void CheckValididDataSet()
        {
            try
            {
                // Each of the three sets gets a fresh empty table only when it has none, so
                // existing rows are kept. AddOnlineBSEAnnouncementData calls this first, so
                // broadcasts that arrive before the web response still have tables to go into.
                if (m_objDataSet == null || (m_objDataSet.Tables.Count == 0))
                {
                    CreateAndAddDataTable(ref m_objDataSet);
                }
                if (m_objFilterDataSet == null || (m_objFilterDataSet.Tables.Count == 0))
                {
                    CreateAndAddDataTable(ref m_objFilterDataSet);
                }
                if (m_objDataSetBkp == null || (m_objDataSetBkp.Tables.Count == 0))
                {
                    CreateAndAddDataTable(ref m_objDataSetBkp);
                }
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "CheckValididDataSet()", expException.Message, TERMINAL_NUMBER_ONE);
            }
        }

        ///<sumary>
        ///Add the broadcast data in the Data Table for bse announcement
        /// </sumary>
        /// <param Bse Announcement data="f_objCBSEAnnouncementData"></param>
        private void AddOnlineBSEAnnouncementData(CBSEAnnouncement f_objBSEAnnouncementsData)
        {
            try
            {
                // bIsAddFilter stays true unless a symbol filter is on and the symbol fails it.
                // bIsAddPortfolio stays false unless a portfolio is applied and holds the key.
                bool bIsAddFilter = true;
                bool bIsAddPortfolio = false;

                int nTotal = 0;

                if (f_objBSEAnnouncementsData == null)
                    return;

                // Messages timed earlier than the newest accepted one are dropped. Equal times
                // pass, so several announcements in the same second are all kept.
                if (m_nMaxAnnouncementTimeStampDate > f_objBSEAnnouncementsData.m_nAnnouncementTime)
                    return;

                CheckValididDataSet();

                if (m_objDataSet != null)
                {
                    if (m_objDataSet.Tables.Count != 0)
                    {

                        DataRow objDataRow = m_objDataSet.Tables[0].NewRow();

                        // The time is stored as text, for example '02-January-1980 01:01:01', and
                        // the same text feeds the last-update string.
                        String strDateTime = ConvertToDateTime(f_objBSEAnnouncementsData.m_nAnnouncementTime);

                        m_strLastUpdateTime = "   LUT : " + strDateTime + " IST";

                        Int32 nScripCode = f_objBSEAnnouncementsData.m_nScripCode;
                        string strCaption = CCommonFunctions.RemoveTrailingNullChar(f_objBSEAnnouncementsData.m_btCaption);
                        int nCustomSerialNo = f_objBSEAnnouncementsData.m_nSerialNo;
                        Int32 nNoOfAttachments = Convert.ToInt32(f_objBSEAnnouncementsData.m_nNoOfAttachments);
                        string strSymbol = CCommonFunctions.RemoveTrailingNullChar(f_objBSEAnnouncementsData.m_btScripId);
                        byte[] btStoryData = f_objBSEAnnouncementsData.m_btStoryData;

                        // The key is the BSE segment id, then 1, then the FT code, separated by
                        // '|'. Portfolio matching compares this whole string.
                        string strKey = Convert.ToString((Int32)GENERAL_DEFINES.TERMINAL_SEGMENT_ID.TERMINAL_SEGMENT_BSE) + "|"  + Convert.ToString(1) + "|" + f_objBSEAnnouncementsData.m_nFTCode.ToString();

                        objDataRow["dtDateTime"] = strDateTime;
                        objDataRow["sCaption"] = strCaption;
                        objDataRow["nScripCode"] = nScripCode;
                        objDataRow["sStoryData"] = btStoryData;
                        objDataRow["sSymbol"] = strSymbol;
                        objDataRow["nSerialNo"] = nCustomSerialNo.ToString();
                        objDataRow["nNoOfAttachments"] = nNoOfAttachments;
                        objDataRow["nFTCode"] = f_objBSEAnnouncementsData.m_nFTCode;
                        objDataRow["Key"] = strKey;

                        // Raising the watermark here means a later message with an earlier time is
                        // dropped at the top of this method.
                        m_nMaxAnnouncementTimeStampDate = f_objBSEAnnouncementsData.m_nAnnouncementTime;

                        DataRow objFilterDataRow = m_objFilterDataSet.Tables[0].NewRow();
                        // A DataRow belongs to the table that created it, so each target table
                        // gets its own new row, with the values copied through ItemArray.
                        objFilterDataRow.ItemArray = objDataRow.ItemArray;
                        if (m_bIsFilterApply)
                        {
                            bool bIsSymbolExists = false;
                            // bIsAddFilter is cleared only when the check returns
                            // TERMINAL_NUMBER_ZERO and reports no prefix match.
                            if (TERMINAL_NUMBER_ZERO == CheckSymbolExists(ref bIsSymbolExists, CCommonFunctions.RemoveTrailingNullChar(f_objBSEAnnouncementsData.m_btScripId), m_TextBoxSrchSymbol.Text.Trim()))
                            {
                                if (!bIsSymbolExists)
                                {
                                    bIsAddFilter = false;
                                }
                            }
                        }

                        if (m_bIsPortfolioApplied)
                        {
                            // Hashtable.ContainsKey tests the key string only.
                            bIsAddPortfolio = m_objProfileKeyCollection.ContainsKey(strKey);
                        }
                        
                        // Every accepted row goes into the backup set regardless of filters,
                        // newest at index 0. Unfiltered later pages and the Apply handler read
                        // this set.
                        if (m_objDataSetBkp != null)
                        {
                            if (m_objDataSetBkp.Tables.Count != 0)
                            {
                                DataRow objDataRowBkp = m_objDataSetBkp.Tables[0].NewRow();
                                objDataRowBkp.ItemArray = objDataRow.ItemArray;
                                // The size check comes before the insert, so the set never holds
                                // more than 10000 rows.
                                if (m_objDataSetBkp.Tables[0].Rows.Count >= TERMINAL_MAX_RECORD_IN_DATASET)
                                    m_objDataSetBkp.Tables[0].Rows.RemoveAt(TERMINAL_REMOVE_RECORD_IN_DATASET);
                                m_objDataSetBkp.Tables[0].Rows.InsertAt(objDataRowBkp, TERMINAL_NUMBER_ZERO);
                            }
                        }                        

                        // Page insertion rules. With a portfolio and a symbol both set, a row that
                        // matches the portfolio is inserted once: for the portfolio alone when no
                        // symbol filter is applied, otherwise only if it also passes the symbol
                        // filter. With only a portfolio set, portfolio
                        // matches go in. With neither set, every row goes in.
                        if (m_TPComboBoxPortfolio.SelectedIndex != 0 && m_TPComboBoxPortfolio.Text != "" && m_TextBoxSrchSymbol.Text.Trim() != "")
                        {
                            if (m_bIsPortfolioApplied)
                            {
                                if (bIsAddPortfolio && !m_bIsFilterApply)
                                {
                                    // Remove-then-insert keeps the page at 50 rows, newest first:
                                    // a full page loses its row 49 and gains the new row at 0.
                                    if (m_objDataSet.Tables[0].Rows.Count >= TERMINAL_MAX_RECORD_FOR_PAGING)
                                        m_objDataSet.Tables[0].Rows.RemoveAt(TERMINAL_REMOVE_RECORD_INDEX);
                                    m_objDataSet.Tables[0].Rows.InsertAt(objDataRow, TERMINAL_NUMBER_ZERO);
                                }

                                if (m_bIsFilterApply)
                                {
                                    if (bIsAddFilter)
                                    {
                                        if (bIsAddPortfolio)
                                        {
                                            if (m_objDataSet.Tables[0].Rows.Count >= TERMINAL_MAX_RECORD_FOR_PAGING)
                                                m_objDataSet.Tables[0].Rows.RemoveAt(TERMINAL_REMOVE_RECORD_INDEX);
                                            m_objDataSet.Tables[0].Rows.InsertAt(objDataRow, TERMINAL_NUMBER_ZERO);
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A portfolio is chosen but no symbol is typed.
                            if (m_TPComboBoxPortfolio.SelectedIndex != 0 && m_TPComboBoxPortfolio.Text != "")
                            {
                                if (m_bIsPortfolioApplied)
                                {
                                    if (bIsAddPortfolio)
                                    {
                                        if (m_objDataSet.Tables[0].Rows.Count >= TERMINAL_MAX_RECORD_FOR_PAGING)
                                            m_objDataSet.Tables[0].Rows.RemoveAt(TERMINAL_REMOVE_RECORD_INDEX);
                                        m_objDataSet.Tables[0].Rows.InsertAt(objDataRow, TERMINAL_NUMBER_ZERO);
                                    }
                                }
                            }
                            else
                            {
                                // No portfolio is chosen. The symbol filter decides, and with no
                                // filter every row goes in.
                                if (m_bIsFilterApply)
                                {
                                    if (bIsAddFilter)
                                    {
                                        if (m_objDataSet.Tables[0].Rows.Count >= TERMINAL_MAX_RECORD_FOR_PAGING)
                                            m_objDataSet.Tables[0].Rows.RemoveAt(TERMINAL_REMOVE_RECORD_INDEX);
                                        m_objDataSet.Tables[0].Rows.InsertAt(objDataRow, TERMINAL_NUMBER_ZERO);
                                    }
                                }
                                else
                                {
                                    if (m_objDataSet.Tables[0].Rows.Count >= TERMINAL_MAX_RECORD_FOR_PAGING)
                                        m_objDataSet.Tables[0].Rows.RemoveAt(TERMINAL_REMOVE_RECORD_INDEX);
                                    m_objDataSet.Tables[0].Rows.InsertAt(objDataRow, TERMINAL_NUMBER_ZERO);
                                }
                            }
                        }                        

                        // The filter set gets the row only when it passes the symbol filter and,
                        // if a portfolio is applied, the portfolio as well. nTotal is then the
                        // filter set size, so the page count follows the filtered rows.
                        if (m_bIsFilterApply)
                        {
                            if (bIsAddFilter && (bIsAddPortfolio || !m_bIsPortfolioApplied))
                            {
                                m_strFilterLUT = m_strLastUpdateTime;
                                if (m_objDataSetBkp != null)
                                {
                                    if (m_objDataSetBkp.Tables.Count != 0)
                                    {
                                        if (m_objDataSetBkp.Tables[0].Rows.Count != 0)
                                        {
                                            if (m_objFilterDataSet.Tables[0].Rows.Count >= TERMINAL_MAX_RECORD_IN_DATASET)
                                                m_objFilterDataSet.Tables[0].Rows.RemoveAt(TERMINAL_REMOVE_RECORD_IN_DATASET);
                                            m_objFilterDataSet.Tables[0].Rows.InsertAt(objFilterDataRow, TERMINAL_NUMBER_ZERO);
                                        }
                                        nTotal = m_objFilterDataSet.Tables[0].Rows.Count;
                                    }
                                }
                            }
                        }
                        else if (m_bIsPortfolioApplied)
                        {
                            // A portfolio without a symbol filter: only portfolio matches enter
                            // the filter set.
                            if (bIsAddPortfolio)
                            {
                                m_strFilterLUT = m_strLastUpdateTime;
                                if (m_objDataSetBkp != null)
                                {
                                    if (m_objDataSetBkp.Tables.Count != 0)
                                    {
                                        if (m_objDataSetBkp.Tables[0].Rows.Count != 0)
                                        {
                                            if (m_objFilterDataSet.Tables[0].Rows.Count >= TERMINAL_MAX_RECORD_IN_DATASET)
                                                m_objFilterDataSet.Tables[0].Rows.RemoveAt(TERMINAL_REMOVE_RECORD_IN_DATASET);
                                            m_objFilterDataSet.Tables[0].Rows.InsertAt(objFilterDataRow, TERMINAL_NUMBER_ZERO);
                                        }
                                        nTotal = m_objFilterDataSet.Tables[0].Rows.Count;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With no filter and no portfolio, paging counts every backup row.
                            if (m_objDataSetBkp != null)
                            {
                                if (m_objDataSetBkp.Tables.Count != 0)
                                {
                                    if (m_objDataSetBkp.Tables[0].Rows.Count != 0)
                                    {
                                        nTotal = m_objDataSetBkp.Tables[0].Rows.Count;
                                    }
                                }
                            }
                        }

                        // Example: 51 rows give Math.Ceiling(1.02) = 2 pages. With 50 or fewer
                        // rows TotalPage is left as it was, so it is never lowered here.
                        if (nTotal > TERMINAL_NUMBER_FIFTY)
                        {
                            TotalPage = (Int32)Math.Ceiling(nTotal / TERMINAL_NUMBER_DOUBLE_FIFTY);
                        }

                        // The counter and the buttons are refreshed with every accepted row, so
                        // Next is enabled as soon as a second page exists.
                        ChangeCounterInfo();
                        EnableDisableButton();


                    }
                }

                m_dgvGridView.Refresh();

                // The window text shows the last-update time only while the title is visible; Tag
                // always carries it for the print and export captions.
                if (IsTitleVisible)
                {
                    Text = m_strTitle + " " + m_strLastUpdateTime;
                }

                Tag = m_strTitle + " " + m_strLastUpdateTime;
                // An empty grid is rebound to the page table and the copy is refreshed. This
                // happens, for example, before any web response. On pages after the first the grid
                // shows a detached slice, so new rows appear only after returning to page 1.
                if (m_dgvGridView.RowCount == 0)
                {
                    m_objTempDataTable = new DataTable();
                    m_dgvGridView.DataSource =null;
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                    m_objTempDataTable = m_objDataSet.Tables[0].Copy();
                }

                // On page 1 the current cell moves to row 0 of the last clicked column and is left
                // unselected. The checks on row count, current cell and column count keep the
                // index inside the grid. With a symbol filter this happens only when the new row
                // passed it.
                if (m_bIsFilterApply)
                {
                    #region Filter Apply
                    if (bIsAddFilter)
                    {
                        if (CurrentPage == TERMINAL_NUMBER_ONE)
                        {
                            if (-1 != m_nColumnCount)
                            {
                                if (m_dgvGridView.Rows.Count > TERMINAL_NUMBER_ZERO)
                                {
                                    if (m_dgvGridView.CurrentCell != null)
                                    {
                                        if (m_dgvGridView.ColumnCount > m_nColumnCount)
                                        {
                                            m_dgvGridView.CurrentCell = m_dgvGridView[m_nColumnCount, 0];
                                            m_dgvGridView.Rows[0].Cells[m_nColumnCount].Selected = false;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                }
                else
                {
                    if (CurrentPage == TERMINAL_NUMBER_ONE)
                    {
                        if (-1 != m_nColumnCount)
                        {
                            if (m_dgvGridView.Rows.Count > TERMINAL_NUMBER_ZERO)
                            {
                                if (m_dgvGridView.CurrentCell != null)
                                {
                                    if (m_dgvGridView.ColumnCount > m_nColumnCount)
                                    {
                                        m_dgvGridView.CurrentCell = m_dgvGridView[m_nColumnCount, 0];
                                        m_dgvGridView.Rows[0].Cells[m_nColumnCount].Selected = false;
                                    }

                                }
                            }
                        }
                    }
                }

                // The copy is refreshed on page 1, so a double-click reads the serial number of
                // the row now shown at that position after the insert pushed rows down.
                if (CurrentPage == TERMINAL_NUMBER_ONE)
                {
                    if (m_objDataSet != null && m_objDataSet.Tables.Count != 0)
                    {
                        m_objTempDataTable = new DataTable();
                        m_objTempDataTable = m_objDataSet.Tables[0].Copy();
                    }
                }
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "AddOnlineBSEAnnouncementData()", expException.Message, TERMINAL_NUMBER_ONE);
            }
        }
        #endregion

        #region "Button Events"

        //First Button Click
        private void m_BtnFirstPosition_Click(Object sender, EventArgs e)
        {
            try
            {
                // Does nothing on page 1.
                if (CurrentPage > 1)
                {
                    m_nCurrentPage = TERMINAL_NUMBER_ONE;

                    m_dgvGridView.DataSource = null;
                    m_objTempDataTable = new DataTable();

                    // With a symbol filter, the page table is rebuilt from the first 50 rows of
                    // the filter set, since both are kept newest first. Without one, the page
                    // table already holds the newest rows and is rebound as it is.
                    if (m_bIsFilterApply)
                    {
                        if (m_objDataSet != null)
                        {
                            if (m_objDataSet.Tables.Count != 0)
                            {
                                if (m_objDataSet.Tables[0].Rows.Count != 0)
                                {
                                    m_objDataSet.Tables[0].Rows.Clear();
                                }
                            }
                        }

                        int nNoOfRecordsToShow = 0;

                        if (m_objFilterDataSet != null)
                        {
                            if (m_objFilterDataSet.Tables.Count != 0)
                            {
                                if (m_objFilterDataSet.Tables[0].Rows.Count != 0)
                                {
                                    // Example: a filter set of 30 rows puts 30 rows on the page;
                                    // one of 120 rows puts 50.
                                    if (m_objFilterDataSet.Tables[0].Rows.Count >= TERMINAL_NUMBER_FIFTY)
                                    {
                                        nNoOfRecordsToShow = TERMINAL_NUMBER_FIFTY;
                                    }
                                    else
                                    {
                                        nNoOfRecordsToShow = m_objFilterDataSet.Tables[0].Rows.Count;
                                    }
                                    for (int nIndex = TERMINAL_NUMBER_ZERO; nIndex < nNoOfRecordsToShow; nIndex++)
                                    {
                                        m_objDataSet.Tables[0].ImportRow(m_objFilterDataSet.Tables[0].Rows[nIndex]);
                                    }

                                }
                            }
                        }

                        // The grid and the double-click copy are both set from the rebuilt page.
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                        m_objTempDataTable = new DataTable();
                        m_objTempDataTable = m_objDataSet.Tables[0].Copy();
                    }
                    else
                    {
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                        m_objTempDataTable = new DataTable();
                        m_objTempDataTable = m_objDataSet.Tables[0].Copy();
                    }

                    ChangeCounterInfo();
                    EnableDisableButton();
                }
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnFirstPosition_Click()", expException.Message, (Int16)CONSTANTS.TERMINAL_LOGLEVEL.LOG_ERROR);
            }
        }

        //Previous Button Click
        private void m_BtnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                // Previous does nothing on page 1. Landing on page 1 reuses the live page table,
                // as the First button does; any other page is sliced.
                if (CurrentPage > TERMINAL_NUMBER_ONE)
                {
                    CurrentPage = CurrentPage - 1;
                    if (CurrentPage == TERMINAL_NUMBER_ONE)
                    {
                        m_dgvGridView.DataSource = null;
                        m_objTempDataTable = new DataTable();

                        if (m_bIsFilterApply)
                        {
                            if (m_objDataSet != null)
                            {
                                if (m_objDataSet.Tables.Count != 0)
                                {
                                    if (m_objDataSet.Tables[0].Rows.Count != 0)
                                    {
                                        m_objDataSet.Tables[0].Rows.Clear();
                                    }
                                }
                            }

                            int nNoOfRecordsToShow = 0;

                            if (m_objFilterDataSet != null)
                            {
                                if (m_objFilterDataSet.Tables.Count != 0)
                                {
                                    if (m_objFilterDataSet.Tables[0].Rows.Count != 0)
                                    {
                                        if (m_objFilterDataSet.Tables[0].Rows.Count >= TERMINAL_NUMBER_FIFTY)
                                        {
                                            nNoOfRecordsToShow = TERMINAL_NUMBER_FIFTY;
                                        }
                                        else
                                        {
                                            nNoOfRecordsToShow = m_objFilterDataSet.Tables[0].Rows.Count;
                                        }
                                        for (int nIndex = TERMINAL_NUMBER_ZERO; nIndex < nNoOfRecordsToShow; nIndex++)
                                        {
                                            m_objDataSet.Tables[0].ImportRow(m_objFilterDataSet.Tables[0].Rows[nIndex]);
                                        }

                                    }
                                }
                            }
                            m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                            m_objTempDataTable = new DataTable();
                            m_objTempDataTable = m_objDataSet.Tables[0].Copy();
                        }
                        else
                        {
                            m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                            m_objTempDataTable = new DataTable();
                            m_objTempDataTable = m_objDataSet.Tables[0].Copy();
                        }

                        ChangeCounterInfo();
                        EnableDisableButton();
                        return;
                    }
                    else
                    {
                        // Pages after the first come from the filter set when a symbol or a
                        // portfolio is applied, and otherwise from the backup set.
                        if (m_bIsFilterApply || m_bIsPortfolioApplied)
                        {
                            FillGridViewFromDataSet(m_objFilterDataSet);
                        }
                        else
                        {
                            FillGridViewFromDataSet(m_objDataSetBkp);
                        }
                        ChangeCounterInfo();
                    }
                }
                // The buttons are updated whether or not the page changed.
                EnableDisableButton();

            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnPrevious_Click()", expException.Message, (Int16)CONSTANTS.TERMINAL_LOGLEVEL.LOG_ERROR);
            }
        }

        //Next Button Click
        private void m_BtnNext_Click(object sender, EventArgs e)
        {
            try
            {
                // Pages after the first are sliced from the filter set when a symbol filter or a
                // portfolio is on, otherwise from the backup set.
                if (CurrentPage < TotalPage)
                {

                    // Example: moving from page 2 to page 3 shows rows 100 to 149 of the chosen
                    // set.
                    m_nCurrentPage = m_nCurrentPage + TERMINAL_NUMBER_ONE;

                    if (m_bIsFilterApply || m_bIsPortfolioApplied)
                    {
                        FillGridViewFromDataSet(m_objFilterDataSet);
                    }
                    else
                    {
                        FillGridViewFromDataSet(m_objDataSetBkp);
                    }

                    ChangeCounterInfo();
                }
                EnableDisableButton();
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnNext_Click()", expException.Message, (Int16)CONSTANTS.TERMINAL_LOGLEVEL.LOG_ERROR);
            }
        }

        //Last Button Click
        private void m_BtnLastPosition_Click(Object sender, EventArgs e)
        {
            try
            {
                // Last does nothing when already on the last page. Otherwise it jumps to
                // TotalPage; for example, 120 rows give page 3, showing rows 100 to 119.
                if (CurrentPage < TotalPage)
                {
                    m_nCurrentPage = TotalPage;

                    if (m_bIsFilterApply || m_bIsPortfolioApplied)
                    {
                        FillGridViewFromDataSet(m_objFilterDataSet);
                    }
                    else
                    {
                        FillGridViewFromDataSet(m_objDataSetBkp);
                    }
                    ChangeCounterInfo();
                }
                EnableDisableButton();

            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnLastPosition_Click()", expException.Message, (Int16)CONSTANTS.TERMINAL_LOGLEVEL.LOG_ERROR);
            }
        }

        //Apply Button Click
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // The symbol is trimmed, and an empty symbol turns the symbol filter off.
                string strSymbol = m_TextBoxSrchSymbol.Text.Trim();
                // Runs when there is a symbol, a portfolio other than "-SELECT-", or a symbol filter
                // to clear. With both empty and no filter on, the current view stays as it is.
                if (strSymbol.Trim() != "" || m_bIsFilterApply || (m_TPComboBoxPortfolio.SelectedIndex != 0 && m_TPComboBoxPortfolio.Text != ""))
                {
                    int nTotal = 0;
                    int nCompValue = 0;
                    string strComp = "";

                    // Every apply starts again at page 1.
                    m_nCurrentPage = 1;

                    if (strSymbol.Trim() != "")
                    {
                        m_bIsFilterApply = true;
                    }
                    else
                    {
                        m_bIsFilterApply = false;
                    }

                    // The grid is unbound and the double-click copy emptied before the sets
                    // change; the branches below rebind it.
                    m_dgvGridView.DataSource = null;
                    m_objTempDataTable = new DataTable();

                    if (m_TPComboBoxPortfolio.SelectedIndex != 0 && m_TPComboBoxPortfolio.Text != "")
                    {
                        // The key collection is cleared and refilled for the chosen portfolio
                        // through FillKeyInArrayList before any row is tested against it.
                        m_objProfileKeyCollection.Clear();
                        m_bIsPortfolioApplied = true;
                        m_strPortfolioName = m_TPComboBoxPortfolio.Text;
                        FillKeyInArrayList();
                        // The group name and the menu checks are stored in the base
                        // m_stFilterCriteria; the name is empty when no portfolio is chosen.
                        m_stFilterCriteria.m_strGroupName = m_TPComboBoxPortfolio.Text;
                        m_stFilterCriteria.m_bIsLeftCollapsed = m_MenuItemUserDefined.Checked;
                        m_stFilterCriteria.m_bIsRightCollapsed = m_MenuItemPreDefined.Checked;
                    }
                    else
                    {
                        m_bIsPortfolioApplied = false;
                        m_stFilterCriteria.m_strGroupName = "";
                        m_stFilterCriteria.m_bIsLeftCollapsed = m_MenuItemUserDefined.Checked;
                        m_stFilterCriteria.m_bIsRightCollapsed = m_MenuItemPreDefined.Checked;
                    }

                    // Filtering needs backup rows. With none, only the final page count is reset,
                    // to 1.
                    if (m_objDataSetBkp != null && m_objDataSetBkp.Tables.Count != 0 && m_objDataSetBkp.Tables[0].Rows.Count != 0)
                    {
                        // The view is made on a copy of the backup, so setting RowFilter leaves
                        // the backup rows and their order untouched.
                        DataSet objFilterDataSet = m_objDataSetBkp.Copy();
                        DataView objDataView = objFilterDataSet.Tables[0].DefaultView;

                        if (strSymbol.Trim() != "")
                        {
                            // Example: the symbol AB gives "[sSymbol] like 'AB%'", which matches
                            // symbols that start with AB. EscapeLikeValue makes wildcards and
                            // quotes in the symbol literal.
                            string strFilter = "[sSymbol] like '" + EscapeLikeValue(strSymbol) + "%'";

                            objDataView.RowFilter = strFilter;

                            m_objFilterDataSet = new DataSet();
                            // ToTable makes a new table of the rows the view passes, in the
                            // backup's newest-first order, and it replaces the filter set.
                            m_objFilterDataSet.Tables.Add(objDataView.ToTable().Copy());
                            nTotal = m_objFilterDataSet.Tables[0].Rows.Count;
                            // Example: 120 matching rows give 3 pages; 50 or fewer give 1.
                            if (nTotal > TERMINAL_NUMBER_FIFTY)
                            {
                                TotalPage = (Int32)Math.Ceiling(nTotal / TERMINAL_NUMBER_DOUBLE_FIFTY);
                            }
                            else
                            {
                                TotalPage = 1;
                            }
                            ChangeCounterInfo();
                            EnableDisableButton();

                            // CurrentPage was reset to 1 above, and ChangeCounterInfo only lowers
                            // it to TotalPage, which is at least 1. The first page is therefore
                            // built here from up to 50 filter rows.
                            if (CurrentPage == TERMINAL_NUMBER_ONE)
                            {
                                if (m_objDataSet != null && m_objDataSet.Tables.Count != 0 && m_objDataSet.Tables[0].Rows.Count != 0)
                                {
                                    m_objDataSet.Tables[0].Rows.Clear();
                                }

                                if (m_objFilterDataSet != null && m_objFilterDataSet.Tables.Count != 0 && m_objFilterDataSet.Tables[0].Rows.Count != 0)
                                {
                                    if (m_objFilterDataSet.Tables[0].Rows.Count >= TERMINAL_NUMBER_FIFTY)
                                    {
                                        nCompValue = TERMINAL_NUMBER_FIFTY;
                                    }
                                    else
                                    {
                                        nCompValue = m_objFilterDataSet.Tables[0].Rows.Count;
                                    }

                                    for (int nIndex = TERMINAL_NUMBER_ZERO; nIndex < nCompValue; nIndex++)
                                    {
                                        m_objDataSet.Tables[0].ImportRow(m_objFilterDataSet.Tables[0].Rows[nIndex]);
                                    }

                                    m_dgvGridView.DataSource = null;
                                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                                    m_objTempDataTable = new DataTable();
                                    m_objTempDataTable = m_objDataSet.Tables[0].Copy();
                                }
                            }
                            else
                            {
                                FillGridViewFromDataSet(m_objFilterDataSet);
                            }
                        }
                        else
                        {
                            // The page table is emptied so that the import starts from nothing.
                            if (m_objDataSet != null && m_objDataSet.Tables.Count != 0 && m_objDataSet.Tables[0].Rows.Count != 0)
                            {
                                m_objDataSet.Tables[0].Rows.Clear();
                            }

                            // No symbol: the page is filled with the newest 50 backup rows; with a
                            // portfolio, the portfolio block below replaces them.
                            if (m_objDataSetBkp.Tables[0].Rows.Count > TERMINAL_NUMBER_FIFTY)
                            {
                                for (int nIndex = TERMINAL_NUMBER_ZERO; nIndex < TERMINAL_NUMBER_FIFTY; nIndex++)
                                {
                                    m_objDataSet.Tables[0].ImportRow(m_objDataSetBkp.Tables[0].Rows[nIndex]);
                                }
                            }
                            else
                            {
                                for (int nIndex = TERMINAL_NUMBER_ZERO; nIndex < m_objDataSetBkp.Tables[0].Rows.Count; nIndex++)
                                {
                                    m_objDataSet.Tables[0].ImportRow(m_objDataSetBkp.Tables[0].Rows[nIndex]);
                                }
                            }

                            // With no symbol, the page count follows the whole backup set.
                            nTotal = m_objDataSetBkp.Tables[0].Rows.Count;
                            if (nTotal > TERMINAL_NUMBER_FIFTY)
                            {
                                TotalPage = (Int32)Math.Ceiling(nTotal / TERMINAL_NUMBER_DOUBLE_FIFTY);
                            }
                            else
                            {
                                TotalPage = 1;
                            }
                            ChangeCounterInfo();
                            EnableDisableButton();

                            // The page is built a second time from the same backup rows, which
                            // gives the same newest 50.
                            if (CurrentPage == TERMINAL_NUMBER_ONE)
                            {
                                if (m_objDataSet != null && m_objDataSet.Tables.Count != 0 && m_objDataSet.Tables[0].Rows.Count != 0)
                                {
                                    m_objDataSet.Tables[0].Rows.Clear();
                                    nCompValue = TERMINAL_NUMBER_ZERO;
                                    if (m_objDataSetBkp.Tables[0].Rows.Count >= TERMINAL_NUMBER_FIFTY)
                                    {
                                        nCompValue = TERMINAL_NUMBER_FIFTY;
                                    }
                                    else
                                    {
                                        nCompValue = m_objDataSetBkp.Tables[0].Rows.Count;
                                    }

                                    for (int nIndex = TERMINAL_NUMBER_ZERO; nIndex < nCompValue; nIndex++)
                                    {
                                        m_objDataSet.Tables[0].ImportRow(m_objDataSetBkp.Tables[0].Rows[nIndex]);
                                    }

                                    m_dgvGridView.DataSource = null;
                                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                                    m_objTempDataTable = new DataTable();
                                    m_objTempDataTable = m_objDataSet.Tables[0].Copy();
                                }
                            }
                            else
                            {
                                FillGridViewFromDataSet(m_objFilterDataSet);
                            }
                        }

                        //Filtering for Portfolio
                        if (m_TPComboBoxPortfolio.Text != "" && m_TPComboBoxPortfolio.Text != TERMINAL_TICKER_PLANT_UI_SELECT)
                        {
                            m_objDataSet.Tables[0].Rows.Clear();
                            // Clone copies only the schema, so the filter set starts empty with
                            // the same nine columns.
                            m_objFilterDataSet = objFilterDataSet.Clone();

                            // With an empty key collection, the filter set stays empty and the
                            // grid stays unbound.
                            if (m_objProfileKeyCollection.Count > 0)
                            {
                                // objDataView still carries the symbol RowFilter when a symbol was
                                // given, so this loop keeps rows that match both symbol and
                                // portfolio; with no symbol it walks every backup row. Rows are
                                // visited newest first: all matches go to the filter set and the
                                // first 50 to the page.
                                for (int nIndex = 0; nIndex < objDataView.Count; nIndex++)
                                {
                                    string strKey = Convert.ToString(objDataView[nIndex]["Key"]);
                                    if (!m_objProfileKeyCollection.ContainsKey(strKey)) continue;

                                    m_objFilterDataSet.Tables[0].ImportRow(objDataView[nIndex].Row);
                                    if (m_objDataSet.Tables[0].Rows.Count < TERMINAL_MAX_RECORD_FOR_PAGING)
                                        m_objDataSet.Tables[0].ImportRow(objDataView[nIndex].Row);
                                }

                                m_dgvGridView.DataSource = null;
                                m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                                m_objTempDataTable = new DataTable();
                                m_objTempDataTable = m_objDataSet.Tables[0].Copy();
                            }

                            nTotal = m_objFilterDataSet.Tables[0].Rows.Count;
                            if (nTotal > TERMINAL_NUMBER_FIFTY)
                            {
                                TotalPage = (Int32)Math.Ceiling(nTotal / TERMINAL_NUMBER_DOUBLE_FIFTY);
                            }
                            else
                            {
                                TotalPage = 1;
                            }

                            CurrentPage = TERMINAL_NUMBER_ONE;
                            ChangeCounterInfo();
                            EnableDisableButton();
                        }
                    }

                    // The final page count uses nTotal from the last block that set it. nTotal
                    // stays 0 when there were no backup rows, which gives 1 page.
                    if (nTotal > TERMINAL_NUMBER_FIFTY)
                    {
                        TotalPage = (Int32)Math.Ceiling(nTotal / TERMINAL_NUMBER_DOUBLE_FIFTY);
                    }
                    else
                    {
                        TotalPage = 1;
                    }

                    ChangeCounterInfo();
                    EnableDisableButton();
                    m_dgvGridView.Refresh();
                }
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnApply_Click", expException.Message, TERMINAL_NUMBER_ONE);
            }
         }
        #endregion

        #region"Common Functions"
        ///<sumary>
        /// Escape a value for use inside a LIKE pattern of a row filter
        ///</sumary>
        private static string EscapeLikeValue(string f_strValue)
        {
            System.Text.StringBuilder objBuilder = new System.Text.StringBuilder();
            // Example: A%B' becomes A[%]B''. The characters *, %, [ and ] are wrapped in brackets
            // so RowFilter treats them as plain text, and a single quote is doubled so it does not
            // end the quoted pattern.
            foreach (char chValue in f_strValue)
            {
                if (chValue == '*' || chValue == '%' || chValue == '[' || chValue == ']')
                    objBuilder.Append('[').Append(chValue).Append(']');
                else if (chValue == '\'')
                    objBuilder.Append("''");
                else
                    objBuilder.Append(chValue);
            }
            return objBuilder.ToString();
        }

        ///<sumary>
        /// Change the counter info in the text box for paging
        ///</sumary>
        private Int16 ChangeCounterInfo()
        {
            try
            {
                // The current page is first clamped down to TotalPage, so the counter never shows,
                // for example, '4 Of 3'. A typical counter reads '2 Of 5'.
                if (CurrentPage > TotalPage)
                {
                    CurrentPage = TotalPage;
                }
                string strCounterInfo = Convert.ToString(CurrentPage) + " Of " + Convert.ToString(TotalPage);
                m_TxtBoxCounter.Text = strCounterInfo;
                return CONSTANTS.RET_SUCCESS;
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "ChangeCounterInfo()", expException.Message, (Int16)CONSTANTS.TERMINAL_LOGLEVEL.LOG_ERROR);
                return CONSTANTS.RET_FAILURE;
            }
        }

        ///<summary>
        /// Show the BSE Announcement Data From Data Set During Page Change 
        /// and First Load
        /// </summary>
        /// <param name="f_DataSetBkp"></param>
        private Int16 FillGridViewFromDataSet(DataSet f_DataSetBkp)
        {
            try
            {
                // Nothing changes when the set is null, has no table or has no rows; the grid then
                // keeps its current source.
                if (f_DataSetBkp != null && f_DataSetBkp.Tables.Count != 0 && f_DataSetBkp.Tables[0].Rows.Count != 0)
                {
                    // Rows are imported from a copy, so the slice table never shares rows with the
                    // set passed in.
                    DataSet objDataSetBkp = f_DataSetBkp.Copy();
                    int nCount = objDataSetBkp.Tables[0].Rows.Count;

                    // Example with 120 rows: page 3 gives nEndValue 149 and nStartValue 100. The
                    // end is cut to 119, so rows 100 to 119 show. If the start lies past the last
                    // row, the loop runs zero times and the grid shows an empty page.
                    int nEndValue = m_nCurrentPage * TERMINAL_MAX_RECORD_FOR_PAGING - 1;
                    int nStartValue = nEndValue - TERMINAL_MAX_RECORD_FOR_PAGING + 1;

                    if (nEndValue >= nCount)
                        nEndValue = nCount - 1;
                    
                    if (objDataSetBkp.Tables.Count > 0)
                    {
                        if (nCount > 0)
                        {
                            DataSet m_TempDataSetBkp;
                            
                            // Clone gives an empty table with the same columns to receive the
                            // slice.
                            m_TempDataSetBkp = objDataSetBkp.Clone();

                            for (int nIndex = nStartValue; nIndex <= nEndValue; nIndex++)
                            {
                                DataRow objBkpTablerows = objDataSetBkp.Tables[0].Rows[nIndex];
                                m_TempDataSetBkp.Tables[0].ImportRow(objBkpTablerows);
                            }
                            // The grid and the double-click copy are both set from the slice.
                            m_dgvGridView.DataSource = null;
                            m_dgvGridView.DataSource = m_TempDataSetBkp.Tables[0];

                            m_objTempDataTable = new DataTable();
                            m_objTempDataTable = m_TempDataSetBkp.Tables[0].Copy();
                        }

                    }
                }

                return CONSTANTS.RET_SUCCESS;
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, " FillGridViewFromDataSet()", expException.Message, (Int16)CONSTANTS.TERMINAL_LOGLEVEL.LOG_ERROR);
                return CONSTANTS.RET_FAILURE;
            }
        }

        ///<summary>
        /// Enable or Disable button for First, Next and Previous and Last record
        ///</summary>
        private void EnableDisableButton()
        {
            try
            {
                // Empty counter text means ChangeCounterInfo has not run yet. Paging then resets
                // to 1 of 1 with all four buttons off.
                if (m_TxtBoxCounter.Text == "")
                {
                    m_nTotalPage = TERMINAL_NUMBER_ONE;
                    m_nCurrentPage = TERMINAL_NUMBER_ONE;

                    m_BtnNext.Enabled = false;
                    m_BtnLastPosition.Enabled = false;

                    m_BtnPrevious.Enabled = false;
                    m_BtnFirstPosition.Enabled = false;
                    return;
                }

                // Next and Last are off on the last page, and Previous and First are off on page
                // 1, so with a single page all four are off.
                if (CurrentPage == TotalPage)
                {
                    m_BtnNext.Enabled = false;
                    m_BtnLastPosition.Enabled = false;
                }
                else
                {
                    m_BtnNext.Enabled = true;
                    m_BtnLastPosition.Enabled = true;
                }

                if (CurrentPage == TERMINAL_NUMBER_ONE)
                {
                    m_BtnPrevious.Enabled = false;
                    m_BtnFirstPosition.Enabled = false;
                }
                else
                {
                    m_BtnPrevious.Enabled = true;
                    m_BtnFirstPosition.Enabled = true;
                }
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, " EnableDisableButton()", expException.Message, (Int16)CONSTANTS.TERMINAL_LOGLEVEL.LOG_ERROR);
            }
        }
        #endregion

        #region "Functions"
        ///<sumary>
        ///Form And Process the Bse Announcement Data Request
        ///</sumary>
        public void FormAndProcessRequest()
        {
            try
            {
                String strSegment = "";
                string strFilter = "";
                int nSegmentId = 0;

                strSegment = "BSE";
                // The segment id is looked up from the text BSE. The instrument type is set only
                // when that id equals the BSE segment id.
                nSegmentId = CUIFunctions.GetSegmentIdForString(strSegment);
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                // User id and key are left null in the request.
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.BSE_ANNOUNCEMENT);
                m_stRequestStructure.l_nSegmentId = nSegmentId;

                if (m_stRequestStructure.l_nSegmentId == (Int32)GENERAL_DEFINES.TERMINAL_SEGMENT_ID.TERMINAL_SEGMENT_BSE)
                    m_stRequestStructure.l_nInstrumentType = (Int32)GENERAL_DEFINES.TERMINAL_INSTRUMENT_TYPE.TERMINAL_BSE_ANNOUNCEMENT;
                
                // Stops without sending a request when FillFilterCriteria returns -1.
                if (-1 == FillFilterCriteria(ref strFilter))
                    return;

                // The filter string is sent as ASCII bytes.
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strFilter);
                // A double-click fetches the details synchronously through RaiseBaseEvent instead
                // of taking the async list path.
                if (m_bIsCellDoubleClick)
                {
                    m_objDataSetDetails = new DataSet();
                    RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSetDetails);
                    
                    if (m_objDataSetDetails != null)
                    {
                        if (m_objDataSetDetails.Tables.Count != 0)
                        {
                            if (m_objDataSetDetails.Tables[0].Rows.Count != 0)
                            {
                                // The details form receives the data, a 0 argument and the proxy
                                // values. Its attachment requests come back through
                                // OpenBSEAnnouncementsAttachment to RaiseBaseEvent.
                                CFrmBSEAnnouncementsOnlineDetails objFrmBSEAnnouncementOnlineDetails = new CFrmBSEAnnouncementsOnlineDetails(m_objDataSetDetails, 0, m_stProxyRegistryValuesStructure);
                                objFrmBSEAnnouncementOnlineDetails.GetWebServiceAttachmentEvent += new CFrmBSEAnnouncementsOnlineDetails.GetWebServiceAttachment(OpenBSEAnnouncementsAttachment);
                                
                                // The form is shown only when the result has rows and an
                                // sStoryData column.
                                if (m_objDataSetDetails.Tables[0].Columns.Contains("sStoryData"))
                                {
                                    objFrmBSEAnnouncementOnlineDetails.StartPosition = FormStartPosition.CenterScreen;
                                    objFrmBSEAnnouncementOnlineDetails.TopMost = true;
                                    objFrmBSEAnnouncementOnlineDetails.ShowDialog();
                                }
                            }
                        }
                    }
                }
                else
                {
                    // The list request goes through the async path, using the m_stRequestStructure
                    // filled above.
                    ProcessWebRequest(this, m_stRequestStructure);
                }
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", expException.Message, TERMINAL_NUMBER_ONE);
            }
        }

        /// <sumary>
        /// for bse announcement attachment : raise event and get the attachment data
        /// </sumary>
        /// <param name="f_objWindow">window object</param>
        /// <param name="f_stWebRequestStructure">web request</param>
        /// <param name="f_objDataSet">dataset to return data</param>
        private void OpenBSEAnnouncementsAttachment(Object f_objWindow, tagInfoFeedRequestStructure f_stWebRequestStructure, ref DataSet f_objDataSet)
        {
            // Relays an attachment request from the details form to RaiseBaseEvent, the same call
            // the list and details requests use, and fills the caller's data set through ref.
            RaiseBaseEvent(f_objWindow, f_stWebRequestStructure, ref f_objDataSet);
        }

		/// <sumary>
		/// Processes all web service invocations.
		/// </sumary>
		/// <param name="f_objWindow">The window object name.</param>
		/// <param name="f_stInfoFeedRequestStructure">Web request.</param>
		private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
		{
			try
			{
				// The request is not handed on here; ProcessFunctionAsync reads
				// m_stRequestStructure, so that field must be filled first.
				StartAsyncProcess();
			}
			catch (Exception expException)
			{
				CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", expException.Message, TERMINAL_NUMBER_ONE);
			}
		}

        /// <sumary>
        /// fill the filter seria for BSE announcements 
        ///<sumary>
        ///<value>FilterCriteria Structure<value>
        private Int16 FillFilterCriteria(ref string f_strFilter)
        {
            try
            {
                int nRequest = 0;
                string strNameValuePair = "";
                DateTime dtLastUpdated = Convert.ToDateTime("01/01/1980");
                dtLastUpdated = dtLastUpdated.AddSeconds(m_stInfoFeedUserLogOnResponse.InfoFeedMsgHeader.MsgTimeStamp);

                if (m_bIsCellDoubleClick)
                {

                    // A double-click builds a type 2 request that carries the serial number:
                    // '|<request-type token>=2|<serial-number token>=<m_nSerialNo>|', with the
                    // token numbers taken from tagInfoFeedTokenNumber.
                    nRequest = 2;
                    strNameValuePair = '|'.ToString() + ((int)tagInfoFeedTokenNumber.TOKEN_PARAM_REQUEST_TYPE).ToString()  + "=" + nRequest + '|'.ToString()  + 
                                               ((int)tagInfoFeedTokenNumber.TOKEN_PARAM_SERIAL_NUMBER).ToString()  + "=" + m_nSerialNo + '|'.ToString();
                }
                else
                {
                    // The list request is type 1: '|<request-type token>=1|'.
                    nRequest = 1;
                    strNameValuePair = '|'.ToString() + ((int)tagInfoFeedTokenNumber.TOKEN_PARAM_REQUEST_TYPE).ToString()  + "=" + nRequest + '|'.ToString();
                }

				f_strFilter = strNameValuePair;

                return CONSTANTS.RET_SUCCESS;
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillFilterCriteria()", expException.Message, TERMINAL_NUMBER_ONE);
                return CONSTANTS.RET_FAILURE;
            }
        }

        ///<sumary>
        /// Process Function Async
        /// This method will call from the base class when process web request is called.
        /// Child class implement how ProcessInfeedfunctionAsync() should work. This function must be overrided for 
        /// actual processing of the function. 
        /// Here in this function child class request to get the result from webservice here. 
        /// we need to fill the m_objDataSet
        /// value by the web service response
        ///</sumary>
        public override void ProcessFunctionAsync()
        {
            // Fills m_objDataSet by ref with the response to m_stRequestStructure, while holding a
            // lock on the m_objDataSet object, as CallBackOnMainThread does.
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
            }
        }

        ///<sumary>
        /// Call Back On Main Thread
        /// hile processing this function take care that all UI should be processed here.
        /// this function will called back on main thread
        /// </sumary>
        public override void CallBackOnMainThread()
        {
            try
            {
                // The list result is processed only when this is not a double-click; the details
                // path handles its own result in FormAndProcessRequest.
                if (!m_bIsCellDoubleClick)
                {
                    lock (m_objDataSet)
                    {
                        // we have to fill the sme data to update table also
                        int nTotal = 0;
                        int nCount = 0;

                        int nIndex = 0;

                        // The response becomes both the backup set and the filter set through
                        // Copy, so clearing the page table below leaves them whole. The filter set
                        // starts as a full copy of the response.
                        m_objDataSetBkp = m_objDataSet.Copy();
                        m_objFilterDataSet = m_objDataSet.Copy();

                        m_dgvGridView.DataSource = null;
                        m_objTempDataTable = new DataTable();

                        if (m_objDataSet != null)
                        {
                            if (m_objDataSet.Tables.Count > 0)
                            {
                                m_objDataTable = m_objDataSet.Tables[0];

                                // Changing Grid
                                // Change to Datasource to show the updated record directly

                                if (m_objDataSet.Tables[0].Rows.Count > 0)
                                {
                                    if (m_objDataSet.Tables.Count > 1)
                                    {
                                        if (m_objDataSet.Tables[1].Rows.Count > 0)
                                        {
                                            // Table 1, when present, carries the last update time
                                            // in its MaxDateTime column; an empty value clears the
                                            // last-update text.
                                            if (m_objDataSet.Tables[1].Columns.Contains("MaxDateTime"))
                                            {
                                                if (m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString() != "")
                                                {
                                                    m_strLastUpdateTime = m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString() + " IST";

                                                    m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                                }
                                                else
                                                {
                                                    m_strLastUpdateTime = "";
                                                }
                                            }
                                        }
                                    }
                                        // The watermark is reset to 0 and then taken from
                                        // MaxAnnouncementTime in table 2 when present. With 0,
                                        // every broadcast passes the time check in
                                        // AddOnlineBSEAnnouncementData. This happens only when
                                        // table 0 has rows.
                                        m_nMaxAnnouncementTimeStampDate = 0;
                                        if (m_objDataSet.Tables.Count > 2)
                                        {
                                            if (m_objDataSet.Tables[2].Rows.Count > 0)
                                            {
                                                if (m_objDataSet.Tables[2].Columns.Contains("MaxAnnouncementTime"))
                                                {
                                                    m_nMaxAnnouncementTimeStampDate = Convert.ToInt32(m_objDataSet.Tables[2].Rows[0]["MaxAnnouncementTime"].ToString());
                                                }
                                            }
                                        }
                                }
                            }
                        }

                        nCount = 0;

                        // On page 1 the page table is refilled with the first 50 response rows and
                        // bound; any other page is sliced from the backup set instead.
                        if (CurrentPage == TERMINAL_NUMBER_ONE)
                        {
                            //New Data Filling After Clearing The Rows
                            if (m_objDataSetBkp != null && m_objDataSetBkp.Tables.Count != 0 && m_objDataSetBkp.Tables[0].Rows.Count != 0)
                            {
                                m_objDataSet.Tables[0].Rows.Clear();
                            
                                if (m_objDataSetBkp.Tables[0].Rows.Count >= TERMINAL_NUMBER_FIFTY)
                                {
                                    nCount = TERMINAL_NUMBER_FIFTY;
                                }
                                else
                                {
                                    nCount = m_objDataSetBkp.Tables[0].Rows.Count;
                                }

                                for (nIndex = TERMINAL_NUMBER_ZERO; nIndex < nCount; nIndex++)
                                {
                                    m_objDataSet.Tables[0].ImportRow(m_objDataSetBkp.Tables[0].Rows[nIndex]);
                                }
                            }

                            m_dgvGridView.DataSource = null;
                           
                            // The grid stays unbound when the response had no rows.
                            if (m_objDataSet != null && m_objDataSet.Tables.Count != 0 && m_objDataSet.Tables[0].Rows.Count != 0)
                            {
                                m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                                m_objTempDataTable = new DataTable();
                                m_objTempDataTable = m_objDataSet.Tables[0].Copy();
                            }
                        }
                        else
                        {
                            FillGridViewFromDataSet(m_objDataSetBkp);
                        }

                        nTotal = 0;
                        // The page count follows the whole response: 230 rows give 5 pages, 40
                        // give 1.
                        if (m_objDataSetBkp != null && m_objDataSetBkp.Tables.Count != 0 && m_objDataSetBkp.Tables[0].Rows.Count != 0)
                        {
                            nTotal = m_objDataSetBkp.Tables[0].Rows.Count;
                        }

                        if (nTotal > TERMINAL_NUMBER_FIFTY)
                        {
                            TotalPage = (Int32)Math.Ceiling(nTotal / TERMINAL_NUMBER_DOUBLE_FIFTY);
                        }
                        else
                        {
                            TotalPage = 1;
                        }
                        ChangeCounterInfo();
                        EnableDisableButton();
                    }
                    // The workspace-load flag is cleared once a list response has been applied.
                    CheckWorkSpaceLoad = false;
                }

                // The title and Tag get the last-update text even after a double-click callback.
                if (IsTitleVisible)
                {
                    Text = m_strTitle + " " + m_strLastUpdateTime;
                }
                Tag = m_strTitle + " " + m_strLastUpdateTime;
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "CallBackOnMainThread()", expException.Message, TERMINAL_NUMBER_ONE);
            }
        }
        #endregion       

        #region "Header Panel Redesign"

        //keydown event on textbox "m_TextBoxSrchSymbol" of header panel.. that will call apply button in the header panel
        private void m_TextBoxSrchSymbol_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the symbol box runs Apply with a null sender and null arguments.
            if (e.KeyCode == Keys.Return)
            {
                m_BtnApply_Click(null, null);
            }
        }

        #region new Touch

        #region Context Menu Select For Portfolio
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {

            try
            {
                // Export starts disabled. It is enabled only when the grid has rows and columns,
                // the privilege check returns 1 and CUIFunctions.ExportToExcel is true.
                m_ToolStripMenuItemExportExcel.Enabled = false;
                if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount == 0)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)WebServiceConstant.MsgCode.EXCEL_EXPORT_FUNCTION, (int)WebServiceConstant.ModuleCode.EXCEL))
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
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()", expException.Message, TERMINAL_NUMBER_ONE);
            }
        }

        private void m_MenuItemUserDefined_CheckedChanged(object sender, EventArgs e)
        {
            // User Defined and Predefined exclude each other: checking one unchecks the other and
            // resets the combo to '-SELECT-'.
            if (m_MenuItemUserDefined.Checked)
            {
                m_MenuItemPreDefined.Checked = false;
                m_TPComboBoxPortfolio.SelectedIndex = 0;
            }
        }

        private void m_MenuItemPreDefined_CheckedChanged(object sender, EventArgs e)
        {
            // Mirrors the User Defined handler for the Predefined item.
            if (m_MenuItemPreDefined.Checked)
            {
                m_MenuItemUserDefined.Checked = false;
                m_TPComboBoxPortfolio.SelectedIndex = 0;
            }
        }

        //This function pops up the context menu of the portfolio button
        private void m_BtnPortfolio_MouseClick(object sender, MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Left)
            {
                // AutoClose is off, so the menu stays open while its items are clicked; its
                // MouseLeave handler closes it and refills the combo.
                m_ContextMenuStripPortfolio.AutoClose = false;
                // The point is in the button's coordinates, where the click landed.
                Point objPoint = new Point(e.X, e.Y);
                m_ContextMenuStripPortfolio.Visible = true;

                m_MenuItemUserDefined.Visible = true;
                m_MenuItemPreDefined.Visible = true;
                m_ContextMenuStripPortfolio.Show(m_BtnPortfolio, objPoint);
            }
        }
        #endregion

        //The below fuction Fills the bsecode combo 
        private void FillPortfolioCombo()
        {
            string strSymbolSelected = m_TPComboBoxPortfolio.Text;
            // The list is rebuilt with '-SELECT-' at index 0, followed by each name from the
            // event, sorted, written as '#' + name + '.B'.
            m_TPComboBoxPortfolio.Items.Clear();
            m_TPComboBoxPortfolio.Items.Add(TERMINAL_TICKER_PLANT_UI_SELECT);
            m_TPComboBoxPortfolio.SelectedIndex = 0;

            if (m_eventGetGarnoTecNames != null)
            {
                ArrayList objBSECODEsList = new ArrayList();
                m_eventGetGarnoTecNames(objBSECODEsList);
                objBSECODEsList.Sort();
                foreach (string strBseCode in objBSECODEsList)
                {
                    m_TPComboBoxPortfolio.Items.Add(Convert.ToString('#') + strBseCode + TERMINAL_QUERY_MODULE_BSE_INDEX_NAME);
                }
            }
        }

        //The below function refills the combo with user defined portfolios or predefined indices and keeps the selection if still present
        private void m_TPComboBoxPortfolio_Click(object sender, EventArgs e)
        {
            try
            {
                // The current text is read before index 0 is selected, so the earlier choice is
                // kept when it is still in the refilled list.
                string strSymbolSelected = m_TPComboBoxPortfolio.Text;
                m_TPComboBoxPortfolio.SelectedIndex = 0;
                m_TPComboBoxPortfolio.Items.Clear();
                m_TPComboBoxPortfolio.Items.Add(TERMINAL_TICKER_PLANT_UI_SELECT);
                m_TPComboBoxPortfolio.SelectedIndex = 0;
                // User Defined lists one entry per file in <startup path>\<user
                // id>\Portfolio\Market Watch. Each entry is the file name up to its first dot; for
                // example 'Tech.v2.xml' gives 'Tech'.
                if (m_MenuItemUserDefined.Checked)
                {
                    string strPortfolioPath = CCommonConstants.TERMINAL_APP_STARTUP_PATH + TERMINAL_SEPERATOR_DOUBLE_BACK_SLASH + m_strUserId + @"\Portfolio\Market Watch";
                    string[] strPortfolioPathsArray = null;
                    string strPortfolioPathNoExtension = "";

                    XmlDocument objXmlDoc = new XmlDocument();
                    // With XmlResolver set to null, loading does not fetch external entities or
                    // DTDs.
                    objXmlDoc.XmlResolver = null;
                    if (Directory.Exists(strPortfolioPath))
                    {
                        foreach (string strPortfolio in Directory.GetFiles(strPortfolioPath))
                        {
                            string[] strTempPort = null;
                            string strPort = "";
                            strPortfolioPathsArray = strPortfolio.Split(TERMINAL_QUERY_MODULE_SEPERATOR_DOUBLE_BACK_SLASH_CHAR);
                            strPortfolioPathNoExtension = strPortfolioPathsArray[strPortfolioPathsArray.Length - 1];
                            strTempPort = strPortfolioPathNoExtension.Split(TERMINAL_QUERY_MODULE_SEPERATOR_DOT);
                            strPort = strTempPort[0];
                            try
                            {
                                // A file is listed only if its text parses as XML. A file that
                                // fails is logged and skipped, and the remaining files are still
                                // read.
                                objXmlDoc.LoadXml(File.ReadAllText(strPortfolio));
                                m_TPComboBoxPortfolio.Items.Add(strPort);
                                // fill combo with portfolio names
                            }
                            catch (Exception expException)
                            {
                                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxPortfolio_Click()", expException.Message, (Int16)CONSTANTS.TERMINAL_LOGLEVEL.LOG_ERROR);
                            }
                        }
                    }
                }
                else if (m_MenuItemPreDefined.Checked)
                {
                    if (m_eventGetGarnoTecNames != null)
                    {
                        ArrayList objBSECODEsList = new ArrayList();
                        m_eventGetGarnoTecNames(objBSECODEsList);
                        objBSECODEsList.Sort();
                        foreach (string strBseCode in objBSECODEsList)
                        {
                            m_TPComboBoxPortfolio.Items.Add(Convert.ToString('#') + strBseCode + TERMINAL_QUERY_MODULE_BSE_INDEX_NAME);
                        }
                    }
                }
                // The earlier text is kept when it is still in the new list; otherwise '-SELECT-'
                // is selected.
                if (strSymbolSelected != "")
                {
                    if (m_TPComboBoxPortfolio.Items.Contains(strSymbolSelected))
                    {
                        m_TPComboBoxPortfolio.Text = strSymbolSelected;
                    }
                    else
                    {
                        m_TPComboBoxPortfolio.SelectedIndex = 0;
                    }
                }
                else
                {
                    m_TPComboBoxPortfolio.SelectedIndex = 0;
                }
                strSymbolSelected = "";
            }
            catch (Exception expException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxPortfolio_Click()", expException.Message, TERMINAL_NUMBER_ONE);
            }

        }

        private void m_ContextMenuStripPortfolio_MouseLeave(object sender, EventArgs e)
        {
            // The menu closes on mouse leave and the combo is refilled, so a switch between User
            // Defined and Predefined takes effect.
            m_ContextMenuStripPortfolio.AutoClose = true;
            m_ContextMenuStripPortfolio.Close();
            m_TPComboBoxPortfolio_Click(null, null);
        }

        public void FillKeyInArrayList()
        {
            // A fresh list is passed by ref and is not read afterwards here.
            // m_eventApplyPorfolioProfile is invoked directly, so it needs a handler attached
            // before Apply runs with a portfolio.
            ArrayList objKeyCollection = new ArrayList();
            m_eventApplyPorfolioProfile(this, m_strPortfolioName, ref objKeyCollection);
        }
        #endregion

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Controls created and wired in InitializeComponent.
        /// </summary>
        private Panel m_PanelHeader;
        private Button m_btnZoomOut;
        private Button m_btnZoomIn;
        private CTickerPlantLabel m_LabelSymbol;
        private CLorvaDexTextBoxCaps m_TextBoxSrchSymbol;
        private TextBox m_TxtBoxHeading;
        private ContextMenuStrip m_ContextMenuStrip;
        private ToolStripMenuItem m_ToolStripMenuItemPrint;
        private ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private ToolStripMenuItem m_MenuItemSelectFields;
        private ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private ToolStripMenuItem m_ToolStripMenuItemHeader;
        private ToolStripMenuItem m_ToolStripMenuItemTitle;
        private ToolStripMenuItem m_ToolStripMenuItemFloat;
        private ToolStripMenuItem m_ToolStripMenuItemLabel;
        private ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private ToolStripMenuItem m_ToolStripMenuItemCutObject;
        private Panel m_PanelGridPagingContainer;
        private Panel m_PanelPagingContainer;
        /// <summary>
        /// The paged announcement grid; its DataSource is either the page table or a page slice.
        /// </summary>
        private DataGridViewControl m_dgvGridView;
        private CTickerPlantButton m_BtnFirstPosition;
        private CTickerPlantButton m_BtnLastPosition;
        /// <summary>
        /// Read-only 'n Of m' page counter; EnableDisableButton treats empty text as not yet paged.
        /// </summary>
        private TextBox m_TxtBoxCounter;
        private CTickerPlantButton m_BtnPrevious;
        private CTickerPlantButton m_BtnNext;
        private Panel m_PanelCounter;
        private Button m_BtnApply;
        private ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private Panel m_PanelBody;
        /// <summary>
        /// Portfolio combo, whose index 0 is always '-SELECT-'.
        /// </summary>
        private CTickerPlantComboBox m_TPComboBoxPortfolio;
        private Button m_BtnPortfolio;
        private CTickerPlantLabel m_LabelPortfolio;
        private ContextMenuStrip m_ContextMenuStripPortfolio;
        private ToolStripMenuItem m_MenuItemUserDefined;
        private ToolStripMenuItem m_MenuItemPreDefined;

        /// <summary>
        /// Releases the designer container that holds the context menus, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the header panel with the zoom, symbol, Apply and portfolio controls, the heading
        /// box, the grid with its paging panel and both context menus, and wires their events.
        /// KeyPreview lets the form's KeyDown see keys first. The Header menu item is wired through
        /// Click, while Title, Float and Label use CheckStateChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CFrmBSEAnnouncementOnline));
            this.m_PanelHeader = new Panel();
            this.m_TPComboBoxPortfolio = new CTickerPlantComboBox();
            this.m_BtnPortfolio = new Button();
            this.m_LabelPortfolio = new CTickerPlantLabel();
            this.m_btnZoomOut = new Button();
            this.m_BtnApply = new Button();
            this.m_btnZoomIn = new Button();
            this.m_LabelSymbol = new CTickerPlantLabel();
            this.m_TextBoxSrchSymbol = new CLorvaDexTextBoxCaps();
            this.m_TxtBoxHeading = new TextBox();
            this.m_ContextMenuStrip = new ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPrint = new ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new ToolStripMenuItem();
            this.m_MenuItemSelectFields = new ToolStripMenuItem();
            this.m_ToolStripMenuItemSaveColumnProfile = new ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBars = new ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarNone = new ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarHorizontal = new ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarVertical = new ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarBoth = new ToolStripMenuItem();
            this.m_ToolStripMenuItemVisualSettings = new ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new ToolStripMenuItem();
            this.m_ToolStripMenuItemHeader = new ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new ToolStripMenuItem();
            this.m_ToolStripMenuItemLabel = new ToolStripMenuItem();
            this.m_ToolStripMenuItemExportExcel = new ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new ToolStripMenuItem();
            this.m_PanelGridPagingContainer = new Panel();
            this.m_dgvGridView = new DataGridViewControl();
            this.m_PanelPagingContainer = new Panel();
            this.m_PanelCounter = new Panel();
            this.m_BtnPrevious = new CTickerPlantButton();
            this.m_BtnFirstPosition = new CTickerPlantButton();
            this.m_BtnNext = new CTickerPlantButton();
            this.m_BtnLastPosition = new CTickerPlantButton();
            this.m_TxtBoxCounter = new TextBox();
            this.m_PanelBody = new Panel();
            this.m_ContextMenuStripPortfolio = new ContextMenuStrip(this.components);
            this.m_MenuItemUserDefined = new ToolStripMenuItem();
            this.m_MenuItemPreDefined = new ToolStripMenuItem();
            this.m_PanelHeader.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelGridPagingContainer.SuspendLayout();
            ((ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_PanelPagingContainer.SuspendLayout();
            this.m_PanelCounter.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.m_ContextMenuStripPortfolio.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxPortfolio);
            this.m_PanelHeader.Controls.Add(this.m_BtnPortfolio);
            this.m_PanelHeader.Controls.Add(this.m_LabelPortfolio);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_BtnApply);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Controls.Add(this.m_LabelSymbol);
            this.m_PanelHeader.Controls.Add(this.m_TextBoxSrchSymbol);
            this.m_PanelHeader.Dock = DockStyle.Top;
            this.m_PanelHeader.Location = new Point(0, 27);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new Size(892, 29);
            this.m_PanelHeader.TabIndex = 22;
            // 
            // m_TPComboBoxPortfolio
            // 
            this.m_TPComboBoxPortfolio.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
            this.m_TPComboBoxPortfolio.AutoCompleteSource = AutoCompleteSource.ListItems;
            this.m_TPComboBoxPortfolio.DropDownStyle = ComboBoxStyle.DropDownList;
            this.m_TPComboBoxPortfolio.Font = new Font("Tahoma", 8.25F);
            this.m_TPComboBoxPortfolio.ForeColor = SystemColors.WindowText;
            this.m_TPComboBoxPortfolio.FormattingEnabled = true;
            this.m_TPComboBoxPortfolio.Location = new Point(321, 4);
            this.m_TPComboBoxPortfolio.Name = "m_TPComboBoxPortfolio";
            this.m_TPComboBoxPortfolio.Size = new Size(124, 21);
            this.m_TPComboBoxPortfolio.TabIndex = 87;
            this.m_TPComboBoxPortfolio.Click += new EventHandler(this.m_TPComboBoxPortfolio_Click);
            // 
            // m_BtnPortfolio
            // 
            this.m_BtnPortfolio.BackColor = SystemColors.Info;
            this.m_BtnPortfolio.BackgroundImageLayout = ImageLayout.Center;
            this.m_BtnPortfolio.Image = ((Image)(resources.GetObject("m_BtnPortfolio.Image")));
            this.m_BtnPortfolio.Location = new Point(293, 4);
            this.m_BtnPortfolio.Name = "m_BtnPortfolio";
            this.m_BtnPortfolio.Size = new Size(25, 21);
            this.m_BtnPortfolio.TabIndex = 86;
            this.m_BtnPortfolio.UseVisualStyleBackColor = false;
            this.m_BtnPortfolio.MouseClick += new MouseEventHandler(this.m_BtnPortfolio_MouseClick);
            // 
            // m_LabelPortfolio
            // 
            this.m_LabelPortfolio.AutoSize = true;
            this.m_LabelPortfolio.BackColor = SystemColors.ActiveBorder;
            this.m_LabelPortfolio.FlatStyle = FlatStyle.Flat;
            this.m_LabelPortfolio.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelPortfolio.Location = new Point(232, 9);
            this.m_LabelPortfolio.Name = "m_LabelPortfolio";
            this.m_LabelPortfolio.Size = new Size(55, 13);
            this.m_LabelPortfolio.TabIndex = 88;
            this.m_LabelPortfolio.Text = "Portfolio";
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new Point(35, 3);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new Size(30, 23);
            this.m_btnZoomOut.TabIndex = 18;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnApply.Location = new Point(451, 2);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new Size(61, 23);
            this.m_BtnApply.TabIndex = 17;
            this.m_BtnApply.Text = "Apply";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new EventHandler(this.m_BtnApply_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new Point(5, 3);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new Size(30, 23);
            this.m_btnZoomIn.TabIndex = 17;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_LabelSymbol
            // 
            this.m_LabelSymbol.AutoSize = true;
            this.m_LabelSymbol.BackColor = Color.Transparent;
            this.m_LabelSymbol.FlatStyle = FlatStyle.Flat;
            this.m_LabelSymbol.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSymbol.Location = new Point(71, 8);
            this.m_LabelSymbol.Name = "m_LabelSymbol";
            this.m_LabelSymbol.Size = new Size(48, 13);
            this.m_LabelSymbol.TabIndex = 6;
            this.m_LabelSymbol.Text = "Symbol :";
            // 
            // m_TextBoxSrchSymbol
            // 
            this.m_TextBoxSrchSymbol.BorderStyle = BorderStyle.FixedSingle;
            this.m_TextBoxSrchSymbol.CharacterCasing = CharacterCasing.Upper;
            this.m_TextBoxSrchSymbol.Font = new Font("Tahoma", 8.25F);
            this.m_TextBoxSrchSymbol.Location = new Point(123, 5);
            this.m_TextBoxSrchSymbol.Margin = new Padding(2);
            this.m_TextBoxSrchSymbol.MaxLength = 10;
            this.m_TextBoxSrchSymbol.Name = "m_TextBoxSrchSymbol";
            this.m_TextBoxSrchSymbol.Size = new Size(99, 21);
            this.m_TextBoxSrchSymbol.TabIndex = 4;
            this.m_TextBoxSrchSymbol.KeyDown += new KeyEventHandler(this.m_TextBoxSrchSymbol_KeyDown);
            // 
            // m_TxtBoxHeading
            // 
            this.m_TxtBoxHeading.BackColor = SystemColors.Highlight;
            this.m_TxtBoxHeading.BorderStyle = BorderStyle.FixedSingle;
            this.m_TxtBoxHeading.CharacterCasing = CharacterCasing.Upper;
            this.m_TxtBoxHeading.Dock = DockStyle.Top;
            this.m_TxtBoxHeading.Font = new Font("Tahoma", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxHeading.ForeColor = SystemColors.ActiveCaptionText;
            this.m_TxtBoxHeading.Location = new Point(0, 0);
            this.m_TxtBoxHeading.MaxLength = 30;
            this.m_TxtBoxHeading.Name = "m_TxtBoxHeading";
            this.m_TxtBoxHeading.Size = new Size(892, 27);
            this.m_TxtBoxHeading.TabIndex = 23;
            this.m_TxtBoxHeading.TextAlign = HorizontalAlignment.Center;
            this.m_TxtBoxHeading.TextChanged += new EventHandler(this.m_TxtBoxHeading_TextChanged);
            this.m_TxtBoxHeading.KeyDown += new KeyEventHandler(this.m_TxtBoxHeading_KeyDown);
            this.m_TxtBoxHeading.MouseDown += new MouseEventHandler(this.m_TxtBoxHeading_MouseDown);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.m_ToolStripMenuItemPrint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_MenuItemSelectFields,
            this.m_ToolStripMenuItemSaveColumnProfile,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new Size(182, 202);
            this.m_ContextMenuStrip.Opening += new CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPrint
            // 
            this.m_ToolStripMenuItemPrint.Name = "m_ToolStripMenuItemPrint";
            this.m_ToolStripMenuItemPrint.Size = new Size(181, 22);
            this.m_ToolStripMenuItemPrint.Text = "Print";
            this.m_ToolStripMenuItemPrint.Click += new EventHandler(this.m_ToolStripMenuItemPrint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new Size(181, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_MenuItemSelectFields
            // 
            this.m_MenuItemSelectFields.Name = "m_MenuItemSelectFields";
            this.m_MenuItemSelectFields.Size = new Size(181, 22);
            this.m_MenuItemSelectFields.Text = "Select Fields";
            this.m_MenuItemSelectFields.Click += new EventHandler(this.m_MenuItemSelectFields_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new Size(181, 22);
            this.m_ToolStripMenuItemSaveColumnProfile.Text = "Save Column Profile";
            this.m_ToolStripMenuItemSaveColumnProfile.Visible = false;
            this.m_ToolStripMenuItemSaveColumnProfile.Click += new EventHandler(this.m_ToolStripMenuItemSaveColumnProfile_Click);
            // 
            // m_ToolStripMenuItemScrollBars
            // 
            this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBarNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarVertical,
            this.m_ToolStripMenuItemScrollBarBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new Size(181, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "ScrollBars";
            // 
            // m_ToolStripMenuItemScrollBarNone
            // 
            this.m_ToolStripMenuItemScrollBarNone.Name = "m_ToolStripMenuItemScrollBarNone";
            this.m_ToolStripMenuItemScrollBarNone.Size = new Size(129, 22);
            this.m_ToolStripMenuItemScrollBarNone.Text = "None";
            this.m_ToolStripMenuItemScrollBarNone.Click += new EventHandler(this.m_ToolStripMenuItemScrollBarNone_Click);
            // 
            // m_ToolStripMenuItemScrollBarHorizontal
            // 
            this.m_ToolStripMenuItemScrollBarHorizontal.Name = "m_ToolStripMenuItemScrollBarHorizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Size = new Size(129, 22);
            this.m_ToolStripMenuItemScrollBarHorizontal.Text = "Horizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Click += new EventHandler(this.m_ToolStripMenuItemScrollBarHorizontal_Click);
            // 
            // m_ToolStripMenuItemScrollBarVertical
            // 
            this.m_ToolStripMenuItemScrollBarVertical.Name = "m_ToolStripMenuItemScrollBarVertical";
            this.m_ToolStripMenuItemScrollBarVertical.Size = new Size(129, 22);
            this.m_ToolStripMenuItemScrollBarVertical.Text = "Vertical";
            this.m_ToolStripMenuItemScrollBarVertical.Click += new EventHandler(this.m_ToolStripMenuItemScrollBarVertical_Click);
            // 
            // m_ToolStripMenuItemScrollBarBoth
            // 
            this.m_ToolStripMenuItemScrollBarBoth.Name = "m_ToolStripMenuItemScrollBarBoth";
            this.m_ToolStripMenuItemScrollBarBoth.Size = new Size(129, 22);
            this.m_ToolStripMenuItemScrollBarBoth.Text = "Both";
            this.m_ToolStripMenuItemScrollBarBoth.Click += new EventHandler(this.m_ToolStripMenuItemScrollBarBoth_Click);
            // 
            // m_ToolStripMenuItemVisualSettings
            // 
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.Size = new Size(181, 22);
            this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
            this.m_ToolStripMenuItemVisualSettings.Click += new EventHandler(this.m_ToolStripMenuItemVisualSettings_Click);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new ToolStripItem[] {
            this.m_ToolStripMenuItemHeader,
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemLabel});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new Size(181, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // 
            // m_ToolStripMenuItemHeader
            // 
            this.m_ToolStripMenuItemHeader.Checked = true;
            this.m_ToolStripMenuItemHeader.CheckOnClick = true;
            this.m_ToolStripMenuItemHeader.CheckState = CheckState.Checked;
            this.m_ToolStripMenuItemHeader.Name = "m_ToolStripMenuItemHeader";
            this.m_ToolStripMenuItemHeader.Size = new Size(112, 22);
            this.m_ToolStripMenuItemHeader.Text = "Header";
            this.m_ToolStripMenuItemHeader.Click += new EventHandler(this.m_ToolStripMenuItemHeader_CheckedChanged);
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new Size(112, 22);
            this.m_ToolStripMenuItemTitle.Text = "Title";
            this.m_ToolStripMenuItemTitle.CheckStateChanged += new EventHandler(this.m_ToolStripMenuItemTitle_CheckedChanged);
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new Size(112, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            this.m_ToolStripMenuItemFloat.CheckStateChanged += new EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged);
            // 
            // m_ToolStripMenuItemLabel
            // 
            this.m_ToolStripMenuItemLabel.Checked = true;
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.CheckState = CheckState.Checked;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.Size = new Size(112, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckStateChanged += new EventHandler(this.m_ToolStripMenuItemHeading_CheckedChanged);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new Size(181, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new EventHandler(this.m_ToolStripMenuItemExportExcel_Click);
            // 
            // m_ToolStripMenuItemManageObject
            // 
            this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new Size(181, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new Size(140, 22);
            this.m_ToolStripMenuItemCopyObject.Text = "Copy Object";
            this.m_ToolStripMenuItemCopyObject.Click += new EventHandler(this.m_ToolStripMenuItemCopyObject_Click);
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new Size(140, 22);
            this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
            this.m_ToolStripMenuItemCutObject.Click += new EventHandler(this.m_ToolStripMenuItemCutObject_Click);
            // 
            // m_PanelGridPagingContainer
            // 
            this.m_PanelGridPagingContainer.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridPagingContainer.Controls.Add(this.m_PanelPagingContainer);
            this.m_PanelGridPagingContainer.Dock = DockStyle.Fill;
            this.m_PanelGridPagingContainer.Location = new Point(0, 56);
            this.m_PanelGridPagingContainer.Name = "m_PanelGridPagingContainer";
            this.m_PanelGridPagingContainer.Size = new Size(892, 183);
            this.m_PanelGridPagingContainer.TabIndex = 26;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new Size(892, 161);
            this.m_dgvGridView.TabIndex = 27;
            this.m_dgvGridView.CellDoubleClick += new DataGridViewCellEventHandler(this.m_dgvGridView_CellDoubleClick);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.CellClick += new DataGridViewCellEventHandler(this.m_dgvGridView_CellClick);
            this.m_dgvGridView.ColumnWidthChanged += new DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // m_PanelPagingContainer
            // 
            this.m_PanelPagingContainer.Controls.Add(this.m_PanelCounter);
            this.m_PanelPagingContainer.Dock = DockStyle.Bottom;
            this.m_PanelPagingContainer.Location = new Point(0, 161);
            this.m_PanelPagingContainer.Name = "m_PanelPagingContainer";
            this.m_PanelPagingContainer.Size = new Size(892, 22);
            this.m_PanelPagingContainer.TabIndex = 26;
            // 
            // m_PanelCounter
            // 
            this.m_PanelCounter.Controls.Add(this.m_BtnPrevious);
            this.m_PanelCounter.Controls.Add(this.m_BtnFirstPosition);
            this.m_PanelCounter.Controls.Add(this.m_BtnNext);
            this.m_PanelCounter.Controls.Add(this.m_BtnLastPosition);
            this.m_PanelCounter.Controls.Add(this.m_TxtBoxCounter);
            this.m_PanelCounter.Dock = DockStyle.Right;
            this.m_PanelCounter.Location = new Point(681, 0);
            this.m_PanelCounter.Name = "m_PanelCounter";
            this.m_PanelCounter.Size = new Size(211, 22);
            this.m_PanelCounter.TabIndex = 84;
            // 
            // m_BtnPrevious
            // 
            this.m_BtnPrevious.BackColor = SystemColors.ButtonFace;
            this.m_BtnPrevious.Cursor = Cursors.Hand;
            this.m_BtnPrevious.FlatAppearance.BorderColor = Color.Maroon;
            this.m_BtnPrevious.FlatAppearance.BorderSize = 2;
            this.m_BtnPrevious.FlatStyle = FlatStyle.Popup;
            this.m_BtnPrevious.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.m_BtnPrevious.Image = Resources.buttonPrevious;
            this.m_BtnPrevious.Location = new Point(21, 0);
            this.m_BtnPrevious.Name = "m_BtnPrevious";
            this.m_BtnPrevious.Size = new Size(20, 21);
            this.m_BtnPrevious.TabIndex = 8;
            this.m_BtnPrevious.UseVisualStyleBackColor = true;
            this.m_BtnPrevious.Click += new EventHandler(this.m_BtnPrevious_Click);
            // 
            // m_BtnFirstPosition
            // 
            this.m_BtnFirstPosition.BackColor = SystemColors.ButtonFace;
            this.m_BtnFirstPosition.Cursor = Cursors.Hand;
            this.m_BtnFirstPosition.FlatStyle = FlatStyle.Popup;
            this.m_BtnFirstPosition.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.m_BtnFirstPosition.Image = Resources.buttonFirst;
            this.m_BtnFirstPosition.Location = new Point(1, 0);
            this.m_BtnFirstPosition.Name = "m_BtnFirstPosition";
            this.m_BtnFirstPosition.Size = new Size(20, 21);
            this.m_BtnFirstPosition.TabIndex = 82;
            this.m_BtnFirstPosition.UseVisualStyleBackColor = true;
            this.m_BtnFirstPosition.Click += new EventHandler(this.m_BtnFirstPosition_Click);
            // 
            // m_BtnNext
            // 
            this.m_BtnNext.BackColor = SystemColors.ButtonFace;
            this.m_BtnNext.Cursor = Cursors.Hand;
            this.m_BtnNext.FlatAppearance.BorderColor = Color.Maroon;
            this.m_BtnNext.FlatAppearance.BorderSize = 2;
            this.m_BtnNext.FlatStyle = FlatStyle.Popup;
            this.m_BtnNext.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.m_BtnNext.Image = Resources.buttonNext;
            this.m_BtnNext.Location = new Point(170, 0);
            this.m_BtnNext.Name = "m_BtnNext";
            this.m_BtnNext.Size = new Size(20, 21);
            this.m_BtnNext.TabIndex = 9;
            this.m_BtnNext.UseVisualStyleBackColor = true;
            this.m_BtnNext.Click += new EventHandler(this.m_BtnNext_Click);
            // 
            // m_BtnLastPosition
            // 
            this.m_BtnLastPosition.BackColor = SystemColors.ButtonFace;
            this.m_BtnLastPosition.Cursor = Cursors.Hand;
            this.m_BtnLastPosition.FlatStyle = FlatStyle.Popup;
            this.m_BtnLastPosition.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.m_BtnLastPosition.Image = Resources.buttonLast;
            this.m_BtnLastPosition.Location = new Point(190, 0);
            this.m_BtnLastPosition.Name = "m_BtnLastPosition";
            this.m_BtnLastPosition.Size = new Size(20, 21);
            this.m_BtnLastPosition.TabIndex = 83;
            this.m_BtnLastPosition.UseVisualStyleBackColor = true;
            this.m_BtnLastPosition.Click += new EventHandler(this.m_BtnLastPosition_Click);
            // 
            // m_TxtBoxCounter
            // 
            this.m_TxtBoxCounter.BackColor = Color.White;
            this.m_TxtBoxCounter.BorderStyle = BorderStyle.FixedSingle;
            this.m_TxtBoxCounter.CharacterCasing = CharacterCasing.Upper;
            this.m_TxtBoxCounter.Location = new Point(41, 0);
            this.m_TxtBoxCounter.Name = "m_TxtBoxCounter";
            this.m_TxtBoxCounter.ReadOnly = true;
            this.m_TxtBoxCounter.Size = new Size(129, 21);
            this.m_TxtBoxCounter.TabIndex = 6;
            this.m_TxtBoxCounter.TextAlign = HorizontalAlignment.Center;
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelGridPagingContainer);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Controls.Add(this.m_TxtBoxHeading);
            this.m_PanelBody.Dock = DockStyle.Fill;
            this.m_PanelBody.Location = new Point(0, 0);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new Size(892, 239);
            this.m_PanelBody.TabIndex = 3;
            // 
            // m_ContextMenuStripPortfolio
            // 
            this.m_ContextMenuStripPortfolio.Items.AddRange(new ToolStripItem[] {
            this.m_MenuItemUserDefined,
            this.m_MenuItemPreDefined});
            this.m_ContextMenuStripPortfolio.Name = "m_ContextMenuStripPortfolio";
            this.m_ContextMenuStripPortfolio.Size = new Size(153, 70);
            this.m_ContextMenuStripPortfolio.MouseLeave += new EventHandler(this.m_ContextMenuStripPortfolio_MouseLeave);
            // 
            // m_MenuItemUserDefined
            // 
            this.m_MenuItemUserDefined.CheckOnClick = true;
            this.m_MenuItemUserDefined.Name = "m_MenuItemUserDefined";
            this.m_MenuItemUserDefined.Size = new Size(152, 22);
            this.m_MenuItemUserDefined.Text = "User Defined";
            this.m_MenuItemUserDefined.CheckedChanged += new EventHandler(this.m_MenuItemUserDefined_CheckedChanged);
            // 
            // m_MenuItemPreDefined
            // 
            this.m_MenuItemPreDefined.CheckOnClick = true;
            this.m_MenuItemPreDefined.Name = "m_MenuItemPreDefined";
            this.m_MenuItemPreDefined.Size = new Size(152, 22);
            this.m_MenuItemPreDefined.Text = "Predefined";
            this.m_MenuItemPreDefined.CheckedChanged += new EventHandler(this.m_MenuItemPreDefined_CheckedChanged);
            // 
            // CFrmBSEAnnouncementOnline
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(892, 239);
            this.Controls.Add(this.m_PanelBody);
            this.DoubleBuffered = true;
            this.Font = new Font("Tahoma", 8.25F);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmBSEAnnouncementOnline";
            this.Text = "BSE Announcements - Online";
            this.Load += new EventHandler(this.CFrmBSEAnnouncementOnline_Load);
            this.FormClosing += new FormClosingEventHandler(this.CFrmBSEAnnouncementOnline_FormClosing);
            this.KeyDown += new KeyEventHandler(this.CFrmBSEAnnouncementOnline_KeyDown);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelGridPagingContainer.ResumeLayout(false);
            ((ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_PanelPagingContainer.ResumeLayout(false);
            this.m_PanelCounter.ResumeLayout(false);
            this.m_PanelCounter.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.m_PanelBody.PerformLayout();
            this.m_ContextMenuStripPortfolio.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
