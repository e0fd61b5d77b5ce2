/*
 * Builds the filtered news window: search, source, filter and date controls above two stacked news
 * grids, a browser reading pane, and a context menu.
 */
#region Using directives

using System;
using TickerPlant_UI;
using System.Windows.Forms;
using System.Drawing;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_Global;
using ZALVORIX;
using Microsoft.Win32;
using System.ComponentModel;
using System.Collections.Generic;
using System.Web;

#endregion // using

namespace NorviNor
{
    public partial class CFrmFilteredNewsBuzz : frmUIBaseAsync
    {
        /// <summary>
        /// Layout stays suspended on every container until all children are added, so docking and
        /// sizes are worked out once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmFilteredNewsBuzz));
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_MenuItemDetailNews = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemGridline = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemSelectFields = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuItemNewsVisualSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTopMostWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBar = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemColumnHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHideStaticNewsPanel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemAlwaysOnTop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.m_MenuItemEvenRow = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemEvenRowForeColor = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemEvenRowBackColor = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemOddRow = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemOddRowForeColor = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemOddRowBackColor = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemAllowWrap = new System.Windows.Forms.ToolStripMenuItem();
            this.m_menuItemFlashNewsDetail = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemHighlightFlashNews = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemOnlineFlashNews = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemFilterSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemSendMail = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.m_menuItemSaveQuickSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemReadingPane = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRightPane = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemBottomPane = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemOffPane = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemSearchingType = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExactWording = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMultiple = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ContextMenuMultipleSource = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ImageList = new System.Windows.Forms.ImageList(this.components);
            this.m_GroupHeader = new System.Windows.Forms.GroupBox();
            this.m_BtnDisplayKeywordHeader = new System.Windows.Forms.Button();
            this.m_BtnApplyFilter = new FennoRel.CTickerPlantButton();
            this.m_CheckQuickSearch = new System.Windows.Forms.CheckBox();
            this.m_BtnMultipleSource = new System.Windows.Forms.Button();
            this.m_BtnFilterManager = new FennoRel.CTickerPlantButton();
            this.m_ComboFilterProfile = new FennoRel.CTickerPlantCheckComboBoxMVT();
            this.m_BtnApply = new FennoRel.CTickerPlantButton();
            this.m_TxtBoxSearch = new System.Windows.Forms.TextBox();
            this.m_GroupButtons = new System.Windows.Forms.GroupBox();
            this.m_BtnLastPosition = new FennoRel.CTickerPlantButton();
            this.m_TxtBoxNewsCounter = new System.Windows.Forms.TextBox();
            this.m_BtnFirstPosition = new FennoRel.CTickerPlantButton();
            this.m_BtnPrevious = new FennoRel.CTickerPlantButton();
            this.m_BtnNext = new FennoRel.CTickerPlantButton();
            this.m_BtnPositive = new FennoRel.CTickerPlantButton();
            this.m_BtnNegative = new FennoRel.CTickerPlantButton();
            this.m_ComboNewsSource = new FennoRel.CTickerPlantComboBox();
            this.m_LabelSearch = new FennoRel.CTickerPlantLabel();
            this.m_lblQuickSearchText = new System.Windows.Forms.Label();
            this.m_TxtBoxQuickSearch = new System.Windows.Forms.TextBox();
            this.m_PictureBoxLoading = new System.Windows.Forms.PictureBox();
            this.m_TxtBoxKeyword = new System.Windows.Forms.TextBox();
            this.m_CheckKeyWordSearch = new System.Windows.Forms.CheckBox();
            this.m_NewsBuzzToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_TxtBoxHeading = new System.Windows.Forms.TextBox();
            this.m_CheckAllowWrap = new FennoRel.CTickerPlantCheckBox();
            this.m_BtnApplyProfile = new FennoRel.CTickerPlantButton();
            this.m_btnCancel = new System.Windows.Forms.Button();
            this.m_labelAttachment = new System.Windows.Forms.Label();
            this.m_BtnHideHeader = new FennoRel.CTickerPlantButton();
            this.m_RdBtnEnterDate = new FennoRel.CTickerPlantRadioButton();
            this.m_RdBtnSelectPeriod = new FennoRel.CTickerPlantRadioButton();
            this.m_BtnToDate = new FennoRel.CTickerPlantButton();
            this.m_BtnFromDate = new FennoRel.CTickerPlantButton();
            this.m_TxtBoxFromDate = new FennoRel.CTickerPlantTextBoxAlphabet();
            this.m_TxtBoxToDate = new FennoRel.CTickerPlantTextBoxAlphabet();
            this.m_PanelSelectDate = new System.Windows.Forms.Panel();
            this.m_ComboSelectPeriod = new FennoRel.CTickerPlantComboBox();
            this.m_PanelHeading = new System.Windows.Forms.Panel();
            this.m_panelProfileBased = new System.Windows.Forms.Panel();
            this.m_ComboProfile = new FennoRel.CTickerPlantComboBox();
            this.m_PanelNews = new System.Windows.Forms.Panel();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_SplitContainerNews = new System.Windows.Forms.SplitContainer();
            this.m_SplitContainerStaticNews = new System.Windows.Forms.SplitContainer();
            this.m_DataGridViewStaticNews = new FennoRel.DataGridViewControl();
            this.m_DataGridViewNews = new FennoRel.DataGridViewControl();
            this.m_PanelSubContainer = new System.Windows.Forms.Panel();
            this.m_PanelWebBrowser = new System.Windows.Forms.Panel();
            this.m_WebBrowserNewsDetail = new System.Windows.Forms.WebBrowser();
            this.m_PanelDownloadStatus = new System.Windows.Forms.Panel();
            this.m_LabelStatus = new System.Windows.Forms.Label();
            this.m_ProgressbarDownloading = new System.Windows.Forms.ProgressBar();
            this.m_PanelAttachment = new System.Windows.Forms.Panel();
            this.m_GroupBoxAttachment = new System.Windows.Forms.GroupBox();
            this.m_GroupBoxOptions = new System.Windows.Forms.GroupBox();
            this.m_lblCorporateInfo = new System.Windows.Forms.Label();
            this.m_lblMarketWatch = new System.Windows.Forms.Label();
            this.m_lblTimeAndSales = new System.Windows.Forms.Label();
            this.m_lblGetQuote = new System.Windows.Forms.Label();
            this.m_ComboSymbol = new System.Windows.Forms.ComboBox();
            this.m_ComboExchange = new System.Windows.Forms.ComboBox();
            this.m_lblChart = new System.Windows.Forms.Label();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_LabelTimeInIST = new FennoRel.CTickerPlantLabel();
            this.m_PanelTempForPaint = new System.Windows.Forms.Panel();
            this.m_ContextMenuAttachments = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_GroupHeader.SuspendLayout();
            this.m_GroupButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_PictureBoxLoading)).BeginInit();
            this.m_PanelSelectDate.SuspendLayout();
            this.m_PanelHeading.SuspendLayout();
            this.m_panelProfileBased.SuspendLayout();
            this.m_PanelNews.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            this.m_SplitContainerNews.Panel1.SuspendLayout();
            this.m_SplitContainerNews.Panel2.SuspendLayout();
            this.m_SplitContainerNews.SuspendLayout();
            this.m_SplitContainerStaticNews.Panel1.SuspendLayout();
            this.m_SplitContainerStaticNews.Panel2.SuspendLayout();
            this.m_SplitContainerStaticNews.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_DataGridViewStaticNews)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_DataGridViewNews)).BeginInit();
            this.m_PanelSubContainer.SuspendLayout();
            this.m_PanelWebBrowser.SuspendLayout();
            this.m_PanelDownloadStatus.SuspendLayout();
            this.m_PanelAttachment.SuspendLayout();
            this.m_GroupBoxAttachment.SuspendLayout();
            this.m_GroupBoxOptions.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.SuspendLayout();
            //
            // m_ContextMenuStrip
            //
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MenuItemDetailNews,
            this.m_MenuItemGridline,
            this.m_MenuItemSelectFields,
            this.m_menuItemNewsVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.toolStripSeparator6,
            this.m_MenuItemEvenRow,
            this.m_MenuItemOddRow,
            this.m_MenuItemAllowWrap,
            this.m_menuItemFlashNewsDetail,
            this.m_MenuItemHighlightFlashNews,
            this.m_MenuItemOnlineFlashNews,
            this.m_MenuItemFilterSetting,
            this.m_MenuItemSendMail,
            this.toolStripSeparator1,
            this.m_menuItemSaveQuickSearch,
            this.m_ToolStripMenuItemReadingPane,
            this.m_ToolStripMenuItemWindowOption,
            this.m_MenuItemSearchingType,
            this.m_MenuItemStatus,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(195, 434);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            this.m_ContextMenuStrip.Opened += new System.EventHandler(this.m_ContextMenuStrip_Opened);
            //
            // m_MenuItemDetailNews
            //
            this.m_MenuItemDetailNews.Name = "m_MenuItemDetailNews";
            this.m_MenuItemDetailNews.ShowShortcutKeys = false;
            this.m_MenuItemDetailNews.Size = new System.Drawing.Size(194, 22);
            this.m_MenuItemDetailNews.Text = "News Story";
            this.m_MenuItemDetailNews.Click += new System.EventHandler(this.m_MenuItemDetailNews_Click);
            //
            // m_MenuItemGridline
            //
            this.m_MenuItemGridline.Checked = true;
            this.m_MenuItemGridline.CheckOnClick = true;
            this.m_MenuItemGridline.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_MenuItemGridline.Name = "m_MenuItemGridline";
            this.m_MenuItemGridline.Size = new System.Drawing.Size(194, 22);
            this.m_MenuItemGridline.Text = "Grid Line";
            this.m_MenuItemGridline.CheckedChanged += new System.EventHandler(this.m_MenuItemGridline_CheckedChanged);
            //
            // m_MenuItemSelectFields
            //
            this.m_MenuItemSelectFields.Name = "m_MenuItemSelectFields";
            this.m_MenuItemSelectFields.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Control)));
            this.m_MenuItemSelectFields.Size = new System.Drawing.Size(194, 22);
            this.m_MenuItemSelectFields.Text = "Select Fields";
            this.m_MenuItemSelectFields.Click += new System.EventHandler(this.m_MenuItemSelectFields_Click);
            //
            // m_menuItemNewsVisualSettings
            //
            this.m_menuItemNewsVisualSettings.Name = "m_menuItemNewsVisualSettings";
            this.m_menuItemNewsVisualSettings.Size = new System.Drawing.Size(194, 22);
            this.m_menuItemNewsVisualSettings.Text = "Visual Settings";
            this.m_menuItemNewsVisualSettings.Click += new System.EventHandler(this.m_menuItemNewsVisualSettings_Click);
            //
            // m_ToolStripMenuItemShowHide
            //
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemHeader,
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemTopMostWindow,
            this.m_ToolStripMenuItemLabel,
            this.m_ToolStripMenuItemScrollBar,
            this.m_ToolStripMenuItemColumnHeader,
            this.m_ToolStripMenuItemShowHideStaticNewsPanel,
            this.m_ToolStripMenuItemAlwaysOnTop});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(194, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            //
            // m_ToolStripMenuItemHeader
            //
            this.m_ToolStripMenuItemHeader.Checked = true;
            this.m_ToolStripMenuItemHeader.CheckOnClick = true;
            this.m_ToolStripMenuItemHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemHeader.Name = "m_ToolStripMenuItemHeader";
            this.m_ToolStripMenuItemHeader.Size = new System.Drawing.Size(169, 22);
            this.m_ToolStripMenuItemHeader.Text = "Header";
            this.m_ToolStripMenuItemHeader.CheckedChanged += new System.EventHandler(this.m_MenuItemHeader_CheckedChanged);
            //
            // m_ToolStripMenuItemTitle
            //
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(169, 22);
            this.m_ToolStripMenuItemTitle.Text = "Title";
            this.m_ToolStripMenuItemTitle.CheckedChanged += new System.EventHandler(this.m_MenuItemTitle_CheckedChanged);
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
            // m_ToolStripMenuItemLabel
            //
            this.m_ToolStripMenuItemLabel.Checked = true;
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(169, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
            //
            // m_ToolStripMenuItemScrollBar
            //
            this.m_ToolStripMenuItemScrollBar.Checked = true;
            this.m_ToolStripMenuItemScrollBar.CheckOnClick = true;
            this.m_ToolStripMenuItemScrollBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemScrollBar.Name = "m_ToolStripMenuItemScrollBar";
            this.m_ToolStripMenuItemScrollBar.Size = new System.Drawing.Size(169, 22);
            this.m_ToolStripMenuItemScrollBar.Text = "ScrollBars";
            this.m_ToolStripMenuItemScrollBar.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemScrollBar_CheckedChanged);
            //
            // m_ToolStripMenuItemColumnHeader
            //
            this.m_ToolStripMenuItemColumnHeader.Checked = true;
            this.m_ToolStripMenuItemColumnHeader.CheckOnClick = true;
            this.m_ToolStripMenuItemColumnHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemColumnHeader.Name = "m_ToolStripMenuItemColumnHeader";
            this.m_ToolStripMenuItemColumnHeader.Size = new System.Drawing.Size(169, 22);
            this.m_ToolStripMenuItemColumnHeader.Text = "ColumnHeader";
            this.m_ToolStripMenuItemColumnHeader.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemColumnHeader_CheckedChanged);
            //
            // m_ToolStripMenuItemShowHideStaticNewsPanel
            //
            this.m_ToolStripMenuItemShowHideStaticNewsPanel.Checked = true;
            this.m_ToolStripMenuItemShowHideStaticNewsPanel.CheckOnClick = true;
            this.m_ToolStripMenuItemShowHideStaticNewsPanel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemShowHideStaticNewsPanel.Name = "m_ToolStripMenuItemShowHideStaticNewsPanel";
            this.m_ToolStripMenuItemShowHideStaticNewsPanel.Size = new System.Drawing.Size(169, 22);
            this.m_ToolStripMenuItemShowHideStaticNewsPanel.Text = "Static Panel";
            this.m_ToolStripMenuItemShowHideStaticNewsPanel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemShowHideStaticNewsPanel_CheckedChanged);
            //
            // m_ToolStripMenuItemAlwaysOnTop
            //
            this.m_ToolStripMenuItemAlwaysOnTop.CheckOnClick = true;
            this.m_ToolStripMenuItemAlwaysOnTop.Enabled = false;
            this.m_ToolStripMenuItemAlwaysOnTop.Name = "m_ToolStripMenuItemAlwaysOnTop";
            this.m_ToolStripMenuItemAlwaysOnTop.Size = new System.Drawing.Size(169, 22);
            this.m_ToolStripMenuItemAlwaysOnTop.Text = "Always On Top";
            this.m_ToolStripMenuItemAlwaysOnTop.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemAlwaysOnTop_CheckedChanged);
            //
            // toolStripSeparator6
            //
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(191, 6);
            //
            // m_MenuItemEvenRow
            //
            this.m_MenuItemEvenRow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MenuItemEvenRowForeColor,
            this.m_MenuItemEvenRowBackColor});
            this.m_MenuItemEvenRow.Name = "m_MenuItemEvenRow";
            this.m_MenuItemEvenRow.Size = new System.Drawing.Size(194, 22);
            this.m_MenuItemEvenRow.Text = "Even Row";
            this.m_MenuItemEvenRow.Visible = false;
            //
            // m_MenuItemEvenRowForeColor
            //
            this.m_MenuItemEvenRowForeColor.Name = "m_MenuItemEvenRowForeColor";
            this.m_MenuItemEvenRowForeColor.Size = new System.Drawing.Size(131, 22);
            this.m_MenuItemEvenRowForeColor.Text = "Fore Color";
            //
            // m_MenuItemEvenRowBackColor
            //
            this.m_MenuItemEvenRowBackColor.Name = "m_MenuItemEvenRowBackColor";
            this.m_MenuItemEvenRowBackColor.Size = new System.Drawing.Size(131, 22);
            this.m_MenuItemEvenRowBackColor.Text = "Back Color";
            //
            // m_MenuItemOddRow
            //
            this.m_MenuItemOddRow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MenuItemOddRowForeColor,
            this.m_MenuItemOddRowBackColor});
            this.m_MenuItemOddRow.Name = "m_MenuItemOddRow";
            this.m_MenuItemOddRow.Size = new System.Drawing.Size(194, 22);
            this.m_MenuItemOddRow.Text = "Odd Row";
            this.m_MenuItemOddRow.Visible = false;
            //
            // m_MenuItemOddRowForeColor
            //
            this.m_MenuItemOddRowForeColor.Name = "m_MenuItemOddRowForeColor";
            this.m_MenuItemOddRowForeColor.Size = new System.Drawing.Size(131, 22);
            this.m_MenuItemOddRowForeColor.Text = "Fore Color";
            //
            // m_MenuItemOddRowBackColor
            //
            this.m_MenuItemOddRowBackColor.Name = "m_MenuItemOddRowBackColor";
            this.m_MenuItemOddRowBackColor.Size = new System.Drawing.Size(131, 22);
            this.m_MenuItemOddRowBackColor.Text = "Back Color";
            //
            // m_MenuItemAllowWrap
            //
            this.m_MenuItemAllowWrap.Checked = true;
            this.m_MenuItemAllowWrap.CheckOnClick = true;
            this.m_MenuItemAllowWrap.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_MenuItemAllowWrap.Name = "m_MenuItemAllowWrap";
            this.m_MenuItemAllowWrap.Size = new System.Drawing.Size(194, 22);
            this.m_MenuItemAllowWrap.Text = "Allow Wrap";
            this.m_MenuItemAllowWrap.CheckedChanged += new System.EventHandler(this.m_MenuItemAllowWrap_CheckedChanged);
            //
            // m_menuItemFlashNewsDetail
            //
            this.m_menuItemFlashNewsDetail.Checked = true;
            this.m_menuItemFlashNewsDetail.CheckOnClick = true;
            this.m_menuItemFlashNewsDetail.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_menuItemFlashNewsDetail.Name = "m_menuItemFlashNewsDetail";
            this.m_menuItemFlashNewsDetail.Size = new System.Drawing.Size(194, 22);
            this.m_menuItemFlashNewsDetail.Text = "View Flash News Detail";
            this.m_menuItemFlashNewsDetail.Click += new System.EventHandler(this.m_menuItemFlashNewsDetail_Click);
            //
            // m_MenuItemHighlightFlashNews
            //
            this.m_MenuItemHighlightFlashNews.CheckOnClick = true;
            this.m_MenuItemHighlightFlashNews.Name = "m_MenuItemHighlightFlashNews";
            this.m_MenuItemHighlightFlashNews.Size = new System.Drawing.Size(194, 22);
            this.m_MenuItemHighlightFlashNews.Text = "Highlight Flash News";
            this.m_MenuItemHighlightFlashNews.CheckedChanged += new System.EventHandler(this.m_MenuItemHighlightFlashNews_CheckedChanged);
            //
            // m_MenuItemOnlineFlashNews
            //
            this.m_MenuItemOnlineFlashNews.Checked = true;
            this.m_MenuItemOnlineFlashNews.CheckOnClick = true;
            this.m_MenuItemOnlineFlashNews.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_MenuItemOnlineFlashNews.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.m_MenuItemOnlineFlashNews.Name = "m_MenuItemOnlineFlashNews";
            this.m_MenuItemOnlineFlashNews.Size = new System.Drawing.Size(194, 22);
            this.m_MenuItemOnlineFlashNews.Text = "Online Flash News";
            this.m_MenuItemOnlineFlashNews.Click += new System.EventHandler(this.m_MenuItemOnlineFlashNews_Click);
            //
            // m_MenuItemFilterSetting
            //
            this.m_MenuItemFilterSetting.Name = "m_MenuItemFilterSetting";
            this.m_MenuItemFilterSetting.Size = new System.Drawing.Size(194, 22);
            this.m_MenuItemFilterSetting.Text = "Filter Setting";
            this.m_MenuItemFilterSetting.Click += new System.EventHandler(this.m_MenuItemFilterSetting_Click);
            //
            // m_MenuItemSendMail
            //
            this.m_MenuItemSendMail.Name = "m_MenuItemSendMail";
            this.m_MenuItemSendMail.Size = new System.Drawing.Size(194, 22);
            this.m_MenuItemSendMail.Text = "Send Mail";
            this.m_MenuItemSendMail.Click += new System.EventHandler(this.m_MenuItemSendMail_Click);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(191, 6);
            //
            // m_menuItemSaveQuickSearch
            //
            this.m_menuItemSaveQuickSearch.Enabled = false;
            this.m_menuItemSaveQuickSearch.Name = "m_menuItemSaveQuickSearch";
            this.m_menuItemSaveQuickSearch.Size = new System.Drawing.Size(194, 22);
            this.m_menuItemSaveQuickSearch.Text = "Save Quick Search";
            this.m_menuItemSaveQuickSearch.Click += new System.EventHandler(this.m_menuItemSaveQuickSearch_Click);
            //
            // m_ToolStripMenuItemReadingPane
            //
            this.m_ToolStripMenuItemReadingPane.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemRightPane,
            this.m_ToolStripMenuItemBottomPane,
            this.m_ToolStripMenuItemOffPane});
            this.m_ToolStripMenuItemReadingPane.Name = "m_ToolStripMenuItemReadingPane";
            this.m_ToolStripMenuItemReadingPane.Size = new System.Drawing.Size(194, 22);
            this.m_ToolStripMenuItemReadingPane.Text = "Reading Pane";
            //
            // m_ToolStripMenuItemRightPane
            //
            this.m_ToolStripMenuItemRightPane.Name = "m_ToolStripMenuItemRightPane";
            this.m_ToolStripMenuItemRightPane.Size = new System.Drawing.Size(117, 22);
            this.m_ToolStripMenuItemRightPane.Text = "Right";
            this.m_ToolStripMenuItemRightPane.Click += new System.EventHandler(this.m_ToolStripMenuItemRightPane_Click);
            //
            // m_ToolStripMenuItemBottomPane
            //
            this.m_ToolStripMenuItemBottomPane.Name = "m_ToolStripMenuItemBottomPane";
            this.m_ToolStripMenuItemBottomPane.Size = new System.Drawing.Size(117, 22);
            this.m_ToolStripMenuItemBottomPane.Text = "Bottom ";
            this.m_ToolStripMenuItemBottomPane.Click += new System.EventHandler(this.m_ToolStripMenuItemBottomPane_Click);
            //
            // m_ToolStripMenuItemOffPane
            //
            this.m_ToolStripMenuItemOffPane.Name = "m_ToolStripMenuItemOffPane";
            this.m_ToolStripMenuItemOffPane.Size = new System.Drawing.Size(117, 22);
            this.m_ToolStripMenuItemOffPane.Text = "Off";
            this.m_ToolStripMenuItemOffPane.Click += new System.EventHandler(this.m_ToolStripMenuItemOffPane_Click);
            //
            // m_ToolStripMenuItemWindowOption
            //
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(194, 22);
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
            // m_MenuItemSearchingType
            //
            this.m_MenuItemSearchingType.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemExactWording,
            this.m_ToolStripMenuItemMultiple});
            this.m_MenuItemSearchingType.Name = "m_MenuItemSearchingType";
            this.m_MenuItemSearchingType.Size = new System.Drawing.Size(194, 22);
            this.m_MenuItemSearchingType.Text = "Searching Type";
            //
            // m_ToolStripMenuItemExactWording
            //
            this.m_ToolStripMenuItemExactWording.Name = "m_ToolStripMenuItemExactWording";
            this.m_ToolStripMenuItemExactWording.Size = new System.Drawing.Size(190, 22);
            this.m_ToolStripMenuItemExactWording.Text = "Exact Wording/Phrase";
            this.m_ToolStripMenuItemExactWording.Click += new System.EventHandler(this.m_ToolStripMenuItemExactWording_Click);
            //
            // m_ToolStripMenuItemMultiple
            //
            this.m_ToolStripMenuItemMultiple.Name = "m_ToolStripMenuItemMultiple";
            this.m_ToolStripMenuItemMultiple.Size = new System.Drawing.Size(190, 22);
            this.m_ToolStripMenuItemMultiple.Text = "Multiple";
            this.m_ToolStripMenuItemMultiple.Click += new System.EventHandler(this.m_ToolStripMenuItemMultiple_Click);
            //
            // m_MenuItemStatus
            //
            this.m_MenuItemStatus.Name = "m_MenuItemStatus";
            this.m_MenuItemStatus.Size = new System.Drawing.Size(194, 22);
            this.m_MenuItemStatus.Text = "Mark As UnRead";
            this.m_MenuItemStatus.Click += new System.EventHandler(this.m_MenuItemStatus_Click);
            //
            // m_ToolStripMenuItemManageObject
            //
            this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(194, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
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
            // m_ContextMenuMultipleSource
            //
            this.m_ContextMenuMultipleSource.Name = "m_ContextMenuPredefinedFilter";
            this.m_ContextMenuMultipleSource.Size = new System.Drawing.Size(61, 4);
            this.m_ContextMenuMultipleSource.MouseLeave += new System.EventHandler(this.m_ContextMenuPredefinedFilter_MouseLeave);
            //
            // m_ImageList
            //
            this.m_ImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.m_ImageList.ImageSize = new System.Drawing.Size(1, 30);
            this.m_ImageList.TransparentColor = System.Drawing.Color.Transparent;
            //
            // m_GroupHeader
            //
            this.m_GroupHeader.Controls.Add(this.m_BtnDisplayKeywordHeader);
            this.m_GroupHeader.Controls.Add(this.m_BtnApplyFilter);
            this.m_GroupHeader.Controls.Add(this.m_CheckQuickSearch);
            this.m_GroupHeader.Controls.Add(this.m_BtnMultipleSource);
            this.m_GroupHeader.Controls.Add(this.m_BtnFilterManager);
            this.m_GroupHeader.Controls.Add(this.m_ComboFilterProfile);
            this.m_GroupHeader.Controls.Add(this.m_BtnApply);
            this.m_GroupHeader.Controls.Add(this.m_TxtBoxSearch);
            this.m_GroupHeader.Controls.Add(this.m_GroupButtons);
            this.m_GroupHeader.Controls.Add(this.m_ComboNewsSource);
            this.m_GroupHeader.Controls.Add(this.m_LabelSearch);
            this.m_GroupHeader.Controls.Add(this.m_lblQuickSearchText);
            this.m_GroupHeader.Controls.Add(this.m_TxtBoxQuickSearch);
            this.m_GroupHeader.Location = new System.Drawing.Point(2, -3);
            this.m_GroupHeader.Name = "m_GroupHeader";
            this.m_GroupHeader.Size = new System.Drawing.Size(742, 36);
            this.m_GroupHeader.TabIndex = 13;
            this.m_GroupHeader.TabStop = false;
            //
            // m_BtnDisplayKeywordHeader
            //
            this.m_BtnDisplayKeywordHeader.BackColor = System.Drawing.SystemColors.Info;
            this.m_BtnDisplayKeywordHeader.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_BtnDisplayKeywordHeader.Location = new System.Drawing.Point(7, 12);
            this.m_BtnDisplayKeywordHeader.Name = "m_BtnDisplayKeywordHeader";
            this.m_BtnDisplayKeywordHeader.Size = new System.Drawing.Size(16, 16);
            this.m_BtnDisplayKeywordHeader.TabIndex = 89;
            this.m_BtnDisplayKeywordHeader.UseVisualStyleBackColor = false;
            this.m_BtnDisplayKeywordHeader.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_BtnDisplayKeywordHeader_MouseClick);
            //
            // m_BtnApplyFilter
            //
            this.m_BtnApplyFilter.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnApplyFilter.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnApplyFilter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnApplyFilter.Location = new System.Drawing.Point(671, 11);
            this.m_BtnApplyFilter.Name = "m_BtnApplyFilter";
            this.m_BtnApplyFilter.Size = new System.Drawing.Size(59, 23);
            this.m_BtnApplyFilter.TabIndex = 40;
            this.m_BtnApplyFilter.Text = "Apply";
            this.m_NewsBuzzToolTip.SetToolTip(this.m_BtnApplyFilter, "Apply Filter");
            this.m_BtnApplyFilter.UseVisualStyleBackColor = true;
            this.m_BtnApplyFilter.Click += new System.EventHandler(this.m_BtnApplyFilter_Click);
            //
            // m_CheckQuickSearch
            //
            this.m_CheckQuickSearch.AutoSize = true;
            this.m_CheckQuickSearch.Location = new System.Drawing.Point(28, 14);
            this.m_CheckQuickSearch.Name = "m_CheckQuickSearch";
            this.m_CheckQuickSearch.Size = new System.Drawing.Size(15, 14);
            this.m_CheckQuickSearch.TabIndex = 80;
            this.m_CheckQuickSearch.UseVisualStyleBackColor = true;
            this.m_CheckQuickSearch.CheckedChanged += new System.EventHandler(this.m_CheckQuickSearch_CheckedChanged);
            //
            // m_BtnMultipleSource
            //
            this.m_BtnMultipleSource.BackColor = System.Drawing.SystemColors.Info;
            this.m_BtnMultipleSource.BackgroundImage = global::NorviNor.Properties.Resources.Menu1_1_;
            this.m_BtnMultipleSource.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_BtnMultipleSource.ContextMenuStrip = this.m_ContextMenuMultipleSource;
            this.m_BtnMultipleSource.Location = new System.Drawing.Point(254, 13);
            this.m_BtnMultipleSource.Name = "m_BtnMultipleSource";
            this.m_BtnMultipleSource.Size = new System.Drawing.Size(16, 17);
            this.m_BtnMultipleSource.TabIndex = 81;
            this.m_NewsBuzzToolTip.SetToolTip(this.m_BtnMultipleSource, "Select Source(s)");
            this.m_BtnMultipleSource.UseVisualStyleBackColor = false;
            this.m_BtnMultipleSource.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_BtnMultipleSource_MouseClick);
            //
            // m_BtnFilterManager
            //
            this.m_BtnFilterManager.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnFilterManager.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnFilterManager.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnFilterManager.Location = new System.Drawing.Point(483, 11);
            this.m_BtnFilterManager.Name = "m_BtnFilterManager";
            this.m_BtnFilterManager.Size = new System.Drawing.Size(51, 23);
            this.m_BtnFilterManager.TabIndex = 78;
            this.m_BtnFilterManager.Text = "Filter";
            this.m_NewsBuzzToolTip.SetToolTip(this.m_BtnFilterManager, "Filter Settings");
            this.m_BtnFilterManager.UseVisualStyleBackColor = true;
            this.m_BtnFilterManager.Click += new System.EventHandler(this.m_BtnFilterManager_Click);
            //
            // m_ComboFilterProfile
            //
            this.m_ComboFilterProfile.CheckOnClick = true;
            this.m_ComboFilterProfile.DisplayMember = "Name";
            this.m_ComboFilterProfile.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_ComboFilterProfile.DropDownHeight = 1;
            this.m_ComboFilterProfile.FormattingEnabled = true;
            this.m_ComboFilterProfile.IntegralHeight = false;
            this.m_ComboFilterProfile.Location = new System.Drawing.Point(538, 12);
            this.m_ComboFilterProfile.MaxDropDownItems = 10;
            this.m_ComboFilterProfile.Name = "m_ComboFilterProfile";
            this.m_ComboFilterProfile.ShowSelection = false;
            this.m_ComboFilterProfile.Size = new System.Drawing.Size(127, 21);
            this.m_ComboFilterProfile.TabIndex = 36;
            this.m_ComboFilterProfile.Text = "Select Options";
            this.m_ComboFilterProfile.ValueSeparator = ", ";
            this.m_ComboFilterProfile.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_ComboFilterProfile_CheckStateChanged);
            this.m_ComboFilterProfile.DropDown += new System.EventHandler(this.m_ComboFilterProfile_DropDown);
            //
            // m_BtnApply
            //
            this.m_BtnApply.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnApply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnApply.Location = new System.Drawing.Point(731, 34);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(32, 20);
            this.m_BtnApply.TabIndex = 25;
            this.m_BtnApply.Text = "Go";
            this.m_NewsBuzzToolTip.SetToolTip(this.m_BtnApply, "Apply Search");
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Visible = false;
            //
            // m_TxtBoxSearch
            //
            this.m_TxtBoxSearch.BackColor = System.Drawing.Color.White;
            this.m_TxtBoxSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxSearch.Location = new System.Drawing.Point(455, 35);
            this.m_TxtBoxSearch.Name = "m_TxtBoxSearch";
            this.m_TxtBoxSearch.Size = new System.Drawing.Size(135, 20);
            this.m_TxtBoxSearch.TabIndex = 24;
            this.m_NewsBuzzToolTip.SetToolTip(this.m_TxtBoxSearch, "Search Text");
            this.m_TxtBoxSearch.Visible = false;
            //
            // m_GroupButtons
            //
            this.m_GroupButtons.Controls.Add(this.m_BtnLastPosition);
            this.m_GroupButtons.Controls.Add(this.m_TxtBoxNewsCounter);
            this.m_GroupButtons.Controls.Add(this.m_BtnFirstPosition);
            this.m_GroupButtons.Controls.Add(this.m_BtnPrevious);
            this.m_GroupButtons.Controls.Add(this.m_BtnNext);
            this.m_GroupButtons.Controls.Add(this.m_BtnPositive);
            this.m_GroupButtons.Controls.Add(this.m_BtnNegative);
            this.m_GroupButtons.Location = new System.Drawing.Point(274, 8);
            this.m_GroupButtons.Name = "m_GroupButtons";
            this.m_GroupButtons.Size = new System.Drawing.Size(204, 25);
            this.m_GroupButtons.TabIndex = 24;
            this.m_GroupButtons.TabStop = false;
            //
            // m_BtnLastPosition
            //
            this.m_BtnLastPosition.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnLastPosition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnLastPosition.Enabled = false;
            this.m_BtnLastPosition.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnLastPosition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnLastPosition.Image = global::NorviNor.Properties.Resources.buttonLast;
            this.m_BtnLastPosition.Location = new System.Drawing.Point(185, 5);
            this.m_BtnLastPosition.Name = "m_BtnLastPosition";
            this.m_BtnLastPosition.Size = new System.Drawing.Size(19, 20);
            this.m_BtnLastPosition.TabIndex = 5;
            this.m_NewsBuzzToolTip.SetToolTip(this.m_BtnLastPosition, "Last");
            this.m_BtnLastPosition.UseVisualStyleBackColor = true;
            //
            // m_TxtBoxNewsCounter
            //
            this.m_TxtBoxNewsCounter.BackColor = System.Drawing.Color.White;
            this.m_TxtBoxNewsCounter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxNewsCounter.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxNewsCounter.Location = new System.Drawing.Point(40, 5);
            this.m_TxtBoxNewsCounter.Name = "m_TxtBoxNewsCounter";
            this.m_TxtBoxNewsCounter.ReadOnly = true;
            this.m_TxtBoxNewsCounter.Size = new System.Drawing.Size(129, 20);
            this.m_TxtBoxNewsCounter.TabIndex = 0;
            this.m_TxtBoxNewsCounter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            //
            // m_BtnFirstPosition
            //
            this.m_BtnFirstPosition.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnFirstPosition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnFirstPosition.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnFirstPosition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnFirstPosition.Image = global::NorviNor.Properties.Resources.buttonFirst;
            this.m_BtnFirstPosition.Location = new System.Drawing.Point(0, 5);
            this.m_BtnFirstPosition.Name = "m_BtnFirstPosition";
            this.m_BtnFirstPosition.Size = new System.Drawing.Size(20, 20);
            this.m_BtnFirstPosition.TabIndex = 2;
            this.m_NewsBuzzToolTip.SetToolTip(this.m_BtnFirstPosition, "First");
            this.m_BtnFirstPosition.UseVisualStyleBackColor = true;
            this.m_BtnFirstPosition.Click += new System.EventHandler(this.m_BtnFirstPosition_Click);
            //
            // m_BtnPrevious
            //
            this.m_BtnPrevious.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnPrevious.FlatAppearance.BorderColor = System.Drawing.Color.Maroon;
            this.m_BtnPrevious.FlatAppearance.BorderSize = 2;
            this.m_BtnPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnPrevious.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnPrevious.Image = global::NorviNor.Properties.Resources.buttonPrevious;
            this.m_BtnPrevious.Location = new System.Drawing.Point(20, 5);
            this.m_BtnPrevious.Name = "m_BtnPrevious";
            this.m_BtnPrevious.Size = new System.Drawing.Size(20, 20);
            this.m_BtnPrevious.TabIndex = 3;
            this.m_NewsBuzzToolTip.SetToolTip(this.m_BtnPrevious, "Previous");
            this.m_BtnPrevious.UseVisualStyleBackColor = true;
            this.m_BtnPrevious.Click += new System.EventHandler(this.m_BtnPrevious_Click);
            //
            // m_BtnNext
            //
            this.m_BtnNext.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnNext.FlatAppearance.BorderColor = System.Drawing.Color.Maroon;
            this.m_BtnNext.FlatAppearance.BorderSize = 2;
            this.m_BtnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnNext.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnNext.Image = global::NorviNor.Properties.Resources.buttonNext;
            this.m_BtnNext.Location = new System.Drawing.Point(169, 5);
            this.m_BtnNext.Name = "m_BtnNext";
            this.m_BtnNext.Size = new System.Drawing.Size(17, 20);
            this.m_BtnNext.TabIndex = 4;
            this.m_NewsBuzzToolTip.SetToolTip(this.m_BtnNext, "Next");
            this.m_BtnNext.UseVisualStyleBackColor = true;
            this.m_BtnNext.Click += new System.EventHandler(this.m_BtnNext_Click);
            //
            // m_BtnPositive
            //
            this.m_BtnPositive.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnPositive.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnPositive.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnPositive.Image = global::NorviNor.Properties.Resources.APlus_;
            this.m_BtnPositive.Location = new System.Drawing.Point(569, 8);
            this.m_BtnPositive.Name = "m_BtnPositive";
            this.m_BtnPositive.Size = new System.Drawing.Size(32, 20);
            this.m_BtnPositive.TabIndex = 22;
            this.m_NewsBuzzToolTip.SetToolTip(this.m_BtnPositive, "Increase Font");
            this.m_BtnPositive.UseVisualStyleBackColor = true;
            this.m_BtnPositive.Visible = false;
            //
            // m_BtnNegative
            //
            this.m_BtnNegative.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnNegative.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnNegative.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnNegative.Image = global::NorviNor.Properties.Resources.Anegetive11;
            this.m_BtnNegative.Location = new System.Drawing.Point(607, 8);
            this.m_BtnNegative.Name = "m_BtnNegative";
            this.m_BtnNegative.Size = new System.Drawing.Size(32, 20);
            this.m_BtnNegative.TabIndex = 23;
            this.m_NewsBuzzToolTip.SetToolTip(this.m_BtnNegative, "Decrease Font");
            this.m_BtnNegative.UseVisualStyleBackColor = true;
            this.m_BtnNegative.Visible = false;
            //
            // m_ComboNewsSource
            //
            this.m_ComboNewsSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboNewsSource.DropDownWidth = 80;
            this.m_ComboNewsSource.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboNewsSource.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboNewsSource.FormattingEnabled = true;
            this.m_ComboNewsSource.Location = new System.Drawing.Point(166, 12);
            this.m_ComboNewsSource.Name = "m_ComboNewsSource";
            this.m_ComboNewsSource.Size = new System.Drawing.Size(84, 21);
            this.m_ComboNewsSource.TabIndex = 1;
            this.m_ComboNewsSource.SelectedIndexChanged += new System.EventHandler(this.m_ComboNewsSource_SelectedIndexChanged);
            //
            // m_LabelSearch
            //
            this.m_LabelSearch.AutoSize = true;
            this.m_LabelSearch.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelSearch.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelSearch.Location = new System.Drawing.Point(395, 38);
            this.m_LabelSearch.Name = "m_LabelSearch";
            this.m_LabelSearch.Size = new System.Drawing.Size(54, 13);
            this.m_LabelSearch.TabIndex = 5;
            this.m_LabelSearch.Text = "Search:-";
            this.m_LabelSearch.Visible = false;
            //
            // m_lblQuickSearchText
            //
            this.m_lblQuickSearchText.BackColor = System.Drawing.SystemColors.Control;
            this.m_lblQuickSearchText.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lblQuickSearchText.ForeColor = System.Drawing.Color.Gray;
            this.m_lblQuickSearchText.Location = new System.Drawing.Point(46, 12);
            this.m_lblQuickSearchText.Name = "m_lblQuickSearchText";
            this.m_lblQuickSearchText.Size = new System.Drawing.Size(114, 20);
            this.m_lblQuickSearchText.TabIndex = 90;
            this.m_lblQuickSearchText.Text = "Quick Search Text";
            this.m_lblQuickSearchText.Click += new System.EventHandler(this.m_lblQuickSearchText_Click);
            //
            // m_TxtBoxQuickSearch
            //
            this.m_TxtBoxQuickSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxQuickSearch.Enabled = false;
            this.m_TxtBoxQuickSearch.Location = new System.Drawing.Point(46, 12);
            this.m_TxtBoxQuickSearch.MaxLength = 50;
            this.m_TxtBoxQuickSearch.Name = "m_TxtBoxQuickSearch";
            this.m_TxtBoxQuickSearch.Size = new System.Drawing.Size(114, 20);
            this.m_TxtBoxQuickSearch.TabIndex = 79;
            this.m_NewsBuzzToolTip.SetToolTip(this.m_TxtBoxQuickSearch, "Quick Search Text");
            this.m_TxtBoxQuickSearch.Click += new System.EventHandler(this.m_TxtBoxQuickSearch_Click);
            this.m_TxtBoxQuickSearch.EnabledChanged += new System.EventHandler(this.m_TxtBoxQuickSearch_EnabledChanged);
            this.m_TxtBoxQuickSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtBoxQuickSearch_KeyPress);
            //
            // m_PictureBoxLoading
            //
            this.m_PictureBoxLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PictureBoxLoading.Image = global::NorviNor.Properties.Resources.loading;
            this.m_PictureBoxLoading.ImageLocation = "";
            this.m_PictureBoxLoading.Location = new System.Drawing.Point(723, 41);
            this.m_PictureBoxLoading.Name = "m_PictureBoxLoading";
            this.m_PictureBoxLoading.Size = new System.Drawing.Size(16, 16);
            this.m_PictureBoxLoading.TabIndex = 90;
            this.m_PictureBoxLoading.TabStop = false;
            this.m_PictureBoxLoading.Visible = false;
            //
            // m_TxtBoxKeyword
            //
            this.m_TxtBoxKeyword.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxKeyword.Enabled = false;
            this.m_TxtBoxKeyword.Location = new System.Drawing.Point(48, 38);
            this.m_TxtBoxKeyword.MaxLength = 50;
            this.m_TxtBoxKeyword.Name = "m_TxtBoxKeyword";
            this.m_TxtBoxKeyword.Size = new System.Drawing.Size(114, 20);
            this.m_TxtBoxKeyword.TabIndex = 82;
            this.m_TxtBoxKeyword.Text = "Keyword/ISIN";
            this.m_TxtBoxKeyword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_TxtBoxKeyword_KeyPress);
            //
            // m_CheckKeyWordSearch
            //
            this.m_CheckKeyWordSearch.AutoSize = true;
            this.m_CheckKeyWordSearch.Location = new System.Drawing.Point(30, 41);
            this.m_CheckKeyWordSearch.Name = "m_CheckKeyWordSearch";
            this.m_CheckKeyWordSearch.Size = new System.Drawing.Size(15, 14);
            this.m_CheckKeyWordSearch.TabIndex = 87;
            this.m_CheckKeyWordSearch.UseVisualStyleBackColor = true;
            this.m_CheckKeyWordSearch.CheckedChanged += new System.EventHandler(this.m_CheckKeyWordSearch_CheckedChanged);
            //
            // m_TxtBoxHeading
            //
            this.m_TxtBoxHeading.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxHeading.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxHeading.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxHeading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxHeading.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxHeading.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.m_TxtBoxHeading.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxHeading.MaxLength = 30;
            this.m_TxtBoxHeading.Name = "m_TxtBoxHeading";
            this.m_TxtBoxHeading.Size = new System.Drawing.Size(751, 21);
            this.m_TxtBoxHeading.TabIndex = 0;
            this.m_TxtBoxHeading.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_NewsBuzzToolTip.SetToolTip(this.m_TxtBoxHeading, "Edit News Heading here");
            this.m_TxtBoxHeading.TextChanged += new System.EventHandler(this.m_TxtBoxHeading_TextChanged);
            this.m_TxtBoxHeading.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxHeading_KeyDown);
            this.m_TxtBoxHeading.LostFocus += new System.EventHandler(this.m_TxtBoxHeading_LostFocus);
            this.m_TxtBoxHeading.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxHeading_MouseDown);
            //
            // m_CheckAllowWrap
            //
            this.m_CheckAllowWrap.AutoSize = true;
            this.m_CheckAllowWrap.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_CheckAllowWrap.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_CheckAllowWrap.Location = new System.Drawing.Point(775, 17);
            this.m_CheckAllowWrap.Name = "m_CheckAllowWrap";
            this.m_CheckAllowWrap.Size = new System.Drawing.Size(53, 17);
            this.m_CheckAllowWrap.TabIndex = 79;
            this.m_CheckAllowWrap.Text = "Wrap";
            this.m_NewsBuzzToolTip.SetToolTip(this.m_CheckAllowWrap, "Click for WordWrap");
            this.m_CheckAllowWrap.UseVisualStyleBackColor = true;
            //
            // m_BtnApplyProfile
            //
            this.m_BtnApplyProfile.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnApplyProfile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnApplyProfile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnApplyProfile.Location = new System.Drawing.Point(231, 14);
            this.m_BtnApplyProfile.Name = "m_BtnApplyProfile";
            this.m_BtnApplyProfile.Size = new System.Drawing.Size(66, 23);
            this.m_BtnApplyProfile.TabIndex = 81;
            this.m_BtnApplyProfile.Text = "Apply";
            this.m_NewsBuzzToolTip.SetToolTip(this.m_BtnApplyProfile, "Apply Filter");
            this.m_BtnApplyProfile.UseVisualStyleBackColor = true;
            this.m_BtnApplyProfile.Click += new System.EventHandler(this.m_BtnApplyProfile_Click);
            //
            // m_btnCancel
            //
            this.m_btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.m_btnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_btnCancel.Location = new System.Drawing.Point(395, 0);
            this.m_btnCancel.Name = "m_btnCancel";
            this.m_btnCancel.Size = new System.Drawing.Size(120, 24);
            this.m_btnCancel.TabIndex = 83;
            this.m_btnCancel.Text = "Cancel Downloading";
            this.m_NewsBuzzToolTip.SetToolTip(this.m_btnCancel, "Cancel Downloading");
            this.m_btnCancel.UseVisualStyleBackColor = true;
            this.m_btnCancel.Visible = false;
            this.m_btnCancel.Click += new System.EventHandler(this.m_btnCancel_Click);
            //
            // m_labelAttachment
            //
            this.m_labelAttachment.Image = global::NorviNor.Properties.Resources.attachment;
            this.m_labelAttachment.Location = new System.Drawing.Point(8, 10);
            this.m_labelAttachment.Name = "m_labelAttachment";
            this.m_labelAttachment.Size = new System.Drawing.Size(25, 14);
            this.m_labelAttachment.TabIndex = 81;
            this.m_labelAttachment.Text = "      ";
            this.m_NewsBuzzToolTip.SetToolTip(this.m_labelAttachment, "View Attachment");
            this.m_labelAttachment.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_labelAttachment_MouseClick);
            //
            // m_BtnHideHeader
            //
            this.m_BtnHideHeader.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnHideHeader.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnHideHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnHideHeader.Image = global::NorviNor.Properties.Resources.Up_Arrow1;
            this.m_BtnHideHeader.Location = new System.Drawing.Point(803, 2);
            this.m_BtnHideHeader.Name = "m_BtnHideHeader";
            this.m_BtnHideHeader.Size = new System.Drawing.Size(17, 18);
            this.m_BtnHideHeader.TabIndex = 6;
            this.m_NewsBuzzToolTip.SetToolTip(this.m_BtnHideHeader, "Hide Panel");
            this.m_BtnHideHeader.UseVisualStyleBackColor = true;
            this.m_BtnHideHeader.Visible = false;
            //
            // m_RdBtnEnterDate
            //
            this.m_RdBtnEnterDate.AutoSize = true;
            this.m_RdBtnEnterDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_RdBtnEnterDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_RdBtnEnterDate.ForeColor = System.Drawing.Color.Black;
            this.m_RdBtnEnterDate.Location = new System.Drawing.Point(107, 5);
            this.m_RdBtnEnterDate.Name = "m_RdBtnEnterDate";
            this.m_RdBtnEnterDate.Size = new System.Drawing.Size(13, 12);
            this.m_RdBtnEnterDate.TabIndex = 99;
            this.m_RdBtnEnterDate.TabStop = true;
            this.m_NewsBuzzToolTip.SetToolTip(this.m_RdBtnEnterDate, "Select Date");
            this.m_RdBtnEnterDate.UseVisualStyleBackColor = true;
            this.m_RdBtnEnterDate.CheckedChanged += new System.EventHandler(this.m_RdBtnEnterDate_CheckedChanged);
            //
            // m_RdBtnSelectPeriod
            //
            this.m_RdBtnSelectPeriod.AutoSize = true;
            this.m_RdBtnSelectPeriod.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_RdBtnSelectPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_RdBtnSelectPeriod.ForeColor = System.Drawing.Color.Black;
            this.m_RdBtnSelectPeriod.Location = new System.Drawing.Point(3, 4);
            this.m_RdBtnSelectPeriod.Name = "m_RdBtnSelectPeriod";
            this.m_RdBtnSelectPeriod.Size = new System.Drawing.Size(13, 12);
            this.m_RdBtnSelectPeriod.TabIndex = 97;
            this.m_RdBtnSelectPeriod.TabStop = true;
            this.m_NewsBuzzToolTip.SetToolTip(this.m_RdBtnSelectPeriod, "Select Period");
            this.m_RdBtnSelectPeriod.UseVisualStyleBackColor = true;
            this.m_RdBtnSelectPeriod.CheckedChanged += new System.EventHandler(this.m_RdBtnSelectPeriod_CheckedChanged);
            //
            // m_BtnToDate
            //
            this.m_BtnToDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnToDate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnToDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnToDate.Image = global::NorviNor.Properties.Resources.calbtn;
            this.m_BtnToDate.Location = new System.Drawing.Point(267, 0);
            this.m_BtnToDate.Name = "m_BtnToDate";
            this.m_BtnToDate.Size = new System.Drawing.Size(19, 22);
            this.m_BtnToDate.TabIndex = 91;
            this.m_NewsBuzzToolTip.SetToolTip(this.m_BtnToDate, "To Date");
            this.m_BtnToDate.UseVisualStyleBackColor = true;
            this.m_BtnToDate.Click += new System.EventHandler(this.m_BtnToDate_Click);
            //
            // m_BtnFromDate
            //
            this.m_BtnFromDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnFromDate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnFromDate.Image = global::NorviNor.Properties.Resources.calbtn;
            this.m_BtnFromDate.Location = new System.Drawing.Point(184, 0);
            this.m_BtnFromDate.Name = "m_BtnFromDate";
            this.m_BtnFromDate.Size = new System.Drawing.Size(19, 22);
            this.m_BtnFromDate.TabIndex = 89;
            this.m_NewsBuzzToolTip.SetToolTip(this.m_BtnFromDate, "From Date");
            this.m_BtnFromDate.UseVisualStyleBackColor = true;
            this.m_BtnFromDate.Click += new System.EventHandler(this.m_BtnFromDate_Click);
            //
            // m_TxtBoxFromDate
            //
            this.m_TxtBoxFromDate.BackColor = System.Drawing.SystemColors.Window;
            this.m_TxtBoxFromDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxFromDate.Location = new System.Drawing.Point(122, 1);
            this.m_TxtBoxFromDate.Name = "m_TxtBoxFromDate";
            this.m_TxtBoxFromDate.ReadOnly = true;
            this.m_TxtBoxFromDate.Size = new System.Drawing.Size(63, 21);
            this.m_TxtBoxFromDate.TabIndex = 88;
            this.m_TxtBoxFromDate.Text = "From Date";
            //
            // m_TxtBoxToDate
            //
            this.m_TxtBoxToDate.BackColor = System.Drawing.SystemColors.Window;
            this.m_TxtBoxToDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxToDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxToDate.Location = new System.Drawing.Point(204, 1);
            this.m_TxtBoxToDate.Name = "m_TxtBoxToDate";
            this.m_TxtBoxToDate.ReadOnly = true;
            this.m_TxtBoxToDate.Size = new System.Drawing.Size(63, 21);
            this.m_TxtBoxToDate.TabIndex = 90;
            this.m_TxtBoxToDate.Text = "To Date";
            //
            // m_PanelSelectDate
            //
            this.m_PanelSelectDate.Controls.Add(this.m_RdBtnEnterDate);
            this.m_PanelSelectDate.Controls.Add(this.m_ComboSelectPeriod);
            this.m_PanelSelectDate.Controls.Add(this.m_RdBtnSelectPeriod);
            this.m_PanelSelectDate.Controls.Add(this.m_TxtBoxFromDate);
            this.m_PanelSelectDate.Controls.Add(this.m_BtnToDate);
            this.m_PanelSelectDate.Controls.Add(this.m_TxtBoxToDate);
            this.m_PanelSelectDate.Controls.Add(this.m_BtnFromDate);
            this.m_PanelSelectDate.Location = new System.Drawing.Point(167, 38);
            this.m_PanelSelectDate.Name = "m_PanelSelectDate";
            this.m_PanelSelectDate.Size = new System.Drawing.Size(288, 22);
            this.m_PanelSelectDate.TabIndex = 93;
            //
            // m_ComboSelectPeriod
            //
            this.m_ComboSelectPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboSelectPeriod.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboSelectPeriod.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboSelectPeriod.FormattingEnabled = true;
            this.m_ComboSelectPeriod.Location = new System.Drawing.Point(18, 0);
            this.m_ComboSelectPeriod.Name = "m_ComboSelectPeriod";
            this.m_ComboSelectPeriod.Size = new System.Drawing.Size(86, 21);
            this.m_ComboSelectPeriod.TabIndex = 98;
            this.m_ComboSelectPeriod.SelectedIndexChanged += new System.EventHandler(this.m_ComboSelectPeriod_SelectedIndexChanged);
            //
            // m_PanelHeading
            //
            this.m_PanelHeading.Controls.Add(this.m_TxtBoxHeading);
            this.m_PanelHeading.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeading.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeading.Name = "m_PanelHeading";
            this.m_PanelHeading.Size = new System.Drawing.Size(751, 24);
            this.m_PanelHeading.TabIndex = 80;
            //
            // m_panelProfileBased
            //
            this.m_panelProfileBased.Controls.Add(this.m_BtnApplyProfile);
            this.m_panelProfileBased.Controls.Add(this.m_ComboProfile);
            this.m_panelProfileBased.Location = new System.Drawing.Point(1, 0);
            this.m_panelProfileBased.Name = "m_panelProfileBased";
            this.m_panelProfileBased.Size = new System.Drawing.Size(823, 40);
            this.m_panelProfileBased.TabIndex = 28;
            //
            // m_ComboProfile
            //
            this.m_ComboProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboProfile.DropDownWidth = 80;
            this.m_ComboProfile.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboProfile.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboProfile.FormattingEnabled = true;
            this.m_ComboProfile.Location = new System.Drawing.Point(17, 14);
            this.m_ComboProfile.Name = "m_ComboProfile";
            this.m_ComboProfile.Size = new System.Drawing.Size(203, 21);
            this.m_ComboProfile.TabIndex = 81;
            this.m_ComboProfile.MouseEnter += new System.EventHandler(this.m_ComboProfile_MouseEnter);
            //
            // m_PanelNews
            //
            this.m_PanelNews.Controls.Add(this.m_PanelGridView);
            this.m_PanelNews.Controls.Add(this.m_PanelHeader);
            this.m_PanelNews.Controls.Add(this.m_BtnHideHeader);
            this.m_PanelNews.Controls.Add(this.m_CheckAllowWrap);
            this.m_PanelNews.Controls.Add(this.m_panelProfileBased);
            this.m_PanelNews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelNews.Location = new System.Drawing.Point(0, 24);
            this.m_PanelNews.Name = "m_PanelNews";
            this.m_PanelNews.Size = new System.Drawing.Size(751, 445);
            this.m_PanelNews.TabIndex = 81;
            //
            // m_PanelGridView
            //
            this.m_PanelGridView.Controls.Add(this.m_SplitContainerNews);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 63);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(751, 382);
            this.m_PanelGridView.TabIndex = 82;
            //
            // m_SplitContainerNews
            //
            this.m_SplitContainerNews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_SplitContainerNews.Location = new System.Drawing.Point(0, 0);
            this.m_SplitContainerNews.Name = "m_SplitContainerNews";
            //
            // m_SplitContainerNews.Panel1
            //
            this.m_SplitContainerNews.Panel1.Controls.Add(this.m_SplitContainerStaticNews);
            //
            // m_SplitContainerNews.Panel2
            //
            this.m_SplitContainerNews.Panel2.Controls.Add(this.m_PanelSubContainer);
            this.m_SplitContainerNews.Panel2.Controls.Add(this.m_PanelAttachment);
            this.m_SplitContainerNews.Panel2MinSize = 0;
            this.m_SplitContainerNews.Size = new System.Drawing.Size(751, 382);
            this.m_SplitContainerNews.SplitterDistance = 181;
            this.m_SplitContainerNews.TabIndex = 81;
            //
            // m_SplitContainerStaticNews
            //
            this.m_SplitContainerStaticNews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_SplitContainerStaticNews.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.m_SplitContainerStaticNews.IsSplitterFixed = true;
            this.m_SplitContainerStaticNews.Location = new System.Drawing.Point(0, 0);
            this.m_SplitContainerStaticNews.Name = "m_SplitContainerStaticNews";
            this.m_SplitContainerStaticNews.Orientation = System.Windows.Forms.Orientation.Horizontal;
            //
            // m_SplitContainerStaticNews.Panel1
            //
            this.m_SplitContainerStaticNews.Panel1.Controls.Add(this.m_DataGridViewStaticNews);
            this.m_SplitContainerStaticNews.Panel1MinSize = 0;
            //
            // m_SplitContainerStaticNews.Panel2
            //
            this.m_SplitContainerStaticNews.Panel2.Controls.Add(this.m_DataGridViewNews);
            this.m_SplitContainerStaticNews.Panel2MinSize = 0;
            this.m_SplitContainerStaticNews.Size = new System.Drawing.Size(181, 382);
            this.m_SplitContainerStaticNews.SplitterDistance = 125;
            this.m_SplitContainerStaticNews.SplitterWidth = 1;
            this.m_SplitContainerStaticNews.TabIndex = 0;
            this.m_SplitContainerStaticNews.SizeChanged += new System.EventHandler(this.m_SplitContainerStaticNews_SizeChanged);
            //
            // m_DataGridViewStaticNews
            //
            this.m_DataGridViewStaticNews.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle25.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle25.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle25.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle25.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle25.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_DataGridViewStaticNews.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle25;
            this.m_DataGridViewStaticNews.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle26.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle26.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle26.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle26.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle26.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_DataGridViewStaticNews.DefaultCellStyle = dataGridViewCellStyle26;
            this.m_DataGridViewStaticNews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_DataGridViewStaticNews.Location = new System.Drawing.Point(0, 0);
            this.m_DataGridViewStaticNews.MultiSelect = false;
            this.m_DataGridViewStaticNews.Name = "m_DataGridViewStaticNews";
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle27.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle27.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle27.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_DataGridViewStaticNews.RowHeadersDefaultCellStyle = dataGridViewCellStyle27;
            this.m_DataGridViewStaticNews.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_DataGridViewStaticNews.Size = new System.Drawing.Size(181, 125);
            this.m_DataGridViewStaticNews.TabIndex = 82;
            this.m_DataGridViewStaticNews.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_DataGridViewStaticNews_CellContentDoubleClick);
            this.m_DataGridViewStaticNews.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_DataGridViewStaticNews_CellPainting);
            this.m_DataGridViewStaticNews.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_DataGridViewStaticNews_ColumnDisplayIndexChanged);
            this.m_DataGridViewStaticNews.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_DataGridViewStaticNews_ColumnHeaderMouseClick);
            this.m_DataGridViewStaticNews.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_DataGridViewStaticNews_ColumnWidthChanged);
            this.m_DataGridViewStaticNews.Scroll += new System.Windows.Forms.ScrollEventHandler(this.m_DataGridViewStaticNews_Scroll);
            this.m_DataGridViewStaticNews.SelectionChanged += new System.EventHandler(this.m_DataGridViewStaticNews_SelectionChanged);
            this.m_DataGridViewStaticNews.Click += new System.EventHandler(this.m_DataGridViewStaticNews_Click);
            this.m_DataGridViewStaticNews.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_DataGridViewStaticNews_KeyUp);
            this.m_DataGridViewStaticNews.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_DataGridViewStaticNews_MouseDown);
            //
            // m_DataGridViewNews
            //
            this.m_DataGridViewNews.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle28.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle28.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle28.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle28.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle28.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_DataGridViewNews.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle28;
            this.m_DataGridViewNews.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_DataGridViewNews.ColumnHeadersVisible = false;
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle31.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle31.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle31.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle31.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle31.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_DataGridViewNews.DefaultCellStyle = dataGridViewCellStyle31;
            this.m_DataGridViewNews.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_DataGridViewNews.Location = new System.Drawing.Point(0, 0);
            this.m_DataGridViewNews.MultiSelect = false;
            this.m_DataGridViewNews.Name = "m_DataGridViewNews";
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle32.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle32.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle32.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle32.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle32.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_DataGridViewNews.RowHeadersDefaultCellStyle = dataGridViewCellStyle32;
            this.m_DataGridViewNews.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_DataGridViewNews.Size = new System.Drawing.Size(181, 256);
            this.m_DataGridViewNews.TabIndex = 80;
            this.m_DataGridViewNews.DataSourceChanged += new System.EventHandler(this.m_DataGridViewNews_DataSourceChanged);
            this.m_DataGridViewNews.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_DataGridViewNews_CellContentDoubleClick);
            this.m_DataGridViewNews.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_DataGridViewNews_CellPainting);
            this.m_DataGridViewNews.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_DataGridViewNews_ColumnDisplayIndexChanged);
            this.m_DataGridViewNews.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_DataGridViewNews_ColumnHeaderMouseClick);
            this.m_DataGridViewNews.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_DataGridViewNews_ColumnWidthChanged);
            this.m_DataGridViewNews.Scroll += new System.Windows.Forms.ScrollEventHandler(this.m_DataGridViewNews_Scroll);
            this.m_DataGridViewNews.SelectionChanged += new System.EventHandler(this.m_DataGridViewNews_SelectionChanged);
            this.m_DataGridViewNews.Click += new System.EventHandler(this.m_DataGridViewNews_Click);
            this.m_DataGridViewNews.KeyUp += new System.Windows.Forms.KeyEventHandler(this.m_DataGridViewNews_KeyUp);
            this.m_DataGridViewNews.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_DataGridViewNews_MouseDown);
            //
            // m_PanelSubContainer
            //
            this.m_PanelSubContainer.Controls.Add(this.m_PanelWebBrowser);
            this.m_PanelSubContainer.Controls.Add(this.m_PanelDownloadStatus);
            this.m_PanelSubContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelSubContainer.Location = new System.Drawing.Point(0, 29);
            this.m_PanelSubContainer.Name = "m_PanelSubContainer";
            this.m_PanelSubContainer.Size = new System.Drawing.Size(566, 353);
            this.m_PanelSubContainer.TabIndex = 29;
            //
            // m_PanelWebBrowser
            //
            this.m_PanelWebBrowser.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PanelWebBrowser.Controls.Add(this.m_WebBrowserNewsDetail);
            this.m_PanelWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.m_PanelWebBrowser.Name = "m_PanelWebBrowser";
            this.m_PanelWebBrowser.Size = new System.Drawing.Size(566, 353);
            this.m_PanelWebBrowser.TabIndex = 31;
            //
            // m_WebBrowserNewsDetail
            //
            this.m_WebBrowserNewsDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_WebBrowserNewsDetail.IsWebBrowserContextMenuEnabled = false;
            this.m_WebBrowserNewsDetail.Location = new System.Drawing.Point(0, 0);
            this.m_WebBrowserNewsDetail.MinimumSize = new System.Drawing.Size(20, 20);
            this.m_WebBrowserNewsDetail.Name = "m_WebBrowserNewsDetail";
            this.m_WebBrowserNewsDetail.Size = new System.Drawing.Size(564, 351);
            this.m_WebBrowserNewsDetail.TabIndex = 28;
            this.m_WebBrowserNewsDetail.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.m_WebBrowserNewsDetail_Navigated);
            this.m_WebBrowserNewsDetail.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.m_WebBrowserNewsDetail_Navigating);
            //
            // m_PanelDownloadStatus
            //
            this.m_PanelDownloadStatus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_PanelDownloadStatus.Controls.Add(this.m_LabelStatus);
            this.m_PanelDownloadStatus.Controls.Add(this.m_btnCancel);
            this.m_PanelDownloadStatus.Controls.Add(this.m_ProgressbarDownloading);
            this.m_PanelDownloadStatus.Location = new System.Drawing.Point(-2, 341);
            this.m_PanelDownloadStatus.Name = "m_PanelDownloadStatus";
            this.m_PanelDownloadStatus.Size = new System.Drawing.Size(619, 25);
            this.m_PanelDownloadStatus.TabIndex = 32;
            this.m_PanelDownloadStatus.Visible = false;
            //
            // m_LabelStatus
            //
            this.m_LabelStatus.AutoSize = true;
            this.m_LabelStatus.Location = new System.Drawing.Point(239, 6);
            this.m_LabelStatus.Name = "m_LabelStatus";
            this.m_LabelStatus.Size = new System.Drawing.Size(0, 13);
            this.m_LabelStatus.TabIndex = 84;
            //
            // m_ProgressbarDownloading
            //
            this.m_ProgressbarDownloading.Location = new System.Drawing.Point(11, 6);
            this.m_ProgressbarDownloading.Name = "m_ProgressbarDownloading";
            this.m_ProgressbarDownloading.Size = new System.Drawing.Size(215, 15);
            this.m_ProgressbarDownloading.TabIndex = 0;
            //
            // m_PanelAttachment
            //
            this.m_PanelAttachment.Controls.Add(this.m_GroupBoxAttachment);
            this.m_PanelAttachment.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelAttachment.Location = new System.Drawing.Point(0, 0);
            this.m_PanelAttachment.Name = "m_PanelAttachment";
            this.m_PanelAttachment.Size = new System.Drawing.Size(566, 29);
            this.m_PanelAttachment.TabIndex = 28;
            this.m_PanelAttachment.Visible = false;
            //
            // m_GroupBoxAttachment
            //
            this.m_GroupBoxAttachment.Controls.Add(this.m_GroupBoxOptions);
            this.m_GroupBoxAttachment.Controls.Add(this.m_labelAttachment);
            this.m_GroupBoxAttachment.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_GroupBoxAttachment.Location = new System.Drawing.Point(0, 0);
            this.m_GroupBoxAttachment.Name = "m_GroupBoxAttachment";
            this.m_GroupBoxAttachment.Size = new System.Drawing.Size(566, 30);
            this.m_GroupBoxAttachment.TabIndex = 80;
            this.m_GroupBoxAttachment.TabStop = false;
            //
            // m_GroupBoxOptions
            //
            this.m_GroupBoxOptions.Controls.Add(this.m_lblCorporateInfo);
            this.m_GroupBoxOptions.Controls.Add(this.m_lblMarketWatch);
            this.m_GroupBoxOptions.Controls.Add(this.m_lblTimeAndSales);
            this.m_GroupBoxOptions.Controls.Add(this.m_lblGetQuote);
            this.m_GroupBoxOptions.Controls.Add(this.m_ComboSymbol);
            this.m_GroupBoxOptions.Controls.Add(this.m_ComboExchange);
            this.m_GroupBoxOptions.Controls.Add(this.m_lblChart);
            this.m_GroupBoxOptions.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_GroupBoxOptions.Location = new System.Drawing.Point(30, 0);
            this.m_GroupBoxOptions.Name = "m_GroupBoxOptions";
            this.m_GroupBoxOptions.Size = new System.Drawing.Size(297, 30);
            this.m_GroupBoxOptions.TabIndex = 81;
            this.m_GroupBoxOptions.TabStop = false;
            this.m_GroupBoxOptions.Visible = false;
            //
            // m_lblCorporateInfo
            //
            this.m_lblCorporateInfo.AutoSize = true;
            this.m_lblCorporateInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lblCorporateInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblCorporateInfo.ForeColor = System.Drawing.SystemColors.ControlText;
            this.m_lblCorporateInfo.Image = global::NorviNor.Properties.Resources.CI;
            this.m_lblCorporateInfo.Location = new System.Drawing.Point(273, 10);
            this.m_lblCorporateInfo.Name = "m_lblCorporateInfo";
            this.m_lblCorporateInfo.Size = new System.Drawing.Size(21, 15);
            this.m_lblCorporateInfo.TabIndex = 37;
            this.m_lblCorporateInfo.Text = "   ";
            this.m_lblCorporateInfo.Click += new System.EventHandler(this.m_lblCorporateInfo_Click);
            //
            // m_lblMarketWatch
            //
            this.m_lblMarketWatch.AutoSize = true;
            this.m_lblMarketWatch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lblMarketWatch.Image = ((System.Drawing.Image)(resources.GetObject("m_lblMarketWatch.Image")));
            this.m_lblMarketWatch.Location = new System.Drawing.Point(246, 10);
            this.m_lblMarketWatch.Name = "m_lblMarketWatch";
            this.m_lblMarketWatch.Size = new System.Drawing.Size(24, 15);
            this.m_lblMarketWatch.TabIndex = 36;
            this.m_lblMarketWatch.Text = "     ";
            this.m_lblMarketWatch.Click += new System.EventHandler(this.m_lblMarketWatch_Click);
            //
            // m_lblTimeAndSales
            //
            this.m_lblTimeAndSales.AutoSize = true;
            this.m_lblTimeAndSales.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lblTimeAndSales.Image = ((System.Drawing.Image)(resources.GetObject("m_lblTimeAndSales.Image")));
            this.m_lblTimeAndSales.Location = new System.Drawing.Point(219, 10);
            this.m_lblTimeAndSales.Name = "m_lblTimeAndSales";
            this.m_lblTimeAndSales.Size = new System.Drawing.Size(24, 15);
            this.m_lblTimeAndSales.TabIndex = 35;
            this.m_lblTimeAndSales.Text = "     ";
            this.m_lblTimeAndSales.Click += new System.EventHandler(this.m_lblTimeAndSales_Click);
            //
            // m_lblGetQuote
            //
            this.m_lblGetQuote.AutoSize = true;
            this.m_lblGetQuote.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lblGetQuote.Image = global::NorviNor.Properties.Resources.get_quote1;
            this.m_lblGetQuote.Location = new System.Drawing.Point(192, 10);
            this.m_lblGetQuote.Name = "m_lblGetQuote";
            this.m_lblGetQuote.Size = new System.Drawing.Size(24, 15);
            this.m_lblGetQuote.TabIndex = 34;
            this.m_lblGetQuote.Text = "     ";
            this.m_lblGetQuote.Click += new System.EventHandler(this.m_lblGetQuote_Click);
            //
            // m_ComboSymbol
            //
            this.m_ComboSymbol.BackColor = System.Drawing.Color.White;
            this.m_ComboSymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboSymbol.FormattingEnabled = true;
            this.m_ComboSymbol.Location = new System.Drawing.Point(1, 7);
            this.m_ComboSymbol.Name = "m_ComboSymbol";
            this.m_ComboSymbol.Size = new System.Drawing.Size(87, 21);
            this.m_ComboSymbol.TabIndex = 27;
            this.m_ComboSymbol.SelectedIndexChanged += new System.EventHandler(this.m_ComboSymbol_SelectedIndexChanged);
            //
            // m_ComboExchange
            //
            this.m_ComboExchange.BackColor = System.Drawing.Color.White;
            this.m_ComboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboExchange.FormattingEnabled = true;
            this.m_ComboExchange.Location = new System.Drawing.Point(92, 7);
            this.m_ComboExchange.Name = "m_ComboExchange";
            this.m_ComboExchange.Size = new System.Drawing.Size(69, 21);
            this.m_ComboExchange.TabIndex = 28;
            //
            // m_lblChart
            //
            this.m_lblChart.AutoSize = true;
            this.m_lblChart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_lblChart.Image = ((System.Drawing.Image)(resources.GetObject("m_lblChart.Image")));
            this.m_lblChart.Location = new System.Drawing.Point(165, 10);
            this.m_lblChart.Name = "m_lblChart";
            this.m_lblChart.Size = new System.Drawing.Size(24, 15);
            this.m_lblChart.TabIndex = 33;
            this.m_lblChart.Text = "     ";
            this.m_lblChart.Click += new System.EventHandler(this.m_lblChart_Click);
            //
            // m_PanelHeader
            //
            this.m_PanelHeader.BackColor = System.Drawing.Color.Silver;
            this.m_PanelHeader.Controls.Add(this.m_LabelTimeInIST);
            this.m_PanelHeader.Controls.Add(this.m_PictureBoxLoading);
            this.m_PanelHeader.Controls.Add(this.m_PanelSelectDate);
            this.m_PanelHeader.Controls.Add(this.m_TxtBoxKeyword);
            this.m_PanelHeader.Controls.Add(this.m_CheckKeyWordSearch);
            this.m_PanelHeader.Controls.Add(this.m_GroupHeader);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.ForeColor = System.Drawing.Color.Black;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(751, 63);
            this.m_PanelHeader.TabIndex = 81;
            //
            // m_LabelTimeInIST
            //
            this.m_LabelTimeInIST.AutoSize = true;
            this.m_LabelTimeInIST.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelTimeInIST.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelTimeInIST.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelTimeInIST.Location = new System.Drawing.Point(457, 43);
            this.m_LabelTimeInIST.Name = "m_LabelTimeInIST";
            this.m_LabelTimeInIST.Size = new System.Drawing.Size(121, 13);
            this.m_LabelTimeInIST.TabIndex = 94;
            this.m_LabelTimeInIST.Text = "[* Date Filter in IST]";
            //
            // m_PanelTempForPaint
            //
            this.m_PanelTempForPaint.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.m_PanelTempForPaint.BackColor = System.Drawing.Color.Transparent;
            this.m_PanelTempForPaint.Location = new System.Drawing.Point(2, 59);
            this.m_PanelTempForPaint.Name = "m_PanelTempForPaint";
            this.m_PanelTempForPaint.Size = new System.Drawing.Size(767, 431);
            this.m_PanelTempForPaint.TabIndex = 80;
            //
            // m_ContextMenuAttachments
            //
            this.m_ContextMenuAttachments.Name = "m_ContextMenuAttachments";
            this.m_ContextMenuAttachments.Size = new System.Drawing.Size(61, 4);
            //
            // CFrmFilteredNewsBuzz
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.ClientSize = new System.Drawing.Size(751, 469);
            this.ContextMenuStrip = this.m_ContextMenuStrip;
            this.Controls.Add(this.m_PanelNews);
            this.Controls.Add(this.m_PanelHeading);
            this.Controls.Add(this.m_PanelTempForPaint);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmFilteredNewsBuzz";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Filtered News";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmFilteredNewsBuzz_FormClosing);
            this.Load += new System.EventHandler(this.CFrmFilteredNewsBuzz_Load);
            this.VisibleChanged += new System.EventHandler(this.CFrmFilteredNewsBuzz_VisibleChanged);
            this.Click += new System.EventHandler(CFrmFilteredNewsBuzz_Click);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(CFrmFilteredNewsBuzz_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(CFrmFilteredNewsBuzz_MouseDown);
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_GroupHeader.ResumeLayout(false);
            this.m_GroupHeader.PerformLayout();
            this.m_GroupButtons.ResumeLayout(false);
            this.m_GroupButtons.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_PictureBoxLoading)).EndInit();
            this.m_PanelSelectDate.ResumeLayout(false);
            this.m_PanelSelectDate.PerformLayout();
            this.m_PanelHeading.ResumeLayout(false);
            this.m_PanelHeading.PerformLayout();
            this.m_panelProfileBased.ResumeLayout(false);
            this.m_PanelNews.ResumeLayout(false);
            this.m_PanelNews.PerformLayout();
            this.m_PanelGridView.ResumeLayout(false);
            this.m_SplitContainerNews.Panel1.ResumeLayout(false);
            this.m_SplitContainerNews.Panel2.ResumeLayout(false);
            this.m_SplitContainerNews.ResumeLayout(false);
            this.m_SplitContainerStaticNews.Panel1.ResumeLayout(false);
            this.m_SplitContainerStaticNews.Panel2.ResumeLayout(false);
            this.m_SplitContainerStaticNews.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_DataGridViewStaticNews)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_DataGridViewNews)).EndInit();
            this.m_PanelSubContainer.ResumeLayout(false);
            this.m_PanelWebBrowser.ResumeLayout(false);
            this.m_PanelDownloadStatus.ResumeLayout(false);
            this.m_PanelDownloadStatus.PerformLayout();
            this.m_PanelAttachment.ResumeLayout(false);
            this.m_GroupBoxAttachment.ResumeLayout(false);
            this.m_GroupBoxOptions.ResumeLayout(false);
            this.m_GroupBoxOptions.PerformLayout();
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
