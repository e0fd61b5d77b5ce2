/*
 * Shows the most active commodity contracts of one exchange at a time in a grid that a timer keeps
 * refreshing. Picking an exchange, and for COMEX, NYMEX, ICE and LME the extra filter combos,
 * makes FormAndProcessRequest build a field-terminated filter string and hand it to the async base
 * class. ProcessFunctionAsync then fills m_objDataSet through RaiseBaseEvent, and CreateChartKey
 * adds a Key, SymbolForChart and SeriesForChart value to each row. CallBackOnMainThread binds the
 * first table to the grid, records the reply's newest timestamp and restarts the timer. Both
 * halves lock m_objDataSet, and m_nLastUpdateTime carries the last MaxTimeStamp into the next
 * request so that refreshes ask only for newer data.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Collections;

using TickerPlant_Common;
using FennoRel;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace TickerPlant_UI
{
    public partial class CFrmActiveContract : frmUIBaseAsync
    {
        #region Variables
        
        /// <summary>
        /// Raised at the start of SetAttributes and lowered at its end, so it is true only while
        /// the form is being set up from its profile.
        /// </summary>
        private bool m_bIsFirstTime;
        /// <summary>
        /// The last request built by FormAndProcessRequest. ProcessFunctionAsync passes this same
        /// field to RaiseBaseEvent, so it must be filled before StartAsyncProcess runs.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        private CUIVisualSettings m_objUIVisualSettings = null;
        /// <summary>
        /// Holds the Select Fields dialog only while it is open. It is created, subscribed to,
        /// shown modally and disposed inside m_MenuItemSelectFields_Click.
        /// </summary>
        private CFrmUISelectFields m_objFrmUISelectFields;
        /// <summary>
        /// Whole point size last computed by the zoom buttons. Each press recomputes it from the
        /// grid's default cell style, so it carries nothing from one press to the next.
        /// </summary>
        private int m_nCurrentFont;
        private Size l_ObjRestoreSize = new Size();
        private Point l_objLocation;
        /// <summary>
        /// False from an exchange change until the first reply has been laid out. CheckColumns
        /// rebuilds the grid columns only while this is false and then sets it true, so later timer
        /// replies rebind data without recreating the columns.
        /// </summary>
        private bool m_bRefreshTimer = false;
        /// <summary>
        /// Static, so one value covers every open instance of this form. FillExchangeComboBox lists
        /// ICE only when this is true and the ICE segment privilege check also returns 1.
        /// </summary>
        private static bool m_bIsICEPriviledge = false; 
        #endregion

        #region Constructor/Destructor
        /// <summary>
        /// Sizes the window from the base-class width and height, applies the shared grid styling
        /// and turns on the chart and market-watch features for this form. A failure here is
        /// logged, not thrown, so the form can still open.
        /// </summary>
        public CFrmActiveContract()
        {
            // The designer controls must exist before the try block below touches the grid, which
            // is why this call comes first.
            InitializeComponent();

            try
            {
                Size =  new Size( m_nWidth, m_nHeight);

                SetGridProperties(m_dgvGridView, true);
                SetUIChartAndMarketWatchProperties(true, true, true, true);

                // Stores the grid's starting Y offset in a base-class field before any header
                // panel is hidden or shown.
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;

                // l_intialSize is the size the Title toggle puts the window back to. It is
                // refreshed again on Load and each time the context menu opens.
                l_intialSize = Size;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmActiveContract()", objException.Message, (short)EnumTickerPlantErrorCodes.GENERAL_ERROR);
            }
        }

        #endregion

        #region WindowName Function

        /// <summary>
        /// To get form Name
        /// </summary>
        /// <returns></returns>
        public string GetWindowName()
        {
            // A fixed string that does not depend on the Name property, so it stays the same
            // however the form is named at run time.
            return "CFrmActiveContract";
        }
        #endregion WindowName Function

        #region Events

        /// <summary>
        /// Raises m_bIsForW so that the VisibleChanged handler sends nothing for the first show.
        /// SetAttributes already sends the first request through the exchange combo.
        /// </summary>
        private void CFrmActiveContract_Load(object sender, EventArgs e)
        {
            try
            {
                m_bIsForW = true;
                // The size is taken again here because the constructor's value may have been
                // changed between construction and load.
                l_intialSize = Size;

                // SetAttributes runs only when the form is not being rebuilt from a saved
                // workspace.
                if (true != CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                else
                {
                    // A workspace window saved as maximized gets the default size and location as
                    // its restore targets, which the Maximize and Restore menu handlers use later.
                    if (true == m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                
                // Cleared after load so that later combo changes reset the filter criteria. While
                // it is true, the combo handlers keep the criteria that came with the workspace.
                CheckWorkSpaceLoad = false;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmActiveContract_Load()", objException.Message, (short)EnumTickerPlantErrorCodes.GENERAL_ERROR); 
            }
        }

        #endregion Events

        #region Functions

        /// <summary>
        /// Fills comboboxes with the proper data
        /// </summary>
        /// <returns></returns>
        private short FillExchangeComboBox()
        {
            
            // Lists every commodity exchange whose privilege check returns 1, in a fixed order,
            // and selects one. Returns 0 when at least one exchange was listed and -1 when none
            // was or an exception occurred. Setting Text or SelectedIndex on this drop-down list
            // raises m_TPExchangeComboBox_SelectedIndexChanged, so filling the list is also what
            // sends the first request.
            try
            {
                // Clearing first keeps a repeated call from listing an exchange twice.
                m_TPExchangeComboBox.Items.Clear();
                
                // Stays -1 unless a listed exchange name equals m_strPreferredExchange. It only
                // decides which selection branch runs at the end of the method.
                short nPreferExchangeId = -1;
                string strSegMentName = ""; 
                // Each block follows the same pattern: add the segment's display string, and
                // remember the segment id if that string is the preferred exchange. The order of
                // the blocks is the order of the list, so index 0 is the first allowed exchange,
                // which is MCX whenever MCX is allowed.
                if (1 == CUIFunctions.IsExchangePrivilegeAllowed((short)ENUM_TICKERPLANT_SEGMENT_ID.MCX))
                {
                    strSegMentName = CCommonFunctions.GetStringForSegment((short)ENUM_TICKERPLANT_SEGMENT_ID.MCX);
                    m_TPExchangeComboBox.Items.Add(strSegMentName );

                    // String.CompareTo is case-sensitive, so a preferred exchange that differs
                    // from the display string only in letter case is not matched.
                    if (strSegMentName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        nPreferExchangeId = (short)ENUM_TICKERPLANT_SEGMENT_ID.MCX;
                    }
                }
                if (1 == CUIFunctions.IsExchangePrivilegeAllowed((short)ENUM_TICKERPLANT_SEGMENT_ID.NCDEX))
                {
                    strSegMentName = CCommonFunctions.GetStringForSegment((short)ENUM_TICKERPLANT_SEGMENT_ID.NCDEX);
                    m_TPExchangeComboBox.Items.Add(strSegMentName );

                    if (strSegMentName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        nPreferExchangeId = (short)ENUM_TICKERPLANT_SEGMENT_ID.NCDEX;
                    }
                }
                if (1 == CUIFunctions.IsExchangePrivilegeAllowed((short)ENUM_TICKERPLANT_SEGMENT_ID.BSECOM))
                {
                    strSegMentName = CCommonFunctions.GetStringForSegment((short)ENUM_TICKERPLANT_SEGMENT_ID.BSECOM);
                    m_TPExchangeComboBox.Items.Add(strSegMentName );

                    if (strSegMentName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        nPreferExchangeId = (short)ENUM_TICKERPLANT_SEGMENT_ID.BSECOM;
                    }
                }
                if (1 == CUIFunctions.IsExchangePrivilegeAllowed((short)ENUM_TICKERPLANT_SEGMENT_ID.COMEX))
                {
                    strSegMentName = CCommonFunctions.GetStringForSegment((short)ENUM_TICKERPLANT_SEGMENT_ID.COMEX);
                    m_TPExchangeComboBox.Items.Add(strSegMentName );

                    if (strSegMentName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        nPreferExchangeId = (short)ENUM_TICKERPLANT_SEGMENT_ID.COMEX;
                    }
                }
                if (1 == CUIFunctions.IsExchangePrivilegeAllowed((short)ENUM_TICKERPLANT_SEGMENT_ID.LME))
                {
                    strSegMentName = CCommonFunctions.GetStringForSegment((short)ENUM_TICKERPLANT_SEGMENT_ID.LME);
                    m_TPExchangeComboBox.Items.Add(strSegMentName );

                    if (strSegMentName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        nPreferExchangeId = (short)ENUM_TICKERPLANT_SEGMENT_ID.LME;
                    }
                }
                if (1 == CUIFunctions.IsExchangePrivilegeAllowed((short)ENUM_TICKERPLANT_SEGMENT_ID.NYMEX))
                {
                    strSegMentName = CCommonFunctions.GetStringForSegment((short)ENUM_TICKERPLANT_SEGMENT_ID.NYMEX);
                    m_TPExchangeComboBox.Items.Add(strSegMentName );

                    if (strSegMentName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        nPreferExchangeId = (short)ENUM_TICKERPLANT_SEGMENT_ID.NYMEX ;
                    }
                }
                if (1 == CUIFunctions.IsExchangePrivilegeAllowed((short)ENUM_TICKERPLANT_SEGMENT_ID.NMCE))
                {
                    strSegMentName = CCommonFunctions.GetStringForSegment((short)ENUM_TICKERPLANT_SEGMENT_ID.NMCE);
                    m_TPExchangeComboBox.Items.Add(strSegMentName );

                    if (strSegMentName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        nPreferExchangeId = (short)ENUM_TICKERPLANT_SEGMENT_ID.NMCE ;
                    }
                }
                if (1 == CUIFunctions.IsExchangePrivilegeAllowed((short)ENUM_TICKERPLANT_SEGMENT_ID.CBOT))
                {
                    strSegMentName = CCommonFunctions.GetStringForSegment((short)ENUM_TICKERPLANT_SEGMENT_ID.CBOT);
                    m_TPExchangeComboBox.Items.Add(strSegMentName );

                    if (strSegMentName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        nPreferExchangeId = (short)ENUM_TICKERPLANT_SEGMENT_ID.CBOT;
                    }
                }
                if (1 == CUIFunctions.IsExchangePrivilegeAllowed((short)ENUM_TICKERPLANT_SEGMENT_ID.DGCX))
                {
                    strSegMentName = CCommonFunctions.GetStringForSegment((short)ENUM_TICKERPLANT_SEGMENT_ID.DGCX);
                    m_TPExchangeComboBox.Items.Add(strSegMentName);

                    if (strSegMentName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        nPreferExchangeId = (short)ENUM_TICKERPLANT_SEGMENT_ID.DGCX;
                    }
                }
                if (1 == CUIFunctions.IsExchangePrivilegeAllowed((short)ENUM_TICKERPLANT_SEGMENT_ID.DCE))
                {
                    strSegMentName = CCommonFunctions.GetStringForSegment((short)ENUM_TICKERPLANT_SEGMENT_ID.DCE);
                    m_TPExchangeComboBox.Items.Add(strSegMentName);

                    if (strSegMentName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        nPreferExchangeId = (short)ENUM_TICKERPLANT_SEGMENT_ID.DCE;
                    }
                }
                if (1 == CUIFunctions.IsExchangePrivilegeAllowed((short)ENUM_TICKERPLANT_SEGMENT_ID.ACE))
                {
                    strSegMentName = CCommonFunctions.GetStringForSegment((short)ENUM_TICKERPLANT_SEGMENT_ID.ACE);
                    m_TPExchangeComboBox.Items.Add(strSegMentName);

                    if (strSegMentName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        nPreferExchangeId = (short)ENUM_TICKERPLANT_SEGMENT_ID.ACE;
                    }
                }

                // ICE needs both the static IsICEPriviledge switch and the segment privilege. If
                // either is false, ICE stays out of the list.
                if (m_bIsICEPriviledge && 1 == CUIFunctions.IsExchangePrivilegeAllowed((short)ENUM_TICKERPLANT_SEGMENT_ID.ICE))
                {
                    strSegMentName = CCommonFunctions.GetStringForSegment((short)ENUM_TICKERPLANT_SEGMENT_ID.ICE);
                    m_TPExchangeComboBox.Items.Add(strSegMentName);

                    if (strSegMentName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        nPreferExchangeId = (short)ENUM_TICKERPLANT_SEGMENT_ID.ICE;
                    }
                }

                // Selection priority: a saved ExchangeName from the workspace first, then the
                // preferred exchange when it was found in the list, otherwise the first entry.
                // Example: with MCX and LME allowed and LME preferred, the list is MCX, LME and
                // Text becomes LME. With a preferred exchange that was not listed,
                // nPreferExchangeId stays -1 and MCX at index 0 is selected.
                if (this.m_TPExchangeComboBox.Items.Count > 0)
                {
                    if (ExchangeName != "" && ExchangeName != null)
                    {
                        // On a drop-down list, assigning Text selects the item with that text, and
                        // the selection handler then runs for it.
                        this.m_TPExchangeComboBox.Text = ExchangeName;
                        
                    }
                    else if (-1 == (int)nPreferExchangeId)
                    {
                        m_TPExchangeComboBox.SelectedIndex = 0;
                    }
                    else
                    {
                        if (m_strPreferredExchange.CompareTo("") == 0)
                        {
                            m_TPExchangeComboBox.SelectedIndex = 0;
                        }
                        else
                        {
                            m_TPExchangeComboBox.Text = m_strPreferredExchange;
                        }
                    }
                }
                else
                {
                    // The user has no allowed exchange. SetAttributes stops at this -1 before it
                    // sets up the columns, scroll bars or label.
                    return -1;
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillExchangeComboBox()", objException.Message, (short)EnumTickerPlantErrorCodes.GENERAL_ERROR); 
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Event triggered on selected index change of exchange combo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPExchangeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Prepares the form for a new exchange. It shows the header panel with the matching
            // filters, rebuilds the grid columns from m_objColumnInfo and then fills the filter
            // combos, which sends the request. Clearing m_bRefreshTimer first makes the next
            // CheckColumns lay the columns out again for the new exchange.
            try
            {
                m_bRefreshTimer = false;
                // During a workspace load the saved filter criteria must survive, so only changes
                // made by the user reset them.
                if (true != CheckWorkSpaceLoad)
                {
                    ResetFilterCriteria();
                }

                string strSelectedSegment = "";
                strSelectedSegment = m_TPExchangeComboBox.Text;
                // The segment name is stored before the count check, so it is recorded even when
                // the list turns out to be empty.
                this.m_stFilterCriteria.m_strSegmentName = strSelectedSegment;

                if (0 >= this.m_TPExchangeComboBox.Items.Count)
                {
                    return;
                }

                // The three header panels overlap at the same place in the header. COMEX and ICE
                // show the panel with the single trading-type combo, LME shows its three-combo
                // panel, and MCX, NCDEX, BSECOM, NMCE, NYMEX, CBOT, DGCX and DCE show the empty
                // MCX panel. Text that matches no case leaves the panels as they were.
                switch (m_TPExchangeComboBox.Text)
                {
                    case ("MCX"):
                        {
                            m_PanelHeaderLME.Visible = false;
                            m_PanelHeaderComexNymex.Visible = false;
                            m_PanelHeaderMCX.Visible = true;
                            break;
                        }

                    case ("NCDEX"):
                    case ("BSECOM"):
                        {
                            m_PanelHeaderLME.Visible = false;
                            m_PanelHeaderComexNymex.Visible = false;
                            m_PanelHeaderMCX.Visible = true;
                            break;
                        }
                    case ("COMEX"):
                        {
                            m_PanelHeaderMCX.Visible = false;
                            m_PanelHeaderLME.Visible = false;
                            m_PanelHeaderComexNymex.Visible = true;
                            break;
                        }

                    case ("ICE"):
                        {
                            m_PanelHeaderMCX.Visible = false;
                            m_PanelHeaderLME.Visible = false;
                            m_PanelHeaderComexNymex.Visible = true;
                            break;
                        }
                    case ("LME"):
                        {
                            m_PanelHeaderMCX.Visible = false;
                            m_PanelHeaderComexNymex.Visible = false;
                            m_PanelHeaderLME.Visible = true;
                            break;


                        }
                    case ("NMCE"):
                        {
                            m_PanelHeaderLME.Visible = false;
                            m_PanelHeaderComexNymex.Visible = false;
                            m_PanelHeaderMCX.Visible = true;
                            break;
                        }

                    case ("NYMEX"):
                        {
                            m_PanelHeaderLME.Visible = false;
                            m_PanelHeaderComexNymex.Visible = false;
                            m_PanelHeaderMCX.Visible = true;
                            break;
                        }

                    case ("CBOT"):
                        {
                            m_PanelHeaderLME.Visible = false;
                            m_PanelHeaderComexNymex.Visible = false;
                            m_PanelHeaderMCX.Visible = true;
                            break;
                        }
                    case ("DGCX"):
                        {
                            m_PanelHeaderLME.Visible = false;
                            m_PanelHeaderComexNymex.Visible = false;
                            m_PanelHeaderMCX.Visible = true;
                            break;
                        }
                    case ("DCE"):
                        {
                            m_PanelHeaderLME.Visible = false;
                            m_PanelHeaderComexNymex.Visible = false;
                            m_PanelHeaderMCX.Visible = true;
                            break;
                        }
                    case ("ACE"):
                        {
                            m_PanelHeaderLME.Visible = false;
                            m_PanelHeaderComexNymex.Visible = false;
                            m_PanelHeader.Visible = true;
                            break;
                        }



                }

                // m_objColumnInfo is null until SetAttributes or a workspace supplies a profile.
                // Once it is set, the grid is rebuilt here so that the instrument headings follow
                // the new exchange's naming.
                if (null != m_objColumnInfo)
                {
                    UpdateColumnProfileInGridView(m_objColumnInfo);
                }
                
                //Call the fill comboboxes function
                if (-1 == FillComboBoxes())
                {
                    // FillComboBoxes has already sent any request it was going to send, so
                    // returning here skips nothing.
                    return;
                }

            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPExchangeComboBox_SelectedIndexChanged()", objException.Message, (short)EnumTickerPlantErrorCodes.GENERAL_ERROR);
            }
        }

        /// <summary>
        /// Filles the comboboxes with the proper data
        /// </summary>
        /// <returns></returns>
        private short FillComboBoxes()
        {
            // Exchanges without sub-filters get an immediate full request. COMEX, NYMEX and LME
            // only fill their combos; selecting an item raises that combo's handler, and the
            // handler sends the request. Returns 0, or -1 when a combo it checks is empty or an
            // exception occurs.
            try
            {
                switch (m_TPExchangeComboBox.Text)
                {
                    //Form the request and set its properties to process the request using asynchry
                    case ("MCX"):
                        {
                            // -1 asks for the whole list instead of rows newer than a timestamp.
                            // This reset is needed because the previous exchange's timestamp has
                            // no meaning for the new one.
                            m_nLastUpdateTime = -1;
                            FormAndProcessRequest();
                            break;
                        }
                    case "CBOT":
                        {
                            m_nLastUpdateTime = -1;
                            FormAndProcessRequest();
                            break;
                        }
                    case "DGCX":
                        {
                            //Form the request and set its properties to process the request using asynchry
                            m_nLastUpdateTime = -1;
                            FormAndProcessRequest();
                            break;
                        }
                    case "NCDEX":
                        {
                            //Form the request and set its properties to process the request using asynchry
                            m_nLastUpdateTime = -1;
                            FormAndProcessRequest();
                            break;
                        }
                    case "BSECOM":
                        {
                            //Form the request and set its properties to process the request using asynchry
                            m_nLastUpdateTime = -1;
                            FormAndProcessRequest();
                            break;
                        }
                    case "NMCE":
                        {
                            //Form the request and set its properties to process the request using asynchry
                            m_nLastUpdateTime = -1;
                            FormAndProcessRequest();
                            break;
                        }
                    case "COMEX":
                        {
                            //Change in the design
                            m_LabelComexTradingType.Text = "";
                            // The label text and the combo position are put back to their COMEX
                            // values because the ICE case renames this label and moves the same
                            // combo to x 94.
                            m_LabelComexTradingType.Text = "Trading Type";
                            m_TPTradingTypeComboBox.Location = new Point(80, 6);
                            //Clear the items first
                            m_TPTradingTypeComboBox.Items.Clear();

                            //Add the Trading Types
                            m_TPTradingTypeComboBox.Items.Add("ETH");
                            // Items.Clear left the combo with no selection, so selecting an item
                            // below raises m_TPTradingTypeComboBox_SelectedIndexChanged, which
                            // builds and sends the COMEX request.
                            m_TPTradingTypeComboBox.Items.Add("RTH");

                            if (0 >= this.m_TPTradingTypeComboBox.Items.Count)
                            {
                                return -1;
                            }
                            else
                            {
                                // A TradingType carried over from the workspace wins. Otherwise
                                // ETH, the first item, is selected.
                                if (TradingType != "" && TradingType != null)
                                {
                                    this.m_TPTradingTypeComboBox.Text = TradingType;
                                }
                                else
                                {
                                    this.m_TPTradingTypeComboBox.SelectedIndex = 0;
                                }
                            }

                            break;
                        }
                    case "ACE":
                        {
                            //Form the request and set its properties to process the request using asynchry
                            m_nLastUpdateTime = -1;
                            FormAndProcessRequest();
                            break;
                        }
                    case "LME":
                        {
                            //Clear the items first
                            m_TPTradingTypeLMEComboBox.Items.Clear();
                            m_TPInstrumentTypeComboBox.Items.Clear();
                            m_TPInstrumentTypeComboBox.Items.Clear();

                            //Add the Trading Types
                            m_TPTradingTypeLMEComboBox.Items.Add("SELECT");
                            // SELECT at index 0 is the fallback used when no TradingType was saved
                            // or the saved one is not in this list.
                            m_TPTradingTypeLMEComboBox.Items.Add("INTER OFFICE");
                            m_TPTradingTypeLMEComboBox.Items.Add("REPORT");
                            m_TPTradingTypeLMEComboBox.Items.Add("RING KERB");
                            m_TPTradingTypeLMEComboBox.Items.Add("RING");
                            m_TPTradingTypeLMEComboBox.Items.Add("KERB");

                 
                            if (0 >= this.m_TPTradingTypeLMEComboBox.Items.Count)
                            {
                                return -1;
                            }
                            else
                            {
                                if (TradingType != "" && TradingType != null)
                                {
                                    // A saved trading type is checked against the list before it
                                    // is applied. An unknown value falls back to SELECT at index
                                    // 0.
                                    if (m_TPTradingTypeLMEComboBox.Items.Contains(TradingType))
                                    {
                                        this.m_TPTradingTypeLMEComboBox.Text = TradingType;
                                    }
                                    else
                                    {
                                        this.m_TPTradingTypeLMEComboBox.SelectedIndex = 0;
                                    }
                                }
                                else
                                {
                                    this.m_TPTradingTypeLMEComboBox.SelectedIndex = 0;
                                }
                                if (m_TPTradingTypeLMEComboBox.Text != null)
                                {
                                    // The chosen trading type is written into the filter criteria
                                    // here, as well as by the combo's own handler.
                                    this.m_stFilterCriteria.m_strTradingType = m_TPTradingTypeLMEComboBox.Text.ToString();
                                }
                            }

                            //Add the Instrument Types
                            if (1 == CUIFunctions.IsUserPrivilegesAllowed((short)ENUM_TICKERPLANT_SEGMENT_ID.LME, (int)EnumTickerPlantPrivilegeType.NSE_MOST_ACTIVE_INDEX))
                            {
                                // Each instrument type is offered only when its own LME privilege
                                // check returns 1. With neither type offered, the method returns
                                // -1 and no LME request is sent.
                                m_TPInstrumentTypeComboBox.Items.Add("METAL");
                            }

                            if (1 == CUIFunctions.IsUserPrivilegesAllowed((short)ENUM_TICKERPLANT_SEGMENT_ID.LME, (int)EnumTickerPlantPrivilegeType.NSE_MOST_ACTIVE_STOCK_IN_VALUE))
                            {
                                m_TPInstrumentTypeComboBox.Items.Add("STEEL");
                            }

                            if (0 >= this.m_TPInstrumentTypeComboBox.Items.Count)
                            {
                                return -1;
                            }
                            else
                            {
                                if (InstrumentType != "" && InstrumentType != null)
                                {
                                    // An InstrumentType from the workspace selects its item by
                                    // text. Otherwise the first type offered is selected.
                                    this.m_TPInstrumentTypeComboBox.Text = InstrumentType;
                                }
                                else
                                {
                                    this.m_TPInstrumentTypeComboBox.SelectedIndex = 0;
                                }
                            }

                            //Clear the items first
                            m_TPInstrumentNameComboBox.Items.Clear();

                            //Instrument Name Type
                            m_TPInstrumentNameComboBox.Items.Add("FWD OFFICIAL");
                            // Six fixed instrument names. The selected name is sent as the
                            // unique-identifier filter value in FormAndProcessRequest.
                            m_TPInstrumentNameComboBox.Items.Add("FWD UNOFFICIAL");
                            m_TPInstrumentNameComboBox.Items.Add("OPTION");
                            m_TPInstrumentNameComboBox.Items.Add("TAPO");
                            m_TPInstrumentNameComboBox.Items.Add("FWD OUTRIGHT");
                            m_TPInstrumentNameComboBox.Items.Add("WAREHOUSE");

                            if (0 >= this.m_TPInstrumentNameComboBox.Items.Count)
                            {
                                return -1;
                            }
                            else
                            {
                                // Selecting the name is the last LME step. Its handler finds both
                                // other LME combos filled, so this is normally where the LME
                                // request is sent.
                                if (InstrumentName != "" && InstrumentName != null)
                                {
                                    this.m_TPInstrumentNameComboBox.Text = InstrumentName;
                                }
                                else
                                {
                                    this.m_TPInstrumentNameComboBox.SelectedIndex = 0;
                                }
                            }

                            break;
                        }
                    case "NYMEX":
                        {
                            //Clear the items first
                            m_TPTradingTypeComboBox.Items.Clear();

                            //Add the Trading Types
                            m_TPTradingTypeComboBox.Items.Add("ETH");
                            // NYMEX fills the same trading-type combo as COMEX, without changing
                            // its label or position. The combo's handler sends the NYMEX request
                            // with the chosen ETH or RTH session.
                            m_TPTradingTypeComboBox.Items.Add("RTH");

                            if (0 >= this.m_TPTradingTypeComboBox.Items.Count)
                            {
                                return -1;
                            }
                            else
                            {
                                if (TradingType != "" && TradingType != null)
                                {
                                    this.m_TPTradingTypeComboBox.Text = TradingType;
                                }
                                else
                                {
                                    this.m_TPTradingTypeComboBox.SelectedIndex = 0;
                                }
                            }
                            break;
                        }

                    
                    case "DCE":
                        {
                            //Form the request and set its properties to process the request using asynchry
                            m_nLastUpdateTime = -1;
                            FormAndProcessRequest();
                            break;
                        }
                    case "ICE":
                        {
                            //Change in the design
                            m_LabelComexTradingType.Text = "";
                            // ICE turns the trading-type combo into a one-item instrument-type
                            // picker and moves it from x 80 to x 94, past the longer label. The
                            // ICE branch of FormAndProcessRequest does not read this combo and
                            // sends no session choice.
                            m_LabelComexTradingType.Text = "Instrument Type";
                            m_TPTradingTypeComboBox.Location = new Point(94, 6);
                            //Clear the items first
                            m_TPTradingTypeComboBox.Items.Clear();

                            //Add the Instrument Types
                            m_TPTradingTypeComboBox.Items.Add("US");
                            m_TPTradingTypeComboBox.SelectedIndex = 0;

                            //Form the requet and send it for processing
                            m_nLastUpdateTime = -1;
                            FormAndProcessRequest();

                            break;
                        }
                    
                }
                // This trailing check runs for every exchange. It returns -1 whenever the shared
                // trading-type combo is empty, which is the usual state for exchanges that never
                // fill it, and otherwise reapplies a saved TradingType.
                if (0 >= this.m_TPTradingTypeComboBox.Items.Count)
                {
                    return -1;
                }
                else
                {
                    if (TradingType != "" && TradingType != null)
                    {
                        this.m_TPTradingTypeComboBox.Text = TradingType;
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillComboBoxes()", objException.Message, (short)EnumTickerPlantErrorCodes.GENERAL_ERROR); 
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// On Selected inex change of the trading type combo box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPTradingTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shared by COMEX, NYMEX and ICE. It records the selection in the filter criteria and
            // sends a full request for the new session choice.
            try
            {
                if (true != CheckWorkSpaceLoad)
                {
                    ResetFilterCriteria();
                }

                //Check the count
                if (0 >= this.m_TPTradingTypeComboBox.Items.Count)
                {
                    // If the handler runs while the list is empty, it returns without sending a
                    // request.
                    return;
                }

                if (m_TPTradingTypeComboBox.Text != null)
                {
                    this.m_stFilterCriteria.m_strTradingType = m_TPTradingTypeComboBox.Text.ToString();
                }

                // A different trading type changes which rows belong in the grid, so the
                // incremental timestamp is dropped and the whole list is asked for.
                m_nLastUpdateTime = -1;
                //Form and process the request
                FormAndProcessRequest();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPTradingTypeComboBox_SelectedIndexChanged()", objException.Message, (short)EnumTickerPlantErrorCodes.GENERAL_ERROR); 
            }
            
        }

        /// <summary>
        /// Event triggered on Selected index change of Trading type combo of the LME
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPTradingTypeLMEComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each of the three LME handlers stores its own value but sends a request only when
            // the other two LME combos have items, so a request waits until FillComboBoxes has
            // filled all three.
            try
            {
                if (true != CheckWorkSpaceLoad)
                {
                    ResetFilterCriteria();
                }

                if (0 >= this.m_TPTradingTypeLMEComboBox.Items.Count)
                {
                    return;
                }

                if (this.m_TPTradingTypeLMEComboBox.Text != null)
                {
                    this.m_stFilterCriteria.m_strTradingType = this.m_TPTradingTypeLMEComboBox.Text.ToString();
                }

                // The instrument-type and instrument-name combos are both needed to build the LME
                // filter, so no request is sent while either is empty.
                if ((0 != this.m_TPInstrumentTypeComboBox.Items.Count) && (0 != this.m_TPInstrumentNameComboBox.Items.Count))
                {
                    m_nLastUpdateTime = -1;
                    FormAndProcessRequest();
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPTradingTypeLMEComboBox_SelectedIndexChanged()", objException.Message, (short)EnumTickerPlantErrorCodes.GENERAL_ERROR); 
            }
        }

        /// <summary>
        /// Event triggered on Selected index change of Instrument type combo of the LME
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPInstrumentTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the instrument type, which decides the instrument-type code sent for LME
            // (metal, plastic or steel).
            try
            {
                if (true != CheckWorkSpaceLoad)
                {
                    ResetFilterCriteria();
                }

                if (0 >= this.m_TPInstrumentTypeComboBox.Items.Count)
                {
                    return;
                }

                if (this.m_TPInstrumentTypeComboBox.Text != null)
                {
                    this.m_stFilterCriteria.m_strInstrumentType = this.m_TPInstrumentTypeComboBox.Text.ToString();

                }

                // Same guard as the trading-type handler: the request goes out only when the
                // trading-type and instrument-name combos are both filled.
                if ((0 != this.m_TPTradingTypeLMEComboBox.Items.Count) && (0 != this.m_TPInstrumentNameComboBox.Items.Count))
                {
                    m_nLastUpdateTime = -1;
                    FormAndProcessRequest();
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPInstrumentTypeComboBox_SelectedIndexChanged()", objException.Message, (short)EnumTickerPlantErrorCodes.GENERAL_ERROR); 
            }
        }

        /// <summary>
        /// Event on selected index change of the instrument name of the LME
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_TPInstrumentNameComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the instrument name, which is sent as the unique-identifier value in the LME
            // filter.
            try
            {
                if (true != CheckWorkSpaceLoad)
                {
                    ResetFilterCriteria();
                }

                if (0 >= this.m_TPInstrumentNameComboBox.Items.Count)
                {
                    return;
                }
                if (this.m_TPInstrumentNameComboBox.Text != null)
                {
                    this.m_stFilterCriteria.m_strInstrumentName = this.m_TPInstrumentNameComboBox.Text.ToString();
                }

                // The instrument name is filled last by FillComboBoxes, so this guard normally
                // passes and this handler sends the LME request.
                if ((0 != this.m_TPTradingTypeLMEComboBox.Items.Count) && (0 != this.m_TPInstrumentTypeComboBox.Items.Count))
                {
                    m_nLastUpdateTime = -1;
                    FormAndProcessRequest();
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPInstrumentNameComboBox_SelectedIndexChanged()", objException.Message, (short)EnumTickerPlantErrorCodes.GENERAL_ERROR); 
            }
        }

        /// <summary>
        /// Function that forms the request and processes it. It also combines the request string such that it asks for new data only.
        /// </summary>
        public void FormAndProcessRequest()
        {
            // Builds the request for the selected exchange and hands it to ProcessWebRequest. The
            // request holds the segment id taken from the exchange text, a fixed message code, a
            // filter string and an instrument type. For the listed exchanges the filter is a
            // terminator followed by pairs of field id, the equals token and a value, each pair
            // closed by the terminator. The last pair always carries m_nLastUpdateTime.
            try
            {
                string strExchangeName = "";
                int nSementId = 0;
                int nInstrumentType = 0;
                int nSessionIndicator = 0;
                string strFilterCriteria = "";
                string strInstrumentName = "";
                string strTradingType = "";
                string strPleaseSelect = "";
                string strFieldTerminator = "";
                // The terminator constant is a character code, so it is cast to char. Appending
                // the number itself would add its digits instead of the character.
                strFieldTerminator = ((char)CConstants.TERMINAL_FIELD_TERMINATOR).ToString();
                
                //Get required fields 
                strExchangeName = m_TPExchangeComboBox.Text;
                // Turns the display name back into its segment id. The request is keyed by this
                // id, not by the text.
                nSementId = CUIFunctions.GetSegmentIdForString(strExchangeName);

                //Fill request structure
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                //Pass the request to be sent
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                // Every exchange uses the same most-active-contract message code. Only the
                // segment, the filter and the instrument type differ.
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_COMMODITY_MOST_ACTIVE_CONTRACT);
                m_stRequestStructure.l_nSegmentId = nSementId;

                // Worked example for MCX before any reply: T, the SESSION_INDICATOR field id, EQ,
                // the MCX future-contract filter value and T, followed by the LAST_UPDATE_TIME
                // field id, EQ, -1 and T. Here T is the terminator character and EQ is
                // CConstants.TERMINAL_EQUALTO.
                switch (m_TPExchangeComboBox.Text)
                {
                    case ("MCX"):
                        {
                            //Form request string
                            strFilterCriteria = strFieldTerminator;
                            strFilterCriteria = strFilterCriteria + (int)EnumTickerPlantFields.TERMINAL_FIELD_SESSION_INDICATOR;
                            strFilterCriteria = strFilterCriteria + CConstants.TERMINAL_EQUALTO;
                            // strPleaseSelect only holds the value part of the pair being built at
                            // the moment.
                            strPleaseSelect = ((int)EnumTickerPlantFilterType.ENUM_LORVADEX_FILTER_TYPE_MCX_FUTURE_CONTRACT).ToString();
                            strFilterCriteria = strFilterCriteria + strPleaseSelect;
                            strFilterCriteria = strFilterCriteria + (char)CConstants.TERMINAL_FIELD_TERMINATOR;
                            nInstrumentType = (short)EnumTickerPlantInstrumentType.ENUM_LORVADEX_FEED_INSTRTYPE_MCX_FUT;
                            break;
                        }
                    case "DGCX":
                        {
                            //Form request string
                            strFilterCriteria = strFieldTerminator;
                            strFilterCriteria = strFilterCriteria + (int)EnumTickerPlantFields.TERMINAL_FIELD_SESSION_INDICATOR;
                            strFilterCriteria = strFilterCriteria + CConstants.TERMINAL_EQUALTO;
                            strPleaseSelect = ((int)EnumTickerPlantFilterType.ENUM_LORVADEX_FILTER_TYPE_MCX_FUTURE_CONTRACT).ToString();
                            strFilterCriteria = strFilterCriteria + strPleaseSelect;
                            strFilterCriteria = strFilterCriteria + (char)CConstants.TERMINAL_FIELD_TERMINATOR;

                            //Check whether the user hs the privilages to view the data in list form
                            if (1 == CUIFunctions.IsUserPrivilegesAllowed((short)ENUM_TICKERPLANT_SEGMENT_ID.DGCX, (int)EnumTickerPlantPrivilegeType.DGCX_MOST_ACTIVE_CONTRACT))
                            {
                                // DGCX picks its instrument type from the user's DGCX privileges.
                                // The most-active-contract privilege is checked first and gives
                                // ENUM_LORVADEX_FEED_INSTRTYPE_NCDEX_FUT; the option privilege
                                // comes next and gives the DGCX option type. With neither
                                // privilege the instrument type stays 0.
                                nInstrumentType = (short)EnumTickerPlantInstrumentType.ENUM_LORVADEX_FEED_INSTRTYPE_NCDEX_FUT;
                            }
                            else if (1 == CUIFunctions.IsUserPrivilegesAllowed((short)ENUM_TICKERPLANT_SEGMENT_ID.DGCX, (int)EnumTickerPlantPrivilegeType.DGCX_MOST_ACTIVE_OPTION_CONTRACT))
                            {
                                nInstrumentType = (short)EnumTickerPlantInstrumentType.ENUM_LORVADEX_FEED_INSTRTYPE_DGCX_OPT;
                            }
                            break;
                        }
                    
                    case "CBOT":
                        {
                            //Form request string
                            strFilterCriteria = strFieldTerminator;
                            strFilterCriteria = strFilterCriteria + (int)EnumTickerPlantFields.TERMINAL_FIELD_SESSION_INDICATOR;
                            strFilterCriteria = strFilterCriteria + CConstants.TERMINAL_EQUALTO;
                            strPleaseSelect = ((int)EnumTickerPlantFilterType.ENUM_LORVADEX_FILTER_TYPE_MCX_FUTURE_CONTRACT).ToString();
                            strFilterCriteria = strFilterCriteria + strPleaseSelect;
                            strFilterCriteria = strFilterCriteria + (char)CConstants.TERMINAL_FIELD_TERMINATOR;
                            // CBOT, NCDEX and BSECOM all send the same session filter and the
                            // NCDEX futures instrument type.
                            nInstrumentType = (short)EnumTickerPlantInstrumentType.ENUM_LORVADEX_FEED_INSTRTYPE_NCDEX_FUT;
                            break;
                        }
                    case "NCDEX":
                        {
                            //Form request string
                            strFilterCriteria = strFieldTerminator;
                            strFilterCriteria = strFilterCriteria + (int)EnumTickerPlantFields.TERMINAL_FIELD_SESSION_INDICATOR;
                            strFilterCriteria = strFilterCriteria + CConstants.TERMINAL_EQUALTO;
                            strPleaseSelect = ((int)EnumTickerPlantFilterType.ENUM_LORVADEX_FILTER_TYPE_MCX_FUTURE_CONTRACT).ToString();
                            strFilterCriteria = strFilterCriteria + strPleaseSelect;
                            strFilterCriteria = strFilterCriteria + (char)CConstants.TERMINAL_FIELD_TERMINATOR;
                            nInstrumentType = (short)EnumTickerPlantInstrumentType.ENUM_LORVADEX_FEED_INSTRTYPE_NCDEX_FUT;
                            break;
                        }
                    case "BSECOM":
                        {
                            //Form request string
                            strFilterCriteria = strFieldTerminator;
                            strFilterCriteria = strFilterCriteria + (int)EnumTickerPlantFields.TERMINAL_FIELD_SESSION_INDICATOR;
                            strFilterCriteria = strFilterCriteria + CConstants.TERMINAL_EQUALTO;
                            strPleaseSelect = ((int)EnumTickerPlantFilterType.ENUM_LORVADEX_FILTER_TYPE_MCX_FUTURE_CONTRACT).ToString();
                            strFilterCriteria = strFilterCriteria + strPleaseSelect;
                            strFilterCriteria = strFilterCriteria + (char)CConstants.TERMINAL_FIELD_TERMINATOR;
                            nInstrumentType = (short)EnumTickerPlantInstrumentType.ENUM_LORVADEX_FEED_INSTRTYPE_NCDEX_FUT;
                            break;
                        }
                    case "COMEX":
                        {
                            //Form request string
                            nInstrumentType = (short)EnumTickerPlantInstrumentType.ENUM_LORVADEX_FEED_INSTRTYPE_MD_FUT;
                            // COMEX sends two session pairs. The first is the commodity session
                            // from the trading-type combo: RTH when the text is RTH, and ETH for
                            // anything else, including an empty combo. The second is the same
                            // session-indicator pair the other exchanges send.
                            strTradingType = m_TPTradingTypeComboBox.Text;
                            if (strTradingType == "RTH")
                            {
                                nSessionIndicator = (short)EnumTickerPlantSessionIndicator.TERMINAL_COMMODITY_SESSION_INDICATOR_RTH;
                            }
                            else
                            {
                                nSessionIndicator = (short)EnumTickerPlantSessionIndicator.TERMINAL_COMMODITY_SESSION_INDICATOR_ETH;
                            }
                            strFilterCriteria = strFieldTerminator;
                            strFilterCriteria = strFilterCriteria + (int)EnumTickerPlantFields.TERMINAL_FIELD_COMMODITY_SESSION_INDICATOR;
                            strFilterCriteria = strFilterCriteria + CConstants.TERMINAL_EQUALTO;
                            strPleaseSelect = nSessionIndicator.ToString();
                            strFilterCriteria = strFilterCriteria + strPleaseSelect;
                            strFilterCriteria = strFilterCriteria + (char)CConstants.TERMINAL_FIELD_TERMINATOR;
                            strFilterCriteria = strFilterCriteria + (int)EnumTickerPlantFields.TERMINAL_FIELD_SESSION_INDICATOR;
                            strFilterCriteria = strFilterCriteria + CConstants.TERMINAL_EQUALTO;
                            strPleaseSelect = ((int)EnumTickerPlantFilterType.ENUM_LORVADEX_FILTER_TYPE_MCX_FUTURE_CONTRACT).ToString();
                            strFilterCriteria = strFilterCriteria + strPleaseSelect;
                            strFilterCriteria = strFilterCriteria + (char)CConstants.TERMINAL_FIELD_TERMINATOR;
                            break;
                        }
                    case "LME":
                        {
                            //Form request string
                            strFilterCriteria = strFieldTerminator;
                            // LME filters on three values: the instrument name as the unique
                            // identifier, the LME trading-type text exactly as shown in the combo
                            // (SELECT included), and the common session-indicator value.
                            strInstrumentName = m_TPInstrumentNameComboBox.Text ;
                            strFilterCriteria = strFilterCriteria + (int)EnumTickerPlantFields.TERMINAL_FIELD_UNIQUE_IDENTIFIER;
                            strFilterCriteria = strFilterCriteria + CConstants.TERMINAL_EQUALTO;
                            strPleaseSelect = strInstrumentName;
                            strFilterCriteria = strFilterCriteria + strPleaseSelect;
                            strFilterCriteria = strFilterCriteria + (char)CConstants.TERMINAL_FIELD_TERMINATOR;
                            strFilterCriteria = strFilterCriteria + (int)EnumTickerPlantFields.TERMINAL_FIELD_COMMODITY_TRADING_TYPE;
                            strFilterCriteria = strFilterCriteria + CConstants.TERMINAL_EQUALTO;
                            strTradingType = m_TPTradingTypeLMEComboBox.Text;
                            strPleaseSelect = strTradingType;
                            strFilterCriteria = strFilterCriteria + strPleaseSelect;
                            strFilterCriteria = strFilterCriteria + (char)CConstants.TERMINAL_FIELD_TERMINATOR;
                            strFilterCriteria = strFilterCriteria + (int)EnumTickerPlantFields.TERMINAL_FIELD_SESSION_INDICATOR;
                            strFilterCriteria = strFilterCriteria + CConstants.TERMINAL_EQUALTO;
                            strPleaseSelect = ((int)EnumTickerPlantFilterType.ENUM_LORVADEX_FILTER_TYPE_MCX_FUTURE_CONTRACT).ToString();
                            strFilterCriteria = strFilterCriteria + strPleaseSelect;
                            strFilterCriteria = strFilterCriteria + (char)CConstants.TERMINAL_FIELD_TERMINATOR;
                            // The instrument type comes from the instrument-type combo text. A
                            // text that is none of METAL, PLASTIC or STEEL leaves it at 0.
                            if (m_TPInstrumentTypeComboBox.Text == "METAL")
                            {
                                nInstrumentType = (short)EnumTickerPlantInstrumentType.ENUM_LORVADEX_FEED_INSTRTYPE_LME_METAL;
                            }
                            else if (m_TPInstrumentTypeComboBox.Text == "PLASTIC")
                            {
                                nInstrumentType = (short)EnumTickerPlantInstrumentType.ENUM_LORVADEX_FEED_INSTRTYPE_LME_PLASTIC;
                            }

                            else if (m_TPInstrumentTypeComboBox.Text == "STEEL")
                            {
                                nInstrumentType = (short)EnumTickerPlantInstrumentType.ENUM_LORVADEX_FEED_INSTRTYPE_LME_STEEL;
                            }
                            break;
                        }
                    case "NMCE":
                        {
                            //Form request string
                            strFilterCriteria = strFieldTerminator;
                            strFilterCriteria = strFilterCriteria + (int)EnumTickerPlantFields.TERMINAL_FIELD_SESSION_INDICATOR;
                            strFilterCriteria = strFilterCriteria + CConstants.TERMINAL_EQUALTO;
                            strPleaseSelect = ((int)EnumTickerPlantFilterType.ENUM_LORVADEX_FILTER_TYPE_MCX_FUTURE_CONTRACT).ToString();
                            strFilterCriteria = strFilterCriteria + strPleaseSelect;
                            strFilterCriteria = strFilterCriteria + (char)CConstants.TERMINAL_FIELD_TERMINATOR;
                            nInstrumentType = (short)EnumTickerPlantInstrumentType.ENUM_LORVADEX_FEED_INSTRTYPE_NMCE_FUT;
                            break;
                        }

                    case "NYMEX":
                        {
                            //Form request string

                            if (m_TPTradingTypeComboBox.Text == "RTH")
                            {
                                // NYMEX reads the shared trading-type combo the same way COMEX
                                // does, and sends the same two session pairs with the same
                                // instrument type.
                                nSessionIndicator = (short)EnumTickerPlantSessionIndicator.TERMINAL_COMMODITY_SESSION_INDICATOR_RTH;
                            }
                            else
                            {
                                nSessionIndicator = (short)EnumTickerPlantSessionIndicator.TERMINAL_COMMODITY_SESSION_INDICATOR_ETH;
                            }
                            strFilterCriteria = strFieldTerminator;
                            strFilterCriteria = strFilterCriteria + (int)EnumTickerPlantFields.TERMINAL_FIELD_COMMODITY_SESSION_INDICATOR;
                            strFilterCriteria = strFilterCriteria + CConstants.TERMINAL_EQUALTO;
                            strPleaseSelect = nSessionIndicator.ToString();
                            strFilterCriteria = strFilterCriteria + strPleaseSelect;
                            strFilterCriteria = strFilterCriteria + (char)CConstants.TERMINAL_FIELD_TERMINATOR;
                            strFilterCriteria = strFilterCriteria + (int)EnumTickerPlantFields.TERMINAL_FIELD_SESSION_INDICATOR;
                            strFilterCriteria = strFilterCriteria + CConstants.TERMINAL_EQUALTO;
                            strPleaseSelect = ((int)EnumTickerPlantFilterType.ENUM_LORVADEX_FILTER_TYPE_MCX_FUTURE_CONTRACT).ToString();
                            strFilterCriteria = strFilterCriteria + strPleaseSelect;
                            strFilterCriteria = strFilterCriteria + (char)CConstants.TERMINAL_FIELD_TERMINATOR;
                            nInstrumentType = (short)EnumTickerPlantInstrumentType.ENUM_LORVADEX_FEED_INSTRTYPE_MD_FUT;
                            break;
                        }

                   

                    case "DCE":
                        {
                            //Form request string
                            strFilterCriteria = strFieldTerminator;
                            strFilterCriteria = strFilterCriteria + (int)EnumTickerPlantFields.TERMINAL_FIELD_SESSION_INDICATOR;
                            strFilterCriteria = strFilterCriteria + CConstants.TERMINAL_EQUALTO;
                            strPleaseSelect = ((int)EnumTickerPlantFilterType.ENUM_LORVADEX_FILTER_TYPE_MCX_FUTURE_CONTRACT).ToString();
                            strFilterCriteria = strFilterCriteria + strPleaseSelect;
                            strFilterCriteria = strFilterCriteria + (char)CConstants.TERMINAL_FIELD_TERMINATOR;
                            // DCE sends only the common session pair, with its own instrument
                            // type.
                            nInstrumentType = (short)EnumTickerPlantInstrumentType.ENUM_LORVADEX_FEED_INSTRTYPE_DCE_FUTCOM;
                            break;
                        }
                    case "ACE":
                        {
                            //Form request string
                            strFilterCriteria = strFieldTerminator;
                            strFilterCriteria = strFilterCriteria + (int)EnumTickerPlantFields.TERMINAL_FIELD_SESSION_INDICATOR;
                            strFilterCriteria = strFilterCriteria + CConstants.TERMINAL_EQUALTO;
                            strPleaseSelect = ((int)EnumTickerPlantFilterType.ENUM_LORVADEX_FILTER_TYPE_MCX_FUTURE_CONTRACT).ToString();
                            strFilterCriteria = strFilterCriteria + strPleaseSelect;
                            strFilterCriteria = strFilterCriteria + (char)CConstants.TERMINAL_FIELD_TERMINATOR;
                            // ACE sends only the common session pair, with its own instrument
                            // type.
                            nInstrumentType = (short)EnumTickerPlantInstrumentType.ENUM_LORVADEX_FEED_INSTRTYPE_ACE_FUT;
                            break;
                        }

                    case "ICE":
                        {
                            //Form request string
                            strFilterCriteria = strFieldTerminator;
                            strFilterCriteria = strFilterCriteria + (int)EnumTickerPlantFields.TERMINAL_FIELD_SESSION_INDICATOR;
                            strFilterCriteria = strFilterCriteria + CConstants.TERMINAL_EQUALTO;
                            strPleaseSelect = ((int)EnumTickerPlantFilterType.ENUM_LORVADEX_FILTER_TYPE_MCX_FUTURE_CONTRACT).ToString();
                            strFilterCriteria = strFilterCriteria + strPleaseSelect;
                            strFilterCriteria = strFilterCriteria + (char)CConstants.TERMINAL_FIELD_TERMINATOR;
                            // ICE sends only the common session pair. The one-item combo shown for
                            // ICE is not read here.
                            nInstrumentType = (short)EnumTickerPlantInstrumentType.ENUM_LORVADEX_FEED_INSTRTYPE_ICE_FUT;

                            break;
                        }
                   
                }

                // The last-update pair is appended for every exchange. For an exchange the switch
                // does not list, it is the whole filter. At -1 the value part is the text -1;
                // after a reply it is the MaxTimeStamp from that reply.
                strFilterCriteria = strFilterCriteria + (int)EnumTickerPlantFields.TERMINAL_FIELD_LAST_UPDATE_TIME;
                strFilterCriteria = strFilterCriteria + CConstants.TERMINAL_EQUALTO;
                strFilterCriteria = strFilterCriteria + m_nLastUpdateTime;
                strFilterCriteria = strFilterCriteria + ((char)CConstants.TERMINAL_FIELD_TERMINATOR).ToString();
                // Encoding.ASCII replaces any non-ASCII character with a question mark, so combo
                // texts that go into the filter must stay within ASCII.
                m_stRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(strFilterCriteria);

                m_stRequestStructure.l_nInstrumentType = nInstrumentType;
                // ProcessFunctionAsync reads the same m_stRequestStructure field when the async
                // work runs.
                ProcessWebRequest(this, m_stRequestStructure);

            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", objException.Message, (short)EnumTickerPlantErrorCodes.GENERAL_ERROR); 
            }
        }

        /// <summary>
        /// Process web service request using async process
        /// </summary>
        /// <param name="f_objWindow"></param>
        /// <param name="f_stInfoFeedRequestStructure"></param>
        /// <returns></returns>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            // Hides the bookkeeping columns and starts the async round trip. StartAsyncProcess
            // belongs to frmUIBaseAsync, whose overrides in this form are ProcessFunctionAsync and
            // CallBackOnMainThread.
            try
            {
                // Each name is checked with Contains first, because these columns exist only after
                // a reply has gone through CheckColumns or CreateChartKey. Using a missing name
                // here would end in an exception.
                if(m_dgvGridView.Columns.Contains("Key"))
                {
                    m_dgvGridView.Columns["Key"].Visible = false;
                }

                if(m_dgvGridView.Columns.Contains("SymbolForChart"))
                {
                    m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                }

                if(m_dgvGridView.Columns.Contains("SeriesForChart"))
                {
                    m_dgvGridView.Columns["SeriesForChart"].Visible = false;
                }

                // Any exception from starting the async work is logged here and does not reach the
                // combo handler that called this method.
                StartAsyncProcess();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", objException.Message, (short)EnumTickerPlantErrorCodes.GENERAL_ERROR); 
            }
            
        }

        /// <summary>
        /// Function to activate the hotkeys
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmActiveContract_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer sets KeyPreview, so these keys reach the form even while the grid has
            // focus. Escape closes the window, and Ctrl with the plus or minus key, on the keypad
            // or the main row, zooms the grid font.
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }

                // && binds more tightly than ||, so each side of the condition is Control together
                // with one key.
                if (e.Control && e.KeyCode == Keys.Add || e.Control && e.KeyCode == Keys.Oemplus)
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.Subtract || e.Control && e.KeyCode == Keys.OemMinus)
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmActiveContract", "CFrmActiveContract_KeyDown()", objException.Message, (short)EnumTickerPlantErrorCodes.ERROR);
                
            }

        }

        /// <summary>
        /// Starts refresh process
        /// </summary>
        private void StartRefreshTimer()
        {
            //Attach Eventhandler 
            this.m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);

            //Set the interval
            this.m_objRefreshTimer.Interval = Convert.ToInt32(LORVADEX_REFRESH_TIMER_FREQUENCY);
        }

        /// <summary>
        /// Event triggered on a tick.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            // Runs on each interval. The timer is stopped here and only CallBackOnMainThread, or
            // showing the window again, starts it again. So timer requests do not overlap, and
            // each interval starts counting after the previous reply has been bound.
            try
            {
                //Stop the timer so that it does not retrigger while proessing the request
                m_objRefreshTimer.Stop();
                // m_nLastUpdateTime is not reset here, so a timer request asks only for data newer
                // than the last reply's MaxTimeStamp.
                FormAndProcessRequest();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objRefreshTimer_Tick()", objException.Message, (short)EnumTickerPlantErrorCodes.GENERAL_ERROR); 
            }
        }

        /// <summary>
        /// Stops refresh process
        /// </summary>
        private void StopRefreshTimer()
        {
            // Only stops the timer; the Tick handler stays attached.
            m_objRefreshTimer.Stop();
        }

        /// <summary>
        /// Stops the refresh timer when the form is closed
        /// </summary>
        /// <param name="e"></param>
        public void CFrmActiveContract_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stopping on close keeps a later tick from building a request for a window that is
            // already closed.
            StopRefreshTimer();
        }


        /// <summary>
        /// Fills the Column profile settings in the grid view according to the settings saved in the application profile
        /// </summary>
        /// <param name="f_objColumnInfo"></param>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            // Recreates every grid column from a column profile. Each selected entry becomes a
            // column bound, by DataPropertyName, to the data-table column of the same name, with
            // the saved width and alignment. The instrument headings are swapped by exchange
            // group, and two hidden columns are added for the key and chart work.
            try
            {
                //Clear the gridview
                m_dgvGridView.Columns.Clear();
                // With automatic generation off, binding a data table later shows only these
                // columns. Table columns that are not in the profile do not appear in the grid.
                this.m_dgvGridView.AutoGenerateColumns = false;
                
                //Loop and populate the grid view
                for (int nColCount = 0; nColCount < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nColCount++)
                {
                    // For these exchanges, a profile heading equal to
                    // TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT is shown as
                    // TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT_NAME, and the LME, NYMEX and COMEX
                    // block below does the reverse. An exchange in neither list, or an empty
                    // exchange text, adds no profile columns at all.
                    if ((this.m_TPExchangeComboBox.Text == "MCX")||(this.m_TPExchangeComboBox.Text == "NCDEX")|| (this.m_TPExchangeComboBox.Text == "NMCE") ||(this.m_TPExchangeComboBox.Text == "CBOT")||(this.m_TPExchangeComboBox.Text == "DGCX")|| (this.m_TPExchangeComboBox.Text == "DCE") || (this.m_TPExchangeComboBox.Text == "ACE") || (this.m_TPExchangeComboBox.Text == "ICE") || (this.m_TPExchangeComboBox.Text == "BSECOM"))
                    {
                        if (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btDisplayName) == TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT)
                        {
                            m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName), TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT_NAME);

                        }
                        else
                        {
                            m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btDisplayName));
                        }
                        // The column is looked up by the name it was just added under, so its
                        // binding, width and alignment all come from the same profile entry.
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName);
                        // The width comes from the profile. m_dgvGridView_ColumnWidthChanged later
                        // writes changes back into the same attribute array.
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nColCount].m_nWidth;
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nColCount].m_Alignment;
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nColCount].m_Alignment;

                        if (false == m_bIsSortingAllowed)
                        {
                            // Sort mode is set by position nColCount instead of by name. This
                            // reaches the column just added because the collection was cleared and
                            // columns are appended one per profile entry.
                            m_dgvGridView.Columns[nColCount].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                    }
                    if ((this.m_TPExchangeComboBox.Text == "LME") || (this.m_TPExchangeComboBox.Text == "NYMEX") || (this.m_TPExchangeComboBox.Text == "COMEX"))
                    {
                        if (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btDisplayName) == TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT_NAME)
                        {
                            m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName), TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT);

                        }
                        else
                        {
                            m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btDisplayName));
                        }
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName);
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nColCount].m_nWidth;
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nColCount].m_Alignment;
                        m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColCount].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nColCount].m_Alignment;

                        if (false == m_bIsSortingAllowed)
                        {
                            m_dgvGridView.Columns[nColCount].SortMode = DataGridViewColumnSortMode.NotSortable;
                        }
                    }
                }
                // The exchange-symbol and session-indicator columns are added, 80 wide and
                // right-aligned, when the profile lacks them, and are hidden in either case. The
                // chart handler reads both of these cells for CBOT rows.
                if (!m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                {
                    m_dgvGridView.Columns.Add(TERMINAL_COLUMN_SEXCHANGE_SYMBOL, TERMINAL_COLUMN_SEXCHANGE_SYMBOL);
                    m_dgvGridView.Columns[TERMINAL_COLUMN_SEXCHANGE_SYMBOL].DataPropertyName = TERMINAL_COLUMN_SEXCHANGE_SYMBOL;
                    m_dgvGridView.Columns[TERMINAL_COLUMN_SEXCHANGE_SYMBOL].Width = 80;
                    m_dgvGridView.Columns[TERMINAL_COLUMN_SEXCHANGE_SYMBOL].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_dgvGridView.Columns[TERMINAL_COLUMN_SEXCHANGE_SYMBOL].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    if (false == m_bIsSortingAllowed)
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_SEXCHANGE_SYMBOL].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
                if (!m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SESSIONINDICATOR))
                {
                    m_dgvGridView.Columns.Add(TERMINAL_COLUMN_SESSIONINDICATOR, TERMINAL_COLUMN_SESSIONINDICATOR);
                    m_dgvGridView.Columns[TERMINAL_COLUMN_SESSIONINDICATOR].DataPropertyName = TERMINAL_COLUMN_SESSIONINDICATOR;
                    m_dgvGridView.Columns[TERMINAL_COLUMN_SESSIONINDICATOR].Width = 80;
                    m_dgvGridView.Columns[TERMINAL_COLUMN_SESSIONINDICATOR].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    m_dgvGridView.Columns[TERMINAL_COLUMN_SESSIONINDICATOR].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                    if (false == m_bIsSortingAllowed)
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_SESSIONINDICATOR].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                }
                // Hidden even when the profile itself listed them, so a user's field selection
                // cannot make them visible.
                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                {
                    m_dgvGridView.Columns[TERMINAL_COLUMN_SEXCHANGE_SYMBOL].Visible = false;
                }
                if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SESSIONINDICATOR))
                {
                    m_dgvGridView.Columns[TERMINAL_COLUMN_SESSIONINDICATOR].Visible = false;
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", objException.Message, (short)EnumTickerPlantErrorCodes.GENERAL_ERROR); 
            }
        }

        /// <summary>
        /// On click function of Select Fields button in the Dgv view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemSelectFields_Click(object sender, EventArgs e)
        {
            // Opens the Select Fields dialog with two profiles: the default profile for this form
            // name and the grid's current layout. Both get their headings adjusted to the selected
            // exchange first, so the dialog shows the same names as the grid. Applying in the
            // dialog raises m_eventApplySelectFields, which
            // m_objFrmUISelectFields_m_eventApplySelectFields handles.
            try
            {
                CUIColumnInfo l_objCurrentColumnInfo = new CUIColumnInfo();
                // The current layout is read from the live grid, so column order and width changes
                // that were never saved are kept.
                FillColumnProfile(m_dgvGridView, ref l_objCurrentColumnInfo);

                m_objColumnInfo = l_objCurrentColumnInfo;

                CUIColumnInfo l_objDefaultColumnInfo = new CUIColumnInfo();
                ReturnDefaultProfile(ref l_objDefaultColumnInfo, this.Name);

                // Worked example for COMEX: a default heading of
                // TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT_NAME becomes
                // TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT, and Value(Crs) becomes Value. For MCX
                // the renames go the other way, from the instrument heading to the instrument-name
                // heading and from Value to Value(Crs).
                for (int loop1 = 0; loop1 < l_objDefaultColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; loop1++)
                {
                    if (this.m_TPExchangeComboBox.Text == "MCX" || this.m_TPExchangeComboBox.Text == "NCDEX")
                    {
                        if (Encoding.ASCII.GetString(l_objDefaultColumnInfo.m_objColumnAttr[loop1].m_btDisplayName) == TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT)
                        {
                            l_objDefaultColumnInfo.m_objColumnAttr[loop1].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT_NAME);
                        }
                    }
                    if ((this.m_TPExchangeComboBox.Text == "MCX") || (this.m_TPExchangeComboBox.Text == "BSECOM"))
                    {
                        if (Encoding.ASCII.GetString(l_objDefaultColumnInfo.m_objColumnAttr[loop1].m_btDisplayName) == TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT)
                        {
                            l_objDefaultColumnInfo.m_objColumnAttr[loop1].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT_NAME);
                        }
                    }

                    if ((this.m_TPExchangeComboBox.Text == "LME") || (this.m_TPExchangeComboBox.Text == "NYMEX") || (this.m_TPExchangeComboBox.Text == "COMEX"))
                    {
                        if (Encoding.ASCII.GetString(l_objDefaultColumnInfo.m_objColumnAttr[loop1].m_btDisplayName) == TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT_NAME)
                        {
                            l_objDefaultColumnInfo.m_objColumnAttr[loop1].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT);
                        }
                    }
                    if ((this.m_TPExchangeComboBox.Text == "COMEX") || (this.m_TPExchangeComboBox.Text == "NYMEX")|| (this.m_TPExchangeComboBox.Text == "CBOT"))
                    {
                        if (Encoding.ASCII.GetString(l_objDefaultColumnInfo.m_objColumnAttr[loop1].m_btDisplayName) == "Value(Crs)")
                        {
                            l_objDefaultColumnInfo.m_objColumnAttr[loop1].m_btDisplayName = Encoding.ASCII.GetBytes("Value");
                        }
                    }
                    if ((this.m_TPExchangeComboBox.Text == "LME") || (this.m_TPExchangeComboBox.Text == "MCX") || (this.m_TPExchangeComboBox.Text == "NCDEX") || (this.m_TPExchangeComboBox.Text == "NMCE") || (this.m_TPExchangeComboBox.Text == "BSECOM"))
                    {
                        if (Encoding.ASCII.GetString(l_objDefaultColumnInfo.m_objColumnAttr[loop1].m_btDisplayName) == "Value")
                        {
                            l_objDefaultColumnInfo.m_objColumnAttr[loop1].m_btDisplayName = Encoding.ASCII.GetBytes("Value(Crs)");
                        }
                    }
                }

                // The same adjustment applied to the current layout is written back into
                // m_objColumnInfo, so the renamed headings stay in the form's own profile too.
                for (int loop1 = 0; loop1 < m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; loop1++)
                {
                    if (this.m_TPExchangeComboBox.Text == "MCX" || this.m_TPExchangeComboBox.Text == "NCDEX" || this.m_TPExchangeComboBox.Text == "BSECOM")
                    {
                        if (Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[loop1].m_btDisplayName) == TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT)
                        {
                            m_objColumnInfo.m_objColumnAttr[loop1].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT_NAME);
                        }
                    }

                    if ((this.m_TPExchangeComboBox.Text == "LME") || (this.m_TPExchangeComboBox.Text == "NYMEX") || (this.m_TPExchangeComboBox.Text == "COMEX"))
                    {
                        if (Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[loop1].m_btDisplayName) == TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT_NAME)
                        {
                            m_objColumnInfo.m_objColumnAttr[loop1].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT);
                        }
                    }
                    if ((this.m_TPExchangeComboBox.Text == "COMEX") || (this.m_TPExchangeComboBox.Text == "NYMEX") || (this.m_TPExchangeComboBox.Text == "CBOT"))
                    {
                        if (Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[loop1].m_btDisplayName) == "Value(Crs)")
                        {
                            m_objColumnInfo.m_objColumnAttr[loop1].m_btDisplayName = Encoding.ASCII.GetBytes("Value");
                        }
                    }
                    if ((this.m_TPExchangeComboBox.Text == "LME") || (this.m_TPExchangeComboBox.Text == "MCX") || (this.m_TPExchangeComboBox.Text == "NCDEX") || (this.m_TPExchangeComboBox.Text == "NMCE") || (this.m_TPExchangeComboBox.Text == "BSECOM"))
                    {
                        if (Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[loop1].m_btDisplayName) == "Value")
                        {
                            m_objColumnInfo.m_objColumnAttr[loop1].m_btDisplayName = Encoding.ASCII.GetBytes("Value(Crs)");
                        }
                    }
                }

                // ShowDialog blocks until the dialog closes, and the dialog is disposed as soon as
                // it returns.
                m_objFrmUISelectFields = new CFrmUISelectFields(l_objDefaultColumnInfo, m_objColumnInfo);
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                
                // TopMost keeps the modal dialog above the MDI windows.
                m_objFrmUISelectFields.TopMost = true;
                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSelectFields_Click()", objException.Message, (short)EnumTickerPlantErrorCodes.GENERAL_ERROR); 
            }
        }

        /// <summary>
        /// On click function of saving column preferences
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            // Copies the grid layout into m_objColumnInfo and writes it to the XML settings under
            // the form name. The designer hides the menu item that calls this handler.
            try
            {
                CUIColumnInfo l_objCurrentColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objCurrentColumnInfo);
                m_objColumnInfo = l_objCurrentColumnInfo;

                WriteXmlUISettings(this.Name, m_objColumnInfo);
                CTopMostMessageBox.Show(SOLVELIA_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_MenuItemSaveColumnProfile_Click()", objException.Message, (short)EnumTickerPlantErrorCodes.GENERAL_ERROR); 
            }
        }

        /// <summary>
        /// Delegate function to update grid according to the updated collumn information
        /// </summary>
        /// <param name="f_objColumnInfo"></param>
        void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            // Takes the profile returned by the dialog, rebuilds the columns and rebinds the first
            // table of the last reply, if there is one, so the new columns show data at once
            // instead of at the next refresh.
            try
            {
                m_objColumnInfo = f_objColumnInfo;
                //Ref to the column info and the dgvView

                UpdateColumnProfileInGridView(m_objColumnInfo);
                if (this.m_objDataSet.Tables.Count > 0)
                {
                    m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                }

                // The profile can list Key, SymbolForChart and SeriesForChart, as the list built
                // in CheckColumns does. The rebuild then makes them ordinary visible columns, so
                // they are hidden again here.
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
                
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objFrmUISelectFields_m_eventApplySelectFields()", objException.Message, (short)EnumTickerPlantErrorCodes.GENERAL_ERROR); 
            }
        }

        /// <summary>
        /// Calls the function to export the dgView to the excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Builds a breadcrumb header from the exchange and whichever filter panel is visible,
            // for example Commodity >>Active Contracts >>COMEX >> Trading Type: RTH, and appends
            // the last-update text when there is one.
            try
            {

                string strHeaderString = "Commodity >>Active Contracts >>" + this.m_TPExchangeComboBox.Text;
                if (this.m_PanelHeaderComexNymex.Visible)
                {
                    strHeaderString = strHeaderString + " >> " + this.m_LabelComexTradingType.Text + ": " + this.m_TPTradingTypeComboBox.Text;
                }
                if (this.m_PanelHeaderLME.Visible)
                {
                    strHeaderString = strHeaderString + " >> " + this.m_LabelTradingTypeLME.Text + ": " + this.m_TPTradingTypeLMEComboBox.Text + " >> " + this.m_LabelInstrumentName.Text + ": " + this.m_TPInstrumentNameComboBox.Text;
                }
                

                if (m_strLastUpdateTime != "")
                {
                    // m_strLastUpdateTime already starts with spaces and the LUT marker, so only
                    // the >> separator is added here.
                    OpenExcelForCsvvString(this.m_dgvGridView, this, "Commodity >>Active Contracts", strHeaderString + " >>" + m_strLastUpdateTime, "");
                }
                else
                {
                    OpenExcelForCsvvString(this.m_dgvGridView, this, "Commodity >>Active Contracts", strHeaderString, "");
                }
                
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "exportToExcelToolStripMenuItem_Click()", objException.Message, (short)EnumTickerPlantErrorCodes.GENERAL_ERROR);
            }


        }


        /// <summary>
        /// Function to enable user to change the visual setting
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            // Opens the visual settings dialog filled from the grid's current colours and fonts.
            // Applying in the dialog raises IntializeNewVisualSettings, and
            // m_objVisualSettings_SetNewVisualSettings handles it and closes the dialog itself.
            try
            {
                //Form and show Visual Setting form
                if (null != m_dgvGridView)
                {
                    // The dialog is kept in a field rather than a local because the apply handler
                    // closes it through m_objVisualSettings.
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", objException.Message, (short)EnumTickerPlantErrorCodes.GENERAL_ERROR);
            }
        }

        /// <summary>
        /// Function to set the Visual Setting settings
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            // Applies a stored visual settings structure during setup, with fallbacks that the
            // apply handler does not have. Empty label colours take the market-watch defaults, a
            // missing label font name or a size of 0 gives Tahoma 12 bold, and empty header
            // colours leave the current ones in place.
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                // A size of 0 or below makes the Font constructor throw. The catch then logs it,
                // and none of the label settings after this line are applied.
                Font lFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = lFont;

                if (true != f_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }

                if (true != f_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                // Both a null name and a zero size count as "no label font", since either one
                // alone could not build a usable Font.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font l_objFont = new Font("Tahoma", 12F, FontStyle.Bold);
                    m_TxtBoxLabel.Font = l_objFont;
                }
                else
                {
                    Font l_objFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = l_objFont;
                }

                if (true != f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (true != f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                

                // The label panel takes the text box height after the font change, because a
                // single-line text box's height follows its font.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;

            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", objException.Message, (short)EnumTickerPlantErrorCodes.GENERAL_ERROR);
            }


        }

        /// <summary>
        /// Function to fill the information in the structure to the used by the other function
        /// </summary>
        /// <returns></returns>
        private CVisualSettingStructure FillSettingStructure()
        {
            // Reads the live grid and label styling into a new structure. If a read throws, the
            // structure is still returned with whatever was filled before the failure.
            CVisualSettingStructure objVisualSettings = new CVisualSettingStructure();

            try
            {
                objVisualSettings.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                objVisualSettings.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                objVisualSettings.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                objVisualSettings.m_strFontName = m_dgvGridView.Font.Name;
                // The size is read from the default cell style while the name and style come from
                // the grid font, which is also where the zoom buttons read the size from.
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
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", objException.Message, (short)EnumTickerPlantErrorCodes.GENERAL_ERROR);
            }
            return objVisualSettings;
        }
        /// <summary>
        /// Fucntion to enable user to change the set visual settings
        /// </summary>
        /// <param name="objVisualSettings"></param>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            // Applies the dialog's settings as they are, with no fallbacks. It keeps them as the
            // workspace copy, closes the dialog and, when f_bSave is true, writes them to the XML
            // settings under the form name.
            try
            {
                //Apply the new selected Settings
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                Font lFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = lFont;
                // The default cell style and header fonts are set as well, so the zoom buttons,
                // which read DefaultCellStyle.Font, start from the new size.
                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize,f_objVisualSettings.m_nLblFontStyle);

                
                // Resized after the label font changes, for the same reason as in
                // SetVisualSetting.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;

                // This copy is what the label's LostFocus handler restores colours from and what
                // the zoom buttons keep in step.
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // The handler closes the dialog; ShowDialog in the menu handler then returns and
                // the dialog is disposed there.
                m_objVisualSettings.Close();

                if (f_bSave == true)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", objException.Message, (short)EnumTickerPlantErrorCodes.GENERAL_ERROR); 
            }
        }

        /// <summary>
        /// Redraws the form, builds the print header from the Tag title, the selected exchange and
        /// the visible filter panel, and opens the preview. With no exchange selected, SelectedItem
        /// is null, so the exception is logged and no preview appears.
        /// </summary>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            try
            {
                this.Refresh();
                
                string strHeaderString = this.Tag.ToString() + " >> " + this.m_TPExchangeComboBox.SelectedItem.ToString();
                if (this.m_PanelHeaderComexNymex.Visible)
                {
                    strHeaderString = strHeaderString + " >> " + this.m_LabelComexTradingType.Text + ": " + this.m_TPTradingTypeComboBox.Text;
                }
                if (this.m_PanelHeaderLME.Visible)
                {
                    // The \n puts the LME filter details on a second header line.
                    strHeaderString = strHeaderString + " >>\n " + this.m_LabelTradingTypeLME.Text + ": " + this.m_TPTradingTypeLMEComboBox.Text + " >> " + this.m_LabelInstrumentName.Text + ": " + this.m_TPInstrumentNameComboBox.Text;
                }
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strHeaderString);
                PrintPreview();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrintPreview_Click()", objException.Message, (short)EnumTickerPlantErrorCodes.GENERAL_ERROR); 
            }
        }

        /// <summary>
        /// Same header as the print preview, sent straight to the printer.
        /// </summary>
        private void m_ToolStripMenuItemPrint_Click(object sender, EventArgs e)
        {
            try
            {
                string strHeaderString = this.Tag.ToString() + " >> " + this.m_TPExchangeComboBox.SelectedItem.ToString();
                if (this.m_PanelHeaderComexNymex.Visible)
                {
                    strHeaderString = strHeaderString + " >> " + this.m_LabelComexTradingType.Text + ": " + this.m_TPTradingTypeComboBox.Text;
                }
                if (this.m_PanelHeaderLME.Visible)
                {
                    strHeaderString = strHeaderString + " >>\n " + this.m_LabelTradingTypeLME.Text + ": " + this.m_TPTradingTypeLMEComboBox.Text + " >> " + this.m_LabelInstrumentName.Text + ": " + this.m_TPInstrumentNameComboBox.Text;
                }
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strHeaderString);
                Print();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemPrint_Click()", objException.Message, (short)EnumTickerPlantErrorCodes.GENERAL_ERROR); 
            }
        }

        /// <summary>
        /// When checked, it remembers the window's position, removes the MDI parent and lets the
        /// base class float the window. When unchecked, it puts the remembered location back before
        /// the base class docks the window again.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            if (true == m_ToolStripMenuItemFloat.Checked)
            {
                l_intialLocation = Location;
                MdiParent = null;
                m_bIsFloatWindow = true;
                FloatChildWindow(true);
            }
            else
            {
                Location = l_intialLocation;
                m_bIsFloatWindow = false;

                FloatChildWindow(false);
            }
        }


        /// <summary>
        /// Shows or hides the caption and control box. Size is set back to l_intialSize afterwards,
        /// the size recorded when the context menu opened, so toggling the title bar leaves the
        /// window at that size.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemTitle.Checked == true)
            {
                this.ControlBox = true;
                // Tag holds the current title, including any last-update text added by
                // CallBackOnMainThread.
                this.Text = this.Tag.ToString();
                this.m_bIsTitileVisible = true;
            }
            else
            {

                this.Text = "";
                this.ControlBox = false;
                this.m_bIsTitileVisible = false;

            }
            Size = l_intialSize;
        }

        /// <summary>
        /// Hides or shows the exchange and filter strip. The grid panel is docked to fill, so it
        /// takes over the freed space.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemHeader.Checked == true)
            {
                this.m_PanelHeader.Visible = true;
                this.m_bIsHeaderVisible = true;
            }
            else
            {
                this.m_PanelHeader.Visible = false;
                this.m_bIsHeaderVisible = false;
            }
        }

        /// <summary>
        /// Example: a default cell font of 8.25 pt converts to 8, so the grid font becomes 10 pt.
        /// Growth is allowed only from 20 or less, so 22 pt is the largest result.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();

                m_nCurrentFont = Convert.ToInt32(this.m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    //Increase the point size by 2
                    m_nCurrentFont = m_nCurrentFont + 2;
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        // Keeps the workspace copy of the visual settings in step with the zoomed
                        // size.
                        m_objVisualSettingWorkSpace.m_nFontSize = (float)(m_nCurrentFont);
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", objException.Message, (short)EnumTickerPlantErrorCodes.GENERAL_ERROR); 
            }
        }

        /// <summary>
        /// Shrinks by 2 pt only from 10 pt or more, so 8 pt is the smallest result; a size of 9 is
        /// left as it is.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();

                m_nCurrentFont = Convert.ToInt32(this.m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= 10)
                {
                    //Decrease the point size by 2
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        // Keeps the workspace copy of the visual settings in step with the reduced
                        // size.
                        m_objVisualSettingWorkSpace.m_nFontSize = (float)(m_nCurrentFont);
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", objException.Message, (short)EnumTickerPlantErrorCodes.GENERAL_ERROR); 
            }
        }

        /// <summary>
        /// Enables or disables menu items for the current exchange and data just before the menu
        /// shows. It is also called directly from the grid's right-click handler with null
        /// arguments, which it never reads.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {

                // Without an exchange there is no profile to adjust, so Select Fields is disabled.
                if (m_TPExchangeComboBox.Text == "")
                {
                    m_ToolStripMenuItemSelectField.Enabled = false;
                }
                else
                {
                    m_ToolStripMenuItemSelectField.Enabled = true;

                }

                // Chart, market-watch export and quote stay off for ICE.
                if (m_TPExchangeComboBox.Text == "ICE")
                {
                    m_ToolStripMenuItemChart.Enabled = false;
                    m_ToolStripMenuItemExportToMarketWatch.Enabled = false;
                    m_ToolStripMenuItemGetQuote.Enabled = false;

                }
                else
                {
                    m_ToolStripMenuItemChart.Enabled = true;
                    m_ToolStripMenuItemExportToMarketWatch.Enabled = true;
                    m_ToolStripMenuItemGetQuote.Enabled = true;
                }

                // Time and sales stays off for LME, CBOT and ICE.
                if ((m_TPExchangeComboBox.Text == "LME") || (m_TPExchangeComboBox.Text == "CBOT") || (m_TPExchangeComboBox.Text == "ICE"))
                {
                    m_ToolStripMenuItemTimeAndSales.Enabled = false;

                }
                else
                {
                    m_ToolStripMenuItemTimeAndSales.Enabled = true;
                }

                // Excel export needs four things: the privilege checked here with fixed arguments,
                // at least one row, more than three columns, and the global ExportToExcel switch.
                // If any of them fails, the item is disabled.
                if (0 == CUIFunctions.IsUserPrivilegesAllowed(19, 21))
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (0 >= m_dgvGridView.RowCount || 3 >= m_dgvGridView.ColumnCount)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }
                else if (CUIFunctions.ExportToExcel == true)
                {
                    m_ToolStripMenuItemExportExcel.Enabled = true;
                }
                else
                {
                    m_ToolStripMenuItemExportExcel.Enabled = false;
                }

                // The current size is stored so that the Title toggle can put it back.
                l_intialSize = Size;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()", objException.Message, (short)EnumTickerPlantErrorCodes.GENERAL_ERROR);
            }
        }

        /// <summary>
        /// Clicking any part of the header or the grid brings this MDI child in front of the
        /// others.
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }

        private void m_PanelHeaderComexNymex_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }

        private void m_PanelHeaderLME_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }

        private void m_PanelHeaderMCX_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }


        /// <summary>
        /// Set scroll bar propoerty of the form and as per the selected value mark the selected value as checked.
        /// </summary>
        /// <param name="f_objScrollBar"></param>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            // Applies a scroll-bar mode to the grid, stores it in the base ScrollBars property and
            // checks only the matching menu entry. SetAttributes calls it with the stored
            // ScrollBars value, which is how a saved mode comes back.
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;
                // The foreach casts every drop-down entry to ToolStripMenuItem. The designer adds
                // only the four menu items, so adding a separator to this submenu would end in an
                // InvalidCastException.
                foreach (ToolStripMenuItem item in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    item.Checked = false;
                }

                // Stored in the base property so that the chosen mode can be read back by
                // SetAttributes.
                ScrollBars = f_objScrollBar;
                switch (f_objScrollBar)
                {
                    case (ScrollBars.Both):
                        {
                            m_ToolStripMenuItemScrollBarBoth.Checked = true;
                            break;
                        }
                    case (ScrollBars.None):
                        {
                            m_ToolStripMenuItemScrollBarNone.Checked = true;
                            break;
                        }
                    case (ScrollBars.Horizontal):
                        {
                            m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                            break;
                        }
                    case (ScrollBars.Vertical):
                        {
                            m_ToolStripMenuItemScrollBarVertical.Checked = true;
                            break;
                        }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", objException.Message, (short)EnumTickerPlantErrorCodes.GENERAL_ERROR);
            }
        }

        /// <summary>
        /// The parent ScrollBars item only opens its submenu.
        /// </summary>
        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {
            //Do nothing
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
        /// Each column drag copies the grid layout into m_objColumnInfo again, so the profile
        /// follows the visible order.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                //Save the current profile collection
                CUIColumnInfo l_objCurrentColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref l_objCurrentColumnInfo);

                m_objColumnInfo = l_objCurrentColumnInfo;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", objException.Message, (short)EnumTickerPlantErrorCodes.GENERAL_ERROR);
            }
        }

        /// <summary>
        /// Sets the form up from its stored profile: column profile, context menu, refresh-timer
        /// wiring, header, title, float and label flags, visual settings, then the exchange list.
        /// Filling the exchange list selects an exchange, and that selection sends the first
        /// request, so the earlier steps must already be in place. The steps after it run only when
        /// at least one exchange was listed.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                m_bIsFirstTime = true;
                
                // Tag is the base title used by printing and the Title toggle.
                // CallBackOnMainThread later appends the last-update text to it.
                this.Tag = "Commodity - Active Contracts";

                // A null profile means a fresh window, so it is read from the web UI settings
                // under the form name. An existing profile came with the workspace, and
                // m_bCheckWorkSpaceLoad is raised so that the first Restore goes back to the
                // default size and location.
                if (null == m_objColumnInfo)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                else
                {
                    m_bCheckWorkSpaceLoad = true;
                }
                // Assigning the strip makes right-clicks on the form open this menu.
                this.ContextMenuStrip = m_ContextMenuStrip;

                //Start refresh timer
                StartRefreshTimer();

                //Set the header flag
                this.m_ToolStripMenuItemHeader.Checked = this.m_bIsHeaderVisible;

                //Set the Title bar flag
                this.m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;

                // When a stored flag differs from the designer default, setting Checked raises
                // that item's CheckedChanged handler, so these three lines also apply the header,
                // title and float states.
                this.m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                // When a VisualSettings value exists, the workspace copy
                // m_objVisualSettingWorkSpace is applied. Otherwise the settings are read from the
                // web profile under the form name and stored as that copy.
                if (null != VisualSettings)
                {
                    CVisualSettingStructure l_objVisualSettings = m_objVisualSettingWorkSpace;
                    //Set the Visual Settings
                    SetVisualSetting(l_objVisualSettings);
                }
                else
                {
                    //Get the application profile from the webservice
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);

                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    //Set the Visual Settings
                    SetVisualSetting(m_objVisualSetting);
                }


                //Fill the exchange combobox
                if (-1 == FillExchangeComboBox())
                {
                    // No exchange was listed, so the columns, scroll bars and label are not set
                    // up.
                    return;
                }
                //Update Column Profile
                UpdateColumnProfileInGridView(m_objColumnInfo);
                // The profile may list these bookkeeping columns, so they are hidden after the
                // rebuild.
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

                // Applies the stored scroll-bar mode again and checks its menu entry.
                SetScrollBars(ScrollBars);

                //Set the textbox label text
                m_TxtBoxLabel.Text = m_strLabel;
                //Set Label checkbox
                this.m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;

                m_bIsFirstTime = false;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", objException.Message, (short)EnumTickerPlantErrorCodes.GENERAL_ERROR);
            }
        }

        private void CreateChartKey()
        {
           // Runs under the data-set lock on the async side, for every exchange except DGCX. For
           // each row of the first table it works out the segment, instrument type, expiry, strike
           // and option type, calls that exchange's CreateKey, and writes the key into Key and a
           // chart title into SeriesForChart. It then sets cells holding XX or a numeric zero to
           // DBNull so the grid shows them blank.
           try
            {
                string strExchange = "";
                int nSegmentID = 0;
                int nInstrumentType = 0;
                // Expiry is kept as whole seconds from an epoch: 1970-01-01 for MCX and 1980-01-01
                // for the other exchanges that read ExpiryDate. The two epochs are 3652 days
                // apart, so one day after 1980-01-01 gives 86400 against the later epoch and
                // 315619200 against the earlier one.
                int nExpDate = 0;
                string strExpDate = "";
                int nStrikePrice = 0;
                string strScripName = "";

                int nIdentifierOfUnderlying = 0;
                int nInstruemntIdentifier = 0;
                int nMarketType = 0;
                int nSessionIndicator = 0;
                int nScripCode = 0;

                string strDGCXGenInstrmentName = "";
                string strSeries = "";
                string strUniqueIdentifier = "";
                char cPutCallInd = 'N';

                string strSemExchangeSymbol = "";

                string strKey = "";
                string strChartTitle = "";

                string strOptionType = "";
                string strLTP = "";

                m_objArrayKeyCollection.Clear();

                // Tables[0] is read without a count check. ProcessFunctionAsync calls this method
                // only when the data set has at least one table.
                if (m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    // The three helper columns are added to the data table only when they are
                    // missing.
                    if (!m_objDataSet.Tables[0].Columns.Contains("Key"))
                    {
                        m_objDataSet.Tables[0].Columns.Add("Key");
                    }
                    if (!m_objDataSet.Tables[0].Columns.Contains("SymbolForChart"))
                    {
                        m_objDataSet.Tables[0].Columns.Add("SymbolForChart");
                    }
                    if (!m_objDataSet.Tables[0].Columns.Contains("SeriesForChart"))
                    {
                        m_objDataSet.Tables[0].Columns.Add("SeriesForChart");
                    }
                    // The locals above are declared once, outside this loop, so a value that a row
                    // does not overwrite keeps what the previous row set.
                    for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                    {
                        // SymbolForChart copies Symbol, or sSymbol when only that column exists.
                        // strLTP holds this symbol for the rest of the row.
                        if (m_objDataSet.Tables[0].Columns.Contains("Symbol"))
                        {
                            strLTP = Convert.ToString(m_objDataSet.Tables[0].Rows[i]["Symbol"]);
                            m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = strLTP;
                        }
                        else if(m_objDataSet.Tables[0].Columns.Contains("sSymbol"))
                        {
                            strLTP = Convert.ToString(m_objDataSet.Tables[0].Rows[i]["sSymbol"]);
                            m_objDataSet.Tables[0].Rows[i]["SymbolForChart"] = strLTP;
                        }
                        if(m_objDataSet.Tables[0].Columns.Contains("CompanyName"))
                        {
                            strUniqueIdentifier = Convert.ToString(m_objDataSet.Tables[0].Rows[i]["CompanyName"]);
                        }
                        if ((strLTP != null) || (strLTP != "") || (strLTP.Equals(strUniqueIdentifier)))
                        {
                            // When a Segment text column exists, the segment id comes from its
                            // text. Otherwise it comes from the numeric segment-id column.
                            if (m_objDataSet.Tables[0].Columns.Contains("Segment"))
                            {
                                strExchange = Convert.ToString(m_objDataSet.Tables[0].Rows[i]["Segment"]);
                                if ((strExchange == "MCX") || (nSegmentID == (int)ENUM_TICKERPLANT_SEGMENT_ID.MCX))
                                {
                                    nSegmentID = (int)ENUM_TICKERPLANT_SEGMENT_ID.MCX;
                                    if (m_objDataSet.Tables[0].Columns.Contains("ExpiryDate"))
                                    {
                                        strExpDate = Convert.ToString(m_objDataSet.Tables[0].Rows[i]["ExpiryDate"]);
                                        if ((null != strExpDate) && ("" != strExpDate))
                                        {
                                            // MCX expiry seconds count from 1970-01-01, unlike the
                                            // 1980 epoch used for the other exchanges.
                                            DateTime dt1970 = new DateTime(1970, 01, 01);
                                            nExpDate = (int)Convert.ToDateTime(strExpDate).Subtract(dt1970).TotalSeconds;

                                        }
                                    }
                                    else
                                    {
                                        nExpDate = 0;
                                    }

                                }
                                else if ((strExchange == "NSE") || (nSegmentID == (int)ENUM_TICKERPLANT_SEGMENT_ID.NSE))
                                {
                                    nSegmentID = (int)ENUM_TICKERPLANT_SEGMENT_ID.NSE;
                                }
                                else if ((strExchange == "CBOT") || (nSegmentID == (int)ENUM_TICKERPLANT_SEGMENT_ID.CBOT))
                                {
                                    nSegmentID = (int)ENUM_TICKERPLANT_SEGMENT_ID.CBOT;
                                }
                                else if ((strExchange == "NCDEX") || (nSegmentID == (int)ENUM_TICKERPLANT_SEGMENT_ID.NCDEX))
                                {
                                    nSegmentID = (int)ENUM_TICKERPLANT_SEGMENT_ID.NCDEX;
                                    if (m_objDataSet.Tables[0].Columns.Contains("Symbol"))
                                    {
                                        strLTP = Convert.ToString(m_objDataSet.Tables[0].Rows[i]["sSymbol"]);
                                        m_objDataSet.Tables[0].Rows[i]["sSymbol"] = strLTP;
                                    }

                                }
                                else if ((strExchange == "BSECOM") || (nSegmentID == (int)ENUM_TICKERPLANT_SEGMENT_ID.BSECOM))
                                {
                                    if (m_objDataSet.Tables[0].Columns.Contains("Symbol"))
                                    {
                                        strLTP = Convert.ToString(m_objDataSet.Tables[0].Rows[i]["sSymbol"]);
                                        m_objDataSet.Tables[0].Rows[i]["sSymbol"] = strLTP;
                                    }
                                    nSegmentID = (int)ENUM_TICKERPLANT_SEGMENT_ID.BSECOM;
                                    // nScripCode is unboxed straight from the row value, so the
                                    // column must hold an Int32. Any other type throws, and the
                                    // outer catch ends the whole method.
                                    nScripCode = (int)m_objDataSet.Tables[0].Rows[i]["nScripCode"];
                                }
                                else if ((strExchange == "COMEX") || (nSegmentID == (int)ENUM_TICKERPLANT_SEGMENT_ID.COMEX))
                                {
                                    nSegmentID = (int)ENUM_TICKERPLANT_SEGMENT_ID.COMEX;
                                    if (m_objDataSet.Tables[0].Columns.Contains("Symbol"))
                                    {
                                        strLTP = Convert.ToString(m_objDataSet.Tables[0].Rows[i]["sSymbol"]);
                                        m_objDataSet.Tables[0].Rows[i]["sSymbol"] = strLTP;
                                    }
                                

                                }
                                else if ((strExchange == "NYMEX") || (nSegmentID == (int)ENUM_TICKERPLANT_SEGMENT_ID.NYMEX))
                                {
                                    nSegmentID = (int)ENUM_TICKERPLANT_SEGMENT_ID.NYMEX;
                                    if (m_objDataSet.Tables[0].Columns.Contains("Symbol"))
                                    {
                                        strLTP = Convert.ToString(m_objDataSet.Tables[0].Rows[i]["sSymbol"]);
                                        m_objDataSet.Tables[0].Rows[i]["sSymbol"] = strLTP;
                                    }

                                }

                                else if ((strExchange == "LME") || (nSegmentID == (int)ENUM_TICKERPLANT_SEGMENT_ID.LME))
                                {
                                    nSegmentID = (int)ENUM_TICKERPLANT_SEGMENT_ID.LME;

                                }
                                else if ((strExchange == "DCE") || (nSegmentID == (int)ENUM_TICKERPLANT_SEGMENT_ID.DCE))
                                {
                                    nSegmentID = (int)ENUM_TICKERPLANT_SEGMENT_ID.DCE;

                                }
                                else if ((strExchange == "NMCE") || (nSegmentID == (int)ENUM_TICKERPLANT_SEGMENT_ID.NMCE))
                                {
                                    nSegmentID = (int)ENUM_TICKERPLANT_SEGMENT_ID.NMCE;
                                    if (m_objDataSet.Tables[0].Columns.Contains("ExpiryDate"))
                                    {
                                        strExpDate = Convert.ToString(m_objDataSet.Tables[0].Rows[i]["ExpiryDate"]);
                                        if ((null != strExpDate) && ("" != strExpDate))
                                        {
                                            DateTime dt1980 = new DateTime(1980, 01, 01);
                                            nExpDate = (int)Convert.ToDateTime(strExpDate).Subtract(dt1980).TotalSeconds;

                                        }
                                    }
                                    else
                                    {
                                        nExpDate = 0;
                                    }

                                }
                                else if ((strExchange == "ACE") || (nSegmentID == (int)ENUM_TICKERPLANT_SEGMENT_ID.ACE))
                                {
                                    nSegmentID = (int)ENUM_TICKERPLANT_SEGMENT_ID.ACE;
                                    if (m_objDataSet.Tables[0].Columns.Contains("Symbol"))
                                    {
                                        strLTP = Convert.ToString(m_objDataSet.Tables[0].Rows[i]["sSymbol"]);
                                        m_objDataSet.Tables[0].Rows[i]["sSymbol"] = strLTP;
                                    }

                                }
                               
                            }
                            else if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSEGMENTID))
                            {
                                nSegmentID = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NSEGMENTID]);
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("nInstrumentType"))
                            {
                                nInstrumentType = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i]["nInstrumentType"]);
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE))
                            {
                                // A DBNull strike counts as 0.
                                if (true == Convert.IsDBNull(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NSTRIKE_PRICE]))
                                {
                                    nStrikePrice = 0;
                                }
                                else
                                {
                                    nStrikePrice = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                    // Example: a strike of 1250 is passed to the key builders as
                                    // 125000.
                                    nStrikePrice = nStrikePrice * 100;
                                }
                            }

                            else
                            {
                                nStrikePrice = 0;
                            }
                            // Market type comes from the first of these three columns that exists:
                            // TERMINAL_COLUMN_FTCODE, then TERMINAL_COLUMN_NFTCODE, then TPILCode.
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_FTCODE))
                            {
                                nMarketType = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_FTCODE]);
                            }

                            else if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                            {
                                nMarketType = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NFTCODE]);
                            }
                            else if (m_objDataSet.Tables[0].Columns.Contains("TPILCode"))
                            {
                                nMarketType = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i]["TPILCode"]);
                            }

                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                            {
                                strSemExchangeSymbol = Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SEXCHANGE_SYMBOL]);
                                Encoding.ASCII.GetBytes(strSemExchangeSymbol);

                            }
                            else
                            {
                                strSemExchangeSymbol = "";
                            }

                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT_NAME))
                            {
                                strScripName = Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SINSTRUMENT_NAME]);
                            }
                            // A missing or empty option type is replaced by the placeholder XX
                            // before the key is built. Table cells that already hold XX are
                            // blanked after the row is processed.
                            if (m_objDataSet.Tables[0].Columns.Contains("sOptionType"))
                            {
                                m_objDataSet.Tables[0].Columns.Contains("sOptionType");
                                strOptionType = Convert.ToString(m_objDataSet.Tables[0].Rows[i]["sOptionType"]);
                                if (strOptionType == "")
                                {
                                    strOptionType = "XX";
                                }
                            }
                            else
                            {
                                strOptionType = "XX";
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_IDENTIFIER_OF_UNDERLYING))
                            {
                                nIdentifierOfUnderlying = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_IDENTIFIER_OF_UNDERLYING]);
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_INSTRUMENT_IDENTIFIER))
                            {
                                nInstruemntIdentifier = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_INSTRUMENT_IDENTIFIER]);
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SERIES))
                            {
                                strSeries = Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SERIES]);
                                // SeriesForChart first holds the series value. For exchanges that
                                // build a title below, the title overwrites it.
                                m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strSeries;
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SERIES))
                            {
                                strSeries = Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SERIES]);
                                m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strSeries;
                            }
                            // The unique-identifier text is passed to the ACE key builder as the
                            // instrument name.
                            if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_UNIQUE_IDENTIFIER))
                            {
                                strDGCXGenInstrmentName = Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_UNIQUE_IDENTIFIER]);
                            }
                            // Rows that are not MCX recompute their expiry against 1980-01-01
                            // here. MCX rows get theirs in the MCX branch below.
                            if (nSegmentID != (int)ENUM_TICKERPLANT_SEGMENT_ID.MCX)
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("ExpiryDate"))
                                {
                                    strExpDate = Convert.ToString(m_objDataSet.Tables[0].Rows[i]["ExpiryDate"]);
                                    if ((null != strExpDate) && ("" != strExpDate))
                                    {
                                        DateTime dt1980 = new DateTime(1980, 01, 01);
                                        nExpDate = (int)Convert.ToDateTime(strExpDate).Subtract(dt1980).TotalSeconds;

                                    }
                                }
                                else
                                {
                                    nExpDate = 0;
                                }
                            }
                            // 'N' is the put/call byte passed to the NCDEX and NMCE key builders,
                            // and it is set again for every row.
                            cPutCallInd = 'N';
                            if ((nSegmentID == (int)ENUM_TICKERPLANT_SEGMENT_ID.MCX))
                            {
                                // The FUTCOM business name replaces the instrument type read from
                                // the row with the MCX FUTCOM constant.
                                if (strScripName == CConstants.TERMINAL_MCX_INSTRUMENT_FUTCOM_BUSINESS_NAME)
                                {
                                    nInstrumentType = CConstants.TERMINAL_MCX_INSTRUMENT_TYPE_FUTCOM;
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("ExpiryDate"))
                                {
                                    strExpDate = Convert.ToString(m_objDataSet.Tables[0].Rows[i]["ExpiryDate"]);
                                    if ((null != strExpDate) && ("" != strExpDate))
                                    {
                                        DateTime dt1970 = new DateTime(1970, 01, 01);
                                        nExpDate = (int)Convert.ToDateTime(strExpDate).Subtract(dt1970).TotalSeconds;

                                    }
                                }
                                else
                                {
                                    nExpDate = 0;
                                }
                                // A -1 from any key builder ends the method at once. Later rows
                                // get no key or title, and the XX and zero blanking is skipped for
                                // them.
                                if (-1 == TickerPlant_MCX.CMCXFAOTouchlineDetail.CreateKey(nSegmentID, nInstrumentType, nMarketType, nIdentifierOfUnderlying, nExpDate, nStrikePrice, Encoding.ASCII.GetBytes(strOptionType), ref strKey))
                                {
                                    return;
                                }
                                m_objDataSet.Tables[0].Rows[i]["Key"] = strKey;
                                // The title is MCX, two spaces, the trimmed symbol, a space and
                                // the raw ExpiryDate text, not the seconds value.
                                strChartTitle = (((("MCX" + "  ") + strLTP.Trim()) + " ") + strExpDate);
                                m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strChartTitle;

                            }
                            else if ((nSegmentID == (int)ENUM_TICKERPLANT_SEGMENT_ID.NCDEX))
                            {
                                // NCDEX and BSECOM both use the NCDEX futures instrument type,
                                // whatever the row says.
                                nInstrumentType = CConstants.ENUM_LORVADEX_FEED_INSTRTYPE_NCDEX_FUT;
                                if (-1 == TickerPlant_NCDEX.CNCDEXFAOTouchlineDetail.CreateKey(nSegmentID, nInstrumentType, nMarketType, Encoding.ASCII.GetBytes(strScripName), nExpDate, nStrikePrice, Encoding.ASCII.GetBytes(strOptionType), Convert.ToByte(cPutCallInd), Encoding.ASCII.GetBytes(strLTP), ref strKey))
                                {
                                    return;
                                }
                                m_objDataSet.Tables[0].Rows[i]["Key"] = strKey;
                                strChartTitle = (((("NCDEX" + " ") + strLTP.Trim()) + " ") + strExpDate);
                                m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strChartTitle;

                            }
                            else if ((nSegmentID == (int)ENUM_TICKERPLANT_SEGMENT_ID.BSECOM))
                            {
                                nInstrumentType = CConstants.ENUM_LORVADEX_FEED_INSTRTYPE_NCDEX_FUT;
                                // The BSECOM key includes the scrip code read earlier in the
                                // Segment branch for this row.
                                if (-1 == TickerPlant_BSECOM.CBSECOMMarketPictureDetail.CreateKey(nSegmentID, nInstrumentType, nMarketType, nScripCode, Encoding.ASCII.GetBytes(strScripName), Encoding.ASCII.GetBytes(strLTP),nExpDate, nStrikePrice, Encoding.ASCII.GetBytes(strOptionType), ref strKey))
                                {
                                    return;
                                }
                                m_objDataSet.Tables[0].Rows[i]["Key"] = strKey;
                                strChartTitle = (((("BSECOM" + " ") + strLTP.Trim()) + " ") + strExpDate);
                                m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strChartTitle;

                            }


                            else if ((nSegmentID == (int)ENUM_TICKERPLANT_SEGMENT_ID.COMEX))
                            {
                                // COMEX keys are built only for the FAO business name with a
                                // session indicator equal to the RTH or ETH constant.
                                if (strScripName == CConstants.TERMINAL_COMEX_INSTRUMENT_FAO_BUSINESS_NAME)
                                {
                                    if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SESSIONINDICATOR))
                                    {
                                        nSessionIndicator = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SESSIONINDICATOR]);
                                    }
                                    nInstrumentType = CConstants.ENUM_LORVADEX_FEED_INSTRTYPE_IDX;
                                    if (m_objDataSet.Tables[0].Columns.Contains("Symbol"))
                                    {
                                        strSemExchangeSymbol = Convert.ToString(m_objDataSet.Tables[0].Rows[i]["Symbol"]);
                                    }
                                    if ((nSessionIndicator == (int)EnumTickerPlantSessionIndicator.TERMINAL_MCX_SESSION_INDICATOR_RTH) || (nSessionIndicator == (int)EnumTickerPlantSessionIndicator.TERMINAL_MCX_SESSION_INDICATOR_ETH))
                                    {
                                        if (-1 == TickerPlant_COMEX.CCOMEXFAOTouchlineDetail.CreateKey(nSegmentID, nInstrumentType, nMarketType, Encoding.ASCII.GetBytes(strSemExchangeSymbol), ref strKey))
                                        {
                                            return;
                                        }
                                    }
                                }
                                m_objDataSet.Tables[0].Rows[i]["Key"] = strKey;
                                // Field 3 of the pipe-separated key carries the underlying text.
                                // The part after its last colon, with backslashes turned into
                                // spaces, goes into the title; for example a field of A:B\C gives
                                // B C. A key with fewer than four fields throws, and the outer
                                // catch ends the method.
                                string[] strKeySplitArray = strKey.Split(new Char[] { '|' });
                                string strUnderLyingValue = strKeySplitArray[3].ToString();
                                strUnderLyingValue = strUnderLyingValue.Substring(strUnderLyingValue.LastIndexOf(':') + 1).Replace("\\", " ");
                                // The title uses the trading type selected in the combo, not a
                                // value from the row.
                                string strTradingType = m_TPTradingTypeComboBox.Text;

                                strChartTitle = ("COMEX " + strLTP.Trim() + " " + strUnderLyingValue.Trim() + " " + strTradingType.Trim());
                                m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strChartTitle;

                            }
                            else if ((nSegmentID == (int)ENUM_TICKERPLANT_SEGMENT_ID.NYMEX))
                            {
                                // Same key and title steps as COMEX, using the NYMEX key builder
                                // and prefix.
                                if (strScripName == CConstants.TERMINAL_COMEX_INSTRUMENT_FAO_BUSINESS_NAME)
                                {
                                    if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SESSIONINDICATOR))
                                    {
                                        nSessionIndicator = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SESSIONINDICATOR]);
                                    }
                                    nInstrumentType = CConstants.ENUM_LORVADEX_FEED_INSTRTYPE_IDX;
                                    if (m_objDataSet.Tables[0].Columns.Contains("Symbol"))
                                    {

                                        strSemExchangeSymbol = Convert.ToString(m_objDataSet.Tables[0].Rows[i]["Symbol"]);
                                    }
                                    if ((nSessionIndicator == (int)EnumTickerPlantSessionIndicator.TERMINAL_MCX_SESSION_INDICATOR_RTH) || (nSessionIndicator == (int)EnumTickerPlantSessionIndicator.TERMINAL_MCX_SESSION_INDICATOR_ETH))
                                    {
                                        if (-1 == TickerPlant_NYMEX.CNYMEXFAOTouchlineDetail.CreateKey(nSegmentID, nInstrumentType, nMarketType, Encoding.ASCII.GetBytes(strSemExchangeSymbol), ref strKey))
                                        {
                                            return;
                                        }
                                    }
                                }
                                m_objDataSet.Tables[0].Rows[i]["Key"] = strKey;
                                string[] strKeySplitArray = strKey.Split(new Char[] { '|' });
                                string strUnderLyingValue = strKeySplitArray[3].ToString();


                                strUnderLyingValue = strUnderLyingValue.Substring(strUnderLyingValue.LastIndexOf(':') + 1).Replace("\\", " ");
                                string strTradingType = m_TPTradingTypeComboBox.Text;


                                strChartTitle = ("NYMEX " + strLTP.Trim() + " " + strUnderLyingValue.Trim() + " " + strTradingType.Trim());
                                m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strChartTitle;

                            }


                            else if ((nSegmentID == (int)ENUM_TICKERPLANT_SEGMENT_ID.LME))
                            {
                                string strTradingType = "";
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SSCRIP_NAME))
                                {
                                    string strSymbolPartName = Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SSCRIP_NAME]);
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL_DESCRIPTION))
                                {
                                    // For LME, the exchange-symbol description becomes the chart
                                    // title after the LME prefix.
                                    strTradingType = Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SEXCHANGE_SYMBOL_DESCRIPTION]);

                                }
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT))
                                {
                                    string strExpirySymbol = Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SINSTRUMENT]);
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_STRADINGTYPE))
                                {
                                    string strTradingTypeColumn = Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_STRADINGTYPE]);
                                }

                                // LME keys depend on the instrument type read from the row: metal,
                                // plastic and steel each have their own builder. Any other type
                                // writes no key or title.
                                switch (nInstrumentType)
                                {
                                    case CConstants.ENUM_LORVADEX_FEED_INSTRTYPE_LME_METAL:
                                        {
                                            if (-1 == TickerPlant_LME.CLMEMetalTouchlineDetail.CreateKey(nSegmentID, nInstrumentType, nMarketType, Encoding.ASCII.GetBytes(strSemExchangeSymbol), ref strKey))
                                            {
                                                return;
                                            }
                                            m_objDataSet.Tables[0].Rows[i]["Key"] = strKey;
                                            strChartTitle = ("LME " + strTradingType );
                                            m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strChartTitle;
                                            break;
                                        }
                                    case CConstants.ENUM_LORVADEX_FEED_INSTRTYPE_LME_PLASTIC:
                                        {
                                            if (-1 == TickerPlant_LME.CLMEPlasticTouchlineDetail.CreateKey(nSegmentID, nInstrumentType, nMarketType, Encoding.ASCII.GetBytes(strSemExchangeSymbol), ref strKey))
                                            {
                                                return;
                                            }
                                            m_objDataSet.Tables[0].Rows[i]["Key"] = strKey;
                                            strChartTitle = ("LME " + strTradingType );
                                            m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strChartTitle;
                                            break;
                                        }
                                    case CConstants.ENUM_LORVADEX_FEED_INSTRTYPE_LME_STEEL:
                                        {
                                            if (-1 == TickerPlant_LME.CLMESteelTouchlineDetail.CreateKey(nSegmentID, nInstrumentType, nMarketType, Encoding.ASCII.GetBytes(strSemExchangeSymbol), ref strKey))
                                            {
                                                return;
                                            }
                                            m_objDataSet.Tables[0].Rows[i]["Key"] = strKey;
                                            strChartTitle = ("LME " + strTradingType);
                                            m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strChartTitle;
                                            break;
                                        }
                                }
                            }
                            else if ((nSegmentID == (int)ENUM_TICKERPLANT_SEGMENT_ID.NMCE))
                            {
                                // NMCE uses the 1980 epoch and passes both identifiers, the
                                // symbol, strike and option type to its key builder.
                                if (strScripName == CConstants.TERMINAL_NMCE_INSTRUMENT_FUTCOM_BUSINESS_NAME)
                                {
                                    nInstrumentType = CConstants.ENUM_LORVADEX_FEED_INSTRTYPE_NMCE_FUTCOM;
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("ExpiryDate"))
                                {
                                    strExpDate = Convert.ToString(m_objDataSet.Tables[0].Rows[i]["ExpiryDate"]);
                                    if ((null != strExpDate) && ("" != strExpDate))
                                    {
                                        DateTime dt1980 = new DateTime(1980, 01, 01);
                                        nExpDate = (int)Convert.ToDateTime(strExpDate).Subtract(dt1980).TotalSeconds;

                                    }
                                }
                                else
                                {
                                    nExpDate = 0;
                                }
                                if (-1 == TickerPlant_NMCE.CNMCEFAOTouchlineDetail.CreateKey(nSegmentID, nInstrumentType, nMarketType, nInstruemntIdentifier, nIdentifierOfUnderlying, Encoding.ASCII.GetBytes(strLTP), nExpDate, nStrikePrice, Encoding.ASCII.GetBytes(strOptionType), Convert.ToByte(cPutCallInd), ref strKey))
                                {
                                    return;
                                }
                                m_objDataSet.Tables[0].Rows[i]["Key"] = strKey;
                                strChartTitle = (((("NMCE" + "  ") + strLTP.Trim()) + " ") + strExpDate);
                                m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strChartTitle;

                            }
                            else if ((nSegmentID == (int)ENUM_TICKERPLANT_SEGMENT_ID.CBOT))
                            {
                                string strTradingType = "";
                                if (strScripName == CConstants.TERMINAL_CBOT_INSTRUMENT_FUTURE_BUSINESS_NAME)
                                {
                                    nInstrumentType = CConstants.ENUM_LORVADEX_FEED_INSTRTYPE_CBOT_FUTURE;
                                }
                                if (m_objDataSet.Tables[0].Columns.Contains("ExpiryDate"))
                                {
                                    strExpDate = Convert.ToString(m_objDataSet.Tables[0].Rows[i]["ExpiryDate"]);
                                    if ((null != strExpDate) && ("" != strExpDate))
                                    {
                                        DateTime dt1980 = new DateTime(1980, 01, 01);
                                        nExpDate = (int)Convert.ToDateTime(strExpDate).Subtract(dt1980).TotalSeconds;

                                    }
                                }
                                else
                                {
                                    nExpDate = 0;
                                }
                                // The session indicator is read without a Contains check, so CBOT
                                // data must include that column. 1 gives RTH, 2 gives ETH and any
                                // other value gives COMP in the title.
                                int nTradingSession = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SESSIONINDICATOR]);
                                if (nTradingSession == 1)
                                {
                                    strTradingType = "RTH";
                                }
                                else if (nTradingSession == 2)
                                {
                                    strTradingType = "ETH";
                                }
                                else
                                {
                                    strTradingType = "COMP";
                                }
                                if (-1 == TickerPlant_CBOT.CCBOTFXIDXTouchlineDetail.CreateKey(nSegmentID, nInstrumentType, nMarketType, Encoding.ASCII.GetBytes(strSemExchangeSymbol), ref strKey))
                                {
                                    return;
                                }
                                m_objDataSet.Tables[0].Rows[i]["Key"] = strKey;
                                // The title uses the exchange symbol after its first colon, with
                                // backslashes as spaces. This uses IndexOf, while the key-based
                                // titles above use LastIndexOf.
                                strSemExchangeSymbol = strSemExchangeSymbol.Substring(strSemExchangeSymbol.IndexOf(':') + 1);
                                strSemExchangeSymbol = strSemExchangeSymbol.Replace("\\", " ");
                                strChartTitle = ("CBOT " + " " + strLTP.Trim() + " " + strSemExchangeSymbol + " " + strTradingType);
                                m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strChartTitle;

                            }
                            else if ((nSegmentID == (int)ENUM_TICKERPLANT_SEGMENT_ID.DCE))
                            {
                                string strTradingType = "";
                                // DCE builds its key the same way as COMEX, but its title is just
                                // DCE followed by the exchange-symbol description.
                                if (strScripName == CConstants.TERMINAL_DCE_INSTRUMENT_FAO_BUSINESS_NAME)
                                {
                                    if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SESSIONINDICATOR))
                                    {
                                        nSessionIndicator = Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SESSIONINDICATOR]);
                                    }
                                    nInstrumentType = CConstants.ENUM_LORVADEX_FEED_INSTRTYPE_IDX;
                                    if (m_objDataSet.Tables[0].Columns.Contains("Symbol"))
                                    {
                                        strSemExchangeSymbol = Convert.ToString(m_objDataSet.Tables[0].Rows[i]["Symbol"]);
                                    }
                                    if (m_objDataSet.Tables[0].Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL_DESCRIPTION))
                                    {
                                        strTradingType = Convert.ToString(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SEXCHANGE_SYMBOL_DESCRIPTION]);
                                    }
                                    if ((nSessionIndicator == (int)EnumTickerPlantSessionIndicator.TERMINAL_MCX_SESSION_INDICATOR_RTH) || (nSessionIndicator == (int)EnumTickerPlantSessionIndicator.TERMINAL_MCX_SESSION_INDICATOR_ETH))
                                    {
                                        if (-1 == TickerPlant_DCE.CDCEFAOTouchlineDetail.CreateKey(nSegmentID, nInstrumentType, nMarketType, Encoding.ASCII.GetBytes(strSemExchangeSymbol), ref strKey))
                                        {
                                            return;
                                        }
                                    }
                                }
                                m_objDataSet.Tables[0].Rows[i]["Key"] = strKey;
                                string[] strKeySplitArray = strKey.Split(new Char[] { '|' });
                                string strUnderLyingValue = strKeySplitArray[3].ToString();
                                strUnderLyingValue = strUnderLyingValue.Substring(strUnderLyingValue.LastIndexOf(':') + 1).Replace("\\", " ");
                                string strTradingType2 = m_TPTradingTypeComboBox.Text;

                                strChartTitle = ("DCE " + strTradingType.Trim());
                                m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strChartTitle;
                            }

                            // ACE is tested with a separate if after the else-if chain. An ACE
                            // segment id matches none of the earlier tests, so only this block
                            // handles ACE rows.
                            if ((nSegmentID == (int)ENUM_TICKERPLANT_SEGMENT_ID.ACE))
                            {
                                nInstrumentType = CConstants.ENUM_LORVADEX_FEED_INSTRTYPE_ACE_FUT;
                                if (m_objDataSet.Tables[0].Columns.Contains("ExpiryDate"))
                                {
                                    strExpDate = Convert.ToString(m_objDataSet.Tables[0].Rows[i]["ExpiryDate"]);
                                    if ((null != strExpDate) && ("" != strExpDate))
                                    {
                                        DateTime dt1980 = new DateTime(1980, 01, 01);
                                        nExpDate = (int)Convert.ToDateTime(strExpDate).Subtract(dt1980).TotalSeconds;

                                    }
                                }
                                else
                                {
                                    nExpDate = 0;
                                }
                                // ACE keys combine the unique-identifier text and the symbol.
                                if (-1 == TickerPlant_ACE.CACEFAOTouchlineDetail.CreateKey(nSegmentID, nInstrumentType, nMarketType, Encoding.ASCII.GetBytes(strDGCXGenInstrmentName), Encoding.ASCII.GetBytes(strLTP), ref strKey))
                                {
                                    return;
                                }
                                m_objDataSet.Tables[0].Rows[i]["Key"] = strKey;
                                // The ACE title keeps the raw ExpiryDate text. The chart menu
                                // passes SeriesForChart unchanged as the ACE chart title.
                                strChartTitle = (((("ACE" + "  ") + strLTP.Trim()) + " ") + strExpDate);
                                m_objDataSet.Tables[0].Rows[i]["SeriesForChart"] = strChartTitle;
                            }
                        }
                        // Blanks cell by cell: XX becomes DBNull, and any value that converts to
                        // decimal zero becomes DBNull too. Cells that do not convert throw inside
                        // the inner try and are left alone, which is how text cells keep their
                        // values.
                        for (int j = 0; j < m_objDataSet.Tables[0].Columns.Count; j++)
                        {
                            try
                            {
                                if (Convert.ToString(m_objDataSet.Tables[0].Rows[i][j]) == "XX")
                                {
                                    m_objDataSet.Tables[0].Rows[i][j] = DBNull.Value;
                                }
                                if (Convert.ToDecimal(m_objDataSet.Tables[0].Rows[i][j]) == 0)
                                {
                                    m_objDataSet.Tables[0].Rows[i][j] = DBNull.Value;
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "CreateChartKey()", objException.Message, (short)EnumTickerPlantErrorCodes.GENERAL_ERROR); 
            }
        }

        private void SetZeroToBlank()
        {
            // The same blanking as the end of CreateChartKey, applied on the UI side for DGCX,
            // whose replies skip CreateChartKey. Example: cells holding 0, 0.00 or XX become
            // DBNull, while 12.5 or a symbol text is left as it is.
            try
            {
                // Tables[0] is not checked here. CallBackOnMainThread calls this only after
                // checking the table count.
                for (int i = 0; i < this.m_objDataSet.Tables[0].Rows.Count; i++)
                {
                    for (int j = 0; j < this.m_objDataSet.Tables[0].Columns.Count; j++)
                    {
                        try
                        {
                            if (Convert.ToString(m_objDataSet.Tables[0].Rows[i][j]) == "XX")
                            {
                                m_objDataSet.Tables[0].Rows[i][j] = DBNull.Value;
                            }

                            if (Convert.ToDecimal(this.m_objDataSet.Tables[0].Rows[i][j]) == 0)
                            {
                                this.m_objDataSet.Tables[0].Rows[i][j] = DBNull.Value;
                            }
                        }
                        catch (Exception)
                        {
                            //Ignore general exceptions.
                        }
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "SetZeroToBlank()", objException.Message, (short)EnumTickerPlantErrorCodes.GENERAL_ERROR);
            }
        }

        /// <summary>
        /// Restores the label colours when it loses focus
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            // Puts back the label colours from the workspace visual settings after editing. If
            // that copy is null, the exception is logged and the editing colours stay.
            try
            {
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", objException.Message, (short)EnumTickerPlantErrorCodes.GENERAL_ERROR);
            }
        }

        /// <summary>
        /// Puts the label in edit mode
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // The text box upper-cases input, so the placeholder is compared in upper case. When
            // the box still shows the placeholder, all of it is selected so typing replaces it.
            // The menu colours mark editing until focus leaves.
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
            {
                m_TxtBoxLabel.SelectAll();
            }
            m_TxtBoxLabel.BackColor = SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
        }

        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            // Every edit is copied into the base m_strLabel, which SetAttributes puts back into
            // the box.
            m_strLabel = m_TxtBoxLabel.Text;
        }

        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to the body panel and skips the placeholder check below.
            if (e.KeyData == Keys.Return)
            {
                m_PanelBody.Focus();
                return;
            }
            // Any other key first clears the untouched placeholder, so the typed character starts
            // an empty heading.
            if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
            {
                m_TxtBoxLabel.Text = "";
            }
        }

        /// <summary>
        /// Shows or hides the heading strip and records the choice in the base flag that
        /// SetAttributes reads back.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemLabel.Checked == true)
            {
                this.m_PanelLabel.Visible = true;
                this.m_bIsLabelVisible = true;
            }
            else
            {
                this.m_PanelLabel.Visible = false;
                this.m_bIsLabelVisible = false;
            }
        }

        /// <summary>
        /// Opens the chart of the selected contract
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            // Builds a chart title for the selected row and raises the chart event with that row's
            // Key. The key's first two pipe-separated fields give the segment id and instrument
            // type, and the segment decides where the symbol, expiry and session come from. The
            // title format itself is chosen by the exchange in the combo.
            try
            {
                // With no rows, or with three columns or fewer, there is nothing to chart.
                if (0 >= m_dgvGridView.RowCount || 3 >= m_dgvGridView.ColumnCount)
                {
                    return;
                }
                string strSelectedKey = "";
                string strSymbol = "";
                string strChartTitle = "";
                string strExpDate = "";
                string strUnderLyingValue = "";
                string strTradingType = "";
                string strSeriesForChart = "";
                string strSessionType = "";
                int nExpDate = 0;
                int nSessionIndicator = 0;
                string strACESeries = "";
                string strOptionType = "";
                string strStrikePrice = "";
                int nStrikePrice = 0;
                int nInstrumentType = 0;

                // Only the row of the first selected cell is used. With no selection the strings
                // stay empty, and the event is still raised with an empty key.
                if (m_dgvGridView.SelectedCells.Count > 0)
                {
                    int nSelectedRowIndex = m_dgvGridView.SelectedCells[0].RowIndex;
                    try
                    {
                        // A missing or empty Key leaves strSelectedKey empty. Convert.ToInt32 of
                        // the empty first field then throws, the inner catch logs it, and the
                        // event is still raised below.
                        if (m_dgvGridView.Rows[nSelectedRowIndex].Cells["Key"].Value != null && m_dgvGridView.Rows[nSelectedRowIndex].Cells["Key"].Value != "")
                        {
                            strSelectedKey = m_dgvGridView.Rows[nSelectedRowIndex].Cells["Key"].Value.ToString();
                        }
                        strSeriesForChart = m_dgvGridView.Rows[nSelectedRowIndex].Cells["SeriesForChart"].Value.ToString();
                        string[] strKeySplitArray = strSelectedKey.Split(new char[] { '|' });
                        // Field 0 of the key is the segment id and field 1 is the instrument type.
                        int nSegmentId = Convert.ToInt32(strKeySplitArray[0]);
                        nInstrumentType = Convert.ToInt32(strKeySplitArray[1]);

                        switch (nSegmentId)
                        {
                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.COMEX:
                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.NYMEX:
                                {
                                    strSymbol = Convert.ToString(m_dgvGridView.Rows[nSelectedRowIndex].Cells["sSymbol"].Value);
                                    strUnderLyingValue = strKeySplitArray[3].ToString();
                                    strUnderLyingValue = strUnderLyingValue.Substring(strUnderLyingValue.LastIndexOf(':') + 1).Replace("\\", " ");
                                    strTradingType = m_TPTradingTypeComboBox.Text;
                                    break;
                                }
                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.MCX:
                                {
                                    strSymbol = m_dgvGridView.Rows[nSelectedRowIndex].Cells["SymbolForChart"].Value.ToString();
                                    // MCX keeps the expiry in key field 4 as seconds from
                                    // 1970-01-01. A value of 86400 comes back as the day after
                                    // that epoch in ddMMMyyyy form, upper-cased. A value of 0 or
                                    // an empty value is kept as it is.
                                    strExpDate = strKeySplitArray[4].ToString();
                                    if (strExpDate != "" && strExpDate != null && strExpDate != "0")
                                    {
                                        nExpDate = Convert.ToInt32(strExpDate);
                                        // Convert.ToDateTime parses this literal with the current
                                        // culture. Day and month are both 01, so day-first and
                                        // month-first cultures read it the same way.
                                        DateTime dtExpiry = Convert.ToDateTime("01/01/1970");
                                        dtExpiry = dtExpiry.AddSeconds(nExpDate);
                                        strExpDate = dtExpiry.Date.ToString("ddMMMyyyy").ToUpper();
                                    }
                                    break;
                                }
                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.NCDEX:
                                {
                                    strSymbol = Convert.ToString(m_dgvGridView.Rows[nSelectedRowIndex].Cells["SymbolForChart"].Value);
                                    // NCDEX also keeps the expiry in field 4, but counted from
                                    // 1980-01-01.
                                    strExpDate = strKeySplitArray[4].ToString();
                                    if (strExpDate != "" && strExpDate != null && strExpDate != "0")
                                    {
                                        nExpDate = Convert.ToInt32(strExpDate);
                                        DateTime dtExpiry = Convert.ToDateTime("01/01/1980");
                                        dtExpiry = dtExpiry.AddSeconds(nExpDate);
                                        strExpDate = dtExpiry.Date.ToString("ddMMMyyyy").ToUpper();
                                    }
                                    break;
                                }
                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.BSECOM:
                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.NMCE:
                                {
                                    strSymbol = Convert.ToString(m_dgvGridView.Rows[nSelectedRowIndex].Cells["SymbolForChart"].Value);
                                    // BSECOM and NMCE keys keep the expiry in field 6 instead of
                                    // field 4, counted from 1980-01-01.
                                    strExpDate = strKeySplitArray[6].ToString();
                                    if (strExpDate != "" && strExpDate != null && strExpDate != "0")
                                    {
                                        nExpDate = Convert.ToInt32(strExpDate);
                                        DateTime dtExpiry = Convert.ToDateTime("01/01/1980");
                                        dtExpiry = dtExpiry.AddSeconds(nExpDate);
                                        strExpDate = dtExpiry.Date.ToString("ddMMMyyyy").ToUpper();
                                    }
                                    break;
                                }
                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.LME:
                                {
                                    // LME takes the symbol from the sSymbol cell. The title later
                                    // reuses the row's SeriesForChart instead.
                                    strSymbol = Convert.ToString(m_dgvGridView.Rows[nSelectedRowIndex].Cells["sSymbol"].Value);
                                    strUnderLyingValue = strKeySplitArray[3].ToString();
                                    break;
                                }
                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.CBOT:
                                {
                                    strSymbol = m_dgvGridView.Rows[nSelectedRowIndex].Cells["SymbolForChart"].Value.ToString();
                                    // CBOT reads the expiry, exchange symbol and session straight
                                    // from the grid row. The hidden exchange-symbol and session
                                    // columns added by UpdateColumnProfileInGridView provide the
                                    // last two.
                                    strExpDate = m_dgvGridView.Rows[nSelectedRowIndex].Cells[TERMINAL_COLUMN_SEXPIRY_DATE_VALUE].Value.ToString();
                                    strUnderLyingValue = Convert.ToString(m_dgvGridView.Rows[nSelectedRowIndex].Cells[TERMINAL_COLUMN_SEXCHANGE_SYMBOL].Value);
                                    strUnderLyingValue = strUnderLyingValue.Substring(strUnderLyingValue.IndexOf(':') + 1);
                                    strUnderLyingValue = strUnderLyingValue.Replace("\\", " ");
                                    nSessionIndicator = Convert.ToInt32(m_dgvGridView.Rows[nSelectedRowIndex].Cells[TERMINAL_COLUMN_SESSIONINDICATOR].Value);
                                    // 2 gives ETH, 1 gives RTH and any other value gives COMP, the
                                    // same mapping CreateChartKey uses for its titles.
                                    if (nSessionIndicator == 2)
                                    {
                                        strSessionType = "ETH";
                                    }
                                    else if (nSessionIndicator == 1)
                                    {
                                        strSessionType = "RTH";
                                    }
                                    else
                                    {
                                        strSessionType = "COMP";
                                    }
                                    break;
                                }
                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.DGCX:
                                {
                                    // When the key's instrument type is 2, DGCX takes the expiry,
                                    // option type and strike from the row. The strike is shown
                                    // with two decimals only when it is not zero, for example 1250
                                    // as 1250.00.
                                    if (2 == nInstrumentType)
                                    {
                                        strSymbol = Convert.ToString(m_dgvGridView.Rows[nSelectedRowIndex].Cells["SymbolForChart"].Value);
                                        strExpDate = Convert.ToString(m_dgvGridView.Rows[nSelectedRowIndex].Cells[TERMINAL_COLUMN_SEXPIRY_DATE_VALUE].Value);
                                        if (Convert.ToString(m_dgvGridView.Rows[nSelectedRowIndex].Cells["sOptionType"].Value) != "")
                                        {
                                            strOptionType = Convert.ToString(m_dgvGridView.Rows[nSelectedRowIndex].Cells["sOptionType"].Value);
                                        }
                                        if (Convert.ToString(m_dgvGridView.Rows[nSelectedRowIndex].Cells[TERMINAL_COLUMN_NSTRIKE_PRICE].Value) != "")
                                        {
                                            nStrikePrice = Convert.ToInt32(m_dgvGridView.Rows[nSelectedRowIndex].Cells[TERMINAL_COLUMN_NSTRIKE_PRICE].Value);
                                            if (nStrikePrice != 0)
                                            {
                                                strStrikePrice = nStrikePrice.ToString("0.00");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        strSymbol = Convert.ToString(m_dgvGridView.Rows[nSelectedRowIndex].Cells["SymbolForChart"].Value);
                                        strExpDate = strKeySplitArray[4].ToString();
                                        if (strExpDate != "" && strExpDate != null && strExpDate != "0")
                                        {
                                            nExpDate = Convert.ToInt32(strExpDate);
                                            DateTime dtExpiry = Convert.ToDateTime("01/01/1980");
                                            dtExpiry = dtExpiry.AddSeconds(nExpDate);
                                            strExpDate = dtExpiry.Date.ToString("ddMMMyyyy").ToUpper();
                                        }
                                    }
                                    break;
                                }
                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.DCE:
                                {
                                    // DCE uses the exchange-symbol description as its symbol.
                                    strSymbol = Convert.ToString(m_dgvGridView.Rows[nSelectedRowIndex].Cells[TERMINAL_COLUMN_SEXCHANGE_SYMBOL_DESCRIPTION].Value);
                                    strUnderLyingValue = strKeySplitArray[3].ToString();
                                    break;
                                }
                            case (int)ENUM_TICKERPLANT_SEGMENT_ID.ACE:
                                {
                                    strSymbol = m_dgvGridView.Rows[nSelectedRowIndex].Cells["SymbolForChart"].Value.ToString();
                                    strACESeries = m_dgvGridView.Rows[nSelectedRowIndex].Cells["SeriesForChart"].Value.ToString();
                                    break;
                                }
                        }
                    }
                    catch (Exception objException)
                    {
                        CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", objException.Message, (short)EnumTickerPlantErrorCodes.GENERAL_ERROR);
                    }
                }

                //Form the chart title
                switch (m_TPExchangeComboBox.Text)
                {
                    // Title formats: MCX, NMCE and DGCX add the expiry text, NCDEX and BSECOM add
                    // it after a single space, COMEX and NYMEX add the underlying and the combo
                    // trading type, and CBOT adds the underlying and session. DCE uses the symbol
                    // only, and LME and ACE reuse the row's SeriesForChart.
                    case "MCX":
                        {
                            strChartTitle = "MCX  " + strSymbol.Trim() + " " + strExpDate;
                            break;
                        }
                    case "COMEX":
                        {
                            strChartTitle = "COMEX  " + strSymbol.Trim() + " " + strUnderLyingValue + " " + strTradingType;
                            break;
                        }
                    case "NYMEX":
                        {
                            strChartTitle = "NYMEX  " + strSymbol.Trim() + " " + strUnderLyingValue + " " + strTradingType;
                            break;
                        }
                    case "NCDEX":
                        {
                            strChartTitle = "NCDEX " + strSymbol.Trim() + " " + strExpDate;
                            break;
                        }
                    case "BSECOM":
                        {
                            strChartTitle = "BSECOM " + strSymbol.Trim() + " " + strExpDate;
                            break;
                        }
                    case "LME":
                        {
                            strChartTitle = strSeriesForChart;
                            break;
                        }
                    case "NMCE":
                        {
                            strChartTitle = "NMCE  " + strSymbol.Trim() + " " + strExpDate;
                            break;
                        }
                    case "CBOT":
                        {
                            strChartTitle = "CBOT  " + strSymbol.Trim() + " " + strUnderLyingValue + " " + strSessionType;
                            break;
                        }
                    case "DGCX":
                        {
                            if (2 == nInstrumentType)
                            {
                                strChartTitle = "DGCX  " + strSymbol.Trim() + " " + strExpDate + " " + strStrikePrice + " " + strOptionType;
                            }
                            else
                            {
                                strChartTitle = "DGCX  " + strSymbol.Trim() + " " + strExpDate;
                            }
                            break;
                        }
                    case "DCE":
                        {
                            strChartTitle = "DCE  " + strSymbol.Trim();
                            break;
                        }
                    case "ACE":
                        {
                            strChartTitle = strACESeries;
                            break;
                        }
                }
                // m_nMsgType and m_strViewType are fixed fields of this form and are passed to the
                // chart event unchanged.
                fireApplychartevent(m_nMsgType, m_strViewType, strSelectedKey, strChartTitle);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", objException.Message, (short)EnumTickerPlantErrorCodes.GENERAL_ERROR);
            }
        }

        /// <summary>
        /// Exports the keys of all the rows to the market watch
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemExportToMarketWatch_Click(object sender, EventArgs e)
        {
            // Collects each distinct Key in the grid, top to bottom, lets
            // CUIFunctions.InsertMsgCode adjust the list, raises the export event and then empties
            // the list. Rows without a key value add a single null entry.
            try
            {
                if (0 >= m_dgvGridView.RowCount)
                {
                    return;
                }
                m_objKeyArrayList.Clear();
                for (int nRowCount = 0; nRowCount < m_dgvGridView.Rows.Count; nRowCount++)
                {
                    // Contains keeps duplicates out, so rows that share a key export it once.
                    if (!m_objKeyArrayList.Contains(m_dgvGridView.Rows[nRowCount].Cells["Key"].Value))
                    {
                        m_objKeyArrayList.Add(m_dgvGridView.Rows[nRowCount].Cells["Key"].Value);
                    }
                }
                CUIFunctions.InsertMsgCode(ref m_objKeyArrayList);
                fireEventExportToMarketWatch(m_objKeyArrayList);
                m_objKeyArrayList.Clear();
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemExportToMarketWatch_Click()", objException.Message, (short)EnumTickerPlantErrorCodes.GENERAL_ERROR);
            }
        }
        #endregion

        #region User-Coded

        #region Event Definition


        /// <summary>
        /// Signature for handlers that receive the list of exported keys.
        /// </summary>
        public delegate void m_objApplyToMarketWatch(ArrayList f_objArrayKeyCollection);

        public event m_objApplyToMarketWatch m_eventApplyToMarketWatch;

        /// <summary>
        /// Signature for chart requests: message type, view type, selected key and title, in the
        /// order m_ToolStripMenuItemChart_Click builds them.
        /// </summary>
        public delegate void m_objApplyChart(int f_nMsgType, string f_strViewType, string f_strSelectedKey, string f_strChartTitle);

        public event m_objApplyChart m_eventApplyChart;

        /// <summary>
        /// The backing field is static, so setting this affects every instance. It takes effect the
        /// next time FillExchangeComboBox runs.
        /// </summary>
        public static bool IsICEPriviledge
        {
            get { return m_bIsICEPriviledge; }
            set { m_bIsICEPriviledge = value; }
        }
        #endregion

        #region variables
        //Class Variables
        object m_nLockVar=new object();
        /// <summary>
        /// Shared by ProcessFunctionAsync and CallBackOnMainThread. Both lock on it, and
        /// RaiseBaseEvent receives it by reference.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        private string m_strLastUpdateValue = "";
        
        public string m_strFormName = "CFrmActiveContract";
        /// <summary>
        /// Either empty or the LUT text built in CallBackOnMainThread. It is appended to the title,
        /// the Tag and the Excel header.
        /// </summary>
        private string m_strLastUpdateTime = "";
        /// <summary>
        /// Passed unchanged to the chart event, together with m_strViewType.
        /// </summary>
        int m_nMsgType = 1;
        string m_strViewType = "CompactChart";
        /// <summary>
        /// Working list for the market-watch export, filled and emptied within one click.
        /// </summary>
        private ArrayList m_objKeyArrayList = new ArrayList();
        private ArrayList m_objArrayKeyCollection = new ArrayList();

        /// <summary>
        /// -1 asks for the full list. After each reply it holds that reply's MaxTimeStamp, so timer
        /// requests ask only for newer data. Every filter change made by the user sets it back to
        /// -1.
        /// </summary>
        long m_nLastUpdateTime = -1;
        
        /// <summary>
        /// A right-click updates the menu's enabled states and selects the cell under the pointer,
        /// so the chart, quote and time-and-sales items can act on the clicked row.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    this.m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo hitTestInfo;
                    hitTestInfo = this.m_dgvGridView.HitTest(e.X, e.Y);
                    // HitTest returns -1 indexes for headers and empty space, so clicks there
                    // change no selection.
                    if (hitTestInfo.RowIndex >= 0 && hitTestInfo.ColumnIndex >= 0)
                    {
                        this.m_dgvGridView[hitTestInfo.ColumnIndex, hitTestInfo.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", objException.Message, (short)EnumTickerPlantErrorCodes.GENERAL_ERROR);
            }
        }

        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {
            // Only drags with the left button are passed on to the base grid mouse-move handler.
            if ((e.Button & System.Windows.Forms.MouseButtons.Left) == System.Windows.Forms.MouseButtons.Left)
            {
                this.m_DgvControl_MouseMove(sender, e); 
            }
        }

        private void m_ToolStripMenuItemGetQuote_Click(object sender, EventArgs e)
        {
            // Takes the Key of the first selected cell's row and asks the base class to open a
            // quote for it with segment 0. An absent Key column or an empty key returns without
            // opening anything.
            if (0 >= m_dgvGridView.RowCount || 3 >= m_dgvGridView.ColumnCount)
            {
                return;
            }
            int Segment = 0;
            string key = "";
            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                int selectedrowindex = m_dgvGridView.SelectedCells[0].RowIndex;
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    key = m_dgvGridView.Rows[selectedrowindex].Cells["Key"].Value.ToString();
                }
            }
            if (key == "" || key == null)
            {
                return;
            }
            AttachGetQuoteEvent(this, key, Segment);
        }

        private void m_ToolStripMenuItemTimeAndSales_Click(object sender, EventArgs e)
        {
            // Same key lookup as Get Quote, handed to the base class's time-and-sales event with
            // segment 0.
            if (0 >= m_dgvGridView.RowCount || 3 >= m_dgvGridView.ColumnCount)
            {
                return;
            }
            int Segment = 0;
            string key = "";
            if (m_dgvGridView.SelectedCells.Count > 0)
            {
                int selectedrowindex = m_dgvGridView.SelectedCells[0].RowIndex;
                if (m_dgvGridView.Columns.Contains("Key"))
                {
                    key = m_dgvGridView.Rows[selectedrowindex].Cells["Key"].Value.ToString();
                }
            }
            if (key == "" || key == null)
            {
                return;
            }
            AttachTimeAndSalesEvent(key, Segment);
        }

        /// <summary>
        /// Writes the new width into the profile entry at the column's display index. An index
        /// outside the profile array throws and is logged.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnWidthChanged()", objException.Message, (short)EnumTickerPlantErrorCodes.ERROR);
            }
        }
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Minimizes the window and records the state: minimized set, maximized cleared. The
        /// Restore handler reads both flags.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;

            if (false == this.m_bMinimize)
            {
                this.m_bMinimize = true;
            }

            this.m_bMaximize = false;
        }

        /// <summary>
        /// Clears any minimized flag, marks the window as maximized and lets the base Maximise size
        /// it.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            this.m_bMaximize = false;

            if (false == this.m_bMaximize)
            {
                if (false == this.m_bMinimize)
                {
                    //Do nothing
                }
                else
                {
                    this.m_bMinimize = false;
                }
                this.m_bMaximize = true;

                Maximise(this);
            }
            else
            {
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;

                this.m_bMaximize = false;

            }
        }

        /// <summary>
        /// The first Restore after a workspace load returns to the default size and location. After
        /// that, a minimized window that is not maximized is maximized again, and a maximized
        /// window goes back to the saved restore size and location and is marked as normal. A
        /// window that is neither is left alone.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (this.m_bCheckWorkSpaceLoad)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;

                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                if (false == this.m_bMaximize)
                {
                    if (false == this.m_bMinimize)
                    {
                        //Do nothing
                    }
                    else
                    {
                        this.m_bMinimize = false;
                        this.m_bMaximize = true;
                        Maximise(this);
                    }
                }
                else
                {
                    if(this.m_bMinimize)
                    {
                        m_bMinimize = false;
                    }
                    this.Size = m_objRestoreSize;
                    this.Location = m_objLocation;

                    this.m_bMaximize = false;
                }
            }
        }

        /// <summary>
        /// Hands this window to the base copy-object event. The designer hides the menu entry that
        /// calls this.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmActiveContract", "m_ToolStripMenuItemCopyObject_Click()", objException.Message, (short)EnumTickerPlantErrorCodes.ERROR);
            }
        }

        /// <summary>
        /// Hands this window to the base cut-object event. The designer hides this menu entry as
        /// well.
        /// </summary>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception objException)
            {
                CErrorLog.WriteLog("CFrmActiveContract", "m_ToolStripMenuItemCutObject_Click()", objException.Message, (short)EnumTickerPlantErrorCodes.ERROR);
            }
        }


        #endregion

        #region Overiden Functions(Sync & Async Process)
        /// <summary>
        /// The async half of a request. Under the data-set lock, RaiseBaseEvent fills m_objDataSet
        /// from m_stRequestStructure, and then chart keys are added for every exchange except DGCX,
        /// whose zeros are blanked later by SetZeroToBlank instead.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                if (m_objDataSet.Tables.Count != 0)
                {
                    if (this.m_TPExchangeComboBox.Text != "DGCX")
                    {
                        CreateChartKey();
                    }
                }
            }
        }

        /// <summary>
        /// The UI half of a request. Under the same lock it refreshes the column profile, binds the
        /// first table, hides the bookkeeping columns, reads MaxTimeStamp and MaxDateTime from the
        /// second table, renames the traded-value heading, updates the title and Tag, and restarts
        /// the refresh timer. Exceptions are swallowed, and one raised before the restart leaves
        /// the timer stopped.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            
            if (null != this.m_objDataSet)
            {
                lock (m_objDataSet)
                {
                    try
                    {
                        if (m_objDataSet.Tables.Count != 0)
                        {
                            if (m_TPExchangeComboBox.Text == "DGCX")
                            {
                                SetZeroToBlank();
                            }
                            // The window's own columns: laid out again only on the first reply after an exchange change.
                            CheckColumns();
                            // Binding keeps the existing columns because automatic generation is
                            // off. CheckColumns has just rebuilt them when this is the first reply
                            // for the exchange.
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
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SEXCHANGE_SYMBOL))
                            {
                                m_dgvGridView.Columns[TERMINAL_COLUMN_SEXCHANGE_SYMBOL].Visible = false;
                            }
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SESSIONINDICATOR))
                            {
                                m_dgvGridView.Columns[TERMINAL_COLUMN_SESSIONINDICATOR].Visible = false;
                            }
                            
                        }
                        //Get the Last Update Time if the Dataset has data
                        if (this.m_objDataSet.Tables.Count != 0)
                        {
                            // Timestamps are read only when the first table has rows and a second
                            // table with at least one row exists. Otherwise the previous
                            // m_nLastUpdateTime and LUT text are kept.
                            if ((this.m_objDataSet.Tables[0].Rows.Count > 0) && (this.m_objDataSet.Tables.Count > 1) && (this.m_objDataSet.Tables[1].Rows.Count > 0))
                            {
                                if (m_objDataSet.Tables[1].Columns.Contains("MaxTimeStamp") && Convert.ToString(m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]) != "" && m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"] != null)
                                {
                                    // The next timer request sends this value in its last-update
                                    // pair, so it asks only for newer data.
                                    m_nLastUpdateTime = Convert.ToInt64(this.m_objDataSet.Tables[1].Rows[0]["MaxTimeStamp"]);
                                }  
                                if (m_objDataSet.Tables[1].Columns.Contains("MaxDateTime"))
                                {
                                    if (m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString() != "")
                                    {
                                        // The shown time is shifted by LORVADEX_TIME_ZONE_OFFSET
                                        // seconds and formatted as, for example, "05-March-2024
                                        // 14:30". A " IST" suffix is added only when the offset is
                                        // zero, meaning the time is shown unshifted.
                                        m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["MaxDateTime"].ToString()).AddSeconds(CCommonConstants.LORVADEX_TIME_ZONE_OFFSET).ToString("dd-MMMM-yyyy HH:mm");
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
                        else
                        {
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
                        }

                        if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NTRADED_VALUE))
                        {
                            // COMEX, NYMEX and CBOT show traded value as Value and the other
                            // exchanges as Value(Crs), matching the renames in the Select Fields
                            // handler.
                            if(this.m_TPExchangeComboBox.Text == "COMEX" || this.m_TPExchangeComboBox.Text == "NYMEX" || this.m_TPExchangeComboBox.Text == "CBOT")
                            {
                                this.m_dgvGridView.Columns[TERMINAL_COLUMN_NTRADED_VALUE].HeaderText = "Value";
                            }
                            else
                            {
                                this.m_dgvGridView.Columns[TERMINAL_COLUMN_NTRADED_VALUE].HeaderText = "Value(Crs)"; 
                            }
                        }
                       
                        //Set the Tag ie. the title bar and form name
                        if (IsTitleVisible)
                        {
                            // IsTitleVisible comes from the base class. With the title hidden only
                            // Tag is updated, and the Title toggle shows the Tag again when the
                            // title is turned back on.
                            this.Text = "Commodity - Active Contracts" + m_strLastUpdateTime;
                        }
                        
                        this.Tag = "Commodity - Active Contracts" + m_strLastUpdateTime;

                        //Restart the refresh timer if not disabled forcefully
                        m_objRefreshTimer.Start();
                        // Marks the column layout as done, so later replies skip the CheckColumns
                        // rebuild until an exchange change clears the flag.
                        m_bRefreshTimer = true;
                    }
                    catch (Exception)
                    {
                       
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Rewrites m_objColumnInfo as 17 columns in a fixed order: instrument name, symbol,
        /// description, expiry, volume, contracts traded, traded value, LTP, underlying, open, low,
        /// high, strike, option type, Key, SymbolForChart and SeriesForChart. The traded-value
        /// heading is Value for COMEX and NYMEX and Value(Crs) otherwise. The grid is rebuilt from
        /// the list only while m_bRefreshTimer is false.
        /// </summary>
        public void CheckColumns()
        {
            // Writes into the existing attribute array by index, so the array must have room for
            // at least 17 entries.
            int colCount = 0;

            //Added new fields
            m_objColumnInfo.m_objColumnAttr[colCount].m_btName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SINSTRUMENT_NAME);
            m_objColumnInfo.m_objColumnAttr[colCount].m_nColoumnId = (int)EnumTickerPlantFields.TERMINAL_FIELD_INSTRUMENT_NAME;
            m_objColumnInfo.m_objColumnAttr[colCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_INSTRUMENT_NAME);
            m_objColumnInfo.m_objColumnAttr[colCount].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
            // m_objColumnPos records the index of each known field in this list, under the field's
            // name.
            m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SINSTRUMENT_NAME = colCount;
            m_objColumnInfo.m_objColumnAttr[colCount].m_nWidth = 100;

            colCount++;
            m_objColumnInfo.m_objColumnAttr[colCount].m_btName = System.Text.Encoding.ASCII.GetBytes("sSymbol");
            m_objColumnInfo.m_objColumnAttr[colCount].m_nColoumnId = (int)EnumTickerPlantFields.TERMINAL_SYMBOL;
            m_objColumnInfo.m_objColumnAttr[colCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Symbol");
            m_objColumnInfo.m_objColumnAttr[colCount].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
            m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SSYMBOL = colCount;
            m_objColumnInfo.m_objColumnAttr[colCount].m_nWidth = 80;

           

            colCount++;
            m_objColumnInfo.m_objColumnAttr[colCount].m_btName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SEXCHANGE_SYMBOL_DESCRIPTION);
            m_objColumnInfo.m_objColumnAttr[colCount].m_nColoumnId = (int)EnumTickerPlantFields.TERMINAL_FIELD_DESCRIPTION;
            m_objColumnInfo.m_objColumnAttr[colCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Descr.");
            m_objColumnInfo.m_objColumnAttr[colCount].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
            m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SDESCRIPTION = colCount;
            m_objColumnInfo.m_objColumnAttr[colCount].m_nWidth = 150;

            colCount++;
            m_objColumnInfo.m_objColumnAttr[colCount].m_btName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_SEXPIRY_DATE_VALUE);
            m_objColumnInfo.m_objColumnAttr[colCount].m_nColoumnId = (int)EnumTickerPlantFields.TERMINAL_FIELD_EXPIRY_DATE;
            m_objColumnInfo.m_objColumnAttr[colCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_EXPIRY);
            m_objColumnInfo.m_objColumnAttr[colCount].m_Alignment = DataGridViewContentAlignment.MiddleLeft;
            m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SEXPIRY_DATE_VALUE = colCount;
            m_objColumnInfo.m_objColumnAttr[colCount].m_nWidth = 100;

            colCount++;
            m_objColumnInfo.m_objColumnAttr[colCount].m_btName = System.Text.Encoding.ASCII.GetBytes("nTradedVolume");
            m_objColumnInfo.m_objColumnAttr[colCount].m_nColoumnId = (int)EnumTickerPlantFields.TERMINAL_FIELD_TRADEDVOLUME;
            m_objColumnInfo.m_objColumnAttr[colCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Volume");
            m_objColumnInfo.m_objColumnAttr[colCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
            m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NTRADED_VOLUME = colCount;
            m_objColumnInfo.m_objColumnAttr[colCount].m_nWidth = 80;

            colCount++;
            m_objColumnInfo.m_objColumnAttr[colCount].m_btName = System.Text.Encoding.ASCII.GetBytes("nContractsTraded");
            m_objColumnInfo.m_objColumnAttr[colCount].m_nColoumnId = (int)EnumTickerPlantFields.TERMINAL_FIELD_CONTRACTSTRADED;
            m_objColumnInfo.m_objColumnAttr[colCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("ContractsTraded");
            m_objColumnInfo.m_objColumnAttr[colCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
            m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NCONTRACTS_TRADED = colCount;
            m_objColumnInfo.m_objColumnAttr[colCount].m_nWidth = 120;

            colCount++;
            // Both branches write the same column and differ only in its heading. colCount
            // advances inside each branch.
            if (this.m_TPExchangeComboBox.Text == "COMEX" || this.m_TPExchangeComboBox.Text == "NYMEX")
            {
                m_objColumnInfo.m_objColumnAttr[colCount].m_btName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NTRADED_VALUE);
                m_objColumnInfo.m_objColumnAttr[colCount].m_nColoumnId = (int)EnumTickerPlantFields.TERMINAL_FIELD_TRADEDVALUE;
                m_objColumnInfo.m_objColumnAttr[colCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Value");
                m_objColumnInfo.m_objColumnAttr[colCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NTRADED_VALUE = colCount;
                m_objColumnInfo.m_objColumnAttr[colCount].m_nWidth = 120;
                colCount++;
            }
            else
            {
                m_objColumnInfo.m_objColumnAttr[colCount].m_btName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NTRADED_VALUE);
                m_objColumnInfo.m_objColumnAttr[colCount].m_nColoumnId = (int)EnumTickerPlantFields.TERMINAL_FIELD_TRADEDVALUE;
                m_objColumnInfo.m_objColumnAttr[colCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Value(Crs)");
                m_objColumnInfo.m_objColumnAttr[colCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
                m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NTRADED_VALUE = colCount;
                m_objColumnInfo.m_objColumnAttr[colCount].m_nWidth = 120;
                colCount++;
            }
            m_objColumnInfo.m_objColumnAttr[colCount].m_btName = System.Text.Encoding.ASCII.GetBytes("nLastTradedPrice");
            m_objColumnInfo.m_objColumnAttr[colCount].m_nColoumnId = (int)EnumTickerPlantFields.TERMINAL_FIELD_LAST_TRADED_PRICE;
            m_objColumnInfo.m_objColumnAttr[colCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("LTP");
            m_objColumnInfo.m_objColumnAttr[colCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
            m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NLTP = colCount;
            m_objColumnInfo.m_objColumnAttr[colCount].m_nWidth = 80;

            colCount++;
            m_objColumnInfo.m_objColumnAttr[colCount].m_btName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NUNDERLYING_VALUE);
            m_objColumnInfo.m_objColumnAttr[colCount].m_nColoumnId = (int)EnumTickerPlantFields.TERMINAL_FIELD_UNDERLYING_VALUE;
            m_objColumnInfo.m_objColumnAttr[colCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_UNDERLYINGVALUE);
            m_objColumnInfo.m_objColumnAttr[colCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
            m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NUNDERLYING_VALUE = colCount;
            m_objColumnInfo.m_objColumnAttr[colCount].m_nWidth = 120;

            colCount++;
            m_objColumnInfo.m_objColumnAttr[colCount].m_btName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NOPENING_PRICE);
            m_objColumnInfo.m_objColumnAttr[colCount].m_nColoumnId = (int)EnumTickerPlantFields.TERMINAL_FIELD_OPENING_PRICE;
            m_objColumnInfo.m_objColumnAttr[colCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Open");
            m_objColumnInfo.m_objColumnAttr[colCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
            m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NOPENING_PRICE = colCount;
            m_objColumnInfo.m_objColumnAttr[colCount].m_nWidth = 80;

            colCount++;
            m_objColumnInfo.m_objColumnAttr[colCount].m_btName = System.Text.Encoding.ASCII.GetBytes("nLowPrice");
            m_objColumnInfo.m_objColumnAttr[colCount].m_nColoumnId = (int)EnumTickerPlantFields.TERMINAL_FIELD_LOW_PRICE;
            m_objColumnInfo.m_objColumnAttr[colCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Low");
            m_objColumnInfo.m_objColumnAttr[colCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
            m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NLOW_PRICE = colCount;
            m_objColumnInfo.m_objColumnAttr[colCount].m_nWidth = 80;

            colCount++;
            m_objColumnInfo.m_objColumnAttr[colCount].m_btName = System.Text.Encoding.ASCII.GetBytes("nHighPrice");
            m_objColumnInfo.m_objColumnAttr[colCount].m_nColoumnId = (int)EnumTickerPlantFields.TERMINAL_FIELD_HIGH_PRICE;
            m_objColumnInfo.m_objColumnAttr[colCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("High");
            m_objColumnInfo.m_objColumnAttr[colCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
            m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NHIGH_PRICE = colCount;
            m_objColumnInfo.m_objColumnAttr[colCount].m_nWidth = 80;

            colCount++;
            m_objColumnInfo.m_objColumnAttr[colCount].m_btName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NSTRIKE_PRICE);
            m_objColumnInfo.m_objColumnAttr[colCount].m_nColoumnId = (int)EnumTickerPlantFields.TERMINAL_FIELD_STRIKE_PRICE;
            m_objColumnInfo.m_objColumnAttr[colCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_STRIKEPRICE);
            m_objColumnInfo.m_objColumnAttr[colCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
            m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_NHIGH_PRICE = colCount;
            m_objColumnInfo.m_objColumnAttr[colCount].m_nWidth = 80;

            colCount++;
            m_objColumnInfo.m_objColumnAttr[colCount].m_btName = System.Text.Encoding.ASCII.GetBytes("sOptionType");
            m_objColumnInfo.m_objColumnAttr[colCount].m_nColoumnId = (int)EnumTickerPlantFields.TERMINAL_FIELD_OPTION_TYPE;
            m_objColumnInfo.m_objColumnAttr[colCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_OPTIONTYPE);
            m_objColumnInfo.m_objColumnAttr[colCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
            m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_OPTION_TYPE = colCount;
            m_objColumnInfo.m_objColumnAttr[colCount].m_nWidth = 80;

            colCount++;
            m_objColumnInfo.m_objColumnAttr[colCount].m_btName = System.Text.Encoding.ASCII.GetBytes("Key");
            m_objColumnInfo.m_objColumnAttr[colCount].m_nColoumnId = (int)EnumTickerPlantFields.TERMINAL_FIELD_KEY;
            m_objColumnInfo.m_objColumnAttr[colCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("Key");
            m_objColumnInfo.m_objColumnAttr[colCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
            m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_KEY = colCount;
            m_objColumnInfo.m_objColumnAttr[colCount].m_nWidth = 80;

            colCount++;
            m_objColumnInfo.m_objColumnAttr[colCount].m_btName = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
            m_objColumnInfo.m_objColumnAttr[colCount].m_nColoumnId = (int)EnumTickerPlantFields.TERMINAL_FIELD_SYMBOL_NAME_FOR_CHART;
            m_objColumnInfo.m_objColumnAttr[colCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("SymbolForChart");
            m_objColumnInfo.m_objColumnAttr[colCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
            m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SYMBOL_FOR_CHART = colCount;
            m_objColumnInfo.m_objColumnAttr[colCount].m_nWidth = 80;

            colCount++;
            m_objColumnInfo.m_objColumnAttr[colCount].m_btName = System.Text.Encoding.ASCII.GetBytes("SeriesForChart");
            m_objColumnInfo.m_objColumnAttr[colCount].m_nColoumnId = (int)EnumTickerPlantFields.TERMINAL_FIELD_SERIES_FOR_CHART;
            m_objColumnInfo.m_objColumnAttr[colCount].m_btDisplayName = System.Text.Encoding.ASCII.GetBytes("SeriesForChart");
            m_objColumnInfo.m_objColumnAttr[colCount].m_Alignment = DataGridViewContentAlignment.MiddleRight;
            m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SERIES_FOR_CHART = colCount;
            m_objColumnInfo.m_objColumnAttr[colCount].m_nWidth = 80;
            colCount++;
            // Worked count: entries 0 to 16 are written, colCount ends at 17, and that becomes the
            // number of selected columns.
            m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = colCount;

            if (false == m_bRefreshTimer)
            {
                UpdateColumnProfileInGridView(m_objColumnInfo);
            }

            m_bRefreshTimer = true;
        }

        private void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Typing in the grid jumps to a row whose sSymbol matches, through the shared
                // search helper. Any failure is ignored.
                CCommonFunctions.SearchSymbolInGrid(m_dgvGridView, e, "sSymbol");
            }
            catch (Exception)
            {
                
            }
        }

        /// <summary>
        /// Hiding the window stops the refresh timer, and showing it again sends a request at once
        /// and restarts the timer. A visibility change that comes while m_bIsForW is still set from
        /// Load sends nothing, and the flag is cleared after every visibility change.
        /// </summary>
        private void CFrmActiveContract_VisibleChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.Visible)
                {
                    if (false == this.m_bIsForW)
                    {
                        FormAndProcessRequest();
                        m_objRefreshTimer.Start();
                    }
                }
                else
                {
                    m_objRefreshTimer.Stop();
                }
                m_bIsForW = false;
            }
            catch (Exception)
            {

            }
        }
        #endregion
    }
}
