/*
 * Shows the news alerts dated today in a grid, filtered by a news source the user picks from a
 * combo box built from the user's allowed segments. The constructor defines six columns, adds them
 * to the grid and fills the combo box. Setting its first entry ("All") raises
 * SelectedIndexChanged, which loads the grid from the alert hashtable the caller passed in.
 * Afterwards callers push single alerts with AddItemInListView and remove them by key with
 * DeleteItemFromGrid. A double-click passes the row's source, key and headline to whoever handles
 * m_eventNewsDetailFromMarketWatch.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_UI;
using TickerPlant_Global;

namespace NorviNor
{
    public partial class CFrmAlertHistoryNews : frmUIBase, IGeneralUIWindow
    {
        /// <summary>
        /// Returned as this window's name and used as the source tag for every error-log entry
        /// except the one in UpdateColumnProfileInGridView.
        /// </summary>
        public const string TERMINAL_ALERT_HISTORY_NEWS_WINDOW_STRING = "CFrmAlertHistoryNews";

        #region Others
        /// <summary>
        /// Column definitions that InitializeGridViewColumns fills in and
        /// UpdateColumnProfileInGridView turns into grid columns.
        /// </summary>
        CUIColumnInfo m_objColumnInfo = new CUIColumnInfo();
        /// <summary>
        /// Alert history keyed by the caller's keys, each value a CAlertHistoryForNews; the
        /// reference is kept as given and replaced whenever LoadAlertHistoryListView is called.
        /// </summary>
        Hashtable m_objHashAlertHistoryNews;
        #endregion

        #region DECLARING STRUCTURES
        
        tagInfoFeedUserLogOnResponse m_stInfoFeedUserLogOnResponse;
        /// <summary>
        /// Static, so every instance of this form shares it, and each new instance replaces it with
        /// one built from its own logon response.
        /// </summary>
        static CLorvaDexSegmentAllowed m_objLorvaDexSegmentAllowed;
        #endregion

        #region DELEGATES

        /// <summary>
        /// Carries a row's source, news key and headline, plus the window that raised it.
        /// </summary>
        public delegate void m_objNewsDetailFromMarketWatch(string f_strNewsSource, string f_strNewsKey, string f_strNewsHeadline, object f_objWindow);
        #endregion

        #region EVENTS

        /// <summary>
        /// Raised on a grid double-click.
        /// </summary>
        public event m_objNewsDetailFromMarketWatch m_eventNewsDetailFromMarketWatch = null;

        #endregion

        #region FUNCTIONS

        /// <summary>
        /// The order of calls matters: InitializeComponent must run before the grid and combo box
        /// are used, and the columns must exist before FillExchangeComboBox selects index 0 and so
        /// triggers the first load.
        /// </summary>
        public CFrmAlertHistoryNews(tagInfoFeedUserLogOnResponse f_stInfoFeedUserLogOnResponse, Hashtable f_objHashAlertHistory)
        {
            m_stInfoFeedUserLogOnResponse = f_stInfoFeedUserLogOnResponse;
            // The allowed-segment list from the user's privileges decides which news sources
            // appear in the combo box.
            m_objLorvaDexSegmentAllowed = new CLorvaDexSegmentAllowed(m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed, m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord);
            m_objHashAlertHistoryNews = f_objHashAlertHistory;
            InitializeComponent();
            InitializeGridViewColumns(m_objColumnInfo);
            UpdateColumnProfileInGridView(m_objColumnInfo);
            FillExchangeComboBox();
            // The grid is unbound: rows are added through Rows.Add in column order, not through a
            // data source.
            m_DataGridViewAlert.DataSource = null;
            this.Icon = CCommonFunctions.GetIcon();
        }

        /// <summary>
        /// IGeneralUIWindow member: identifies this window by the fixed name constant.
        /// </summary>
        public string GetWindowName()
        {
            return TERMINAL_ALERT_HISTORY_NEWS_WINDOW_STRING;
        }

        /// <summary>
        /// IGeneralUIWindow member: reports the form's current screen bounds.
        /// </summary>
        public Rectangle GetWindowRectangle()
        {
            return this.Bounds;
        }

        /// <summary>
        /// IGeneralUIWindow member: reports whether the form is normal, minimised or maximised.
        /// </summary>
        public FormWindowState GetWindowState()
        {
            return this.WindowState;
        }

        private void FrmAlertHistoryNews_Load(object sender, EventArgs e)
        {

            
            try
            {
                
                // The Key column stays in the grid so DeleteItemFromGrid and the double-click
                // handler can read it, but the user never sees it.
                if (m_DataGridViewAlert.Columns.Contains("Key"))
                {
                    m_DataGridViewAlert.Columns["Key"].Visible = false;
                }

            }
            catch (Exception ex)
            {

                CErrorLog.WriteLog(TERMINAL_ALERT_HISTORY_NEWS_WINDOW_STRING, " FrmAlertHistoryNews_Load()", ex.Message, (short)enmTickerPlant.CONST_TERMINAL_PRIORITY_MIDLEVEL);
            }

        }
       
        /// <summary>
        /// <para>Fills GridView column properties</para>
        /// </summary>
        /// <param name="l_objColumnInfo">CUIColumnInfo has column info</param>
        /// <returns>0 for success and -1 for failure</returns>
        public short InitializeGridViewColumns(CUIColumnInfo l_objColumnInfo)
        {
            // Fills six slots in order: Source, Date, Time, Filter Name, News HeadLine, Key. Every
            // Rows.Add in this class passes its values in that same order, so adding, removing or
            // reordering a slot means changing those calls too.
            try { 
                int nIndex = 0;

                // The same text is used both as the column's name (for lookups such as
                // Columns["Key"]) and as its header, so renaming one here changes both.
                l_objColumnInfo.m_objColumnAttr[nIndex].m_btName = Encoding.ASCII.GetBytes("Source");
                l_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = Encoding.ASCII.GetBytes("Source");
                l_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 70;
                l_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                nIndex++;

                l_objColumnInfo.m_objColumnAttr[nIndex].m_btName = Encoding.ASCII.GetBytes("Date");
                l_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = Encoding.ASCII.GetBytes("Date");
                l_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 100;
                l_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                nIndex++;

                l_objColumnInfo.m_objColumnAttr[nIndex].m_btName = Encoding.ASCII.GetBytes("Time");
                l_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = Encoding.ASCII.GetBytes("Time");
                l_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 70;
                l_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                nIndex++;

                l_objColumnInfo.m_objColumnAttr[nIndex].m_btName = Encoding.ASCII.GetBytes("Filter Name");
                l_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = Encoding.ASCII.GetBytes("Filter Name");
                l_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 100;
                l_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                nIndex++;

                l_objColumnInfo.m_objColumnAttr[nIndex].m_btName = Encoding.ASCII.GetBytes("News HeadLine");
                l_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = Encoding.ASCII.GetBytes("News HeadLine");
                // The headline column gets the most width, since it holds the longest text.
                l_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 420;
                l_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                nIndex++;

                l_objColumnInfo.m_objColumnAttr[nIndex].m_btName = Encoding.ASCII.GetBytes("Key");
                l_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName = Encoding.ASCII.GetBytes("Key");
                l_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth = 100;
                l_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
                nIndex++;
                

                // Tells UpdateColumnProfileInGridView how many slots to read; here nIndex is 6.
                l_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nIndex;

                return 0;



            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_ALERT_HISTORY_NEWS_WINDOW_STRING, " InitializeGridViewColumns()", ex.Message, (short)enmTickerPlant.CONST_TERMINAL_PRIORITY_MIDLEVEL);
                return -1;
            }
        }

        /// <summary>
        /// <para>Updates the column profile in Grid View control</para>
        /// </summary>
        /// <param name="f_objColumnInfo">CUIColumnInfo has column info</param>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {

            try
            {
                

                // Clearing first means calling this again rebuilds the columns instead of adding
                // duplicates.
                m_DataGridViewAlert.Columns.Clear();

                m_DataGridViewAlert.AutoGenerateColumns = false;

                for (int nLoopIndex = 0; nLoopIndex < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nLoopIndex++)
                {
                    // Columns.Add(name, headerText) creates a text column; each property below
                    // then looks the new column up again by that name.
                    m_DataGridViewAlert.Columns.Add(

                        Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nLoopIndex].m_btName),
                        Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nLoopIndex].m_btDisplayName));


                    m_DataGridViewAlert.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nLoopIndex].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nLoopIndex].m_btName);

                    m_DataGridViewAlert.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nLoopIndex].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nLoopIndex].m_nWidth;

                    m_DataGridViewAlert.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nLoopIndex].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nLoopIndex].m_Alignment;
                    m_DataGridViewAlert.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nLoopIndex].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nLoopIndex].m_Alignment;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmAlertHistoryNews.cs", "UpdateColumnProfileInGridView()", ex.Message, (short)enmTickerPlant.CONST_LORVADEX_INFORMATION);
            }
        }


        /// <summary>
        /// <para>Sets Grid View properties</para>
        /// </summary>
        /// <param name="f_objDataGridView">Data Grid View control</param>
        /// <param name="f_bSortingAllowed">true for sorting</param>
        public void SetGridProperties(DataGridView f_objDataGridView, bool f_bSortingAllowed)
        {
            // Switches a grid to read-only, single-cell selection with user column ordering and
            // resizing; rows get their height from all cells.
            try
            {

                f_objDataGridView.RowHeadersVisible = false;
                f_objDataGridView.MultiSelect = false;
                f_objDataGridView.ReadOnly = true;
                f_objDataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
                f_objDataGridView.AllowUserToAddRows = false;
                f_objDataGridView.AllowUserToDeleteRows = false;
                f_objDataGridView.AllowUserToResizeRows = false;
                f_objDataGridView.ScrollBars = ScrollBars.Both;
                f_objDataGridView.AllowUserToOrderColumns = true;
                f_objDataGridView.AllowDrop = true;
                f_objDataGridView.AllowUserToResizeColumns = true;
                f_objDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                // Of the two header-height assignments, this later one is the value that remains.
                f_objDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                f_objDataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            }
            catch (Exception ex)
            {

                CErrorLog.WriteLog(TERMINAL_ALERT_HISTORY_NEWS_WINDOW_STRING, " SetGridProperties()", ex.Message, (short)enmTickerPlant.CONST_TERMINAL_PRIORITY_MIDLEVEL);
            }
        }

        /// <summary>
        /// <para>Loads Alert History list view</para>
        /// </summary>
        /// <param name="f_objHashAlertHistory">hashtable holds alert history</param>
        /// <returns>0 for success and -1 for failure</returns>
        public short LoadAlertHistoryListView(Hashtable f_objHashAlertHistory, string f_strExchange)
        {
            
            try
            {

                // Replaces the stored table so later combo-box changes reload from this same
                // table.
                m_objHashAlertHistoryNews = f_objHashAlertHistory;

                // Clears the rows only; the columns and their order stay.
                m_DataGridViewAlert.Rows.Clear();
                IDictionaryEnumerator oEnumerator = m_objHashAlertHistoryNews.GetEnumerator();

                int nCount = 0;
                string strHeadLine;
                while (oEnumerator.MoveNext())
                {
                    strHeadLine = "";
                    CAlertHistoryForNews l_objAlertHistory = (CAlertHistoryForNews)oEnumerator.Value;
                    
                    // "All" and an empty string both mean no source filter, so every entry dated
                    // today is shown.
                    if (f_strExchange == "All" || f_strExchange == "")
                    {
                        // Only today's entries are kept: m_strDate must equal today's date
                        // formatted as day-month abbreviation-four-digit year, which uses the
                        // current culture's month names, so the text must match exactly.
                        if (l_objAlertHistory.m_strDate == DateTime.Today.ToString("dd-MMM-yyyy"))
                        {
                            // Swaps the typographic apostrophe and en dash for their ASCII forms
                            // and strips line breaks so each headline fits on one grid line.
                            strHeadLine = l_objAlertHistory.m_strHeadLine.Replace('’', '\'');
                            strHeadLine = strHeadLine.Replace('–', '-');
                            strHeadLine = strHeadLine.Replace(Convert.ToChar('\n').ToString(), "").Replace(Convert.ToChar('\r').ToString(), "").Replace("' '", "");
                            strHeadLine = strHeadLine.Replace("\r\n", "");
                            m_DataGridViewAlert.Rows.Add(l_objAlertHistory.m_strExchange, l_objAlertHistory.m_strDate, l_objAlertHistory.m_strTime, 
                            l_objAlertHistory.m_strFilter, strHeadLine, l_objAlertHistory.m_strKey);
                            nCount++;
                        }
                    }
                    else if (l_objAlertHistory.m_strExchange == f_strExchange)
                    {
                        if (l_objAlertHistory.m_strDate == DateTime.Today.ToString("dd-MMM-yyyy"))
                        {
                            strHeadLine = l_objAlertHistory.m_strHeadLine.Replace('’', '\'');
                            strHeadLine = strHeadLine.Replace('–', '-');
                            strHeadLine = strHeadLine.Replace(Convert.ToChar('\n').ToString(), "").Replace(Convert.ToChar('\r').ToString(), "").Replace("' '", "");
                            strHeadLine = strHeadLine.Replace("\r\n", "");
                            m_DataGridViewAlert.Rows.Add(l_objAlertHistory.m_strExchange, l_objAlertHistory.m_strDate, l_objAlertHistory.m_strTime, 
                            l_objAlertHistory.m_strFilter, strHeadLine, l_objAlertHistory.m_strKey);
                            nCount++;
                        }
                    }

                }
                // Every row shown carries today's date, so sorting on Time puts the day's alerts
                // in time order.
                if (m_DataGridViewAlert.Rows.Count > 0)
                {
                    m_DataGridViewAlert.Sort(m_DataGridViewAlert.Columns["Time"], ListSortDirection.Ascending);
                }
                return (short)enmTickerPlant.RETURN_SUCCESS;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_ALERT_HISTORY_NEWS_WINDOW_STRING, " LoadAlertHistoryListView()", ex.Message, (short)enmTickerPlant.CONST_TERMINAL_PRIORITY_MIDLEVEL);
                return (short)enmTickerPlant.RETURN_FAILURE;
            }
        }

        /// <summary>
        /// <para>Fills the Exchange Combo Box</para>
        /// </summary>
        /// <returns>0 for success and -1 for failure</returns>
        public short FillExchangeComboBox()
        {
            try
            {
                // GetSegmentAllowed fills this list with the user's segment codes.
                CLINKLIST l_objLink = new CLINKLIST();
                // On failure the method returns before adding "All", so the combo box stays empty
                // and the Items.Count checks elsewhere leave the grid empty.
                if (m_objLorvaDexSegmentAllowed.GetSegmentAllowed(l_objLink) == (short)enmTickerPlant.RETURN_FAILURE)
                    return (short)enmTickerPlant.RETURN_FAILURE;


                // "All" is always index 0; AddItemInListView relies on that index to mean no
                // filter.
                m_ComboBoxExchange.Items.Add("All");

                for (int nLoopIndex = 0; nLoopIndex < l_objLink.GetNoOfNodes(); nLoopIndex++)
                {
                    string strSegment = (string)l_objLink.GetNode(nLoopIndex);


                    // Maps each segment code to the text shown in the combo box, which is also the
                    // value compared with an alert's m_strExchange. Codes not listed here get no
                    // entry.
                    switch (strSegment)
                    {
                        case "DJ":
                            m_ComboBoxExchange.Items.Add("DowJones");
                            break;
                        case "TICKERWIRE":
                            m_ComboBoxExchange.Items.Add("TickerNews");
                            break;
                        case "MONEYLIFE":
                            m_ComboBoxExchange.Items.Add("Moneylife");
                            break;
                        case "BSE":
                            m_ComboBoxExchange.Items.Add("BSE");
                            break;
                        case "PTI":
                            m_ComboBoxExchange.Items.Add("PTI");
                            break;
                        case "AGRIWATCH":
                            m_ComboBoxExchange.Items.Add("AgriWatch");
                            break;
                    }
                }

                // Selecting index 0 raises SelectedIndexChanged, and that handler does the first
                // grid load.
                m_ComboBoxExchange.SelectedIndex = 0;
                return (short)enmTickerPlant.RETURN_SUCCESS;
            }
            catch (Exception ex)
            {

                CErrorLog.WriteLog(TERMINAL_ALERT_HISTORY_NEWS_WINDOW_STRING, " FillExchangeComboBox()", ex.Message, (short)enmTickerPlant.CONST_TERMINAL_PRIORITY_MIDLEVEL);
                return (short)enmTickerPlant.RETURN_FAILURE;
            }
        }

        
        
        private void m_ComboBoxExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Guards against an empty combo box, which FillExchangeComboBox leaves empty when
                // it fails.
                if (m_ComboBoxExchange.Items.Count != 0)
                {
                    if (m_ComboBoxExchange.SelectedItem != null && m_ComboBoxExchange.SelectedItem.ToString() != "")
                    {
                        // Every change of source reloads the whole grid from the stored table.
                        LoadAlertHistoryListView(m_objHashAlertHistoryNews, m_ComboBoxExchange.SelectedItem.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_ALERT_HISTORY_NEWS_WINDOW_STRING, " m_ComboBoxExchange_SelectedIndexChanged()", ex.Message, (short)enmTickerPlant.CONST_TERMINAL_PRIORITY_MIDLEVEL);
            }
        }

        
        /// <summary>
        /// Adds one alert to the end of the grid if it passes the current source filter. Unlike
        /// LoadAlertHistoryListView it does not check the date, does not re-sort and does not add
        /// the alert to the stored table.
        /// </summary>
        public short AddItemInListView(CAlertHistoryForNews f_objAlertHistoryInfo)
        {
            string strHeadLine;
            try
            {

                if (m_ComboBoxExchange.Items.Count != 0)
                {
                    // Index 0 is "All"; otherwise the combo text must equal the alert's
                    // m_strExchange exactly.
                    if (m_ComboBoxExchange.SelectedIndex == 0 || m_ComboBoxExchange.Text == f_objAlertHistoryInfo.m_strExchange)
                    {
                        // Same headline cleanup as in LoadAlertHistoryListView, so pushed rows
                        // look like loaded rows.
                        strHeadLine = f_objAlertHistoryInfo.m_strHeadLine.Replace('’', '\'');
                        strHeadLine = strHeadLine.Replace('–', '-');
                        strHeadLine = strHeadLine.Replace(Convert.ToChar('\n').ToString(), "").Replace(Convert.ToChar('\r').ToString(), "").Replace("' '", "");
                        strHeadLine = strHeadLine.Replace("\r\n", "");
                        m_DataGridViewAlert.Rows.Add(f_objAlertHistoryInfo.m_strExchange, f_objAlertHistoryInfo.m_strDate, f_objAlertHistoryInfo.m_strTime, 
                            f_objAlertHistoryInfo.m_strFilter, strHeadLine, f_objAlertHistoryInfo.m_strKey);
                    }
                }
                return (short)enmTickerPlant.RETURN_SUCCESS;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_ALERT_HISTORY_NEWS_WINDOW_STRING, " AddItemInListView()", ex.Message, (short)enmTickerPlant.CONST_TERMINAL_PRIORITY_MIDLEVEL);
                return (short)enmTickerPlant.RETURN_FAILURE;
            }
        }

        /// <summary>
        /// Finds the first row whose hidden Key cell equals f_strKey and removes only that row.
        /// </summary>
        public void DeleteItemFromGrid(string f_strKey)
        {
            try
            {
                if (m_DataGridViewAlert.Rows.Count > 0)
                {
                    for (int nLoopIndex = 0; nLoopIndex < m_DataGridViewAlert.Rows.Count; nLoopIndex++)
                    {
                        if (m_DataGridViewAlert.Columns.Contains("Key"))
                        {
                            string strKeyValue = Convert.ToString(m_DataGridViewAlert.Rows[nLoopIndex].Cells[Convert.ToString("Key")].Value);
                            // An empty key matches nothing, so rows with a blank Key cell are
                            // never removed by an empty argument.
                            if(strKeyValue != "" && f_strKey != "" && strKeyValue == f_strKey)
                            {
                                m_DataGridViewAlert.Rows.Remove(m_DataGridViewAlert.Rows[nLoopIndex]);
                                // Stopping right after removal also keeps nLoopIndex from pointing
                                // past rows that have shifted down.
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_ALERT_HISTORY_NEWS_WINDOW_STRING, " DeleteItemFromGrid()", ex.Message, (short)enmTickerPlant.CONST_TERMINAL_PRIORITY_MIDLEVEL);
            }
        }
        #endregion

        #region EVENTS

        private void CFrmAlertHistoryNews_KeyDown(object sender, KeyEventArgs e)
        {

            // The designer sets KeyPreview to true, so Escape closes the form even while the grid
            // has focus.
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        private void CFrmAlertHistoryNews_Activated(object sender, EventArgs e)
        {
        }

        private void CFrmAlertHistoryNews_FormClosing(object sender, FormClosingEventArgs e)
        {

            // Passes this form to the base class's z-order handling before it closes.
            base.ProcessZOrderChangeOnClose(this);
        }

        #region datagridview events
        // windows event   
        /// <summary>
        /// <para>Event fired when alert DataGridView cell gets double clicked</para>
        /// </summary>
        /// <param name="sender">object</param>
        /// <param name="e">DataGridViewCellEventArgs </param>
        private void m_DataGridViewAlert_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            try
            {
                // A row index of -1 means the header row was double-clicked, and it has no alert
                // to open.
                if (e.RowIndex == -1)
                    return;

                string strSource = "";
                string strNewsKey = "", strHeadline = "";
                // Each cell is read by column name; if a column is missing its value stays an
                // empty string.
                if (m_DataGridViewAlert.Columns.Contains("Key"))
                {
                    strNewsKey = Convert.ToString(m_DataGridViewAlert.Rows[e.RowIndex].Cells["Key"].Value);
                }

                if (m_DataGridViewAlert.Columns.Contains("Source"))
                {
                    strSource = Convert.ToString(m_DataGridViewAlert.Rows[e.RowIndex].Cells["Source"].Value);
                }

                if (m_DataGridViewAlert.Columns.Contains("News HeadLine"))
                {
                    strHeadline = Convert.ToString(m_DataGridViewAlert.Rows[e.RowIndex].Cells["News HeadLine"].Value);
                }

                // Passes this form as the window argument. The event is invoked directly, so it
                // needs a subscriber; if the call throws, the catch below logs it.
                m_eventNewsDetailFromMarketWatch(strSource, strNewsKey,strHeadline, this);

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_ALERT_HISTORY_NEWS_WINDOW_STRING, " m_DataGridViewAlert_CellDoubleClick()", ex.Message, (short)enmTickerPlant.CONST_TERMINAL_PRIORITY_MIDLEVEL);
            }
        }
        #endregion datagridview events

        #endregion EVENTS

    }
}
