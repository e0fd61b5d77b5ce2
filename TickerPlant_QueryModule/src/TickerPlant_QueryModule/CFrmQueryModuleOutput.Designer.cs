using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TickerPlant_UI;

namespace TickerPlant_QueryModule
{
    public partial class CFrmQueryModuleOutput : frmUIBase
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmQueryModuleOutput));
            this.m_PanelForSpiltter = new System.Windows.Forms.Panel();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_dgvGridView = new FennoRel.DataGridViewControl();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.m_CmbOptType = new System.Windows.Forms.ComboBox();
            this.m_CmbInstrument = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_LblSymbol = new System.Windows.Forms.Label();
            this.m_CmbSymbol = new System.Windows.Forms.ComboBox();
            this.m_BtnConfig = new FennoRel.CTickerPlantButton();
            this.m_BtnStart = new FennoRel.CTickerPlantButton();
            this.m_BtnClear = new FennoRel.CTickerPlantButton();
            this.m_BtnApplyFilter = new FennoRel.CTickerPlantButton();
            this.m_CmbMessage = new System.Windows.Forms.ComboBox();
            this.m_LblMessage = new System.Windows.Forms.Label();
            this.m_CmbStrategy = new System.Windows.Forms.ComboBox();
            this.m_LblStrategy = new System.Windows.Forms.Label();
            this.m_CmbExchange = new System.Windows.Forms.ComboBox();
            this.m_LblExchange = new System.Windows.Forms.Label();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_ButtonLinkUnlink = new FennoRel.CTickerPlantButton();
            this.m_BtnStop = new FennoRel.CTickerPlantButton();
            this.m_gbRequestType = new System.Windows.Forms.GroupBox();
            this.m_rbExchangeBased = new System.Windows.Forms.RadioButton();
            this.m_rbPortfolioBased = new System.Windows.Forms.RadioButton();
            this.m_PanelProfile = new System.Windows.Forms.Panel();
            this.m_ChkBoxPredefined = new System.Windows.Forms.CheckBox();
            this.m_ComboProfile = new FennoRel.CTickerPlantCheckComboBoxMVT();
            this.m_PanelSegment = new System.Windows.Forms.Panel();
            this.m_chkExchange = new System.Windows.Forms.CheckedListBox();
            this.m_btnStrategy = new System.Windows.Forms.Button();
            this.m_SplitContainerTracker = new System.Windows.Forms.SplitContainer();
            this.m_dgvAppliedStrategy = new System.Windows.Forms.DataGridView();
            this.m_BtnMinimise = new System.Windows.Forms.Button();
            this.m_PanelStrategyTop = new System.Windows.Forms.Panel();
            this.m_BtnApply = new FennoRel.CTickerPlantButton();
            this.m_BtnBuilder = new FennoRel.CTickerPlantButton();
            this.m_panelFooter = new System.Windows.Forms.Panel();
            this.m_RichTextBoxConfig = new FennoRel.CTickerPlantRichTextBox();
            this.m_gbPages = new System.Windows.Forms.GroupBox();
            this.m_BtnFirstPosition = new FennoRel.CTickerPlantButton();
            this.m_BtnLastPosition = new FennoRel.CTickerPlantButton();
            this.m_TxtBoxCounter = new System.Windows.Forms.TextBox();
            this.m_BtnPrevious = new FennoRel.CTickerPlantButton();
            this.m_BtnNext = new FennoRel.CTickerPlantButton();
            this.m_BtnMaximise = new System.Windows.Forms.Button();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSelectField = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSaveColumnProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBars = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarNone = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarBoth = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemVisualSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLabel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_contextMenuAlwaysOnTop = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemChart = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportToMarketWatch = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemGetQuote = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTimeAndSales = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFilter = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLinkUnlink = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemStartStop = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClear = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_PanelForSpiltter.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_PanelHeader.SuspendLayout();
            this.m_gbRequestType.SuspendLayout();
            this.m_PanelProfile.SuspendLayout();
            this.m_PanelSegment.SuspendLayout();
            this.m_SplitContainerTracker.Panel1.SuspendLayout();
            this.m_SplitContainerTracker.Panel2.SuspendLayout();
            this.m_SplitContainerTracker.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvAppliedStrategy)).BeginInit();
            this.m_PanelStrategyTop.SuspendLayout();
            this.m_panelFooter.SuspendLayout();
            this.m_gbPages.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelForSpiltter
            // 
            this.m_PanelForSpiltter.Controls.Add(this.m_PanelGridView);
            this.m_PanelForSpiltter.Controls.Add(this.m_PanelHeader);
            this.m_PanelForSpiltter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelForSpiltter.Location = new System.Drawing.Point(0, 0);
            this.m_PanelForSpiltter.Name = "m_PanelForSpiltter";
            this.m_PanelForSpiltter.Size = new System.Drawing.Size(847, 409);
            this.m_PanelForSpiltter.TabIndex = 1;
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 30);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(847, 379);
            this.m_PanelGridView.TabIndex = 1;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            this.m_dgvGridView.BackgroundColor = System.Drawing.Color.Black;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(847, 379);
            this.m_dgvGridView.TabIndex = 0;
            this.m_dgvGridView.TabStop = false;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
            this.m_dgvGridView.DoubleClick += new System.EventHandler(this.m_dgvGridView_DoubleClick);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellClick);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_PanelHeader.Controls.Add(this.label2);
            this.m_PanelHeader.Controls.Add(this.m_CmbOptType);
            this.m_PanelHeader.Controls.Add(this.m_CmbInstrument);
            this.m_PanelHeader.Controls.Add(this.label1);
            this.m_PanelHeader.Controls.Add(this.m_LblSymbol);
            this.m_PanelHeader.Controls.Add(this.m_CmbSymbol);
            this.m_PanelHeader.Controls.Add(this.m_BtnConfig);
            this.m_PanelHeader.Controls.Add(this.m_BtnStart);
            this.m_PanelHeader.Controls.Add(this.m_BtnClear);
            this.m_PanelHeader.Controls.Add(this.m_BtnApplyFilter);
            this.m_PanelHeader.Controls.Add(this.m_CmbMessage);
            this.m_PanelHeader.Controls.Add(this.m_LblMessage);
            this.m_PanelHeader.Controls.Add(this.m_CmbStrategy);
            this.m_PanelHeader.Controls.Add(this.m_LblStrategy);
            this.m_PanelHeader.Controls.Add(this.m_CmbExchange);
            this.m_PanelHeader.Controls.Add(this.m_LblExchange);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Controls.Add(this.m_ButtonLinkUnlink);
            this.m_PanelHeader.Controls.Add(this.m_BtnStop);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(1011, 32);
            this.m_PanelHeader.TabIndex = 15;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(345, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 25;
            this.label2.Text = "Opt Type";
            // 
            // m_CmbOptType
            // 
            this.m_CmbOptType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_CmbOptType.Enabled = false;
            this.m_CmbOptType.FormattingEnabled = true;
            this.m_CmbOptType.Location = new System.Drawing.Point(399, 4);
            this.m_CmbOptType.Name = "m_CmbOptType";
            this.m_CmbOptType.Size = new System.Drawing.Size(48, 21);
            this.m_CmbOptType.TabIndex = 24;
            this.m_CmbOptType.SelectedIndexChanged += new System.EventHandler(this.m_CmbOptType_SelectedIndexChanged);
            // 
            // m_CmbInstrument
            // 
            this.m_CmbInstrument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_CmbInstrument.Enabled = false;
            this.m_CmbInstrument.FormattingEnabled = true;
            this.m_CmbInstrument.Location = new System.Drawing.Point(249, 4);
            this.m_CmbInstrument.Name = "m_CmbInstrument";
            this.m_CmbInstrument.Size = new System.Drawing.Size(88, 21);
            this.m_CmbInstrument.TabIndex = 23;
            this.m_CmbInstrument.SelectedIndexChanged += new System.EventHandler(this.m_CmbInstrument_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(216, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "Inst.";
            // 
            // m_LblSymbol
            // 
            this.m_LblSymbol.AutoSize = true;
            this.m_LblSymbol.Location = new System.Drawing.Point(458, 8);
            this.m_LblSymbol.Name = "m_LblSymbol";
            this.m_LblSymbol.Size = new System.Drawing.Size(41, 13);
            this.m_LblSymbol.TabIndex = 19;
            this.m_LblSymbol.Text = "Symbol";
            // 
            // m_CmbSymbol
            // 
            this.m_CmbSymbol.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_CmbSymbol.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_CmbSymbol.DropDownWidth = 30;
            this.m_CmbSymbol.FormattingEnabled = true;
            this.m_CmbSymbol.Location = new System.Drawing.Point(503, 4);
            this.m_CmbSymbol.MaximumSize = new System.Drawing.Size(115, 0);
            this.m_CmbSymbol.MinimumSize = new System.Drawing.Size(115, 0);
            this.m_CmbSymbol.Name = "m_CmbSymbol";
            this.m_CmbSymbol.Size = new System.Drawing.Size(115, 21);
            this.m_CmbSymbol.TabIndex = 10;
            this.m_CmbSymbol.SelectedIndexChanged += new System.EventHandler(this.m_CmbSymbol_SelectedIndexChanged);
            // 
            // m_BtnConfig
            // 
            this.m_BtnConfig.BackColor = System.Drawing.Color.White;
            this.m_BtnConfig.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_BtnConfig.ForeColor = System.Drawing.Color.Black;
            this.m_BtnConfig.Location = new System.Drawing.Point(944, 3);
            this.m_BtnConfig.Name = "m_BtnConfig";
            this.m_BtnConfig.Size = new System.Drawing.Size(39, 23);
            this.m_BtnConfig.TabIndex = 14;
            this.m_BtnConfig.Text = "Filter";
            this.m_ToolTip.SetToolTip(this.m_BtnConfig, "Configuration");
            this.m_BtnConfig.UseVisualStyleBackColor = false;
            this.m_BtnConfig.Click += new System.EventHandler(this.m_BtnConfig_Click);
            // 
            // m_BtnStart
            // 
            this.m_BtnStart.BackColor = System.Drawing.Color.White;
            this.m_BtnStart.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_BtnStart.ForeColor = System.Drawing.Color.Black;
            this.m_BtnStart.Image = global::TickerPlant_QueryModule.Properties.Resources.Start;
            this.m_BtnStart.Location = new System.Drawing.Point(1015, 3);
            this.m_BtnStart.Name = "m_BtnStart";
            this.m_BtnStart.Size = new System.Drawing.Size(25, 23);
            this.m_BtnStart.TabIndex = 16;
            this.m_ToolTip.SetToolTip(this.m_BtnStart, "Start");
            this.m_BtnStart.UseVisualStyleBackColor = false;
            this.m_BtnStart.Click += new System.EventHandler(this.m_BtnStart_Click);
            // 
            // m_BtnClear
            // 
            this.m_BtnClear.BackColor = System.Drawing.Color.White;
            this.m_BtnClear.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_BtnClear.ForeColor = System.Drawing.Color.Black;
            this.m_BtnClear.Location = new System.Drawing.Point(1043, 3);
            this.m_BtnClear.Name = "m_BtnClear";
            this.m_BtnClear.Size = new System.Drawing.Size(44, 23);
            this.m_BtnClear.TabIndex = 17;
            this.m_BtnClear.Text = "Clear";
            this.m_ToolTip.SetToolTip(this.m_BtnClear, "Clear Screen");
            this.m_BtnClear.UseVisualStyleBackColor = false;
            this.m_BtnClear.Click += new System.EventHandler(this.m_BtnClear_Click);
            // 
            // m_BtnApplyFilter
            // 
            this.m_BtnApplyFilter.BackColor = System.Drawing.Color.White;
            this.m_BtnApplyFilter.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_BtnApplyFilter.ForeColor = System.Drawing.Color.Black;
            this.m_BtnApplyFilter.Location = new System.Drawing.Point(1045, 3);
            this.m_BtnApplyFilter.Name = "m_BtnApplyFilter";
            this.m_BtnApplyFilter.Size = new System.Drawing.Size(43, 23);
            this.m_BtnApplyFilter.TabIndex = 14;
            this.m_BtnApplyFilter.TabStop = false;
            this.m_BtnApplyFilter.Text = "Apply";
            this.m_ToolTip.SetToolTip(this.m_BtnApplyFilter, "Apply Filter");
            this.m_BtnApplyFilter.UseVisualStyleBackColor = false;
            this.m_BtnApplyFilter.Visible = false;
            this.m_BtnApplyFilter.Click += new System.EventHandler(this.m_BtnApplyFilter_Click);
            // 
            // m_CmbMessage
            // 
            this.m_CmbMessage.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_CmbMessage.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_CmbMessage.DropDownWidth = 315;
            this.m_CmbMessage.FormattingEnabled = true;
            this.m_CmbMessage.Location = new System.Drawing.Point(827, 4);
            this.m_CmbMessage.Name = "m_CmbMessage";
            this.m_CmbMessage.Size = new System.Drawing.Size(112, 21);
            this.m_CmbMessage.TabIndex = 13;
            this.m_CmbMessage.SelectedIndexChanged += new System.EventHandler(this.m_CmbMessage_SelectedIndexChanged);
            // 
            // m_LblMessage
            // 
            this.m_LblMessage.AutoSize = true;
            this.m_LblMessage.Location = new System.Drawing.Point(799, 8);
            this.m_LblMessage.Name = "m_LblMessage";
            this.m_LblMessage.Size = new System.Drawing.Size(30, 13);
            this.m_LblMessage.TabIndex = 14;
            this.m_LblMessage.Text = "Msg.";
            // 
            // m_CmbStrategy
            // 
            this.m_CmbStrategy.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_CmbStrategy.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_CmbStrategy.DropDownWidth = 30;
            this.m_CmbStrategy.FormattingEnabled = true;
            this.m_CmbStrategy.Location = new System.Drawing.Point(676, 4);
            this.m_CmbStrategy.MaximumSize = new System.Drawing.Size(115, 0);
            this.m_CmbStrategy.MinimumSize = new System.Drawing.Size(115, 0);
            this.m_CmbStrategy.Name = "m_CmbStrategy";
            this.m_CmbStrategy.Size = new System.Drawing.Size(115, 21);
            this.m_CmbStrategy.TabIndex = 12;
            this.m_CmbStrategy.SelectedIndexChanged += new System.EventHandler(this.m_CmbStrategy_SelectedIndexChanged);
            // 
            // m_LblStrategy
            // 
            this.m_LblStrategy.AutoSize = true;
            this.m_LblStrategy.Location = new System.Drawing.Point(627, 8);
            this.m_LblStrategy.Name = "m_LblStrategy";
            this.m_LblStrategy.Size = new System.Drawing.Size(49, 13);
            this.m_LblStrategy.TabIndex = 12;
            this.m_LblStrategy.Text = "Strategy";
            // 
            // m_CmbExchange
            // 
            this.m_CmbExchange.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_CmbExchange.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_CmbExchange.DropDownWidth = 155;
            this.m_CmbExchange.FormattingEnabled = true;
            this.m_CmbExchange.Location = new System.Drawing.Point(101, 4);
            this.m_CmbExchange.Name = "m_CmbExchange";
            this.m_CmbExchange.Size = new System.Drawing.Size(112, 21);
            this.m_CmbExchange.TabIndex = 9;
            this.m_CmbExchange.SelectedValueChanged += new System.EventHandler(this.m_CmbExchange_SelectedValueChanged);
            // 
            // m_LblExchange
            // 
            this.m_LblExchange.AutoSize = true;
            this.m_LblExchange.Location = new System.Drawing.Point(68, 8);
            this.m_LblExchange.Name = "m_LblExchange";
            this.m_LblExchange.Size = new System.Drawing.Size(34, 13);
            this.m_LblExchange.TabIndex = 10;
            this.m_LblExchange.Text = "Exch.";
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(TERMINAL_QUERY_MODULE_QUERY_INDIACTOR_LOC_Y, 3);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 8;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(4, 3);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 7;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_ButtonLinkUnlink
            // 
            this.m_ButtonLinkUnlink.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_ButtonLinkUnlink.BackgroundImage = global::TickerPlant_QueryModule.Properties.Resources.Link;
            this.m_ButtonLinkUnlink.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_ButtonLinkUnlink.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ButtonLinkUnlink.Location = new System.Drawing.Point(984, 3);
            this.m_ButtonLinkUnlink.Name = "m_ButtonLinkUnlink";
            this.m_ButtonLinkUnlink.Size = new System.Drawing.Size(29, 23);
            this.m_ButtonLinkUnlink.TabIndex = 15;
            this.m_ButtonLinkUnlink.UseVisualStyleBackColor = true;
            this.m_ButtonLinkUnlink.Click += new System.EventHandler(this.m_ButtonLinkUnlink_Click);
            // 
            // m_BtnStop
            // 
            this.m_BtnStop.BackColor = System.Drawing.Color.White;
            this.m_BtnStop.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_BtnStop.ForeColor = System.Drawing.Color.Black;
            this.m_BtnStop.Image = global::TickerPlant_QueryModule.Properties.Resources.stop;
            this.m_BtnStop.Location = new System.Drawing.Point(1015, 3);
            this.m_BtnStop.Name = "m_BtnStop";
            this.m_BtnStop.Size = new System.Drawing.Size(25, 23);
            this.m_BtnStop.TabIndex = 16;
            this.m_ToolTip.SetToolTip(this.m_BtnStop, "Stop");
            this.m_BtnStop.UseVisualStyleBackColor = false;
            this.m_BtnStop.Click += new System.EventHandler(this.m_BtnStop_Click);
            // 
            // m_gbRequestType
            // 
            this.m_gbRequestType.Controls.Add(this.m_rbExchangeBased);
            this.m_gbRequestType.Controls.Add(this.m_rbPortfolioBased);
            this.m_gbRequestType.Location = new System.Drawing.Point(6, -3);
            this.m_gbRequestType.Name = "m_gbRequestType";
            this.m_gbRequestType.Size = new System.Drawing.Size(155, 34);
            this.m_gbRequestType.TabIndex = 1;
            this.m_gbRequestType.TabStop = false;
            // 
            // m_rbExchangeBased
            // 
            this.m_rbExchangeBased.AutoSize = true;
            this.m_rbExchangeBased.Location = new System.Drawing.Point(7, 13);
            this.m_rbExchangeBased.Name = "m_rbExchangeBased";
            this.m_rbExchangeBased.Size = new System.Drawing.Size(72, 17);
            this.m_rbExchangeBased.TabIndex = 2;
            this.m_rbExchangeBased.Text = "Exchange";
            this.m_rbExchangeBased.UseVisualStyleBackColor = true;
            this.m_rbExchangeBased.CheckedChanged += new System.EventHandler(this.m_rbExchangeBased_CheckedChanged);
            // 
            // m_rbPortfolioBased
            // 
            this.m_rbPortfolioBased.AutoSize = true;
            this.m_rbPortfolioBased.Location = new System.Drawing.Point(79, 13);
            this.m_rbPortfolioBased.Name = "m_rbPortfolioBased";
            this.m_rbPortfolioBased.Size = new System.Drawing.Size(65, 17);
            this.m_rbPortfolioBased.TabIndex = 1;
            this.m_rbPortfolioBased.Text = "Portfolio";
            this.m_rbPortfolioBased.UseVisualStyleBackColor = true;
            this.m_rbPortfolioBased.CheckedChanged += new System.EventHandler(this.m_rbPortfolioBased_CheckedChanged);
            // 
            // m_PanelProfile
            // 
            this.m_PanelProfile.BackColor = System.Drawing.Color.Black;
            this.m_PanelProfile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PanelProfile.Controls.Add(this.m_ChkBoxPredefined);
            this.m_PanelProfile.Controls.Add(this.m_ComboProfile);
            this.m_PanelProfile.Location = new System.Drawing.Point(6, 37);
            this.m_PanelProfile.Name = "m_PanelProfile";
            this.m_PanelProfile.Size = new System.Drawing.Size(155, 50);
            this.m_PanelProfile.TabIndex = 2;
            this.m_PanelProfile.Visible = false;
            // 
            // m_ChkBoxPredefined
            // 
            this.m_ChkBoxPredefined.AutoSize = true;
            this.m_ChkBoxPredefined.BackColor = System.Drawing.Color.Black;
            this.m_ChkBoxPredefined.Location = new System.Drawing.Point(1, 3);
            this.m_ChkBoxPredefined.Name = "m_ChkBoxPredefined";
            this.m_ChkBoxPredefined.Size = new System.Drawing.Size(78, 17);
            this.m_ChkBoxPredefined.TabIndex = 2;
            this.m_ChkBoxPredefined.Text = "Predefined";
            this.m_ChkBoxPredefined.UseVisualStyleBackColor = false;
            this.m_ChkBoxPredefined.CheckedChanged += new System.EventHandler(this.m_ChkBoxPredefined_CheckedChanged);
            // 
            // m_ComboProfile
            // 
            this.m_ComboProfile.CheckOnClick = true;
            this.m_ComboProfile.DisplayMember = "Name";
            this.m_ComboProfile.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_ComboProfile.DropDownHeight = 1;
            this.m_ComboProfile.Enabled = false;
            this.m_ComboProfile.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboProfile.ForeColor = System.Drawing.Color.Black;
            this.m_ComboProfile.FormattingEnabled = true;
            this.m_ComboProfile.IntegralHeight = false;
            this.m_ComboProfile.Location = new System.Drawing.Point(1, 22);
            this.m_ComboProfile.Name = "m_ComboProfile";
            this.m_ComboProfile.ShowSelection = false;
            this.m_ComboProfile.Size = new System.Drawing.Size(152, 22);
            this.m_ComboProfile.TabIndex = 3;
            this.m_ComboProfile.ValueSeparator = TERMINAL_QUERY_MODULE_SEPERATOR_COMMA_SPACE;
            this.m_ComboProfile.Text = " - Select - ";
            this.m_ComboProfile.MaxDropDownItems = 20;
            this.m_ComboProfile.ItemCheck += new ItemCheckEventHandler(m_ComboProfile_CheckStateChanged);
            this.m_ComboProfile.DropDown += new System.EventHandler(this.m_ComboProfile_DropDown);
            // 
            // m_PanelSegment
            // 
            this.m_PanelSegment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PanelSegment.Controls.Add(this.m_chkExchange);
            this.m_PanelSegment.Location = new System.Drawing.Point(6, TERMINAL_QUERY_MODULE_QUERY_INDIACTOR_LOC_Y);
            this.m_PanelSegment.Name = "m_PanelSegment";
            this.m_PanelSegment.Size = new System.Drawing.Size(155, 95);
            this.m_PanelSegment.TabIndex = 1;
            // 
            // m_chkExchange
            // 
            this.m_chkExchange.BackColor = System.Drawing.Color.Black;
            this.m_chkExchange.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_chkExchange.CheckOnClick = true;
            this.m_chkExchange.ColumnWidth = 100;
            this.m_chkExchange.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_chkExchange.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chkExchange.ForeColor = System.Drawing.Color.White;
            this.m_chkExchange.FormattingEnabled = true;
            this.m_chkExchange.Location = new System.Drawing.Point(0, 0);
            this.m_chkExchange.Name = "m_chkExchange";
            this.m_chkExchange.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.m_chkExchange.Size = new System.Drawing.Size(153, 45);
            this.m_chkExchange.TabIndex = 1;
            this.m_chkExchange.SelectedValueChanged += new System.EventHandler(this.m_chkExchange_SelectedValueChanged);
            this.m_chkExchange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_chkExchange_KeyDown);
            // 
            // m_btnStrategy
            // 
            this.m_btnStrategy.BackColor = System.Drawing.Color.White;
            this.m_btnStrategy.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_btnStrategy.ForeColor = System.Drawing.Color.Black;
            this.m_btnStrategy.Location = new System.Drawing.Point(56, 176);
            this.m_btnStrategy.Name = "m_btnStrategy";
            this.m_btnStrategy.Size = new System.Drawing.Size(58, 23);
            this.m_btnStrategy.TabIndex = 5;
            this.m_btnStrategy.Text = "Strategy";
            this.m_ToolTip.SetToolTip(this.m_btnStrategy, TERMINAL_QUERY_MODULE_STRATEGY_SELECT_MSG);
            this.m_btnStrategy.UseVisualStyleBackColor = false;
            this.m_btnStrategy.Click += new System.EventHandler(this.m_btnStrategy_Click);
            // 
            // m_SplitContainerTracker
            // 
            this.m_SplitContainerTracker.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_SplitContainerTracker.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_SplitContainerTracker.IsSplitterFixed = true;
            this.m_SplitContainerTracker.Location = new System.Drawing.Point(0, 0);
            this.m_SplitContainerTracker.Name = "m_SplitContainerTracker";
            // 
            // m_SplitContainerTracker.Panel1
            // 
            this.m_SplitContainerTracker.Panel1.BackColor = System.Drawing.Color.Black;
            this.m_SplitContainerTracker.Panel1.Controls.Add(this.m_dgvAppliedStrategy);
            this.m_SplitContainerTracker.Panel1.Controls.Add(this.m_BtnMinimise);
            this.m_SplitContainerTracker.Panel1.Controls.Add(this.m_PanelStrategyTop);
            this.m_SplitContainerTracker.Panel1.ForeColor = System.Drawing.Color.White;
            this.m_SplitContainerTracker.Panel1MinSize = 2;
            // 
            // m_SplitContainerTracker.Panel2
            // 
            this.m_SplitContainerTracker.Panel2.Controls.Add(this.m_PanelForSpiltter);
            this.m_SplitContainerTracker.Panel2.Controls.Add(this.m_panelFooter);
            this.m_SplitContainerTracker.Panel2.Controls.Add(this.m_BtnMaximise);
            this.m_SplitContainerTracker.Size = new System.Drawing.Size(1028, 438);
            this.m_SplitContainerTracker.SplitterDistance = 175;
            this.m_SplitContainerTracker.TabIndex = TERMINAL_QUERY_MODULE_QUERY_INDIACTOR_LOC_Y;
            this.m_SplitContainerTracker.SizeChanged += new System.EventHandler(this.m_SplitContainerTracker_SizeChanged);
            // 
            // m_dgvAppliedStrategy
            // 
            this.m_dgvAppliedStrategy.AllowDrop = true;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.Gray;
            this.m_dgvAppliedStrategy.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.m_dgvAppliedStrategy.BackgroundColor = System.Drawing.Color.Black;
            this.m_dgvAppliedStrategy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvAppliedStrategy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvAppliedStrategy.EnableHeadersVisualStyles = false;
            this.m_dgvAppliedStrategy.GridColor = System.Drawing.Color.DarkKhaki;
            this.m_dgvAppliedStrategy.Location = new System.Drawing.Point(0, 207);
            this.m_dgvAppliedStrategy.Name = "m_dgvAppliedStrategy";
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.White;
            this.m_dgvAppliedStrategy.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.m_dgvAppliedStrategy.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Black;
            this.m_dgvAppliedStrategy.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvAppliedStrategy.Size = new System.Drawing.Size(173, 229);
            this.m_dgvAppliedStrategy.TabIndex = 37;
            this.m_dgvAppliedStrategy.TabStop = false;
            this.m_dgvAppliedStrategy.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvAppliedStrategy_CellDoubleClick);
            this.m_dgvAppliedStrategy.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_dgvAppliedStrategy_CellMouseMove);
            // 
            // m_BtnMinimise
            // 
            this.m_BtnMinimise.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.m_BtnMinimise.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_BtnMinimise.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnMinimise.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnMinimise.ForeColor = System.Drawing.Color.Black;
            this.m_BtnMinimise.Image = global::TickerPlant_QueryModule.Properties.Resources.buttonPrevious;
            this.m_BtnMinimise.Location = new System.Drawing.Point(162, 186);
            this.m_BtnMinimise.Name = "m_BtnMinimise";
            this.m_BtnMinimise.Size = new System.Drawing.Size(10, 36);
            this.m_BtnMinimise.TabIndex = TERMINAL_QUERY_MODULE_QUERY_INDIACTOR_LOC_Y;
            this.m_ToolTip.SetToolTip(this.m_BtnMinimise, "Collapse");
            this.m_BtnMinimise.UseVisualStyleBackColor = false;
            this.m_BtnMinimise.Click += new System.EventHandler(this.m_BtnMinimise_Click);
            // 
            // m_PanelStrategyTop
            // 
            this.m_PanelStrategyTop.BackColor = System.Drawing.Color.Black;
            this.m_PanelStrategyTop.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_PanelStrategyTop.Controls.Add(this.m_PanelProfile);
            this.m_PanelStrategyTop.Controls.Add(this.m_PanelSegment);
            this.m_PanelStrategyTop.Controls.Add(this.m_BtnApply);
            this.m_PanelStrategyTop.Controls.Add(this.m_BtnBuilder);
            this.m_PanelStrategyTop.Controls.Add(this.m_gbRequestType);
            this.m_PanelStrategyTop.Controls.Add(this.m_btnStrategy);
            this.m_PanelStrategyTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelStrategyTop.Location = new System.Drawing.Point(0, 0);
            this.m_PanelStrategyTop.Name = "m_PanelStrategyTop";
            this.m_PanelStrategyTop.Size = new System.Drawing.Size(173, 207);
            this.m_PanelStrategyTop.TabIndex = 1;
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.BackColor = System.Drawing.Color.White;
            this.m_BtnApply.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_BtnApply.ForeColor = System.Drawing.Color.Black;
            this.m_BtnApply.Location = new System.Drawing.Point(118, 176);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(43, 23);
            this.m_BtnApply.TabIndex = 6;
            this.m_BtnApply.Text = "Apply";
            this.m_ToolTip.SetToolTip(this.m_BtnApply, "Apply Strategy");
            this.m_BtnApply.UseVisualStyleBackColor = false;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_BtnBuilder
            // 
            this.m_BtnBuilder.BackColor = System.Drawing.Color.White;
            this.m_BtnBuilder.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_BtnBuilder.ForeColor = System.Drawing.Color.Black;
            this.m_BtnBuilder.Location = new System.Drawing.Point(6, 176);
            this.m_BtnBuilder.Name = "m_BtnBuilder";
            this.m_BtnBuilder.Size = new System.Drawing.Size(48, 23);
            this.m_BtnBuilder.TabIndex = 4;
            this.m_BtnBuilder.Text = "Builder";
            this.m_ToolTip.SetToolTip(this.m_BtnBuilder, "Strategy Builder");
            this.m_BtnBuilder.UseVisualStyleBackColor = false;
            this.m_BtnBuilder.Click += new System.EventHandler(this.m_BtnBuilder_Click);
            // 
            // m_panelFooter
            // 
            this.m_panelFooter.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_panelFooter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_panelFooter.Controls.Add(this.m_RichTextBoxConfig);
            this.m_panelFooter.Controls.Add(this.m_gbPages);
            this.m_panelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_panelFooter.Location = new System.Drawing.Point(0, 409);
            this.m_panelFooter.Name = "m_panelFooter";
            this.m_panelFooter.Size = new System.Drawing.Size(847, 27);
            this.m_panelFooter.TabIndex = 16;
            // 
            // m_RichTextBoxConfig
            // 
            this.m_RichTextBoxConfig.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_RichTextBoxConfig.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_RichTextBoxConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_RichTextBoxConfig.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_RichTextBoxConfig.Location = new System.Drawing.Point(0, 0);
            this.m_RichTextBoxConfig.Multiline = false;
            this.m_RichTextBoxConfig.Name = "m_RichTextBoxConfig";
            this.m_RichTextBoxConfig.ReadOnly = true;
            this.m_RichTextBoxConfig.Size = new System.Drawing.Size(629, 23);
            this.m_RichTextBoxConfig.TabIndex = 82;
            this.m_RichTextBoxConfig.Text = "";
            // 
            // m_gbPages
            // 
            this.m_gbPages.Controls.Add(this.m_BtnFirstPosition);
            this.m_gbPages.Controls.Add(this.m_BtnLastPosition);
            this.m_gbPages.Controls.Add(this.m_TxtBoxCounter);
            this.m_gbPages.Controls.Add(this.m_BtnPrevious);
            this.m_gbPages.Controls.Add(this.m_BtnNext);
            this.m_gbPages.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_gbPages.Location = new System.Drawing.Point(629, 0);
            this.m_gbPages.Name = "m_gbPages";
            this.m_gbPages.Size = new System.Drawing.Size(214, 23);
            this.m_gbPages.TabIndex = 81;
            this.m_gbPages.TabStop = false;
            // 
            // m_BtnFirstPosition
            // 
            this.m_BtnFirstPosition.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnFirstPosition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnFirstPosition.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnFirstPosition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnFirstPosition.Image = global::TickerPlant_QueryModule.Properties.Resources.buttonFirst;
            this.m_BtnFirstPosition.Location = new System.Drawing.Point(3, 2);
            this.m_BtnFirstPosition.Name = "m_BtnFirstPosition";
            this.m_BtnFirstPosition.Size = new System.Drawing.Size(20, 21);
            this.m_BtnFirstPosition.TabIndex = 82;
            this.m_ToolTip.SetToolTip(this.m_BtnFirstPosition, "First");
            this.m_BtnFirstPosition.UseVisualStyleBackColor = true;
            this.m_BtnFirstPosition.Click += new System.EventHandler(this.m_BtnFirstPosition_Click);
            // 
            // m_BtnLastPosition
            // 
            this.m_BtnLastPosition.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnLastPosition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnLastPosition.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnLastPosition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnLastPosition.Image = global::TickerPlant_QueryModule.Properties.Resources.buttonLast;
            this.m_BtnLastPosition.Location = new System.Drawing.Point(192, 2);
            this.m_BtnLastPosition.Name = "m_BtnLastPosition";
            this.m_BtnLastPosition.Size = new System.Drawing.Size(20, 21);
            this.m_BtnLastPosition.TabIndex = 83;
            this.m_ToolTip.SetToolTip(this.m_BtnLastPosition, "Last");
            this.m_BtnLastPosition.UseVisualStyleBackColor = true;
            this.m_BtnLastPosition.Click += new System.EventHandler(this.m_BtnLastPosition_Click);
            // 
            // m_TxtBoxCounter
            // 
            this.m_TxtBoxCounter.BackColor = System.Drawing.Color.White;
            this.m_TxtBoxCounter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxCounter.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxCounter.Location = new System.Drawing.Point(43, 2);
            this.m_TxtBoxCounter.Name = "m_TxtBoxCounter";
            this.m_TxtBoxCounter.ReadOnly = true;
            this.m_TxtBoxCounter.Size = new System.Drawing.Size(129, 21);
            this.m_TxtBoxCounter.TabIndex = 6;
            this.m_TxtBoxCounter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_BtnPrevious
            // 
            this.m_BtnPrevious.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnPrevious.FlatAppearance.BorderColor = System.Drawing.Color.Maroon;
            this.m_BtnPrevious.FlatAppearance.BorderSize = 2;
            this.m_BtnPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnPrevious.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnPrevious.Image = global::TickerPlant_QueryModule.Properties.Resources.buttonPrevious;
            this.m_BtnPrevious.Location = new System.Drawing.Point(23, 2);
            this.m_BtnPrevious.Name = "m_BtnPrevious";
            this.m_BtnPrevious.Size = new System.Drawing.Size(20, 21);
            this.m_BtnPrevious.TabIndex = 8;
            this.m_ToolTip.SetToolTip(this.m_BtnPrevious, "Prev.");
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
            this.m_BtnNext.Image = global::TickerPlant_QueryModule.Properties.Resources.buttonNext;
            this.m_BtnNext.Location = new System.Drawing.Point(172, 2);
            this.m_BtnNext.Name = "m_BtnNext";
            this.m_BtnNext.Size = new System.Drawing.Size(20, 21);
            this.m_BtnNext.TabIndex = 9;
            this.m_ToolTip.SetToolTip(this.m_BtnNext, "Next");
            this.m_BtnNext.UseVisualStyleBackColor = true;
            this.m_BtnNext.Click += new System.EventHandler(this.m_BtnNext_Click);
            // 
            // m_BtnMaximise
            // 
            this.m_BtnMaximise.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.m_BtnMaximise.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_BtnMaximise.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnMaximise.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnMaximise.Image = global::TickerPlant_QueryModule.Properties.Resources.buttonNext;
            this.m_BtnMaximise.Location = new System.Drawing.Point(2, 186);
            this.m_BtnMaximise.Name = "m_BtnMaximise";
            this.m_BtnMaximise.Size = new System.Drawing.Size(10, 36);
            this.m_BtnMaximise.TabIndex = 4;
            this.m_ToolTip.SetToolTip(this.m_BtnMaximise, "Expand");
            this.m_BtnMaximise.UseVisualStyleBackColor = false;
            this.m_BtnMaximise.Visible = false;
            this.m_BtnMaximise.Click += new System.EventHandler(this.m_BtnMaximise_Click);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemSelectField,
            this.m_ToolStripMenuItemSaveColumnProfile,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_contextMenuAlwaysOnTop,
            this.m_ToolStripMenuItemChart,
            this.m_ToolStripMenuItemExportToMarketWatch,
            this.m_ToolStripMenuItemGetQuote,
            this.m_ToolStripMenuItemTimeAndSales,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject,
            this.m_ToolStripMenuItemFilter,
            this.m_ToolStripMenuItemLinkUnlink,
            this.m_ToolStripMenuItemStartStop,
            this.m_ToolStripMenuItemClear});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(200, 422);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Visible = false;
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Visible = false;
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_MenuItemSelectFields_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemSaveColumnProfile.Text = "Save Column Profile";
            this.m_ToolStripMenuItemSaveColumnProfile.Visible = false;
            this.m_ToolStripMenuItemSaveColumnProfile.Click += new System.EventHandler(this.m_MenuItemSaveColumnProfile_Click);
            // 
            // m_ToolStripMenuItemScrollBars
            // 
            this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBarNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarVertical,
            this.m_ToolStripMenuItemScrollBarBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "ScrollBars";
            this.m_ToolStripMenuItemScrollBars.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBars_Click);
            // 
            // m_ToolStripMenuItemScrollBarNone
            // 
            this.m_ToolStripMenuItemScrollBarNone.Name = "m_ToolStripMenuItemScrollBarNone";
            this.m_ToolStripMenuItemScrollBarNone.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarNone.Text = "None";
            this.m_ToolStripMenuItemScrollBarNone.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarNone_Click);
            // 
            // m_ToolStripMenuItemScrollBarHorizontal
            // 
            this.m_ToolStripMenuItemScrollBarHorizontal.Name = "m_ToolStripMenuItemScrollBarHorizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarHorizontal.Text = "Horizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarHorizontal_Click);
            // 
            // m_ToolStripMenuItemScrollBarVertical
            // 
            this.m_ToolStripMenuItemScrollBarVertical.Name = "m_ToolStripMenuItemScrollBarVertical";
            this.m_ToolStripMenuItemScrollBarVertical.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarVertical.Text = "Vertical";
            this.m_ToolStripMenuItemScrollBarVertical.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarVertical_Click);
            // 
            // m_ToolStripMenuItemScrollBarBoth
            // 
            this.m_ToolStripMenuItemScrollBarBoth.Name = "m_ToolStripMenuItemScrollBarBoth";
            this.m_ToolStripMenuItemScrollBarBoth.Size = new System.Drawing.Size(129, 22);
            this.m_ToolStripMenuItemScrollBarBoth.Text = "Both";
            this.m_ToolStripMenuItemScrollBarBoth.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarBoth_Click);
            // 
            // m_ToolStripMenuItemVisualSettings
            // 
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
            this.m_ToolStripMenuItemVisualSettings.Click += new System.EventHandler(this.m_ToolStripMenuItemVisualSettings_Click);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemHeader,
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemLabel});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(199, 22);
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
            this.m_ToolStripMenuItemTitle.Text = "Title";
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
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Visible = false;
            // 
            // m_contextMenuAlwaysOnTop
            // 
            this.m_contextMenuAlwaysOnTop.Checked = true;
            this.m_contextMenuAlwaysOnTop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_contextMenuAlwaysOnTop.Name = "m_contextMenuAlwaysOnTop";
            this.m_contextMenuAlwaysOnTop.Size = new System.Drawing.Size(199, 22);
            this.m_contextMenuAlwaysOnTop.Text = "Always on Top";
            this.m_contextMenuAlwaysOnTop.CheckedChanged += new System.EventHandler(this.m_contextMenuAlwaysOnTop_CheckedChanged);
            this.m_contextMenuAlwaysOnTop.Click += new System.EventHandler(this.m_contextMenuAlwaysOnTop_Click);
            // 
            // m_ToolStripMenuItemChart
            // 
            this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
            this.m_ToolStripMenuItemChart.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemChart.Text = "Chart";
            this.m_ToolStripMenuItemChart.Click += new System.EventHandler(this.m_ToolStripMenuItemChart_Click);
            // 
            // m_ToolStripMenuItemExportToMarketWatch
            // 
            this.m_ToolStripMenuItemExportToMarketWatch.Name = "m_ToolStripMenuItemExportToMarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.ShowShortcutKeys = false;
            this.m_ToolStripMenuItemExportToMarketWatch.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemExportToMarketWatch.Text = "Export To MarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Click += new System.EventHandler(this.m_ToolStripMenuItemExportToMarketWatch_Click);
            // 
            // m_ToolStripMenuItemGetQuote
            // 
            this.m_ToolStripMenuItemGetQuote.Name = "m_ToolStripMenuItemGetQuote";
            this.m_ToolStripMenuItemGetQuote.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Alt)));
            this.m_ToolStripMenuItemGetQuote.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemGetQuote.Text = "Get Quote";
            this.m_ToolStripMenuItemGetQuote.Click += new System.EventHandler(this.m_ToolStripMenuItemGetQuote_Click);
            // 
            // m_ToolStripMenuItemTimeAndSales
            // 
            this.m_ToolStripMenuItemTimeAndSales.Name = "m_ToolStripMenuItemTimeAndSales";
            this.m_ToolStripMenuItemTimeAndSales.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.m_ToolStripMenuItemTimeAndSales.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemTimeAndSales.Text = "Time And Sales";
            this.m_ToolStripMenuItemTimeAndSales.Click += new System.EventHandler(this.m_ToolStripMenuItemTimeAndSales_Click);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(199, 22);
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
            // m_ToolStripMenuItemManageObject
            // 
            this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
            this.m_ToolStripMenuItemManageObject.Visible = false;
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(140, 22);
            this.m_ToolStripMenuItemCopyObject.Text = "Copy Object";
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(140, 22);
            this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
            // 
            // m_ToolStripMenuItemFilter
            // 
            this.m_ToolStripMenuItemFilter.Name = "m_ToolStripMenuItemFilter";
            this.m_ToolStripMenuItemFilter.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemFilter.Text = "Filter";
            this.m_ToolStripMenuItemFilter.Click += new System.EventHandler(this.m_ToolStripMenuItemFilter_Click);
            // 
            // m_ToolStripMenuItemLinkUnlink
            // 
            this.m_ToolStripMenuItemLinkUnlink.Name = "m_ToolStripMenuItemLinkUnlink";
            this.m_ToolStripMenuItemLinkUnlink.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemLinkUnlink.Text = "Link";
            this.m_ToolStripMenuItemLinkUnlink.Click += new System.EventHandler(this.m_ToolStripMenuItemLinkUnlink_Click);
            // 
            // m_ToolStripMenuItemStartStop
            // 
            this.m_ToolStripMenuItemStartStop.Name = "m_ToolStripMenuItemStartStop";
            this.m_ToolStripMenuItemStartStop.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemStartStop.Text = "Stop";
            this.m_ToolStripMenuItemStartStop.Click += new System.EventHandler(this.m_ToolStripMenuItemStartStop_Click);
            // 
            // m_ToolStripMenuItemClear
            // 
            this.m_ToolStripMenuItemClear.Name = "m_ToolStripMenuItemClear";
            this.m_ToolStripMenuItemClear.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemClear.Text = "Clear";
            this.m_ToolStripMenuItemClear.Click += new System.EventHandler(this.m_ToolStripMenuItemClear_Click);
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(1028, 24);
            this.m_PanelLabel.TabIndex = 2;
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(1028, 27);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_SplitContainerTracker);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 24);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(1028, 438);
            this.m_PanelBody.TabIndex = 3;
            // 
            // CFrmQueryModuleOutput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.ClientSize = new System.Drawing.Size(1028, 462);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmQueryModuleOutput";
            this.Text = TERMINAL_QUERY_MODULE_TITLE_TAG;
            this.Load += new System.EventHandler(this.CFrmQueryModuleOutput_Load);
            this.VisibleChanged += new System.EventHandler(this.CFrmQueryModuleOutput_VisibleChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmQueryModuleOutput_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmQueryModuleOutput_KeyDown);
            this.m_PanelForSpiltter.ResumeLayout(false);
            this.m_PanelGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_gbRequestType.ResumeLayout(false);
            this.m_gbRequestType.PerformLayout();
            this.m_PanelProfile.ResumeLayout(false);
            this.m_PanelProfile.PerformLayout();
            this.m_PanelSegment.ResumeLayout(false);
            this.m_SplitContainerTracker.Panel1.ResumeLayout(false);
            this.m_SplitContainerTracker.Panel2.ResumeLayout(false);
            this.m_SplitContainerTracker.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvAppliedStrategy)).EndInit();
            this.m_PanelStrategyTop.ResumeLayout(false);
            this.m_panelFooter.ResumeLayout(false);
            this.m_gbPages.ResumeLayout(false);
            this.m_gbPages.PerformLayout();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
