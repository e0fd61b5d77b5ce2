using System.Windows.Forms;
using System.Drawing;
using System;
using System.ComponentModel;
using System.Threading;

namespace TickerPlant_UI
{
    public partial class CfrmArbitrageWatch : Form,IGeneralUIWindow
    {
        // repeats components of TickerPlant_UI/CfrmArbitrageWatch.ControlsAndDelegates.cs: System.ComponentModel.IContainer components;
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CfrmArbitrageWatch));
            this.m_PanelHeading = new System.Windows.Forms.Panel();
            this.m_TxtBoxHeading = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelListView = new System.Windows.Forms.Panel();
            this.m_ListViewControl = new TickerPlant_UI.CListViewControl();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolstripMenuSavePortfolio = new System.Windows.Forms.ToolStripMenuItem();
            this.m_toolStripMenuItemColumnSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSizeTofit = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSelectFields = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBar = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemTitle = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeading = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemHeader = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemFloat = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemColumnHearder = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSort = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSortDescending = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSortAscending = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemChart = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemVisualSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelItems = new System.Windows.Forms.Panel();
            this.m_LblSelectedConfiguration = new FennoRel.CTickerPlantLabel();
            this.m_btnConfiguration = new FennoRel.CTickerPlantButton();
            this.m_buttonFontPositive = new System.Windows.Forms.Button();
            this.m_buttonFontNegative = new System.Windows.Forms.Button();
            this.m_buttonApply = new FennoRel.CTickerPlantButton();
            this.m_ToolStripMenuItemLinkUnlink = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ButtonLinkUnlink = new FennoRel.CTickerPlantButton();
            this.m_ComboBoxProfiles = new FennoRel.CTickerPlantComboBox();
            this.m_ColorDialog = new System.Windows.Forms.ColorDialog();
            this.m_FontDialog = new System.Windows.Forms.FontDialog();
            this.m_ProfileToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_ImageList = new System.Windows.Forms.ImageList(this.components);
            this.m_objTimer = new System.Windows.Forms.Timer(this.components);
            this.m_PanelHeading.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.m_PanelListView.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelItems.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelHeading
            // 
            this.m_PanelHeading.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_PanelHeading.Controls.Add(this.m_TxtBoxHeading);
            this.m_PanelHeading.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeading.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeading.Name = "m_PanelHeading";
            this.m_PanelHeading.Size = new System.Drawing.Size(992, 23);
            this.m_PanelHeading.TabIndex = 7;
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
            this.m_TxtBoxHeading.Text = "ARBITRAGEWATCH ";
            this.m_TxtBoxHeading.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxHeading.TextChanged += new System.EventHandler(this.m_TxtBoxHeading_TextChanged);
            this.m_TxtBoxHeading.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxHeading_KeyDown);
            this.m_TxtBoxHeading.LostFocus += new System.EventHandler(this.m_TxtBoxHeading_LostFocus);
            this.m_TxtBoxHeading.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxHeading_MouseDown);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.BackColor = System.Drawing.SystemColors.Control;
            this.m_PanelBody.Controls.Add(this.m_PanelListView);
            this.m_PanelBody.Controls.Add(this.m_PanelItems);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 23);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(992, 500);
            this.m_PanelBody.TabIndex = 8;
            // 
            // m_PanelListView
            // 
            this.m_PanelListView.Controls.Add(this.m_ListViewControl);
            this.m_PanelListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelListView.Location = new System.Drawing.Point(0, 30);
            this.m_PanelListView.Name = "m_PanelListView";
            this.m_PanelListView.Size = new System.Drawing.Size(992, 470);
            this.m_PanelListView.TabIndex = 6;
            // 
            // m_ListViewControl
            // 
            this.m_ListViewControl.AllowColumnReorder = true;
            this.m_ListViewControl.AllowDrop = true;
            this.m_ListViewControl.AllowReorder = true;
            this.m_ListViewControl.AllowRowReorder = true;
            this.m_ListViewControl.BackColor = System.Drawing.Color.Black;
            this.m_ListViewControl.ContextMenuStrip = this.m_ContextMenuStrip;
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
            this.m_ListViewControl.Size = new System.Drawing.Size(992, 470);
            this.m_ListViewControl.SortedColumn = -1;
            this.m_ListViewControl.TabIndex = 0;
            this.m_ListViewControl.UseCompatibleStateImageBehavior = false;
            this.m_ListViewControl.View = System.Windows.Forms.View.Details;
            this.m_ListViewControl.VirtualMode = true;
            this.m_ListViewControl.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.m_ListViewControl_DrawColumnHeader);
            this.m_ListViewControl.ColumnWidthChanged += new System.Windows.Forms.ColumnWidthChangedEventHandler(this.m_ListViewControl_ColumnWidthChanged);
            this.m_ListViewControl.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.m_ListViewControl_ColumnClick);
            this.m_ListViewControl.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler(this.m_ListViewControl_RetrieveVirtualItem);
            this.m_ListViewControl.ColumnReordered += new System.Windows.Forms.ColumnReorderedEventHandler(this.m_ListViewControl_ColumnReordered);
            this.m_ListViewControl.ColumnWidthChanging += new System.Windows.Forms.ColumnWidthChangingEventHandler(this.m_ListViewControl_ColumnWidthChanging);
            this.m_ListViewControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ListViewControl_KeyDown);
            this.m_ListViewControl.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.m_ListViewControl_DrawSubItem);
            this.m_ListViewControl.Click += new System.EventHandler(this.m_ListViewControl_Click);
            this.m_ListViewControl.DoubleClick += new System.EventHandler(this.m_ListViewControl_DblClick);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolstripMenuSavePortfolio,
            this.m_toolStripMenuItemColumnSetting,
            this.m_ToolStripMenuItemSelectFields,
            this.m_ToolStripMenuItemScrollBar,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemSort,
            this.m_ToolStripMenuItemChart,
            this.m_ToolStripMenuItemVisualSettings});
            this.m_ContextMenuStrip.Name = "contextMenuStrip1";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(187, 202);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolstripMenuSavePortfolio
            // 
            this.m_ToolstripMenuSavePortfolio.Name = "m_ToolstripMenuSavePortfolio";
            this.m_ToolstripMenuSavePortfolio.Size = new System.Drawing.Size(178, 22);
            this.m_ToolstripMenuSavePortfolio.Text = "Save Portfolio";
            this.m_ToolstripMenuSavePortfolio.Click += new System.EventHandler(this.m_ToolstripMenuSavePortfolio_Click);
            // 
            // m_toolStripMenuItemColumnSetting
            // 
            this.m_toolStripMenuItemColumnSetting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemSizeTofit});
            this.m_toolStripMenuItemColumnSetting.Name = "m_toolStripMenuItemColumnSetting";
            this.m_toolStripMenuItemColumnSetting.Size = new System.Drawing.Size(178, 22);
            this.m_toolStripMenuItemColumnSetting.Text = "Column Setting";
            // 
            // m_ToolStripMenuItemSizeTofit
            // 
            this.m_ToolStripMenuItemSizeTofit.Name = "m_ToolStripMenuItemSizeTofit";
            this.m_ToolStripMenuItemSizeTofit.Size = new System.Drawing.Size(127, 22);
            this.m_ToolStripMenuItemSizeTofit.Text = "Size To Fit";
            this.m_ToolStripMenuItemSizeTofit.CheckedChanged += new System.EventHandler(this.m_objMenuItemSizeToFit_CheckedChanged);
            this.m_ToolStripMenuItemSizeTofit.Click += new System.EventHandler(this.m_ToolStripMenuItemSizeTofit_Click);
            // 
            // m_ToolStripMenuItemSelectFields
            // 
            this.m_ToolStripMenuItemSelectFields.Name = "m_ToolStripMenuItemSelectFields";
            this.m_ToolStripMenuItemSelectFields.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.m_ToolStripMenuItemSelectFields.Size = new System.Drawing.Size(178, 22);
            this.m_ToolStripMenuItemSelectFields.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectFields.Click += new System.EventHandler(this.m_ToolStripMenuItemSelectFields_Click);
            // 
            // m_ToolStripMenuItemScrollBar
            // 
            this.m_ToolStripMenuItemScrollBar.Checked = true;
            this.m_ToolStripMenuItemScrollBar.CheckOnClick = true;
            this.m_ToolStripMenuItemScrollBar.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemScrollBar.Name = "m_ToolStripMenuItemScrollBar";
            this.m_ToolStripMenuItemScrollBar.Size = new System.Drawing.Size(178, 22);
            this.m_ToolStripMenuItemScrollBar.Text = "ScrollBars";
            this.m_ToolStripMenuItemScrollBar.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemScrollBar_CheckedChanged);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemHeading,
            this.m_ToolStripMenuItemHeader,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemColumnHearder});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(178, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(155, 22);
            this.m_ToolStripMenuItemTitle.Text = "Title";
            this.m_ToolStripMenuItemTitle.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemTitle_CheckedChanged);
            // 
            // m_ToolStripMenuItemHeading
            // 
            this.m_ToolStripMenuItemHeading.Checked = true;
            this.m_ToolStripMenuItemHeading.CheckOnClick = true;
            this.m_ToolStripMenuItemHeading.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemHeading.Name = "m_ToolStripMenuItemHeading";
            this.m_ToolStripMenuItemHeading.Size = new System.Drawing.Size(155, 22);
            this.m_ToolStripMenuItemHeading.Text = "Label";
            this.m_ToolStripMenuItemHeading.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemHeading_CheckedChanged);
            // 
            // m_ToolStripMenuItemHeader
            // 
            this.m_ToolStripMenuItemHeader.Checked = true;
            this.m_ToolStripMenuItemHeader.CheckOnClick = true;
            this.m_ToolStripMenuItemHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemHeader.Name = "m_ToolStripMenuItemHeader";
            this.m_ToolStripMenuItemHeader.Size = new System.Drawing.Size(155, 22);
            this.m_ToolStripMenuItemHeader.Text = "Header";
            this.m_ToolStripMenuItemHeader.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemHeader_CheckedChanged);
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(155, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            this.m_ToolStripMenuItemFloat.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged);
            // 
            // m_ToolStripMenuItemColumnHearder
            // 
            this.m_ToolStripMenuItemColumnHearder.Checked = true;
            this.m_ToolStripMenuItemColumnHearder.CheckOnClick = true;
            this.m_ToolStripMenuItemColumnHearder.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemColumnHearder.Name = "m_ToolStripMenuItemColumnHearder";
            this.m_ToolStripMenuItemColumnHearder.Size = new System.Drawing.Size(155, 22);
            this.m_ToolStripMenuItemColumnHearder.Text = "ColumnHeader";
            this.m_ToolStripMenuItemColumnHearder.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemColumnHearder_CheckedChanged);
            // 
            // m_ToolStripMenuItemSort
            // 
            this.m_ToolStripMenuItemSort.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemSortDescending,
            this.m_ToolStripMenuItemSortAscending});
            this.m_ToolStripMenuItemSort.Name = "m_ToolStripMenuItemSort";
            this.m_ToolStripMenuItemSort.Size = new System.Drawing.Size(178, 22);
            this.m_ToolStripMenuItemSort.Text = "Auto Sort";
            // 
            // m_ToolStripMenuItemSortDescending
            // 
            this.m_ToolStripMenuItemSortDescending.CheckOnClick = true;
            this.m_ToolStripMenuItemSortDescending.Name = "m_ToolStripMenuItemSortDescending";
            this.m_ToolStripMenuItemSortDescending.Size = new System.Drawing.Size(136, 22);
            this.m_ToolStripMenuItemSortDescending.Text = "Descending";
            this.m_ToolStripMenuItemSortDescending.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemSortDescending_CheckedChanged);
            // 
            // m_ToolStripMenuItemSortAscending
            // 
            this.m_ToolStripMenuItemSortAscending.CheckOnClick = true;
            this.m_ToolStripMenuItemSortAscending.Name = "m_ToolStripMenuItemSortAscending";
            this.m_ToolStripMenuItemSortAscending.Size = new System.Drawing.Size(136, 22);
            this.m_ToolStripMenuItemSortAscending.Text = "Ascending";
            this.m_ToolStripMenuItemSortAscending.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemSortAscending_CheckedChanged);
            // 
            // m_ToolStripMenuItemChart
            // 
            this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
            this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(178, 22);
            this.m_ToolStripMenuItemChart.Text = "Custom Chart";
            this.m_ToolStripMenuItemChart.Click += new System.EventHandler(this.m_ToolStripMenuItemChart_Click);
            // 
            // m_ToolStripMenuItemVisualSettings
            // 
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.S)));
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(186, 22);
            this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
            this.m_ToolStripMenuItemVisualSettings.Click += new System.EventHandler(this.m_ToolStripMenuItemVisualSettings_Click);
            // 
            // m_PanelItems
            // 
            this.m_PanelItems.BackColor = System.Drawing.SystemColors.Control;
            this.m_PanelItems.Controls.Add(this.m_LblSelectedConfiguration);
            this.m_PanelItems.Controls.Add(this.m_btnConfiguration);
            this.m_PanelItems.Controls.Add(this.m_buttonFontPositive);
            this.m_PanelItems.Controls.Add(this.m_buttonFontNegative);
            this.m_PanelItems.Controls.Add(this.m_buttonApply);
            this.m_PanelItems.Controls.Add(this.m_ComboBoxProfiles);
            this.m_PanelItems.Controls.Add(this.m_ButtonLinkUnlink);
            this.m_PanelItems.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelItems.Location = new System.Drawing.Point(0, 0);
            this.m_PanelItems.Name = "m_PanelItems";
            this.m_PanelItems.Size = new System.Drawing.Size(992, 30);
            this.m_PanelItems.TabIndex = 7;
            // 
            // m_buttonApply
            // 
            this.m_buttonApply.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_buttonApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_buttonApply.Location = new System.Drawing.Point(261, 6);
            this.m_buttonApply.Name = "m_buttonApply";
            this.m_buttonApply.Size = new System.Drawing.Size(60, 22);
            this.m_buttonApply.TabIndex = 4;
            this.m_buttonApply.Text = "Apply";
            this.m_buttonApply.UseVisualStyleBackColor = true;
            this.m_buttonApply.Click += new System.EventHandler(this.m_buttonApply_Click);
            // 
            // m_ButtonLinkUnlink
            // 
            this.m_ButtonLinkUnlink.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_ButtonLinkUnlink.BackgroundImage = global::TickerPlant_UI.Properties.Resources.Link;
            this.m_ButtonLinkUnlink.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_ButtonLinkUnlink.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_ButtonLinkUnlink.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ButtonLinkUnlink.Location = new System.Drawing.Point(327, 6);
            this.m_ButtonLinkUnlink.Name = "m_ButtonLinkUnlink";
            this.m_ButtonLinkUnlink.Size = new System.Drawing.Size(30, 21);
            this.m_ButtonLinkUnlink.TabIndex = 5;
            this.m_ButtonLinkUnlink.UseVisualStyleBackColor = true;
            this.m_ButtonLinkUnlink.Click += new System.EventHandler(this.m_ButtonLinkUnlink_Click);
            // 
            // m_LblSelectedConfiguration
            // 
            this.m_LblSelectedConfiguration.AutoSize = true;
            this.m_LblSelectedConfiguration.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_LblSelectedConfiguration.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblSelectedConfiguration.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LblSelectedConfiguration.Location = new System.Drawing.Point(475, 9);
            this.m_LblSelectedConfiguration.Name = "m_LblSelectedConfiguration";
            this.m_LblSelectedConfiguration.Size = new System.Drawing.Size(138, 13);
            this.m_LblSelectedConfiguration.TabIndex = 14;
            this.m_LblSelectedConfiguration.Text = "Selected Configuration:";
            // 
            // m_btnConfiguration
            // 
            this.m_btnConfiguration.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_btnConfiguration.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_btnConfiguration.Location = new System.Drawing.Point(365, 6);
            this.m_btnConfiguration.Name = "m_btnConfiguration";
            this.m_btnConfiguration.Size = new System.Drawing.Size(95, 22);
            this.m_btnConfiguration.TabIndex = 6;
            this.m_btnConfiguration.Text = "Configuration";
            this.m_btnConfiguration.UseVisualStyleBackColor = true;
            this.m_btnConfiguration.Click += new System.EventHandler(this.m_btnConfiguration_Click);
            // 
            // m_ToolStripMenuItemLinkUnlink
            // 
            this.m_ToolStripMenuItemLinkUnlink.Name = "m_ToolStripMenuItemLinkUnlink";
            this.m_ToolStripMenuItemLinkUnlink.Size = new System.Drawing.Size(221, 22);
            this.m_ToolStripMenuItemLinkUnlink.Text = "Link";
            this.m_ToolStripMenuItemLinkUnlink.Click += new System.EventHandler(this.m_ToolStripMenuItemLinkUnlink_Click);
            // 
            // m_buttonFontPositive
            // 
            this.m_buttonFontPositive.Image = global::TickerPlant_UI.Properties.Resources.A_plus;
            this.m_buttonFontPositive.Location = new System.Drawing.Point(2, 6);
            this.m_buttonFontPositive.Name = "m_buttonFontPositive";
            this.m_buttonFontPositive.Size = new System.Drawing.Size(34, 22);
            this.m_buttonFontPositive.TabIndex = 1;
            this.m_buttonFontPositive.UseVisualStyleBackColor = true;
            this.m_buttonFontPositive.Click += new System.EventHandler(this.m_buttonFontPositive_Click);
            // 
            // m_buttonFontNegative
            // 
            this.m_buttonFontNegative.Image = global::TickerPlant_UI.Properties.Resources.Anegetive;
            this.m_buttonFontNegative.Location = new System.Drawing.Point(38, 6);
            this.m_buttonFontNegative.Name = "m_buttonFontNegative";
            this.m_buttonFontNegative.Size = new System.Drawing.Size(34, 22);
            this.m_buttonFontNegative.TabIndex = 2;
            this.m_buttonFontNegative.UseVisualStyleBackColor = true;
            this.m_buttonFontNegative.Click += new System.EventHandler(this.m_buttonFontNegative_Click);
            // 
            // m_ComboBoxProfiles
            // 
            this.m_ComboBoxProfiles.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.m_ComboBoxProfiles.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_ComboBoxProfiles.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboBoxProfiles.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxProfiles.FormattingEnabled = true;
            this.m_ComboBoxProfiles.Location = new System.Drawing.Point(75, 6);
            this.m_ComboBoxProfiles.Name = "m_ComboBoxProfiles";
            this.m_ComboBoxProfiles.Size = new System.Drawing.Size(183, 21);
            this.m_ComboBoxProfiles.TabIndex = 3;
            this.m_ComboBoxProfiles.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_ComboBoxProfiles_MouseUp);
            this.m_ComboBoxProfiles.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxProfiles_SelectedIndexChanged_1);
            this.m_ComboBoxProfiles.MouseEnter += new System.EventHandler(this.m_ComboBoxProfiles_MouseEnter);
            this.m_ComboBoxProfiles.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_ComboBoxProfiles_KeyDown);
            // 
            // m_ToolTip
            // 
            this.m_ToolTip.OwnerDraw = true;
            // 
            // m_ImageList
            // 
            this.m_ImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.m_ImageList.ImageSize = new System.Drawing.Size(16, 10);
            this.m_ImageList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // m_objTimer
            // 
            this.m_objTimer.Tick += new System.EventHandler(this.m_objTimer_Tick);
            // 
            // CfrmArbitrageWatch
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
            this.Name = "CfrmArbitrageWatch";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Arbitrage Watch";
            this.Load += new System.EventHandler(this.CfrmArbitrageWatch_Load);
            this.SizeChanged += new System.EventHandler(this.CfrmArbitrageWatch_SizeChanged);
            this.Activated += new System.EventHandler(this.CfrmArbitrageWatch_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CfrmArbitrageWatch_FormClosed);
            this.Move += new System.EventHandler(this.CfrmArbitrageWatch_Move);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CfrmArbitrageWatch_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CfrmArbitrageWatch_KeyDown);
            this.m_PanelHeading.ResumeLayout(false);
            this.m_PanelHeading.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.m_PanelListView.ResumeLayout(false);
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelItems.ResumeLayout(false);
            this.m_PanelItems.PerformLayout();
            this.ResumeLayout(false);

        }

        // The handlers these four events keep, which the window raises.
        private BcastDeleteRequest m_BcastDeleteRequestHandler;
        private MDIChildrenZOrderChange m_MDIChildrenZOrderChangeHandler;
        private UIPictureChange m_UIPictureChangeHandler;
        private MaximizeWindow m_MaximizeWindowHandler;

        public event BcastDeleteRequest BcastDeleteRequestevent { add { m_BcastDeleteRequestHandler += value; } remove { m_BcastDeleteRequestHandler -= value; } }
        public event MDIChildrenZOrderChange MDIChildrenZOrderChangeEvent { add { m_MDIChildrenZOrderChangeHandler += value; } remove { m_MDIChildrenZOrderChangeHandler -= value; } }
        public event UIPictureChange OnUIPictureChangeEvent { add { m_UIPictureChangeHandler += value; } remove { m_UIPictureChangeHandler -= value; } }
        public event MaximizeWindow MaximizeWindowEvent { add { m_MaximizeWindowHandler += value; } remove { m_MaximizeWindowHandler -= value; } }
    }

    
}
