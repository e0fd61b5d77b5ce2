/*
 * Declares the state of an arbitrage watch window form: its child panels, list view, buttons,
 * context menu items, dialogs, timers, colours, fonts, brushes and flags, plus fields typed as
 * delegates. Every member of the class reads and writes these fields on one form instance, except
 * the instance counter, which is static and shared by all windows. The only behaviour here is
 * Dispose. It frees the component container when disposing is true, then always hands off to the
 * Form base class.
 */
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using TickerPlant_Common;
using FennoRel;
using System.Xml;

namespace TickerPlant_UI
{
    public partial class CfrmArbitrageWatch : System.Windows.Forms.Form, IGeneralUIWindow
    {
        /// <summary>
        /// A public const is a compile-time constant, so other assemblies that use it copy the
        /// literal into their own build and keep the old text until they are recompiled.
        /// </summary>
        public const string TERMINAL_FILE_NAME_ARBITRAGE_WATCH = "ArbitrageWatch.cs";
        #region "Member Variables"

        /// <summary>
        /// Fields declared without an access modifier, like this and the following controls, are
        /// private by C# default.
        /// </summary>
        System.Windows.Forms.Panel m_PanelHeading;
        System.Windows.Forms.TextBox m_TxtBoxHeading;
        System.Windows.Forms.Panel m_PanelBody;
        System.Windows.Forms.Panel m_PanelListView;
        CListViewControl m_ListViewControl;
        System.Windows.Forms.Panel m_PanelItems;
        System.Windows.Forms.Button m_buttonFontPositive;
        System.Windows.Forms.Button m_buttonFontNegative;
        private FennoRel.CTickerPlantComboBox m_ComboBoxProfiles;
        private System.Windows.Forms.ToolStripMenuItem m_toolStripMenuItemColumnSetting;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSizeTofit;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBar;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTitle;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemHeading;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemHeader;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFloat;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemColumnHearder;
        private System.Windows.Forms.ToolTip m_ProfileToolTip;
        private System.Windows.Forms.ToolTip m_ToolTip;
        private System.Windows.Forms.ImageList m_ImageList;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread, so its handler can touch
        /// controls directly.
        /// </summary>
        private System.Windows.Forms.Timer m_objTimer;
        private FennoRel.CTickerPlantLabel m_LblSelectedConfiguration;
        /// <summary>
        /// Public control fields such as this button let code outside the form change the control,
        /// so renaming or replacing one affects those callers too.
        /// </summary>
        public FennoRel.CTickerPlantButton m_buttonApply;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLinkUnlink;
        private FennoRel.CTickerPlantButton m_ButtonLinkUnlink;
        public FennoRel.CTickerPlantButton m_btnConfiguration;
        public System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        public System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectFields;
        private System.Windows.Forms.ToolStripMenuItem m_ToolstripMenuSavePortfolio;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSort;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSortDescending;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSortAscending;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChart;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        /// <summary>
        /// Container for designer-created components. It stays null unless something assigns it,
        /// which is why Dispose checks for null before using it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public MarketWatchProperties m_stMarketWatchProperties;
        public MarketWatchProperties m_stLocalMarketWatchProperties;
        public CColumnInfo m_objColumnInfo;

        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemBackColor;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFont;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMarketTrendColor;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemUpWardTrendColor;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemDownWardColor;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemForeColor;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemUpwardTrendForeColor;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemDownwardTrendForeColor;
        private System.Windows.Forms.ColorDialog m_ColorDialog;
        private System.Windows.Forms.FontDialog m_FontDialog;
        private System.Drawing.Size m_objRestoreSize;
        private System.Drawing.Size m_objWindowTitleSize;
        private System.Drawing.Point m_objLocation;
        /// <summary>
        /// Static, so one counter is shared by every instance of the form rather than kept per
        /// window. It starts at 0 when the type is first used.
        /// </summary>
        private static int m_nInstanceCount; // Window Instance count

        public bool m_bPortfolioChanged;
        private string m_strColumnProfileFolderPath;
        private string m_strDefaultProfileFilePath;
        private string m_strUserID;

        private System.Xml.XmlDocument m_objXMLDocReadFormFile;

        public CFrmProfileDetails m_objFrmProfileDetails;

        public bool m_bMaximize;
        public bool m_bMinimize;
        private System.Drawing.Point m_objDockLocation;
        private bool m_bIsFloat;
        private bool m_bIsLabelVisible;

        public System.Drawing.Brush m_objSelectionBackBrush;
        public System.Drawing.Brush m_objSelectionForeBrush;
        public System.Drawing.Brush m_objSymbolForeBrush;
        public System.Drawing.Brush m_objSymbolForeBrush1;
        public System.Drawing.Brush m_objSymbolForeBrush2;
        public System.Drawing.Brush m_objSymbolForeBrush3;
        public System.Drawing.Brush m_objSymbolForeBrush4;
        public System.Drawing.Brush m_objSymbolForeBrush5;
        public System.Drawing.Brush m_objSymbolForeBrush6;
        public bool m_bLTPChange;
        public int m_nLTPChange;
        public bool m_bTransparentSelection;
        private bool m_bIsRestored;
        private bool m_bIsMaximized;
        private bool m_bIscomingFromWorkSpace;
        public bool m_bEnableTPPrecision;
        private int m_nColumnPos;
        private bool m_IsListViewDblClick;

        #endregion "Member Variables"

        #region "Delagate"
        /// <summary>
        /// These delegate-typed fields are null until assigned, and invoking a null delegate throws
        /// NullReferenceException, so each must be set before it is called.
        /// </summary>
        private BcastDeleteRequest m_delBcastDeleteRequest;
        private MDIChildrenZOrderChange m_delMDIChildrenZOrderChange;
        private UIPictureChange m_delUIPictureChange;
        private MaximizeWindow m_delMaximizeWindow;
        private m_objProcessMenuItemSaveWorkSpace m_delProcessMenuItemSaveWorkSpace;
        private m_objGetUserId m_delGetUserId;
        private m_objFloatWindow m_delFloatWindow;
        private m_objUnFloatWindow m_delUnFloatWindow;
        private m_objArbitrageWatchVisualSettingsProcess m_delArbitrageWatchVisualSettingsProcess;
        private m_objApplyProfile m_delApplyProfile;
        private m_objGetMCXSymbol m_delGetMCXSymbol;
        private m_objGetMCXIdentifierOfTheUnderlying m_delGetMCXIdentifierOfTheUnderlying;
        private m_objArbitrageWatchConfiguration m_delArbitrageWatchConfiguration;
        private m_objGetMCXSEExpiryDate m_delGetMCXSEExpiryDate;
        private m_objGetNCXExpiryDate m_delGetNCXExpiryDate;
        private m_objGetNCXSymbol m_delGetNCXSymbol;
        private m_objCallArbitrageCustomChart m_delCallArbitrageCustomChart;
        private m_objCallSelectChart m_delCallSelectChart;
        private VisualSettingsChanged m_delVisualSettingsChanged;
        private m_DelLinked m_delLinked;
        private m_DelUnlinked m_delUnlinked;
        private m_DelArbitrageRowDoubleClick m_delArbitrageRowDoubleClick;
        #endregion "Delagate"

        #region "Explorer"
        private short m_nArbitrageWatchType;
        /// <summary>
        /// Color is a struct, so each of these colour fields holds Color.Empty until it is
        /// assigned.
        /// </summary>
        public System.Drawing.Color m_objForeColor;
        public System.Drawing.Color m_objBackColor;
        public System.Drawing.Color m_objDownwardTrendForeColor;
        public System.Drawing.Color m_objUpwardTrendForeColor;
        public System.Drawing.Color m_objDownWardColor;
        public System.Drawing.Color m_objUpWardTrendColor;
        public System.Drawing.Font m_objFont;
        public System.Drawing.Brush m_ObjUpTickBrush;
        public System.Drawing.Brush m_ObjDownTickBrush;
        public System.Drawing.Brush m_ObjNochangeTickBrush;
        public System.Drawing.Brush m_ObjForeColorBrush;
        public System.Drawing.Brush m_objEvenRowBrush;
        public System.Drawing.Brush m_objOddRowBrush;
        public System.Drawing.Brush m_objColumnForeColorBrush;
        public System.Drawing.Brush m_objColumnBackColorBrush;
        public System.Drawing.Font m_objBigFont;
        private string m_strChartSearchKey;
        private bool m_bFormMinimizeState;
        private int m_nBlankCounter;
        public bool m_bLoadedFromWorkSpace;
        private bool m_bColumnHeaderVisible;
        private bool m_bZoomSelectedRow;
        private bool m_bIsSortApply;
        private bool m_bIsAscending;
        private System.Drawing.Size l_ObjRestoreSize;
        private System.Drawing.Point l_objLocation;
        public bool m_bIsLinkArbitrgWtch;
        public bool m_bAutoFitChanged;
        #endregion "Explorer"
        private bool m_bIsExcelWatch;
        /// <summary>
        /// Unlike the Forms timer above, a System.Timers.Timer raises Elapsed on a thread-pool
        /// thread unless SynchronizingObject is set. Code in its handler that touches controls must
        /// marshal back to the UI thread, for example with Invoke.
        /// </summary>
        private System.Timers.Timer m_objTestTimer;

        #region "Dispose()"
        /// <summary>
        /// disposing is true when called through Dispose() and false when called from the
        /// finalizer. Managed components may only be disposed in the first case, because during
        /// finalization they may already have been collected.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs on both paths and runs last, so the Form base class can release its window
            // handle and child controls after this class's own cleanup.
            base.Dispose(disposing);
        }

        #endregion "Dispose()"
    }
}
