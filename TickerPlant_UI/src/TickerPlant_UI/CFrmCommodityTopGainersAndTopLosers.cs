/*
 * Drives a window that requests commodity top gainers, top losers and OI gainers or losers
 * reports. Choosing an exchange resets the filter criteria unless a workspace is being restored,
 * shows one of three option panels, and refills the instrument, instrument-name and trading-type
 * combo boxes in that order. FormAndProcessRequest then reads the report and exchange combos into
 * a new m_stRequestStructure, derives the instrument type and filter bytes, and hands off to
 * ProcessWebRequest, which hides helper grid columns and starts the asynchronous process. The
 * message code left in m_stRequestStructure by the last request also decides whether segment 48 is
 * offered and which panel branch the exchange handler takes.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_Global;

namespace TickerPlant_UI
{
    /// <summary>
    /// Class Declaration
    /// </summary>
    public partial class CFrmCommodityTopGainers : frmUIBaseAsync
    {
        // The refresh timer that m_objRefreshTimer_Tick handles (no piece of the window declared it).
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        #region Declarations

        /// <summary>
        /// Handlers are kept in m_delApplyChart; both accessors are marked Synchronized, so each
        /// add or remove locks on this form instance and two concurrent subscriptions cannot lose
        /// an update to the delegate chain.
        /// </summary>
        public event m_objApplyChart m_eventApplyChart
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                m_delApplyChart += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                m_delApplyChart -= value;
            }
        }
        private object m_nLockVar = new object();
        /// <summary>
        /// Source name passed with each error-log call in this form, so every logged failure here
        /// is tagged with the same window name.
        /// </summary>
        public string m_strFormName = "CFrmCommodityTopGainers";
        private DataSet m_objDataSet = new DataSet();
        private string m_strLastUpdateTime = "";
        private int m_nMsgType = 1;
        private String m_strViewType = "CompactChart";
        private string m_strSelectedChartKey = "";
        private string m_strSymbol = "";
        private string m_strKey = "";
        private string m_strChartTitle = "";
        private string m_strCompanyName = "";
        ArrayList m_objKeyArrayList = new ArrayList();
        private ArrayList m_objArrayKeyCollection = new ArrayList();
        String m_strFilterString = "";
        String m_strSegmentId = "";
        String m_strSeries = "";
        private String m_strProfileName = "";
        /// <summary>
        /// Caption of the chosen report: set by FormAndProcessRequest from the report combo, copied
        /// into the filter criteria, and used as window text and Tag by the exchange handler; if
        /// the report text matches no case it keeps its previous value.
        /// </summary>
        String m_strTitle = "";
        private long m_nLastUpdateTime = -1;
        #endregion
        #region WinForm Events
        /// <summary>
        /// Constructor
        /// </summary>
        public CFrmCommodityTopGainers()
        {
            // InitializeComponent runs outside the try so the grid and combos exist before
            // anything below touches them; an exception here reaches the code creating the form
            // instead of being logged.
            InitializeComponent();

            try
            {
                // The size comes from m_nWidth and m_nHeight and is saved in m_objSavedWindowSize,
                // which the load handler later overwrites with the size the window has at load
                // time.
                this.Size = new Size(m_nWidth, m_nHeight);
                SetGridProperties(m_dgvGridView, false);
                this.SetUIChartAndMarketWatchProperties(true, true, true, true);
                // The grid's starting Y position is captured once here, after resizing and before
                // the exchange handler shows or hides any panel.
                m_nGridViewStartYLocation = this.m_dgvGridView.Location.Y;
                m_objSavedWindowSize = this.Size;
            }
            catch (Exception objException)
            {
                // A failure in any step skips the remaining steps and is only logged; the form
                // object is still returned.
                CErrorLog.WriteLog(m_strFormName, "CFrmCommodityTopGainers()", objException.Message, 3);
            }
        }
        /// <summary>
        /// This function returns the window name.
        /// </summary>
        /// <returns>String</returns>
        public string GetWindowName()
        {
            // Returns a fixed string equal to the initial value of m_strFormName.
            return "CFrmCommodityTopGainers";
        }
        /// <summary>
        /// This Function Describes about the webservice methods which needs to be called.
        /// </summary>
        public void FormAndProcessRequest()
        {
            // Builds a fresh request from the current selections and sends it: the report combo
            // picks the message code and title, the exchange combo picks the segment id and from
            // it the instrument type, and FillFilterCriteria supplies the filter text. Because
            // m_stRequestStructure is replaced on each call, any field the branches below leave
            // unset holds the new structure's initial value, not the previous request's.
            try
            {
                string strSegmentName = "";
                string strInstrumentType = "";
                int nSegmentId = 0;
                strSegmentName = m_TPComboBoxExchange.Text;
                // Turns the exchange display text back into its numeric segment id; this id feeds
                // both the request's segment field and the instrument-type choice below.
                nSegmentId = CUIFunctions.GetSegmentIdForString(strSegmentName);
                //Assigning the m_InfoFeedRequestStructure    
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                //Assigning the user Id and User key to null.
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                string strCommodity = m_ComboBoxCommodity.Text;
                // Example: the text "Commodity Top Losers in OI" selects the OI losers code and
                // stores that same text as title. Text matching no case leaves the message code at
                // the new structure's initial value and m_strTitle at its last value, and the
                // request is still sent.
                switch (strCommodity)
                {
                    case "Commodity Top Gainers":
                        // Convert.ToInt16 throws OverflowException if a code is outside the short
                        // range; the catch below then logs it and no request is started.
                        m_stRequestStructure.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_COMMODITY_MARKET_REPORT_TOP_GAINERS);
                        m_strTitle = "Commodity Top Gainers";
                        break;
                    case "Commodity Top Losers":
                        m_stRequestStructure.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_COMMODITY_MARKET_REPORT_TOP_LOSERS);
                        m_strTitle = "Commodity Top Losers";
                        break;
                    case "Commodity Top Gainers in OI":
                        m_stRequestStructure.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_COMMODITY_MARKET_ANALYSIS_OI_GAINERS);
                        m_strTitle = "Commodity Top Gainers in OI";
                        break;
                    case "Commodity Top Losers in OI":
                        m_stRequestStructure.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_COMMODITY_MARKET_ANALYSIS_OI_LOSERS);
                        m_strTitle = "Commodity Top Losers in OI";
                        break;

                }
                // Stored next to the segment name and instrument type that the exchange handler
                // places in the same filter criteria.
                m_stFilterCriteria.m_strIndexName = m_strTitle;
                // The segment id is stored first because the chain below reads it back from the
                // structure to choose l_nInstrumentType: segments 2, 9, 69, 5, 8 and 15 give 1,
                // segment 48 gives 2, and segment 7 maps the instrument combo text (for example
                // "STEEL" gives 3). Any other segment, or a segment-7 text other than the three
                // handled, leaves the field at its initial value.
                m_stRequestStructure.l_nSegmentId = nSegmentId;

                //Region added for Commodity and currency exchanges
                if (m_stRequestStructure.l_nSegmentId == 2)
                {
                    m_stRequestStructure.l_nInstrumentType = 1;
                }
                else if (m_stRequestStructure.l_nSegmentId == 48)
                {
                    m_stRequestStructure.l_nInstrumentType = 2;
                }
                else if (m_stRequestStructure.l_nSegmentId == 9)
                {
                    m_stRequestStructure.l_nInstrumentType = 1;
                }
                else if (m_stRequestStructure.l_nSegmentId == 69)
                {
                    m_stRequestStructure.l_nInstrumentType = 1;
                }
                else if (m_stRequestStructure.l_nSegmentId == 5)
                {
                    m_stRequestStructure.l_nInstrumentType = 1;
                }
                else if (m_stRequestStructure.l_nSegmentId == 7)
                {
                    if (m_TPComboBoxInstrument.Text == "METAL")
                    {
                        m_stRequestStructure.l_nInstrumentType = 1;
                    }
                    else if (m_TPComboBoxInstrument.Text == "PLASTIC")
                    {
                        m_stRequestStructure.l_nInstrumentType = 2;
                    }
                    else if (m_TPComboBoxInstrument.Text == "STEEL")
                    {
                        m_stRequestStructure.l_nInstrumentType = 3;
                    }
                }
                else if (m_stRequestStructure.l_nSegmentId == 8)
                {
                    m_stRequestStructure.l_nInstrumentType = 1;
                }
                else if (m_stRequestStructure.l_nSegmentId == 15)
                {
                    m_stRequestStructure.l_nInstrumentType = 1;
                }
                // FillFilterCriteria fills strInstrumentType by reference; its text is then sent
                // as ASCII bytes, so each non-ASCII character becomes '?' and an empty string
                // yields a zero-length array.
                FillFilterCriteria(ref strInstrumentType);
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strInstrumentType);

                // Reached only if every earlier step succeeded; an exception before this point
                // means nothing is sent and the failure is only logged.
                ProcessWebRequest(this, m_stRequestStructure);

            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", objException.Message, 3);
            }

        }
        /// <summary>
        /// This is used to process the Request
        /// </summary>
        /// <param name="f_objWindow"></param>
        /// <param name="f_stInfoFeedRequestStructure"></param>
        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // The column profile is applied first so the hiding below acts on the columns it
                // leaves in place.
                UpdateColumnProfileInGridView(m_objColumnInfo);
                // Each helper column is hidden only when present, because the column collection's
                // string indexer returns null for a missing name and setting Visible on it would
                // throw.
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
                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                {
                    m_dgvGridView.Columns[TERMINAL_COLUMN_SEXCHANGE_SYMBOL].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SESSIONINDICATOR))
                {
                    m_dgvGridView.Columns[TERMINAL_COLUMN_SESSIONINDICATOR].Visible = false;
                }

                // Started last, after the grid layout is settled; if any step above throws, the
                // asynchronous process is not started.
                StartAsyncProcess();


            }

            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", objException.Message, 3);
            }

        }
        /// <summary>
        /// This Method handles the form load and applies the window attributes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmCommodityTopGainers_Load(object sender, EventArgs e)
        {
            try
            {
                bLoad = true;
                m_objSavedWindowSize = this.Size;

                // On a normal open the stored window attributes are applied; while a workspace is
                // being restored, only a maximized window gets its restore size and location reset
                // to the defaults.
                if (!CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }                   // end if(!CheckWorkSpaceLoad)
                else if (m_bMaximize)
                {
                    m_objRestoreSize = m_objDefaultSize;
                    m_objLocation = m_objDefaultLocation;
                }
                // Cleared after the first load so that later exchange changes reset the filter
                // criteria; while it is true, m_TPComboBoxExchange_SelectedIndexChanged keeps the
                // existing criteria.
                CheckWorkSpaceLoad = false;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmCommodityTopGainers_Load()", objException.Message, 3);
            }
        }              // end Load()
        /// <summary>
        /// This is used to fill Exchange Combobox
        /// </summary>
        /// <returns></returns>
        private short FillExchangeComboBox()
        {
            try
            {
                // nIndex becomes non-negative when an added segment's display string equals
                // m_strPreferredExchange; later only its -1 versus non-negative state is read.
                short nIndex = -1;
                string strSegment = "";

                // Segments are added in a fixed order and only when the privilege check returns 1;
                // any other return value skips that segment.
                if (CUIFunctions.IsExchangePrivilegeAllowed(2) == 1)
                {
                    strSegment = CCommonFunctions.GetStringForSegment(2);
                    m_TPComboBoxExchange.Items.Add(strSegment);
                    if (strSegment.CompareTo(m_strPreferredExchange) == 0)
                    {
                        nIndex = 2;
                    }
                }
                if (CUIFunctions.IsExchangePrivilegeAllowed(9) == 1)
                {
                    strSegment = CCommonFunctions.GetStringForSegment(9);
                    m_TPComboBoxExchange.Items.Add(strSegment);
                    if (strSegment.CompareTo(m_strPreferredExchange) == 0)
                    {
                        nIndex = 9;
                    }
                }
                if (CUIFunctions.IsExchangePrivilegeAllowed(69) == 1)
                {
                    strSegment = CCommonFunctions.GetStringForSegment(69);
                    m_TPComboBoxExchange.Items.Add(strSegment);
                    if (strSegment.CompareTo(m_strPreferredExchange) == 0)
                    {
                        nIndex = 69;
                    }
                }
                if (CUIFunctions.IsExchangePrivilegeAllowed(5) == 1)
                {
                    strSegment = CCommonFunctions.GetStringForSegment(5);
                    m_TPComboBoxExchange.Items.Add(strSegment);
                    if (strSegment.CompareTo(m_strPreferredExchange) == 0)
                    {
                        nIndex = 5;
                    }
                }
                if (CUIFunctions.IsExchangePrivilegeAllowed(7) == 1)
                {
                    strSegment = CCommonFunctions.GetStringForSegment(7);
                    m_TPComboBoxExchange.Items.Add(strSegment);
                    if (strSegment.CompareTo(m_strPreferredExchange) == 0)
                    {
                        nIndex = 7;
                    }
                }
                if (CUIFunctions.IsExchangePrivilegeAllowed(8) == 1)
                {
                    strSegment = CCommonFunctions.GetStringForSegment(8);
                    m_TPComboBoxExchange.Items.Add(strSegment);
                    if (strSegment.CompareTo(m_strPreferredExchange) == 0)
                    {
                        nIndex = 8;
                    }
                }
                if (CUIFunctions.IsExchangePrivilegeAllowed(15) == 1)
                {
                    strSegment = CCommonFunctions.GetStringForSegment(15);
                    m_TPComboBoxExchange.Items.Add(strSegment);
                    if (strSegment.CompareTo(m_strPreferredExchange) == 0)
                    {
                        nIndex = 15;
                    }
                }
                // Segment 48 is offered only when the last built request is not an OI gainers or
                // losers request, so this method depends on l_nMsgCode being set before it runs.
                if (m_stRequestStructure.l_nMsgCode != System.Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_COMMODITY_MARKET_ANALYSIS_OI_GAINERS) && m_stRequestStructure.l_nMsgCode != System.Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_COMMODITY_MARKET_ANALYSIS_OI_LOSERS))
                {
                    if (CUIFunctions.IsExchangePrivilegeAllowed(48) == 1)
                    {
                        strSegment = CCommonFunctions.GetStringForSegment(48);
                        m_TPComboBoxExchange.Items.Add(strSegment);
                        if (strSegment.CompareTo(m_strPreferredExchange) == 0)
                        {
                            nIndex = 2;
                        }
                    }
                }
                // With no allowed segment the combo stays empty and -1 is returned before any
                // selection is attempted.
                if (m_TPComboBoxExchange.Items.Count <= 0)
                {
                    return -1;
                }

                // Selection precedence: a saved ExchangeName wins; otherwise the preferred
                // exchange is chosen when it matched an added item, else the first item. Example:
                // if the preferred string equals segment 9's display string, nIndex becomes 9 and
                // the combo text is set to that string. Changing SelectedIndex raises the combo's
                // SelectedIndexChanged event.
                if (ExchangeName != "" && ExchangeName != null)
                {
                    m_TPComboBoxExchange.Text = ExchangeName;
                }
                else
                {
                    if (nIndex == -1)
                        m_TPComboBoxExchange.SelectedIndex = 0;
                    else if (m_strPreferredExchange.CompareTo("") == 0)
                        m_TPComboBoxExchange.SelectedIndex = 0;
                    else
                        m_TPComboBoxExchange.Text = m_strPreferredExchange;
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillExchangeComboBox()", objException.Message, 3);
                // Any exception yields -1, the same value as an empty exchange list.
                return -1;
            }

            return 0;
        }
        /// <summary>
        /// This is used to fill the InstrumentComboBox 
        /// </summary>
        /// <param name="f_nSegmentId"></param>
        /// <returns></returns>
        private short FillInstrumentComboBox(int f_nSegmentId)
        {
            try
            {
                // The list is rebuilt from scratch for one segment id; each segment adds entries
                // only when its privilege check returns 1, and segment 7 checks two privileges
                // separately, so it can show METAL, STEEL, both or neither.
                m_TPComboBoxInstrument.Items.Clear();
                string strInstrument = "";

                switch (f_nSegmentId)
                {
                    case 2:
                        if (1 == CUIFunctions.IsUserPrivilegesAllowed(2, 1))
                        {
                            m_TPComboBoxInstrument.Items.Add("FUTURE");
                        }
                        break;
                    case 48:
                        if (1 == CUIFunctions.IsUserPrivilegesAllowed(48, 2))
                        {
                            m_TPComboBoxInstrument.Items.Add("FUTURE");
                           
                        }
                        break;
                    case 9:
                        if (1 == CUIFunctions.IsUserPrivilegesAllowed(9, 1))
                        {
                            CCommonFunctions.GetStringForInstrument(9, 1, ref strInstrument);
                            m_TPComboBoxInstrument.Items.Add("FUTURE");
                        }
                        break;

                    case 15:
                        if (1 == CUIFunctions.IsUserPrivilegesAllowed(15, 1))
                        {
                            m_TPComboBoxInstrument.Items.Add("FUTURE");
                        }
                        break;

                    case 5:
                        if (1 == CUIFunctions.IsUserPrivilegesAllowed(5, 1))
                        {
                            m_TPComboBoxInstrument.Items.Add("FUTURE");
                            m_TPComboBoxInstrument.Items.Add("OPTION");
                        }
                        break;
                    case 8:
                        if (1 == CUIFunctions.IsUserPrivilegesAllowed(8, 1))
                        {
                            m_TPComboBoxInstrument.Items.Clear();
                            m_TPComboBoxInstrument.Items.Add("FUTURE");
                            m_TPComboBoxInstrument.Items.Add("OPTION");
                           
                        }
                        break;

                    case 7:
                        if (1 == CUIFunctions.IsUserPrivilegesAllowed(7, 1))
                        {
                            m_TPComboBoxInstrument.Items.Add("METAL");                            
                        }
                        if (1 == CUIFunctions.IsUserPrivilegesAllowed(7, 3))
                        {
                            m_TPComboBoxInstrument.Items.Add("STEEL");                    
                        }
                        break;

                    case 69:
                        if (1 == CUIFunctions.IsUserPrivilegesAllowed(69, 1))
                        {
                            CCommonFunctions.GetStringForInstrument(69, 1, ref strInstrument);
                            m_TPComboBoxInstrument.Items.Add("FUTURE");
                        }
                        break;
                }
                // A saved InstrumentType is applied as text; otherwise the first entry is
                // selected. If nothing was added, because the segment is unlisted or the privilege
                // was denied, setting SelectedIndex to 0 throws ArgumentOutOfRangeException, which
                // the catch logs and turns into -1.
                if (InstrumentType != "" && InstrumentType != null)
                {
                    m_TPComboBoxInstrument.Text = InstrumentType;
                }
                else
                {
                    m_TPComboBoxInstrument.SelectedIndex = 0;
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillInstrumentComboBox()", objException.Message, 3);
                return -1;
            }

            return 0;
        }
        /// <summary>
        /// This is used to fill the TradingTypeComboBox.
        /// </summary>
        /// <returns></returns>
        private short FILLTRADINGTYPECOMBO()
        {
            try
            {
                // The exchange display text picks which trading-type combo is filled: two
                // exchanges get ETH and RTH in the trading panel's combo, and one fills the
                // instrument panel's combo with six entries headed by SELECT. Any other exchange
                // leaves both combos as they were and still returns 0.
                switch (m_TPComboBoxExchange.Text)
                {
                    case "COMEX":
                        m_TPcomboBoxTradingTypePanelTrading.Items.Clear();
                        m_TPcomboBoxTradingTypePanelTrading.Items.Add("ETH");
                        m_TPcomboBoxTradingTypePanelTrading.Items.Add("RTH");
                        // A saved TradingType is assigned as text here without checking that it is
                        // one of the two entries.
                        if (TradingType != "" && TradingType != null)
                        {
                            m_TPcomboBoxTradingTypePanelTrading.Text = TradingType;
                        }
                        else
                        {
                            m_TPcomboBoxTradingTypePanelTrading.SelectedIndex = 0;
                        }
                        break;
                    case "LME":
                        m_TPcomboBoxTradingTypePanelInst.Items.Clear();
                        m_TPcomboBoxTradingTypePanelInst.Items.Add("SELECT");
                        m_TPcomboBoxTradingTypePanelInst.Items.Add("INTER OFFICE");
                        m_TPcomboBoxTradingTypePanelInst.Items.Add("REPORT");
                        m_TPcomboBoxTradingTypePanelInst.Items.Add("RING KERB");
                        m_TPcomboBoxTradingTypePanelInst.Items.Add("RING");
                        m_TPcomboBoxTradingTypePanelInst.Items.Add("KERB");
                        // In this branch a saved TradingType is applied only if it is one of the
                        // six entries; otherwise the first entry is selected.
                        if (TradingType != "" && TradingType != null)
                        {
                            if (m_TPcomboBoxTradingTypePanelInst.Items.Contains(TradingType))
                            {
                                m_TPcomboBoxTradingTypePanelInst.Text = TradingType;
                            }
                            else
                            {
                                m_TPcomboBoxTradingTypePanelInst.SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            m_TPcomboBoxTradingTypePanelInst.SelectedIndex = 0;
                        }
                        break;
                    case "NYMEX":
                        m_TPcomboBoxTradingTypePanelTrading.Items.Clear();
                        m_TPcomboBoxTradingTypePanelTrading.Items.Add("ETH");
                        m_TPcomboBoxTradingTypePanelTrading.Items.Add("RTH");
                        if (TradingType != "" && TradingType != null)
                        {
                            m_TPcomboBoxTradingTypePanelTrading.Text = TradingType;
                        }
                        else
                        {
                            m_TPcomboBoxTradingTypePanelTrading.SelectedIndex = 0;
                        }
                        break;
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FILLTRADINGTYPECOMBO()", objException.Message, 3);
                return -1;
            }

            return 0;
        }
        /// <summary>
        /// This is used to Fill the InstrumentNameComboBox.
        /// </summary>
        /// <param name="f_strSegmentID"></param>
        /// <param name="f_strInstrumentType"></param>
        /// <returns></returns>
        private short FILLINSTRUMENTNAMECOMBOBOX(string f_strSegmentID, string f_strInstrumentType)
        {
            try
            {
                // The list is cleared before anything else, so it ends up empty unless the
                // exchange text matches the single handled case and the instrument type is METAL,
                // PLASTIC or STEEL; each of the three gets the same six entries. f_strSegmentID
                // receives the exchange display text from
                // m_TPComboBoxExchange_SelectedIndexChanged.
                m_TPcomboBoxInstrumentpanel.Items.Clear();
                // An empty exchange text leaves the list cleared and returns 0.
                if (f_strSegmentID != "")
                {
                    switch (f_strSegmentID)
                    {
                        case "LME":
                            switch (f_strInstrumentType)
                            {
                                case "METAL":
                                    m_TPcomboBoxInstrumentpanel.Items.Add("FWD OFFICIAL");
                                    m_TPcomboBoxInstrumentpanel.Items.Add("FWD UNOFFICIAL");
                                    m_TPcomboBoxInstrumentpanel.Items.Add("OPTION");
                                    m_TPcomboBoxInstrumentpanel.Items.Add("TAPO");
                                    m_TPcomboBoxInstrumentpanel.Items.Add("FWD OUTRIGHT");
                                    m_TPcomboBoxInstrumentpanel.Items.Add("WAREHOUSE");
                                    // A saved InstrumentName is applied as text; otherwise the
                                    // first entry is selected.
                                    if (InstrumentName != "" && InstrumentName != null)
                                    {
                                        m_TPcomboBoxInstrumentpanel.Text = InstrumentName;
                                    }
                                    else
                                    {
                                        m_TPcomboBoxInstrumentpanel.SelectedIndex = 0;
                                    }
                                    break;
                                case "PLASTIC":
                                    m_TPcomboBoxInstrumentpanel.Items.Add("FWD OFFICIAL");
                                    m_TPcomboBoxInstrumentpanel.Items.Add("FWD UNOFFICIAL");
                                    m_TPcomboBoxInstrumentpanel.Items.Add("OPTION");
                                    m_TPcomboBoxInstrumentpanel.Items.Add("TAPO");
                                    m_TPcomboBoxInstrumentpanel.Items.Add("FWD OUTRIGHT");
                                    m_TPcomboBoxInstrumentpanel.Items.Add("WAREHOUSE");
                                    if (InstrumentName != "" && InstrumentName != null)
                                    {
                                        m_TPcomboBoxInstrumentpanel.Text = InstrumentName;
                                    }
                                    else
                                    {
                                        m_TPcomboBoxInstrumentpanel.SelectedIndex = 0;
                                    }
                                    break;
                                case "STEEL":
                                    m_TPcomboBoxInstrumentpanel.Items.Add("FWD OFFICIAL");
                                    m_TPcomboBoxInstrumentpanel.Items.Add("FWD UNOFFICIAL");
                                    m_TPcomboBoxInstrumentpanel.Items.Add("OPTION");
                                    m_TPcomboBoxInstrumentpanel.Items.Add("TAPO");
                                    m_TPcomboBoxInstrumentpanel.Items.Add("FWD OUTRIGHT");
                                    m_TPcomboBoxInstrumentpanel.Items.Add("WAREHOUSE");
                                    if (InstrumentName != "" && InstrumentName != null)
                                    {
                                        m_TPcomboBoxInstrumentpanel.Text = InstrumentName;
                                    }
                                    else
                                    {
                                        m_TPcomboBoxInstrumentpanel.SelectedIndex = 0;
                                    }
                                    break;
                            }
                            break;
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FILLINSTRUMENTNAMECOMBOBOX()", objException.Message, 3);
                return -1;
            }

            return 0;
        }
        #endregion

        #region Control Events

        private void m_TPComboBoxExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Unless a workspace is being restored, switching exchange first resets the filter
                // criteria so earlier selections do not carry over.
                if (!CheckWorkSpaceLoad)
                {
                    ResetFilterCriteria();
                }
                string strSegmentName = "";
                int nSegmentId = 0;
                // Two blocks handle the same exchange text by message code: for an OI request they
                // hide the name and trading panels, show the update-time panel, clear the grid's
                // data source and retitle the window; for a gainers or losers report they only
                // switch panels and set the record count.
                if (m_TPComboBoxExchange.Text == "NMCE")
                {
                    if (m_stRequestStructure.l_nMsgCode == System.Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_COMMODITY_MARKET_ANALYSIS_OI_GAINERS) || m_stRequestStructure.l_nMsgCode == System.Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_COMMODITY_MARKET_ANALYSIS_OI_LOSERS))
                    {
                        m_panelINstrumentName.Visible = false;
                        m_panelTradingType.Visible = false;
                        m_panelUpdateTime.Visible = true;
                        m_dgvGridView.DataSource = null;
                        // Record-count default: a non-zero NoOfRecords is shown as is, for example
                        // 25 gives "25", while zero gives "15".
                        if (NoOfRecords != 0)
                        {
                            m_TPTextBoxNoOfRecordsUpdatePanel.Text = System.Convert.ToString(NoOfRecords);
                        }
                        else
                        {
                            m_TPTextBoxNoOfRecordsUpdatePanel.Text = "15";
                        }
                        if (IsTitleVisible)
                        {
                            this.Text = m_strTitle;
                        }
                        // Tag receives the title even when the caption is not shown.
                        this.Tag = m_strTitle;
                    }
                }
                if (m_TPComboBoxExchange.Text == "NMCE")
                {
                    if (m_stRequestStructure.l_nMsgCode == System.Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_COMMODITY_MARKET_REPORT_TOP_LOSERS) || m_stRequestStructure.l_nMsgCode == System.Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_COMMODITY_MARKET_REPORT_TOP_GAINERS))
                    {
                        m_panelINstrumentName.Visible = false;
                        m_panelTradingType.Visible = false;
                        m_panelUpdateTime.Visible = true;
                        if (NoOfRecords != 0)
                        {
                            m_TPTextBoxNoOfRecordsUpdatePanel.Text = System.Convert.ToString(NoOfRecords);
                        }
                        else
                        {
                            m_TPTextBoxNoOfRecordsUpdatePanel.Text = "15";
                        }
                    }
                }

                // Each exchange group shows one panel and fills only that panel's record-count
                // box: four exchanges use the update-time panel, one the instrument-name panel and
                // two the trading-type panel. An exchange in none of these groups keeps the panel
                // state set earlier, including the one handled by the two blocks above.
                if (m_TPComboBoxExchange.Text == "MCX" || m_TPComboBoxExchange.Text == "NCDEX" || m_TPComboBoxExchange.Text == "CBOT" || m_TPComboBoxExchange.Text == "BSECOM")
                {
                    m_panelINstrumentName.Visible = false;
                    m_panelTradingType.Visible = false;
                    m_panelUpdateTime.Visible = true;
                    if (NoOfRecords != 0)
                    {
                        m_TPTextBoxNoOfRecordsUpdatePanel.Text = System.Convert.ToString(NoOfRecords);
                    }
                    else
                    {
                        m_TPTextBoxNoOfRecordsUpdatePanel.Text = "15";
                    }

                }
                else if (m_TPComboBoxExchange.Text == "LME")
                {
                    m_panelINstrumentName.Visible = true;
                    m_panelTradingType.Visible = false;
                    m_panelUpdateTime.Visible = false;
                    if (NoOfRecords != 0)
                    {
                        m_TPtextBoxNoOfRecordsPanelInst.Text = System.Convert.ToString(NoOfRecords);
                    }
                    else
                    {
                        m_TPtextBoxNoOfRecordsPanelInst.Text = "15";
                    }

                }
                else if (m_TPComboBoxExchange.Text == "COMEX" || m_TPComboBoxExchange.Text == "NYMEX")
                {
                    m_panelINstrumentName.Visible = false;
                    m_panelTradingType.Visible = true;
                    m_panelUpdateTime.Visible = false;
                    if (NoOfRecords != 0)
                    {
                        m_TPtextBoxNoOfRecordsPanelTrading.Text = System.Convert.ToString(NoOfRecords);
                    }
                    else
                    {
                        m_TPtextBoxNoOfRecordsPanelTrading.Text = "15";
                    }
                }
                // The dependent combos are refilled in order: instruments from the segment id,
                // then the instrument text read back from the freshly filled combo, which selects
                // the instrument names, then trading types. Reading the instrument text before
                // FillInstrumentComboBox runs would pick up the previous exchange's value.
                strSegmentName = m_TPComboBoxExchange.Text;
                m_stFilterCriteria.m_strSegmentName = strSegmentName;
                nSegmentId = CUIFunctions.GetSegmentIdForString(strSegmentName);
                FillInstrumentComboBox(nSegmentId);
                string strInstType = "";
                //// For Middle Panel.......
                strInstType = m_TPComboBoxInstrument.Text;
                // The instrument type stored in the filter criteria is whatever
                // FillInstrumentComboBox left selected, or an empty string if its list is empty.
                m_stFilterCriteria.m_strInstrumentType = strInstType;
                FILLINSTRUMENTNAMECOMBOBOX(strSegmentName, strInstType);
                FILLTRADINGTYPECOMBO();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxExchange_SelectedIndexChanged()", objException.Message, 3);
            }

        }

        #endregion
    }           // end CFrmCommodityTopGainers
}               // end SolveLia
