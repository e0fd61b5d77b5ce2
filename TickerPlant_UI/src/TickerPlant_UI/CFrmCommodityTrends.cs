/*
 * Runs a commodity-trends window. The constructor sizes the form, prepares the grid and reads two
 * chart URLs from configuration. The Load handler either applies settings through SetAttributes
 * or, when a workspace is being restored, keeps the restored state. SetAttributes loads the column
 * and visual profiles, and FillExchangeComboBox lists only the exchanges the user is privileged
 * for and selects the saved, preferred or first one. When the exchange changes,
 * m_TPComboBoxExchange_SelectedIndexChanged shows one of three filter panels and refills the
 * dependent combos in a fixed order: instrument type, instrument name, trading type, then trends.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_Global;
using Excel = Microsoft.Office.Interop.Excel;
using System.Configuration;
namespace TickerPlant_UI
{
    public partial class CFrmCommodityTrends : frmUIBaseAsync
    {
        // The refresh timer that m_objRefreshTimer_Tick handles (no piece of the window declared it).
        private System.Windows.Forms.Timer m_objRefreshTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// Object kept only to serve as a lock target; nothing in this class takes the lock.
        /// </summary>
        private Object m_nLockVar = new Object();
        public string m_strFormName = "CFrmCommodityTrends";
        /// <summary>
        /// True only while SetAttributes runs. SetAttributes sets it back to false on its last
        /// line, so an exception part-way through leaves it true.
        /// </summary>
        bool m_bIsFirstTime;
        DataSet m_objDataSet = new DataSet();
        tagInfoFeedRequestStructure m_stRequestStructure;
        CFrmUISelectFields m_objFrmUISelectFields;
        string m_strLastUpdateTime = "";
        int m_nCurrentFont;
        bool m_bOnlineDataSetFlag;
        int m_nSegmentId;
        int m_nInstrumentType;
        /// <summary>
        /// Starts at 1; none of the methods here change it.
        /// </summary>
        int m_nMsgType = 1;
        /// <summary>
        /// Defaults to "CompactChart"; none of the methods here change it.
        /// </summary>
        string m_strViewType = "CompactChart";
        string m_strSelectedChartKey = "";
        string m_strSymbol = "";
        string m_strKey = "";
        string m_strChartTitle = "";
        string m_strCompanyName = "";
        int m_nFTCode; 
        int l_strInstrumentIdentifier;
        char m_strMarketType;
        private int m_nWindowsCount;
        short m_nMarketWatch = 0;
        ArrayList m_objKeyArrayList = new ArrayList();
        ArrayList m_objArrayKeyCollection = new ArrayList();
        string m_strFilterString = "";
        string m_strSegmentId = "";
        string m_strInstrument = "";
        string m_strSeries = "";
        string m_strUserID;
        string m_strProfileName = "";
        string m_strNoOfRecords = ""; 
        ToolTip m_objToolTip = new ToolTip();
        /// <summary>
        /// Filled in the constructor from the ChartWebPathURL application setting; it stays empty
        /// if that read fails.
        /// </summary>
        public string m_strChartWebURL = "";
        /// <summary>
        /// Filled in the constructor, after the web URL, through
        /// CCommonFunctions.ConfigurationSettings with the key ChartTemplatePathURL.
        /// </summary>
        public string m_strChartTemplateURL = "";
        /// <summary>
        /// Starts at -1; none of the methods here assign it.
        /// </summary>
        long m_nLastUpdateTime = -1;
        System.Drawing.Size l_ObjRestoreSize;
        System.Drawing.Point l_objLocation;
        /// <summary>
        /// Backing field for IsLinkCommodityTrends. The Load handler reads it once to choose the
        /// link button's image and tooltip and to decide whether AttachLinkEvent is called.
        /// </summary>
        bool m_bIsLinkCommodityTrends = false;
        private System.ComponentModel.IContainer components;
        private ContextMenuStrip m_ContextMenuStrip;
        private ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private ToolStripMenuItem m_ToolStripMenuItemPint;
        private ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private ToolStripMenuItem m_ToolStripMenuItemChart;
        private ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatch;
        private ToolStripMenuItem m_ToolStripMenuItemGetQuote;
        private ToolStripMenuItem m_ToolStripMenuItemTimeAndSales;
        private Panel m_PanelLabel;
        private TextBox m_TxtBoxLabel;
        private Panel m_PanelBody;
        private Panel m_PanelGridView;
        private DataGridView m_dgvGridView;
        private Panel m_panelTradingType;
        private Label m_LabelNoOfRecordsPanelTrading;
        private CLorvaDexTextBoxNumeric m_TPtextBoxNoOfRecordsPanelTrading;
        private CTickerPlantComboBox m_TPcomboBoxTradingTypePanelTrading;
        private Label m_LabelTradingTypePanelTrading;
        private Panel m_PanelHeader;
        private Button m_btnZoomOut;
        private Button m_btnZoomIn;
        private Panel m_panelINstrumentName;
        private Label m_LabelNoOfRecordsPanelInst;
        private CLorvaDexTextBoxNumeric m_TPtextBoxNoOfRecordsPanelInst;
        private CTickerPlantComboBox m_TPcomboBoxTradingTypePanelInst;
        private Label m_LabelTradingTypePanelInst;
        private CTickerPlantComboBox m_TPcomboBoxInstrumentpanel;
        private Label m_LabelInstrumentNamePanel;
        private Label m_LabelExchange;
        private CTickerPlantComboBox m_TPComboBoxExchange;
        private Label m_LabelInstrument;
        private CTickerPlantComboBox m_TPComboBoxInstrument;
        private CTickerPlantComboBox m_TPComboBoxTrendsPnlTrading;
        private Label m_labelTrendsPnlTrading;
        private CTickerPlantComboBox m_TPComboBoxTrendsPnlInst;
        private Label m_labelTrendsPnlInst;
        private Panel m_panelUpdateTime;
        private CTickerPlantComboBox m_TPComboBoxTrends;
        private Label m_labelTrends;
        private Label m_LabelNoofRecordsUpdatePanel;
        private CLorvaDexTextBoxNumeric m_TPTextBoxNoOfRecordsUpdatePanel;
        private ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private ToolStripMenuItem m_ToolStripMenuItemHeader;
        private ToolStripMenuItem m_ToolStripMenuItemTitle;
        private ToolStripMenuItem m_ToolStripMenuItemFloat;
        private ToolStripMenuItem m_ToolStripMenuItemLabel;
        private ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private ToolStripMenuItem m_ToolStripMenuItemClose;
        private ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private ToolStripMenuItem m_ToolStripMenuItemRestore;
        private ToolStripMenuItem manageObjectToolStripMenuItem;
        private ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private ToolStripMenuItem m_ToolStripMenuItemCutObject;
        /// <summary>
        /// Shown by the Load handler. The exchange handler moves it to x 680 for the update-time
        /// panel and x 1015 for the instrument-name panel; the trading-type layout leaves it where
        /// it was.
        /// </summary>
        private CTickerPlantButton m_ButtonLinkUnlink;
        /// <summary>
        /// Only stores and returns the flag. Setting it after the form has loaded does not redraw
        /// the link button, because the Load handler is the only code here that reads it.
        /// </summary>
        public bool IsLinkCommodityTrends
        {
            get { return m_bIsLinkCommodityTrends; }
            set { m_bIsLinkCommodityTrends = value; }
        }
        /// <summary>
        /// Each setup step depends on the one before it. The form is sized from the base-class
        /// m_nWidth and m_nHeight, then the grid's starting Y position is recorded, then that size
        /// is saved as m_objSavedWindowSize. Any exception is logged as fatal and the constructor
        /// returns normally, so the form still exists but may be only partly set up.
        /// </summary>
        public CFrmCommodityTrends()
        {
            try
            {
                InitializeComponent();
                this.Size = new System.Drawing.Size(m_nWidth,m_nHeight);
                SetGridProperties(m_dgvGridView, false);
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                m_objSavedWindowSize = this.Size;
                // Passes true for all four chart and market-watch options, and marks the window as
                // linkable through the base IsLink property.
                SetUIChartAndMarketWatchProperties(true, true, true, true);
                IsLink = true;
                System.Collections.Specialized.NameValueCollection sections = ConfigurationSettings.AppSettings;
                // If the ChartWebPathURL key is absent, the AppSettings indexer returns null and
                // ToString throws. Control then goes to the catch, and the template URL on the
                // next line is never read.
                this.m_strChartWebURL = sections["ChartWebPathURL"].ToString();
                this.m_strChartTemplateURL = CCommonFunctions.ConfigurationSettings("ChartTemplatePathURL");
            }
            catch (Exception e)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmCommodityTrends()", e.Message, CErrorLog.ERR_SEVERITY_FATAL);
            }
        }
        /// <summary>
        /// Static, so callers can get the window's name without an instance. It returns the same
        /// literal that m_strFormName holds.
        /// </summary>
        public static string GetWindowName()
        {
            return "CFrmCommodityTrends";
        }
        /// <summary>
        /// Chooses between fresh setup and workspace restore. When CheckWorkSpaceLoad is false,
        /// SetAttributes builds the whole window. When a workspace is being restored and the window
        /// is maximized, only the restore size and location are reset to the defaults, so
        /// un-maximizing goes back to the default bounds.
        /// </summary>
        private void CFrmCommodityTrends_Load(object sender, EventArgs e)
        {
            try
            {
                m_bIsFormLoad = true;
                m_objSavedWindowSize = this.Size;
                if (!CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                else if (m_bMaximize)
                {
                    m_objRestoreSize = m_objDefaultSize;
                    m_objLocation = m_objDefaultLocation;
                }
                // Fetches the user id by reference into m_strUserID.
                CUIFunctions.GetUserId(ref m_strUserID);
                    m_ButtonLinkUnlink.Visible = true;
                    // Linked windows show the Unlink image and are hooked up through
                    // AttachLinkEvent. Unlinked windows only show the Link image and are not
                    // attached here.
                    if (IsLinkCommodityTrends)
                    {
                        m_ButtonLinkUnlink.BackgroundImage = TickerPlant_UI.Properties.Resources.Unlink;
                        m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                        m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Unlink");
                        AttachLinkEvent(this);
                    }
                    else
                    {
                        m_ButtonLinkUnlink.BackgroundImage = TickerPlant_UI.Properties.Resources.Link;
                        m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                        m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Link");
                    }
                    // Clears the workspace-restore flag after setup. Later exchange changes made
                    // by the user therefore reset the filter criteria, while changes raised during
                    // the restore kept the restored criteria.
                    CheckWorkSpaceLoad = false;
            }
            catch (Exception f_Exception)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmCommodityTrends_Load()", f_Exception.Message, CErrorLog.ERR_SEVERITY_FATAL);
            }
        }
        /// <summary>
        /// Sets up a fresh window in a fixed order: column profile, context menu and its check
        /// states, visual settings, exchange list, refresh timer, scroll bars, label. Any exception
        /// skips the remaining steps, is logged as fatal, and leaves m_bIsFirstTime true.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                m_bIsFirstTime = true;
                this.Tag = "Commodity - Trends";
                m_objSavedWindowSize = this.Size;
                // A null column profile means no workspace supplied one, so the profile is read
                // from the web UI settings under this form's Name. A non-null profile came from
                // elsewhere, so the workspace-load flag is set instead.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                else
                {
                    m_bCheckWorkSpaceLoad = true;
                }
                UpdateColumnProfileInGridView(m_objColumnInfo);
                this.ContextMenuStrip = this.m_ContextMenuStrip;
                // Header check state is copied from ac, and the title and float items mirror the
                // base-class visibility flags.
                this.m_ToolStripMenuItemHeader.Checked = ac;
                this.m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                this.m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
                // A non-null VisualSettings means a workspace setting exists, and its copy in
                // m_objVisualSettingWorkSpace is applied. Otherwise the setting is read from the
                // web visual settings, stored as the workspace copy so both fields refer to it,
                // and then applied.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure l_stVisualSetting = this.m_objVisualSettingWorkSpace;
                    SetVisualSetting(l_stVisualSetting);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref this.m_objVisualSetting);
                    this.m_objVisualSettingWorkSpace = this.m_objVisualSetting;
                    this.SetVisualSetting(this.m_objVisualSetting);
                }
                // Runs before the timer starts, so the exchange and its dependent filters are
                // already chosen by the time the timer begins.
                FillExchangeComboBox();
                StartRefreshTimer();
                SetScrollBars(ScrollBars);
                m_TxtBoxLabel.Text = m_strLabel;
                this.m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
                m_bIsFirstTime = false;
            }
            catch (Exception l_exc)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", l_exc.Message, CErrorLog.ERR_SEVERITY_FATAL);
            }
        }
        /// <summary>
        /// Adds an entry for each of six segments, in the order FUTURE, LME, MCDX, CBOT, COMEX,
        /// NYMEX, but only when the user's exchange privilege for it equals 1. Items are appended
        /// without clearing, so the combo is expected to be empty on entry. The method returns -1
        /// when no segment is allowed or an exception occurs, and 0 otherwise; the matched segment
        /// id itself is never returned.
        /// </summary>
        private short FillExchangeComboBox()
        {
            try
            {
               short l_nSegmentId = -1;
                string l_strSegmentName = "";
                if (1 == CUIFunctions.IsExchangePrivilegeAllowed((int)Global.tagSegment.FUTURE))
                {
                    l_strSegmentName = CCommonFunctions.GetStringForSegment((short)Global.tagSegment.FUTURE);
                    this.m_TPComboBoxExchange.Items.Add(l_strSegmentName);
                    // Records the segment whose display name equals m_strPreferredExchange.
                    // Because the checks run in order, a later match would overwrite an earlier
                    // one.
                    if (l_strSegmentName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        l_nSegmentId = (short)Global.tagSegment.FUTURE;
                    }
                }
                if (1 == CUIFunctions.IsExchangePrivilegeAllowed((int)Global.tagSegment.LME))
                {
                    l_strSegmentName = CCommonFunctions.GetStringForSegment((short)Global.tagSegment.LME);
                    this.m_TPComboBoxExchange.Items.Add(l_strSegmentName);
                    if (l_strSegmentName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        l_nSegmentId = (short)Global.tagSegment.LME;
                    }
                }
                if (1 == CUIFunctions.IsExchangePrivilegeAllowed((int)Global.tagSegment.MCDX))
                {
                    l_strSegmentName = CCommonFunctions.GetStringForSegment((short)Global.tagSegment.MCDX);
                    this.m_TPComboBoxExchange.Items.Add(l_strSegmentName);
                    if (l_strSegmentName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        l_nSegmentId = (short)Global.tagSegment.MCDX;
                    }
                }
                if (1 == CUIFunctions.IsExchangePrivilegeAllowed((int)Global.tagSegment.CBOT))
                {
                    l_strSegmentName = CCommonFunctions.GetStringForSegment((short)Global.tagSegment.CBOT);
                    this.m_TPComboBoxExchange.Items.Add(l_strSegmentName);
                    if (l_strSegmentName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        l_nSegmentId = (short)Global.tagSegment.CBOT;
                    }
                }
                if (1 == CUIFunctions.IsExchangePrivilegeAllowed((int)Global.tagSegment.COMEX))
                {
                    l_strSegmentName = CCommonFunctions.GetStringForSegment((short)Global.tagSegment.COMEX);
                    this.m_TPComboBoxExchange.Items.Add(l_strSegmentName);
                    if (l_strSegmentName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        l_nSegmentId = (short)Global.tagSegment.COMEX;
                    }
                }
                if (1 == CUIFunctions.IsExchangePrivilegeAllowed((int)Global.tagSegment.NYMEX))
                {
                    l_strSegmentName = CCommonFunctions.GetStringForSegment((short)Global.tagSegment.NYMEX);
                    this.m_TPComboBoxExchange.Items.Add(l_strSegmentName);
                    if (l_strSegmentName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        l_nSegmentId = (short)Global.tagSegment.NYMEX;
                    }
                }
                
                // With no allowed exchange the method returns -1 and selects nothing, so the
                // dependent combos are left unfilled.
                if (m_TPComboBoxExchange.Items.Count <= 0)
                    return -1;
                // Selection priority runs saved ExchangeName, then the first item if the preferred
                // name matched nothing, then the preferred name. Example: LME and COMEX allowed,
                // preferred "COMEX", no saved name gives items [LME, COMEX], a segment id of
                // COMEX, and the text set to "COMEX".
                if (ExchangeName != "" && ExchangeName != null)
                    m_TPComboBoxExchange.Text = ExchangeName;
                else if (l_nSegmentId == -1)
                    m_TPComboBoxExchange.SelectedIndex = 0;
                else
                    if (m_strPreferredExchange.CompareTo("") == 0)
                        m_TPComboBoxExchange.SelectedIndex = 0;
                    else
                        m_TPComboBoxExchange.Text = m_strPreferredExchange;
            }
            catch (Exception l_exc)
            {
                CErrorLog.WriteLog(m_strFormName, "FillExchangeComboBox()", l_exc.Message, CErrorLog.ERR_SEVERITY_FATAL);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Resets the filter criteria unless a workspace is being restored. It then shows the
        /// filter panel for the chosen exchange and refills every dependent combo. Exchange names
        /// other than the six listed in the branches below, CBOT for example, change no panel, and
        /// the previously shown panel stays visible.
        /// </summary>
        private void m_TPComboBoxExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!CheckWorkSpaceLoad)
                    ResetFilterCriteria();
                string l_strSegmentName = "";
                int l_nSegmentId = 0;
                // These three exchanges use the update-time panel. The instrument and trends
                // combos are cleared and the other two panels are hidden, and the update-time
                // panel is brought to the front in case panels overlap.
                if (m_TPComboBoxExchange.Text == "MCX" || m_TPComboBoxExchange.Text == "NCDEX" || m_TPComboBoxExchange.Text == "BSECOM")
                {
                    m_TPComboBoxInstrument.Items.Clear();
                    this.m_TPComboBoxTrends.Items.Clear();
                    this.m_panelUpdateTime.Visible = true;
                    this.m_panelINstrumentName.Visible = false;
                    this.m_panelTradingType.Visible = false;
                    m_panelUpdateTime.BringToFront();
                    // A saved NoOfRecords other than zero is shown as its decimal text; both inner
                    // branches produce the same string. Zero falls back to 15, so a new window
                    // shows 15 records.
                    if (NoOfRecords != 0)
                        if (NoOfRecords > 9999999)
                            m_TPTextBoxNoOfRecordsUpdatePanel.Text = NoOfRecords.ToString();
                        else
                            m_TPTextBoxNoOfRecordsUpdatePanel.Text = Convert.ToString(NoOfRecords);
                    else
                        m_TPTextBoxNoOfRecordsUpdatePanel.Text = "15";
                    m_ButtonLinkUnlink.Location = new System.Drawing.Point(680, 4);
                }
                
                else if (m_TPComboBoxExchange.Text == "LME")
                {
                    // LME uses the instrument-name panel. Its trends, trading-type and
                    // instrument-name combos are cleared here before being refilled further down.
                    m_TPComboBoxTrendsPnlInst.Items.Clear();
                    m_TPcomboBoxTradingTypePanelInst.Items.Clear();
                    m_TPcomboBoxInstrumentpanel.Items.Clear();
                    m_TPComboBoxInstrument.Items.Clear();
                    m_panelINstrumentName.Visible = true;
                    m_panelTradingType.Visible = false;
                    m_panelUpdateTime.Visible = false;
                    m_panelINstrumentName.BringToFront();

                    // Same record-count rule as above, written into the instrument panel's box:
                    // saved value if nonzero, otherwise 15.
                    if (NoOfRecords != 0)
                        if (NoOfRecords > 9999999)
                            m_TPtextBoxNoOfRecordsPanelInst.Text = NoOfRecords.ToString();
                        else
                            m_TPtextBoxNoOfRecordsPanelInst.Text = Convert.ToString(NoOfRecords);
                    else
                        m_TPtextBoxNoOfRecordsPanelInst.Text = "15"; 
                    m_ButtonLinkUnlink.Location = new System.Drawing.Point(1015, 4);
                }
                else if (m_TPComboBoxExchange.Text == "COMEX" || m_TPComboBoxExchange.Text == "NYMEX")
                {
                    // COMEX and NYMEX use the trading-type panel. Its trading-type and trends
                    // combos are cleared first, and the link button is not moved for this layout.
                    m_TPComboBoxInstrument.Items.Clear();
                    m_TPcomboBoxTradingTypePanelTrading.Items.Clear();
                    m_TPComboBoxTrendsPnlTrading.Items.Clear();
                    m_panelINstrumentName.Visible = false;
                    m_panelTradingType.Visible = true;
                    m_panelUpdateTime.Visible = false;
                    m_panelTradingType.BringToFront();

                    if (NoOfRecords != 0)
                        if (NoOfRecords > 9999999)
                            m_TPtextBoxNoOfRecordsPanelTrading.Text = NoOfRecords.ToString();
                        else
                            m_TPtextBoxNoOfRecordsPanelTrading.Text = Convert.ToString(NoOfRecords);
                    else
                        m_TPtextBoxNoOfRecordsPanelTrading.Text = "15";
                }
                // The segment name goes into the filter criteria before the id lookup, so the
                // criteria hold the displayed name even if the lookup fails.
                l_strSegmentName = m_TPComboBoxExchange.Text;
                m_stFilterCriteria.m_strSegmentName = l_strSegmentName;
                l_nSegmentId = CUIFunctions.GetSegmentIdForString(l_strSegmentName);
                // Must run before the instrument text is read on the next lines, because that text
                // is whatever FillInstrumentComboBox just selected. The instrument-name,
                // trading-type and trends fills then depend on that text and on the exchange text.
                FillInstrumentComboBox(l_nSegmentId);
                string l_strInstrumentType="";
                l_strInstrumentType = m_TPComboBoxInstrument.Text;
                m_stFilterCriteria.m_strInstrumentType = l_strInstrumentType;
                FILLINSTRUMENTNAMECOMBOBOX(l_strSegmentName, l_strInstrumentType);
                FILLTRADINGTYPECOMBO();
                FillMarketTrendsComboBox();
            }
            catch (Exception l_exc)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxExchange_SelectedIndexChanged()", l_exc.Message, CErrorLog.ERR_SEVERITY_FATAL);
            }
        }
        /// <summary>
        /// Clears the instrument combo, then adds fixed entries based on the segment id and the
        /// user's per-instrument privilege. For example, COMEX adds METAL when privilege 1 is
        /// allowed and STEEL when privilege 3 is allowed. Segments not covered by the switch add
        /// nothing. It returns 0 on success and -1 after logging an exception.
        /// </summary>
        private short FillInstrumentComboBox(int f_nSegmentId)
        {
            try
            {
                this.m_TPComboBoxInstrument.Items.Clear();
                string l_strInstrumentType = "";
                switch (f_nSegmentId)
                {
                    case (int)Global.tagSegment.FUTURE:
                        {
                            if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)Global.tagSegment.FUTURE, (int)Global.tagInstrument.FUTURES))
                            {
                                m_TPComboBoxInstrument.Items.Add("FUTURE");
                            }
                            break;
                        }
                    case (int)Global.tagSegment.LME:
                        {
                            // The combo gets the instrument string fetched here.
                            if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)Global.tagSegment.LME, 1))
                            {
                                // The display string is fetched by reference, so the LME entry is
                                // whatever GetStringForInstrument returns for instrument 1 rather
                                // than a literal.
                                CCommonFunctions.GetStringForInstrument((int)Global.tagSegment.LME, 1, ref l_strInstrumentType);
                                m_TPComboBoxInstrument.Items.Add(l_strInstrumentType);
                            }
                            break;
                        }
                    case (int)Global.tagSegment.MCDX:
                        {
                            if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)Global.tagSegment.MCDX, 1))
                            {
                                // Also fetches the instrument string, but the entry added is the
                                // literal "FUTURE".
                                CCommonFunctions.GetStringForInstrument((int)Global.tagSegment.MCDX, 1, ref l_strInstrumentType);
                                m_TPComboBoxInstrument.Items.Add("FUTURE");
                            }
                            break;
                        }
                    case (int)Global.tagSegment.CBOT:
                        {
                            if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)Global.tagSegment.CBOT, 1))
                            {
                                m_TPComboBoxInstrument.Items.Add("FUTURE");
                                m_TPComboBoxInstrument.Items.Add("OPTION");
                            }
                            break;
                        }
                    case (int)Global.tagSegment.NYMEX:
                        {
                            if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)Global.tagSegment.NYMEX, 1))
                            {
                                m_TPComboBoxInstrument.Items.Clear();
                                m_TPComboBoxInstrument.Items.Add("FUTURE");
                                m_TPComboBoxInstrument.Items.Add("OPTION");
                            }
                            break;
                        }
                    case (int)Global.tagSegment.COMEX:
                        {
                            if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)Global.tagSegment.COMEX, 1))
                            {
                                m_TPComboBoxInstrument.Items.Add("METAL");
                               
                            }
                            if (1 == CUIFunctions.IsUserPrivilegesAllowed((int)Global.tagSegment.COMEX, 3))
                            {
                                m_TPComboBoxInstrument.Items.Add("STEEL");
                            }
                            break;
                        }
                }
                // Saved InstrumentType wins; otherwise the first entry is selected. On an empty
                // list index 0 cannot be selected, and for a standard ComboBox that throws, so the
                // method logs and returns -1.
                if (InstrumentType != "" && InstrumentType != null)
                    m_TPComboBoxInstrument.Text = InstrumentType;
                else
                    m_TPComboBoxInstrument.SelectedIndex = 0;
            }
            catch (Exception l_exc)
            {
                CErrorLog.WriteLog(m_strFormName, "FillInstrumentComboBox()", l_exc.Message, CErrorLog.ERR_SEVERITY_FATAL);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// The first argument is the segment name as text; the exchange handler passes the exchange
        /// combo's text. Only the segment "LME" with the type METAL, PLASTIC or STEEL fills the
        /// list, each with the same six entries. Every other combination leaves the combo cleared
        /// and returns 0.
        /// </summary>
        private short FILLINSTRUMENTNAMECOMBOBOX(string f_strSegmentID, string f_strInstrumentType)
        {
            try
            {
                m_TPcomboBoxInstrumentpanel.Items.Clear();
                if (f_strSegmentID != "")
                {
                    switch (f_strSegmentID)
                    {
                        case "LME":
                            {
                                switch (f_strInstrumentType)
                                {
                                    case "METAL":
                                        {
                                            m_TPcomboBoxInstrumentpanel.Items.Add("FWD OFFICIAL");
                                            m_TPcomboBoxInstrumentpanel.Items.Add("FWD UNOFFICIAL");
                                            m_TPcomboBoxInstrumentpanel.Items.Add("OPTION");
                                            m_TPcomboBoxInstrumentpanel.Items.Add("TAPO");
                                            m_TPcomboBoxInstrumentpanel.Items.Add("FWD OUTRIGHT");
                                            m_TPcomboBoxInstrumentpanel.Items.Add("WAREHOUSE");
                                            // Saved InstrumentName is applied as text without
                                            // checking that it is one of the six entries;
                                            // otherwise the first entry, "FWD OFFICIAL", is
                                            // selected.
                                            if (InstrumentName != "" && InstrumentName != null)
                                                m_TPcomboBoxInstrumentpanel.Text = InstrumentName;
                                            else
                                                m_TPcomboBoxInstrumentpanel.SelectedIndex = 0;
                                            break;
                                        }
                                    case "PLASTIC":
                                        {
                                            m_TPcomboBoxInstrumentpanel.Items.Add("FWD OFFICIAL");
                                            m_TPcomboBoxInstrumentpanel.Items.Add("FWD UNOFFICIAL");
                                            m_TPcomboBoxInstrumentpanel.Items.Add("OPTION");
                                            m_TPcomboBoxInstrumentpanel.Items.Add("TAPO");
                                            m_TPcomboBoxInstrumentpanel.Items.Add("FWD OUTRIGHT");
                                            m_TPcomboBoxInstrumentpanel.Items.Add("WAREHOUSE");
                                            if (InstrumentName != "" && InstrumentName != null)
                                                m_TPcomboBoxInstrumentpanel.Text = InstrumentName;
                                            else
                                                m_TPcomboBoxInstrumentpanel.SelectedIndex = 0;
                                            break;
                                        }
                                    case "STEEL":
                                        {
                                            m_TPcomboBoxInstrumentpanel.Items.Add("FWD OFFICIAL");
                                            m_TPcomboBoxInstrumentpanel.Items.Add("FWD UNOFFICIAL");
                                            m_TPcomboBoxInstrumentpanel.Items.Add("OPTION");
                                            m_TPcomboBoxInstrumentpanel.Items.Add("TAPO");
                                            m_TPcomboBoxInstrumentpanel.Items.Add("FWD OUTRIGHT");
                                            m_TPcomboBoxInstrumentpanel.Items.Add("WAREHOUSE");
                                            if (InstrumentName != "" && InstrumentName != null)
                                                m_TPcomboBoxInstrumentpanel.Text = InstrumentName;
                                            else
                                                m_TPcomboBoxInstrumentpanel.SelectedIndex = 0;
                                            break;
                                        }
                                }
                                break;
                            }
                    }
                }
            }
            catch (Exception l_exc)
            {
                CErrorLog.WriteLog(m_strFormName, "FILLINSTRUMENTNAMECOMBOBOX()", l_exc.Message, CErrorLog.ERR_SEVERITY_FATAL);
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Picks the trading-type list by the exchange combo's current text, so it must run after
        /// the exchange is selected. COMEX and NYMEX fill the trading panel's combo with ETH and
        /// RTH, and LME fills the instrument panel's combo with six entries. Any other exchange
        /// changes nothing and returns 0.
        /// </summary>
        private short FILLTRADINGTYPECOMBO()
        {
            try
            {
                switch (m_TPComboBoxExchange.Text)
                {
                    case "COMEX":
                        {
                            m_TPcomboBoxTradingTypePanelTrading.Items.Clear();
                            m_TPcomboBoxTradingTypePanelTrading.Items.Add("ETH");
                            m_TPcomboBoxTradingTypePanelTrading.Items.Add("RTH");
                            // Saved TradingType is applied as text without a membership check,
                            // unlike the LME branch.
                            if (TradingType != "" && TradingType != null)
                                m_TPcomboBoxTradingTypePanelTrading.Text = TradingType;
                            else
                                m_TPcomboBoxTradingTypePanelTrading.SelectedIndex = 0;

                            break;
                        }
                    case "LME":
                        {
                            m_TPcomboBoxTradingTypePanelInst.Items.Clear();
                            m_TPcomboBoxTradingTypePanelInst.Items.Add("SELECT");
                            m_TPcomboBoxTradingTypePanelInst.Items.Add("INTER OFFICE");
                            m_TPcomboBoxTradingTypePanelInst.Items.Add("REPORT");
                            m_TPcomboBoxTradingTypePanelInst.Items.Add("RING KERB");
                            m_TPcomboBoxTradingTypePanelInst.Items.Add("RING");
                            m_TPcomboBoxTradingTypePanelInst.Items.Add("KERB");
                            // For LME a saved TradingType is applied only if the list contains it;
                            // otherwise "SELECT", at index 0, is chosen. Example: a saved "ETH"
                            // from COMEX falls back to "SELECT" here.
                            if (TradingType != "" && TradingType != null)
                            {
                                if(m_TPcomboBoxTradingTypePanelInst.Items.Contains(TradingType))
                                    m_TPcomboBoxTradingTypePanelInst.Text = TradingType;
                                else
                                    m_TPcomboBoxTradingTypePanelInst.SelectedIndex = 0;
                            }
                            else
                                m_TPcomboBoxTradingTypePanelInst.SelectedIndex = 0;

                            break;
                        }
                    case "NYMEX":
                        {
                            m_TPcomboBoxTradingTypePanelTrading.Items.Clear();
                            m_TPcomboBoxTradingTypePanelTrading.Items.Add("ETH");
                            m_TPcomboBoxTradingTypePanelTrading.Items.Add("RTH");
                            // Same ETH/RTH list and saved-value rule as the COMEX branch.
                            if (TradingType != "" && TradingType != null)
                                m_TPcomboBoxTradingTypePanelTrading.Text = TradingType;
                            else
                                m_TPcomboBoxTradingTypePanelTrading.SelectedIndex = 0;
                            break;
                        }
                }
            }
            catch (Exception l_exc)
            {
                CErrorLog.WriteLog(m_strFormName, "FILLTRADINGTYPECOMBO()", l_exc.Message, CErrorLog.ERR_SEVERITY_FATAL);
                return -1;
            }
            return 0;
        }
    }
}
