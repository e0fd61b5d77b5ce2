/*
 * Computes a correlation and a hedge ratio between a base security and a base instrument from two
 * price series that start at a chosen base date. It then works out the signed number of instrument
 * contracts that offsets a given quantity of the security. The two scrips arrive through
 * ShowInfoFromQuickWatch, the date through the calendar button and the quantity through a
 * digit-filtered box. Apply starts a request chain: the first callback keeps the security series
 * and requests the instrument series, and the second callback computes the results. The flags
 * m_bRequstType, m_bSetFlage and CheckWorkSpace steer that chain, and most handlers reset the
 * shared statistics fields before a new run.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing.Printing;
using System.Drawing;
using System.Text;
using System.Data;
using TickerPlant_Common;
using TickerPlant_Global;
using FennoRel;
using TorveZo;

//MCX
using TickerPlant_MCX;

//NCDEX
using TickerPlant_NCDEX;


using System.Diagnostics;



namespace TickerPlant_UI
{
    /// <summary>
    /// This class is used to create the Hedge Ratio Calculator window.
    /// </summary>
    /// 
    public partial class FrmHedgeRatioCalculator : frmUIBaseAsync
    {
        #region variables
        /// <summary>
        /// Maximum number of characters the quantity box accepts for digits. The key filter raises
        /// it to 6 after a minus sign and sets it back to 5 when it blocks a key.
        /// </summary>
        public int m_nTextBoxLength = 5;
        
        public delegate void m_DelLinked(Form m_objForm);

        public delegate void m_DelUnlinked(Form m_objForm);

        /// <summary>
        /// Becomes the form's Tag, which the title menu toggle copies back into the caption. It is
        /// also the caption of the pop-up messages.
        /// </summary>
        private const string m_strFormTitle = "Hedge Ratio Calculator";
        private const short INFOFEED_HEDGE_RATIO_CALC_WIDTH = 399;
        private const short INFOFEED_HEDGE_RATIO_CALC_HEIGHT = 394;
        public string m_dtselecteddate = "";

        /// <summary>
        /// Holds the moment of the last calendar pick. It is used to reject future dates and to
        /// count how many days back the base date lies.
        /// </summary>
        private DateTime l_dtTodaysDate = new DateTime();      

        /// <summary>
        /// Product of the two standard deviations, kept as a boxed object and turned back into a
        /// number with Convert.ToInt64 when the covariance is divided by it.
        /// </summary>
        public object m_nTempMulValue = 0;
        public string m_strFormName = "LorvaDex_CorpPlus_HedgeRatioCalculator";
        /// <summary>
        /// Receives the server response through RaiseBaseEvent. ProcessFunctionAsync and
        /// CallBackOnMainThread both lock on it, so the two sections that touch it do not run at
        /// the same time.
        /// </summary>
        private DataSet m_objDataSet = new DataSet();
        private ArrayList m_ArrayList = new ArrayList();
        private ArrayList m_ArrayListCheck = new ArrayList();
        private string m_strArrlistItem = "";
        private string m_strFontNamePainting = "Tahoma";
        private float m_nFontSizePainting = 8.25f;
        private string m_strFooterPrintPreviewText = "";
        /// <summary>
        /// l_strFilter1 and l_strFilter2 hold the key=value prefixes for the security and the
        /// instrument picked in this session. l_strFilter is the last full filter that was sent.
        /// </summary>
        private string l_strFilter1 = "";
        private string l_strFilter2 = "";
        private string l_strFilter = "";
        /// <summary>
        /// Text of the last calendar pick. After a pick it is overwritten with the parsed date,
        /// even when the pick was rejected.
        /// </summary>
        public string m_strSelectedBaseDate = "";
        private int m_nCurrentFont;

        /// <summary>
        /// Price rows for the security, the X series; the second callback adds the X_EX and X_EX2
        /// columns to this table.
        /// </summary>
        public DataTable l_DataTableFinYear = new DataTable();
        /// <summary>
        /// Price rows for the instrument, the Y series, taken from the second response; this table
        /// gains the Y_EY and Y_EY2 columns.
        /// </summary>
        public DataTable l_DataTableFinYear1 = new DataTable();
        /// <summary>
        /// A second copy of the security rows, which holds the per-row product of the two
        /// deviations.
        /// </summary>
        public DataTable l_DataTableForCorrelation = new DataTable();

        #region Variable Declaration For Spread Sheet
        /// <summary>
        /// Size copied into m_objRestoreSize when a workspace window is reloaded.
        /// </summary>
        public Size m_objDefaultSize = new Size(399, 403);
        public Point m_objDefaultLocation = new Point(0, 0);

        private ToolTip m_objToolTip = new ToolTip(); // Tool tip related to scrips
        public bool m_bExactmatch = true; //For Expiry Dates.
        private bool m_IsChanged = true;
        /// <summary>
        /// Expiry values in seconds from the 1970 reference. They come from ShowInfoFromQuickWatch
        /// or a restored workspace, and FillFilterCriteria sends them and may replace them with an
        /// entry of the expiry list.
        /// </summary>
        private int m_nExpiryDateSecurity = 1;
        private int m_nExpiryDateInstrument = 1;
        private int m_nToFinYear = -1;
        public string m_strExpiryDateSecurity = "";
        public string m_strExpiryDateInstrument = "";
        /// <summary>
        /// Price multipliers for the security and the instrument; both are 1 until a pick supplies
        /// them. They scale the portfolio value and the per-contract value in the contract count.
        /// </summary>
        public int m_nPriceMultiplier = 1;
        public int m_nPriceMultiplierInst = 1;
        #endregion

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor of class FrmHedgeRatioCalculator
        /// </summary>
        /// 
        public FrmHedgeRatioCalculator()
        {
            InitializeComponent();
            m_objMREMCXFAOScrip = 1;

            // Recorded so that the title and float menu toggles can restore or update the window
            // size.
            m_objWindowDefaultSize = this.Size;
        }
        #endregion

        /// <summary>
        /// Function    : LorvaDex_CorpPlus_HedgeRatioCalculator_Load
        /// Return Type : void
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        #region Event handlers
        #region Load
        private void LorvaDex_CorpPlus_HedgeRatioCalculator_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Appends a space and the U+2122 character to the caption. ProcessWebRequest later
                // rewrites the caption without it when the title is visible.
                this.Text += " \U00002122";

                m_objWindowDefaultSize = this.Size;

                // A fresh window only applies the saved visual settings. A window rebuilt from a
                // workspace instead restores its fields from the properties the workspace loader
                // set.
                if (CheckWorkSpaceLoad == false)
                {
                    SetAttributes();
                }
                else
                {
                    if (IsLabelVisible == true)
                    {
                        m_PanelHeader.Size = new System.Drawing.Size(399, 339);
                    }
                    else
                    {
                        // With the label hidden, the panel also takes the label strip's height,
                        // as the label menu toggle does.
                        m_PanelHeader.Size = new System.Drawing.Size(399, 339 + m_PanelLabel.Height);
                    }
                    this.m_nContractTypeInsrument = this.ContractTypeInstrument;
                    this.m_nContractTypeSecurity = this.ContractTypeSecurity;

                    m_objRestoreSize = m_objDefaultSize;

                    // Restores the quantity and both lots, then shows the quantity and base date
                    // in their boxes. Setting the quantity text raises TextChanged, which parses
                    // it back into the same field.
                    m_nQuntityToHedge = QuntityToHedge;
                    m_nMarketAllotInsturument = MarketLotInstrument;
                    m_nMarketAllotSecurity = MarketLotSecurity;
                    m_txtQuntityToHedge.Text = m_nQuntityToHedge.ToString();
                    m_txtBoxBaseDate.Text =BaseDateValue;

                    // Resets the request chain so that the next request is built for the security
                    // side.
                    m_bRequstType = false;
                    m_bSetFlage = false;
                 
                    // Fetches both expiry lists through m_objMCXFAOScripInfo for every restored
                    // window, whatever the segment code. This needs the helper and the two lists
                    // that FillValuesFromWorkSplace creates; a null reference lands in the catch
                    // below. A result of -1 is only logged.
                    if (m_objMCXFAOScripInfo.GetExpiryDates(m_strSymbolNameSecurity, m_bExactmatch, "", ref f_nArrayExpiryDatesSecurity) == -1)
                    {
                        CErrorLog.WriteLog("MCXScripInfo.cs", "GetExpiryDates()", "GetExpiryDates() Failed.", 6);
                    }
                    if (m_objMCXFAOScripInfo.GetExpiryDates(m_strSymbolNameInstrument, m_bExactmatch, "", ref f_nArrayExpiryDatesInstrument) == -1)
                    {
                        CErrorLog.WriteLog("MCXScripInfo.cs", "GetExpiryDates()", "GetExpiryDates() Failed.", 6);
                    }
                    // Clears the load flag, so any later Load takes the fresh-window path.
                    CheckWorkSpaceLoad = false;
                }
            }
            catch (Exception ex)
            {
                // Errors from either path are logged at level 3, and the handler returns normally.
                CErrorLog.WriteLog("FrmHedgeRatioCalculator", "FrmFairValueCalculator_Load()", ex.Message, 3);

            }
        }
        #endregion Load
        #endregion Event handlers
        #region Get Window Name

        /// <summary>
        /// Function    : GetHedgeRatioCalculatorString
        /// Return Type : string
        /// </summary>
        /// 
        public static string GetHedgeRatioCalculatorString()
        {
            // Both static methods return the same class-name string.
            return ("FrmHedgeRatioCalculator");
        }

        /// <summary>
        /// Function    : GetWindowName
        /// Return Type : string
        /// </summary>
        /// 
        public static string GetWindowName()
        {
            return ("FrmHedgeRatioCalculator");
        }
        
        #endregion Get Window Name

        public bool IsLinkTimeSales
        {
            get
            {
                return m_bIsLinkTimeSales;
            }
            set
            {
                m_bIsLinkTimeSales = value;
            }
        }

        /// <summary>
        /// Link events. FormClosing raises m_eventUnlinked with this form when a handler is
        /// attached.
        /// </summary>
        public event m_DelLinked m_eventLinked;
        public event m_DelUnlinked m_eventUnlinked;


        #region Data Variables
        public bool m_bIsLinkTimeSales = false;
        public string m_strSymbolNameSecurity = "";
        public string m_strSymbolNameInstrument = "";
        public int m_nSegmentId = 0;
        public int m_nInstrumentType = 0;
        public int m_nFTCode = 0;
        private int m_nGroupSecCode = 0;
        private int m_nSecCode = 0;
        private int m_nHouseCode = 0;
        #endregion

        #region Properties
        public string SymbolNameSecurity
        {
            get
            {
                return m_strSymbolNameSecurity;
            }
            set
            {
                m_strSymbolNameSecurity = value;
            }
        }
        public string SymbolNameInstrument
        {
            get
            {
                return m_strSymbolNameInstrument;
            }
            set
            {
                m_strSymbolNameInstrument = value;
            }
        }

        public int SegmentId
        {
            get
            {
                return m_nSegmentId;
            }
            set
            {
                m_nSegmentId = value;
            }
        }

        public int InstrumentType
        {
            get
            {
                return m_nInstrumentType;
            }
            set
            {
                m_nInstrumentType = value;
            }
        }

        /// <summary>
        /// Each of the four code setters zeroes the other three, so after any setter call at most
        /// one of FTCode, GroupSecCode, SecCode and HouseCode is non-zero. Direct field writes, as
        /// in ShowInfoFromQuickWatch, do not clear the others.
        /// </summary>
        public int FTCode
        {
            get
            {
                return m_nFTCode;
            }
            set
            {
                m_nFTCode = value;
                m_nGroupSecCode = 0;
                m_nHouseCode = 0;
                m_nSecCode = 0;
            }
        }
        public int GroupSecCode
        {
            get
            {
                return m_nGroupSecCode;
            }
            set
            {
                m_nGroupSecCode = value;
                m_nFTCode = 0;
                m_nHouseCode = 0;
                m_nSecCode = 0;
            }
        }
        public int SecCode
        {
            get
            {
                return m_nSecCode;
            }
            set
            {
                m_nSecCode = value;
                m_nFTCode = 0;
                m_nHouseCode = 0;
                m_nGroupSecCode = 0;
            }
        }
        public int HouseCode
        {
            get
            {
                return m_nHouseCode;
            }
            set
            {
                m_nHouseCode = value;
                m_nFTCode = 0;
                m_nGroupSecCode = 0;
                m_nSecCode = 0;
            }
        }

        /// <summary>
        /// BaseSecurity and BaseInstrument hold the key=value filter prefixes, not display text.
        /// FillFilterCriteria uses them on the workspace path, and GetKeyCollection returns them.
        /// </summary>
        public string BaseSecurity
        {
            get
            {
                return m_strBaseSecurity;
            }
            set
            {
                m_strBaseSecurity = value;
            }
        }

        public string BaseInstrument
        {
            get
            {
                return m_strBaseInstrument;
            }
            set
            {
                m_strBaseInstrument = value;
            }
        }
         public string Finance
        {
            get
            {
                return m_strFinance;
            }
            set
            {
                m_strFinance = value;
            }
        }

        /// <summary>
        /// When set, FillFilterCriteria rebuilds the expiry and the display text from the restored
        /// lists instead of using the session filters. Calendar picks, Clear, the Apply chain and
        /// quick-watch picks reset it.
        /// </summary>
        public bool CheckWorkSpace
        {
            get
            {
                return m_IsCheckWorkSpace;
            }
            set
            {
                m_IsCheckWorkSpace = value;
            }
        }
        public string Currency
        {
            get
            {
                return m_strCurrency;
            }
            set
            {
                m_strCurrency = value;
            }
        }
        public int ExpiryDateSecurity
        {
            get
            {
                return m_nExpiryDateSecurity;
            }
            set
            {
                m_nExpiryDateSecurity = value;
            }
        }
        public int ExpiryDateInstrument
        {
            get
            {
                return m_nExpiryDateInstrument;
            }
            set
            {
                m_nExpiryDateInstrument = value;
            }
        }
        public int ToFinYear
        {
            get
            {
                return m_nToFinYear;
            }
            set
            {
                m_nToFinYear = value;
            }
        }


        public int MarketLotInstrument
        {
            get
            {
                return m_nMarketAllotInsturument;
            }
            set
            {
                m_nMarketAllotInsturument = value;
            }
        }

        public int MarketLotSecurity
        {
            get
            {
                return m_nMarketAllotSecurity;
            }
            set
            {
                m_nMarketAllotSecurity = value;
            }
        }

        /// <summary>
        /// Mirrors the quantity box: the box's TextChanged handler writes through this property,
        /// and the workspace path reads it back.
        /// </summary>
        public int QuntityToHedge
        {
            get
            {
                return m_nQuntityToHedge;
            }
            set
            {
                m_nQuntityToHedge = value;
            }
        }

        /// <summary>
        /// SymbolInstrument and SymbolSecurity hold the text shown in the two read-only boxes:
        /// segment, symbol and expiry joined by spaces.
        /// </summary>
        public string SymbolInstrument
        {
            get
            {
                return m_strBaseInstrumentString;
            }
            set
            {
                m_strBaseInstrumentString = value;            
            }
        }

        public string SymbolSecurity
        {
            get
            {
                return m_strBaseSecurityString;
            }
            set
            {
                m_strBaseSecurityString = value;
            }
        }

        /// <summary>
        /// Base date as shown in its box. FillValuesFromWorkSplace sends a request only when this
        /// value is non-empty.
        /// </summary>
        public string BaseDateValue
        {
            get
            {
                return m_strBaseDateText ;
            }
            set
            {
                m_strBaseDateText = value;                
            }
        }

        public int PriceMultiplier
        {
            get
            {
                return m_nPriceMultiplier;
            }
            set
            {
                m_nPriceMultiplier = value;
            }
        }

        public int PriceMultiplierIns
        {
            get
            {
                return m_nPriceMultiplierInst;
            }
            set
            {
                m_nPriceMultiplierInst = value;
            }
        }

        public int ContractTypeSecurity
        {
            get
            {
                return m_nContractTypeSecurity;
            }
            set
            {
                m_nContractTypeSecurity = value;
            }
        }

        public int ContractTypeInstrument
        {
            get
            {
                return m_nContractTypeInsrument;
            }
            set
            {
                m_nContractTypeInsrument = value;
            }
        }
        /// <summary>
        /// Base date as whole seconds from the 1980 reference; this is the value sent under
        /// WELNORIX.MF1127.
        /// </summary>
        public int BaseDateIntegerValue
        {
            get
            {
                return m_nBaseDate;
            }
            set
            {
                m_nBaseDate = value;
            }
        }
        /// <summary>
        /// Segment codes per side. FillValuesFromWorkSplace handles codes 2 and 9, and other values
        /// get no expiry list and no display prefix there.
        /// </summary>
        public int OperationCodeSecurity
        {
            get
            {
                return m_nOperationCodeSecurity;
            }
            set
            {
                m_nOperationCodeSecurity = value;
            }
        }

        public int OperationCodeInstrument
        {
            get
            {
                return m_nOperationCodeInstrument;
            }
            set
            {
                m_nOperationCodeInstrument = value;
            }
        }
       
        #endregion

        #region Operation Codes

        // Variable for Operation Code
        public int m_nOperationCode = 0; // Seg Type Nse,Bse,Mcx,.....
        /// <summary>
        /// The security lot starts at 0, so the portfolio value stays zero until a pick or a
        /// workspace sets the lot.
        /// </summary>
        public int m_nMarketAllotSecurity = 0; // Market lot

        /// <summary>
        /// The instrument lot starts at -1 here, while Clear and the instrument clear button reset
        /// it to 0. A quick-watch pick or a workspace supplies the real value.
        /// </summary>
        public int m_nMarketAllotInsturument = -1; // Market lot

        public Int64 m_nDivValForPortfolio = 0;

        public Int64 m_nPortFolioValue = 0;
        
        /// <summary>
        /// Signed contract count from the last run, rounded to two places. It is negative when the
        /// hedge ratio and both prices are positive.
        /// </summary>
        public double m_nNoOfContract = 0;

        public int m_nQuntityToHedge = 0;

        /// <summary>
        /// Price in row 0 of each series, used as the current price in the portfolio value and the
        /// per-contract value.
        /// </summary>
        public Int64 m_nBaseSecurityPrice = 0;

        public Int64 m_nBaseInstrumentPrice = 0;

      
        public int m_nNoOfHolidays = 0;
        /// <summary>
        /// Date from the last calendar pick, whether or not the pick was accepted.
        /// </summary>
        public DateTime m_dtBaseDate = new DateTime();
        /// <summary>
        /// False while the callback expects the security response, true while it expects the
        /// instrument response.
        /// </summary>
        public bool m_bSetFlage = false;
        public bool m_bDateRequest = false;
        /// <summary>
        /// Selects which side FillFilterCriteria builds: false for the security, true for the
        /// instrument.
        /// </summary>
        public bool m_bRequstType = false;
        /// <summary>
        /// Set once a workspace request has been built. From then on, the session branches of
        /// FillFilterCriteria use the BaseSecurity and BaseInstrument properties instead of
        /// l_strFilter1 and l_strFilter2.
        /// </summary>
        public bool m_IsWorkSpace = false;
        /// <summary>
        /// Tracks a minus key in the quantity key filter.
        /// </summary>
        public bool m_bIsNegative = false;

        //variable for Correlation

        public Int64 m_nRowCountX = 0;
        public Int64 m_nAverageX = 0;
        /// <summary>
        /// Sample variances: the sum of squared deviations divided by the paired row count minus
        /// one, using integer division.
        /// </summary>
        public Int64 m_nVarianceX = 0;
        public Int64 m_nVarianceY = 0;
        public Int64 m_nCoVariance = 0;
        /// <summary>
        /// Correlation, rounded to four places.
        /// </summary>
        public double m_nCorrelation = 0;
        public double m_nHedgeRatio = 0;

        /// <summary>
        /// Square roots of the variances, converted with Convert.ToInt64, which rounds to the
        /// nearest whole number.
        /// </summary>
        public Int64 m_nSanderedDavationX = 0;
        public Int64 m_nSanderedDavationY = 0;
        /// <summary>
        /// Running sums filled in the callback loop. They must be zero before each run, which is
        /// why every reset path clears them.
        /// </summary>
        public Int64 m_nSumVarienceX = 0;
        public Int64 m_nSumVarianceY = 0;
        public Int64 m_nSumCoVarianceXY = 0;
        /// <summary>
        /// Sum of the security price column, as returned by DataTable.Compute.
        /// </summary>
        public object m_nTotalsumX = 0;


        //variable for HedgeRatio
        public Int64 m_nRowCountY = 0;
        public Int64 m_nAverageY = 0;
        public object  m_nTotalsumY = 0;

        /// <summary>
        /// Deviation of the current row from its mean, reused on every pass of the loop.
        /// </summary>
        public Int64 m_nFieldValueY_Ey = 0;

        public Int64 m_nFieldValueX_Ex = 0;

        public Int64 m_nFieldValueCloseRate = 0;

        /// <summary>
        /// Ratio of the two standard deviations; the correlation is multiplied by it to give the
        /// hedge ratio.
        /// </summary>
        public double m_nTempDivValue = 0;
        public double m_nDivValue = 0;


        /// <summary>
        /// The structure last built by FormAndProcessRequest. ProcessFunctionAsync passes it to
        /// RaiseBaseEvent, so it must be set before StartAsyncProcess is called.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        private tagInfoFeedRequestStructure m_stResponseStructure;

        //MCX,NCDEX Instance 
        CMCXFAOScripInfo m_objMCXFAOScripInfo;
        CNCDEXFAOScripInfo m_objNCDEXFAOScripInfo;
        CMCXScripInfo m_objMCXScripInfo;

        public static object m_objMREMCXFAOScrip;

        private string m_strCurrency = "";
        
        /// <summary>
        /// Expiry lists filled by GetExpiryDates. FillFilterCriteria indexes them by contract type,
        /// so they must be filled before a workspace request is built.
        /// </summary>
        public ArrayList f_nArrayExpiryDatesSecurity;  // For Get Expiry date list
        public ArrayList f_nArrayExpiryDatesInstrument;  // For Get Expiry date list
        #endregion

        #region Processs Data
        private string m_strBaseSecurity = "";
        private string m_strBaseInstrument = "";
        private string m_strFinance = "";
        private bool m_IsCheckWorkSpace = false;

        string m_strBaseInstrumentString = "";
        string m_strBaseSecurityString = "";
        string m_strBaseDateText = "";

        public int m_nContractTypeSecurity = 0;
        public int m_nContractTypeInsrument = 0;
        public int m_nBaseDate = 0;
        public int m_nOperationCodeSecurity = 0;
        public int m_nOperationCodeInstrument = 0;
        private CFrmCalender m_objFrmCalenderBaseDate = null;
        #endregion

        #region CallBack
        /// <summary>
        /// Function    : m_TPBtnFromDate_Click
        /// Return Type : void
        /// </summary>
        /// 
        private void m_TPBtnFromDate_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Opens a modal calendar at the mouse position. The chosen date is read from
                // CUIFunctions.CalenderDate after ShowDialog returns, and a null value leaves the
                // date unchanged.
                m_objFrmCalenderBaseDate = new CFrmCalender();
                m_objFrmCalenderBaseDate.Focus();
                m_objFrmCalenderBaseDate.StartPosition = FormStartPosition.Manual;
                m_objFrmCalenderBaseDate.Location = new Point(MousePosition.X, MousePosition.Y);
                m_objFrmCalenderBaseDate.TopMost = true;
                m_objFrmCalenderBaseDate.ShowDialog();
                if (CUIFunctions.CalenderDate != null)
                {
                    m_strSelectedBaseDate = CUIFunctions.CalenderDate;
                    // Convert.ToDateTime parses the calendar text in the current culture; text it
                    // cannot parse throws and is logged by the catch.
                    m_dtBaseDate = Convert.ToDateTime(m_strSelectedBaseDate);

                    // Seconds from the 1980 reference become the base date value: a date one day
                    // after that reference gives m_nBaseDate 86400.
                    DateTime dt = new DateTime(1980, 1, 1);
                    TimeSpan ts = new TimeSpan();

                    DateTime dt1 = Convert.ToDateTime(m_strSelectedBaseDate);
                    TimeSpan ts1 = dt1.Subtract(dt);
                    l_dtTodaysDate = System.DateTime.Now;

                    // Age of the chosen date in fractional days. A date 429.5 days back passes the
                    // limit below; one 430 days back does not.
                    ts = l_dtTodaysDate - m_dtBaseDate;

                    Double nNumberOfDaysForCorrelation = ts.TotalDays;
                    // A future date triggers a warning and is not accepted.
                    if (m_dtBaseDate > l_dtTodaysDate)
                    {
                        MessageBox.Show("Base date can not be greter than current date !");
                    }

                    // The date is only taken into the box when it lies fewer than 430 days before
                    // now. Otherwise the previous text stays. m_nBaseDate is only updated for an
                    // accepted date.
                    else if (nNumberOfDaysForCorrelation < 430)
                    {
                    m_nBaseDate = (int)ts1.TotalSeconds;
                    m_txtBoxBaseDate.Text = m_strSelectedBaseDate;
                    m_strBaseDateText = m_txtBoxBaseDate.Text;
                    }
                    else
                    {
                        MessageBox.Show("You are exceeding maximum number of days limit !");
                    }

                    // Overwrites the picked text with the parsed date in the default DateTime
                    // format, whether or not the date was accepted.
                    m_strSelectedBaseDate = Convert.ToString(m_dtBaseDate);

                    m_txtBoxBaseDate.Focus();
                }

                // Every pick, whether accepted, rejected or cancelled, drops the cached tables and
                // statistics and resets the chain. The next Apply therefore starts with the
                // security request, using session filters because CheckWorkSpace is cleared.
                l_DataTableFinYear = null;
                l_DataTableFinYear1 = null;
                l_DataTableForCorrelation = null; 

                m_nRowCountX = 0;
                m_nAverageX = 0;
                m_nVarianceX = 0;
                m_nVarianceY = 0;
                m_nCoVariance = 0;
                m_nCorrelation = 0;
                m_nHedgeRatio = 0;
                m_nSanderedDavationX = 0;
                m_nSanderedDavationY = 0;
                m_nSumVarienceX = 0;
                m_nSumVarianceY = 0;
                m_nSumCoVarianceXY = 0;
                m_nTotalsumX = 0;
                m_nRowCountY = 0;
                m_nAverageY = 0;
                m_nTotalsumY = 0;
                m_nFieldValueY_Ey = 0;
                m_nFieldValueX_Ex = 0;
                m_nFieldValueCloseRate = 0;
                m_nTempMulValue = 0;
                m_nTempDivValue = 0;
                m_nDivValue = 0;
                m_nDivValForPortfolio = 0;
                m_nPortFolioValue = 0;
                m_nNoOfContract = 0;

                m_bRequstType = false;
                m_bSetFlage = false;
                this.CheckWorkSpace = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objFrmCalenderBaseDate_Click()", ex.Message, 3);
            }
        }
        #endregion CalBack

        #region Show Info FromQuick Watch
        /// <summary>
        /// Takes a scrip from a watch window. The first call fills the security side, the next
        /// fills the instrument side, and later calls change nothing until a side's box is emptied.
        /// Each side stores its lot, expiry, multiplier, contract type, symbol, segment and the
        /// filter prefix that FillFilterCriteria sends.
        /// </summary>
        public void ShowInfoFromQuickWatch(int f_nSegmentId, int f_nInstrumentType, int f_nFTcode, int f_nMarketLot,
              int f_nPriceMultiplier, int f_nInstrumentIdentifier, int f_nMsgType, string f_strSegment, string f_strSymbol,
              string f_strInstrument, int f_nExpiryDate, string f_strExpiryDate, int f_nContractType, string f_strKey)
             
        {
            try
            {
                // These two fields are shared by both sides. An instrument pick overwrites the
                // values read when the security was picked, while the security filter string keeps
                // its own copy.
                m_nFTCode = f_nFTcode;
                m_nInstrumentType = f_nInstrumentType;

                strSymbolName = f_strSymbol;
                // A manual pick turns off the workspace path.
                this.CheckWorkSpace = false;

                if (m_txtBaseSecurity.Text == "")
                {
                    m_nMarketAllotSecurity = f_nMarketLot;
                    m_strExpiryDateSecurity = f_strExpiryDate;
                    // Display text joins segment, symbol and expiry with single spaces.
                    m_txtBaseSecurity.Text = f_strSegment + " " + f_strSymbol + " " + f_strExpiryDate;
                    m_strBaseSecurityString = m_txtBaseSecurity.Text;
                    m_nPriceMultiplier = f_nPriceMultiplier;
                    m_nExpiryDateSecurity = f_nExpiryDate;
                    m_nContractTypeSecurity = f_nContractType;
                    m_strSymbolNameSecurity = f_strSymbol;
                    // The segment code is kept per side and written into that side's filter.
                    m_nOperationCodeSecurity = f_nSegmentId;

                    // Builds key=value pairs framed by pipes, in the form |k1=v1|k2=v2|. The
                    // trailing pipe lets FillFilterCriteria append the base date and expiry pairs
                    // directly.
                    l_strFilter1 = "|" + WELNORIX.MF1019 + "=" + m_nFTCode + "|" + WELNORIX.MF1017 + "=" + m_nOperationCodeSecurity + "|" + WELNORIX.MF1173 + "=" + m_strSymbolNameSecurity + "|" + WELNORIX.MF1041 + "=" + m_nInstrumentType + "|" + WELNORIX.MF1197 + "=" + f_nInstrumentIdentifier + "|" + WELNORIX.MF1120 + "=" + f_strInstrument + "|";

                    m_strBaseSecurity = l_strFilter1;
                    
                }

                else if (m_txtBaseSecurity.Text != "" && m_txtBaseInstrument.Text == "")
                {
                    m_nMarketAllotInsturument = f_nMarketLot;
                    m_strExpiryDateInstrument = f_strExpiryDate;
                    m_txtBaseInstrument.Text = f_strSegment + " " + f_strSymbol + " " + f_strExpiryDate;
                    m_strBaseInstrumentString = m_txtBaseInstrument.Text;
                    m_nPriceMultiplierInst = f_nPriceMultiplier;
                    m_nExpiryDateInstrument = f_nExpiryDate;

                    m_nContractTypeInsrument = f_nContractType;
                    m_strSymbolNameInstrument = f_strSymbol;
                    m_nOperationCodeInstrument = f_nSegmentId;
                    
                    // Rejects an instrument whose display text matches the security's. The box is
                    // cleared so Apply refuses to run, while the stored lot, symbol, filter and
                    // display string stay set.
                    if (m_txtBaseInstrument.Text != m_txtBaseSecurity.Text)
                    {
                        m_txtBaseInstrument.Text = m_txtBaseInstrument.Text;
                    }
                    else
                    {
                        m_txtBaseInstrument.Text = "";
                        CTopMostMessageBox.Show("Base security and base instrument can not be same.", m_strFormTitle, MessageBoxButtons.OK);

                    }
                    l_strFilter2 = "|" + WELNORIX.MF1019 + "=" + m_nFTCode + "|" + WELNORIX.MF1017 + "=" + m_nOperationCodeInstrument + "|" + WELNORIX.MF1173 + "=" + m_strSymbolNameInstrument + "|" + WELNORIX.MF1041 + "=" + m_nInstrumentType + "|" + WELNORIX.MF1197 + "=" + f_nInstrumentIdentifier + "|" + WELNORIX.MF1120 + "=" + f_strInstrument + "|";

                    m_strBaseInstrument = l_strFilter2;

                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmScripWatch", "ShowInfoFromQuickWatch()", ex.Message, 3);

            }
        }
        #endregion Show Info FromQuick Watch  

        /// <summary>
        /// Function    : m_btnClear_Click
        /// Return Type : void
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        #region Form Buttons
        #region Clear Button
        private void m_btnClear_Click(object sender, System.EventArgs e)
        {
            // Resets every input, output and cached value, including the lots and the
            // workspace-backed properties, and restarts the request chain. Nothing is sent.
            m_txtBaseInstrument.Text  = "";
            m_txtBaseSecurity.Text = "";
            m_txtBoxBaseDate.Text = "";
            m_txtCorrelation.Text = "";
            m_txtHedgeRatio.Text = "";
            m_strSelectedBaseDate = "";
            m_txtQuntityToHedge.Text = "";
            m_txtNoOfContract.Text = "";
            txt_NoOfDays.Text = "";
            l_strFilter1 = "";
            l_strFilter2 = "";
            l_strFilter = "";
            m_strSelectedBaseDate = "";
            l_DataTableFinYear = null;
            l_DataTableFinYear1 = null;
            l_DataTableForCorrelation = null;

            m_nBaseDate = 0;

            m_nRowCountX = 0;
            m_nAverageX = 0;
            m_nVarianceX = 0;
            m_nVarianceY = 0;
            m_nCoVariance = 0;
            m_nCorrelation = 0;
            m_nHedgeRatio = 0;
            m_nSanderedDavationX = 0;
            m_nSanderedDavationY = 0;
            m_nSumVarienceX = 0;
            m_nSumVarianceY = 0;
            m_nSumCoVarianceXY = 0;
            m_nTotalsumX = 0;
            m_nRowCountY = 0;
            m_nAverageY = 0;
            m_nTotalsumY = 0;
            m_nFieldValueY_Ey = 0;
            m_nFieldValueX_Ex = 0;
            m_nFieldValueCloseRate = 0;
            m_nTempMulValue = 0;
            m_nTempDivValue = 0;
            m_nDivValue = 0;
            m_nMarketAllotSecurity = 0;
            m_nMarketAllotInsturument = 0;
            m_nDivValForPortfolio = 0;
            m_nPortFolioValue = 0;
            m_nNoOfContract = 0;
            m_nQuntityToHedge = 0;
            m_nBaseSecurityPrice = 0;
            m_nBaseInstrumentPrice = 0;
            this.MarketLotInstrument = 0;
            this.BaseDateValue = "";
            this.SymbolSecurity = "";
            this.SymbolInstrument = "";
            m_bRequstType = false;
            m_bSetFlage = false;
            this.CheckWorkSpace = false;
            m_bIsNegative = false;
            
            
            
        }
        #endregion Clear Button
        #endregion Form Buttons

        #region Query Forming functions
        #region PreparingFilterCriteriaForInfoFeed

        /// <summary>
        /// Function    : FormAndProcessRequest
        /// Return Type : void
        /// </summary>
        /// <param name="f_nMsgCode"></param>
        /// <param name="f_stRequestStructure"></param>
        /// 

      
        public void FormAndProcessRequest(short f_nMsgCode, ref tagInfoFeedRequestStructure f_stRequestStructure,
            byte[] f_btFilterCriteria, int f_nCode)
        {

            // Fills the caller's structure with segment 2, instrument type 1, the message code and
            // the ASCII bytes of the filter. The result is kept in m_stRequestStructure for the
            // asynchronous step.
            m_stRequestStructure = new tagInfoFeedRequestStructure();
            // The filter is rebuilt from scratch for each request.
            l_strFilter = "";
            f_stRequestStructure.l_btUserId = null;              // UserId
            f_stRequestStructure.l_btUserKey = null;             // UerKey
            f_stRequestStructure.l_nMsgCode = f_nMsgCode;        // Message Code
            f_stRequestStructure.l_nSegmentId = 2;  // Segment Id
            f_stRequestStructure.l_nInstrumentType = 1;  // Instrument Id

            short l_nRetMsgCode = -1;
            // FillFilterCriteria returns 0 on every path. It picks the side and the source of the
            // filter from the flags.
            l_nRetMsgCode = FillFilterCriteria(ref l_strFilter, f_nMsgCode, f_nCode);


            // Encoding.ASCII turns any non-ASCII character in a symbol into '?'.
            f_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilter);

            // Keeping the structure in a field is what carries it from this call to
            // ProcessFunctionAsync.
            m_stRequestStructure = f_stRequestStructure;
            ProcessWebRequest(this, f_stRequestStructure);

        }
        #endregion FormAndProcessRequest

        #region Fill FilterCriteria
        /// <summary>
        /// Function    : FillFilterCriteria
        /// Return Type : short
        /// </summary>
        /// 
        private short FillFilterCriteria(ref string f_strFilter, short l_nMsgCode, int l_nCode)
        {
            string l_strFilter = "";

            // Reference date for expiry seconds. The text 01/01/1970 parses to the same day
            // whether the culture reads the month or the day first.
            DateTime dt = Convert.ToDateTime("01/01/1970");

            // Session security request: takes the quick-watch prefix, or the workspace prefix once
            // a workspace request has run, and adds the base date and the security expiry.
            if (m_bRequstType == false && CheckWorkSpace==false)
            {
                if (m_IsWorkSpace == true)
                {
                    l_strFilter = BaseSecurity + WELNORIX.MF1127 + "=" + BaseDateIntegerValue + "|" + WELNORIX.MF1009 + "=" + m_nExpiryDateSecurity + "|";
                }
                else
                {
                    l_strFilter = l_strFilter1 + WELNORIX.MF1127 + "=" + BaseDateIntegerValue + "|" + WELNORIX.MF1009 + "=" + m_nExpiryDateSecurity + "|";
                }
                
            }

            // Session instrument request, built the same way from the instrument prefix and
            // expiry.
            if (m_bRequstType == true && CheckWorkSpace==false)
            {
                if (m_IsWorkSpace == true)
                {
                    l_strFilter = BaseInstrument + WELNORIX.MF1127 + "=" + BaseDateIntegerValue + "|" + WELNORIX.MF1009 + "=" + m_nExpiryDateInstrument + "|";
                }
                else
                {
                    l_strFilter = l_strFilter2 + WELNORIX.MF1127 + "=" + BaseDateIntegerValue + "|" + WELNORIX.MF1009 + "=" + m_nExpiryDateInstrument + "|";
                }
            }

            // First request of a restored workspace. It resolves the security expiry from the
            // restored list and appends that date to the display text before building the filter.
            // CheckWorkSpace stays set, so the instrument request also takes a workspace branch.
            if (m_bRequstType == false && CheckWorkSpace == true)
            {
                m_IsWorkSpace = true;

                dt = System.Convert.ToDateTime("01/01/1970");
                int l_nContractType = ContractTypeSecurity;

                // Contract type 1 takes list entry 0, type 2 entry 2 and type 3 entry 3. A shorter
                // list throws ArgumentOutOfRangeException, which reaches the caller's catch.
                switch (l_nContractType)
                {

                    // An expiry of 86400 seconds renders as the day after the reference, in dd MMM
                    // yyyy form with the month in upper case.
                    case 1: m_nExpiryDateSecurity = Convert.ToInt32(f_nArrayExpiryDatesSecurity[0]); m_strExpiryDateSecurity = dt.AddSeconds(m_nExpiryDateSecurity).ToString("dd MMM yyyy").ToUpper(); m_strBaseSecurityString = m_strBaseSecurityString + m_strExpiryDateSecurity; m_txtBaseSecurity.Text = m_strBaseSecurityString; break;
                    case 2: m_nExpiryDateSecurity = Convert.ToInt32(f_nArrayExpiryDatesSecurity[2]); m_strExpiryDateSecurity = dt.AddSeconds(m_nExpiryDateSecurity).ToString("dd MMM yyyy").ToUpper(); m_strBaseSecurityString = m_strBaseSecurityString + m_strExpiryDateSecurity; m_txtBaseSecurity.Text = m_strBaseSecurityString; break;
                    case 3: m_nExpiryDateSecurity = Convert.ToInt32(f_nArrayExpiryDatesSecurity[3]); m_strExpiryDateSecurity = dt.AddSeconds(m_nExpiryDateSecurity).ToString("dd MMM yyyy").ToUpper(); m_strBaseSecurityString = m_strBaseSecurityString + m_strExpiryDateSecurity; m_txtBaseSecurity.Text = m_strBaseSecurityString; break;
                    // Any other contract type looks up the stored expiry in the list. A match
                    // appends its date to the display text; no match sets the expiry to 0 and
                    // empties the display string.
                    default: {
                        bool l_bFound = false;
                        foreach (object item in f_nArrayExpiryDatesSecurity)
                        {
                            if (l_bFound == false && m_nExpiryDateSecurity == Convert.ToInt32(item))
                            {
                                l_bFound = true;
                                m_nExpiryDateSecurity = Convert.ToInt32(item);
                                m_strExpiryDateSecurity = dt.AddSeconds(m_nExpiryDateSecurity).ToString("dd MMM yyyy").ToUpper();
                                m_strBaseSecurityString = m_strBaseSecurityString + m_strExpiryDateSecurity;
                                m_txtBaseSecurity.Text = m_strBaseSecurityString;
                            }
                        }
                        if (l_bFound == false)
                        {
                            m_nExpiryDateSecurity = 0;
                            m_strBaseSecurityString = "";
                        }
                    }
                    break;

                }

                // On this branch the filter uses the BaseSecurity prefix even when the expiry was
                // set to 0.
                l_strFilter = BaseSecurity + WELNORIX.MF1127 + "=" + BaseDateIntegerValue + "|" + WELNORIX.MF1009 + "=" + m_nExpiryDateSecurity + "|";

            }

            // Instrument request of a restored workspace. Clearing CheckWorkSpace here ends
            // workspace handling, so later requests take the session branches while m_IsWorkSpace
            // stays set.
            if (m_bRequstType == true && CheckWorkSpace == true)
            {
                m_IsWorkSpace = true;
                CheckWorkSpace = false;
                dt = System.Convert.ToDateTime("01/01/1970");
                int l_nContractType = ContractTypeInstrument;

                switch (l_nContractType)
                {

                    // Same selection as in the security switch, applied to the instrument list and
                    // display text.
                    case 1: m_nExpiryDateInstrument = Convert.ToInt32(f_nArrayExpiryDatesInstrument[0]); m_strExpiryDateInstrument = dt.AddSeconds(m_nExpiryDateInstrument).ToString("dd MMM yyyy").ToUpper(); m_strBaseInstrumentString = m_strBaseInstrumentString + m_strExpiryDateInstrument; m_txtBaseInstrument.Text = m_strBaseInstrumentString; break;
                    case 2: m_nExpiryDateInstrument = Convert.ToInt32(f_nArrayExpiryDatesInstrument[2]); m_strExpiryDateInstrument = dt.AddSeconds(m_nExpiryDateInstrument).ToString("dd MMM yyyy").ToUpper(); m_strBaseInstrumentString = m_strBaseInstrumentString + m_strExpiryDateInstrument; m_txtBaseInstrument.Text = m_strBaseInstrumentString; break;
                    case 3: m_nExpiryDateInstrument = Convert.ToInt32(f_nArrayExpiryDatesInstrument[3]); m_strExpiryDateInstrument = dt.AddSeconds(m_nExpiryDateInstrument).ToString("dd MMM yyyy").ToUpper(); m_strBaseInstrumentString = m_strBaseInstrumentString + m_strExpiryDateInstrument; m_txtBaseInstrument.Text = m_strBaseInstrumentString; break;
                    default: {
                        bool l_bFound = false;
                        foreach (object item in f_nArrayExpiryDatesInstrument)
                        {
                            if (l_bFound == false && m_nExpiryDateInstrument == Convert.ToInt32(item))
                            {
                                l_bFound = true;
                                m_nExpiryDateInstrument = Convert.ToInt32(item);
                                m_strExpiryDateInstrument = dt.AddSeconds(m_nExpiryDateInstrument).ToString("dd MMM yyyy").ToUpper();
                                m_strBaseInstrumentString = m_strBaseInstrumentString + m_strExpiryDateInstrument;
                                m_txtBaseInstrument.Text = m_strBaseInstrumentString;
                            }
                        }
                        if (l_bFound == false)
                        {
                            m_nExpiryDateInstrument = 0;
                            m_strBaseInstrumentString = "";
                        }
                    }
                    break;

                }

                l_strFilter = BaseInstrument + WELNORIX.MF1127 + "=" + BaseDateIntegerValue + "|" + WELNORIX.MF1009 + "=" + m_nExpiryDateInstrument + "|";

            }

            f_strFilter = l_strFilter;

            return 0;
        }
        #endregion
        #endregion Query

        #region UI Processing

        #region ProcessWebRequest

        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // When the title is visible, the caption is reset to the plain title, which drops
                // the suffix added in Load.
                if (IsTitleVisible == true)
                {
                    this.Text = "Hedge Ratio Calculator ";
                }

                this.Tag = m_strFormTitle;

                // Hands off to StartAsyncProcess; exceptions here are swallowed without logging.
                StartAsyncProcess();
            }
            catch (Exception)
            {
            }

        }
        #endregion ProcessWebRequest

        #region SetAttributes
        /// <summary>
        /// Function    : SetAttributes
        /// Return Type : void
        /// </summary>
        /// 
        public void SetAttributes()
        {
            try
            {
                // Tag holds the title that the title toggle restores.
                this.Tag = m_strFormTitle;

                // Column info is read once, while the field is still null.
                if (((m_objColumnInfo) == null))
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }

                // A non-null VisualSettings applies the workspace copy. Otherwise the web settings
                // are read and also stored as the workspace copy, which the label's LostFocus
                // handler reads.
                if (((VisualSettings) != null))
                {
                    CVisualSettingStructure l_objVisualSetting = this.m_objVisualSettingWorkSpace;
                    SetVisualSetting(l_objVisualSetting);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);

                    m_objVisualSettingWorkSpace = m_objVisualSetting;

                    SetVisualSetting(m_objVisualSetting);
                }

                // Setting Checked raises each item's CheckedChanged when the state changes. These
                // lines can therefore also show or hide the header, title and label, and float the
                // window.
                m_ToolStripMenuItemHeader.Checked = ((this.IsHeaderVisible));
                m_ToolStripMenuItemTitle.Checked = ((this.m_bIsTitileVisible));
                m_ToolStripMenuItemFloat.Checked = ((this.m_bIsFloatWindow));
                SetScrollBars(this.ScrollBars);
                // The label text and visibility come from the stored settings. Setting the text
                // also raises the label's TextChanged handler.
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmHedgeRatioCalculator", "SetAttributes()", ex.Message, 3);

            }
        }
        #endregion SetAttributes


        /// <summary>
        /// Rebuilds a workspace window. With a saved base date it creates the scrip helpers and
        /// expiry lists, fetches expiries for codes 2 and 9, and prepares the display prefixes that
        /// FillFilterCriteria completes with the expiry date. It then sends the request. Without a
        /// base date it only sets CheckWorkSpace.
        /// </summary>
        public void FillValuesFromWorkSplace()
        {
            try
            {
                if (BaseDateValue != "")
                {
                    m_objMCXFAOScripInfo =new CMCXFAOScripInfo();
                    m_objNCDEXFAOScripInfo = new CNCDEXFAOScripInfo();
                    f_nArrayExpiryDatesSecurity =new ArrayList();  // For Get Expiry date list
                    f_nArrayExpiryDatesInstrument =new ArrayList();  // For Get Expiry date list

                    this.m_nExpiryDateSecurity = ExpiryDateSecurity;
                    this.m_nExpiryDateInstrument = ExpiryDateInstrument;
                  
                    this.m_nOperationCodeSecurity = OperationCodeSecurity;
                    this.m_nOperationCodeInstrument = OperationCodeInstrument;


                    // Code 2 calls GetExpiryDates on CMCXFAOScripInfo with an extra empty argument
                    // and uses the MCX prefix; code 9 uses CNCDEXFAOScripInfo and the NCDEX
                    // prefix. Any other code leaves the list empty and the display prefix as
                    // restored.
                    switch (this.m_nOperationCodeSecurity)
                    {
                       
                        case 2: 
                            {
                                if (m_objMCXFAOScripInfo.GetExpiryDates(m_strSymbolNameSecurity, m_bExactmatch, "", ref f_nArrayExpiryDatesSecurity) == -1)
                                {
                                    CErrorLog.WriteLog("MCXScripInfo.cs", "GetExpiryDates()", "GetExpiryDates() Failed.", 6);
                                }

                                m_strBaseSecurityString = "MCX "+ m_strSymbolNameSecurity + " " ;
                            }
                            break;


                        case 9:
                            {
                                // A result of -1 is only logged, which leaves a possibly empty
                                // list that FillFilterCriteria later indexes.
                                if (m_objNCDEXFAOScripInfo.GetExpiryDates(m_strSymbolNameSecurity, m_bExactmatch, ref f_nArrayExpiryDatesSecurity) == -1)
                                {
                                    CErrorLog.WriteLog("MCXScripInfo.cs", "GetExpiryDates()", "GetExpiryDates() Failed.", 6);
                                }

                                m_strBaseSecurityString = "NCDEX " + m_strSymbolNameSecurity + " ";
                            }
                            break;
                    }

                    switch (this.m_nOperationCodeInstrument)
                    {

                        case 2:
                            {
                                if (m_objMCXFAOScripInfo.GetExpiryDates(m_strSymbolNameInstrument, m_bExactmatch, "", ref f_nArrayExpiryDatesInstrument) == -1)
                                {
                                    CErrorLog.WriteLog("MCXScripInfo.cs", "GetExpiryDates()", "GetExpiryDates() Failed.", 6);
                                }

                                m_strBaseInstrumentString = "MCX " + m_strSymbolNameInstrument + " ";
                            }
                            break;


                        case 9:
                            {
                                if (m_objNCDEXFAOScripInfo.GetExpiryDates(m_strSymbolNameInstrument, m_bExactmatch, ref f_nArrayExpiryDatesInstrument) == -1)
                                {
                                    CErrorLog.WriteLog("MCXScripInfo.cs", "GetExpiryDates()", "GetExpiryDates() Failed.", 6);
                                }

                                m_strBaseInstrumentString = "NCDEX " + m_strSymbolNameInstrument + " ";
                            }
                            break;
                    }

                    

                    // Sent only when a base date was restored; the callback completes the chain.
                    FillHedgeRatioNoticesData();
                }
                else
                {
                    this.CheckWorkSpace = true;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmHedgeRatioCalculator", "SetAttributes()", ex.Message, 3);
            }
        }


        #region SetVisualSetting
        /// <summary>
        /// Applies the label strip's colours and font. Empty colours fall back to the terminal
        /// defaults, and a missing label font falls back to bold 12-point Tahoma. The panel height
        /// then follows the label box.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                System.Drawing.Font l_objNewFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                if ((!f_objVisualSettings.m_stLblBackColor.IsEmpty))
                {
                    this.m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    this.m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }

                if ((!f_objVisualSettings.m_stLblForeColor.IsEmpty))
                {
                    this.m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    this.m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }

                if ((f_objVisualSettings.m_strLblFontName == null) || (f_objVisualSettings.m_nLblFontSize == 0))
                {
                    // FontStyle value 1 is Bold.
                    System.Drawing.Font font = new System.Drawing.Font("Tahoma", Convert.ToSingle("12"), (System.Drawing.FontStyle)(Convert.ToInt32("1")));
                    this.m_TxtBoxLabel.Font = font;
                }
                else
                {
                    System.Drawing.Font l_objLblNewFont = new System.Drawing.Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);

                    this.m_TxtBoxLabel.Font = l_objLblNewFont;
                }
                // Keeps the strip tall enough for the chosen font; the label toggle uses this
                // height when the strip is hidden.
                m_PanelLabel.Height = this.m_TxtBoxLabel.Height;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmHedgeRatioCalculator", "SetVisualSetting()", ex.Message, 1);
            }
        }
        #endregion
        #endregion UI Processing

        #region Call Back Functions
        #region FillData
        /// <summary>
        /// Function    : FillHedgeRatioNoticesData
        /// Return Type : void
        /// </summary>
        /// 
        private void FillHedgeRatioNoticesData()
        {
            // The Apply button, the first callback and the workspace loader all send their request
            // through here.
            ProcessRequestSend();
        }

        private void ProcessRequestSend()
        {
            // The FT code is passed along as the request code.
            int code = 0;
            code = m_nFTCode;
            tagInfoFeedRequestStructure nResponseStructure = new tagInfoFeedRequestStructure();

            short msgcode = 0;
            msgcode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_MVP_CORPORATE_HEDGERATIO_CALCULATOR);
            FormAndProcessRequest(msgcode, ref nResponseStructure, null, code);
        }
        #endregion FillData

        #region Process Function Async
        /// <summary>
        /// Function    : ProcessFunctionAsync
        /// Return Type : void
        /// </summary>
        /// 
        public override void ProcessFunctionAsync()
        {
            // Runs RaiseBaseEvent under the data set lock, with the structure built by
            // FormAndProcessRequest and the data set passed by reference for the response.
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
            }
        }
        #endregion Process Function Async

        #region Callback on MainThread
        /// <summary>
        /// Function    : CallBackOnMainThread
        /// Return Type : void
        /// </summary>
        /// 
        public override void CallBackOnMainThread()
        {
            try
            {
              
                lock (m_objDataSet)
                {
                    // For the first response, the security series, two copies are kept: one for
                    // the X deviations and one for the products. The instrument request is then
                    // sent. The second response runs the statistics below.
                    if (m_bSetFlage == false)
                    {
                        // Copy() keeps these tables apart from the shared data set, which the next
                        // response refills.
                        this.l_DataTableFinYear = m_objDataSet.Tables[0].Copy();
                        this.l_DataTableForCorrelation = m_objDataSet.Tables[0].Copy();

                        this.m_bRequstType = true;
                        m_bSetFlage = true;
                        FillHedgeRatioNoticesData();
                    }
                    else
                    {


                        this.l_DataTableFinYear1 = m_objDataSet.Tables[0].Copy();

                        // Columns added by name alone are string columns, so the numbers written
                        // below are stored as text and read back with Convert.ToInt64.
                        l_DataTableFinYear.Columns.Add("X_EX");
                        l_DataTableFinYear.Columns.Add("X_EX2");
                        l_DataTableFinYear1.Columns.Add("Y_EY");
                        l_DataTableFinYear1.Columns.Add("Y_EY2");
                        l_DataTableForCorrelation.Columns.Add("[X_EX]*[Y_EY]");

                        // The loop covers the shorter series and pairs rows by index: with 120
                        // security rows and 118 instrument rows it runs 118 times.
                        m_nRowCountX = l_DataTableFinYear.Rows.Count;
                        m_nRowCountY = l_DataTableFinYear1.Rows.Count;

                        if ((l_DataTableFinYear != null) && (l_DataTableFinYear1 != null))
                        {
                            if (m_nRowCountX < m_nRowCountY)
                            {
                                m_nRowCountX = m_nRowCountX - 0;
                            }
                            else 
                            {
                                m_nRowCountX = m_nRowCountY - 0;
                            }
                        }

                        // A paired length above 250 rows is refused with a message, and the chain
                        // is reset.
                        if (m_nRowCountX <= 250)
                        {
                        // Each mean divides by its own table's full row count using integer
                        // division, while the loop below uses the shorter length. An empty table
                        // throws here, and the catch below resets the chain.
                        m_nTotalsumX = l_DataTableFinYear.Compute("Sum(nLastTradedPrice)", "");
                        m_nAverageX = Convert.ToInt64(m_nTotalsumX) / l_DataTableFinYear.Rows.Count;

                        m_nTotalsumY = l_DataTableFinYear1.Compute("Sum(nLastTradedPrice)", "");
                        m_nAverageY = Convert.ToInt64(m_nTotalsumY) / m_nRowCountY;

                        // Row 0 of each table supplies the price used in the portfolio value and
                        // the per-contract value.
                        m_nBaseSecurityPrice = Convert.ToInt64(l_DataTableFinYear.Rows[0]["nLastTradedPrice"]);
                        m_nBaseInstrumentPrice = Convert.ToInt64(l_DataTableFinYear1.Rows[0]["nLastTradedPrice"]);

                        // For security prices 10, 20, 30 the mean is 20, the deviations are -10,
                        // 0, 10 and the squares 100, 0, 100. For instrument prices 5, 10, 15 the
                        // mean is 10, the deviations are -5, 0, 5 and the squares 25, 0, 25. The
                        // products 50, 0, 50 sum to 100.
                        for (int nCount = 0; nCount <= m_nRowCountX - 1; nCount++)
                        {  //X_EX

                            // Each row's deviation is stored in the table and read back, then
                            // squared and added to the running sum.
                            m_nFieldValueCloseRate = Convert.ToInt64(l_DataTableFinYear.Rows[nCount]["nLastTradedPrice"]);
                            l_DataTableFinYear.Rows[nCount]["X_EX"] = m_nFieldValueCloseRate - m_nAverageX;
                            m_nFieldValueX_Ex = Convert.ToInt64(l_DataTableFinYear.Rows[nCount]["X_EX"]);
                            l_DataTableFinYear.Rows[nCount]["X_EX2"] = m_nFieldValueX_Ex * m_nFieldValueX_Ex;
                            m_nSumVarienceX = m_nSumVarienceX + Convert.ToInt64(l_DataTableFinYear.Rows[nCount]["X_EX2"]);


                            //Y_EY

                            m_nFieldValueCloseRate = Convert.ToInt64(l_DataTableFinYear1.Rows[nCount]["nLastTradedPrice"]);
                            l_DataTableFinYear1.Rows[nCount]["Y_EY"] = m_nFieldValueCloseRate - m_nAverageY;

                            m_nFieldValueY_Ey = Convert.ToInt64(l_DataTableFinYear1.Rows[nCount]["Y_EY"]);
                            l_DataTableFinYear1.Rows[nCount]["Y_EY2"] = m_nFieldValueY_Ey * m_nFieldValueY_Ey;
                            m_nSumVarianceY = m_nSumVarianceY + Convert.ToInt64(l_DataTableFinYear1.Rows[nCount]["Y_EY2"]);

                            //CorrelationBetween_Xand_Y
                            l_DataTableForCorrelation.Rows[nCount]["[X_EX]*[Y_EY]"] = m_nFieldValueX_Ex * m_nFieldValueY_Ey;
                            // The product of the two deviations is written to the correlation copy
                            // at the same row index; that copy has as many rows as the security
                            // table.
                            m_nSumCoVarianceXY = m_nSumCoVarianceXY + Convert.ToInt64(l_DataTableForCorrelation.Rows[nCount]["[X_EX]*[Y_EY]"]);

                        }

                        // With three rows the divisor is 2: the variances are 100 and 25, the
                        // deviations 10 and 5, and the covariance 50. A paired length of 1 divides
                        // by zero, which throws and is caught below.
                        m_nVarianceX = (Convert.ToInt64(m_nSumVarienceX)) / (m_nRowCountX - 1);
                        m_nVarianceY = (Convert.ToInt64(m_nSumVarianceY)) / (m_nRowCountX - 1);

                        m_nSanderedDavationX =Convert.ToInt64(Math.Sqrt(m_nVarianceX));
                        m_nSanderedDavationY = Convert.ToInt64(Math.Sqrt(m_nVarianceY));

                        // Covariance divides by the paired row count minus one, the same divisor
                        // used for both variances.
                        m_nCoVariance = (Convert.ToInt64(m_nSumCoVarianceXY)) / (m_nRowCountX - 1);


                        // Correlation is the covariance over the product of the two deviations: 50
                        // / (10 * 5) = 1. A zero deviation makes this a double division by zero,
                        // which gives infinity or NaN rather than an exception.
                        m_nTempMulValue = m_nSanderedDavationX * m_nSanderedDavationY;
                        m_nDivValue = Convert.ToDouble(m_nCoVariance) / Convert.ToInt64(m_nTempMulValue);
                        
                        m_nCorrelation =Convert.ToDouble(Math.Round(m_nDivValue,4));


                        // The hedge ratio scales the correlation by the deviation ratio: 1 * (10 /
                        // 5) = 2, then it is rounded to four places.
                        m_nTempDivValue = Convert.ToDouble(m_nSanderedDavationX) / Convert.ToInt64(m_nSanderedDavationY);

                        m_nHedgeRatio = Convert.ToDouble(m_nCorrelation) * Convert.ToDouble(m_nTempDivValue);


                        m_nHedgeRatio = Convert.ToDouble(Math.Round(m_nHedgeRatio,4));

                        // While CheckWorkSpace is still set, the quantity, lots and texts come
                        // from the workspace properties. Otherwise the quantity is parsed from its
                        // box, and non-numeric text throws into the catch.
                        if (CheckWorkSpace == true)
                        {

                            m_nQuntityToHedge = QuntityToHedge;
                            m_nMarketAllotInsturument = MarketLotInstrument;
                            m_nMarketAllotSecurity = MarketLotSecurity;
                            m_txtBoxBaseDate.Text = BaseDateValue;
                            m_txtBaseInstrument.Text = m_strBaseInstrumentString;
                            m_txtBaseSecurity.Text = m_strBaseSecurityString;

                        }
                        else
                        {
                            m_nQuntityToHedge = Convert.ToInt32(m_txtQuntityToHedge.Text);
                            m_nMarketAllotInsturument = MarketLotInstrument;
                            m_nMarketAllotSecurity = MarketLotSecurity;
                        }

                        // Portfolio value is quantity * security price * multiplier * security
                        // lot, and the divisor is instrument lot * instrument price * instrument
                        // multiplier. With quantity 10, price 10 and lot and multiplier 1, the
                        // portfolio is 100; an instrument price of 5 gives a divisor of 5.
                        m_nPortFolioValue =(Convert.ToInt64(m_nQuntityToHedge) * Convert.ToInt64(m_nBaseSecurityPrice)) * PriceMultiplier * m_nMarketAllotSecurity;
                        m_nDivValForPortfolio = m_nMarketAllotInsturument * Convert.ToInt64(m_nBaseInstrumentPrice) * PriceMultiplierIns;

                        // Contracts are -(hedge ratio * portfolio / divisor), rounded to two
                        // places: -(2 * 100 / 5) = -40. A zero divisor gives infinity or NaN.
                        m_nNoOfContract = (-1) * (Convert.ToDouble(m_nHedgeRatio) * (Convert.ToDouble(m_nPortFolioValue)/ Convert.ToDouble(m_nDivValForPortfolio)));
                        m_nNoOfContract =Convert.ToDouble(Math.Round(m_nNoOfContract,2));
                        // The paired row count is shown as the number of days, followed by the
                        // three results.
                        txt_NoOfDays.Text = m_nRowCountX.ToString();
                        m_txtCorrelation.Text = m_nCorrelation.ToString();
                        m_txtHedgeRatio.Text = m_nHedgeRatio.ToString();
                        m_txtNoOfContract.Text = m_nNoOfContract.ToString();
                        // Writing the quantity text raises TextChanged, which parses it back into
                        // QuntityToHedge.
                        m_txtQuntityToHedge.Text = m_nQuntityToHedge.ToString();
                       
                        
                        
                        
                        
                        // Resets the chain and every running sum so that the next Apply starts
                        // from zero. The tables stay until the next first response replaces them.
                        m_bRequstType = false;
                        m_bSetFlage = false;

                        m_nNoOfContract = 0;
                        m_nHedgeRatio = 0;
                        m_nPortFolioValue = 0;
                        m_nDivValForPortfolio = 0;
                        

                        //variable for Correlation

                        m_nRowCountX = 0;
                        m_nAverageX = 0;
                        m_nVarianceX = 0;
                        m_nVarianceY = 0;
                        m_nCoVariance = 0;
                        m_nCorrelation = 0;
                        m_nHedgeRatio = 0;
                        m_nSanderedDavationX = 0;
                        m_nSanderedDavationY = 0;
                        m_nSumVarienceX = 0;
                        m_nSumVarianceY = 0;
                        m_nSumCoVarianceXY = 0;
                        m_nTotalsumX = 0;


                        //variable for HedgeRatio
                        m_nRowCountY = 0;
                        m_nAverageY = 0;
                        m_nTotalsumY = 0;

                        m_nFieldValueY_Ey = 0;

                        m_nFieldValueX_Ex = 0;

                        m_nFieldValueCloseRate = 0;

                        m_nTempMulValue = 0;
                        m_nTempDivValue = 0;
                        m_nDivValue = 0;

                        }
                        else
                        {
                            m_bRequstType = false;
                            m_bSetFlage = false;
                            MessageBox.Show("You are exceeding maximum number of days limit !");
                        } 


                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing table, a zero row divisor or bad quantity text,
                // is logged. The chain and the running sums are reset and the message is shown.
                CErrorLog.WriteLog("CFrmScripWatch", "Callback Exception", ex.Message, 3);
                m_bRequstType = false;
                m_bSetFlage = false;
                m_nSumVarienceX = 0;
                m_nSumVarianceY = 0;
                m_nSumCoVarianceXY = 0;
                MessageBox.Show(ex.Message);

            }
        }
        #endregion Callback on MainThread
        #endregion Call Back Functions

        #region Close

        /// <summary>
        /// Stops m_Timer; any failure is logged at level 1.
        /// </summary>
        public void LorvaDex_CorpPlus_HedgeRatioNotices_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                m_Timer.Stop();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "LorvaDex_CorpPlus_HedgeRatioNotices_FormClosed()", ex.Message, 1);
            }

        }

        #endregion Close

        /// <summary>
        /// Clears the previous results. It then sends the security request only when the security,
        /// instrument, base date and quantity boxes all have text; the quantity itself is parsed
        /// later in the callback.
        /// </summary>
        private void m_btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                m_txtHedgeRatio.Text = "";
                m_txtNoOfContract.Text = "";
                m_txtCorrelation.Text = "";
                if (m_txtBaseInstrument.Text == "" || m_txtBaseSecurity.Text == "" || m_txtBoxBaseDate.Text == "" || m_txtQuntityToHedge.Text == "")
                {
                    CTopMostMessageBox.Show("Please enter all four fields", m_strFormTitle, MessageBoxButtons.OK);
                }
                else
                {
                    FillHedgeRatioNoticesData();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Clears the security side: its filter, box, lot and all cached statistics.
        /// m_nQuntityToHedge is zeroed while the quantity box keeps its text, and the next
        /// quick-watch pick fills the security again.
        /// </summary>
        private void m_btnClrSecurity_Click(object sender, EventArgs e)
        {
            l_strFilter1 = "";
            m_txtBaseSecurity.Text = "";

            l_DataTableForCorrelation = null;
            l_DataTableFinYear = null;
            l_DataTableFinYear1 = null;
            m_bRequstType = false;
            m_bSetFlage = false;

            m_nRowCountX = 0;
            m_nAverageX = 0;
            m_nVarianceX = 0;
            m_nVarianceY = 0;
            m_nCoVariance = 0;
            m_nCorrelation = 0;
            m_nHedgeRatio = 0;
            m_nSanderedDavationX = 0;
            m_nSanderedDavationY = 0;
            m_nSumVarienceX = 0;
            m_nSumVarianceY = 0;
            m_nSumCoVarianceXY = 0;
            m_nTotalsumX = 0;
            m_nRowCountY = 0;
            m_nAverageY = 0;
            m_nTotalsumY = 0;
            m_nFieldValueY_Ey = 0;
            m_nFieldValueX_Ex = 0;
            m_nFieldValueCloseRate = 0;
            m_nTempMulValue = 0;
            m_nTempDivValue = 0;
            m_nDivValue = 0;
            m_nMarketAllotSecurity = 0;
            m_nDivValForPortfolio = 0;
            m_nPortFolioValue = 0;
            m_nNoOfContract = 0;
            m_nQuntityToHedge = 0;
            m_nBaseSecurityPrice = 0;
            m_nBaseInstrumentPrice = 0;

        }

        /// <summary>
        /// Clears the instrument side in the same way as the security clear, so the next
        /// quick-watch pick fills the instrument.
        /// </summary>
        private void m_btnClrInstument_Click(object sender, EventArgs e)
        {
            l_strFilter2 = "";
            m_txtBaseInstrument.Text = "";
            l_DataTableForCorrelation = null;
            l_DataTableFinYear = null;
            l_DataTableFinYear1 = null;
            m_bRequstType = false;
            m_bSetFlage = false;

            m_nRowCountX = 0;
            m_nAverageX = 0;
            m_nVarianceX = 0;
            m_nVarianceY = 0;
            m_nCoVariance = 0;
            m_nCorrelation = 0;
            m_nHedgeRatio = 0;
            m_nSanderedDavationX = 0;
            m_nSanderedDavationY = 0;
            m_nSumVarienceX = 0;
            m_nSumVarianceY = 0;
            m_nSumCoVarianceXY = 0;
            m_nTotalsumX = 0;
            m_nRowCountY = 0;
            m_nAverageY = 0;
            m_nTotalsumY = 0;
            m_nFieldValueY_Ey = 0;
            m_nFieldValueX_Ex = 0;
            m_nFieldValueCloseRate = 0;
            m_nTempMulValue = 0;
            m_nTempDivValue = 0;
            m_nDivValue = 0;
            m_nMarketAllotInsturument = 0;
            m_nDivValForPortfolio = 0;
            m_nPortFolioValue = 0;
            m_nNoOfContract = 0;
            m_nQuntityToHedge = 0;
            m_nBaseSecurityPrice = 0;
            m_nBaseInstrumentPrice = 0;

        }

        private void m_txtNoOfContract_TextChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Filters the quantity box. Digits pass while the text is shorter than m_nTextBoxLength,
        /// backspace and minus always pass, and other keys are blocked. Every key press, passed or
        /// blocked, drops the cached tables and statistics and restarts the request chain.
        /// </summary>
        private void m_txtQuntityToHedge_KeyPress(object sender, KeyPressEventArgs e)
        {
            int l_nKeyASCII = e.KeyChar;
            // ASCII 45 is the minus sign. A first minus raises the limit to 6 so that a sign and
            // five digits fit: typing '-' then '12345' lets all six keys through.
            if (l_nKeyASCII == 45 && m_bIsNegative==false)
            {
                m_nTextBoxLength = 6;
                m_bIsNegative = true;
            }
            else
            {
                m_bIsNegative = false;
            }
            // Codes 48 to 57 are the digits 0 to 9.
            if (l_nKeyASCII >= 48 && l_nKeyASCII <= 57 && m_txtQuntityToHedge.Text.Length < m_nTextBoxLength)
            {
                
            }
            else
            {
                // A blocked key sets the limit back to 5.
                if ((l_nKeyASCII != 45) && l_nKeyASCII != CUICommonConstants.VAL_ASCII_BACKSPACE)
                {
                    e.Handled = true;
                    m_bIsNegative = true;
                    m_nTextBoxLength = 5;
                }
            }
            l_DataTableFinYear = null;
            l_DataTableFinYear1 = null;
            l_DataTableForCorrelation = null;

            m_nRowCountX = 0;
            m_nAverageX = 0;
            m_nVarianceX = 0;
            m_nVarianceY = 0;
            m_nCoVariance = 0;
            m_nCorrelation = 0;
            m_nHedgeRatio = 0;
            m_nSanderedDavationX = 0;
            m_nSanderedDavationY = 0;
            m_nSumVarienceX = 0;
            m_nSumVarianceY = 0;
            m_nSumCoVarianceXY = 0;
            m_nTotalsumX = 0;
            m_nRowCountY = 0;
            m_nAverageY = 0;
            m_nTotalsumY = 0;
            m_nFieldValueY_Ey = 0;
            m_nFieldValueX_Ex = 0;
            m_nFieldValueCloseRate = 0;
            m_nTempMulValue = 0;
            m_nTempDivValue = 0;
            m_nDivValue = 0;
            m_nDivValForPortfolio = 0;
            m_nPortFolioValue = 0;
            m_nNoOfContract = 0;
            m_bRequstType = false;
            m_bSetFlage = false;
        }

        #region Properties 4 Checking

         #region ToolStripMenuItem Events
        /// <summary>
        /// Shows or hides the input panel and records the choice in IsHeaderVisible.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged_1(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemHeader.Checked)
                {
                    m_PanelHeader.Visible = true;
                    IsHeaderVisible = true;
                }
                else
                {
                    m_PanelHeader.Visible = false;
                    IsHeaderVisible = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmHedgeRatioCalculator",
                    "m_ToolStripMenuItemHeader_CheckedChanged()", ex.Message, 1);

            }
        }

        /// <summary>
        /// When checked, restores the caption from Tag and the control box; when cleared, hides
        /// both. Either way the window goes back to the recorded default size, and a null Tag
        /// throws and is logged.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged_1(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemTitle.Checked)
                {
                    this.ControlBox = true;
                    this.Text = this.Tag.ToString();
                    m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    this.ControlBox = false;
                    m_bIsTitileVisible = false;

                }
                this.Size = m_objWindowDefaultSize;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmHedgeRatioCalculator",
                    "m_ToolStripMenuItemTitle_CheckedChanged()", ex.Message, 1);

            }
        }

        /// <summary>
        /// Records the docked location before floating so that unchecking can return the window
        /// there. The resulting size becomes the default that the title toggle restores.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged_1(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemFloat.Checked)
                {

                    m_objWindowDefaultLocation = this.Location;

                    this.MdiParent = null;
                    m_bIsFloatWindow = true;

                    FloatChildWindow(true);
                }
                else
                {

                    this.Location = m_objWindowDefaultLocation;
                    m_bIsFloatWindow = false;

                    FloatChildWindow(false);
                }
                m_objWindowDefaultSize = this.Size;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmHedgeRatioCalculator",
                    "m_ToolStripMenuItemFloat_CheckedChanged()", ex.Message, 1);

            }
        }

         /// <summary>
         /// Both branches set the same window size. Hiding the strip grows the input panel by the
         /// strip's height, as Load does for a restored window.
         /// </summary>
         private void m_ToolStripMenuItemLabel_CheckedChanged_1(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripMenuItemLabel.Checked)
                {
                m_PanelLabel.Visible = true;
                m_bIsLabelVisible = true;
                m_PanelHeader.Size = new System.Drawing.Size(389, 339);
                this.Size = new System.Drawing.Size(399, 394);
                }
                else
                {
                    m_PanelLabel.Visible = false;
                    m_bIsLabelVisible = false;
                    m_PanelHeader.Size = new System.Drawing.Size(389, 339 + (m_PanelLabel.Height));
                    this.Size = new System.Drawing.Size(399, 394);
                }
                
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmHedgeRatioCalculator",
                    "m_ToolStripMenuItemLabel_CheckedChanged()", ex.Message, 1);

            }
        }
        #endregion ToolStripMenuItem Events 
        /// <summary>
        /// Each of the four scroll bar handlers passes one ScrollBars value to SetScrollBars.
        /// </summary>
        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            try
            {
                this.SetScrollBars(ScrollBars.None);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmHedgeRatioCalculator",
                    "m_ToolStripMenuItemScrollBarNone_Click()", ex.Message, 1);
            }

        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            try
            {
                this.SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmHedgeRatioCalculator",
                    "m_ToolStripMenuItemScrollBarHorizontal_Click()", ex.Message, 1);
            }

        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            try
            {
                this.SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmHedgeRatioCalculator",
                    "m_ToolStripMenuItemScrollBarVertical_Click()", ex.Message, 1);
            }

        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            try
            {
                this.SetScrollBars(ScrollBars.Both);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmHedgeRatioCalculator",
                    "m_ToolStripMenuItemScrollBarBoth_Click()", ex.Message, 1);
            }

        }

        #region Functios & Events
        /// <summary>
        /// Unchecks every entry of the scroll bar submenu, applies the value, then checks the entry
        /// that matches. Each of the four values checks exactly one entry.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                foreach (ToolStripMenuItem item in this.m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    item.Checked = false;
                }

                this.ScrollBars = f_objScrollBar;

                switch (f_objScrollBar)
                {
                    case ScrollBars.Both:
                        this.m_ToolStripMenuItemScrollBarBoth.Checked = true;
                        break;
                    case ScrollBars.None:
                        this.m_ToolStripMenuItemScrollBarNone.Checked = true;
                        break;
                    case ScrollBars.Horizontal:
                        this.m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                        break;
                    case ScrollBars.Vertical:
                        this.m_ToolStripMenuItemScrollBarVertical.Checked = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmHedgeRatioCalculator",
                    "SetScrollBars()", ex.Message, 1);
            }
        }
        #endregion Functios & Events
        #endregion Properties 4 Checking

        #region Label top
        /// <summary>
        /// The label box upper-cases its text, so the placeholder is compared in upper case. A
        /// click selects the placeholder for replacement and switches to menu colours while
        /// editing.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.SelectAll();
                }

                this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
                this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;


            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmHedgeRatioCalculator",
                    "m_TxtBoxLabel_MouseDown()", ex.Message, 1);
            }
        }



        /// <summary>
        /// Return leaves the text alone. Any other key first clears the placeholder, so typing
        /// replaces it.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Return)
                {
                    return;
                }
                if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.Text = "";
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmHedgeRatioCalculator",
                    "m_TxtBoxLabel_KeyDown()", ex.Message, 1);
            }
        }

        /// <summary>
        /// Function    :  private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        /// Return Type : void
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            // Restores the workspace label colours after editing; a null workspace setting throws
            // and is logged.
            try
            {
                this.m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                this.m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("FrmHedgeRatioCalculator",
                    "m_TxtBoxLabel_LostFocus()", ex.Message, 1);
            }
        }
         #endregion

        #region Dispose
        /// <summary>
        /// Tells an attached listener that this window is closing.
        /// </summary>
        public void FrmHedgeRatioCalculator_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_eventUnlinked != null)
                m_eventUnlinked((FrmHedgeRatioCalculator)this);
        }
        #endregion Dispose

        #region Key Collection
        /// <summary>
        /// Adds the filter prefixes, not the display text, two entries per call; a null list throws
        /// and is logged.
        /// </summary>
        public void GetKeyCollection(ref ArrayList f_strArrLstKeyColl)
        {
            try
            {
                // The loop runs for i = 0 and 1, adding the security key, then the instrument key.
                for (int i = 0; i <= 1; i++)
                {
                    f_strArrLstKeyColl.Add(i == 0 ? BaseSecurity : BaseInstrument);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "GetKeyCollection()", ex.Message, 3);
            }
        }
        #endregion Key COllection

        private void m_txtQuntityToHedge_Leave(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Keeps QuntityToHedge in step with the box. Empty text, a lone minus or a value beyond
        /// Int32 throws and is logged, and the previous quantity stays.
        /// </summary>
        private void m_txtQuntityToHedge_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_nQuntityToHedge = Convert.ToInt32(m_txtQuntityToHedge.Text);
                QuntityToHedge = m_nQuntityToHedge;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmOptionCalculator", "GetKeyCollection()", ex.Message, 3);
            }
        }

        /// <summary>
        /// Stores the label text in m_strLabel, which SetAttributes writes back into the box.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            this.m_strLabel = m_TxtBoxLabel.Text;
        }
    }
}
