/*
 * Holds the state and event wiring for a quote window that shows one instrument's fields in a list
 * view. The state is a display string per quote field, often paired with a Color, kept separately
 * for equity-style and commodity-style feeds, plus fixed caption arrays for each market group.
 * Subscribers attach through custom events whose add and remove accessors are synchronized and
 * store into private delegate fields, and the window raises those delegates itself when it loads,
 * closes, drops its instrument or asks for new data. The shown instrument is named by m_strKeyInfo
 * and tracked in m_objTouchlineHash. DeInitializeGetQuote runs before each new request, so the
 * previous key is removed and a delete request is raised for it first.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Drawing;
using System.Collections;
using System.Drawing.Drawing2D;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;//This is being used for DLLimport-unmanaged
using System.Xml.Xsl;
using System.Xml.XPath;
using Microsoft.Win32;//For Registering the DLL
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using TickerPlant_Common;
using TickerPlant_Global;
using FennoRel;



namespace TickerPlant_UI
{
    public partial class CFrmGetQuotes : frmUIBaseAsync, IGeneralUIWindow
    {
        #region Fields
        /// <summary>
        /// Private delegate fields backing the public events declared below; each stays null until
        /// a handler is attached, and every place this file invokes one checks for null first.
        /// </summary>
        private m_objFillQuoteInfo im;
        private BcastDeleteRequest io;
        private m_objProcessListviewItem ip;
        private UIPictureChange iq;
        private MDIChildrenZOrderChange ir;
        private m_objDataNeededEvent it;
        private m_DelLinked iu;
        private m_DelUnlinked iv;
        private m_ProcessGetQuoteOnSymbolSearch iw;
        #endregion

        #region "Declarations"
        //Store the Scrip Key Details
        string m_strIndexName = "";
        /// <summary>
        /// Display strings start as empty strings rather than null, so reading one before any data
        /// is stored yields text instead of a null reference.
        /// </summary>
        string m_strFaceValue = "";
        string m_strPrickTick = "";
        string m_strIssuedCapital = "";
        string m_strFreezeQty = "";
        string m_strATP = "";
        string m_strOpenInterest = "";//To get OpenInterest Cmdty Group
        string m_strExchange = "";
        string m_strSymbol = "";
        string m_strInstrument = "";
        string m_strTradingType = "";
        string m_strOptionType = "";

        /// <summary>
        /// Most quote values come in pairs, an equity-feed string and a commodity-feed string, each
        /// with its own Color field; the Color fields have no initializer, so they hold Color.Empty
        /// until assigned.
        /// </summary>
        string m_strEqBidPrice = "";
        string m_strCmdtyBuyPrice = "";
        Color m_ColorEqBidPrice;
        Color m_ColorCmdtyBuyPrice;

        string m_strEqBidQty = "";
        string m_strCmdtyBuyQty = "";
        Color m_ColorEqBidQty;
        Color m_ColorCmdtyBuyQty;

        string m_strEqAskPrice = "";
        string m_strCmdtySellPrice = "";
        Color m_ColorEqAskPrice;
        Color m_ColorCmdtySellPrice;

        string m_strEqAskQty = "";
        string m_strCmdtySellQty = "";
        Color m_ColorEqAskQty;
        Color m_ColorCmdtySellQty;

        string m_strEqLTP = "";
        string m_strCmdtyLTP = "";
        Color m_ColorEqLTP;
        Color m_ColorCmdtyLTP;

        string m_strEqNetChange = "";
        string m_strCmdtyNetChange = "";
        Color m_ColorEqNetChange;
        Color m_ColorCmdtyNetChange;

        string m_strEqPrevClose = "";
        string m_strCmdtyPrevClose = "";
        string m_strPrevClose = "";

        string m_strEqPercentChange = "";
        string m_strCmdtyPercentChange = "";
        Color m_ColorEqPercentChange;
        Color m_ColorCmdtyPercentChange;

        string m_strEqOpen = "";
        string m_strCmdtyOpenPrice = "";
        Color m_ColorEqOpen;
        Color m_ColorCmdtyOpenPrice;

        string m_strEqHigh = "";
        string m_strCmdtyHighPrice = "";
        Color m_ColorEqHigh;
        Color m_ColorCmdtyHighPrice;

        string m_strEqLow = "";
        string m_strCmdtyLowPrice = "";
        Color m_ColorEqLow;
        Color m_ColorCmdtyLowPrice;

        string m_strEqWeek52LowPrice = "";
        Color m_ColorEqWeek52LowPrice;

        string m_strEqWeek52HighPrice = "";
        Color m_ColorEqWeek52HighPrice;

        string m_strEqLifeTimeLowPrice = "";
        Color m_ColorEqLifeTimeLowPrice;

        string m_strEqLifeTimeHighPrice = "";
        Color m_ColorEqLifeTimeHighPrice;

        string m_strCmdtyExpiryDate = "";
        string m_strCmdtyStrikePrice = "";

        string m_strVolume = "";
        string m_strTurnOver = "";

        string m_strCmdtyUnderLying = "";
        string m_strCmdtyMarketLot = "";
        string m_strMarketLot = "";

        string m_strOIOpen = "";
        string m_strOIHigh = "";
        string m_strOILow = "";

        string m_strCmdtyPriceQuoteUnit = "";
        string m_strCmdtyTradingUnit = "";
        string m_strCmdtyDeliveryUnit = "";

        string m_strCmdtyTenderStartDate = "";
        string m_strCmdtyTenderEndDate = "";

        string m_strCmdtyDeliveryStartDate = "";
        string m_strCmdtyDeliveryEndDate = "";

        string m_strCmdtyUnderLyingName = "";

        string m_strCmdtyContractStartDate = "";
        string m_strCmdtyContractEndDate = "";

        string m_strExpiryDate = "";
        string m_strSettlementDate = "";
        string m_strSettlementPrice = "";

        string m_strCmdyTotalTradedAmount = "";
        Color m_ColorCmdtyTotalTradedAmount;

        string m_strCmdyWeightedAveragePrice = "";
        Color m_ColorCmdyWeightedAveragePrice;

        string m_strCmdyLastTradeYieldRate = "";
        Color m_ColorCmdyLastTradeYieldRate;

        string m_strCmdyWeek52HighPrice = "";
        Color m_ColorCmdtyWeek52HighPrice;

        string m_strCmdyWeek52LowPrice = "";
        Color m_ColorCmdtyWeek52LowPrice;

        string m_strCmdyLifeTimeHighPrice = "";
        Color m_ColorCmdtyLifeTimeHighPrice;

        string m_strCmdyLifeTimeLowPrice = "";
        Color m_ColorCmdtyLifeTimeLowPrice;

        string m_strTullettBasicCode = "";
        Color m_ColorTullettBasicCode;

        string m_strTullettBasicCodeDescription = "";
        Color m_ColorTullettBasicCodeDescription;

        string m_strTullettLongDescription = "";
        Color m_ColorTullettLongDescription;

        string m_strTullettTenor = "";
        Color m_ColorTullettTenor;

        string m_strTullettExchangeSymbol = "";
        Color m_ColorTullettExchangeSymbol;

        string m_strTullettMarketGroup = "";
        Color m_ColorTullettMarketGroup;

        string m_strTullettMarketGroupDescription = "";
        Color m_ColorTullettMarketGroupDescription;

        string m_strTullettInstrumentCode = "";
        Color m_ColorTullettInstrumentCode;

        string m_strTullettInstrumentCodeDescription = "";
        Color m_ColorTullettInstrumentCodeDescription;

        string m_strTullettStub = "";
        Color m_ColorTullettStub;

        string m_strTullettStubDescription = "";
        Color m_ColorTullettStubDescription;

        string m_strTullettCurrencyCode = "";
        Color m_ColorTullettCurrencyCode;

        string m_strTullettCurrencyCodeDescription = "";
        Color m_ColorTullettCurrencyCodeDescription;

        string m_strTullettCountryCode = "";
        Color m_ColorTullettCountryCode;

        string m_strTullettCountryCodeDescription = "";
        Color m_ColorTullettCountryCodeDescription;

        string m_strTullettISIN = "";
        Color m_ColorTullettISIN;

        string m_strTullettCouponRate = "";
        Color m_ColorTullettCouponRate;

        string m_strTullettListingDate = "";
        Color m_ColorTullettListingDate;

        string m_strTullettMaturityDate = "";
        Color m_ColorTullettMaturityDate;

        string m_strTullettProductCode = "";
        Color m_ColorTullettProductCode;

        string m_strCmdtyYieldNetChange = "";
        Color m_ColorCmdtyYieldNetChange;

        string m_strCmdtyYieldPercentChange = "";
        Color m_ColorCmdtyYieldPercentChange;

        string m_strCmdtyYieldOpen = "";

        string m_strCmdtyYieldHigh = "";

        string m_strCmdtyYieldLow = "";

        string m_strCmdtyYieldClose = "";

        string m_strCmdtyYieldBid = "";
        Color m_ColorCmdtyYieldBid;

        string m_strCmdtyYieldAsk = "";
        Color m_ColorCmdtyYieldAsk;

        string m_strCmdtyLTY = "";
        Color m_ColorCmdtyLTY;

        string m_strCmdtyMidPrice = "";
        string m_strCmdtyMidYield = "";

        string m_strWAP = "";
        Color m_ColorWAP;

        string m_strWAY = "";
        Color m_ColorWAY;

        string m_strResDaysToMaturity = "";
        Color m_ColorResDaysToMaturity;

        string m_strSpreadOverGS = "";
        Color m_ColorSpreadOverGS;

        string m_strGSBaseYield = "";
        Color m_ColorGSBaseYield;

        string m_strChangeInOI = "";
        string m_strOIPercentChange = "";//To display OI %Change which is not in Symbl tab
        string m_strScripCode = "";
        string m_strGroupName = "";
        string m_strTenor = "";

        /// <summary>
        /// Keyed by instrument key string. Load shows a prompt title while it is empty, FormClosing
        /// calls DeInitializeGetQuote only when it holds entries, and DeInitializeGetQuote removes
        /// the current key from it.
        /// </summary>
        public Hashtable m_objTouchlineHash = new Hashtable();
        /// <summary>
        /// Key of the instrument currently shown, exposed through KeyInfo; DeInitializeGetQuote
        /// sends it as the only element of the delete request.
        /// </summary>
        string m_strKeyInfo = "";
        /// <summary>
        /// Reset to an empty string on every call to DeInitializeGetQuote, whether or not a delete
        /// request is raised.
        /// </summary>
        string m_strPrevKeyInfo = "";
        string m_strLTQ = "";
        string m_strTOValue = "";

        /// <summary>
        /// Used as the restore size and location when a workspace load opens this window maximized,
        /// so restoring gives a 257 by 386 window at the parent's origin.
        /// </summary>
        public Size m_objDefaultSize = new Size(257, 386);
        public Point m_objDefaultLocation = new Point(0, 0);

        private DataSet m_objDataSet = new DataSet();

        //Forex Group and GroupInfo
        private string[] m_strArrayForexGroupInfo = { "Price Quotes Info" };
        /// <summary>
        /// Each caption array lists row titles in display order for one market group. Captions are
        /// repeated across arrays rather than shared, so renaming a caption means editing every
        /// array that holds it.
        /// </summary>
        private string[] m_strArrayForexPriceQuotesInfo = {"LTP", "NetChg", "%Chg", "Bid", "Ask", "Open", "High", "Low", "Close", "52WkHigh", "52WkLow"
                                                          };

        //FIMMDA Group and GroupInfo
        private string[] m_strArrayFIMMDAPriceQuotesInfo = {"LTP", "NetChg", "%Chg", "Bid", "Ask", "Open", "High", "Low", "Close", "LTY", "52WkHigh", "52WkLow", 
                                                           "WAP", "WAY", "Tenor", "Spd Over GS", "GS Base Yield"};

        //BSEEquities Group and GroupInfo
        private string[] m_strArrayBSEEquitiesGroupInfo = { "Price Quotes Info", "Security Info"
                                                          };
        /// <summary>
        /// The two entries of the group array just above match this array and the next by name:
        /// price captions here, security captions next.
        /// </summary>
        private string[] m_strArrayBSEEquitiesPriceQuotesInfo = {"LTP", "NetChg", "%Chg", "Bid Qty", "Bid", "Ask", "Ask Qty", "Volume", "Open", "High", "Low", "Close", "ATP",
                                                               "LTQ", "52WkHigh", "52WkLow", "ScripCode", "GroupName", "LifeTimeHigh", "LifeTimeLow"};
        private string[] m_strArrayBSEEquitiesSecurityInfo = { "Market Lot", "Value(Mln)", "Face Value(Rs.)"
                                                          };
        //NSEEquities Group and GroupInfo
        private string[] m_strArrayNSEEquitiesGroupInfo = { "Price Quotes Info", "Security Info"
                                                          };
        private string[] m_strArrayNSEEquitiesPriceQuotesInfo = {"LTP", "NetChg", "%Chg", "Bid Qty", "Bid", "Ask", "Ask Qty", "Volume", "Open", "High", "Low", "Close", 
                                                               "ATP", "52WkHigh", "52WkLow", "LifeTimeHigh", "LifeTimeLow"};
        private string[] m_strArrayNSEEquitiesSecurityInfo = { "Market Lot", "Price Tick(Rs.)", "Issued Cap(Qty)", "Qty Freeze(%)", "Face Value(Rs.)",
                                                               "Turnover(Crs.)"};

        //MCX_SX Group and GroupInfo
        private string[] m_strArrayMCXSEEquitiesGroupInfo = { "Price Quotes Info", "Security Info"
                                                          };
        private string[] m_strArrayMCXSEEquitiesPriceQuotesInfo = {"LTP", "NetChg", "%Chg", "Bid Qty", "Bid", "Ask", "Ask Qty", "Volume", "Open", "High", "Low", "Close", 
                                                               "ATP", "52WkHigh", "52WkLow"};
        private string[] m_strArrayMCXSEEquitiesSecurityInfo = { "Market Lot", "Price Tick(Rs.)", "Issued Cap(Qty)", "Qty Freeze(%)", "Face Value(Rs.)",
                                                               "Turnover(Crs.)"};

        //CCIL (RBI NDS OM)
        private string[] m_strArrayCCILRBINDSOMGroupInfo = { "Price Quotes Info"};
        private string[] m_strArrayCCILRBINDSOMPriceQuotesInfo = {"LTP", "NetChg", "%Chg", "Bid Qty(Crs.)", "Bid", "Ask", "Ask Qty(Crs.)", "TTA(Crs.)", "Open", "High", "Low", 
                                                               "Close", "ATP", "LTQ", "LTY", "WAY"};

        //Cmdty Group and GroupInfo
        private string[] m_strArrayCmdtyGroupInfo = { "Price Quotes Info", "Open Interest Info", "Contract Info", "Units"
                                                          };
        /// <summary>
        /// This array and the next hold the same fourteen captions in the same order; they are
        /// separate objects, so an edit to one does not carry over to the other.
        /// </summary>
        private string[] m_strArrayMCXCmdtyPriceQuotesInfo = {"LTP", "NetChg", "%Chg", "Bid Qty", "Bid", "Ask", "Ask Qty", "Open", "High", "Low", "Close", "ATP",
                                                               "LTQ", "Settlement Price"};
         private string[] m_strArrayACECmdtyPriceQuotesInfo = {"LTP", "NetChg", "%Chg", "Bid Qty", "Bid", "Ask", "Ask Qty", "Open", "High", "Low", "Close", "ATP", 
                                                               "LTQ", "Settlement Price"};
        /// <summary>
        /// The same first twelve captions as the two arrays above, without LTQ and Settlement
        /// Price.
        /// </summary>
        private string[] m_strArrayCmdtyPriceQuotesInfo = {"LTP", "NetChg", "%Chg", "Bid Qty", "Bid", "Ask", "Ask Qty", "Open", "High", "Low", "Close", "ATP"
                                                          };
        /// <summary>
        /// Eight open-interest captions, matching the second entry of the commodity group array
        /// above.
        /// </summary>
        private string[] m_strArrayCmdtyOpenInterestInfo = {"Contracts Traded", "Turnover(Crs.)", "OI", "Change in OI", "OI %Change", "OI Open", "OI High", "OI Low"};
        private string[] m_stArrayCmdtyContractInfo = { "Descr.", "Inst.Name", "Expiry Date", "Price Tick(Rs.)", "Option Type", "Stk Price", "Market Lot", "Contract SD",
                                                        "Contract ED", "Tender SD", "Tender ED", "Delivery SD", "Delivery ED", "Settlement Date"};
        private string[] m_strArrayCmdtyUnitInfo = { "Price Quote", "Trading", "Delivery"};

        //TULLETT Group and GroupInfo
        private string[] m_strArrayTULLETTGroup = {"LTP", "NetChg", "%Chg", "Bid", "Ask", "Mid Price", "Open Price", "High Price", "Low Price", "Close Price", 
                                                    "LTY", "NetChg Yield", "%Chg Yield", "Bid Yield", "Ask Yield", "Mid Yield", "Open Yield", "High Yield",
                                                    "Low Yield", "Close Yield", ""};

        /// <summary>
        /// Descriptive and reference captions shown alongside the price and yield captions of the
        /// array just above.
        /// </summary>
        private string[] m_strArrayTULLETTParallelGroup = { "Exch.Symbol", "MarketGroup", "MarketGroupDescr.", "InstrumentCode", "InstrumentCodeDescr.", "Stub", "StubDescr.", "BasisCode", "BasisCodeDescr.", "ProductCode", "Descr.", 
                                                            "Tenor", "Listing Date", "Maturity Date", "CountryCode", "CountryCodeDescr.", "CurrencyCode", "CurrencyCodeDescr.", "Coupon Rate", "ISIN"
                                                         };

        //BSEEquity Group and GroupInfo
        private string[] m_strArrayBSEEquityGroup = { "LTP", "NetChg", "%Chg", "Bid Qty", "Bid", "Ask", "Ask Qty", "Volume", "Open", "High", "Low", "Close", "ATP",
                                                      "LTQ", "52WkHigh", "52WkLow", "LifeTimeHigh", "LifeTimeLow", "ScripCode", "GroupName", "Market Lot", "Value(Mln)"};

        //NSEEquity Group and GroupInfo
        private string[] m_strArrayNSEEquityGroup = { "LTP", "NetChg", "%Chg", "Bid Qty", "Bid", "Ask", "Ask Qty", "Volume", "Open", "High", "Low", "Close",
                                                      "ATP", "52WkHigh", "LifeTimeHigh", "LifeTimeLow", "52WkLow", "ScripCode", "GroupName", 
                                                      "Market Lot", "Price Tick(Rs.)", "Issued Cap(Qty)", "Qty Freeze(%)", "Face Value(Rs.)", "Turnover(Crs.)"};

        //Commodity Group and GroupInfo
        private string[] m_strArrayCommodityGroup = { "LTP", "NetChg", "%Chg", "Bid Qty", "Bid", "Ask", "Ask Qty", "Open", "High", "Low", "Close", "ATP",
                                                      "Open Interest Info", "Contracts Traded", "Turnover(Crs.)", "OI", "Change in OI", "OI %Change"
                                                    };
        private string[] m_strArrayMCXCommodityGroup = {"LTP", "NetChg", "%Chg", "Bid Qty", "Bid", "Ask", "Ask Qty", "Open", "High", "Low", "Close", "ATP",
                                                      "LTQ","Settlement Price", "Contracts Traded", "Turnover(Crs.)", "OI", "Change in OI", "OI %Change"
                                                    };

        /// <summary>
        /// Same captions as the array just above; the trailing comma after the last entry is valid
        /// C# and adds no element.
        /// </summary>
        private string[] m_strArrayICEXGroup = {"LTP", "NetChg", "%Chg", "Bid Qty", "Bid", "Ask", "Ask Qty", "Open", "High", "Low", "Close", "ATP",
                                                      "LTQ","Settlement Price", "Contracts Traded", "Turnover(Crs.)", "OI", "Change in OI", "OI %Change",
                                                    };

        //CCIL Group and GroupInfo
        private string[] m_strArrayCCILGroup = { "LTP", "NetChg", "%Chg", "Bid Qty(Crs.)", "Bid", "Ask", "Ask Qty(Crs.)", "TTA(Crs.)", "Open", "High", "Low", "Close",
                                                      "ATP", "LTQ", "LTY" };

        //CCIL Instrument Group Multiple Instruments
        private string[] m_strArrayCCILInstrumentGroup = { "LTP", "NetChg", "%Chg", "Bid Qty(Crs.)", "Bid", "Ask", "Ask Qty(Crs.)", "TTA(Crs.)", "Open", "High", "Low", "Close",
                                                      "LTQ", "LTY", "WAY" };

        //FIMMDA Group
        private string[] m_strArrayFIMMDAGroup = { "LTP", "NetChg", "%Chg", "Bid", "Ask", "Open", "High", "Low", "Close", "LTY", "52WkHigh", "52WkLow",
                                                    "WAP", "WAY", "Tenor", "Spd Over GS", "GS Base Yield"};

        //Forex Group
        private string[] m_strArrayFOREXGroup = { "LTP", "NetChg", "%Chg", "Bid", "Ask", "Open", "High", "Low", "Close", "52WkHigh", "52WkLow"};

        /// <summary>
        /// Combines contract captions with the three unit captions. Contract ED comes before
        /// Contract SD here, the reverse of the contract-info array above, so code that pairs these
        /// arrays by position must allow for that.
        /// </summary>
        private string[] m_strArrayContractGroup = {"Descr.", "Inst. Name", "Expiry", "Price Tick(Rs.)", "Option Type", "Stk Price", "Market Lot", "Contract ED", "Contract SD", 
                                                     "Tender SD", "Tender ED", "Delivery SD", "Delivery ED", "Price Quote", "Trading", "Delivery"};
        #endregion

        #region "Constructor"
        /// <summary>
        /// The constructor builds the designer controls first, so the symbol search panel exists
        /// before its event is subscribed and before it is hidden.
        /// </summary>
        public CFrmGetQuotes()
        {
            InitializeComponent();

            //22Jul2010
            m_objLorvaDexPanelSymblSearch.m_EventDataProcess += new CTickerPlantPanelSymblSearch.m_DelDataProcess(m_objLorvaDexPanelSymblSearch_m_EventDataProcess);

            frmUIBase.ShiftDropDownToThis(this);
            // The static count rises here and falls in FrmGetQuote1_FormClosing, so it counts
            // windows constructed and not yet closed; setting InstanceCount directly overrides it.
            m_nInstanceCount++;
            // Captured after InitializeComponent so it holds the designer size; FrmGetQuote1_Load
            // captures it again once the form is shown.
            m_objSavedWindowSize = this.Size;

            // Starts hidden. Load only sets the menu item's check from m_bIsSymblSrchPanelVisible.
            m_PanelSymbolSrch.Visible = false;//22Jul2010
        }
        #endregion

        #region "Events and Delegates"
        #region get quote Updation
        /// <summary>
        /// MethodImplOptions.Synchronized locks the window instance for each accessor, so
        /// concurrent add and remove calls cannot lose a handler while the delegate is being
        /// combined or removed.
        /// </summary>
        public event m_objFillQuoteInfo m_eventFillQuoteInfo
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { im += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { im -= value; }
        }
        /// <summary>
        /// Raised by DeInitializeGetQuote with a one-element key array and a count of 1, and only
        /// when m_objTouchlineHash is not empty.
        /// </summary>
        public event BcastDeleteRequest BcastDeleteRequestevent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { io += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { io -= value; }
        }
        #endregion

        #region Close Window

        public event m_objProcessListviewItem m_eventProcessListviewItem
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ip += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ip -= value; }
        }

        #endregion

        #region "Picture box declaration"

        public event UIPictureChange OnUIPictureChangeEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { iq += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { iq -= value; }
        }
        /// <summary>
        /// Raised from FrmGetQuote1_FormClosing with this window as the argument, after the window
        /// has dropped its instrument.
        /// </summary>
        public event MDIChildrenZOrderChange MDIChildrenZOrderChangeEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { ir += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { ir -= value; }
        }

        #endregion

        #region "No data came for particular Quote Request"
        /// <summary>
        /// Raised by DataNeededForGetQuote with this window, the requested key and the caller's
        /// data object.
        /// </summary>
        public event m_objDataNeededEvent m_eventProcessGetQuoteInfo
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { it += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { it -= value; }
        }
        #endregion

        #region "Linked Unlinked"
        /// <summary>
        /// Raised from FrmGetQuote1_Load when IsLinkGetQuotes is true.
        /// </summary>
        public event m_DelLinked m_eventLinked
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { iu += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { iu -= value; }
        }
        /// <summary>
        /// Raised from FrmGetQuote1_FormClosing on every close that reaches the handler, with no
        /// check of IsLinkGetQuotes.
        /// </summary>
        public event m_DelUnlinked m_eventUnlinked
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { iv += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { iv -= value; }
        }
        #endregion

        #region "Symbol Search GetQuote"
        public event m_ProcessGetQuoteOnSymbolSearch m_eventProcessGetQuoteOnSymbolSearch
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { iw += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { iw -= value; }
        }
        #endregion
        #endregion

        #region Getter & Setter
        /// <summary>
        /// Static, so it reads and writes the count shared by all quote windows, not a per-window
        /// value.
        /// </summary>
        public static int InstanceCount
        {
            set
            {
                m_nInstanceCount = value;
            }
            get
            {
                return m_nInstanceCount;
            }
        }

        public Color EvenRow
        {
            set
            {
                m_EvenRowColor = value;
            }
            get
            {
                return m_EvenRowColor;
            }
        }

        public Color OddRow
        {
            set
            {
                m_OddRowColor = value;
            }
            get
            {
                return m_OddRowColor;
            }
        }

        /// <summary>
        /// Declared with the same name as the inherited Control.ForeColor. Code holding a
        /// CFrmGetQuotes reference reaches this field-backed value, while code holding a Control or
        /// Form reference reaches the base property and the control's real text color.
        /// </summary>
        public Color ForeColor
        {
            set
            {
                m_ForeColor = value;
            }
            get
            {
                return m_ForeColor;
            }
        }

        public string KeyInfo
        {
            set
            {
                m_strKeyInfo = value;
            }
            get
            {
                return m_strKeyInfo;
            }
        }

        /// <summary>
        /// DataNeededForGetQuote also writes the backing field, but only for a positive contract
        /// type and only when a data-needed handler is attached.
        /// </summary>
        public int ContractTypeInfo
        {
            set
            {
                m_nContractTypeInfo = value;
            }
            get
            {
                return m_nContractTypeInfo;
            }
        }

        /// <summary>
        /// SetAttributes copies this value into the title menu item's checked state; Load then uses
        /// that checked state to decide whether to show the prompt title.
        /// </summary>
        public bool IsTitleBarVisible
        {
            get
            {
                return m_bIsTitileVisible;
            }
            set
            {
                m_bIsTitileVisible = value;
            }
        }

        public Color ColumnHeaderForeColor
        {
            set
            {
                m_ColumnHeaderForeColor = value;
            }
            get
            {
                return m_ColumnHeaderForeColor;
            }
        }

        public Color ColumnHeaderBackColor
        {
            set
            {
                m_ColumnHeaderBackColor = value;
            }
            get
            {
                return m_ColumnHeaderBackColor;
            }
        }

        /// <summary>
        /// Read in FrmGetQuote1_Load to decide whether to raise m_eventLinked.
        /// </summary>
        public bool IsLinkGetQuotes
        {
            set
            {
                m_bIsLinkGetQuotes = value;
            }
            get
            {
                return m_bIsLinkGetQuotes;
            }
        }

        /// <summary>
        /// Read in FrmGetQuote1_Load to set the symbol search menu item's check, not the panel's
        /// visibility.
        /// </summary>
        public bool IsSymblSrchPanelVisible
        {
            set
            {
                m_bIsSymblSrchPanelVisible = value;
            }
            get
            {
                return m_bIsSymblSrchPanelVisible;
            }
        }
        #endregion

        #region "Methods"
        #region IGeneralFeed Interface Implementation
        /// <summary>
        /// Returns the same fixed name as GetGetQuoteString, so both identify this window type and
        /// neither depends on the instance.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmGetQuotes";
        }
        /// <summary>
        /// Bounds includes the border and title bar and is in the parent's coordinates, the MDI
        /// client area when the form is an MDI child.
        /// </summary>
        public Rectangle GetWindowRectangle()
        {
            return this.Bounds;
        }

        public FormWindowState GetWindowState()
        {
            return this.WindowState;
        }
        #endregion
        #region Initial section
        public static string GetGetQuoteString()
        {
            return "CFrmGetQuotes";
        }

        /// <summary>
        /// Load either applies saved settings through SetAttributes or follows the
        /// workspace-restore path, then clears the workspace flag and, if the window is linked,
        /// raises m_eventLinked.
        /// </summary>
        private void FrmGetQuote1_Load(object sender, EventArgs e)
        {
            m_ListViewGetQuotes.GridLines = false;
            this.ContextMenuStrip = m_ContextMenuStrip;
            // Captured again here because the size can change between construction and the first
            // show.
            m_objSavedWindowSize = this.Size;

            // The prompt title appears only when no instrument is tracked and the title menu item
            // is checked; otherwise the title is left as it is.
            if ((m_objTouchlineHash.Count == 0) && (m_ToolStripMenuItemTitle.Checked))
            {
                this.Text = "GetQuote : " + "Please Select a Scrip from QuickWatch to view GetQuotes";
            }

            // A normal open reads settings through SetAttributes. A workspace restore skips it and
            // relies on values already placed in the window's fields.
            if (!CheckWorkSpaceLoad)
            {
                SetAttributes();
            }
            else
            {
                // For a maximized restore, the stored restore bounds are replaced with the default
                // 257 by 386 size at the origin.
                if (m_bMaximize)
                {
                    m_objRestoreSize = m_objDefaultSize;
                    m_objLocation = m_objDefaultLocation;
                }

                //to solve the Windows Form Invoker error
                //Commodity GetQuotes Window
                if (m_nSegmentId == (int)ENUM_SEGMENT_ID.COMMODITY && m_nInstrumentType == (int)ENUM_INSTRUMENT_FEED.FUTURE)
                {
                    m_CallbackDelegate DelCallBack = new m_CallbackDelegate(this.FormAndProcessRequest);
                    // BeginInvoke queues FormAndProcessRequest on this window's message loop, so
                    // it runs after Load returns instead of inside it; only commodity future
                    // windows do this.
                    this.BeginInvoke(DelCallBack);
                }
            }
            // Cleared after use so a later Load takes the SetAttributes path unless the flag is
            // set again first.
            CheckWorkSpaceLoad = false;//Change it back to false
            if (m_bIsLinkGetQuotes)
            {
                if (iu != null)
                    iu(this);
            }
            m_ToolStripMenuItemSymbolSearch.Checked = m_bIsSymblSrchPanelVisible;//22Jul2010
        }

        //21Jul2010 form closing event
        public void FrmGetQuote1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The count drops before any cleanup or handler runs, so a handler that reads
            // InstanceCount sees it without this window.
            m_nInstanceCount--;
            // An empty hash means nothing is subscribed, so cleanup and the delete request are
            // skipped.
            if (m_objTouchlineHash.Count > 0)
            {
                DeInitializeGetQuote();
            }

            // The z-order and unlinked notifications follow cleanup, so listeners see the window
            // with its list view already cleared.
            if (ir != null)
                ir(this);

            if (iv != null)
                iv(this);
        }

        /// <summary>
        /// Drops the current instrument. The current key goes into a one-element array and the
        /// previous key is cleared. If a delete handler is attached and the hash is not empty, the
        /// key is removed from the hash, the handler gets the array with count 1, and the cached
        /// scrip data is released. The list view is always cleared and resized.
        /// </summary>
        private void DeInitializeGetQuote()
        {
            int nContractCount = 1;
            string[] MultipleKeys = new string[nContractCount];
            // ToString on a string returns the same value; if KeyInfo was set to null, this line
            // throws a NullReferenceException before any cleanup.
            MultipleKeys[0] = this.m_strKeyInfo.ToString();
            m_strPrevKeyInfo = "";

            // With no delete handler attached, the key stays in m_objTouchlineHash, so a later
            // close still finds entries and calls this method again.
            if ((io != null) && (m_objTouchlineHash.Count != 0))
            {
                // Hashtable.Remove does nothing when the key is absent, so a key that was never
                // added leaves the hash unchanged but the delete request is still raised.
                m_objTouchlineHash.Remove(MultipleKeys[0]);
                io(MultipleKeys, 1);
                m_objGetQuoteScripDataInfo = null;
            }

            // ListView.Clear removes columns as well as items, so the next fill has to rebuild the
            // columns.
            m_ListViewGetQuotes.Clear();
            // Reset to 174 by 328 together with l_bResized, so the next fill starts from the
            // unresized layout.
            m_ListViewGetQuotes.Size = new System.Drawing.Size(174, 328);
            l_bResized = false;
            this.Clear();
        }

        /// <summary>
        /// Public entry point to the same cleanup, for callers outside the form.
        /// </summary>
        public void GetQuoteDeInitialize()
        {
            DeInitializeGetQuote();
        }

        /// <summary>
        /// Column settings are read only when m_objColumnInfo is still null, so later calls keep
        /// the first set read. Visual settings come from the workspace copy when VisualSettings is
        /// set; otherwise they are read fresh, stored as the workspace copy and applied.
        /// </summary>
        public void SetAttributes()
        {
            this.Tag = "Get Quotes";
            if (m_objColumnInfo == null)
            {
                m_objColumnInfo = new CUIColumnInfo();
                this.ReadWebUISettings(this.Name, ref m_objColumnInfo);
            }

            this.ContextMenuStrip = m_ContextMenuStrip;
            m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
            m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

            if (VisualSettings != null)
            {
                // objTemp is just another name for the workspace settings and adds no separate
                // state.
                CVisualSettingStructure objTemp = m_objVisualSettingWorkSpace;
                SetVisualSetting(objTemp);
            }
            else
            {
                m_objVisualSetting = new CVisualSettingStructure();
                this.ReadWebVisualSettings(this.Name, ref m_objVisualSetting);

                m_objVisualSettingWorkSpace = m_objVisualSetting;
                this.SetVisualSetting(m_objVisualSetting);
            }

            m_TxtBoxLabel.Text = m_strLabel;
            m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
        }

        /// <summary>
        /// The previous instrument is always dropped first, even when no handler is attached, so
        /// the window is left empty in that case. A contract type of 0 or below keeps the earlier
        /// m_nContractTypeInfo; for example, passing 0 after 3 leaves it at 3 before the handler
        /// gets the key and data object.
        /// </summary>
        public void DataNeededForGetQuote(string f_strKey, int f_nContractType,object f_objDataInfo)
        {
            DeInitializeGetQuote();
            if (it != null)
            {
                if (f_nContractType > 0)
                {
                    m_nContractTypeInfo = f_nContractType;
                }

                it(this, f_strKey, f_objDataInfo);
            }
        }
        #endregion
        #endregion
    }
}
