/*
 * Builds the market watch window (heading box, toolbar panel, symbol search, a virtual owner-drawn
 * list and two context menus) and wires their events to handler methods.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_GeneralFeed;
using TickerPlant_UI;
using FennoRel;
namespace TickerPlant_UI
{
	/// <summary>
	/// Summary description for MarketWatch.
	/// </summary>
	public partial class CfrmMarketWatch : Form, IGeneralUIWindow
	{
	
	
		/// <summary>
		/// Layout is suspended on the form, panels and menus while children are added, then resumed
		/// at the end so docking isn't recomputed after each addition.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfrmMarketWatch));
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolstripMenuItemPortfolioSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScripPortfolio = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPredefinedPortfolio = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSavePortfolio = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemColumnSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemColumnProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSaveColumnProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSizeTofit = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSelectFields = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBar = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemVisualSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeading = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTopMostWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemColumnHearder = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSymbolSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTools = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemCut = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemCopy = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemPaste = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemBlankRow = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemZoomRow = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLinkUnlink = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSpreadDesc = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.m_MenuItemExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemChart = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemNormalChart = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemCompactChart = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemCustomChart = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemMWAlert = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemGetQuote = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemTimeSales = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMarketDepth = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCorpInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemNewsSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripPivotPointCalculatorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPriceToYield = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemBSEToNSE = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemBond = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuBondSenstivityView = new System.Windows.Forms.ToolStripMenuItem();
            this.m_TtoolStripMenuItemFAOScrip = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemNearMonth = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemNextMonth = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFarMonth = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemAllFutureScrips = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.m_TtoolStripMenuItemPuts = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemNearPutoptions = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemNextPutoptions = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFarPutoptions = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCallOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemNearCalloptions = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemNextCalloptions = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFarCalloptions = new System.Windows.Forms.ToolStripMenuItem();
            this.m_TtoolStripMenuItemAllOptions = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemNearAlloptions = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemNextAlloptions = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFarAlloptions = new System.Windows.Forms.ToolStripMenuItem();
            this.m_TtoolStripMenuItemPut = new System.Windows.Forms.ToolStripMenuItem();
            this.m_TtoolStripMenuItemCall = new System.Windows.Forms.ToolStripMenuItem();
            this.m_TtoolStripMenuItemAll = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSort = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSortDesc = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSortAsc = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.m_toolStripMenuItemNews = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemTopTPNews = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemTopDJNews = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemBulkDeal = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemBulkDealExchangeRepoted = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemOnlineBulkDeal = new System.Windows.Forms.ToolStripMenuItem();
            this.manageObjectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWithHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWithoutHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemBackColor = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFont = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMarketTrendColor = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemUpWardTrendColor = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemDownWardColor = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemUpwardTrendForeColor = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemDownwardTrendForeColor = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemForeColor = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemGrid = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ColorDialog = new System.Windows.Forms.ColorDialog();
            this.m_FontDialog = new System.Windows.Forms.FontDialog();
            this.m_ImageList = new System.Windows.Forms.ImageList(this.components);
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_TxtBoxHeading = new System.Windows.Forms.TextBox();
            this.m_ComboBoxProfiles = new FennoRel.CTickerPlantComboBox();
            this.m_objTimer = new System.Windows.Forms.Timer(this.components);
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelListView = new System.Windows.Forms.Panel();
            this.m_ListViewControl = new CListViewControl();
            this.m_PanelSymbolSearch = new System.Windows.Forms.Panel();
            this.m_objTickerPlantPanelSymblSearch = new FennoRel.CTickerPlantPanelSymblSearch();
            this.m_PanelItems = new System.Windows.Forms.Panel();
            this.m_ButtonDisplaySymbolBox = new System.Windows.Forms.Button();
            this.m_ButtonLinkUnlink = new FennoRel.CTickerPlantButton();
            this.m_buttonFontPositive = new System.Windows.Forms.Button();
            this.m_buttonFontNegative = new System.Windows.Forms.Button();
            this.m_buttonApply = new FennoRel.CTickerPlantButton();
            this.m_PanelHeading = new System.Windows.Forms.Panel();
            this.m_ProfileToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_ContextMenuColHeader = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemInsertColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ComboColName = new System.Windows.Forms.ToolStripComboBox();
            this.m_ToolStripTxtBoxColumnName = new System.Windows.Forms.ToolStripTextBox();
            this.m_ToolStripMenuItemDeleteColumn = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.m_PreDefinedCPMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemEquity = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemCommodity = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemDerivatives = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemForex = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemFIMMDA = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemECONIND = new System.Windows.Forms.ToolStripMenuItem();
            this.m_UserDefinedCPMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ToolStripMenuItemCol1 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCol2 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCol3 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCol4 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCol5 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCol6 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCol7 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCol8 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCol9 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCol10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.m_ToolStripMenuItemMore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.m_PanelListView.SuspendLayout();
            this.m_PanelSymbolSearch.SuspendLayout();
            this.m_PanelItems.SuspendLayout();
            this.m_PanelHeading.SuspendLayout();
            this.m_ContextMenuColHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolstripMenuItemPortfolioSetting,
            this.m_toolStripMenuItemColumnSetting,
            this.m_ToolStripMenuItemSelectFields,
            this.m_ToolStripMenuItemScrollBar,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemTools,
            this.toolStripSeparator6,
            this.m_MenuItemExcel,
            this.m_MenuItemChart,
            this.m_MenuItemCustomChart,
            this.m_MenuItemMWAlert,
            this.m_MenuItemGetQuote,
            this.m_MenuItemTimeSales,
            this.m_ToolStripMenuItemMarketDepth,
            this.m_ToolStripMenuItemCorpInfo,
            this.m_MenuItemNewsSettings,
            this.m_ToolStripPivotPointCalculatorMenuItem,
            this.m_ToolStripMenuItemPriceToYield,
            this.m_ToolStripMenuItemBSEToNSE,
            this.m_ToolStripMenuItemBond,
            this.toolStripMenuBondSenstivityView,
            this.m_TtoolStripMenuItemFAOScrip,
            this.m_ToolStripMenuItemOptions,
            this.m_ToolStripMenuItemSort,
            this.toolStripSeparator3,
            this.m_toolStripMenuItemNews,
            this.m_MenuItemBulkDeal,
            this.manageObjectToolStripMenuItem});
            this.m_ContextMenuStrip.Name = "contextMenuStrip1";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(200, 610);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolstripMenuItemPortfolioSetting
            // 
            this.m_ToolstripMenuItemPortfolioSetting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScripPortfolio,
            this.m_ToolStripMenuItemPredefinedPortfolio,
            this.m_ToolStripMenuItemSavePortfolio});
            this.m_ToolstripMenuItemPortfolioSetting.Name = "m_ToolstripMenuItemPortfolioSetting";
            this.m_ToolstripMenuItemPortfolioSetting.Size = new System.Drawing.Size(199, 22);
            this.m_ToolstripMenuItemPortfolioSetting.Text = "Portfolio Setting";
            // 
            // m_ToolStripMenuItemScripPortfolio
            // 
            this.m_ToolStripMenuItemScripPortfolio.Name = "m_ToolStripMenuItemScripPortfolio";
            this.m_ToolStripMenuItemScripPortfolio.Size = new System.Drawing.Size(237, 22);
            this.m_ToolStripMenuItemScripPortfolio.Text = "Scrip Portfolio";
            this.m_ToolStripMenuItemScripPortfolio.Click += new System.EventHandler(this.m_ToolStripMenuItemScripPortfolio_Click);
            // 
            // m_ToolStripMenuItemPredefinedPortfolio
            // 
            this.m_ToolStripMenuItemPredefinedPortfolio.Name = "m_ToolStripMenuItemPredefinedPortfolio";
            this.m_ToolStripMenuItemPredefinedPortfolio.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F12 | System.Windows.Forms.Keys.Shift)));
            this.m_ToolStripMenuItemPredefinedPortfolio.Size = new System.Drawing.Size(237, 22);
            this.m_ToolStripMenuItemPredefinedPortfolio.Text = "Predefined Portfolio";
            this.m_ToolStripMenuItemPredefinedPortfolio.Click += new System.EventHandler(this.m_ToolStripMenuItemPredefinedPortfolio_Click);
            // 
            // m_ToolStripMenuItemSavePortfolio
            // 
            this.m_ToolStripMenuItemSavePortfolio.Name = "m_ToolStripMenuItemSavePortfolio";
            this.m_ToolStripMenuItemSavePortfolio.Size = new System.Drawing.Size(237, 22);
            this.m_ToolStripMenuItemSavePortfolio.Text = "Save Portfolio";
            this.m_ToolStripMenuItemSavePortfolio.Click += new System.EventHandler(this.m_ToolStripMenuItemSavePortfolio_Click);
            // 
            // m_toolStripMenuItemColumnSetting
            // 
            this.m_toolStripMenuItemColumnSetting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemColumnProfile,
            this.m_ToolStripMenuItemSaveColumnProfile,
            this.m_ToolStripMenuItemSizeTofit});
            this.m_toolStripMenuItemColumnSetting.Name = "m_toolStripMenuItemColumnSetting";
            this.m_toolStripMenuItemColumnSetting.Size = new System.Drawing.Size(199, 22);
            this.m_toolStripMenuItemColumnSetting.Text = "Column Setting";
            // 
            // m_ToolStripMenuItemColumnProfile
            // 
            this.m_ToolStripMenuItemColumnProfile.Name = "m_ToolStripMenuItemColumnProfile";
            this.m_ToolStripMenuItemColumnProfile.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemColumnProfile.Text = "Column Profile";
            this.m_ToolStripMenuItemColumnProfile.Click += new System.EventHandler(this.m_ToolStripMenuItemColumnProfile_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemSaveColumnProfile.Text = "Save Column Profile";
            this.m_ToolStripMenuItemSaveColumnProfile.Click += new System.EventHandler(this.m_ToolStripMenuItemSaveColumnProfile_Click);
            // 
            // m_ToolStripMenuItemSizeTofit
            // 
            this.m_ToolStripMenuItemSizeTofit.Name = "m_ToolStripMenuItemSizeTofit";
            this.m_ToolStripMenuItemSizeTofit.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemSizeTofit.Text = "Size To Fit";
            this.m_ToolStripMenuItemSizeTofit.CheckedChanged += new System.EventHandler(this.m_objMenuItemSizeToFit_CheckedChanged);
            this.m_ToolStripMenuItemSizeTofit.Click += new System.EventHandler(this.m_ToolStripMenuItemSizeTofit_Click);
            // 
            // m_ToolStripMenuItemSelectFields
            // 
            this.m_ToolStripMenuItemSelectFields.Name = "m_ToolStripMenuItemSelectFields";
            this.m_ToolStripMenuItemSelectFields.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Control)));
            this.m_ToolStripMenuItemSelectFields.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemSelectFields.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectFields.Click += new System.EventHandler(this.m_ToolStripMenuItemSelectFields_Click);
            // 
            // m_ToolStripMenuItemScrollBar
            // 
            this.m_ToolStripMenuItemScrollBar.Checked = true;
            this.m_ToolStripMenuItemScrollBar.CheckOnClick = true;
            this.m_ToolStripMenuItemScrollBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemScrollBar.Name = "m_ToolStripMenuItemScrollBar";
            this.m_ToolStripMenuItemScrollBar.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemScrollBar.Text = "ScrollBars";
            this.m_ToolStripMenuItemScrollBar.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemScrollBar_CheckedChanged);
            // 
            // m_ToolStripMenuItemVisualSettings
            // 
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Alt)));
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
            this.m_ToolStripMenuItemVisualSettings.Click += new System.EventHandler(this.m_ToolStripMenuItemVisualSettings_Click);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemHeading,
            this.m_ToolStripMenuItemHeader,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemTopMostWindow,
            this.m_ToolStripMenuItemColumnHearder,
            this.m_ToolStripMenuItemSymbolSearch});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(169, 22);
            this.m_ToolStripMenuItemTitle.Text = "Title";
            this.m_ToolStripMenuItemTitle.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemTitle_CheckedChanged);
            // 
            // m_ToolStripMenuItemHeading
            // 
            this.m_ToolStripMenuItemHeading.Checked = true;
            this.m_ToolStripMenuItemHeading.CheckOnClick = true;
            this.m_ToolStripMenuItemHeading.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemHeading.Name = "m_ToolStripMenuItemHeading";
            this.m_ToolStripMenuItemHeading.Size = new System.Drawing.Size(169, 22);
            this.m_ToolStripMenuItemHeading.Text = "Label";
            this.m_ToolStripMenuItemHeading.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemHeading_CheckedChanged);
            // 
            // m_ToolStripMenuItemHeader
            // 
            this.m_ToolStripMenuItemHeader.Checked = true;
            this.m_ToolStripMenuItemHeader.CheckOnClick = true;
            this.m_ToolStripMenuItemHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemHeader.Name = "m_ToolStripMenuItemHeader";
            this.m_ToolStripMenuItemHeader.Size = new System.Drawing.Size(169, 22);
            this.m_ToolStripMenuItemHeader.Text = "Header";
            this.m_ToolStripMenuItemHeader.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemHeader_CheckedChanged);
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(169, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            this.m_ToolStripMenuItemFloat.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged);
            // 
            // m_ToolStripMenuItemTopMostWindow
            // 
            this.m_ToolStripMenuItemTopMostWindow.CheckOnClick = true;
            this.m_ToolStripMenuItemTopMostWindow.Name = "m_ToolStripMenuItemTopMostWindow";
            this.m_ToolStripMenuItemTopMostWindow.Size = new System.Drawing.Size(169, 22);
            this.m_ToolStripMenuItemTopMostWindow.Text = "TopMost Window";
            this.m_ToolStripMenuItemTopMostWindow.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemTopMostWindow_CheckedChanged);
            // 
            // m_ToolStripMenuItemColumnHearder
            // 
            this.m_ToolStripMenuItemColumnHearder.Checked = true;
            this.m_ToolStripMenuItemColumnHearder.CheckOnClick = true;
            this.m_ToolStripMenuItemColumnHearder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemColumnHearder.Name = "m_ToolStripMenuItemColumnHearder";
            this.m_ToolStripMenuItemColumnHearder.Size = new System.Drawing.Size(169, 22);
            this.m_ToolStripMenuItemColumnHearder.Text = "ColumnHeader";
            this.m_ToolStripMenuItemColumnHearder.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemColumnHearder_CheckedChanged);
            // 
            // m_ToolStripMenuItemSymbolSearch
            // 
            this.m_ToolStripMenuItemSymbolSearch.CheckOnClick = true;
            this.m_ToolStripMenuItemSymbolSearch.Name = "m_ToolStripMenuItemSymbolSearch";
            this.m_ToolStripMenuItemSymbolSearch.Size = new System.Drawing.Size(169, 22);
            this.m_ToolStripMenuItemSymbolSearch.Text = "Symbol Search";
            this.m_ToolStripMenuItemSymbolSearch.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemSymbolSearch_CheckedChanged);
            // 
            // m_ToolStripMenuItemTools
            // 
            this.m_ToolStripMenuItemTools.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MenuItemCut,
            this.m_MenuItemCopy,
            this.m_MenuItemPaste,
            this.m_MenuItemDelete,
            this.m_ToolStripMenuItemBlankRow,
            this.m_ToolStripMenuItemZoomRow,
            this.m_ToolStripMenuItemLinkUnlink,
            this.m_ToolStripMenuItemSpreadDesc});
            this.m_ToolStripMenuItemTools.Name = "m_ToolStripMenuItemTools";
            this.m_ToolStripMenuItemTools.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemTools.Text = "Tools";
            // 
            // m_MenuItemCut
            // 
            this.m_MenuItemCut.Name = "m_MenuItemCut";
            this.m_MenuItemCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control)));
            this.m_MenuItemCut.Size = new System.Drawing.Size(219, 22);
            this.m_MenuItemCut.Text = "Cut";
            this.m_MenuItemCut.Click += new System.EventHandler(this.m_MenuItemCut_Click);
            // 
            // m_MenuItemCopy
            // 
            this.m_MenuItemCopy.Name = "m_MenuItemCopy";
            this.m_MenuItemCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.C | System.Windows.Forms.Keys.Control)));
            this.m_MenuItemCopy.Size = new System.Drawing.Size(219, 22);
            this.m_MenuItemCopy.Text = "Copy";
            this.m_MenuItemCopy.Click += new System.EventHandler(this.m_MenuItemCopy_Click);
            // 
            // m_MenuItemPaste
            // 
            this.m_MenuItemPaste.Enabled = false;
            this.m_MenuItemPaste.Name = "m_MenuItemPaste";
            this.m_MenuItemPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control)));
            this.m_MenuItemPaste.Size = new System.Drawing.Size(219, 22);
            this.m_MenuItemPaste.Text = "Paste";
            this.m_MenuItemPaste.Click += new System.EventHandler(this.m_MenuItemPaste_Click);
            // 
            // m_MenuItemDelete
            // 
            this.m_MenuItemDelete.Name = "m_MenuItemDelete";
            this.m_MenuItemDelete.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.m_MenuItemDelete.Size = new System.Drawing.Size(219, 22);
            this.m_MenuItemDelete.Text = "Delete";
            this.m_MenuItemDelete.Click += new System.EventHandler(this.m_MenuItemDelete_Click);
            // 
            // m_ToolStripMenuItemBlankRow
            // 
            this.m_ToolStripMenuItemBlankRow.Name = "m_ToolStripMenuItemBlankRow";
            this.m_ToolStripMenuItemBlankRow.ShortcutKeys = System.Windows.Forms.Keys.Insert;
            this.m_ToolStripMenuItemBlankRow.Size = new System.Drawing.Size(219, 22);
            this.m_ToolStripMenuItemBlankRow.Text = "Insert Blank Row";
            this.m_ToolStripMenuItemBlankRow.Click += new System.EventHandler(this.m_ToolStripMenuItemBlankRow_Click);
            // 
            // m_ToolStripMenuItemZoomRow
            // 
            this.m_ToolStripMenuItemZoomRow.CheckOnClick = true;
            this.m_ToolStripMenuItemZoomRow.Name = "m_ToolStripMenuItemZoomRow";
            this.m_ToolStripMenuItemZoomRow.Size = new System.Drawing.Size(219, 22);
            this.m_ToolStripMenuItemZoomRow.Text = "Zoom Selected Row";
            this.m_ToolStripMenuItemZoomRow.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemZoommRow_CheckedChanged);
            // 
            // m_ToolStripMenuItemLinkUnlink
            // 
            this.m_ToolStripMenuItemLinkUnlink.Name = "m_ToolStripMenuItemLinkUnlink";
            this.m_ToolStripMenuItemLinkUnlink.Size = new System.Drawing.Size(219, 22);
            this.m_ToolStripMenuItemLinkUnlink.Text = "Link";
            this.m_ToolStripMenuItemLinkUnlink.Click += new System.EventHandler(this.m_ToolStripMenuItemLinkUnlink_Click);
            // 
            // m_ToolStripMenuItemSpreadDesc
            // 
            this.m_ToolStripMenuItemSpreadDesc.Enabled = false;
            this.m_ToolStripMenuItemSpreadDesc.Name = "m_ToolStripMenuItemSpreadDesc";
            this.m_ToolStripMenuItemSpreadDesc.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
            this.m_ToolStripMenuItemSpreadDesc.Size = new System.Drawing.Size(219, 22);
            this.m_ToolStripMenuItemSpreadDesc.Text = "Spread Watch";
            this.m_ToolStripMenuItemSpreadDesc.Click += new System.EventHandler(this.ShowSpreadConfig);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(196, 6);
            // 
            // m_MenuItemExcel
            // 
            this.m_MenuItemExcel.Image = global::TickerPlant_UI.Properties.Resources.excel;
            this.m_MenuItemExcel.Name = "m_MenuItemExcel";
            this.m_MenuItemExcel.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F2 | System.Windows.Forms.Keys.Alt)));
            this.m_MenuItemExcel.Size = new System.Drawing.Size(199, 22);
            this.m_MenuItemExcel.Text = "Export Excel";
            this.m_MenuItemExcel.Click += new System.EventHandler(this.m_MenuItemExcel_Click);
            // 
            // m_MenuItemChart
            // 
            this.m_MenuItemChart.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MenuItemNormalChart,
            this.m_MenuItemCompactChart});
            this.m_MenuItemChart.Image = ((System.Drawing.Image)(resources.GetObject("m_MenuItemChart.Image")));
            this.m_MenuItemChart.Name = "m_MenuItemChart";
            this.m_MenuItemChart.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.m_MenuItemChart.Size = new System.Drawing.Size(199, 22);
            this.m_MenuItemChart.Text = "Chart";
            this.m_MenuItemChart.Click += new System.EventHandler(this.m_MenuItemChart_Click);
            // 
            // m_MenuItemNormalChart
            // 
            this.m_MenuItemNormalChart.Name = "m_MenuItemNormalChart";
            this.m_MenuItemNormalChart.Size = new System.Drawing.Size(155, 22);
            this.m_MenuItemNormalChart.Text = "Normal Chart";
            this.m_MenuItemNormalChart.Visible = false;
            this.m_MenuItemNormalChart.Click += new System.EventHandler(this.m_MenuItemNormalChart_Click);
            // 
            // m_MenuItemCompactChart
            // 
            this.m_MenuItemCompactChart.Name = "m_MenuItemCompactChart";
            this.m_MenuItemCompactChart.Size = new System.Drawing.Size(155, 22);
            this.m_MenuItemCompactChart.Text = "Compact Chart";
            this.m_MenuItemCompactChart.Visible = false;
            this.m_MenuItemCompactChart.Click += new System.EventHandler(this.m_MenuItemCompactChart_Click);
            // 
            // m_MenuItemCustomChart
            // 
            this.m_MenuItemCustomChart.Enabled = false;
            this.m_MenuItemCustomChart.Name = "m_MenuItemCustomChart";
            this.m_MenuItemCustomChart.Size = new System.Drawing.Size(199, 22);
            this.m_MenuItemCustomChart.Text = "Custom Chart";
            this.m_MenuItemCustomChart.Click += new System.EventHandler(this.m_MenuItemCustomChart_Click);
            // 
            // m_MenuItemMWAlert
            // 
            this.m_MenuItemMWAlert.Image = ((System.Drawing.Image)(resources.GetObject("m_MenuItemMWAlert.Image")));
            this.m_MenuItemMWAlert.Name = "m_MenuItemMWAlert";
            this.m_MenuItemMWAlert.Size = new System.Drawing.Size(199, 22);
            this.m_MenuItemMWAlert.Text = "Alert";
            this.m_MenuItemMWAlert.Click += new System.EventHandler(this.m_MenuItemMWAlert_Click);
            // 
            // m_MenuItemGetQuote
            // 
            this.m_MenuItemGetQuote.Enabled = false;
            this.m_MenuItemGetQuote.Image = global::TickerPlant_UI.Properties.Resources.get_quote1;
            this.m_MenuItemGetQuote.Name = "m_MenuItemGetQuote";
            this.m_MenuItemGetQuote.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Alt)));
            this.m_MenuItemGetQuote.Size = new System.Drawing.Size(199, 22);
            this.m_MenuItemGetQuote.Text = "Get Quote";
            this.m_MenuItemGetQuote.Click += new System.EventHandler(this.m_MenuItemGetQuote_Click);
            // 
            // m_MenuItemTimeSales
            // 
            this.m_MenuItemTimeSales.Image = ((System.Drawing.Image)(resources.GetObject("m_MenuItemTimeSales.Image")));
            this.m_MenuItemTimeSales.Name = "m_MenuItemTimeSales";
            this.m_MenuItemTimeSales.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.m_MenuItemTimeSales.Size = new System.Drawing.Size(199, 22);
            this.m_MenuItemTimeSales.Text = "Time && Sales";
            this.m_MenuItemTimeSales.Click += new System.EventHandler(this.m_MenuItemTimeSales_Click);
            // 
            // m_ToolStripMenuItemMarketDepth
            // 
            this.m_ToolStripMenuItemMarketDepth.Image = ((System.Drawing.Image)(resources.GetObject("m_ToolStripMenuItemMarketDepth.Image")));
            this.m_ToolStripMenuItemMarketDepth.Name = "m_ToolStripMenuItemMarketDepth";
            this.m_ToolStripMenuItemMarketDepth.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.m_ToolStripMenuItemMarketDepth.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemMarketDepth.Text = "Market Depth";
            this.m_ToolStripMenuItemMarketDepth.Click += new System.EventHandler(this.m_ToolStripMenuItemMarketDepth_Click);
            // 
            // m_ToolStripMenuItemCorpInfo
            // 
            this.m_ToolStripMenuItemCorpInfo.Image = global::TickerPlant_UI.Properties.Resources.ci1;
            this.m_ToolStripMenuItemCorpInfo.Name = "m_ToolStripMenuItemCorpInfo";
            this.m_ToolStripMenuItemCorpInfo.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemCorpInfo.Text = "Corporate Info";
            this.m_ToolStripMenuItemCorpInfo.Click += new System.EventHandler(this.m_ToolStripMenuItemCorpInfo_Click);
            // 
            // m_MenuItemNewsSettings
            // 
            this.m_MenuItemNewsSettings.Name = "m_MenuItemNewsSettings";
            this.m_MenuItemNewsSettings.Size = new System.Drawing.Size(199, 22);
            this.m_MenuItemNewsSettings.Text = "News Headline Filter";
            this.m_MenuItemNewsSettings.Click += new System.EventHandler(this.m_MenuItemNewsSettings_Click);
            // 
            // m_ToolStripPivotPointCalculatorMenuItem
            // 
            this.m_ToolStripPivotPointCalculatorMenuItem.Enabled = false;
            this.m_ToolStripPivotPointCalculatorMenuItem.Name = "m_ToolStripPivotPointCalculatorMenuItem";
            this.m_ToolStripPivotPointCalculatorMenuItem.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripPivotPointCalculatorMenuItem.Text = "Pivot Point Calculator";
            this.m_ToolStripPivotPointCalculatorMenuItem.Click += new System.EventHandler(this.m_ToolStripPivotCalculatorMenuItem_Click);
            // 
            // m_ToolStripMenuItemPriceToYield
            // 
            this.m_ToolStripMenuItemPriceToYield.Name = "m_ToolStripMenuItemPriceToYield";
            this.m_ToolStripMenuItemPriceToYield.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemPriceToYield.Text = "Price/Yield";
            this.m_ToolStripMenuItemPriceToYield.Click += new System.EventHandler(this.m_ToolStripMenuItemPriceToYield_Click);
            // 
            // m_ToolStripMenuItemBSEToNSE
            // 
            this.m_ToolStripMenuItemBSEToNSE.Name = "m_ToolStripMenuItemBSEToNSE";
            this.m_ToolStripMenuItemBSEToNSE.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemBSEToNSE.Text = "BSE/NSE/MCX-SX";
            this.m_ToolStripMenuItemBSEToNSE.Click += new System.EventHandler(this.m_ToolStripMenuItemBSEToNSE_Click);
            // 
            // m_ToolStripMenuItemBond
            // 
            this.m_ToolStripMenuItemBond.Name = "m_ToolStripMenuItemBond";
            this.m_ToolStripMenuItemBond.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemBond.Text = "Bonds";
            this.m_ToolStripMenuItemBond.Click += new System.EventHandler(this.m_ToolStripMenuItemBond_Click);
            // 
            // toolStripMenuBondSenstivityView
            // 
            this.toolStripMenuBondSenstivityView.Name = "toolStripMenuBondSenstivityView";
            this.toolStripMenuBondSenstivityView.Size = new System.Drawing.Size(199, 22);
            this.toolStripMenuBondSenstivityView.Text = "Bond Sensitivity View";
            this.toolStripMenuBondSenstivityView.Click += new System.EventHandler(this.toolStripMenuBondSenstivityView_Click);
            // 
            // m_TtoolStripMenuItemFAOScrip
            // 
            this.m_TtoolStripMenuItemFAOScrip.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemNearMonth,
            this.m_ToolStripMenuItemNextMonth,
            this.m_ToolStripMenuItemFarMonth,
            this.m_ToolStripMenuItemAllFutureScrips});
            this.m_TtoolStripMenuItemFAOScrip.Name = "m_TtoolStripMenuItemFAOScrip";
            this.m_TtoolStripMenuItemFAOScrip.Size = new System.Drawing.Size(199, 22);
            this.m_TtoolStripMenuItemFAOScrip.Text = "Futures";
            // 
            // m_ToolStripMenuItemNearMonth
            // 
            this.m_ToolStripMenuItemNearMonth.Name = "m_ToolStripMenuItemNearMonth";
            this.m_ToolStripMenuItemNearMonth.Size = new System.Drawing.Size(104, 22);
            this.m_ToolStripMenuItemNearMonth.Text = "NEAR";
            this.m_ToolStripMenuItemNearMonth.Click += new System.EventHandler(this.m_ToolStripMenuItemNearMonth_Click);
            // 
            // m_ToolStripMenuItemNextMonth
            // 
            this.m_ToolStripMenuItemNextMonth.Name = "m_ToolStripMenuItemNextMonth";
            this.m_ToolStripMenuItemNextMonth.Size = new System.Drawing.Size(104, 22);
            this.m_ToolStripMenuItemNextMonth.Text = "NEXT";
            this.m_ToolStripMenuItemNextMonth.Click += new System.EventHandler(this.m_ToolStripMenuItemNextMonth_Click);
            // 
            // m_ToolStripMenuItemFarMonth
            // 
            this.m_ToolStripMenuItemFarMonth.Name = "m_ToolStripMenuItemFarMonth";
            this.m_ToolStripMenuItemFarMonth.Size = new System.Drawing.Size(104, 22);
            this.m_ToolStripMenuItemFarMonth.Text = "FAR";
            this.m_ToolStripMenuItemFarMonth.Click += new System.EventHandler(this.m_ToolStripMenuItemFarMonth_Click);
            // 
            // m_ToolStripMenuItemAllFutureScrips
            // 
            this.m_ToolStripMenuItemAllFutureScrips.Name = "m_ToolStripMenuItemAllFutureScrips";
            this.m_ToolStripMenuItemAllFutureScrips.Size = new System.Drawing.Size(104, 22);
            this.m_ToolStripMenuItemAllFutureScrips.Text = "ALL";
            this.m_ToolStripMenuItemAllFutureScrips.Click += new System.EventHandler(this.m_ToolStripMenuItemAllFutureScrips_Click);
            // 
            // m_ToolStripMenuItemOptions
            // 
            this.m_ToolStripMenuItemOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_TtoolStripMenuItemPuts,
            this.m_ToolStripMenuItemCallOptions,
            this.m_TtoolStripMenuItemAllOptions,
            this.m_TtoolStripMenuItemPut,
            this.m_TtoolStripMenuItemCall,
            this.m_TtoolStripMenuItemAll});
            this.m_ToolStripMenuItemOptions.Name = "m_ToolStripMenuItemOptions";
            this.m_ToolStripMenuItemOptions.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemOptions.Text = "Option  Quote";
            // 
            // m_TtoolStripMenuItemPuts
            // 
            this.m_TtoolStripMenuItemPuts.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemNearPutoptions,
            this.m_ToolStripMenuItemNextPutoptions,
            this.m_ToolStripMenuItemFarPutoptions});
            this.m_TtoolStripMenuItemPuts.Name = "m_TtoolStripMenuItemPuts";
            this.m_TtoolStripMenuItemPuts.Size = new System.Drawing.Size(152, 22);
            this.m_TtoolStripMenuItemPuts.Text = "Put";
            // 
            // m_ToolStripMenuItemNearPutoptions
            // 
            this.m_ToolStripMenuItemNearPutoptions.Name = "m_ToolStripMenuItemNearPutoptions";
            this.m_ToolStripMenuItemNearPutoptions.Size = new System.Drawing.Size(104, 22);
            this.m_ToolStripMenuItemNearPutoptions.Text = "NEAR";
            this.m_ToolStripMenuItemNearPutoptions.Click += new System.EventHandler(this.m_ToolStripMenuItemNearPutoptions_Click);
            // 
            // m_ToolStripMenuItemNextPutoptions
            // 
            this.m_ToolStripMenuItemNextPutoptions.Name = "m_ToolStripMenuItemNextPutoptions";
            this.m_ToolStripMenuItemNextPutoptions.Size = new System.Drawing.Size(104, 22);
            this.m_ToolStripMenuItemNextPutoptions.Text = "NEXT";
            this.m_ToolStripMenuItemNextPutoptions.Click += new System.EventHandler(this.m_ToolStripMenuItemNextPutoptions_Click);
            // 
            // m_ToolStripMenuItemFarPutoptions
            // 
            this.m_ToolStripMenuItemFarPutoptions.Name = "m_ToolStripMenuItemFarPutoptions";
            this.m_ToolStripMenuItemFarPutoptions.Size = new System.Drawing.Size(104, 22);
            this.m_ToolStripMenuItemFarPutoptions.Text = "FAR";
            this.m_ToolStripMenuItemFarPutoptions.Click += new System.EventHandler(this.m_ToolStripMenuItemFarPutoptions_Click);
            // 
            // m_ToolStripMenuItemCallOptions
            // 
            this.m_ToolStripMenuItemCallOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemNearCalloptions,
            this.m_ToolStripMenuItemNextCalloptions,
            this.m_ToolStripMenuItemFarCalloptions});
            this.m_ToolStripMenuItemCallOptions.Name = "m_ToolStripMenuItemCallOptions";
            this.m_ToolStripMenuItemCallOptions.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemCallOptions.Text = "Call";
            // 
            // m_ToolStripMenuItemNearCalloptions
            // 
            this.m_ToolStripMenuItemNearCalloptions.Name = "m_ToolStripMenuItemNearCalloptions";
            this.m_ToolStripMenuItemNearCalloptions.Size = new System.Drawing.Size(104, 22);
            this.m_ToolStripMenuItemNearCalloptions.Text = "NEAR";
            this.m_ToolStripMenuItemNearCalloptions.Click += new System.EventHandler(this.m_ToolStripMenuItemNearCalloptions_Click);
            // 
            // m_ToolStripMenuItemNextCalloptions
            // 
            this.m_ToolStripMenuItemNextCalloptions.Name = "m_ToolStripMenuItemNextCalloptions";
            this.m_ToolStripMenuItemNextCalloptions.Size = new System.Drawing.Size(104, 22);
            this.m_ToolStripMenuItemNextCalloptions.Text = "NEXT";
            this.m_ToolStripMenuItemNextCalloptions.Click += new System.EventHandler(this.m_ToolStripMenuItemNextCalloptions_Click);
            // 
            // m_ToolStripMenuItemFarCalloptions
            // 
            this.m_ToolStripMenuItemFarCalloptions.Name = "m_ToolStripMenuItemFarCalloptions";
            this.m_ToolStripMenuItemFarCalloptions.Size = new System.Drawing.Size(104, 22);
            this.m_ToolStripMenuItemFarCalloptions.Text = "FAR";
            this.m_ToolStripMenuItemFarCalloptions.Click += new System.EventHandler(this.m_ToolStripMenuItemFarCalloptions_Click);
            // 
            // m_TtoolStripMenuItemAllOptions
            // 
            this.m_TtoolStripMenuItemAllOptions.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemNearAlloptions,
            this.m_ToolStripMenuItemNextAlloptions,
            this.m_ToolStripMenuItemFarAlloptions});
            this.m_TtoolStripMenuItemAllOptions.Name = "m_TtoolStripMenuItemAllOptions";
            this.m_TtoolStripMenuItemAllOptions.Size = new System.Drawing.Size(152, 22);
            this.m_TtoolStripMenuItemAllOptions.Text = "All";
            // 
            // m_ToolStripMenuItemNearAlloptions
            // 
            this.m_ToolStripMenuItemNearAlloptions.Name = "m_ToolStripMenuItemNearAlloptions";
            this.m_ToolStripMenuItemNearAlloptions.Size = new System.Drawing.Size(104, 22);
            this.m_ToolStripMenuItemNearAlloptions.Text = "NEAR";
            this.m_ToolStripMenuItemNearAlloptions.Click += new System.EventHandler(this.m_ToolStripMenuItemNearAlloptions_Click);
            // 
            // m_ToolStripMenuItemNextAlloptions
            // 
            this.m_ToolStripMenuItemNextAlloptions.Name = "m_ToolStripMenuItemNextAlloptions";
            this.m_ToolStripMenuItemNextAlloptions.Size = new System.Drawing.Size(104, 22);
            this.m_ToolStripMenuItemNextAlloptions.Text = "NEXT";
            this.m_ToolStripMenuItemNextAlloptions.Click += new System.EventHandler(this.m_ToolStripMenuItemNextAlloptions_Click);
            // 
            // m_ToolStripMenuItemFarAlloptions
            // 
            this.m_ToolStripMenuItemFarAlloptions.Name = "m_ToolStripMenuItemFarAlloptions";
            this.m_ToolStripMenuItemFarAlloptions.Size = new System.Drawing.Size(104, 22);
            this.m_ToolStripMenuItemFarAlloptions.Text = "FAR";
            this.m_ToolStripMenuItemFarAlloptions.Click += new System.EventHandler(this.m_ToolStripMenuItemFarAlloptions_Click);
            // 
            // m_TtoolStripMenuItemPut
            // 
            this.m_TtoolStripMenuItemPut.Name = "m_TtoolStripMenuItemPut";
            this.m_TtoolStripMenuItemPut.Size = new System.Drawing.Size(152, 22);
            this.m_TtoolStripMenuItemPut.Text = "Put";
            this.m_TtoolStripMenuItemPut.Click += new System.EventHandler(this.m_TtoolStripMenuItemPut_Click);
            // 
            // m_TtoolStripMenuItemCall
            // 
            this.m_TtoolStripMenuItemCall.Name = "m_TtoolStripMenuItemCall";
            this.m_TtoolStripMenuItemCall.Size = new System.Drawing.Size(152, 22);
            this.m_TtoolStripMenuItemCall.Text = "Call";
            this.m_TtoolStripMenuItemCall.Click += new System.EventHandler(this.m_TtoolStripMenuItemCall_Click);
            // 
            // m_TtoolStripMenuItemAll
            // 
            this.m_TtoolStripMenuItemAll.Name = "m_TtoolStripMenuItemAll";
            this.m_TtoolStripMenuItemAll.Size = new System.Drawing.Size(152, 22);
            this.m_TtoolStripMenuItemAll.Text = "All";
            this.m_TtoolStripMenuItemAll.Click += new System.EventHandler(this.m_TtoolStripMenuItemAll_Click);
            // 
            // m_ToolStripMenuItemSort
            // 
            this.m_ToolStripMenuItemSort.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemSortDesc,
            this.m_ToolStripMenuItemSortAsc});
            this.m_ToolStripMenuItemSort.Name = "m_ToolStripMenuItemSort";
            this.m_ToolStripMenuItemSort.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemSort.Text = "Auto Sort";
            // 
            // m_ToolStripMenuItemSortDesc
            // 
            this.m_ToolStripMenuItemSortDesc.CheckOnClick = true;
            this.m_ToolStripMenuItemSortDesc.Name = "m_ToolStripMenuItemSortDesc";
            this.m_ToolStripMenuItemSortDesc.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemSortDesc.Text = "Descending";
            this.m_ToolStripMenuItemSortDesc.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemSortDesc_CheckedChanged);
            // 
            // m_ToolStripMenuItemSortAsc
            // 
            this.m_ToolStripMenuItemSortAsc.CheckOnClick = true;
            this.m_ToolStripMenuItemSortAsc.Name = "m_ToolStripMenuItemSortAsc";
            this.m_ToolStripMenuItemSortAsc.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemSortAsc.Text = "Ascending";
            this.m_ToolStripMenuItemSortAsc.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemSortAsc_CheckedChanged);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(196, 6);
            // 
            // m_toolStripMenuItemNews
            // 
            this.m_toolStripMenuItemNews.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_toolStripMenuItemTopTPNews,
            this.m_toolStripMenuItemTopDJNews});
            this.m_toolStripMenuItemNews.Image = global::TickerPlant_UI.Properties.Resources.news;
            this.m_toolStripMenuItemNews.Name = "m_toolStripMenuItemNews";
            this.m_toolStripMenuItemNews.Size = new System.Drawing.Size(199, 22);
            this.m_toolStripMenuItemNews.Text = "News";
            this.m_toolStripMenuItemNews.Click += new System.EventHandler(this.m_toolStripMenuItemNews_Click);
            // 
            // m_toolStripMenuItemTopTPNews
            // 
            this.m_toolStripMenuItemTopTPNews.Name = "m_toolStripMenuItemTopTPNews";
            this.m_toolStripMenuItemTopTPNews.Size = new System.Drawing.Size(128, 22);
            this.m_toolStripMenuItemTopTPNews.Text = "TNS News";
            this.m_toolStripMenuItemTopTPNews.Click += new System.EventHandler(this.m_toolStripMenuItemTopTPNews_Click);
            // 
            // m_toolStripMenuItemTopDJNews
            // 
            this.m_toolStripMenuItemTopDJNews.Name = "m_toolStripMenuItemTopDJNews";
            this.m_toolStripMenuItemTopDJNews.Size = new System.Drawing.Size(128, 22);
            this.m_toolStripMenuItemTopDJNews.Text = "DJ News";
            this.m_toolStripMenuItemTopDJNews.Click += new System.EventHandler(this.m_toolStripMenuItemTopDJNews_Click);
            // 
            // m_MenuItemBulkDeal
            // 
            this.m_MenuItemBulkDeal.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MenuItemBulkDealExchangeRepoted,
            this.m_MenuItemOnlineBulkDeal});
            this.m_MenuItemBulkDeal.Name = "m_MenuItemBulkDeal";
            this.m_MenuItemBulkDeal.Size = new System.Drawing.Size(199, 22);
            this.m_MenuItemBulkDeal.Text = "Bulk Deals";
            this.m_MenuItemBulkDeal.Click += new System.EventHandler(this.m_MenuItemBulkDeal_Click);
            // 
            // m_MenuItemBulkDealExchangeRepoted
            // 
            this.m_MenuItemBulkDealExchangeRepoted.Name = "m_MenuItemBulkDealExchangeRepoted";
            this.m_MenuItemBulkDealExchangeRepoted.Size = new System.Drawing.Size(139, 22);
            this.m_MenuItemBulkDealExchangeRepoted.Text = "Exch. Report";
            this.m_MenuItemBulkDealExchangeRepoted.Click += new System.EventHandler(this.m_MenuItemBulkDealExchangeRepoted_Click);
            // 
            // m_MenuItemOnlineBulkDeal
            // 
            this.m_MenuItemOnlineBulkDeal.Name = "m_MenuItemOnlineBulkDeal";
            this.m_MenuItemOnlineBulkDeal.Size = new System.Drawing.Size(139, 22);
            this.m_MenuItemOnlineBulkDeal.Text = "Online";
            this.m_MenuItemOnlineBulkDeal.Click += new System.EventHandler(this.m_MenuItemOnlineBulkDeal_Click_1);
            // 
            // manageObjectToolStripMenuItem
            // 
            this.manageObjectToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.manageObjectToolStripMenuItem.Name = "manageObjectToolStripMenuItem";
            this.manageObjectToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
            this.manageObjectToolStripMenuItem.Text = "Manage Object";
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(140, 22);
            this.m_ToolStripMenuItemCopyObject.Text = "Copy Object";
            this.m_ToolStripMenuItemCopyObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCopyObject_Click);
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(140, 22);
            this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
            this.m_ToolStripMenuItemCutObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCutObject_Click);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemWindowOption.Text = "Window Option";
            this.m_ToolStripMenuItemWindowOption.Visible = false;
            // 
            // m_ToolStripMenuItemMaximize
            // 
            this.m_ToolStripMenuItemMaximize.Name = "m_ToolStripMenuItemMaximize";
            this.m_ToolStripMenuItemMaximize.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemMaximize.Text = "Maximize";
            this.m_ToolStripMenuItemMaximize.Click += new System.EventHandler(this.m_ToolStripMenuItemMaximize_Click);
            // 
            // m_ToolStripMenuItemRestore
            // 
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemRestore.Text = "Restore";
            this.m_ToolStripMenuItemRestore.Click += new System.EventHandler(this.m_ToolStripMenuItemRestore_Click);
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            this.m_ToolStripMenuItemMinimize.Click += new System.EventHandler(this.m_ToolStripMenuItemMinimize_Click);
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemClose.Text = "Close";
            this.m_ToolStripMenuItemClose.Click += new System.EventHandler(this.m_ToolStripMenuItemClose_Click);
            // 
            // m_ToolStripMenuItemWithHeader
            // 
            this.m_ToolStripMenuItemWithHeader.Name = "m_ToolStripMenuItemWithHeader";
            this.m_ToolStripMenuItemWithHeader.Size = new System.Drawing.Size(179, 22);
            this.m_ToolStripMenuItemWithHeader.Text = "With Col Header";
            this.m_ToolStripMenuItemWithHeader.Click += new System.EventHandler(this.m_ToolStripMenuItemWithHeader_Click);
            // 
            // m_ToolStripMenuItemWithoutHeader
            // 
            this.m_ToolStripMenuItemWithoutHeader.Name = "m_ToolStripMenuItemWithoutHeader";
            this.m_ToolStripMenuItemWithoutHeader.Size = new System.Drawing.Size(179, 22);
            this.m_ToolStripMenuItemWithoutHeader.Text = "Without Col Header";
            this.m_ToolStripMenuItemWithoutHeader.Click += new System.EventHandler(this.m_ToolStripMenuItemWithoutHeader_Click);
            // 
            // m_ToolStripMenuItemBackColor
            // 
            this.m_ToolStripMenuItemBackColor.Enabled = false;
            this.m_ToolStripMenuItemBackColor.Name = "m_ToolStripMenuItemBackColor";
            this.m_ToolStripMenuItemBackColor.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemBackColor.Text = "BackColor";
            // 
            // m_ToolStripMenuItemFont
            // 
            this.m_ToolStripMenuItemFont.Enabled = false;
            this.m_ToolStripMenuItemFont.Name = "m_ToolStripMenuItemFont";
            this.m_ToolStripMenuItemFont.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemFont.Text = "Font";
            // 
            // m_ToolStripMenuItemMarketTrendColor
            // 
            this.m_ToolStripMenuItemMarketTrendColor.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemUpWardTrendColor,
            this.m_ToolStripMenuItemDownWardColor,
            this.m_ToolStripMenuItemUpwardTrendForeColor,
            this.m_ToolStripMenuItemDownwardTrendForeColor});
            this.m_ToolStripMenuItemMarketTrendColor.Enabled = false;
            this.m_ToolStripMenuItemMarketTrendColor.Name = "m_ToolStripMenuItemMarketTrendColor";
            this.m_ToolStripMenuItemMarketTrendColor.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemMarketTrendColor.Text = "MarketTrendColor";
            // 
            // m_ToolStripMenuItemUpWardTrendColor
            // 
            this.m_ToolStripMenuItemUpWardTrendColor.Name = "m_ToolStripMenuItemUpWardTrendColor";
            this.m_ToolStripMenuItemUpWardTrendColor.Size = new System.Drawing.Size(218, 22);
            this.m_ToolStripMenuItemUpWardTrendColor.Text = "UpWardTrendBackColor";
            // 
            // m_ToolStripMenuItemDownWardColor
            // 
            this.m_ToolStripMenuItemDownWardColor.Name = "m_ToolStripMenuItemDownWardColor";
            this.m_ToolStripMenuItemDownWardColor.Size = new System.Drawing.Size(218, 22);
            this.m_ToolStripMenuItemDownWardColor.Text = "DownWardTrendBackColor";
            // 
            // m_ToolStripMenuItemUpwardTrendForeColor
            // 
            this.m_ToolStripMenuItemUpwardTrendForeColor.Name = "m_ToolStripMenuItemUpwardTrendForeColor";
            this.m_ToolStripMenuItemUpwardTrendForeColor.Size = new System.Drawing.Size(218, 22);
            this.m_ToolStripMenuItemUpwardTrendForeColor.Text = "UpwardTrendForeColor";
            // 
            // m_ToolStripMenuItemDownwardTrendForeColor
            // 
            this.m_ToolStripMenuItemDownwardTrendForeColor.Name = "m_ToolStripMenuItemDownwardTrendForeColor";
            this.m_ToolStripMenuItemDownwardTrendForeColor.Size = new System.Drawing.Size(218, 22);
            this.m_ToolStripMenuItemDownwardTrendForeColor.Text = "DownwardTrendForeColor";
            // 
            // m_ToolStripMenuItemForeColor
            // 
            this.m_ToolStripMenuItemForeColor.Enabled = false;
            this.m_ToolStripMenuItemForeColor.Name = "m_ToolStripMenuItemForeColor";
            this.m_ToolStripMenuItemForeColor.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemForeColor.Text = "ForeColor";
            // 
            // m_ToolStripMenuItemGrid
            // 
            this.m_ToolStripMenuItemGrid.Enabled = false;
            this.m_ToolStripMenuItemGrid.Name = "m_ToolStripMenuItemGrid";
            this.m_ToolStripMenuItemGrid.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemGrid.Text = "Grid";
            this.m_ToolStripMenuItemGrid.Click += new System.EventHandler(this.m_ToolStripMenuItemGrid_Click);
            // 
            // m_ImageList
            // 
            this.m_ImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.m_ImageList.ImageSize = new System.Drawing.Size(16, 10);
            this.m_ImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // m_ToolTip
            // 
            this.m_ToolTip.OwnerDraw = true;
            // 
            // m_TxtBoxHeading
            // 
            this.m_TxtBoxHeading.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxHeading.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxHeading.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxHeading.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxHeading.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_TxtBoxHeading.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxHeading.MaxLength = 30;
            this.m_TxtBoxHeading.Name = "m_TxtBoxHeading";
            this.m_TxtBoxHeading.Size = new System.Drawing.Size(992, 27);
            this.m_TxtBoxHeading.TabIndex = 0;
            this.m_TxtBoxHeading.Text = "MARKETWATCH ";
            this.m_TxtBoxHeading.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_ProfileToolTip.SetToolTip(this.m_TxtBoxHeading, "Edit MarketWatch Heading Here");
            this.m_TxtBoxHeading.TextChanged += new System.EventHandler(this.m_TxtBoxHeading_TextChanged);
            this.m_TxtBoxHeading.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxHeading_KeyDown);
            this.m_TxtBoxHeading.LostFocus += new System.EventHandler(this.m_TxtBoxHeading_LostFocus);
            this.m_TxtBoxHeading.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxHeading_MouseDown);
            // 
            // m_ComboBoxProfiles
            // 
            this.m_ComboBoxProfiles.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.m_ComboBoxProfiles.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_ComboBoxProfiles.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboBoxProfiles.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxProfiles.FormattingEnabled = true;
            this.m_ComboBoxProfiles.Location = new System.Drawing.Point(93, 6);
            this.m_ComboBoxProfiles.Name = "m_ComboBoxProfiles";
            this.m_ComboBoxProfiles.Size = new System.Drawing.Size(183, 21);
            this.m_ComboBoxProfiles.TabIndex = 3;
            this.m_ProfileToolTip.SetToolTip(this.m_ComboBoxProfiles, "Select Portfolio");
            this.m_ComboBoxProfiles.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxProfiles_SelectedIndexChanged);
            this.m_ComboBoxProfiles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ComboBoxProfiles_KeyDown);
            this.m_ComboBoxProfiles.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_ComboBoxProfiles_KeyPress);
            this.m_ComboBoxProfiles.MouseEnter += new System.EventHandler(this.m_ComboBoxProfiles_MouseEnter);
            this.m_ComboBoxProfiles.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_ComboBoxProfiles_MouseUp);
            // 
            // m_objTimer
            // 
            this.m_objTimer.Tick += new System.EventHandler(this.m_objTimer_Tick);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.BackColor = System.Drawing.SystemColors.Control;
            this.m_PanelBody.ContextMenuStrip = this.m_ContextMenuStrip;
            this.m_PanelBody.Controls.Add(this.m_PanelListView);
            this.m_PanelBody.Controls.Add(this.m_PanelSymbolSearch);
            this.m_PanelBody.Controls.Add(this.m_PanelItems);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 23);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(992, 500);
            this.m_PanelBody.TabIndex = 5;
            this.m_PanelBody.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PanelHeader_Paint);
            this.m_PanelBody.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_PanelListView
            // 
            this.m_PanelListView.Controls.Add(this.m_ListViewControl);
            this.m_PanelListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelListView.Location = new System.Drawing.Point(0, 53);
            this.m_PanelListView.Name = "m_PanelListView";
            this.m_PanelListView.Size = new System.Drawing.Size(992, 447);
            this.m_PanelListView.TabIndex = 6;
            // 
            // m_ListViewControl
            // 
            this.m_ListViewControl.AllowColumnReorder = true;
            this.m_ListViewControl.AllowDrop = true;
            this.m_ListViewControl.AllowReorder = true;
            this.m_ListViewControl.AllowRowReorder = true;
            this.m_ListViewControl.BackColor = System.Drawing.Color.Black;
            this.m_ListViewControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ListViewControl.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ListViewControl.ForeColor = System.Drawing.Color.White;
            this.m_ListViewControl.FullRowSelect = true;
            this.m_ListViewControl.GridLines = true;
            this.m_ListViewControl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.m_ListViewControl.Location = new System.Drawing.Point(0, 0);
            this.m_ListViewControl.MultiSelect = false;
            this.m_ListViewControl.Name = "m_ListViewControl";
            this.m_ListViewControl.OwnerDraw = true;
            this.m_ListViewControl.Size = new System.Drawing.Size(992, 447);
            this.m_ListViewControl.SmallImageList = this.m_ImageList;
            this.m_ListViewControl.SortedColumn = -1;
            this.m_ListViewControl.TabIndex = 0;
            this.m_ListViewControl.UseCompatibleStateImageBehavior = false;
            this.m_ListViewControl.View = System.Windows.Forms.View.Details;
            this.m_ListViewControl.VirtualMode = true;
            this.m_ListViewControl.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.m_ListViewControl_ColumnClick);
            this.m_ListViewControl.ColumnReordered += new System.Windows.Forms.ColumnReorderedEventHandler(this.m_ListViewControl_ColumnReordered);
            this.m_ListViewControl.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.m_ListViewControl_ColumnWidthChanged);
            this.m_ListViewControl.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.m_ListViewControl_ColumnWidthChanging);
            this.m_ListViewControl.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.m_ListViewControl_DrawColumnHeader);
            this.m_ListViewControl.DrawItem += new System.Windows.Forms.DrawListViewItemEventHandler(this.m_ListViewControl_DrawItem);
            this.m_ListViewControl.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.m_ListViewControl_DrawSubItem);
            this.m_ListViewControl.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.m_ListViewControl_ItemDrag);
            this.m_ListViewControl.SelectedIndexChanged += new System.EventHandler(this.m_ListViewControl_SelectedIndexChanged);
            this.m_ListViewControl.Click += new System.EventHandler(this.m_ListViewControl_Click);
            this.m_ListViewControl.Invalidated += new System.Windows.Forms.InvalidateEventHandler(this.m_ListViewControl_Invalidated);
            this.m_ListViewControl.DoubleClick += new System.EventHandler(this.m_ListViewControl_DoubleClick);
            this.m_ListViewControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ListViewControl_KeyDown);
            this.m_ListViewControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_ListViewControl_MouseUp);
            // 
            // m_PanelSymbolSearch
            // 
            this.m_PanelSymbolSearch.BackColor = System.Drawing.SystemColors.Control;
            this.m_PanelSymbolSearch.Controls.Add(this.m_objTickerPlantPanelSymblSearch);
            this.m_PanelSymbolSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelSymbolSearch.Location = new System.Drawing.Point(0, 30);
            this.m_PanelSymbolSearch.Name = "m_PanelSymbolSearch";
            this.m_PanelSymbolSearch.Size = new System.Drawing.Size(992, 23);
            this.m_PanelSymbolSearch.TabIndex = 8;
            // 
            // m_objLorvaDexPanelSymblSearch
            // 
            this.m_objTickerPlantPanelSymblSearch.LabelHeight_ParentForm = 0;
            this.m_objTickerPlantPanelSymblSearch.Location = new System.Drawing.Point(3, -1);
            this.m_objTickerPlantPanelSymblSearch.Name = "m_objTickerPlantPanelSymblSearch";
            this.m_objTickerPlantPanelSymblSearch.Size = new System.Drawing.Size(283, 28);
            this.m_objTickerPlantPanelSymblSearch.TabIndex = 1;
            // 
            // m_PanelItems
            // 
            this.m_PanelItems.BackColor = System.Drawing.SystemColors.Control;
            this.m_PanelItems.Controls.Add(this.m_ButtonDisplaySymbolBox);
            this.m_PanelItems.Controls.Add(this.m_ButtonLinkUnlink);
            this.m_PanelItems.Controls.Add(this.m_buttonFontPositive);
            this.m_PanelItems.Controls.Add(this.m_buttonFontNegative);
            this.m_PanelItems.Controls.Add(this.m_buttonApply);
            this.m_PanelItems.Controls.Add(this.m_ComboBoxProfiles);
            this.m_PanelItems.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelItems.Location = new System.Drawing.Point(0, 0);
            this.m_PanelItems.Name = "m_PanelItems";
            this.m_PanelItems.Size = new System.Drawing.Size(992, 30);
            this.m_PanelItems.TabIndex = 7;
            this.m_PanelItems.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_PanelItems_MouseClick);
            // 
            // m_ButtonDisplaySymbolBox
            // 
            this.m_ButtonDisplaySymbolBox.BackColor = System.Drawing.SystemColors.Control;
            this.m_ButtonDisplaySymbolBox.BackgroundImage = global::TickerPlant_UI.Properties.Resources.toggle_expand;
            this.m_ButtonDisplaySymbolBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_ButtonDisplaySymbolBox.Location = new System.Drawing.Point(2, 9);
            this.m_ButtonDisplaySymbolBox.Name = "m_ButtonDisplaySymbolBox";
            this.m_ButtonDisplaySymbolBox.Size = new System.Drawing.Size(16, 16);
            this.m_ButtonDisplaySymbolBox.TabIndex = 90;
            this.m_ButtonDisplaySymbolBox.TabStop = false;
            this.m_ButtonDisplaySymbolBox.UseVisualStyleBackColor = false;
            this.m_ButtonDisplaySymbolBox.Click += new System.EventHandler(this.m_ButtonDisplaySymbolBox_Click);
            // 
            // m_ButtonLinkUnlink
            // 
            this.m_ButtonLinkUnlink.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_ButtonLinkUnlink.BackgroundImage = global::TickerPlant_UI.Properties.Resources.Link;
            this.m_ButtonLinkUnlink.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_ButtonLinkUnlink.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_ButtonLinkUnlink.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ButtonLinkUnlink.Location = new System.Drawing.Point(342, 6);
            this.m_ButtonLinkUnlink.Name = "m_ButtonLinkUnlink";
            this.m_ButtonLinkUnlink.Size = new System.Drawing.Size(30, 21);
            this.m_ButtonLinkUnlink.TabIndex = 5;
            this.m_ButtonLinkUnlink.UseVisualStyleBackColor = true;
            this.m_ButtonLinkUnlink.Click += new System.EventHandler(this.m_ButtonLinkUnlink_Click);
            // 
            // m_buttonFontPositive
            // 
            this.m_buttonFontPositive.Image = global::TickerPlant_UI.Properties.Resources.A_plus;
            this.m_buttonFontPositive.Location = new System.Drawing.Point(20, 6);
            this.m_buttonFontPositive.Name = "m_buttonFontPositive";
            this.m_buttonFontPositive.Size = new System.Drawing.Size(34, 22);
            this.m_buttonFontPositive.TabIndex = 1;
            this.m_buttonFontPositive.UseVisualStyleBackColor = true;
            this.m_buttonFontPositive.Click += new System.EventHandler(this.m_buttonFontPositive_Click);
            // 
            // m_buttonFontNegative
            // 
            this.m_buttonFontNegative.Image = global::TickerPlant_UI.Properties.Resources.Anegetive;
            this.m_buttonFontNegative.Location = new System.Drawing.Point(56, 6);
            this.m_buttonFontNegative.Name = "m_buttonFontNegative";
            this.m_buttonFontNegative.Size = new System.Drawing.Size(34, 22);
            this.m_buttonFontNegative.TabIndex = 2;
            this.m_buttonFontNegative.UseVisualStyleBackColor = true;
            this.m_buttonFontNegative.Click += new System.EventHandler(this.m_buttonFontNegative_Click);
            // 
            // m_buttonApply
            // 
            this.m_buttonApply.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_buttonApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_buttonApply.Location = new System.Drawing.Point(279, 6);
            this.m_buttonApply.Name = "m_buttonApply";
            this.m_buttonApply.Size = new System.Drawing.Size(60, 22);
            this.m_buttonApply.TabIndex = 4;
            this.m_buttonApply.Text = "Apply";
            this.m_buttonApply.UseVisualStyleBackColor = true;
            this.m_buttonApply.Click += new System.EventHandler(this.m_buttonApply_Click);
            // 
            // m_PanelHeading
            // 
            this.m_PanelHeading.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_PanelHeading.Controls.Add(this.m_TxtBoxHeading);
            this.m_PanelHeading.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeading.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeading.Name = "m_PanelHeading";
            this.m_PanelHeading.Size = new System.Drawing.Size(992, 23);
            this.m_PanelHeading.TabIndex = 6;
            // 
            // m_ContextMenuColHeader
            // 
            this.m_ContextMenuColHeader.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemInsertColumn,
            this.m_ToolStripMenuItemDeleteColumn,
            this.toolStripSeparator2,
            this.m_PreDefinedCPMenuItem,
            this.m_UserDefinedCPMenuItem,
            this.toolStripSeparator1,
            this.m_ToolStripMenuItemCol1,
            this.m_ToolStripMenuItemCol2,
            this.m_ToolStripMenuItemCol3,
            this.m_ToolStripMenuItemCol4,
            this.m_ToolStripMenuItemCol5,
            this.m_ToolStripMenuItemCol6,
            this.m_ToolStripMenuItemCol7,
            this.m_ToolStripMenuItemCol8,
            this.m_ToolStripMenuItemCol9,
            this.m_ToolStripMenuItemCol10,
            this.toolStripSeparator4,
            this.m_ToolStripMenuItemMore});
            this.m_ContextMenuColHeader.Name = "headerMenu";
            this.m_ContextMenuColHeader.Size = new System.Drawing.Size(222, 352);
            this.m_ContextMenuColHeader.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.m_ContextMenuColHeader_ItemClicked);
            // 
            // m_ToolStripMenuItemInsertColumn
            // 
            this.m_ToolStripMenuItemInsertColumn.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ComboColName,
            this.m_ToolStripTxtBoxColumnName});
            this.m_ToolStripMenuItemInsertColumn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ToolStripMenuItemInsertColumn.Name = "m_ToolStripMenuItemInsertColumn";
            this.m_ToolStripMenuItemInsertColumn.ShowShortcutKeys = false;
            this.m_ToolStripMenuItemInsertColumn.Size = new System.Drawing.Size(221, 22);
            this.m_ToolStripMenuItemInsertColumn.Text = "Insert Column";
            this.m_ToolStripMenuItemInsertColumn.DropDownOpening += new System.EventHandler(this.m_ToolStripMenuItemInsertColumn_DropDownOpening);
            // 
            // m_ComboColName
            // 
            this.m_ComboColName.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_ComboColName.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_ComboColName.Margin = new System.Windows.Forms.Padding(0);
            this.m_ComboColName.Name = "m_ComboColName";
            this.m_ComboColName.Size = new System.Drawing.Size(111, 23);
            this.m_ComboColName.Sorted = true;
            this.m_ComboColName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ComboColName_KeyDown);
            // 
            // m_ToolStripTxtBoxColumnName
            // 
            this.m_ToolStripTxtBoxColumnName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_ToolStripTxtBoxColumnName.Font = new System.Drawing.Font("Tahoma", 8F);
            this.m_ToolStripTxtBoxColumnName.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.m_ToolStripTxtBoxColumnName.MaxLength = 30;
            this.m_ToolStripTxtBoxColumnName.Name = "m_ToolStripTxtBoxColumnName";
            this.m_ToolStripTxtBoxColumnName.Size = new System.Drawing.Size(100, 20);
            this.m_ToolStripTxtBoxColumnName.Visible = false;
            this.m_ToolStripTxtBoxColumnName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ToolStripTxtBoxColumnName_KeyDown);
            this.m_ToolStripTxtBoxColumnName.Click += new System.EventHandler(this.m_ToolStripTxtBoxColumnName_Click);
            // 
            // m_ToolStripMenuItemDeleteColumn
            // 
            this.m_ToolStripMenuItemDeleteColumn.Name = "m_ToolStripMenuItemDeleteColumn";
            this.m_ToolStripMenuItemDeleteColumn.Size = new System.Drawing.Size(221, 22);
            this.m_ToolStripMenuItemDeleteColumn.Text = "Delete Column";
            this.m_ToolStripMenuItemDeleteColumn.Click += new System.EventHandler(this.m_ToolStripMenuItemDeleteColumn_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(218, 6);
            // 
            // m_PreDefinedCPMenuItem
            // 
            this.m_PreDefinedCPMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MenuItemEquity,
            this.m_MenuItemCommodity,
            this.m_MenuItemDerivatives,
            this.m_MenuItemForex,
            this.m_MenuItemFIMMDA,
            this.m_MenuItemECONIND});
            this.m_PreDefinedCPMenuItem.Name = "m_PreDefinedCPMenuItem";
            this.m_PreDefinedCPMenuItem.Size = new System.Drawing.Size(221, 22);
            this.m_PreDefinedCPMenuItem.Text = "PreDefined Column Profile";
            // 
            // m_MenuItemEquity
            // 
            this.m_MenuItemEquity.Name = "m_MenuItemEquity";
            this.m_MenuItemEquity.Size = new System.Drawing.Size(124, 22);
            this.m_MenuItemEquity.Text = "EQ";
            this.m_MenuItemEquity.Click += new System.EventHandler(this.m_MenuItemEquity_Click);
            // 
            // m_MenuItemCommodity
            // 
            this.m_MenuItemCommodity.Name = "m_MenuItemCommodity";
            this.m_MenuItemCommodity.Size = new System.Drawing.Size(124, 22);
            this.m_MenuItemCommodity.Text = "COMDTY";
            this.m_MenuItemCommodity.Click += new System.EventHandler(this.m_MenuItemCommodity_Click);
            // 
            // m_MenuItemDerivatives
            // 
            this.m_MenuItemDerivatives.Name = "m_MenuItemDerivatives";
            this.m_MenuItemDerivatives.Size = new System.Drawing.Size(124, 22);
            this.m_MenuItemDerivatives.Text = "DERV";
            this.m_MenuItemDerivatives.Click += new System.EventHandler(this.m_MenuItemDerivatives_Click);
            // 
            // m_MenuItemForex
            // 
            this.m_MenuItemForex.Name = "m_MenuItemForex";
            this.m_MenuItemForex.Size = new System.Drawing.Size(124, 22);
            this.m_MenuItemForex.Text = "FX";
            this.m_MenuItemForex.Click += new System.EventHandler(this.m_MenuItemForex_Click);
            // 
            // m_MenuItemFIMMDA
            // 
            this.m_MenuItemFIMMDA.Name = "m_MenuItemFIMMDA";
            this.m_MenuItemFIMMDA.Size = new System.Drawing.Size(124, 22);
            this.m_MenuItemFIMMDA.Text = "FI&&MM";
            this.m_MenuItemFIMMDA.Click += new System.EventHandler(this.m_MenuItemFIMMDA_Click);
            // 
            // m_MenuItemECONIND
            // 
            this.m_MenuItemECONIND.Name = "m_MenuItemECONIND";
            this.m_MenuItemECONIND.Size = new System.Drawing.Size(124, 22);
            this.m_MenuItemECONIND.Text = "ECOIND";
            this.m_MenuItemECONIND.Click += new System.EventHandler(this.m_MenuItemECONIND_Click);
            // 
            // m_UserDefinedCPMenuItem
            // 
            this.m_UserDefinedCPMenuItem.Name = "m_UserDefinedCPMenuItem";
            this.m_UserDefinedCPMenuItem.Size = new System.Drawing.Size(221, 22);
            this.m_UserDefinedCPMenuItem.Text = "UserDefined Column Profile";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(218, 6);
            // 
            // m_ToolStripMenuItemCol1
            // 
            this.m_ToolStripMenuItemCol1.Name = "m_ToolStripMenuItemCol1";
            this.m_ToolStripMenuItemCol1.Size = new System.Drawing.Size(221, 22);
            this.m_ToolStripMenuItemCol1.Text = "toolStripMenuItem1";
            // 
            // m_ToolStripMenuItemCol2
            // 
            this.m_ToolStripMenuItemCol2.Name = "m_ToolStripMenuItemCol2";
            this.m_ToolStripMenuItemCol2.Size = new System.Drawing.Size(221, 22);
            this.m_ToolStripMenuItemCol2.Text = "toolStripMenuItem2";
            // 
            // m_ToolStripMenuItemCol3
            // 
            this.m_ToolStripMenuItemCol3.Name = "m_ToolStripMenuItemCol3";
            this.m_ToolStripMenuItemCol3.Size = new System.Drawing.Size(221, 22);
            this.m_ToolStripMenuItemCol3.Text = "toolStripMenuItem3";
            // 
            // m_ToolStripMenuItemCol4
            // 
            this.m_ToolStripMenuItemCol4.Name = "m_ToolStripMenuItemCol4";
            this.m_ToolStripMenuItemCol4.Size = new System.Drawing.Size(221, 22);
            this.m_ToolStripMenuItemCol4.Text = "toolStripMenuItem4";
            // 
            // m_ToolStripMenuItemCol5
            // 
            this.m_ToolStripMenuItemCol5.Name = "m_ToolStripMenuItemCol5";
            this.m_ToolStripMenuItemCol5.Size = new System.Drawing.Size(221, 22);
            this.m_ToolStripMenuItemCol5.Text = "toolStripMenuItem5";
            // 
            // m_ToolStripMenuItemCol6
            // 
            this.m_ToolStripMenuItemCol6.Name = "m_ToolStripMenuItemCol6";
            this.m_ToolStripMenuItemCol6.Size = new System.Drawing.Size(221, 22);
            this.m_ToolStripMenuItemCol6.Text = "toolStripMenuItem6";
            // 
            // m_ToolStripMenuItemCol7
            // 
            this.m_ToolStripMenuItemCol7.Name = "m_ToolStripMenuItemCol7";
            this.m_ToolStripMenuItemCol7.Size = new System.Drawing.Size(221, 22);
            this.m_ToolStripMenuItemCol7.Text = "toolStripMenuItem7";
            // 
            // m_ToolStripMenuItemCol8
            // 
            this.m_ToolStripMenuItemCol8.Name = "m_ToolStripMenuItemCol8";
            this.m_ToolStripMenuItemCol8.Size = new System.Drawing.Size(221, 22);
            this.m_ToolStripMenuItemCol8.Text = "toolStripMenuItem8";
            // 
            // m_ToolStripMenuItemCol9
            // 
            this.m_ToolStripMenuItemCol9.Name = "m_ToolStripMenuItemCol9";
            this.m_ToolStripMenuItemCol9.Size = new System.Drawing.Size(221, 22);
            this.m_ToolStripMenuItemCol9.Text = "toolStripMenuItem9";
            // 
            // m_ToolStripMenuItemCol10
            // 
            this.m_ToolStripMenuItemCol10.Name = "m_ToolStripMenuItemCol10";
            this.m_ToolStripMenuItemCol10.Size = new System.Drawing.Size(221, 22);
            this.m_ToolStripMenuItemCol10.Text = "toolStripMenuItem10";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(218, 6);
            // 
            // m_ToolStripMenuItemMore
            // 
            this.m_ToolStripMenuItemMore.Name = "m_ToolStripMenuItemMore";
            this.m_ToolStripMenuItemMore.Size = new System.Drawing.Size(221, 22);
            this.m_ToolStripMenuItemMore.Text = "More..";
            this.m_ToolStripMenuItemMore.Click += new System.EventHandler(this.m_ToolStripMenuItemMore_Click);
            // 
            // CfrmMarketWatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 523);
            this.ContextMenuStrip = this.m_ContextMenuStrip;
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelHeading);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(5, 0);
            this.Name = "CfrmMarketWatch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Market Watch";
            this.Activated += new System.EventHandler(this.CfrmMarketWatch_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CfrmMarketWatch_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CfrmMarketWatch_FormClosed);
            this.Load += new System.EventHandler(this.CfrmMarketWatch_Load);
            this.SizeChanged += new System.EventHandler(this.CfrmMarketWatch_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CfrmMarketWatch_KeyDown);
            this.Move += new System.EventHandler(this.CfrmMarketWatch_Move);
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelBody.ResumeLayout(false);
            this.m_PanelListView.ResumeLayout(false);
            this.m_PanelSymbolSearch.ResumeLayout(false);
            this.m_PanelItems.ResumeLayout(false);
            this.m_PanelHeading.ResumeLayout(false);
            this.m_PanelHeading.PerformLayout();
            this.m_ContextMenuColHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }
		
	}
}
