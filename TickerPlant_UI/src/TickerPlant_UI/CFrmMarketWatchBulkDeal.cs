using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using TickerPlant_UI.Properties;
using TickerPlant_Common;

using TickerPlant_Global;
using FennoRel;
using FennoRel.Properties;

using TickerPlant_BSE;
using TickerPlant_NSE;
using TickerPlant_MCX_SE;
using TickerPlant_NCX;
using TickerPlant_TPContributors;
using TickerPlant_GeneralFeed;
using TickerPlant_MCX;
using TickerPlant_NCDEX;
using TickerPlant_CCIL;
using TickerPlant_NSEL;
using TickerPlant_BSECOM;
using TickerPlant_COMEX;
using TickerPlant_NYMEX;
using TickerPlant_ICE;
using TickerPlant_ACE;
using TickerPlant_ICEX;
using TickerPlant_SMX;
using TickerPlant_DGCX;
using TickerPlant_GBOT;
using TickerPlant_BFX;
using TickerPlant_USE;
using TickerPlant_BSEINX;
using TickerPlant_CSE;
using TickerPlant_PRECIOUSMETAL;
using TickerPlant_INTL_FOREX;
using TickerPlant_LME;
using TickerPlant_MoneyMarket;
using TickerPlant_Tullett;
using TickerPlant_FIMMDA;
using TickerPlant_FBIL;
using TickerPlant_GlobalIndices;
using TickerPlant_SGX;
using TickerPlant_NMCE;
using TickerPlant_CBOT;
using TickerPlant_CME;
using TickerPlant_BURSAMALAYSIA;
using TickerPlant_LIFFE;
using TickerPlant_Insurance;
using TickerPlant_MutualFund;
using TickerPlant_ECOIND;
using TickerPlant_DCE;
using TickerPlant_DowJonesNews;
using Tickerplant_SpreadSymbol;
using TickerPlant_NorviNor;
using TickerPlant_TPContentsNews;
using TickerPlant_DerivativePricer;
using TickerPlant_CMOTSNews;
using ZALVORIX;
using TorveZo;

namespace TickerPlant_UI
{
    /// <summary>
    /// Class representing CFrmMarketWatchBulkDeal control.
    /// Provides options for the user to view bulk deals from NSE or BSE.
    /// </summary>
    public partial class CFrmMarketWatchBulkDeal : frmUIBaseAsync
    {
        #region Constants

        /// <summary>
        /// Constant for Operation Type - Report.
        /// </summary>
        private const int OPRATION_TYPE_CONSTANT_REPORT = 1;
        /// <summary>
        /// Constant for Operation Type - Online.
        /// </summary>
        private const int OPRATION_TYPE_CONSTANT_ONLINE = 2;
        /// <summary>
        /// Constant for Broadcast Event ID - Market Watch Bulk Deal
        /// </summary>
        public const int INFOFEED_FAO_MARKET_WATCH_BULK_DEAL_BULK_DEAL_EVENT_ID = 1;

        /// <summary>
        /// Constant for Market Watch Bulk Deal - Online.
        /// </summary>
        private const string MARKET_WATCH_BULK_DEAL_BULK_DEAL_ONLINE = " (Online) ";

        #endregion Constants

        #region Private Data Members

        /// <summary>
        /// Variable to check whether the call has come from workspace
        /// </summary>
        private bool m_bIsComingFromWorkSpace;

        /// <summary>
        /// Container for the designer-created components; it is released in Dispose only when it is
        /// not null.
        /// </summary>
        private System.ComponentModel.IContainer components;


        /// <summary>
        /// Context menu holding the visual settings, print, scroll bar, export, field selection,
        /// window option and link items declared below.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.TextBox m_TxtBoxHeading;
        private System.Windows.Forms.DataGridView m_dgvGridView;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreView;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarsNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarsVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarsBoth;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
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
        /// <summary>
        /// Button that toggles the link between this window and the quick-watch window, alongside
        /// the matching menu item.
        /// </summary>
        private FennoRel.CTickerPlantButton m_ButtonLinkUnlink;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLinkUnlink;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChart;
        private System.Windows.Forms.Panel m_PanelParentContainer;
        /// <summary>
        /// Panel holding the BSE and NSE radio buttons that choose the exchange whose bulk deals
        /// are shown.
        /// </summary>
        private System.Windows.Forms.Panel m_PenelSegment;
        /// <summary>
        /// BSE and NSE are offered as radio buttons, so only one exchange is selected at a time.
        /// </summary>
        private FennoRel.CTickerPlantRadioButton m_BtnBSE;
        private FennoRel.CTickerPlantRadioButton m_BtnNSE;
        private System.Windows.Forms.Panel m_PanelConfig;
        private System.Windows.Forms.Button m_BtnConfiguration;
        /// <summary>
        /// Applies the chosen exchange and configuration to the grid.
        /// </summary>
        private System.Windows.Forms.Button m_BtnApply;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemGetQuote;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTimeSales;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemAlwaysOnTop;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportMarketWatch;
        /// <summary>
        /// Clears the rows currently shown in the grid.
        /// </summary>
        private System.Windows.Forms.Button m_BtnClear;
        private System.Windows.Forms.Panel m_PanelLable;
        private System.Windows.Forms.ToolTip m_ToolTip;
        /// <summary>
        /// Stops the live feed. While m_bIsLinkMktWatchBulkDeal is true the start button is meant
        /// to be driven from the quick-watch window instead.
        /// </summary>
        private FennoRel.CTickerPlantButton m_BtnStop;
        /// <summary>
        /// Starts the live feed; see the stop button above for how linking affects it.
        /// </summary>
        private FennoRel.CTickerPlantButton m_BtnStart;

        /// <summary>
        /// Variable to store if the window is linked with the Qucikwatch
        /// If it is linked then the FrmMarketWatchBulkDeal's start button should be disabled
        /// Since the QucikWatch start button will be controlling the FrmMarketWatchBulkDeal's button
        /// </summary>
        public bool m_bIsLinkMktWatchBulkDeal = false;

        /// <summary>
        /// Delegate instance invoked when this window is linked to the quick-watch window; it is
        /// held for the form's lifetime.
        /// </summary>
        private m_DelLinked m_objDelLinked;
        /// <summary>
        /// Counterpart delegate invoked when the link to the quick-watch window is removed.
        /// </summary>
        private m_DelUnlinked m_objDelUnlinked;

        /// <summary>
        /// member storing the current selected Font Size
        /// </summary>
        private int m_nCurrentFont = 9;
     
        /// <summary>
        /// Member storing Contract Type which is used to generate lxn id 
        /// </summary>
        private int m_nContractTypeInfo;

        /// <summary>
        /// Member storing Volume used to update profile
        /// </summary>
        private int m_nVolume;

        /// <summary>
        /// Member storing value used to update profile
        /// </summary>
        private double m_nValue;

        /// <summary>
        /// Member storing segment id
        /// </summary>
        private int m_nSegmentID;

        /// <summary>
        /// Member storing Instrument type like eq equity,options-index
        /// </summary>
        private int m_nInstrumentType;

        /// <summary>
        /// Member storing operation can be report or online.
        /// </summary>
        private int m_nOprationCode;

        /// <summary>
        /// member for storing selected column(fold)
        /// </summary>
        private int m_nColumnIndex;

        /// <summary>
        /// Delegate to update Market Watch bulk deal profile
        /// </summary>
        private m_objDelegateMarketWatchBulkDealProfileProcessFromQuickWatch m_objDelMarketWatchBulkDealProfileProcessFromQuickWatch;

        /// <summary>
        /// Delegate which process when online Change contract is dragged into bulk deal
        /// </summary>
        private m_DelProcessMarketWatchBulkDealOnDragDrop m_objDelProcessMarketWatchBulkDealOnDragDrop;

        /// <summary>
        /// Delegate for SendEvent for broadcast request for FAO and Commodity Market Watch Price Spread.
        /// </summary>
        private SendEventBCastRequest m_objSendEventBCastRequest;

        /// <summary>
        /// Delegate for SendEvent for broadcast request remove for FAO and Commodity Market Watch Price Spread.
        /// </summary>
        private SendEventDelBCastRequest m_objSendEventDelBCastRequest;

        /// <summary>
        /// Delegate for SendEvent for broadcast request for Market Watch EQ Price Spread.
        /// </summary>
        private SendEventBCastRequestForEQ m_objSendEventBCastRequestForEQ;

        /// <summary>
        /// Delegate for SendEvent for broadcast request remove for Market Watch EQ Price Spread.
        /// </summary>
        private SendEventDelBCastRequestForEQ m_objSendEventDelBCastRequestForEQ;

        /// <summary>
        /// Member variable for storeing the Feed Type Code.
        /// </summary>
        private int m_nFTCode;

        /// <summary>
        /// Member storing CUIColumnInfo object for Market Watch Bulk deal Of NSE CM.
        /// </summary>
        private CUIColumnInfo m_objColumnInfoBulkDealEQReport;

        /// <summary>
        /// Member storing CUIColumnInfo object for Market watch Bulk deal Of NSE CM Online.
        /// </summary>
        private CUIColumnInfo m_objColumnInfoBulkDealOnline;

        /// <summary>
        /// up tick color
        /// </summary>
        private Color m_UpTickColor = Color.FromArgb(255, 192, 222, 255);
        /// <summary>
        /// down tick color
        /// </summary>
        private Color m_DownTickColor = Color.FromArgb(255, 255, 192, 255);
        /// <summary>
        /// alternating back color
        /// </summary>
        private Color m_RowBackColor = Color.FromArgb(255, 255, 255, 255);
        /// <summary>
        /// Back color of every other grid row, a light grey (235, 235, 235) against the white of
        /// m_RowBackColor, so adjacent rows can be told apart.
        /// </summary>
        private Color m_AlternatingBackColor = Color.FromArgb(255, 235, 235, 235);
        /// <summary>
        /// Default fore color for normal rows, opaque black.
        /// </summary>
        private Color m_RowForeColor = Color.FromArgb(255, 0, 0, 0);
        /// <summary>
        /// Fore color for alternating rows; it is the same black as m_RowForeColor, so alternating
        /// rows differ only in back color.
        /// </summary>
        private Color m_AlternatingForeColor = Color.FromArgb(255, 0, 0, 0);
        /// <summary>
        /// Starts equal to m_UpTickColor, (192, 222, 255); it keeps the up-tick color that was in
        /// effect before a visual settings change.
        /// </summary>
        private Color m_UpTickOldColor = Color.FromArgb(255, 192, 222, 255);
        /// <summary>
        /// Starts equal to m_DownTickColor, (255, 192, 255); it keeps the down-tick color that was
        /// in effect before a visual settings change.
        /// </summary>
        private Color m_DownTickOldColor = Color.FromArgb(255, 255, 192, 255);

        /// <summary>
        /// Flag Used for reducing chrun rate of the dataGridView.
        /// </summary>
        private bool m_bStartStopMWTracker;

        #endregion Private Data Members

        #region Protected Functions

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components such as the tool tip and context menu strip are owned
            // through this container; they are released only on an explicit Dispose, never from
            // the finalizer, where other managed objects may already be gone.
            if (disposing && components != null)
            {
                // Disposing the container disposes every component added to it, so these need no
                // separate Dispose calls here.
                components.Dispose();
            }
            // Runs on both the explicit-dispose and finalizer paths, after the designer components
            // are released, so the base form can tear down its own handles last.
            base.Dispose(disposing);
        }

        #endregion Protected Functions
    }
}
