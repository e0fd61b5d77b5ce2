namespace TickerPlant_UI
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using FennoRel;

    /// <summary>
    /// Hlds MarketDepth Infrmations
    /// </summary>
    public partial class CFrmMarketDepth : Form, IGeneralUIWindow
    {
        /// <summary>
        /// Initializes the component.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CFrmMarketDepth));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolTipMarketDepth = new System.Windows.Forms.ToolTip(this.components);
            this.m_TxtBoxHeading = new System.Windows.Forms.TextBox();
            this.m_ListViewBid = new CListViewControl();
            this.m_ListViewAsk = new CListViewControl();
            this.m_ContextMenuStripMarketDepth = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_MenuItemVisualSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLinkUnlink = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemTitleBar = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemBidAskLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemFooter = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemZoomSelectedRow = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemZoomRowBuy = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemZoomRowSell = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemZoomRowBoth = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelBidAsk = new System.Windows.Forms.Panel();
            this.m_PanelBid = new System.Windows.Forms.Panel();
            this.m_SingleListViewBid = new CListViewControl();
            this.m_PanelASK = new System.Windows.Forms.Panel();
            this.m_SingleListViewAsk = new CListViewControl();
            this.m_PanelHeading = new System.Windows.Forms.Panel();
            this.m_PanelMain = new System.Windows.Forms.Panel();
            this.m_PanelTBQTAQ = new System.Windows.Forms.Panel();
            this.m_PanelTAQ = new System.Windows.Forms.Panel();
            this.m_PanelTAQVal = new System.Windows.Forms.Panel();
            this.m_LabelTAQ = new CTickerPlantLabel();
            this.m_PanelTAQText = new System.Windows.Forms.Panel();
            this.m_LabelTAQText = new CTickerPlantLabel();
            this.m_PanelTBQ = new System.Windows.Forms.Panel();
            this.m_PanelTBQText = new System.Windows.Forms.Panel();
            this.m_LabelTBQText = new CTickerPlantLabel();
            this.m_PanelTBQVal = new System.Windows.Forms.Panel();
            this.m_LabelTBQ = new CTickerPlantLabel();
            this.m_PanelTBQ20TAQ20 = new System.Windows.Forms.Panel();
            this.m_PanelTAQ20 = new System.Windows.Forms.Panel();
            this.m_PanelTAQ20Val = new System.Windows.Forms.Panel();
            this.m_LabelTAQ20 = new CTickerPlantLabel();
            this.m_PanelTAQ20Text = new System.Windows.Forms.Panel();
            this.m_LabelTAQ20Text = new CTickerPlantLabel();
            this.m_PanelTBQ20 = new System.Windows.Forms.Panel();
            this.m_PanelTBQ20Text = new System.Windows.Forms.Panel();
            this.m_LabelTBQ20Text = new CTickerPlantLabel();
            this.m_PanelTBQ20Val = new System.Windows.Forms.Panel();
            this.m_LabelTBQ20 = new CTickerPlantLabel();
            this.m_PanelVolumeLTP = new System.Windows.Forms.Panel();
            this.m_PanelVolume = new System.Windows.Forms.Panel();
            this.m_PanelVolumeVal = new System.Windows.Forms.Panel();
            this.m_LabelVolumeValue = new CTickerPlantLabel();
            this.m_PanelVolumeText = new System.Windows.Forms.Panel();
            this.m_LabelVolume = new CTickerPlantLabel();
            this.m_PanelLTP = new System.Windows.Forms.Panel();
            this.m_PanelLTPText = new System.Windows.Forms.Panel();
            this.m_LabelLTP = new CTickerPlantLabel();
            this.m_PanelLTPVal = new System.Windows.Forms.Panel();
            this.m_LabelLTPPrice = new CTickerPlantLabel();
            this.m_PanelWABPWASP = new System.Windows.Forms.Panel();
            this.m_PanelWASP = new System.Windows.Forms.Panel();
            this.m_PanelWASPVal = new System.Windows.Forms.Panel();
            this.m_LabelWASPValue = new CTickerPlantLabel();
            this.m_PanelWASPText = new System.Windows.Forms.Panel();
            this.m_LabelWASP = new CTickerPlantLabel();
            this.m_PanelWABP = new System.Windows.Forms.Panel();
            this.m_PanelWABPText = new System.Windows.Forms.Panel();
            this.m_LabelWABP = new CTickerPlantLabel();
            this.m_PanelWABPVal = new System.Windows.Forms.Panel();
            this.m_LabelWABPValue = new CTickerPlantLabel();
            this.m_PanelPrices = new System.Windows.Forms.Panel();
            this.m_LabelLifeTimeLowValue = new CTickerPlantLabel();
            this.m_LabelLifeTimeHighValue = new CTickerPlantLabel();
            this.m_LabelLifeTimeLow = new CTickerPlantLabel();
            this.m_LabelLifeTimeHigh = new CTickerPlantLabel();
            this.m_LabelWAYText = new CTickerPlantLabel();
            this.m_LabelATPOrWARText = new CTickerPlantLabel();
            this.m_LabelWAYValue = new CTickerPlantLabel();
            this.m_LabelPercentageChange = new CTickerPlantLabel();
            this.m_LabelOpen = new CTickerPlantLabel();
            this.m_LabelDPROrNetChgOIVal = new CTickerPlantLabel();
            this.m_Label52WeekLowValue = new CTickerPlantLabel();
            this.m_LabelDPROrNetChgOIText = new CTickerPlantLabel();
            this.m_LabelTrendOrOIText = new CTickerPlantLabel();
            this.m_LabelATPOrWARVal = new CTickerPlantLabel();
            this.m_LabelTradedValueOrLTYText = new CTickerPlantLabel();
            this.m_LabelClose = new CTickerPlantLabel();
            this.m_LabelNoOfTrades = new CTickerPlantLabel();
            this.m_LabelTrendOrOIVal = new CTickerPlantLabel();
            this.m_LabelNetChangeImage = new CTickerPlantLabel();
            this.m_LabelClosePrice = new CTickerPlantLabel();
            this.m_LabelHigh = new CTickerPlantLabel();
            this.m_Label52WHValue = new CTickerPlantLabel();
            this.m_LabelTradedValueOrLTY = new CTickerPlantLabel();
            this.m_LabelOpenPrice = new CTickerPlantLabel();
            this.m_LabelNetChangeText = new CTickerPlantLabel();
            this.m_LabelPercentageChangeText = new CTickerPlantLabel();
            this.m_LabelWAPOrPerChgInOIVal = new CTickerPlantLabel();
            this.m_LabelLow = new CTickerPlantLabel();
            this.m_Label52WeekLow = new CTickerPlantLabel();
            this.m_LabelWAPOrPerChgInOI = new CTickerPlantLabel();
            this.m_LabelNoOfTradesText = new CTickerPlantLabel();
            this.m_LabelLTAValue = new CTickerPlantLabel();
            this.m_LabelLTA = new CTickerPlantLabel();
            this.m_LabelPercentageChangeImage = new CTickerPlantLabel();
            this.m_LabelLowPrice = new CTickerPlantLabel();
            this.m_Label52WeekHigh = new CTickerPlantLabel();
            this.m_LabelHighPrice = new CTickerPlantLabel();
            this.m_LabelNetChange = new CTickerPlantLabel();
            this.m_PanelFilter = new System.Windows.Forms.Panel();
            this.m_objLorvaDexPanelSymblSearch = new CTickerPlantPanelSymblSearch();
            this.m_ButtonLinkUnlink = new CTickerPlantButton();
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_ContextMenuStripMarketDepth.SuspendLayout();
            this.m_PanelBidAsk.SuspendLayout();
            this.m_PanelBid.SuspendLayout();
            this.m_PanelASK.SuspendLayout();
            this.m_PanelHeading.SuspendLayout();
            this.m_PanelMain.SuspendLayout();
            this.m_PanelTBQTAQ.SuspendLayout();
            this.m_PanelTAQ.SuspendLayout();
            this.m_PanelTAQVal.SuspendLayout();
            this.m_PanelTAQText.SuspendLayout();
            this.m_PanelTBQ.SuspendLayout();
            this.m_PanelTBQText.SuspendLayout();
            this.m_PanelTBQVal.SuspendLayout();
            this.m_PanelTBQ20TAQ20.SuspendLayout();
            this.m_PanelTAQ20.SuspendLayout();
            this.m_PanelTAQ20Val.SuspendLayout();
            this.m_PanelTAQ20Text.SuspendLayout();
            this.m_PanelTBQ20.SuspendLayout();
            this.m_PanelTBQ20Text.SuspendLayout();
            this.m_PanelTBQ20Val.SuspendLayout();
            this.m_PanelVolumeLTP.SuspendLayout();
            this.m_PanelVolume.SuspendLayout();
            this.m_PanelVolumeVal.SuspendLayout();
            this.m_PanelVolumeText.SuspendLayout();
            this.m_PanelLTP.SuspendLayout();
            this.m_PanelLTPText.SuspendLayout();
            this.m_PanelLTPVal.SuspendLayout();
            this.m_PanelWABPWASP.SuspendLayout();
            this.m_PanelWASP.SuspendLayout();
            this.m_PanelWASPVal.SuspendLayout();
            this.m_PanelWASPText.SuspendLayout();
            this.m_PanelWABP.SuspendLayout();
            this.m_PanelWABPText.SuspendLayout();
            this.m_PanelWABPVal.SuspendLayout();
            this.m_PanelPrices.SuspendLayout();
            this.m_PanelFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // m_ToolTipMarketDepth
            // 
            this.m_ToolTipMarketDepth.AutoPopDelay = 5000;
            this.m_ToolTipMarketDepth.InitialDelay = 1000;
            this.m_ToolTipMarketDepth.OwnerDraw = true;
            this.m_ToolTipMarketDepth.ReshowDelay = 500;
            this.m_ToolTipMarketDepth.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.m_ToolTipMarketDepth_Draw);
            this.m_ToolTipMarketDepth.Popup += new System.Windows.Forms.PopupEventHandler(this.m_ToolTipMarketDepth_Popup);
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
            this.m_TxtBoxHeading.Size = new System.Drawing.Size(498, 27);
            this.m_TxtBoxHeading.TabIndex = 0;
            this.m_TxtBoxHeading.Text = "MD";
            this.m_TxtBoxHeading.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_ToolTipMarketDepth.SetToolTip(this.m_TxtBoxHeading, "Edit MarketDepth Heading Here");
            this.m_TxtBoxHeading.TextChanged += new System.EventHandler(this.m_TxtBoxHeading_TextChanged);
            this.m_TxtBoxHeading.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxHeading_KeyDown);
            this.m_TxtBoxHeading.LostFocus += new System.EventHandler(this.m_TxtBoxHeading_LostFocus);
            this.m_TxtBoxHeading.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxHeading_MouseDown);
            // 
            // m_ListViewBid
            // 
            this.m_ListViewBid.AllowColumnReorder = true;
            this.m_ListViewBid.AllowDrop = true;
            this.m_ListViewBid.AllowReorder = false;
            this.m_ListViewBid.AllowRowReorder = false;
            this.m_ListViewBid.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_ListViewBid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_ListViewBid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ListViewBid.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ListViewBid.ForeColor = System.Drawing.Color.Blue;
            this.m_ListViewBid.FullRowSelect = true;
            this.m_ListViewBid.GridLines = true;
            this.m_ListViewBid.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.m_ListViewBid.Location = new System.Drawing.Point(0, 20);
            this.m_ListViewBid.MultiSelect = false;
            this.m_ListViewBid.Name = "m_ListViewBid";
            this.m_ListViewBid.Scrollable = false;
            this.m_ListViewBid.Size = new System.Drawing.Size(225, 85);
            this.m_ListViewBid.SortedColumn = -1;
            this.m_ListViewBid.TabIndex = 0;
            this.m_ToolTipMarketDepth.SetToolTip(this.m_ListViewBid, "Buy Side - Quantity , Price");
            this.m_ListViewBid.UseCompatibleStateImageBehavior = false;
            this.m_ListViewBid.View = System.Windows.Forms.View.Details;
            this.m_ListViewBid.VirtualMode = true;
            // 
            // m_ListViewAsk
            // 
            this.m_ListViewAsk.AllowColumnReorder = true;
            this.m_ListViewAsk.AllowDrop = true;
            this.m_ListViewAsk.AllowReorder = false;
            this.m_ListViewAsk.AllowRowReorder = false;
            this.m_ListViewAsk.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_ListViewAsk.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_ListViewAsk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_ListViewAsk.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_ListViewAsk.ForeColor = System.Drawing.Color.Red;
            this.m_ListViewAsk.FullRowSelect = true;
            this.m_ListViewAsk.GridLines = true;
            this.m_ListViewAsk.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.m_ListViewAsk.Location = new System.Drawing.Point(0, 20);
            this.m_ListViewAsk.MultiSelect = false;
            this.m_ListViewAsk.Name = "m_ListViewAsk";
            this.m_ListViewAsk.Scrollable = false;
            this.m_ListViewAsk.Size = new System.Drawing.Size(225, 85);
            this.m_ListViewAsk.SortedColumn = -1;
            this.m_ListViewAsk.TabIndex = 1;
            this.m_ToolTipMarketDepth.SetToolTip(this.m_ListViewAsk, "Sell Side - Price , Quantity");
            this.m_ListViewAsk.UseCompatibleStateImageBehavior = false;
            this.m_ListViewAsk.View = System.Windows.Forms.View.Details;
            this.m_ListViewAsk.VirtualMode = true;
            // 
            // m_ContextMenuStripMarketDepth
            // 
            this.m_ContextMenuStripMarketDepth.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MenuItemVisualSettings,
            this.m_ToolStripMenuItemLinkUnlink,
            this.m_ToolStripMenuItemShowHide,
            this.m_MenuItemFooter,
            this.m_MenuItemZoomSelectedRow});
            this.m_ContextMenuStripMarketDepth.Name = "m_ContextMenuStripMarketDepth";
            this.m_ContextMenuStripMarketDepth.Size = new System.Drawing.Size(180, 114);
            this.m_ContextMenuStripMarketDepth.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStripMarketDepth_Opening);
            // 
            // m_MenuItemVisualSettings
            // 
            this.m_MenuItemVisualSettings.Name = "m_MenuItemVisualSettings";
            this.m_MenuItemVisualSettings.Size = new System.Drawing.Size(179, 22);
            this.m_MenuItemVisualSettings.Text = "Visual Settings";
            this.m_MenuItemVisualSettings.Click += new System.EventHandler(this.m_MenuItemVisualSettings_Click);
            // 
            // m_ToolStripMenuItemLinkUnlink
            // 
            this.m_ToolStripMenuItemLinkUnlink.Name = "m_ToolStripMenuItemLinkUnlink";
            this.m_ToolStripMenuItemLinkUnlink.Size = new System.Drawing.Size(179, 22);
            this.m_ToolStripMenuItemLinkUnlink.Text = "Link";
            this.m_ToolStripMenuItemLinkUnlink.Click += new System.EventHandler(this.m_ToolStripMenuItemLinkUnlink_Click);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MenuItemTitleBar,
            this.m_MenuItemFloat,
            this.m_MenuItemLabel,
            this.m_MenuItemBidAskLabel,
            this.m_MenuItemHeader});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(179, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // 
            // m_MenuItemTitleBar
            // 
            this.m_MenuItemTitleBar.Checked = true;
            this.m_MenuItemTitleBar.CheckOnClick = true;
            this.m_MenuItemTitleBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_MenuItemTitleBar.Name = "m_MenuItemTitleBar";
            this.m_MenuItemTitleBar.Size = new System.Drawing.Size(152, 22);
            this.m_MenuItemTitleBar.Text = "Title ";
            this.m_MenuItemTitleBar.CheckedChanged += new System.EventHandler(this.m_MenuItemTitleBar_CheckedChanged);
            // 
            // m_MenuItemFloat
            // 
            this.m_MenuItemFloat.CheckOnClick = true;
            this.m_MenuItemFloat.Name = "m_MenuItemFloat";
            this.m_MenuItemFloat.Size = new System.Drawing.Size(152, 22);
            this.m_MenuItemFloat.Text = "Float";
            this.m_MenuItemFloat.CheckedChanged += new System.EventHandler(this.m_MenuItemFloat_CheckedChanged);
            // 
            // m_MenuItemLabel
            // 
            this.m_MenuItemLabel.Checked = true;
            this.m_MenuItemLabel.CheckOnClick = true;
            this.m_MenuItemLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_MenuItemLabel.Name = "m_MenuItemLabel";
            this.m_MenuItemLabel.Size = new System.Drawing.Size(152, 22);
            this.m_MenuItemLabel.Text = "Label";
            this.m_MenuItemLabel.CheckedChanged += new System.EventHandler(this.m_MenuItemLabel_CheckedChanged);
            // 
            // m_MenuItemBidAskLabel
            // 
            this.m_MenuItemBidAskLabel.Checked = true;
            this.m_MenuItemBidAskLabel.CheckOnClick = true;
            this.m_MenuItemBidAskLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_MenuItemBidAskLabel.Name = "m_MenuItemBidAskLabel";
            this.m_MenuItemBidAskLabel.Size = new System.Drawing.Size(152, 22);
            this.m_MenuItemBidAskLabel.Text = "HighLight";
            this.m_MenuItemBidAskLabel.CheckedChanged += new System.EventHandler(this.m_MenuItemBidAskLabel_CheckedChanged);
            // 
            // m_MenuItemHeader
            // 
            this.m_MenuItemHeader.Checked = true;
            this.m_MenuItemHeader.CheckOnClick = true;
            this.m_MenuItemHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_MenuItemHeader.Name = "m_MenuItemHeader";
            this.m_MenuItemHeader.Size = new System.Drawing.Size(152, 22);
            this.m_MenuItemHeader.Text = "Symbol Search";
            this.m_MenuItemHeader.CheckedChanged += new System.EventHandler(this.m_MenuItemHeader_CheckedChanged);
            // 
            // m_MenuItemFooter
            // 
            this.m_MenuItemFooter.Checked = true;
            this.m_MenuItemFooter.CheckOnClick = true;
            this.m_MenuItemFooter.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_MenuItemFooter.Name = "m_MenuItemFooter";
            this.m_MenuItemFooter.Size = new System.Drawing.Size(179, 22);
            this.m_MenuItemFooter.Text = "Footer";
            this.m_MenuItemFooter.CheckedChanged += new System.EventHandler(this.m_MenuItemFooter_CheckedChanged);
            // 
            // m_MenuItemZoomSelectedRow
            // 
            this.m_MenuItemZoomSelectedRow.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MenuItemZoomRowBuy,
            this.m_MenuItemZoomRowSell,
            this.m_MenuItemZoomRowBoth});
            this.m_MenuItemZoomSelectedRow.Name = "m_MenuItemZoomSelectedRow";
            this.m_MenuItemZoomSelectedRow.Size = new System.Drawing.Size(179, 22);
            this.m_MenuItemZoomSelectedRow.Text = "Zoom Selected Row";
            this.m_MenuItemZoomSelectedRow.Visible = false;
            // 
            // m_MenuItemZoomRowBuy
            // 
            this.m_MenuItemZoomRowBuy.CheckOnClick = true;
            this.m_MenuItemZoomRowBuy.Name = "m_MenuItemZoomRowBuy";
            this.m_MenuItemZoomRowBuy.Size = new System.Drawing.Size(99, 22);
            this.m_MenuItemZoomRowBuy.Text = "Buy";
            this.m_MenuItemZoomRowBuy.CheckedChanged += new System.EventHandler(this.m_MenuItemZoomRowBuy_CheckedChanged);
            // 
            // m_MenuItemZoomRowSell
            // 
            this.m_MenuItemZoomRowSell.CheckOnClick = true;
            this.m_MenuItemZoomRowSell.Name = "m_MenuItemZoomRowSell";
            this.m_MenuItemZoomRowSell.Size = new System.Drawing.Size(99, 22);
            this.m_MenuItemZoomRowSell.Text = "Sell";
            // 
            // m_MenuItemZoomRowBoth
            // 
            this.m_MenuItemZoomRowBoth.CheckOnClick = true;
            this.m_MenuItemZoomRowBoth.Name = "m_MenuItemZoomRowBoth";
            this.m_MenuItemZoomRowBoth.Size = new System.Drawing.Size(99, 22);
            this.m_MenuItemZoomRowBoth.Text = "Both";
            // 
            // m_PanelBidAsk
            // 
            this.m_PanelBidAsk.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PanelBidAsk.Controls.Add(this.m_PanelBid);
            this.m_PanelBidAsk.Controls.Add(this.m_PanelASK);
            this.m_PanelBidAsk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBidAsk.Location = new System.Drawing.Point(0, 26);
            this.m_PanelBidAsk.Name = "m_PanelBidAsk";
            this.m_PanelBidAsk.Size = new System.Drawing.Size(498, 107);
            this.m_PanelBidAsk.TabIndex = 36;
            this.m_PanelBidAsk.SizeChanged += new System.EventHandler(this.m_PanelBidAsk_SizeChanged);
            this.m_PanelBidAsk.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_PanelBidAsk_DragDrop);
            this.m_PanelBidAsk.DragEnter += new System.Windows.Forms.DragEventHandler(this.m_PanelBidAsk_DragEnter);
            // 
            // m_PanelBid
            // 
            this.m_PanelBid.Controls.Add(this.m_ListViewBid);
            this.m_PanelBid.Controls.Add(this.m_SingleListViewBid);
            this.m_PanelBid.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_PanelBid.Location = new System.Drawing.Point(0, 0);
            this.m_PanelBid.Name = "m_PanelBid";
            this.m_PanelBid.Size = new System.Drawing.Size(225, 105);
            this.m_PanelBid.TabIndex = 3;
            // 
            // m_SingleListViewBid
            // 
            this.m_SingleListViewBid.AllowColumnReorder = true;
            this.m_SingleListViewBid.AllowDrop = true;
            this.m_SingleListViewBid.AllowReorder = false;
            this.m_SingleListViewBid.AllowRowReorder = false;
            this.m_SingleListViewBid.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_SingleListViewBid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_SingleListViewBid.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_SingleListViewBid.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_SingleListViewBid.ForeColor = System.Drawing.Color.Blue;
            this.m_SingleListViewBid.FullRowSelect = true;
            this.m_SingleListViewBid.GridLines = true;
            this.m_SingleListViewBid.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.m_SingleListViewBid.Location = new System.Drawing.Point(0, 0);
            this.m_SingleListViewBid.MultiSelect = false;
            this.m_SingleListViewBid.Name = "m_SingleListViewBid";
            this.m_SingleListViewBid.Scrollable = false;
            this.m_SingleListViewBid.Size = new System.Drawing.Size(225, 20);
            this.m_SingleListViewBid.SortedColumn = -1;
            this.m_SingleListViewBid.TabIndex = 1;
            this.m_SingleListViewBid.UseCompatibleStateImageBehavior = false;
            this.m_SingleListViewBid.View = System.Windows.Forms.View.Details;
            // 
            // m_PanelASK
            // 
            this.m_PanelASK.Controls.Add(this.m_ListViewAsk);
            this.m_PanelASK.Controls.Add(this.m_SingleListViewAsk);
            this.m_PanelASK.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_PanelASK.Location = new System.Drawing.Point(271, 0);
            this.m_PanelASK.Name = "m_PanelASK";
            this.m_PanelASK.Size = new System.Drawing.Size(225, 105);
            this.m_PanelASK.TabIndex = 2;
            // 
            // m_SingleListViewAsk
            // 
            this.m_SingleListViewAsk.AllowColumnReorder = true;
            this.m_SingleListViewAsk.AllowDrop = true;
            this.m_SingleListViewAsk.AllowReorder = false;
            this.m_SingleListViewAsk.AllowRowReorder = false;
            this.m_SingleListViewAsk.BackColor = System.Drawing.Color.WhiteSmoke;
            this.m_SingleListViewAsk.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_SingleListViewAsk.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_SingleListViewAsk.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_SingleListViewAsk.ForeColor = System.Drawing.Color.Red;
            this.m_SingleListViewAsk.FullRowSelect = true;
            this.m_SingleListViewAsk.GridLines = true;
            this.m_SingleListViewAsk.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.m_SingleListViewAsk.Location = new System.Drawing.Point(0, 0);
            this.m_SingleListViewAsk.MultiSelect = false;
            this.m_SingleListViewAsk.Name = "m_SingleListViewAsk";
            this.m_SingleListViewAsk.Scrollable = false;
            this.m_SingleListViewAsk.Size = new System.Drawing.Size(225, 20);
            this.m_SingleListViewAsk.SortedColumn = -1;
            this.m_SingleListViewAsk.TabIndex = 2;
            this.m_SingleListViewAsk.UseCompatibleStateImageBehavior = false;
            this.m_SingleListViewAsk.View = System.Windows.Forms.View.Details;
            // 
            // m_PanelHeading
            // 
            this.m_PanelHeading.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_PanelHeading.Controls.Add(this.m_TxtBoxHeading);
            this.m_PanelHeading.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeading.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeading.Name = "m_PanelHeading";
            this.m_PanelHeading.Size = new System.Drawing.Size(498, 25);
            this.m_PanelHeading.TabIndex = 44;
            // 
            // m_PanelMain
            // 
            this.m_PanelMain.AutoScroll = true;
            this.m_PanelMain.Controls.Add(this.m_PanelBidAsk);
            this.m_PanelMain.Controls.Add(this.m_PanelTBQTAQ);
            this.m_PanelMain.Controls.Add(this.m_PanelTBQ20TAQ20);
            this.m_PanelMain.Controls.Add(this.m_PanelVolumeLTP);
            this.m_PanelMain.Controls.Add(this.m_PanelWABPWASP);
            this.m_PanelMain.Controls.Add(this.m_PanelPrices);
            this.m_PanelMain.Controls.Add(this.m_PanelFilter);
            this.m_PanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelMain.Location = new System.Drawing.Point(0, 25);
            this.m_PanelMain.Name = "m_PanelMain";
            this.m_PanelMain.Size = new System.Drawing.Size(498, 300);
            this.m_PanelMain.TabIndex = 45;
            // 
            // m_PanelTBQTAQ
            // 
            this.m_PanelTBQTAQ.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PanelTBQTAQ.Controls.Add(this.m_PanelTAQ);
            this.m_PanelTBQTAQ.Controls.Add(this.m_PanelTBQ);
            this.m_PanelTBQTAQ.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelTBQTAQ.Location = new System.Drawing.Point(0, 133);
            this.m_PanelTBQTAQ.Name = "m_PanelTBQTAQ";
            this.m_PanelTBQTAQ.Size = new System.Drawing.Size(498, 18);
            this.m_PanelTBQTAQ.TabIndex = 40;
            this.m_PanelTBQTAQ.SizeChanged += new System.EventHandler(this.m_PanelTBQTAQ_SizeChanged);
            // 
            // m_PanelTAQ
            // 
            this.m_PanelTAQ.Controls.Add(this.m_PanelTAQVal);
            this.m_PanelTAQ.Controls.Add(this.m_PanelTAQText);
            this.m_PanelTAQ.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_PanelTAQ.Location = new System.Drawing.Point(271, 0);
            this.m_PanelTAQ.Name = "m_PanelTAQ";
            this.m_PanelTAQ.Size = new System.Drawing.Size(225, 16);
            this.m_PanelTAQ.TabIndex = 46;
            this.m_PanelTAQ.SizeChanged += new System.EventHandler(this.m_PanelTAQ_SizeChanged);
            // 
            // m_PanelTAQVal
            // 
            this.m_PanelTAQVal.Controls.Add(this.m_LabelTAQ);
            this.m_PanelTAQVal.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_PanelTAQVal.Location = new System.Drawing.Point(76, 0);
            this.m_PanelTAQVal.Name = "m_PanelTAQVal";
            this.m_PanelTAQVal.Size = new System.Drawing.Size(149, 16);
            this.m_PanelTAQVal.TabIndex = 47;
            // 
            // m_LabelTAQ
            // 
            this.m_LabelTAQ.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelTAQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelTAQ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelTAQ.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelTAQ.ForeColor = System.Drawing.Color.Blue;
            this.m_LabelTAQ.Location = new System.Drawing.Point(0, 0);
            this.m_LabelTAQ.Name = "m_LabelTAQ";
            this.m_LabelTAQ.Size = new System.Drawing.Size(149, 16);
            this.m_LabelTAQ.TabIndex = 31;
            this.m_LabelTAQ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_PanelTAQText
            // 
            this.m_PanelTAQText.Controls.Add(this.m_LabelTAQText);
            this.m_PanelTAQText.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_PanelTAQText.Location = new System.Drawing.Point(0, 0);
            this.m_PanelTAQText.Name = "m_PanelTAQText";
            this.m_PanelTAQText.Size = new System.Drawing.Size(39, 16);
            this.m_PanelTAQText.TabIndex = 47;
            // 
            // m_LabelTAQText
            // 
            this.m_LabelTAQText.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelTAQText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelTAQText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelTAQText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelTAQText.Location = new System.Drawing.Point(0, 0);
            this.m_LabelTAQText.Name = "m_LabelTAQText";
            this.m_LabelTAQText.Size = new System.Drawing.Size(39, 16);
            this.m_LabelTAQText.TabIndex = 27;
            this.m_LabelTAQText.Text = "TAQ";
            this.m_LabelTAQText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_PanelTBQ
            // 
            this.m_PanelTBQ.Controls.Add(this.m_PanelTBQText);
            this.m_PanelTBQ.Controls.Add(this.m_PanelTBQVal);
            this.m_PanelTBQ.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_PanelTBQ.Location = new System.Drawing.Point(0, 0);
            this.m_PanelTBQ.Name = "m_PanelTBQ";
            this.m_PanelTBQ.Size = new System.Drawing.Size(225, 16);
            this.m_PanelTBQ.TabIndex = 46;
            this.m_PanelTBQ.SizeChanged += new System.EventHandler(this.m_PanelTBQ_SizeChanged);
            // 
            // m_PanelTBQText
            // 
            this.m_PanelTBQText.Controls.Add(this.m_LabelTBQText);
            this.m_PanelTBQText.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_PanelTBQText.Location = new System.Drawing.Point(0, 0);
            this.m_PanelTBQText.Name = "m_PanelTBQText";
            this.m_PanelTBQText.Size = new System.Drawing.Size(32, 16);
            this.m_PanelTBQText.TabIndex = 46;
            // 
            // m_LabelTBQText
            // 
            this.m_LabelTBQText.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelTBQText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelTBQText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelTBQText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelTBQText.Location = new System.Drawing.Point(0, 0);
            this.m_LabelTBQText.Name = "m_LabelTBQText";
            this.m_LabelTBQText.Size = new System.Drawing.Size(32, 16);
            this.m_LabelTBQText.TabIndex = 26;
            this.m_LabelTBQText.Text = "TBQ";
            this.m_LabelTBQText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_PanelTBQVal
            // 
            this.m_PanelTBQVal.Controls.Add(this.m_LabelTBQ);
            this.m_PanelTBQVal.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_PanelTBQVal.Location = new System.Drawing.Point(38, 0);
            this.m_PanelTBQVal.Name = "m_PanelTBQVal";
            this.m_PanelTBQVal.Size = new System.Drawing.Size(187, 16);
            this.m_PanelTBQVal.TabIndex = 47;
            // 
            // m_LabelTBQ
            // 
            this.m_LabelTBQ.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelTBQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelTBQ.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelTBQ.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelTBQ.ForeColor = System.Drawing.Color.Blue;
            this.m_LabelTBQ.Location = new System.Drawing.Point(0, 0);
            this.m_LabelTBQ.Name = "m_LabelTBQ";
            this.m_LabelTBQ.Size = new System.Drawing.Size(187, 16);
            this.m_LabelTBQ.TabIndex = 30;
            this.m_LabelTBQ.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_PanelTBQ20TAQ20
            // 
            this.m_PanelTBQ20TAQ20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PanelTBQ20TAQ20.Controls.Add(this.m_PanelTAQ20);
            this.m_PanelTBQ20TAQ20.Controls.Add(this.m_PanelTBQ20);
            this.m_PanelTBQ20TAQ20.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelTBQ20TAQ20.Location = new System.Drawing.Point(0, 151);
            this.m_PanelTBQ20TAQ20.Name = "m_PanelTBQ20TAQ20";
            this.m_PanelTBQ20TAQ20.Size = new System.Drawing.Size(498, 18);
            this.m_PanelTBQ20TAQ20.TabIndex = 46;
            this.m_PanelTBQ20TAQ20.SizeChanged += new System.EventHandler(this.m_PanelTBQ20TAQ20_SizeChanged);
            // 
            // m_PanelTAQ20
            // 
            this.m_PanelTAQ20.Controls.Add(this.m_PanelTAQ20Val);
            this.m_PanelTAQ20.Controls.Add(this.m_PanelTAQ20Text);
            this.m_PanelTAQ20.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_PanelTAQ20.Location = new System.Drawing.Point(271, 0);
            this.m_PanelTAQ20.Name = "m_PanelTAQ20";
            this.m_PanelTAQ20.Size = new System.Drawing.Size(225, 16);
            this.m_PanelTAQ20.TabIndex = 46;
            this.m_PanelTAQ20.SizeChanged += new System.EventHandler(this.m_PanelTAQ20_SizeChanged);
            // 
            // m_PanelTAQ20Val
            // 
            this.m_PanelTAQ20Val.Controls.Add(this.m_LabelTAQ20);
            this.m_PanelTAQ20Val.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_PanelTAQ20Val.Location = new System.Drawing.Point(76, 0);
            this.m_PanelTAQ20Val.Name = "m_PanelTAQ20Val";
            this.m_PanelTAQ20Val.Size = new System.Drawing.Size(149, 16);
            this.m_PanelTAQ20Val.TabIndex = 47;
            this.m_PanelTAQ20Val.SizeChanged += new System.EventHandler(this.m_PanelTAQ20Val_SizeChanged);
            // 
            // m_LabelTAQ20
            // 
            this.m_LabelTAQ20.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelTAQ20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelTAQ20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelTAQ20.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelTAQ20.ForeColor = System.Drawing.Color.Blue;
            this.m_LabelTAQ20.Location = new System.Drawing.Point(0, 0);
            this.m_LabelTAQ20.Name = "m_LabelTAQ20";
            this.m_LabelTAQ20.Size = new System.Drawing.Size(149, 16);
            this.m_LabelTAQ20.TabIndex = 31;
            this.m_LabelTAQ20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_PanelTAQ20Text
            // 
            this.m_PanelTAQ20Text.Controls.Add(this.m_LabelTAQ20Text);
            this.m_PanelTAQ20Text.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_PanelTAQ20Text.Location = new System.Drawing.Point(0, 0);
            this.m_PanelTAQ20Text.Name = "m_PanelTAQ20Text";
            this.m_PanelTAQ20Text.Size = new System.Drawing.Size(48, 16);
            this.m_PanelTAQ20Text.TabIndex = 47;
            // 
            // m_LabelTAQ20Text
            // 
            this.m_LabelTAQ20Text.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelTAQ20Text.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelTAQ20Text.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelTAQ20Text.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelTAQ20Text.Location = new System.Drawing.Point(0, 0);
            this.m_LabelTAQ20Text.Name = "m_LabelTAQ20Text";
            this.m_LabelTAQ20Text.Size = new System.Drawing.Size(48, 16);
            this.m_LabelTAQ20Text.TabIndex = 27;
            this.m_LabelTAQ20Text.Text = "TAQ(20)";
            this.m_LabelTAQ20Text.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_PanelTBQ20
            // 
            this.m_PanelTBQ20.Controls.Add(this.m_PanelTBQ20Text);
            this.m_PanelTBQ20.Controls.Add(this.m_PanelTBQ20Val);
            this.m_PanelTBQ20.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_PanelTBQ20.Location = new System.Drawing.Point(0, 0);
            this.m_PanelTBQ20.Name = "m_PanelTBQ20";
            this.m_PanelTBQ20.Size = new System.Drawing.Size(225, 16);
            this.m_PanelTBQ20.TabIndex = 46;
            this.m_PanelTBQ20.SizeChanged += new System.EventHandler(this.m_PanelTBQ20_SizeChanged);
            // 
            // m_PanelTBQ20Text
            // 
            this.m_PanelTBQ20Text.Controls.Add(this.m_LabelTBQ20Text);
            this.m_PanelTBQ20Text.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_PanelTBQ20Text.Location = new System.Drawing.Point(0, 0);
            this.m_PanelTBQ20Text.Name = "m_PanelTBQ20Text";
            this.m_PanelTBQ20Text.Size = new System.Drawing.Size(48, 16);
            this.m_PanelTBQ20Text.TabIndex = 46;
            // 
            // m_LabelTBQ20Text
            // 
            this.m_LabelTBQ20Text.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelTBQ20Text.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelTBQ20Text.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelTBQ20Text.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelTBQ20Text.Location = new System.Drawing.Point(0, 0);
            this.m_LabelTBQ20Text.Name = "m_LabelTBQ20Text";
            this.m_LabelTBQ20Text.Size = new System.Drawing.Size(48, 16);
            this.m_LabelTBQ20Text.TabIndex = 26;
            this.m_LabelTBQ20Text.Text = "TBQ(20)";
            this.m_LabelTBQ20Text.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_PanelTBQ20Val
            // 
            this.m_PanelTBQ20Val.BackColor = System.Drawing.SystemColors.Control;
            this.m_PanelTBQ20Val.Controls.Add(this.m_LabelTBQ20);
            this.m_PanelTBQ20Val.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_PanelTBQ20Val.Location = new System.Drawing.Point(38, 0);
            this.m_PanelTBQ20Val.Name = "m_PanelTBQ20Val";
            this.m_PanelTBQ20Val.Size = new System.Drawing.Size(187, 16);
            this.m_PanelTBQ20Val.TabIndex = 47;
            // 
            // m_LabelTBQ20
            // 
            this.m_LabelTBQ20.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelTBQ20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelTBQ20.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelTBQ20.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelTBQ20.ForeColor = System.Drawing.Color.Blue;
            this.m_LabelTBQ20.Location = new System.Drawing.Point(0, 0);
            this.m_LabelTBQ20.Name = "m_LabelTBQ20";
            this.m_LabelTBQ20.Size = new System.Drawing.Size(187, 16);
            this.m_LabelTBQ20.TabIndex = 30;
            this.m_LabelTBQ20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_PanelVolumeLTP
            // 
            this.m_PanelVolumeLTP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PanelVolumeLTP.Controls.Add(this.m_PanelVolume);
            this.m_PanelVolumeLTP.Controls.Add(this.m_PanelLTP);
            this.m_PanelVolumeLTP.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelVolumeLTP.Location = new System.Drawing.Point(0, 169);
            this.m_PanelVolumeLTP.Name = "m_PanelVolumeLTP";
            this.m_PanelVolumeLTP.Size = new System.Drawing.Size(498, 18);
            this.m_PanelVolumeLTP.TabIndex = 40;
            this.m_PanelVolumeLTP.SizeChanged += new System.EventHandler(this.m_PanelVolumeLTP_SizeChanged);
            // 
            // m_PanelVolume
            // 
            this.m_PanelVolume.Controls.Add(this.m_PanelVolumeVal);
            this.m_PanelVolume.Controls.Add(this.m_PanelVolumeText);
            this.m_PanelVolume.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_PanelVolume.Location = new System.Drawing.Point(271, 0);
            this.m_PanelVolume.Name = "m_PanelVolume";
            this.m_PanelVolume.Size = new System.Drawing.Size(225, 16);
            this.m_PanelVolume.TabIndex = 46;
            this.m_PanelVolume.SizeChanged += new System.EventHandler(this.m_PanelVolume_SizeChanged);
            // 
            // m_PanelVolumeVal
            // 
            this.m_PanelVolumeVal.Controls.Add(this.m_LabelVolumeValue);
            this.m_PanelVolumeVal.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_PanelVolumeVal.Location = new System.Drawing.Point(56, 0);
            this.m_PanelVolumeVal.Name = "m_PanelVolumeVal";
            this.m_PanelVolumeVal.Size = new System.Drawing.Size(169, 16);
            this.m_PanelVolumeVal.TabIndex = 47;
            // 
            // m_LabelVolumeValue
            // 
            this.m_LabelVolumeValue.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelVolumeValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelVolumeValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelVolumeValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelVolumeValue.Location = new System.Drawing.Point(0, 0);
            this.m_LabelVolumeValue.Name = "m_LabelVolumeValue";
            this.m_LabelVolumeValue.Size = new System.Drawing.Size(169, 16);
            this.m_LabelVolumeValue.TabIndex = 41;
            this.m_LabelVolumeValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_PanelVolumeText
            // 
            this.m_PanelVolumeText.Controls.Add(this.m_LabelVolume);
            this.m_PanelVolumeText.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_PanelVolumeText.Location = new System.Drawing.Point(0, 0);
            this.m_PanelVolumeText.Name = "m_PanelVolumeText";
            this.m_PanelVolumeText.Size = new System.Drawing.Size(55, 16);
            this.m_PanelVolumeText.TabIndex = 46;
            // 
            // m_LabelVolume
            // 
            this.m_LabelVolume.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelVolume.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelVolume.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelVolume.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelVolume.Location = new System.Drawing.Point(0, 0);
            this.m_LabelVolume.Name = "m_LabelVolume";
            this.m_LabelVolume.Size = new System.Drawing.Size(55, 16);
            this.m_LabelVolume.TabIndex = 0;
            this.m_LabelVolume.Text = "Volume";
            this.m_LabelVolume.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_PanelLTP
            // 
            this.m_PanelLTP.Controls.Add(this.m_PanelLTPText);
            this.m_PanelLTP.Controls.Add(this.m_PanelLTPVal);
            this.m_PanelLTP.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_PanelLTP.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLTP.Name = "m_PanelLTP";
            this.m_PanelLTP.Size = new System.Drawing.Size(224, 16);
            this.m_PanelLTP.TabIndex = 46;
            this.m_PanelLTP.SizeChanged += new System.EventHandler(this.m_PanelLTP_SizeChanged);
            // 
            // m_PanelLTPText
            // 
            this.m_PanelLTPText.Controls.Add(this.m_LabelLTP);
            this.m_PanelLTPText.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_PanelLTPText.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLTPText.Name = "m_PanelLTPText";
            this.m_PanelLTPText.Size = new System.Drawing.Size(39, 16);
            this.m_PanelLTPText.TabIndex = 47;
            // 
            // m_LabelLTP
            // 
            this.m_LabelLTP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelLTP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelLTP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelLTP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelLTP.Location = new System.Drawing.Point(0, 0);
            this.m_LabelLTP.Name = "m_LabelLTP";
            this.m_LabelLTP.Size = new System.Drawing.Size(39, 16);
            this.m_LabelLTP.TabIndex = 12;
            this.m_LabelLTP.Text = "LTP ";
            this.m_LabelLTP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_PanelLTPVal
            // 
            this.m_PanelLTPVal.Controls.Add(this.m_LabelLTPPrice);
            this.m_PanelLTPVal.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_PanelLTPVal.Location = new System.Drawing.Point(37, 0);
            this.m_PanelLTPVal.Name = "m_PanelLTPVal";
            this.m_PanelLTPVal.Size = new System.Drawing.Size(187, 16);
            this.m_PanelLTPVal.TabIndex = 47;
            // 
            // m_LabelLTPPrice
            // 
            this.m_LabelLTPPrice.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelLTPPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelLTPPrice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelLTPPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelLTPPrice.Location = new System.Drawing.Point(0, 0);
            this.m_LabelLTPPrice.Name = "m_LabelLTPPrice";
            this.m_LabelLTPPrice.Size = new System.Drawing.Size(187, 16);
            this.m_LabelLTPPrice.TabIndex = 17;
            this.m_LabelLTPPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_PanelWABPWASP
            // 
            this.m_PanelWABPWASP.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PanelWABPWASP.Controls.Add(this.m_PanelWASP);
            this.m_PanelWABPWASP.Controls.Add(this.m_PanelWABP);
            this.m_PanelWABPWASP.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelWABPWASP.Location = new System.Drawing.Point(0, 187);
            this.m_PanelWABPWASP.Name = "m_PanelWABPWASP";
            this.m_PanelWABPWASP.Size = new System.Drawing.Size(498, 16);
            this.m_PanelWABPWASP.TabIndex = 46;
            this.m_PanelWABPWASP.SizeChanged += new System.EventHandler(this.m_PanelWABPWASP_SizeChanged);
            // 
            // m_PanelWASP
            // 
            this.m_PanelWASP.Controls.Add(this.m_PanelWASPVal);
            this.m_PanelWASP.Controls.Add(this.m_PanelWASPText);
            this.m_PanelWASP.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_PanelWASP.Location = new System.Drawing.Point(271, 0);
            this.m_PanelWASP.Name = "m_PanelWASP";
            this.m_PanelWASP.Size = new System.Drawing.Size(225, 14);
            this.m_PanelWASP.TabIndex = 46;
            this.m_PanelWASP.SizeChanged += new System.EventHandler(this.m_PanelWASP_SizeChanged);
            // 
            // m_PanelWASPVal
            // 
            this.m_PanelWASPVal.Controls.Add(this.m_LabelWASPValue);
            this.m_PanelWASPVal.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_PanelWASPVal.Location = new System.Drawing.Point(56, 0);
            this.m_PanelWASPVal.Name = "m_PanelWASPVal";
            this.m_PanelWASPVal.Size = new System.Drawing.Size(169, 14);
            this.m_PanelWASPVal.TabIndex = 47;
            // 
            // m_LabelWASPValue
            // 
            this.m_LabelWASPValue.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelWASPValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelWASPValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelWASPValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelWASPValue.Location = new System.Drawing.Point(0, 0);
            this.m_LabelWASPValue.Name = "m_LabelWASPValue";
            this.m_LabelWASPValue.Size = new System.Drawing.Size(169, 14);
            this.m_LabelWASPValue.TabIndex = 41;
            this.m_LabelWASPValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_PanelWASPText
            // 
            this.m_PanelWASPText.Controls.Add(this.m_LabelWASP);
            this.m_PanelWASPText.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_PanelWASPText.Location = new System.Drawing.Point(0, 0);
            this.m_PanelWASPText.Name = "m_PanelWASPText";
            this.m_PanelWASPText.Size = new System.Drawing.Size(57, 14);
            this.m_PanelWASPText.TabIndex = 46;
            // 
            // m_LabelWASP
            // 
            this.m_LabelWASP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelWASP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelWASP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelWASP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelWASP.Location = new System.Drawing.Point(0, 0);
            this.m_LabelWASP.Name = "m_LabelWASP";
            this.m_LabelWASP.Size = new System.Drawing.Size(57, 14);
            this.m_LabelWASP.TabIndex = 0;
            this.m_LabelWASP.Text = "WAAP(20)";
            this.m_LabelWASP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_PanelWABP
            // 
            this.m_PanelWABP.Controls.Add(this.m_PanelWABPText);
            this.m_PanelWABP.Controls.Add(this.m_PanelWABPVal);
            this.m_PanelWABP.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_PanelWABP.Location = new System.Drawing.Point(0, 0);
            this.m_PanelWABP.Name = "m_PanelWABP";
            this.m_PanelWABP.Size = new System.Drawing.Size(225, 14);
            this.m_PanelWABP.TabIndex = 46;
            this.m_PanelWABP.SizeChanged += new System.EventHandler(this.m_PanelWABP_SizeChanged);
            // 
            // m_PanelWABPText
            // 
            this.m_PanelWABPText.Controls.Add(this.m_LabelWABP);
            this.m_PanelWABPText.Dock = System.Windows.Forms.DockStyle.Left;
            this.m_PanelWABPText.Location = new System.Drawing.Point(0, 0);
            this.m_PanelWABPText.Name = "m_PanelWABPText";
            this.m_PanelWABPText.Size = new System.Drawing.Size(56, 14);
            this.m_PanelWABPText.TabIndex = 47;
            // 
            // m_LabelWABP
            // 
            this.m_LabelWABP.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelWABP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelWABP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelWABP.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelWABP.Location = new System.Drawing.Point(0, 0);
            this.m_LabelWABP.Name = "m_LabelWABP";
            this.m_LabelWABP.Size = new System.Drawing.Size(56, 14);
            this.m_LabelWABP.TabIndex = 12;
            this.m_LabelWABP.Text = "WABP(20)";
            this.m_LabelWABP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_PanelWABPVal
            // 
            this.m_PanelWABPVal.Controls.Add(this.m_LabelWABPValue);
            this.m_PanelWABPVal.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_PanelWABPVal.Location = new System.Drawing.Point(38, 0);
            this.m_PanelWABPVal.Name = "m_PanelWABPVal";
            this.m_PanelWABPVal.Size = new System.Drawing.Size(187, 14);
            this.m_PanelWABPVal.TabIndex = 47;
            // 
            // m_LabelWABPValue
            // 
            this.m_LabelWABPValue.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelWABPValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelWABPValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelWABPValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelWABPValue.Location = new System.Drawing.Point(0, 0);
            this.m_LabelWABPValue.Name = "m_LabelWABPValue";
            this.m_LabelWABPValue.Size = new System.Drawing.Size(187, 14);
            this.m_LabelWABPValue.TabIndex = 17;
            this.m_LabelWABPValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_PanelPrices
            // 
            this.m_PanelPrices.Controls.Add(this.m_LabelLifeTimeLowValue);
            this.m_PanelPrices.Controls.Add(this.m_LabelLifeTimeHighValue);
            this.m_PanelPrices.Controls.Add(this.m_LabelLifeTimeLow);
            this.m_PanelPrices.Controls.Add(this.m_LabelLifeTimeHigh);
            this.m_PanelPrices.Controls.Add(this.m_LabelWAYText);
            this.m_PanelPrices.Controls.Add(this.m_LabelATPOrWARText);
            this.m_PanelPrices.Controls.Add(this.m_LabelWAYValue);
            this.m_PanelPrices.Controls.Add(this.m_LabelPercentageChange);
            this.m_PanelPrices.Controls.Add(this.m_LabelOpen);
            this.m_PanelPrices.Controls.Add(this.m_LabelDPROrNetChgOIVal);
            this.m_PanelPrices.Controls.Add(this.m_Label52WeekLowValue);
            this.m_PanelPrices.Controls.Add(this.m_LabelDPROrNetChgOIText);
            this.m_PanelPrices.Controls.Add(this.m_LabelTrendOrOIText);
            this.m_PanelPrices.Controls.Add(this.m_LabelATPOrWARVal);
            this.m_PanelPrices.Controls.Add(this.m_LabelTradedValueOrLTYText);
            this.m_PanelPrices.Controls.Add(this.m_LabelClose);
            this.m_PanelPrices.Controls.Add(this.m_LabelNoOfTrades);
            this.m_PanelPrices.Controls.Add(this.m_LabelTrendOrOIVal);
            this.m_PanelPrices.Controls.Add(this.m_LabelNetChangeImage);
            this.m_PanelPrices.Controls.Add(this.m_LabelClosePrice);
            this.m_PanelPrices.Controls.Add(this.m_LabelHigh);
            this.m_PanelPrices.Controls.Add(this.m_Label52WHValue);
            this.m_PanelPrices.Controls.Add(this.m_LabelTradedValueOrLTY);
            this.m_PanelPrices.Controls.Add(this.m_LabelOpenPrice);
            this.m_PanelPrices.Controls.Add(this.m_LabelNetChangeText);
            this.m_PanelPrices.Controls.Add(this.m_LabelPercentageChangeText);
            this.m_PanelPrices.Controls.Add(this.m_LabelWAPOrPerChgInOIVal);
            this.m_PanelPrices.Controls.Add(this.m_LabelLow);
            this.m_PanelPrices.Controls.Add(this.m_Label52WeekLow);
            this.m_PanelPrices.Controls.Add(this.m_LabelWAPOrPerChgInOI);
            this.m_PanelPrices.Controls.Add(this.m_LabelNoOfTradesText);
            this.m_PanelPrices.Controls.Add(this.m_LabelLTAValue);
            this.m_PanelPrices.Controls.Add(this.m_LabelLTA);
            this.m_PanelPrices.Controls.Add(this.m_LabelPercentageChangeImage);
            this.m_PanelPrices.Controls.Add(this.m_LabelLowPrice);
            this.m_PanelPrices.Controls.Add(this.m_Label52WeekHigh);
            this.m_PanelPrices.Controls.Add(this.m_LabelHighPrice);
            this.m_PanelPrices.Controls.Add(this.m_LabelNetChange);
            this.m_PanelPrices.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelPrices.Location = new System.Drawing.Point(0, 203);
            this.m_PanelPrices.Name = "m_PanelPrices";
            this.m_PanelPrices.Size = new System.Drawing.Size(498, 97);
            this.m_PanelPrices.TabIndex = 36;
            // 
            // m_LabelLifeTimeLowValue
            // 
            this.m_LabelLifeTimeLowValue.AutoSize = true;
            this.m_LabelLifeTimeLowValue.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelLifeTimeLowValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelLifeTimeLowValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelLifeTimeLowValue.Location = new System.Drawing.Point(220, 77);
            this.m_LabelLifeTimeLowValue.Name = "m_LabelLifeTimeLowValue";
            this.m_LabelLifeTimeLowValue.Size = new System.Drawing.Size(0, 13);
            this.m_LabelLifeTimeLowValue.TabIndex = 58;
            this.m_LabelLifeTimeLowValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_LabelLifeTimeLowValue.Visible = false;
            // 
            // m_LabelLifeTimeHighValue
            // 
            this.m_LabelLifeTimeHighValue.AutoSize = true;
            this.m_LabelLifeTimeHighValue.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelLifeTimeHighValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelLifeTimeHighValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelLifeTimeHighValue.Location = new System.Drawing.Point(77, 77);
            this.m_LabelLifeTimeHighValue.Name = "m_LabelLifeTimeHighValue";
            this.m_LabelLifeTimeHighValue.Size = new System.Drawing.Size(0, 13);
            this.m_LabelLifeTimeHighValue.TabIndex = 57;
            this.m_LabelLifeTimeHighValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_LabelLifeTimeHighValue.Visible = false;
            // 
            // m_LabelLifeTimeLow
            // 
            this.m_LabelLifeTimeLow.AutoSize = true;
            this.m_LabelLifeTimeLow.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelLifeTimeLow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelLifeTimeLow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelLifeTimeLow.Location = new System.Drawing.Point(145, 77);
            this.m_LabelLifeTimeLow.Name = "m_LabelLifeTimeLow";
            this.m_LabelLifeTimeLow.Size = new System.Drawing.Size(72, 13);
            this.m_LabelLifeTimeLow.TabIndex = 56;
            this.m_LabelLifeTimeLow.Text = "LifeTimeLow :";
            this.m_LabelLifeTimeLow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_LabelLifeTimeLow.Visible = false;
            // 
            // m_LabelLifeTimeHigh
            // 
            this.m_LabelLifeTimeHigh.AutoSize = true;
            this.m_LabelLifeTimeHigh.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelLifeTimeHigh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelLifeTimeHigh.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelLifeTimeHigh.Location = new System.Drawing.Point(0, 77);
            this.m_LabelLifeTimeHigh.Name = "m_LabelLifeTimeHigh";
            this.m_LabelLifeTimeHigh.Size = new System.Drawing.Size(74, 13);
            this.m_LabelLifeTimeHigh.TabIndex = 55;
            this.m_LabelLifeTimeHigh.Text = "LifeTimeHigh :";
            this.m_LabelLifeTimeHigh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_LabelLifeTimeHigh.Visible = false;
            // 
            // m_LabelWAYText
            // 
            this.m_LabelWAYText.AutoSize = true;
            this.m_LabelWAYText.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelWAYText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelWAYText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelWAYText.Location = new System.Drawing.Point(307, 60);
            this.m_LabelWAYText.Name = "m_LabelWAYText";
            this.m_LabelWAYText.Size = new System.Drawing.Size(37, 13);
            this.m_LabelWAYText.TabIndex = 53;
            this.m_LabelWAYText.Text = "WAY :";
            this.m_LabelWAYText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelATPOrWARText
            // 
            this.m_LabelATPOrWARText.AutoSize = true;
            this.m_LabelATPOrWARText.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelATPOrWARText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelATPOrWARText.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelATPOrWARText.Location = new System.Drawing.Point(145, 61);
            this.m_LabelATPOrWARText.Name = "m_LabelATPOrWARText";
            this.m_LabelATPOrWARText.Size = new System.Drawing.Size(36, 13);
            this.m_LabelATPOrWARText.TabIndex = 38;
            this.m_LabelATPOrWARText.Text = "LTQ : ";
            this.m_LabelATPOrWARText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelWAYValue
            // 
            this.m_LabelWAYValue.AutoSize = true;
            this.m_LabelWAYValue.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelWAYValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelWAYValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelWAYValue.Location = new System.Drawing.Point(372, 60);
            this.m_LabelWAYValue.Name = "m_LabelWAYValue";
            this.m_LabelWAYValue.Size = new System.Drawing.Size(0, 13);
            this.m_LabelWAYValue.TabIndex = 54;
            this.m_LabelWAYValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelPercentageChange
            // 
            this.m_LabelPercentageChange.AutoSize = true;
            this.m_LabelPercentageChange.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelPercentageChange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelPercentageChange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelPercentageChange.Location = new System.Drawing.Point(220, 2);
            this.m_LabelPercentageChange.Name = "m_LabelPercentageChange";
            this.m_LabelPercentageChange.Size = new System.Drawing.Size(0, 13);
            this.m_LabelPercentageChange.TabIndex = 20;
            this.m_LabelPercentageChange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelOpen
            // 
            this.m_LabelOpen.AutoSize = true;
            this.m_LabelOpen.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelOpen.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelOpen.Location = new System.Drawing.Point(0, 2);
            this.m_LabelOpen.Name = "m_LabelOpen";
            this.m_LabelOpen.Size = new System.Drawing.Size(40, 13);
            this.m_LabelOpen.TabIndex = 0;
            this.m_LabelOpen.Text = "Open :";
            this.m_LabelOpen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelDPROrNetChgOIVal
            // 
            this.m_LabelDPROrNetChgOIVal.AutoSize = true;
            this.m_LabelDPROrNetChgOIVal.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelDPROrNetChgOIVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelDPROrNetChgOIVal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelDPROrNetChgOIVal.Location = new System.Drawing.Point(372, 16);
            this.m_LabelDPROrNetChgOIVal.Name = "m_LabelDPROrNetChgOIVal";
            this.m_LabelDPROrNetChgOIVal.Size = new System.Drawing.Size(0, 13);
            this.m_LabelDPROrNetChgOIVal.TabIndex = 29;
            this.m_LabelDPROrNetChgOIVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_Label52WeekLowValue
            // 
            this.m_Label52WeekLowValue.AutoSize = true;
            this.m_Label52WeekLowValue.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_Label52WeekLowValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_Label52WeekLowValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_Label52WeekLowValue.Location = new System.Drawing.Point(372, 46);
            this.m_Label52WeekLowValue.Name = "m_Label52WeekLowValue";
            this.m_Label52WeekLowValue.Size = new System.Drawing.Size(0, 13);
            this.m_Label52WeekLowValue.TabIndex = 52;
            this.m_Label52WeekLowValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelDPROrNetChgOIText
            // 
            this.m_LabelDPROrNetChgOIText.AutoSize = true;
            this.m_LabelDPROrNetChgOIText.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelDPROrNetChgOIText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelDPROrNetChgOIText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelDPROrNetChgOIText.Location = new System.Drawing.Point(307, 16);
            this.m_LabelDPROrNetChgOIText.Name = "m_LabelDPROrNetChgOIText";
            this.m_LabelDPROrNetChgOIText.Size = new System.Drawing.Size(34, 13);
            this.m_LabelDPROrNetChgOIText.TabIndex = 14;
            this.m_LabelDPROrNetChgOIText.Text = "DPR :";
            // 
            // m_LabelTrendOrOIText
            // 
            this.m_LabelTrendOrOIText.AutoSize = true;
            this.m_LabelTrendOrOIText.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelTrendOrOIText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelTrendOrOIText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelTrendOrOIText.Location = new System.Drawing.Point(307, 2);
            this.m_LabelTrendOrOIText.Name = "m_LabelTrendOrOIText";
            this.m_LabelTrendOrOIText.Size = new System.Drawing.Size(42, 13);
            this.m_LabelTrendOrOIText.TabIndex = 1;
            this.m_LabelTrendOrOIText.Text = "Trend :";
            // 
            // m_LabelATPOrWARVal
            // 
            this.m_LabelATPOrWARVal.AutoSize = true;
            this.m_LabelATPOrWARVal.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelATPOrWARVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelATPOrWARVal.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelATPOrWARVal.Location = new System.Drawing.Point(220, 61);
            this.m_LabelATPOrWARVal.Name = "m_LabelATPOrWARVal";
            this.m_LabelATPOrWARVal.Size = new System.Drawing.Size(0, 13);
            this.m_LabelATPOrWARVal.TabIndex = 39;
            // 
            // m_LabelTradedValueOrLTYText
            // 
            this.m_LabelTradedValueOrLTYText.AutoSize = true;
            this.m_LabelTradedValueOrLTYText.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelTradedValueOrLTYText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelTradedValueOrLTYText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelTradedValueOrLTYText.Location = new System.Drawing.Point(145, 31);
            this.m_LabelTradedValueOrLTYText.Name = "m_LabelTradedValueOrLTYText";
            this.m_LabelTradedValueOrLTYText.Size = new System.Drawing.Size(40, 13);
            this.m_LabelTradedValueOrLTYText.TabIndex = 2;
            this.m_LabelTradedValueOrLTYText.Text = "Value :";
            this.m_LabelTradedValueOrLTYText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelClose
            // 
            this.m_LabelClose.AutoSize = true;
            this.m_LabelClose.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelClose.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelClose.Location = new System.Drawing.Point(0, 46);
            this.m_LabelClose.Name = "m_LabelClose";
            this.m_LabelClose.Size = new System.Drawing.Size(40, 13);
            this.m_LabelClose.TabIndex = 6;
            this.m_LabelClose.Text = "Close :";
            this.m_LabelClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelNoOfTrades
            // 
            this.m_LabelNoOfTrades.AutoSize = true;
            this.m_LabelNoOfTrades.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelNoOfTrades.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelNoOfTrades.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelNoOfTrades.Location = new System.Drawing.Point(77, 62);
            this.m_LabelNoOfTrades.Name = "m_LabelNoOfTrades";
            this.m_LabelNoOfTrades.Size = new System.Drawing.Size(0, 13);
            this.m_LabelNoOfTrades.TabIndex = 22;
            this.m_LabelNoOfTrades.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelTrendOrOIVal
            // 
            this.m_LabelTrendOrOIVal.AutoSize = true;
            this.m_LabelTrendOrOIVal.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelTrendOrOIVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelTrendOrOIVal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelTrendOrOIVal.Location = new System.Drawing.Point(372, 2);
            this.m_LabelTrendOrOIVal.Name = "m_LabelTrendOrOIVal";
            this.m_LabelTrendOrOIVal.Size = new System.Drawing.Size(0, 13);
            this.m_LabelTrendOrOIVal.TabIndex = 28;
            this.m_LabelTrendOrOIVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_LabelTrendOrOIVal.Visible = false;
            // 
            // m_LabelNetChangeImage
            // 
            this.m_LabelNetChangeImage.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelNetChangeImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelNetChangeImage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelNetChangeImage.Location = new System.Drawing.Point(274, 19);
            this.m_LabelNetChangeImage.Name = "m_LabelNetChangeImage";
            this.m_LabelNetChangeImage.Size = new System.Drawing.Size(12, 10);
            this.m_LabelNetChangeImage.TabIndex = 35;
            // 
            // m_LabelClosePrice
            // 
            this.m_LabelClosePrice.AutoSize = true;
            this.m_LabelClosePrice.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelClosePrice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelClosePrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelClosePrice.Location = new System.Drawing.Point(77, 46);
            this.m_LabelClosePrice.Name = "m_LabelClosePrice";
            this.m_LabelClosePrice.Size = new System.Drawing.Size(0, 13);
            this.m_LabelClosePrice.TabIndex = 16;
            this.m_LabelClosePrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelHigh
            // 
            this.m_LabelHigh.AutoSize = true;
            this.m_LabelHigh.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelHigh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelHigh.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelHigh.Location = new System.Drawing.Point(0, 17);
            this.m_LabelHigh.Name = "m_LabelHigh";
            this.m_LabelHigh.Size = new System.Drawing.Size(35, 13);
            this.m_LabelHigh.TabIndex = 8;
            this.m_LabelHigh.Text = "High :";
            this.m_LabelHigh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_Label52WHValue
            // 
            this.m_Label52WHValue.AutoSize = true;
            this.m_Label52WHValue.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_Label52WHValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_Label52WHValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_Label52WHValue.Location = new System.Drawing.Point(220, 46);
            this.m_Label52WHValue.Name = "m_Label52WHValue";
            this.m_Label52WHValue.Size = new System.Drawing.Size(0, 13);
            this.m_Label52WHValue.TabIndex = 50;
            this.m_Label52WHValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelTradedValueOrLTY
            // 
            this.m_LabelTradedValueOrLTY.AutoSize = true;
            this.m_LabelTradedValueOrLTY.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelTradedValueOrLTY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelTradedValueOrLTY.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelTradedValueOrLTY.Location = new System.Drawing.Point(220, 31);
            this.m_LabelTradedValueOrLTY.Name = "m_LabelTradedValueOrLTY";
            this.m_LabelTradedValueOrLTY.Size = new System.Drawing.Size(0, 13);
            this.m_LabelTradedValueOrLTY.TabIndex = 23;
            this.m_LabelTradedValueOrLTY.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelOpenPrice
            // 
            this.m_LabelOpenPrice.AutoSize = true;
            this.m_LabelOpenPrice.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelOpenPrice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelOpenPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelOpenPrice.Location = new System.Drawing.Point(77, 2);
            this.m_LabelOpenPrice.Name = "m_LabelOpenPrice";
            this.m_LabelOpenPrice.Size = new System.Drawing.Size(0, 13);
            this.m_LabelOpenPrice.TabIndex = 13;
            this.m_LabelOpenPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelNetChangeText
            // 
            this.m_LabelNetChangeText.AutoSize = true;
            this.m_LabelNetChangeText.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelNetChangeText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelNetChangeText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelNetChangeText.Location = new System.Drawing.Point(145, 17);
            this.m_LabelNetChangeText.Name = "m_LabelNetChangeText";
            this.m_LabelNetChangeText.Size = new System.Drawing.Size(50, 13);
            this.m_LabelNetChangeText.TabIndex = 11;
            this.m_LabelNetChangeText.Text = "NetChg :";
            this.m_LabelNetChangeText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelPercentageChangeText
            // 
            this.m_LabelPercentageChangeText.AutoSize = true;
            this.m_LabelPercentageChangeText.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelPercentageChangeText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelPercentageChangeText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelPercentageChangeText.Location = new System.Drawing.Point(145, 2);
            this.m_LabelPercentageChangeText.Name = "m_LabelPercentageChangeText";
            this.m_LabelPercentageChangeText.Size = new System.Drawing.Size(44, 13);
            this.m_LabelPercentageChangeText.TabIndex = 3;
            this.m_LabelPercentageChangeText.Text = "%Chg :";
            this.m_LabelPercentageChangeText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelWAPOrPerChgInOIVal
            // 
            this.m_LabelWAPOrPerChgInOIVal.AutoSize = true;
            this.m_LabelWAPOrPerChgInOIVal.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelWAPOrPerChgInOIVal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelWAPOrPerChgInOIVal.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelWAPOrPerChgInOIVal.Location = new System.Drawing.Point(372, 31);
            this.m_LabelWAPOrPerChgInOIVal.Name = "m_LabelWAPOrPerChgInOIVal";
            this.m_LabelWAPOrPerChgInOIVal.Size = new System.Drawing.Size(0, 13);
            this.m_LabelWAPOrPerChgInOIVal.TabIndex = 18;
            this.m_LabelWAPOrPerChgInOIVal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelLow
            // 
            this.m_LabelLow.AutoSize = true;
            this.m_LabelLow.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelLow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelLow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelLow.Location = new System.Drawing.Point(0, 32);
            this.m_LabelLow.Name = "m_LabelLow";
            this.m_LabelLow.Size = new System.Drawing.Size(33, 13);
            this.m_LabelLow.TabIndex = 7;
            this.m_LabelLow.Text = "Low :";
            this.m_LabelLow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_Label52WeekLow
            // 
            this.m_Label52WeekLow.AutoSize = true;
            this.m_Label52WeekLow.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_Label52WeekLow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_Label52WeekLow.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_Label52WeekLow.Location = new System.Drawing.Point(307, 45);
            this.m_Label52WeekLow.Name = "m_Label52WeekLow";
            this.m_Label52WeekLow.Size = new System.Drawing.Size(60, 13);
            this.m_Label52WeekLow.TabIndex = 51;
            this.m_Label52WeekLow.Text = "52WkLow :";
            this.m_Label52WeekLow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelWAPOrPerChgInOI
            // 
            this.m_LabelWAPOrPerChgInOI.AutoSize = true;
            this.m_LabelWAPOrPerChgInOI.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelWAPOrPerChgInOI.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelWAPOrPerChgInOI.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelWAPOrPerChgInOI.Location = new System.Drawing.Point(307, 31);
            this.m_LabelWAPOrPerChgInOI.Name = "m_LabelWAPOrPerChgInOI";
            this.m_LabelWAPOrPerChgInOI.Size = new System.Drawing.Size(33, 13);
            this.m_LabelWAPOrPerChgInOI.TabIndex = 4;
            this.m_LabelWAPOrPerChgInOI.Text = "ATP :";
            // 
            // m_LabelNoOfTradesText
            // 
            this.m_LabelNoOfTradesText.AutoSize = true;
            this.m_LabelNoOfTradesText.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelNoOfTradesText.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelNoOfTradesText.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelNoOfTradesText.Location = new System.Drawing.Point(0, 61);
            this.m_LabelNoOfTradesText.Name = "m_LabelNoOfTradesText";
            this.m_LabelNoOfTradesText.Size = new System.Drawing.Size(47, 13);
            this.m_LabelNoOfTradesText.TabIndex = 9;
            this.m_LabelNoOfTradesText.Text = "Trades :";
            this.m_LabelNoOfTradesText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelLTAValue
            // 
            this.m_LabelLTAValue.AutoSize = true;
            this.m_LabelLTAValue.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelLTAValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelLTAValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelLTAValue.Location = new System.Drawing.Point(372, 75);
            this.m_LabelLTAValue.Name = "m_LabelLTAValue";
            this.m_LabelLTAValue.Size = new System.Drawing.Size(0, 13);
            this.m_LabelLTAValue.TabIndex = 43;
            // 
            // m_LabelLTA
            // 
            this.m_LabelLTA.AutoSize = true;
            this.m_LabelLTA.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelLTA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelLTA.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelLTA.Location = new System.Drawing.Point(307, 75);
            this.m_LabelLTA.Name = "m_LabelLTA";
            this.m_LabelLTA.Size = new System.Drawing.Size(61, 13);
            this.m_LabelLTA.TabIndex = 42;
            this.m_LabelLTA.Text = "LTQ(Crs.) :";
            this.m_LabelLTA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelPercentageChangeImage
            // 
            this.m_LabelPercentageChangeImage.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelPercentageChangeImage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelPercentageChangeImage.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelPercentageChangeImage.Location = new System.Drawing.Point(274, 5);
            this.m_LabelPercentageChangeImage.Name = "m_LabelPercentageChangeImage";
            this.m_LabelPercentageChangeImage.Size = new System.Drawing.Size(12, 10);
            this.m_LabelPercentageChangeImage.TabIndex = 34;
            // 
            // m_LabelLowPrice
            // 
            this.m_LabelLowPrice.AutoSize = true;
            this.m_LabelLowPrice.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelLowPrice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelLowPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelLowPrice.Location = new System.Drawing.Point(77, 32);
            this.m_LabelLowPrice.Name = "m_LabelLowPrice";
            this.m_LabelLowPrice.Size = new System.Drawing.Size(0, 13);
            this.m_LabelLowPrice.TabIndex = 15;
            this.m_LabelLowPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_Label52WeekHigh
            // 
            this.m_Label52WeekHigh.AutoSize = true;
            this.m_Label52WeekHigh.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_Label52WeekHigh.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_Label52WeekHigh.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_Label52WeekHigh.Location = new System.Drawing.Point(145, 46);
            this.m_Label52WeekHigh.Name = "m_Label52WeekHigh";
            this.m_Label52WeekHigh.Size = new System.Drawing.Size(62, 13);
            this.m_Label52WeekHigh.TabIndex = 49;
            this.m_Label52WeekHigh.Text = "52WkHigh :";
            this.m_Label52WeekHigh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LabelHighPrice
            // 
            this.m_LabelHighPrice.AutoSize = true;
            this.m_LabelHighPrice.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelHighPrice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelHighPrice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelHighPrice.Location = new System.Drawing.Point(77, 17);
            this.m_LabelHighPrice.Name = "m_LabelHighPrice";
            this.m_LabelHighPrice.Size = new System.Drawing.Size(0, 13);
            this.m_LabelHighPrice.TabIndex = 14;
            this.m_LabelHighPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_LabelNetChange
            // 
            this.m_LabelNetChange.AutoSize = true;
            this.m_LabelNetChange.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LabelNetChange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelNetChange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelNetChange.Location = new System.Drawing.Point(220, 17);
            this.m_LabelNetChange.Name = "m_LabelNetChange";
            this.m_LabelNetChange.Size = new System.Drawing.Size(0, 13);
            this.m_LabelNetChange.TabIndex = 19;
            this.m_LabelNetChange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // m_PanelFilter
            // 
            this.m_PanelFilter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PanelFilter.Controls.Add(this.m_objLorvaDexPanelSymblSearch);
            this.m_PanelFilter.Controls.Add(this.m_ButtonLinkUnlink);
            this.m_PanelFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelFilter.Location = new System.Drawing.Point(0, 0);
            this.m_PanelFilter.Name = "m_PanelFilter";
            this.m_PanelFilter.Size = new System.Drawing.Size(498, 26);
            this.m_PanelFilter.TabIndex = 39;
            // 
            // m_objTickerPlantPanelSymblSearch
            // 
            this.m_objLorvaDexPanelSymblSearch.LabelHeight_ParentForm = 0;
            this.m_objLorvaDexPanelSymblSearch.Location = new System.Drawing.Point(2, 0);
            this.m_objLorvaDexPanelSymblSearch.Name = "m_objTickerPlantPanelSymblSearch";
            this.m_objLorvaDexPanelSymblSearch.Size = new System.Drawing.Size(278, 22);
            this.m_objLorvaDexPanelSymblSearch.TabIndex = 16;
            // 
            // m_ButtonLinkUnlink
            // 
            this.m_ButtonLinkUnlink.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_ButtonLinkUnlink.BackgroundImage = global::TickerPlant_UI.Properties.Resources.Link;
            this.m_ButtonLinkUnlink.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_ButtonLinkUnlink.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_ButtonLinkUnlink.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ButtonLinkUnlink.Location = new System.Drawing.Point(279, 1);
            this.m_ButtonLinkUnlink.Name = "m_ButtonLinkUnlink";
            this.m_ButtonLinkUnlink.Size = new System.Drawing.Size(23, 21);
            this.m_ButtonLinkUnlink.TabIndex = 15;
            this.m_ButtonLinkUnlink.UseVisualStyleBackColor = false;
            this.m_ButtonLinkUnlink.Click += new System.EventHandler(this.m_ButtonLinkUnlink_Click);
            // 
            // CFrmMarketDepth
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(498, 325);
            this.ContextMenuStrip = this.m_ContextMenuStripMarketDepth;
            this.Controls.Add(this.m_PanelMain);
            this.Controls.Add(this.m_PanelHeading);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmMarketDepth";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Market Depth";
            this.Activated += new System.EventHandler(this.CFrmMarketDepth_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmMarketDepth_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmMarketDepth_FormClosed);
            this.Load += new System.EventHandler(this.CFrmMarketDepth_Load);
            this.SizeChanged += new System.EventHandler(this.CFrmMarketDepth_SizeChanged);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.CFrmMarketDepth_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.CFrmMarketDepth_DragEnter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmMarketDepth_KeyDown);
            this.Move += new System.EventHandler(this.CFrmMarketDepth_Move);
            this.m_ContextMenuStripMarketDepth.ResumeLayout(false);
            this.m_PanelBidAsk.ResumeLayout(false);
            this.m_PanelBid.ResumeLayout(false);
            this.m_PanelASK.ResumeLayout(false);
            this.m_PanelHeading.ResumeLayout(false);
            this.m_PanelHeading.PerformLayout();
            this.m_PanelMain.ResumeLayout(false);
            this.m_PanelTBQTAQ.ResumeLayout(false);
            this.m_PanelTAQ.ResumeLayout(false);
            this.m_PanelTAQVal.ResumeLayout(false);
            this.m_PanelTAQText.ResumeLayout(false);
            this.m_PanelTBQ.ResumeLayout(false);
            this.m_PanelTBQText.ResumeLayout(false);
            this.m_PanelTBQVal.ResumeLayout(false);
            this.m_PanelTBQ20TAQ20.ResumeLayout(false);
            this.m_PanelTAQ20.ResumeLayout(false);
            this.m_PanelTAQ20Val.ResumeLayout(false);
            this.m_PanelTAQ20Text.ResumeLayout(false);
            this.m_PanelTBQ20.ResumeLayout(false);
            this.m_PanelTBQ20Text.ResumeLayout(false);
            this.m_PanelTBQ20Val.ResumeLayout(false);
            this.m_PanelVolumeLTP.ResumeLayout(false);
            this.m_PanelVolume.ResumeLayout(false);
            this.m_PanelVolumeVal.ResumeLayout(false);
            this.m_PanelVolumeText.ResumeLayout(false);
            this.m_PanelLTP.ResumeLayout(false);
            this.m_PanelLTPText.ResumeLayout(false);
            this.m_PanelLTPVal.ResumeLayout(false);
            this.m_PanelWABPWASP.ResumeLayout(false);
            this.m_PanelWASP.ResumeLayout(false);
            this.m_PanelWASPVal.ResumeLayout(false);
            this.m_PanelWASPText.ResumeLayout(false);
            this.m_PanelWABP.ResumeLayout(false);
            this.m_PanelWABPText.ResumeLayout(false);
            this.m_PanelWABPVal.ResumeLayout(false);
            this.m_PanelPrices.ResumeLayout(false);
            this.m_PanelPrices.PerformLayout();
            this.m_PanelFilter.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
