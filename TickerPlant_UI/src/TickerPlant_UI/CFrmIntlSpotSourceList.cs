/*
 * Shows a paged grid of international spot market report rows for one commodity symbol, filtered
 * by a source picked from a drop-down. The constructor takes the symbol text, the exchange symbol
 * and a table that maps pipe-separated numeric keys to source names. On load the form restores its
 * column, visual, header and title settings, fills the source list and at once sends the first
 * request. FormAndProcessRequest builds each request and hands it to the subscriber of
 * m_objEventProcessRequest, which fills the shared m_objDataSet by reference. FillGridView then
 * binds table 0 and takes the last-update text from table 1.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using TickerPlant_Common;
namespace TickerPlant_UI
{
    public partial class CFrmIntlSpotSourceList : frmUIBase
    {

      
        #region Private Veriable
        public string m_strFormName = "CFrmIntlSpotSourceList";
        /// <summary>
        /// Filled or replaced by the m_objEventProcessRequest handler through its ref parameter;
        /// table 0 holds the grid rows and an optional table 1 holds the message time stamp.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        private string m_strTitle = "Commodity - SourceList";
        /// <summary>
        /// Either empty or "   LUT : " plus a formatted time; it is appended to the title and Tag
        /// and reused in print and export captions.
        /// </summary>
        private string m_strLastUpdateTime = "";
        ArrayList m_objSourceArrayList = new ArrayList();
        /// <summary>
        /// Keys are strings of three pipe-separated integers and values are source names;
        /// FillSourceComboBox shows the values and FormAndProcessRequest maps a chosen name back to
        /// its key.
        /// </summary>
        private Hashtable m_objSourceInfo = new Hashtable(); 
        private string m_strCommoditySymbol = "";
        private string m_strExchangeSymbol = "";
        CFrmUISelectFields m_objFrmUISelectFields;
        /// <summary>
        /// Whole-number font size of the grid cells, kept between zoom clicks; it is recomputed
        /// from the grid font on every click.
        /// </summary>
        private int m_nCurrentFont;
        #endregion

        /// <summary>
        /// The handler gets this form, the built request and the data set by reference, so it can
        /// fill the existing data set or assign a new one, which FillGridView then reads.
        /// </summary>
        public delegate void m_objProcessRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure, ref DataSet m_objDataSet);
        public event m_objProcessRequest m_objEventProcessRequest;

        #region Constructor
        public CFrmIntlSpotSourceList(string f_strSymbolDescription,string f_strExchangeSymbol,Hashtable f_objSourceInfo)
        {
            // Controls must exist before the fields below are read from them, so
            // InitializeComponent runs first.
            InitializeComponent();
            m_strCommoditySymbol = f_strSymbolDescription;
            m_objSourceInfo = f_objSourceInfo;
            m_strExchangeSymbol = f_strExchangeSymbol;
            this.Size = new System.Drawing.Size(m_nWidth, m_nHeight);
            SetGridProperties(m_dgvGridView.m_dgvGridView, false);
            m_nGridViewStartYLocation = m_dgvGridView.m_dgvGridView.Location.Y;
            m_objSavedWindowSize = this.Size;
           
            m_dgvGridView.m_dgvGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            // With visual styles on, header colours are ignored, so this is turned off to let
            // SetVisualSetting colour the column headers.
            m_dgvGridView.m_dgvGridView.EnableHeadersVisualStyles = false;
            // Keeps m_objColumnInfo in step whenever the user drags a column to a new position.
            m_dgvGridView.m_dgvGridView.ColumnDisplayIndexChanged += new DataGridViewColumnEventHandler(m_dgvGridView_ColumnDisplayIndexChanged);
            m_dgvGridView.m_dgvGridView.MouseUp += new MouseEventHandler(m_dgvGridView_MouseUp);
        }

        #endregion

        #region Public Method
        public string GetWindowName()
        {
            return "CFrmIntlSpotSourceList";
        }
        #endregion "Public Method"

        #region Private Method
        private void CFrmCommoditySourceList_Load(object sender, EventArgs e)
        {

            try
            {
                // m_objSavedWindowSize keeps the size to restore after the title bar is toggled, because toggling
                // ControlBox changes the window size.
                m_objSavedWindowSize = this.Size;
                this.Tag = m_strTitle;
                m_LabelSymbolName.Text = m_strCommoditySymbol;
                // The column profile is read from saved settings only when none is set yet, so a
                // profile already assigned is kept.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                UpdateColumnProfileInGridView(m_objColumnInfo);
                this.ContextMenuStrip = m_ContextMenuStrip;
              
                // When visual settings are present the stored workspace copy is applied; otherwise
                // settings are read for this form name and that copy becomes the workspace, which
                // zoom and the visual settings dialog later update.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure l_objVisualSettings = m_objVisualSettingWorkSpace;
                    SetVisualSetting(l_objVisualSettings);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    this.ReadWebVisualSettings(this.Name,ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    this.SetVisualSetting(m_objVisualSetting);
                }

                // Assigning Checked raises CheckedChanged only when the value changes, so a saved
                // hidden state runs the toggle handlers and hides the header panel or title bar,
                // while the designer default of checked leaves them alone.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                // FillSourceComboBox also sends the first request through m_BtnApply_Click, so a
                // handler must already be subscribed to m_objEventProcessRequest; the FillGridView
                // call after it binds whatever data that request left.
                FillSourceComboBox();
                FillGridView();
                SetScrollBars(ScrollBars);
                // Cleared here so later code can tell the form has finished its first load.
                CheckWorkSpaceLoad = false;
            }
            catch (Exception ex)
            {
                // Any failure is only logged, so the form still opens, perhaps with no columns or
                // data.
                TickerPlant_Common.CErrorLog.WriteLog("CFrmIntlSpotSourceList", "CFrmCommoditySourceList_Load()", ex.Message, 1);
                
            }
        }
        /// <summary>
        /// Returns 0 on success and -1 after logging an error; the return value is not checked by
        /// Load.
        /// </summary>
        private short FillSourceComboBox()
        {
            try
            {
             

                // Runs once at load, before any data source has been set on the combo box.
                m_TPComboBoxSource.Items.Clear(); 
              
                IDictionaryEnumerator myEnumerator = m_objSourceInfo.GetEnumerator();
                ArrayList l_objSourceList =new ArrayList();
                while (myEnumerator.MoveNext())
                {
                    l_objSourceList.Add(myEnumerator.Value);
                }
                // The sort runs before "ALL" is inserted, so "ALL" stays first; for example values
                // "B" and "A" give ALL, A, B.
                l_objSourceList.Sort();
                l_objSourceList.Insert(0,"ALL");
                // Binding the list selects its first entry, so the combo box shows "ALL" and the
                // first request fetches every source.
                m_TPComboBoxSource.DataSource = l_objSourceList; 
                // Passing null sender and args is enough because the Apply handler uses neither.
                m_BtnApply_Click(null, null); 
                return 0;
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmIntlSpotSourceList", "FillSourceComboBox()", ex.Message, 1);
                return -1;

            }

        }
        /// <summary>
        /// Changing the source does not fetch anything; a new request is sent only when Apply is
        /// clicked.
        /// </summary>
        private void m_TPComboBoxSource_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Builds the report request for the selected source, raises it synchronously to the
        /// subscriber, then redraws the grid from the returned data set. Errors propagate to the
        /// caller, and m_BtnApply_Click logs them.
        /// </summary>
        public void FormAndProcessRequest()
        {
          
          
            int l_nSsourceID=0;
            string l_strFilterCriteria="";

            // The segment id is fixed for this report and does not depend on the selected source.
            l_nSsourceID = 13;

            int l_nInstrumentType = System.Convert.ToInt32(CCommonConstants.InfoFeedGlobalInstrumentTypes.GBL_INSTRUMENT_TYPE_INTL_SPOT);
          
            tagInfoFeedRequestStructure l_stInfoFeedRequestStructure = new tagInfoFeedRequestStructure();

            // User id and key are left null; the request carries only message code, segment,
            // instrument type and filter.
            l_stInfoFeedRequestStructure.l_btUserId = null;
            l_stInfoFeedRequestStructure.l_btUserKey = null;

            l_stInfoFeedRequestStructure.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_INTLSPOT_MARKET_REPORT_DETAIL);

            l_stInfoFeedRequestStructure.l_nSegmentId = l_nSsourceID;
            l_stInfoFeedRequestStructure.l_nInstrumentType = l_nInstrumentType;

            if (m_TPComboBoxSource.Text == "ALL")
            {
                // '|'.ToString() starts the expression as a string, because a bare char plus 1173
                // would add as numbers. For exchange "XYZ" the result is
                // "|1173=XYZ|1174=-1|1175=-1|1176=-1|", where -1 stands for every source.
                l_strFilterCriteria = '|'.ToString() + 1173 + "=" + m_strExchangeSymbol + '|' + 1174 + "=-1" + '|' + 1175 + "=-1" + '|' + 1176 + "=-1" + '|';
            }
            else
            {
                // The source name is searched linearly over the hashtable values; if several keys
                // share the name, the last one found in enumeration order wins, and if none match
                // the filter stays empty.
                IDictionaryEnumerator myEnumerator = m_objSourceInfo.GetEnumerator();
                while (myEnumerator.MoveNext())
                {
                    string l_vSource = myEnumerator.Value.ToString();
                    if (m_TPComboBoxSource.Text ==l_vSource  )
                    {
                        string  l_KeyString = myEnumerator.Key.ToString();
                        // The key must hold at least three integer parts; fewer parts or a
                        // non-numeric part throws before the request is sent.
                        string []  l_Key =l_KeyString.Split('|');
                        // For key "2|5|7" and exchange "XYZ" this gives
                        // "|1173=XYZ|1174=2|1175=5|1176=7|"; Convert.ToInt32 drops leading zeros,
                        // so "05" is sent as 5.
                        l_strFilterCriteria = '|'.ToString() + 1173 + "=" + m_strExchangeSymbol + '|' + 1174 + "=" + System.Convert.ToInt32(l_Key[0].ToString()) + '|' + 1175 + "=" + System.Convert.ToInt32(l_Key[1].ToString()) + '|' + 1176 + "=" + System.Convert.ToInt32(l_Key[2].ToString()) + '|';
                    }
                }
            }
            // ASCII encoding turns any non-ASCII character in the exchange symbol into '?'.
            l_stInfoFeedRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilterCriteria);
            // Raising the event with no subscriber throws a NullReferenceException, which the
            // Apply handler logs, and the grid is then not refreshed.
            m_objEventProcessRequest(this, l_stInfoFeedRequestStructure, ref m_objDataSet);
            FillGridView();
            
        }
        /// <summary>
        /// Applies the scroll bar choice to the grid, stores it in the inherited ScrollBars
        /// property so it can be saved, and ticks only the matching menu item.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
       
            m_dgvGridView.m_dgvGridView.ScrollBars = f_objScrollBar;
            // The loop casts every drop-down entry to ToolStripMenuItem, so this submenu must hold
            // menu items only.
            foreach (ToolStripMenuItem l_objMenu in m_ToolStripMenuItemScrollBars.DropDownItems)
            {
                l_objMenu.Checked = false;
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
                // An unknown value leaves every item unticked.
                default:
                    break;
            }

        }
        /// <summary>
        /// Rebinds table 0 of m_objDataSet and rebuilds the title and Tag. The last-update text is
        /// first cleared so stale text never remains when the new data has no time stamp.
        /// </summary>
        private void FillGridView()
        {
            try
            {
                m_strLastUpdateTime = "";
                // Tag is always updated even while the title bar is hidden, because the title
                // toggle, printing and preview read the text from Tag.
                if (IsTitleVisible)
                {
                    this.Text = m_strTitle + m_strLastUpdateTime;
                }
                this.Tag = m_strTitle + m_strLastUpdateTime;

                if (m_objDataSet.Tables.Count > 0)
                {
                    // Paging is set to 50 records before the data source is assigned.
                    m_dgvGridView.TPNoOfRecords = 50;
                    m_dgvGridView.TPDataSource = m_objDataSet.Tables[0];
                    // Runs right after binding, so it works on the rows the grid shows at this
                    // point.
                    SetZeroToBlank();
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        // The time stamp is used only when table 1 exists, has a row, has the time
                        // stamp column and holds a non-empty value; otherwise the title stays
                        // without an LUT part.
                        if (m_objDataSet.Tables.Count > 1 && m_objDataSet.Tables[1].Rows.Count > 0 && m_objDataSet.Tables[1].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP) && m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP] != null && m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString() != "")
                        {
                            // The server time is shifted by TICKERPLANT_TIME_ZONE_OFFSET seconds
                            // and shown to the minute with the full month name.
                            m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                            m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                            // An offset of zero means the time stays unshifted, and only then is
                            // it labelled IST.
                            if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                            {
                                m_strLastUpdateTime += " IST";
                            }
                            if (IsTitleVisible)
                            {
                                this.Text = m_strTitle + m_strLastUpdateTime;
                            }
                            this.Tag = m_strTitle + m_strLastUpdateTime;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmIntlSpotSourceList", "FillGridView()", ex.Message, 1);

            }
        }
        /// <summary>
        /// Blanks every grid cell whose value converts to decimal zero, and reformats the time
        /// stamp column when a time zone offset is set.
        /// </summary>
        private void SetZeroToBlank()
        {
            for (int r = 0; r < m_dgvGridView.m_dgvGridView.Rows.Count; r++)
            {
                for (int c = 0; c < m_dgvGridView.m_dgvGridView.Columns.Count; c++)
                {
                    try
                    {
                        // A null value converts to zero and is blanked too; text and DBNull throw,
                        // and the empty catch leaves those cells as they are.
                        if (Convert.ToDecimal(m_dgvGridView.m_dgvGridView.Rows[r].Cells[c].Value) == 0)
                        {
                            m_dgvGridView.m_dgvGridView.Rows[r].Cells[c].Value = DBNull.Value;
                        }
                    }
                    catch
                    {
                    }
                }

                // With a non-zero offset every row needs a column named
                // TERMINAL_COLUMN_NMSG_TIME_STAMP; without it the lookup throws past this loop and
                // FillGridView logs it and skips the LUT text.
                if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET != 0)
                {

                    // The shifted time is written back as a formatted string, not a DateTime.
                    m_dgvGridView.m_dgvGridView.Rows[r].Cells[TERMINAL_COLUMN_NMSG_TIME_STAMP].Value = Convert.ToDateTime(m_dgvGridView.m_dgvGridView.Rows[r].Cells[TERMINAL_COLUMN_NMSG_TIME_STAMP].Value).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString(TERMINAL_EVENT_TRACKER_DATE_TIME_COL_FORMAT);
                }
            }
        }
        private void CFrmCommoditySourceList_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is on, so these keys reach the form even while the grid has focus.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                // Both the numeric keypad key and the main keyboard key work with Ctrl, so Ctrl
                // with either plus key zooms in.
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
                TickerPlant_Common.CErrorLog.WriteLog("CFrmIntlSpotSourceList", "CFrmCommoditySourceList_KeyDown()", ex.Message, 1);
            }
        }
        /// <summary>
        /// Replaces all grid columns with the selected columns of the profile, in profile order.
        /// Each column's name also becomes its DataPropertyName, so it binds to the data table
        /// column of that name.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {

            m_dgvGridView.m_dgvGridView.Columns.Clear();
            // With automatic generation off, data table columns that are not in the profile are
            // not shown.
            m_dgvGridView.m_dgvGridView.AutoGenerateColumns = false;
            for (int l_nIndex = 0; l_nIndex < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nIndex++)
            {
                m_dgvGridView.m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btDisplayName));
                m_dgvGridView.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName);
                m_dgvGridView.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[l_nIndex].m_nWidth;
                m_dgvGridView.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[l_nIndex].m_Alignment;
                m_dgvGridView.m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nIndex].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[l_nIndex].m_Alignment;
                // Columns[l_nIndex] is the column just added, because the collection was cleared
                // before the loop.
                if (!m_bIsSortingAllowed)
                {
                    m_dgvGridView.m_dgvGridView.Columns[l_nIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
        }
        /// <summary>
        /// Snapshots the current column layout as the current profile, loads the default profile
        /// for this form and opens the field picker as a modal dialog. Choices come back through
        /// m_objFrmUISelectFields_m_eventApplySelectFields while the dialog is open.
        /// </summary>
        private void m_ToolStripMenuItemSelectField_Click(object sender, EventArgs e)
        {
            CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView.m_dgvGridView, ref l_objColumnInfo);
            m_objColumnInfo = l_objColumnInfo;
            CUIColumnInfo l_objDefaultColumnInfo = new CUIColumnInfo();
            // The default profile gives the picker the full column list to choose from.
            ReturnDefaultProfile(ref l_objDefaultColumnInfo,this.Name);
            m_objFrmUISelectFields = new CFrmUISelectFields(l_objDefaultColumnInfo, m_objColumnInfo);
            m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
            m_objFrmUISelectFields.TopMost = true;
            m_objFrmUISelectFields.ShowDialog();
            m_objFrmUISelectFields.Dispose();

        }
        /// <summary>
        /// Saves the current order and widths under this form name; the menu item starts hidden in
        /// the designer.
        /// </summary>
        private void m_ToolStripMenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            //Create column width profile
            CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView.m_dgvGridView, ref l_objColumnInfo);
            m_objColumnInfo = l_objColumnInfo;
            WriteXmlUISettings(this.Name, m_objColumnInfo);
            CTopMostMessageBox.Show(TICKERPLANT_UI_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// The data source is removed before the columns are rebuilt and then set again, so the new
        /// columns bind to table 0 of the same data set.
        /// </summary>
        void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            m_dgvGridView.TPDataSource = null;
            m_objColumnInfo = f_objColumnInfo;
            UpdateColumnProfileInGridView(m_objColumnInfo);
            if (m_objDataSet.Tables.Count != 0)
            {
                m_dgvGridView.TPDataSource = m_objDataSet.Tables[0];
            }
        }
        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {

            string l_strInstrumentName = "";
            // The caption joins the selected source, the commodity symbol and the last-update
            // text.
            l_strInstrumentName = "Commodity >>Intl.Report >>Market Report  >> SourceList >> " + m_TPComboBoxSource.Text + " >> " + m_strCommoditySymbol + "  " + m_strLastUpdateTime;
            SetExcelDataForProcess(m_dgvGridView.m_dgvGridView, m_strTitle, l_strInstrumentName);
        }
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            if (m_dgvGridView != null)
            {
                // The dialog opens with the grid's current look, including any zoomed font size,
                // and calls m_objVisualSettings_SetNewVisualSettings when the user applies.
                m_objVisualSettings = new CFrmUIVisualSettings();
                m_objVisualSettings.Owner = this;
                m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                m_objVisualSettings.TopMost = true;
                m_objVisualSettings.ShowDialog();
                m_objVisualSettings.Dispose();
            }
        }
        /// <summary>
        /// Used at load. Even rows and the empty grid area share one colour, and header colours are
        /// set only when the stored colours are not empty. The font goes to the paging control,
        /// whose font name and style the zoom buttons reuse.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            System.Drawing.Font l_Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = l_Font;

            if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
            {
                m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            }
            if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
            {
                m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            }
        }
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure l_objVisualSettings = new CVisualSettingStructure();
            // The even and odd row colours are read from the row and alternating row styles, which
            // SetVisualSetting writes in the same way.
            l_objVisualSettings.m_stColorEvenColor = m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.BackColor;
            l_objVisualSettings.m_stColorOddColor = m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
            l_objVisualSettings.m_stColorForeColor = m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
            l_objVisualSettings.m_strFontName = m_dgvGridView.m_dgvGridView.Font.Name;
            // Size comes from the cell style because zoom changes only that font, while name and
            // style come from the grid font.
            l_objVisualSettings.m_nFontSize = m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font.Size;
            l_objVisualSettings.m_nFontStyle = m_dgvGridView.m_dgvGridView.Font.Style;
            l_objVisualSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.m_dgvGridView.CellBorderStyle;
            l_objVisualSettings.m_stGridColor = m_dgvGridView.m_dgvGridView.GridColor;
            l_objVisualSettings.m_objColumnForeColor = m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
            l_objVisualSettings.m_objColumnBackColor = m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

            return l_objVisualSettings;
        }
        /// <summary>
        /// Applies the chosen settings to the inner grid, including header colours and fonts, and
        /// records them as the workspace. It then closes the open dialog and writes them to the
        /// settings file only when f_bSave is true.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            System.Drawing.Font l_Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.m_dgvGridView.Font = l_Font;
            // Cell and header fonts are set on their own, because zoom sets these styles directly
            // and would otherwise keep the old size.
            m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_objVisualSettingWorkSpace = f_objVisualSettings;
            // m_objVisualSettings must still be the open dialog, because this callback closes it.
            m_objVisualSettings.Close();
            if (f_bSave)
            {
                WriteXMLVisualSettings(this.Name, f_objVisualSettings);
            }

        }
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            // The form repaints before the preview opens; Tag supplies the heading, which includes
            // the last-update time.
            this.Refresh();
            string l_strInstrumentName = m_strTitle + " >> " + m_TPComboBoxSource.Text + " >> " + m_strLastUpdateTime;
            SetPrinterParameters(m_dgvGridView.m_dgvGridView, this.Tag.ToString(), l_strInstrumentName);
            PrintPreview();
        }
        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            string l_strInstrumentName = m_strTitle + " >> " + m_TPComboBoxSource.Text + " >> " + m_strLastUpdateTime;
            SetPrinterParameters(m_dgvGridView.m_dgvGridView, this.Tag.ToString(), l_strInstrumentName);
            Print();
        }
        /// <summary>
        /// Showing the title restores it from Tag, so the LUT text is kept. Changing ControlBox
        /// makes the window resize, so the size saved when the context menu opened is set back
        /// afterwards.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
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
            this.Size = m_objSavedWindowSize;
        }
        /// <summary>
        /// m_PanelGridView is docked to fill, so the grid takes the space the header panel leaves.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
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
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {

            this.BringToFront();
            // Convert.ToInt32 rounds the size, so the default 8.25 becomes 8. The limit check
            // allows sizes up to 22: for example 20 goes to 22, and 22 stays as it is.
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font.Size);
            if (m_nCurrentFont <= 20)
            {
                m_nCurrentFont = m_nCurrentFont + 2;
                m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                // Only the workspace copy is updated, so the zoom level is written out only when
                // the workspace itself is saved.
                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
        }
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {

            this.BringToFront();
            // Sizes below 10 are left as they are, so 10 goes to 8 and the default 8.25, rounded
            // to 8, cannot shrink.
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font.Size);
            if (m_nCurrentFont >= 10)
            {
                m_nCurrentFont = m_nCurrentFont - 2;
                m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
        }
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Excel export is enabled only when the grid has rows and export is allowed globally.
            if (m_dgvGridView.m_dgvGridView.RowCount == 0)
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
            // The size is taken here because the title toggle in this menu restores it after
            // ControlBox changes.
            m_objSavedWindowSize = this.Size;

        }
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.None);
        }
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Horizontal);
        }
        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Vertical);
        }
        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Both);
        }

        /// <summary>
        /// Refreshes the in-memory profile only; nothing is saved until Save Column Profile is
        /// used.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            //Create column width profile
            CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView.m_dgvGridView, ref l_objColumnInfo);
            m_objColumnInfo = l_objColumnInfo;

        }
        /// <summary>
        /// Also called directly from FillSourceComboBox during load. Any failure of the request or
        /// of grid filling is logged here and not shown to the user.
        /// </summary>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmIntlSpotSourceList", "m_BtnApply_Click()", ex.Message, 1);
            }
        }
        #endregion

        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Typed keys search the source column of the grid; any error in the search is
                // ignored.
                CCommonFunctions.SearchSymbolInGrid(m_dgvGridView.m_dgvGridView, e, TERMINAL_COLUMN_SSOURCE);
            }
            catch { }
        }

    }
}
