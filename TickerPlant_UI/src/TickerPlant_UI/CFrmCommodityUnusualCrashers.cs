/*
 * Runs the commodity unusual/crasher report window: cascading combo boxes choose exchange,
 * instrument type, instrument name, trading type and report type, and the choices are written into
 * m_stFilterCriteria before FormAndProcessRequest is called. Load calls SetAttributes unless a
 * workspace is being restored. Changing the exchange then picks one of three header panels and
 * refills the dependent combos in a fixed order. The filter handlers store their value, put
 * m_nLastUpdateTime back to -1 and send a request once their exchange group's other choices are
 * present. Saved values (ExchangeName, InstrumentType, InstrumentName, TradingType) win over the
 * first list entry, and each fill method logs and shows any exception and returns -1 instead of
 * throwing.
 */
#region NameSpaces

using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_UI.Properties;
using  TickerPlant_Global;

#endregion
namespace TickerPlant_UI
{


    public partial class CFrmCommodityUnusualCrashers : frmUIBaseAsync
    {
        // The refresh timer that m_objRefreshTimer_Tick handles (no piece of the window declared it).
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        private DataSet m_objDataSet = new DataSet();
        // m_objApplyToMarketWatch: declared once, in TickerPlant_UI/CFrmCommodityUnusualCrashers.AsyncCallbackAndQuoteMenus.cs, and the event
        // m_eventApplyToMarketWatch in frmUIBase (this piece repeated them, over a field yu that nothing declares)
        private string m_strLastUpdateValue = "";
        /// <summary>
        /// Used as the source name in every CErrorLog.WriteLog call in this window, so log entries
        /// from all its methods share one label.
        /// </summary>
        public string m_strFormName = "CFrmCommodityUnusualCrashers";
        // m_objApplyChart: declared once, in TickerPlant_UI/CFrmCommodityUnusualCrashers.AsyncCallbackAndQuoteMenus.cs (the shape of frmUIBase's), and the
        // event m_eventApplyChart in frmUIBase (this piece repeated them, over a field yv that nothing declares)

        string m_strLastUpdateTime = "";
        string m_strReportBy = "";
        int m_nMsgType = 1;
        string m_strViewType = "CompactChart";
        
        ArrayList m_objKeyArrayList = new ArrayList();
        ArrayList m_objArrayKeyCollection = new ArrayList();
        int m_nTotalNoOfRecords = 15;
        /// <summary>
        /// Starts at -1, and every filter handler below sets it back to -1 just before
        /// FormAndProcessRequest, so each new filter's request starts from that same value.
        /// </summary>
        Int64 m_nLastUpdateTime = -1;
        
        /// <summary>
        /// Sizes the form, configures the grid, chart and market-watch options, and records the
        /// grid's Y position and the starting size in m_objSavedWindowSize. Any exception is logged and shown rather
        /// than thrown, so the form can still be constructed with partial settings.
        /// </summary>
        public CFrmCommodityUnusualCrashers()
        {
            InitializeComponent();
            try
            {
                // m_nWidth and m_nHeight come from the base class; the size is applied before the
                // grid is set up so the layout below starts from it.
                Size = new System.Drawing.Size(m_nWidth, m_nHeight);
                SetGridProperties(m_dgvGridView, false);
                SetUIChartAndMarketWatchProperties(true, true, true, true);
                // Read after InitializeComponent has placed the grid, so this is the grid's
                // designer position, kept for later layout.
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                // Load stores Size here again, so the saved size ends up as the size the form has
                // when it is first shown.
                m_objSavedWindowSize = Size;
            }
            catch (Exception wxException)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmCommodityUnusualCrashers()", wxException.Message, (int)MMessageType.LOGANDDISPLAY);
            }
        }
        /// <summary>
        /// typeof(...).Name yields "CFrmCommodityUnusualCrashers", the same string the static
        /// constructor registers the default column profile under and the value of m_strFormName;
        /// renaming the class changes what this returns.
        /// </summary>
        public string GetWindowName()
        {
            return typeof(CFrmCommodityUnusualCrashers).Name;
        }
        /// <summary>
        /// Runs once when the form first loads. Fresh windows read their settings through
        /// SetAttributes; windows restored from a workspace keep the values the restore put in and
        /// only adjust the maximized case.
        /// </summary>
        private void CFrmCommodityUnusualCrashers_Load(object sender, EventArgs e)
        {
            try
            {
                // Set first, so the flag is up even if a later step in this method throws.
                fired = true;
                m_objSavedWindowSize = Size;          
                // CheckWorkSpaceLoad is true while a workspace is being restored; SetAttributes is
                // skipped then so it does not overwrite the restored settings.
                if (!CheckWorkSpaceLoad)
                {
                    SetAttributes();

                }
                else
                {
                    // A window restored maximized gets the default size and location as its
                    // restore values, so leaving the maximized state returns it to the defaults.
                    if (m_bMaximize == true)
                    {

                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;

                    }
                }
                // Cleared after the first load, so from now on
                // m_TPExchangeComboBox_SelectedIndexChanged calls ResetFilterCriteria on each
                // exchange change.
                CheckWorkSpaceLoad = false;
            }
            catch (Exception wxException)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmCommodityUnusualCrashers_Load()", wxException.Message, (int)MMessageType.LOGANDDISPLAY);
            }
        }

        /************************For filling Exchanges for Unusual Crashers*************************/
        private short FillExchangeComboBox()
        {
            // Builds the exchange list from the user's privileges and chooses the starting entry.
            // Returns 0 on success and -1 when no exchange is allowed or anything throws; the
            // exception is logged and shown, not rethrown.
            try
            {
                // Clearing first keeps repeated calls from adding the same exchanges twice.
                m_TPExchangeComboBox.Items.Clear();
                // Stays -1 unless one allowed exchange's segment string equals
                // m_strPreferredExchange; then it holds that exchange's id.
                short nExchangeId = -1;
                string szExchange = "";
                // Each block repeats one pattern: privilege check, add the segment string, compare
                // with the preferred exchange. The block order INDICES, NCDEX, BSECOM, COMEX, LME,
                // NYMEX, NMCE is the list order, so index 0 below is the first of these the user
                // may see.
                if (CUIFunctions.IsExchangePrivilegeAllowed((int)CExchange.INDICES) == CTPUIConstants.Allowed)
                {

                    szExchange = CCommonFunctions.GetStringForSegment((int)CExchange.INDICES);
                    m_TPExchangeComboBox.Items.Add(szExchange);
                    // check if the preffered exchange is same as the
                    // one currently being scanned
                    if (0 == szExchange.CompareTo(m_strPreferredExchange))
                    {
                        nExchangeId = (int)CExchange.INDICES;
                    }


                }
                if (CUIFunctions.IsExchangePrivilegeAllowed((int)CExchange.NCDEX) == CTPUIConstants.Allowed)
                {

                    szExchange = CCommonFunctions.GetStringForSegment((int)CExchange.NCDEX);
                    m_TPExchangeComboBox.Items.Add(szExchange);
                    // check if the preffered exchange is same as the
                    // one currently being scanned
                    if (0 == szExchange.CompareTo(m_strPreferredExchange))
                    {
                        nExchangeId = (int)CExchange.NCDEX;
                    }


                }
                if (CUIFunctions.IsExchangePrivilegeAllowed((int)CExchange.BSECOM) == CTPUIConstants.Allowed)
                {

                    szExchange = CCommonFunctions.GetStringForSegment((int)CExchange.BSECOM);
                    m_TPExchangeComboBox.Items.Add(szExchange);
                    // check if the preffered exchange is same as the
                    // one currently being scanned
                    if (0 == szExchange.CompareTo(m_strPreferredExchange))
                    {
                        nExchangeId = (int)CExchange.BSECOM;
                    }


                }
                if (CUIFunctions.IsExchangePrivilegeAllowed((int)CExchange.COMEX) == CTPUIConstants.Allowed)
                {

                    szExchange = CCommonFunctions.GetStringForSegment((int)CExchange.COMEX);
                    m_TPExchangeComboBox.Items.Add(szExchange);
                    // check if the preffered exchange is same as the
                    // one currently being scanned
                    if (0 == szExchange.CompareTo(m_strPreferredExchange))
                    {
                        nExchangeId = (int)CExchange.COMEX;
                    }


                }

                if (CUIFunctions.IsExchangePrivilegeAllowed((int)CExchange.LME) == CTPUIConstants.Allowed)
                {

                    szExchange = CCommonFunctions.GetStringForSegment((int)CExchange.LME);
                    m_TPExchangeComboBox.Items.Add(szExchange);
                    // check if the preffered exchange is same as the
                    // one currently being scanned
                    if (0 == szExchange.CompareTo(m_strPreferredExchange))
                    {
                        nExchangeId = (int)CExchange.LME;
                    }


                }
                if (CUIFunctions.IsExchangePrivilegeAllowed((int)CExchange.NYMEX) == CTPUIConstants.Allowed)
                {

                    szExchange = CCommonFunctions.GetStringForSegment((int)CExchange.NYMEX);
                    m_TPExchangeComboBox.Items.Add(szExchange);
                    // check if the preffered exchange is same as the
                    // one currently being scanned
                    if (0 == szExchange.CompareTo(m_strPreferredExchange))
                    {
                        nExchangeId = (int)CExchange.NYMEX;
                    }


                }
                if (CUIFunctions.IsExchangePrivilegeAllowed((int)CExchange.NMCE) == CTPUIConstants.Allowed)
                {

                    szExchange = CCommonFunctions.GetStringForSegment((int)CExchange.NMCE);
                    m_TPExchangeComboBox.Items.Add(szExchange);
                    // check if the preffered exchange is same as the
                    // one currently being scanned
                    if (0 == szExchange.CompareTo(m_strPreferredExchange))
                    {
                        nExchangeId = (int)CExchange.NMCE;
                    }


                }


                // With an empty list, SelectedIndex 0 would throw, so the method returns -1 here
                // before any selection is tried.
                if (m_TPExchangeComboBox.Items.Count <= 0)
                {
                    return -1;
                }
                // A saved ExchangeName outranks the preferred exchange: if ExchangeName holds
                // "LME" and LME was added, LME is selected even when another exchange matched
                // m_strPreferredExchange.
                if ((ExchangeName != "") & (ExchangeName != null))
                {
                    m_TPExchangeComboBox.Text = ExchangeName; 
                }
                else
                {
                    // No allowed exchange matched the preferred one, so the first allowed entry is
                    // taken.
                    if (-1 == nExchangeId)
                    {
                        // Setting SelectedIndex raises the combo's SelectedIndexChanged event when
                        // the selection changes, which lets the dependent combos be rebuilt for
                        // this exchange.
                        m_TPExchangeComboBox.SelectedIndex = 0;
                    }
                    else
                    {
                        // m_strPreferredExchange is declared as ""; while it is still empty, the
                        // first entry is chosen instead of selecting by text.
                        if (m_strPreferredExchange.CompareTo("") == 0)
                        {
                            m_TPExchangeComboBox.SelectedIndex = 0;
                        }
                        else
                        {
                            // Reached only when the preferred exchange was found among the added
                            // entries, so selecting it by text picks an existing item.
                            m_TPExchangeComboBox.Text = m_strPreferredExchange;
                        }
                    }
                }
            }
            catch (Exception wxexc)
            {
                CErrorLog.WriteLog(m_strFormName, "FillExchangeComboBox()", wxexc.Message, (int)MMessageType.LOGANDDISPLAY);
                return -1;
            }

            // 0 means the list has at least one entry and a selection was attempted.
            return 0;
        }
        /********************************************************************************************/


        /************************For filling Instruments for Unusual Crashers*************************/
        private short FillInstrumentComboBox(int f_nSegmentId)
        {
            // Fills the instrument type combo for the given segment id and chooses a value. Three
            // different combos are used: m_TPComboBoxMCXInstrumentType for INDICES, NCDEX, BSECOM
            // and NMCE, m_TPComboBoxCOMEXNYMEXInstrumentType for NYMEX and COMEX, and
            // m_TPInstrumentTypeComboBox for LME. Any other segment id changes no combo and
            // returns 0.
            try
            {
                string szInstrumentName = "";
                switch (f_nSegmentId)
                {
                    #region Case Indices

                    case (int)CExchange.INDICES:

                        // Only the combo of this exchange group is cleared; the other groups'
                        // combos keep their old items.
                        m_TPComboBoxMCXInstrumentType.Items.Clear();

                        // If this privilege is refused the list stays empty, and SelectedIndex = 0
                        // below throws ArgumentOutOfRangeException, which the catch logs and turns
                        // into -1; the same holds for the other exchanges here.
                        if (CUIFunctions.IsUserPrivilegesAllowed((int)CExchange.INDICES,
                                                   (int)CExchangeInstrument.INDICES_FUTURE)
                        == CTPUIConstants.Allowed)
                        {

                            m_TPComboBoxMCXInstrumentType.Items.Add("FUTURE");
                        }
                       
                        // A saved InstrumentType from the base class is restored by text; with
                        // none saved, the first entry is taken.
                        if ((InstrumentType != "") && (InstrumentType != null))
                        {
                            m_TPComboBoxMCXInstrumentType.Text = InstrumentType; 
                        }
                        else
                        {
                            m_TPComboBoxMCXInstrumentType.SelectedIndex = 0;
                        }


                        break;

                    #endregion Case Indices

                    #region Case NCDEX

                    case (int)CExchange.NCDEX:
                        m_TPComboBoxMCXInstrumentType.Items.Clear();

                        if (CUIFunctions.IsUserPrivilegesAllowed((int)CExchange.NCDEX,
                                                   (int)CExchangeInstrument.NCDEX_FUTURE)
                        == CTPUIConstants.Allowed)
                        {
                            TickerPlant_Common.CCommonFunctions.GetStringForInstrument((int)CExchange.NCDEX,
                                                          (int)CExchangeInstrument.NCDEX_FUTURE,
                                                          ref szInstrumentName);
                            m_TPComboBoxMCXInstrumentType.Items.Add("FUTURE");
                        }
                       
                        if (InstrumentType != "")
                        {
                            m_TPComboBoxMCXInstrumentType.Text = InstrumentType; 
                        }
                        else
                        {
                            m_TPComboBoxMCXInstrumentType.SelectedIndex = 0;

                        }


                        break;

                    #endregion Case NCDEX

                    #region Case BSECOM

                    case (int)CExchange.BSECOM:
                        m_TPComboBoxMCXInstrumentType.Items.Clear();

                        if (CUIFunctions.IsUserPrivilegesAllowed((int)CExchange.BSECOM,
                                                   (int)CExchangeInstrument.BSECOM_FUTURE)
                        == CTPUIConstants.Allowed)
                        {
                            TickerPlant_Common.CCommonFunctions.GetStringForInstrument((int)CExchange.BSECOM,
                                                          (int)CExchangeInstrument.BSECOM_FUTURE,
                                                          ref szInstrumentName);
                            m_TPComboBoxMCXInstrumentType.Items.Add("FUTURE");
                        }
                       
                        if (InstrumentType != "")
                        {
                            m_TPComboBoxMCXInstrumentType.Text = InstrumentType;
                        }
                        else
                        {
                            m_TPComboBoxMCXInstrumentType.SelectedIndex = 0;

                        }


                        break;

                    #endregion Case BSECOM

                    #region Case NMCE

                    case (int)CExchange.NMCE:
                        m_TPComboBoxMCXInstrumentType.Items.Clear();

                        if (CUIFunctions.IsUserPrivilegesAllowed((int)CExchange.NMCE,
                                                   (int)CExchangeInstrument.NMCE_FUTURE)
                        == CTPUIConstants.Allowed)
                        {
                            TickerPlant_Common.CCommonFunctions.GetStringForInstrument((int)CExchange.NMCE,
                                                          (int)CExchangeInstrument.NCDEX_FUTURE,
                                                          ref szInstrumentName);
                            m_TPComboBoxMCXInstrumentType.Items.Add("FUTURE");
                        }
                       
                        if ((InstrumentType != "") && (InstrumentType != null))
                        {
                            m_TPComboBoxMCXInstrumentType.Text = InstrumentType; 
                        }
                        else
                        {
                            m_TPComboBoxMCXInstrumentType.SelectedIndex = 0;

                        }


                        break;

                    #endregion Case NMCE

                    #region Case NYMEX

                    case (int)CExchange.NYMEX:
                        m_TPComboBoxCOMEXNYMEXInstrumentType.Items.Clear();
                        // One privilege check adds both FUTURE and OPTION, so a NYMEX user sees
                        // either both entries or none.
                        if (CUIFunctions.IsUserPrivilegesAllowed((int)CExchange.NYMEX,
                                                   (int)CExchangeInstrument.NYMEX_FUTURE)
                        == CTPUIConstants.Allowed)
                        {
                            m_TPComboBoxCOMEXNYMEXInstrumentType.Items.Add("FUTURE");
                            m_TPComboBoxCOMEXNYMEXInstrumentType.Items.Add("OPTION");

                        }
                        
                        if ((InstrumentType != "") && (InstrumentType != null))
                        {
                            m_TPComboBoxCOMEXNYMEXInstrumentType.Text = InstrumentType;
                        }
                        else
                        {
                            m_TPComboBoxCOMEXNYMEXInstrumentType.SelectedIndex = 0;
                        }


                        break;

                    #endregion Case NYMEX

                    #region Case COMEX

                    case (int)CExchange.COMEX:
                        m_TPComboBoxCOMEXNYMEXInstrumentType.Items.Clear();

                        if (CUIFunctions.IsUserPrivilegesAllowed((int)CExchange.COMEX,
                                                   (int)CExchangeInstrument.COMEX_FUTURE)
                        == CTPUIConstants.Allowed)
                        {
                            // The list is cleared again before adding, so COMEX ends with exactly
                            // FUTURE and OPTION whichever branch ran.
                            m_TPComboBoxCOMEXNYMEXInstrumentType.Items.Clear();
                            m_TPComboBoxCOMEXNYMEXInstrumentType.Items.Add("FUTURE");
                            m_TPComboBoxCOMEXNYMEXInstrumentType.Items.Add("OPTION");

                        }
                        
                        if ((InstrumentType != "") && (InstrumentType != null))
                        {
                            m_TPComboBoxCOMEXNYMEXInstrumentType.Text = InstrumentType; 
                        }
                        else
                        {
                            m_TPComboBoxCOMEXNYMEXInstrumentType.SelectedIndex = 0;
                        }


                        break;

                    #endregion Case COMEX

                    #region Case LME

                    case (int)CExchange.LME:
                        m_TPInstrumentTypeComboBox.Items.Clear();

                        // METAL and STEEL have separate privileges, so the LME list can hold none,
                        // one or both; METAL is added first, so index 0 is METAL when both are
                        // allowed.
                        if (CUIFunctions.IsUserPrivilegesAllowed((int)CExchange.LME,
                                                   (int)CExchangeInstrument.LME_METAL)
                        == CTPUIConstants.Allowed)
                        {

                            m_TPInstrumentTypeComboBox.Items.Add("METAL");
                        }
                        // With only STEEL allowed, STEEL becomes index 0 and is the default
                        // choice.
                        if (CUIFunctions.IsUserPrivilegesAllowed((int)CExchange.LME,
                                                   (int)CExchangeInstrument.LME_STEEL)
                        == CTPUIConstants.Allowed)
                        {

                            m_TPInstrumentTypeComboBox.Items.Add("STEEL");
                        }
                       
                        if ((InstrumentType != "") && (InstrumentType != null))
                        {
                            m_TPInstrumentTypeComboBox.Text = InstrumentType; 
                        }
                        else
                        {
                            m_TPInstrumentTypeComboBox.SelectedIndex = 0;

                        }

                        break;

                    #endregion Case LME

                    #region Case MCX_SX

                    // These segments are accepted but fill nothing: every combo keeps its contents
                    // and the method returns 0.
                    case (int)CExchange.MCX_SX:
                        break;

                    #endregion Case MCX_SX

                    #region Case USE

                    case (int)CExchange.USE:
                        break;

                    #endregion Case USE

                    #region Case SGX

                    case (int)CExchange.SGX:
                        break;

                    #endregion Case SGX

                    #region Case US

                    case (int)CExchange.US:
                        break;

                    #endregion Case US
                }
            }
            catch (Exception wxe)
            {
                CErrorLog.WriteLog(m_strFormName, "FillInstrumentComboBox()", wxe.Message, (int)MMessageType.LOGANDDISPLAY);
                // -1 tells the caller the fill failed; the exchange handler below ignores the
                // value because the error has already been logged.
                return -1;
            }
            return 0;
        }
        /********************************************************************************************/


        /******************************METHODS FOR FILLING COMBO BOXES*******************************/

        private short FILLTRADINGTYPECOMBO()
        {
            // Picks the trading type list from the exchange combo's current text, not from a
            // parameter, so it must run after the exchange is chosen. COMEX and NYMEX share
            // m_TPTradingTypeComboBox with ETH then RTH; LME has its own combo; any other exchange
            // leaves both untouched and returns 0.
            try
            {
                switch (m_TPExchangeComboBox.Text)
                {
                    case "COMEX":
                        {
                            m_TPTradingTypeComboBox.Items.Clear();
                            m_TPTradingTypeComboBox.Items.Add("ETH");
                            m_TPTradingTypeComboBox.Items.Add("RTH");
                            // A saved TradingType is restored by text; with none, index 0 selects
                            // ETH.
                            if ((TradingType != "") && (TradingType != null))
                            {
                                m_TPTradingTypeComboBox.Text = TradingType;
                            }
                            else
                            {
                                m_TPTradingTypeComboBox.SelectedIndex = 0;
                            }
                            break;
                        }
                    case "LME":
                        {
                            m_TPTradingTypeLMEComboBox.Items.Clear();
                            // SELECT comes first, so each fallback below to index 0 lands on
                            // SELECT instead of a real LME trading type.
                            m_TPTradingTypeLMEComboBox.Items.Add("SELECT");
                            m_TPTradingTypeLMEComboBox.Items.Add("INTER OFFICE");
                            m_TPTradingTypeLMEComboBox.Items.Add("REPORT");
                            m_TPTradingTypeLMEComboBox.Items.Add("RING KERB");
                            m_TPTradingTypeLMEComboBox.Items.Add("RING");
                            m_TPTradingTypeLMEComboBox.Items.Add("KERB");
                            if ((TradingType != "") && (TradingType != null))
                            {
                                // LME checks membership before restoring: a saved value such as
                                // "ETH" left over from COMEX is not in this list, so the combo
                                // falls back to SELECT.
                                if (m_TPTradingTypeLMEComboBox.Items.Contains(TradingType))
                                {
                                    m_TPTradingTypeLMEComboBox.Text = TradingType;
                                }
                                else
                                {
                                    m_TPTradingTypeLMEComboBox.SelectedIndex = 0;
                                }
                            }
                            else
                            {
                                m_TPTradingTypeLMEComboBox.SelectedIndex = 0;
                            }
                            break;
                        }
                    case "NYMEX":
                        {
                            m_TPTradingTypeComboBox.Items.Clear();
                            m_TPTradingTypeComboBox.Items.Add("ETH");
                            m_TPTradingTypeComboBox.Items.Add("RTH");
                            if ((TradingType != "") && (TradingType != null))
                            {
                                m_TPTradingTypeComboBox.Text = TradingType;
                            }
                            else
                            {
                                m_TPTradingTypeComboBox.SelectedIndex = 0;
                            }
                            break;
                        }
                }
            }
            catch (Exception wxe)
            {
                CErrorLog.WriteLog(m_strFormName, "FILLTRADINGTYPECOMBO()", wxe.Message, (int)MMessageType.LOGANDDISPLAY);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Always clears the instrument name list, then fills it only for LME with type METAL,
        /// PLASTIC or STEEL, each getting the same six names. Any other exchange or type leaves the
        /// list empty and still returns 0. The exchange handler passes
        /// m_TPInstrumentTypeComboBox.Text, so the LME type must already be chosen.
        /// </summary>
        private short FILLINSTRUMENTNAMECOMBOBOX(string f_strSegmentID, string f_strInstrumentType)
        {
            try
            {
                m_TPInstrumentNameComboBox.Items.Clear();
                // An empty segment only clears the list.
                if ((f_strSegmentID != ""))
                {
                    if (f_strSegmentID == "LME")
                    {
                        switch (f_strInstrumentType)
                        {
                            #region Case METAL

                            case "METAL":
                                {
                                    m_TPInstrumentNameComboBox.Items.Add("FWD OFFICIAL");
                                    m_TPInstrumentNameComboBox.Items.Add("FWD UNOFFICIAL");
                                    m_TPInstrumentNameComboBox.Items.Add("OPTION");
                                    m_TPInstrumentNameComboBox.Items.Add("TAPO");
                                    m_TPInstrumentNameComboBox.Items.Add("FWD OUTRIGHT");
                                    m_TPInstrumentNameComboBox.Items.Add("WAREHOUSE");
                                    // A saved InstrumentName is restored by text; otherwise index
                                    // 0 selects FWD OFFICIAL.
                                    if ((InstrumentName != "") && (InstrumentName != null))
                                    {
                                        m_TPInstrumentNameComboBox.Text = InstrumentName;
                                    }
                                    else
                                    {
                                        m_TPInstrumentNameComboBox.SelectedIndex = 0;
                                    }
                                    break;
                                }

                            #endregion Case Metal

                            #region Case PLASTIC

                            case "PLASTIC":
                                {
                                    m_TPInstrumentNameComboBox.Items.Add("FWD OFFICIAL");
                                    m_TPInstrumentNameComboBox.Items.Add("FWD UNOFFICIAL");
                                    m_TPInstrumentNameComboBox.Items.Add("OPTION");
                                    m_TPInstrumentNameComboBox.Items.Add("TAPO");
                                    m_TPInstrumentNameComboBox.Items.Add("FWD OUTRIGHT");
                                    m_TPInstrumentNameComboBox.Items.Add("WAREHOUSE");
                                    if ((InstrumentName != "") && (InstrumentName != null))
                                    {
                                        m_TPInstrumentNameComboBox.Text = InstrumentName;
                                    }
                                    else
                                    {
                                        m_TPInstrumentNameComboBox.SelectedIndex = 0;
                                    }
                                    break;
                                }

                            #endregion Case Plastic

                            #region Case STEEL

                            case "STEEL":
                                {
                                    m_TPInstrumentNameComboBox.Items.Add("FWD OFFICIAL");
                                    m_TPInstrumentNameComboBox.Items.Add("FWD UNOFFICIAL");
                                    m_TPInstrumentNameComboBox.Items.Add("OPTION");
                                    m_TPInstrumentNameComboBox.Items.Add("TAPO");
                                    m_TPInstrumentNameComboBox.Items.Add("FWD OUTRIGHT");
                                    m_TPInstrumentNameComboBox.Items.Add("WAREHOUSE");
                                    if ((InstrumentName != "") && (InstrumentName != null))
                                    {
                                        m_TPInstrumentNameComboBox.Text = InstrumentName;
                                    }
                                    else
                                    {
                                        m_TPInstrumentNameComboBox.SelectedIndex = 0;
                                    }
                                    break;
                                }
                                #endregion Case Steel
                        }
                    }
                }
            }
            catch (Exception wxe)
            {
                CErrorLog.WriteLog(m_strFormName, "FILLINSTRUMENTNAMECOMBOBOX()", wxe.Message, (int)MMessageType.LOGANDDISPLAY);
                return -1;
            }
            return 0;
        }


        /*****************METHOD to Fill Report Type for (Unusual) Crashers*******************/
        private short FillReportType(string f_strSegmentID)
        {

            // Puts the same four report types into the report combo of the segment's group:
            // m_TPComboBoxReportType for MCX, NCDEX, BSECOM and NMCE,
            // m_TPComboBoxCOMEXNYMEXReportType for COMEX and NYMEX, m_TPComboBoxLMEReportType for
            // LME. Unlike the other fill methods it consults no saved value and always selects
            // index 0, Volume - Unusual. Other segment strings leave all three combos untouched.
            try
            {
                switch (f_strSegmentID)
                {
                    case "MCX":
                        m_TPComboBoxReportType.Items.Clear();
                        m_TPComboBoxReportType.Items.Add("Volume - Unusual");
                        m_TPComboBoxReportType.Items.Add("Volume - Crasher");
                        m_TPComboBoxReportType.Items.Add("OI - Unusual");
                        m_TPComboBoxReportType.Items.Add("OI - Crasher");
                        m_TPComboBoxReportType.SelectedIndex = 0;
                        break;

                    case "NCDEX":
                        m_TPComboBoxReportType.Items.Clear();
                        m_TPComboBoxReportType.Items.Add("Volume - Unusual");
                        m_TPComboBoxReportType.Items.Add("Volume - Crasher");
                        m_TPComboBoxReportType.Items.Add("OI - Unusual");
                        m_TPComboBoxReportType.Items.Add("OI - Crasher");
                        m_TPComboBoxReportType.SelectedIndex = 0;
                        break;

                    case "BSECOM":
                        m_TPComboBoxReportType.Items.Clear();
                        m_TPComboBoxReportType.Items.Add("Volume - Unusual");
                        m_TPComboBoxReportType.Items.Add("Volume - Crasher");
                        m_TPComboBoxReportType.Items.Add("OI - Unusual");
                        m_TPComboBoxReportType.Items.Add("OI - Crasher");
                        m_TPComboBoxReportType.SelectedIndex = 0;
                        break;

                    case "NMCE":
                        m_TPComboBoxReportType.Items.Clear();
                        m_TPComboBoxReportType.Items.Add("Volume - Unusual");
                        m_TPComboBoxReportType.Items.Add("Volume - Crasher");
                        m_TPComboBoxReportType.Items.Add("OI - Unusual");
                        m_TPComboBoxReportType.Items.Add("OI - Crasher");
                        m_TPComboBoxReportType.SelectedIndex = 0;
                        break;

                    case "COMEX":
                        m_TPComboBoxCOMEXNYMEXReportType.Items.Clear();
                        m_TPComboBoxCOMEXNYMEXReportType.Items.Add("Volume - Unusual");
                        m_TPComboBoxCOMEXNYMEXReportType.Items.Add("Volume - Crasher");
                        m_TPComboBoxCOMEXNYMEXReportType.Items.Add("OI - Unusual");
                        m_TPComboBoxCOMEXNYMEXReportType.Items.Add("OI - Crasher");
                        m_TPComboBoxCOMEXNYMEXReportType.SelectedIndex = 0;
                        break;

                    case "NYMEX":
                        m_TPComboBoxCOMEXNYMEXReportType.Items.Clear();
                        m_TPComboBoxCOMEXNYMEXReportType.Items.Add("Volume - Unusual");
                        m_TPComboBoxCOMEXNYMEXReportType.Items.Add("Volume - Crasher");
                        m_TPComboBoxCOMEXNYMEXReportType.Items.Add("OI - Unusual");
                        m_TPComboBoxCOMEXNYMEXReportType.Items.Add("OI - Crasher");
                        m_TPComboBoxCOMEXNYMEXReportType.SelectedIndex = 0;
                        break;

                    case "LME":
                        m_TPComboBoxLMEReportType.Items.Clear();
                        m_TPComboBoxLMEReportType.Items.Add("Volume - Unusual");
                        m_TPComboBoxLMEReportType.Items.Add("Volume - Crasher");
                        m_TPComboBoxLMEReportType.Items.Add("OI - Unusual");
                        m_TPComboBoxLMEReportType.Items.Add("OI - Crasher");
                        m_TPComboBoxLMEReportType.SelectedIndex = 0;
                        break;
                }
            }
            catch (Exception wxe)
            {
                CErrorLog.WriteLog(m_strFormName, "FillComboBoxes()", wxe.Message, (int)MMessageType.LOGANDDISPLAY);
                return -1;
            }

            return 0;
        }
        //-------------------------- Method to Fill Report Type for (Unusual) Crashers -----------------//


        #region ComboBoxEvents

        private void m_TPExchangeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reacts to a new exchange: picks the header panel, records the segment name in the
            // filter, then refills the dependent combos in the order instrument type, instrument
            // name, trading type, report type.
            try
            {
                // Cleared at the start of every exchange change, before any dependent combo is
                // refilled.
                m_bRefreshTimer = false;
                string strSegmentID = "";
                int nSegmentID = 0;
                // While a workspace is restoring, the filter is kept so the restored values
                // survive; Load clears CheckWorkSpaceLoad afterwards.
                if (!CheckWorkSpaceLoad)
                {
                    ResetFilterCriteria();
                }
                // Nothing to show when no exchange is allowed; the panels and filter stay as they
                // are.
                if (m_TPExchangeComboBox.Items.Count <= 0)
                {
                    return;
                }
                // Exactly one header panel is left visible: the MCX panel for MCX, NCDEX, BSECOM
                // and NMCE, the COMEX/NYMEX panel for COMEX and NYMEX, and the LME panel for LME.
                // Only MCX also brings its panel to the front; any other text leaves the panels as
                // they were.
                switch (m_TPExchangeComboBox.Text)
                {

                    case "MCX":
                        m_PanelHeaderLME.Visible = false;
                        m_PanelHeaderComexNymex.Visible = false;
                        m_PanelHeaderMCX.Visible = true;
                        m_PanelHeaderMCX.BringToFront();

                        break;

                    case "NCDEX":
                        m_PanelHeaderLME.Visible = false;
                        m_PanelHeaderComexNymex.Visible = false;
                        m_PanelHeaderMCX.Visible = true;

                        break;

                    case "BSECOM":
                        m_PanelHeaderLME.Visible = false;
                        m_PanelHeaderComexNymex.Visible = false;
                        m_PanelHeaderMCX.Visible = true;


                        break;

                    case "COMEX":
                        m_PanelHeaderMCX.Visible = false;
                        m_PanelHeaderLME.Visible = false;
                        m_PanelHeaderComexNymex.Visible = true;

                        break;

                    case "LME":
                        m_PanelHeaderMCX.Visible = false;
                        m_PanelHeaderComexNymex.Visible = false;
                        m_PanelHeaderLME.Visible = true;

                        break;

                    case "NMCE":
                        m_PanelHeaderLME.Visible = false;
                        m_PanelHeaderComexNymex.Visible = false;
                        m_PanelHeaderMCX.Visible = true;
                        break;
                    case "NYMEX":
                        m_PanelHeaderLME.Visible = false;
                        m_PanelHeaderComexNymex.Visible = true;
                        m_PanelHeaderMCX.Visible = false;
                        break;
                }
                // The segment name goes into the filter before the refills, so any request set off
                // by a refilled combo already carries the new exchange.
                strSegmentID = m_TPExchangeComboBox.Text;
                m_stFilterCriteria.m_strSegmentName = strSegmentID;
                // Converts the text back to a segment id because FillInstrumentComboBox switches
                // on ids, while the other fill methods switch on strings.
                nSegmentID = CUIFunctions.GetSegmentIdForString(strSegmentID);
                // Order matters: the next call reads m_TPInstrumentTypeComboBox.Text, which this
                // call has just set for LME. Return values are ignored since failures are logged
                // inside each method.
                FillInstrumentComboBox(nSegmentID);
                FILLINSTRUMENTNAMECOMBOBOX(strSegmentID, m_TPInstrumentTypeComboBox.Text);
                // Reads m_TPExchangeComboBox.Text itself, so it sees the exchange the user just
                // picked.
                FILLTRADINGTYPECOMBO();
                FillReportType(strSegmentID);
             }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPExchangeComboBox_SelectedIndexChanged()",
                    ex.Message, (int)MMessageType.LOGANDDISPLAY);
            }
        }

        /// <summary>
        /// Only COMEX and NYMEX use this trading type combo, so other exchanges ignore changes to
        /// it. For those two it stores the ETH/RTH choice and sends a new request.
        /// </summary>
        private void m_TPTradingTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if ((m_TPExchangeComboBox.Text == "COMEX" || m_TPExchangeComboBox.Text == "NYMEX"))
                {
                    if (m_TPExchangeComboBox.Text != "")
                    {
                        // Stored in the filter before the request, so FormAndProcessRequest sees
                        // the new trading type.
                        m_stFilterCriteria.m_strTradingType = m_TPTradingTypeComboBox.Text;
                        m_nLastUpdateTime = -1;
                        FormAndProcessRequest();
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPTradingTypeComboBox_SelectedIndexChanged()",
                    ex.Message, (int)MMessageType.LOGANDDISPLAY);
            }
        }

        /// <summary>
        /// Sends a request only when all four LME controls have text. The exchange handler fills
        /// the report type combo after the trading type combo, so on a first LME fill the report
        /// text can still be empty and no request goes out at that point.
        /// </summary>
        private void m_TPTradingTypeLMEComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if ((m_TPTradingTypeLMEComboBox.Text != "") & (m_TPComboBoxLMEReportType.Text != "") && (m_TPInstrumentNameComboBox.Text != "") && (m_TPInstrumentTypeComboBox.Text != ""))
                {
                    // LME's trading type is written into the same filter field COMEX and NYMEX
                    // use.
                    m_stFilterCriteria.m_strTradingType = m_TPTradingTypeLMEComboBox.Text.ToString();
                    m_nLastUpdateTime = -1;
                    FormAndProcessRequest();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPTradingTypeLMEComboBox_SelectedIndexChanged()",
                    ex.Message, (int)MMessageType.LOGANDDISPLAY);

            }
        }

        /// <summary>
        /// Reads the instrument type from whichever of the three combos belongs to the current
        /// exchange group. MCX, NCDEX, BSECOM and NMCE request at once; COMEX and NYMEX wait until
        /// a trading type is present; LME needs both a trading type and an instrument type.
        /// </summary>
        private void m_TPInstrumentTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {

            try
            {
                switch (m_TPExchangeComboBox.Text)
                {
                    case "MCX":
                        m_stFilterCriteria.m_strInstrumentType = m_TPComboBoxMCXInstrumentType.Text;
                        m_nLastUpdateTime = -1;
                        FormAndProcessRequest();
                        break;
                    case "NCDEX":
                        m_stFilterCriteria.m_strInstrumentType = m_TPComboBoxMCXInstrumentType.Text;
                        m_nLastUpdateTime = -1;
                        FormAndProcessRequest();
                        break;
                    case "BSECOM":
                        m_stFilterCriteria.m_strInstrumentType = m_TPComboBoxMCXInstrumentType.Text;
                        m_nLastUpdateTime = -1;
                        FormAndProcessRequest();
                        break;

                    case "NMCE":
                        m_stFilterCriteria.m_strInstrumentType = m_TPComboBoxMCXInstrumentType.Text;
                        m_nLastUpdateTime = -1;
                        FormAndProcessRequest();
                        break;
                    case "NYMEX":
                        // The value is stored even when no request follows, so a later trading
                        // type change sends it with the request.
                        m_stFilterCriteria.m_strInstrumentType = m_TPComboBoxCOMEXNYMEXInstrumentType.Text;
                        if (m_TPTradingTypeComboBox.Text != "")
                        {
                            m_nLastUpdateTime = -1;
                            FormAndProcessRequest();
                        }
                        break;

                    case "LME":
                        m_stFilterCriteria.m_strInstrumentType = m_TPInstrumentTypeComboBox.Text;
                        // Both LME combos must have text; while the exchange handler is still
                        // refilling, the trading type combo can be empty and the request waits.
                        if (m_TPTradingTypeLMEComboBox.Text != "" && m_TPInstrumentTypeComboBox.Text != "")
                        {
                            m_nLastUpdateTime = -1;
                            FormAndProcessRequest();
                        }
                        break;

                    case "COMEX":
                        m_stFilterCriteria.m_strInstrumentType = m_TPComboBoxCOMEXNYMEXInstrumentType.Text;
                        if (m_TPTradingTypeComboBox.Text != "")
                        {
                            m_nLastUpdateTime = -1;
                            FormAndProcessRequest();
                        }
                        break;
                }


            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPInstrumentTypeComboBox_SelectedIndexChanged()", ex.Message,(int)MMessageType.LOGANDDISPLAY);

            }

        }
        
        /// <summary>
        /// Only records the MCX-group instrument type; unlike the handler above it sends no request
        /// and leaves m_nLastUpdateTime unchanged.
        /// </summary>
        private void m_TPComboBoxMCXInstrumentType_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_stFilterCriteria.m_strInstrumentType = m_TPComboBoxMCXInstrumentType.Text;
        }

        #endregion
    }
}
