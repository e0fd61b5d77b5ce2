/*
 * A Windows Forms window whose title text and table columns (strike price, open interest, implied
 * volatility, theta, gamma, delta, vega, rho, LTP, volume) lay out option open interest, IV and
 * Greeks across a strike-price grid and separate call and put grids. The constructor builds the
 * designer controls, configures the three grids and creates four DataTables that share one
 * 16-column schema. The original DataColumn objects go into m_dtOptionChain, and the other three
 * tables get fresh copies from CopyColumns. Asynchronous work runs through ProcessFunctionAsync,
 * which locks the current DataSet and passes it, with the stored request structure, to the base
 * class's RaiseBaseEvent. The remaining fields hold request structures, key lists, value lookups
 * and pricing inputs such as interest rate, dividend yield and settlement date.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Threading;
using TickerPlant_Global;
using TickerPlant_Common;
using TickerPlant_NSE;
using TickerPlant_BSE;
using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmOptionIVandGreek : frmUIBaseAsync, IGeneralUIWindow
    {
        #region Constants
        private const int LORVADEX_OPTION_CHAIN_CONSTANT_NUMBER_1 = 1;

        private const string LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE = "NSE";
        private const string LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_INSTRUMENT = "OPTIDX";
        private const string LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_INSTRUMENT = "OPTSTK";
        private const string LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FUTIDX = "FUTIDX";
        private const string LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FUTSTK = "FUTSTK";
        private const string LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_THIRD_ITEM_EXCHANGE = "NSE-CUR";
        private const string LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_NCX_INSTRUMENT = "OPTCUR";
        private const string LORVADEX_OPTION_CHAIN_FTCode = "FTCode";
        private const string LORVADEX_OPTION_CHAIN_Symbol = "Symbol";
        private const string LORVADEX_OPTION_CHAIN_ORDER_BY_PUT = "PE";

        /// <summary>
        /// Title text naming what the window presents: open interest, implied volatility and
        /// Greeks.
        /// </summary>
        private const string m_strFormTitle = "Option OI, IV and Greeks";
        private const string m_strDoubleArrow = " >> ";
        /// <summary>
        /// Rule shown to the user: the gap must be a whole multiple of the spacing between strikes.
        /// For example, with strikes 100 apart, a gap of 200 meets it and a gap of 150 does not.
        /// </summary>
        private const string m_strConditionText = " * Gap should be in multiple of strike price difference.";
        /// <summary>
        /// Message text for the case where the chosen settlement date falls after the option's
        /// expiration date.
        /// </summary>
        private const string ERRORMSG_FOR_EXPIRY = "Settlement Date can't be greater then expiration Date"; 
        #endregion

        #region Private Variables
        /// <summary>
        /// Request handed to RaiseBaseEvent on every ProcessFunctionAsync run, so whatever it holds
        /// at that moment is what the base event receives.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        private TickerPlant_NSE.tagInfoFeedNSEFAOProfileReq m_stInfoFeedNSEFAOProfileReq;
        private TickerPlant_NSE.tagInfoFeedNSEEQProfileReq l_stInfoFeedNSEEQProfileReq;
        private int m_nTimeStamp = 0;
        private int m_nFTCode = 0;
        private int m_nSegmentID = 0;
        /// <summary>
        /// Byte-array fields start as null and must be assigned before any code reads their length
        /// or elements.
        /// </summary>
        private byte[] m_bOptionType;
        private byte[] m_bInstrument;

        private int m_nGlobalCountToVerify = 0;

        private System.Collections.ArrayList m_objHashTableEqFAOBroadCastKey;

        private System.Collections.ArrayList m_objArrayListEqFAOBroadCastKeyNSE;

        private System.DateTime m_strKeyInfoFUT;
        private int m_nKeyInfoFUTOPT;
        #endregion

        #region Events
        public event GetEventOptionGreeks GetEventOptionGreeksEvnt;
        public event DelOptionchainBcastEQIndex m_eventOptionchainBcastEQIndex;
        public event DelOptionGreeksBcastEQIndex m_eventOptionGreeksBcastEQIndex;
        public event DelOptionchainBcast m_eventOptionchainBcast;
        public event DelOptionchainBcast m_eventOptionchainDelcast;
        public event DelOptionchainBcast m_eventOptionchainEQBcast;
        public event DelOptionchainBcast m_eventOptionchainEQDelcast;
        public event DelOptionchainBcast m_eventOptionchainEQIndicesDelcast;
        public event DelOptionchainTouchlinedata m_eventOptionchaintouchlineData;
        public event DelOptionGreeksEQTouchlinedata m_eventOptionGreeksEQTouchlineData;

        public event m_objCallNCXSymbol m_eventCallNCXSymbol;

        public event OptionChainBcastNSECUR m_eventOptionChainBcastNSECUR;
        public event OptionChainBcastNSECUR m_eventOptionChainDelBcastNSECUR;
        public event OptionChainBcastNSECUR m_eventOptionChainDelBcastNSECURFUT;
        public event OptionGreeksTPForexSpot m_eventOptionGreeksTPForexSpot;

        public event OptionChainBcastNSECURTouchlineData m_eventOptionChainNSECURTouchlineData;
        #endregion

        #region Public Variables
        public bool m_bBroadcastFlag = false;

        /// <summary>
        /// Public and starts at zero, so any reader sees 0 until something assigns a price.
        /// </summary>
        public double m_nSpotPrice = 0;
        /// <summary>
        /// Plain pass-through to the private m_nUnderLyingPrice declared further down. No
        /// validation is applied, so zero, negative or NaN values are stored as given.
        /// </summary>
        public double UnderLyingPrice
        {
            get { return m_nUnderLyingPrice; }
            set { m_nUnderLyingPrice = value; }
        }
        private System.Collections.ArrayList l_objNSEEQTouchlineArrayList = new System.Collections.ArrayList();

        private System.Collections.ArrayList l_objNSEEQDeleteTouchlineArrayList = new System.Collections.ArrayList();
        private System.Collections.ArrayList l_objNSEFAODeleteFUTIDX = new System.Collections.ArrayList();

        private System.Collections.ArrayList m_objNSEEQTouchlineDeleteBroadcastArrayList = new System.Collections.ArrayList();

        public bool m_bApplyButton = false;

        /// <summary>
        /// Passed by ref to RaiseBaseEvent, which may replace this instance. The initial empty
        /// DataSet is therefore not guaranteed to be the one held later.
        /// </summary>
        private System.Data.DataSet m_objDataSet = new System.Data.DataSet();
        private System.Data.DataSet m_objDataSetCopy = new System.Data.DataSet();

        #endregion

        #region Private Variables
        private System.Collections.ArrayList l_ArrayListSymbol = new System.Collections.ArrayList();
        private System.Collections.Hashtable l_strSymbolHashtable = new System.Collections.Hashtable();

        private System.Collections.ArrayList l_nArrayExpiryDates = new System.Collections.ArrayList();
        private System.Collections.ArrayList l_nArrayStrickPrice = new System.Collections.ArrayList();
        private CFrmUISelectFields m_objFrmUISelectFields;

        private double m_nUnderLyingPriceTextBoxValue = 0;
        private bool m_bUnderLyingPriceTextBoxValue = false;

        private TickerPlant_NSE.CNSEDataInfo m_objNSEDataInfo = new TickerPlant_NSE.CNSEDataInfo();

        private TickerPlant_NCX.CNCXDataInfo m_objNCXDataInfo = new TickerPlant_NCX.CNCXDataInfo();

        #endregion


        private string m_strFontNamePainting = "Tahoma";

        private string m_strExchange = "";
        private string m_strInstrument = "";
        /// <summary>
        /// Placeholder text with a leading and trailing space, so any string comparison against it
        /// must include both spaces.
        /// </summary>
        private string m_strSelect = " -SELECT- ";
        private System.Collections.ArrayList m_objArrryList = new System.Collections.ArrayList();
        private string m_strSegmentId = "";
        /// <summary>
        /// Together with the Tahoma name above, this matches the 8.25 pt size that is the usual
        /// Windows Forms default.
        /// </summary>
        private float m_nFontSizePainting = 8.25f;
        private System.Collections.ArrayList m_objKeyArrayList = new System.Collections.ArrayList();
        private System.Collections.ArrayList m_objKeyFAOInfo = new System.Collections.ArrayList();
        private System.Collections.ArrayList m_objInputParameter = new System.Collections.ArrayList();
        private System.Data.DataSet m_objDataSetPutCallValues = new System.Data.DataSet();
        private System.Data.DataTable m_objDataTableGridViewPutCall = new System.Data.DataTable();
        /// <summary>
        /// Fixed-size array of 1000 slots, all null at first. Writing at index 1000 or above throws
        /// IndexOutOfRangeException rather than growing the array.
        /// </summary>
        private string[] m_strArrayKey = new string[1000];
        private System.Collections.ArrayList m_objNSEFAOTouchlineArrayList = new System.Collections.ArrayList();
        private System.Collections.ArrayList m_objNSEFAODeleteKeyArrayList = new System.Collections.ArrayList();

        #region Public FUntions

        /// <summary>
        /// Runs the form's asynchronous step by raising the base event with m_stRequestStructure
        /// and m_objDataSet under a lock on that DataSet. Any exception from the event or its
        /// handlers is caught here and goes no further.
        /// </summary>
        public override void ProcessFunctionAsync()
        {
            try
            {
                // The lock target is captured in a local before the call, because RaiseBaseEvent
                // takes m_objDataSet by ref and may replace it. Monitor.Exit must receive the same
                // object that was entered; passing a replaced field would throw
                // SynchronizationLockException.
                System.Data.DataSet l_objLockDataSet = m_objDataSet;
                System.Threading.Monitor.Enter(l_objLockDataSet);
                try
                {
                    RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
                    // Guards against the ref argument coming back as null after the event.
                    if (m_objDataSet != null)
                    {
                        int x = m_objDataSet.Tables.Count;
                    }
                }
                finally
                {
                    // In finally, so the monitor is released even when RaiseBaseEvent throws;
                    // otherwise later callers locking the same DataSet would block forever.
                    System.Threading.Monitor.Exit(l_objLockDataSet);
                }
            }
            catch (Exception ex)
            {

            }
        }

        #endregion

        /// <summary>
        /// Returns immediately, so this class adds no work to the main-thread callback hook.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            return;
        }

        #region Member Declaration
        bool m_btnApplyValueLabelChange = false;

        bool m_strFirstTime = false;

        private double m_TxtboxDividendYieldPercent = 0.0;
        private System.Data.DataSet m_objDatasetFIMMDARates = null;
        private System.Data.DataSet m_objDatasetLIBORRates = null;
        /// <summary>
        /// Backing store for the UnderLyingPrice property above.
        /// </summary>
        private double m_nUnderLyingPrice = 0.0;

        /// <summary>
        /// Null until a settlement-date picker is created and assigned.
        /// </summary>
        private CFrmDateTimePicker m_objFrmDateTimePickerSettlementdate = null;

        #endregion

        /// <summary>
        /// Static, so one value is shared by every open instance of this form, and a change made by
        /// one window is seen by all the others.
        /// </summary>
        private static int m_nExpiryDateForFutureExcel = 0;
        private object m_dtSessionEndTime = null;
        private int m_nExpDate;

        private System.Collections.ArrayList m_objNCXFAODelKeyArrayList = new System.Collections.ArrayList();

        private System.Collections.ArrayList m_objNCXFAOTouchlineArrayList = new System.Collections.ArrayList();
        private System.Collections.ArrayList l_objNCXFUTURETouchlineArrayList = new System.Collections.ArrayList();
        // FUT
        private string l_str_FUTKey = "";
        private string m_strNCX = "";
        private System.Collections.Hashtable m_objNCXFUTUREHashTable = new System.Collections.Hashtable();
        private System.Collections.ArrayList m_objNCXFUTUREDelKeyArraylist = new System.Collections.ArrayList();
        private System.Collections.ArrayList m_objNCXFAODeleteKeyArrayList = new System.Collections.ArrayList();

        private string m_sSessionEndTime = "";
        public double m_nSpotPriceNCX = 0.0;
        private System.Collections.ArrayList m_objExpiryDateFuture = new System.Collections.ArrayList();
        
        /// <summary>
        /// String-keyed dictionary. Add throws on a key already present, while assigning through
        /// the indexer overwrites the earlier value.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, double> m_dicOptionList = new Dictionary<string, double>();
        private bool m_btnApplyValueLabelChangeNCX = false;
        private System.Collections.ArrayList m_ObjExpiryDateNCXFuture = new System.Collections.ArrayList();

        #region FAO STRUCTURE
        private TickerPlant_NCX.tagInfoFeedNCXFAOProfileReq m_stInfoFeedNCXFAOProfile;
        private TickerPlant_NCX.tagInfoFeedNCXFAOProfileReq m_stInfoFeedNCXFAOProfileReq;
        private TickerPlant_NCX.tagInfoFeedNCXFAOProfileReq m_stInfoFeedNCXFAOProfileReqDeleteBroadcast;
        #endregion

        private string m_strCalenderDate = "";
        private double m_nInterestRatePercent = 0.0;
        private double m_nDividendYieldPercent = 0.0;
        private string m_str = "";
        /// <summary>
        /// Delegate bound once, when the form is constructed, to the static
        /// frmUIBase.OpenExcelOPRCOptionChain, so later code can invoke that method through this
        /// field.
        /// </summary>
        private DelegateOpenExcelOPRCCalcOptionChain m_objDelegateOpenExcelOPRCCalcOptionChain = new DelegateOpenExcelOPRCCalcOptionChain(frmUIBase.OpenExcelOPRCOptionChain);

        private tagInfoFeedUserLogOnResponse m_stInfoFeedUserLogOnResponse;

        /// <summary>
        /// Public untyped Hashtables that other classes can read or replace. Values come back as
        /// object, and indexer assignment silently overwrites an existing key.
        /// </summary>
        public System.Collections.Hashtable m_objStrikepriceKeyValue = new System.Collections.Hashtable();
        public System.Collections.Hashtable m_objCallOIKeyValue = new System.Collections.Hashtable();
        public System.Collections.Hashtable m_objPUTOIKeyValue = new System.Collections.Hashtable();
        public System.Collections.Hashtable m_objCallPreOIKeyValue = new System.Collections.Hashtable();
        public System.Collections.Hashtable m_objPUTPreOIKeyValue = new System.Collections.Hashtable();
        private System.Collections.ArrayList m_objArrLstKeyCollForWorkSpace = new ArrayList();

        private TickerPlant_TPContributors.CTPContributorsDataInfo m_objTPContributorsDataInfo = new TickerPlant_TPContributors.CTPContributorsDataInfo();

        /// <summary>
        /// The four tables are created in the constructor and share the same 16 column names in the
        /// same order, so columns line up by name and ordinal across them.
        /// </summary>
        System.Data.DataTable m_dtOptionChain;
        private System.Data.DataTable m_dtOptionChainmergCall;
        private System.Data.DataTable m_dtOptionChainPut;
        System.Data.DataTable m_dtOptionChainmergPut;

        /// <summary>
        /// The constructor does not create these columns, so they hold null after construction.
        /// </summary>
        private System.Data.DataColumn m_dcSegment;
        private System.Data.DataColumn m_dcSpotPrice;
        private System.Data.DataColumn m_dcAIO;
        private System.Data.DataColumn m_dcPayOff;
        private System.Data.DataColumn m_dcTheoreticalPrice;
        private System.Data.DataColumn m_dcMarketPrice;
        private System.Data.DataColumn m_dcCalculationDate;
        private System.Data.DataColumn m_dcSettlementDate;
        private System.Data.DataColumn m_dcDays;
        private System.Data.DataColumn m_dcVolatilityPercent;
        private System.Data.DataColumn m_dcRatePercent;
        private System.Data.DataColumn m_dcYieldPercent;
        private System.Data.DataColumn m_dcMethodName;
        private System.Data.DataColumn m_dcBidQuantity;
        private System.Data.DataColumn m_dcAskQuantity;
        private System.Data.DataColumn m_dcAsk;
        private System.Data.DataColumn m_dcBid;
        private System.Data.DataColumn m_dcPerChangeOI;
        private System.Data.DataColumn m_dcUnderlyingPrice;

        System.Data.DataColumn m_dcExpirationDate;
        private System.Data.DataColumn m_dcStrikePrice;
        private System.Data.DataColumn m_dcOptionType;
        private System.Data.DataColumn m_dcOpenInterest;
        private System.Data.DataColumn m_dcDescription;
        private System.Data.DataColumn m_dcTheta;
        private System.Data.DataColumn m_dcGamma;
        private System.Data.DataColumn m_dcDelta;
        private System.Data.DataColumn m_dcVega;
        private System.Data.DataColumn m_dcRho;
        private System.Data.DataColumn m_dcFRho;
        private System.Data.DataColumn m_dcLTP;
        private System.Data.DataColumn m_dcVolume;
        private System.Data.DataColumn m_dcOI;
        private System.Data.DataColumn m_dcNetChangeOI;
        private System.Data.DataColumn m_dcImpliedVolatility;
               private System.Data.DataColumn m_dcTime;

        private ArrayList m_strArrayListKey = new ArrayList();
        private ArrayList m_strArrayStrikePrice = new ArrayList();

        private System.Collections.Generic.Dictionary<string, double> m_dicSnapShotOICE = new System.Collections.Generic.Dictionary<string, double>();
        private System.Collections.Generic.Dictionary<string, double> m_dicSnapShotOIPE = new System.Collections.Generic.Dictionary<string, double>();
        private int m_nGlobalCount = 40;

        #region Controls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Panel m_PanelCallLabel;
        private FennoRel.CTickerPlantLabel m_TPLabelPE;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel m_PanelPutLabel;
        private FennoRel.CTickerPlantLabel m_TPLabelCE;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemHeader;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTitle;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFloat;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxMax;
        private System.Windows.Forms.Label m_LabelMax;
        private System.Windows.Forms.Label m_LabelMin;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxMini;
        private System.Windows.Forms.Label m_LabelStrikePrice;
        private System.Windows.Forms.Panel panel_Put;
        private System.Windows.Forms.DataGridView m_dgvGridView_Put;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Panel m_panelCurrentPriceandConditionLabel;
        private System.Windows.Forms.Panel m_panelCurrentPrice;
        private System.Windows.Forms.GroupBox groupBox1;
        private FennoRel.CLorvaDexTextBoxCaps m_TextBoxSettlementDate;
        private FennoRel.CTickerPlantLabel m_LableSettlementDate;
        private FennoRel.CTickerPlantComboBox m_ComboCalculationMethod;
        private FennoRel.CTickerPlantLabel m_LabelCalculationMethod;
        private FennoRel.CLorvaDexTextBoxNumeric m_TxtboxDividendYieldPercentA;
        private FennoRel.CTickerPlantLabel m_LblDividendYield;
        private FennoRel.CTickerPlantComboBox cLorvaDexComboBoxNoRecords;
        private FennoRel.CTickerPlantLabel m_LblInterestRatePercent;
        private System.Windows.Forms.Label m_LabelCount;
        private System.Windows.Forms.Panel m_PanelCallPutLabel;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxExchange;
        private System.Windows.Forms.Label m_LabelExchangeName;
        private System.Windows.Forms.Label m_LabelInstrument;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxInstrument;
        private System.Windows.Forms.Label m_LabelSymbol;
        private System.Windows.Forms.CheckBox m_chkBoxChart;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxSymbol;
        private System.Windows.Forms.Label m_LabelExpiry;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxExpiry;
        private System.Windows.Forms.Button m_BtnApply;
        private FennoRel.CTickerPlantLabel m_tpLableTitle;
        private System.Windows.Forms.Panel panel_Call;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.DataGridView m_dgvGridView_StrikePrice;
        private System.Windows.Forms.Panel panel_StrikePrice;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.Panel panel_Base;
        private System.Windows.Forms.Panel panel_Strike_Put;
        private FennoRel.CTickerPlantButton m_TPBtnSettlementDate;
        private FennoRel.CLorvaDexTextBoxNumeric m_TxtBoxInterestRatePercent;
        private System.Windows.Forms.Panel panel2;
        private FennoRel.CTickerPlantLabel m_TPLabelCurrentValue;
        private System.Windows.Forms.Label lblDaysToExpiry;
        private FennoRel.CLorvaDexTextBoxDecimal m_txtUnderlying;
        private System.Windows.Forms.CheckBox m_chkBoxUnderlying;
        #endregion

        /// <summary>
        /// Builds the window. Designer controls come first, because the grids passed to
        /// SetGridProperties are created by InitializeComponent. The tables come next, then their
        /// columns.
        /// </summary>
        public CFrmOptionIVandGreek()
        {

            InitializeComponent();
            // Taken right after InitializeComponent, so it records the designer-set size before
            // any later resizing.
            m_objSavedWindowSize = this.Size;

            // The tables must exist before the column block below calls AddRange on them.
            m_dtOptionChain = new DataTable();
            m_dtOptionChainmergCall = new DataTable();
            m_dtOptionChainPut = new DataTable();
            m_dtOptionChainmergPut = new DataTable();

            SetGridProperties(m_dgvGridView_StrikePrice, false);
            SetGridProperties(m_dgvGridView_Call, false);
            SetGridProperties(m_dgvGridView_Put, false);

            #region Broadcast key lists
            // Both broadcast key lists start empty here rather than at declaration.
            m_objHashTableEqFAOBroadCastKey = new ArrayList();
            m_objArrayListEqFAOBroadCastKeyNSE = new ArrayList();

            #endregion
            #region Datacolumn's								
            // Any exception thrown while building or adding columns is caught and dropped, so
            // construction finishes even if a table received none or only part of its columns.
            try
            {
                // Columns built with only a name default to System.String. Names come partly from
                // inherited TERMINAL_COLUMN constants and partly from literals.
                m_dcExpirationDate = new System.Data.DataColumn(TERMINAL_COLUMN_COMMODITY_SPOT_PRICE);

                m_dcStrikePrice = new System.Data.DataColumn(TERMINAL_COLUMN_NSTRIKE_PRICE);

                m_dcOptionType = new System.Data.DataColumn("sOptionType");

                // m_dcOpenInterest and m_dcOI below both use the name "nOpenInterest". Only one of
                // them may go into a given table, because a DataColumnCollection throws
                // DuplicateNameException on a repeated name.
                m_dcOpenInterest = new System.Data.DataColumn("nOpenInterest");

                m_dcDescription = new System.Data.DataColumn("sDescription");

                m_dcTheta = new System.Data.DataColumn(TERMINAL_COLUMN_NAME_NTHETA);

                m_dcGamma = new System.Data.DataColumn(TERMINAL_COLUMN_NAME_NGAMMA);

                m_dcDelta = new System.Data.DataColumn(TERMINAL_COLUMN_NAME_NDELTA);

                m_dcVega = new System.Data.DataColumn(TERMINAL_COLUMN_NAME_NVEGA);

                m_dcRho = new System.Data.DataColumn(TERMINAL_COLUMN_NAME_NRHO);

                m_dcFRho = new System.Data.DataColumn(TERMINAL_COLUMN_NAME_NFRHO);

                m_dcLTP = new System.Data.DataColumn("nLTP");

                m_dcVolume = new System.Data.DataColumn("Volume");

                m_dcOI = new System.Data.DataColumn("nOpenInterest");

                m_dcNetChangeOI = new System.Data.DataColumn(TERMINAL_COLUMN_NAME_NETCHGOI);

                m_dcImpliedVolatility = new System.Data.DataColumn(TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY);

                m_dcTime = new System.Data.DataColumn(TERMINAL_COLUMN_DATE_TIME);

                #region Columns Added to DataTable
                // The original column objects are added only here, which makes m_dtOptionChain
                // their owning table. This array fixes the ordinals for all four tables: strike
                // price at 0, the m_dcExpirationDate column at 1, option type at 2, through to
                // FRho at 15.
                m_dtOptionChain.Columns.AddRange(
                    new System.Data.DataColumn[]{
                                                    m_dcStrikePrice,
                                                    m_dcExpirationDate,
                                                    m_dcOptionType,
                                                    m_dcOpenInterest,
                                                    m_dcDescription,
                                                    m_dcTheta,
                                                    m_dcGamma,
                                                    m_dcDelta,
                                                    m_dcImpliedVolatility,
                                                    m_dcVega,
                                                    m_dcRho,
                                                    m_dcLTP,
                                                    m_dcVolume,
                                                    m_dcNetChangeOI,
                                            m_dcTime,
                                                    m_dcFRho
                                                });

                // CopyColumns is needed because a DataColumn can belong to only one DataTable;
                // adding these same objects again would throw ArgumentException. The copy gives
                // this table its own columns with the same names, types and order.
                m_dtOptionChainmergCall.Columns.AddRange(CopyColumns(
                    new System.Data.DataColumn[]{
                                                    m_dcStrikePrice,
                                                    m_dcExpirationDate,
                                                    m_dcOptionType,
                                                    m_dcOpenInterest,
                                                    m_dcDescription,
                                                    m_dcTheta,
                                                    m_dcGamma,
                                                    m_dcDelta,
                                                    m_dcImpliedVolatility,
                                                    m_dcVega,
                                                    m_dcRho,
                                                    m_dcLTP,
                                                    m_dcVolume,
                                                    m_dcNetChangeOI,
                                            m_dcTime,
                                                    m_dcFRho
                                                }));

                // Same column list as above, copied again so that this table owns its own column
                // objects.
                m_dtOptionChainPut.Columns.AddRange(CopyColumns(
                    new System.Data.DataColumn[]{
                                                    m_dcStrikePrice,
                                                    m_dcExpirationDate,
                                                    m_dcOptionType,
                                                    m_dcOpenInterest,
                                                    m_dcDescription,
                                                    m_dcTheta,
                                                    m_dcGamma,
                                                    m_dcDelta,
                                                    m_dcImpliedVolatility,
                                                    m_dcVega,
                                                    m_dcRho,
                                                    m_dcLTP,
                                                    m_dcVolume,
                                                    m_dcNetChangeOI,
                                            m_dcTime,
                                                    m_dcFRho
                                                }));

                // Fourth independent copy of the same schema. Every table must receive a distinct
                // set of columns.
                m_dtOptionChainmergPut.Columns.AddRange(CopyColumns(
                    new System.Data.DataColumn[]{
                                                    m_dcStrikePrice,
                                                    m_dcExpirationDate,
                                                    m_dcOptionType,
                                                    m_dcOpenInterest,
                                                    m_dcDescription,
                                                    m_dcTheta,
                                                    m_dcGamma,
                                                    m_dcDelta,
                                                    m_dcImpliedVolatility,
                                                    m_dcVega,
                                                    m_dcRho,
                                                    m_dcLTP,
                                                    m_dcVolume,
                                                    m_dcNetChangeOI,
                                                    m_dcTime,
                                                    m_dcFRho
                                                }));
                #endregion

            }
            catch (Exception ex)
            {
            }
            #endregion



        }

        /// <summary>
        /// Returns a new array of new DataColumn objects, each built from the source's ColumnName
        /// and DataType only, so other settings such as default values or expressions are not
        /// carried over. For the 16-column list used above, it yields 16 unowned string columns in
        /// the same order. An empty array yields an empty array, and a null argument throws when
        /// its Length is read.
        /// </summary>
        private static System.Data.DataColumn[] CopyColumns(System.Data.DataColumn[] p_objColumns)
        {
            System.Data.DataColumn[] l_objCopy = new System.Data.DataColumn[p_objColumns.Length];
            for (int i = 0; i < p_objColumns.Length; i++)
                l_objCopy[i] = new System.Data.DataColumn(p_objColumns[i].ColumnName, p_objColumns[i].DataType);
            return l_objCopy;
        }

}
}
