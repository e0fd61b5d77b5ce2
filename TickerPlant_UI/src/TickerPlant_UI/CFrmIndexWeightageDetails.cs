/*
 * Shows the weightage rows of one index in a grid, starting from two DataSets handed to the
 * constructor and then refreshing on a timer. Load calls SetAttributes, which builds the columns,
 * applies visual settings and fills the exchange combo. That selection fills the index combo,
 * whose selection sets the index and operation codes and calls FormAndProcessRequest to build a
 * request and start the asynchronous cycle. m_bIsFormLoad splits that cycle: the first pass of
 * ProcessFunctionAsync and CallBackOnMainThread binds the supplied weightage data, and later
 * passes raise m_objEventProcessRequest to refill m_objDataSet and rebind it. The tick handler
 * stops the timer before each request and the callback starts it again, so one refresh finishes
 * before the next begins.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using TickerPlant_Common;
using FennoRel;
using System.Drawing;

namespace TickerPlant_UI
{
    public partial class CFrmIndexWeightageDetails : frmUIBaseAsync
    {
        // Members of this window (as the other report windows declare them).
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Mirrors whether the header panel is shown. SetAttributes copies it into the Header menu
        /// item, whose CheckedChanged handler then shows or hides m_PanelHeader. The designer
        /// starts that item checked and this field starts false, so unless the field is set true
        /// beforehand, the handler runs and hides the panel.
        /// </summary>
        private bool m_bIsHeaderVisible;

        // Members of this window (as the other report windows declare them).
        private CFrmUIVisualSettings m_objVisualSettings;
        /// <summary>
        /// Compared with the exchange string in FillExchangeComboBox. When it matches and no
        /// ExchangeName is set, the combo is set to this text; while it stays empty, the combo
        /// falls back to its first entry.
        /// </summary>
        private string m_strPreferredExchange = "";

       

        #region Public Methods
        /// <summary>
        /// Takes two DataSets. In the index-watch DataSet, table 3 lists the indices (IndexName
        /// plus the code column) and table 4 carries the message time stamp; the weightage DataSet
        /// is what the first callback binds to the grid. The index and operation codes seed the
        /// first filter string, and the index name becomes both the heading label and the index
        /// combo's initial selection.
        /// </summary>
        public CFrmIndexWeightageDetails(System.Data.DataSet f_objDataSetIndexwatch, System.Data.DataSet f_objDataSetWeightageIndexDetails,
                                        string f_strExchangeName,int f_nIndexCode, int f_nOpearationCode,string f_strIndexName)
        {
            // Any exception during construction is logged and swallowed, so the caller still gets
            // a form, possibly with fewer of the fields below set.
            try
            {
                // Must come first, because every later statement reads or writes controls that
                // InitializeComponent creates.
                InitializeComponent();

                // The size is applied after InitializeComponent, from the base class's width and height,
                // the designer's (746x273 client size). It is then kept in m_objSavedWindowSize for later title toggles.
                Size = new Size(m_nWidth, m_nHeight);

                SetGridProperties(m_dgvGridView, false);

                SetUIChartAndMarketWatchProperties(true,true,false,false);  //Parameters added for Call option screens
                // Records the grid's Y position within its panel after the setup calls above; the
                // designer Fill-docks the grid at the panel's origin.
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;

               
                // The Title toggle reapplies this saved size, so after the caption is removed or
                // restored the window is set back to it. Load and each opening of the context menu
                // refresh the value.
                m_objSavedWindowSize = Size;

                // These codes feed FillFilterCriteria; m_ComboBoxIndex_SelectedIndexChanged
                // overwrites both when another index is picked.
                m_nIndexCode=f_nIndexCode;
                m_nOperationCode=f_nOpearationCode;
                // Both DataSets are held by reference. On the first cycle SetZeroToBlank cleans
                // the weightage one in place, and CallBackOnMainThread then copies it into
                // m_objDataSet.
                m_objDatasetIndexWatch=f_objDataSetIndexwatch;
                m_objDataSetIndexWeightageDetails=f_objDataSetWeightageIndexDetails;
                string str;
                str=f_strIndexName;
                // A Label treats a single '&' as a mnemonic prefix and hides it, so each one is
                // doubled to show literally; for example "A&B" becomes "A&&B" and displays as
                // "A&B".
                if(str.Contains("&"))
                {
                    str=str.Replace("&","&&");
                }
                m_LabelIndexName.Text = "Index Weightage On Index [ " + str + " ]";
                // The raw, undoubled name is kept. FillIndexCombo selects it in the index combo by
                // text, and CallBackOnMainThread rebuilds the heading from it.
                m_strIndexName=f_strIndexName;

            }
            catch (Exception f_objException)
            {
                // Only the message is logged; construction does not rethrow.
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "CFrmIndexWeightageDetails()", f_objException.Message, 1);
            }
        }

        #endregion
       
        #region IUIBase Methods
        /// <summary>
        /// Returns the same fixed text that m_strFormName starts with.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmIndexWeightageDetails";
        }

        private void CFrmIndexWeightageDetails_Load(object sender, EventArgs e)
        {
            try
            {
                // Resaves the size as it stands when the form loads, replacing the value stored in
                // the constructor.
                m_objSavedWindowSize = Size;
                // CheckWorkSpaceLoad is set when the window is restored from a workspace, and then
                // neither m_bIsFormLoad nor SetAttributes is touched here. The flag is cleared
                // afterwards so later exchange changes call ResetFilterCriteria.
                if (!CheckWorkSpaceLoad)
                {
                    // Must be set before SetAttributes. SetAttributes fills the exchange combo;
                    // that selection fills and selects the index combo, whose handler calls
                    // FormAndProcessRequest and starts the asynchronous cycle.
                    // ProcessFunctionAsync reads this flag to bind the constructor's data instead
                    // of raising a request, so setting it later would send that first pass down
                    // the request branch.
                    m_bIsFormLoad = true;
                    SetAttributes();
                }
                CheckWorkSpaceLoad = false;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "CFrmIndexWeightageDetails_Load()", f_objException.Message, 1);
            }
        }

        /// <summary>
        /// Adds at most one exchange entry, for segment 4 and only when the privilege check returns
        /// 1, then selects an entry. It returns -1 when nothing was added or an exception occurred,
        /// and 0 otherwise. On -1, SetAttributes stops before setting the scroll bars and the
        /// heading label.
        /// </summary>
        private short FillExchangeComboBox()
        {
            try
            {
                // Stays -1 unless the added segment string equals m_strPreferredExchange, in which
                // case it holds 4.
                Int16 i_nFlag = -1;
                string str = "";
                if (1 == CUIFunctions.IsUserPrivilegesAllowed(4, 1))
                {

                    str = CCommonFunctions.GetStringForSegment(4);
                    m_TPComboBoxExchange.Items.Add(str);
                    // CompareTo returns 0 only for equal strings, so this is an equality test.
                    if (str.CompareTo(m_strPreferredExchange) == 0)
                    {
                        i_nFlag = 4;
                    }
                }
                // With no entry the combo has nothing to select, so no index list or request
                // follows.
                if (m_TPComboBoxExchange.Items.Count <= 0)
                {
                    return -1;
                }

                // A non-empty ExchangeName takes precedence over the preferred exchange. Setting
                // Text to an item's text selects that item and raises SelectedIndexChanged, which
                // fills the index combo.
                if ((ExchangeName != null) && (ExchangeName != ""))
                {
                    m_TPComboBoxExchange.Text = ExchangeName;
                }
                else
                {
                    // With no preferred match the first entry is chosen. With a match, an empty
                    // preferred string still picks entry 0, and any other value is selected by
                    // text.
                    if (i_nFlag == -1)
                    {
                        m_TPComboBoxExchange.SelectedIndex = 0;
                    }
                    else
                    {
                        if (m_strPreferredExchange.CompareTo("") == 0)
                        {
                            m_TPComboBoxExchange.SelectedIndex = 0;
                        }
                        else
                        {
                            m_TPComboBoxExchange.Text = m_strPreferredExchange;
                        }
                    }
                }
            }
            catch (Exception f_objException)
            {
                // The exception is logged and -1 returned, so SetAttributes stops early just as it
                // does for an empty combo.
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "FillExchangeComboBox()", f_objException.Message, 1);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// This method will fill value in Index Combo
        /// </summary>
        /// <returns>0</returns>
        private Int16 FillIndexCombo()
        {
            // Adds "ALL" and then each distinct IndexName from table 3 of the index-watch DataSet,
            // then selects m_strIndexName by text. That selection raises
            // m_ComboBoxIndex_SelectedIndexChanged, which sends the request, so this method
            // indirectly triggers a refresh. A missing table 3 throws and is logged.
            try
            {
                int i_nNoOfRecord = 0;
                i_nNoOfRecord = m_objDatasetIndexWatch.Tables[3].Rows.Count;
                // Without an IndexName column the combo is left as it is, and no selection, and so
                // no request, is made from here.
                if (m_objDatasetIndexWatch.Tables[3].Columns.Contains("IndexName"))
                {
                    m_ComboBoxIndex.Items.Add("ALL");
                    for (int i = 0; i < i_nNoOfRecord; i++)
                    {
                        // Duplicate names collapse to one entry; for example rows named P, Q and P
                        // add "P" and "Q" once each after "ALL".
                        if (m_ComboBoxIndex.Items.Contains(m_objDatasetIndexWatch.Tables[3].Rows[i]["IndexName"].ToString()) == false)
                        {
                            m_ComboBoxIndex.Items.Add(m_objDatasetIndexWatch.Tables[3].Rows[i]["IndexName"].ToString());
                        }
                    }
                    m_ComboBoxIndex.Text = m_strIndexName;
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "FormAndProcessRequest()", f_objException.Message, 1);
            }
            // Always returns 0; the shown callers ignore the result.
            return 0;
        }

        private void m_TPComboBoxExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // ResetFilterCriteria is skipped while a workspace is being restored. Load clears
                // CheckWorkSpaceLoad after its first pass, so later changes do reset.
                if (!CheckWorkSpaceLoad)
                {
                    ResetFilterCriteria();   
                }
                // Repopulates and reselects the index list for the newly selected exchange, which
                // in turn triggers a request through the index combo's handler.
                FillIndexCombo();
               
                
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "m_TPComboBoxExchange_SelectedIndexChanged()", f_objException.Message, 1);
            }
        }

        /// <summary>
        /// Builds m_stRequestStructure from the current exchange, codes and filter, then starts the
        /// asynchronous cycle. ProcessFunctionAsync passes that field, not a parameter, to
        /// m_objEventProcessRequest, so the structure must be complete before ProcessWebRequest is
        /// called. The refresh timer's tick and the index combo handler both call this method.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                string strExchange = "";
                string strFilter = "";
                int i_nSegmentId = 0;
                strExchange = m_TPComboBoxExchange.Text;
                // The combo text is translated to a numeric segment id, which picks the instrument
                // type below and goes into the request.
                i_nSegmentId = CUIFunctions.GetSegmentIdForString(strExchange);
                // A fresh structure is built each time, with user id and key left null, so no
                // field carries over from an earlier request.
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_INDEX_WATCH_WEIGHTAGE_DETAILS);
                m_stRequestStructure.l_nSegmentId = i_nSegmentId;

                // Only segment 4 sets an instrument type, to 1; for any other segment the field
                // keeps whatever the new structure holds.
                switch (i_nSegmentId)
                {
                    case 4:
                        m_stRequestStructure.l_nInstrumentType = 1;
                        break;
                    default:
                        break;

                }

                // FillFilterCriteria returns the filter through ref. When the exchange text is not
                // the one it checks, the string stays empty and an empty byte array is sent. The
                // filter uses only digits, '=' and '|', so ASCII encoding keeps every character.
                FillFilterCriteria(ref strFilter);
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(strFilter);
                // Starts the cycle; the structure travels through m_stRequestStructure rather than
                // through this argument.
                ProcessWebRequest(this, m_stRequestStructure);

            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "FormAndProcessRequest()", f_objException.Message, 1);
            }
        }

        /// <summary>
        /// This method will form the filter criteria for request
        /// </summary>
        /// <param name="f_strFilter">Based on this filter criteria request will going to be formed</param>
        /// <returns>0</returns>
        private Int16 FillFilterCriteria(ref string f_strFilter)
        {
            // Builds "key=value" pairs joined by '|' for the segment, the operation code and the
            // index code.
            try
            {
                string strFilter = "";
                // Set to 1 only under the same exchange test that guards the filter below, so
                // whenever a filter is built its segment value is 1.
                int nSegment = 0 ;
                if (m_TPComboBoxExchange.Text == "NSE")
                {
                    nSegment = 1;
                }

                if (m_TPComboBoxExchange.Text == "NSE")
                {
                    if (m_nOperationCode == 0)
                    {

                        // Convert.ToString makes the leftmost operand a string, so the '=' and '|'
                        // chars and the integers are appended as text instead of being summed as
                        // numbers. For operation code 0 and index code 26 the result is
                        // "1041=1|1151=0|1152=26".
                        strFilter = Convert.ToString(1041) + '=' + nSegment + '|'
                            + Convert.ToString(1151) + '=' + m_nOperationCode + '|'
                            + Convert.ToString(1152) + '=' + m_nIndexCode;
 
                    }
                    else if (m_nOperationCode == 1)
                    {

                        // Operation code 1 produces the same layout, for example
                        // "1041=1|1151=1|1152=0" for the ALL selection; any other operation code
                        // leaves the filter empty.
                        strFilter = Convert.ToString(1041) + '=' + nSegment + '|'
                            + Convert.ToString(1151) + '=' + m_nOperationCode + '|'
                            + Convert.ToString(1152) + '=' + m_nIndexCode;
 
                    }

                }
                
                
                // Written back only on success; after an exception the caller's string keeps its
                // previous value.
                f_strFilter = strFilter;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillFilterCriteria()", f_objException.Message, 1);
            }
            return 0;
        }

      
        /// <summary>
        /// Clears the cached update time and calls StartAsyncProcess. ProcessFunctionAsync reads
        /// the request data from m_stRequestStructure, not from these parameters.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
               
                // Only the first-load branch of CallBackOnMainThread rewrites the label, so
                // clearing this string does not change what is shown.
                m_strLastUpdateTime = "";
                StartAsyncProcess();
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "ProcessWebRequest()", f_objException.Message, 1);
            }
        }
        #endregion
          
        /// <summary>
        /// Replaces every cell of table 0 whose value converts to decimal zero with DBNull, so the
        /// grid shows it blank. Values such as 0, "0" or "0.00" are blanked. Text such as "TOTAL"
        /// and DBNull cells make Convert.ToDecimal throw, and the inner catch leaves them as they
        /// are. Table 0 is not checked here; both callers test Tables.Count first.
        /// </summary>
        private void SetZeroToBlank(ref System.Data.DataSet f_objDataSet)
        {

            for (int nRowIndex = 0; nRowIndex < f_objDataSet.Tables[0].Rows.Count; nRowIndex++)
            {
                for (int nColumnIndex = 0; nColumnIndex < f_objDataSet.Tables[0].Columns.Count; nColumnIndex++)
                {
                    try
                    {
                        // Each cell is converted in its own try, so one non-numeric cell does not
                        // stop the rest of the row.
                        if (Convert.ToDecimal(f_objDataSet.Tables[0].Rows[nRowIndex][nColumnIndex]) == (decimal)0)
                            f_objDataSet.Tables[0].Rows[nRowIndex][nColumnIndex] =System.DBNull.Value;
                    }
                    catch (Exception)
                    {

                    }
                }
            }
        }

        /// <summary>
        /// Zoom in: reads the cell font size, grows it by 2, and applies it to the grid font, the
        /// default cell style and the shared settings structure.
        /// </summary>
        void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                BringToFront();
                // Convert.ToInt32 on a float rounds to an integer, so a size of 8.25 reads as 8
                // and a zoom in gives 10. The value stays in m_nCurrentFont, which CellPainting
                // uses for the bold TOTAL rows.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);

                // Zoom in is capped: from 20 the size goes to 22, and anything above 20 stays. The
                // size is read from DefaultCellStyle and written to it and to the grid Font.
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont += 2;

                    // The grid font and DefaultCellStyle get the same font, so the next zoom reads
                    // back the new size.
                    m_dgvGridView.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style); ;
                    m_dgvGridView.DefaultCellStyle.Font = m_dgvGridView.Font;
                    // Also records the size in m_objVisualSettingWorkSpace, the structure that
                    // SetAttributes or the Visual Settings dialog fills; it is null until then,
                    // and the size is not recorded.
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                    
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "m_btnZoomIn_Click()", f_objException.Message, 1);
            }
        }
        /// <summary>
        /// Zoom out shrinks by 2 only while the rounded size is at least 10, so 10 becomes 8 while
        /// 8 or 9 stay unchanged. The result is written to the same three places as zoom in.
        /// </summary>
        void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                BringToFront();
                
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont -= 2;
                    m_dgvGridView.Font = new System.Drawing.Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.DefaultCellStyle.Font = m_dgvGridView.Font;
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "m_btnZoomOut_Click()", f_objException.Message, 1);
            }
        }

        /// <summary>
        /// KeyPreview is on in the designer, so these keys reach the form even while the grid has
        /// focus. Escape closes the window. Ctrl with the keypad or main-row plus zooms in, and
        /// Ctrl with either minus key zooms out.
        /// </summary>
        private void CFrmIndexWeightageDetails_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                   
                    Close();
                }
                // Escape does not return, so the zoom tests still run after Close, but they cannot
                // match because the key code is Escape.
                if ((e.Control && (e.KeyCode == Keys.Add)) || (e.Control && (e.KeyCode == Keys.Oemplus)))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && (e.KeyCode == Keys.Subtract)) || (e.Control && (e.KeyCode == Keys.OemMinus)))
                {
                    m_btnZoomOut_Click(sender, e);
                }  


                
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmDomesticIndicesIndexWatch", "CFrmDomesticIndicesIndexWatch_KeyDown()", f_objException.Message, 1);
            }
        }

        /// <summary>
        /// Sets the handler and the interval only. Nothing starts here; the first m_objRefreshTimer.Start() comes
        /// from CallBackOnMainThread after the first load.
        /// </summary>
        private void StartRefreshTimer()
        {
            try
            {
                m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
                // Timer.Interval is in milliseconds, so the constant sets the milliseconds between
                // the callback's Start and the next tick.
                m_objRefreshTimer.Interval = Convert.ToInt32(LORVADEX_REFRESH_TIMER_FREQUENCY);

            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmDomesticIndicesIndexWatch", "StartRefreshTimer()", f_objException.Message, 1);
            }
        }

        /// <summary>
        /// Calls m_objRefreshTimer.Stop() before requesting, so a new request does not start while one is in
        /// flight. CallBackOnMainThread calls m_objRefreshTimer.Start() again after binding.
        /// </summary>
        void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                m_objRefreshTimer.Stop();
                // Builds the request from the current exchange and index, so a refresh follows
                // whatever the combos show at tick time.
                FormAndProcessRequest();
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmDomesticIndicesIndexWatch", "m_objRefreshTimer_Tick()", f_objException.Message, 1);
            }
        }

        private void CFrmIndexWeightageDetails_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
               // Stopping the timer on close keeps a later tick from starting a new request for
               // the closed window.
               m_objRefreshTimer.Stop();  
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "CFrmIndexWeightageDetails_FormClosed()", f_objException.Message, 1);
            }
        }

        /// <summary>
        /// Rebuilds the grid's columns from a column profile. AutoGenerateColumns is off, so a
        /// bound DataTable shows only these columns, each matched to a table column by
        /// DataPropertyName. The loop runs m_nNoOfSelectedColumns times, so m_objColumnAttr needs
        /// at least that many entries.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Clearing first means the profile fully replaces the earlier columns rather than
                // adding to them.
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
                for (int i_nColumnIndex = 0; i_nColumnIndex < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i_nColumnIndex++)
                {
                    // Column name and header text come from ASCII byte arrays; the name is also
                    // the key for the lookups below.
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString
                    (f_objColumnInfo.m_objColumnAttr[i_nColumnIndex].m_btName),
                    Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i_nColumnIndex].m_btDisplayName));
                    // Setting DataPropertyName to the column name binds the column to the
                    // DataTable column of the same name; a name with no matching table column
                    // stays empty.
                    m_dgvGridView.Columns[Encoding.ASCII.GetString
                        (f_objColumnInfo.m_objColumnAttr[i_nColumnIndex].m_btName)].DataPropertyName =
                        Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i_nColumnIndex].m_btName);

                    // A width that differs from the new column's current width raises
                    // ColumnWidthChanged, which writes it back into m_objColumnInfo at the
                    // column's display index.
                    m_dgvGridView.Columns[Encoding.ASCII.GetString
                        (f_objColumnInfo.m_objColumnAttr[i_nColumnIndex].m_btName)].Width =
                        f_objColumnInfo.m_objColumnAttr[i_nColumnIndex].m_nWidth;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString
                        (f_objColumnInfo.m_objColumnAttr[i_nColumnIndex].m_btName)].DefaultCellStyle.Alignment =
                        f_objColumnInfo.m_objColumnAttr[i_nColumnIndex].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString
                        (f_objColumnInfo.m_objColumnAttr[i_nColumnIndex].m_btName)].HeaderCell.Style.Alignment =
                        f_objColumnInfo.m_objColumnAttr[i_nColumnIndex].m_Alignment;
                    // The loop index addresses the column just added, because the columns were
                    // cleared and are added in order.
                    if (!m_bIsSortingAllowed)
                    {
                        m_dgvGridView.Columns[i_nColumnIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "UpdateColumnProfileInGridView()", f_objException.Message, 1);
            }
        }

        /// <summary>
        /// Checking saves the location, detaches the window from its MDI parent and calls
        /// FloatChildWindow(true). Unchecking restores the saved location before calling
        /// FloatChildWindow(false). SetAttributes sets this item from m_bIsFloatWindow, and
        /// CheckedChanged fires only on a real change, so on load an unfloated window does nothing
        /// here.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked)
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
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "m_ToolStripMenuItemFloat_CheckedChanged()", f_objException.Message, 1);
            }
        }

        /// <summary>
        /// Tag must already be set, as SetAttributes does it; a null Tag throws here and the
        /// exception is only logged.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked)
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
                // The size reapplied is the one most recently saved, usually on the last opening
                // of the context menu, whichever way the caption changed.
                Size = m_objSavedWindowSize;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "m_ToolStripMenuItemTitle_CheckedChanged()", f_objException.Message, 1);
            }
        }

        /// <summary>
        /// Hiding the header lets the Fill-docked grid panel take its space. SetAttributes reads
        /// the flag back into the menu item.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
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
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "m_ToolStripMenuItemHeader_CheckedChanged()", f_objException.Message, 1);
            }
        }

        /// <summary>
        /// Captures the grid's current columns, order and widths as the selected profile and the
        /// default profile for this form's Name as the available columns, then shows the Select
        /// Fields dialog modally. The chosen profile comes back through m_eventApplySelectFields.
        /// </summary>
        private void m_ToolStripMenuItemSelectField_Click(object sender, EventArgs e)
        {
            try
            {
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref  l_objColumnInfo);
                // The current profile replaces m_objColumnInfo before the dialog opens, so the
                // dialog starts from what the grid shows now.
                this.m_objColumnInfo = l_objColumnInfo;

                CUIColumnInfo l_objAvailableColumnInfo= new CUIColumnInfo();
                ReturnDefaultProfile(ref l_objAvailableColumnInfo, this.Name);//Apply DefaultProfile


                m_objFrmUISelectFields = new CFrmUISelectFields(l_objAvailableColumnInfo, m_objColumnInfo);


                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;
                // ShowDialog blocks until the dialog closes. A form shown modally is not disposed
                // on close, so the next line disposes it.
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "m_ToolStripMenuItemSelectField_Click()", f_objException.Message, 1);
            }   
        }

       

        /// <summary>
        /// Rebuilds the columns from the chosen profile and rebinds m_objDataSet's first table when
        /// it has rows. Key, SymbolForChart and SeriesForChart are hidden whenever the profile
        /// contains them, whether or not data is bound.
        /// </summary>
        void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Unbinding first lets the columns be cleared and rebuilt without a live
                // DataSource.
                m_dgvGridView.DataSource = null;
                m_objColumnInfo = f_objColumnInfo;
                UpdateColumnProfileInGridView(m_objColumnInfo);
                if (m_objDataSet.Tables.Count != 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    // The table itself is bound here, while the refresh path binds its
                    // DefaultView. During the first-load phase m_objDataSet holds the copy made in
                    // CallBackOnMainThread.
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                    if (m_dgvGridView.Columns.Contains("Key"))
                        m_dgvGridView.Columns["Key"].Visible = false;
                    if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                        m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                    if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                        m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                    
                }
                else
                {
                    if (m_dgvGridView.Columns.Contains("Key"))
                        m_dgvGridView.Columns["Key"].Visible = false;
                    if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                        m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                    if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                        m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "m_objFrmUISelectFields_m_eventApplySelectFields()", f_objException.Message, 1);
            }
        }

        /// <summary>
        /// Exports the grid with a heading made of the form title, exchange, selected index and,
        /// when known, the last-update time. With exchange E1, index ALL and no time, the heading
        /// ends "Index &gt;&gt;E1 &gt;&gt; ALL". With no index selected, SelectedItem is null, the
        /// exception is logged and nothing is exported.
        /// </summary>
        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_lblLastUpdateTime.Text != "")
                {
                    SetExcelDataForProcess(m_dgvGridView, "Markets - Domestic Indices Weightage Index",  "Markets - Domestic Indices Weightage Index >>" + m_TPComboBoxExchange.Text + " >> " + m_ComboBoxIndex.SelectedItem.ToString() + ">>" + m_lblLastUpdateTime.Text);
                }
                else
                {
                    SetExcelDataForProcess(m_dgvGridView, "Markets - Domestic Indices Weightage Index", "Markets - Domestic Indices Weightage Index >>" + m_TPComboBoxExchange.Text + " >> " + m_ComboBoxIndex.SelectedItem.ToString());
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "exportToExcelToolStripMenuItem_Click()", f_objException.Message, 1);
            }
        }

        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView != null)
                {
                    // The dialog is stored in m_objVisualSettings before ShowDialog because the
                    // apply handler closes it through that field. FillSettingStructure seeds it
                    // with the grid's current look.
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog(); ;
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "m_ToolStripMenuItemVisualSettings_Click()", f_objException.Message, 1);
            }
        }

        /// <summary>
        /// Applies a stored settings structure at setup. Empty label colors fall back to the
        /// CUIConstants defaults, and a missing label font name or zero size falls back to Tahoma
        /// 12 bold. Empty header colors leave the current header colors. Only the grid Font is set
        /// here, not DefaultCellStyle.Font as the dialog path does.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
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

                System.Drawing.Font l_objFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName,
                                                f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_dgvGridView.Font = l_objFont;

                // Color.IsEmpty is true for the default Color value, which a structure holds when
                // no color was stored.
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
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    // (FontStyle)1 is FontStyle.Bold, so the fallback heading font is Tahoma 12
                    // point bold.
                    System.Drawing.Font l_objLableFont = new System.Drawing.Font("Tahoma",
                                                    Convert.ToSingle("12"), (System.Drawing.FontStyle)Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = l_objLableFont;
                }
                else
                {
                    System.Drawing.Font l_objLableFont1 = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = l_objLableFont1;
                }
                if (f_objVisualSettings.m_objColumnBackColor.IsEmpty == false)
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                if (f_objVisualSettings.m_objColumnForeColor.IsEmpty == false)
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                // The TextBox sizes its height to its font, so the panel is resized to match after
                // a font change.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmDomesticIndicesIndexWatch", "SetVisualSetting()", f_objException.Message, 1);
            }
        }
 
        /// <summary>
        /// Reads the grid's and heading's current colors and fonts into a new structure. On an
        /// exception the partly filled structure is still returned.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure l_objVisualSettings = new CVisualSettingStructure();
            try
            {
                l_objVisualSettings.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                l_objVisualSettings.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                l_objVisualSettings.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                l_objVisualSettings.m_strFontName = m_dgvGridView.Font.Name;
                l_objVisualSettings.m_nFontSize = m_dgvGridView.Font.Size;
                l_objVisualSettings.m_nFontStyle = m_dgvGridView.Font.Style;
                l_objVisualSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                l_objVisualSettings.m_stGridColor = m_dgvGridView.GridColor;
                l_objVisualSettings.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                l_objVisualSettings.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
                l_objVisualSettings.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                l_objVisualSettings.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                l_objVisualSettings.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                l_objVisualSettings.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                l_objVisualSettings.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;


            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmDomesticIndicesIndexWatch", "FillSettingStructure()", f_objException.Message, 1);
            }
            return l_objVisualSettings;
        }

        /// <summary>
        /// Handles the dialog's apply event. Unlike SetVisualSetting it applies every value as
        /// given, with no fallbacks for empty colors or fonts, and sets the font on the grid, its
        /// cells and its column headers. The structure becomes m_objVisualSettingWorkSpace, which
        /// zoom updates and the heading's LostFocus reads. When f_bSave is true it is also written
        /// to XML under this form's Name.
        /// </summary>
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
                System.Drawing.Font l_objFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName,
                                                f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_dgvGridView.Font = l_objFont;
                m_dgvGridView.DefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName,
                                                f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font(f_objVisualSettings.m_strFontName,
                                                f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // Closes the dialog that m_ToolStripMenuItemVisualSettings_Click is waiting on;
                // that method then disposes it.
                m_objVisualSettings.Close();
                if (f_bSave)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmDomesticIndicesIndexWatch", "m_objVisualSettings_SetNewVisualSettings()", f_objException.Message, 1);
            }
        }

        /// <summary>
        /// Repaints first, then builds the print heading from Tag, the selected exchange and index,
        /// and the update time if any. A null SelectedItem in either combo throws and is logged, so
        /// no preview appears.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                Refresh();
                string strProcessedFormHeaderName = "";
                if (m_lblLastUpdateTime.Text != "")
                {
                    strProcessedFormHeaderName = this.Tag.ToString() + " >> " + m_TPComboBoxExchange.SelectedItem.ToString() + " >>" + m_ComboBoxIndex.SelectedItem.ToString() + " >> " + m_lblLastUpdateTime.Text.ToString();
                }
                else
                {
                    strProcessedFormHeaderName = this.Tag.ToString() + " >> " + m_TPComboBoxExchange.SelectedItem.ToString() + " >>" + m_ComboBoxIndex.SelectedItem.ToString();
                }
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strProcessedFormHeaderName);
                PrintPreview();


            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "m_ToolStripMenuItemPrintPreview_Click()", f_objException.Message, 1);
            }

        }

        /// <summary>
        /// Uses the same heading as the preview handler, without the initial Refresh.
        /// </summary>
        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            try
            {
                string strProcessedFormHeaderName = "";
                if (m_lblLastUpdateTime.Text != "")
                {
                    strProcessedFormHeaderName = this.Tag.ToString() + " >> " + m_TPComboBoxExchange.SelectedItem.ToString() + " >>" + m_ComboBoxIndex.SelectedItem.ToString() + " >> " + m_lblLastUpdateTime.Text.ToString();
                }
                else
                {
                    strProcessedFormHeaderName = this.Tag.ToString() + " >> " + m_TPComboBoxExchange.SelectedItem.ToString() + " >>" + m_ComboBoxIndex.SelectedItem.ToString();
                }
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strProcessedFormHeaderName);
                Print();

            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "m_ToolStripMenuItemPint_Click()", f_objException.Message, 1);
            }

        }

        /// <summary>
        /// Export is enabled only when the grid has rows and CUIFunctions.ExportToExcel is true.
        /// The handler also saves the current size for the Title toggle. Its arguments are unused,
        /// which is why the grid's MouseDown handler can call it with nulls.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (m_dgvGridView.RowCount == 0)
                m_ToolStripMenuItemExportExcel.Enabled = false;
            else if (CUIFunctions.ExportToExcel == true)
                m_ToolStripMenuItemExportExcel.Enabled = true;
            else
                m_ToolStripMenuItemExportExcel.Enabled = false;
            m_objSavedWindowSize = Size;
        }

        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // The width is stored at the column's display position, matching the profile's
                // order. A null profile or a position past the end of m_objColumnAttr throws and
                // is logged.
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "m_dgvGridView_ColumnWidthChanged()", f_objException.Message, 1);
            }
        }

        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Clicking the header brings this window to the front.
                BringToFront();
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "m_PanelHeader_MouseUp()", f_objException.Message, 1);
            }
        }

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // m_bSetFocus is public. When it is false, one mouse-up skips BringToFront and
                // sets it back to true, so only that one click is affected.
                if (m_bSetFocus)
                {
                    BringToFront();
                }
                else
                {
                    m_bSetFocus = true;
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "m_dgvGridView_MouseUp()", f_objException.Message, 1);
            }
        }

        /// <summary>
        /// Applies a scroll-bar choice to the grid, stores it in the ScrollBars property, which
        /// SetAttributes passes back in, and checks the matching menu item. Every entry under the
        /// ScrollBars menu must be a ToolStripMenuItem for the foreach cast to hold.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;
                // Clearing all four first leaves exactly one checked after the switch.
                foreach (ToolStripMenuItem l_objToolStripMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    l_objToolStripMenuItem.Checked = false;
                }

                ScrollBars = f_objScrollBar;

                switch (f_objScrollBar)
                {
                    case System.Windows.Forms.ScrollBars.Both:
                        m_ToolStripMenuItemScrollBarBoth.Checked = true;
                        break;

                    case System.Windows.Forms.ScrollBars.None:
                        m_ToolStripMenuItemScrollBarNone.Checked = true;
                        break;

                    case System.Windows.Forms.ScrollBars.Horizontal:
                        m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                        break;

                    case System.Windows.Forms.ScrollBars.Vertical:
                        m_ToolStripMenuItemScrollBarVertical.Checked = true;
                        break;
                }

            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmDomesticIndicesIndexWatch", "SetScrollBars()", f_objException.Message, 1);
            }
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                // Each of the four scroll-bar items only forwards its choice to SetScrollBars.
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "m_ToolStripMenuItemScrollBarHorizontal_Click()", f_objException.Message, 1);
            }
        }

        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.None);

            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "m_ToolStripMenuItemScrollBarNone_Click()", f_objException.Message, 1);
            }
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);

            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "m_ToolStripMenuItemScrollBarVertical_Click()", f_objException.Message, 1);
            }
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);

            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "m_ToolStripMenuItemScrollBarBoth_Click()", f_objException.Message, 1);
            }
        }

        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Re-reads the profile after a column is dragged to a new position, so later width
                // changes land on the right display index and Select Fields starts from the new
                // order.
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "m_dgvGridView_ColumnDisplayIndexChanged()", f_objException.Message, 1);
            }
        }

        /// <summary>
        /// Sets up the window in a fixed order: Tag, columns, refresh timer wiring, context menu,
        /// menu states, visual settings, then the exchange combo, whose selection chain sends the
        /// first request. Scroll bars, heading text and label visibility are applied only if an
        /// exchange was added.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                // Tag is set first because the Title toggle and the print headings read it.
                Tag = "Markets - Domestic Indices Weightage Index";
                // A profile already present is kept; otherwise one is read by this form's Name.
                if (null == m_objColumnInfo)
                {
                    CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref l_objColumnInfo);
                    m_objColumnInfo = l_objColumnInfo;
                }
                UpdateColumnProfileInGridView(m_objColumnInfo);
                // Only wires the timer; CallBackOnMainThread starts it.
                StartRefreshTimer();
                ContextMenuStrip = m_ContextMenuStrip;
                // Each assignment raises CheckedChanged when it changes the item's state, so these
                // three lines apply the header, title and float state through their handlers.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

                // When VisualSettings is set, the structure applied is
                // m_objVisualSettingWorkSpace. Otherwise settings are read by this form's Name and
                // stored as m_objVisualSettingWorkSpace, which zoom and the heading's LostFocus
                // use.
                if(VisualSettings!=null)
                {
                    CVisualSettingStructure l_objWorkspaceSettings = m_objVisualSettingWorkSpace;
                    SetVisualSetting(l_objWorkspaceSettings);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }
               
                
                // This call selects an exchange, which fills and selects the index and starts the
                // first asynchronous cycle. A result of -1 means no exchange, and the rest of
                // setup is skipped.
                if (FillExchangeComboBox() == -1)
                {
                    return;
                }
                
                SetScrollBars(ScrollBars);
                // Setting Text raises TextChanged, which writes the same value back into
                // m_strLabel.
                m_TxtBoxLabel.Text = m_strLabel;

                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
               
                
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "SetAttributes()", f_objException.Message, 1);
            }
        }

        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Hiding the label panel lets the Fill-docked body take its space; SetAttributes
                // reads m_bIsLabelVisible back into the menu item.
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
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "m_ToolStripMenuItemLabel_CheckedChanged()", f_objException.Message, 1);
            }
        }

        /// <summary>
        /// Starts editing the heading. The placeholder is selected so typing replaces it, and the
        /// box takes menu colors while it is edited; LostFocus restores the shared colors.
        /// CharacterCasing is Upper, so the box holds only upper-case text, which is why it is
        /// compared with the upper-cased placeholder.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.SelectAll();
                }
                m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "m_TxtBoxLabel_MouseDown()", f_objException.Message, 1);
            }
        }

        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Return)
                {
                    // Enter moves focus to the body panel, which ends editing through LostFocus.
                    m_PanelBody.Focus();
                    return;
                }
                else if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                {
                    // KeyDown fires before the typed character is inserted, so clearing an exactly
                    // matching placeholder here makes the key start a fresh heading. Unlike
                    // MouseDown, the text is not trimmed before comparing.
                    m_TxtBoxLabel.Text = "";
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "m_TxtBoxLabel_KeyDown()", f_objException.Message, 1);
            }
        }

        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps m_strLabel in step with every edit; SetAttributes writes it back into the
                // box.
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "m_TxtBoxLabel_TextChanged()", f_objException.Message, 1);
            }
        }

        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                // m_objVisualSettingWorkSpace must be set, as SetAttributes does; when it is null
                // the exception is logged and the editing colors stay.
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "m_TxtBoxLabel_LostFocus()", f_objException.Message, 1);
            }
        }

        /// <summary>
        /// Collects distinct non-empty Key values from all grid rows and passes them to
        /// fireEventExportToMarketWatch. For the one exchange text tested below, each key is
        /// rebuilt; for any other exchange the list goes through CUIFunctions.InsertMsgCode first.
        /// </summary>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0)
                {
                    return;
                }
                m_objKeyArrayList.Clear();
                for (int i_nRowIndex = 0; i_nRowIndex < m_dgvGridView.Rows.Count; i_nRowIndex++)
                {
                    // Every row must have a column named Key, or the indexer throws and the whole
                    // export is abandoned and logged.
                    if (m_dgvGridView.Rows[i_nRowIndex].Cells["Key"].Value != null
                        && m_dgvGridView.Rows[i_nRowIndex].Cells["Key"].Value != "" &&
                        (!m_objKeyArrayList.Contains(m_dgvGridView.Rows[i_nRowIndex].Cells["Key"].Value)))
                    {
                        m_objKeyArrayList.Add(m_dgvGridView.Rows[i_nRowIndex].Cells["Key"].Value);
                    }
                }
                string l_strExchangeName = m_TPComboBoxExchange.Text;
                if (m_objKeyArrayList.Count != 0)
                {
                    if (l_strExchangeName == "BSE")
                    {
                        string l_strBseKey = "";
                        ArrayList exportArrayList = new ArrayList();
                        int i_nExchangeCode = 4;
                        int l_nNFTToken = 0;
                        int l_nInsType = 2;
                        // Each key must be a string with at least two '|' fields and a numeric
                        // second field. For "a|123|x|y" the second field gives 123, and removing
                        // both leading fields leaves "x|y", so the rebuilt key is "4|123|2|x|y". A
                        // key that fails these steps throws, and nothing is exported.
                        foreach (string l_strTemp in m_objKeyArrayList)
                        {
                            string[] strToken2;
                            strToken2 = l_strTemp.Split('|');
                            l_nNFTToken = Convert.ToInt32(strToken2[1]);
                            l_strBseKey = l_strTemp.Remove(0, l_strTemp.IndexOf('|') + 1);
                            l_strBseKey = l_strBseKey.Remove(0, l_strBseKey.IndexOf('|') + 1);
                            l_strBseKey = i_nExchangeCode + "|" + l_nNFTToken + '|' + l_nInsType + '|' + l_strBseKey;
                            exportArrayList.Add(l_strBseKey);
                        }
                        fireEventExportToMarketWatch(exportArrayList);
                    }
                    else
                    {
                        CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                        fireEventExportToMarketWatch(m_objKeyArrayList);
                    }
                }
                // Clearing again leaves the list empty for the next export.
                m_objKeyArrayList.Clear();
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "m_ToolStripMenuItemExportToMarketWatch_Click()", f_objException.Message, 1);
            }
        }

        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Refreshes the export state and the saved size as a menu opening would, since its
                // arguments are unused.
                m_ContextMenuStrip_Opening(null, null);
                DataGridView.HitTestInfo l_objHitTestInfo = m_dgvGridView.HitTest(e.X, e.Y);
                if (l_objHitTestInfo.RowIndex >= 0 && l_objHitTestInfo.ColumnIndex >= 0)
                {
                    // The column index is -1 on a row header, where the indexer would throw
                    // unhandled, because this handler has no try; so only a cell is selected.
                    m_dgvGridView[l_objHitTestInfo.ColumnIndex, l_objHitTestInfo.RowIndex].Selected = true;
                }
            }
        }

        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // The bitwise test accepts a left-button drag even when other buttons are also
                // held; m_DgvControl_MouseMove handles the drag, and the designer turns on
                // AllowDrop for the grid.
                if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
                {
                    m_DgvControl_MouseMove(sender, e);
                }
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "m_dgvGridView_MouseMove()", f_objException.Message, 1);
            }
        }

        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Raises the copy event with this window as the object; the cut handler below does
                // the same through fireEventCutObject.
                fireEventCopyObject(this);
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "m_ToolStripMenuItemCopyObject_Click()", f_objException.Message, 1);
            }
        }

        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "m_ToolStripMenuItemCutObject_Click()", f_objException.Message, 1);
            }
        }

        /// <summary>
        /// Finds the code for the selected index name in table 3 of the index-watch DataSet,
        /// refreshes the heading and sends a request. ALL sets index code 0 and operation code 1; a
        /// matching name sets its TERMINAL_COLUMN_NFTCODE value and operation code 1. With no
        /// match, or no IndexName column, both codes keep their earlier values.
        /// </summary>
        private void m_ComboBoxIndex_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int i_nNoOfRecord = 0;
                string strIndexName = "";
                i_nNoOfRecord = m_objDatasetIndexWatch.Tables[3].Rows.Count;
                for (int i = 0; i < i_nNoOfRecord; i++)
                {
                    if (m_objDatasetIndexWatch.Tables[3].Columns.Contains("IndexName"))
                    {

                        if (m_ComboBoxIndex.Text != "ALL")
                        {
                            // The loop does not stop at a match, so with duplicate names the last
                            // matching row's code wins.
                            if (m_ComboBoxIndex.Text == m_objDatasetIndexWatch.Tables[3].Rows[i]["IndexName"].ToString())
                            {
                                m_nIndexCode = Convert.ToInt32(m_objDatasetIndexWatch.Tables[3].Rows[i][TERMINAL_COLUMN_NFTCODE]);
                                m_nOperationCode = 1;
                            }
                        }
                        else
                        {
                            m_nIndexCode = 0;
                            m_nOperationCode = 1;
                        }
                    }
                }
                // Uses the combo text, with '&' doubled for the Label as in the constructor.
                strIndexName = m_ComboBoxIndex.Text;
                if (strIndexName.Contains("&"))
                {
                    strIndexName = strIndexName.Replace("&", "&&");
                }
                m_LabelIndexName.Text = "Index Weightage On Index [ " + strIndexName + " ]";


                // During first load m_bIsFormLoad is still true here, so this request's cycle
                // binds the constructor's weightage data instead of raising
                // m_objEventProcessRequest.
                FormAndProcessRequest();
                
            }
            catch (Exception f_objException)
            {
                CErrorLog.WriteLog("CFrmIndexWeightageDetails", "m_ComboBoxIndex_SelectedIndexChanged()", f_objException.Message, 1);
            }
        }

        /// <summary>
        /// Paints TOTAL rows light blue and bold. Grid row e.RowIndex is read as row e.RowIndex of
        /// m_objDataSet's first table, so grid and table must list rows in the same order. During
        /// first load m_objDataSet is a copy of the bound weightage data, so the rows line up.
        /// </summary>
        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1 && e.ColumnIndex > -1
                    && m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0
                    && m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SCOMPANY_NAME))
                {
                    // A row counts as TOTAL when any of the three columns holds that text. A
                    // missing nImpactonIndex column throws, and the empty catch lets painting
                    // continue unstyled.
                    if (Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex][TERMINAL_COLUMN_SCOMPANY_NAME]) == "TOTAL" || Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex][TERMINAL_COLUMN_NTODAYMKTCAP]) == "TOTAL" || Convert.ToString(m_objDataSet.Tables[0].Rows[e.RowIndex]["nImpactonIndex"]) == "TOTAL")
                    {
                        m_dgvGridView.Rows[e.RowIndex].DefaultCellStyle.ForeColor = System.Drawing.Color.LightBlue;
                        // The bold font uses the zoom size once a zoom has set m_nCurrentFont, and
                        // the grid font size before that; for example, after one zoom in from 8 it
                        // is 10 point bold.
                        m_dgvGridView.Rows[e.RowIndex].DefaultCellStyle.Font = new System.Drawing.Font(m_dgvGridView.Font.FontFamily, m_nCurrentFont == 0 ? m_dgvGridView.Font.Size : m_nCurrentFont, (m_dgvGridView.Font.Style | FontStyle.Bold));


                    }

                }
            }
            catch (Exception)
            {

            }
        }

       
       #region Delegate Methods
        /// <summary>
        /// Request Feed for window on separate thread(Background) 
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            // The first pass only cleans the constructor's weightage DataSet and fetches nothing;
            // later passes fetch through m_objEventProcessRequest.
            if (m_bIsFormLoad)
            {
                if (m_objDataSetIndexWeightageDetails.Tables.Count > 0)
                {
                    SetZeroToBlank(ref m_objDataSetIndexWeightageDetails);
                }
               
            }
            else
            {
                // The lock is taken on the DataSet referenced at entry. The ref parameter lets the
                // handler store a different DataSet in m_objDataSet, and CallBackOnMainThread
                // locks whatever the field references when it runs.
                lock (m_objDataSet)
                {
                    // With no subscriber nothing is fetched, and the callback rebinds whatever
                    // m_objDataSet already holds.
                    if (m_objEventProcessRequest != null)
                    {
                        m_objEventProcessRequest(this, m_stRequestStructure, ref m_objDataSet);
                        if (m_objDataSet != null && m_objDataSet.Tables.Count > 0)
                        {
                            // Zero cells are blanked after every fetch, before the callback binds
                            // them.
                            SetZeroToBlank(ref m_objDataSet);
                        }
                    }
                }
            }
            
        }

        /// <summary>
        /// Thread Call Back method for Request Feed on separate thread (Main Thread)
        /// </summary>
        public override void CallBackOnMainThread()
        {
             // An exception anywhere in this method skips the timer restart at its end and is not
             // logged.
             try
            {
               
                // The first pass binds the constructor's data and sets the update time, heading
                // and title; later passes only rebind m_objDataSet.
                if (m_bIsFormLoad)
                {
                    lock (m_objDataSetIndexWeightageDetails)
                    {
                        // The copy gives CellPainting and Select Fields their own rows to read.
                        // Later refreshes replace m_objDataSet without touching the constructor's
                        // DataSet, which stays bound until then.
                        m_objDataSet = m_objDataSetIndexWeightageDetails.Copy();
                        if (m_objDataSetIndexWeightageDetails.Tables.Count > 0)
                        {
                            // Setting DataSource to null before assigning makes the grid drop its
                            // old binding and rebind; with AutoGenerateColumns off, only the
                            // profile's columns are filled.
                            m_dgvGridView.DataSource = null;
                            m_dgvGridView.DataSource = m_objDataSetIndexWeightageDetails.Tables[0].DefaultView;
                           
                        }
                        

                        // Table 4 of the index-watch DataSet carries the message time stamp. Row 0
                        // is read without checking the row count; an exception here is
                        // logged so the rest of the load still runs.
                        try
                        {
                        if (m_objDatasetIndexWatch.Tables[4].Columns.Contains(TERMINAL_COLUMN_NMSG_TIME_STAMP))
                        {
                            if (m_objDatasetIndexWatch.Tables[4].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString() != "")
                            {

                                // The stamp is shifted by LORVADEX_TIME_ZONE_OFFSET seconds and
                                // formatted as "dd-MMMM-yyyy HH:mm". For example, an offset of
                                // 3600 turns 09:15 into 10:15.
                                m_strLastUpdateTime = Convert.ToDateTime(m_objDatasetIndexWatch.Tables[4].Rows[0][TERMINAL_COLUMN_NMSG_TIME_STAMP].ToString()).AddSeconds(TickerPlant_Common.CCommonConstants.LORVADEX_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                

                                // The " IST" suffix is appended only when the offset is 0, so a
                                // shifted time carries no suffix.
                                if (TickerPlant_Common.CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                                {

                                    m_strLastUpdateTime = m_strLastUpdateTime + " IST";

                                }
                            }
                            else
                            {
                                // An empty stamp gives an empty label, which also drops the time
                                // from the print and export headings.
                                m_strLastUpdateTime = "";
                            }
                            // Only this first-load branch writes the label, so later refreshes
                            // keep the first time shown.
                            m_lblLastUpdateTime.Text = m_strLastUpdateTime;


                        }
                        }
                        catch (Exception f_objException)
                        {
                            CErrorLog.WriteLog("CFrmIndexWeightageDetails", "CallBackOnMainThread()", f_objException.Message, 1);
                        }
                        {
                            // Rebuilt from the constructor's index name with '&' doubled,
                            // replacing the heading that the index combo handler set.
                            string strIndexName=m_strIndexName;
                            if (strIndexName.Contains("&"))
                            {
                                strIndexName = strIndexName.Replace("&", "&&");
                            }
                            m_LabelIndexName.Text = "Index Weightage On Index [ " + strIndexName + " ]";
                        }
                        // The same text the Title toggle restores from Tag.
                        this.Text = "Markets - Domestic Indices Weightage Index";
                    }

                    // Cleared after binding, so the next pass, started by the timer tick, takes
                    // the request branch.
                    m_bIsFormLoad = false;
                }
                else
                {
                     lock (m_objDataSet)
                    {
                    // Without any table the grid is left unbound and shows no rows.
                    if (m_objDataSet.Tables.Count != 0)
                    {
                        m_dgvGridView.DataSource = null;
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0].DefaultView;
                       
                    }
                    else
                    {
                        m_dgvGridView.DataSource = null;
                    }
                    }
                }
                // This runs on both branches. It hides m_PanelFront and calls m_objRefreshTimer.Start() once the
                // grid is bound, which pairs with the m_objRefreshTimer.Stop() in the tick handler.
                m_PanelFront.Visible = false;
                m_objRefreshTimer.Start(); 
            }
            catch (Exception)
            {
            }
        }
       #endregion

        #region EventHandler/Delegate
        /// <summary>
        /// EventHandler/Delegate
        /// </summary>
        /// <param name="f_objWindow"></param>
        /// <param name="f_stInfoFeedRequestStructure"></param>
        /// <param name="m_objDataSet"></param>
        public delegate void m_objProcessRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure, ref System.Data.DataSet m_objDataSet);
        #endregion
      
    }
}
