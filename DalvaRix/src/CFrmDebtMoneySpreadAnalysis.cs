/*
 * Shows spread data for the exchange chosen in the header, in a grid that refreshes itself and can
 * be limited to the securities of a saved portfolio. Choosing an exchange builds
 * m_stRequestStructure and starts the base class's async process. ProcessFunctionAsync fills
 * m_objDataSet through RaiseBaseEvent and adds hidden Key, SymbolForChart and SeriesForChart
 * columns to each row. CallBackOnMainThread then adds an instrument description, binds the grid
 * through BindGridView, updates the title and restarts the refresh timer. Both phases lock
 * m_objDataSet, the state they share. Context menu items use the selected row's hidden Key to
 * raise chart, quote, time-and-sales and market-watch events, and other items change the column
 * profile, visual settings, scroll bars and window state that the workspace keeps.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Runtime.InteropServices;
using TickerPlant_Common;
using TickerPlant_UI;
using System.IO;
using System.Threading;
using System.Xml;
using FennoRel;

namespace DalvaRix
{
    public partial class CFrmDebtMoneySpreadAnalysis : frmUIBaseAsync
    {
        #region Constant Variables
        /// <summary>
        /// Placeholder that FillComboBoxPortfolio always puts at index 0 of the portfolio combobox.
        /// Both m_btnApply_Click and BindGridView treat it as "no portfolio" and clear the row
        /// filter instead of building one.
        /// </summary>
        public const string TERMINAL_TICKER_PLANT_UI_SELECT = "-SELECT-";
        /// <summary>
        /// Joined between the application startup path and the user id when FillComboBoxPortfolio
        /// builds the path of the portfolio folder.
        /// </summary>
        public const string TERMINAL_SEPERATOR_DOUBLE_BACK_SLASH = "\\";
        /// <summary>
        /// FillComboBoxPortfolio splits each full file path on this character and keeps the last
        /// piece as the file name.
        /// </summary>
        public const char TERMINAL_QUERY_MODULE_SEPERATOR_DOUBLE_BACK_SLASH_CHAR = '\\';
        /// <summary>
        /// The portfolio name is the file name up to its first dot, so "Bonds.xml" and
        /// "Bonds.old.xml" would both be listed as "Bonds".
        /// </summary>
        public const char TERMINAL_QUERY_MODULE_SEPERATOR_DOT = '.';
        #endregion

        #region EventDeclaration
        /// <summary>
        /// Delegate to raise event based on the portfolio name
        /// </summary>
        /// <param name="f_objDebtMoneySpreadAnalysis"></param>
        /// <param name="f_strPortfolioName"></param>
        /// <param name="f_objKeyCollection"></param>
        public delegate void ApplyPortfolioProfile(CFrmDebtMoneySpreadAnalysis f_objDebtMoneySpreadAnalysis, string f_strPortfolioName, ref ArrayList f_objKeyCollection);
        /// <summary>
        /// Event Declaration for portfolio
        /// </summary>
        public event ApplyPortfolioProfile m_eventApplyPorfolioProfile;
        #endregion

        #region Variable Declaration
        /// <summary>
        /// To send request for IBoardRequestReceiver
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// to get/set visual setting
        /// </summary>
        private CUIVisualSettings m_objUIVisualSettings;
        /// <summary>
        /// To launch selec fields
        /// </summary>
        private CFrmUISelectFields m_objFrmUISelectFields;
        /// <summary>
        /// To create the string by the name of the window
        /// </summary>
        private string m_strExchangeName = "";
        /// <summary>
        /// To get form name
        /// </summary>
        public string m_strFormName = "CFrmDebtMoneySpreadAnalysis";
        /// <summary>
        /// Dataset variable which stores the new data 
        /// before populating in grid view
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// used as constant for font size
        /// </summary>
        private int m_nCurrentFont = 0;
        /// <summary>
        /// size for restore the window
        /// </summary>
        private Size l_ObjRestoreSize;
        /// <summary>
        /// location of window
        /// </summary>
        private Point l_objLocation;
        /// <summary>
        /// To set last update time
        /// </summary>
        private string m_strLastUpdateTime = "";
        /// <summary>
        /// used to store segment id as string
        /// </summary>
        private string m_strSegmentId = "";
        /// <summary>
        /// To store segment id
        /// </summary>
        private int m_nSegmentID = 0;
        /// <summary>
        /// used as constant for msgtype to launch Chart
        /// </summary>
        private int m_nMsgType = 1;
        /// <summary>
        /// used as constant for symbol type to launch Chart
        /// </summary>
        private string m_strViewType = "CompactChart";
        /// <summary>
        /// key collecion for Export to MW
        /// </summary>
        private ArrayList m_objKeyArrayList = new ArrayList();
        /// <summary>
        /// key collecion for Export to MW
        /// </summary>
        private ArrayList m_objArrayKeyCollection = new ArrayList();
        /// <summary>
        /// used to display form heading
        /// </summary>
        private string m_strTitle = " FI&MM - Spread Analysis ";
        /// <summary>
        /// To create filter based on portfolio name
        /// </summary>
        public string m_strPortfolioName = "";
        /// <summary>
        /// To apply the filter string
        /// </summary>
        private string l_strFilterSymbolList = "";
        /// <summary>
        /// portfolio key collection
        /// </summary>
        private ArrayList m_objPortfolioScripArrayList = new ArrayList();
       
        public string TICKERPLANT_BOOK_INDICATOR_REGULAR_VALUE = "RGLR";
        public string TICKERPLANT_BOOK_INDICATOR_ODDLOT_VALUE = "ODDX";
        public string TICKERPLANT_BOOK_INDICATOR_WIREGULAR_VALUE = "WI REGULAR";
        public string TICKERPLANT_BOOK_INDICATOR_WIODDLOT_VALUE = "WI ODDLOT";


        #endregion

        #region Constructor
        /// <summary>
        /// Initializes the window and its grid
        /// </summary>
        public CFrmDebtMoneySpreadAnalysis()
        {
            // InitializeComponent must run first, because it creates m_dgvGridView and the other
            // controls that the calls below configure.
            InitializeComponent();
            try
            {
                // m_nWidth and m_nHeight come from the base form. The resulting size is also
                // stored in m_objWindowTitleSize so the Title toggle can restore it later.
                this.Size = new Size(m_nWidth, m_nHeight);
                SetGridProperties(m_dgvGridView, false);
                SetUIChartAndMarketWatchProperties(true, true, true, true);
                m_objWindowTitleSize = this.Size;
            }
            catch (Exception l_ObjException)
            {
                // A failure here is only logged at level 3, so the form still opens with whatever
                // setup finished before the exception.
                CErrorLog.WriteLog(m_strFormName, "CFrmDebtMoneySpreadAnalysis()", l_ObjException.Message, (short)3);
            }
        }

        /// <summary>
        /// Returns the name of the window
        /// </summary>
        /// <returns></returns>
        public string GetWindowName()
        {
            // Returns the same fixed text that m_strFormName starts with. It does not read the
            // form's current Name property.
            return "CFrmDebtMoneySpreadAnalysis";
        }
        #endregion

        #region Event Handlers
        #region ContextMenu Event Handlers For Scrollbars
        #endregion

        /// <summary>
        /// Handles Load in one of two ways. A normal open applies the saved or default attributes;
        /// a window rebuilt from a workspace keeps the state that was already set on the base form.
        /// </summary>
        private void CFrmDebtMoneySpreadAnalysis_Load(object sender, EventArgs e)
        {
            // Captured before any toggle runs, so the Title menu handler can put the window back
            // to this size.
            m_objWindowTitleSize = this.Size;
          
            // CheckWorkSpaceLoad is true while the form is being rebuilt from a saved workspace.
            // In that case SetAttributes is not called from here, so the exchange list and the
            // refresh timer wiring done inside it are skipped on this path.
            if (!CheckWorkSpaceLoad)
            {
                SetAttributes();
            }
            else
            {
                if (m_bMaximize)
                {
                    // For a window saved as maximised, the restore size and location are seeded
                    // from the defaults. m_ToolStripMenuItemRestore_Click later applies these
                    // values.
                    m_objRestoreSize = m_objDefaultSize;
                    m_objLocation = m_objDefaultLocation;
                }
            }

            // Must run before the flag is cleared, because FillComboBoxPortfolio reselects
            // m_strPortfolioName only while CheckWorkSpaceLoad is still true.
            FillComboBoxPortfolio();
            // From here on the window behaves as a normally opened one. For example,
            // m_btnApply_Click again copies the combobox choice into m_strPortfolioName.
            CheckWorkSpaceLoad = false;
        }
        #endregion

        #region Combobox Events

        #region Fill Combobox Functions

        /// <summary>
        /// To Fill exhange combobox on load
        /// </summary>
        private Int16 FillExchangeComboBox()
        {
            // Clears the list and adds the segment-24 exchange name when any of the five privilege
            // checks passes. Returns -1 if nothing was added and 0 otherwise; SetAttributes stops
            // its setup on -1.
            m_TPComboBoxExchange.Items.Clear();
            // Stays -1 unless the added name equals m_strPreferredExchange, in which case it
            // becomes 24.
            Int16 nSelectedSegmentID = -1;
            string l_strTemp = "";

            // Each block checks a different second argument to IsUserPrivilegesAllowed for the
            // same segment 24. The Contains test means the name is added at most once, so the list
            // never holds more than one item.
            if (1 == CUIFunctions.IsUserPrivilegesAllowed(24, 1))
            {
                l_strTemp = CCommonFunctions.GetStringForSegment(24);
                if (false == m_TPComboBoxExchange.Items.Contains(l_strTemp))
                {
                    m_TPComboBoxExchange.Items.Add(l_strTemp);
                    if (0 == l_strTemp.CompareTo(this.m_strPreferredExchange))
                    {
                        nSelectedSegmentID = (Int16)24;
                    }
                }
            }

            if (1 == CUIFunctions.IsUserPrivilegesAllowed(24, 2))
            {
                l_strTemp = CCommonFunctions.GetStringForSegment(24);
                if (false == m_TPComboBoxExchange.Items.Contains(l_strTemp))
                {
                    m_TPComboBoxExchange.Items.Add(l_strTemp);
                    if (0 == l_strTemp.CompareTo(this.m_strPreferredExchange))
                    {
                        nSelectedSegmentID = (Int16)24;
                    }
                }
            }

            if (1 == CUIFunctions.IsUserPrivilegesAllowed(24, 3))
            {
                l_strTemp = CCommonFunctions.GetStringForSegment(24);
                if (false == m_TPComboBoxExchange.Items.Contains(l_strTemp))
                {
                    m_TPComboBoxExchange.Items.Add(l_strTemp);
                    if (0 == l_strTemp.CompareTo(this.m_strPreferredExchange))
                    {
                        nSelectedSegmentID = (Int16)24;
                    }
                }
            }

            if (1 == CUIFunctions.IsUserPrivilegesAllowed(24, 4))
            {
                l_strTemp = CCommonFunctions.GetStringForSegment(24);
                if (false == m_TPComboBoxExchange.Items.Contains(l_strTemp))
                {
                    m_TPComboBoxExchange.Items.Add(l_strTemp);
                    if (0 == l_strTemp.CompareTo(this.m_strPreferredExchange))
                    {
                        nSelectedSegmentID = (Int16)24;
                    }
                }
            }

            if (1 == CUIFunctions.IsUserPrivilegesAllowed(24, 5))
            {
                l_strTemp = CCommonFunctions.GetStringForSegment(24);
                if (false == m_TPComboBoxExchange.Items.Contains(l_strTemp))
                {
                    m_TPComboBoxExchange.Items.Add(l_strTemp);
                    if (0 == l_strTemp.CompareTo(this.m_strPreferredExchange))
                    {
                        nSelectedSegmentID = (Int16)24;
                    }
                }
            }

            // With no item the selection is never set, so SelectedIndexChanged does not fire and
            // no data request is made.
            if (m_TPComboBoxExchange.Items.Count <= 0)
            {
                return -1;
            }

            // A saved ExchangeName takes priority over the preferred exchange. On a DropDownList,
            // assigning Text selects the matching item; that raises SelectedIndexChanged and so
            // sends the first request.
            if (ExchangeName != "" && ExchangeName != null)
            {
                m_TPComboBoxExchange.Text = ExchangeName;
            }
            else
            {
                // The preferred exchange is not among the items, so the first item is selected.
                if (nSelectedSegmentID == -1)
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
                        // Selects the item whose text equals the preferred exchange; the checks
                        // above have already found it in the list.
                        m_TPComboBoxExchange.Text = m_strPreferredExchange;
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// To Fill instrument type combo box based on segment on load
        /// </summary>
        private Int16 FillInstrumentTypeComboBox(int f_nSegmentId)
        {
            return 0;
        }
        /// <summary>
        /// To Fill instrument name combo box based on instrument type on load
        /// </summary>
        /// <param name="f_strInstrumentType"></param>
        private Int16 FillInstrumentNameComboBox(string f_strInstrumentType)
        {
            return 0;
        }
        /// <summary>
        /// To fill scrip name combo box on load
        /// </summary>
        private Int16 FillBookIndicatorCombBox()
        {
            return 0;
        }
        #endregion

        #region To Create Filter String
        /// <summary>
        /// To create Filter String as per the combobox
        /// </summary>
        private string GetFilterCondition()
        {
            return "";
        }
        #endregion

        #region To Bind Gridview from dataset and filter string

        /// <summary>
        /// To Bind Grid view
        /// </summary>
        private void BindGridView()
        {
            // Applies the row filter to Tables[0].DefaultView, binds the grid to that view, hides
            // the helper columns and reads the last update time from Tables[1]. Any exception is
            // only logged.
            string l_strExcetion;
            try
            {
                if (null != m_objDataSet)
                {
                    if (0 != m_objDataSet.Tables.Count)
                    {
                        if (0 != m_objDataSet.Tables[0].Rows.Count)
                        {
                            string l_strFilterCondition = "";
                            DataView dvOptions = new DataView();
                            dvOptions = m_objDataSet.Tables[0].DefaultView;

                            // A filter list already built by m_btnApply_Click or an earlier bind
                            // is reused. The portfolio event is therefore raised only when no list
                            // is cached yet.
                            if (l_strFilterSymbolList != "")
                            {
                                dvOptions.RowFilter = "sSecurity IN (" + l_strFilterSymbolList + ")";
                            }
                            else if (m_strPortfolioName != "" && m_strPortfolioName != TERMINAL_TICKER_PLANT_UI_SELECT)
                            {
                                //event invokation type-1 
                                m_eventApplyPorfolioProfile(this, m_strPortfolioName, ref m_objPortfolioScripArrayList);

                                // Joins the scrip names into a quoted list. ["A","B"] gives A','B,
                                // and the next line wraps it to 'A','B', so the filter reads
                                // sSecurity IN ('A','B'). An empty list gives IN (''). The result
                                // stays cached in l_strFilterSymbolList for later refreshes.
                                l_strFilterSymbolList = string.Join("','", (string[])m_objPortfolioScripArrayList.ToArray(typeof(string)));
                                l_strFilterSymbolList = "'" + l_strFilterSymbolList + "'";
                                dvOptions.RowFilter = "sSecurity IN (" + l_strFilterSymbolList + ")";
                            }
                            else
                            {
                                // No portfolio is chosen, so the filter is cleared and every row
                                // shows.
                                dvOptions.RowFilter = "";
                            }
                            if (null != dvOptions)
                            {
                                // Setting DataSource to null first makes the grid rebind even when
                                // the same view object is assigned again.
                                m_dgvGridView.DataSource = null;
                                m_dgvGridView.DataSource = dvOptions;
                                // Key, SymbolForChart and SeriesForChart are filled by
                                // CreateChartKey for the menu handlers. They are hidden after
                                // every bind so only the data columns are visible.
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

                            // The last update time comes from the first row of the nMsgTimeStamp
                            // column in Tables[1]. The whole block is skipped when that table or
                            // column is absent, and m_strLastUpdateTime then keeps the empty value
                            // set by ProcessWebRequest.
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
                                                // Parses the stamp, shifts it by
                                                // TICKERPLANT_TIME_ZONE_OFFSET seconds and formats
                                                // it. For example, a parsed time of 14:05 with
                                                // offset 0 ends up as "   LUT : <dd-MMMM-yyyy> 14:05
                                                // IST" after the next lines.
                                                m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
                                                m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;

                                                // The " IST" suffix is added only when the offset is
                                                // zero, so the shown time is the stamp unchanged.
                                                if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                                {
                                                    m_strLastUpdateTime += " IST";
                                                }
                                            }
                                            else
                                            {
                                                // An empty stamp clears the text, so the title and
                                                // Tag show no LUT part.
                                                m_strLastUpdateTime = "";
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // The table has no rows. The grid keeps its previous data source, and
                            // only the helper columns are hidden.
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
                    }
                    else
                    {
                        // The DataSet has no table at all; this is handled the same way as an
                        // empty table.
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
                }

                CheckVisiblity();
            }
            catch (Exception l_ObjException)
            {
                l_strExcetion = l_ObjException.Message;
                int nResult = 0;
                CErrorLog.WriteLog(m_strFormName, "BindGridView()", l_strExcetion, (short)3);
            }
        }


        private string GetSecurity()
        {
            string l_strSecurity = "";
            foreach (string Key in m_objPortfolioScripArrayList)
            {
                l_strSecurity = (Key.Split('|')[7]).ToString();
            }
            return "";
        }

        #endregion

        #region Visiblilty Check
        /// <summary>
        /// Sets the Visiblitiy of the columns
        /// </summary>
        private void CheckVisiblity()
        {
            try
            {
            }
            catch (System.Exception)
            {
            }

        } 
        #endregion
        #region To Dynamically Fill Combobox Of Exchange Symbol and SettlementIndicator
        /// <summary>
        /// Fill symbol combobox 
        /// </summary>
        private void FillSymbolComboBox()
        {
        }


        /// <summary>
        /// To Fill the SettleMentComboBox
        /// </summary>
        private void FillSettleMentIndicatorComboBox()
        {
        }
        #endregion
        #endregion


        #region To Create Key
        /// <summary>
        /// Creates key 
        /// </summary>
        private void CreateChartKey()
        {
            // Runs on the async path after RaiseBaseEvent. It adds the hidden Key, SymbolForChart
            // and SeriesForChart columns to Tables[0], fills them row by row, and then blanks
            // every cell that converts to a decimal zero.
            int l_nSegmentId, l_nInstrumentType;
            string l_Key, l_nInstrument, l_sInstrumentName, l_sInstrumentValue, l_sSecurity;
            int l_nTPILCode;
            string m_strParamOut, l_strMarketType, l_strBookIndicator, l_strSettlementIndicator, l_strSettlementIndicatorValue;
            int l_nMaturityDate;
            string l_strMaturityDateValue, l_strInstrumentShortDescription, l_strISIN;
            char l_cSymbolType;
            string l_strSymbolForChart, l_strFullSeriesForChart;
            try
            {
                // The caller ProcessFunctionAsync already holds this lock. A .NET lock can be
                // re-entered by the same thread, so this does not block. It keeps
                // CallBackOnMainThread from reading rows that are only partly built.
                lock (m_objDataSet)
                {
                    // These locals are set once before the row loop. A field whose column is
                    // missing keeps this initial value for every row.
                    l_nSegmentId = 0;
                    l_nInstrumentType = 0;
                    l_Key = "";
                    l_sInstrumentName = "";
                    l_sInstrumentValue = "";
                    l_nInstrument = "";
                    l_nTPILCode = 0;
                    m_strParamOut = "";
                    l_strFullSeriesForChart = "";
                    l_strMarketType = "";
                    l_strBookIndicator = "";
                    l_strSettlementIndicator = "";
                    l_nMaturityDate = 0;
                    l_strMaturityDateValue = "";
                    l_strInstrumentShortDescription = "";
                    l_strISIN = "";
                    l_cSymbolType = '\0';
                    l_strSymbolForChart = "";
                    l_strSettlementIndicatorValue = "";


                    // Nothing is done when the DataSet or its first table is empty.
                    if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        // The helper columns are added only if absent, so a table that already has
                        // them is not changed.
                        if (m_objDataSet.Tables[0].Columns.Contains("Key") == false)
                        {
                            m_objDataSet.Tables[0].Columns.Add("Key");
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains("SymbolForChart") == false)
                        {
                            m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                        }
                        if (m_objDataSet.Tables[0].Columns.Contains("SeriesForChart") == false)
                        {
                            m_objDataSet.Tables[0].Columns.Add("SeriesForChart");
                        }

                        for (int nRowIndex = 0; nRowIndex < m_objDataSet.Tables[0].Rows.Count; nRowIndex++)
                        {
                            if (m_objDataSet.Tables[0].Columns.Contains("Symbol"))
                            {
                                l_sSecurity = m_objDataSet.Tables[0].Rows[nRowIndex]["Symbol"].ToString();
                            }

                            // The code is taken from nFTCode when that column exists, otherwise
                            // from TPILCode. A row whose code is 0 gets no key and no chart text.
                            if (m_objDataSet.Tables[0].Columns.Contains("nFTCode"))
                            {
                                l_nTPILCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[nRowIndex]["nFTCode"]);
                            }
                            else if (m_objDataSet.Tables[0].Columns.Contains("TPILCode"))
                            {
                                l_nTPILCode = Convert.ToInt32(m_objDataSet.Tables[0].Rows[nRowIndex]["TPILCode"]);
                            }
                            if (l_nTPILCode != 0)
                            {
                                // Only the exchange name "CCIL" selects segment 24. For any other
                                // exchange l_nSegmentId stays 0 and no key is built, so Key stays
                                // empty and the chart, quote and export menus have nothing to send
                                // for those rows.
                                if (m_strExchangeName == "CCIL")
                                {
                                    l_nSegmentId = 24;
                                }


                                if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentShortDescription"))
                                {
                                    l_strInstrumentShortDescription = m_objDataSet.Tables[0].Rows[nRowIndex]["sInstrumentShortDescription"].ToString();
                                }

                                if (m_objDataSet.Tables[0].Columns.Contains("nInstrumentType"))
                                {
                                    l_nInstrumentType = Convert.ToInt32(m_objDataSet.Tables[0].Rows[nRowIndex]["nInstrumentType"]);

                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("sISIN"))
                                {
                                    l_strISIN = m_objDataSet.Tables[0].Rows[nRowIndex]["sISIN"].ToString();
                                }

                                if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentName"))
                                {
                                    l_sInstrumentName = m_objDataSet.Tables[0].Rows[nRowIndex]["sInstrumentName"].ToString();
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentValue"))
                                {
                                    l_sInstrumentValue = m_objDataSet.Tables[0].Rows[nRowIndex]["sInstrumentValue"].ToString();
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("sInstrument"))
                                {
                                    l_nInstrument = m_objDataSet.Tables[0].Rows[nRowIndex]["sInstrument"].ToString();
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("sMarketType"))
                                {
                                    l_strMarketType = m_objDataSet.Tables[0].Rows[nRowIndex]["sMarketType"].ToString();
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("sBookIndicator"))
                                {
                                    l_strBookIndicator = m_objDataSet.Tables[0].Rows[nRowIndex]["sBookIndicator"].ToString();
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("sSettlementIndicator"))
                                {
                                    l_strSettlementIndicator = m_objDataSet.Tables[0].Rows[nRowIndex]["sSettlementIndicator"].ToString();
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("sSettlementIndicatorValue"))
                                {
                                    l_strSettlementIndicatorValue = m_objDataSet.Tables[0].Rows[nRowIndex]["sSettlementIndicatorValue"].ToString();
                                }
                                // When the maturity column is missing, the value is reset to 0 for
                                // the row.
                                if (m_objDataSet.Tables[0].Columns.Contains("nMaturityDate"))
                                {
                                    l_nMaturityDate = Convert.ToInt32(m_objDataSet.Tables[0].Rows[nRowIndex]["nMaturityDate"]);
                                }
                                else
                                {
                                    l_nMaturityDate = 0;
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("sMaturityDateValue"))
                                {
                                    // SeriesForChart first holds the maturity text. A successful
                                    // key build below overwrites it with the chart symbol.
                                    l_strMaturityDateValue = m_objDataSet.Tables[0].Rows[nRowIndex]["sMaturityDateValue"].ToString();
                                    m_objDataSet.Tables[0].Rows[nRowIndex]["SeriesForChart"] = l_strMaturityDateValue;
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("cSymbolType"))
                                {
                                    l_cSymbolType = Convert.ToChar(m_objDataSet.Tables[0].Rows[nRowIndex]["cSymbolType"]);
                                }

                                char l_cOptionType = 'N';
                                // Segment 24 is the only case that builds a key. CreateKey
                                // receives the text fields as ASCII bytes and the symbol type as a
                                // single byte, and writes the key into m_strParamOut by ref.
                                if (l_nSegmentId == 24)
                                {
                                    // A failure to build a key for one row leaves that row with
                                    // no key; the later rows are still processed.
                                    if (-1 == TickerPlant_CCIL.CCCILRBINDSOMTouchlineInfo.CreateKey(l_nSegmentId, l_nInstrumentType, l_nTPILCode, Encoding.ASCII.GetBytes(l_strISIN), Encoding.ASCII.GetBytes(l_nInstrument), Encoding.ASCII.GetBytes(l_strSettlementIndicator), Encoding.ASCII.GetBytes(l_strInstrumentShortDescription), Encoding.ASCII.GetBytes(l_strMarketType), Encoding.ASCII.GetBytes(l_strBookIndicator), Convert.ToByte(l_cSymbolType), ref m_strParamOut))
                                    {
                                        m_objDataSet.Tables[0].Rows[nRowIndex]["Key"] = DBNull.Value;
                                    }
                                    else
                                    {
                                        // The key is a '|'-separated string.
                                        // m_ToolStripMenuItemChart_Click later parses its first
                                        // field as the segment id.
                                        m_objDataSet.Tables[0].Rows[nRowIndex]["Key"] = m_strParamOut;
                                        l_strSymbolForChart = "";

                                        if (m_objDataSet.Tables[0].Columns.Contains("cSymbolType"))
                                        {

                                            // Symbol type P gives "<short description> NDSOM ..."
                                            // and Y gives "<short description>Y NDSOM ..."; other
                                            // types get an empty symbol, because
                                            // l_strSymbolForChart is reset per row.
                                            if (Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["cSymbolType"]) == "P")
                                            {
                                                l_strSymbolForChart = l_strInstrumentShortDescription.Trim() + " NDSOM " + l_sInstrumentValue + " " + l_strMaturityDateValue + " " + l_strMarketType + " " + l_strBookIndicator + " " + l_strSettlementIndicatorValue;
                                            }
                                            else if (Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["cSymbolType"]) == "Y")
                                            {
                                                l_strSymbolForChart = l_strInstrumentShortDescription.Trim() + "Y NDSOM " + l_sInstrumentValue + " " + l_strMaturityDateValue + " " + l_strMarketType + " " + l_strBookIndicator + " " + l_strSettlementIndicatorValue;
                                            }
                                        }

                                        

                                        // Both chart columns get the same text, which replaces the
                                        // maturity text placed in SeriesForChart above.
                                        m_objDataSet.Tables[0].Rows[nRowIndex]["SymbolForChart"] = l_strSymbolForChart;

                                        m_objDataSet.Tables[0].Rows[nRowIndex]["SeriesForChart"] = l_strSymbolForChart;
                                    }
                                }
                            }

                            // Every cell in the row that converts to a decimal equal to 0 becomes
                            // DBNull, so zeros display as empty cells. For example, 0, "0" and
                            // "0.00" are blanked. A value such as a '|' key, a name or DBNull
                            // throws, and the empty catch leaves it unchanged.
                            for (int nCol = 0; nCol < m_objDataSet.Tables[0].Columns.Count; nCol++)
                            {
                                try
                                {
                                    if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[nRowIndex][nCol]) == 0)
                                    {
                                        m_objDataSet.Tables[0].Rows[nRowIndex][nCol] = DBNull.Value;
                                    }
                                }
                                catch (Exception l_ObjException)
                                {

                                }
                            }

                        }
                    }


                }
            }
            catch (Exception l_ObjException)
            {
                // Errors from the whole pass are logged at level 3; rows already processed keep
                // their new values.
                CErrorLog.WriteLog(m_strFormName, "CreateChartKey()", l_ObjException.Message, (short)3);
            }
        }
        #endregion

        #region Label event
        /// <summary>
        /// To change color when user alreaddy double clicked on label
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // The placeholder is compared in upper case because the designer sets
            // CharacterCasing.Upper on the text box. Clicking the placeholder selects all of it,
            // so typing replaces it.
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper()) m_TxtBoxLabel.SelectAll();

            // Menu colors mark the label as being edited. m_TxtBoxLabel_LostFocus puts the
            // workspace colors back.
            m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
        }
        /// <summary>
        /// To select Text
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to m_PanelBody. This ends editing and triggers the LostFocus color
            // reset. Any other key pressed while the placeholder is shown clears it first.
            if (e.KeyData == Keys.Return)
            {
                m_PanelBody.Focus();
            }
            else if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper()) m_TxtBoxLabel.Text = "";

        }
        /// <summary>
        /// Text changed event handler for text box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            // Keeps the base form's m_strLabel in step with the box. SetAttributes writes it back
            // into the box when the window is set up.
            m_strLabel = m_TxtBoxLabel.Text;
        }
        /// <summary>
        /// To restore label colors
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            // The colors come from m_objVisualSettingWorkSpace, which SetAttributes and the Visual
            // Settings dialog keep current.
            m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
        }
        #endregion
        #region Grid Context Menu
        /// <summary>
        /// This event handler launches the chart window
        /// </summary>
        /// <param name="sender">Source Object</param>
        /// <param name="e">Event Arguments</param>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                // With no rows there is nothing to chart.
                if (m_dgvGridView.RowCount <= 0)
                {
                    return;
                }

                string l_strData = "";
                string l_strDataWithKey = "";
                string l_strDataSymbolForChart = "";
                string l_strFinalString = "";
                Int32 l_nSegmentID = 0;
                // Only the row of the first selected cell is used. With no selection the chart
                // event is still fired, with an empty key and text.
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int l_nRow = m_dgvGridView.SelectedCells[0].RowIndex;


                    try
                    {
                        if (m_dgvGridView.Rows[l_nRow].Cells["Key"].Value != null && m_dgvGridView.Rows[l_nRow].Cells["Key"].Value != "")
                        {
                            l_strDataWithKey = m_dgvGridView.Rows[l_nRow].Cells["Key"].Value.ToString();
                        }
                        if (m_dgvGridView.Rows[l_nRow].Cells["SymbolForChart"].Value != null && m_dgvGridView.Rows[l_nRow].Cells["SymbolForChart"].Value != "")
                        {
                            l_strDataSymbolForChart = Convert.ToString(m_dgvGridView.Rows[l_nRow].Cells["SymbolForChart"].Value);
                        }
                        // The first '|' field of the key is the segment id. A missing or malformed
                        // key throws here; the catch leaves l_nSegmentID at 0, and the chart text
                        // then has no exchange prefix.
                        string[] values = l_strDataWithKey.Split('|');
                        l_nSegmentID = Convert.ToInt32(values[0]);
                    }
                    catch (Exception l_ObjException)
                    {
                        String l_ObjTemp = l_ObjException.Message;
                    }

                    // Segment 24 is shown as CCIL. For example, key "24|..." with symbol "X" gives
                    // "CCIL X", while any other segment gives " X" with a leading space.
                    if (l_nSegmentID == 24)
                    {
                        l_strData = "CCIL";
                    }

                    l_strFinalString = l_strData + " " + l_strDataSymbolForChart.Trim();

                }

                // m_nMsgType and m_strViewType are the fixed values 1 and "CompactChart", and are
                // passed on unchanged.
                fireApplychartevent(m_nMsgType, m_strViewType, l_strDataWithKey, l_strFinalString);

            }
            catch (Exception l_ObjException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", l_ObjException.Message, (short)3);
            }
        }

        /// <summary>
        /// This event handler calls method to export symbol
        /// </summary>
        /// <param name="sender">Source Object</param>
        /// <param name="e">Event Arguments</param>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            try
            {
                string l_strData = "";

                if (m_dgvGridView.RowCount <= 0)
                {
                    return;
                }


                m_objArrayKeyCollection.Clear();
                // Starts from an empty list so keys from an earlier export are not sent again.
                m_objKeyArrayList.Clear();

                // Walks every grid row, not just the selected ones, so the whole current view is
                // exported. The Contains test keeps each key only once.
                for (int nRow = 0; nRow < m_dgvGridView.Rows.Count; nRow++)
                {
                    if (m_dgvGridView.Rows[nRow].Cells["Key"].Value != null && m_dgvGridView.Rows[nRow].Cells["Key"].Value != "")
                    {
                        l_strData = m_dgvGridView.Rows[nRow].Cells["Key"].Value.ToString();
                    }

                    if (l_strData != "" && l_strData != null)
                    {
                        if (false == m_objKeyArrayList.Contains(m_dgvGridView.Rows[nRow].Cells["Key"].Value))
                        {
                            m_objKeyArrayList.Add(m_dgvGridView.Rows[nRow].Cells["Key"].Value);
                        }

                    }


                }

                // InsertMsgCode receives the list by ref before the list is handed to the export
                // event.
                CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                fireEventExportToMarketWatch(m_objKeyArrayList);
                // The list is cleared after the event fires, so it holds nothing between exports.
                m_objKeyArrayList.Clear();
            }

            catch (Exception l_ObjException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportToMarketWatch_Click()", l_ObjException.Message, (short)3);
            }
        }

        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            // On a right click the menu's enabled state is refreshed first. The clicked cell is
            // then selected, so Chart, Get Quote and Time & Sales act on the row under the mouse.
            if (e.Button == MouseButtons.Right)
            {
                // Called with null arguments; the Opening handler reads neither of them.
                m_ContextMenuStrip_Opening(null, null);

                DataGridView.HitTestInfo l_ObjHittestInfo = m_dgvGridView.HitTest(e.X, e.Y);
                // A click on a header or on empty space gives a negative index, and nothing is
                // selected.
                if (l_ObjHittestInfo.RowIndex >= 0 && l_ObjHittestInfo.ColumnIndex >= 0)
                {
                    m_dgvGridView[l_ObjHittestInfo.ColumnIndex, l_ObjHittestInfo.RowIndex].Selected = true;
                }
            }
        }

        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            // Only moves with the left button held are passed to the base m_DgvControl_MouseMove;
            // other moves are ignored.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                base.m_DgvControl_MouseMove(sender, e);
            }
        }

        /// <summary>
        /// Fires when GetQuote Menu is selected from context menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            // Needs at least one row and more than three columns, the same column limit the
            // context menu uses for Excel export.
            if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
            {
                return;
            }

            int l_nRow = 0;
            int l_nSegmentId = 0;

            string l_strkey = "";
            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                // Uses the row of the first selected cell. A DBNull key converts to "", which ends
                // the handler below.
                l_nRow = m_dgvGridView.SelectedCells[0].RowIndex;
                if (m_dgvGridView.Columns.Contains("Key") == true)
                {
                    l_strkey = m_dgvGridView.Rows[l_nRow].Cells["Key"].Value.ToString();
                }
            }
            if ((l_strkey == "" || l_strkey == null))
            {
                return;
            }

            // The segment id passed is always 0; only the key identifies the security.
            AttachGetQuoteEvent(this, l_strkey, l_nSegmentId);
        }
        /// <summary>
        /// Fires when TimesAndSales Menu is selected from context menu
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemTimeAndSales_Click(object sender, EventArgs e)
        {
            // Applies the same guards and key lookup as Get Quote.
            if (m_dgvGridView.RowCount <= 0 || m_dgvGridView.ColumnCount <= 3)
            {
                return;
            }

            int l_nRow = 0;
            int l_nSegmentId = 0;

            string l_strkey = "";
            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                l_nRow = m_dgvGridView.SelectedCells[0].RowIndex;
                if (m_dgvGridView.Columns.Contains("Key") == true)
                {
                    l_strkey = m_dgvGridView.Rows[l_nRow].Cells["Key"].Value.ToString();
                }
            }
            if ((l_strkey == "" || l_strkey == null))
            {
                return;
            }

            AttachTimeAndSalesEvent(l_strkey, l_nSegmentId);
        }
        #endregion
        #region Window Option MenuItems
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Hands this window to the base form's copy event; failures are logged at level 1.
                fireEventCopyObject(this);
            }
            catch (System.Exception l_ObjException)
            {
                CErrorLog.WriteLog("CFrmDebtMoneyMostActive", "m_ToolStripMenuItemCopyObject_Click()", l_ObjException.Message, (short)1);
            }
        }
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (System.Exception l_ObjException)
            {
                CErrorLog.WriteLog("CFrmDebtMoneyMostActive", "m_ToolStripMenuItemCutObject_Click()", l_ObjException.Message, (short)1);
            }
        }
        private void m_ToolStripMenuItemClose_Click(object sender, System.EventArgs e)
        {
            // Closing raises FormClosed, whose handler stops the refresh timer.
            this.Close();
        }

        private void m_ToolStripMenuItemMinimize_Click(object sender, System.EventArgs e)
        {
            // Marks the window as minimised and not maximised; m_ToolStripMenuItemRestore_Click
            // branches on these two flags.
            this.WindowState = FormWindowState.Minimized;
            if (false == m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        private void m_ToolStripMenuItemMaximize_Click(object sender, System.EventArgs e)
        {
            m_bMaximize = false;
            if (false == m_bMaximize)
            {
                if (m_bMinimize == true)
                {
                    m_bMinimize = false;
                }
                m_bMaximize = true;
                // Maximise is a base-form method. m_bMaximize records the state that Restore later
                // reverses.
                Maximise(this);
            }
            else
            {
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;

                m_bMaximize = false;
            }
        }

        private void m_ToolStripMenuItemRestore_Click(object sender, System.EventArgs e)
        {
            // Right after a workspace load, Restore returns the window to the default size and
            // location once. The flag is then cleared, so later clicks use the saved restore
            // bounds.
            if (m_bCheckWorkSpaceLoad == true)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                // When the window is not maximised, a minimised window is brought back maximised
                // and a normal window is left as it is.
                if (false == m_bMaximize)
                {
                    if (true == m_bMinimize)
                    {
                        m_bMinimize = false;
                        m_bMaximize = true;
                        Maximise(this);
                    }
                }
                else
                {
                    if (true == m_bMinimize)
                    {
                        m_bMinimize = false;
                    }
                    // When the window is maximised, it goes back to the size and location saved in
                    // m_objRestoreSize and m_objLocation.
                    this.Size = m_objRestoreSize;
                    this.Location = m_objLocation;

                    m_bMaximize = false;
                }
            }
        }
        #endregion
        #region function For Thread
        /// <summary>
        /// asynchronous thread function
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            // Runs on the base class's async path. RaiseBaseEvent fills m_objDataSet by ref for
            // the request in m_stRequestStructure, and the key columns are built while the same
            // lock is held, so the UI callback never sees a table without them.
            if (null != m_objDataSet)
            {
                lock (m_objDataSet)
                {
                    RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                    // Without any table there is nothing to key.
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        CreateChartKey();
                        CalculateSpread();
                    }
                }
            }
        }

        private void CalculateSpread()
        {
            try
            {
                lock (m_objDataSet)
                {
                }

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// The UI-thread half of a refresh. It adds the InstrumentDescription column, binds the
        /// grid, updates the title and Tag, and then restarts the refresh timer.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                if (null != m_objDataSet)
                {
                    lock (m_objDataSet)
                    {
                        if (null != m_objDataSet)
                        {
                            if (m_objDataSet.Tables.Count > 0)
                            {
                                if (m_objDataSet.Tables[0].Rows.Count != 0)
                                {
                                    // The description is written only in the pass that adds the
                                    // column.
                                    if (false == m_objDataSet.Tables[0].Columns.Contains("InstrumentDescription"))
                                    {
                                        m_objDataSet.Tables[0].Columns.Add(new DataColumn("InstrumentDescription"));

                                        if (m_objDataSet.Tables[0].Columns.Count > 0)
                                        {
                                            // All six source columns must exist; otherwise the new
                                            // column stays empty.
                                            if (m_objDataSet.Tables[0].Columns.Contains("sInstrumentShortDescription") &&
                                                m_objDataSet.Tables[0].Columns.Contains("sInstrumentName") &&
                                                m_objDataSet.Tables[0].Columns.Contains("sInstrumentValue") &&
                                                m_objDataSet.Tables[0].Columns.Contains("sMarketType") &&
                                                m_objDataSet.Tables[0].Columns.Contains("sBookIndicator") &&
                                                m_objDataSet.Tables[0].Columns.Contains("sSettlementIndicatorValue"))
                                            {
                                                for (int rowIndex = 0; rowIndex < m_objDataSet.Tables[0].Rows.Count; rowIndex++)
                                                {
                                                    try
                                                    {
                                                        if (m_objDataSet.Tables[0].Columns.Contains("cSymbolType"))
                                                        {
                                                            // Symbol type P gives "<short> <name> <value>
                                                            // <market> <book> <settlement>". Y puts "Y" right
                                                            // after the short description, so "ABC" becomes
                                                            // "ABCY <name> ...". Any other type leaves the cell
                                                            // empty.
                                                            if (Convert.ToString(m_objDataSet.Tables[0].Rows[rowIndex]["cSymbolType"]) == "P")
                                                            {
                                                                m_objDataSet.Tables[0].Rows[rowIndex]["InstrumentDescription"] = m_objDataSet.Tables[0].Rows[rowIndex]["sInstrumentShortDescription"].ToString() +
                                                                " " + m_objDataSet.Tables[0].Rows[rowIndex]["sInstrumentName"].ToString() +
                                                                " " + m_objDataSet.Tables[0].Rows[rowIndex]["sInstrumentValue"].ToString() +
                                                                " " + m_objDataSet.Tables[0].Rows[rowIndex]["sMarketType"].ToString() +
                                                                " " + m_objDataSet.Tables[0].Rows[rowIndex]["sBookIndicator"].ToString() +
                                                                " " + m_objDataSet.Tables[0].Rows[rowIndex]["sSettlementIndicatorValue"].ToString();
                                                            }
                                                            else if (Convert.ToString(m_objDataSet.Tables[0].Rows[rowIndex]["cSymbolType"]) == "Y")
                                                            {
                                                                m_objDataSet.Tables[0].Rows[rowIndex]["InstrumentDescription"] = m_objDataSet.Tables[0].Rows[rowIndex]["sInstrumentShortDescription"].ToString() + "Y " +
                                                                m_objDataSet.Tables[0].Rows[rowIndex]["sInstrumentName"].ToString() +
                                                                " " + m_objDataSet.Tables[0].Rows[rowIndex]["sInstrumentValue"].ToString() +
                                                                " " + m_objDataSet.Tables[0].Rows[rowIndex]["sMarketType"].ToString() +
                                                                " " + m_objDataSet.Tables[0].Rows[rowIndex]["sBookIndicator"].ToString() +
                                                                " " + m_objDataSet.Tables[0].Rows[rowIndex]["sSettlementIndicatorValue"].ToString();
                                                            }
                                                        }
                                                    }
                                                    catch (Exception l_ObjException)
                                                    {
                                                        // A failing row is skipped so the remaining rows
                                                        // still get their text.
                                                        String l_ObjTemp = l_ObjException.Message;
                                                    }
                                                }
                                            }
                                        }
                                    }

                                }

                            }
                        }

                        // Bound while the lock is held, so the async step cannot change rows
                        // during binding.
                        BindGridView();

                        // The window text shows the LUT only while the title is enabled. Tag
                        // always gets it, and the export and print headers read Tag.
                        if (IsTitleVisible)
                        {
                            this.Text = m_strTitle + " " + m_strLastUpdateTime;
                        }
                        Tag = m_strTitle + m_strLastUpdateTime;
                    }
                }
                // The timer is restarted only here, after a reply has been shown. The tick handler
                // stops it before sending the next request, so refreshes never overlap. An
                // exception before this line leaves the timer stopped.
                m_objRefreshTimer.Start();
            }
            catch (System.Exception)
            {

            }

        }
        #endregion

        #region window load attributes
        /// <summary>
        /// to set window inatances
        /// </summary>
        public void FormAndProcessRequest()
        {
            // Builds the spread request for the selected exchange and starts the async fetch. It
            // is called when the exchange changes and on every timer tick.
            string l_strSegmentID = "";
            int l_nSegmentID = 0;
            int l_nInstrumentType = 0;
            l_strSegmentID = m_TPComboBoxExchange.Text;
            if (l_strSegmentID != "")
            {
                // An empty exchange text leaves the segment at 0, and then nothing is sent below.
                l_nSegmentID = CUIFunctions.GetSegmentIdForString(l_strSegmentID);
            }
            // The instrument type is fixed at 1.
            l_nInstrumentType = 1;

            m_stRequestStructure = new tagInfoFeedRequestStructure();
            // No user id or user key is placed in the request.
            m_stRequestStructure.l_btUserId = null;
            m_stRequestStructure.l_btUserKey= null;
            // The message code is the SPREAD member of WebServiceConstant.MsgCode, narrowed to
            // Int16.
            m_stRequestStructure.l_nMsgCode = Convert.ToInt16((int)WebServiceConstant.MsgCode.SPREAD);

            // Without a positive segment no request starts. When this call came from the tick, the
            // timer then stays stopped, because only CallBackOnMainThread starts it again.
            if (l_nSegmentID > 0)
            {
                m_stRequestStructure.l_nSegmentId = l_nSegmentID;
                m_stRequestStructure.l_nInstrumentType = l_nInstrumentType;
                ProcessWebRequest(this, m_stRequestStructure);
            }

        }

        /// <summary>
        /// The request reaches the async step through the field m_stRequestStructure, set by the
        /// caller, not through these parameters.
        /// </summary>
        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // Cleared so that a reply without a timestamp does not show the previous update
                // time.
                m_strLastUpdateTime = "";
                StartAsyncProcess();
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region To Timer

        /// <summary>
        /// Timer added for refreshing the Grid
        /// </summary>
        private void StartRefreshTimer()
        {
            // Only wires the Tick handler and sets the interval; the timer first starts at the end
            // of CallBackOnMainThread. Each call adds another Tick handler, so a second call would
            // run the tick handler twice per tick.
            m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
            // 15 * 60 * 100 = 90,000 ms, so the next request is sent 90 seconds after each reply
            // is shown.
            m_objRefreshTimer.Interval = Convert.ToInt32((long)(15 * 60 * 100));
        }

        /// <summary>
        /// To refresh the grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stopped first so no second tick fires while the request is running.
                m_objRefreshTimer.Stop();
                FormAndProcessRequest();
            }
            catch (System.Exception l_ObjException)
            {
                CErrorLog.WriteLog("CFrmDebtMoneySpreadAnalysis", "m_objRefreshTimer_Tick()", l_ObjException.Message, (short)1);
            }
        }
        #endregion

        #region Update GridView when change in Columns
        /// <summary>
        /// To Update Local Column profile in Gridview
        /// </summary>
        /// <param name="f_objColumnInfo"></param>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            // Rebuilds the grid columns from the profile. With AutoGenerateColumns off, only the
            // profile's columns appear after binding.
            m_dgvGridView.Columns.Clear();
            m_dgvGridView.AutoGenerateColumns = false;

            // Only the first m_nNoOfSelectedColumns attributes are used. Names and display names
            // are stored as ASCII byte arrays and decoded here.
            for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
            {
                m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                // Setting DataPropertyName to the column name binds each grid column to the
                // DataTable column of the same name.
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;

                // Index i matches the column just added, because the collection was cleared first.
                if (false == m_bIsSortingAllowed) m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// Selected fields event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemSelectFields_Click(object sender, System.EventArgs e)
        {
            // The current grid layout becomes m_objColumnInfo before the dialog opens, so the
            // dialog starts from what is on screen. The default profile is loaded by the form's
            // Name.
            CUIColumnInfo l_objWindowDefaultColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView, ref l_objWindowDefaultColumnInfo);
            m_objColumnInfo = l_objWindowDefaultColumnInfo;
            CUIColumnInfo l_objLocalDefaultProfile = new CUIColumnInfo();
            ReturnDefaultProfile(ref l_objLocalDefaultProfile, this.Name);
            m_objFrmUISelectFields = new CFrmUISelectFields(l_objLocalDefaultProfile, m_objColumnInfo);
            // When the user applies in the dialog, m_objFrmUISelectFields_m_eventApplySelectFields
            // runs while the modal dialog is still open.
            m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
            m_objFrmUISelectFields.TopMost = true;
            m_objFrmUISelectFields.ShowDialog();
            // Disposed after ShowDialog returns; every click creates a new dialog.
            m_objFrmUISelectFields.Dispose();
        }

        /// <summary>
        /// Save columnProfile event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemSaveColumnProfile_Click(object sender, System.EventArgs e)
        {
            // Takes a snapshot of the on-screen layout and writes it to XML under the form's Name.
            CUIColumnInfo l_ObjFMColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView, ref l_ObjFMColumnInfo);
            m_objColumnInfo = l_ObjFMColumnInfo;
            WriteXmlUISettings(this.Name, m_objColumnInfo);
            CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// To invoke the the grid columns when columns are changed
        /// </summary>
        /// <param name="f_objColumnInfo"></param>
        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            // Stored first, so later width changes update the new profile.
            m_objColumnInfo = f_objColumnInfo;
            UpdateColumnProfileInGridView(m_objColumnInfo);
            // No table is bound when the DataSet has no table yet.
            if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0] != null && m_objDataSet.Tables[0].Rows.Count > 0)
            {
                // Binds Tables[0] directly; the next refresh binds the filtered view again through
                // BindGridView.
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
                if (m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }
            }

        }

        /// <summary>
        /// To export excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exportToExcelToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Tag holds the title and LUT text. The exchange is appended after " >> ", and the
            // result is passed to OpenExcelForCsvvString as header text.
            string l_strEntitledOrNot = this.Tag.ToString();
            if (m_TPComboBoxExchange.Text != "")
            {
                l_strEntitledOrNot += " >> " + m_TPComboBoxExchange.Text.ToString();
            }
            base.OpenExcelForCsvvString(m_dgvGridView, this, m_strTitle, l_strEntitledOrNot, "");
        }

        private void m_ToolStripMenuItemVisualSettings_Click(object sender, System.EventArgs e)
        {
            // The dialog starts from the snapshot returned by FillSettingStructure and reports
            // back through m_objVisualSettings_SetNewVisualSettings.
            if (null != m_dgvGridView)
            {
                m_objVisualSettings = new CFrmUIVisualSettings();
                m_objVisualSettings.Owner = this;
                m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                m_objVisualSettings.TopMost = true;
                // Shown modally; the apply handler closes it, and it is disposed here.
                m_objVisualSettings.ShowDialog();
                m_objVisualSettings.Dispose();
            }
        }
        /// <summary>
        /// To set visual setting
        /// </summary>
        /// <param name="f_objVisualSettings"></param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            //Background Color for Gridview
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            //AlternateColor for Gridview
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            //ForeColor for Gridview
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            // Odd and even rows share one fore color.
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            //Grid Color for Gridview
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            //Background color for WorkSpace
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;

            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

            // Uses the saved face, size and style for the grid's base Font.
            Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = l_objFont;

            //label BackColor
            if (false == f_objVisualSettings.m_stLblBackColor.IsEmpty)
            {
                // An empty label color falls back to the market watch label default.
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            }
            else
            {
                m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            }

            //label Forecolor
            if (false == f_objVisualSettings.m_stLblForeColor.IsEmpty)
            {
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            }
            else
            {
                m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            }


            //label Font
            if (null == f_objVisualSettings.m_strLblFontName || 0 == f_objVisualSettings.m_nLblFontSize)
            {
                // With no saved label font, the label uses Tahoma 12 with style value 1, which is
                // FontStyle.Bold.
                Font l_objFont2 = new Font("Tahoma", Convert.ToSingle("12"), (System.Drawing.FontStyle)Convert.ToInt32("1"));
                m_TxtBoxLabel.Font = l_objFont2;
            }
            else
            {
                Font l_objFont2 = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_TxtBoxLabel.Font = l_objFont2;
            }


            //Column Back and Fore Colors
            if (false == f_objVisualSettings.m_objColumnBackColor.IsEmpty)
            {
                // Header colors change only when the saved value is set; otherwise the existing
                // header style stays.
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            }
            if (false == f_objVisualSettings.m_objColumnForeColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            }

            //Panel Label fix
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
        }

        /// <summary>
        /// To fill the setting structure
        /// </summary>
        /// <returns></returns>
        private CVisualSettingStructure FillSettingStructure()
        {
            // Takes a snapshot of the current look for the dialog. The font size comes from
            // DefaultCellStyle, which zoom changes, while the font name and style come from the
            // grid's Font.
            CVisualSettingStructure l_objVisualSettings = new CVisualSettingStructure();
            l_objVisualSettings.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
            l_objVisualSettings.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
            l_objVisualSettings.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
            l_objVisualSettings.m_strFontName = m_dgvGridView.Font.Name;
            l_objVisualSettings.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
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

            return l_objVisualSettings;
        }
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            // Applies a dialog result without the empty-value fallbacks of SetVisualSetting.
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;

            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;

            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

            m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

            // The grid font, the cell font and the header font all get the new face and size,
            // which also replaces any zoom step.
            Font l_objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = l_objFont;
            m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);


            m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
            m_PanelLabel.Height = m_TxtBoxLabel.Height;

            // Kept as the workspace settings, so label focus changes and zoom work from them.
            m_objVisualSettingWorkSpace = f_objVisualSettings;
            // Closes the dialog that raised this event; its ShowDialog call then returns and the
            // dialog is disposed.
            m_objVisualSettings.Close();
            if (f_bSave)
            {
                // Written to XML under the form's Name only when the dialog asks to save.
                WriteXMLVisualSettings(this.Name, f_objVisualSettings);
            }
        }
        #endregion

        #region PrintPreview and Print
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            this.Refresh();
            // Unlike Excel export, the exchange text is appended here with no separator.
            String l_strEntitledOrNot = this.Tag.ToString();
            if (m_TPComboBoxExchange.Text != "")
            {
                l_strEntitledOrNot += m_TPComboBoxExchange.Text.ToString();
            }
            // Tag is passed as the title, and the combined text as the second header.
            SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strEntitledOrNot);
            PrintPreview();
        }

        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            // Builds the same header text as Print Preview, then prints directly.
            String l_strEntitledOrNot = this.Tag.ToString();
            if (m_TPComboBoxExchange.Text != "")
            {
                l_strEntitledOrNot += m_TPComboBoxExchange.Text.ToString();
            }
            SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), l_strEntitledOrNot);
            Print();
        }
        #endregion

        #region Toolstriplabels
        /// <summary>
        /// Float event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, System.EventArgs e)
        {
            // When floating, the docked location is saved and the window leaves its MDI parent;
            // unchecking restores that location. SetAttributes reapplies m_bIsFloatWindow to this
            // check.
            if (m_ToolStripMenuItemFloat.Checked)
            {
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

        /// <summary>
        /// Title event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, System.EventArgs e)
        {
            // With the title on, ControlBox is shown again and Text is taken from Tag; with it
            // off, both are cleared.
            if (m_ToolStripMenuItemTitle.Checked)
            {
                this.ControlBox = true;
                this.Text = Tag.ToString();
                m_bIsTitileVisible = true;
            }
            else
            {
                this.Text = "";
                this.ControlBox = false;
                m_bIsTitileVisible = false;
            }
            // Resets the size to m_objWindowTitleSize, which was recorded at load and at each
            // opening of the context menu.
            Size = m_objWindowTitleSize;
        }

        /// <summary>
        /// Header event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, System.EventArgs e)
        {
            // Shows or hides the exchange and portfolio header panel. SetAttributes reapplies
            // m_bIsHeaderVisible to the Header check.
            if (m_ToolStripMenuItemHeader.Checked)
            {
                this.m_PanelHeader.Visible = true;
                m_bIsHeaderVisible = true;
            }
            else
            {
                this.m_PanelHeader.Visible = false;
                m_bIsHeaderVisible = false;
            }
        }
        #endregion

        #region Radion Button
        private void m_RadioButtonByPrice_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void m_RadioButtonByYield_CheckedChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region ContextMenus For ScrollBars
        /// <summary>
        /// Applies the choice to the grid and to the base ScrollBars property, which SetAttributes
        /// reads back during setup. Then only the matching menu item is checked.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            m_dgvGridView.ScrollBars = f_objScrollBar;

            // All four items are unchecked before one is checked.
            foreach (ToolStripMenuItem l_objControl in m_ToolStripMenuItemScrollBars.DropDownItems)
            {
                l_objControl.Checked = false;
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
        #endregion

        #region Context Menu Strip
        /// <summary>
        /// Depending upon priviliges in context menu controls are enable and diable
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Also called directly from m_dgvGridView_MouseDown with null arguments.
            try
            {
                // Row-based actions are enabled only when the grid has rows.
                if (m_dgvGridView.RowCount > 0)
                {
                    this.m_ToolStripMenuItemExportToMarketWatch.Enabled = true;
                    this.m_ToolStripMenuItemChart.Enabled = true;
                    this.m_ToolStripMenuItemGetQuote.Enabled = true;
                    this.m_ToolStripMenuItemTimeAndSales.Enabled = true;
                }
                else
                {
                    this.m_ToolStripMenuItemExportToMarketWatch.Enabled = false;
                    this.m_ToolStripMenuItemChart.Enabled = false;
                    this.m_ToolStripMenuItemGetQuote.Enabled = false;
                    this.m_ToolStripMenuItemTimeAndSales.Enabled = false;
                }

                // Excel export needs privilege (19, 21), at least one row, more than three columns
                // and CUIFunctions.ExportToExcel; failing any one of these disables it.
                if (0 == CUIFunctions.IsUserPrivilegesAllowed(19, 21))
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else
                {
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
                // Stores the size that the Title toggle returns to.
                m_objWindowTitleSize = this.Size;
            }
            catch (System.Exception l_ObjException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()", l_ObjException.Message, (short)3);
            }
        }
        /// <summary>
        /// m_ToolStripMenuItemScrollBarNone_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, System.EventArgs e)
        {
            SetScrollBars(ScrollBars.None);
        }

        /// <summary>
        /// m_ToolStripMenuItemScrollBarHorizontal_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, System.EventArgs e)
        {
            SetScrollBars(ScrollBars.Horizontal);
        }

        /// <summary>
        /// m_ToolStripMenuItemScrollBarVertical_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, System.EventArgs e)
        {
            SetScrollBars(ScrollBars.Vertical);
        }

        /// <summary>
        /// m_ToolStripMenuItemScrollBarBoth_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, System.EventArgs e)
        {
            SetScrollBars(ScrollBars.Both);
        }
        #endregion
        #region dgvGrid
        /// <summary>
        /// To Update Columns in Grid View
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Re-reads the whole layout, so m_objColumnInfo follows when columns are
                // reordered.
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;
            }
            catch (System.Exception l_ObjException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", l_ObjException.Message, (short)3);
            }
        }

        /// <summary>
        /// To store width of columns when chanes occur
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Stores the new width at the column's DisplayIndex position in
            // m_objColumnInfo.m_objColumnAttr.
            m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }
        /// <summary>
        /// to bring form to front on click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            // Clicking the grid brings this child window in front of the others.
            base.BringToFront();
        }
        #endregion

        #region IBoard Request Receiver,clearvalue for panels
        /// <summary>
        /// To bring form to front on click
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            base.BringToFront();
        }
        private void m_PanelCCILPriceYield_MouseUp(object sender, MouseEventArgs e)
        {
            base.BringToFront();
        }
        #endregion

        #region Combobox Event
        

        /// <summary>
        /// This event is used to request the data for the selected exchange
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPComboBoxExchange_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (m_TPComboBoxExchange.Items.Count <= 0)
            {
                return;
            }
            // m_strExchangeName is the value CreateChartKey compares with "CCIL" to decide whether
            // to build keys.
            m_strExchangeName = m_TPComboBoxExchange.Text;
            string l_strSegmentID = "";
            int l_nSegmentID = 0;
            l_strSegmentID = m_TPComboBoxExchange.Text;
            l_nSegmentID = CUIFunctions.GetSegmentIdForString(l_strSegmentID);

            // FormAndProcessRequest looks up the segment again from the same combobox text.
            FormAndProcessRequest();
        }

        private void m_TPComboIntrumentType_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void m_TPComboInstrumentName_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void m_TPComboBookIndicator_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        #endregion

        #region Form Level Event
        /// <summary>
        /// To close and zoom
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmDebtMoneySpreadAnalysis_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The designer turns KeyPreview on, so these keys reach the form even when a child
                // control has focus.
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                // Ctrl with either the numeric-keypad or the main-keyboard plus or minus steps the
                // grid font by 2 points.
                if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);                    
                }
            }
            catch (Exception l_ObjException)
            {
                CErrorLog.WriteLog("CFrmDebtMoneyTopGainers", "CFrmDebtMoneySpreadAnalysis_KeyDown()", l_ObjException.Message, (short)1);
            }
        }   

        /// <summary>
        /// To stop refresh timer 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CFrmDebtMoneySpreadAnalysis_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the timer so no tick sends a request for a closed window.
            m_objRefreshTimer.Stop();
        }
        #endregion

        #region Workspace
        /// <summary>
        /// To Save and Read data from File
        /// Save Removed Columns, Visual Settings and UI Setting
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                // Tag starts as the bare title until the first reply adds the LUT text.
                Tag = m_strTitle;
                #region UIColumn
                // With no profile yet, it is loaded from the web UI settings; an existing profile
                // means the workspace already supplied one.
                if (null == m_objColumnInfo)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                else
                {
                    // This flag makes the next Restore use the default bounds.
                    m_bCheckWorkSpaceLoad = true;
                }
                UpdateColumnProfileInGridView(m_objColumnInfo);
                #endregion

                // The menu is attached as the form's ContextMenuStrip here, not in the designer.
                ContextMenuStrip = m_ContextMenuStrip;
                StartRefreshTimer();

                #region WorkSpace
                // Setting these checks raises their CheckedChanged handlers, which apply the
                // header, title and float state.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                #endregion
                #region Visual Settings Init
                //Changes for Visual Setting
                if (null != VisualSettings)
                {
                    // The workspace already holds settings, so they are applied again.
                    CVisualSettingStructure l_objVisualSetting = m_objVisualSettingWorkSpace;
                    SetVisualSetting(l_objVisualSetting);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    // Read by the form's Name and kept as the workspace copy.
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }

                #endregion
                // Returns early when the user may see no exchange, which skips the scroll bar and
                // label setup below. Otherwise, filling the list selects an item and starts the
                // first request.
                if (-1 == FillExchangeComboBox())
                {
                    return;
                }

                // Reapplies the base ScrollBars value together with its menu check.
                SetScrollBars(ScrollBars);
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
                
            }
            catch (Exception l_ObjException)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", l_ObjException.Message, (short)3);
            }
        }
        #endregion

        #region Label Show/Hide
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, System.EventArgs e)
        {
            // Shows or hides the heading panel. SetAttributes reapplies m_bIsLabelVisible to this
            // check.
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
        #endregion

        #region Zoom In/Out
        /// <summary>
        /// To zoom in when button clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            // Brings the window forward, then steps the cell and header fonts up by 2 points.
            BringToFront();

            // Convert.ToInt32 rounds to a whole number, so 8.25 becomes 8 and one zoom-in step
            // sets 10.
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            // Sizes up to 20 grow by 2, so the largest size this button can reach is 22.
            if (m_nCurrentFont <= 20)
            {
                m_nCurrentFont = m_nCurrentFont + 2;
                m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                // The new size is written into the workspace settings so it is kept with them.
                if (null != m_objVisualSettingWorkSpace)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }


        }

        /// <summary>
        /// To zoom out when button clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            BringToFront();

            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            // Sizes of 10 or more shrink by 2, so the smallest result is 8. For example, 9 stays
            // 9, and 8.25 (rounded to 8) is not changed.
            if (m_nCurrentFont >= 10)
            {
                m_nCurrentFont = m_nCurrentFont - 2;
                m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                if (null != m_objVisualSettingWorkSpace)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }

        }
        #endregion

        #region Port Folio Completed condiotion Handiling
        /// <summary>
        /// To Fill combobox with data
        /// </summary>
        private void FillComboBoxPortfolio()
        {
            // Rebuilds the list from the user's market watch portfolio folder on every call, with
            // -SELECT- always as item 0.
            if (m_TPComboBoxPortfolio.Items.Count > 0)
            {
                m_TPComboBoxPortfolio.Items.Clear();
            }
            m_TPComboBoxPortfolio.Items.Add(TERMINAL_TICKER_PLANT_UI_SELECT);
            // Index 0 means no filter until a portfolio is picked.
            m_TPComboBoxPortfolio.SelectedIndex = 0;


            // The folder is the startup path + "\<user id>\Portfolio\Market Watch". If the folder
            // does not exist, only -SELECT- is listed.
            string path = CCommonConstants.TERMINAL_APP_STARTUP_PATH + TERMINAL_SEPERATOR_DOUBLE_BACK_SLASH + m_strUserId + "\\Portfolio\\Market Watch";
            string[] l_strStrings = null;
            string l_strTemp = "";
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver set, the parse does not load external DTDs or entities.
            xmlDoc.XmlResolver = null;
            

            if (Directory.Exists(path))
            {
                string[] fileCount = Directory.GetFiles(path);
                foreach (string files in fileCount)
                {
                    string[] l_strStringPath = null;
                    string strKeyValue = "";
                    // The name shown is the file name before its first dot.
                    l_strStrings = files.Split(TERMINAL_QUERY_MODULE_SEPERATOR_DOUBLE_BACK_SLASH_CHAR);
                    l_strTemp = l_strStrings[l_strStrings.Length - 1];
                    l_strStringPath = l_strTemp.Split(TERMINAL_QUERY_MODULE_SEPERATOR_DOT);
                    strKeyValue = l_strStringPath[0];
                    try
                    {
                        // A file is listed only if its text parses as XML; otherwise the error is
                        // logged and the file is skipped.
                        xmlDoc.LoadXml(File.ReadAllText(files));
                        m_TPComboBoxPortfolio.Items.Add(strKeyValue);

                        // During a workspace load, the saved portfolio is reselected by name.
                        if (CheckWorkSpaceLoad && m_strPortfolioName == strKeyValue)
                        {
                            m_TPComboBoxPortfolio.Text = strKeyValue;
                        }
                    }
                    catch (Exception l_ObjException)
                    {
                        CErrorLog.WriteLog(m_strFormName, "FillComboBoxPortfolio()", l_ObjException.Message, (short)3);
                    }
                }
            }
        }       

        private void m_TPComboBoxPortfolio_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        #endregion

        #region Portfolio port full implimantion
        /// <summary>
        /// To refill the portfolio list when the combobox is clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPComboBoxPortfolio_Click(object sender, EventArgs e)
        {
            // Clicking refills the list, so files added since load appear. The selection goes back
            // to -SELECT- unless a workspace load is running.
            FillComboBoxPortfolio();
        }

        /// <summary>
        /// To filter the grid by the selected portfolio
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // The list is emptied before the event fills it by ref.
                m_objPortfolioScripArrayList.Clear();
                string l_strPortfolioNameTemp = m_TPComboBoxPortfolio.Text;
                // During a workspace load, the saved m_strPortfolioName is kept instead of the
                // combobox text.
                if (false == CheckWorkSpaceLoad)
                    m_strPortfolioName = l_strPortfolioNameTemp;
                DataView dvOptions = new DataView();
                if (null != m_objDataSet && m_objDataSet.Tables.Count > 0)
                {
                    dvOptions = m_objDataSet.Tables[0].DefaultView;

                    // -SELECT- clears both the cached list and the filter, so later binds show
                    // every row.
                    if (l_strPortfolioNameTemp.Equals(TERMINAL_TICKER_PLANT_UI_SELECT))
                    {
                        l_strFilterSymbolList = "";
                        dvOptions.RowFilter = "";
                    }
                    else
                    {
                        //event invokation type-1 
                        m_eventApplyPorfolioProfile(this, l_strPortfolioNameTemp, ref m_objPortfolioScripArrayList);

                        // Uses the same quoting as BindGridView. The result is cached, so
                        // refreshes reuse it without raising the event again.
                        l_strFilterSymbolList = string.Join("','", (string[])m_objPortfolioScripArrayList.ToArray(typeof(string)));
                        l_strFilterSymbolList = "'" + l_strFilterSymbolList + "'";
                        dvOptions.RowFilter = "sSecurity IN (" + l_strFilterSymbolList + ")";
                    }
                    if (null != dvOptions)
                    {
                        // Rebinds so the filter takes effect at once rather than at the next
                        // refresh.
                        m_dgvGridView.DataSource = null;
                        m_dgvGridView.DataSource = dvOptions;
                    }
                }
            }
            catch (Exception l_objrException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxPortfolio_SelectedIndexChanged()", l_objrException.Message, (short)3);
            }
        }
        #endregion
    }
}
