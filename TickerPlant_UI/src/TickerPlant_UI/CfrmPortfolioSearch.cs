/*
 * A Windows Forms dialog for building and editing a user's portfolios, where the folder they live
 * in depends on the profile type passed to the constructor. The constructor checks the logon data,
 * builds a per-user folder path for "Market Watch", "Ticker", "Alerts", "Bulk Deal" or "Market
 * Eye", and loads the named profile if one is given. Portfolio_Load then resets the buttons and
 * fills the combo boxes in a fixed order: columns, user folder, exchange, instrument type,
 * instrument, then profile list. Each step returns -1 on failure, which is logged and stops the
 * load. Subscribers attach through explicit event accessors that store handlers in private
 * delegate fields.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using TickerPlant_Global;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_NSECOM;
using TickerPlant_BSECOM;
using System.Web.Services.Protocols;
using System.Collections;

namespace TickerPlant_UI
{
    public partial class CfrmPortfolioSearch : Form, IGeneralUIWindow
    {
        #region Public Declarations

        // The delegate fields behind the events below (their add/remove forward here).
        private m_objGetMFCompanyNames m_delGetMFCompanyNames;
        private m_objGetMFSchemeNames m_delGetMFSchemeNames;
        private m_objGetTullettCountry m_delGetTullettCountry;
        private m_objGetTullettProductCode m_delGetTullettProductCode;
        private m_objGetTullettInstrCodeDescr m_delGetTullettInstrCodeDescr;
        private m_objGetTullettLongDescription m_delGetTullettLongDescription;
        private m_objGetECOINDCountry m_delGetECOINDCountry;
        private m_objGetFrequencyName m_delGetFrequencyName;
        private m_objGetECOINDEventName m_delGetECOINDEventName;
        private m_objGetECOINDIndicator m_delGetECOINDIndicator;
        private m_objGetECOINDIndiaFrequencyName m_delGetECOINDIndiaFrequencyName;

        /// <summary>
        /// Company Name Selected Event
        /// </summary>
        public event m_objGetMFCompanyNames m_eventGetMFCompanyNames
        {
            // The add accessor combines the handler into m_delGetMFCompanyNames with +=, so every
            // subscriber is called when the delegate is invoked; the field stays null until the
            // first handler is added.
            add
            {
                m_delGetMFCompanyNames += value;
            }
            // Removing a handler that was never added leaves the delegate unchanged; removing the
            // last one sets the field back to null, so code that invokes it has to check for null
            // first.
            remove
            {
                m_delGetMFCompanyNames -= value;
            }
        }
        /// <summary>
        /// Scheme Name Selected Event
        /// </summary>
        public event m_objGetMFSchemeNames m_eventGetMFSchemeNames
        {
            add
            {
                m_delGetMFSchemeNames += value;
            }
            remove
            {
                m_delGetMFSchemeNames -= value;
            }
        }

        /// <summary>
        /// This and the events that follow use the same pattern: each accessor forwards to its own
        /// private delegate field declared above.
        /// </summary>
        public event m_objGetTullettCountry m_eventGetTullettCountry
        {
            add
            {
                m_delGetTullettCountry += value;
            }
            remove
            {
                m_delGetTullettCountry -= value;
            }
        }

        public event m_objGetTullettProductCode m_eventGetTullettProductCode
        {
            add
            {
                m_delGetTullettProductCode += value;
            }
            remove
            {
                m_delGetTullettProductCode -= value;
            }
        }

        public event m_objGetTullettInstrCodeDescr m_eventGetTullettInstrCodeDescr
        {
            add
            {
                m_delGetTullettInstrCodeDescr += value;
            }
            remove
            {
                m_delGetTullettInstrCodeDescr -= value;
            }
        }

        public event m_objGetTullettLongDescription m_eventGetTullettLongDescription
        {
            add
            {
                m_delGetTullettLongDescription += value;
            }
            remove
            {
                m_delGetTullettLongDescription -= value;
            }
        }

        public event m_objGetECOINDCountry m_eventGetECOINDCountry
        {
            add
            {
                m_delGetECOINDCountry += value;
            }
            remove
            {
                m_delGetECOINDCountry -= value;
            }
        }
        
        public event m_objGetFrequencyName m_eventGetFrequencyName
        {
            add
            {
                m_delGetFrequencyName += value;
            }
            remove
            {
                m_delGetFrequencyName -= value;
            }
        }
        
        public event m_objGetECOINDEventName m_eventGetECOINDEventName
        {
            add
            {
                m_delGetECOINDEventName += value;
            }
            remove
            {
                m_delGetECOINDEventName -= value;
            }
        }
        
        public event m_objGetECOINDIndicator m_eventGetECOINDIndicator
        {
            add
            {
                m_delGetECOINDIndicator += value;
            }
            remove
            {
                m_delGetECOINDIndicator -= value;
            }
        }
        
        public event m_objGetECOINDIndiaFrequencyName m_eventGetECOINDIndiaFrequencyName
        {
            add
            {
                m_delGetECOINDIndiaFrequencyName += value;
            }
            remove
            {
                m_delGetECOINDIndiaFrequencyName -= value;
            }
        }

        /// <summary>
        /// All three paths start at the application startup folder; the constructor appends the
        /// user id and, for the folder, a subfolder chosen by profile type.
        /// </summary>
        private string m_strPortFolioFilePath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH;
        private string m_strPortFolioFolderPath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH;
        private string m_strDefaultPath = TickerPlant_Common.CCommonConstants.TERMINAL_APP_STARTUP_PATH;
        public string m_strPreferredExchange = "";
        private ArrayList m_nArrSymbol = new ArrayList();
        private string m_strSymbol = "";
        private string m_strBookIndicator = "";
        private CTickerPlantPortFolioInfo m_objLorvaDexPortFolioInfo = new CTickerPlantPortFolioInfo();
        private CNSECOMDataInfo m_objNSECOMDataInfo = new CNSECOMDataInfo();
        private BSECOMDataInfo m_objBSECOMDataInfo = new BSECOMDataInfo();
        private string m_strDefaultColumnProfile = "";
        private Hashtable m_objExpiryDates = new Hashtable();

        private string ViewType
        {
            get
            {
                return m_strViewType;
            }
            set
            {
                m_strViewType = value;
            }
        }

        /// <summary>
        /// Backed by m_strProfileName, which the constructor sets; Portfolio_Load reads it to
        /// decide which entry of the profile combo is selected.
        /// </summary>
        public string PortfolioName
        {
            get
            {
                return m_strProfileName;
            }
            set
            {
                m_strProfileName = value;
            }
        }

        public int ContractType
        {
            get
            {
                return m_nContractType;
            }
            set
            {
                m_nContractType = value;
            }
        }

        #endregion

        #region "Constructor"

        //Function Used.
        //LoadProfileData()
        /// <summary>
        /// Constructor Initializes The Component.
        /// </summary>
        public CfrmPortfolioSearch(TickerPlant_Global.tagInfoFeedUserLogOnResponse f_stInfoFeedUserLogOnResponse, string f_strProfileName, short f_nCheck,string f_strProfileType)
        {
            // Runs first because the later lines set Text, Icon and panel visibility on controls
            // that InitializeComponent creates.
            InitializeComponent();
            m_nCheck = f_nCheck;
            m_strProfileType = f_strProfileType;
            m_stInfoFeedLogOnResponse = f_stInfoFeedUserLogOnResponse;
            // Built before the null checks, so segment permissions exist even when the constructor
            // returns early.
            m_objTickerPlantSegmentAllowed = new CLorvaDexSegmentAllowed(m_stInfoFeedLogOnResponse.UserPrivilegesResponseInfo.SegmentAllowed, m_stInfoFeedLogOnResponse.UserPrivilegesResponseInfo.nNoOfRecord);
            // A null user id or a null profile name makes the constructor return here. The user
            // id, the folder path, the default path and the panel visibility are then left
            // untouched, and no profile is loaded.
            if (f_stInfoFeedUserLogOnResponse.UserId == null)
            {
                return;
            }
            else
            {
                if (f_strProfileName == null)
                {
                    return;
                }
            }
            // Trailing null characters are removed so they do not end up inside the folder and
            // file paths built below.
            m_strUserId = TickerPlant_Common.CCommonFunctions.RemoveTrailingNullChar(m_stInfoFeedLogOnResponse.UserId);
            m_strProfileName = f_strProfileName;
            if (m_strProfileType == "Market Watch")
            {
                this.Text = "Market Watch Portfolio";
                    m_strPortFolioFolderPath = m_strPortFolioFolderPath + "\\" + m_strUserId + "\\Portfolio\\Market Watch";
                }
            else if (m_strProfileType == "Ticker")
                {
                    this.Text = "Ticker Portfolio";
                    m_strPortFolioFolderPath = m_strPortFolioFolderPath + "\\" + m_strUserId + "\\Portfolio\\Ticker";
                }
            else if (m_strProfileType == "Alerts")
            {
                m_strPortFolioFolderPath = m_strPortFolioFolderPath + "\\" + m_strUserId + "\\Portfolio\\Alerts";
                InitializeAlertPortfolio();
            }
            else if (m_strProfileType == "Bulk Deal")
            {
                this.Text = "Bulk Deal Portfolio";
                m_strPortFolioFolderPath = m_strPortFolioFolderPath + "\\" + m_strUserId + "\\Portfolio\\Bulk Deal";
            }
            else if (m_strProfileType == "Market Eye")
            {
                this.Text = "Market Eye Portfolio";
                m_strPortFolioFolderPath = m_strPortFolioFolderPath + "\\" + m_strUserId + "\\Portfolio\\Market Eye";
            }
            m_strDefaultPath = m_strDefaultPath + "\\" + m_strUserId + "\\Default.dat";
            // A name made only of spaces trims to empty, so the form opens with no profile loaded.
            if (f_strProfileName.Trim().CompareTo("") != 0)
            {
                LoadProfileData(f_strProfileName);
            }
            // Both panels are hidden after any profile load, whatever that load did.
            m_PanelInsurance.Visible = false;
            m_PanelECOIND.Visible = false;
            m_strDefaultColumnProfile = "";
            this.Icon = TickerPlant_Common.CCommonFunctions.GetIcon();
        }

        #endregion

        #region "Private Methods"

        private void Portfolio_Load(object sender, EventArgs e)
        {
            // The book indicator combo cannot be changed for Bulk Deal or Market Eye portfolios.
            if (m_strProfileType == "Bulk Deal" || m_strProfileType == "Market Eye")
            {
                m_ComboBookIndicator.Enabled = false;
            }
            // If a listener is attached, it is told with true that this window has opened.
            if (m_eventProcessMenutItemWindow != null)
            {
                m_eventProcessMenutItemWindow(true);
            }
            String m_strSelectedExchange = "";
            String m_strSelectedInstrument = "";
            StartPosition = FormStartPosition.CenterScreen;
            m_ListViewPortfolio.Dock = System.Windows.Forms.DockStyle.None;
            m_ListViewPortfolio.Name = "PortfolioSearch";
            m_ListViewPortfolio.MultiSelect = true;
            m_ListViewCreatePortfolio.MultiSelect = true;
            // The list-editing and save buttons start disabled. The code here does not enable them
            // again.
            m_BtnAdd.Enabled = false;
            m_BtnAddAll.Enabled = false;
            m_BtnRemove.Enabled = false;
            m_BtnRemoveAll.Enabled = false;
            m_BtnSave.Enabled = false;
            m_ComboProfile.SelectedText = "NEW";
            // Each fill step reports failure with -1. The first failure is logged and ends the
            // load, so the combos after it stay empty. The order matters: the exchange chosen
            // feeds FillInstrumentType, and both selections feed FillInstrument.
            if (-1 == InitializeListViewControlColumns(m_ListViewPortfolio))
            {
                CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "Portfolio_Load()", "InitializeListViewControlColumns() Failed.", (short)TickerPlant_Common.CTickerPlantConstants.EnumErrorLevel.Error);
                return;
            }
            if (-1 == CheckUserLogin())
            {
                CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "Portfolio_Load()", "CheckUserLogin() Failed.", (short)TickerPlant_Common.CTickerPlantConstants.EnumErrorLevel.Error);
                return;
            }
            if (-1 == FillExchangeComboBox())
            {
                CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "Portfolio_Load()", "FillExchangeComboBox() Failed.", (short)TickerPlant_Common.CTickerPlantConstants.EnumErrorLevel.Error);
                return;
            }
            // With no items or no visible text, an empty exchange string is passed on, and
            // FillInstrumentType must handle it.
            if (m_ComboExchange.Items.Count > 0)
            {
                if (m_ComboExchange.Text != "")
                {
                    m_strSelectedExchange = m_ComboExchange.SelectedItem.ToString();
                }
                else
                {
                    m_strSelectedExchange = "";
                }
            }
            if (-1 == FillInstrumentType(m_strSelectedExchange))
            {
                CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "Portfolio_Load()", "FillInstrumentType() Failed.", (short)TickerPlant_Common.CTickerPlantConstants.EnumErrorLevel.Error);
                return;
            }
            // The same rule applies to the instrument type: an empty combo or blank text passes ""
            // to FillInstrument.
            if (m_ComboInstrumentType.Items.Count > 0)
            {
                if (m_ComboInstrumentType.Text != "")
                {
                    m_strSelectedInstrument = m_ComboInstrumentType.SelectedItem.ToString();
                }
                else
                {
                    m_strSelectedInstrument = "";
                }
            }

            if (-1 == FillInstrument(m_strSelectedExchange, m_strSelectedInstrument))
            {
                CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "Portfolio_Load()", "FillInstrument() Failed.", (short)TickerPlant_Common.CTickerPlantConstants.EnumErrorLevel.Error);
                return;
            }
            if (-1 == FillProfileCombo())
            {
                CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "Portfolio_Load()", "FillProfileCombo() Failed.", (short)TickerPlant_Common.CTickerPlantConstants.EnumErrorLevel.Error);
                return;
            }
            // An empty portfolio name selects the first entry in the profile list. Otherwise the
            // entry matching the name passed to the constructor is selected.
            if (PortfolioName == "")
            {
                m_ComboProfile.SelectedIndex = 0;
            }
            else
            {
                m_ComboProfile.SelectedItem = PortfolioName;
            }
            // The contract type checkbox is shown, checked and enabled only when the exchange text
            // is exactly "DGCX" and the instrument type text is exactly "FUTURE.", including the
            // trailing period.
            if (m_ComboExchange.Text == "DGCX" && m_ComboInstrumentType.Text == "FUTURE.")
            {
                m_ChkBoxContractType.Visible = true;
                m_ChkBoxContractType.Checked = true;
                m_ChkBoxContractType.Enabled = true;

            }
        }

        /// <summary>
        /// This Method will check Whether User Directory Exist Or Not.
        /// </summary>
        /// <returns>0 Success, -1 UserId not exist.</returns>
        private short CheckUserLogin()
        {
            // A non-empty user id is enough to succeed. A missing portfolio folder is created,
            // along with any missing parent folders, and an existing one is left as it is. Both
            // cases return 0.
            if (m_strUserId != "")
            {
                if (!(Directory.Exists(m_strPortFolioFolderPath)))
                {
                    Directory.CreateDirectory(m_strPortFolioFolderPath);
                }
                return 0;
            }
            else
            {
                // An empty user id is logged and returns -1, which makes Portfolio_Load stop
                // before filling the exchange and profile combos.
                CErrorLog.WriteLog(TERMINAL_PORTFOLIO_FILENAME, "CheckUserLogin()", "User Login not exist.", (short)TickerPlant_Common.CTickerPlantConstants.EnumErrorLevel.Error);
                return (-1);
            }
        }

        #endregion
    }
}
