/*
 * Shows the current day's alert hits in a grid and lets the user filter them by exchange. The
 * constructor stores the logon response and the alert table, builds the designer controls, defines
 * nine column attributes, turns them into grid columns and then fills the exchange combo box.
 * Selecting the first combo item inside FillExchangeComboBox raises SelectedIndexChanged, which
 * calls LoadAlertHistoryListView. That event is what first loads the grid, and every later change
 * of exchange rebuilds it from the stored table. AddItemInListView appends single records as they
 * arrive, and the context menu hands the grid to the base form's Excel export.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using TickerPlant_Global;
using FennoRel;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CFrmAlertHistory : frmUIBase, IGeneralUIWindow
    {
        #region Variable Declaration

        /// <summary>
        /// Table whose keys, not values, are the CAlertHistoryInfo records shown in the grid; it is
        /// replaced by each call to LoadAlertHistoryListView.
        /// </summary>
        private Hashtable m_objHashAlertHistory;
        /// <summary>
        /// Holds the column definitions built by InitializeGridViewColumns and read back by
        /// UpdateColumnProfileInGridView.
        /// </summary>
        private CUIColumnInfo m_objColumnInfo = new CUIColumnInfo();
        private tagInfoFeedUserLogOnResponse m_stInfoFeedUserLogOnResponse;
        /// <summary>
        /// Static, so it is shared by every instance of this form; each constructor overwrites it
        /// with the segments of the logon it was given.
        /// </summary>
        private static CLorvaDexSegmentAllowed m_objTickerPlantSegmentAllowed;

        #endregion

        #region "Delegate Declration"

        /// <summary>
        /// Raised with this form as argument each time the form is activated.
        /// </summary>
        public delegate void UIPictureChange(object f_objWindow);
        public event UIPictureChange OnUIPictureChangeEvent;

        /// <summary>
        /// Raised with this form as argument when the form starts closing.
        /// </summary>
        public delegate void MDIChildrenZOrderChange(object f_objWindow);
        public event MDIChildrenZOrderChange MDIChildrenZOrderChangeEvent;

        #endregion "Delegate DeclPration"

        /// <summary>
        /// The order of steps matters: the alert table must be stored and the grid columns built
        /// before FillExchangeComboBox, because its selection change loads rows into those columns
        /// from that table.
        /// </summary>
        public CFrmAlertHistory(tagInfoFeedUserLogOnResponse f_stInfoFeedUserLogOnResponse, Hashtable f_objHashAlertHistory)
        {
            m_stInfoFeedUserLogOnResponse = f_stInfoFeedUserLogOnResponse;
            // Builds the allowed-segment helper from the privilege block of the logon response;
            // FillExchangeComboBox reads the segment list through it.
            m_objTickerPlantSegmentAllowed = new CLorvaDexSegmentAllowed(m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed, m_stInfoFeedUserLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord);
            m_objHashAlertHistory = f_objHashAlertHistory;
            InitializeComponent();
           
            // Defines the nine columns in memory; UpdateColumnProfileInGridView then creates them
            // on the grid.
            InitializeGridViewColumns(m_objColumnInfo);

            UpdateColumnProfileInGridView(m_objColumnInfo);

            // Also triggers the first grid load, through SelectedIndexChanged, when it selects the
            // "All" entry.
            FillExchangeComboBox();

            // The grid stays unbound; rows are added directly with Rows.Add rather than through a
            // data source.
            this.m_DataGridViewAlert.DataSource = null;
        }



        //**********************************************************************
        // Finction Name    :   GetWindowName()
        // Input(s)         :   None
        // Return Value     :   Name of the window
        // Description      :   Returns the window name
        // Date             :   24 JULY 07
        //**********************************************************************
        public string GetWindowName()
        {
            // Returns a fixed string rather than the form's Name property.
            return ("CFrmAlertHistory");
        }

        //**********************************************************************
        // Finction Name    :   GetWindowRectangle()
        // Input(s)         :   None
        // Return Value     :   Rectangle
        // Description      :   Returns the rectangle of a current window
        // Date             :   24 JULY 07
        //**********************************************************************

        public System.Drawing.Rectangle GetWindowRectangle()
        {
            // Bounds gives the form's position and size in its parent's coordinates.
            return this.Bounds;
        }
        //**********************************************************************
        // Finction Name    : GetWindowState
        // Input(s)         :   None
        // Return Value     :   None
        // Description      :   Returns the current state of the window
        // Date             :   Mar 27, 2007
        //**********************************************************************
        public FormWindowState GetWindowState()
        {
            return this.WindowState;
        }

        /// <summary>
        /// Empty handler; all setup runs in the constructor.
        /// </summary>
        private void FrmAlertHistory_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fills slots 0 to 8 of m_objColumnAttr and records the count, so the attribute array
        /// needs at least nine entries. The order set here is the order of the values passed to
        /// Rows.Add elsewhere in this form, so a column added or moved here must be matched in
        /// those calls. Always returns 0.
        /// </summary>
        public short InitializeGridViewColumns(CUIColumnInfo l_objColumnInfo)
        {
            int nPos = 0;
            // Name and header text both come from a constant not defined in this form.
            l_objColumnInfo.m_objColumnAttr[nPos].m_btName = ASCIIEncoding.ASCII.GetBytes(TERMINAL_COLUMN_TOOL_TIP_EXCHANGE);
            l_objColumnInfo.m_objColumnAttr[nPos].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes(TERMINAL_COLUMN_TOOL_TIP_EXCHANGE);
            // The nine widths add up to 1130 pixels, more than the grid's designed width of 597,
            // so the columns extend past the visible area.
            l_objColumnInfo.m_objColumnAttr[nPos].m_nWidth = 70;
            l_objColumnInfo.m_objColumnAttr[nPos].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
            nPos++;

            // Column name and header text differ here; the name "Symbol" is what code would use to
            // look this column up.
            l_objColumnInfo.m_objColumnAttr[nPos].m_btName = ASCIIEncoding.ASCII.GetBytes("Symbol");
            l_objColumnInfo.m_objColumnAttr[nPos].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_SYMBOLINFO);
            l_objColumnInfo.m_objColumnAttr[nPos].m_nWidth = 150;
            l_objColumnInfo.m_objColumnAttr[nPos].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
            nPos++;

            // The rows are sorted on this column by name in LoadAlertHistoryListView.
            l_objColumnInfo.m_objColumnAttr[nPos].m_btName = ASCIIEncoding.ASCII.GetBytes("Time");
            l_objColumnInfo.m_objColumnAttr[nPos].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes("Time");
            l_objColumnInfo.m_objColumnAttr[nPos].m_nWidth = 70;
            l_objColumnInfo.m_objColumnAttr[nPos].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
            nPos++;

            l_objColumnInfo.m_objColumnAttr[nPos].m_btName = ASCIIEncoding.ASCII.GetBytes("Criteria");
            l_objColumnInfo.m_objColumnAttr[nPos].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes("Criteria");
            l_objColumnInfo.m_objColumnAttr[nPos].m_nWidth = 150;
            l_objColumnInfo.m_objColumnAttr[nPos].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
            nPos++;

            // Looked up by this name to switch off sorting in UpdateColumnProfileInGridView.
            l_objColumnInfo.m_objColumnAttr[nPos].m_btName = ASCIIEncoding.ASCII.GetBytes("MatchedValue");
            l_objColumnInfo.m_objColumnAttr[nPos].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes("MatchedValue");
            l_objColumnInfo.m_objColumnAttr[nPos].m_nWidth = 100;
            l_objColumnInfo.m_objColumnAttr[nPos].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
            nPos++;

            l_objColumnInfo.m_objColumnAttr[nPos].m_btName = ASCIIEncoding.ASCII.GetBytes("Alert Info");
            l_objColumnInfo.m_objColumnAttr[nPos].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes("Alert Info");
            l_objColumnInfo.m_objColumnAttr[nPos].m_nWidth = 230;
            l_objColumnInfo.m_objColumnAttr[nPos].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
            nPos++;

            // LoadAlertHistoryListView and AddItemInListView fill this column with the record's
            // placed time.
            l_objColumnInfo.m_objColumnAttr[nPos].m_btName = ASCIIEncoding.ASCII.GetBytes("CreatedOn");
            l_objColumnInfo.m_objColumnAttr[nPos].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes("CreatedOn");
            l_objColumnInfo.m_objColumnAttr[nPos].m_nWidth = 140;
            l_objColumnInfo.m_objColumnAttr[nPos].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
            nPos++;

            // Receives the matched time as an invariant-culture string.
            l_objColumnInfo.m_objColumnAttr[nPos].m_btName = ASCIIEncoding.ASCII.GetBytes("HitDate");
            l_objColumnInfo.m_objColumnAttr[nPos].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes("HitDate");
            l_objColumnInfo.m_objColumnAttr[nPos].m_nWidth = 140;
            l_objColumnInfo.m_objColumnAttr[nPos].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
            nPos++;

            l_objColumnInfo.m_objColumnAttr[nPos].m_btName = ASCIIEncoding.ASCII.GetBytes("Continuous");
            l_objColumnInfo.m_objColumnAttr[nPos].m_btDisplayName = ASCIIEncoding.ASCII.GetBytes("Continuous");
            l_objColumnInfo.m_objColumnAttr[nPos].m_nWidth = 80;
            l_objColumnInfo.m_objColumnAttr[nPos].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
            nPos++;

            // Nine after the last increment; UpdateColumnProfileInGridView creates exactly this
            // many columns.
            l_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nPos;

            return (0);
        }

        /// <summary>
        /// Rebuilds the grid's columns from the attribute list. Each column is added under its byte
        /// name with the display name as header, then looked up again by that name to set its width
        /// and alignment. Any exception is logged and swallowed, which can leave only the columns
        /// added before the failure.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Refresh the columns.
                this.m_DataGridViewAlert.Columns.Clear();
                // Keeps a data source, if one were set, from adding its own columns next to the
                // defined ones.
                this.m_DataGridViewAlert.AutoGenerateColumns = false;
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    // The ASCII bytes are turned back into strings; the name becomes the column
                    // key and the display name becomes the header.
                    this.m_DataGridViewAlert.Columns.Add(
                        ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)
                        , ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));

                    // If two attributes shared a name, this indexer would return the first column
                    // with it, so names must be unique.
                    this.m_DataGridViewAlert.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    this.m_DataGridViewAlert.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    // Cells and header share the alignment stored in the attribute.
                    this.m_DataGridViewAlert.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    this.m_DataGridViewAlert.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = (System.Windows.Forms.DataGridViewContentAlignment)f_objColumnInfo.m_objColumnAttr[i].m_Alignment;

                }

                // Throws if no column is named "MatchedValue"; the catch below then logs it.
                this.m_DataGridViewAlert.Columns["MatchedValue"].SortMode = DataGridViewColumnSortMode.NotSortable;   
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmAlertHistory.cs", "UpdateColumnProfileInGridView()", ex.Message, (short)eTERMINAL_ERROR_TYPE.FRAMEWORK_ERROR);
            }
        }
        // Method to apply various property to the grid
        public void SetGridProperties(DataGridView f_objDataGridView , bool f_bSortingAllowed)
        {
                f_objDataGridView.RowHeadersVisible = false; // Set true to add Row header Style
                f_objDataGridView.MultiSelect = false;
                f_objDataGridView.ReadOnly = true;
                f_objDataGridView.SelectionMode = DataGridViewSelectionMode.CellSelect;
                f_objDataGridView.AllowUserToAddRows = false;
                f_objDataGridView.AllowUserToDeleteRows = false;
                f_objDataGridView.AllowUserToResizeRows = false;
                f_objDataGridView.ScrollBars = System.Windows.Forms.ScrollBars.Both;

                // Code to set draggable and Resizing column true
                f_objDataGridView.AllowUserToOrderColumns = true;
                f_objDataGridView.AllowDrop = true;
                f_objDataGridView.AllowUserToResizeColumns = true;
                // The assignment two lines below replaces this one, so the header height ends up
                // as AutoSize.
                f_objDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                // code to set height of column header size
                f_objDataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                //size the rows to fit the cells' contents.
               f_objDataGridView.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

        }

        /// <summary>
        /// Replaces the stored table and rebuilds the grid from it. Only records whose matched time
        /// falls on today's date are shown. "All" or an empty string shows every exchange; any
        /// other value must equal the record's exchange exactly. Always returns 0.
        /// </summary>
        public short LoadAlertHistoryListView(Hashtable f_objHashAlertHistory, string f_strExchange)
        {
            // Storing the table here means later combo changes reload from it.
            this.m_objHashAlertHistory = f_objHashAlertHistory;
            // Existing rows are cleared first, so repeated calls never duplicate rows.
            this.m_DataGridViewAlert.Rows.Clear();
            IDictionaryEnumerator myEnumerator = this.m_objHashAlertHistory.GetEnumerator();
            int nCntRow = 0;
            while (myEnumerator.MoveNext())
            {
                // Records are read from the keys; the values are not used here.
                CAlertHistoryInfo objAlertHistoryInfo = (CAlertHistoryInfo)myEnumerator.Key;

                if (f_strExchange == "All" || f_strExchange == "")
                {
                    // Compares only the date part, so an alert matched at any time yesterday is
                    // skipped.
                    if (Convert.ToDateTime(objAlertHistoryInfo.m_objMatchedTime).Date == DateTime.Today)
                    {
                        // Time column text uses CUIFunctions.TimeFormat, so the final sort order
                        // follows that text.
                        string l_Date = Convert.ToDateTime(objAlertHistoryInfo.m_objMatchedTime).ToString(CUIFunctions.TimeFormat);

                        // In this branch the HitDate cell gets an invariant-culture string, for
                        // example "03-05-2024 14:30:00". The filtered branch and AddItemInListView
                        // store the same string.
                        string l_SortTime = Convert.ToDateTime(objAlertHistoryInfo.m_objMatchedTime).ToString("MM-dd-yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture);
                        // The nine values follow the column order from InitializeGridViewColumns;
                        // the placed time goes to CreatedOn and the invariant string to HitDate.
                        this.m_DataGridViewAlert.Rows.Add(objAlertHistoryInfo.m_strExchange,
                           objAlertHistoryInfo.m_strSymbolInfo,
                          l_Date,
                           objAlertHistoryInfo.m_strCriteria,
                           objAlertHistoryInfo.m_strMatchedValue,
                           objAlertHistoryInfo.m_strMessage,
                           objAlertHistoryInfo.m_strPlacedTime,
                           l_SortTime,
                           objAlertHistoryInfo.m_strIsContinous);

                        nCntRow = nCntRow + 1;
                    }
                }
                else if (objAlertHistoryInfo.m_strExchange == f_strExchange)
                {
                    // Same today-only test as in the unfiltered branch.
                    if (Convert.ToDateTime(objAlertHistoryInfo.m_objMatchedTime).Date == DateTime.Today)
                    {
                        string l_strDate= Convert.ToDateTime(objAlertHistoryInfo.m_objMatchedTime).ToString(CUIFunctions.TimeFormat); 

                      this.m_DataGridViewAlert.Rows.Add(objAlertHistoryInfo.m_strExchange,
                           objAlertHistoryInfo.m_strSymbolInfo,
                              l_strDate,
                           objAlertHistoryInfo.m_strCriteria,
                           objAlertHistoryInfo.m_strMatchedValue,
                           objAlertHistoryInfo.m_strMessage,
                           objAlertHistoryInfo.m_strPlacedTime,
                             Convert.ToDateTime(objAlertHistoryInfo.m_objMatchedTime).ToString("MM-dd-yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture),
                           objAlertHistoryInfo.m_strIsContinous);
                        nCntRow = nCntRow + 1;
                    }
                    
                }
            }
            
            // Sort in Ascending Order of time
            if(this.m_DataGridViewAlert.Rows.Count > 0)
            this.m_DataGridViewAlert.Sort(this.m_DataGridViewAlert.Columns["Time"], System.ComponentModel.ListSortDirection.Ascending);
            // Sorting compares the Time cell text and runs only when at least one row was added.
            return (0);
        }

        /// <summary>
        /// Lists "All" followed by each allowed segment whose name is in the switch below, in the
        /// order the segment list gives them; names not listed are skipped. Returns -1 without
        /// adding anything when the segment list cannot be read, so the combo stays empty and no
        /// load is triggered. Otherwise returns 0.
        /// </summary>
        public short FillExchangeComboBox()
        {
            CLINKLIST objSegments = new CLINKLIST();
            // A return of -1 is the only failure checked.
            if (-1 == m_objTickerPlantSegmentAllowed.GetSegmentAllowed(objSegments))
            {
                 return (-1);
            }

            // "All" is always index 0, which AddItemInListView relies on when it tests
            // SelectedIndex == 0.
            this.m_ComboBoxExchange.Items.Add("All");
            for (int i = 0; i < objSegments.GetNoOfNodes(); i++)
            {
               // Nodes are cast to string, so the list must hold strings or the cast throws.
               string strExchangeSegment = (string)objSegments.GetNode(i);
                switch (strExchangeSegment)
                {
                    case "NSE":
                        this.m_ComboBoxExchange.Items.Add(strExchangeSegment);
                        break;
                    case "BSE":
                        this.m_ComboBoxExchange.Items.Add(strExchangeSegment);
                        break;
                    case "NCDEX":
                        this.m_ComboBoxExchange.Items.Add(strExchangeSegment);
                        break;

                    case "MCX":
                        this.m_ComboBoxExchange.Items.Add(strExchangeSegment);
                        break;

                    case "FOREX":
                        this.m_ComboBoxExchange.Items.Add(strExchangeSegment);
                        break;

                    case "COMEX":
                        this.m_ComboBoxExchange.Items.Add(strExchangeSegment);
                        break;

                    case "NYMEX":
                        this.m_ComboBoxExchange.Items.Add(strExchangeSegment);
                        break;

                    case "INTL.SPOT":
                        this.m_ComboBoxExchange.Items.Add(strExchangeSegment);
                        break;

                    case "LME":
                        this.m_ComboBoxExchange.Items.Add(strExchangeSegment);
                        break;

                    case "MCX-SX":
                        this.m_ComboBoxExchange.Items.Add(strExchangeSegment);
                        break;

                    case "CCIL":
                        this.m_ComboBoxExchange.Items.Add(strExchangeSegment);
                        break;

                    case "MoneyMkt":
                        this.m_ComboBoxExchange.Items.Add(strExchangeSegment);
                        break;

                    case "NSE-CUR":
                        this.m_ComboBoxExchange.Items.Add(strExchangeSegment);
                        break;

                    case "TULLETT":
                        this.m_ComboBoxExchange.Items.Add(strExchangeSegment);
                        break;

                    case "FIMMDA":
                        this.m_ComboBoxExchange.Items.Add(strExchangeSegment);
                        break;

                    case "Global IDX":
                        this.m_ComboBoxExchange.Items.Add(strExchangeSegment);
                        break;

                    case "SGX":
                        this.m_ComboBoxExchange.Items.Add(strExchangeSegment);
                        break;

                    case "GENERAL FEED":
                        this.m_ComboBoxExchange.Items.Add(strExchangeSegment);
                        break;

                    case "ICE":
                        this.m_ComboBoxExchange.Items.Add(strExchangeSegment);
                        break;

                    case "NMCE":
                        this.m_ComboBoxExchange.Items.Add(strExchangeSegment);
                        break;

                    case "CBOT":
                        this.m_ComboBoxExchange.Items.Add(strExchangeSegment);
                        break;

                    case "CME":
                        this.m_ComboBoxExchange.Items.Add(strExchangeSegment);
                        break;

                    case "BURSAMALAYSIA":
                        this.m_ComboBoxExchange.Items.Add(strExchangeSegment);
                        break;

                    case "Mutual Fund":
                        this.m_ComboBoxExchange.Items.Add(strExchangeSegment);
                        break;

                    case "LIFFE":
                        this.m_ComboBoxExchange.Items.Add(strExchangeSegment);
                        break;

                    case "DGCX":
                        this.m_ComboBoxExchange.Items.Add(strExchangeSegment);
                        break;

                    case "SMX":

                        this.m_ComboBoxExchange.Items.Add(strExchangeSegment);
                        break;

                    case "INSURANCE":
                        this.m_ComboBoxExchange.Items.Add(strExchangeSegment);
                        break;

                    case "GBOT":
                        this.m_ComboBoxExchange.Items.Add(strExchangeSegment);
                        break;

                    case "BFX":
                        this.m_ComboBoxExchange.Items.Add(strExchangeSegment);
                        break;

                    case "BSE-CUR":
                        this.m_ComboBoxExchange.Items.Add(strExchangeSegment);
                        break;

                    case "ECOIND":
                        this.m_ComboBoxExchange.Items.Add(strExchangeSegment);
                        break;

                    case "DCE":
                        this.m_ComboBoxExchange.Items.Add(strExchangeSegment);
                        break;

                    case "CSE":
                        this.m_ComboBoxExchange.Items.Add(strExchangeSegment);
                        break;

                    case "CMDTY":
                        this.m_ComboBoxExchange.Items.Add(strExchangeSegment);
                        break;

                    case "ACE":
                        this.m_ComboBoxExchange.Items.Add(strExchangeSegment);
                        break;

                    case "BSE-INX":
                        this.m_ComboBoxExchange.Items.Add(strExchangeSegment);
                        break;
                        

                }
            }

            // Moves MCX-SX to directly after MCX. For segments MCX-SX, NSE, MCX the combo holds
            // All, MCX-SX, NSE, MCX; after the remove it is All, NSE, MCX, IndexOf gives 2, and
            // MCX-SX is inserted at 3.
            if (this.m_ComboBoxExchange.Items.Contains("MCX-SX") && this.m_ComboBoxExchange.Items.Contains("MCX"))
            {
                this.m_ComboBoxExchange.Items.Remove("MCX-SX");
                int index = this.m_ComboBoxExchange.Items.IndexOf("MCX");
                this.m_ComboBoxExchange.Items.Insert(index + 1, "MCX-SX");
            }

            // Changing the selection from none to the first item fires SelectedIndexChanged, which
            // loads the grid with "All".
            this.m_ComboBoxExchange.SelectedIndex = 0;

            return (0);
        }

        private void m_ComboBoxExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedItem is never null here because the combo is a drop-down list that is only
            // filled with items.
            LoadAlertHistoryListView(this.m_objHashAlertHistory, this.m_ComboBoxExchange.SelectedItem.ToString());
        }

        /// <summary>
        /// Appends one record when "All" is selected or its exchange matches the combo text. Unlike
        /// LoadAlertHistoryListView, it does not check the matched date, does not re-sort and does
        /// not touch the stored table, so the row stays only until the next reload unless the
        /// caller also adds it to that table. Always returns 0.
        /// </summary>
        public short AddItemInListView(CAlertHistoryInfo f_objAlertHistoryInfo)
		{
            if (this.m_ComboBoxExchange.SelectedIndex == 0 || this.m_ComboBoxExchange.Text == f_objAlertHistoryInfo.m_strExchange)
			{
                string l_Date = Convert.ToDateTime(f_objAlertHistoryInfo.m_objMatchedTime).ToString(CUIFunctions.TimeFormat); 

                // Same nine-value order and formats as in LoadAlertHistoryListView.
                this.m_DataGridViewAlert.Rows.Add(f_objAlertHistoryInfo.m_strExchange,
                    f_objAlertHistoryInfo.m_strSymbolInfo,
                    l_Date,
                    f_objAlertHistoryInfo.m_strCriteria,
                     f_objAlertHistoryInfo.m_strMatchedValue,
                     f_objAlertHistoryInfo.m_strMessage,
                     f_objAlertHistoryInfo.m_strPlacedTime,
                      Convert.ToDateTime(f_objAlertHistoryInfo.m_objMatchedTime).ToString("MM-dd-yyyy HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture),
                     f_objAlertHistoryInfo.m_strIsContinous);                    
			}
			return (0);
		}

        private void CFrmAlertHistory_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyPreview is set on the form, so Escape closes it even while a child control has
            // focus.
            if (e.KeyCode == System.Windows.Forms.Keys.Escape)
            {
                this.Close();
            }
        }

        private void CFrmAlertHistory_Activated(object sender, EventArgs e)
        {
            // The null check avoids a call when nothing is subscribed.
            if (OnUIPictureChangeEvent != null)
                OnUIPictureChangeEvent(this);
        }

        private void CFrmAlertHistory_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (MDIChildrenZOrderChangeEvent != null)
                MDIChildrenZOrderChangeEvent(this);
        }

        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // The menu item is disabled only when the check returns SUCCESS_USER_NOT_ALLOWED; any
            // other return value enables it.
            if (CUIFunctions.IsUserPrivilegesAllowed((int)CUIFunctions.USER_PRIVILEGES.EXPORT_TO_EXCEL, (int)CUIFunctions.USER_PRILEVEGS_SUBTYPE.EXPORT_TO_EXCEL_IN_EXCHNAGE_WATCH) == (int)CUIFunctions.USER_PRIVILEGES_RETRUN_TYPE.SUCCESS_USER_NOT_ALLOWED)
            {
                m_ToolStripExportToExcelMenuItem.Enabled = false;
            }
            else
                m_ToolStripExportToExcelMenuItem.Enabled = true;
        }

        /// <summary>
        /// Sets the export title field, which this form does not declare, and passes the grid with
        /// its sheet and caption names to SetExcelDataForProcess, then closes the menu. Exceptions
        /// are logged, not rethrown.
        /// </summary>
        private void m_ToolStripExportToExcelMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                m_strExportToExcelTitle = typeof(CFrmAlertHistory).Name;
                SetExcelDataForProcess(this.m_DataGridViewAlert, "Alert - History", "Alert History");
                this.m_ContextMenuStrip.Close();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(typeof(CFrmAlertHistory).Name, "m_ToolStripExportToExcelMenuItem_Click()", ex.Message, (short)eTERMINAL_ERROR_TYPE.FRAMEWORK_ERROR);
            }
        }

        /// <summary>
        /// Empty handler; cell clicks do nothing.
        /// </summary>
        private void m_DataGridViewAlert_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

    }
}
