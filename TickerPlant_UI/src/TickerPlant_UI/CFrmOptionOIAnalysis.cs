/*
 * Shows, for NSE option contracts picked by exchange, instrument, symbol and expiry, the strike
 * prices that hold the highest and second-highest call and put open interest, and keeps those
 * values live. The Add button builds a key and FormAndProcessRequest turns it into a filter
 * request. ProcessWebRequest merges the reply into m_dtOptionChain, which backs the grid, and then
 * subscribes PE and CE feeds through SendFAOBroadCast and CreateRequestForDataGridView by raising
 * events that the host must handle. ProcessMessage writes incoming spot prices and OI strikes into
 * the matching rows, and UpdateGrid blanks cells according to the Output choice. l_strSymbolList
 * and m_strWorkspaceSymbolList record the added contracts so that RefreshGrid can replay them on
 * workspace load, while Delete and form closing raise the unsubscribe event with the stored
 * touchline keys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_NSE;
using FennoRel;
using TickerPlant_BSE;
using TickerPlant_NCDEX;
using TickerPlant_NCX;
using TickerPlant_MCX;
using TickerPlant_INTL_FOREX;
using TickerPlant_ICEX;
using TickerPlant_MCX_SE;
using TickerPlant_CBOT;
using TickerPlant_NYMEX;
using TickerPlant_SGX;
using TickerPlant_CSE;
using TickerPlant_DGCX;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_ICE;
using TickerPlant_Global;
using System.Data;


namespace TickerPlant_UI
{
    public partial class CFrmOptionOIAnalysis : frmUIBase, IGeneralUIWindow
    {
        #region Constants

        private const int LORVADEX_OPTION_CHAIN_CONSTANT_NUMBER_1 = 1;
        /// <summary>
        /// The exchange and instrument texts below fill the selectors and are compared with combo
        /// text in many handlers. OPTIDX maps to touchline message type 2 and OPTSTK to type 1 in
        /// CreateRequestForDataGridView.
        /// </summary>
        private const string LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE = "NSE";
        private const string LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_INSTRUMENT = "OPTIDX";
        private const string LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_INSTRUMENT = "OPTSTK";
        private const string LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FUTIDX = "FUTIDX";
        private const string LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FUTSTK = "FUTSTK";
        private const string LORVADEX_OPTION_CHAIN_FTCode = "FTCode";
        private const string LORVADEX_OPTION_CHAIN_Symbol = "Symbol";
        /// <summary>
        /// Put option code used for the first touchline key built in CreateRequestForDataGridView.
        /// The expiry lookups in FillExpiryComboBox and RefreshGrid pass the same "PE" text as a
        /// literal.
        /// </summary>
        private const string LORVADEX_OPTION_CHAIN_ORDER_BY_PUT = "PE";
        /// <summary>
        /// Serves as the form's Name, its Tag (which becomes the caption when the title is toggled
        /// back on), the error-log source and the message-box caption, and is the value returned by
        /// both GetWindowName and GetOptionOIAnalysisString.
        /// </summary>
        private const string m_strFormTitle = "CFrmOptionOIAnalysis";
        private const string m_strDoubleArrow = " >> ";
        private const string m_strConditionText = " * Gap should be in multiple of strike price difference.";
        private const string ERRORMSG_FOR_EXPIRY = "Settlement Date can't be greater then expiration Date";
        #endregion


        #region Objects
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemHeader;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTitle;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFloat;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Panel m_panelCurrentPriceandConditionLabel;
        private System.Windows.Forms.Panel m_panelCurrentPrice;
        private System.Windows.Forms.GroupBox groupBox1;
        private CTickerPlantComboBox m_TPComboBoxExchange;
        private System.Windows.Forms.Label m_LabelExchangeName;
        private System.Windows.Forms.Label m_LabelInstrument;
        private CTickerPlantComboBox m_TPComboBoxInstrument;
        private System.Windows.Forms.Label m_LabelSymbol;
        private System.Windows.Forms.Label m_LabelExpiry;
        private CTickerPlantComboBox m_TPComboBoxExpiry;
        private System.Windows.Forms.Button m_BtnApply;
        private CTickerPlantLabel m_tpLableTitle;
        private System.Windows.Forms.Panel panel_Call;
        private System.Windows.Forms.DataGridView m_dgvGridView;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.Panel panel_Base;
        private System.Windows.Forms.Label label3;
        private CTickerPlantComboBox m_TPComboBoxOutput;
        private System.Windows.Forms.Label label2;
        private CTickerPlantComboBox m_TPComboBoxOptionType;
        private CTickerPlantComboBox m_TPComboBoxSymbol;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        #endregion


        /// <summary>
        /// Grid font size in whole points. Each zoom click recomputes it by rounding the current
        /// cell font, so a size of 8.25 counts as 8.
        /// </summary>
        private int m_nCurrentFont;
        /// <summary>
        /// ProcessMessage replaces this with a fresh object for each matching row of an OI message.
        /// The object is stored in m_dicOIAnalysis only when that row's key is new.
        /// </summary>
        private OIAnalysis1 m_objOIAnalysis = new OIAnalysis1();
        tagInfoFeedRequestStructure m_stRequestStructure;
        tagInfoFeedNSEFAOProfileReq m_stInfoFeedNSEFAOProfileReq;
        tagInfoFeedNSEEQProfileReq l_stInfoFeedNSEEQProfileReq;
        ArrayList m_ArrayListCheck = new ArrayList();
        ArrayList l_objNSEEQTouchlineArrayList = new ArrayList();
        ArrayList l_objNSEEQDeleteTouchlineArrayList = new ArrayList();
        ArrayList l_objNSEFAODeleteFUTIDX = new ArrayList();
        ArrayList m_objNSEEQTouchlineDeleteBroadcastArrayList = new ArrayList();
        /// <summary>
        /// Filled by RaiseBaseEvent on each request. ProcessWebRequest clears it first and locks it
        /// while merging the rows into m_dtOptionChain.
        /// </summary>
        DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// After a merge in which no reply row already existed, this points at the reply set.
        /// SendFAOBroadCast, CreateRequestForDataGridView and SetOptionChainKey then read row data
        /// from it.
        /// </summary>
        DataSet m_objDataSetCopy = new DataSet();

        /// <summary>
        /// Set to true by the refresh timer's Tick handler and by nothing else in this class.
        /// </summary>
        private bool m_bFromTimer = false;
        ArrayList l_ArrayListSymbol = new ArrayList();
        /// <summary>
        /// FT code to symbol pairs returned by GetNSEFAOSymbolforOptionChain. FillSymbolComboBox
        /// clears it and rebuilds it each time it runs.
        /// </summary>
        Hashtable l_strSymbolHashtable = new Hashtable();
        /// <summary>
        /// One entry per added contract, in the form exchange_instrument_symbol_expiry, with the
        /// expiry in whole seconds since 1 Jan 1980; for example, NSE_OPTIDX_ABC_86400 is expiry 2
        /// Jan 1980. Apply adds entries, Delete removes them, and RefreshGrid replays each one as a
        /// request.
        /// </summary>
        ArrayList l_strSymbolList = new ArrayList();
        private int m_nTimeStamp;
        /// <summary>
        /// FT code of the symbol used by the last Add. ProcessMessage copies it into a local before
        /// it dispatches.
        /// </summary>
        private int m_nFTCode = 0;
        private int m_nSegmentID = 0;
        /// <summary>
        /// When running, this timer fires every 138,000 ms (2 min 18 s). Its handler only sets
        /// m_bFromTimer.
        /// </summary>
        System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        private byte[] m_bOptionType;
        private byte[] m_bInstrument;
        /// <summary>
        /// Raw expiry values in seconds, shared by FillExpiryComboBox and the workspace rollover in
        /// RefreshGrid. Both callers clear the list before refilling it.
        /// </summary>
        ArrayList l_nArrayExpiryDates = new ArrayList();
        ArrayList l_nArrayStrickPrice = new ArrayList();
        private int m_nGlobalCountToVerify = 0;
        private DateTime m_strKeyInfoFUT;
        private int m_nKeyInfoFUTOPT;
        /// <summary>
        /// Local data source for the symbol hashtable and the expiry date lists used by the
        /// selectors and RefreshGrid.
        /// </summary>
        private CNSEDataInfo m_objNSEDataInfo = new CNSEDataInfo();
        private string m_strFontNamePainting = "Tahoma";
        private string m_strExchange = "";
        private string m_strInstrument = "";
        /// <summary>
        /// Expiry placeholder with surrounding spaces, matching the one FillExpiryDate inserts. The
        /// symbol placeholder has no spaces, which is why Apply tests both forms.
        /// </summary>
        private string m_strSelect = " -SELECT- ";
        private ArrayList m_objArrryList = new ArrayList();
        private string m_strSegmentId = "";
        private float m_nFontSizePainting = 8.25f;
        ArrayList m_objKeyArrayList = new ArrayList();
        ArrayList m_objKeyFAOInfo = new ArrayList();
        ArrayList m_objInputParameter = new ArrayList();
        DataSet m_objDataSetPutCallValues = new DataSet();
        DataTable m_objDataTableGridViewPutCall = new DataTable();
        private string[] m_strArrayKey = new string[1000];
        ArrayList m_objNSEFAOTouchlineArrayList = new ArrayList();
        /// <summary>
        /// Every PE and CE touchline key that CreateRequestForDataGridView has subscribed, stored
        /// without duplicates. Delete removes a row's two keys and raises the delete event with
        /// them; closing raises it with whatever keys remain.
        /// </summary>
        ArrayList m_objNSEFAODeleteKeyArrayList = new ArrayList();
        /// <summary>
        /// Signature shared by the subscribe and unsubscribe events. Every call in this form passes
        /// 1 as the control type.
        /// </summary>
        public delegate void DelOptionchainBcast(System.Collections.ArrayList f_objNSEFAOTouchlineProfileData, short f_nControlBCastType);
        /// <summary>
        /// Raised twice by SendFAOBroadCast, first with PE profile requests for all reply rows and
        /// then with the CE ones.
        /// </summary>
        public event DelOptionchainBcast m_eventOptionchainBcast;

        /// <summary>
        /// Unsubscribe event, raised with touchline keys from the Delete key handler and from
        /// FormClosing. It is invoked directly, so the host must attach a handler before either of
        /// these can run.
        /// </summary>
        public event DelOptionchainBcast m_eventOptionchainDelcast;
        public delegate void DelOptionchainTouchlinedata(CFrmOptionOIAnalysis form, int f_nFTCode, byte[] l_btInstrument, int f_nExpiryDate, int f_nStrikePrice, byte[] f_btOptionType, int f_nMessageType);
        /// <summary>
        /// Raised once per option type by CreateRequestForDataGridView with the fields used to
        /// build that touchline key, so the host can register this form for that contract's
        /// broadcasts.
        /// </summary>
        public event DelOptionchainTouchlinedata m_eventOptionchaintouchlineData;
        /// <summary>
        /// This dictionary and the next are both emptied whenever the expiry selection changes.
        /// </summary>
        Dictionary<string, double> m_dicSnapShotOICE = new Dictionary<string, double>();
        Dictionary<string, double> m_dicSnapShotOIPE = new Dictionary<string, double>();
        /// <summary>
        /// Last spot value written by ProcessMessage, equal to the feed integer divided by 100.
        /// Several rows can overwrite it within a single message.
        /// </summary>
        public double m_nSpotPrice = 0;
        private int m_nGlobalCount = 40;
        ArrayList m_strArrayListKey = new ArrayList();
        ArrayList m_strArrayStrikePrice = new ArrayList();
        public bool m_bBroadcastFlag = false;
        /// <summary>
        /// True after an Add gets past its validation; ClearGridAndLabels and form closing reset it
        /// to false.
        /// </summary>
        public bool m_bApplyButton = false;
        /// <summary>
        /// The l_strSymbolList entries joined by '|'. It is exposed through WorkspaceSymbolList so
        /// a saved workspace can hand the list back before Load.
        /// </summary>
        string m_strWorkspaceSymbolList = "";
        public Hashtable m_objStrikepriceKeyValue = new Hashtable();
        /// <summary>
        /// The call, put and previous-OI tables are all cleared at the start of each Add.
        /// </summary>
        public Hashtable m_objCallOIKeyValue = new Hashtable();
        public Hashtable m_objPUTOIKeyValue = new Hashtable();
        public Hashtable m_objCallPreOIKeyValue = new Hashtable();
        public Hashtable m_objPUTPreOIKeyValue = new Hashtable();
        ArrayList m_objArrLstKeyCollForWorkSpace = new ArrayList();
        private ArrayList m_ObjExpiryDateNCXFuture = new ArrayList();
        private ArrayList m_objExpiryDateFuture = new ArrayList();
        private double m_nUnderLyingPrice;
        /// <summary>
        /// Emptied on each Add that passes validation.
        /// </summary>
        Dictionary<string, double> m_dicOptionList = new Dictionary<string, double>();
        private object m_dtSessionStartTime;
        private object m_dtSessionEndTime;
        /// <summary>
        /// Latest non-zero strikes per contract, keyed as FTCode_expiry, where expiry is the
        /// seconds value from ConvertDateTimeToSeconds(...,"4"). Because the values are kept here,
        /// a change of Output can redraw every row without waiting for a new broadcast.
        /// </summary>
        Dictionary<string, OIAnalysis1> m_dicOIAnalysis = new Dictionary<string, OIAnalysis1>();
        /// <summary>
        /// Expiry of the last Add, in whole seconds since 1 Jan 1980.
        /// </summary>
        private int m_nExpDate;
        tagInfoFeedUserLogOnResponse m_stInfoFeedUserLogOnResponse;
        /// <summary>
        /// Text of the Output choice, saved with the workspace. The output change handler writes it
        /// only outside a workspace load, so a saved value survives the combo being filled during
        /// restore.
        /// </summary>
        private string m_strOutput;

        /// <summary>
        /// Handled by RefreshGrid once Load subscribes to it, so raising it replays every saved
        /// contract request.
        /// </summary>
        public event GetEventOIAnalysisRefresh GetEventOIAnalysisRegreshEvnt;
        public delegate void GetEventOIAnalysisRefresh();

        /// <summary>
        /// Data source for the grid, with one row per contract. Its columns are created without a
        /// type and so hold strings, which is why every lookup passes ToString() values. The
        /// primary key covers FT code, instrument, symbol and expiry date text.
        /// </summary>
        DataTable m_dtOptionChain;
        DataColumn m_dcFTCode;
        DataColumn m_dcInstrument;
        DataColumn m_dcSymbol;
        DataColumn m_dcExpDate;
        DataColumn m_dcSpotPrice;
        DataColumn m_dcCEHighestOIStkPrice;
        DataColumn m_dcCESecHighestOIStkPrice;
        DataColumn m_dcPEHighestOIStkPrice;
        DataColumn m_dcPESecHighestOIStkPrice;
        DataColumn m_dcCEKey;
        DataColumn m_dcPEKey;

        /// <summary>
        /// Disposes the designer container, which owns the context menu, before the base form
        /// releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the window: a label strip docked at the top, then a body panel holding a header
        /// (caption label, price strip and a group box with the zoom, exchange, instrument, symbol,
        /// expiry, output and Add controls) above a grid that fills the remaining space. The
        /// option-type combo, its label and the refresh button are created hidden. Each handler
        /// wired up here is a method of this class.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.m_TPComboBoxSymbol = new FennoRel.CTickerPlantComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.m_TPComboBoxOutput = new FennoRel.CTickerPlantComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.m_TPComboBoxOptionType = new FennoRel.CTickerPlantComboBox();
            this.m_TPComboBoxExchange = new FennoRel.CTickerPlantComboBox();
            this.m_LabelExchangeName = new System.Windows.Forms.Label();
            this.m_LabelInstrument = new System.Windows.Forms.Label();
            this.m_TPComboBoxInstrument = new FennoRel.CTickerPlantComboBox();
            this.m_LabelSymbol = new System.Windows.Forms.Label();
            this.m_LabelExpiry = new System.Windows.Forms.Label();
            this.m_TPComboBoxExpiry = new FennoRel.CTickerPlantComboBox();
            this.m_BtnApply = new System.Windows.Forms.Button();
            this.m_panelCurrentPriceandConditionLabel = new System.Windows.Forms.Panel();
            this.m_panelCurrentPrice = new System.Windows.Forms.Panel();
            this.m_tpLableTitle = new FennoRel.CTickerPlantLabel();
            this.panel_Call = new System.Windows.Forms.Panel();
            this.m_dgvGridView = new System.Windows.Forms.DataGridView();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.panel_Base = new System.Windows.Forms.Panel();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.m_panelCurrentPriceandConditionLabel.SuspendLayout();
            this.panel_Call.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.panel_Base.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(1163, 20);
            this.m_PanelLabel.TabIndex = 6;
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(1163, 21);
            this.m_TxtBoxLabel.TabIndex = 2;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(136, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            // 
            // m_ToolStripMenuItemLabel
            // 
            this.m_ToolStripMenuItemLabel.Checked = true;
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemHeader,
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemLabel});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // 
            // m_ToolStripMenuItemHeader
            // 
            this.m_ToolStripMenuItemHeader.Checked = true;
            this.m_ToolStripMenuItemHeader.CheckOnClick = true;
            this.m_ToolStripMenuItemHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemHeader.Name = "m_ToolStripMenuItemHeader";
            this.m_ToolStripMenuItemHeader.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemHeader.Text = "Header";
            this.m_ToolStripMenuItemHeader.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemHeader_CheckedChanged);
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemTitle.Text = TERMINAL_COLUMN_DISPLAY_NAME_TITLE;
            this.m_ToolStripMenuItemTitle.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemTitle_CheckedChanged);
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(112, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            this.m_ToolStripMenuItemFloat.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged);
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.groupBox1);
            this.m_PanelHeader.Controls.Add(this.m_panelCurrentPriceandConditionLabel);
            this.m_PanelHeader.Controls.Add(this.m_tpLableTitle);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(1163, 68);
            this.m_PanelHeader.TabIndex = 18;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_btnZoomOut);
            this.groupBox1.Controls.Add(this.m_btnZoomIn);
            this.groupBox1.Controls.Add(this.btnRefresh);
            this.groupBox1.Controls.Add(this.m_TPComboBoxSymbol);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.m_TPComboBoxOutput);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.m_TPComboBoxOptionType);
            this.groupBox1.Controls.Add(this.m_TPComboBoxExchange);
            this.groupBox1.Controls.Add(this.m_LabelExchangeName);
            this.groupBox1.Controls.Add(this.m_LabelInstrument);
            this.groupBox1.Controls.Add(this.m_TPComboBoxInstrument);
            this.groupBox1.Controls.Add(this.m_LabelSymbol);
            this.groupBox1.Controls.Add(this.m_LabelExpiry);
            this.groupBox1.Controls.Add(this.m_TPComboBoxExpiry);
            this.groupBox1.Controls.Add(this.m_BtnApply);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 24);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1163, 40);
            this.groupBox1.TabIndex = 41;
            this.groupBox1.TabStop = false;
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(36, 12);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 46;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(7, 12);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 45;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Image = global::TickerPlant_UI.Properties.Resources.reload;
            this.btnRefresh.Location = new System.Drawing.Point(1126, 12);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(22, 23);
            this.btnRefresh.TabIndex = 44;
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Visible = false;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // m_TPComboBoxSymbol
            // 
            this.m_TPComboBoxSymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxSymbol.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxSymbol.FormattingEnabled = true;
            this.m_TPComboBoxSymbol.Location = new System.Drawing.Point(444, 12);
            this.m_TPComboBoxSymbol.Name = "m_TPComboBoxSymbol";
            this.m_TPComboBoxSymbol.Size = new System.Drawing.Size(86, 21);
            this.m_TPComboBoxSymbol.TabIndex = 43;
            this.m_TPComboBoxSymbol.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxSymbol_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(681, 17);
            this.label3.Margin = new System.Windows.Forms.Padding(30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 41;
            this.label3.Text = "Output :";
            // 
            // m_TPComboBoxOutput
            // 
            this.m_TPComboBoxOutput.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxOutput.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxOutput.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxOutput.FormattingEnabled = true;
            this.m_TPComboBoxOutput.Location = new System.Drawing.Point(736, 13);
            this.m_TPComboBoxOutput.Name = "m_TPComboBoxOutput";
            this.m_TPComboBoxOutput.Size = new System.Drawing.Size(150, 21);
            this.m_TPComboBoxOutput.TabIndex = 42;
            this.m_TPComboBoxOutput.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxOutput_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(1040, 12);
            this.label2.Margin = new System.Windows.Forms.Padding(30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(84, 13);
            this.label2.TabIndex = 39;
            this.label2.Text = "Option Type :";
            this.label2.Visible = false;
            // 
            // m_TPComboBoxOptionType
            // 
            this.m_TPComboBoxOptionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxOptionType.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxOptionType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxOptionType.FormattingEnabled = true;
            this.m_TPComboBoxOptionType.Location = new System.Drawing.Point(1007, 18);
            this.m_TPComboBoxOptionType.Name = "m_TPComboBoxOptionType";
            this.m_TPComboBoxOptionType.Size = new System.Drawing.Size(86, 21);
            this.m_TPComboBoxOptionType.TabIndex = 40;
            this.m_TPComboBoxOptionType.Visible = false;
            // 
            // m_TPComboBoxExchange
            // 
            this.m_TPComboBoxExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxExchange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxExchange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxExchange.FormattingEnabled = true;
            this.m_TPComboBoxExchange.Location = new System.Drawing.Point(144, 12);
            this.m_TPComboBoxExchange.Name = "m_TPComboBoxExchange";
            this.m_TPComboBoxExchange.Size = new System.Drawing.Size(70, 21);
            this.m_TPComboBoxExchange.TabIndex = 23;
            this.m_TPComboBoxExchange.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxExchange_SelectedIndexChanged_1);
            // 
            // m_LabelExchangeName
            // 
            this.m_LabelExchangeName.AutoSize = true;
            this.m_LabelExchangeName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelExchangeName.Location = new System.Drawing.Point(74, 16);
            this.m_LabelExchangeName.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelExchangeName.Name = "m_LabelExchangeName";
            this.m_LabelExchangeName.Size = new System.Drawing.Size(67, 13);
            this.m_LabelExchangeName.TabIndex = 3;
            this.m_LabelExchangeName.Text = "Exchange:";
            // 
            // m_LabelInstrument
            // 
            this.m_LabelInstrument.AutoSize = true;
            this.m_LabelInstrument.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelInstrument.Location = new System.Drawing.Point(225, 16);
            this.m_LabelInstrument.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelInstrument.Name = "m_LabelInstrument";
            this.m_LabelInstrument.Size = new System.Drawing.Size(70, 13);
            this.m_LabelInstrument.TabIndex = 22;
            this.m_LabelInstrument.Text = "Instrument:";
            // 
            // m_TPComboBoxInstrument
            // 
            this.m_TPComboBoxInstrument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxInstrument.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxInstrument.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxInstrument.FormattingEnabled = true;
            this.m_TPComboBoxInstrument.Location = new System.Drawing.Point(300, 12);
            this.m_TPComboBoxInstrument.Name = "m_TPComboBoxInstrument";
            this.m_TPComboBoxInstrument.Size = new System.Drawing.Size(75, 21);
            this.m_TPComboBoxInstrument.TabIndex = 4;
            this.m_TPComboBoxInstrument.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxInstrument_SelectedIndexChanged);
            // 
            // m_LabelSymbol
            // 
            this.m_LabelSymbol.AutoSize = true;
            this.m_LabelSymbol.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSymbol.Location = new System.Drawing.Point(386, 16);
            this.m_LabelSymbol.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelSymbol.Name = "m_LabelSymbol";
            this.m_LabelSymbol.Size = new System.Drawing.Size(51, 13);
            this.m_LabelSymbol.TabIndex = 26;
            this.m_LabelSymbol.Text = "Symbol:";
            // 
            // m_LabelExpiry
            // 
            this.m_LabelExpiry.AutoSize = true;
            this.m_LabelExpiry.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelExpiry.Location = new System.Drawing.Point(538, 16);
            this.m_LabelExpiry.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelExpiry.Name = "m_LabelExpiry";
            this.m_LabelExpiry.Size = new System.Drawing.Size(45, 13);
            this.m_LabelExpiry.TabIndex = 28;
            this.m_LabelExpiry.Text = "Expiry:";
            // 
            // m_TPComboBoxExpiry
            // 
            this.m_TPComboBoxExpiry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxExpiry.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxExpiry.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxExpiry.FormattingEnabled = true;
            this.m_TPComboBoxExpiry.Location = new System.Drawing.Point(583, 12);
            this.m_TPComboBoxExpiry.Name = "m_TPComboBoxExpiry";
            this.m_TPComboBoxExpiry.Size = new System.Drawing.Size(86, 21);
            this.m_TPComboBoxExpiry.TabIndex = 29;
            this.m_TPComboBoxExpiry.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxExpiry_SelectedIndexChanged);
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnApply.Location = new System.Drawing.Point(901, 13);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(55, 22);
            this.m_BtnApply.TabIndex = 17;
            this.m_BtnApply.Text = "Add";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_panelCurrentPriceandConditionLabel
            // 
            this.m_panelCurrentPriceandConditionLabel.Controls.Add(this.m_panelCurrentPrice);
            this.m_panelCurrentPriceandConditionLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_panelCurrentPriceandConditionLabel.Location = new System.Drawing.Point(0, 0);
            this.m_panelCurrentPriceandConditionLabel.Name = "m_panelCurrentPriceandConditionLabel";
            this.m_panelCurrentPriceandConditionLabel.Size = new System.Drawing.Size(1163, 24);
            this.m_panelCurrentPriceandConditionLabel.TabIndex = 43;
            // 
            // m_panelCurrentPrice
            // 
            this.m_panelCurrentPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_panelCurrentPrice.Location = new System.Drawing.Point(0, 0);
            this.m_panelCurrentPrice.Name = "m_panelCurrentPrice";
            this.m_panelCurrentPrice.Size = new System.Drawing.Size(1163, 24);
            this.m_panelCurrentPrice.TabIndex = 1;
            // 
            // m_tpLableTitle
            // 
            this.m_tpLableTitle.AutoSize = true;
            this.m_tpLableTitle.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_tpLableTitle.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_tpLableTitle.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_tpLableTitle.Location = new System.Drawing.Point(21, 4);
            this.m_tpLableTitle.Name = "m_tpLableTitle";
            this.m_tpLableTitle.Size = new System.Drawing.Size(0, 13);
            this.m_tpLableTitle.TabIndex = 37;
            // 
            // panel_Call
            // 
            this.panel_Call.Controls.Add(this.m_dgvGridView);
            this.panel_Call.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Call.Location = new System.Drawing.Point(0, 0);
            this.panel_Call.Name = "panel_Call";
            this.panel_Call.Size = new System.Drawing.Size(1163, 221);
            this.panel_Call.TabIndex = 0;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dgvGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvGridView.Size = new System.Drawing.Size(1163, 221);
            this.m_dgvGridView.TabIndex = 26;
            this.m_dgvGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridView_CellPainting);
            this.m_dgvGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvGridView_KeyDown);
            this.m_dgvGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_dgvGridView_KeyPress);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemShowHide});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(134, 26);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.panel_Base);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 0);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(1163, 289);
            this.m_PanelBody.TabIndex = 7;
            // 
            // panel_Base
            // 
            this.panel_Base.Controls.Add(this.panel_Call);
            this.panel_Base.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Base.Location = new System.Drawing.Point(0, 68);
            this.panel_Base.Name = "panel_Base";
            this.panel_Base.Size = new System.Drawing.Size(1163, 221);
            this.panel_Base.TabIndex = 19;
            // 
            // CFrmOptionOIAnalysis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1163, 289);
            this.Controls.Add(this.m_PanelLabel);
            this.Controls.Add(this.m_PanelBody);
            this.Name = m_strFormTitle;
            this.Text = "Option OI - Highest & Second Highest Strike Prices";
            this.Load += new System.EventHandler(this.CFrmOptionOIAnalysis_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmOptionOIAnalysis_FormClosing);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.m_panelCurrentPriceandConditionLabel.ResumeLayout(false);
            this.panel_Call.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelBody.ResumeLayout(false);
            this.panel_Base.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #region Constructors
        /// <summary>
        /// Default constructor. It lays out the controls, records a baseline window size, applies
        /// grid defaults and builds the schema of m_dtOptionChain, whose column names must equal
        /// both the reply's column names and the grid columns' DataPropertyName values.
        /// </summary>
        public CFrmOptionOIAnalysis()
        {
            InitializeComponent();
            // Baseline for the title toggle, which resets Size to this value; the value is
            // refreshed again whenever the context menu opens.
            m_objSavedWindowSize = Size;
            m_dtOptionChain = new DataTable();
            SetGridProperties(m_dgvGridView, false);
            try
            {
                // 138,000 ms is 2 minutes 18 seconds between ticks.
                m_objRefreshTimer.Interval = 138000;
                m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
                m_dcFTCode = new DataColumn(TERMINAL_COLUMN_NFTCODE);
                m_dcInstrument = new DataColumn(TERMINAL_COLUMN_SINSTRUMENT_NAME);
                m_dcSymbol = new DataColumn("sSymbol");
                m_dcExpDate = new DataColumn(TERMINAL_COLUMN_NEXPIRYDATE);
                m_dcSpotPrice = new DataColumn(TERMINAL_COLUMN_COMMODITY_SPOT_PRICE);
                m_dcCEHighestOIStkPrice = new DataColumn(TERMINAL_COLUMN_HIGHEST_CE_STK_PRICE);
                m_dcCESecHighestOIStkPrice = new DataColumn(TERMINAL_COLUMN_SECOND_HIGHEST_CE_STK_PRICE);
                m_dcPEHighestOIStkPrice = new DataColumn(TERMINAL_COLUMN_HIGHEST_PE_STK_PRICE);
                m_dcPESecHighestOIStkPrice = new DataColumn(TERMINAL_COLUMN_SECOND_HIGHEST_PE_STK_PRICE);
                m_dcCEKey = new DataColumn(TERMINAL_COLUMN_CE_KEY);
                m_dcPEKey = new DataColumn(TERMINAL_COLUMN_PE_KEY);
                // The column order here defines the table's layout. The grid shows its own profile
                // columns and binds to these by name, so renaming a column breaks that binding.
                m_dtOptionChain.Columns.AddRange(new DataColumn[] { m_dcFTCode, m_dcInstrument, m_dcSymbol, m_dcExpDate, m_dcSpotPrice, m_dcCEHighestOIStkPrice, m_dcCESecHighestOIStkPrice, m_dcPEHighestOIStkPrice, m_dcPESecHighestOIStkPrice, m_dcCEKey, m_dcPEKey });
                // Rows.Find in SetOptionChainKey and the duplicate check in ProcessWebRequest both
                // depend on these four key values, given in this order as strings. Adding a second
                // row with the same four values would throw a ConstraintException.
                m_dtOptionChain.PrimaryKey = new DataColumn[] { this.m_dcFTCode, this.m_dcInstrument, this.m_dcSymbol, this.m_dcExpDate };
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Performs the same setup as the default constructor; the string argument plays no part in
        /// the shown body.
        /// </summary>
        public CFrmOptionOIAnalysis(string f_strSymbolList)
        {
            InitializeComponent();
            m_objSavedWindowSize = Size;
            m_dtOptionChain = new DataTable();
            SetGridProperties(m_dgvGridView, false);
            try
            {
                m_objRefreshTimer.Interval = 138000;
                m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
                m_dcFTCode = new DataColumn(TERMINAL_COLUMN_NFTCODE);
                m_dcInstrument = new DataColumn(TERMINAL_COLUMN_SINSTRUMENT_NAME);
                m_dcSymbol = new DataColumn("sSymbol");
                m_dcExpDate = new DataColumn(TERMINAL_COLUMN_NEXPIRYDATE);
                m_dcSpotPrice = new DataColumn(TERMINAL_COLUMN_COMMODITY_SPOT_PRICE);
                m_dcCEHighestOIStkPrice = new DataColumn(TERMINAL_COLUMN_HIGHEST_CE_STK_PRICE);
                m_dcCESecHighestOIStkPrice = new DataColumn(TERMINAL_COLUMN_SECOND_HIGHEST_CE_STK_PRICE);
                m_dcPEHighestOIStkPrice = new DataColumn(TERMINAL_COLUMN_HIGHEST_PE_STK_PRICE);
                m_dcPESecHighestOIStkPrice = new DataColumn(TERMINAL_COLUMN_SECOND_HIGHEST_PE_STK_PRICE);
                m_dcCEKey = new DataColumn(TERMINAL_COLUMN_CE_KEY);
                m_dcPEKey = new DataColumn(TERMINAL_COLUMN_PE_KEY);
                m_dtOptionChain.Columns.AddRange(new DataColumn[] { m_dcFTCode, m_dcInstrument, m_dcSymbol, m_dcExpDate, m_dcSpotPrice, m_dcCEHighestOIStkPrice, m_dcCESecHighestOIStkPrice, m_dcPEHighestOIStkPrice, m_dcPESecHighestOIStkPrice, m_dcCEKey, m_dcPEKey });
                m_dtOptionChain.PrimaryKey = new DataColumn[] { this.m_dcFTCode, this.m_dcInstrument, this.m_dcSymbol, this.m_dcExpDate };
            }
            catch (System.Exception)
            {
            }


        }
        #endregion

        #region Timer Events
        /// <summary>
        /// The only effect of a tick is to set this flag.
        /// </summary>
        private void m_objRefreshTimer_Tick(object sender, System.EventArgs e)
        {
            m_bFromTimer = true;
        }
        #endregion
        #region Form Events
        /// <summary>
        /// Hides the FT code, instrument, spot price and the two key columns, which the code still
        /// reads by name, and only where the loaded column profile contains them. It then makes
        /// every column non-sortable.
        /// </summary>
        private void EnableDisableGridContent()
        {

                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_NFTCODE].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT_NAME))
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_SINSTRUMENT_NAME].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_COMMODITY_SPOT_PRICE))
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_CE_KEY))
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_CE_KEY].Visible = false;
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_PE_KEY))
                    {
                        m_dgvGridView.Columns[TERMINAL_COLUMN_PE_KEY].Visible = false;
                    }
            for (int i = 0; i < m_dgvGridView.Columns.Count ; i++)
            {
                m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            }

        
        #endregion


        #region Public Methods

        /// <summary>
        /// Returns the form-title constant, which is also the form's Name and Tag.
        /// </summary>
        public string GetWindowName()
        {
            return m_strFormTitle;
        }

        public Rectangle GetWindowRectangle()
        {
            return Bounds;
        }

        public FormWindowState GetWindowState()
        {
            return WindowState;
        }

        /// <summary>
        /// Static form of GetWindowName, so callers can get the window name without an instance.
        /// </summary>
        public static string GetOptionOIAnalysisString()
        {
            return m_strFormTitle;
        }

        /// <summary>
        /// The host sets this before Load when restoring a workspace. Load splits it on '|' into
        /// l_strSymbolList, and Apply and Delete keep it in step with that list.
        /// </summary>
        public string WorkspaceSymbolList { get { return m_strWorkspaceSymbolList; } set { m_strWorkspaceSymbolList = value; } }

        public double UnderLyingPrice { get { return m_nUnderLyingPrice; } set { m_nUnderLyingPrice = value; } }

        /// <summary>
        /// Load matches this against the three exact Output texts to reselect the saved choice; any
        /// other value leaves the combo unchanged.
        /// </summary>
        public string Output { get { return m_strOutput; } set { m_strOutput = value; } }

        /// <summary>
        /// Applies one feed message to the grid. Only segment 4 is handled: equity touchlines and
        /// index broadcasts update the spot price of rows whose FT code matches, and open-interest
        /// info updates the four strike cells of rows whose FT code and expiry both match.
        /// </summary>
        public short ProcessMessage(CGeneralMessage f_objGeneralMessage, short f_nOnlineFlag)
        {
            try
            {


                int l_nSegmentId = f_objGeneralMessage.GetSegmentId();
                int l_nInstrumentType = f_objGeneralMessage.GetInstrumentType();
                int l_nMsgCode = f_objGeneralMessage.GetMsgCode();
                // Despite the local name, this holds the FT code of the last added contract; a
                // touchline with a non-zero price updates every grid row whose FT code matches
                // the touchline's.
                int l_nExpiryDate = m_nFTCode;
                // Messages from any other segment, instrument type or message code fall through
                // without effect.
                switch (l_nSegmentId)
                {
                    case 4:
                        // Instrument type 1 carries underlying prices: code 1 is an equity
                        // touchline and code 2 is an index broadcast.
                        switch (l_nInstrumentType)
                        {
                            case 1:
                                {
                                    switch (l_nMsgCode)
                                    {
                                        case 1:
                                            {
                                                CTickerPlantNSEEQTouchline l_objNSEEQTouchline = (CTickerPlantNSEEQTouchline)f_objGeneralMessage;
                                                // A zero last traded price is skipped, so the
                                                // previous spot value stays in place. Otherwise the
                                                // price is divided by 100; for example, 1234550
                                                // becomes 12345.5 and is shown as "12345.50".
                                                if (l_objNSEEQTouchline.m_nLastTradedPrice != 0)
                                                {
                                                    for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                                                    {
                                                        // Every row is scanned rather than stopping at the
                                                        // first match, so all expiries that share this
                                                        // underlying FT code receive the same spot value.
                                                        int m = Convert.ToInt32(m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_NFTCODE].Value);
                                                        if (l_objNSEEQTouchline.m_nFTCode == m)
                                                        {
                                                            m_nSpotPrice = (double)l_objNSEEQTouchline.m_nLastTradedPrice * 0.01;
                                                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value = m_nSpotPrice.ToString("0.00");
                                                        }
                                                    }
                                                }
                                                break;
                                            }

                                        case 2: //NSE_EQ_MULTIPLE_INDICES_BCAST
                                            {
                                                CTickerPlantNSEEQMultipleIndicesBcast l_objNSEEQMultipleIndicesBcast = (CTickerPlantNSEEQMultipleIndicesBcast)f_objGeneralMessage;
                                                // Same handling as the touchline case, except that
                                                // the index close value is used; a zero close is
                                                // ignored.
                                                if (l_objNSEEQMultipleIndicesBcast.m_nCloseIndexValue != 0)
                                                {
                                                    for (int j = 0; j < m_dgvGridView.Rows.Count; j++)
                                                    {
                                                        int n = Convert.ToInt32(m_dgvGridView.Rows[j].Cells[TERMINAL_COLUMN_NFTCODE].Value);
                                                        if (l_objNSEEQMultipleIndicesBcast.m_nFTCode == n)
                                                        {
                                                            m_nSpotPrice = (double)l_objNSEEQMultipleIndicesBcast.m_nCloseIndexValue * 0.01;
                                                            m_dgvGridView.Rows[j].Cells[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].Value = m_nSpotPrice.ToString("0.00");
                                                        }
                                                    }
                                                }
                                                break;
                                            }
                                        default:
                                            {
                                                break;
                                            }
                                    }
                                    break;
                                }

                            case 2:
                                {
                                    // FutIdx and Option FTCode
                                    switch (l_nMsgCode)
                                    {
                                        // Open-interest info names the strikes with the highest
                                        // and second-highest call and put OI for one FT code and
                                        // expiry.
                                        case 3: // NSE_FAO_OPEN_INTEREST_INFO_RESPONSE
                                            {
                                                CTickerPlantNSEFAOOpenInterestInfo l_objNSEFAOOpenInterestInfo = (CTickerPlantNSEFAOOpenInterestInfo)f_objGeneralMessage;

                                                for (int i = 0; i < m_dgvGridView.Rows.Count; i++)
                                                {
                                                    int m = Convert.ToInt32(m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_NFTCODE].Value);
                                                    // Turns the row's expiry date text back into seconds
                                                    // using the same "4" convention that produced it, so
                                                    // it can be compared directly with the message's
                                                    // expiry.
                                                    double l_nDate = CCommonFunctions.ConvertDateTimeToSeconds(Convert.ToDateTime(m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_NEXPIRYDATE].Value.ToString()), "4");
                                                    if (l_objNSEFAOOpenInterestInfo.m_nFTCode == m && l_objNSEFAOOpenInterestInfo.m_nExpiryDate == l_nDate)
                                                    {
                                                        // A new object is created for each matching row, so
                                                        // fields that are zero in this message stay at that
                                                        // object's defaults.
                                                        m_objOIAnalysis = new OIAnalysis1();
                                                        // Each strike is divided by 100 before use; for
                                                        // example, 1850000 becomes 18500. A zero strike is
                                                        // skipped, so its grid cell keeps its previous
                                                        // value.
                                                        if (l_objNSEFAOOpenInterestInfo.m_nHighestCEStrikePrice != 0)
                                                        {
                                                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_HIGHEST_CE_STK_PRICE].Value = l_objNSEFAOOpenInterestInfo.m_nHighestCEStrikePrice / 100;
                                                            m_objOIAnalysis.m_nHighestCEStkPrice = l_objNSEFAOOpenInterestInfo.m_nHighestCEStrikePrice / 100;
                                                        }
                                                        if (l_objNSEFAOOpenInterestInfo.m_nSecondHighestCEStrikePrice != 0)
                                                        {
                                                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_SECOND_HIGHEST_CE_STK_PRICE].Value = l_objNSEFAOOpenInterestInfo.m_nSecondHighestCEStrikePrice / 100;
                                                            m_objOIAnalysis.m_nSecondHighestCEStkPrice = l_objNSEFAOOpenInterestInfo.m_nSecondHighestCEStrikePrice / 100;
                                                        }
                                                        if (l_objNSEFAOOpenInterestInfo.m_nHighestPEStrikePrice != 0)
                                                        {
                                                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_HIGHEST_PE_STK_PRICE].Value = l_objNSEFAOOpenInterestInfo.m_nHighestPEStrikePrice / 100;
                                                            m_objOIAnalysis.m_nHighestPEStkPrice = l_objNSEFAOOpenInterestInfo.m_nHighestPEStrikePrice / 100;
                                                        }
                                                        if (l_objNSEFAOOpenInterestInfo.m_nsecondHighestPEStrikePrice != 0)
                                                        {
                                                            m_dgvGridView.Rows[i].Cells[TERMINAL_COLUMN_SECOND_HIGHEST_PE_STK_PRICE].Value = l_objNSEFAOOpenInterestInfo.m_nsecondHighestPEStrikePrice / 100;
                                                            m_objOIAnalysis.m_nSecondHighestPEStkPrice = l_objNSEFAOOpenInterestInfo.m_nsecondHighestPEStrikePrice / 100;
                                                        }

                                                        // update dictionary
                                                        string l_sFTCodeExpiry = m.ToString() + "_" + l_nDate.ToString();
                                                        // A new key stores the fresh object. An existing
                                                        // entry is updated only for the non-zero strikes, so
                                                        // a zero in a later message never erases a strike
                                                        // that is already known.
                                                        if(!m_dicOIAnalysis.ContainsKey(l_sFTCodeExpiry))
                                                        { 
                                                    m_dicOIAnalysis.Add(l_sFTCodeExpiry, m_objOIAnalysis);
                                                        }
                                                        else
                                                        {
                                                            if (l_objNSEFAOOpenInterestInfo.m_nHighestCEStrikePrice != 0)
                                                            {
                                                             m_dicOIAnalysis[l_sFTCodeExpiry].m_nHighestCEStkPrice = l_objNSEFAOOpenInterestInfo.m_nHighestCEStrikePrice / 100;
                                                            }
                                                            if (l_objNSEFAOOpenInterestInfo.m_nSecondHighestCEStrikePrice != 0)
                                                            {
                                                              m_dicOIAnalysis[l_sFTCodeExpiry].m_nSecondHighestCEStkPrice = l_objNSEFAOOpenInterestInfo.m_nSecondHighestCEStrikePrice / 100;
                                                            }
                                                            if (l_objNSEFAOOpenInterestInfo.m_nHighestPEStrikePrice != 0)
                                                            {
                                                            m_dicOIAnalysis[l_sFTCodeExpiry].m_nHighestPEStkPrice = l_objNSEFAOOpenInterestInfo.m_nHighestPEStrikePrice / 100;
                                                            }
                                                            if (l_objNSEFAOOpenInterestInfo.m_nsecondHighestPEStrikePrice != 0)
                                                            {
                                                            m_dicOIAnalysis[l_sFTCodeExpiry].m_nSecondHighestPEStkPrice = l_objNSEFAOOpenInterestInfo.m_nsecondHighestPEStrikePrice / 100;
                                                            }
                                                        }

                                                        // update grid.
                                                        UpdateGrid(i, l_sFTCodeExpiry);
                                                    }
                                                }

                                                break;
                                            }
                                        default:
                                            {
                                                break;
                                            }
                                    }
                                    break;
                                }
                        }
                        break;

                }
                // Returns ABCONSTANTS_NUM.NUM_0 on every path, including after an exception.
                return (short)ABCONSTANTS_NUM.NUM_0;
            }
            catch (System.Exception)
            {
                return (short)ABCONSTANTS_NUM.NUM_0;
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Saves the current size just before the menu opens, so a later title toggle from that
        /// menu can restore it.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            m_objSavedWindowSize = Size;
        }

        /// <summary>
        /// Sets the message code from the shape of a '|' key. Keys with more than three parts give
        /// code 1 and take their fourth part as the series: "4|1|123|EQ|N" gives code 1 and series
        /// "EQ". Shorter keys such as "4|2|123" give code 2. Outside segment 4 both ref values are
        /// left unchanged.
        /// </summary>
        private void GetMsgCode(int f_nSegmentId, int f_nInstrumenttype, string f_strEqKey, ref int f_nMsgCode, ref string l_strSeries)
        {
            switch (f_nSegmentId)
            {
                case 4:
                    if (f_strEqKey.Split('|').Length > 3)
                    {
                        f_nMsgCode = 1;
                        l_strSeries = f_strEqKey.Split('|')[3];
                    }
                    else
                    {
                        f_nMsgCode = 2;
                    }
                    break;
            }
        }
        /// <summary>
        /// Picks the message code from the instrument name instead: OPTSTK gives code 1 and any
        /// other instrument gives code 2. Outside segment 4 the ref value is left unchanged.
        /// </summary>
        private void GetMsgCode(int f_nSegmentId, int f_nInstrumenttype, string f_strEqKey, ref int f_nMsgCode, ref string l_strSeries, string l_strInstrumentType)
        {
            switch (f_nSegmentId)
            {
                case 4:
                    if (l_strInstrumentType == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_INSTRUMENT)
                    {
                        f_nMsgCode = 1;
                    }
                    else
                    {
                        f_nMsgCode = 2;
                    }
                    break;
            }
        }

        /// <summary>
        /// Refills the instrument list whenever an exchange is chosen; an empty text does nothing.
        /// </summary>
        private void m_TPComboBoxExchange_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            string l_strSelected = "";
            l_strSelected = m_TPComboBoxExchange.Text;
            if (l_strSelected != "")
            {
                FillInstrumentComboBox();
            }
        }

        /// <summary>
        /// Offers OPTIDX and OPTSTK only for NSE. Selecting index 0 fires the instrument handler,
        /// which loads symbols. For any other exchange the list is empty, so the selection throws
        /// and the empty catch leaves the list blank.
        /// </summary>
        private void FillInstrumentComboBox()
        {

            try
            {

                m_TPComboBoxInstrument.Items.Clear();
                string l_strSelected = "";
                l_strSelected = m_TPComboBoxExchange.Text;


                if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE)
                {
                    m_TPComboBoxInstrument.Items.Add(LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_INSTRUMENT);
                    m_TPComboBoxInstrument.Items.Add(LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_INSTRUMENT);
                }

                m_TPComboBoxInstrument.SelectedIndex = 0;

            }
            catch (System.Exception)
            {
            }

        }

        /// <summary>
        /// NSE is the only exchange offered. Selecting it fires the exchange handler, which fills
        /// the instruments.
        /// </summary>
        private void FillExchangeComboBox()
        {
            try
            {
                m_TPComboBoxExchange.Items.Clear();
                m_TPComboBoxExchange.Items.Add(LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE);
                m_TPComboBoxExchange.SelectedIndex = 0;
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Fills the hidden option-type combo with CALL, PUT and Both, and selects CALL.
        /// </summary>
        private void FillOptionType()
        {
            try
            {
                m_TPComboBoxOptionType.Items.Clear();
                m_TPComboBoxOptionType.Items.Add("CALL");
                m_TPComboBoxOptionType.Items.Add("PUT");
                m_TPComboBoxOptionType.Items.Add("Both");
                m_TPComboBoxOptionType.SelectedIndex = 0;
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// These three texts must match the upper-case comparisons in UpdateGrid and the
        /// saved-Output checks in Load; renaming one breaks both.
        /// </summary>
        private void FillOutput()
        {
            try
            {
                m_TPComboBoxOutput.Items.Clear();
                m_TPComboBoxOutput.Items.Add("Highest OI Stk Price");
                m_TPComboBoxOutput.Items.Add("Second Highest OI Stk Price");
                m_TPComboBoxOutput.Items.Add("Both");
                m_TPComboBoxOutput.SelectedIndex = 0;
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Rebuilds the symbol list for the chosen instrument as a data-bound combo, sorted by
        /// symbol, with a "-SELECT-" row on top. It also empties the expiry list, so a stale expiry
        /// cannot remain after the symbol changes.
        /// </summary>
        private void FillSymbolComboBox()
        {

            try
            {
                l_strSymbolHashtable.Clear();
                string l_strInstrument = m_TPComboBoxInstrument.Text;

                l_ArrayListSymbol.Clear();
                m_TPComboBoxSymbol.DataSource = null;
                m_TPComboBoxSymbol.Items.Clear();
                m_TPComboBoxExpiry.Items.Clear();
                // The data source is queried only for OPTIDX and OPTSTK; for any other instrument
                // the combo keeps just the placeholder row.
                if (l_strInstrument == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_INSTRUMENT || l_strInstrument == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_INSTRUMENT)
                {
                    int l_nOperation = -1;
                    l_nOperation = m_objNSEDataInfo.GetNSEFAOSymbolforOptionChain(l_strInstrument, ref l_strSymbolHashtable);
                }

                m_TPComboBoxSymbol.Items.Add("-SELECT-");

                DataTable dtTable = new DataTable();
                dtTable.Clear();

                dtTable.Columns.Add("FTCode", typeof(string));
                dtTable.Columns.Add("Symbol", typeof(string));


                // A Hashtable enumerates in no set order, so the pairs are copied into a table and
                // sorted by symbol before binding.
                IDictionaryEnumerator en = l_strSymbolHashtable.GetEnumerator();
                while (en.MoveNext())
                {
                    dtTable.Rows.Add(en.Key, en.Value);
                }

                DataView dv = dtTable.DefaultView;
                dv.Sort = "Symbol asc";
                dtTable = dv.ToTable();


                // The placeholder is inserted after the sort so it stays first. Its FT code "0000"
                // converts to 0, but Apply rejects the placeholder before reading the value.
                DataRow NewDR = dtTable.NewRow();
                NewDR["Symbol"] = "-SELECT-";
                NewDR["FTCode"] = "0000";
                dtTable.Rows.InsertAt(NewDR, 0);
                // Apply reads SelectedValue from this binding as the FT code, while the displayed
                // text is the symbol.
                m_TPComboBoxSymbol.DataSource = dtTable;

                m_TPComboBoxSymbol.DisplayMember = "Symbol";
                m_TPComboBoxSymbol.ValueMember = "FTCode";
                m_TPComboBoxSymbol.SelectedIndex = 0;
            }

            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Lists the PE expiries for the selected symbol and instrument, with dates shown as text,
        /// and selects the placeholder.
        /// </summary>
        private void FillExpiryComboBox()
        {
            try
            {
                string l_strSymbol = m_TPComboBoxSymbol.Text;
                string l_strInst = m_TPComboBoxInstrument.Text;
                string l_strInstopt = "PE";

                l_nArrayExpiryDates.Clear();
                m_TPComboBoxExpiry.DataSource = null;
                m_TPComboBoxExpiry.Items.Clear();
                int l_nOperation = -1;
                l_nOperation = m_objNSEDataInfo.GetExpiryDates(l_strSymbol, l_strInst, l_strInstopt, true, ref l_nArrayExpiryDates);
                l_nArrayExpiryDates.Sort();
                m_TPComboBoxExpiry.Items.AddRange(l_nArrayExpiryDates.ToArray());
                // Segment 4 means a 1 Jan 1980 base and the "dd MMM yyyy" format in
                // FillExpiryDate.
                FillExpiryDate(4, l_nArrayExpiryDates);
                // Index 0 is the " -SELECT- " placeholder. When no expiry is listed the combo is
                // empty, this line throws, and the catch leaves the combo empty.
                m_TPComboBoxExpiry.SelectedIndex = 0;
            }

            catch (System.Exception)
            {
            }

        }

        /// <summary>
        /// Only OPTIDX and OPTSTK reload the symbols; any other text leaves them as they are.
        /// </summary>
        private void m_TPComboBoxInstrument_SelectedIndexChanged(object sender, EventArgs e)
        {
            string instr = "";
            instr = (m_TPComboBoxInstrument.Text);
            if (instr == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_INSTRUMENT)
            {
                FillSymbolComboBox();
            }
            if (instr == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_INSTRUMENT)
            {
                FillSymbolComboBox();
            }
        }

        /// <summary>
        /// Converts expiry seconds into upper-case date text, skipping any entry the expiry check
        /// does not flag as live. The list is sorted in place first, so the dates appear in
        /// ascending order.
        /// </summary>
        private void FillExpiryDate(int f_nSegmentId, ArrayList l_nArrayExpiryDates)
        {
            l_nArrayExpiryDates.Sort();
            m_TPComboBoxExpiry.Items.Clear();

            DateTime l_dtstDateTime;
            short l_nExpiryFlag = (short)1;

            // Segments 2 and 34 count seconds from 1 Jan 1970; all other segments count from 1 Jan
            // 1980.
            if (f_nSegmentId == 2 || f_nSegmentId == 34)
            {
                l_dtstDateTime = Convert.ToDateTime("01/01/1970");
            }
            else
            {
                l_dtstDateTime = Convert.ToDateTime("01/01/1980");
            }
            string l_strExpDate = "";

            foreach (int l_nExpDate in l_nArrayExpiryDates)
            {
                int m_nTimeStamp = 0;
                m_nTimeStamp = this.m_nTimeStamp;
                int check;
                // A result of -1 ends the method at once: later dates are not listed and no
                // placeholder is added.
                check = CCommonFunctions.CheckForExpiry(f_nSegmentId, m_nTimeStamp, l_nExpDate, ref l_nExpiryFlag);
                if (check == -1)
                {
                    return;
                }

                if (l_nExpiryFlag == (short)1)
                {
                    // Segment 57 shows month and year only, for example "JAN 1980".
                    if (f_nSegmentId == 57)
                    {
                        DateTime date = l_dtstDateTime.AddSeconds(l_nExpDate);
                        l_strExpDate = date.ToString("MMM yyyy").ToUpper();
                    }
                    else
                    {
                        // For example, 86400 seconds from 1 Jan 1980 gives "02 JAN 1980", which
                        // Apply later parses back with Convert.ToDateTime.
                        l_strExpDate = l_dtstDateTime.AddSeconds(l_nExpDate).ToString("dd MMM yyyy").ToUpper();
                    }


                    m_TPComboBoxExpiry.Items.Add(l_strExpDate);
                }
            }
            // The placeholder is added only when at least one date was listed, so an empty combo
            // stays empty.
            if (m_TPComboBoxExpiry.Items.Count >= 1)
            {
                m_TPComboBoxExpiry.Items.Insert(0, " -SELECT- ");
            }
        }

        /// <summary>
        /// A new symbol under OPTIDX or OPTSTK reloads its expiries.
        /// </summary>
        private void m_TPComboBoxSymbol_SelectedIndexChanged(object sender, EventArgs e)
        {
            string l_strInstrument = m_TPComboBoxInstrument.Text;
            string l_strSymbol = m_TPComboBoxSymbol.Text;

            if (l_strInstrument == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_INSTRUMENT || l_strInstrument == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_INSTRUMENT)
            {
                FillExpiryComboBox();
            }

        }
        /// <summary>
        /// Changing the expiry discards both OI snapshot dictionaries.
        /// </summary>
        private void m_TPComboBoxExpiry_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_dicSnapShotOICE.Count > 0)
            {
                m_dicSnapShotOICE.Clear();
            }
            if (m_dicSnapShotOIPE.Count > 0)
            {
                m_dicSnapShotOIPE.Clear();
            }
        }


        /// <summary>
        /// Only resets m_bApplyButton. Apply sets it to true again once validation passes.
        /// </summary>
        private void ClearGridAndLabels()
        {
            try
            {
                m_bApplyButton = false;
            }
            catch (System.Exception l_exp)
            {
                CErrorLog.WriteLog(m_strFormTitle, "SetAttributes()", l_exp.Message, (short)ABCONSTANTS_NUM.NUM_3);
            }
        }
        /// <summary>
        /// Validates the selections, records the contract key in both symbol lists, and requests
        /// the contract's OI row. Validation stops on the symbol placeholder, the expiry
        /// placeholder, an empty exchange or symbol, or an expiry of zero seconds.
        /// </summary>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // The symbol placeholder is "-SELECT-" with no spaces, while m_strSelect has
                // spaces, so both forms are rejected.
                if (m_TPComboBoxSymbol.Text == m_strSelect || m_TPComboBoxSymbol.Text == "-SELECT-")
                {
                    CTopMostMessageBox.Show("Please Select Symbol", m_strFormTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
                else if (m_TPComboBoxExpiry.Text == m_strSelect)
                {
                    CTopMostMessageBox.Show("Please Select Expiry", m_strFormTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                else
                {
                    // Parses date text such as "02 JAN 1980" back to a DateTime.
                    m_strKeyInfoFUT = Convert.ToDateTime(m_TPComboBoxExpiry.Text);
                    m_nKeyInfoFUTOPT = (ConvertDateTimeToMsgTimeStamp(m_strKeyInfoFUT));
                    ClearGridAndLabels();
                    m_objCallOIKeyValue.Clear();
                    m_objPUTOIKeyValue.Clear();
                    m_objCallPreOIKeyValue.Clear();
                    m_objPUTPreOIKeyValue.Clear();
                    string l_strExch = m_TPComboBoxExchange.Text;
                    string l_strSymbol = m_TPComboBoxSymbol.Text;
                    // SelectedValue is the bound FT code string; for example, "1234" becomes 1234.
                    int l_nSymbol = Convert.ToInt32(m_TPComboBoxSymbol.SelectedValue);
                    m_nFTCode = l_nSymbol;
                    string l_strInst = m_TPComboBoxInstrument.Text;
                    DateTime l_strExpDate = Convert.ToDateTime(m_TPComboBoxExpiry.Text);
                    // Whole seconds since 1 Jan 1980 at midnight of the chosen date; this number
                    // is the last part of the key.
                    int l_nExpiryDate = (ConvertDateTimeToMsgTimeStamp(l_strExpDate));
                    m_nExpDate = l_nExpiryDate;
                    string l_strExpiryDate = l_strExpDate.ToString(INFOFEED_EXPIRY_DATE_FORMAT);
                    if (l_strExch == "")
                    {
                        return;
                    }
                    else if (l_strSymbol == "")
                    {
                        return;
                    }
                    else if (l_nExpiryDate == 0)
                    {
                        // A value of zero corresponds only to 1 Jan 1980 itself.
                        return; 
                    }
                    if (m_dicOptionList.Count > 0)
                    {
                        m_dicOptionList.Clear();
                    }
                    m_bApplyButton = true;
                  
                    // For example, "NSE_OPTIDX_ABC_86400". RefreshGrid and the Delete handler
                    // split or rebuild keys in this exact form.
                    string l_strkey = l_strExch+"_"+l_strInst+"_"+l_strSymbol+"_"+l_nExpiryDate;
                    if (!l_strSymbolList.Contains(l_strkey))
                    {
                        l_strSymbolList.Add(l_strkey);
                    }

                    // The workspace string is extended with '|'. An entry is not appended when its
                    // text already appears anywhere in the string.
                    if (m_strWorkspaceSymbolList == "")
                    {

                        m_strWorkspaceSymbolList = l_strkey;

                    }
                    else if (m_strWorkspaceSymbolList.Contains(l_strkey) == false)
                    {
                        m_strWorkspaceSymbolList = m_strWorkspaceSymbolList + '|' + l_strkey;

                    }
                  
                    // Sends the request synchronously; the grid is merged before this call
                    // returns.
                    FormAndProcessRequest(l_strExch, l_strSymbol, l_strInst, l_nExpiryDate);
                }
            }
            catch (Exception l_exp)
            {
                CErrorLog.WriteLog(m_strFormTitle, "SetAttributes()", l_exp.Message, (short)ABCONSTANTS_NUM.NUM_3);
            }
        }

        /// <summary>
        /// Fetches the reply for one request, adds any new contract rows to m_dtOptionChain, and
        /// rebinds the grid. Only when none of the reply rows already existed does it go on to
        /// subscribe broadcasts.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                m_objDataSet.Clear();
                // The base class fills m_objDataSet through the ref argument; the lock below then
                // guards the merge.
                RaiseBaseEvent(f_objWindow, f_stInfoFeedRequestStructure, ref m_objDataSet);
                bool l_bBroadcastFlag = false;
                lock (m_objDataSet)
                {
                    if (m_objDataSet.Tables.Count > (short)ABCONSTANTS_NUM.NUM_0)
                    {
                            // The grid is detached while rows are merged and is rebound
                            // afterwards.
                            m_dgvGridView.DataSource = null;
                            for (int i = 0; i < m_objDataSet.Tables[0].Rows.Count; i++)
                            {
                                // Sorting the view on the four key columns is what lets FindRows
                                // search by those values. Because the view is built inside the
                                // loop, rows added by earlier iterations are also seen.
                                DataView l_dtViewOptionChain = new DataView(m_dtOptionChain, "", "nFTCode,sInstrumentName,sSymbol,nExpiryDate", DataViewRowState.CurrentRows);
                                string l_nFTCodeRowValue = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NFTCODE].ToString();
                                string l_sInstrumentRowValue = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString();
                                string l_sSymbolRowValue = m_objDataSet.Tables[0].Rows[i]["sSymbol"].ToString();
                                // The reply's expiry is in seconds and is converted to the same
                                // date text stored in the table, so the key comparison matches
                                // like with like.
                                string l_sExpiryDateRowValue = CCommonFunctions.ConvertToDateTime(Convert.ToDouble(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NEXPIRYDATE].ToString()), "4");
                                DataRowView[] l_drRows = l_dtViewOptionChain.FindRows(new object[] { l_nFTCodeRowValue, l_sInstrumentRowValue, l_sSymbolRowValue, l_sExpiryDateRowValue });
                                if (l_drRows.Length > 0)
                                {
                                    // Any single existing row sets the flag, and that skips
                                    // subscription for the whole reply.
                                    l_bBroadcastFlag = true;
                                }
                                else
                                {
                                    DataRow l_drLocalDataRow = m_dtOptionChain.NewRow();
                                    l_drLocalDataRow[TERMINAL_COLUMN_NFTCODE] = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NFTCODE].ToString();
                                    l_drLocalDataRow[TERMINAL_COLUMN_SINSTRUMENT_NAME] = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString();
                                    l_drLocalDataRow["sSymbol"] = m_objDataSet.Tables[0].Rows[i]["sSymbol"].ToString();
                                    l_drLocalDataRow[TERMINAL_COLUMN_NEXPIRYDATE] = CCommonFunctions.ConvertToDateTime(Convert.ToDouble(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_NEXPIRYDATE]), "4");
                                    l_drLocalDataRow[TERMINAL_COLUMN_COMMODITY_SPOT_PRICE] = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_COMMODITY_SPOT_PRICE].ToString();
                                    // A zero strike is stored as an empty string so the cell shows
                                    // blank; this differs from ProcessMessage, which leaves the
                                    // cell as it was.
                                    l_drLocalDataRow[TERMINAL_COLUMN_HIGHEST_CE_STK_PRICE] = ((Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_HIGHEST_CE_STK_PRICE]) == (short)ABCONSTANTS_NUM.NUM_0) ? "" : m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_HIGHEST_CE_STK_PRICE].ToString());
                                    l_drLocalDataRow[TERMINAL_COLUMN_SECOND_HIGHEST_CE_STK_PRICE] = ((Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SECOND_HIGHEST_CE_STK_PRICE]) == (short)ABCONSTANTS_NUM.NUM_0) ? "" : m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SECOND_HIGHEST_CE_STK_PRICE].ToString());
                                    l_drLocalDataRow[TERMINAL_COLUMN_HIGHEST_PE_STK_PRICE] = ((Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_HIGHEST_PE_STK_PRICE]) == (short)ABCONSTANTS_NUM.NUM_0) ? "" : m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_HIGHEST_PE_STK_PRICE].ToString());
                                    l_drLocalDataRow[TERMINAL_COLUMN_SECOND_HIGHEST_PE_STK_PRICE] = ((Convert.ToInt32(m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SECOND_HIGHEST_PE_STK_PRICE]) == (short)ABCONSTANTS_NUM.NUM_0) ? "" : m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_SECOND_HIGHEST_PE_STK_PRICE].ToString());
                                    l_drLocalDataRow[TERMINAL_COLUMN_CE_KEY] = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_CE_KEY].ToString();
                                    l_drLocalDataRow[TERMINAL_COLUMN_PE_KEY] = m_objDataSet.Tables[0].Rows[i][TERMINAL_COLUMN_PE_KEY].ToString();
                                    m_dtOptionChain.Rows.Add(l_drLocalDataRow);
                                }
                            }
                            // Rebinding replaces the grid rows, so the hidden columns are hidden
                            // again immediately afterwards.
                            m_dgvGridView.DataSource = m_dtOptionChain;
                             EnableDisableGridContent();
                            // The copy now points at this reply. PE and CE profile requests are
                            // sent first, then the touchline keys for the first reply row are
                            // created and stored.
                            if (l_bBroadcastFlag == false)
                            {
                                m_objDataSetCopy.Tables.Clear();
                                m_objDataSetCopy = m_objDataSet;
                                SendFAOBroadCast(); // Future and Options
                                 CreateRequestForDataGridView(); // Call and Put
                            }
                    }
                }
                // Focus moves to the grid so that the Delete and Ctrl+plus/minus keys act on it
                // straight away.
                m_dgvGridView.Focus();
            }
            catch (Exception l_exp)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", l_exp.Message, (short)ABCONSTANTS_NUM.NUM_3);
            }
        }

        /// <summary>
        /// Encodes one contract as a '|'-delimited filter request and passes it to
        /// ProcessWebRequest. The segment and instrument type come from the exchange combo's
        /// current text, not from f_strExchange.
        /// </summary>
        public void FormAndProcessRequest(string f_strExchange, string f_strSymbol, string f_strInstrument, int f_nExpiryDate)
        {
            try
            {

                int l_nSegmentId = 0;
                int l_nInstrumentType = 0;
                int l_nOperationCode = 0;
                // NSE maps to segment 4 and instrument type 2. Any other exchange leaves both at
                // 0.
                if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE)
                {
                    l_nSegmentId = 4;
                    l_nInstrumentType = 2;
                }
                string strOptionType = "";
                string l_strEquitySymbol = f_strSymbol;
                string l_strOptionType = "";
                int l_nExpiry = f_nExpiryDate;
                string l_strInstrument = f_strInstrument;

                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                l_nOperationCode = 0;
                m_stRequestStructure.l_nSegmentId = l_nSegmentId;
                m_stRequestStructure.l_nInstrumentType = l_nInstrumentType;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_OPTION_OI_ANALYSIS);
                // Each filter is written as "|id=value", with ids taken from the FilterCriteria
                // enum, and the string ends with '|'. The operation code is 0 and the option type
                // is empty. The instrument text is sent twice, once as the type and once as the
                // name.
                strOptionType = ('|').ToString() + Convert.ToInt16(WebServiceConstant.FilterCriteria.TERMINAL_COMMODITY_EXCHANGE_SYMBOL) + "=" + l_nSegmentId
                     + ('|').ToString() + Convert.ToInt16(WebServiceConstant.FilterCriteria.TERMINAL_INSTRUMENT_TYPE) + "=" + l_strInstrument
                     + ('|').ToString() + Convert.ToInt16(WebServiceConstant.FilterCriteria.TERMINAL_EQUITY_SYMBOL) + "=" + l_strEquitySymbol
                     + ('|').ToString() + Convert.ToInt16(WebServiceConstant.FilterCriteria.TERMINAL_EQUITY_OPERATIONCODE) + "=" + l_nOperationCode
                     + ('|').ToString() + Convert.ToInt16(WebServiceConstant.FilterCriteria.TERMINAL_OPTION_TYPE) + "=" + l_strOptionType
                     + ('|').ToString() + Convert.ToInt16(WebServiceConstant.FilterCriteria.TERMINAL_INSTRUMENT_NAME) + "=" + l_strInstrument
                      + ('|').ToString() + Convert.ToInt16(WebServiceConstant.FilterCriteria.TERMINAL_DERIVATIVE_CALL_PUT_EXPIRY) + "=" + l_nExpiry +
                    ('|').ToString();
                // The filter is sent as ASCII bytes, with user id and key left null.
                m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(strOptionType);

                ProcessWebRequest(this, m_stRequestStructure);

            }
            catch (Exception l_exp)
            {
                CErrorLog.WriteLog(m_strFormTitle, "SetAttributes()", l_exp.Message, (short)ABCONSTANTS_NUM.NUM_3);
            }
        }

        /// <summary>
        /// Hooks up the refresh event, fills the selectors, replays saved contracts when a
        /// workspace is being restored, and then applies visual settings.
        /// </summary>
        private void CFrmOptionOIAnalysis_Load(object sender, EventArgs e)
        {
            panel_Call.Width = ((m_PanelBody.Width / 2) - 35);
            // Later raises of the refresh event replay every saved contract through RefreshGrid.
            this.GetEventOIAnalysisRegreshEvnt += new GetEventOIAnalysisRefresh(CFrmOptionOIAnalysis_GetEventOIAnalysisRegreshEvnt);

            // Form Attributes will get set from application settings.
            SetAttributes();

            // CheckWorkSpaceLoad is still true at this point, so handlers that fired during
            // SetAttributes did not overwrite the saved Output.
            if (CheckWorkSpaceLoad == true)
            {
                if (m_bMaximize == true)
                {
                    m_objRestoreSize = m_objDefaultSize;
                    m_objLocation = m_objDefaultLocation;
                }
                // An empty workspace string splits into a single empty entry, which RefreshGrid
                // skips because it has fewer than four parts.
                string[] l_strWorkspaceSymbolList = m_strWorkspaceSymbolList.Split('|');
                for (int i = 0; i < l_strWorkspaceSymbolList.Length; i++)
                {

                    l_strSymbolList.Add(l_strWorkspaceSymbolList[i]);

                }
                RefreshGrid();
                // Any text other than the three exact Output strings leaves index 0, which
                // FillOutput set.
                if (Output == "Highest OI Stk Price")
                {
                    m_TPComboBoxOutput.SelectedIndex = 0;
                }
                else if (Output == "Second Highest OI Stk Price")
                {
                    m_TPComboBoxOutput.SelectedIndex = 1;
                }
                else if (Output == "Both")
                {
                    m_TPComboBoxOutput.SelectedIndex = 2;
                }



            }


            // Clearing the flag ends the restore phase, so RefreshGrid stops rolling expired
            // contracts forward and output changes are saved from now on.
            CheckWorkSpaceLoad = false;

            // A workspace's stored settings take priority; otherwise settings are read by window
            // name and kept as the workspace copy, which zoom then updates.
            if (VisualSettings != null)
            {
                CVisualSettingStructure l_objVisualSettings = m_objVisualSettingWorkSpace;
                SetVisualSetting(l_objVisualSettings);
            }
            else
            {

                m_objVisualSetting = new CVisualSettingStructure();
                ReadWebVisualSettings(Name, ref m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_objVisualSetting);
            }
            // Row headers stay hidden and users cannot reorder columns, whatever the profile says.
            m_dgvGridView.RowHeadersVisible = false;
            m_dgvGridView.AllowUserToOrderColumns = false;
        }

        private void CFrmOptionOIAnalysis_GetEventOIAnalysisRegreshEvnt()
        {
            RefreshGrid();
        }
        /// <summary>
        /// Applies grid colours, font and borders, and styles the label box, which falls back to
        /// the default label colours and font where the settings leave them empty or zero.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            System.Drawing.Font l_GridFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

            m_strFontNamePainting = f_objVisualSettings.m_strFontName;
            m_nFontSizePainting = f_objVisualSettings.m_nFontSize;

            // Row Color
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = (f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines);
            m_strFontNamePainting = f_objVisualSettings.m_strFontName;
            m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
            m_dgvGridView.Font = l_GridFont;
            m_strFontNamePainting = f_objVisualSettings.m_strFontName;
            m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
            //label back color
            if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
            {
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            }
            else
            {
                m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            }

            // Label fore color
            if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
            {
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            }
            else
            {
                m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            }

            //Lable Font
            if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == (float)ABCONSTANTS_NUM.NUM_0)
            {
                // Fallback when no label font name or size is set: Tahoma 12 point, where style 1
                // is FontStyle.Bold.
                Font l_objCurrencyFont = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                m_TxtBoxLabel.Font = l_objCurrencyFont;
            }
            else
            {
                Font l_objCurrencyFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_TxtBoxLabel.Font = l_objCurrencyFont;
            }

            //Column back color
            if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            }
            //Column fore color
            if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
            {
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            }
            // The label strip is sized to the text box so that a larger label font is not clipped.
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
        }


        /// <summary>
        /// Sets the Tag, loads the column profile once, applies the saved show/hide flags and fills
        /// the selectors, then sets the label text.
        /// </summary>
        private void SetAttributes()
        {
            try
            {
                Tag = m_strFormTitle;

                // The profile is read only while m_objColumnInfo is null, so grid columns are
                // built once per form.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();

                    ReadWebUISettings(Name, ref m_objColumnInfo);
                    UpdateColumnProfileInGridView(m_objColumnInfo);
                    EnableDisableGridContent();
                }
                ContextMenuStrip = m_ContextMenuStrip;
                // Setting Checked fires CheckedChanged only when the value changes, so a flag that
                // differs from the designer default applies its visibility through that handler.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
                // Filling the exchange fires the instrument fill through its handler, and the
                // instrument is then filled again directly. Each instrument selection loads
                // symbols, so the first symbol list is built before this method returns.
                FillExchangeComboBox();
                FillInstrumentComboBox();
                FillOptionType();
                FillOutput();
                m_TxtBoxLabel.Text = m_strLabel;
            }
            catch (Exception l_exp)
            {
                CErrorLog.WriteLog(m_strFormTitle, "SetAttributes()", l_exp.Message, (short)ABCONSTANTS_NUM.NUM_3);
            }
        }

        /// <summary>
        /// Rebuilds the grid columns from the profile and binds each one to the table column of the
        /// same name. A profile of exactly 11 columns gets an extra settlement-date column inserted
        /// right after the calculation-date column.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
               
                m_dgvGridView.Columns.Clear();
                // With auto-generation off, only profile columns appear; table columns missing
                // from the profile stay hidden.
                m_dgvGridView.AutoGenerateColumns = false;
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();

                int j = 0;

                // Copies each attribute into a new column info, moving later ones down when the
                // settlement column is inserted.
                if (f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns == 11)
                { 
                    
                    for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                    {
                        l_objColumnInfo.m_objColumnAttr[j].m_btName = f_objColumnInfo.m_objColumnAttr[i].m_btName;
                        l_objColumnInfo.m_objColumnAttr[j].m_nColoumnId = f_objColumnInfo.m_objColumnAttr[i].m_nColoumnId;
                        l_objColumnInfo.m_objColumnAttr[j].m_btDisplayName = f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName;
                        l_objColumnInfo.m_objColumnAttr[j].m_Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                        l_objColumnInfo.m_objColumnAttr[j].m_nWidth = f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                        if (Encoding.ASCII.GetString(l_objColumnInfo.m_objColumnAttr[j].m_btName) == TERMINAL_COLUMN_NAME_SCALCULATIONDATE)
                        {
                            // Pre-increment places settlement date directly after calculation
                            // date. For example, calculation date at 3 puts settlement at 4, and
                            // the eight later columns shift by one, for 12 in all.
                            l_objColumnInfo.m_objColumnAttr[++j].m_btName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_NAME_SSETTLEMENT_DATE);
                            l_objColumnInfo.m_objColumnAttr[j].m_nColoumnId = 1505;
                            l_objColumnInfo.m_objColumnAttr[j].m_btDisplayName = Encoding.ASCII.GetBytes(TERMINAL_COLUMN_DISPLAY_NAME_SETTLEMENT_DATE);
                            l_objColumnInfo.m_objColumnAttr[j].m_Alignment = DataGridViewContentAlignment.MiddleCenter;
                            l_objColumnInfo.m_objColumnAttr[j].m_nWidth = 100;
                        }

                        j++;
                    }
                    // The count becomes j, so the loop below adds the inserted column too.
                    l_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = j;
                    f_objColumnInfo = l_objColumnInfo;
                }
                //grid
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    // The column's name doubles as its DataPropertyName, which binds it to the
                    // table column of the same name.
                    m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = (int)(f_objColumnInfo.m_objColumnAttr[i].m_nWidth);
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].SortMode = DataGridViewColumnSortMode.NotSortable;
                    // Only the known column names receive a tooltip; any other column gets none.
                    switch (Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName))
                    {
                        case TERMINAL_COLUMN_SEXCHANGE:
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = TERMINAL_COLUMN_TOOL_TIP_EXCHANGE;
                            break;
                        case "sDescription":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = "Description";
                            break;
                        case TERMINAL_COLUMN_COMMODITY_SPOT_PRICE:
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = "Underlying Price";
                            break;
                        case TERMINAL_COLUMN_NAME_NTHEORETICAL_PRICE:
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = "Theoretical Price";
                            break;
                        case TERMINAL_COLUMN_NAME_NMARKET_PRICE:
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = "Market Price";
                            break;
                        case TERMINAL_COLUMN_NAME_SAIO:
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_AIO;
                            break;
                        case TERMINAL_COLUMN_NAME_NPAYOFF:
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = "Payoff";
                            break;
                        case TERMINAL_COLUMN_NAME_NIMPLIED_VOLATILITY:
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = "Implied Volatility";
                            break;
                        case TERMINAL_COLUMN_NAME_NDELTA:
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_DELTA;
                            break;
                        case TERMINAL_COLUMN_NAME_NGAMMA:
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_GAMMA;
                            break;
                        case TERMINAL_COLUMN_NAME_NTHETA:
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_THETA;
                            break;
                        case TERMINAL_COLUMN_NAME_NVEGA:
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_VEGA;
                            break;
                        case TERMINAL_COLUMN_NAME_NRHO:
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_RHO;
                            break;
                        case TERMINAL_COLUMN_NAME_NDAYS:
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = "Days";
                            break;
                        case TERMINAL_COLUMN_NAME_SEXPDATE:
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = "Expiration Date";
                            break;
                        case TERMINAL_COLUMN_NAME_SCALCULATIONDATE:
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = "Trade Date";
                            break;
                        case TERMINAL_COLUMN_NAME_NVOLATILITY_PERCENT:
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = "Volatility %";
                            break;
                        case TERMINAL_COLUMN_NAME_NRATE_PERCENT:
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = "Rate %";
                            break;
                        case TERMINAL_COLUMN_NAME_NDIVIDEND_YIELD_PERCENT:
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = "Foreign Interest Rate/Dividend Yield %";
                            break;
                        case TERMINAL_COLUMN_NSTRIKE_PRICE:
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = "Strike Price";
                            break;
                        case "sOptionType":
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = TERMINAL_COLUMN_TOOL_TIP_OPTION_TYPE;
                            break;
                        case TERMINAL_COLUMN_DISPLAY_NAME_OPTION_CALC_METHOD_NAME:
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = "Calculation Method";
                            break;
                        case TERMINAL_COLUMN_NAME_SSETTLEMENT_DATE:
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = TERMINAL_COLUMN_TOOL_TIP_SETT_DATE;
                            break;
                        case TERMINAL_COLUMN_NAME_NFRHO:
                            m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].ToolTipText = TERMINAL_COLUMN_DISPLAY_NAME_FRHO;
                            break;
                    }

                }
            }
            catch (System.Exception l_exp)
            {
                CErrorLog.WriteLog(m_strFormTitle, "UpdateColumnProfileInGridView()", l_exp.Message, (short)ABCONSTANTS_NUM.NUM_3);
            }
        }

        private void CreateBroadCastKey()
        {


        }


        /// <summary>
        /// Builds a segment|instrument|FTCode key; for example, 4, 2, 123 gives "4|2|123", which
        /// the first GetMsgCode overload maps to code 2. It always returns 0.
        /// </summary>
        public short CreateKeyDelFUTIDXcast(int f_nSegmentId, int f_nInstrumentType, int f_nFTCode, ref string f_strNSEFAOScripKey)
        {
            f_strNSEFAOScripKey = f_nSegmentId + "|" + f_nInstrumentType + "|" + f_nFTCode ;
            return 0;
        }

        /// <summary>
        /// Builds an equity key with fixed EQ series and N market parts; for example,
        /// "4|1|123|EQ|N", which the first GetMsgCode overload maps to code 1 with series "EQ". It
        /// always returns 0.
        /// </summary>
        public short CreateKeyDelcast(int f_nSegmentId, int f_nInstrumentType, Int32 f_nFTCode, ref string f_strNSEFAOScripKey)
        {
            f_strNSEFAOScripKey = f_nSegmentId + "|" + f_nInstrumentType + "|" +  f_nFTCode  + "|" + "EQ" + "|" + "N";
            return 0;
        }


        /// <summary>
        /// Returns whole seconds from 1 Jan 1980 to midnight of the given date, ignoring the time
        /// of day. Dates before 1980 return -1.
        /// </summary>
        private int ConvertDateTimeToMsgTimeStamp(DateTime f_dtDateTime)
        {
            try
            {
                DateTime l_dtMsgTimeStamp = new DateTime(1980, 01, 01, 0, 0, 0);
                long l_nTimeInSeconds = 0;
                if (f_dtDateTime.Date < l_dtMsgTimeStamp.Date)
                {
                    return -1;
                }
                // For example, 2 Jan 1980 at 15:00 gives 86400. Dates about 68 years past 1980
                // overflow Int32 in Convert.ToInt32, and the catch then returns -1.
                l_nTimeInSeconds = (f_dtDateTime.Date.Ticks - l_dtMsgTimeStamp.Ticks) / TimeSpan.TicksPerSecond;
                return Convert.ToInt32(l_nTimeInSeconds);
            }
            catch (System.Exception l_exp)
            {
                CErrorLog.WriteLog(m_strFormTitle, "ConvertDateTimeToMsgTimeStamp()", l_exp.Message, (short)ABCONSTANTS_NUM.NUM_3);
                return -1;
            }

        }

        /// <summary>
        /// Unsubscribes every touchline key this form still holds and forgets the added contracts.
        /// The host must have attached a delete handler, because the event is invoked without a
        /// null check here.
        /// </summary>
        public void CFrmOptionOIAnalysis_FormClosing(object sender, FormClosingEventArgs e)
        {
            m_eventOptionchainDelcast(m_objNSEFAODeleteKeyArrayList, 1);
            l_strSymbolList.Clear();
            m_bApplyButton = false;
        }

        /// <summary>
        /// Floating saves the position and detaches the form from its MDI parent; docking it again
        /// restores that position.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemFloat.Checked == true)
            {
                this.m_objLocationBeforeFloat = Location;
                MdiParent = null;
                m_bIsFloatWindow = true;
                FloatChildWindow(true);
            }
            else
            {
                Location = m_objLocationBeforeFloat;
                m_bIsFloatWindow = false;
                FloatChildWindow(false);
            }
        }

        /// <summary>
        /// Re-enabling the title restores the caption from Tag, which SetAttributes set to the
        /// form-title constant, so the designer caption is not shown again. The size is then reset
        /// to the value saved when the menu opened.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemTitle.Checked == true)
            {
                ControlBox = true;
                this.Text = this.Tag.ToString();
                m_bIsTitileVisible = true;
            }
            else
            {
                this.Text = "";
                ControlBox = false;
                m_bIsTitileVisible = false;
            }
            Size = m_objSavedWindowSize;
        }

        /// <summary>
        /// Shows or hides the label strip and records the choice for the workspace.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemLabel.Checked == true)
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

        /// <summary>
        /// Shows or hides the header with the selectors and records the choice for the workspace.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemHeader.Checked == true)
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
        /// <summary>
        /// For every painted cell, draws three white 3-pixel vertical lines over all displayed
        /// rows: before the highest CE column, after the second-highest CE column, and after the
        /// second-highest PE column. These lines separate the call and put groups.
        /// </summary>
        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (m_dgvGridView.Rows.Count > 0)
                {
                    using (Pen l_pen1 = new Pen(Color.White, 3))
                    {
                        int l_x1 = (m_dgvGridView.GetColumnDisplayRectangle(m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_HIGHEST_CE_STK_PRICE].ColumnIndex, false).Left) - 3;
                        int l_x2 = (m_dgvGridView.GetColumnDisplayRectangle(m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_SECOND_HIGHEST_CE_STK_PRICE].ColumnIndex, false).Right) - 3;
                        int l_x3 = (m_dgvGridView.GetColumnDisplayRectangle(m_dgvGridView.Rows[0].Cells[TERMINAL_COLUMN_SECOND_HIGHEST_PE_STK_PRICE].ColumnIndex, false).Right) - 3;
                        // Column 0's index is 0, so this is the top of the first row. The lower
                        // bound is the bottom of the last row's first cell.
                        int l_upperY = m_dgvGridView.GetRowDisplayRectangle(m_dgvGridView.Columns[(short)ABCONSTANTS_NUM.NUM_0].Index, false).Top;
                        int l_lowerY = (m_dgvGridView.GetCellDisplayRectangle(m_dgvGridView.Columns[(short)ABCONSTANTS_NUM.NUM_0].Index, m_dgvGridView.Rows[m_dgvGridView.Rows.Count - 1].Index, false).Y + m_dgvGridView.GetCellDisplayRectangle(m_dgvGridView.Columns[(short)ABCONSTANTS_NUM.NUM_0].Index, m_dgvGridView.Rows[m_dgvGridView.Rows.Count - 1].Index, false).Height);

                        e.Graphics.DrawLine(l_pen1, new Point(l_x1, l_upperY), new Point(l_x1, l_lowerY));
                        e.Graphics.DrawLine(l_pen1, new Point(l_x2, l_upperY), new Point(l_x2, l_lowerY));
                        e.Graphics.DrawLine(l_pen1, new Point(l_x3, l_upperY), new Point(l_x3, l_lowerY));
                    }
                }
            }
            catch (Exception l_exp)
            {
                CErrorLog.WriteLog(m_strFormTitle, "m_dgvGridView_CellPainting()", l_exp.Message, (short)ABCONSTANTS_NUM.NUM_3);
            }
        }


        /// <summary>
        /// Re-requests every saved contract by splitting each entry into exchange, instrument,
        /// symbol and expiry. During a workspace load, it first moves expired entries to the next
        /// live expiry.
        /// </summary>
        private void RefreshGrid()
        {
            double l_nsec=0;
            short flag=1;
            for (int l_nIndex = 0; l_nIndex < l_strSymbolList.Count; l_nIndex++)
            {
                string symbollist = l_strSymbolList[l_nIndex].ToString();
                string[] l_strSplit = symbollist.ToString().Split('_');
                // Entries with fewer than four parts, such as the empty entry from an empty
                // workspace string, are skipped.
                if (l_strSplit.Length < 4)
                {
                    continue;
                }
                string l_strExch = l_strSplit[0];
                string l_strInst = l_strSplit[1];
                string l_strSymbol = l_strSplit[2];
                int l_nExpiryDate = Convert.ToInt32(l_strSplit[3]);
                if (CheckWorkSpaceLoad)
                {
                    // On workspace load a saved expiry already past now is replaced by the first
                    // listed expiry the check flags as live, so reopening after expiry shows the
                    // next contract, and the saved entry takes it too.
                    l_nsec = CCommonFunctions.ConvertDateTimeToSeconds(System.DateTime.Now, "4");
                if(l_nsec > l_nExpiryDate)
                {
                    l_nArrayExpiryDates.Clear();
                    int l_nOperation = -1;
                    l_nOperation = m_objNSEDataInfo.GetExpiryDates(l_strSymbol, l_strInst, "PE", true, ref l_nArrayExpiryDates);
                    l_nArrayExpiryDates.Sort();
                    
                    foreach (int l_nExpDate in l_nArrayExpiryDates)
                    {
                        int m_nTimeStamp = 0;
                        m_nTimeStamp = this.m_nTimeStamp;
                        int check;
                        check = CCommonFunctions.CheckForExpiry(4, m_nTimeStamp, l_nExpDate, ref flag);

                        if (flag== 1)
                        {
                            l_nExpiryDate = l_nExpDate;
                            break;
                        }
                    }
                    // The expiry is passed through a date so that the stored value falls on
                    // midnight; for example, 90000 seconds (day one plus one hour) is stored as
                    // 86400. The workspace string is then rebuilt from the updated list.
                    l_strSymbolList[l_nIndex] = l_strExch + "_" + l_strInst + "_" + l_strSymbol + "_" + ConvertDateTimeToMsgTimeStamp(new DateTime(1980, 1, 1).AddSeconds(l_nExpiryDate));
                    m_strWorkspaceSymbolList = string.Join("|", (string[])l_strSymbolList.ToArray(typeof(string)));
                }
                }

                // Each entry, rolled forward or not, is requested again; rows already present are
                // found as duplicates and are not added twice.
                FormAndProcessRequest(l_strExch, l_strSymbol, l_strInst, l_nExpiryDate);
                
            }

        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {

        }

      

        void m_dgvGridView_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        /// <summary>
        /// Ctrl with plus or minus zooms the grid. Delete removes the selected contract from both
        /// symbol lists, unsubscribes its PE and CE keys, and drops the row.
        /// </summary>
        private void m_dgvGridView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Control && (e.KeyCode == Keys.Add || e.KeyCode == Keys.Oemplus))
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if (e.Control && (e.KeyCode == Keys.Subtract || e.KeyCode == Keys.OemMinus))
                {
                    m_btnZoomOut_Click(sender, e);
                }

                if (e.KeyCode == Keys.Delete)
                {
                    // Uses the row of the first selected cell. With no selection this throws, and
                    // the catch logs it.
                    int nSelectedIndex = m_dgvGridView.SelectedCells[(short)ABCONSTANTS_NUM.NUM_0].RowIndex;
                    string l_strExch = m_TPComboBoxExchange.Text;
                    // The key is rebuilt from the row's cells and the current exchange text, in
                    // the same shape as Apply's key, so it matches when the expiry dates agree.
                    string l_strInst = m_dgvGridView.Rows[nSelectedIndex].Cells[TERMINAL_COLUMN_SINSTRUMENT_NAME].Value.ToString();
                    int l_nSymbol = Convert.ToInt32(m_dgvGridView.Rows[nSelectedIndex].Cells[TERMINAL_COLUMN_NFTCODE].Value.ToString());
                    string l_strSymbol = m_dgvGridView.Rows[nSelectedIndex].Cells["sSymbol"].Value.ToString();
                    DateTime l_dtExpDate = Convert.ToDateTime(m_dgvGridView.Rows[nSelectedIndex].Cells[TERMINAL_COLUMN_NEXPIRYDATE].Value.ToString());
                    int l_nExpiryDate =  (ConvertDateTimeToMsgTimeStamp(l_dtExpDate));
                    
                    string l_strkey = l_strExch+ "_"+l_strInst+"_" + l_strSymbol + "_" +l_nExpiryDate.ToString();
                    if (l_strSymbolList.Contains(l_strkey) == true)
                    {
                        l_strSymbolList.Remove(l_strkey);
                    }

                    // The workspace string is rebuilt from scratch by joining the remaining
                    // entries with '|'.
                    m_strWorkspaceSymbolList = "";
                    foreach (string symbolstrING in l_strSymbolList)
                    {
                        if (m_strWorkspaceSymbolList == "")
                        {

                            m_strWorkspaceSymbolList = symbolstrING;

                        }
                        else
                        {
                            m_strWorkspaceSymbolList = m_strWorkspaceSymbolList + '|' + symbolstrING;

                        }
                    }

                    // Only keys this form still holds are unsubscribed, and each is removed from
                    // the list so that closing does not send it a second time.
                    string l_strCEKeyValue = m_dgvGridView.Rows[nSelectedIndex].Cells[TERMINAL_COLUMN_CE_KEY].Value.ToString();
                    string l_strPEKeyValue = m_dgvGridView.Rows[nSelectedIndex].Cells[TERMINAL_COLUMN_PE_KEY].Value.ToString();
                    ArrayList l_arrKey = new ArrayList();
                    
                    if (m_objNSEFAODeleteKeyArrayList.Contains(l_strCEKeyValue))
                    {
                        l_arrKey.Add(l_strCEKeyValue);
                        m_objNSEFAODeleteKeyArrayList.Remove(l_strCEKeyValue);
                        
                    }
                     if (m_objNSEFAODeleteKeyArrayList.Contains(l_strPEKeyValue))
                    {
                        l_arrKey.Add(l_strPEKeyValue);
                        m_objNSEFAODeleteKeyArrayList.Remove(l_strPEKeyValue);
                        
                    }
                     // The event is raised only when at least one of the row's keys was still
                     // held.
                     if (l_arrKey.Count > 0)
                     {
                         m_eventOptionchainDelcast(l_arrKey, 1);
                     }
                    // The row is removed from the grid after its keys have been read from its
                    // cells.
                    m_dgvGridView.Rows.RemoveAt(nSelectedIndex);
                }
            }
            catch (Exception l_exp)
            {
                CErrorLog.WriteLog(m_strFormTitle, "m_dgvGridView_KeyDown()", l_exp.Message, (short)ABCONSTANTS_NUM.NUM_3);
            }
        }

        /// <summary>
        /// Builds PE and then CE touchline keys for the first row of the last reply, records them
        /// for later unsubscription, writes them into that reply row and the matching table row,
        /// and raises the touchline event for each option type.
        /// </summary>
        public void CreateRequestForDataGridView()
        {

            try
            {
                lock (m_objDataSetCopy)
                {
                    int l_nSegmentId = 0;
                    int l_nFTCode = 0;
                    int l_nStrikePrice = 0;
                    int l_nExpiryDate = 0;
                    int l_nInstrumentType = 0;
                    int l_nMessageType = 0;
                    byte[] l_btOptionType;
                    byte[] l_btInstrument;

                    // Only row 0 is used, so a reply with several contracts subscribes touchlines
                    // for the first one alone.
                    if (m_objDataSetCopy.Tables[(short)ABCONSTANTS_NUM.NUM_0].Rows.Count > (short)ABCONSTANTS_NUM.NUM_0)
                    {
                        // Key columns are added to the reply table when missing, so the key writes
                        // below cannot fail on them.
                        if (!m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_PE_KEY))
                        {
                            m_objDataSetCopy.Tables[0].Columns.Add(TERMINAL_COLUMN_PE_KEY);
                        }
                        if (!m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_CE_KEY))
                        {
                            m_objDataSetCopy.Tables[0].Columns.Add(TERMINAL_COLUMN_CE_KEY);
                        }
                        if (m_TPComboBoxExchange.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_EXCHANGE)
                        {
                            l_nSegmentId = (short)ABCONSTANTS_NUM.NUM_4;
                            if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                            {
                                l_nFTCode = Convert.ToInt32(m_objDataSetCopy.Tables[(short)ABCONSTANTS_NUM.NUM_0].Rows[(short)ABCONSTANTS_NUM.NUM_0][TERMINAL_COLUMN_NFTCODE]);
                            }
                            l_btInstrument = new byte[7];
                            l_btOptionType = new byte[3];
                            l_btOptionType = Encoding.ASCII.GetBytes(LORVADEX_OPTION_CHAIN_ORDER_BY_PUT);
                            if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT_NAME))
                            {
                                l_btInstrument = Encoding.ASCII.GetBytes(m_objDataSetCopy.Tables[0].Rows[0][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString());
                            }
                            // The strike stays 0 when the reply has no strike column or the value
                            // is DBNull.
                            if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE))
                            {
                                if (!Convert.IsDBNull(m_objDataSetCopy.Tables[0].Rows[0][TERMINAL_COLUMN_NSTRIKE_PRICE]))
                                {
                                    double l_nStrikePr = Convert.ToDouble(m_objDataSetCopy.Tables[0].Rows[0][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                    l_nStrikePrice = Convert.ToInt32(m_objDataSetCopy.Tables[(short)ABCONSTANTS_NUM.NUM_0].Rows[(short)ABCONSTANTS_NUM.NUM_0][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                }
                            }
                            if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NEXPIRYDATE))
                            {
                                l_nExpiryDate = Convert.ToInt32(m_objDataSetCopy.Tables[(short)ABCONSTANTS_NUM.NUM_0].Rows[(short)ABCONSTANTS_NUM.NUM_0][TERMINAL_COLUMN_NEXPIRYDATE]);
                            }
                            else
                            {
                                l_nExpiryDate = (short)ABCONSTANTS_NUM.NUM_0;
                            }

                            // OPTIDX uses message type 2 and OPTSTK uses type 1, read from the
                            // instrument combo's current text.
                            if (m_TPComboBoxInstrument.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_INSTRUMENT)
                            {
                                l_nMessageType = (short)ABCONSTANTS_NUM.NUM_2;
                            }
                            if (m_TPComboBoxInstrument.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_INSTRUMENT)
                            {
                                l_nMessageType = (short)ABCONSTANTS_NUM.NUM_1;
                            }
                            l_nInstrumentType = (short)ABCONSTANTS_NUM.NUM_2;
                            string l_strNSEIdxKey = "";
                            int l_nRetVal = -1;

                            // A -1 return stops the method, so a failed PE key also skips the CE
                            // key.
                            l_nRetVal = CNSEFAOTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentType, l_nFTCode, l_btInstrument, l_nExpiryDate, Convert.ToInt32(l_nStrikePrice), l_btOptionType, ref l_strNSEIdxKey);
                            if (l_nRetVal == -1)
                            {
                                return;
                            }

                            // A key is recorded only once, even when the same contract is
                            // requested again.
                            if (!m_objNSEFAODeleteKeyArrayList.Contains(l_strNSEIdxKey))
                            {
                                m_objNSEFAODeleteKeyArrayList.Add(l_strNSEIdxKey);
                                
                            }

                            // The key is stored in both the reply row and the matching table row,
                            // where the Delete handler later reads it back from the grid cell.
                            m_objDataSetCopy.Tables[0].Rows[0][TERMINAL_COLUMN_PE_KEY] = l_strNSEIdxKey;
                            SetOptionChainKey(TERMINAL_COLUMN_PE_KEY, l_strNSEIdxKey);
                            // The host must attach a handler to this event, because it is raised
                            // without a null check; otherwise the catch logs the failure.
                            m_eventOptionchaintouchlineData(this, l_nFTCode, l_btInstrument, l_nExpiryDate, l_nStrikePrice, l_btOptionType, l_nMessageType);

                            // Repeats the same steps for the call side; only the option type and
                            // the target column differ.
                            if (m_objDataSetCopy.Tables[(short)ABCONSTANTS_NUM.NUM_0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                            {
                                l_nFTCode = Convert.ToInt32(m_objDataSetCopy.Tables[(short)ABCONSTANTS_NUM.NUM_0].Rows[(short)ABCONSTANTS_NUM.NUM_0][TERMINAL_COLUMN_NFTCODE]);
                            }
                            l_btInstrument = new byte[7];
                            l_btOptionType = new byte[3];
                            l_btOptionType = Encoding.ASCII.GetBytes("CE");
                            if (m_objDataSetCopy.Tables[(short)ABCONSTANTS_NUM.NUM_0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT_NAME))
                            {
                                l_btInstrument = Encoding.ASCII.GetBytes(m_objDataSetCopy.Tables[(short)ABCONSTANTS_NUM.NUM_0].Rows[(short)ABCONSTANTS_NUM.NUM_0][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString());
                            }
                            if (m_objDataSetCopy.Tables[(short)ABCONSTANTS_NUM.NUM_0].Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE))
                            {
                                if (!Convert.IsDBNull(m_objDataSetCopy.Tables[(short)ABCONSTANTS_NUM.NUM_0].Rows[(short)ABCONSTANTS_NUM.NUM_0][TERMINAL_COLUMN_NSTRIKE_PRICE]))
                                {
                                    double l_nStrikePr = Convert.ToDouble(m_objDataSetCopy.Tables[(short)ABCONSTANTS_NUM.NUM_0].Rows[(short)ABCONSTANTS_NUM.NUM_0][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                    l_nStrikePrice = Convert.ToInt32(m_objDataSetCopy.Tables[(short)ABCONSTANTS_NUM.NUM_0].Rows[(short)ABCONSTANTS_NUM.NUM_0][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                }
                            }
                            if (m_objDataSetCopy.Tables[(short)ABCONSTANTS_NUM.NUM_0].Columns.Contains(TERMINAL_COLUMN_NEXPIRYDATE))
                            {
                                l_nExpiryDate = Convert.ToInt32(m_objDataSetCopy.Tables[(short)ABCONSTANTS_NUM.NUM_0].Rows[(short)ABCONSTANTS_NUM.NUM_0][TERMINAL_COLUMN_NEXPIRYDATE]);
                            }
                            else
                            {
                                l_nExpiryDate = (short)ABCONSTANTS_NUM.NUM_0;
                            }


                            if (m_TPComboBoxInstrument.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_FIRST_ITEM_INSTRUMENT)
                            {
                                l_nMessageType = (short)ABCONSTANTS_NUM.NUM_2;
                            }
                            if (m_TPComboBoxInstrument.Text == LORVADEX_OPTION_CHAIN_ORDER_BY_COMBO_SECOND_ITEM_INSTRUMENT)
                            {
                                l_nMessageType = (short)ABCONSTANTS_NUM.NUM_1;
                            }
                            l_nInstrumentType = (short)ABCONSTANTS_NUM.NUM_2;

                            l_nRetVal = CNSEFAOTouchlineDetail.CreateKey(l_nSegmentId, l_nInstrumentType, l_nFTCode, l_btInstrument, l_nExpiryDate, Convert.ToInt32(l_nStrikePrice), l_btOptionType, ref l_strNSEIdxKey);
                            if (l_nRetVal == -1)
                            {
                                return;
                            }

                            if (!m_objNSEFAODeleteKeyArrayList.Contains(l_strNSEIdxKey))
                            {
                                m_objNSEFAODeleteKeyArrayList.Add(l_strNSEIdxKey);
                            }

                            m_objDataSetCopy.Tables[0].Rows[0][TERMINAL_COLUMN_CE_KEY] = l_strNSEIdxKey;
                            SetOptionChainKey(TERMINAL_COLUMN_CE_KEY, l_strNSEIdxKey);
                            m_eventOptionchaintouchlineData(this, l_nFTCode, l_btInstrument, l_nExpiryDate, l_nStrikePrice, l_btOptionType, l_nMessageType);
                        }
                    }
                }

            }
            catch (Exception l_exp)
            {
                CErrorLog.WriteLog(m_strFormTitle, "CreateRequestForDataGridView()", l_exp.Message, (short)ABCONSTANTS_NUM.NUM_3);
            }
        }
       
        /// <summary>
        /// Copies a key into the table row whose four key values match the reply's first row,
        /// converting the expiry the same way as when the row was added. If no such row exists,
        /// nothing changes.
        /// </summary>
        private void SetOptionChainKey(string f_strColumn, string f_strKey)
        {
            DataRow l_drResponse = m_objDataSetCopy.Tables[0].Rows[0];
            DataRow l_drRow = m_dtOptionChain.Rows.Find(new object[] { l_drResponse[TERMINAL_COLUMN_NFTCODE].ToString(), l_drResponse[TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString(), l_drResponse["sSymbol"].ToString(), CCommonFunctions.ConvertToDateTime(Convert.ToDouble(l_drResponse[TERMINAL_COLUMN_NEXPIRYDATE].ToString()), "4") });
            if (l_drRow != null)
            {
                l_drRow[f_strColumn] = f_strKey;
            }
        }

        /// <summary>
        /// Sends profile requests for every reply row in two batches, PE first and then CE, each
        /// batch raised once through the subscribe event. Every request is also appended to
        /// m_objNSEEQTouchlineDeleteBroadcastArrayList.
        /// </summary>
        private void SendFAOBroadCast()
        {
            // Future and Broadcast for Option
            if (m_objDataSetCopy.Tables.Count > 0)
            {
                if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                {
                    // The shared list is cleared before each batch, so each raise carries one
                    // option type only.
                    m_objNSEFAOTouchlineArrayList.Clear();
                    for (int i = 0; i < m_objDataSetCopy.Tables[0].Rows.Count; i++)
                    {
                        if ((m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NFTCODE)) && (m_objDataSetCopy.Tables[0].Rows.Count > 0))
                        {
                            m_stInfoFeedNSEFAOProfileReq.FTCode = Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[i][TERMINAL_COLUMN_NFTCODE]);
                        }
                        // The market type is fixed as the byte for 'N'.
                        m_stInfoFeedNSEFAOProfileReq.MarketType = Convert.ToByte('N');
                        if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NEXPIRYDATE))
                        {
                            if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                            {
                                m_stInfoFeedNSEFAOProfileReq.ExpiryDate = Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[i][TERMINAL_COLUMN_NEXPIRYDATE]);
                            }
                        }
                        else
                        {
                            m_stInfoFeedNSEFAOProfileReq.ExpiryDate = (short)ABCONSTANTS_NUM.NUM_0;
                        }
                        if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE))
                        {
                            if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                            {
                                if (!Convert.IsDBNull(m_objDataSetCopy.Tables[0].Rows[i][TERMINAL_COLUMN_NSTRIKE_PRICE]))
                                {
                                    double l_nStrikePr = Convert.ToDouble(m_objDataSetCopy.Tables[0].Rows[i][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                    m_stInfoFeedNSEFAOProfileReq.StrikePrice = Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[i][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                }
                            }
                        }
                        m_stInfoFeedNSEFAOProfileReq.Instrument = new Byte[7];
                        m_stInfoFeedNSEFAOProfileReq.OptionType = new Byte[3];
                        m_stInfoFeedNSEFAOProfileReq.OptionType = Encoding.ASCII.GetBytes("PE");
                        if (m_objDataSetCopy.Tables[0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT_NAME))
                        {
                            if (m_objDataSetCopy.Tables[0].Rows.Count > 0)
                            {
                                m_stInfoFeedNSEFAOProfileReq.Instrument = System.Text.Encoding.ASCII.GetBytes(m_objDataSetCopy.Tables[0].Rows[i][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString());
                            }
                        }
                        // Each row's request is collected for the batch and also kept in the
                        // delete-broadcast list, which is never cleared here.
                        m_objNSEFAOTouchlineArrayList.Add(m_stInfoFeedNSEFAOProfileReq);
                        m_objNSEEQTouchlineDeleteBroadcastArrayList.Add(m_stInfoFeedNSEFAOProfileReq);
                    }
                    // The list is cleared right after this raise and refilled with the CE
                    // requests.
                    m_eventOptionchainBcast(m_objNSEFAOTouchlineArrayList, 1);
                    m_objNSEFAOTouchlineArrayList.Clear();
                    for (int i = 0; i < m_objDataSetCopy.Tables[(short)ABCONSTANTS_NUM.NUM_0].Rows.Count; i++)
                    {
                        if (m_objDataSetCopy.Tables[(short)ABCONSTANTS_NUM.NUM_0].Columns.Contains(TERMINAL_COLUMN_NFTCODE))
                        {
                            m_stInfoFeedNSEFAOProfileReq.FTCode = Convert.ToInt32(m_objDataSetCopy.Tables[(short)ABCONSTANTS_NUM.NUM_0].Rows[i][TERMINAL_COLUMN_NFTCODE]);
                        }

                        m_stInfoFeedNSEFAOProfileReq.MarketType = Convert.ToByte('N');
                        if (m_objDataSetCopy.Tables[(short)ABCONSTANTS_NUM.NUM_0].Columns.Contains(TERMINAL_COLUMN_NEXPIRYDATE))
                        {
                            m_stInfoFeedNSEFAOProfileReq.ExpiryDate = Convert.ToInt32(m_objDataSetCopy.Tables[0].Rows[i][TERMINAL_COLUMN_NEXPIRYDATE]);
                        }
                        else
                        {
                            m_stInfoFeedNSEFAOProfileReq.ExpiryDate = (short)ABCONSTANTS_NUM.NUM_0;
                        }
                        if (m_objDataSetCopy.Tables[(short)ABCONSTANTS_NUM.NUM_0].Columns.Contains(TERMINAL_COLUMN_NSTRIKE_PRICE))
                        {
                            if (!Convert.IsDBNull(m_objDataSetCopy.Tables[(short)ABCONSTANTS_NUM.NUM_0].Rows[i][TERMINAL_COLUMN_NSTRIKE_PRICE]))
                            {
                                double l_nStrikePr = Convert.ToDouble(m_objDataSetCopy.Tables[(short)ABCONSTANTS_NUM.NUM_0].Rows[i][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                                m_stInfoFeedNSEFAOProfileReq.StrikePrice = Convert.ToInt32(m_objDataSetCopy.Tables[(short)ABCONSTANTS_NUM.NUM_0].Rows[i][TERMINAL_COLUMN_NSTRIKE_PRICE]);
                            }
                        }
                        m_stInfoFeedNSEFAOProfileReq.Instrument = new Byte[7];
                        m_stInfoFeedNSEFAOProfileReq.OptionType = new Byte[3];
                        m_stInfoFeedNSEFAOProfileReq.OptionType = Encoding.ASCII.GetBytes("CE");
                        if (m_objDataSetCopy.Tables[(short)ABCONSTANTS_NUM.NUM_0].Columns.Contains(TERMINAL_COLUMN_SINSTRUMENT_NAME))
                        {
                            m_stInfoFeedNSEFAOProfileReq.Instrument = System.Text.Encoding.ASCII.GetBytes(m_objDataSetCopy.Tables[(short)ABCONSTANTS_NUM.NUM_0].Rows[i][TERMINAL_COLUMN_SINSTRUMENT_NAME].ToString());
                        }

                        m_objNSEFAOTouchlineArrayList.Add(m_stInfoFeedNSEFAOProfileReq);
                        m_objNSEEQTouchlineDeleteBroadcastArrayList.Add(m_stInfoFeedNSEFAOProfileReq);
                    }

                    // The CE batch is raised with the same list object; it is next cleared when
                    // this method runs again.
                    m_eventOptionchainBcast(m_objNSEFAOTouchlineArrayList, 1);
                    
                }
            }

        }


        /// <summary>
        /// Raises the cell and header font by 2 points while the rounded size is 20 or less, so the
        /// largest size is 22; for example, 8.25 rounds to 8 and becomes 10. The new size is kept
        /// in the workspace visual setting.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                BringToFront();
                m_nCurrentFont = Convert.ToInt32(((float)m_dgvGridView.DefaultCellStyle.Font.Size));
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + (short)ABCONSTANTS_NUM.NUM_2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (System.Exception l_exp)
            {
                CErrorLog.WriteLog(m_strFormTitle, "m_btnZoomIn_Click()", l_exp.Message, (short)ABCONSTANTS_NUM.NUM_1);
            }
        }

        /// <summary>
        /// Lowers the cell and header font by 2 points while the rounded size is at least 10, so
        /// the smallest size is 8. For example, 12 becomes 10, and a size of 8 is left unchanged.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                BringToFront();
                m_nCurrentFont = Convert.ToInt32(((float)m_dgvGridView.DefaultCellStyle.Font.Size));
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - (short)ABCONSTANTS_NUM.NUM_2;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, (float)m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (System.Exception l_exp)
            {
                CErrorLog.WriteLog(m_strFormTitle, "m_btnZoomOut_Click()", l_exp.Message, (short)ABCONSTANTS_NUM.NUM_1);
            }
        }

        /// <summary>
        /// Redraws one row from the stored strikes according to Output. Both writes all four
        /// non-zero values, while the two single choices blank the other pair. Zero strikes leave
        /// the cell as it was, and a row with no stored entry is skipped.
        /// </summary>
        private void UpdateGrid(int f_nRowCount, string f_strKey)
        {
            if (!m_dicOIAnalysis.ContainsKey(f_strKey))
            {
                return;
            }
            // The Output text is upper-cased, so the three FillOutput strings match here whatever
            // their case.
            if (m_TPComboBoxOutput.Text.ToUpper() == "BOTH")
            {
                if (m_dicOIAnalysis[f_strKey].m_nHighestCEStkPrice != 0)
                {
                    m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_HIGHEST_CE_STK_PRICE].Value =  m_dicOIAnalysis[f_strKey].m_nHighestCEStkPrice;
                }
                if (m_dicOIAnalysis[f_strKey].m_nSecondHighestCEStkPrice != 0)
                {
                    m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_SECOND_HIGHEST_CE_STK_PRICE].Value =  m_dicOIAnalysis[f_strKey].m_nSecondHighestCEStkPrice;
                }
                if (m_dicOIAnalysis[f_strKey].m_nHighestPEStkPrice != 0)
                {
                    m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_HIGHEST_PE_STK_PRICE].Value = m_dicOIAnalysis[f_strKey].m_nHighestPEStkPrice;
                }
                if (m_dicOIAnalysis[f_strKey].m_nSecondHighestPEStkPrice != 0)
                {
                    m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_SECOND_HIGHEST_PE_STK_PRICE].Value = m_dicOIAnalysis[f_strKey].m_nSecondHighestPEStkPrice;
                }
            }
            else if (m_TPComboBoxOutput.Text.ToUpper() == "HIGHEST OI STK PRICE")
            {

                if (m_dicOIAnalysis[f_strKey].m_nHighestCEStkPrice != 0)
                {
                    m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_HIGHEST_CE_STK_PRICE].Value = m_dicOIAnalysis[f_strKey].m_nHighestCEStkPrice;
                }
                // Highest-only mode blanks both second-highest cells, even if they had values.
                m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_SECOND_HIGHEST_CE_STK_PRICE].Value = "";
                if (m_dicOIAnalysis[f_strKey].m_nHighestPEStkPrice != 0)
                {
                    m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_HIGHEST_PE_STK_PRICE].Value = m_dicOIAnalysis[f_strKey].m_nHighestPEStkPrice;
                }
                m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_SECOND_HIGHEST_PE_STK_PRICE].Value = "";
                

            }
            else if (m_TPComboBoxOutput.Text.ToUpper() == "SECOND HIGHEST OI STK PRICE")
            {

                    // Second-highest mode blanks both highest cells before writing the
                    // second-highest strikes.
                    m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_HIGHEST_CE_STK_PRICE].Value = "";
                if (m_dicOIAnalysis[f_strKey].m_nSecondHighestCEStkPrice != 0)
                {
                    m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_SECOND_HIGHEST_CE_STK_PRICE].Value = m_dicOIAnalysis[f_strKey].m_nSecondHighestCEStkPrice;
                }
                m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_HIGHEST_PE_STK_PRICE].Value = "";
                if ( m_dicOIAnalysis[f_strKey].m_nSecondHighestPEStkPrice != 0)
                {
                    m_dgvGridView.Rows[f_nRowCount].Cells[TERMINAL_COLUMN_SECOND_HIGHEST_PE_STK_PRICE].Value = m_dicOIAnalysis[f_strKey].m_nSecondHighestPEStkPrice;
                }

            }
        }

        /// <summary>
        /// Recomputes each row's FTCode_expiry key the same way ProcessMessage does and redraws the
        /// row, so the new Output choice takes effect without new data.
        /// </summary>
        private void m_TPComboBoxOutput_SelectedIndexChanged(object sender, EventArgs e)
        {
            string key = "";
            for (int j = 0; j < m_dgvGridView.Rows.Count; j++)
            {

                int l_nFTCode = Convert.ToInt32(m_dgvGridView.Rows[j].Cells[TERMINAL_COLUMN_NFTCODE].Value);
                double l_nDate = CCommonFunctions.ConvertDateTimeToSeconds(Convert.ToDateTime(m_dgvGridView.Rows[j].Cells[TERMINAL_COLUMN_NEXPIRYDATE].Value.ToString()), "4");
                key = l_nFTCode.ToString() + "_" + l_nDate.ToString();
                UpdateGrid(j, key);
            }
            // The choice is saved only outside a workspace restore, so filling the combo during
            // Load cannot overwrite the Output value being restored.
            if (CheckWorkSpaceLoad != true)
            {
                m_strOutput = m_TPComboBoxOutput.Text;

            }
        }
        #endregion

    }
}
