/*
 * Lets the user pick a saved profile and then request intraday history either for up to ten ticked
 * rows of the grid, each with its own delay and sort order, or for all scrips over chosen days and
 * a window of at most 15 minutes. The check boxes and combo handlers keep the form in one of these
 * modes, and the export click checks the inputs before calling FormAndProcessRequest. That method
 * builds one request per day, taking its filter from FillFilterCriteria, and hands each to
 * ProcessWebRequest. Every date is counted as seconds from 01/01/1980, taken from the time stamp
 * the m_eventGetTimeStamp handler returns; with no handler the stamp stays 0.
 */
#region CLASSES REFERENCE
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Security.Cryptography;
using TickerPlant_Common;
using FennoRel;
using System.Web.Services;
using System.Web.Services.Protocols;
#endregion
namespace TickerPlant_UI
{               
    public partial class CFrmIntradayHistory : frmUIBase
    {
        #region EVENT DELEGATES
        // delegate m_objGetProfileData: declared once, in TickerPlant_UI/CFrmIntradayHistory.DCECSEScripInfoAndMenus.cs (the form 046 fits; this piece repeated it in another form)
        public event m_objGetProfileData m_objEventGetProfileData;
       
        // delegate m_objGetTimeStamp: declared once, in TickerPlant_UI/CFrmIntradayHistory.DCECSEScripInfoAndMenus.cs (the form 046 fits; this piece repeated it in another form)
        public event m_objGetTimeStamp m_eventGetTimeStamp;

        // delegate m_objEnableIntraDayHistoryToolStrip: declared once, in TickerPlant_UI/CFrmIntradayHistory.DCECSEScripInfoAndMenus.cs (the form 046 fits; this piece repeated it in another form)
        public event m_objEnableIntraDayHistoryToolStrip m_eventEnableIntraDayHistoryToolStrip;
        #endregion       
        #region VARIABLES
        /// <summary>
        /// Folder of saved profiles that AddInProfileComboBox lists; while it is empty,
        /// Directory.Exists returns false and the combo keeps only its blank entry.
        /// </summary>
        private string m_strPortFolioFolderPath = "";
        public string m_strFormName = "CFrmIntradayHistory";        
        /// <summary>
        /// Set from the profile combo's text by the export click just before a request is built.
        /// </summary>
        private string m_strProfileName = "";
        /// <summary>
        /// FormAndProcessRequest sets both flags back to true before it sends anything; after the
        /// requests it shows "Data is not available." only when the first is false and the second
        /// still true.
        /// </summary>
        bool m_bIsDataSetNull = true;
        bool m_bIsDataSetTablesNull = true;
        DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// The constructor gives this table seven columns; a DataColumn made from a name alone
        /// holds strings.
        /// </summary>
        DataTable m_objDataTable = new DataTable("tbl_DataTable");       
        #endregion
        #region CONSTRUCTOR
        /// <summary>
        /// InitializeComponent must run first, because every step after it reads or changes
        /// designer controls (the grid's location, the select column, the export button).
        /// </summary>
        public CFrmIntradayHistory()
        {
            InitializeComponent();
            DataColumn m_Exchange = new DataColumn(TERMINAL_COLUMN_TOOL_TIP_EXCHANGE);
            DataColumn m_SymbolInfo = new DataColumn("Symbol Info");
            DataColumn m_InstrumentName = new DataColumn("Instrument");
            DataColumn m_Series = new DataColumn(TERMINAL_COLUMN_SERIES);
            DataColumn m_ExpiryDate = new DataColumn("ExpiryDate");
            DataColumn m_DisplayNameNStrikePrice = new DataColumn(TERMINAL_COLUMN_DISPLAY_NAME_N_STRIKE_PRICE);
            DataColumn m_OptionType = new DataColumn(TERMINAL_COLUMN_DISPLAY_NAME_SOPTION_TYPE_STRING);
            m_objDataTable.Columns.Add(m_Exchange);
            m_objDataTable.Columns.Add(m_SymbolInfo);
            m_objDataTable.Columns.Add(m_InstrumentName);
            m_objDataTable.Columns.Add(m_Series);
            m_objDataTable.Columns.Add(m_ExpiryDate);
            m_objDataTable.Columns.Add(m_DisplayNameNStrikePrice);
            m_objDataTable.Columns.Add(m_OptionType); 
            // The starting size comes from the base's m_nWidth and m_nHeight, not from the
            // designer size.
            Size = new System.Drawing.Size(m_nWidth, m_nHeight);
            // The select column must be writable so rows can be ticked; CellValueChanged then
            // unlocks that row's Delay and Sort cells.
            m_ColumnSelect.ReadOnly = false;
            // Keeps the grid's designer Y position as its starting point.
            m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
            m_objBaseSize = Size;
            // Export is turned off only when the right check returns 0 for group 19, item 21; any
            // other return leaves the button enabled.
            if (0 == CUIFunctions.IsUserPrivilegesAllowed((Int16)ePermissionGroup.MARKET_STATISTICS, (Int16)ePermissions.EXPORT_DATA))
            {
                m_ButtonExport.Enabled = false;
            }
        }
        #endregion
        #region WINDOW NAME
        public string GetWindowName()
        {
            // The same name m_strFormName holds.
            return "CFrmIntradayHistory";
        }
        #endregion

        private void CFrmIntradayHistory_Load(object sender, EventArgs e)
        {
            // Load takes the size again, since the base may have resized the window between the
            // constructor and Load.
            m_objBaseSize = Size;
            // A fresh window applies its settings through SetAttributes. A window restored from a
            // workspace skips that; if it comes back maximized, its restore size and location
            // become the defaults, so leaving the maximized state moves it back to its default
            // place.
            if (!CheckWorkSpaceLoad)
            {
                SetAttributes();
            }            
            else if (true == m_bMaximize)
            {
                m_objRestoreSize = m_objDefaultSize;
                m_objLocation = m_objDefaultLocation;
            }
            // The flag goes back to false once it has been used.
            CheckWorkSpaceLoad = false;
        }

        #region FILLING COMBOBOXES
        #region COLUMN DELAY
        private Int16 FillColumnDelayComboBoxes()
        {
            return 0; 
        }
        #endregion
        #region COLUMN SORT
        private Int16 FillColumnSortComboBoxes()
        {           
            return 0; 
        }
        #endregion
        #region SELECT ALL SCRIPS
        private void m_TPChkBoxAllScrips_CheckedChanged(object sender, EventArgs e)
        {
           
        }
        #endregion
        #region SELECT DAYS
        private void m_TPChkBoxSelectDays_CheckedChanged(object sender, EventArgs e)
        {

        }
        #endregion
        #region SEVEN DAYS DATA
        private void m_TPChkBoxSevenDaysData_CheckedChanged(object sender, EventArgs e)
        {

        }       
        #endregion

        /// <summary>
        /// Checked already holds the state after the click. Ticking this box clears the chosen-days
        /// option and leaves each date combo disabled, holding only "-", because the seven days are
        /// worked out from the time stamp in FormAndProcessRequest. A click that leaves the box
        /// unticked ticks it again, so the two day options act like a radio pair.
        /// </summary>
        private void m_TPChkBoxSevenDaysData_Click(object sender, EventArgs e)
        {
            if (m_TPChkBoxSevenDaysData.Checked == true)
            {
                m_TPChkBoxSelectDays.Checked = false;
                m_TPComboBoxFromDate.Items.Clear();
                m_TPComboBoxToDate.Items.Clear();
                m_TPComboBoxFromDate.Items.Add("-");
                m_TPComboBoxFromDate.SelectedIndex = 0;
                m_TPComboBoxFromDate.Enabled = false;
                m_TPComboBoxToDate.Items.Add("-");     
                m_TPComboBoxToDate.SelectedIndex = 0;
                m_TPComboBoxToDate.Enabled = false;                
                return;
            }
            else if (m_TPChkBoxSevenDaysData.Checked == false)
            {
                m_TPChkBoxSevenDaysData.Checked = true;
            }
        }

        private void m_TPChkBoxSelectDays_Click(object sender, EventArgs e)
        {
            // Choosing days turns the seven-day option off and refills both date combos with the
            // last seven days; here too an untick is undone.
            if (m_TPChkBoxSelectDays.Checked == true)
            {
                m_TPChkBoxSevenDaysData.Checked = false;
                m_TPComboBoxFromDate.Enabled = true;
                m_TPComboBoxToDate.Enabled = true;     
                if (-1 == FillDateComboBoxes())
                {
                    return;
                }
            }
            else if (m_TPChkBoxSelectDays.Checked == false)
            {
                m_TPChkBoxSelectDays.Checked = true;
            }
        }

        /// <summary>
        /// Ticking "all scrips" unlocks the days panel, switches to chosen days, clears every row's
        /// tick and disables the grid, because the all-scrips filter sends only dates and times and
        /// no rows. Setting Checked from code raises CheckedChanged but not Click, so SevenDaysData
        /// can stay ticked. FormAndProcessRequest still takes the chosen-days branch, because it
        /// uses seven days only when SelectDays is off.
        /// </summary>
        private void m_TPChkBoxAllScrips_Click(object sender, EventArgs e)
        {
            if (m_TPChkBoxAllScrips.Checked == true)
            {
                m_PanelScripsDaysDetails.Enabled = true;
                m_TPChkBoxSelectDays.Checked = true;
                m_TPComboBoxFromDate.Enabled = true;
                m_TPComboBoxToDate.Enabled = true;
                // If the dates cannot be filled, the ticks stay and the grid stays enabled.
                if (-1 == FillDateComboBoxes())
                {
                    return;
                }
                if (-1 == ClearCheckBoxColumn())
                {
                    return;
                }
                m_dgvGridView.Enabled = false;
            }
            else if (m_TPChkBoxAllScrips.Checked == false)
            {
                // Unticking returns the form to selected-rows mode: both day options off, each
                // date combo holding "-", and the time and AM/PM combos back on their first item.
                // Those SelectedIndex = 0 assignments need the combos already filled by
                // FillTimeComboBoxes, since an empty combo throws.
                m_TPChkBoxSelectDays.Checked = false;
                m_TPChkBoxSevenDaysData.Checked = false;
                m_TPComboBoxFromDate.Items.Clear();
                m_TPComboBoxToDate.Items.Clear();
                m_TPComboBoxFromDate.Items.Add("-");
                m_TPComboBoxFromDate.SelectedIndex = 0;
                m_TPComboBoxToDate.Items.Add("-");     
                m_TPComboBoxToDate.SelectedIndex = 0;
                m_TPComboBoxTimeFrom.SelectedIndex = 0;
                m_TPComboBoxToTime.SelectedIndex = 0;
                m_TPComboBoxFromTimeFormat.SelectedIndex = 0;
                m_TPComboBoxToTimeFormat.SelectedIndex = 0;
                m_PanelScripsDaysDetails.Enabled = false;
                m_dgvGridView.Enabled = true;
                return;
            }
        }

        /// <summary>
        /// Finds the column by its header "Select" and unticks each ticked cell. Each change raises
        /// CellValueChanged, which sets that row's Delay back to "-" and Sort back to "ASC" and
        /// locks them. It returns 0 in every case.
        /// </summary>
        private Int16 ClearCheckBoxColumn()
        {
            if (m_dgvGridView.Rows.Count > 0)
            {
                for (int nColumnCounter = 0; nColumnCounter < m_dgvGridView.Columns.Count; nColumnCounter++)
                {
                    if (m_dgvGridView.Columns[nColumnCounter].HeaderText == "Select")
                    {
                        for (int nRowCounter = 0; nRowCounter < m_dgvGridView.Rows.Count; nRowCounter++)
                        {
                            bool m_bValue = Boolean.Parse(m_dgvGridView[nColumnCounter, nRowCounter].FormattedValue.ToString());
                            if (m_bValue == true)
                            {
                                DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)m_dgvGridView[nColumnCounter, nRowCounter];
                                chk.Value = false;
                            }
                        }
                    }
                }
            }
            return 0;
        }

        private Int16 FillDateComboBoxes()
        {
            string m_strDate="";
            m_TPComboBoxFromDate.Items.Clear();
            m_TPComboBoxToDate.Items.Clear();
            // Without a time stamp handler the stamp stays 0, so the newest date is Jan-01-1980.
            Int32 m_nTimeStamp = 0;
            if (m_eventGetTimeStamp != null)
            {
                m_eventGetTimeStamp(ref m_nTimeStamp);
            }
            // "01/01/1980" gives the same date whether the culture puts the month or the day
            // first.
            DateTime m_objFromDate = DateTime.Parse("01/01/1980");
            DateTime m_objLastBsedtaUpdatedate = m_objFromDate.AddSeconds(m_nTimeStamp );
            // Lists seven days, newest first, in MMM-dd-yyyy format. For example, a stamp of 86400
            // seconds gives Jan-02-1980, then Jan-01-1980, then Dec-31-1979 and so on back to
            // Dec-27-1979. The export and FormAndProcessRequest parse these strings back with
            // DateTime.Parse.
            for (int i = 0; i < 7; i++)
            {
                m_strDate = (m_objLastBsedtaUpdatedate.AddDays(-i).ToString("MMM-dd-yyyy"));
                m_TPComboBoxFromDate.Items.Add(m_strDate);
                m_TPComboBoxToDate.Items.Add(m_strDate);
            }
            if (m_TPComboBoxFromDate.Items.Count > 0) 
            {
                // Index 0 is the newest day, so both combos start on the day of the last update.
                m_TPComboBoxFromDate.SelectedIndex = 0;
            }
            else 
            {                
                return -1;
            }
                        
            if (m_TPComboBoxToDate.Items.Count > 0)
            {
                m_TPComboBoxToDate.SelectedIndex = 0;
            }
            else
            {                
                return -1;
            }
            return 0;
        }

        private Int16 FillTimeComboBoxes()
        {
            m_TPComboBoxTimeFrom.Items.Clear();
            m_TPComboBoxToTime.Items.Clear();
            string m_strDateTime = "";
            string m_strSubDateTime  = "";
            string m_strDefaultDateTime = "12:00:00 AM";
            DateTime m_DefaultDateTime = DateTime.Parse(m_strDefaultDateTime);
            // 48 steps of 15 minutes cover 720 minutes, from 12:00 to 11:45 on one half of the
            // clock; the AM/PM combos pick the half.
            int m_nNumberofIntervals = 48; 
            for (int i = 0; i < m_nNumberofIntervals; i++)
            {               
                // Where the short time pattern ends in a space and an AM/PM designator, as in
                // en-US, dropping the last three characters turns "12:15 AM" into "12:15". The
                // export later adds back the designator chosen in the format combo before parsing.
                m_strDateTime = m_DefaultDateTime.AddMinutes(i*15).ToShortTimeString().ToString();                
                m_strSubDateTime = m_strDateTime.Substring(0, m_strDateTime.Length - 3);
                m_TPComboBoxTimeFrom.Items.Add(m_strSubDateTime); 
                m_TPComboBoxToTime.Items.Add(m_strSubDateTime);                                
            }
            m_TPComboBoxFromTimeFormat.Items.Add("AM");
            m_TPComboBoxFromTimeFormat.Items.Add("PM");
            m_TPComboBoxToTimeFormat.Items.Add("AM");
            m_TPComboBoxToTimeFormat.Items.Add("PM");
            if (m_TPComboBoxTimeFrom.Items.Count > 0)
            {
                m_TPComboBoxTimeFrom.SelectedIndex = 0;
            }
            else
            {
                return -1;
            }
            if (m_TPComboBoxToTime.Items.Count > 0)
            {
                m_TPComboBoxToTime.SelectedIndex = 0;
            }
            else
            {
                return -1;
            }
            if (m_TPComboBoxFromTimeFormat.Items.Count > 0)
            {
                m_TPComboBoxFromTimeFormat.SelectedIndex = 0;
            }
            else
            {
                return -1;
            }
            if (m_TPComboBoxToTimeFormat.Items.Count > 0)
            {
                m_TPComboBoxToTimeFormat.SelectedIndex = 0;
            }
            else
            {
                return -1;
            }           
            return 0;
        }

        public void AddInProfileComboBox()
        {
            int nTotalProfileCount = 0;
            string[] strDirFiles = null;
            string strFileName = "";
            m_TPComboBoxSelectProfile.Items.Clear();
            // The blank entry sits at index 0; the export click refuses to run while it is
            // selected.
            m_TPComboBoxSelectProfile.Items.Add("");
            XmlDocument objXmlDocumnet = new XmlDocument();
            bool m_bIsValidProfile = false;
            if (false == Directory.Exists(m_strPortFolioFolderPath))
            {
                return;
            }
            // Each file the search returns under the profile folder becomes a candidate entry.
            foreach (string strDirFile in Directory.GetFiles(Path.GetDirectoryName(m_strPortFolioFolderPath), Path.GetFileName(m_strPortFolioFolderPath) + "\\*"))
            {
                string[] strFileSplitName1 = null;
                string strFileRedirectName = "";
                // Splitting on both '\\' and the platform separator gets the file name on Windows
                // and on Unix-style paths alike.
                strDirFiles = strDirFile.Split('\\', Path.DirectorySeparatorChar);
                strFileName = strDirFiles[strDirFiles.Length - 1];
                // Only the part before the first '.' is listed, so "ABC.v2.xml" appears as "ABC".
                strFileSplitName1 = strFileName.Split('.');
                strFileRedirectName = strFileSplitName1[0];
                try
                {
                    // Through a stream: Mono's Load(string) takes a path holding backslashes as a URL.
                    using (FileStream objStream = new FileStream(strDirFile, FileMode.Open, FileAccess.Read))
                    {
                        // The one XmlDocument is reused; each Load replaces what it holds, and the
                        // contents are never read, since the load only tests whether the file is
                        // XML.
                        objXmlDocumnet.Load(objStream);
                    }
                    m_bIsValidProfile = true;
                }
                catch (Exception)           
                {
                    // A file that fails to open or parse is deleted and left out of the list.
                    File.Delete(strDirFile);
                    m_bIsValidProfile = false;
                }
                if (m_bIsValidProfile == true)
                {
                    m_TPComboBoxSelectProfile.Items.Add(strFileRedirectName);
                    nTotalProfileCount += 1;
                }
            }
            // The base's Symbol preselects the matching profile; an empty, null or unlisted Symbol
            // leaves the blank entry selected.
            if (Symbol != "" && Symbol != null)
            {
                if (m_TPComboBoxSelectProfile.Items.Contains(Symbol))
                {
                    m_TPComboBoxSelectProfile.Text = Symbol;
                }
                else
                {
                    m_TPComboBoxSelectProfile.SelectedIndex = 0;
                }
            }
            else
            {
                m_TPComboBoxSelectProfile.SelectedIndex = 0;
            }
        }
        #endregion  
        
        #region GRIDVIEW EVENTS
        private void m_dgvGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {            
        }

        private void m_dgvGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex -1 is the header row. The select column is found by its header text, not by
            // m_ColumnSelect.
            if ((-1 != e.RowIndex) && (m_dgvGridView.Columns.Count > 0) && (m_dgvGridView.Columns[e.ColumnIndex].HeaderText == "Select"))
            {
                bool m_bValue = Boolean.Parse(m_dgvGridView[e.ColumnIndex, e.RowIndex].FormattedValue.ToString());
                // A ticked row unlocks its Sort, Delay and Select cells so a delay and order can
                // be picked.
                if (m_bValue == true)
                {
                    foreach (DataGridViewCell objCell in m_dgvGridView.Rows[e.RowIndex].Cells)
                    {
                        if (objCell.OwningColumn.HeaderText == "Sort" || objCell.OwningColumn.HeaderText == "Delay" || objCell.OwningColumn.HeaderText == "Select")
                        {
                            // Mono's grid edits no cell of a read-only column: as .NET does, the column is made
                            // writable and its other cells read-only
                            if (objCell.OwningColumn.ReadOnly)
                            {
                                foreach (DataGridViewRow objRow in m_dgvGridView.Rows)
                                {
                                    objRow.Cells[objCell.ColumnIndex].ReadOnly = true;
                                }
                                objCell.OwningColumn.ReadOnly = false;
                            }
                            objCell.ReadOnly = false;
                        }
                    }
                }
                else
                {
                    // An unticked row has Delay set back to "-" and Sort to "ASC", and every cell
                    // except Select locked. The export treats "-" as no delay chosen.
                    foreach (DataGridViewCell objCell in m_dgvGridView.Rows[e.RowIndex].Cells)
                    {
                        if (objCell.OwningColumn.HeaderText != "Select")
                        {                            
                            if (objCell.OwningColumn.HeaderText == "Delay")
                            {
                                DataGridViewComboBoxCell cbDelay = (DataGridViewComboBoxCell)m_dgvGridView[objCell.ColumnIndex, e.RowIndex];
                                cbDelay.Value = "-"; 
                            }
                            if (objCell.OwningColumn.HeaderText == "Sort")
                            {
                                DataGridViewComboBoxCell cbSort = (DataGridViewComboBoxCell)m_dgvGridView[objCell.ColumnIndex, e.RowIndex];
                                cbSort.Value = "ASC"; 
                            }
                            objCell.ReadOnly = true;
                        }
                    }
                }
            }
        }

        private void m_dgvGridView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Check box and combo cells raise CellValueChanged only once their edit is committed;
            // committing as soon as the cell becomes dirty makes a tick or pick take effect at
            // once rather than when focus leaves the cell.
            m_dgvGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }
        #endregion
        #region EXPORT BUTTON

        private void m_ButtonExport_Click(object sender, EventArgs e)
        {
            // Index 0 is the blank entry AddInProfileComboBox adds first.
            if (m_TPComboBoxSelectProfile.SelectedIndex == 0)
            {
                CTopMostMessageBox.Show("Please Select Profile", "Ticker MVT™");
                return;
            }
            m_strProfileName = m_TPComboBoxSelectProfile.Text;
            int nAtleatOneInstrumentAdded = 0;
            int nMaxInstrumentAdded = 0;

            // Selected-rows mode. It checks in this order: no more than 10 ticked rows, each
            // ticked row has a delay other than "-", and at least one row is ticked. Then it sends
            // one request for the day of the last update.
            if (true != m_TPChkBoxAllScrips.Checked)
            {                
                if (m_dgvGridView.Rows.Count > 0)
                {
                    for (int nColumnCounter = 0; nColumnCounter < m_dgvGridView.Columns.Count; nColumnCounter++)
                    {
                        if (m_dgvGridView.Columns[nColumnCounter].HeaderText == "Select")
                        {
                            for (int nRowCounter = 0; nRowCounter < m_dgvGridView.Rows.Count; nRowCounter++)
                            {
                                bool m_bValue = Boolean.Parse(m_dgvGridView[nColumnCounter, nRowCounter].FormattedValue.ToString());
                                if (m_bValue == true)
                                {
                                    nMaxInstrumentAdded++;
                                    // The count stops at the eleventh tick, before any delay is
                                    // checked.
                                    if (nMaxInstrumentAdded > 10)
                                    {
                                        CTopMostMessageBox.Show("Max " + 10 + " Instruments Allowed", "Ticker MVT™"); 
                                        return;
                                    }
                                }
                            }
                            for (int nRowCounter = 0; nRowCounter < m_dgvGridView.Rows.Count; nRowCounter++)
                            {
                                bool m_bValue = Boolean.Parse(m_dgvGridView[nColumnCounter, nRowCounter].FormattedValue.ToString());
                                if (m_bValue == true)
                                {
                                    for (int nDelayCounter = 0; nDelayCounter < m_dgvGridView.Columns.Count; nDelayCounter++)
                                    {
                                        if (m_dgvGridView.Columns[nDelayCounter].HeaderText == "Delay")
                                        {
                                            // "-" is the Delay value CellValueChanged gives an
                                            // unticked row.
                                            if( ((DataGridViewComboBoxCell)  (m_dgvGridView[nDelayCounter, nRowCounter])).FormattedValue.ToString() == "-")
                                            {
                                                CTopMostMessageBox.Show("Please Select Delay", "Ticker MVT™"); 
                                                return;
                                            }
                                                
                                        }
                                    }
                                    nAtleatOneInstrumentAdded = 1;
                                }
                            }
                        }
                    }

                }
                if (nAtleatOneInstrumentAdded == 1)
                {
                    FormAndProcessRequest();
                }
                else
                {
                    CTopMostMessageBox.Show("Select atleast one Instrument", "Ticker MVT™");
                    return;
                }
            }
            else
            {
                // All-scrips mode. When days are chosen, the to date must not come before the from
                // date. In seven-day mode the date combos hold "-" and are not parsed.
                if (true == m_TPChkBoxSelectDays.Checked)
                {
                    string m_strFromDate = m_TPComboBoxFromDate.Text;
                    string m_strToDate = m_TPComboBoxToDate.Text;                   
                    DateTime m_DtDateFrom = DateTime.Parse(m_strFromDate);
                    DateTime m_DtDateTo = DateTime.Parse(m_strToDate);
                    int nDateCompare  = DateTime.Compare(m_DtDateTo, m_DtDateFrom);
                    if (nDateCompare < 0)
                    {
                        CTopMostMessageBox.Show("To Date should be greater than From Date", "Ticker MVT™");
                        return;
                    }
                }
                // The combo time plus its AM/PM half, e.g. "10:00" and "AM" give "10:00 AM"; both
                // times are parsed onto the same day.
                string m_strFromTime = m_TPComboBoxTimeFrom.Text + " "+m_TPComboBoxFromTimeFormat.Text ;
                string m_strToTime = m_TPComboBoxToTime.Text + " " + m_TPComboBoxToTimeFormat.Text;
                DateTime m_DtTimeFrom = DateTime.Parse(m_strFromTime); 
                DateTime m_DtTimeTo = DateTime.Parse(m_strToTime);
                // Only the slot 11:45 PM to 12:00 AM skips the checks, because that slot crosses
                // midnight: parsed onto one day, 12:00 AM would come before 11:45 PM. Any other
                // pair must end no earlier than it starts and at most 15 minutes later. For
                // example, 10:00 AM to 10:15 AM passes, while 10:00 AM to 10:30 AM is rejected.
                if ((m_strFromTime != "11:45 PM") || (m_strToTime != "12:00 AM"))
                {
                    DateTime m_MaxTimeToAllow = m_DtTimeFrom.AddMinutes(15);
                    if (DateTime.Compare(m_DtTimeTo, m_DtTimeFrom) < 0)
                    {
                        CTopMostMessageBox.Show("To Time should be greater than From Time", "Ticker MVT™");                        
                        return;
                    }
                    if (DateTime.Compare(m_DtTimeTo, m_MaxTimeToAllow) > 0)
                    {
                        CTopMostMessageBox.Show("Max Time Difference Should Be 15 Minutes",  "Ticker MVT™");                        
                        return;
                    }
                }
                FormAndProcessRequest();
            }
        }       
        #endregion

        #region SERVICE REQUEST
        /// <summary>
        /// Sends the intraday history request with segment 1, instrument type 1 and null user id
        /// and key. The filter comes from FillFilterCriteria, one day at a time, and its bytes go
        /// into the request struct.
        /// </summary>
        public void FormAndProcessRequest()
        {
            string strFilterCriteria  = "";
            m_bIsDataSetNull = true;
            m_bIsDataSetTablesNull = true;
            int nSegmentId = 1;
            int nInstrumentType = 1;
            tagInfoFeedRequestStructure clstagInfoFeedStruct = new tagInfoFeedRequestStructure();            
            clstagInfoFeedStruct.l_btUserId = null;
            clstagInfoFeedStruct.l_btUserKey = null;
            clstagInfoFeedStruct.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_INTRADAY_HISTORY);
            clstagInfoFeedStruct.l_nSegmentId = nSegmentId;
            clstagInfoFeedStruct.l_nInstrumentType = nInstrumentType;            
            Int32 m_nTimeStamp = 0;
            if (m_eventGetTimeStamp != null)
            {
                m_eventGetTimeStamp(ref m_nTimeStamp);
            }
            DateTime m_objFromDate = DateTime.Parse("01/01/1980");
            DateTime m_objLastBsedtaUpdatedate = m_objFromDate.AddSeconds(m_nTimeStamp);
            // This day string is the single day a selected-rows request asks for.
            string m_strDateTimeLastUpdated = m_objLastBsedtaUpdatedate.ToString("MMM-dd-yyyy");

            DateTime m_TimeLastBseDataUpdated = DateTime.Parse(m_strDateTimeLastUpdated);
            DateTime m_dtFromDate;
            DateTime m_dtToDate;
            string m_strFDate = "";
            string m_strTDate = "";
            int nLoopCounter = 0;
            DateTime m_dtDate  ;
            string strFromDate = "";
            if (true == m_TPChkBoxAllScrips.Checked)
            {                             
                // Seven-day mode runs from six days before the stamp's day through that day. Seven
                // requests go out, for example Jan-04 to Jan-10 for a stamp on Jan-10.
                if(true == m_TPChkBoxSevenDaysData.Checked && false == m_TPChkBoxSelectDays.Checked)
                {
                 m_dtFromDate = m_objLastBsedtaUpdatedate.AddDays(-6);
                 m_dtToDate = m_objLastBsedtaUpdatedate;
                }
                else
                {
                    m_strFDate = m_TPComboBoxFromDate.Text;
                    m_strTDate = m_TPComboBoxToDate.Text;                 
                    m_dtFromDate = DateTime.Parse(m_strFDate);
                    m_dtToDate = DateTime.Parse(m_strTDate);                    
                }
                // One request per day. The day is checked after it is sent, so the to date itself
                // is included, and equal from and to dates send exactly one request. The loop ends
                // only when the day reaches the to date, so it needs the from date on or before
                // the to date, which the export click checks.
                do
                {
                    m_dtDate = m_dtFromDate.AddDays(nLoopCounter );
                    strFromDate = m_dtDate.ToString("MMM-dd-yyyy");
                    DataSet m_objDataSet = new DataSet();
                    strFilterCriteria = "";
                    // A failed filter build stops the whole run, so days not yet sent are dropped.
                    if (-1 == FillFilterCriteria(strFromDate, ref strFilterCriteria))
                    {
                        return;
                    }
                    if (strFilterCriteria == "")
                    {
                        return;
                    }
                    // The filter is sent as ASCII bytes; any character outside ASCII becomes '?'.
                    clstagInfoFeedStruct.l_btFilterCriteria = ASCIIEncoding.ASCII.GetBytes(strFilterCriteria);
                    ProcessWebRequest(this, clstagInfoFeedStruct, strFromDate );
                    nLoopCounter += 1;
                } while (DateTime.Compare(m_dtDate.Date, m_dtToDate.Date) != 0);
            }

            else
            {
                // In selected-rows mode the date combos are not used; the day always comes from
                // the time stamp.
                if (-1 == FillFilterCriteria(m_strDateTimeLastUpdated, ref strFilterCriteria))
                {
                    return;
                }
                // An empty filter means no row was ticked, so nothing is sent.
                if (strFilterCriteria == "")
                {
                    return;
                }
                clstagInfoFeedStruct.l_btFilterCriteria = ASCIIEncoding.ASCII.GetBytes(strFilterCriteria);
                ProcessWebRequest(this, clstagInfoFeedStruct ,m_strDateTimeLastUpdated);
            }
            // The "not available" message is shown once, after all the requests.
            if ((false == m_bIsDataSetNull) && (true == m_bIsDataSetTablesNull))
            {
                CTopMostMessageBox.Show("Data is not available.", "Ticker MVT™"); 
            }       
        }
        #endregion SERVICE_REQUEST
    }       
}
