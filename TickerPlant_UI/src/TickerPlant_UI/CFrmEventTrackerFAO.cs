/*
 * Implements a dockable grid window, built on frmUIBase, that lists tracked market events and lets
 * the user choose which exchanges and which expiry groups (futures, near, next, far, options) to
 * follow. The constructor builds the grid and sizes the form. Load then restores either default
 * attributes or a saved workspace, keyed on the shared CheckWorkSpaceLoad flag. On a workspace
 * restore it picks the volume and LTP filter strings, hides helper columns and runs FilterData,
 * and it clears the flag as its last step. FillFilter and FillExchangeComboBox fill the two
 * check-combo boxes and tick items either from saved caret-separated code strings or from
 * defaults; the exchange path ends by calling RequestData. FillSettingStructure snapshots the grid
 * and label styling for the visual-settings dialog, and SetVisualSetting applies a structure back
 * to the grid, the label and the tick colour fields.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Xml.Serialization;
using TickerPlant_Common;
using FennoRel;
using TickerPlant_Global;
using System.Collections;
using Excel = Microsoft.Office.Interop.Excel;

namespace TickerPlant_UI
{
    public partial class CFrmEventTrackerFAO : frmUIBase
    {
        #region Fields
        private CEventTrackerConfig m_objEventTrackerConfig = new CEventTrackerConfig();
        /// <summary>
        /// Holds the filter strings that Load reads on a workspace restore. Load also writes the
        /// Volume or Value property into it when it falls back to them, so the object keeps the
        /// value that was actually used.
        /// </summary>
        private CEventTrackerConfiguration m_objEventTrackerConfiguration = new CEventTrackerConfiguration();
        /// <summary>
        /// Created fresh on each Visual Settings click and disposed once its modal dialog closes,
        /// so it holds no live dialog between clicks.
        /// </summary>
        private CFrmUIVisualSettings m_objVisualSettings;
        /// <summary>
        /// FillExchangeComboBox compares this with each permitted segment's name, and a match ticks
        /// that exchange when no workspace is being loaded. "MCX-SX" is rewritten to "MCX-SX CDS"
        /// before it is matched against item names.
        /// </summary>
        private string m_strPreferredExchange = "";
        #endregion

        public const string TERMINAL_FILE_NAME_EVENT_TRACKER = "CFrmEventTrackerFAO.cs";
        public const string TERMINAL_COLUMN_MESSAGE_CODE = "MessageCode";
        public const int TERMINAL_BCAST_EVENT_ID = 1;
        public const string TERMINAL_COLUMN_LTP_NAME = "LTP";
        public const string TERMINAL_COLUMN_PERCENT_CHANGE_NAME = "PERCENT_CHANGE";
        public const string TERMINAL_COLUMN_EXPRESSION_CHANGE_NAME = "Expression";
        public const string TERMINAL_QUERY_MODULE_AND_SPACE = " AND ";
        /// <summary>
        /// Load treats this "0" volume string as unset and also uses it as the default when no
        /// other volume value is usable.
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_STRING_ZERO = "0";
        public const string TERMINAL_QUERY_MODULE_COLON_SPACE = " : ";
        /// <summary>
        /// Serves as a two-decimal format pattern. In Load the same string marks an LTP bound as
        /// unset, so a saved bound of exactly "0.00" is replaced by the fallback.
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_PRECISION_TWO = "0.00";
        public const string TERMINAL_QUERY_MODULE_PRECISION_FOUR = "0.0000";
        /// <summary>
        /// Matches the -1000 starting value of the numeric percent-change bounds below.
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_DEFAULT = "-1000.00";
        public const int TERMINAL_QUERY_MODULE_NUMBER_ZERO = 0;

        #region Events

        public event SendEventBCastRequest SendEventBCastRequestEvnt;

        public event SendEventDelBCastRequest SendEventDelBCastRequestEvnt;

        /// <summary>
        /// Receives integer expiry codes 0 to 4 in FillFilter, one entry for each recognised code
        /// in the saved filter string. When nothing is saved, FillFilterArray fills it after all
        /// items are selected.
        /// </summary>
        public System.Collections.ArrayList m_ArrReqFilterList = new System.Collections.ArrayList();

        /// <summary>
        /// Load reads this to choose the link button's image and tooltip and to decide whether to
        /// call AttachLinkEvent on this form.
        /// </summary>
        public bool IsLinkEventTrackerFAO
        {
            get
            {
                return m_bIsLinkEventTrackerFAO;
            }
            set
            {
                m_bIsLinkEventTrackerFAO = value;
            }
        }
        bool m_bAll = false;
        bool m_bOnlyLTPGreater = false;
        bool m_bOnlyLTPLesser = false;
        bool m_bOnlyVolGreater = false;
        bool m_bVolLTPGreater = false;
        bool m_bVolLTPLesser = false;
        bool m_bBothLTP = false;
        bool m_bNone = false;

        public event GetDelEventExpiryListForNearNextFar GetEventExpiryListForNearNextFar;

        string m_strComboExchangeName = "";
        int m_nMsgType = 1;
        /// <summary>
        /// Caret-separated expiry codes that FillFilter reads on a workspace load. For example,
        /// "0^2" adds 0 and 2 to m_ArrReqFilterList and ticks the NEAR and FAR items.
        /// </summary>
        public string m_strFilters;
        int m_nSegmentID;
        int m_nCurrentFont;

        string m_strViewType = "CompactChart";
        /// <summary>
        /// Caret-separated segment ids that FillExchangeComboBox reads on a workspace load. For
        /// example, "1^4" ticks the items tagged "NSE" and "MCX-SX CDS".
        /// </summary>
        public string m_strSegmentID;
        /// <summary>
        /// Tick and row colours below are assigned by SetVisualSetting. The two "Old" colours are
        /// copies that FillSettingStructure takes each time the dialog is opened.
        /// </summary>
        System.Drawing.Color m_UpTickColor;
        System.Drawing.Color m_DownTickColor;
        System.Drawing.Color m_RowBackColor;
        System.Drawing.Color m_AlternatingBackColor;
        System.Drawing.Color m_RowForeColor;
        System.Drawing.Color m_AlternatingForeColor;
        System.Drawing.Color m_UpTickOldColor;
        System.Drawing.Color m_DownTickOldColor;
        CFrmEventTrackerConfiguration m_objFrmEventTrackerConfiguration = null;
        int m_nFilterVolume;
        double m_dFilterLTPLessThan;
        double m_dFilterLTPMoreThan;
        double m_dOpenGap;
        #endregion
        private string m_strLastUpdateTime = "";
        CFrmUISelectFields m_objFrmUISelectFields;
        private Hashtable m_objHashTable = new Hashtable();
        bool m_bInitializeFlag;
        int m_nColumnCount = 0;
        int m_nRowIndex = 0;
        int m_nColumnIndex = 0;
        int m_nSelectedRowIndex = 0;
        private ArrayList m_objVASDeleteMessage = new ArrayList();
        private ArrayList m_ArrayListCheck = new ArrayList();
        private ArrayList m_ArrayListRequest = new ArrayList();

        /// <summary>
        /// Set by Load to the default location when a workspace opens maximized.
        /// </summary>
        Size l_ObjRestoreSize = new Size();
        Point l_objLocation = new Point();

        public string m_strFilterSymbol = "";
        public string m_strFilterVolume = "";
        public string m_strFilterLTPLessThan = "";
        public string m_strFilterLTPMoreThan = "";
        public string m_strFilterPercentChangeLessThan = "";
        public string m_strFilterPercentChangeMoreThan = "";
        /// <summary>
        /// Numeric percent-change bounds start at -1000, the same number as
        /// TERMINAL_QUERY_MODULE_DEFAULT.
        /// </summary>
        private double m_dFilterPercentChangeLessThan = -1000d;
        private double m_dFilterPercentChangeMoreThan = -1000d;
        public string m_strFilterConfiguration = "";

        private string l_strFilter = "";

        /// <summary>
        /// Used as the log source name by the visual-settings methods. The constructor and Load log
        /// under a literal name instead.
        /// </summary>
        public string m_strFormName = "CFrmEventTrackerFAO";
        public bool m_bIsLinkEventTrackerFAO = false;
        private bool m_bStartStopTrackerFAO = false;
        private DataSet m_objDataSet = new DataSet();
        private string m_strFilterString = "";

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel m_PanelHeader;
        private FennoRel.CTickerPlantLabel m_LabelExchange;
        private System.Windows.Forms.Panel m_PanelGridView;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private System.Windows.Forms.DataGridView m_dgvGridView;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private System.Windows.Forms.Button m_BtnClear;
        private System.Windows.Forms.Button m_BtnConfiguration;
        private System.Windows.Forms.CheckBox m_checkBoxAlwaysOnTop;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.ToolStripMenuItem configurationToolStripMenuItem;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChart;
        private System.Windows.Forms.ToolStripMenuItem M_ToolStripMenuItemExportToMarketWatch;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemGetQuote;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTimeAndSales;
        private System.Windows.Forms.ToolStripMenuItem m_contextMenuAlwaysOnTop;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemHeader;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTitle;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFloat;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRestore;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCutObject;
        private FennoRel.CTickerPlantButton m_ButtonLinkUnlink;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLinkUnlink;
        private FennoRel.CTickerPlantCheckComboBoxMVT m_TPComboBoxExchange;
        private System.Windows.Forms.Button m_BtnApply;
        private FennoRel.CTickerPlantCheckComboBoxMVT m_TPComboBoxFilter;
        private System.Windows.Forms.ToolTip m_ToolTip;
        private FennoRel.CTickerPlantButton m_BtnStop;
        private FennoRel.CTickerPlantButton m_BtnStart;
        private FennoRel.CTickerPlantButton m_BtnConfig;
        private System.Windows.Forms.CheckBox m_chkSetForeColor;

        /// <summary>
        /// Returns the same literal that m_strFormName starts with, and callers can reach it
        /// without an instance.
        /// </summary>
        public static string GetEventTrackerFAOString()
        {
            return "CFrmEventTrackerFAO";
        }

        /// <summary>
        /// Builds the designer controls first, because every later step reads m_dgvGridView. Any
        /// exception is logged and not rethrown, so a failure leaves the form built only up to the
        /// failing step.
        /// </summary>
        public CFrmEventTrackerFAO()
        {
            try
            {
                InitializeComponent();
                SetGridProperties(m_dgvGridView, false);
                SetUIChartAndMarketWatchProperties(true, true, true, true);

                this.IsLink = true;

                // m_nWidth and m_nHeight come from the base class. The resulting size is kept as
                // the saved window size for restore.
                this.Size = new System.Drawing.Size(m_nWidth, m_nHeight);
                // Records the grid's designer Y position after InitializeComponent, so later
                // layout code starts from where the designer placed the grid.
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                this.m_objSavedWindowSize = Size;
                // Replaces the instance from the field initializer with a new empty configuration
                // before any workspace data is applied.
                m_objEventTrackerConfiguration = new CEventTrackerConfiguration();
            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmEventTrackerFAO", "CFrmEventTrackerFAO()", ex.Message, (short)(LOG_TYPE.ERROR));
            }
        }

        /// <summary>
        /// State below is used by the link button tooltip (m_objToolTip) and by window handling.
        /// Its title string is the default caption text.
        /// </summary>
        private bool m_bAlwaysOnTopFlag = true;
        private ArrayList m_objKeyArrayList = new ArrayList();
        private ArrayList m_objArrayKeyCollection = new ArrayList();
        private string m_strTitle = "Market EYE - FAO";
        System.Windows.Forms.ToolTip m_objToolTip = new System.Windows.Forms.ToolTip();

        /// <summary>
        /// Runs when the form first loads. It chooses between fresh-window setup and workspace
        /// restore, sets the link button, hides helper columns and filters the grid only on
        /// restore. It finishes by clearing CheckWorkSpaceLoad. Exceptions are logged, not
        /// rethrown.
        /// </summary>
        private void CFrmEventTrackerFAO_Load(object sender, EventArgs e)
        {
            try
            {
                // Takes the current size as the restore size before any maximize handling.
                this.m_objSavedWindowSize = this.Size;
                // A fresh window gets its attributes from SetAttributes. A restored, maximized
                // window instead uses the default size and location as the values to restore to.
                if (CheckWorkSpaceLoad == false)
                {
                    SetAttributes();
                }
                else
                {
                    if (m_bMaximize == true)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        l_objLocation = m_objDefaultLocation;
                    }
                }

                // A linked window shows the Unlink image and tooltip, because clicking the button
                // would unlink it, and it is attached to link events at once. An unlinked window
                // shows Link and is not attached.
                if (IsLinkEventTrackerFAO == true)
                {
                    this.m_ButtonLinkUnlink.BackgroundImage = TickerPlant_UI.Properties.Resources.Unlink;
                    this.m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Unlink");
                    AttachLinkEvent(this);
                }
                else
                {
                    this.m_ButtonLinkUnlink.BackgroundImage = TickerPlant_UI.Properties.Resources.Link;
                    this.m_ButtonLinkUnlink.BackgroundImageLayout = ImageLayout.Stretch;
                    m_objToolTip.SetToolTip(m_ButtonLinkUnlink, "Link");
                }
                // Only a workspace restore rebuilds the fore-colour checkbox and filter strings
                // from saved state. A fresh window keeps the field defaults.
                if (CheckWorkSpaceLoad == true)
                {
                    if (CheckedColor)
                    {
                        this.m_chkSetForeColor.Checked = CheckedColor;
                    }
                    else
                    {
                        this.m_chkSetForeColor.Checked = false;
                    }
                    if (m_objEventTrackerConfiguration != null)
                    {
                        // Volume picks the first usable value. The saved configuration wins unless
                        // it is null, empty, "~" or "0". Next comes the Volume property, unless it
                        // is null, empty or "~". Otherwise "0" is used. Example: config "0" and
                        // Volume "5000" give a filter of "5000", and "5000" is copied into the
                        // configuration.
                        if (m_objEventTrackerConfiguration.m_strVolume != null
                            && m_objEventTrackerConfiguration.m_strVolume != TERMINAL_QUERY_MODULE_STRING_ZERO
                            && m_objEventTrackerConfiguration.m_strVolume != "" && m_objEventTrackerConfiguration.m_strVolume != "~")
                        {
                            m_strFilterVolume = m_objEventTrackerConfiguration.m_strVolume;
                        }
                        else if (this.Volume != null && this.Volume != "" && this.Volume != "~")
                        {
                            m_strFilterVolume = this.Volume;
                            m_objEventTrackerConfiguration.m_strVolume = this.Volume;
                        }
                        else
                        {
                            m_strFilterVolume = TERMINAL_QUERY_MODULE_STRING_ZERO;
                        }
                        // The lower LTP bound uses the same chain, with "0.00" as the unset
                        // marker: saved configuration, then the Value property, then "0.00".
                        if (m_objEventTrackerConfiguration.m_strLTPMoreThan != null
                            && m_objEventTrackerConfiguration.m_strLTPMoreThan != TERMINAL_QUERY_MODULE_PRECISION_TWO
                            && m_objEventTrackerConfiguration.m_strLTPMoreThan != ""
                            && m_objEventTrackerConfiguration.m_strLTPMoreThan != "~")
                        {
                            m_strFilterLTPMoreThan = m_objEventTrackerConfiguration.m_strLTPMoreThan;
                        }
                        else if (this.Value != null && this.Value != "" && this.Value != "~")
                        {
                            m_strFilterLTPMoreThan = this.Value;
                            m_objEventTrackerConfiguration.m_strLTPMoreThan = this.Value;
                        }
                        else
                        {
                            m_strFilterLTPMoreThan = TERMINAL_QUERY_MODULE_PRECISION_TWO;
                        }
                        // The upper LTP bound has no property fallback. An unset saved value
                        // always becomes "0.00".
                        if (m_objEventTrackerConfiguration.m_strLTPLessThan != null
                            && m_objEventTrackerConfiguration.m_strLTPLessThan != TERMINAL_QUERY_MODULE_PRECISION_TWO
                            && m_objEventTrackerConfiguration.m_strLTPLessThan != ""
                            && m_objEventTrackerConfiguration.m_strLTPLessThan != "~")
                        {
                            m_strFilterLTPLessThan = m_objEventTrackerConfiguration.m_strLTPLessThan;
                        }
                        else
                        {
                            m_strFilterLTPLessThan = TERMINAL_QUERY_MODULE_PRECISION_TWO;
                        }

                    }
                }
                // Key, chart symbol and series, and message code columns are helper data kept in
                // the rows but hidden from view. The Contains checks avoid an exception when a
                // column is not defined.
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
                if (m_dgvGridView.Columns.Contains("VASMessageCode"))
                {
                    m_dgvGridView.Columns["VASMessageCode"].Visible = false;
                }
                // Applies the restored filter strings to the grid. A fresh window skips this and
                // is not filtered here.
                if (CheckWorkSpaceLoad == true)
                {
                    FilterData();
                }
                // After this, FillFilter and FillExchangeComboBox take their fresh-window branches
                // (select all, preferred exchange) if they are called again.
                CheckWorkSpaceLoad = false;

            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmEventTrackerFAO", "CFrmEventTrackerFAO_Load()", ex.Message, (short)(LOG_TYPE.ERROR));
            }
        }

        /// <summary>
        /// Adds five items in a fixed order: FUTURE, NEAR, NEXT, FAR, OPTION. Each item's value is
        /// the item count at the moment it is added, so the values are 0 to 4 with FUTURE as 0 only
        /// if the box starts empty. Saved codes use a different numbering (0 NEAR, 1 NEXT, 2 FAR, 3
        /// FUTURE, 4 OPTION), so the match goes through Tag, not position.
        /// </summary>
        private void FillFilter()
        {
            CTPCheckComboBoxItemMVT l_ObjCTPCheckComboBoxItem = new CTPCheckComboBoxItemMVT("FUTURE", m_TPComboBoxFilter.Items.Count);
            l_ObjCTPCheckComboBoxItem.Name = "FUTURES-ALL";
            l_ObjCTPCheckComboBoxItem.Tag = "FUTURE";
            m_TPComboBoxFilter.Items.Add(l_ObjCTPCheckComboBoxItem);

            CTPCheckComboBoxItemMVT l_ObjCTPCheckComboBoxItemNEAR = new CTPCheckComboBoxItemMVT("NEAR", m_TPComboBoxFilter.Items.Count);
            l_ObjCTPCheckComboBoxItemNEAR.Name = "NEAR";
            l_ObjCTPCheckComboBoxItemNEAR.Tag = "NEAR";
            m_TPComboBoxFilter.Items.Add(l_ObjCTPCheckComboBoxItemNEAR);

            CTPCheckComboBoxItemMVT l_objCTPCheckComboBoxItemNext = new CTPCheckComboBoxItemMVT("NEXT", m_TPComboBoxFilter.Items.Count);
            l_objCTPCheckComboBoxItemNext.Name = "NEXT";
            l_objCTPCheckComboBoxItemNext.Tag = "NEXT";
            m_TPComboBoxFilter.Items.Add(l_objCTPCheckComboBoxItemNext);

            CTPCheckComboBoxItemMVT l_ObjCTPCheckComboBoxItemFAR = new CTPCheckComboBoxItemMVT("FAR", m_TPComboBoxFilter.Items.Count);
            l_ObjCTPCheckComboBoxItemFAR.Name = "FAR";
            l_ObjCTPCheckComboBoxItemFAR.Tag = "FAR";
            m_TPComboBoxFilter.Items.Add(l_ObjCTPCheckComboBoxItemFAR);

            CTPCheckComboBoxItemMVT l_ObjCTPCheckComboBoxItemOption = new CTPCheckComboBoxItemMVT("OPTION", m_TPComboBoxFilter.Items.Count);
            l_ObjCTPCheckComboBoxItemOption.Name = "OPTIONS";
            l_ObjCTPCheckComboBoxItemOption.Tag = "OPTION";
            m_TPComboBoxFilter.Items.Add(l_ObjCTPCheckComboBoxItemOption);
            // A workspace load with a saved code string ticks only those codes. Any other case
            // selects every item and rebuilds the request list through FillFilterArray.
            if (CheckWorkSpaceLoad == true)
            {
                if (m_strFilters != "" && m_strFilters != null)
                {
                    string[] l_strListOfFilter = m_strFilters.Split('^');
                    String l_strFilter = "";
                    foreach (string l_SingleFilter in l_strListOfFilter)
                    {
                        // Convert.ToInt32 throws on a piece that is not a number, for example from
                        // a trailing caret in "0^". This method has no try block, so the exception
                        // reaches its caller.
                        int l_nFilter = Convert.ToInt32(l_SingleFilter);
                        // An unknown code matches no case. That leaves l_strFilter at the previous
                        // piece's value, so the earlier item is ticked again and nothing is added
                        // to m_ArrReqFilterList. Example: "3" sets the tag to FUTURE, adds 3 to
                        // the list and ticks the item whose value is 0.
                        switch (l_nFilter)
                        {
                            case 0:
                                {
                                    l_strFilter = "NEAR";
                                    m_ArrReqFilterList.Add(0);
                                    break;
                                }
                            case 1:
                                {
                                    l_strFilter = "NEXT";
                                    m_ArrReqFilterList.Add(1);
                                    break;
                                }
                            case 2:
                                {
                                    l_strFilter = "FAR";
                                    m_ArrReqFilterList.Add(2);
                                    break;
                                }
                            case 3:
                                {
                                    l_strFilter = "FUTURE";
                                    m_ArrReqFilterList.Add(3);
                                    break;
                                }
                            case 4:
                                {
                                    l_strFilter = "OPTION";
                                    m_ArrReqFilterList.Add(4);
                                    break;
                                }
                        }
                        // Stops at the first item whose Tag equals the chosen name. Tags are
                        // unique here, so at most one item is ticked for each code.
                        foreach (CTPCheckComboBoxItemMVT _objCTPCheckComboBoxItem in m_TPComboBoxFilter.Items)
                        {
                            if (l_strFilter == _objCTPCheckComboBoxItem.Tag.ToString())
                            {
                                m_TPComboBoxFilter.SetItemChecked(_objCTPCheckComboBoxItem.Value, true);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    m_TPComboBoxFilter.selectAllItems();
                    FillFilterArray();
                }
            }
            else
            {
                m_TPComboBoxFilter.selectAllItems();
                FillFilterArray();
            }

        }
        /// <summary>
        /// Returns 0 on success. It returns -1 after logging any exception, and in that case
        /// RequestData is not reached. For each segment, an item is added only if the user has the
        /// privilege (the call returns 1) and the delay check returns 0. Each item's value is the
        /// count at the moment it is added, so values stay contiguous in the order added.
        /// </summary>
        private short FillExchangeComboBox()
        {
            try
            {
                int l_nPreferExchange = -1;
                string l_strExchangeName = "";
                if (1 == CUIFunctions.IsUserPrivilegesAllowed((byte)EXCHANGE_SEGMENT_ID.FAO, 2))
                {
                    l_strExchangeName = TickerPlant_Common.CCommonFunctions.GetStringForSegment((byte)EXCHANGE_SEGMENT_ID.FAO);

                    if (0 == CCommonFunctions.IsDelayExists((byte)EXCHANGE_SEGMENT_ID.FAO, 2))
                    {
                        CTPCheckComboBoxItemMVT l_objCTPCheckComboBoxItem = new CTPCheckComboBoxItemMVT(l_strExchangeName, m_TPComboBoxExchange.Items.Count);
                        l_objCTPCheckComboBoxItem.Tag = l_strExchangeName;
                        l_objCTPCheckComboBoxItem.Name = l_strExchangeName;
                        m_TPComboBoxExchange.Items.Add(l_objCTPCheckComboBoxItem);
                    }
                    // The preferred-exchange test runs even when the delay check kept the item
                    // out. In that case l_nPreferExchange can be set while no item with that name
                    // exists.
                    if (l_strExchangeName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        l_nPreferExchange = (int)EXCHANGE_SEGMENT_ID.FAO;
                    }
                }
                if (1 == CUIFunctions.IsUserPrivilegesAllowed((byte)EXCHANGE_SEGMENT_ID.NSEFO, 1))
                {
                    l_strExchangeName = TickerPlant_Common.CCommonFunctions.GetStringForSegment((byte)EXCHANGE_SEGMENT_ID.NSEFO);

                    if (0 == CCommonFunctions.IsDelayExists((byte)EXCHANGE_SEGMENT_ID.NSEFO, 1))
                    {
                        CTPCheckComboBoxItemMVT l_objCTPCheckComboBoxItem = new CTPCheckComboBoxItemMVT(l_strExchangeName, m_TPComboBoxExchange.Items.Count);
                        l_objCTPCheckComboBoxItem.Tag = l_strExchangeName;
                        l_objCTPCheckComboBoxItem.Name = l_strExchangeName;
                        m_TPComboBoxExchange.Items.Add(l_objCTPCheckComboBoxItem);
                    }
                    if (l_strExchangeName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        l_nPreferExchange = (int)EXCHANGE_SEGMENT_ID.NSEFO;
                    }
                }
                if (1 == CUIFunctions.IsUserPrivilegesAllowed((byte)EXCHANGE_SEGMENT_ID.MCX_FO, 1))
                {
                    l_strExchangeName = TickerPlant_Common.CCommonFunctions.GetStringForSegment((byte)EXCHANGE_SEGMENT_ID.MCX_FO);

                    if (0 == CCommonFunctions.IsDelayExists((byte)EXCHANGE_SEGMENT_ID.MCX_FO, 1))
                    {
                        CTPCheckComboBoxItemMVT l_objCTPCheckComboBoxItem = new CTPCheckComboBoxItemMVT(l_strExchangeName, m_TPComboBoxExchange.Items.Count);
                        l_objCTPCheckComboBoxItem.Tag = l_strExchangeName;
                        l_objCTPCheckComboBoxItem.Name = l_strExchangeName;
                        m_TPComboBoxExchange.Items.Add(l_objCTPCheckComboBoxItem);
                    }
                    if (l_strExchangeName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        l_nPreferExchange = (int)EXCHANGE_SEGMENT_ID.MCX_FO;
                    }
                }
                // MCXSX is checked twice, with second arguments 1 and 4. The two items share the
                // base name but get " CDS" and " F&O" suffixes on Tag and Name, which keeps them
                // apart when matching.
                if (1 == CUIFunctions.IsUserPrivilegesAllowed((byte)EXCHANGE_SEGMENT_ID.MCXSX, 1))
                {
                    l_strExchangeName = TickerPlant_Common.CCommonFunctions.GetStringForSegment((byte)EXCHANGE_SEGMENT_ID.MCXSX);

                    if (0 == CCommonFunctions.IsDelayExists((byte)EXCHANGE_SEGMENT_ID.MCXSX, 1))
                    {
                        CTPCheckComboBoxItemMVT l_objCTPCheckComboBoxItem = new CTPCheckComboBoxItemMVT(l_strExchangeName, m_TPComboBoxExchange.Items.Count);
                        l_objCTPCheckComboBoxItem.Tag = l_strExchangeName + " CDS";
                        l_objCTPCheckComboBoxItem.Name = l_strExchangeName + " CDS";
                        m_TPComboBoxExchange.Items.Add(l_objCTPCheckComboBoxItem);
                    }
                    if (l_strExchangeName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        l_nPreferExchange = (int)EXCHANGE_SEGMENT_ID.MCXSX;
                    }
                }

                if (1 == CUIFunctions.IsUserPrivilegesAllowed((byte)EXCHANGE_SEGMENT_ID.MCXSX, 4))
                {
                    l_strExchangeName = TickerPlant_Common.CCommonFunctions.GetStringForSegment((byte)EXCHANGE_SEGMENT_ID.MCXSX);
                    if (0 == CCommonFunctions.IsDelayExists((byte)EXCHANGE_SEGMENT_ID.MCXSX, 4))
                    {
                        CTPCheckComboBoxItemMVT l_objCTPCheckComboBoxItem = new CTPCheckComboBoxItemMVT(l_strExchangeName, m_TPComboBoxExchange.Items.Count);
                        l_objCTPCheckComboBoxItem.Name = l_strExchangeName + " F&O";
                        l_objCTPCheckComboBoxItem.Tag = l_strExchangeName + " F&O";
                        m_TPComboBoxExchange.Items.Add(l_objCTPCheckComboBoxItem);
                    }
                    // This test compares the bare segment name without the " F&O" suffix, so a
                    // preferred name that matches MCXSX sets the flag in both MCXSX blocks.
                    if (l_strExchangeName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        l_nPreferExchange = (int)EXCHANGE_SEGMENT_ID.MCXSX;
                    }
                }

                
                if (1 == CUIFunctions.IsUserPrivilegesAllowed((byte)EXCHANGE_SEGMENT_ID.NCDEX, 1))
                {
                    l_strExchangeName = TickerPlant_Common.CCommonFunctions.GetStringForSegment((byte)EXCHANGE_SEGMENT_ID.NCDEX);

                    if (0 == CCommonFunctions.IsDelayExists((byte)EXCHANGE_SEGMENT_ID.NCDEX, 1))
                    {
                        CTPCheckComboBoxItemMVT l_objCTPCheckComboBoxItem = new CTPCheckComboBoxItemMVT(l_strExchangeName, m_TPComboBoxExchange.Items.Count);
                        l_objCTPCheckComboBoxItem.Tag = l_strExchangeName;
                        l_objCTPCheckComboBoxItem.Name = l_strExchangeName;
                        m_TPComboBoxExchange.Items.Add(l_objCTPCheckComboBoxItem);
                    }
                    if (l_strExchangeName.CompareTo(m_strPreferredExchange) == 0)
                    {
                        l_nPreferExchange = (int)EXCHANGE_SEGMENT_ID.NCDEX;
                    }
                }

                // On a workspace load, saved segment ids take priority, then the ExchangeName
                // property. With neither present, nothing is ticked. Outside a workspace load, the
                // preferred exchange decides.
                if (CheckWorkSpaceLoad == true)
                {
                    if (m_strSegmentID != "" && m_strSegmentID != null)
                    {
                        string[] l_strCompleteSplitValues = m_strSegmentID.Split('^');
                        string l_strExchange = "";
                        foreach (string l_strValuesNotCombined in l_strCompleteSplitValues)
                        {
                            // Ids 1 to 6 map to tag strings. An id outside that range leaves the
                            // previous tag in place. A tag that matches no added item ticks
                            // nothing, because the inner loop only ticks on an exact Tag match.
                            int l_nSegmentId = Convert.ToInt32(l_strValuesNotCombined);
                            switch (l_nSegmentId)
                            {
                                case 1:
                                    l_strExchange = "NSE";
                                    break;
                                case 2:
                                    l_strExchange = "MCX";
                                    break;
                                case 3:
                                    l_strExchange = "NCDEX";
                                    break;
                                case 4:
                                    l_strExchange = "MCX-SX CDS";
                                    break;
                                case 5:
                                    l_strExchange = "MCX-SX F&O";
                                    break;
                                case 6:
                                    l_strExchange = "NSE-CUR";
                                    break;
                            }
                            foreach (CTPCheckComboBoxItemMVT _objCTPCheckComboBoxItem in m_TPComboBoxExchange.Items)
                            {
                                if (l_strExchange == _objCTPCheckComboBoxItem.Tag.ToString())
                                {
                                    m_TPComboBoxExchange.SetItemChecked(_objCTPCheckComboBoxItem.Value, true);
                                    break;
                                }
                            }
                        }
                    }
                    else if (ExchangeName != "" && ExchangeName != null)
                    {
                        // "MCX-SX" is mapped to the CDS item's tag because both MCXSX items carry
                        // a suffix. The mapping also overwrites the ExchangeName property.
                        if (ExchangeName == "MCX-SX")
                        {
                            ExchangeName = "MCX-SX CDS";
                        }
                        foreach (CTPCheckComboBoxItemMVT _objCTPCheckComboBoxItem in m_TPComboBoxExchange.Items)
                        {
                            if (ExchangeName == _objCTPCheckComboBoxItem.Tag.ToString())
                            {
                                m_TPComboBoxExchange.SetItemChecked(_objCTPCheckComboBoxItem.Value, true);
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // A preferred exchange takes effect only if it matched a permitted segment
                    // above. Matching here is case-insensitive on Name, and there is no break, so
                    // every item with an equal name is ticked.
                    if (l_nPreferExchange != -1)
                    {
                        if (m_strPreferredExchange == "MCX-SX")
                        {
                            m_strPreferredExchange = "MCX-SX CDS";
                        }
                        foreach (CTPCheckComboBoxItemMVT _objCTPCheckComboBoxItem in m_TPComboBoxExchange.Items)
                        {
                            if (_objCTPCheckComboBoxItem.Name.ToUpper() == m_strPreferredExchange.ToUpper())
                            {
                                m_TPComboBoxExchange.SetItemChecked(_objCTPCheckComboBoxItem.Value, true);
                            }
                        }
                    }
                }
                // Sends the data request for whatever ended up ticked, including when no item is
                // ticked.
                RequestData();

            }
            catch (Exception ex)
            {
                TickerPlant_Common.CErrorLog.WriteLog("CFrmEventTrackerFAO", "FillExchangeComboBox()", ex.Message, (short)(LOG_TYPE.ERROR));
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Opens a modal dialog prefilled with the current styling. New settings come back to this
        /// form through the subscribed handler while the dialog is open. The dialog is disposed
        /// right after ShowDialog returns. Exceptions are logged under m_strFormName.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView != null)
                {
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    // TopMost keeps the dialog above this form, which may itself be set to stay on
                    // top.
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", ex.Message, (short)(LOG_TYPE.EXCEPTION));
            }
        }

        /// <summary>
        /// Applies a settings structure to the grid, the label and the tick colour fields. Any
        /// exception is logged, and the settings applied before the failing step stay in place.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure p_objVisualSettings)
        {
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = p_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = p_objVisualSettings.m_stColorOddColor;
                // Both even and odd rows get the same fore colour. Only the back colours differ
                // between the two.
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = p_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = p_objVisualSettings.m_stColorForeColor;

                m_dgvGridView.GridColor = p_objVisualSettings.m_stGridColor;
                // The grid background uses the even-row colour, so the empty area below the rows
                // matches the first row style.
                m_dgvGridView.BackgroundColor = p_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = p_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                Font l_Font = new Font(p_objVisualSettings.m_strFontName, p_objVisualSettings.m_nFontSize, p_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = l_Font;
                m_UpTickColor = p_objVisualSettings.m_stColorUpTick;
                m_DownTickColor = p_objVisualSettings.m_stColorDownTick;
                m_RowBackColor = p_objVisualSettings.m_stColorEvenColor;
                m_RowForeColor = p_objVisualSettings.m_stColorForeColor;
                m_AlternatingBackColor = p_objVisualSettings.m_stColorOddColor;
                // An empty label colour in the structure falls back to the CUIConstants
                // market-watch defaults instead of leaving the label unchanged.
                if (!p_objVisualSettings.m_stLblBackColor.IsEmpty)
                {
                    m_TxtBoxLabel.BackColor = p_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }
                if (!p_objVisualSettings.m_stLblForeColor.IsEmpty)
                {
                    m_TxtBoxLabel.ForeColor = p_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }
                // A missing label font name or a size of 0 would not give a usable Font. In that
                // case the label uses Tahoma 12 with FontStyle value 1, which is Bold.
                if (p_objVisualSettings.m_strLblFontName == null || p_objVisualSettings.m_nLblFontSize == 0.0f)
                {
                    Font l_Font1 = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = l_Font1;
                }
                else
                {
                    Font l_Font1 = new Font(p_objVisualSettings.m_strLblFontName, p_objVisualSettings.m_nLblFontSize, p_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = l_Font1;
                }
                // Empty header colours leave the current header colours unchanged. This differs
                // from the label, which falls back to defaults.
                if (!p_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = p_objVisualSettings.m_objColumnBackColor;
                }
                if (!p_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = p_objVisualSettings.m_objColumnForeColor;
                }
                // Resizes the label panel after the label font may have changed, so the panel
                // height matches the text box.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", ex.Message, (short)(LOG_TYPE.EXCEPTION));
            }
        }

        /// <summary>
        /// Builds the structure that SetVisualSetting reads, so a round trip through the dialog
        /// keeps the current look. It also copies the tick colours into the "Old" fields. An
        /// exception is logged and the partly filled structure is still returned.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure l_objVS_Structure = new CVisualSettingStructure();

            try
            {
                l_objVS_Structure.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                l_objVS_Structure.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                l_objVS_Structure.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;

                l_objVS_Structure.m_strFontName = m_dgvGridView.Font.Name;
                // The size is read from DefaultCellStyle.Font, while the name and style come from
                // the grid's Font. If the two fonts differ, the dialog sees a mix of both.
                l_objVS_Structure.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                l_objVS_Structure.m_nFontStyle = m_dgvGridView.Font.Style;

                l_objVS_Structure.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                l_objVS_Structure.m_stGridColor = m_dgvGridView.GridColor;

                l_objVS_Structure.m_stColorDownTick = m_DownTickColor;
                l_objVS_Structure.m_stColorUpTick = m_UpTickColor;

                // Keeps the tick colours as they were before the dialog opened, in the "Old"
                // fields. Each opening overwrites them.
                m_UpTickOldColor = m_UpTickColor;
                m_DownTickOldColor = m_DownTickColor;

                l_objVS_Structure.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                l_objVS_Structure.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;

                // Label colours and font are captured too, so SetVisualSetting can restore the
                // label exactly. Its default fallbacks apply only when these come back empty.
                l_objVS_Structure.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                l_objVS_Structure.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                l_objVS_Structure.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                l_objVS_Structure.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                l_objVS_Structure.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", ex.Message, (short)(LOG_TYPE.EXCEPTION));
            }
            return l_objVS_Structure;
        }
    }
}
