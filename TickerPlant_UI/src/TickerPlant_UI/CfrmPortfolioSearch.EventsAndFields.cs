/*
 * Holds the portfolio search window's events and fields. The form's lookups are public events that
 * code outside it handles. These lookups include profile rows, time stamps, index, sector, issuer,
 * insurance, forex and feed instrument names, and expiry dates. Each list that depends on a lookup
 * can be filled only after a handler is attached to that event. The fields keep state between
 * calls: the profile type and name, user id, view type, contract type, segment rights, a symbol
 * hashtable and a blank row count. They also hold the Windows Forms controls of the search, create
 * and results group boxes.
 */
namespace TickerPlant_UI
{
    using System.Resources;
    using System.Web.Services;
    using System.Windows.Forms;
    using System.Collections;
    using TickerPlant_Common;
    using TickerPlant_Global;
    using TickerPlant_NSE;
    using TickerPlant_BSE;
    using TickerPlant_MCX_SE;
    using TickerPlant_Insurance;
    using TickerPlant_CCIL;
    using TickerPlant_GlobalIndices;
    using TickerPlant_LIFFE;
    using TickerPlant_SGX;
    using TickerPlant_CBOT;
    using TickerPlant_NYMEX;
    using TickerPlant_CME;
    using TickerPlant_NMCE;
    using TickerPlant_COMEX;
    using TorveZo;
    using TickerPlant_Tullett;
    
    using TickerPlant_NSEL;
    using TickerPlant_CSE;
    using TickerPlant_ECOIND;
    using TickerPlant_NCX;
    using TickerPlant_ICE;
    using TickerPlant_ACE;
    using TickerPlant_ICEX;
    using TickerPlant_DCE;

	/// <summary>
	/// Portfolio Watch Search Window
	/// </summary>
    public partial class CfrmPortfolioSearch : System.Windows.Forms.Form,IGeneralUIWindow
    {
        /// <summary>
        /// A public const is copied into each assembly that reads it when that assembly is built. A
        /// changed value therefore reaches other projects only after they are rebuilt.
        /// </summary>
        public const string TERMINAL_PORTFOLIO_FILENAME = "FrmPortfolio.cs";//Indicates in which .cs, this calls is being used
        /// <summary>
        /// The same build rule applies here: other assemblies keep the value 4 they were compiled
        /// with until they are rebuilt.
        /// </summary>
        public const int PORTFOLIO_EXPIRY_DATE_POSITION = 4;

        /// <summary>
        /// Each event field stays null until a handler is added with +=. Any raise that does not
        /// test for null first throws NullReferenceException, so attach handlers before any path
        /// that raises these events runs.
        /// </summary>
        public event m_objEventPortfolioProcess m_eventPortfolioProcess;
        public event m_objApplyProcess m_eventApplyProcess;
        public event m_objProcessMenuItemWindow m_eventProcessMenutItemWindow;
        public event m_objProfileSearch m_eventProfileSearch;
        public event m_objGetProfileData m_objEventGetProfileData;
        /// <summary>
        /// If one of these lookup delegates returns a value and several handlers are attached to
        /// it, the raiser gets only the last handler's result. Keep a single handler on each lookup
        /// so the returned data is not silently replaced.
        /// </summary>
        public event m_objGetTimeStamp m_eventGetTimeStamp;
        public event m_objCCILGetSymbol m_eventCCILGetSymbol;
        public event m_objCCILGetSettlementType m_eventCCILGetSettlementType;
        public event m_objGetGarnoTecNames m_eventGetGarnoTecNames;
        public event m_objGetNSEIndexNames m_eventGetNSEIndexNames;
        public event m_objGetMCXSEIndexNames m_eventGetMCXSEIndexNames;
        public event m_objGetFIMMDAIndexNames m_eventGetFIMMDAIndexNames;
        public event m_objGetFBILIndexNames m_eventGetFBILIndexNames;
        public event m_objGetSectorName m_eventGetSectorName;
        public event m_objGetBSEGroupSeries m_eventGetBSEGroupSeries;
        public event m_objGetGarnoTecMasterRecord m_eventGetGarnoTecMasterRecord;
        public event m_objGetNSEEQIndexMasterRecord m_eventGetNSEEQIndexMasterRecord;
        public event m_objGetMCXSEEQIndexMasterRecord m_eventGetMCXSEEQIndexMasterRecord;
        public event m_objGetFIMMDAIndexNameFTCode m_eventGetFIMMDAIndexNameFTCode;
        public event m_objGetFBILIndexNameFTCode m_eventGetFBILIndexNameFTCode;
        public event m_objGetNSEEQGroupSeries m_eventGetNSEEQGroupSeries;
        public event m_objGetMCXSEEQGroupSeries m_eventGetMCXSEEQGroupSeries;
        public event m_objGetMCXSEDEBTGroupSeries m_eventGetMCXSEDEBTGroupSeries;
        public event m_objGetSectorCode m_eventGetSectorCode;
        public event m_objGetExpiry m_eventGetExpiry;
        /// <summary>
        /// Handlers run synchronously on the thread that raises the event. When the form raises it
        /// from its UI thread, a slow handler freezes this window until the handler returns.
        /// </summary>
        public event UIPictureChange OnUIPictureChangeEvent;
        public event MDIChildrenZOrderChange MDIChildrenZOrderChangeEvent;
        public event m_objProcessAlerts m_eventProcessAlerts;
        public event m_objProcessAlertProfile m_eventProcessAlertProfile;
        public event m_objProcessRecordData m_eventProcessRecordData;
        public event m_objWriteAlertData m_eventWriteAlertData;
        public event m_objGetSymbol m_eventGetSymbol;
        public event m_objGlobalIndicesGetInstrumentType m_eventGetInstrumentType;
        public event m_objCheckIntegrity m_eventCheckIntegrity;
        public event m_objIssuerList m_eventIssuerList;
        public event m_objIssuerTypeList m_eventIssuerTypeList;
        public event m_objGetIssuerTypeList m_eventGetIssuerTypeList;
        public event m_objNSEDEBTInstrumentList m_eventNSEDEBTInstrumentList;
        public event m_objNSEDEBTIssuerList m_eventNSEDEBTIssuerList;
        public event m_objIssuerDescList m_eventIssuerDescList;
        public event m_objGetIssuerDescList m_eventGetIssuerDescList;
        public event m_objGeneralFeedInstrumentName m_eventGetGeneralFeedInstrumentName;
        public event m_objFOREXInstrumentName m_eventGetFOREXInstrumentName;
        public event m_objGeneralFeedCommodityInstrumentName m_eventGetGeneralFeedCommodityInstrumentName;
        public event m_objGetInsuranceCompanyNames m_eventGetInsuranceCompanyNames;
        public event m_objGetInsurancePloicyNames m_eventGetInsurancePolicyNames;
        // repeats m_eventGetMFCompanyNames of TickerPlant_UI/CfrmPortfolioSearch.cs: public event m_objGetMFCompanyNames m_eventGetMFCompanyNames;
        // repeats m_eventGetMFSchemeNames of TickerPlant_UI/CfrmPortfolioSearch.cs: public event m_objGetMFSchemeNames m_eventGetMFSchemeNames;
        // repeats m_eventGetTullettCountry of TickerPlant_UI/CfrmPortfolioSearch.cs: public event m_objGetTullettCountry m_eventGetTullettCountry;
        // repeats m_eventGetTullettProductCode of TickerPlant_UI/CfrmPortfolioSearch.cs: public event m_objGetTullettProductCode m_eventGetTullettProductCode;
        // repeats m_eventGetTullettInstrCodeDescr of TickerPlant_UI/CfrmPortfolioSearch.cs: public event m_objGetTullettInstrCodeDescr m_eventGetTullettInstrCodeDescr;
        // repeats m_eventGetTullettLongDescription of TickerPlant_UI/CfrmPortfolioSearch.cs: public event m_objGetTullettLongDescription m_eventGetTullettLongDescription;
        // repeats m_eventGetECOINDCountry of TickerPlant_UI/CfrmPortfolioSearch.cs: public event m_objGetECOINDCountry m_eventGetECOINDCountry;
        // repeats m_eventGetFrequencyName of TickerPlant_UI/CfrmPortfolioSearch.cs: public event m_objGetFrequencyName m_eventGetFrequencyName;
        // repeats m_eventGetECOINDEventName of TickerPlant_UI/CfrmPortfolioSearch.cs: public event m_objGetECOINDEventName m_eventGetECOINDEventName;
        // repeats m_eventGetECOINDIndicator of TickerPlant_UI/CfrmPortfolioSearch.cs: public event m_objGetECOINDIndicator m_eventGetECOINDIndicator;
        // repeats m_eventGetECOINDIndiaFrequencyName of TickerPlant_UI/CfrmPortfolioSearch.cs: public event m_objGetECOINDIndiaFrequencyName m_eventGetECOINDIndiaFrequencyName;
        string m_strProfileType;
        CFrmCreateAlerts m_objFrmCreateAlerts;
        tagInfoFeedUserLogOnResponse m_stInfoFeedLogOnResponse;
        /// <summary>
        /// Fields without an initializer start at their default value. The short and int counters
        /// and flags start at 0, and the strings and object references start at null. Code that
        /// reads them before they are assigned sees those defaults, so null checks are needed on
        /// the strings.
        /// </summary>
        private short m_nCheck;
        private string m_strViewType;
        private string m_strUserId;
        private string m_strProfileName;
        private int m_nContractType;
        private short m_nPortfolioCheck;
        private CLorvaDexSegmentAllowed m_objTickerPlantSegmentAllowed;
        /// <summary>
        /// This is a public field, so other code can read it or replace the whole object at any
        /// time. Whatever the form reads from it next comes from the replacement.
        /// </summary>
        public CColumnInfo m_objColumnInfo;
        private short m_nExecutedFlag;
        /// <summary>
        /// Keys and values are stored as object, so reads need casts back to their real types. The
        /// indexer returns null for a missing key instead of throwing. Add throws ArgumentException
        /// on a duplicate key, while assigning through the indexer overwrites the existing entry.
        /// </summary>
        Hashtable m_objSymbolAndInfoHashTable;
        private int m_nBlankRowCount;
        /// <summary>
        /// Disposing this container disposes every component added to it. A ToolTip built on it is
        /// released with the form rather than on its own.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox m_GroupBoxPortfolioSearch;
        private System.Windows.Forms.Label m_LabelExpiryDate;
        private System.Windows.Forms.Label m_LabelGroup;
        private System.Windows.Forms.Label m_LabelInstrument;
        private System.Windows.Forms.Label m_LabelInstrumentType;
        private System.Windows.Forms.Label m_LabelSymbol;
        private System.Windows.Forms.Label m_LabelExchange;
        private System.Windows.Forms.Label m_LabelSector;
        private System.Windows.Forms.Label m_LabelIndex;
        private System.Windows.Forms.Label m_LabelOptionType;
        private System.Windows.Forms.GroupBox m_GroupBoxCreate;
        private System.Windows.Forms.Label m_LabelProfile;
        private FennoRel.CTickerPlantComboBox m_ComboOptionType;
        private FennoRel.CTickerPlantComboBox m_ComboExchange;
        private FennoRel.CTickerPlantComboBox m_ComboSector;
        private FennoRel.CTickerPlantComboBox m_ComboInstrument;
        private FennoRel.CTickerPlantComboBox m_ComboIndex;
        /// <summary>
        /// Other classes can reach this combo because it is public. Windows Forms controls must be
        /// touched only on the thread that created them, so calls from other threads have to go
        /// through Invoke or BeginInvoke.
        /// </summary>
        public FennoRel.CTickerPlantComboBox m_ComboInstrumentType;
        private FennoRel.CTickerPlantComboBox m_ComboProfile;
        private FennoRel.CLorvaDexTextBoxAlphaNum m_TxtBoxGroupSeries;
        private FennoRel.CTickerPlantButton m_BtnPortFolioSearch;
        private FennoRel.CTickerPlantButton m_BtnProfileRemove;
        private System.Windows.Forms.CheckBox m_ChkStartsWith;
        private System.Windows.Forms.GroupBox m_GroupBoxResults;
        private FennoRel.CTickerPlantButton m_BtnRemove;
        private FennoRel.CTickerPlantButton m_BtnClose;
        private FennoRel.CTickerPlantButton m_BtnAdd;
        private FennoRel.CTickerPlantButton m_BtnSave;
        /// <summary>
        /// These two lists have no access modifier, so they are private like the other fields. The
        /// same holds for m_strProfileType, m_objFrmCreateAlerts, m_stInfoFeedLogOnResponse and
        /// m_objSymbolAndInfoHashTable.
        /// </summary>
        CListViewControl m_ListViewPortfolio;
        CListViewControl m_ListViewCreatePortfolio;
        private FennoRel.CTickerPlantButton m_BtnApply;
        /// <summary>
        /// Stores the expriy date value in this combo box to display to user
        /// </summary>
        private FennoRel.CTickerPlantComboBox m_ComboExpiryDates;
        /// <summary>
        /// A ToolTip shows text only for controls registered through SetToolTip. Each control keeps
        /// its text until SetToolTip is called again with a new value or the ToolTip is disposed.
        /// </summary>
        private System.Windows.Forms.ToolTip m_PortfoliotoolTip;
        private FennoRel.CTickerPlantComboBox m_ComboTradingType;
        private System.Windows.Forms.Label m_LabelTradingType;
        private FennoRel.CTickerPlantButton m_BtnAddAll;
        private FennoRel.CTickerPlantButton m_BtnRemoveAll;
        private FennoRel.CTickerPlantTextBoxAlphabet m_TxtBoxProfileName;
        /// <summary>
        /// This text box is public like m_ComboInstrumentType, so the same thread rule holds.
        /// Setting its Text from outside the form also raises its TextChanged event, so any handler
        /// on that event runs as well.
        /// </summary>
        public System.Windows.Forms.TextBox m_TxtBoxSymbol;
        private FennoRel.CTickerPlantComboBox m_ComboCurrencyCode;
        private System.Windows.Forms.Label m_LabelCurrencyCode;
        private FennoRel.CTickerPlantComboBox m_ComboSymbol;
        private FennoRel.CTickerPlantComboBox m_ComboBookIndicator;
        private FennoRel.CTickerPlantComboBox m_ComboSettlementDealType;
        private System.Windows.Forms.Label m_LabelBookIndicator;
        private System.Windows.Forms.Label m_LabelSettlementType;
        private FennoRel.CTickerPlantComboBox m_ComboContractType;
        private System.Windows.Forms.CheckBox m_ChkBoxContractType;
        /// <summary>
        /// Controls placed inside a Panel follow its Visible and Enabled state. Hiding or disabling
        /// this panel therefore hides or disables every combo and label on it at once, without
        /// touching each control.
        /// </summary>
        private System.Windows.Forms.Panel m_NSEWDMPanel;
        private FennoRel.CTickerPlantComboBox m_ComboIssuer;
        private System.Windows.Forms.Label m_LabelIssuer;
        private FennoRel.CTickerPlantComboBox m_ComboIssuerType;
        private System.Windows.Forms.Label m_LabelIssuerType;
        private System.Windows.Forms.Panel m_PanelInsurance;
        private FennoRel.CTickerPlantComboBox m_ComboPolicyName;
        private System.Windows.Forms.Label m_LblPolicyName;
        private FennoRel.CTickerPlantComboBox m_ComboInsuranceCompany;
        private System.Windows.Forms.Label m_LblInsuranceCompany;
        private System.Windows.Forms.Panel m_TullettPanel;
        private FennoRel.CTickerPlantComboBox m_ComboBoxProductCode;
        private System.Windows.Forms.Label m_LabelProductCode;
        private FennoRel.CTickerPlantComboBox m_ComboBoxInstrumentCodeDescr;
        private System.Windows.Forms.Label m_LabelInstrumentCodeDesc;
        private System.Windows.Forms.Label m_LabelDescription;
        private FennoRel.CTickerPlantComboBox m_ComboDescription;
        private System.Windows.Forms.Panel m_PanelECOIND;
        private FennoRel.CTickerPlantComboBox m_ComboBoxEventName;
        private System.Windows.Forms.Label m_LblEventName;
        private FennoRel.CTickerPlantComboBox m_ComboBoxCountry;
        private System.Windows.Forms.Label m_LblCountryName;
        private FennoRel.CTickerPlantComboBox m_ComboBoxFrequency;
        private System.Windows.Forms.Label m_LblFrequencyName;
        /// <summary>
        /// The same panel rule applies here: toggling this panel shows or hides the issuer
        /// description and issuer name combos and their labels together.
        /// </summary>
        private System.Windows.Forms.Panel m_NSEDEBTPanel;
        private FennoRel.CTickerPlantComboBox m_ComboIssuerDesc;
        private System.Windows.Forms.Label m_LabelIssuerDesc;
        private FennoRel.CTickerPlantComboBox m_ComboIssuerName;
        private System.Windows.Forms.Label m_LabelIssuerName;
    }
}
