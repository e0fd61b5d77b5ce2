using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_Common;
using FennoRel;
using System.Collections;


namespace BelbeNor
{
    /// <summary>
    /// Purpose:This class is used to define UI attributes of Unusual Crasher Window
    /// Project:BelbeNor
    /// </summary>
    public partial class CFrmDerivativesUnusualsCrashers : frmUIBaseAsync
    {
        #region Public members
        public string m_strFormName = "CFrmDerivativesUnusualsCrashers";
        #endregion

        #region Private members

        private object m_nLockVar = new object();
        private bool m_bIsFirstTime = false;  //To keep track of 1st time initialization
        private System.Data.DataSet m_objDataSet = new System.Data.DataSet();
        private int m_nCurrentFont = 0;
        private string m_strLastUpdateTime = "";
        private int m_nSelectedRowIndex = 0;
        private string m_strSegmentId = "";
        private int m_nSegmentID = 0;
        private int m_nMsgType = 1;
        private string m_strViewType = "CompactChart";
        private ArrayList m_objKeyArrayList = new ArrayList();
        private ArrayList m_objArrayKeyCollection = new ArrayList();
        private string m_strTitle = "";
        private Int64 m_nLastUpdateTime = -1;
        private tagInfoFeedRequestStructure m_stRequestStructure;
        private CFrmUISelectFields m_objFrmUISelectFields;
        
        #endregion

        #region Constructors

        public CFrmDerivativesUnusualsCrashers()
        {
            InitializeComponent();
            // Sizes from the base class are the window's own, so the window opens at the 854x316
            // client size in the designer.
            this.Size = new Size(m_nWidth, m_nHeight);
            SetGridProperties(m_dgvGridView, false);
            SetUIChartAndMarketWatchProperties(true, true, true, true);
            // The grid's starting Y position is recorded here, after InitializeComponent has laid
            // out the header panel, so the base can place the grid again when the header is hidden
            // or shown.
            m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
            // This is the size that the title toggle and the context menu later restore. It must
            // be recorded after the resize above, or the first title toggle would snap back to the
            // designer size.
            m_objWindowTitleSize = this.Size;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Function returns the WindowName
        /// </summary>
        /// <returns></returns>
        public string GetWindowName()
        {
            return "CFrmDerivativesUnusualsCrashers";
        }

        /// <summary>
        /// This function creates the key
        /// </summary>
        private void CreateChartKey()
        {
            int l_nSegmentId = 0;
            int l_nInstrumentType = 0;
            string l_strInstrument = "";
            int l_nToken = 0;
            int l_nExpiry = 0;
            int l_nStrikePrice = 0;
            string l_strOptionType = "";
            string l_strSeries = "";
            string l_strSymbol = "";
            string l_strScriptName = "";
            string l_strCompanyName = "";
            string l_strKey = "";
            char l_chOption = 'N';
            int l_nUnderlyan = 0;

            // The worker thread runs this method from ProcessFunctionAsync. CallBackOnMainThread
            // locks the same DataSet object before it binds the table to the grid, so the extra
            // columns and rewritten cells are never seen half built.
            lock (m_objDataSet)
            {
                // This collection is cleared on every pass. Nothing is added to it in this method.
                m_objArrayKeyCollection.Clear();

                // When no rows come back, the Key, SymbolForChart and SeriesForChart columns are
                // not added. Code that reads those columns from the grid must allow for them to be
                // absent.
                if (m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    //Adds the key column       
                    if (!m_objDataSet.Tables[0].Columns.Contains("Key"))
                    {
                        m_objDataSet.Tables[0].Columns.Add("Key");
                    }

                    //Adds the symbol column
                    if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
                    {
                        m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                    }

                    //Adds the series column
                    if (!m_objDataSet.Tables[0].Columns.Contains("SeriesForChart"))
                    {
                        m_objDataSet.Tables[0].Columns.Add("SeriesForChart");
                    }
                    
                    // Every row is processed in the same way. Local values such as the token,
                    // expiry and underlying identifier are not reset between rows, so a column
                    // missing from the response leaves the previous row's value in place.
                    for (int lCounter = 0; lCounter < m_objDataSet.Tables[0].Rows.Count; lCounter++)
                    {
                        if (m_objDataSet.Tables[0].Columns.Contains("sScripName"))
                        {
                            l_strSymbol = m_objDataSet.Tables[0].Rows[lCounter]["sScripName"].ToString();
                            m_objDataSet.Tables[0].Rows[lCounter]["SymbolForChart"] = l_strSymbol;
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains("sCompanyName"))
                        {
                            l_strCompanyName = m_objDataSet.Tables[0].Rows[lCounter]["sCompanyName"].ToString();
                        }

                        // mainSymbol is copied from l_strSymbol just above, so the first half of
                        // the condition below is always true and every row goes through key
                        // building.
                        string mainSymbol = l_strSymbol;

                        if (l_strSymbol.Equals(mainSymbol) || l_strCompanyName.Equals(mainSymbol))
                        {
                            if (m_objDataSet.Tables[0].Columns.Contains("nSegmentId"))
                            {
                                m_strSegmentId = m_objDataSet.Tables[0].Rows[lCounter]["nSegmentId"].ToString();
                                // nSegmentId may hold a number or a name such as "NSE"; a name
                                // parses as 0 and is matched by the string comparisons that
                                // follow.
                                int.TryParse(m_strSegmentId, out m_nSegmentID);
                                l_nSegmentId = m_nSegmentID;
                                // Raw segment ids from the data service are mapped to the
                                // terminal's message segment ids. Only NSE F&O and MCX-SX rows are
                                // given a key further down. Any other id leaves Key empty for that
                                // row.
                                if (m_strSegmentId == "BSE" || l_nSegmentId == 3)
                                    l_nSegmentId = 3;
                                else if (m_strSegmentId == "NSE" || l_nSegmentId == 4)
                                    l_nSegmentId = (int)CCommonConstants.MsgSegmentID.msgNSEFAO;
                                else if (m_strSegmentId == "MCX-SX" || l_nSegmentId == 34)
                                    l_nSegmentId = (int)CCommonConstants.MsgSegmentID.msgMCXSX;
                            }

                            if (m_objDataSet.Tables[0].Columns.Contains("nFTCode"))
                            {
                                // nFTCode is preferred as the token. TPILCode is read only when
                                // nFTCode is absent from the response.
                                l_nToken = System.Convert.ToInt32(m_objDataSet.Tables[0].Rows[lCounter]["nFTCode"]);
                            }
                            else if (m_objDataSet.Tables[0].Columns.Contains("TPILCode"))
                            {
                                l_nToken = System.Convert.ToInt32(m_objDataSet.Tables[0].Rows[lCounter]["TPILCode"]);
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentName"))
                            {
                                l_strInstrument = m_objDataSet.Tables[0].Rows[lCounter]["sInstrumentName"].ToString();
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("nStrikePrice"))
                            {
                                // A null strike becomes 0. Zero marks the row as a future when the
                                // chart series text is built below.
                                if (Convert.IsDBNull(m_objDataSet.Tables[0].Rows[lCounter]["nStrikePrice"]))
                                {
                                    l_nStrikePrice = 0;
                                }
                                else
                                {
                                    double StrikePrice = Convert.ToDouble(m_objDataSet.Tables[0].Rows[lCounter]["nStrikePrice"]);
                                    // The strike is turned into an integer in hundredths, which is
                                    // the unit CreateKey takes. For example, a strike of 1234.50
                                    // becomes 123450. Convert.ToInt32 rounds to the nearest
                                    // integer, so any third decimal place is lost.
                                    l_nStrikePrice = System.Convert.ToInt32(StrikePrice * 100);
                                }
                            }
                            else
                            {
                                l_nStrikePrice = 0;
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("sExpiryDate"))
                            {
                                // sExpiryDate must hold an integer value here. A date string would
                                // make Convert.ToInt32 throw and end the whole pass on the worker
                                // thread.
                                l_nExpiry = System.Convert.ToInt32(m_objDataSet.Tables[0].Rows[lCounter]["sExpiryDate"]);
                            }
                            else
                            {
                                l_nExpiry = 0;
                            }
                            
                            if (m_objDataSet.Tables[0].Columns.Contains("sOptionType"))
                            {
                                l_strOptionType = m_objDataSet.Tables[0].Rows[lCounter]["sOptionType"].ToString();
                            }
                            else
                            {
                                // "XX" is the sentinel for "no option type", meaning a future. It
                                // is compared against further down and cleared from the grid at
                                // the end of the row.
                                l_strOptionType = "XX";
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("sExpiryDateValue"))
                            {
                                // The text of sExpiryDateValue becomes the base of the chart
                                // series label, for example "<expiry> 1234.50 CE".
                                l_strScriptName = m_objDataSet.Tables[0].Rows[lCounter]["sExpiryDateValue"].ToString();
                            }
                            if (l_nSegmentId == (int)CCommonConstants.MsgSegmentID.msgMCXSX)
                            {
                                // The underlying identifier is only needed by the MCX-SX key
                                // builder.
                                if (m_objDataSet.Tables[0].Columns.Contains("nUnderlyingUniqueIdentifier"))
                                {
                                    l_nUnderlyan = System.Convert.ToInt32(m_objDataSet.Tables[0].Rows[lCounter]["nUnderlyingUniqueIdentifier"]);
                                }
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("Series"))
                            {
                                l_strSeries = m_objDataSet.Tables[0].Rows[lCounter]["Series"].ToString();
                                m_objDataSet.Tables[0].Rows[lCounter]["SeriesForChart"] = l_strSeries;
                            }

                            // This variable is reset for every row but is not read later in this
                            // method.
                            l_chOption = 'N';
                            if (l_nSegmentId == (int)CCommonConstants.MsgSegmentID.msgNSEFAO)
                            {
                                // Instrument type 2 is passed to the NSE F&O key builder for every
                                // instrument kind. The instrument name, option type and strike are
                                // what tell the contracts apart.
                                l_nInstrumentType = 2;

                                // CreateKey returns -1 on failure. That row then gets an empty
                                // Key, and the pass goes on with the rows after it.
                                if (System.Convert.ToInt32(CNSEFAOTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentType, l_nToken,
                                            Encoding.ASCII.GetBytes(l_strInstrument), l_nExpiry, Convert.ToInt32(l_nStrikePrice),
                                            Encoding.ASCII.GetBytes(l_strOptionType), ref l_strKey)) == -1)
                                {
                                    l_strKey = "";
                                }
                                m_objDataSet.Tables[0].Rows[lCounter]["Key"] = l_strKey;

                                // Options get "<expiry> <strike with 2 decimals> <option type>",
                                // for example "<expiry> 1234.50 CE". Futures, whose strike is 0 or
                                // option type is "XX", get the expiry text alone.
                                if (l_nStrikePrice != 0 && l_strOptionType != "XX")
                                {
                                    // The strike is read again from the row, not from
                                    // l_nStrikePrice, so the label shows the value as received and
                                    // not the hundredths unit.
                                    double StrikePrice = Convert.ToDouble(m_objDataSet.Tables[0].Rows[lCounter]["nStrikePrice"]);
                                    m_objDataSet.Tables[0].Rows[lCounter]["SeriesForChart"] = l_strScriptName + " " + StrikePrice.ToString("0.00") + " " + l_strOptionType.Trim();
                                }
                                else
                                    m_objDataSet.Tables[0].Rows[lCounter]["SeriesForChart"] = l_strScriptName;
                            }
                            else if (l_nSegmentId == (int)CCommonConstants.MsgSegmentID.msgMCXSX)
                            {
                                // MCX-SX keys are always built with the index-futures instrument
                                // type, whatever the row's instrument name is.
                                l_nInstrumentType = (int)CCommonConstants.InfoFeedInstrumentType.InfoFeedIndexFutures;

                                if (System.Convert.ToInt32(CMCXSEFAOTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentType,
                                    l_nToken, l_nUnderlyan, Encoding.ASCII.GetBytes(l_strOptionType),
                                    l_nExpiry, l_nStrikePrice, ref l_strKey)) == -1)
                                {
                                    return;
                                }
                                m_objDataSet.Tables[0].Rows[lCounter]["Key"] = l_strKey;
                                if (l_nStrikePrice != 0 && l_strOptionType != "XX")
                                {
                                    double StrikePrice = Convert.ToDouble(m_objDataSet.Tables[0].Rows[lCounter]["nStrikePrice"]);
                                    m_objDataSet.Tables[0].Rows[lCounter]["SeriesForChart"] = l_strScriptName + " " + StrikePrice.ToString("0.00") + " " + l_strOptionType.Trim();
                                }
                                else
                                    m_objDataSet.Tables[0].Rows[lCounter]["SeriesForChart"] = l_strScriptName;
                            }
                        }
                        // This step runs after key building, because the key builders above need
                        // the literal "XX". Only afterwards is it blanked so the grid shows an
                        // empty option type for futures.
                        if (m_objDataSet.Tables[0].Columns.Contains("sOptionType"))
                        {
                            if (Convert.ToString(m_objDataSet.Tables[0].Rows[lCounter]["sOptionType"]) == "XX" || Convert.ToString(m_objDataSet.Tables[0].Rows[lCounter]["sOptionType"]) == "xx")
                            {
                                m_objDataSet.Tables[0].Rows[lCounter]["sOptionType"] = DBNull.Value;
                            }
                        }

                        // Every cell in the row that converts to numeric zero is set to DBNull, so
                        // zero quantities show as blank cells. Text cells fail the conversion and
                        // are skipped by the empty catch. A numeric string "0" is blanked as well.
                        for (int l_nColCount = 0; l_nColCount < m_objDataSet.Tables[0].Columns.Count; l_nColCount++)
                        {
                            try
                            {
                                // This also runs over Key and the chart columns. A key that
                                // converts to zero would be blanked too.
                                if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[lCounter][l_nColCount]) == 0)
                                {
                                    m_objDataSet.Tables[0].Rows[lCounter][l_nColCount] = DBNull.Value;
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region EventHandler

        /// <summary>
        /// On load, a window restored from a saved workspace keeps the settings the workspace
        /// supplied. Only a fresh window runs SetAttributes.
        /// </summary>
        private void FrmDerivativesUnusualsCrashers_Load(object sender, EventArgs e)
        {
            try
            {
                // m_bIsFormLoad tells the VisibleChanged handler that the first show belongs to
                // the load. That handler then skips its own request, and the request raised while
                // the combo boxes are filled is used instead.
                m_bIsFormLoad = true;
                m_objWindowTitleSize = this.Size;
                if (base.CheckWorkSpaceLoad == false)
                {
                    SetAttributes();
                }
                else
                {
                    if (true == m_bMaximize)
                    {
                        // A workspace window saved maximised gets the default bounds as its
                        // restore bounds, so restoring it later does not return to a stale size.
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                   
                }
                // The workspace flag is used up by this one load. Later exchange changes reset the
                // filter criteria again.
                base.CheckWorkSpaceLoad = false;
               
            }
            catch (Exception)
            {
             }
        }

        /// <summary>
        /// This event is raised if the no of records is changed
        /// </summary>
        /// <param name="sender">system generated input</param>
        /// <param name="e">form all</param>
        private void m_TPTextBoxNoOfRecords_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // The text box holds up to 3 digits. Values outside 1..100 are replaced with 15
                // inside FormAndProcessRequest, but the lines below store the typed value before
                // that check runs. An empty box is left to the fallback there.
                int l_nNoOfRecords;
                if (int.TryParse(m_TPTextBoxNoOfRecords.Text, out l_nNoOfRecords))
                {
                    m_stFilterCriteria.m_nNoOfRecords = l_nNoOfRecords;
                }
                // A last-update time of -1 asks for a full result set instead of the changes since
                // the previous refresh, so any change to the criteria fetches a complete list.
                m_nLastUpdateTime = -1;
                FormAndProcessRequest();
            }
        }

        /// <summary>
        /// Method for filling the exchange combo box
        /// </summary>
        /// <returns>status</returns>
        private short FillExchangeComboBox()
        {
            // Adding the first item and setting Text below both raise SelectedIndexChanged. That
            // runs ResetFilterCriteria while this method is still running.
            m_TPExchangeComboBox.Items.Clear();

            short nPrferdExchIndex = -1;
            string exchanges = "";
            if ((CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.MsgSegmentID.msgNSEFAO, (int)CUIFunctions.PrevUserRightsValues.IsTouchlineAllowed)) == 1)
            {
                exchanges = CCommonFunctions.GetStringForSegment((int)CCommonConstants.MsgSegmentID.msgNSEFAO);
                m_TPExchangeComboBox.Items.Add(exchanges);
                // nPrferdExchIndex only records whether the preferred exchange is among the
                // permitted ones. It holds a segment id, not a position in the list.
                if (0 == exchanges.CompareTo(m_strPreferredExchange))
                    nPrferdExchIndex = (short)CCommonConstants.MsgSegmentID.msgNSEFAO;
            }
            if ((CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.MsgSegmentID.msgMCXSX, (int)CUIFunctions.PrevUserRightsValues.IsMCATouchlineAllowed)) == 1)
            {
                exchanges = CCommonFunctions.GetStringForSegment((int)CCommonConstants.MsgSegmentID.msgMCXSX);
                m_TPExchangeComboBox.Items.Add(exchanges);
                if (0 == exchanges.CompareTo(m_strPreferredExchange))
                    nPrferdExchIndex = (short)CCommonConstants.MsgSegmentID.msgMCXSX;
            }
            if (m_TPExchangeComboBox.Items.Count > 0)
            {
                // An exchange name supplied by the workspace takes priority over the user's
                // preferred exchange.
                if (this.ExchangeName != "" && this.ExchangeName != null)
                {
                    m_TPExchangeComboBox.Text = this.ExchangeName;
                }
                else
                {
                    // When the preferred exchange is not permitted or not set, the first permitted
                    // exchange is chosen.
                    if (nPrferdExchIndex == -1)//if preferred exchange is not valid
                        m_TPExchangeComboBox.SelectedIndex = 0;//select first record
                    else
                    {
                        if (0 == m_strPreferredExchange.CompareTo(""))
                            m_TPExchangeComboBox.SelectedIndex = 0;
                        else
                            m_TPExchangeComboBox.Text = m_strPreferredExchange;
                    }
                }

                string l_strExchangeName = "";

                int l_nSegmentId = 0;

                l_strExchangeName = m_TPExchangeComboBox.Text;
                m_stFilterCriteria.m_strSegmentName = l_strExchangeName;
                // The instrument list is filled for the selected exchange. The report-type list is
                // filled later, when the instrument selection changes.
                l_nSegmentId = CUIFunctions.GetSegmentIdForString(l_strExchangeName);
                if (-1 == FillInstrumentComboBox(l_nSegmentId))
                {
                    return -1;
                }
            }
            else
            {
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// Method for filling the instrument type combo box
        /// </summary>
        /// <param name="f_nSegmentId">segment id</param>
        /// <returns>status</returns>
        private short FillInstrumentComboBox(int f_nSegmentId)
        {
            m_TPInstrumentComboBox.Items.Clear();
            // Both supported segments offer the same four instrument types. An unknown segment
            // leaves the list empty, and the SelectedIndex = 0 below would then throw.
            switch (f_nSegmentId)
            {
                case (int)TickerPlant_Common.CCommonConstants.MsgSegmentID.msgNSEFAO:
                    if ((CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.MsgSegmentID.msgNSEFAO, (int)CUIFunctions.PrevUserRightsValues.IsTouchlineAllowed)) == 1)
                    {
                        m_TPInstrumentComboBox.Items.Add("FUTIDX");
                        m_TPInstrumentComboBox.Items.Add("FUTSTK");
                        m_TPInstrumentComboBox.Items.Add("OPTIDX");
                        m_TPInstrumentComboBox.Items.Add("OPTSTK");
                    }
                    break;

                case (int)TickerPlant_Common.CCommonConstants.MsgSegmentID.msgMCXSX:
                    if ((CUIFunctions.IsUserPrivilegesAllowed((int)TickerPlant_Common.CCommonConstants.MsgSegmentID.msgMCXSX, (int)CUIFunctions.PrevUserRightsValues.IsMCATouchlineAllowed)) == 1)
                    {
                        m_TPInstrumentComboBox.Items.Add("FUTIDX");
                        m_TPInstrumentComboBox.Items.Add("FUTSTK");
                        m_TPInstrumentComboBox.Items.Add("OPTIDX");
                        m_TPInstrumentComboBox.Items.Add("OPTSTK");
                    }
                    break;
            }

            if (this.InstrumentName != "" && this.InstrumentName != null)
            {
                // A workspace instrument type of FUTURE or OPTION is mapped to the index variant.
                // Any other value is taken as an exact instrument name.
                if (this.InstrumentType == "FUTURE")
                {
                    m_TPInstrumentComboBox.Text = "FUTIDX";
                }
                else if (this.InstrumentType == "OPTION")
                {
                    m_TPInstrumentComboBox.Text = "OPTIDX";
                }
                else
                {
                    m_TPInstrumentComboBox.Text = this.InstrumentName;
                }
            }
            else
            {
                m_TPInstrumentComboBox.SelectedIndex = 0;
            }

            return 0;
        }

        /// <summary>
        /// Method for filling the report type combo box
        /// </summary>
        /// <param name="f_nSegmentId">segment id</param>
        /// <returns>status</returns>
        private short FillReportTypeComboBox(int f_nSegmentId)
        {
            try
            {
                // Clearing and refilling this list, and setting SelectedIndex, raises the
                // report-by handler. That handler sends a request unless m_bIsFirstTime is set.
                m_TpComboBoxReportBy.Items.Clear();
                switch (f_nSegmentId)
                {
                    case (int)TickerPlant_Common.CCommonConstants.MsgSegmentID.msgNSEFAO:
                        if ((CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.MsgSegmentID.msgNSEFAO, (int)CUIFunctions.PrevUserRightsValues.IsTouchlineAllowed)) == 1)
                        {
                            m_TpComboBoxReportBy.Items.Add("Volume - Unusual");
                            m_TpComboBoxReportBy.Items.Add("Volume - Crasher");
                            m_TpComboBoxReportBy.Items.Add("OI - Unusual");
                            m_TpComboBoxReportBy.Items.Add("OI - Crasher");
                            // Items are added in the order of report codes 1 to 4, which the
                            // report-by handler relies on when mapping names to codes.
                            m_TpComboBoxReportBy.SelectedIndex=0;
                        }
                        break;

                    case (int)TickerPlant_Common.CCommonConstants.MsgSegmentID.msgMCXSX:
                        if ((CUIFunctions.IsUserPrivilegesAllowed((int)TickerPlant_Common.CCommonConstants.MsgSegmentID.msgMCXSX, (int)CUIFunctions.PrevUserRightsValues.IsMCATouchlineAllowed)) == 1)
                        {
                            m_TpComboBoxReportBy.Items.Add("Volume - Unusual");
                            m_TpComboBoxReportBy.Items.Add("Volume - Crasher");
                            m_TpComboBoxReportBy.Items.Add("OI - Unusual");
                            m_TpComboBoxReportBy.Items.Add("OI - Crasher");
                            m_TpComboBoxReportBy.SelectedIndex = 0;
                        }
                        break;
                }
            }
            catch (Exception)
            {
            }

            return 0;

        }

        /// <summary>
        /// This method is called if the selection in the exchange combo box is changed
        /// </summary>
        /// <param name="sender">system generated</param>
        /// <param name="e">system generated</param>
        private void m_TPExchangeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                string l_strExchangeName = "";

                // While a workspace is being restored, the filter criteria it supplied must
                // survive the exchange selection made during loading, so they are only reset for a
                // user-driven change.
                if (!(base.CheckWorkSpaceLoad))
                {
                    base.ResetFilterCriteria();
                }

                l_strExchangeName = m_TPExchangeComboBox.Text;
                m_stFilterCriteria.m_strSegmentName = l_strExchangeName;

                // The last-update time is not reset here, unlike the other selection handlers.
                // During setup the report-by list is still empty: the instrument fill that follows
                // sends the first request, as the report-by handler leaves it to.
                if (m_bIsFirstTime == false)
                {
                    FormAndProcessRequest();
                }

            }
            catch (Exception l_objException)
            {
                // The log entry names a different window class, so search for that name when
                // tracing this handler in the log.
                CErrorLog.WriteLog("CFrmTopGainers", "m_TPExchangeComboBox_SelectedIndexChanged()", l_objException.Message, 1);
            }
        }

        /// <summary>
        /// This method is called if the selection in the instrument combo box is changed
        /// </summary>
        /// <param name="sender">system generated</param>
        /// <param name="e">system generated</param>
        private void m_TPInstrumentComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            m_stFilterCriteria.m_strInstrumentName = m_TPInstrumentComboBox.Text;

            string l_strSegmentName = m_TPExchangeComboBox.Text;
            int l_nSegID = 0;
            // Only the exact names "NSE" and "MCX-SX" are mapped. Any other text gives segment id
            // 0, which empties the report-type list.
            if (l_strSegmentName == "NSE")
                l_nSegID = (int)CCommonConstants.MsgSegmentID.msgNSEFAO;
            else if (l_strSegmentName == "MCX-SX")
                l_nSegID = (int)CCommonConstants.MsgSegmentID.msgMCXSX;
          
            // The report-type list is rebuilt on every instrument change. Its own
            // SelectedIndexChanged then fires another request, so one instrument change can send
            // two requests.
            FillReportTypeComboBox(l_nSegID);
            m_nLastUpdateTime = -1;
            FormAndProcessRequest();
        }

        /// <summary>
        /// This method is called if there is selection change in the
        /// reportby combobox
        /// </summary>
        /// <param name="sender">system generated</param>
        /// <param name="e">system generated</param>
        private void m_TpComboBoxReportBy_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // During a workspace load, the saved report code (1 to 4) picks the item. Setting Text
            // raises this handler again; on that pass the else branch maps the text back to the
            // same code.
            if (base.CommodityUnusualsCrashersReportByCode != 0 && m_bCheckWorkSpaceLoad)
            {
                if (base.CommodityUnusualsCrashersReportByCode == 1)
                {
                    m_TpComboBoxReportBy.Text = "Volume - Unusual";
                }
                else if (base.CommodityUnusualsCrashersReportByCode == 2)
                {
                    m_TpComboBoxReportBy.Text = "Volume - Crasher";
                }
                else if (base.CommodityUnusualsCrashersReportByCode == 3)
                {
                    m_TpComboBoxReportBy.Text = "OI - Unusual";
                }
                else if (base.CommodityUnusualsCrashersReportByCode == 4)
                {
                    m_TpComboBoxReportBy.Text = "OI - Crasher";
                }
            }
            else
            {
                // The codes follow the item order: 1 = Volume - Unusual, 2 = Volume - Crasher, 3 =
                // OI - Unusual, 4 = OI - Crasher. A workspace stores these codes, so the mapping
                // must stay in step with the branch above.
                if (m_TpComboBoxReportBy.SelectedItem.ToString() == "Volume - Unusual")
                {
                    m_stFilterCriteria.m_nUnusualCrashersReportByCode = 1;
                }
                else if (m_TpComboBoxReportBy.SelectedItem.ToString() == "Volume - Crasher")
                {
                    m_stFilterCriteria.m_nUnusualCrashersReportByCode = 2;
                }
                else if (m_TpComboBoxReportBy.SelectedItem.ToString() == "OI - Unusual")
                {
                    m_stFilterCriteria.m_nUnusualCrashersReportByCode = 3;
                }
                else if (m_TpComboBoxReportBy.SelectedItem.ToString() == "OI - Crasher")
                {
                    m_stFilterCriteria.m_nUnusualCrashersReportByCode = 4;
                }
            }
            // No request is sent until all three selections hold values. Requests are also held
            // back while SetAttributes is running.
            if (m_TPInstrumentComboBox.Text != "" && m_TPExchangeComboBox.Text != "" && m_TpComboBoxReportBy.Text != "")
            {
                if (m_bIsFirstTime == false)
                {
                    m_nLastUpdateTime = -1;
                    FormAndProcessRequest();
                }
            }
        }

        /// <summary>
        /// This method is called everytime when there is change in selections.
        /// This prepares and processes the web request to get data from server.
        /// </summary>
        public void FormAndProcessRequest()
        {
            string l_strExchangeName = "";
            int l_nInstrumentType = 0;
            int l_nSegmentId = 0;
            l_strExchangeName = m_TPExchangeComboBox.Text;
            int l_nProductType = 0;
            int l_nUnusualType =0;
            m_stRequestStructure = new tagInfoFeedRequestStructure();

            // The record count must be 1 to 100. An empty or out-of-range value falls back to 15.
            // Text that is not a number makes int.Parse throw.
            if (m_TPTextBoxNoOfRecords.Text == "")
            {
                m_TPTextBoxNoOfRecords.Text = "15";
            }
            else
            {
                int l_nRecords = int.Parse(m_TPTextBoxNoOfRecords.Text);
                if (l_nRecords > 100 || l_nRecords <=0)
                {
                    m_TPTextBoxNoOfRecords.Text = "15";
                }

            }

            l_nSegmentId = CUIFunctions.GetSegmentIdForString(l_strExchangeName);
            string l_strInstrumentType = m_TPInstrumentComboBox.Text;
            m_stRequestStructure.l_nSegmentId = l_nSegmentId;

            string l_strExpiryType = "";
            string l_strOptionType = "";
            // Only FUTIDX and the fallback branch set the expiry type, option type and product
            // type. None of these three values is placed in the request built below.
            if (m_TPInstrumentComboBox.Text == "FUTIDX")
            {
                l_strExpiryType = "FUTSTK";
                l_strOptionType = "FUTIDX";
                l_nProductType = (int)EnumInfoFeedProductTypes.INDEX_FUTURE;
                l_strInstrumentType = "FUTIDX";
            }
            else if (m_TPInstrumentComboBox.Text == "FUTSTK")
            {
                l_strInstrumentType = "FUTSTK";
            }
            else if (m_TPInstrumentComboBox.Text == "OPTIDX")
            {
                l_strInstrumentType = "OPTIDX";
            }
            else
            {
                // Any instrument text other than the three named above is treated as OPTSTK. That
                // includes an empty combo box.
                l_strExpiryType = "OPTSTK";
                l_strOptionType = "OPTIDX";
                l_nProductType = (int)EnumInfoFeedProductTypes.INDEX_OPTION;
                l_strInstrumentType = "OPTSTK";
            }

            // This throws when no report type is selected. Callers reach here only once the
            // report-by list has a selection.
            string l_strReportBy = m_TpComboBoxReportBy.SelectedItem.ToString();

            if (l_strReportBy == "Volume - Unusual")
            {
                l_nUnusualType = (int)EnumInfoFeedUnusualCrasher.UNUSUAL;
            }
            else if (l_strReportBy == "Volume - Crasher")
            {
                l_nUnusualType = (int)EnumInfoFeedUnusualCrasher.CRASHER;
            }
            else if (l_strReportBy == "OI - Unusual")
            {
                l_nUnusualType = (int)EnumInfoFeedUnusualCrasher.UNUSUAL_OI;
            }
            else if (l_strReportBy == "OI - Crasher")
            {
                l_nUnusualType = (int)EnumInfoFeedUnusualCrasher.CRASHER_OI;
            }
            // PRODUCT_TYPE in the filter string carries this segment-based instrument type, not
            // l_nProductType.
            if (m_stRequestStructure.l_nSegmentId == (int)CCommonConstants.MsgSegmentID.msgNSEFAO)
            {
                l_nInstrumentType = (short)(CNSEConstants.InfoFeedNSEInstrumentTypes.InfoFeedInstrumentNONE);
            }
            else if (m_stRequestStructure.l_nSegmentId == (int)CCommonConstants.MsgSegmentID.msgMCXSX)
            {
                l_nInstrumentType = (int)CCommonConstants.InfoFeedInstrumentType.InfoFeedIndexFutures;
            }


            // The user id and key are left null here. The request is sent with only the message
            // code, segment, instrument type and filter string.
            m_stRequestStructure.l_btUserId = null;
            m_stRequestStructure.l_btUserKey = null;
            m_stRequestStructure.l_nMsgCode = (short)WebServiceConstant.MsgCode.INFOFEED_UNUSUAL_CRASHER_SCRIPS_REQUEST;
            m_stRequestStructure.l_nInstrumentType = l_nInstrumentType;


            string l_strRecords = m_TPTextBoxNoOfRecords.Text;

            // Convert.ToInt16 is safe here because the count was already limited to at most 100
            // above.
            m_stFilterCriteria.m_nNoOfRecords = System.Convert.ToInt16(l_strRecords);

            // The filter is a pipe-separated list of "<criteria id>=<value>" pairs, ending with
            // the last-update time. Note the space before "=" in the first pair. For example, with
            // 15 records and a first request it reads "<id>
            // =FUTIDX|<id>=<type>|<id>=15|<id>=<report>|<id>=-1".
            string l_strFilterCriteria = Convert.ToString((int)CCommonConstants.FilterCriteria.INSTRUMENT_TYPE) + " =" + l_strInstrumentType + '|' + Convert.ToString((int)CCommonConstants.FilterCriteria.PRODUCT_TYPE) + "=" + l_nInstrumentType + '|'
                + Convert.ToString((int)CCommonConstants.FilterCriteria.NO_OF_RECORDS) + "="
                    + l_strRecords + '|' + System.Convert.ToString((int)CCommonConstants.FilterCriteria.UNUSUALCRASHERREPORTBY) + "=" + l_nUnusualType.ToString() + '|'
                    + (int)CCommonConstants.FilterCriteria.LASTUPDATE + "=" + m_nLastUpdateTime;

            m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(l_strFilterCriteria);

            // The request is passed as a struct but is also kept in m_stRequestStructure.
            // ProcessFunctionAsync reads that field on the worker thread.
            ProcessWebRequest(this, m_stRequestStructure);
        }

        /// <summary>
        /// This method processes web request to get data from server
        /// </summary>
        /// <param name="f_objWindow">object of className which raises the event</param>
        /// <param name="f_stInfoFeedRequestStructure">request structure</param>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
           
            try
            {
                // The title is refreshed before the fetch with the last-update text of the
                // previous result. The callback then replaces it with the new time.
                m_strTitle = "Derivatives - Unusual/Crasher";
                if (this.IsTitleVisible)
                {
                    if (m_strLastUpdateTime != "")
                    {
                        this.Text = m_strTitle + m_strLastUpdateTime;
                    }
                    else
                    {
                        this.Text = m_strTitle;
                    }
                }
                this.Tag = m_strTitle + m_strLastUpdateTime;

                // The key and chart helper columns may already be bound from an earlier result.
                // They stay hidden because the chart, quote and watch-list actions read them from
                // the grid.
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.Columns["Key"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }

                // The base class runs ProcessFunctionAsync on a worker thread and then
                // CallBackOnMainThread on the UI thread.
                StartAsyncProcess();


            }
            catch (Exception)
            {
            }
        }
                #endregion

        #region Timer Event Management

        /// <summary>
        /// This method Starts the Refresh Timer
        /// </summary>
        private void StartRefreshTimer()
        {
            // SetAttributes runs once per window. Calling this method again would attach the
            // handler twice and send two requests per tick.
            m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
            // The interval is 90 seconds between the end of one fetch and the next tick.
            m_objRefreshTimer.Interval = 90000;
         }

        /// <summary>
        /// This method is raised when refresh timer timeout
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped before the request and restarted in CallBackOnMainThread. This
            // way a slow fetch never overlaps the next tick and only one refresh is in flight.
            m_objRefreshTimer.Stop();
            FormAndProcessRequest();
        }

        /// <summary>
        /// This method Stops the Refresh Timer
        /// </summary>
        private void StopRefreshTimer()
        {
            m_objRefreshTimer.Stop();
        }

        /// <summary>
        /// This Function will stop a refresh timer after form is closed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void FrmDerivativesUnusualsCrashers_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Without this, a pending tick could start a fetch against a closed form.
            StopRefreshTimer();
        }
        #endregion

        #region Private Function

        /// <summary>
        /// This is used to handle form key down
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FrmDerivativesUnusualsCrashers_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is on, so these shortcuts work whatever control in the window has
                // focus.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                // Both the numeric-pad and the main-keyboard plus and minus keys zoom.
                if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativesUnusualsCrashers", "FrmDerivativesUnusualsCrashers_KeyDown()", l_objException.Message, 1);
            }
        }

        /// <summary>
        /// This method updates a Dgv grid with the column profile passed as a parameter
        /// </summary>
        /// <param name="f_objColumnInfo">Column profile to be updated to Dgv Grid</param>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            // AutoGenerateColumns is turned off so that binding the DataView shows only profile
            // columns. Unlisted fields from the service stay out of the grid.
            m_dgvGridView.Columns.Clear();
            m_dgvGridView.AutoGenerateColumns = false;
            // Only the first m_nNoOfSelectedColumns entries of the attribute array are in use.
            // Entries past that count are free slots.
            for (int l_nColCounter = 0; l_nColCounter < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nColCounter++)
            {
                m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColCounter].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColCounter].m_btDisplayName));
                // The column name is the DataSet field name, so the profile names must match the
                // columns the data service returns.
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColCounter].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColCounter].m_btName);
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColCounter].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[l_nColCounter].m_nWidth;
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColCounter].m_btName)]
                    .DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[l_nColCounter].m_Alignment;
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColCounter].m_btName)]
                    .HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[l_nColCounter].m_Alignment;

                // Sorting is switched off per column when the base class disallows it.
                if (!m_bIsSortingAllowed)
                    m_dgvGridView.Columns[l_nColCounter].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            if (m_bCheckWorkSpaceLoad)
            {
                //Adding OpenInterest Column
                if (!(m_dgvGridView.Columns.Contains("nOpenInterest")))
                {
                    // The OI column is written into the first free slot of the profile and the
                    // count is raised, so a saved profile includes it. This needs at least one
                    // spare slot in the attribute array.
                    f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btName = Encoding.ASCII.GetBytes("nOpenInterest");
                    f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nColoumnId = 1053;
                    f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btDisplayName = Encoding.ASCII.GetBytes("OI");
                    f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    // The base class uses this position to find the open-interest column in the
                    // profile.
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NOPEN_INTEREST = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
                    f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nWidth = 100;
                    f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns++;
                    m_dgvGridView.Columns.Add("nOpenInterest", "OI");
                    m_dgvGridView.Columns["nOpenInterest"].DataPropertyName = "nOpenInterest";
                    m_dgvGridView.Columns["nOpenInterest"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                    m_dgvGridView.Columns["nOpenInterest"].HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                    m_dgvGridView.Columns["nOpenInterest"].SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                // This follows the same pattern as the OI column. It uses the slot after OI,
                // because the count was raised above.
                if (!(m_dgvGridView.Columns.Contains("nPercentChgOI")))
                {
                    f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btName = Encoding.ASCII.GetBytes("nPercentChgOI");
                    f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nColoumnId = 1403;
                    f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_btDisplayName = Encoding.ASCII.GetBytes("%ChgOI");
                    f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                    f_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NPERCENT_CHG_OI = f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns;
                    f_objColumnInfo.m_objColumnAttr[f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns].m_nWidth = 100;
                    f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns++;
                    m_dgvGridView.Columns.Add("nPercentChgOI", "%ChgOI");
                    m_dgvGridView.Columns["nPercentChgOI"].DataPropertyName = "nPercentChgOI";
                    m_dgvGridView.Columns["nPercentChgOI"].DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                    m_dgvGridView.Columns["nPercentChgOI"].HeaderCell.Style.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
                    m_dgvGridView.Columns["nPercentChgOI"].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }

         }

        /// <summary>
        /// This method calls The Result Fields Form to select and unselect fields
        /// to be set in the dgv grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemSelectField_Click(object sender, EventArgs e)
        {
            // The current grid layout is captured first, so the field-selection dialog starts from
            // what is on screen and not from the last saved profile.
            CUIColumnInfo l_objCurrentColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView, ref l_objCurrentColumnInfo);
            m_objColumnInfo = l_objCurrentColumnInfo;

            CUIColumnInfo l_objColumnInfo_OpenInterest = new CUIColumnInfo();
            // The default profile of this window is passed as the full list of selectable fields.
            ReturnDefaultProfile(ref l_objColumnInfo_OpenInterest, m_strFormName);

            m_objFrmUISelectFields = new CFrmUISelectFields(l_objColumnInfo_OpenInterest, m_objColumnInfo);
            // A new dialog is created on every click. The handler is attached only to that
            // instance.
            m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
            m_objFrmUISelectFields.TopMost = true;
            m_objFrmUISelectFields.ShowDialog();
            m_objFrmUISelectFields.Dispose();
        }

        /// <summary>
        /// This method is raised when the save column profile menu item is clicked.
        /// The column profile set in the dgv grid ws stored in an xml file. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            CUIColumnInfo l_objCurrentColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView, ref l_objCurrentColumnInfo);
            m_objColumnInfo = l_objCurrentColumnInfo;
            // The profile is saved under the form's Name, which the designer sets to the class
            // name.
            base.WriteXmlUISettings(this.Name, m_objColumnInfo);
            CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

        }

        #endregion

        #region User Events Handlers

        /// <summary>
        /// This event handles the user event when a new field is set in the dgv after using the preferences form.
        /// The new field is added as well as the previous column profile is maintained and the new field is set.
        /// </summary>
        /// <param name="f_objColumnInfo"></param>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            // The grid columns are rebuilt and then bound again, because Columns.Clear inside
            // UpdateColumnProfileInGridView drops the existing binding.
            m_objColumnInfo = f_objColumnInfo;
            UpdateColumnProfileInGridView(m_objColumnInfo);
            lock (m_objDataSet)
            {
            if (m_objDataSet.Tables.Count != 0)
            {
                DataView l_objDataView = m_objDataSet.Tables[0].DefaultView;
                if (m_objDataSet.Tables[0].Rows.Count != 0)
                {
                    // The row filter keeps only rows whose instrument name matches the selected
                    // type. An apostrophe in the name would break the filter expression.
                    l_objDataView.RowFilter = "sInstrumentName='" + m_TPInstrumentComboBox.Text + "'";

                }

                m_dgvGridView.DataSource = l_objDataView;
            }
            if (m_dgvGridView.Columns.Contains("Key"))
            {
                m_dgvGridView.Columns["Key"].Visible = false;
            }
            if (m_dgvGridView.Columns.Contains("SymbolForChart"))
            {
                m_dgvGridView.Columns["SymbolForChart"].Visible = false;
            }
            if (m_dgvGridView.Columns.Contains("SeriesForChart"))
            {
                m_dgvGridView.Columns["SeriesForChart"].Visible = false;
            }


            //Last updated time is taken from the market status message
            if (m_objDataSet.Tables.Count != 0)
            {
                if (m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    if (m_objDataSet.Tables.Count > 1)
                    {
                        if (m_objDataSet.Tables[1].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[1].Columns.Contains("nMsgTimeStamp"))
                            {
                                if (m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"] != null && m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                {
                                    // The timestamp is shifted by the configured offset in seconds
                                    // and shown to the minute. For example, with an offset of 0 it
                                    // reads "   LUT : 05-March-2024 14:30 IST".
                                    m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                    m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                    // The zone suffix is added only when no offset is applied,
                                    // since a shifted time is no longer in the zone the suffix
                                    // names.
                                    if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                    {
                                        m_strLastUpdateTime += " IST";
                                    }
                                    if (this.IsTitleVisible)
                                    {
                                        this.Text = m_strTitle + m_strLastUpdateTime;
                                    }
                                    this.Tag = m_strTitle + m_strLastUpdateTime;
                                }
                            }
                        }
                    }
                }
            }
            }

 
        }

        /// <summary>
        /// This method is raised when the menu item export excel is clicked. This method opens the excel using API method.
        /// This is based on the data loaded in the grid view.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            try
            {

                // The export heading joins the title, exchange, instrument and report type with
                // ">>", and adds the last-update time when one is known.
                if (m_strLastUpdateTime != "")
                {
                    OpenExcelForCsvvString(m_dgvGridView, this , "Unusual", m_strTitle + " >>" + m_TPExchangeComboBox.Text + " >>" + m_TPInstrumentComboBox.Text + " >> " + m_TpComboBoxReportBy.Text + " >> " + m_strLastUpdateTime, "");
                }
                else
                {
                    OpenExcelForCsvvString(m_dgvGridView, this, "Unusual", m_strTitle + " >>" + m_TPExchangeComboBox.Text + " >>" + m_TPInstrumentComboBox.Text + " >> " + m_TpComboBoxReportBy.Text, "");
                }

            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativesUnusualsCrashers", "m_ToolStripMenuItemExportExcel_Click()", l_objException.Message, 1);
            }
        }

        /// <summary>
        /// This method is raised when the visual settings is clicked. This shows the visual setting form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView != null)
                {
                    // A new settings dialog is created each time. The OK handler closes it through
                    // this field, so the field must point to the dialog that is open.
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    // The dialog starts from the grid's current look, including any zoom applied
                    // since the settings were last saved.
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    //Object of method is created and subscribed to a method defined in a windows form for setting up new visual settings
                    //when the following event is fired in the visual settings windows form.
                    //The windows form for visual setting raises the event if OK button is clicked.
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
               }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativesUnusualsCrashers", "m_ToolStripMenuItemVisualSettings_Click()", l_objException.Message, 1);
            }

        }

        /// <summary>
        /// This method sets the visual setting structure to the controls
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;

            //Sets the background color of the of the grid and also sets the preffered background of all rows
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;

            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

            // Only the grid's Font is set here, not DefaultCellStyle.Font. FillSettingStructure
            // reads the size from DefaultCellStyle, which keeps whatever the designer or a zoom
            // gave it.
            Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = l_objFont;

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


            // A missing font name or a size of 0 would make the Font constructor throw, so the
            // bold 12-point Tahoma default is used.
            if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
            {
                Font l_objFontLbl = new Font("Tahoma", 12f, FontStyle.Bold);
                m_TxtBoxLabel.Font = l_objFontLbl;
            }
            else
            {
                Font l_objFontLbl = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_TxtBoxLabel.Font = l_objFontLbl;

            }

            if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            }
            if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            }

            // The label panel takes the text box height after the font change, so a bigger label
            // font is not clipped.
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
        }

        /// <summary>
        /// This method returns the CVisualSettingStructure structure
        /// </summary>
        /// <returns></returns>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure l_objVisualSettingStructure = new CVisualSettingStructure();

            l_objVisualSettingStructure.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
            l_objVisualSettingStructure.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
            l_objVisualSettingStructure.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
            l_objVisualSettingStructure.m_strFontName = m_dgvGridView.Font.Name;
            // The size is read from DefaultCellStyle, which zoom changes. The name and style come
            // from the grid Font.
            l_objVisualSettingStructure.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
            l_objVisualSettingStructure.m_nFontStyle = m_dgvGridView.Font.Style;
            l_objVisualSettingStructure.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
            l_objVisualSettingStructure.m_stGridColor = m_dgvGridView.GridColor;
            l_objVisualSettingStructure.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
            l_objVisualSettingStructure.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

            l_objVisualSettingStructure.m_stLblBackColor = m_TxtBoxLabel.BackColor;
            l_objVisualSettingStructure.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
            l_objVisualSettingStructure.m_strLblFontName = m_TxtBoxLabel.Font.Name;
            l_objVisualSettingStructure.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
            l_objVisualSettingStructure.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;

       
            return l_objVisualSettingStructure;
        }

        /// <summary>
        /// This method is called when the ok button is seleced and the use event is called from visual setting form.
        /// This sets the new visual setting choosed.
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        /// <param name="f_bSave"></param>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            //Sets the background color of the of the grid and also sets the preffered background of all rows
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;

            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

            // Unlike SetVisualSetting, header colours are applied without an empty check. An empty
            // colour here returns the headers to their inherited colour.
            m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;


            Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = l_objFont;
            // Cell and header fonts are set directly, because a font already set there by zoom
            // would otherwise override the new grid font.
            m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
            m_PanelLabel.Height = m_TxtBoxLabel.Height;

            // This object is what the label focus handler and zoom read later, so it must hold the
            // settings just applied.
            m_objVisualSettingWorkSpace = f_objVisualSettings;
            // The dialog is closed from here because it raises this event on OK.
            m_objVisualSettings.Close();

            if (f_bSave == true)
            {
                base.WriteXMLVisualSettings(this.Name, f_objVisualSettings);
            }
        }

        /// <summary>
        /// This method is raised when the menu item print preview is clicked. This opens the print dialog
        /// for setting up all our print properties before really printing.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                // The window is repainted first so the print output uses the current grid state.
                this.Refresh();
                string l_strEofString = "";
                if (m_strLastUpdateTime != "")
                {
                    // This throws when no exchange is selected. The empty catch below then logs it
                    // and skips the preview.
                    l_strEofString = m_strTitle + " >> " + this.m_TPExchangeComboBox.SelectedItem.ToString() + " >> " + m_TPInstrumentComboBox.Text + " >> " + m_TpComboBoxReportBy.Text + " >> " + m_strLastUpdateTime;
                }
                else
                {
                    l_strEofString = m_strTitle + " >> " + this.m_TPExchangeComboBox.SelectedItem.ToString() + " >> " + m_TPInstrumentComboBox.Text + " >> " + m_TpComboBoxReportBy.Text;
                }
                // Print preview uses the window Tag, which includes the last-update time, as the
                // page title. Print below uses the title without it.
                SetPrinterParameters(this.m_dgvGridView, this.Tag.ToString(), l_strEofString);
                PrintPreview();
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativesUnusualsCrashers", "m_ToolStripMenuItemPrintPreview_Click()", l_objException.Message, 1);
            }
        }

        /// <summary>
        /// This method is raised when the menu item print is clicked. This opens the print dialog
        /// for setting up all the print properites before taking out for printing.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            try
            {
                this.Refresh();
                string l_strEofString = "";
                if (m_strLastUpdateTime != "")
                {
                    l_strEofString = m_strTitle + " >> " + this.m_TPExchangeComboBox.SelectedItem.ToString() + " >> " + m_TPInstrumentComboBox.Text + " >> " + m_TpComboBoxReportBy.Text + " >> " + m_strLastUpdateTime;
                }
                else
                {
                    l_strEofString = m_strTitle + " >> " + this.m_TPExchangeComboBox.SelectedItem.ToString() + " >> " + m_TPInstrumentComboBox.Text + " >> " + m_TpComboBoxReportBy.Text;
                }
                SetPrinterParameters(this.m_dgvGridView, m_strTitle, l_strEofString);
                Print();
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativesUnusualsCrashers", "m_ToolStripMenuItemPint_Click()", l_objException.Message, 1);
            }
        }

        /// <summary>
        /// This method is raised when the menu item float is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked)
                {
                    // The docked position is saved before the window leaves the MDI parent, so
                    // unchecking Float puts it back where it was.
                    m_objDockLocation = this.Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    this.Location = m_objDockLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativesUnusualsCrashers", "m_ToolStripMenuItemFloat_CheckedChanged()", l_objException.Message, 1);
            }

        }

        /// <summary>
        /// This method is raised when the title menu item is checked. This shows or hide
        /// the title bar.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked)
                {
                    this.ControlBox = true;
                    // The Tag holds the title with the last-update time, so the restored caption
                    // is current even after updates that came in while the title was hidden.
                    this.Text = this.Tag.ToString();
                    m_bIsTitileVisible = true;

                }
                else
                {
                    this.Text = "";
                    this.ControlBox = false;
                    m_bIsTitileVisible = false;
                }
                // Changing ControlBox and Text resizes the window's frame, so the size saved
                // earlier is applied again to keep the outer bounds fixed.
                this.Size = m_objWindowTitleSize;
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativesUnusualsCrashers", "m_ToolStripMenuItemTitle_CheckedChanged()", l_objException.Message, 1);
            }
        }

        /// <summary>
        /// This method is raised when the menu item header is checked. This shows or hides the
        /// header panel.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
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
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativesUnusualsCrashers", "m_ToolStripMenuItemHeader_CheckedChanged()", l_objException.Message, 1);
            }
        }

        /// <summary>
        /// This method is raised when the menu item lable is checked. This shows or hides the lable panel.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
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
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativesUnusualsCrashers", "m_ToolStripMenuItemLabel_CheckedChanged()", l_objException.Message, 1);
            }
        }

        /// <summary>
        /// This method is raised when the zoom in button is clicked. This zoom in the font size in the grid view.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                // Convert.ToInt32 rounds the size, so the 8.25 point default counts as 8.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                // Steps are 2 points. Zoom in is allowed while the size is 20 or less, so the
                // largest size is 22.
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont += 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style);

                    if (!(null == m_objVisualSettingWorkSpace))
                    {
                        // The new size is stored in the workspace settings so a saved workspace
                        // reopens at this zoom.
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativesUnusualsCrashers", "m_btnZoomIn_Click()", l_objException.Message, 1);
            }
        }

        /// <summary>
        /// This method is raised when the zoom out button in clicked. This zoom out the grid view by decreasing its font size.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                // Zoom out is allowed while the size is 10 or more, so the smallest size is 8.
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont -= 2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style);

                    if (!(null == m_objVisualSettingWorkSpace))
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }

            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativesUnusualsCrashers", "m_btnZoomOut_Click()", l_objException.Message, 1);
            }
        }

        /// <summary>
        /// This method is raised when context menu strip is opened.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Export needs the export right for the derivative module, a non-empty grid with more
            // than three columns, and the global export switch.
            if (CUIFunctions.IsUserPrivilegesAllowed((int)CCommonConstants.MsgFeatureID.msgDerivativeModule, (int)CUIFunctions.PrevUserGroupRightValues.ExportCapability) == 0)
            {
                m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else
            {
                // Three columns or fewer is treated as a grid with no real data. The chart, quote
                // and time-and-sales actions use the same test.
                if (m_dgvGridView.RowCount == 0 || m_dgvGridView.ColumnCount <= 3)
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
            // The window size is recorded on every menu opening, so the title toggle in this menu
            // restores the size the user last had.
            m_objWindowTitleSize = this.Size;
        }

        /// <summary>
        /// This method is raised when there is any change in the column width
        /// </summary>
        /// <param name="sender">image for getting call back for any change in data grid view column width</param>
        /// <param name="e">data grid view column event args </param>
        private void m_dgvGridView_ColumnWidthChanged(object sender, System.Windows.Forms.DataGridViewColumnEventArgs e)
        {
            try
            {
                // The width is stored by display index, so it lands in the profile slot of the
                // column's on-screen position. This matches FillColumnProfile, which rebuilds the
                // profile after a reorder.
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativesUnusualsCrashers", "m_dgvGridView_ColumnWidthChanged()", l_objException.Message, 1);
            }
        }

 
        private void m_PanelHeader_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //To avoid overlapping of forms
            this.BringToFront();
        }
        private void m_dgvGridView_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //To avoid overlapping of forms
            this.BringToFront();
        }

        /// <summary>
        /// Method to set the scrollbars by setting the current setting
        /// </summary>
        /// <param name="f_objScrollBar">current setting</param>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            m_dgvGridView.ScrollBars = f_objScrollBar;

            // Every item is unchecked first, so only the matching item stays checked after the
            // switch.
            foreach (ToolStripMenuItem l_objToolStripMenuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
            {
                l_objToolStripMenuItem.Checked = false;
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
        /// Method call back for the Set None 
        /// </summary>
        /// <param name="sender">Image for getting call back</param>
        /// <param name="e">Image for Form all</param>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.None);
        }

        /// <summary>
        /// Method call back for the Set Horizontal  
        /// </summary>
        /// <param name="sender">Image for getting call back</param>
        /// <param name="e">Image for Form all</param>
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Horizontal);
        }

        /// <summary>
        /// Method call back for the Set Vertical     
        /// </summary>
        /// <param name="sender">Image for getting call back</param>
        /// <param name="e">Image for Form all</param>
        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Vertical);
        }

        /// <summary>
        /// Method call back for the Set Both     
        /// </summary>
        /// <param name="sender">Image for getting call back</param>
        /// <param name="e">Image for Form all</param>
        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Both);
        }

        /// <summary>
        /// This method is raised when the display index of any column is changed. The column profile is refreshed and
        /// kept at the preferences form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                CUIColumnInfo l_objCurrentColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objCurrentColumnInfo);
                m_objColumnInfo = l_objCurrentColumnInfo;
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativesUnusualsCrashers", "m_dgvGridView_ColumnDisplayIndexChanged()", l_objException.Message, 1);
            }
        }

        #endregion

        #region Setting application properties

        /// <summary>
        /// This method sets different properties of application
        /// </summary>
        public void SetAttributes()
        {
            // While this flag is set, exchange and report-type changes made during setup do not
            // send requests.
            m_bIsFirstTime = true;
            this.Tag = "Derivatives - Unusual/Crasher";

            //Sets the column profile for the grid view when the command line argument for column profile is not passed
            //i.e default values are used
            if (m_objColumnInfo == null)
            {
                m_objColumnInfo = new CUIColumnInfo();
                ReadWebUISettings(this.Name, ref m_objColumnInfo);
            }
            else
            {
                m_bCheckWorkSpaceLoad = true;
            }
            

            this.ContextMenuStrip = m_ContextMenuStrip;
            //Sets the number of records to be displayed to the preffered limit
            if (NoOfRecords != 0 && NoOfRecords != -1)
            {
                m_TPTextBoxNoOfRecords.Text = NoOfRecords.ToString();
            }
            else
            {
                m_TPTextBoxNoOfRecords.Text = "15";
            }

            #region Fills the visual settings in the terminal grid according to the result fields specified for the terminal

            //Sets the visual setting from the command line arguments
            CVisualSettingStructure l_objVisualSetting;
            // When the workspace supplied visual settings, the workspace copy is applied.
            // Otherwise the settings stored for this window are read, and become the workspace
            // copy as well.
            if (this.VisualSettings != null)
            {
                l_objVisualSetting = m_objVisualSettingWorkSpace;
                SetVisualSetting(l_objVisualSetting);
            }
            //Sets the visual settings from the application setting
            else
            {
                m_objVisualSetting = new CVisualSettingStructure();
                ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_objVisualSetting);
            }
            


            #endregion

            // These assignments raise the CheckedChanged handlers, so the header panel, caption
            // and float state follow the restored flags.
            m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
            m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
            m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

            //Sets the exchange available to the user depending on the privilages available to him
            if (-1 == FillExchangeComboBox())
            {
                // Without a permitted exchange, setup stops here, and the refresh timer is never
                // given its handler or interval.
                return;
            }
            
           //Updates the column profile for the grid view weather the column profile is from the command line arguments or the default values

            UpdateColumnProfileInGridView(m_objColumnInfo);
            if (m_dgvGridView.Columns.Contains("Key"))
            {
                m_dgvGridView.Columns["Key"].Visible = false;
            }
            if (m_dgvGridView.Columns.Contains("SymbolForChart"))
            {
                m_dgvGridView.Columns["SymbolForChart"].Visible = false;
            }
            if (m_dgvGridView.Columns.Contains("SeriesForChart"))
            {
                m_dgvGridView.Columns["SeriesForChart"].Visible = false;
            }
            StartRefreshTimer();
            SetScrollBars(this.ScrollBars);

            m_TxtBoxLabel.Text = m_strLabel;
            m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;

            // Report-type changes from now on are user-driven and send requests again.
            m_bIsFirstTime = false;
        }

        #endregion

        # region Form title related code

        /// <summary>
        /// This method is raised when the focus is removed from the lable text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            // This restores the label colours overridden by the mouse-down highlight. It needs
            // m_objVisualSettingWorkSpace to be set, which SetAttributes does.
            m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
        }

        /// <summary>
        /// This method is raised when the mouse is down on the lable text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // CharacterCasing is Upper, so the placeholder is compared in upper case. Clicking
            // selects the placeholder so typing replaces it.
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                m_TxtBoxLabel.SelectAll();
            m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
        }

        /// <summary>
        /// This method is raised when the text in the label text box is changed.
        /// </summary>
        /// <param name="sender">label text box</param>
        /// <param name="e">form all</param>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            m_strLabel = m_TxtBoxLabel.Text;
        }

        /// <summary>
        /// This method is raised when the key is down in the label text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus away from the label, which raises LostFocus and restores the label
            // colours.
            if (e.KeyData == Keys.Return)
            {
                m_PanelBody.Focus();
            }
            else if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                m_TxtBoxLabel.Text = "";
        }

        # endregion

        #region Market Watch controls

        /// <summary>
        /// This method is raised when the chart menu is clicked. This fires an event to the main form with the details of selected row.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            // The chart is sent only when the grid has rows and more than three columns.
            if ((m_dgvGridView.RowCount <= 0) || (m_dgvGridView.ColumnCount <= 3))
            {
                return;
            }

            string l_strExchange = "";
            string l_strMessage = "";
            string l_strKey = "";
            string l_strSymbolName = "";
            string l_strSeries = "";
           
            int l_nIndex = 0;
            string l_strExpiryDate = "";
            int l_nStrikePrice = 0;
            string l_strOptionType = "";
            string l_strInstrument = "";

            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                // The row of the first selected cell is used, which the right-click handler sets
                // to the clicked cell.
                l_nIndex = m_dgvGridView.SelectedCells[0].RowIndex;

                // A missing Key or chart column throws inside this block. The empty catch leaves
                // the strings empty and the chart event is still raised.
                try
                {
                    if (m_dgvGridView.Rows[l_nIndex].Cells["Key"].Value != null)
                    {
                        l_strKey = m_dgvGridView.Rows[l_nIndex].Cells["Key"].Value.ToString();
                    }
                    if (m_dgvGridView.Rows[l_nIndex].Cells["SymbolForChart"].Value != null)
                    {
                        l_strSymbolName = m_dgvGridView.Rows[l_nIndex].Cells["SymbolForChart"].Value.ToString();
                    }
                    if (m_dgvGridView.Rows[l_nIndex].Cells["SeriesForChart"].Value != null)
                    {
                        if (m_dgvGridView.Rows[l_nIndex].Cells["SeriesForChart"].Value != "")
                        {
                            l_strSeries = Convert.ToString(m_dgvGridView.Rows[l_nIndex].Cells["SeriesForChart"].Value);
                        }
                    }
                }

                catch (Exception)
                {

                }

                // The exchange prefix comes from the segment of the last row that CreateChartKey
                // processed, not from the selected row.
                switch (m_nSegmentID)
                {
                    case (int)CCommonConstants.MsgSegmentID.msgNSEFAO:
                        l_strExchange = "NSE";//This is for chart
                        if (l_strOptionType != "XX" && l_strInstrument != "")
                        {
                            // The message reads "<exchange> <symbol> <series>", for example "NSE
                            // <symbol> <expiry> 1234.50 CE".
                            l_strMessage = l_strExchange + " " + l_strSymbolName.Trim() + " " + l_strSeries;
                        }
                        else
                        {
                            l_strMessage = l_strExchange + " " + l_strSymbolName.Trim() + " " + l_strSeries;
                        }
                        break;
                    case (int)CCommonConstants.MsgSegmentID.msgMCXSX:
                        l_strExchange = "MCX-SX";//This is for chart
                        if (l_strOptionType != "XX" && l_strInstrument != "")
                        {
                            l_strMessage = l_strExchange + " " + l_strSymbolName.Trim() + " " + l_strSeries;
                        }
                        else
                        {
                            l_strMessage = l_strExchange + " " + l_strSymbolName.Trim() + " " + l_strSeries;
                        }
                        break;
                }
            }

            // The chart event is raised even when no cell is selected, with an empty key and
            // message.
            fireApplychartevent(m_nMsgType, m_strViewType, l_strKey, l_strMessage);
        }

        /// <summary>
        /// This method is raised when the export to market watch menu is clicked. This fires an event to the main form,
        /// with the key of all the rows present in the dgv grid view.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            if (m_dgvGridView.RowCount <= 0)
            {
                return;
            }
            //Selecting all rows in the grid instead of the selected ones, as there is no option to select columns
            //in this window.
            m_objKeyArrayList.Clear();
            // Every visible row is sent, because no rows can be picked one by one for this action.
            // Duplicate keys are dropped so a contract appears once in the watch list.
            for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
            {
                if (!m_objKeyArrayList.Contains(m_dgvGridView.Rows[i].Cells["Key"].Value))
                    m_objKeyArrayList.Add(m_dgvGridView.Rows[i].Cells["Key"].Value);
            }
            //As no Instrument type option is there Heterogenous list can be returned.
            TickerPlant_UI.CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
            fireEventExportToMarketWatch(m_objKeyArrayList);
            // The list is cleared after the event, so the main form must copy any keys it needs
            // during the call.
            m_objKeyArrayList.Clear();

        }

        /// <summary>
        /// This method is raised when the mouse is down in the grid view.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Right))
            {
                // The export item state is computed before the menu opens, because a right-click
                // in the grid may not pass through the Opening handler in the same order.
                m_ContextMenuStrip_Opening(null, null);
                DataGridView.HitTestInfo hitest = m_dgvGridView.HitTest(e.X, e.Y);
                // Header clicks have row or column index -1 and are ignored. Otherwise the clicked
                // cell is selected so the menu actions act on that row.
                if (hitest.RowIndex >= 0 && hitest.ColumnIndex >= 0)
                {
                    m_dgvGridView[hitest.ColumnIndex, hitest.RowIndex].Selected = true;
                }
            }
        }

        /// <summary>
        /// This method is raised when the mouse is moved over the grid view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // Left-button drags are passed to the base class, which handles dragging rows out
                // of the grid.
                m_DgvControl_MouseMove(sender, e);
            }
        }

        /// <summary>
        /// This method is raised when the Get Quote menu is clicked. This fires an event to the main form to open the closed 
        /// InstrumentStatus window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            if ((m_dgvGridView.RowCount <= 0) || (m_dgvGridView.ColumnCount <= 3))
            {
                return;
            }
            int l_nIndex = 0;
            // Segment id 0 is passed, so the receiving window must work out the segment from the
            // key alone.
            int l_nSegmentId = 0;

            string strKey = "";
            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                l_nIndex = m_dgvGridView.SelectedCells[0].RowIndex;

                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    // This throws when the Key cell of that row is null, for example when key
                    // building stopped early.
                    strKey = m_dgvGridView.Rows[l_nIndex].Cells["Key"].Value.ToString();
                }
            }
            //A blank record is not passed to the get quote window
            if (strKey == "" || strKey == null)
            {
                return;
            }
            // The key format is the one CreateChartKey builds for the row's segment.
            base.AttachGetQuoteEvent(this, strKey, l_nSegmentId);
        }

        /// <summary>
        /// This method is raised when the Time And Sales menu is clicked. This fires an event to the main form to open the closed 
        /// InstrumentStatus window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemTimeAndSales_Click(object sender, EventArgs e)
        {
            if ((m_dgvGridView.RowCount <= 0) || (m_dgvGridView.ColumnCount <= 3))
            {
                return;
            }
            int l_nIndex = 0;
            int l_nSegmentId = 0;
            string strKey = "";
            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                l_nIndex = m_dgvGridView.SelectedCells[0].RowIndex;

                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    strKey = m_dgvGridView.Rows[l_nIndex].Cells["Key"].Value.ToString();
                }
            }
            //A blank record is not passed to the time and sales window
            if (strKey == "" || strKey == null)
            {
                return;
            }
            base.AttachTimeAndSalesEvent(strKey, l_nSegmentId);
        }

        /// <summary>
        /// This event is raised when the copy object menu item is clicked. This event fires another event
        /// to the main form for copying the current window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, System.EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativesUnusualsCrashers", "m_ToolStripMenuItemCopyObject_Click()", l_objException.Message, 1);
            }

        }

        /// <summary>
        /// This event is raised when the cut object menu item is clicked. This event fires another event
        /// to the main form for cutting the current window.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemCutObject_Click(object sender, System.EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativesUnusualsCrashers", "m_ToolStripMenuItemCutObject_Click()", l_objException.Message, 1);
            }
        }


        #endregion

        #region Thread Member Functions

        /// <summary>
        /// This method processes the web service request to get data
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            // The base may replace the DataSet through ref. That is why the null check follows,
            // and why CreateChartKey locks the object after this call.
            base.RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
            if (m_objDataSet != null)
            {
                if (m_objDataSet.Tables.Count != 0)
                    CreateChartKey();
            }
        }


        /// <summary>
        /// This method is called after completion of the web service call.
        /// Here we take the data to show to UI
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                if (m_objDataSet != null)
                {
                    string l_strExchangeName;
                    DataView l_objDataView;
                    lock (m_objDataSet)
                    {
                        l_strExchangeName = m_TPExchangeComboBox.Text;
                        if (m_objDataSet.Tables.Count != 0)
                        {
                            // The grid is unbound first, so the column visibility set below
                            // applies to columns generated by the new binding.
                            m_dgvGridView.DataSource = null;
                            // The last-update text is cleared so a result without a timestamp does
                            // not show the previous one.
                            m_strLastUpdateTime = "";
                            l_objDataView = m_objDataSet.Tables[0].DefaultView;
                            if (m_objDataSet.Tables[0].Rows.Count != 0)
                            {
                                l_objDataView.RowFilter = "sInstrumentName='" + m_TPInstrumentComboBox.Text + "'";

                            }

                            m_dgvGridView.DataSource = l_objDataView;

                            // OI reports show previous open interest. Volume reports show previous
                            // traded volume.
                            if (m_TpComboBoxReportBy.Text == "OI - Unusual" || m_TpComboBoxReportBy.Text == "OI - Crasher")
                            {
                                if (m_dgvGridView.Columns.Contains("nPrevOpenInterest"))
                                {
                                    m_dgvGridView.Columns["nPrevOpenInterest"].Visible = true;
                                }
                                if (m_dgvGridView.Columns.Contains("nPrevTradedVolume"))
                                {
                                    m_dgvGridView.Columns["nPrevTradedVolume"].Visible = false;
                                }
                            }
                            else
                            {
                                if (m_dgvGridView.Columns.Contains("nPrevOpenInterest"))
                                {
                                    m_dgvGridView.Columns["nPrevOpenInterest"].Visible = false;
                                }
                                if (m_dgvGridView.Columns.Contains("nPrevTradedVolume"))
                                {
                                    m_dgvGridView.Columns["nPrevTradedVolume"].Visible = true;
                                }
                            }

                            if (m_dgvGridView.Columns.Contains("Key"))
                            {
                                m_dgvGridView.Columns["Key"].Visible = false;
                            }
                            if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                            {
                                m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                            }
                            if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                            {
                                m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                            }

                            if (m_objDataSet.Tables.Count > 1)
                            {
                                if (m_objDataSet.Tables[1].Rows.Count > 0)
                                {
                                    if (m_objDataSet.Tables[1].Columns.Contains("MaxTimeStamp"))
                                    {
                                        // MaxTimeStamp is kept as the last-update value for the
                                        // next request, so the next refresh asks only for changes
                                        // since this result. Any change to the criteria sets it
                                        // back to -1.
                                        m_nLastUpdateTime = Convert.ToInt64(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]);
                                    }
                                    //Last updated time is taken from the market status message
                                    if (m_objDataSet.Tables[1].Columns.Contains("nMsgTimeStamp"))
                                    {
                                        if (m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"] != null && m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                        {
                                            m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                            m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                            if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                            {
                                                m_strLastUpdateTime += " IST";
                                            }
                                            if (this.IsTitleVisible)
                                            {
                                                this.Text = "Derivatives - Unusual/Crasher" + m_strLastUpdateTime;
                                            }
                                            this.Tag = "Derivatives - Unusual/Crasher" + m_strLastUpdateTime;
                                        }
                                    }
                                }
                            }

                        }
                        else
                        {
                            // With no tables returned, the grid keeps its previous binding. Only
                            // the column visibility is adjusted, and for NSE only.
                            if (l_strExchangeName == "NSE")
                            {
                                if (m_TpComboBoxReportBy.Text == "OI - Unusual" || m_TpComboBoxReportBy.Text == "OI - Crasher")
                                {
                                    if (m_dgvGridView.Columns.Contains("nPrevOpenInterest"))
                                    {
                                        m_dgvGridView.Columns["nPrevOpenInterest"].Visible = true;
                                    }
                                    if (m_dgvGridView.Columns.Contains("nPrevTradedVolume"))
                                    {
                                        m_dgvGridView.Columns["nPrevTradedVolume"].Visible = false;
                                    }
                                }
                                else
                                {
                                    if (m_dgvGridView.Columns.Contains("nPrevOpenInterest"))
                                    {
                                        m_dgvGridView.Columns["nPrevOpenInterest"].Visible = false;
                                    }
                                    if (m_dgvGridView.Columns.Contains("nPrevTradedVolume"))
                                    {
                                        m_dgvGridView.Columns["nPrevTradedVolume"].Visible = true;
                                    }
                                }
                            }
                            if (m_dgvGridView.Columns.Contains("Key"))
                            {
                                m_dgvGridView.Columns["Key"].Visible = false;
                            }
                            if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                            {
                                m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                            }
                            if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                            {
                                m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                            }

                        }
                        // The timer restarts even when no tables came back, so a failed fetch is
                        // retried on the next 90-second tick. It does not restart when the DataSet
                        // is null.
                        if (this.Visible)
                        {
                            m_objRefreshTimer.Start();
                        }

                    }
                }
            }
            catch (Exception l_objException)
            {
                CErrorLog.WriteLog("CFrmDerivativesUnusualsCrashers", "CallBackOnMainThread()", l_objException.Message, 1);
                if (this.Visible)
                {
                    m_objRefreshTimer.Start();
                }
            }
        }

        #endregion

        private void CFrmDerivativesUnusualsCrashers_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                // Hiding the window stops refreshes. Showing it again fetches at once and restarts
                // the timer.
                if (this.Visible)
                {

                    // The first show after load is skipped, because selection changes during setup
                    // have already sent a request.
                    if (this.m_bIsFormLoad == false)
                    {
                        FormAndProcessRequest();
                        m_objRefreshTimer.Start();
                    }

                }
                else
                {
                    m_objRefreshTimer.Stop();
                }
                // The load flag is cleared after the first visibility change, so every later show
                // triggers a fetch.
                m_bIsFormLoad = false;
            }
            catch (Exception)
            {

            }
        }

        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Typing in the grid jumps to a row by the sSymbol column. That column must be
                // bound for the search to find anything.
                TickerPlant_Common.CCommonFunctions.SearchSymbolInGrid(m_dgvGridView, e, "sSymbol");
            }
            catch (Exception)
            {

            }
        }

    }
}
