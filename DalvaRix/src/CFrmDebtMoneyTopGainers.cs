/*
 * Shows a grid of instruments whose price or yield rose, loaded through the base form's
 * asynchronous request path and requested again 90 seconds after each response. Filling the
 * exchange combo in SetAttributes starts a chain of SelectedIndexChanged handlers that fills
 * instrument type, instrument name and book indicator in turn and ends in FormAndProcessRequest.
 * That method stores the request in m_stRequestStructure, and ProcessWebRequest clears the shared
 * m_objDataSet. ProcessFunctionAsync fills the dataset under a lock and adds chart keys.
 * CallBackOnMainThread builds display descriptions, filters and sorts the table's DefaultView in
 * BindGridView, updates the title and restarts the refresh timer. Context menu items pass the
 * hidden Key column of grid rows to chart, quote, time-and-sales, market watch and bond views
 * through base-class events.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;


using FennoRel;
using TickerPlant_UI;
using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_NSE;
using TickerPlant_BSE;


namespace DalvaRix
{
    public partial class CFrmDebtMoneyTopGainers : frmUIBaseAsync
    {
        #region Function

        /// <summary>
        /// Builds the designer controls, then sizes the form from the base's stored width and
        /// height and applies the base grid and chart/market-watch settings. It also records the
        /// grid's starting Y position and the current window size. Any exception is written to the
        /// error log at level 3, and construction still completes.
        /// </summary>
        public CFrmDebtMoneyTopGainers()
        {
            InitializeComponent();
            try
            {
                // m_nWidth and m_nHeight come from the base class: the window's own, the designer client
                // size.
                Size = new Size(m_nWidth, m_nHeight);
                SetGridProperties(m_dgvGridView, false);

                SetUIChartAndMarketWatchProperties(true, true, true, true);

                // The grid fills its panel and sits at (0, 0), so the Y offset recorded here is 0
                // unless the base settings above moved it.
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;

                // m_objWindowTitleSize is the size the Title menu handler restores after the
                // caption is shown or hidden. It is captured again in Load and each time the
                // context menu opens.
                m_objWindowTitleSize = this.Size;

            }
            catch (Exception err)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmDebtMoneyTopGainers()", err.Message, 3);
            }
        }

        /// <summary>
        /// Function for Getting Name of Window 
        /// </summary>
        /// <returns></returns>
        public string GetWindowName()
        {
            // Returns a fixed identifier equal to the class name, so the result does not follow
            // any later change to the form's Name property.
            return "CFrmDebtMoneyTopGainers";
        }

        /// <summary>
        /// On a fresh open, SetAttributes sets up columns, visual settings and the combo chain that
        /// sends the first request. When the base reports a workspace load, SetAttributes is
        /// skipped. A maximized window instead has its restore size and location reset to the
        /// defaults. The flag is cleared at the end, so it reads false from then on.
        /// </summary>
        private void CFrmDebtMoneyTopGainers_Load(object sender, EventArgs e)
        {
            m_objWindowTitleSize = this.Size;
            if (!CheckWorkSpaceLoad)
            {
                SetAttributes();
            }
            else
            {
                if (m_bMaximize)
                {
                    m_objRestoreSize = m_objDefaultSize;
                    m_objLocation = m_objDefaultLocation;
                }
            }
            CheckWorkSpaceLoad = false;
        }

        /// <summary>
        /// fills combo box with exchange names
        /// </summary>
        /// <returns></returns>
        private short FillExchangeComboBox()
        {
            // Items are cleared first so that a repeated call does not leave duplicate exchange
            // entries.
            m_TPComboBoxExchange.Items.Clear();
            // nValue stays -1 unless an added exchange string equals m_strPreferredExchange. It
            // only decides between choosing index 0 and choosing the preferred text below.
            short nValue = -1;

            string strExchange = "";

            // Five privilege checks follow, all for segment 24 with second arguments 1 to 5, and
            // each adds the same segment string. The Contains test keeps the combo to a single
            // entry, so any one allowed privilege is enough to list the exchange.
            if (1 == CUIFunctions.IsUserPrivilegesAllowed(24, 1))
            {

                strExchange = CCommonFunctions.GetStringForSegment(24);

                if (!m_TPComboBoxExchange.Items.Contains(strExchange))
                {
                    m_TPComboBoxExchange.Items.Add(strExchange);
                    if (0 == strExchange.CompareTo(m_strPreferredExchange))
                    {
                        nValue = 24;
                    }
                }

            }
            if (1 == CUIFunctions.IsUserPrivilegesAllowed(24, 2))
            {

                strExchange = CCommonFunctions.GetStringForSegment(24);

                if (!m_TPComboBoxExchange.Items.Contains(strExchange))
                {
                    m_TPComboBoxExchange.Items.Add(strExchange);
                    if (0 == strExchange.CompareTo(m_strPreferredExchange))
                    {
                        nValue = 24;
                    }
                }

            }
            if (1 == CUIFunctions.IsUserPrivilegesAllowed(24, 3))
            {

                strExchange = CCommonFunctions.GetStringForSegment(24);

                if (!m_TPComboBoxExchange.Items.Contains(strExchange))
                {
                    m_TPComboBoxExchange.Items.Add(strExchange);
                    if (0 == strExchange.CompareTo(m_strPreferredExchange))
                    {
                        nValue = 24;
                    }
                }

            }
            if (1 == CUIFunctions.IsUserPrivilegesAllowed(24, 4))
            {

                strExchange = CCommonFunctions.GetStringForSegment(24);

                if (!m_TPComboBoxExchange.Items.Contains(strExchange))
                {
                    m_TPComboBoxExchange.Items.Add(strExchange);
                    if (0 == strExchange.CompareTo(m_strPreferredExchange))
                    {
                        nValue = 24;
                    }
                }

            }
            if (1 == CUIFunctions.IsUserPrivilegesAllowed(24, 5))
            {

                strExchange = CCommonFunctions.GetStringForSegment(24);

                if (!m_TPComboBoxExchange.Items.Contains(strExchange))
                {
                    m_TPComboBoxExchange.Items.Add(strExchange);
                    if (0 == strExchange.CompareTo(m_strPreferredExchange))
                    {
                        nValue = 24;
                    }
                }

            }          

            // When no privilege is allowed, the combo is empty. The -1 result makes SetAttributes
            // stop before it applies the radio buttons, scroll bars and label.
            if (m_TPComboBoxExchange.Items.Count <= 0)
            {
                return -1;
            }
            else
            {


                // A stored ExchangeName takes precedence over the preferred exchange. Setting Text
                // or SelectedIndex on this drop-down list raises SelectedIndexChanged, which fills
                // the instrument type combo and continues the chain. If the text matches no item,
                // the selection stays at -1 and the chain does not start.
                if ((ExchangeName != "") && (ExchangeName != null))
                {
                    m_TPComboBoxExchange.Text = ExchangeName;
                }
                else
                {
                    // Example: when the preferred exchange equals the listed string, nValue is 24
                    // and the combo is set by that text. Any other preferred value leaves nValue
                    // at -1, and index 0 is chosen.
                    if (nValue == -1)
                    {
                        m_TPComboBoxExchange.SelectedIndex = 0;
                    }
                    else
                    {
                        if (0 == m_strPreferredExchange.CompareTo(""))
                        {
                            m_TPComboBoxExchange.SelectedIndex = 0;
                        }
                        else
                        {
                            m_TPComboBoxExchange.Text = (m_strPreferredExchange);
                        }
                    }
                }
                // 0 means at least one exchange was listed, whether or not a selection actually
                // took effect.
                return 0;
            }
        }

        /// <summary>
        /// fills combo box with InstrumentType 
        /// </summary>
        /// <returns></returns>
        private short FillInstrumentTypeComboBox(int f_nSegmentId)
        {
            try
            {

                // Cleared so that a newly chosen segment does not keep items from an earlier one.
                m_TPComboIntrumentType.Items.Clear();


                string strInstrumentShortDescription = "";

                int nSegment = f_nSegmentId;
                // Only the CCIL segment lists an instrument type, and only when privilege 1 for
                // that segment is allowed. GetStringForInstrument writes the short description
                // into the ref string. For any other segment the combo stays empty.
                switch (nSegment)
                {
                    case (int)MsgIndices.SEGMENT_ID.SEGMENT_CCIL:
                        {

                            if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)MsgIndices.SEGMENT_ID.SEGMENT_CCIL, 1))
                            {
                                CCommonFunctions.GetStringForInstrument((int)MsgIndices.SEGMENT_ID.SEGMENT_CCIL, 1,ref strInstrumentShortDescription);
                                m_TPComboIntrumentType.Items.Add(strInstrumentShortDescription);

                            }

                            break;
                        }
                }


                // The combo holds at most one item, so index 0 is selected either way, and a
                // stored InstrumentType only matters if it matches that item. The selection raises
                // SelectedIndexChanged, which fills the instrument name combo. On an empty combo,
                // setting index 0 throws, and the catch ends the method before the filter criteria
                // are updated.
                if ((InstrumentType != "") && (InstrumentType != null))
                {
                    m_TPComboIntrumentType.Text = InstrumentType;
                    m_TPComboIntrumentType.SelectedIndex = 0;
                }
              
                else
                {
                    m_TPComboIntrumentType.SelectedIndex = 0;
                }

                // Records the chosen type in the base's m_stFilterCriteria. The instrument name,
                // book indicator and price/yield handlers in this form record their choices there
                // too.
                m_stFilterCriteria.m_strInstrumentType = m_TPComboIntrumentType.Text;
            }
            catch (Exception err)
            {
            }
            // Every path returns 0, including the one through the catch.
            return 0;
        }

        /// <summary>
        /// Fills combobox with instrument names
        /// </summary>
        private short FillInstrumentNameComboBox(string f_strInstrumentType)
        {

            string strInstrumentType = f_strInstrumentType;
            // Only the NDSOM instrument type gets a name list: ALL plus three names.
            // GetFilterCondition treats ALL as no name filter. Any other type leaves this combo
            // unchanged and returns 0.
            switch (strInstrumentType)
            {
                case "NDSOM":
                    m_TPComboInstrumentName.Items.Clear();
                    m_TPComboInstrumentName.Items.Add("ALL");
                    m_TPComboInstrumentName.Items.Add("SG");
                    m_TPComboInstrumentName.Items.Add("CG");
                    m_TPComboInstrumentName.Items.Add("TB");

                    if (m_TPComboInstrumentName.Items.Count <= 0)
                    {
                        return -1;
                    }
                    // A stored InstrumentName is applied by its text. Otherwise ALL at index 0 is
                    // selected. Either selection raises SelectedIndexChanged, which fills the book
                    // indicator combo on first use.
                    if ((InstrumentName != "") && (InstrumentName != null))
                    {
                        m_TPComboInstrumentName.Text = InstrumentName;
                    }
                    else
                    {
                        m_TPComboInstrumentName.SelectedIndex = 0;
                    }
                    break;
            }

            return 0;

        }

        /// <summary>
        /// fills combobox with book indicator
        /// </summary>
        private short FillBookIndicatorCombBox()
        {
            // These four display names are mapped to feed values in GetFilterCondition. The
            // comparisons there use the LORVADEX_BOOK_INDICATOR_REGULAR_VALUE and ODDLOT_VALUE
            // fields, not these display texts.
            m_TPComboBookIndicator.Items.Clear();

            m_TPComboBookIndicator.Items.Add("REGULAR");
            m_TPComboBookIndicator.Items.Add("ODDLOT");
            m_TPComboBookIndicator.Items.Add("WI REGULAR");
            m_TPComboBookIndicator.Items.Add("WI ODDLOT");
            if (m_TPComboBookIndicator.Items.Count <= 0)
            {
                return -1;
            }
            // Selecting an entry raises SelectedIndexChanged, whose handler calls
            // FormAndProcessRequest. This is the step in the fill chain that sends the first
            // request. Without a stored BookIndicator, REGULAR is chosen.
            if ((BookIndicator != "") && (BookIndicator != null))
            {
                m_TPComboBookIndicator.Text = BookIndicator;
            }
            else
            {
                m_TPComboBookIndicator.SelectedIndex = 0;
            }
            return 0;
        }

        /// <summary>
        /// Builds a DataView RowFilter expression from the book indicator and instrument name
        /// choices; BindGridView then appends the price or yield terms. Example: REGULAR with name
        /// ALL gives "[sBookIndicator] ='RGLR' AND [sMarketType] NOT LIKE 'WHIS'". No book
        /// selection with name CG gives "sInstrumentValue = 'CG'". On any exception an empty string
        /// is returned, which adds no filter.
        /// </summary>
        private string GetFilterCondition()
        {
            try
            {
                string strInstrumentName = "";
                // A combo with no selection leaves its string empty, so that field adds no
                // condition.
                if (m_TPComboInstrumentName.Items.Count > 0)
                {
                    if (m_TPComboInstrumentName.SelectedItem != null)
                        strInstrumentName = m_TPComboInstrumentName.SelectedItem.ToString();
                }
                string strBookIndicator = "";
                if (m_TPComboBookIndicator.Items.Count > 0)
                {
                    if (m_TPComboBookIndicator.SelectedItem != null)
                        strBookIndicator = m_TPComboBookIndicator.SelectedItem.ToString();
                }

                StringBuilder strCondition = new StringBuilder("");

                if (strBookIndicator != "")
                {
                    // The WI entries reuse the REGULAR and ODDLOT book values and differ only by
                    // requiring sMarketType 'WHIS'. The plain entries exclude that market type; a
                    // NOT LIKE pattern without wildcards matches the exact value.
                    if (strBookIndicator == "REGULAR")
                    {                       
                        strCondition.Append("[sBookIndicator] ='" + LORVADEX_BOOK_INDICATOR_REGULAR_VALUE + "' AND [sMarketType] NOT LIKE 'WHIS'");
                    }
                    else if (strBookIndicator == "ODDLOT")
                    {                       
                        strCondition.Append("[sBookIndicator] ='" + LORVADEX_BOOK_INDICATOR_ODDLOT_VALUE + "' AND [sMarketType] NOT LIKE 'WHIS'");
                    }
                    else if (strBookIndicator == "WI REGULAR")
                    {
                        
                            strCondition.Append("[sBookIndicator] ='" + LORVADEX_BOOK_INDICATOR_REGULAR_VALUE + "' AND [sMarketType] ='WHIS'");
                        
                    }
                    else if (strBookIndicator == "WI ODDLOT")
                    {
                       
                            strCondition.Append("[sBookIndicator] ='" + LORVADEX_BOOK_INDICATOR_ODDLOT_VALUE + "' AND [sMarketType] ='WHIS'");
                        
                    }

                }
                // ALL and an empty name add no instrument condition. When a book condition already
                // exists, the name condition is appended after it with "and".
                if (strInstrumentName != "ALL" && strInstrumentName != "")
                {
                    if (strCondition.ToString() == "")
                        strCondition.Append("sInstrumentValue = '" + strInstrumentName + "'");
                    else
                        strCondition.Append("and sInstrumentValue = '" + strInstrumentName + "'");
                }
                return strCondition.ToString();
            }//End of try
            catch (Exception e)
            {
                int i = 0;
                string a = e.Message;
                return "";
            }//End of catch(Exception)
        }

        /// <summary>
        /// Sets the sort and RowFilter on the first table's DefaultView and points the grid at that
        /// view, so rows are filtered in place without copying. Because the DefaultView belongs to
        /// the table, its sort and filter persist until the next call. The method also reads the
        /// last-update time from the second table. On every path that does not throw, it finishes
        /// with CheckVisiblity, even when there is no data.
        /// </summary>
        private void BindGridView()
        {
            try
            {
                if (m_objDataSet != null)
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        if (m_objDataSet.Tables[0].Rows.Count > 0)
                        {
                           
                            string strCondition = "";
                            strCondition = GetFilterCondition();
                            DataView dv = new DataView();

                            // dv now refers to the table's own DefaultView, so the Sort and
                            // RowFilter set below stay on the view the table keeps.
                            dv = m_objDataSet.Tables[0].DefaultView;

                            // By price keeps rows with a positive %Change and cSymbolType 'P',
                            // largest change first. Example: P rows with %Change 1.5, -0.2 and 0.7
                            // appear as 1.5, then 0.7. If either column is missing, no sort or
                            // price terms are added, and only the GetFilterCondition terms apply.
                            if (m_RadioButtonByPrice.Checked)
                            {
                                m_stFilterCriteria.m_bPrice = true;
                                m_stFilterCriteria.m_bYield = false;
                                if (m_objDataSet.Tables[0].Columns.Contains("%Change") && m_objDataSet.Tables[0].Columns.Contains("cSymbolType"))
                                {
                                    if (m_objDataSet.Tables[0].Columns.Contains("%Change"))
                                    {
                                        dv.Sort = "[%Change] DESC";
                                        if (strCondition == "")
                                        {
                                            strCondition = "[%Change] > 0 AND [cSymbolType] = 'P'";
                                        }
                                        else
                                        {
                                            strCondition += " AND [%Change] > 0 AND [cSymbolType] = 'P'";
                                        }
                                    }
                                }
                            }
                            else if(m_RadioButtonByYield.Checked)
                            {
                                // By yield uses %ChangeYield and cSymbolType 'Y' in the same way.
                                // The outer test still requires %Change and cSymbolType, and the
                                // sort and filter are added only when %ChangeYield also exists.
                                m_stFilterCriteria.m_bPrice = false;
                                m_stFilterCriteria.m_bYield = true;
                                if (m_objDataSet.Tables[0].Columns.Contains("%Change") && m_objDataSet.Tables[0].Columns.Contains("cSymbolType"))
                                {
                                    if ( m_objDataSet.Tables[0].Columns.Contains("%ChangeYield"))
                                    {
                                        dv.Sort = "[%ChangeYield] DESC";
                                        if (strCondition == "")
                                        {
                                            strCondition = "[%ChangeYield] > 0 AND [cSymbolType] = 'Y'";
                                        }
                                        else
                                        {
                                            strCondition += " AND [%ChangeYield] > 0 AND [cSymbolType] = 'Y'";
                                        }
                                    }
                                }
                            }

                            // When the condition is empty, the view keeps whatever RowFilter an
                            // earlier call left on it.
                            if (strCondition != "")
                                dv.RowFilter = strCondition;

                            if (dv != null)
                            {
                                // Clearing DataSource first makes the grid bind again, even though
                                // dv is the same DefaultView object as on the previous call.
                                m_dgvGridView.DataSource = null;
                                m_dgvGridView.DataSource = dv;
                                // CreateChartKey's helper columns are read by the chart, quote and
                                // export handlers but are never shown. Each branch hides them
                                // whenever the grid has them.
                                if (m_dgvGridView.Columns.Contains("Key"))
                                    this.m_dgvGridView.Columns["Key"].Visible = false;
                                if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                                    this.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                                if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                                    this.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                            }
                            // The last-update time comes from row 0 of the second table, when it
                            // exists and has an nMsgTimeStamp column.
                            if (m_objDataSet.Tables[0].Rows.Count > 0)
                            {
                                if (m_objDataSet.Tables.Count > 1)
                                {
                                    if (m_objDataSet.Tables[1].Columns.Count > 0)
                                    {
                                        if (m_objDataSet.Tables[1].Columns.Contains("nMsgTimeStamp"))
                                        {
                                            if (m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                            {
                                                // The stamp is shifted by LORVADEX_TIME_ZONE_OFFSET
                                                // seconds and formatted as day, full month name,
                                                // year and 24-hour time. " IST" is appended only
                                                // when the offset is 0. An empty stamp clears the
                                                // text. Without a second table, the value set by
                                                // ProcessWebRequest, which is empty, stays in place.
                                                m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString()).AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                                m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                                if (CCommonConstants.LORVADEX_TIME_ZONE_OFFSET == 0)
                                                {
                                                    m_strLastUpdateTime += " IST";
                                                }
                                            }
                                            else
                                            {
                                                m_strLastUpdateTime = "";
                                            }
                                        }
                                    }
                                }
                            }

                        }
                        else
                        {
                            // The table exists but has no rows, for example right after
                            // ProcessWebRequest cleared it. The grid is not rebound and keeps the
                            // same, now empty, view.
                            if (m_dgvGridView.Columns.Contains("Key"))
                                this.m_dgvGridView.Columns["Key"].Visible = false;
                            if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                                this.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                            if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                                this.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                        }
                    }
                    else
                    {
                        // No table has arrived yet, so there is nothing to bind.
                        if (m_dgvGridView.Columns.Contains("Key"))
                            this.m_dgvGridView.Columns["Key"].Visible = false;
                        if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                            this.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                        if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                            this.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                    }
                // This runs even when nothing was bound, so the price/yield column split always
                // follows the radio buttons.
                CheckVisiblity();
            }
            catch (Exception ex)
            {
                string strMsg = ex.Message;
                int i = 0;
            }
        }

        private void CheckVisiblity()
        {
            try
            {
                // Columns that the profile lacks are skipped, so the remaining columns are still
                // switched.
                if (m_RadioButtonByYield.Checked)
                {
                    SetColumnVisible("InstrumentDescription", true);
                    SetColumnVisible("nLastTradedPrice", false);
                    SetColumnVisible("nClosePrice", false);
                    SetColumnVisible("nNetChange", false);
                    SetColumnVisible("%Change", false);
                    SetColumnVisible("nLastTradedYield", true);
                    SetColumnVisible("nCloseYield", true);
                    SetColumnVisible("nNetChangeYield", true);
                    SetColumnVisible("%ChangeYield", true);
                }
                else
                {
                    SetColumnVisible("InstrumentDescription", true);
                    SetColumnVisible("nLastTradedPrice", true);
                    SetColumnVisible("nClosePrice", true);
                    SetColumnVisible("nNetChange", true);
                    SetColumnVisible("%Change", true);
                    SetColumnVisible("nLastTradedYield", false);
                    SetColumnVisible("nCloseYield", false);
                    SetColumnVisible("nNetChangeYield", false);
                    SetColumnVisible("%ChangeYield", false);
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Guarded by Contains because the grid's columns come from the user's column profile and
        /// may not include this name.
        /// </summary>
        private void SetColumnVisible(string f_strColumnName, bool f_bVisible)
        {
            if (m_dgvGridView.Columns.Contains(f_strColumnName))
                this.m_dgvGridView.Columns[f_strColumnName].Visible = f_bVisible;
        }

        private void FillSymbolComboBox()
        {

        }

        private void FillSettleMentIndicatorComboBox()
        {

        }

       

        /// <summary>
        /// KeyPreview is set in the designer, so these keys reach the form even while the grid has
        /// focus. Escape closes the form. Ctrl with the numpad or main-row plus or minus calls the
        /// zoom handlers. Because &amp;&amp; binds tighter than ||, each side of the test is a
        /// Ctrl+key pair.
        /// </summary>
        private void CFrmDebtMoneyTopGainers_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                if (e.Control && e.KeyCode == Keys.Add || e.Control && e.KeyCode == Keys.Oemplus)
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.Subtract || e.Control && e.KeyCode == Keys.OemMinus)
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception Err)
            {

                CErrorLog.WriteLog("CFrmDebtMoneyTopGainers", "CFrmDebtMoneyTopGainers_KeyDown()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Stops the refresh timer so that no Tick calls FormAndProcessRequest after the form has
        /// closed.
        /// </summary>
        public void CFrmDebtMoneyTopGainers_FormClosed(object sender, FormClosedEventArgs e)
        {
          
            m_objRefreshTimer.Stop();

        }
        #endregion

        #region Event Handler
        /// <summary>
        /// On the first selection the book indicator combo is still empty, so it is filled, and its
        /// own selection change sends the request. Later changes send a new request only after a
        /// response has created a table. The chosen name is applied as a row filter when that
        /// response is bound.
        /// </summary>
        private void m_TPComboInstrumentName_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_stFilterCriteria.m_strInstrumentName = m_TPComboInstrumentName.Text;

            if (m_TPComboBookIndicator.SelectedIndex == -1)
            {
                if (-1 == FillBookIndicatorCombBox())
                {
                    return;
                }

            }
            else
            {
                if (m_objDataSet != null && m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0] != null)
                    FormAndProcessRequest();
            }           
        }

        /// <summary>
        /// Any valid book selection sends a new request. The choice itself is applied as a row
        /// filter by GetFilterCondition when the response is bound.
        /// </summary>
        private void m_TPComboBookIndicator_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_stFilterCriteria.m_strBookIndicator = m_TPComboBookIndicator.Text;

            if (m_TPComboBookIndicator.SelectedIndex != -1)
            {

                FormAndProcessRequest();
            }
        }

        /// <summary>
        /// Builds the request from the exchange combo alone. The segment id is looked up from the
        /// exchange text, the instrument type is fixed at 1, and the message code is the CCIL
        /// top-gainers touchline code. User id and key stay null. The structure is kept in
        /// m_stRequestStructure because ProcessFunctionAsync reads it later. Nothing is sent when
        /// no exchange is selected, since nSegmentId then stays 0.
        /// </summary>
        public void FormAndProcessRequest()
        {
            string strExchange = "";
            
            string strInstrumentType = "";
          
            int nSegmentId = 0 ;
            int nInstrumentType = 0;

            strExchange = m_TPComboBoxExchange.Text;
            if (strExchange != "")
            {
                nSegmentId = CUIFunctions.GetSegmentIdForString(strExchange);

            }
            strInstrumentType = m_TPComboIntrumentType.Text.ToString();
            
            nInstrumentType = 1;

            m_stRequestStructure = new TickerPlant_UI.tagInfoFeedRequestStructure();
            m_stRequestStructure.l_btUserId = null;
            m_stRequestStructure.l_btUserKey = null;
            m_stRequestStructure.l_nMsgCode = (short)WebServiceConstant.MsgCode.CCIL_RBI_TOP_OF_GAINERS_IS_TOUCHLINE_RESPONSE_MSG;

            if (nSegmentId > 0 && nInstrumentType > 0)
            {
                m_stRequestStructure.l_nSegmentId = nSegmentId;
                m_stRequestStructure.l_nInstrumentType = nInstrumentType;
                this.ProcessWebRequest(this, m_stRequestStructure);
            }
        }

        /// <summary>
        /// Resets the last-update text, empties the shared dataset and starts the base's
        /// asynchronous process. DataSet.Clear removes rows but keeps tables and columns, so the
        /// handlers' tests for an existing table stay true after the first response. Exceptions are
        /// caught and dropped.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                m_strLastUpdateTime = "";

                // The same object is locked by ProcessFunctionAsync, CreateChartKey and
                // CallBackOnMainThread, so this clear does not overlap a fill or bind that holds
                // the lock.
                lock (m_objDataSet)
                {
                    m_objDataSet.Clear();
                }

                StartAsyncProcess();
            }
            catch (Exception Err)
            {
            }
        }

        /// <summary>
        /// Only wires the Tick handler and sets a 90000 ms (90 s) interval. CallBackOnMainThread
        /// starts the timer for the first time after a response. Each call adds another Tick
        /// handler; SetAttributes is its only caller in this form.
        /// </summary>
        private void StartRefreshTimer()
        {
            m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
            m_objRefreshTimer.Interval = 90000;
        }

        /// <summary>
        /// Stopping first keeps the timer from firing again while the request is in flight.
        /// CallBackOnMainThread restarts it, so refreshes are spaced 90 s after each response
        /// rather than on a fixed clock. If FormAndProcessRequest sends nothing, the timer stays
        /// stopped.
        /// </summary>
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                m_objRefreshTimer.Stop();
                FormAndProcessRequest();
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog("CFrmDebtMoneyTopGainers", "m_objRefreshTimer_Tick()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Function is used to update column profile to grid view.
        /// </summary>
        /// <param name="f_objColumnInfo">Column info structure refference, used for storing column profile info.</param>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            // Existing columns are removed and auto-generation is turned off, so only the first
            // m_nNoOfSelectedColumns profile entries become columns. Each column's name is
            // ASCII-decoded from m_btName and also used as its DataPropertyName, which binds it to
            // the DataTable column of that name. The display name, width and alignment come from
            // the same entry.
            m_dgvGridView.Columns.Clear();
            m_dgvGridView.AutoGenerateColumns = false;
            for (int nColumnIndex = 0; nColumnIndex < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; ++nColumnIndex)
            {
                m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnIndex].m_btName),
                    Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnIndex].m_btDisplayName));
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnIndex].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnIndex].m_btName);
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnIndex].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nColumnIndex].m_nWidth;
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnIndex].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nColumnIndex].m_Alignment;
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnIndex].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nColumnIndex].m_Alignment;
                // When the base disallows sorting, header clicks do not re-sort, and the
                // DefaultView order set in BindGridView stays in place.
                if (!m_bIsSortingAllowed)
                {
                    m_dgvGridView.Columns[nColumnIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
        }

        /// <summary>
        /// Event will be fired, when Select Field on context menu is clicked.
        /// </summary>
        /// <param name="sender">object refference, Contains sender details</param>
        /// <param name="e">Contains event information</param>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            // The current grid layout becomes m_objColumnInfo, and the form's default profile,
            // looked up by Name, is loaded beside it; the dialog receives both. Applying raises
            // m_eventApplySelectFields, handled below. ShowDialog blocks until the dialog closes,
            // and the dialog is then disposed.
            CUIColumnInfo obj = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView, ref obj);
            m_objColumnInfo = obj;
            CUIColumnInfo objUIColumnInfo = new CUIColumnInfo();
            ReturnDefaultProfile(ref objUIColumnInfo, this.Name);

            m_objFrmUISelectFields = new CFrmUISelectFields(objUIColumnInfo, m_objColumnInfo);
            m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);

            m_objFrmUISelectFields.TopMost = true;
            m_objFrmUISelectFields.ShowDialog();
            m_objFrmUISelectFields.Dispose();
        }

        /// <summary>
        /// Event will be fired, when Save Column Profile on context menu is clicked.
        /// </summary>
        /// <param name="sender">object refference, Contains sender details</param>
        /// <param name="e">Contains event information</param>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            // Captures the current layout, including column order and widths, saves it under the
            // form's Name through WriteXmlUISettings, and confirms with a top-most message box.
            CUIColumnInfo obj = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView, ref obj);
            m_objColumnInfo = obj; 
            WriteXmlUISettings(this.Name, m_objColumnInfo);
            CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Ticker MVT™",
            MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// after successfully applying select fields in select fields form,This event will
        /// be called for updating investor settings window with UI column profile.
        /// </summary>
        /// <param name="f_objColumnInfo">UI Column info structure reference, Contains UI column
        /// profile.</param>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            // Stores the chosen profile and rebuilds the columns. The rebind that follows fills
            // the new columns from the data already held.
            m_objColumnInfo = f_objColumnInfo;
            UpdateColumnProfileInGridView(m_objColumnInfo);

            // This binds the table's DefaultView, which keeps the filter and sort set by
            // BindGridView. Nothing is bound when the dataset has no table yet.
            if (m_objDataSet != null && m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0] != null && m_objDataSet.Tables[0].Rows.Count > 0)
            {
                m_dgvGridView.DataSource = null;
                m_dgvGridView.DataSource = m_objDataSet.Tables[0].DefaultView;
                if (m_dgvGridView.Columns.Contains("Key"))
                    this.m_dgvGridView.Columns["Key"].Visible = false;
                if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                    this.m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                    this.m_dgvGridView.Columns["SeriesForChart"].Visible = false;
            }
        }

        /// <summary>
        /// export to excel event will be fired form context menu strip.
        /// </summary>
        /// <param name="sender">object refference, Contains sender details</param>
        /// <param name="e">Contains event information</param>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Builds the caption passed with the export, starting from Tag, which holds the title
            // plus the last-update text. Example: exchange CCIL, name SG, type NDSOM, book REGULAR
            // and By Price give Tag + " >> CCIL >> Instrument Name : SG >>  >> Instrument Type :
            // NDSOM >> Book Indicator : REGULAR >> ByPrice ". An ALL instrument name is left out.
            string strCVSString = Tag.ToString();
            if ( m_TPComboBoxExchange.Text != "")
            {
                strCVSString = strCVSString + " >> " + m_TPComboBoxExchange.Text.ToString();
            }
            if (m_TPComboInstrumentName.Text != "")
            {
                if ( m_TPComboInstrumentName.Text.ToUpper() != "ALL")
                {
                    strCVSString = strCVSString + " >> " + m_LabelIntrumentName.Text + " : " + m_TPComboInstrumentName.Text + " >> ";
                }
            }
            if (m_TPComboIntrumentType.Text != "")
            {
                strCVSString = strCVSString + " >> " + m_LabelInstrumentType.Text + " : " + m_TPComboIntrumentType.Text;
            }
            if (m_TPComboBookIndicator.Text != "")
            {
                strCVSString = strCVSString + " >> " + m_LabelBookIndicator.Text + " : " + m_TPComboBookIndicator.Text;
            }
            if ( m_RadioButtonByPrice.Checked )
            {
                strCVSString += " >> ByPrice ";
            }
            else if (m_RadioButtonByYield.Checked)
            {
                strCVSString += " >> ByYield ";
            }
            // Hands the grid, this form, the fixed title and the caption to the base's
            // OpenExcelForCsvvString.
            OpenExcelForCsvvString(m_dgvGridView, this, m_strTitle, strCVSString, "");
        }

        /// <summary>
        /// visual setting fore ground event fired from context menu strip
        /// </summary>
        /// <param name="sender">object refference, Contains sender details</param>
        /// <param name="e">Contains event information</param>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            // Opens the visual settings dialog modally, seeded with the grid's current look from
            // FillSettingStructure. Applying calls m_objVisualSettings_SetNewVisualSettings, which
            // also closes the dialog. The dialog is disposed once ShowDialog returns.
            if (m_dgvGridView != null)
            {
                m_objVisualSettings = new CFrmUIVisualSettings();
                m_objVisualSettings.Owner = this;
                m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(this.m_objVisualSettings_SetNewVisualSettings);
                m_objVisualSettings.TopMost = true;

                m_objVisualSettings.ShowDialog();
                m_objVisualSettings.Dispose();
            }
        }

        /// <summary>
        /// Applies stored settings when the form opens. Unlike the apply handler below, it falls
        /// back to defaults. Empty label colors use the CUIConstants market-watch defaults, and a
        /// missing label font name or a size of 0 gives Tahoma 12 bold. Header colors change only
        /// when they are set.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

            Font fontTemp = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, (FontStyle)f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = fontTemp;

            if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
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
            if ((f_objVisualSettings.m_strLblFontName == null) || (f_objVisualSettings.m_nLblFontSize == 0))
            {
                Font LabelFont = new Font("Tahoma", 12F, FontStyle.Bold);
                m_TxtBoxLabel.Font = LabelFont;
            }
            else
            {
                Font LabelFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_TxtBoxLabel.Font = LabelFont;
            }
            if (!(f_objVisualSettings.m_objColumnBackColor.IsEmpty))
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            }
            if (!(f_objVisualSettings.m_objColumnForeColor.IsEmpty))
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            }
            
            // The label panel is resized to the text box, so a larger or smaller label font is
            // neither clipped nor padded.
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
        }

        /// <summary>
        /// Fills Visual setting structure from gridview.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            // Captures the current grid and label look for the dialog to start from. The cell font
            // size is taken from DefaultCellStyle, which the zoom buttons change, while the font
            // name and style come from the grid's Font.
            CVisualSettingStructure objVisualSettings = new CVisualSettingStructure();

            objVisualSettings.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
            objVisualSettings.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
            objVisualSettings.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
            objVisualSettings.m_strFontName = m_dgvGridView.Font.Name;
            objVisualSettings.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
            objVisualSettings.m_nFontStyle = m_dgvGridView.Font.Style;
            objVisualSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
            objVisualSettings.m_stGridColor = m_dgvGridView.GridColor;

            objVisualSettings.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
            objVisualSettings.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

            objVisualSettings.m_stLblBackColor = m_TxtBoxLabel.BackColor;
            objVisualSettings.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
            objVisualSettings.m_strLblFontName = m_TxtBoxLabel.Font.Name;
            objVisualSettings.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
            objVisualSettings.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;

            return objVisualSettings;

        }

        /// <summary>
        /// event will be fired when appply visual settings clicked
        /// </summary>
        /// <param name="f_objVisualSettings">CVisualSettingStructure type of reference containing
        /// visual setting info.</param>
        /// <param name="f_bSave">if true visual settings for workspace will be saved in
        /// .xml file</param>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            // Applies every field as given, with no fallbacks for empty values. The same font is
            // set on the grid, its cell style and its headers, which also replaces any zoom. The
            // settings become m_objVisualSettingWorkSpace, which the label's LostFocus and the
            // zoom buttons use. When f_bSave is true, they are also written to XML under the
            // form's Name.
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

            m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

            Font fontTemp = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, (FontStyle)f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = fontTemp;
            m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, (FontStyle)f_objVisualSettings.m_nFontStyle); ;
            m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, (FontStyle)f_objVisualSettings.m_nFontStyle);
            m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
            
            m_PanelLabel.Height = m_TxtBoxLabel.Height;

            m_objVisualSettingWorkSpace = f_objVisualSettings;

            // Closes the dialog from inside its own apply event, and ShowDialog in the menu
            // handler then returns.
            this.m_objVisualSettings.Close();

            if (f_bSave)
            {
                WriteXMLVisualSettings(this.Name, f_objVisualSettings);
            }
        }

        /// <summary>
        /// event will be fired when print prview is clicked 
        /// </summary>
        /// <param name="sender">object reference of CFrmDebtMoneyTopGainers , Contains sender details</param>
        /// <param name="e">Contains event information</param>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            // Repaints before printing. The caption is built as for Excel, except that the
            // exchange and instrument name are appended with no " >> " separator and the mode
            // reads Price or Yield. Example: Tag + "CCIL" + " >> Instrument Type : NDSOM >> Book
            // Indicator : REGULAR >> Price ".
            this.Refresh();

            string strCVSString = Tag.ToString();

            if (m_TPComboBoxExchange.Text != "")
            {
                strCVSString = strCVSString + m_TPComboBoxExchange.Text.ToString();
            }
            if (m_TPComboInstrumentName.Text != "")
            {
                if (m_TPComboInstrumentName.Text.ToUpper() != "ALL")
                {
                    strCVSString = strCVSString + m_LabelIntrumentName.Text + " : " + m_TPComboInstrumentName.Text;
                }
            }
            if (m_TPComboIntrumentType.Text != "")
            {
                strCVSString = strCVSString + " >> " + m_LabelInstrumentType.Text + " : " + m_TPComboIntrumentType.Text;
            }
            if (m_TPComboBookIndicator.Text != "")
            {
                strCVSString = strCVSString + " >> " + m_LabelBookIndicator.Text + " : " + m_TPComboBookIndicator.Text;
            }
            if (m_RadioButtonByPrice.Checked)
            {
                strCVSString += " >> Price ";
            }
            else if (m_RadioButtonByYield.Checked)
            {
                strCVSString += " >> Yield ";
            }
            // SetPrinterParameters and PrintPreview are base methods. Tag is passed separately,
            // along with the caption.
            SetPrinterParameters(m_dgvGridView, Tag.ToString(), strCVSString);
            PrintPreview();

        }

        /// <summary>
        ///  event will be fired when print is clicked
        /// </summary>
        /// <param name="sender">object reference of CFrmDebtMoneyTopGainers , Contains sender details</param>
        /// <param name="e">Contains event information</param>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            // Builds the same caption as Print Preview, then prints directly instead of
            // previewing.
            string strCVSString = Tag.ToString();

            if ( m_TPComboBoxExchange.Text != "")
            {
                strCVSString += m_TPComboBoxExchange.Text.ToString();
            }

            if (m_TPComboInstrumentName.Text != "")
            {
                if ( m_TPComboInstrumentName.Text.ToUpper() != "ALL")
                {
                    strCVSString = strCVSString + m_LabelIntrumentName.Text + " : " + m_TPComboInstrumentName.Text;
                }
            }

            if (m_TPComboIntrumentType.Text != "")
            {
                strCVSString = strCVSString + " >> " + m_LabelInstrumentType.Text + " : " + m_TPComboIntrumentType.Text;
            }
            if (m_TPComboBookIndicator.Text != "")
            {
                strCVSString = strCVSString + " >> " + m_LabelBookIndicator.Text + " : " + m_TPComboBookIndicator.Text;
            }
            if (m_RadioButtonByPrice.Checked)
            {
                strCVSString += " >> Price ";
            }
            else if (m_RadioButtonByYield.Checked)
            {
                strCVSString += " >> Yield ";
            }
            SetPrinterParameters(m_dgvGridView, Tag.ToString(), strCVSString);
            Print();
        }

        /// <summary>
        /// Floating records the docked position, detaches the form from its MDI parent and lets the
        /// base float it. Docking back restores that position. m_bIsFloatWindow follows the state
        /// in both cases.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemFloat.Checked)
            {
                m_objDockLocation = Location;
                MdiParent = null;
                m_bIsFloatWindow = true;
                FloatChildWindow(true);
            }
            else
            {
                Location = m_objDockLocation;
                m_bIsFloatWindow = false;
                FloatChildWindow(false);
            }
        }

        /// <summary>
        /// Hiding the title clears the caption and the control box. The size is then reset to
        /// m_objWindowTitleSize, the last size captured, so the outer size stays the same whether
        /// or not the caption bar shows.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemTitle.Checked)
            {
                ControlBox = true;
                this.Text = Tag.ToString();
                m_bIsTitileVisible = true;
            }
            else
            {
                this.Text = "";
                ControlBox = false;
                m_bIsTitileVisible = false;
            }
            this.Size = m_objWindowTitleSize;
        }

        /// <summary>
        /// Shows or hides the filter header and keeps m_bIsHeaderVisible in step. SetAttributes
        /// sets this menu item from that flag.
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

        /// <summary>
        /// Checking one radio button unchecks the other, so both handlers run, but only the one now
        /// checked acts. When a table already exists, the held rows are re-sorted and re-filtered
        /// locally. Otherwise a request is sent.
        /// </summary>
        private void m_RadioButtonByPrice_CheckedChanged(object sender, EventArgs e)
        {
            if (m_RadioButtonByPrice.Checked)
            {
                m_stFilterCriteria.m_bPrice = true;
                m_stFilterCriteria.m_bYield = false;
                if (m_objDataSet != null && m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0] != null)
                    BindGridView();
                else
                    FormAndProcessRequest();
            }
        }

        /// <summary>
        /// Yield counterpart of the By Price handler, with the same local-rebind or request choice.
        /// </summary>
        private void m_RadioButtonByYield_CheckedChanged(object sender, EventArgs e)
        {
            if (m_RadioButtonByYield.Checked)
            {
                m_stFilterCriteria.m_bPrice = false;
                m_stFilterCriteria.m_bYield = true;
                if (m_objDataSet != null && m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0] != null)
                    BindGridView();
                else
                    FormAndProcessRequest();
            }
        }

        /// <summary>
        /// Applies the mode to the grid and stores it in the base ScrollBars property. All four
        /// menu items are unchecked and the matching one is checked, so one item is checked for
        /// each of the four ScrollBars values.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            m_dgvGridView.ScrollBars = f_objScrollBar;
            foreach (ToolStripMenuItem tempToolStripMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
            {
                tempToolStripMenuItem.Checked = false;
            }
            base.ScrollBars = f_objScrollBar;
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

        /// <summary>
        /// Sets menu item states each time the menu opens. A right mouse press also calls it
        /// directly with null arguments, which it does not read. Row-based items need at least one
        /// row, and Bond Sensitivity also needs its filter-watch privilege. Export Excel needs its
        /// privilege, at least one row, more than three columns and CUIFunctions.ExportToExcel.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount != 0)
                {
                    m_ToolStripMenuItemExportToMarketWatch.Enabled = true;
                    m_ToolStripMenuItemChart.Enabled = true;
                    m_ToolStripMenuItemGetQuote.Enabled = true;
                    m_ToolStripMenuItemTimeAndSales.Enabled = true;

                    if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)UI.LORVADEX_WINDOW.FILTER_WATCH, (int)UI.LORVADEX_WINDOW_FUNCTIONS.FILTER_WATCH_BONDSENSITIVITY))
                    {
                        m_ToolStripMenuItemBondSensivityView.Enabled = true ;
                    }
                    else
                        m_ToolStripMenuItemBondSensivityView.Enabled = false ;
                }
                else
                {
                    m_ToolStripMenuItemExportToMarketWatch.Enabled = false;
                    m_ToolStripMenuItemChart.Enabled = false;
                    m_ToolStripMenuItemGetQuote.Enabled = false;
                    m_ToolStripMenuItemTimeAndSales.Enabled = false;
                    m_ToolStripMenuItemBondSensivityView.Enabled = false;
                }
                if (0 == CUIFunctions.IsUserPrivilegesAllowed((int)UI.LORVADEX_WINDOW.FILTER_WATCH,
                    (int)UI.LORVADEX_WINDOW_FUNCTIONS.FILTER_WATCH_EXCEL))
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
                    if (this.m_dgvGridView.RowCount == 0 || this.m_dgvGridView.ColumnCount <= 3)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                    else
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
                }
                // Captures the size used by the Title toggle, which can be chosen from this same
                // menu.
                m_objWindowTitleSize = this.Size;
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()", Err.Message, 3);
            }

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
        /// Re-reads the whole layout after a column is moved, so m_objColumnInfo follows the new
        /// column order.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo obj = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref obj);
                m_objColumnInfo = obj;

            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", Err.Message, 3);
            }
        }

        /// <summary>
        /// Updates only the stored width. The profile entry is found by the column's display
        /// position, not by its index in Columns.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }

        /// <summary>
        /// A mouse-up on the grid, the header or the price/yield panel brings this child window to
        /// the front.
        /// </summary>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            BringToFront();
        }

        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            BringToFront();
        }

        private void m_PanelCCILPriceYield_MouseUp(object sender, MouseEventArgs e)
        {
            BringToFront();
        }

        /// <summary>
        /// Stores the exchange text, which CreateChartKey compares with "CCIL" to choose the
        /// segment. On the first selection the instrument type combo is empty, so it is filled, and
        /// its selection change continues the chain. Later changes send a new request for the new
        /// segment.
        /// </summary>
        private void m_TPComboBoxExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_TPComboBoxExchange.Items.Count <= 0)
            {
                return;
            }
            m_strExchangeName = m_TPComboBoxExchange.Text;
            string strExchange = "";
            int nSegmentId = 0;

            strExchange = m_TPComboBoxExchange.Text;
            nSegmentId = CUIFunctions.GetSegmentIdForString(strExchange);

            if (m_TPComboIntrumentType.SelectedIndex == -1)
            {
                if (-1 == FillInstrumentTypeComboBox(nSegmentId))
                {
                    return;
                }

            }
            else
            {
                FormAndProcessRequest();
            }
            // Runs after both paths, so the recorded type matches the combo even when the combo
            // was only just filled.
            m_stFilterCriteria.m_strInstrumentType = m_TPComboIntrumentType.Text;
        }

        /// <summary>
        /// The first selection fills the instrument name combo from the chosen type's text, and
        /// later changes send a new request. The name is recorded after both paths.
        /// </summary>
        private void m_TPComboIntrumentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_TPComboIntrumentType.Items.Count <= 0)
            {
                return;
            }
            if (m_TPComboInstrumentName.SelectedIndex == -1)
            {
                if (m_TPComboIntrumentType.SelectedIndex != -1)
                if (-1 == FillInstrumentNameComboBox(m_TPComboIntrumentType .Text))
                {
                    return;
                }

            }
            else
            {
                FormAndProcessRequest();
            }
            m_stFilterCriteria.m_strInstrumentName = m_TPComboInstrumentName.Text;
        }

        /// <summary>
        /// Enlarges the cell and header fonts by 2 points, keeping the grid font's name and style.
        /// The size is rounded to an int first, so an 8.25 pt font becomes 8 and then 10. Only
        /// sizes up to 20 grow, so the largest result is 22. The new size is copied into the
        /// workspace settings when they exist.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            BringToFront();
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            if (m_nCurrentFont <= 20)
            {
                m_nCurrentFont += 2;
                m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                if (null != m_objVisualSettingWorkSpace)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
        }

        /// <summary>
        /// Shrinks by 2 points only from 10 or more, so the smallest result is 8. Example: 10
        /// becomes 8, and a further click at 8 does nothing.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            BringToFront();
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            if (m_nCurrentFont >= 10)
            {
                m_nCurrentFont -= 2;
                m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                if (null != m_objVisualSettingWorkSpace)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
        }

        /// <summary>
        /// Sets up the form for a fresh open: the title tag, column profile, context menu, refresh
        /// timer, show/hide states and visual settings, then the exchange fill that starts the
        /// request chain. Setting the menu items' Checked values raises their CheckedChanged
        /// handlers, which apply the header, title and float states. An exception is logged, and
        /// the remaining steps are skipped.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                // Tag starts as the bare title. CallBackOnMainThread later appends the last-update
                // text, and the print, Excel and Title handlers read it.
                Tag = m_strTitle;

                //Read Column Profile.
                if (null == m_objColumnInfo)
                {
                    // With no profile yet, one is read by the form's Name. An existing profile
                    // sets m_bCheckWorkSpaceLoad instead, which makes the first Restore use the
                    // default size and location.
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(Name, ref m_objColumnInfo);
                    
                }
                else
                {
                    m_bCheckWorkSpaceLoad = true;
                }
                
                UpdateColumnProfileInGridView(m_objColumnInfo);
                ContextMenuStrip = this.m_ContextMenuStrip;

                StartRefreshTimer();
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

                // When VisualSettings is set, the workspace settings are applied. Otherwise
                // settings are read by the form's Name and also kept as the workspace settings, so
                // LostFocus and zoom have a value to use.
                if (null != VisualSettings)
                {
                    CVisualSettingStructure objVisualSettings = m_objVisualSettingWorkSpace;
                    SetVisualSetting(objVisualSettings);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }

                // Listing an exchange starts the combo chain and the first request. With no
                // exchange the method returns here, leaving the radio buttons, scroll bars and
                // label at their designer defaults.
                if (-1 == FillExchangeComboBox())
                {
                    return;
                }

                // Only a differing price/yield pair is applied; equal flags keep the designer
                // default of By Price. Setting Checked raises the radio handlers, which rebind or
                // send a request.
                if (Price != Yield)
                {
                    m_RadioButtonByPrice.Checked = Price;
                    m_RadioButtonByYield.Checked = Yield;
                }
                // Applies the base's stored ScrollBars value to the grid and the menu.
                SetScrollBars(ScrollBars);
                // Restores the stored heading text, which TextChanged then writes back into
                // m_strLabel.
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", Err.Message, 3);
            }
        }

        /// <summary>
        /// Called from ProcessFunctionAsync after the response is loaded. For each row it builds
        /// the Key used by the chart, quote, time-and-sales and export items, plus the
        /// SymbolForChart and SeriesForChart texts, and then blanks numeric zero cells. A row gets
        /// a key only when its code is non-zero and the chosen exchange text is "CCIL".
        /// </summary>
        private void CreateChartKey()
        {
            int nSegmentId = 0;
            int nInstrumentType = 0;
            string strEntryTime = "";
            string strInstrumentType = "";
            string strInstrumentName = "";
            int nFTCode = 0;
            int nMaturityDate = 0;
            string strChartKey = "";
            string sISIN = "";
            string sInstrumentDescription = "";
            string sMarketType = "";
            string sBookIndicator = "";
            string sSettlementIndicator = "";
            string sSettlementIndicatorValue = "";
            char cSymbolType = '\0';
            string sMaturityDateValue = "";
            string sInstrumentSeries = "";
            string strTempSeries = "";
            try
            {
                lock (m_objDataSet)
                {
                    nSegmentId = 0;
                    nInstrumentType = 0;
                    strEntryTime = "";
                    strInstrumentType = "";
                    strInstrumentName = "";
                    nFTCode = 0;
                    nMaturityDate = 0;
                    strChartKey = "";
                    sISIN = "";
                    sInstrumentDescription = "";
                    sMarketType = "";
                    sBookIndicator = "";
                    sSettlementIndicator = "";
                    sSettlementIndicatorValue = "";
                    sMaturityDateValue = "";
                    cSymbolType = '\0';
                    sInstrumentSeries = "";
                    strTempSeries = "";

                    if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        // The three helper columns are added as string columns when missing, and
                        // BindGridView hides them.
                        if (!(m_objDataSet.Tables[0].Columns.Contains("Key")))
                        {
                            m_objDataSet.Tables[0].Columns.Add("Key");
                        }
                        if (!(m_objDataSet.Tables[0].Columns.Contains("SymbolForChart")))
                        {
                            m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                        }
                        if (!(m_objDataSet.Tables[0].Columns.Contains("SeriesForChart")))
                        {
                            m_objDataSet.Tables[0].Columns.Add("SeriesForChart");
                        }
                        for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                        {
                            // The instrument code is read from nFTCode, or from TPILCode when
                            // nFTCode is absent. A zero code skips key creation for that row, but
                            // its zero cells are still blanked.
                            if (m_objDataSet.Tables[0].Columns.Contains("nFTCode"))
                            {
                                nFTCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i]["nFTCode"]);
                            }
                            else if (m_objDataSet.Tables[0].Columns.Contains("TPILCode"))
                            {
                                nFTCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i]["TPILCode"]);
                            }
                            if (nFTCode != 0)
                            {

                                // nSegmentId is set only for the "CCIL" exchange text, so with any
                                // other exchange no row gets a key.
                                if (m_strExchangeName == "CCIL")
                                {
                                    nSegmentId = (int)(MsgIndices.SEGMENT_ID.SEGMENT_CCIL);
                                }

                                if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentShortDescription"))
                                {
                                    sInstrumentDescription = m_objDataSet.Tables[0].Rows[i]["sInstrumentShortDescription"].ToString();
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("nInstrumentType"))
                                {
                                    nInstrumentType = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i]["nInstrumentType"]);
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("sISIN"))
                                {
                                    sISIN = m_objDataSet.Tables[0].Rows[i]["sISIN"].ToString();
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentName"))
                                {
                                    strInstrumentType = m_objDataSet.Tables[0].Rows[i]["sInstrumentName"].ToString();
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentValue"))
                                {
                                    strInstrumentName = m_objDataSet.Tables[0].Rows[i]["sInstrumentValue"].ToString();
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("sInstrument"))
                                {
                                    sInstrumentSeries = m_objDataSet.Tables[0].Rows[i]["sInstrument"].ToString();
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("sMarketType"))
                                {
                                    sMarketType = m_objDataSet.Tables[0].Rows[i]["sMarketType"].ToString();
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("sBookIndicator"))
                                {
                                    sBookIndicator = m_objDataSet.Tables[0].Rows[i]["sBookIndicator"].ToString();
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("sSettlementIndicator"))
                                {
                                    sSettlementIndicator = m_objDataSet.Tables[0].Rows[i]["sSettlementIndicator"].ToString();
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("sSettlementIndicatorValue"))
                                {
                                    sSettlementIndicatorValue = m_objDataSet.Tables[0].Rows[i]["sSettlementIndicatorValue"].ToString();
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("nMaturityDate"))
                                {
                                    nMaturityDate = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i]["nMaturityDate"]);
                                }
                                else
                                {
                                    nMaturityDate = 0;
                                }
                                // SeriesForChart first receives the maturity value. When a key is
                                // made, it is replaced by the composed series text.
                                if (m_objDataSet.Tables[0].Columns.Contains("sMaturityDateValue"))
                                {
                                    sMaturityDateValue = m_objDataSet.Tables[0].Rows[i]["sMaturityDateValue"].ToString();
                                    m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = sMaturityDateValue;
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("cSymbolType"))
                                {
                                    // The byte later passed to CreateKey is this character's code,
                                    // or 0 when the column is absent.
                                    cSymbolType = Convert.ToChar(m_objDataSet.Tables[0].Rows[i]["cSymbolType"]);
                                }
                                if (nSegmentId == (int)(MsgIndices.SEGMENT_ID.SEGMENT_CCIL))
                                {
                                    // If CreateKey returns -1 for one row, that row is skipped. It
                                    // keeps an empty Key, SymbolForChart and SeriesForChart, and
                                    // its zero values are not turned into DBNull. Later rows are
                                    // still processed.
                                    if (-1 == TickerPlant_CCIL.CCCILRBINDSOMTouchlineInfo.CreateKey(nSegmentId, nInstrumentType, nFTCode, Encoding.ASCII.GetBytes(sISIN), Encoding.ASCII.GetBytes(sInstrumentSeries),
                                     Encoding.ASCII.GetBytes(sSettlementIndicator), Encoding.ASCII.GetBytes(sInstrumentDescription), Encoding.ASCII.GetBytes(sMarketType), Encoding.ASCII.GetBytes(sBookIndicator), Convert.ToByte(cSymbolType),
                                      ref strChartKey))
                                    {
                                        continue;
                                    }
                                    m_objDataSet.Tables[0].Rows[i]["Key"] = strChartKey;
                                    if (m_objDataSet.Tables[0].Columns.Contains("cSymbolType"))
                                    {
                                        // Example: description "X" and instrument value SG give "X
                                        // NDSOM SG" for a P row and "XY NDSOM SG" for a Y row. The
                                        // maturity, market type, book and settlement values
                                        // follow, each separated by a space.
                                        if (Convert.ToString(m_objDataSet.Tables[0].Rows[i]["cSymbolType"]) == "P")
                                        {
                                            strTempSeries = sInstrumentDescription.Trim() + " NDSOM " + strInstrumentName + " " + sMaturityDateValue + " " + sMarketType + " " + sBookIndicator + " " + sSettlementIndicatorValue;
                                        }
                                        else if (Convert.ToString(m_objDataSet.Tables[0].Rows[i]["cSymbolType"]) == "Y")
                                        {
                                            strTempSeries = sInstrumentDescription.Trim() + "Y NDSOM " + strInstrumentName + " " + sMaturityDateValue + " " + sMarketType + " " + sBookIndicator + " " + sSettlementIndicatorValue;
                                        }
                                    }
                                    m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = strTempSeries;
                                    m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strTempSeries;
                                }
                            }
                            // Every cell that converts to a decimal zero is replaced with DBNull,
                            // so it shows blank. Cells that cannot be converted throw, and the
                            // empty catch skips them. Zero %Change values are blanked too, and the
                            // > 0 filter excludes null values as well.
                            for (int j = 0; j < m_objDataSet.Tables[0].Columns.Count; ++j)
                            {
                                try
                                {
                                    if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[i][j]) == 0)
                                    {
                                        m_objDataSet.Tables[0].Rows[i][j] = System.DBNull.Value;
                                    }
                                }
                                catch (Exception Err)
                                {

                                }
                            }

                        }
                    }
                }
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog(m_strFormName, "CreateChartKey()", Err.Message, 3);
            }
        }

        /// <summary>
        /// Shows or hides the heading panel and keeps m_bIsLabelVisible in step.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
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

        /// <summary>
        /// On click, the placeholder heading is selected so that typing replaces it, and the box
        /// switches to menu colors while it is edited. LostFocus restores the workspace colors. The
        /// designer sets CharacterCasing to Upper, so the upper-case comparison matches what the
        /// box holds.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                m_TxtBoxLabel.SelectAll();

            m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;

        }

        /// <summary>
        /// Enter moves focus to the body panel, which ends editing and raises LostFocus. Any other
        /// key pressed on the placeholder clears it before that key's character is inserted.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                m_PanelBody.Focus();
            }
            else if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                m_TxtBoxLabel.Text = "";
        }

        /// <summary>
        /// Keeps the base's m_strLabel in step with the box, and SetAttributes writes it back when
        /// the form opens.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            m_strLabel = m_TxtBoxLabel.Text;
        }

        /// <summary>
        /// Restores the label colors from the workspace settings once editing ends.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
        }

        /// <summary>
        /// Requests a chart for the row of the first selected cell. The text before the first '|'
        /// in its Key is parsed as the segment id, and only the CCIL id adds a "CCIL" prefix to the
        /// title. If the Key or SymbolForChart column is missing or parsing fails, the inner catch
        /// keeps the defaults. The event still fires, with message type 1 and view "CompactChart".
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView.RowCount <= 0)
                {
                    return;
                }

                string strSegment = "";
                string strChartKey = "";
                string strSeries = "";
                string sChartTitle = "";
                int nChartSegment = 0;
                int nRowIndex = 0;
                string[] strEnd;
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;

                    try
                    {
                        if (null != m_dgvGridView.Rows[nRowIndex].Cells["Key"].Value && m_dgvGridView.Rows[nRowIndex].Cells["Key"].Value != "")
                        {
                            strChartKey = m_dgvGridView.Rows[nRowIndex].Cells["Key"].Value.ToString();
                        }
                        if (null != m_dgvGridView.Rows[nRowIndex].Cells["SymbolForChart"].Value && m_dgvGridView.Rows[nRowIndex].Cells["SymbolForChart"].Value != "")
                        {
                            strSeries = Convert.ToString(m_dgvGridView.Rows[nRowIndex].Cells["SymbolForChart"].Value);
                        }

                        string strMsg = strChartKey;
                        strEnd = strMsg.Split('|');
                        nChartSegment = Convert.ToInt32(strEnd[0]);
                    }
                    catch (Exception Err)
                    {
                    }
                    if (nChartSegment == (int)(MsgIndices.SEGMENT_ID.SEGMENT_CCIL))
                    {
                        strSegment = "CCIL";
                    }
                    
                    
                    sChartTitle = strSegment + " " + strSeries.Trim();
                }
                fireApplychartevent(m_nMsgType, m_strViewType, strChartKey, sChartTitle);
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", Err.Message, 3);
            }
        }

        /// <summary>
        /// Collects the distinct non-empty Keys of the rows the filter currently shows, in row
        /// order. CUIFunctions.InsertMsgCode then adjusts the list by reference, the base export
        /// event is raised, and the list is cleared for the next use.
        /// </summary>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                string strChartKey = "";
                if (m_dgvGridView.RowCount <= 0)
                {
                    return;
                }
                m_objArrayKeyCollection.Clear();
                for (int nCount = 0; nCount < m_dgvGridView.Rows.Count; nCount++)
                {
                    if (m_dgvGridView.Rows[nCount].Cells["Key"].Value != null && m_dgvGridView.Rows[nCount].Cells["Key"].Value != "")
                    {
                        strChartKey = m_dgvGridView.Rows[nCount].Cells["Key"].Value.ToString();
                    }
                    if ((strChartKey != "" && null != strChartKey))
                    {
                        if (!m_objKeyArrayList.Contains(m_dgvGridView.Rows[nCount].Cells["Key"].Value))
                        {
                            m_objKeyArrayList.Add(m_dgvGridView.Rows[nCount].Cells["Key"].Value);
                        }
                    }
                }
                CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                fireEventExportToMarketWatch(m_objKeyArrayList);
                m_objKeyArrayList.Clear();
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportToMarketWatch_Click()", Err.Message, 3);
            }
        }


        /// <summary>
        /// A right press refreshes the menu states and selects the cell under the pointer, so
        /// Chart, Get Quote and Time &amp; Sales act on the clicked row. Header hits have a
        /// negative index and are ignored.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                m_ContextMenuStrip_Opening(null, null);
                DataGridView.HitTestInfo hit = m_dgvGridView.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0 && hit.ColumnIndex >= 0)
                {
                    m_dgvGridView[hit.ColumnIndex, hit.RowIndex].Selected = true;
                }
            }
        }

        /// <summary>
        /// Left-button moves are passed to the base m_DgvControl_MouseMove. The designer sets
        /// AllowDrop on the grid.
        /// </summary>
        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                m_DgvControl_MouseMove(sender, e);
            }
        }

        /// <summary>
        /// Needs rows and more than three columns. The Key of the first selected cell's row
        /// identifies the security, and message type 0 is passed. With no selection or an empty
        /// Key, nothing is raised.
        /// </summary>
        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
            {
                return;
            }
            int nMessageType = 0;
            string sSecurity = "";

            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                int nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    sSecurity = m_dgvGridView.Rows[nRowIndex].Cells["Key"].Value.ToString();
                }
            }
            if (sSecurity == "" || null == sSecurity)
            {
                return;
            }
            AttachGetQuoteEvent(this, sSecurity, nMessageType);
        }

        /// <summary>
        /// Uses the same Key lookup as Get Quote but raises the time-and-sales event.
        /// </summary>
        private void m_ToolStripMenuItemTimeAndSales_Click(object sender, EventArgs e)
        {
            if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
            {
                return;
            }
            int nMessageType = 0;
            string sSecurity = "";

            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                int nRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    sSecurity = m_dgvGridView.Rows[nRowIndex].Cells["Key"].Value.ToString();
                }
            }
            if (sSecurity == "" || null == sSecurity)
            {
                return;
            }
            AttachTimeAndSalesEvent(sSecurity, nMessageType);
        }

        /// <summary>
        /// Raises the base copy event with this form as the object.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog("CFrmDebtMoneyMostActive", "m_ToolStripMenuItemCopyObject_Click()", Err.Message, 1);
            }
        }

        /// <summary>
        /// Raises the base cut event with this form as the object.
        /// </summary>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {

                fireEventCutObject(this);
            }
            catch (Exception Err)
            {
                CErrorLog.WriteLog("CFrmDebtMoneyMostActive", "m_ToolStripMenuItemCutObject_Click()", Err.Message, 1);
            }
        }

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Minimizes the form and records the state for Restore: the minimized flag is set and the
        /// maximized flag is cleared.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
                m_bMinimize = true;
            m_bMaximize = false;
        }

        /// <summary>
        /// Maximizes through the base Maximise, clearing the minimized flag and marking the form
        /// maximized for Restore.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;
            if (!m_bMaximize)
            {
                if (m_bMinimize)
                    m_bMinimize = false;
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
        /// After a workspace load, the first Restore goes to the default size and location and
        /// clears the flag. Otherwise a minimized form that is not maximized is maximized, and a
        /// maximized form returns to m_objRestoreSize and m_objLocation.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad)
            {
                Size = m_objDefaultSize;
                Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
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
                        m_bMinimize = false;
                    Size = m_objRestoreSize;
                    Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }
        #endregion

        #region Overridden

        /// <summary>
        /// This function will fire the base webrequest event and build the chart keys for the
        /// response received.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            // Holds the dataset lock while the base fills m_objDataSet by reference from the
            // stored request. Chart keys are then added when at least one table came back.
            // CallBackOnMainThread reads the same dataset afterwards under a lock on it.
            if (m_objDataSet != null)
            {
                lock (m_objDataSet)
                {
                    base.RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        CreateChartKey();
                    }
                }
            }
        }

        /// <summary>
        /// This function will call BindGridView function to modify the UI component
        /// </summary>
        public override void CallBackOnMainThread()
        {
            // Adds the InstrumentDescription display text, binds the filtered view, shows the
            // last-update time in the title and stores it in Tag, then restarts the refresh timer.
            // The timer restart is outside the lock and runs even when the response was empty.
            try
            {
                if (m_objDataSet != null)
                {
                    lock (m_objDataSet)
                    {
                        if (m_objDataSet != null)
                        {
                            if (m_objDataSet.Tables.Count > 0)
                            {
                                if (m_objDataSet.Tables[0].Rows.Count > 0)
                                {
                                    // The display description column is added when it is missing,
                                    // and filled for the rows of every response.
                                    if (m_objDataSet.Tables[0] != null)
                                    {
                                        if (!m_objDataSet.Tables[0].Columns.Contains("InstrumentDescription"))
                                        {
                                            m_objDataSet.Tables[0].Columns.Add(new DataColumn("InstrumentDescription"));
                                        }

                                        if (m_objDataSet.Tables[0].Columns.Count > 0)
                                        {
                                            // Descriptions are written only when all six source
                                            // columns exist. A P row joins the short description,
                                            // instrument name, instrument value, market type, book
                                            // and settlement values with single spaces. A Y row
                                            // adds "Y" directly after the short description. Rows
                                            // of any other symbol type get no description.
                                            if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentShortDescription") &&
                                                m_objDataSet.Tables[0].Columns.Contains("sInstrumentName") &&
                                                m_objDataSet.Tables[0].Columns.Contains("sInstrumentValue") &&
                                                m_objDataSet.Tables[0].Columns.Contains("sMarketType") &&
                                                m_objDataSet.Tables[0].Columns.Contains("sBookIndicator") &&
                                                m_objDataSet.Tables[0].Columns.Contains("sSettlementIndicatorValue"))
                                            {
                                                for (int n = 0; n < m_objDataSet.Tables[0].Rows.Count; n++)
                                                {
                                                    try
                                                    {
                                                        if (m_objDataSet.Tables[0].Columns.Contains("cSymbolType"))
                                                        {
                                                            if (Convert.ToString(m_objDataSet.Tables[0].Rows[n]["cSymbolType"]) == "P")
                                                            {
                                                                m_objDataSet.Tables[0].Rows[n]["InstrumentDescription"] =
                                                                m_objDataSet.Tables[0].Rows[n]["sInstrumentShortDescription"].ToString() + " " +
                                                                m_objDataSet.Tables[0].Rows[n]["sInstrumentName"].ToString() + " " +
                                                                m_objDataSet.Tables[0].Rows[n]["sInstrumentValue"].ToString() + " " +
                                                                m_objDataSet.Tables[0].Rows[n]["sMarketType"].ToString() + " " +
                                                                m_objDataSet.Tables[0].Rows[n]["sBookIndicator"].ToString() + " " +
                                                                m_objDataSet.Tables[0].Rows[n]["sSettlementIndicatorValue"].ToString();
                                                            }
                                                            else if (Convert.ToString(m_objDataSet.Tables[0].Rows[n]["cSymbolType"]) == "Y")
                                                            {
                                                                m_objDataSet.Tables[0].Rows[n]["InstrumentDescription"] =
                                                                m_objDataSet.Tables[0].Rows[n]["sInstrumentShortDescription"].ToString() + "Y " +
                                                                m_objDataSet.Tables[0].Rows[n]["sInstrumentName"].ToString() + " " +
                                                                m_objDataSet.Tables[0].Rows[n]["sInstrumentValue"].ToString() + " " +
                                                                m_objDataSet.Tables[0].Rows[n]["sMarketType"].ToString() + " " +
                                                                m_objDataSet.Tables[0].Rows[n]["sBookIndicator"].ToString() + " " +
                                                                m_objDataSet.Tables[0].Rows[n]["sSettlementIndicatorValue"].ToString();
                                                            }
                                                        }
                                                    }
                                                    catch (Exception Err)
                                                    {
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Binding happens inside the lock, so ProcessWebRequest cannot clear the
                        // dataset while the view is being bound.
                        BindGridView();



                        // The caption shows the title plus the last-update text only while the
                        // title is visible. Tag is updated either way.
                        if (IsTitleVisible)
                        {
                            this.Text = m_strTitle + " " + m_strLastUpdateTime;

                        }
                        //Sets Tag property with value (required for copy)
                        Tag = m_strTitle + m_strLastUpdateTime;
                    }
                }
                m_objRefreshTimer.Start();
            }
            catch (Exception Err)
            {
            }
        }

        #endregion Overridden

        #region Bond Sensitivity View
        /// <summary>
        /// Sends the Key of the grid's current row to the bond sensitivity view through the base
        /// event, after InsertMsgCode has adjusted the list. With no current row, the access throws
        /// and the error is logged.
        /// </summary>
        private void m_ToolStripMenuItemBondSensivityView_Click ( object sender , EventArgs e )
        {
            try
            {
                if ( m_dgvGridView.RowCount <= 0 )
                {
                    return;
                }
                m_objArrayKeyCollection.Clear ( );
                ArrayList obj1 = new ArrayList ( );
                obj1.Add ( m_dgvGridView.CurrentRow.Cells [ "Key" ].Value );
                CUIFunctions.InsertMsgCode ( ref obj1 );
                fireEventExportToBondView ( obj1 );
                obj1.Clear ( );
            }
            catch ( Exception Err )
            {
                CErrorLog.WriteLog ( m_strFormName , "m_ToolStripMenuItemBondSensitivityView_Click()" , Err.Message , 3 );
            }
        }
        #endregion Bond Sensitivity View
    }
}
