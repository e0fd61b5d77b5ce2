/*
 * Declares the state behind the online bulk deal window. This includes its configuration objects
 * and the named strings and format patterns for columns and query text. It also holds the child
 * controls and menu items, the delegate fields for profile, portfolio, broadcast, expiry and link
 * handling, and a set of boolean filter flags with numeric thresholds and display colors. Every
 * flag and number starts at false or zero, and the delegate and form references start null until
 * something assigns them. Dispose releases the designer component container before handing off to
 * the base form.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using TickerPlant_Common;
using TickerPlant_Global;
using FennoRel;
using ZedGraph;


namespace TickerPlant_UI
{
    public partial class CFrmOnlineBulkDeal : frmUIBase
    {
        #region Fields
        /// <summary>
        /// Created together with the form, so each window has its own event tracker and bulk deal
        /// configuration objects and they are never null at first use.
        /// </summary>
        private CEventTrackerConfiguration m_objEventTrackerConfiguration = new CEventTrackerConfiguration();
        private CBulkDealConfig m_objBulkDealConfig = new CBulkDealConfig();
        /// <summary>
        /// Not initialized here, so it stays null until a visual settings form is assigned.
        /// </summary>
        private CFrmUIVisualSettings m_objVisualSettings;
        #endregion

        #region Constants

        public const string TERMINAL_COLUMN_LTP_NAME                = "LTP";
        public const string TERMINAL_COLUMN_PERCENT_CHANGE_NAME     = "PERCENT_CHANGE";
        // For filter based percentage 
        public const string TERMINAL_COLUMN_EXPRESSION_CHANGE_NAME  = "Expression";

        /// <summary>
        /// The spaces on both sides keep joined clauses apart, e.g. "A" + " AND " + "B" gives "A
        /// AND B".
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_AND_SPACE         = " AND ";
        public const string TERMINAL_QUERY_MODULE_STRING_ZERO       = "0";
        public const string TERMINAL_QUERY_MODULE_COLON_SPACE       = " : ";
        /// <summary>
        /// A .NET custom numeric format that always shows exactly two decimals, e.g. 12.3 formats
        /// as "12.30".
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_PRECISION_TWO     = "0.00";
        /// <summary>
        /// Same pattern with four decimals, e.g. 1.5 formats as "1.5000".
        /// </summary>
        public const string TERMINAL_QUERY_MODULE_PRECISION_FOUR    = "0.0000";
        public const string TERMINAL_QUERY_MODULE_DEFAULT           = "-1000.00";

        public const int TERMINAL_QUERY_MODULE_NUMBER_ZERO          = 0;
        #endregion
        #region global declaration

        /// <summary>
        /// Holds designer-created components; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel m_PanelHeader;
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
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.ToolStripMenuItem m_contextMenuAlwaysOnTop;
        private System.Windows.Forms.Button m_BtnApply;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatch;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChart;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemGetQuote;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTimeAndSales;
        private CTickerPlantComboBox m_ComboBoxProfiles;
        private System.Windows.Forms.CheckBox m_checkBoxAlwaysOnTop;
        private System.Windows.Forms.Button m_BtnConfiguration;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemHeader;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTitle;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFloat;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCutObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemConfiguration;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPortfolioSetting;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScripPortfolio;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPredefinedPortfolio;
        private CTickerPlantButton m_ButtonLinkUnlink;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLinkUnlink;
        private CTickerPlantComboBox m_TPComboBoxLTP;
        private CTickerPlantLabel m_LabelLTP;
        private CTickerPlantCheckComboBoxMVT m_TPComboBoxFilter;
        private CTickerPlantButton m_BtnStart;
        private System.Windows.Forms.ToolTip m_ToolTip;
        private CTickerPlantButton m_BtnStop;
        private CTickerPlantButton m_BtnConfig;
        /// <summary>
        /// Public, so code outside the form can set it; it starts false.
        /// </summary>
        public bool m_bIsComingFromWorkSpace = false;
        private CTickerPlantCheckBox m_chkSetForeColor;
        
        #region m_FilteredScripPortfolioProcess delegate
        /// <summary>
        /// The delegate fields in these regions start null until assigned.
        /// </summary>
        private m_objFilteredScripPortfolioProcess m_delFilteredScripPortfolioProcess;
        #endregion

        #region m_objApplyProfile delegate
        private m_objApplyProfile m_delApplyProfile;
        #endregion

        #region SendEventBCastRequest part

        private SendEventBCastRequest m_delSendEventBCastRequest;

        #endregion

        #region SendEventDelBCastRequest

        private SendEventDelBCastRequest m_delSendEventDelBCastRequest;

        #endregion

        /// <summary>
        /// Each filter flag starts false, so no filter mode is selected until one is set.
        /// </summary>
        private bool m_bAll = false;
        private bool m_bOnlyLTPGreater = false;
        private bool m_bOnlyLTPLesser = false;
        private bool m_bOnlyVolGreater = false;
        private bool m_bVolLTPGreater = false;
        private bool m_bVolLTPLesser = false;
        private bool m_bBothLTP = false;
        private bool m_bBothVolContractTraded = false;

        private bool m_bVolBothLTP = false;
        private bool m_bOnlyContractTradedGreater = false;
        private bool m_bContractTradedLTPGreater = false;
        private bool m_bContractTradedLTPLesser = false;
        private bool m_bContractTradedBothLTP = false;

        private bool m_bvolContractTradedLTPGreater = false;
        private bool m_bvolContractTradedLTPLesser = false;
        private bool m_bNone = false;
        
        /// <summary>
        /// Threshold fields like this one start at zero.
        /// </summary>
        private int m_nFilterContractPrice = 0;

        /// <summary>
        /// A public compile-time constant, so other code that reads it gets the value 1 built in.
        /// </summary>
        public const int INFOFEED_FAO_BULK_DEAL_EVENT_ID = 1;

        #region GetOnlineBulkDealExpiryListForNearNextFar Part

        private GetDelEventExpiryListForNearNextFar m_delGetExpiryListForNearNextFar;

        #endregion

        /// <summary>
        /// Starts null, not empty, so readers must handle null before any filter text is stored.
        /// </summary>
        public string m_strFilters=null;


        #region m_DelLinked delegate

             /// <summary>
             /// Has no access modifier, so C# makes it private to this class.
             /// </summary>
             m_DelLinked m_delLinkedHandler;


        #endregion


        #region m_DelUnlinked delegate

             /// <summary>
             /// Also private by default, like the linked handler above.
             /// </summary>
             m_DelUnlinked m_delUnlinkedHandler;

        #endregion 



        /// <summary>
        /// These integers start at zero until the form's code assigns them.
        /// </summary>
        private int m_nSegmentID;
        private int m_nInstrumentType;
        private int m_nCurrentFont;
        private int m_nColumnIndex;
        private int m_nVolume;
        private int m_nValue;
        public bool m_bIsLinkOnlineBulkDeal = false;// track status of Online bulk deal 

        /// <summary>
        /// The three per-exchange delay flags start false.
        /// </summary>
        private bool m_bDelayForNSEEq = false;
        private bool m_bDelayForBSE = false;
        private bool m_bDelayForMCXSXEQ = false;

        #region Colors used by Online Bulk Deal
        /// <summary>
        /// Color is a struct, so these fields hold Color.Empty until given real values.
        /// </summary>
        private Color m_UpTickColor;
        private Color m_DownTickColor;
        private Color m_RowBackColor;
        private Color m_AlternatingBackColor;
        private Color m_RowForeColor;

        /// <summary>
        /// Separate from the current up and down tick colors; like them, they start as Color.Empty.
        /// </summary>
        private Color m_UpTickOldColor;
        private Color m_DownTickOldColor;
        #endregion

        #region objects
        /// <summary>
        /// Null until a select-fields dialog is created and assigned.
        /// </summary>
        private CFrmUISelectFields m_objFrmUISelectFields = null;
        private bool m_bInitializeFlag = false;

        /// <summary>
        /// Starts false.
        /// </summary>
        private bool m_bStopOnlineBulkDeal = false;
        #endregion

        #region event tracker configuration

        private CFrmEventTrackerConfiguration m_objFrmEventTrackerConfiguration;

        #endregion

        #region filters
        /// <summary>
        /// The volume threshold and both price bounds start at zero.
        /// </summary>
        private int m_nFilterVolume = 0;
        private double m_dFilterLTPLessThan = 0.00;
        private double m_dFilterLTPMoreThan = 0.00;

        #endregion
        
        #endregion

        /// <summary>
        /// Follows the standard WinForms dispose pattern, where disposing is true for an explicit
        /// Dispose call and false during finalization.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit dispose, and the null check
            // covers a form whose container was never created.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            // Runs in both cases so the base form always releases its own resources.
            base.Dispose(disposing);
        }
    }
}
