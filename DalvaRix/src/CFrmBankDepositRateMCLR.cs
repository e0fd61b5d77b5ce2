/*
 * Shows Marginal Cost Lending Rate bank deposit rates in a paged grid that the user narrows by
 * sector, bank and a From/To date range. On load, SetAttributes fetches the masters data into
 * m_objMastersDataSet, fills both check-combos from it, and FormAndProcessRequest turns the
 * current sector and bank selections into a '|'-delimited filter for the base class's background
 * pass. ProcessFunctionAsync fills m_objDataSet, and CallBackOnMainThread filters it by the date
 * boxes, binds it, and keeps a copy in m_objClickDataset for export and the bank drill-down. The
 * ItemCheck handlers, Apply and the date buttons keep the shared strings m_strSectorName,
 * m_strBankFtCodeList, ItemSector and ItemBankNames in step. A window restored from a workspace
 * replays its saved lists through ItemCheckForWorkspace.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using System.Drawing.Printing;
using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;

namespace DalvaRix
{
    public partial class CFrmBankDepositRateMCLR : frmUIBaseAsync
    {
        #region "Constants"


        /// <summary>
        /// Sentinel text for the "select all" entry. It is the first item of both check-combos, the
        /// value that m_strBankFtCodeList and ItemSector take when every entry is chosen, and the
        /// text that FillFilterCriteria maps to the wildcard code -1. Comparisons against it are
        /// exact and case-sensitive, except in the print and export headings, which upper-case the
        /// combo text first.
        /// </summary>
        private const string TERMINAL_PF_COMBOBOX_SELECT_ALL = "ALL";

        #endregion "Constants"

        #region "Member Variables"

        /// <summary>
        /// Main response filled by ProcessFunctionAsync. CallBackOnMainThread reads table 0 as the
        /// rate rows, table 1 for a MaxDateTime column and table 2 for sFootNotes. The
        /// column-profile dialog, cell painting and mouse-move code also read table 0.
        /// </summary>
        DataSet m_objDataSet = new DataSet();                                              // hold main report dataset

        /// <summary>
        /// Integer grid font size used by the zoom buttons. The float size is rounded on
        /// conversion, so 8.25 becomes 8 before the step of 2 is applied.
        /// </summary>
        private int m_nCurrentFont = 0;
        /// <summary>
        /// Holds " LUT : " plus the formatted last update time, with " IST" added when no time-zone
        /// offset applies. It is appended to the print and export headings and to the title, and
        /// stays empty until a response with MaxDateTime arrives.
        /// </summary>
        private string m_strLastUpdateTime = "";                                           // lut
        /// <summary>
        /// Font name and size that SetGridViewStyle uses for the sSchemeName column. The zoom
        /// buttons and SetVisualSetting keep them in step, and the visual settings callback updates
        /// the size only.
        /// </summary>
        private string m_strFontNamePainting = "Tahoma";
        private float m_nFontSizePainting = 8.25F;

        /// <summary>
        /// Single request structure shared by every request the form sends.
        /// GetBankDepositRatesMasters and FormAndProcessRequest each replace it, and
        /// ProcessFunctionAsync reads it when the background pass runs, so the most recent
        /// assignment is what gets sent.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;                          // Stores Request Message Structre

        /// <summary>
        /// Set by SetAttributes only for a window rebuilt from a workspace. FillFilterCriteria
        /// reads it once to take the sector from m_strWorkspaceItemSector and then resets it, so
        /// later requests use m_strSectorName. SetGridViewStyle also branches on it.
        /// </summary>
        private bool m_bIsComingFromWorkSpace = false;

        /// <summary>
        /// Source name written to the error log by several handlers.
        /// </summary>
        public string m_strFormName = "CFrmBankDepositRateMCLR";

        /// <summary>
        /// Report type sent as REPORTID in the masters request and copied into
        /// m_stFilterCriteria.m_strReportType. It stays -1 unless a caller sets it before load.
        /// </summary>
        public short m_nReportTypeId = -1;
        /// <summary>
        /// Sector code, FT code and bank name of the last bank row looked up in
        /// m_dgvGridView_CellClick. They are passed to the child window, and they keep their
        /// previous values when the clicked row's first selected cell is empty.
        /// </summary>
        private int m_nFtCode = 0;
        private int m_nSectorCode = 0;
        private string m_BankName = "";

        private ListSortDirection m_objSortDirection = ListSortDirection.Ascending;
        private double m_nClickCount = 0;
        private string m_strSortColName = "";
        private bool m_bIsSortApply = false;

        /// <summary>
        /// Copy of the date-filtered rows from the last callback. Export and the bank lookup in
        /// m_dgvGridView_CellClick read it, so both see the same rows as the grid rather than the
        /// whole response.
        /// </summary>
        private DataSet m_objClickDataset = new DataSet();

        /// <summary>
        /// Bank selection sent as the BANK filter: "ALL" for every bank, an empty string for none,
        /// or comma-separated FT codes such as "101,205". FormAndProcessRequest sends nothing while
        /// it is empty, and FillFilterCriteria turns "ALL" into -1 and "101,205" into "101~205".
        /// </summary>
        private string m_strBankFtCodeList = "";

        #region letest changes

        CFrmUISelectFields m_objFrmUISelectFields = null;

        private Size l_ObjRestoreSize;

        private Point l_objLocation;
        /// <summary>
        /// Set true when the ALL sector entry is checked, and false when ALL is unchecked or any
        /// other sector changes.
        /// </summary>
        public bool IsItemSectorNames;

        /// <summary>
        /// Masters response. Table 0 holds sectors (nSecName, nSecCode) and table 1 holds banks
        /// (sCompanyName, nFTCode, nSecCode). FillSectorCombo inserts an ALL row into table 0 in
        /// place.
        /// </summary>
        public DataSet m_objMastersDataSet = new DataSet();              // Holds Masters Data
        /// <summary>
        /// Names of the checked sectors. FillSectorCombo loads every name into it, "ALL" included.
        /// The sector ItemCheck handler rebuilds it without "ALL" or clears it, and
        /// SendRequestOnApply joins it with '~' into m_strSectorName.
        /// </summary>
        public ArrayList m_ArrayListSectorName = new ArrayList();
        /// <summary>
        /// '~'-terminated list of every checked sector entry, including "ALL" when it is checked.
        /// The sector ItemCheck handler rebuilds it and copies it into ItemSector.
        /// </summary>
        public string m_strActualKeyInfo = "";
        /// <summary>
        /// Backing field for ItemSector. It holds "ALL", or "-1" after ALL is unchecked, or a
        /// '~'-terminated list from the ItemCheck handler, or the '~'-joined m_strSectorName after
        /// Apply. SetAttributes copies it into m_strWorkspaceItemSector for a restored window.
        /// </summary>
        public string m_strItemSector = "";

        /// <summary>
        /// Last From and To dates that passed ValidateDate, kept as date-box text. SetAttributes
        /// writes them back into the boxes when a workspace is restored.
        /// </summary>
        public string m_strFromdate = "";
        public string m_strTodate = "";

        /// <summary>
        /// Receives a copy of m_ArrayListSectorName each time FillSectorCombo runs.
        /// </summary>
        public ArrayList m_ArrayListSectorName_ForRequest = new ArrayList();
        /// <summary>
        /// '~'-joined sector names built by FillSectorCombo with the "ALL~" part removed; its
        /// trimmed value becomes the initial m_strSectorName. Each fill appends to it without
        /// clearing it.
        /// </summary>
        private string m_strSectorName_Form_Load = "";
        /// <summary>
        /// Backing field for ItemBankNames. It holds "ALL", or "-1" after ALL is unchecked, or the
        /// checked FT codes each followed by a comma, such as "101,205,". ItemCheckForWorkspace
        /// trims the last comma and parses each code.
        /// </summary>
        public string m_strItemBankNames = "";
        /// <summary>
        /// Names of every bank item added by FillBankNamesCombo, with "ALL" first. It is not
        /// cleared between fills.
        /// </summary>
        public ArrayList m_ArrayListBankNames = new ArrayList();
        public ArrayList m_ArrayListBankNames_ForRequest = new ArrayList();
        private string m_strBankNames_Form_Load = "";
        /// <summary>
        /// Text that ItemCheckForWorkspace compares the saved lists against to decide whether to
        /// check every item.
        /// </summary>
        private string m_strALL_ROI = "ALL";
        /// <summary>
        /// Sector filter built from the selection: '~'-joined names such as "Public~Private", or
        /// "ALL", or empty. FormAndProcessRequest sends nothing while it is empty, and
        /// FillFilterCriteria maps both "" and "ALL" to -1.
        /// </summary>
        private string m_strSectorName = "";

        /// <summary>
        /// Copies of ItemSector and ItemBankNames taken when a workspace is restored.
        /// ItemCheckForWorkspace re-checks items from them, and FillFilterCriteria uses the sector
        /// copy for the first request.
        /// </summary>
        public string m_strWorkspaceItemSector = "";
        public string m_strWorkspaceItemBankNames = "";
        private string m_strBankName = "";

        /// <summary>
        /// Calendar pop-ups for the date buttons. SetAttributes creates them at the default dates,
        /// and each button recreates its calendar at the date in its box before showing it.
        /// </summary>
        CFrmCalender m_objFrmCalenderFrom = null;
        CFrmCalender m_objFrmCalenderTo = null;

        /// <summary>
        /// Last date taken from the calendar for each box; every button click resets it first.
        /// </summary>
        private string m_strSelectedFromDate = "";
        private string m_strSelectedToDate = "";

        /// <summary>
        /// Today and today minus six days as upper-case "ddMMMyyyy" text, giving a seven-day window
        /// that counts both ends. They seed the calendars and refill a box when the calendar closes
        /// without a usable date.
        /// </summary>
        private string m_strTodaysDate = "";
        private string m_strPreviousWeekDate = "";

        #endregion letest changes

        #endregion "Member Variables"

        #region Constructor

        public CFrmBankDepositRateMCLR():base()
        {
            InitializeComponent();

            // Column reordering rebuilds m_objColumnInfo through
            // m_dgvGridView_ColumnDisplayIndexChanged, so the saved profile follows the order the
            // user drags the columns into.
            m_dgvGridView.m_dgvGridView.ColumnDisplayIndexChanged += new
            DataGridViewColumnEventHandler(m_dgvGridView_ColumnDisplayIndexChanged);
        }

        #endregion Constructor
      

#region "Methods"

        /// <summary>
        /// Method Name     : GetWindowName
        /// Return Value    : Tring
        /// Description     : This method gives the window name
        /// Arguments       : Nothing
        /// </summary>
        /// 

        public string GetWindowName()
        {
            return "CFrmNewFundOffer";
        }

        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            // Checking Float saves the docked location and detaches the window from its MDI
            // parent. Unchecking it puts the window back at that saved location. SetAttributes
            // copies m_bIsFloatWindow back into this menu item.
            if (m_ToolStripMenuItemFloat.Checked == true)
            {
                m_objDockLocation = this.Location;
                this.MdiParent = null;
                m_bIsFloatWindow = true;
                this.FloatChildWindow(true);
            }
            else
            {

                this.Location = m_objDockLocation;
                m_bIsFloatWindow = false;
                this.FloatChildWindow(false);
            }
        }

        public string Fromdate
        {
            get { return m_strFromdate; }
            set { m_strFromdate = value; }
        }

        public string Todate
        {
            get { return m_strTodate; }
            set { m_strTodate = value; }
        }

        public string ItemSector
        {
            get { return m_strItemSector; }
            set { m_strItemSector = value; }
        }

        public string ItemBankNames
        {
            get { return m_strItemBankNames; }
            set { m_strItemBankNames = value; }
        }

        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            // Showing the title restores the caption from Tag, so Tag must already be set, as Load
            // and CallBackOnMainThread do. Hiding the title removes both the caption and the
            // control box.
            if (m_ToolStripMenuItemTitle.Checked == true)
            {
                ControlBox = true;
                Text = this.Tag.ToString();
                m_bIsTitileVisible = true;
            }
            else
            {
                Text = "";
                ControlBox = false;
                m_bIsTitileVisible = false;
            }

            // Puts back the size captured when the context menu opened, so toggling the title
            // leaves the window at that size.
            this.Size = m_objWindowTitleSize;
        }

        /// <summary>
        /// Builds the filter "|R=4|S=&lt;sector&gt;|B=&lt;banks&gt;|", where R, S and B are the
        /// integer values of the REPORTID, SECTOR and BANK field operators. Example: sectors
        /// "Public~Private" with banks "101,205" give SECTOR=Public~Private and BANK=101~205. A
        /// sector of "" or "ALL" gives -1, and a bank list of "ALL" gives -1. The method returns 0,
        /// or -1 after logging an exception, in which case f_strFilter is left as it was passed.
        /// </summary>
        private short FillFilterCriteria(ref string f_strFilter)
        {
            try
            {
                string SecCode = "-1";
                string strCommandFilter = "";
                string strBrokerCommand = Convert.ToString("-1");
                string l_GroupCode = "-1";
                string l_strFtCode = "-1";

                // The workspace sector list applies to the first request only. The flag is cleared
                // here so that the next call reads m_strSectorName.
                if (m_bIsComingFromWorkSpace)
                {
                    if (m_strWorkspaceItemSector == "" || m_strWorkspaceItemSector == TERMINAL_PF_COMBOBOX_SELECT_ALL)
                    {
                        SecCode = "-1";
                    }
                    else
                    {
                        SecCode = m_strWorkspaceItemSector;
                    }
                    m_bIsComingFromWorkSpace = false;
                }
                else
                {
                    if (m_strSectorName == "" || m_strSectorName == TERMINAL_PF_COMBOBOX_SELECT_ALL)
                    {
                        SecCode = "-1";
                    }
                    else
                    {
                        SecCode = m_strSectorName;
                    }

                }

                if (m_TPBankNameComboBox.DataSource != null)
                {
                    if (m_TPBankNameComboBox.SelectedValue != null)
                    {
                        l_strFtCode = Convert.ToString(m_TPBankNameComboBox.SelectedValue);
                    }
                }

 
                // Any bank value other than ALL is sent with its commas turned into '~', matching
                // the sector separator. This replaces whatever the SelectedValue read just above
                // produced.
                if (m_strBankFtCodeList == TERMINAL_PF_COMBOBOX_SELECT_ALL)
                {
                    l_strFtCode = "-1";
                }
                else
                {
                    l_strFtCode = m_strBankFtCodeList.Replace(',', '~');
                }
             

                // Constructing filter string

                strBrokerCommand = Convert.ToString((short)4);
                // The report-id segment carries the fixed value 4 from strBrokerCommand. The
                // string starts and ends with '|', so every field is enclosed by separators.
                strCommandFilter = "|" + (Int32)WebServiceConstant.FIELDOPERATOR.REPORTID + "=" + strBrokerCommand + '|' + (Int32)WebServiceConstant.FIELDOPERATOR.SECTOR + "=" + SecCode + '|' + (Int32)WebServiceConstant.FIELDOPERATOR.BANK + "=" + l_strFtCode + '|';
                

                f_strFilter = strCommandFilter;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBankDepositRates", "FillFilterCriteria()", ex.Message, CErrorLog.m_enErrorSeverity.HIGH);
                return -1;
            }
            return 0;
        }

        public void FormAndProcessRequest()
        {
            int l_nSegmentId = 1;
            int l_nInstrumentType = 1;

            // A fresh structure is built on every call, replacing the one left by
            // GetBankDepositRatesMasters. User id and key are left null, as they are in the
            // masters request.
            m_stRequestStructure = new tagInfoFeedRequestStructure();
            m_stRequestStructure.l_btUserId = null;
            m_stRequestStructure.l_btUserKey = null;
            m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.BANKDEPOSITRATE);
            m_stRequestStructure.l_nSegmentId = l_nSegmentId;
            m_stRequestStructure.l_nInstrumentType = l_nInstrumentType;

            String l_strFilterCriteria="";

            // Both selections must be non-empty before a request is sent. An empty sector or bank
            // list unbinds the inner grid instead, so unchecking ALL in either combo and then
            // applying empties the grid.
            if ((m_strSectorName != "") && (m_strBankFtCodeList!=""))
            {
                FillFilterCriteria(ref l_strFilterCriteria);

                // The filter travels as ASCII bytes, so characters outside ASCII in sector names
                // are sent as '?'.
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilterCriteria);

                ProcessWebRequest(this, m_stRequestStructure);
            }
            else
            {
                // Clears the inner grid's DataSource directly. The paging wrapper's TPDataSource,
                // which CallBackOnMainThread sets, is left as it is.
                m_dgvGridView.m_dgvGridView.DataSource = null;
            }
        }

        /// <summary>
        /// Starts the base-class background pass. ProcessFunctionAsync then fetches the data and
        /// CallBackOnMainThread binds it. A failure to start is logged, and the grid is left
        /// unchanged.
        /// </summary>
        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // StartAsyncProcess takes no arguments, so the request sent is whatever
                // m_stRequestStructure holds when ProcessFunctionAsync reads it.
                // f_stInfoFeedRequestStructure is not passed on.
                StartAsyncProcess();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBankDepositRates", "ProcessWebRequest()", ex.Message, CErrorLog.m_enErrorSeverity.HIGH);
            }
        }

        public void CFrmBankDepositRateMCLR_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        /// <summary>
        /// Method Name     : UpdateColumnProfileInGridView()
        /// Return Value    : void
        /// Description     : This method used to update the column profile information
        /// Arguments       : CUIColumnInfo
        /// </summary>
        /// 
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            // Rebuilds the grid columns from the profile. Each column's name is also its
            // DataPropertyName, so a data column binds only when its name matches a profile name.
            // Turning AutoGenerateColumns off keeps every other data column hidden. Only the first
            // m_nNoOfSelectedColumns attributes are used.
            m_dgvGridView.m_dgvGridView.Columns.Clear();
            m_dgvGridView.m_dgvGridView.AutoGenerateColumns = false;

            for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
            {
                // Names and headings arrive as byte arrays and are read as ASCII. The name doubles
                // as the lookup key for the lines below, so two attributes with the same name
                // would address the same column.
                m_dgvGridView.m_dgvGridView.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                m_dgvGridView.m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                m_dgvGridView.m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;

                //set alignments for column cells and header cell
                m_dgvGridView.m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                m_dgvGridView.m_dgvGridView.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                // Columns[i] is the column just added, because the grid was cleared first and
                // columns are appended in order. Header-click sorting is turned off for each of
                // them.
                m_dgvGridView.m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// Method Name     : m_MenuItemSelectFields_Click
        /// Return Value    : void
        /// Description     : This method used to select the fields need to show in grid
        /// Arguments       : Click
        /// </summary>
        /// 

        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            // Snapshots the current column order and widths into m_objColumnInfo and loads the
            // default profile for this form's Name. Both profiles are shown in a modal dialog,
            // whose apply event is handled by m_objFrmUISelectFields_m_eventApplySelectFields.
            CUIColumnInfo objColumnInfo = new CUIColumnInfo();
            
            FillColumnProfile(m_dgvGridView.m_dgvGridView, ref objColumnInfo);
            m_objColumnInfo = objColumnInfo;

            CUIColumnInfo l_objDefaultColumnInfo = new CUIColumnInfo();
            ReturnDefaultProfile(ref l_objDefaultColumnInfo, this.Name);

            m_objFrmUISelectFields = new CFrmUISelectFields(l_objDefaultColumnInfo, m_objColumnInfo);
            m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
            m_objFrmUISelectFields.TopMost = true;
            m_objFrmUISelectFields.ShowDialog();
            m_objFrmUISelectFields.Dispose();
        }

        void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            // Unbinds the grid, rebuilds the columns from the chosen profile, and then binds table
            // 0 of the last response directly to the inner grid.
            m_dgvGridView.m_dgvGridView.DataSource = null;

            m_objColumnInfo = f_objColumnInfo;
            UpdateColumnProfileInGridView(m_objColumnInfo);

            // With no response yet there is no table to bind, so the grid stays empty with its new
            // columns.
            if (m_objDataSet.Tables.Count != 0)
            {
                m_dgvGridView.m_dgvGridView.DataSource = m_objDataSet.Tables[0];
            }
        }

        /// <summary>
        /// Replaces every cell of table 0 that converts to decimal zero with DBNull, so both "0"
        /// and 0.00 show blank. Cells that fail the conversion, such as text or DBNull, throw
        /// inside the inner try and are left unchanged. Table 0 must exist and must have a Key
        /// column.
        /// </summary>
        private void SetZeroToBlank()
        {
            string l_nsKey = "";
            string[] l_sKeyArray, l_sKeyValue;
            string l_strKeyName = "";
            string l_strKeyValue = "";

            for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
            {
                l_nsKey = "";

                l_nsKey = Convert.ToString(m_objDataSet.Tables[0].Rows[i]["Key"]);

                for (int j = 0; j < m_objDataSet.Tables[0].Columns.Count; j++)
                {
                    try
                    {
                        if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[i][j]) == 0)
                        {
                            m_objDataSet.Tables[0].Rows[i][j] = System.DBNull.Value;
                        }
                    }
                    catch (Exception ex) { }
                }

                if (l_nsKey != "")
                {
                    l_sKeyArray = (Convert.ToString(m_objDataSet.Tables[0].Rows[i]["Key"])).Split('|');

                    for (int l_nKeyInfo = 0; l_nKeyInfo < l_sKeyArray.Length; l_nKeyInfo++)
                    {
                        l_strKeyName = "";
                        l_strKeyValue = "";

                        if (l_sKeyArray[l_nKeyInfo] != "")
                        {
                            l_sKeyValue = l_sKeyArray[l_nKeyInfo].Split('=');

                            if (l_sKeyValue.Length == 2)
                            {
                                l_strKeyName = l_sKeyValue[0];
                                l_strKeyValue = l_sKeyValue[1];
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the sheet heading from the form label, the sector and bank combo text (each left
        /// out when it reads ALL) and both date boxes, and ends it with the LUT text. Example: with
        /// sector ALL and banks "A, B", the heading reads "&lt;label&gt; – Bank Deposit Rates
        /// &gt;&gt; A, B &gt;&gt; From Date : &lt;from&gt; &gt;&gt; To Date : &lt;to&gt; &gt;&gt;
        /// LUT : …". The exported rows come from m_objClickDataset.
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string l_strWindowName = "";

            l_strWindowName = m_objLabelFormDetails.Text + " – Bank Deposit Rates";

            if (m_TPSectorComboBox.Text.ToUpper() != TERMINAL_PF_COMBOBOX_SELECT_ALL)
            {
                l_strWindowName = l_strWindowName + " >> " + m_TPSectorComboBox.Text;
            }
            if (m_TPBankNameComboBox.Text.ToUpper() != TERMINAL_PF_COMBOBOX_SELECT_ALL)
            {
                l_strWindowName = l_strWindowName + " >> " + m_TPBankNameComboBox.Text;
            }
            l_strWindowName = l_strWindowName + " >> From Date : " + m_TPTextBoxFromDate.Text + " >> To Date : " + m_TPTextBoxToDate.Text;
            
            this.l_objExportToExcel_m_objEventGetCSVString(m_objClickDataset, m_dgvGridView.m_dgvGridView, this, "Marginal Cost Lending Rate – Bank Deposit Rates", l_strWindowName + " >>"+ m_strLastUpdateTime, "");
        }

        /// <summary>
        /// Applies a stored settings structure when the window opens. Empty label colours fall back
        /// to the CUIConstants defaults, and empty header colours leave the current ones. Unlike
        /// the dialog callback, this sets only the grid Font and not the DefaultCellStyle or header
        /// fonts.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            //  Set Gridview colors
            m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

            Font l_ObjwindowFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

            // Records the grid font as the painting font, so SetGridViewStyle builds the
            // sSchemeName font from the same face and size.
            m_strFontNamePainting = f_objVisualSettings.m_strFontName;
            m_nFontSizePainting = f_objVisualSettings.m_nFontSize;

            m_dgvGridView.m_dgvGridView.Font = l_ObjwindowFont; 

            //Set label item setting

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

            Font l_objLabelFont;

            // A missing label font name or a zero size falls back to Tahoma 12 with style value 1,
            // which FontStyle defines as Bold.
            if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
            {
                l_objLabelFont = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                m_TxtBoxLabel.Font = l_objLabelFont;
            }
            else
            {
                l_objLabelFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_TxtBoxLabel.Font = l_objLabelFont;
            }

            if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
            {
                m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            }

            if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
            {
                m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            }

            // A single-line text box takes its height from its font, so the panel is resized to
            // the new height and the heading is not clipped.
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
        }


        /// <summary>
        /// This method use to set new Visual Settings and call from open UIVisualSettings Form
        /// This methos also use to fill visual setting ,when visual setting get load
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.m_dgvGridView != null)
                {
                    // The dialog is seeded with the current look from FillSettingStructure. Its
                    // IntializeNewVisualSettings event runs
                    // m_objVisualSettings_SetNewVisualSettings, which also closes the dialog.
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
                CErrorLog.WriteLog("CFrmBankDepositRates", "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, CErrorLog.m_enErrorSeverity.HIGH);
            }
        }

        /// <summary>
        //Fill the current visual settins and call while Visual setting form open
        // </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            // Reads the look back from the controls so that the dialog opens on what is shown.
            // Font name and style come from the grid Font, but the size comes from
            // DefaultCellStyle.Font. On an exception the partly filled structure is still
            // returned.
            CVisualSettingStructure l_objVisualSetting = new CVisualSettingStructure();

            try
            {
                l_objVisualSetting.m_stColorEvenColor = m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.BackColor;
                l_objVisualSetting.m_stColorOddColor = m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                l_objVisualSetting.m_stColorForeColor = m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                l_objVisualSetting.m_strFontName = m_dgvGridView.m_dgvGridView.Font.Name;
                l_objVisualSetting.m_nFontSize = m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font.Size;
                l_objVisualSetting.m_nFontStyle = m_dgvGridView.m_dgvGridView.Font.Style;
                l_objVisualSetting.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.m_dgvGridView.CellBorderStyle;
                l_objVisualSetting.m_stGridColor = m_dgvGridView.m_dgvGridView.GridColor;
                l_objVisualSetting.m_objColumnForeColor = m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                l_objVisualSetting.m_objColumnBackColor = m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                l_objVisualSetting.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                l_objVisualSetting.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                l_objVisualSetting.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                l_objVisualSetting.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                l_objVisualSetting.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBankDepositRates", "FillSettingStructure()", ex.Message, CErrorLog.m_enErrorSeverity.HIGH);
            }

            return l_objVisualSetting;
        }


        /// <summary>
        ///This event occur when we change visual settings from visualsetting form
        ///update all visual settings and called from visual setting form
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            // Applies the dialog's choice without the empty-value fallbacks of SetVisualSetting:
            // colours are copied as given, and the label font is built from the given name and
            // size. The structure becomes m_objVisualSettingWorkSpace, which the zoom buttons then
            // update. When f_bSave is true it is also written under this form's Name.
            try
            {
                m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
                m_dgvGridView.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                Font l_ObjwindowFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.m_dgvGridView.Font = l_ObjwindowFont;
                // The font is set on the grid, on its default cell style and on its header style,
                // so rows and headers all change even where a style already had its own font.
                m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font =new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);

                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // Closes the dialog from inside its own event. The Dispose after ShowDialog in
                // m_ToolStripMenuItemVisualSettings_Click follows.
                m_objVisualSettings.Close();

                if (f_bSave == true)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBankDepositRates", "m_objVisualSettings_SetNewVisualSettings()", ex.Message, CErrorLog.m_enErrorSeverity.HIGH);
            }
        }

        /// <summary>
        /// This event is used to print the export the excel, window name as the header
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            this.Refresh();

            string l_strWindowName = "";



            // The heading is built exactly as in the export handler.
            l_strWindowName = m_objLabelFormDetails.Text + " – Bank Deposit Rates";

            if (m_TPSectorComboBox.Text.ToUpper() != TERMINAL_PF_COMBOBOX_SELECT_ALL)
            {
                l_strWindowName = l_strWindowName + " >> " + m_TPSectorComboBox.Text;
            }
            if (m_TPBankNameComboBox.Text.ToUpper() != TERMINAL_PF_COMBOBOX_SELECT_ALL)
            {
                l_strWindowName = l_strWindowName + " >> " + m_TPBankNameComboBox.Text;
            }
            l_strWindowName = l_strWindowName + " >> From Date : " + m_TPTextBoxFromDate.Text + " >> To Date : " + m_TPTextBoxToDate.Text;


            // Tag becomes the page title, so Tag must be set; Load and CallBackOnMainThread both
            // set it.
            SetPrinterParameters(m_dgvGridView.m_dgvGridView, Tag.ToString(), l_strWindowName + " >>" + m_strLastUpdateTime);
            PrintPreview();
        }

        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            // Builds the same heading as print preview, but prints directly, with no preview and
            // no refresh of the window first.
            string l_strWindowName = "";



            l_strWindowName = m_objLabelFormDetails.Text + " – Bank Deposit Rates";

            if (m_TPSectorComboBox.Text.ToUpper() != TERMINAL_PF_COMBOBOX_SELECT_ALL)
            {
                l_strWindowName = l_strWindowName + " >> " + m_TPSectorComboBox.Text;
            }
            if (m_TPBankNameComboBox.Text.ToUpper() != TERMINAL_PF_COMBOBOX_SELECT_ALL)
            {
                l_strWindowName = l_strWindowName + " >> " + m_TPBankNameComboBox.Text;
            }
            l_strWindowName = l_strWindowName + " >> From Date : " + m_TPTextBoxFromDate.Text + " >> To Date : " + m_TPTextBoxToDate.Text;

            SetPrinterParameters(m_dgvGridView.m_dgvGridView, Tag.ToString(), l_strWindowName + " >>" + m_strLastUpdateTime);
            Print();
        }

        private void CFrmBankDepositRateMCLR_Load(object sender, EventArgs e)
        {
            try
            {
                // Sets the text that the title toggle and the print title read, plus the label
                // text. For a normal open SetAttributes runs here. When CheckWorkSpaceLoad is set
                // it is skipped, and the flag is cleared in either case. Any exception in this
                // handler is discarded without logging.
                Tag = "Marginal Cost Lending Rate(MCLR) Of Banks";
                m_objLabelFormDetails.Text = "Marginal Cost Lending Rate";

                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();

                if (!CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                CheckWorkSpaceLoad = false;
            }
            catch (Exception e1)
            { }
        }

        private void CFrmBankDepositRateMCLR_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Escape is tested on its own, so it closes the window even when Ctrl is held.
                // Ctrl with either the keypad or the main-keyboard plus or minus key calls the
                // zoom handlers.
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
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
                CErrorLog.WriteLog("CFrmNewFundOffer", "CFrmPensionFund_KeyDown()", ex.Message, CErrorLog.m_enErrorSeverity.LOW);
            }
        }

        /// <summary>
        /// Returns true when more than one cell in the grid row has non-blank text. Example: cells
        /// "X", "" and "5.2" count 2, giving true. Each cell Value goes through ToString, so a null
        /// cell value ends in an exception.
        /// </summary>
        private bool IsNotMutualFundNameRow(int f_nRowIndex)
        {
            int l_nSelectedRowCount = 0;

            foreach (DataGridViewCell l_objCell in m_dgvGridView.m_dgvGridView.Rows[f_nRowIndex].Cells)
            {
                if (l_objCell.Value.ToString().Trim() != string.Empty)
                {
                    l_nSelectedRowCount++;
                }
            }
            return (l_nSelectedRowCount > 1 ? true : false);
        }

        /// <summary>
        /// Returns true when exactly one cell is non-blank, and l_nColumnIndex then holds that
        /// cell's column index. When several cells are non-blank it holds the last of them, but the
        /// result is false.
        /// </summary>
        private bool IsMutualFundNameRow(int f_nRowIndex, ref int l_nColumnIndex)
        {
            int l_nSelectedRowCount = 0;

            foreach (DataGridViewCell l_objCell in m_dgvGridView.m_dgvGridView.Rows[f_nRowIndex].Cells)
            {
                if (l_objCell.Value.ToString().Trim() != string.Empty)
                {
                    l_nSelectedRowCount++;
                    l_nColumnIndex = l_objCell.ColumnIndex;
                }
            }
            return (l_nSelectedRowCount == 1 ? true : false);
        }

        /// <summary>
        /// Method Name     : m_btnZoomIn_Click()
        /// Return Value    : void
        /// Description     : This method used to increase the font size
        /// Arguments       : Event
        /// </summary>

        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            // Reads the cell-style font size, rounds it to an int, and adds 2 while that value is
            // 20 or less, so the largest size reached is 22. Example: 8.25 rounds to 8 and becomes
            // 10. The new size goes to the grid Font and to the painting font fields.
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font.Size);

            if (m_nCurrentFont <= 20)
            {
                m_nCurrentFont = m_nCurrentFont + 2;

                this.m_dgvGridView.m_dgvGridView.Font = new Font(m_dgvGridView.m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.m_dgvGridView.Font.Style);
                m_strFontNamePainting = "";
                m_nFontSizePainting = 0;
                m_strFontNamePainting = m_dgvGridView.m_dgvGridView.Font.Name;
                m_nFontSizePainting = m_nCurrentFont;

                // m_objVisualSettingWorkSpace stays null until SetAttributes or the settings
                // dialog assigns it. Until then the zoom size is not recorded in the stored
                // settings.
                if (!(m_objVisualSettingWorkSpace == null))
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
            this.BringToFront();
        }

        /// <summary>
        /// Method Name     : m_btnZoomOut_Click()
        /// Return Value    : void
        /// Description     : This method used to decrease the font size
        /// Arguments       : Event
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            // Subtracts 2 only while the rounded size is 10 or more, so sizes stop at 8. Example:
            // 12 becomes 10, then 8, and then stays at 8; a size of 9 does not change.
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.m_dgvGridView.DefaultCellStyle.Font.Size);

            if (m_nCurrentFont >= 10)
            {
                m_nCurrentFont = m_nCurrentFont - 2;

                this.m_dgvGridView.m_dgvGridView.Font = new Font(m_dgvGridView.m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.m_dgvGridView.Font.Style);
                m_strFontNamePainting = "";
                m_nFontSizePainting = 0;
                m_strFontNamePainting = m_dgvGridView.m_dgvGridView.Font.Name;
                m_nFontSizePainting = m_nCurrentFont;

                if (!(m_objVisualSettingWorkSpace == null))
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
            this.BringToFront();
        }

        /// <summary>
        /// This method is used to enable / disable the menu items based on privilege.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // Export is enabled only when all three conditions hold: the FIMM export privilege
            // check returns non-zero, the grid has rows, and the global ExportToExcel flag is
            // true.
            if (CUIFunctions.IsUserPrivilegesAllowed(
                (int)CTPPrivilegesControlInfo.CTP_PrivilegeModule.FIMM_Module,
                (int)CTPPrivilegesControlInfo.CTP_PrivilegeModule_FIMM.TP_MenuItemExportExcelBankDepositRate) == 0)
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else
            {
                if (m_dgvGridView.m_dgvGridView.RowCount == 0)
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
            }

            // Captures the window size each time the menu opens.
            // m_ToolStripMenuItemTitle_CheckedChanged restores it after toggling the title.
            m_objWindowTitleSize = this.Size;

        }

        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Writes the new width into the profile slot at the column's display position, so the
            // profile must be in display order. m_dgvGridView_ColumnDisplayIndexChanged keeps it
            // that way by rebuilding the profile from the grid.
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }

        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the filter panel and records the state in m_bIsHeaderVisible, which
            // SetAttributes copies back into this menu item.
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

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }

        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }

        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            // Applies one scroll-bar mode to the grid and stores it in the base ScrollBars
            // property, which SetAttributes reapplies. Afterwards exactly one of the four menu
            // items is checked.
            m_dgvGridView.m_dgvGridView.ScrollBars = f_objScrollBar;
            // The loop casts every drop-down entry to ToolStripMenuItem, so adding a separator to
            // this submenu would throw here.
            foreach (ToolStripMenuItem l_objToolStripMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
            {
                l_objToolStripMenuItem.Checked = false;
            }

            this.ScrollBars = f_objScrollBar;

            switch (f_objScrollBar)
            {
                case ScrollBars.Both:
                    {
                        m_ToolStripMenuItemScrollBarBoth.Checked = true;
                    }
                    break;
                case ScrollBars.None:
                    {
                        m_ToolStripMenuItemScrollBarNone.Checked = true;
                    }
                    break;
                case ScrollBars.Horizontal:
                    {
                        m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                    }
                    break;
                case ScrollBars.Vertical:
                    {
                        m_ToolStripMenuItemScrollBarVertical.Checked = true;
                    }
                    break;
            }
        }

        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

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

        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Rebuilds the whole profile from the grid's current state after any column move.
                // An exception is logged and the old profile is kept.
                CUIColumnInfo objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView.m_dgvGridView, ref objColumnInfo);
                m_objColumnInfo = objColumnInfo;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmNewFundOffer", "m_dgvGridView.m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, CErrorLog.m_enErrorSeverity.LOW);
            }

        }

        public void SetAttributes()
        {

            // Prepares the window for either a fresh open or a workspace restore. A null
            // m_objColumnInfo means a fresh open, and the column profile is read from settings by
            // Name. A non-null profile means the caller restored one, so the saved sector list,
            // bank list and dates are replayed before the grid is built. The method then builds
            // the columns, calendars and default dates, loads masters if needed, restores the menu
            // states and visual settings, and issues the data request.
            if (CheckWorkSpaceLoad)
            {
                if (IndexName != null && IndexName != "")
                {

                    // For a workspace load, the saved bank (IndexName) is selected before the
                    // masters exist. ItemCheckForWorkspace later re-checks items from the saved
                    // lists.
                    m_TPBankNameComboBox.SelectedValue = IndexName;
                }
            }
            if (m_objColumnInfo == null)
            {
                m_objColumnInfo = new CUIColumnInfo();
                ReadWebUISettings(Name, ref m_objColumnInfo);
            }
            else
            {
                // GetBankDepositRatesMasters runs with m_bIsComingFromWorkSpace already true, so
                // any request it issues uses the saved sector list.
                m_bIsComingFromWorkSpace = true;
                m_strWorkspaceItemSector = m_strItemSector;
                m_strWorkspaceItemBankNames = m_strItemBankNames;

                GetBankDepositRatesMasters();

                ItemCheckForWorkspace();

                 if (!string.IsNullOrEmpty(Fromdate))
                {
                    m_TPTextBoxFromDate.Text = Fromdate;
                }
                 if (!string.IsNullOrEmpty(Todate))
                 {
                     m_TPTextBoxToDate.Text = Todate;
                 }
            }

            UpdateColumnProfileInGridView(m_objColumnInfo);

            ContextMenuStrip = m_ContextMenuStrip;

            SetGridProperties(m_dgvGridView.m_dgvGridView, true);

            m_strTodaysDate = System.DateTime.Now.ToString("ddMMMyyyy").ToUpper();
            m_strPreviousWeekDate = System.DateTime.Now.AddDays(Convert.ToDouble("-6")).ToString("ddMMMyyyy").ToUpper();

            // The calendars are created at today minus six days and at today even while the boxes
            // are empty. CallBackOnMainThread fills empty boxes from the data, not from these
            // dates.
            m_objFrmCalenderFrom = new CFrmCalender(Convert.ToDateTime(m_strPreviousWeekDate));
            m_objFrmCalenderTo = new CFrmCalender(Convert.ToDateTime(m_strTodaysDate));

            if (CheckWorkSpaceLoad)
            {
                // A workspace window with no bank list yet gets ALL when the saved IndexName is
                // -1. Otherwise the list stays empty when the bank combo is the designer's
                // check-combo type, so the bank choice depends on the items re-checked from the
                // workspace.
                if (m_strBankFtCodeList == "")
                {
                    if (IndexName == "-1")
                    {
                        m_strBankFtCodeList = TERMINAL_PF_COMBOBOX_SELECT_ALL;
                    }
                    else
                    {
                        if ("CTickerPlantCheckComboBoxMVT" == m_TPBankNameComboBox.GetType().Name)
                        {
                            m_strBankFtCodeList = "";
                        }
                        else
                        {
                            m_strBankFtCodeList = TERMINAL_PF_COMBOBOX_SELECT_ALL;
                        }
                    }
                }
            }
            else
            {
                // When CheckWorkSpaceLoad is false the masters are loaded here. For a restored
                // profile this is a second call, after the one in the branch above.
                GetBankDepositRatesMasters();
            }

            // Writing Checked raises CheckedChanged only when the value differs from the designer
            // default. A saved Float state therefore re-runs the float logic, and a hidden header
            // or title is hidden again.
            m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
            m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
            m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

            // setting the visual settings for window
            if (VisualSettings != null)
            {
                // When the base VisualSettings is present, the workspace copy
                // m_objVisualSettingWorkSpace is applied. Otherwise the settings are read by Name
                // and become that workspace copy, which the zoom buttons and SetGridViewStyle then
                // use.
                CVisualSettingStructure visualSettingWorkSpace = m_objVisualSettingWorkSpace;
                SetVisualSetting(visualSettingWorkSpace);
            }
            else
            {

                m_objVisualSetting = new CVisualSettingStructure();
                ReadWebVisualSettings(Name, ref m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_objVisualSetting);
            }

            // With FullRowSelect, SelectedCells covers the clicked row, and
            // m_dgvGridView_CellClick relies on that to read the bank name.
            m_dgvGridView.m_dgvGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // Issues the data request for the current selections. GetBankDepositRatesMasters may
            // already have issued one; each call rebuilds m_stRequestStructure.
            FormAndProcessRequest();

            // Reapplies the stored scroll-bar mode so that the grid and the menu checks agree with
            // it.
            SetScrollBars(ScrollBars);

            // Restores the user heading and its visibility. Setting the text raises TextChanged,
            // which writes the same value back to m_strLabel.
            m_TxtBoxLabel.Text = m_strLabel;
            m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
        }

        private void GetBankDepositRatesMasters()
        {
            try
            {
                // Fetches sectors and banks with the REPORTTYPE message and a filter that holds
                // only REPORTID, which is -1 with the default report type. Unlike the data
                // request, this goes through RaiseBaseEvent directly and fills m_objMastersDataSet
                // by ref. Either combo fill returning -1 stops the method here. A data request
                // follows only when both combos report a SelectedValue.
                int l_nSegmentId = 1;

                string strFilterCriteria = "";

                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_nSegmentId = l_nSegmentId;
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.REPORTTYPE);
                m_stRequestStructure.l_nInstrumentType = 1;

                strFilterCriteria = "|" + (Int32)WebServiceConstant.FIELDOPERATOR.REPORTID + "=" + m_nReportTypeId + '|';

                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strFilterCriteria);

                RaiseBaseEvent(this, m_stRequestStructure, ref m_objMastersDataSet);

                if (-1 == FillSectorCombo())
                {
                    return;
                }

                if (-1 == FillBankNamesCombo())
                {
                    return;
                }

                if (m_TPSectorComboBox.SelectedValue != null && m_TPBankNameComboBox.SelectedValue != null)
                {
                    m_stFilterCriteria.m_strGroupName = Convert.ToString(m_TPSectorComboBox.SelectedValue);
                    m_stFilterCriteria.m_strIndexName = Convert.ToString(m_TPBankNameComboBox.SelectedValue);
                    m_stFilterCriteria.m_strReportType = Convert.ToString(m_nReportTypeId);
                    FormAndProcessRequest();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "GetBankDepositRatesMasters()", ex.Message, CErrorLog.m_enErrorSeverity.HIGH);
            }
        }
        
        private short FillSectorCombo()
        {
            try
            {
                // Fills the sector check-combo from masters table 0 and sets the initial sector
                // filter to every sector. An empty table returns -1; a response with no tables
                // returns 0 and leaves the combo untouched. Example: rows Public, Private, Public
                // give the items ALL, Public, Private and the m_strSectorName "Public~Private".
                if (m_objMastersDataSet.Tables.Count > 0)
                {
                    if (m_objMastersDataSet.Tables[0].Rows.Count <= 0)
                        return -1;

                    DataRow l_objNewRow;

                    // An ALL row with code -1 is inserted at the top of the masters table itself,
                    // unless column 0 of the first row already reads ALL. A second fill therefore
                    // does not add another ALL row.
                    if (m_objMastersDataSet.Tables[0].Rows[0][0] != DBNull.Value)
                        if (Convert.ToString(m_objMastersDataSet.Tables[0].Rows[0][0]) != TERMINAL_PF_COMBOBOX_SELECT_ALL)
                        {
                            l_objNewRow = m_objMastersDataSet.Tables[0].NewRow();
                            l_objNewRow["nSecName"] = TERMINAL_PF_COMBOBOX_SELECT_ALL;
                            l_objNewRow["nSecCode"] = -1;
                            m_objMastersDataSet.Tables[0].Rows.InsertAt(l_objNewRow, 0);
                        }

                    string l_strGroupName = "";

                    m_TPSectorComboBox.Items.Clear();
                    m_ArrayListSectorName.Clear();

                    // Sector items are plain strings (the item's Tag), not item objects, so other
                    // code finds them by name with Items.IndexOf.
                    CTPCheckComboBoxItemMVT mOBJ = new CTPCheckComboBoxItemMVT(TERMINAL_PF_COMBOBOX_SELECT_ALL, m_TPSectorComboBox.Items.Count);
                    mOBJ.Tag = TERMINAL_PF_COMBOBOX_SELECT_ALL;
                    m_TPSectorComboBox.Items.Add(mOBJ.Tag);
                    m_ArrayListSectorName.Add(TERMINAL_PF_COMBOBOX_SELECT_ALL);
                    for (int l_nIndex = 0; l_nIndex < m_objMastersDataSet.Tables[0].Rows.Count; l_nIndex++)
                    {
                        l_strGroupName = Convert.ToString(m_objMastersDataSet.Tables[0].Rows[l_nIndex]["nSecName"]);

                        // Names are de-duplicated. The inserted ALL row is skipped here because
                        // "ALL" was added to the list first.
                        if (!m_ArrayListSectorName.Contains(l_strGroupName))
                        {
                            mOBJ = new CTPCheckComboBoxItemMVT(l_strGroupName, m_TPSectorComboBox.Items.Count);
                            mOBJ.Tag = l_strGroupName;
                            m_TPSectorComboBox.Items.Add(mOBJ.Tag);
                            m_ArrayListSectorName.Add(l_strGroupName);

                        }
                    }
                    m_ArrayListSectorName_ForRequest.AddRange(m_ArrayListSectorName);
                    m_TPSectorComboBox.Text = TERMINAL_PF_COMBOBOX_SELECT_ALL;

                    // Checks ALL as the starting selection.
                    m_TPSectorComboBox.SetItemChecked(0, true);

                    for (int i = 0; m_ArrayListSectorName.Count > i; i++)
                    {
                        m_strSectorName_Form_Load = m_strSectorName_Form_Load + m_ArrayListSectorName[i] + "~";
                    }
                    // Removes the ALL entry from the joined list. Example: "ALL~Public~Private~"
                    // becomes "Public~Private~", and then "Public~Private" after trimming.
                    if (m_strSectorName_Form_Load.Contains("ALL~")) { m_strSectorName_Form_Load = m_strSectorName_Form_Load.Replace("ALL~", ""); }

                    m_strSectorName = m_strSectorName_Form_Load.TrimEnd('~');
                }
                
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSectorCombo()", ex.Message, CErrorLog.m_enErrorSeverity.HIGH);
                return -1;
            }
            return 0;
        }

        private void m_TPSectorComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Rebuilds the bank list for one sector. A copy of masters table 1 is filtered by
                // nSecCode unless the selected value is -1, an ALL row with code -1 is put first,
                // and names are de-duplicated. A filter that matches no rows fails at the
                // first-row check, which is logged and leaves the bank list unchanged.
                DataSet l_oObjectTempDataSet = new DataSet();
                DataView l_objDataView;
           

                if (m_TPSectorComboBox.SelectedValue != null)
                {
                    if (m_objMastersDataSet.Tables.Count > 1)
                    {
                        if (m_objMastersDataSet.Tables[1].Rows.Count <= 0)
                            return;

                        DataSet l_oObjectDataSet = new DataSet();


                        l_oObjectDataSet.Tables.Add(m_objMastersDataSet.Tables[1].Copy());
                        l_objDataView = new DataView();
                        l_objDataView = l_oObjectDataSet.Tables[0].DefaultView;

                        if (Convert.ToString(m_TPSectorComboBox.SelectedValue) != "-1")
                        {
                            l_objDataView.RowFilter = "nSecCode = " + Convert.ToInt32(m_TPSectorComboBox.SelectedValue);
                        }

                        l_oObjectTempDataSet.Tables.Add(l_objDataView.ToTable().Copy());

                        if (l_oObjectTempDataSet.Tables[0].Rows[0][0] != DBNull.Value)
                            if (Convert.ToString(l_oObjectTempDataSet.Tables[0].Rows[0][0]) != TERMINAL_PF_COMBOBOX_SELECT_ALL)
                            {
                                DataRow l_objNewRow = l_oObjectTempDataSet.Tables[0].NewRow();
                                l_objNewRow["sCompanyName"] = TERMINAL_PF_COMBOBOX_SELECT_ALL;
                                l_objNewRow["nFTCode"] = -1;
                                l_oObjectTempDataSet.Tables[0].Rows.InsertAt(l_objNewRow, 0);
                            }

                        // The items are cleared before ContainsBankName is used, so de-duplication
                        // is within the new list only.
                        m_TPBankNameComboBox.Items.Clear();

                        if (l_oObjectTempDataSet != null && l_oObjectTempDataSet.Tables.Count > 0 && l_oObjectTempDataSet.Tables[0].Rows.Count > 0)
                        {
                                CTPCheckComboBoxItemMVT mOBJecT;
                            for (int i = 0; i < l_oObjectTempDataSet.Tables[0].Rows.Count; i++) 
                            {
                                        if (!ContainsBankName(l_oObjectTempDataSet.Tables[0].Rows[i]["sCompanyName"].ToString().Trim()))
                                        {
                                            mOBJecT = new CTPCheckComboBoxItemMVT(l_oObjectTempDataSet.Tables[0].Rows[i]["sCompanyName"].ToString().Trim(), m_TPBankNameComboBox.Items.Count);
                                            mOBJecT.Tag = l_oObjectTempDataSet.Tables[0].Rows[i]["sCompanyName"].ToString();
                                            mOBJecT.Value = Convert.ToInt32(l_oObjectTempDataSet.Tables[0].Rows[i]["nFTCode"].ToString().Trim());
                                            m_TPBankNameComboBox.Items.Add(mOBJecT);
                                        }
                                }

                                // ALL is pre-checked for a normal open. A workspace load instead
                                // selects the saved IndexName.
                                if (!CheckWorkSpaceLoad) { m_TPBankNameComboBox.SetItemChecked(0, true); }


                                if (m_TPBankNameComboBox.Items.Count > 0)
                                {
                                    if (CheckWorkSpaceLoad)
                                    {
                                        if (IndexName != null && IndexName != "")
                                        {
                                            m_TPBankNameComboBox.SelectedValue = IndexName;
                                        }
                                    }
                                }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBankDepositRates", "m_TPSectorComboBox_SelectedValueChanged()", ex.Message, CErrorLog.m_enErrorSeverity.HIGH);
            }
        }

        private bool ContainsBankName(string f_strName)
        {
            // Linear, case-sensitive match on item Name. Entries that are not
            // CTPCheckComboBoxItemMVT are skipped.
            foreach (object l_objItem in m_TPBankNameComboBox.Items)
            {
                CTPCheckComboBoxItemMVT l_objBankItem = l_objItem as CTPCheckComboBoxItemMVT;
                if (l_objBankItem != null && l_objBankItem.Name == f_strName)
                {
                    return true;
                }
            }
            return false;
        }

        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the heading panel. SetAttributes copies m_bIsLabelVisible back into
            // this menu item.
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

        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
        }

        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            // Keeps the base m_strLabel in step with every edit, so the heading that SetAttributes
            // restores is the last text typed.
            m_strLabel = m_TxtBoxLabel.Text;
        }

        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // A click on the placeholder heading selects all of it so that typing replaces it.
            // While editing, the colours switch to menu colours, replacing the ones set by the
            // visual settings.
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper()) m_TxtBoxLabel.SelectAll();
            m_TxtBoxLabel.BackColor = SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
        }

        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter ends editing by moving focus to the body panel. Any other key on the
            // placeholder clears it first; KeyDown comes before the character is inserted, so the
            // first typed letter starts the new heading.
            if (e.KeyData == Keys.Return)
            {
                m_PanelBody.Focus();
            }
            else if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                m_TxtBoxLabel.Text = "";
        }


        /// <summary>
        /// This method is used to set the grid style.
        /// </summary>
        private void SetGridViewStyle()
        {
            // Underlines the sSchemeName column when a response exists and the grid has that
            // column. The style test uses the enum's text, so Bold gives "Bold" and becomes Bold |
            // Underline. A workspace window takes face, size and style from
            // m_objVisualSettingWorkSpace, which must then be non-null; otherwise the painting
            // font fields are used.
            if (m_objDataSet != null && m_objDataSet.Tables.Count > 0)
            {
                FontStyle l_objFontStyle = m_dgvGridView.m_dgvGridView.Font.Style;
                if (!Convert.ToString(l_objFontStyle).Contains("Underline"))
                {
                    l_objFontStyle = m_dgvGridView.m_dgvGridView.Font.Style | FontStyle.Underline;
                }

                if (m_bIsComingFromWorkSpace)
                {
                    if (m_dgvGridView.m_dgvGridView.Columns.Contains("sSchemeName"))
                    {
                        m_dgvGridView.m_dgvGridView.Columns["sSchemeName"].DefaultCellStyle.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName, m_objVisualSettingWorkSpace.m_nFontSize,
                        Convert.ToString(m_objVisualSettingWorkSpace.m_nFontStyle).Contains("Underline") ? m_objVisualSettingWorkSpace.m_nFontStyle : m_objVisualSettingWorkSpace.m_nFontStyle | FontStyle.Underline);
                    }
                    
                }
                else
                {
                    if (m_dgvGridView.m_dgvGridView.Columns.Contains("sSchemeName"))
                    {
                        m_dgvGridView.m_dgvGridView.Columns["sSchemeName"].DefaultCellStyle.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, l_objFontStyle);
                    }
                }
            }
        }

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            // Minimizing clears m_bMaximize, so a later Restore does not take the saved-size
            // branch.
            WindowState = FormWindowState.Minimized;

            if (m_bMinimize != true)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // m_bMaximize is cleared first, so the first branch runs on every click: the minimized
            // flag is cleared, m_bMaximize is set, and the base Maximise is called.
            m_bMaximize = false;
            if (m_bMaximize != true)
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
                Size = m_objRestoreSize;
                Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // A window from a workspace goes back once to its default size and location, and the
            // flag is cleared. After that, a maximized window returns to m_objRestoreSize and
            // m_objLocation, and a minimized window that was not maximized is maximized. A window
            // in neither state is left as it is.
            if (m_bCheckWorkSpaceLoad)
            {
                Size = m_objDefaultSize;
                Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                if (m_bMaximize != true)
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
                    Size = m_objRestoreSize;
                    Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }

        private void m_dgvGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Looks up the clicked row's bank in m_objClickDataset. When the clicked column's
                // header is BankName, it opens the child window for that bank. With FullRowSelect,
                // SelectedCells spans the row, and index 1 is taken as the bank name. Any
                // exception, such as a name with no match, is discarded silently.
                int l_nColumnIndex = e.ColumnIndex;

                if (e.RowIndex != -1)
                {
                    // When the first selected cell is empty, the codes from the previous lookup
                    // stay in place, and they are what the child receives.
                    if (!string.IsNullOrEmpty(Convert.ToString(m_dgvGridView.m_dgvGridView.SelectedCells[0].Value)))
                    {
                        string l_BankName = m_dgvGridView.m_dgvGridView.SelectedCells[1].Value.ToString();
                        int l_Index = e.RowIndex;

                        DataTable dt = m_objClickDataset.Tables[0];
                        // Single quotes are doubled for DataTable.Select, so A'B becomes 'A''B'.
                        // The first matching row supplies all three values.
                        string l_strBankFilter = "BankName = '" + l_BankName.Replace("'", "''") + "'";

                        m_nSectorCode = Convert.ToInt32(dt.Select(l_strBankFilter)[0]["nSectorCode"]);
                        m_nFtCode = Convert.ToInt32(dt.Select(l_strBankFilter)[0]["nFTCode"]);
                        m_BankName = dt.Select(l_strBankFilter)[0]["BankName"].ToString();
                    }

                    if (m_dgvGridView.m_dgvGridView.Columns[l_nColumnIndex].HeaderText == "BankName")
                    {
                        FrmBankDepositRateMCLRChild l_objFrmBankDepositRateMCLRChild = new FrmBankDepositRateMCLRChild(m_nSectorCode, m_nFtCode, m_BankName);
                        // The child's data requests are routed back through this form's base event
                        // handling.
                        l_objFrmBankDepositRateMCLRChild.m_objEventProcessRequest +=
                            new FrmBankDepositRateMCLRChild.m_objProcessRequest(l_objFrmBankDepositRateMCLRChild_m_objEventProcessRequest);

                        fireForexReportDetailEvent(l_objFrmBankDepositRateMCLRChild,"","");
                       
                        l_objFrmBankDepositRateMCLRChild.ShowDialog();
                        l_objFrmBankDepositRateMCLRChild.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {

            }
        }

        public void l_objFrmBankDepositRateMCLRChild_m_objEventProcessRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure, ref DataSet m_objDataSet)
        {
            // Forwards the child's request to RaiseBaseEvent with the child as the window. The ref
            // parameter m_objDataSet shadows the field of the same name, so the child's dataset is
            // filled, not this form's.
            RaiseBaseEvent(f_objWindow, f_stInfoFeedRequestStructure, ref m_objDataSet);
        }

        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Bolds the sSchemeName cell of rows whose xShowAsTitle is true. Rows are looked
                // up in m_objDataSet table 0 by grid row index, which relies on the grid rows and
                // the table rows having the same order and count. A new Font is created for every
                // matching cell painted.
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    if (m_objDataSet.Tables.Count != 0)
                    {
                        if (m_objDataSet.Tables[0].Columns.Count != 0)
                        {
                            if (m_objDataSet.Tables[0].Columns.Contains("xShowAsTitle"))
                            {
                                if (m_objDataSet.Tables[0].Rows.Count != 0)
                                {
                                    if (m_objDataSet.Tables[0].Columns.Contains("sSchemeName"))
                                    {
                                        if (m_objDataSet.Tables[0].Rows[e.RowIndex]["sSchemeName"] != DBNull.Value)
                                        {
                                            if (m_objDataSet.Tables[0].Rows[e.RowIndex]["xShowAsTitle"] != DBNull.Value)
                                            {
                                                if (Convert.ToBoolean(m_objDataSet.Tables[0].Rows[e.RowIndex]["xShowAsTitle"]))
                                                {
                                                    m_dgvGridView.m_dgvGridView["sSchemeName", e.RowIndex].Style.Font = new Font(m_dgvGridView.m_dgvGridView.Font.FontFamily, m_dgvGridView.m_dgvGridView.Font.Size, m_dgvGridView.m_dgvGridView.Font.Style | FontStyle.Bold);
                                                }
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmNewFundOffer", "m_dgvGridView.m_dgvGridView_CellPainting()", ex.Message, CErrorLog.m_enErrorSeverity.LOW);
            }
        }

        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Shows a hand cursor over the BankName column, whose cells open the child window
                // on click. When table 0 has xShowAsTitle, that choice is overridden: the hand
                // shows only over sSchemeName, and only in rows where xShowAsTitle is false.
                // Header and empty-area hits, which give index -1, return early.
                if (m_dgvGridView.m_dgvGridView.RowCount == 0) { return; }

                DataGridView.HitTestInfo htInfo = m_dgvGridView.m_dgvGridView.HitTest(e.X, e.Y);
                int l_nHitColumnIndex = htInfo.ColumnIndex;
                int l_nHitRowIndex = htInfo.RowIndex;
                
                if (l_nHitColumnIndex == -1 || l_nHitRowIndex == -1) { return; }

                if (m_dgvGridView.m_dgvGridView.Columns[l_nHitColumnIndex].HeaderText == "BankName")
                {
                    m_dgvGridView.m_dgvGridView.Cursor = Cursors.Hand;
                }
                else
                {
                    m_dgvGridView.m_dgvGridView.Cursor = Cursors.Default;
                }

                if (m_objDataSet.Tables.Count != 0)
                {
                    if (m_objDataSet.Tables[0].Rows.Count != 0)
                    {
                        if (m_objDataSet.Tables[0].Columns.Contains("xShowAsTitle"))
                        {
                            if (m_objDataSet.Tables[0].Rows[l_nHitRowIndex]["xShowAsTitle"] != DBNull.Value)
                            {
                                if (!Convert.ToBoolean(m_objDataSet.Tables[0].Rows[l_nHitRowIndex]["xShowAsTitle"]))
                                {
                                    if (m_dgvGridView.m_dgvGridView.Columns[l_nHitColumnIndex].Name == "sSchemeName")
                                    {
                                        m_dgvGridView.m_dgvGridView.Cursor = Cursors.Hand;
                                    }
                                    else
                                    {
                                        m_dgvGridView.m_dgvGridView.Cursor = Cursors.Default;
                                    }
                                }
                                else
                                {
                                    m_dgvGridView.m_dgvGridView.Cursor = Cursors.Default;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmNewFundOffer", "m_dgvGridView.m_dgvGridView_MouseMove()", ex.Message, CErrorLog.m_enErrorSeverity.LOW);
            }
        }

     
#endregion "Methods"

        public override void ProcessFunctionAsync()
        {
            // Sends whatever m_stRequestStructure holds at this moment and fills m_objDataSet by
            // ref.
            RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
        }

        /// <summary>
        /// Runs on the UI thread after the fetch. Empty date boxes are filled with the earliest and
        /// latest EffectiveDate, with '-' removed. Rows are then limited to that range, bound 50
        /// per page, the first column is frozen, and the LUT and foot notes are updated. Any
        /// failure is logged, and the front panel then stays visible.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                DataView l_objDataView = new DataView();

                // An empty From box takes the EffectiveDate of the row with the smallest
                // nEffectiveTime, and an empty To box that of the largest. Hyphens are removed
                // from the copied text.
                if (m_TPTextBoxFromDate.Text == "" && m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    m_TPTextBoxFromDate.Text = m_objDataSet.Tables[0].Select(null, "nEffectiveTime asc")[0]["EffectiveDate"].ToString().Replace("-", "");
                }

                if (m_TPTextBoxToDate.Text == "" && m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    m_TPTextBoxToDate.Text = m_objDataSet.Tables[0].Select(null, "nEffectiveTime desc")[0]["EffectiveDate"].ToString().Replace("-", "");
                }

                l_objDataView.RowFilter = "";
                string l_strRowFilter = "";


                int l_nFromDate = 0;
                int l_nToDate = 0;
                // Both boxes are parsed with Convert.ToDateTime and converted to seconds by
                // ConvertDateTimeToMsgTimeStamp, then compared with nEffectiveTime below. A box
                // emptied by a failed validation has already been refilled above.
                if (m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    DateTime dt1 = Convert.ToDateTime(m_TPTextBoxFromDate.Text);
                    DateTime dt2 = Convert.ToDateTime(m_TPTextBoxToDate.Text);
                    l_nFromDate = ConvertDateTimeToMsgTimeStamp(dt1);
                    l_nToDate = ConvertDateTimeToMsgTimeStamp(dt2);
                }

                string l_strLabelText = "";
                string l_strFooterText = "";

                lock (m_objDataSet)
                {
                    // The table's DefaultView is filtered in place and then copied with ToTable,
                    // so the grid and m_objClickDataset each get an independent table.
                    l_objDataView = m_objDataSet.Tables[0].DefaultView;

                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        if (l_objDataView.Table.Columns.Contains("nEffectiveTime"))
                        {
                            // A row is kept when nEffectiveTime lies between the two converted
                            // dates, both ends included. If the column is missing, the filter
                            // stays empty and every row is shown.
                            l_strRowFilter = "nEffectiveTime >=" + l_nFromDate.ToString() + " and nEffectiveTime <=" + l_nToDate.ToString();
                        }
                    }

                    l_objDataView.RowFilter = l_strRowFilter;
                    m_dgvGridView.TPDataSource = null;
                    m_dgvGridView.TPNoOfRecords = 50;
                    m_dgvGridView.TPDataSource = l_objDataView.ToTable();
                    // Freezing column 0 keeps the first column in view while scrolling sideways;
                    // the rebound grid must have at least one column.
                    m_dgvGridView.m_dgvGridView.Columns[0].Frozen=true ;


                    m_objClickDataset = new DataSet();
                    m_objClickDataset.Tables.Add(l_objDataView.ToTable());

                    if (IsTitleVisible)
                    { this.Text = "MCLR – Bank Deposit Rates"; }

                    // Tag, and Text when the title is shown, are reset to the base heading before
                    // the LUT is appended below, so repeated callbacks do not stack LUT texts.
                    Tag = "MCLR – Bank Deposit Rates";
                }


                #region "Last Update Time"

                if (m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    if (m_objDataSet.Tables.Count > 1)
                    {
                        if (m_objDataSet.Tables[1].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[1].Columns.Contains("MaxDateTime"))
                            {
                                if (m_objDataSet.Tables[1].Rows[0]["MaxDateTime"] != DBNull.Value)
                                {
                                    if (Convert.ToString(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"]) != "")
                                    {
                                        // MaxDateTime is shifted by TICKERPLANT_TIME_ZONE_OFFSET
                                        // seconds and written as "dd-MMMM-yyyy HH:mm", and the IST
                                        // suffix is added only when the offset is zero. An empty
                                        // MaxDateTime clears the LUT, and the title and Tag still
                                        // get the empty LUT appended.
                                        m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                        m_strLastUpdateTime = " LUT : " + m_strLastUpdateTime;

                                        if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                        {
                                            m_strLastUpdateTime += " IST";
                                        }
                                        l_strLabelText = l_strLabelText + m_strLastUpdateTime;
                                    }
                                    else
                                    {
                                        m_strLastUpdateTime = "";
                                    }

                                    if (IsTitleVisible)
                                    { this.Text = this.Text + m_strLastUpdateTime; }
                                    Tag = Tag + m_strLastUpdateTime;
                                }
                            }
                        }
                    }
                }

                #endregion "Last Update Time"

                #region "FootNotes"

                if (m_objDataSet.Tables.Count > 2)
                {
                    if (m_objDataSet.Tables[2].Rows.Count > 0)
                    {
                        // The first row's sFootNotes goes into a static frmUIBase field shared by
                        // every form, and into this form's m_strFooterText. An empty value leaves
                        // both as they were.
                        if (m_objDataSet.Tables[2].Rows[0]["sFootNotes"] != null && m_objDataSet.Tables[2].Rows[0]["sFootNotes"].ToString() != "")
                        {
                            l_strFooterText = Convert.ToString(m_objDataSet.Tables[2].Rows[0]["sFootNotes"]);

                            TickerPlant_UI.frmUIBase.m_strECOINDReportsFootNotes = l_strFooterText;

                            m_strFooterText = l_strFooterText;
                        }
                    }
                }

                #endregion "FootNotes"
            
                m_PanelFront.Visible = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBankDepositRates", "CallBackOnMainThread()", ex.Message, CErrorLog.m_enErrorSeverity.HIGH);
            }
        }

        private void m_LabelTenor_Click(object sender, EventArgs e)
        {

        }

        private void m_btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears m_bIsSortApply and sends a request built from the current selections.
                m_bIsSortApply = false; 
                SendRequestOnApply();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBankDepositRates", "m_BtnApply_Click()", ex.Message, CErrorLog.m_enErrorSeverity.HIGH);
            }
        }
        private void SendRequestOnApply()
        {
            try
            {
                // When ItemSector is ALL, ALL is sent. Otherwise the names in
                // m_ArrayListSectorName are joined, so [Public, Private] gives "Public~Private".
                // An empty list leaves m_strSectorName empty, and FormAndProcessRequest then
                // unbinds the grid. The result is copied into m_strItemSector, which SetAttributes
                // uses for a restored window.
                m_strSectorName = "";

                if (ItemSector == TERMINAL_PF_COMBOBOX_SELECT_ALL)
                {
                    m_strSectorName = TERMINAL_PF_COMBOBOX_SELECT_ALL;
                }
                else
                {
                    if (m_ArrayListSectorName.Count > 0)
                    {
                        foreach (string s in m_ArrayListSectorName)
                        {
                            m_strSectorName = m_strSectorName + s + "~";

                        }

                        m_strSectorName = m_strSectorName.TrimEnd('~');
                    }
                }

                m_strItemSector = m_strSectorName;
                
                // The filter criteria record the combos' SelectedValue, but the request itself is
                // built from m_strSectorName and m_strBankFtCodeList.
                m_stFilterCriteria.m_strGroupName = Convert.ToString(m_TPSectorComboBox.SelectedValue);
                m_stFilterCriteria.m_strIndexName = Convert.ToString(m_TPBankNameComboBox.SelectedValue);
                m_stFilterCriteria.m_strReportType = Convert.ToString(m_nReportTypeId);

                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmBankDepositRates", "SendRequestOnApply()", ex.Message, CErrorLog.m_enErrorSeverity.HIGH);
            }
        }

        private void m_TPBankNameComboBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            int l_nCounter = 0;
            try
            {
                // Keeps ALL and the individual banks consistent, and rebuilds m_strBankFtCodeList
                // from scratch on every change; only checking ALL sets it directly. The handler
                // detaches itself while it calls SetItemChecked and selectAllItems and re-attaches
                // afterwards, so its own changes do not re-enter it.
                m_strBankFtCodeList = "";
                m_TPBankNameComboBox.ItemCheck -= new ItemCheckEventHandler(m_TPBankNameComboBox_ItemCheck);
                if (sender != null)
                {
                    if (e.Index == 0)
                    {
                        // Unchecking ALL clears every item and leaves the list empty, so the next
                        // request unbinds the grid. ItemBankNames becomes "-1".
                        if (e.NewValue == CheckState.Unchecked)
                        {
                            ItemBankNames = "-1";
                            m_TPBankNameComboBox.ClearSelection();
                            e.NewValue = CheckState.Unchecked;
                        }
                        else
                        {
                            ItemBankNames = TERMINAL_PF_COMBOBOX_SELECT_ALL;
                            m_TPBankNameComboBox.selectAllItems();
                            m_strBankFtCodeList = TERMINAL_PF_COMBOBOX_SELECT_ALL;
                        }
                    }
                    else
                    {
                        // Unchecking one bank also unchecks ALL. Checking the last unchecked bank
                        // checks ALL as well.
                        if (e.Index != 0 && e.NewValue == CheckState.Unchecked)
                        {
                            if (m_TPBankNameComboBox.CheckedIndices.Contains(0))
                                m_TPBankNameComboBox.SetItemChecked(0, false);
                            m_TPBankNameComboBox.SetItemChecked(e.Index, false);
                        }
                        else if (e.Index != 0 && e.NewValue == CheckState.Checked)
                        {
                            m_TPBankNameComboBox.SetItemChecked(e.Index, true);

                            if (m_TPBankNameComboBox.CheckedItems.Count == m_TPBankNameComboBox.Items.Count - 1)
                                m_TPBankNameComboBox.SetItemChecked(0, true);
                        }
                        else
                        {
                            m_TPBankNameComboBox.SetItemChecked(e.Index, false);
                        }
                    }

                    // ALL lable selection check box checked
                    if (m_strBankFtCodeList != TERMINAL_PF_COMBOBOX_SELECT_ALL)
                    {
                        // Codes of the checked banks other than ALL are joined with commas.
                        // Example: with items ALL, A(101), B(205) and C(310), checking A and B
                        // gives "101,205" and the ItemBankNames "101,205,". With all three
                        // checked, the counter equals Items.Count - 1 and the list becomes ALL.
                        ItemBankNames = "";
                        
                        foreach (CTPCheckComboBoxItemMVT item in m_TPBankNameComboBox.CheckedItems)
                        {
                            if (item.Name != TERMINAL_PF_COMBOBOX_SELECT_ALL)
                            {
                                l_nCounter++;
                                m_strBankFtCodeList = m_strBankFtCodeList + item.Value + ',';
                            }

                              ItemBankNames = m_strBankFtCodeList;
                            
                        }
                        
                        m_strBankFtCodeList = m_strBankFtCodeList.Trim(',');
                        if ((m_TPBankNameComboBox.Items.Count - 1) == l_nCounter)
                        {
                            m_strBankFtCodeList = TERMINAL_PF_COMBOBOX_SELECT_ALL;
                            m_TPBankNameComboBox.selectAllItems();
                        }
                    }
                }
                // Re-attached on the normal path. The catch does the same, so one failure does not
                // leave the combo without its handler.
                m_TPBankNameComboBox.ItemCheck += new ItemCheckEventHandler(m_TPBankNameComboBox_ItemCheck);
            }
            catch (Exception ex)
            {
                m_TPBankNameComboBox.ItemCheck += new ItemCheckEventHandler(m_TPBankNameComboBox_ItemCheck);
                CErrorLog.WriteLog("CFrmMutualFundSchemeCompare", "m_TPBankNameComboBox_CheckStateChanged()", ex.Message, CErrorLog.m_enErrorSeverity.LOW);
            }
        }

        private void m_TPSectorCheckComboBox_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            try
            {
                // Applies the same ALL-versus-individual rule as the bank handler, but it
                // maintains m_ArrayListSectorName and ItemSector rather than a code list. The
                // request string is built later, by SendRequestOnApply.
                m_TPSectorComboBox.ItemCheck -= new ItemCheckEventHandler(m_TPSectorCheckComboBox_ItemCheck);
                if (sender != null)
                {
                    if (e.Index == 0)
                    {
                        // Unchecking ALL empties the name list, so Apply then sends nothing and
                        // unbinds the grid. Checking ALL sets ItemSector to ALL and leaves the
                        // name list as it was.
                        if (e.NewValue == CheckState.Unchecked)
                        {
                            IsItemSectorNames = false;
                            ItemSector = "-1";
                            m_TPSectorComboBox.ClearSelection();
                            e.NewValue = CheckState.Unchecked;
                            m_ArrayListSectorName.Clear();
                        }
                        else
                        {
                            IsItemSectorNames = true;
                            ItemSector = TERMINAL_PF_COMBOBOX_SELECT_ALL;
                            m_TPSectorComboBox.selectAllItems();
                        }
                    }
                    else
                    {
                        if (e.Index == 0 && e.NewValue == CheckState.Checked)
                        {
                            m_TPSectorComboBox.selectAllItems();
                        }
                        else if (e.Index == 0 && e.NewValue == CheckState.Unchecked)
                        {
                            m_TPSectorComboBox.ClearSelection();
                        }
                        else if (e.Index != 0 && e.NewValue == CheckState.Unchecked)
                        {
                            if (m_TPSectorComboBox.CheckedIndices.Contains(0))
                                m_TPSectorComboBox.SetItemChecked(0, false);
                            m_TPSectorComboBox.SetItemChecked(e.Index, false);
                        }
                        else if (e.Index != 0 && e.NewValue == CheckState.Checked)
                        {
                            m_TPSectorComboBox.SetItemChecked(e.Index, true);

                            if (m_TPSectorComboBox.CheckedItems.Count == m_TPSectorComboBox.Items.Count - 1)
                                m_TPSectorComboBox.SetItemChecked(0, true);
                        }
                        else
                        {
                            m_TPSectorComboBox.SetItemChecked(e.Index, false);
                        }

                        // For any other item, the name list and ItemSector are rebuilt from the
                        // checked entries. Example: from ALL, Public, Private and Co-op, checking
                        // Public and Private gives the list [Public, Private] and the ItemSector
                        // "Public~Private~". ALL stays in ItemSector when it is checked, so a
                        // fully checked combo gives "ALL~Public~Private~Co-op~".
                        m_ArrayListSectorName.Clear();
                        m_strActualKeyInfo = "";
                        ItemSector = "";
                       
                        foreach (object item in m_TPSectorComboBox.CheckedItems)
                        {
                            if (item != TERMINAL_PF_COMBOBOX_SELECT_ALL)
                            {
                                m_ArrayListSectorName.Add(item);
                            }
                            m_strActualKeyInfo = m_strActualKeyInfo + item + "~";
                            ItemSector = m_strActualKeyInfo;
                        }
                        // IsItemSectorNames stays true only while checking ALL was the last
                        // change.
                        IsItemSectorNames = false;
                    }
                }
                m_TPSectorComboBox.ItemCheck += new ItemCheckEventHandler(m_TPSectorCheckComboBox_ItemCheck);
            }
            catch (Exception ex)
            {
                m_TPSectorComboBox.ItemCheck += new ItemCheckEventHandler(m_TPSectorCheckComboBox_ItemCheck);
                CErrorLog.WriteLog("CFrmBankDepositRateSavingsRates", "m_TPSectorCheckComboBox_ItemCheck()", ex.Message, CErrorLog.m_enErrorSeverity.LOW);
            }
        }

         private short FillBankNamesCombo()
        {
            try
            {
                // Fills the bank check-combo from all of masters table 1, with no sector filter.
                // An ALL item whose Value is -1 comes first, and items are de-duplicated by name.
                // An empty table returns -1, and fewer than two tables returns 0 with the combo
                // untouched. m_strBankFtCodeList is not set here; m_TPBankNameComboBox_ItemCheck
                // sets it.
                DataSet l_oObjectDataSet = new DataSet();
                DataSet l_oObjectTempDataSet = new DataSet();
                DataView l_objDataView;

                if (m_objMastersDataSet.Tables.Count > 1)
                {
                    if (m_objMastersDataSet.Tables[1].Rows.Count <= 0)
                        return -1;

                    // The table is copied and passed through a DataView before use, so the
                    // inserted ALL row never reaches m_objMastersDataSet.
                    l_oObjectTempDataSet.Tables.Add(m_objMastersDataSet.Tables[1].Copy());
                    l_objDataView = new DataView();
                    l_objDataView = l_oObjectTempDataSet.Tables[0].DefaultView;
                    l_oObjectDataSet.Tables.Add(l_objDataView.ToTable().Copy());

                    if (l_oObjectDataSet.Tables[0].Rows[0][0] != DBNull.Value)
                        if (Convert.ToString(l_oObjectDataSet.Tables[0].Rows[0][0]) != TERMINAL_PF_COMBOBOX_SELECT_ALL)
                        {
                            DataRow l_objNewRow = l_oObjectDataSet.Tables[0].NewRow();
                            l_objNewRow["sCompanyName"] = TERMINAL_PF_COMBOBOX_SELECT_ALL;
                            l_objNewRow["nFTCode"] = -1;
                            l_oObjectDataSet.Tables[0].Rows.InsertAt(l_objNewRow, 0);
                        }

                    m_TPBankNameComboBox.Items.Clear();

                    if (l_oObjectDataSet != null && l_oObjectDataSet.Tables.Count > 0 && l_oObjectDataSet.Tables[0].Rows.Count > 0)
                    {
                        if (l_oObjectDataSet != null && l_oObjectDataSet.Tables.Count > 0 && l_oObjectDataSet.Tables[0].Rows.Count > 0)
                        {
                            CTPCheckComboBoxItemMVT mOBJecT;
                            for (int i = 0; i < l_oObjectDataSet.Tables[0].Rows.Count; i++)
                            {
                                // De-duplication is by trimmed name, so two banks that share a
                                // name keep only the first FT code. A non-numeric nFTCode makes
                                // the fill return -1 after logging.
                                if (!ContainsBankName(l_oObjectDataSet.Tables[0].Rows[i]["sCompanyName"].ToString().Trim()))
                                {
                                    mOBJecT = new CTPCheckComboBoxItemMVT(l_oObjectDataSet.Tables[0].Rows[i]["sCompanyName"].ToString().Trim(), m_TPBankNameComboBox.Items.Count);
                                    mOBJecT.Tag = l_oObjectDataSet.Tables[0].Rows[i]["sCompanyName"].ToString();
                                    mOBJecT.Value = Convert.ToInt32(l_oObjectDataSet.Tables[0].Rows[i]["nFTCode"].ToString().Trim());
                                    m_TPBankNameComboBox.Items.Add(mOBJecT);
                                    // Tag holds the untrimmed name, and that is what
                                    // m_ArrayListBankNames records.
                                    m_ArrayListBankNames.Add(mOBJecT.Tag);
                                }
                            }
                            m_ArrayListBankNames_ForRequest.AddRange(m_ArrayListBankNames);

                            m_TPBankNameComboBox.Text = TERMINAL_PF_COMBOBOX_SELECT_ALL;

                            // Checks ALL as the starting selection.
                            m_TPBankNameComboBox.SetItemChecked(0, true);

                            for (int i = 0; m_ArrayListBankNames.Count > i; i++)
                            {
                                m_strBankNames_Form_Load = m_strBankNames_Form_Load + m_ArrayListBankNames[i] + "~";
                            }
                            if (m_strBankNames_Form_Load.Contains("ALL~")) { m_strBankNames_Form_Load = m_strBankNames_Form_Load.Replace("ALL~", ""); }

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillBankNameCombo()", ex.Message, CErrorLog.m_enErrorSeverity.HIGH);
                return -1;
            }
            return 0;
        }

        private void m_TPBtnFromDate_Click(object sender, EventArgs e)
        {
            try
            {
                // Shows the From calendar at the mouse position, opened on the date in the box
                // when the box has one. The calendar reports a choice through the static frmUIBase
                // flags and CUIFunctions.CalenderDate. Only when both flags are set is the date
                // taken, validated against the To box, and the data re-requested; the flags are
                // then cleared so the next click starts clean.
                m_strSelectedFromDate = "";

                // A date in the box replaces the calendar object, disposing the previous one. Text
                // that does not parse throws, and the click ends in the log.
                if (m_TPTextBoxFromDate.Text != "")
                {
                    DateTime l_datFromDateInBox = Convert.ToDateTime(m_TPTextBoxFromDate.Text);
                    if (m_objFrmCalenderFrom != null)
                        m_objFrmCalenderFrom.Dispose();
                    m_objFrmCalenderFrom = new CFrmCalender(l_datFromDateInBox);
                }

                // SetAttributes creates this calendar, so the else branch runs only when no
                // calendar has been created yet.
                if (m_objFrmCalenderFrom != null)
                {
                    m_objFrmCalenderFrom.Focus();
                    m_objFrmCalenderFrom.StartPosition = FormStartPosition.Manual;
                    m_objFrmCalenderFrom.Location = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                    m_objFrmCalenderFrom.TopMost = true;
                    m_objFrmCalenderFrom.ShowDialog();
                }
                else
                {
                    if (m_strPreviousWeekDate != "")
                    {
                        m_objFrmCalenderFrom = new CFrmCalender(Convert.ToDateTime(m_strPreviousWeekDate));
                    }
                    else
                    {
                        m_objFrmCalenderFrom = new CFrmCalender();
                    }

                    m_objFrmCalenderFrom.Focus();
                    m_objFrmCalenderFrom.StartPosition = FormStartPosition.Manual;
                    m_objFrmCalenderFrom.Location = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                    m_objFrmCalenderFrom.TopMost = true;
                    m_objFrmCalenderFrom.ShowDialog();
                }

                if (frmUIBase.m_bCalenderDate && frmUIBase.m_bCalenderDateFrom)
                {
                    if (CUIFunctions.CalenderDate != null)
                    {
                        m_strSelectedFromDate = CUIFunctions.CalenderDate;
                        m_TPTextBoxFromDate.Text = m_strSelectedFromDate;

                        // validate
                        int l_nDays = 0;
                        DateTime l_datFromDate;
                        DateTime l_datToDate;

                        l_datFromDate = Convert.ToDateTime(m_TPTextBoxFromDate.Text);
                        l_datToDate = Convert.ToDateTime(m_TPTextBoxToDate.Text);

                        // A date that fails ValidateDate is removed from the box. The request
                        // still follows, and CallBackOnMainThread refills the empty box with the
                        // earliest date in the data.
                        if (0 == ValidateDate(l_datFromDate, l_datToDate, ref l_nDays))
                        {
                            Fromdate = m_TPTextBoxFromDate.Text;

                        }
                        else
                        {
                            m_TPTextBoxFromDate.Text = "";
                        }

                        FormAndProcessRequest();
                    }
                    else
                    {
                        // When the flags are set but no date came back, the box returns to today
                        // minus six days.
                        m_TPTextBoxFromDate.Text = m_strPreviousWeekDate;
                    }

                    frmUIBase.m_bCalenderDate = false;
                    frmUIBase.m_bCalenderDateFrom = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPBtnFromDate_Click()", ex.Message, CErrorLog.m_enErrorSeverity.HIGH);
            }
        }

        private void m_TPBtnToDate_Click(object sender, EventArgs e)
        {
            try
            {
                // Mirrors the From button, using the To box and today's date as the fallback. One
                // difference: when the calendar closes without setting the flags, the data is
                // re-requested anyway.
                m_strSelectedToDate = "";

                if (m_TPTextBoxToDate.Text != "")
                {
                    DateTime l_datToDateInBox = Convert.ToDateTime(m_TPTextBoxToDate.Text);
                    if (m_objFrmCalenderTo != null)
                        m_objFrmCalenderTo.Dispose();
                    m_objFrmCalenderTo = new CFrmCalender(l_datToDateInBox);
                }

                if (m_objFrmCalenderTo != null)
                {
                    m_objFrmCalenderTo.Focus();
                    m_objFrmCalenderTo.StartPosition = FormStartPosition.Manual;
                    m_objFrmCalenderTo.Location = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                    m_objFrmCalenderTo.TopMost = true;
                    m_objFrmCalenderTo.ShowDialog();
                }
                else
                {
                    if (m_strTodaysDate != "")
                    {
                        m_objFrmCalenderTo = new CFrmCalender(Convert.ToDateTime(m_strTodaysDate));
                    }
                    else
                    {
                        m_objFrmCalenderTo = new CFrmCalender();
                    }

                    m_objFrmCalenderTo.Focus();
                    m_objFrmCalenderTo.StartPosition = FormStartPosition.Manual;
                    m_objFrmCalenderTo.Location = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                    m_objFrmCalenderTo.TopMost = true;
                    m_objFrmCalenderTo.ShowDialog();
                }

                // Tests the same frmUIBase flag pair as the From button, including
                // m_bCalenderDateFrom.
                if (frmUIBase.m_bCalenderDate && frmUIBase.m_bCalenderDateFrom)
                {
                    if (CUIFunctions.CalenderDate != null)
                    {
                        m_strSelectedToDate = CUIFunctions.CalenderDate;
                        m_TPTextBoxToDate.Text = m_strSelectedToDate;

                        // validate
                        int l_nDays = 0;
                        DateTime l_datFromDate;
                        DateTime l_datToDate;

                        l_datFromDate = Convert.ToDateTime(m_TPTextBoxFromDate.Text);
                        l_datToDate = Convert.ToDateTime(m_TPTextBoxToDate.Text);

                        if (0 == ValidateDate(l_datFromDate, l_datToDate, ref l_nDays))
                        {
                            Todate = m_TPTextBoxToDate.Text;
                        }
                        else
                        {
                            m_TPTextBoxToDate.Text = "";
                        }
                        FormAndProcessRequest();
                    }
                    else
                    {
                        m_TPTextBoxToDate.Text = m_strTodaysDate;
                    }

                    frmUIBase.m_bCalenderDate = false;
                    frmUIBase.m_bCalenderDateFrom = false;
                }
                else
                {
                    FormAndProcessRequest();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPBtnToDate_Click()", ex.Message, CErrorLog.m_enErrorSeverity.HIGH);
            }
        }

        private short ValidateDate(DateTime f_dtFromDate, DateTime f_dtToDate, ref int f_nDays)
        {
            try
            {
                // Checks a From/To pair on date parts only. f_nDays receives To minus From in
                // whole days, so the same day gives 0 and passes. Returns -1 after a message box
                // when From is after To or when either date is after today, and 0 otherwise.
                int l_nFromDate = ConvertDateTimeToMsgTimeStamp(f_dtFromDate);
                int l_nToDate = ConvertDateTimeToMsgTimeStamp(f_dtToDate);

                int l_nDay = 0;

                string l_sTodayDate = DateTime.Today.ToString();
                DateTime l_sToDate = Convert.ToDateTime(l_sTodayDate);
                DateTime l_sFromDate = l_sToDate.AddDays(-6);

                TimeSpan ts = f_dtToDate.Date - f_dtFromDate.Date;
                f_nDays = ts.Days;

                if (f_nDays < 0)
                {
                    CTopMostMessageBox.Show("\"From Date\" Cannot be Greater Than \"To Date\"", "Debt & Money - Benchmark Rates",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return -1;
                }

                // A From date after today is rejected here even when To is later still. The check
                // below rejects a To date after today on its own.
                if (f_dtFromDate.Date > System.DateTime.Today)
                {
                    CTopMostMessageBox.Show("Incorrect \"From Date\", Data Avaliable Till " + System.DateTime.Now.Date.ToString("ddMMMyyyy"), "Debt & Money - Benchmark Rates",
                        MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return -1;
                }

                if (f_dtToDate.Date > System.DateTime.Today)
                {
                     CTopMostMessageBox.Show("InCorrect \"To Date\", Data Avaliable Till " + System.DateTime.Now.Date.ToString("ddMMMyyyy"));
                    return -1;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ValidateDate()", ex.Message, CErrorLog.m_enErrorSeverity.HIGH);
                return -1;
            }
            return 0;
        }

        private int ConvertDateTimeToMsgTimeStamp(DateTime f_dtDateTime)
        {
            try
            {
                // Returns whole seconds from the midnight held in l_objJanDate to the given
                // date-time; one day later gives 86400. Dates before it return -1. A span too
                // large for Int32, about 68 years, throws in Convert.ToInt32 and also returns -1
                // after logging.
                DateTime l_objJanDate = new DateTime(1980, 1, 1, 0, 0, 0);
                Int64 l_nLongTime;

                if (f_dtDateTime.Date < l_objJanDate.Date)
                {
                    return -1;
                }

                // Date ticks plus time-of-day ticks equal the full Ticks value, so the time of day
                // is kept in the result.
                l_nLongTime = ((f_dtDateTime.Date.Ticks + f_dtDateTime.TimeOfDay.Ticks) - l_objJanDate.Ticks) / TimeSpan.TicksPerSecond;
                return Convert.ToInt32(l_nLongTime);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ConvertDateTimeToMsgTimeStamp()", ex.Message, CErrorLog.m_enErrorSeverity.HIGH);
                return -1;
            }
        }
        private void ItemCheckForWorkspace()
        {
            // Re-checks combo items from the saved workspace lists. Sectors are '~'-separated
            // names and banks are comma-separated FT codes. "ALL" checks every item, and an empty
            // list leaves the combo cleared.
            string l_strItemSectorArrayList;
            string l_strItemBankNameArrayList;

            string[] strItemSectorArray = new string[1000];
            string[] strItemBankNameArray = new string[1000];

            int[] l_nBankCode = new int[1000];

            string l_strItemSectorNameList=m_strWorkspaceItemSector;
            string l_strItemBankNameList = m_strWorkspaceItemBankNames;

            // Trailing separators are trimmed before splitting, so the last split entry is not
            // empty. The 1000-slot arrays are replaced by the Split results.
            l_strItemSectorNameList = l_strItemSectorNameList.TrimEnd('~');
            l_strItemBankNameList = l_strItemBankNameList.TrimEnd(',');

            strItemSectorArray = l_strItemSectorNameList.Split('~');
            strItemBankNameArray = l_strItemBankNameList.Split(',');

            // Both combos are cleared first, so only the saved items end up checked.
            m_TPSectorComboBox.ClearSelection();
            m_TPBankNameComboBox.ClearSelection();
            
            if (m_strWorkspaceItemSector == m_strALL_ROI)
            {
                m_TPSectorComboBox.selectAllItems();
            }
            else  if (m_strWorkspaceItemSector != "")
            {
                m_strSectorName = "";

                foreach (string item in strItemSectorArray)
                {
                    l_strItemSectorArrayList = item;
                    // Sector items are strings, so each saved name is found with IndexOf. A name
                    // not in the current list gives -1, which is passed to SetItemChecked as is.
                    // m_strSectorName is rebuilt from the saved names in their saved order.
                    int l_nIndexVal = m_TPSectorComboBox.Items.IndexOf(l_strItemSectorArrayList);
                    m_TPSectorComboBox.SetItemChecked(l_nIndexVal, true);    
                    m_strSectorName = m_strSectorName + item + "~";
                }
                m_strSectorName = m_strSectorName.TrimEnd('~');
            }
            else
            {
                m_strSectorName = "";
            }

            // Bank items are objects with a Value, so they are matched by FT code rather than by
            // name.
            if (m_strWorkspaceItemBankNames == m_strALL_ROI)
            {
                m_TPBankNameComboBox.selectAllItems();
            }
            else if (m_strWorkspaceItemBankNames != "")
            {
                 foreach (string item in strItemBankNameArray)
                {
                    l_strItemBankNameArrayList = item;

                    // Each saved code is parsed as an int, and the first item with that Value is
                    // checked. A saved "-1", from ALL being unchecked, matches the ALL item, whose
                    // Value is -1. A non-numeric entry throws out of this method.
                    int l_nBankNameCode = Convert.ToInt32(l_strItemBankNameArrayList);

                    for (int i = 0; i < m_TPBankNameComboBox.Items.Count; i++)
                    {
                        CTPCheckComboBoxItemMVT l_Arraylist;

                        l_Arraylist = (CTPCheckComboBoxItemMVT)m_TPBankNameComboBox.Items[i];

                        if (l_Arraylist.Value == l_nBankNameCode)
                        {
                            m_TPBankNameComboBox.SetItemChecked(i, true);
                            break;
                        }
                    }
                    
                }
            }
            else
            {
                // With no saved bank list, the bank filter is emptied, so no data request is sent
                // until a bank is checked.
                m_strBankFtCodeList="";
            }
        }
}
}
