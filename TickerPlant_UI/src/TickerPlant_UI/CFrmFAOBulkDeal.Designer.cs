using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using TickerPlant_Global;

using FennoRel;

namespace TickerPlant_UI
{
    public partial class CFrmFAOBulkDeal : frmUIBaseAsync
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmFAOBulkDeal));
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_chkSetForeColor = new System.Windows.Forms.CheckBox();
            this.m_TPComboBoxAndOr = new FennoRel.CTickerPlantComboBox();
            this.m_BtnConfig = new FennoRel.CTickerPlantButton();
            this.m_BtnStop = new FennoRel.CTickerPlantButton();
            this.m_BtnStart = new FennoRel.CTickerPlantButton();
            this.m_TPLabelNote = new FennoRel.CTickerPlantLabel();
            this.m_TPComboBoxFilter = new FennoRel.CTickerPlantCheckComboBoxMVT();
            this.m_TPComboBoxLTP = new FennoRel.CTickerPlantComboBox();
            this.m_LabelLTP = new FennoRel.CTickerPlantLabel();
            this.m_LabelAnd1 = new FennoRel.CTickerPlantLabel();
            this.m_TPComboBoxExchange = new FennoRel.CTickerPlantCheckComboBoxMVT();
            this.m_ButtonLinkUnlink = new FennoRel.CTickerPlantButton();
            this.m_BtnClear = new System.Windows.Forms.Button();
            this.m_BtnApply = new System.Windows.Forms.Button();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_TPTextBoxValue = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_LabelValue = new FennoRel.CTickerPlantLabel();
            this.m_TPTextBoxVolume = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_LabelVolume = new FennoRel.CTickerPlantLabel();
            this.m_LabelExchange = new FennoRel.CTickerPlantLabel();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_dgvGridView = new System.Windows.Forms.DataGridView();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSelectField = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSaveColumnProfile = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBars = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarNone = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarHorizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarVertical = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemScrollBarBoth = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemVisualSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemLinkUnlink = new System.Windows.Forms.ToolStripMenuItem();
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
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_ToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.m_PanelHeader.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_chkSetForeColor);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxAndOr);
            this.m_PanelHeader.Controls.Add(this.m_BtnConfig);
            this.m_PanelHeader.Controls.Add(this.m_BtnStop);
            this.m_PanelHeader.Controls.Add(this.m_BtnStart);
            this.m_PanelHeader.Controls.Add(this.m_TPLabelNote);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxFilter);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxLTP);
            this.m_PanelHeader.Controls.Add(this.m_LabelLTP);
            this.m_PanelHeader.Controls.Add(this.m_LabelAnd1);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxExchange);
            this.m_PanelHeader.Controls.Add(this.m_ButtonLinkUnlink);
            this.m_PanelHeader.Controls.Add(this.m_BtnClear);
            this.m_PanelHeader.Controls.Add(this.m_BtnApply);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Controls.Add(this.m_TPTextBoxValue);
            this.m_PanelHeader.Controls.Add(this.m_LabelValue);
            this.m_PanelHeader.Controls.Add(this.m_TPTextBoxVolume);
            this.m_PanelHeader.Controls.Add(this.m_LabelVolume);
            this.m_PanelHeader.Controls.Add(this.m_LabelExchange);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(1110, 33);
            this.m_PanelHeader.TabIndex = 0;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_chkSetForeColor
            // 
            this.m_chkSetForeColor.AutoSize = true;
            this.m_chkSetForeColor.Location = new System.Drawing.Point(1017, 8);
            this.m_chkSetForeColor.Name = "m_chkSetForeColor";
            this.m_chkSetForeColor.Size = new System.Drawing.Size(93, 17);
            this.m_chkSetForeColor.TabIndex = 34;
            this.m_chkSetForeColor.Text = "Set Fore Color";
            this.m_chkSetForeColor.UseVisualStyleBackColor = true;
            this.m_chkSetForeColor.CheckedChanged += new System.EventHandler(this.m_chkSetForeColor_CheckedChanged);
            // 
            // m_TPComboBoxAndOr
            // 
            this.m_TPComboBoxAndOr.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxAndOr.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxAndOr.FormattingEnabled = true;
            this.m_TPComboBoxAndOr.Location = new System.Drawing.Point(269, 5);
            this.m_TPComboBoxAndOr.Name = "m_TPComboBoxAndOr";
            this.m_TPComboBoxAndOr.Size = new System.Drawing.Size(46, 21);
            this.m_TPComboBoxAndOr.TabIndex = 33;
            // 
            // m_BtnConfig
            // 
            this.m_BtnConfig.BackColor = System.Drawing.Color.White;
            this.m_BtnConfig.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_BtnConfig.ForeColor = System.Drawing.Color.Black;
            this.m_BtnConfig.Location = new System.Drawing.Point(733, 4);
            this.m_BtnConfig.Name = "m_BtnConfig";
            this.m_BtnConfig.Size = new System.Drawing.Size(39, 23);
            this.m_BtnConfig.TabIndex = 32;
            this.m_BtnConfig.Text = "Filter";
            this.m_ToolTip.SetToolTip(this.m_BtnConfig, "Filter");
            this.m_BtnConfig.UseVisualStyleBackColor = true;
            this.m_BtnConfig.Click += new System.EventHandler(this.m_BtnConfig_Click);
            // 
            // m_BtnStop
            // 
            this.m_BtnStop.BackColor = System.Drawing.Color.White;
            this.m_BtnStop.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_BtnStop.ForeColor = System.Drawing.Color.Black;
            this.m_BtnStop.Image = global::TickerPlant_UI.Properties.Resources.stop;
            this.m_BtnStop.Location = new System.Drawing.Point(806, 6);
            this.m_BtnStop.Name = "m_BtnStop";
            this.m_BtnStop.Size = new System.Drawing.Size(25, 23);
            this.m_BtnStop.TabIndex = 31;
            this.m_ToolTip.SetToolTip(this.m_BtnStop, "Stop");
            this.m_BtnStop.UseVisualStyleBackColor = false;
            this.m_BtnStop.Click += new System.EventHandler(this.m_BtnStop_Click);
            // 
            // m_BtnStart
            // 
            this.m_BtnStart.BackColor = System.Drawing.Color.White;
            this.m_BtnStart.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_BtnStart.ForeColor = System.Drawing.Color.Black;
            this.m_BtnStart.Image = global::TickerPlant_UI.Properties.Resources.Start;
            this.m_BtnStart.Location = new System.Drawing.Point(805, 6);
            this.m_BtnStart.Name = "m_BtnStart";
            this.m_BtnStart.Size = new System.Drawing.Size(25, 23);
            this.m_BtnStart.TabIndex = 30;
            this.m_ToolTip.SetToolTip(this.m_BtnStart, TERMINAL_COLUMN_DISPLAY_NAME_STARTDATE);
            this.m_BtnStart.UseVisualStyleBackColor = false;
            this.m_BtnStart.Visible = false;
            this.m_BtnStart.Click += new System.EventHandler(this.m_BtnStart_Click);
            // 
            // m_TPLabelNote
            // 
            this.m_TPLabelNote.AutoSize = true;
            this.m_TPLabelNote.BackColor = System.Drawing.Color.Transparent;
            this.m_TPLabelNote.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_TPLabelNote.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TPLabelNote.Location = new System.Drawing.Point(837, 11);
            this.m_TPLabelNote.Name = "m_TPLabelNote";
            this.m_TPLabelNote.Size = new System.Drawing.Size(159, 13);
            this.m_TPLabelNote.TabIndex = 29;
            this.m_TPLabelNote.Text = "* OPTIDX : Value >= 20000000";
            // 
            // m_TPComboBoxFilter
            // 
            this.m_TPComboBoxFilter.CheckOnClick = true;
            this.m_TPComboBoxFilter.DisplayMember = "Name";
            this.m_TPComboBoxFilter.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_TPComboBoxFilter.DropDownHeight = 1;
            this.m_TPComboBoxFilter.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxFilter.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxFilter.FormattingEnabled = true;
            this.m_TPComboBoxFilter.IntegralHeight = false;
            this.m_TPComboBoxFilter.Location = new System.Drawing.Point(531, 4);
            this.m_TPComboBoxFilter.Name = "m_TPComboBoxFilter";
            this.m_TPComboBoxFilter.ShowSelection = false;
            this.m_TPComboBoxFilter.Size = new System.Drawing.Size(100, 22);
            this.m_TPComboBoxFilter.TabIndex = 28;
            this.m_TPComboBoxFilter.Text = "Select Options";
            this.m_TPComboBoxFilter.ValueSeparator = ", ";
            this.m_TPComboBoxFilter.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPComboBoxFilter_CheckStateChanged);
            // 
            // m_TPComboBoxLTP
            // 
            this.m_TPComboBoxLTP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxLTP.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxLTP.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxLTP.FormattingEnabled = true;
            this.m_TPComboBoxLTP.Location = new System.Drawing.Point(453, 5);
            this.m_TPComboBoxLTP.Name = "m_TPComboBoxLTP";
            this.m_TPComboBoxLTP.Size = new System.Drawing.Size(73, 21);
            this.m_TPComboBoxLTP.TabIndex = 23;
            // 
            // m_LabelLTP
            // 
            this.m_LabelLTP.AutoSize = true;
            this.m_LabelLTP.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelLTP.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelLTP.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelLTP.Location = new System.Drawing.Point(453, 9);
            this.m_LabelLTP.Name = "m_LabelLTP";
            this.m_LabelLTP.Size = new System.Drawing.Size(35, 13);
            this.m_LabelLTP.TabIndex = 22;
            this.m_LabelLTP.Text = "LTP =";
            // 
            // m_LabelAnd1
            // 
            this.m_LabelAnd1.AutoSize = true;
            this.m_LabelAnd1.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelAnd1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelAnd1.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelAnd1.Location = new System.Drawing.Point(426, 9);
            this.m_LabelAnd1.Name = "m_LabelAnd1";
            this.m_LabelAnd1.Size = new System.Drawing.Size(26, 13);
            this.m_LabelAnd1.TabIndex = 21;
            this.m_LabelAnd1.Text = "And";
            // 
            // m_TPComboBoxExchange
            // 
            this.m_TPComboBoxExchange.CheckOnClick = true;
            this.m_TPComboBoxExchange.DisplayMember = "Name";
            this.m_TPComboBoxExchange.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_TPComboBoxExchange.DropDownHeight = 1;
            this.m_TPComboBoxExchange.FormattingEnabled = true;
            this.m_TPComboBoxExchange.IntegralHeight = false;
            this.m_TPComboBoxExchange.Location = new System.Drawing.Point(100, 5);
            this.m_TPComboBoxExchange.MaxDropDownItems = 15;
            this.m_TPComboBoxExchange.Name = "m_TPComboBoxExchange";
            this.m_TPComboBoxExchange.ShowSelection = false;
            this.m_TPComboBoxExchange.Size = new System.Drawing.Size(86, 21);
            this.m_TPComboBoxExchange.TabIndex = 1;
            this.m_TPComboBoxExchange.Text = "--Select--";
            this.m_TPComboBoxExchange.ValueSeparator = ", ";
            this.m_TPComboBoxExchange.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPComboBoxExchange_CheckStateChanged);
            // 
            // m_ButtonLinkUnlink
            // 
            this.m_ButtonLinkUnlink.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_ButtonLinkUnlink.BackgroundImage = global::TickerPlant_UI.Properties.Resources.Link;
            this.m_ButtonLinkUnlink.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.m_ButtonLinkUnlink.Cursor = System.Windows.Forms.Cursors.Default;
            this.m_ButtonLinkUnlink.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_ButtonLinkUnlink.Location = new System.Drawing.Point(775, 4);
            this.m_ButtonLinkUnlink.Name = "m_ButtonLinkUnlink";
            this.m_ButtonLinkUnlink.Size = new System.Drawing.Size(25, 23);
            this.m_ButtonLinkUnlink.TabIndex = 18;
            this.m_ButtonLinkUnlink.UseVisualStyleBackColor = false;
            this.m_ButtonLinkUnlink.Click += new System.EventHandler(this.m_ButtonLinkUnlink_Click);
            // 
            // m_BtnClear
            // 
            this.m_BtnClear.Location = new System.Drawing.Point(685, 4);
            this.m_BtnClear.Name = "m_BtnClear";
            this.m_BtnClear.Size = new System.Drawing.Size(45, 23);
            this.m_BtnClear.TabIndex = 17;
            this.m_BtnClear.Text = "Clear";
            this.m_BtnClear.UseVisualStyleBackColor = true;
            this.m_BtnClear.Click += new System.EventHandler(this.m_BtnClear_Click);
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.AutoSize = true;
            this.m_BtnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnApply.Location = new System.Drawing.Point(634, 4);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(48, 23);
            this.m_BtnApply.TabIndex = 9;
            this.m_BtnApply.Text = "Apply";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(34, 4);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 7;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(4, 4);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 6;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_TPTextBoxValue
            // 
            this.m_TPTextBoxValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxValue.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPTextBoxValue.Location = new System.Drawing.Point(366, 5);
            this.m_TPTextBoxValue.MaxLength = 9;
            this.m_TPTextBoxValue.Name = "m_TPTextBoxValue";
            this.m_TPTextBoxValue.Size = new System.Drawing.Size(58, 21);
            this.m_TPTextBoxValue.TabIndex = 5;
            this.m_TPTextBoxValue.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxValue_KeyDown);
            // 
            // m_LabelValue
            // 
            this.m_LabelValue.AutoSize = true;
            this.m_LabelValue.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelValue.Location = new System.Drawing.Point(323, 9);
            this.m_LabelValue.Name = "m_LabelValue";
            this.m_LabelValue.Size = new System.Drawing.Size(44, 13);
            this.m_LabelValue.TabIndex = 4;
            this.m_LabelValue.Text = "Value >";
            // 
            // m_TPTextBoxVolume
            // 
            this.m_TPTextBoxVolume.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxVolume.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxVolume.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPTextBoxVolume.Location = new System.Drawing.Point(222, 5);
            this.m_TPTextBoxVolume.MaxLength = 6;
            this.m_TPTextBoxVolume.Name = "m_TPTextBoxVolume";
            this.m_TPTextBoxVolume.Size = new System.Drawing.Size(41, 21);
            this.m_TPTextBoxVolume.TabIndex = 3;
            this.m_TPTextBoxVolume.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxVolume_KeyDown);
            // 
            // m_LabelVolume
            // 
            this.m_LabelVolume.AutoSize = true;
            this.m_LabelVolume.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelVolume.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelVolume.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelVolume.Location = new System.Drawing.Point(190, 9);
            this.m_LabelVolume.Name = "m_LabelVolume";
            this.m_LabelVolume.Size = new System.Drawing.Size(32, 13);
            this.m_LabelVolume.TabIndex = 2;
            this.m_LabelVolume.Text = "Vol >";
            // 
            // m_LabelExchange
            // 
            this.m_LabelExchange.AutoSize = true;
            this.m_LabelExchange.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelExchange.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelExchange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelExchange.Location = new System.Drawing.Point(69, 9);
            this.m_LabelExchange.Name = "m_LabelExchange";
            this.m_LabelExchange.Size = new System.Drawing.Size(34, 13);
            this.m_LabelExchange.TabIndex = 0;
            this.m_LabelExchange.Text = TERMINAL_COLUMN_DISPLAY_NAME_EXCH;
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 33);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(1110, 455);
            this.m_PanelGridView.TabIndex = 1;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            this.m_dgvGridView.Size = new System.Drawing.Size(1110, 455);
            this.m_dgvGridView.TabIndex = 0;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
            this.m_dgvGridView.DoubleClick += new System.EventHandler(this.m_dgvGridView_DoubleClick);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridView_CellPainting);
            this.m_dgvGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellClick);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPrint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemSelectField,
            this.m_ToolStripMenuItemSaveColumnProfile,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemLinkUnlink,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_contextMenuAlwaysOnTop,
            this.m_ToolStripMenuItemChart,
            this.m_ToolStripMenuItemExportToMarketWatch,
            this.m_ToolStripMenuItemGetQuote,
            this.m_ToolStripMenuItemTimeAndSales,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(198, 356);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPrint
            // 
            this.m_ToolStripMenuItemPrint.Name = "m_ToolStripMenuItemPrint";
            this.m_ToolStripMenuItemPrint.Size = new System.Drawing.Size(197, 22);
            this.m_ToolStripMenuItemPrint.Text = "Print";
            this.m_ToolStripMenuItemPrint.Visible = false;
            this.m_ToolStripMenuItemPrint.Click += new System.EventHandler(this.m_ToolStripMenuItemPrint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(197, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Visible = false;
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(197, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_MenuItemSelectFields_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(197, 22);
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
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(197, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "ScrollBars";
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
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(197, 22);
            this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
            this.m_ToolStripMenuItemVisualSettings.Click += new System.EventHandler(this.m_ToolStripMenuItemVisualSettings_Click);
            // 
            // m_ToolStripMenuItemLinkUnlink
            // 
            this.m_ToolStripMenuItemLinkUnlink.Name = "m_ToolStripMenuItemLinkUnlink";
            this.m_ToolStripMenuItemLinkUnlink.Size = new System.Drawing.Size(197, 22);
            this.m_ToolStripMenuItemLinkUnlink.Text = "Link";
            this.m_ToolStripMenuItemLinkUnlink.Click += new System.EventHandler(this.m_ToolStripMenuItemLinkUnlink_Click);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemHeader,
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemLabel});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(197, 22);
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
            this.m_ToolStripMenuItemTitle.Text = TERMINAL_COLUMN_DISPLAY_NAME_TITLE;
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
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(197, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Visible = false;
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // m_contextMenuAlwaysOnTop
            // 
            this.m_contextMenuAlwaysOnTop.Checked = true;
            this.m_contextMenuAlwaysOnTop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_contextMenuAlwaysOnTop.Name = "m_contextMenuAlwaysOnTop";
            this.m_contextMenuAlwaysOnTop.Size = new System.Drawing.Size(197, 22);
            this.m_contextMenuAlwaysOnTop.Text = "Always on Top";
            this.m_contextMenuAlwaysOnTop.CheckedChanged += new System.EventHandler(this.m_contextMenuAlwaysOnTop_CheckedChanged);
            this.m_contextMenuAlwaysOnTop.Click += new System.EventHandler(this.m_contextMenuAlwaysOnTop_Click);
            // 
            // m_ToolStripMenuItemChart
            // 
            this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
            this.m_ToolStripMenuItemChart.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(197, 22);
            this.m_ToolStripMenuItemChart.Text = "Chart";
            this.m_ToolStripMenuItemChart.Click += new System.EventHandler(this.m_ToolStripMenuItemChart_Click);
            // 
            // m_ToolStripMenuItemExportToMarketWatch
            // 
            this.m_ToolStripMenuItemExportToMarketWatch.Name = "m_ToolStripMenuItemExportToMarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Size = new System.Drawing.Size(197, 22);
            this.m_ToolStripMenuItemExportToMarketWatch.Text = "Export To MarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Click += new System.EventHandler(this.m_ToolStripMenuItemExportToMarketWatch_Click);
            // 
            // m_ToolStripMenuItemGetQuote
            // 
            this.m_ToolStripMenuItemGetQuote.Name = "m_ToolStripMenuItemGetQuote";
            this.m_ToolStripMenuItemGetQuote.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Alt)));
            this.m_ToolStripMenuItemGetQuote.Size = new System.Drawing.Size(197, 22);
            this.m_ToolStripMenuItemGetQuote.Text = "GetQuote";
            this.m_ToolStripMenuItemGetQuote.Click += new System.EventHandler(this.m_ToolStripMenuItemGetQuote_Click);
            // 
            // m_ToolStripMenuItemTimeAndSales
            // 
            this.m_ToolStripMenuItemTimeAndSales.Name = "m_ToolStripMenuItemTimeAndSales";
            this.m_ToolStripMenuItemTimeAndSales.Size = new System.Drawing.Size(197, 22);
            this.m_ToolStripMenuItemTimeAndSales.Text = "Time && Sales";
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
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(197, 22);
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
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(197, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
            this.m_ToolStripMenuItemManageObject.Visible = false;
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
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(1110, 27);
            this.m_PanelLabel.TabIndex = 17;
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
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(1110, 27);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelGridView);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 27);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(1110, 488);
            this.m_PanelBody.TabIndex = 18;
            // 
            // CFrmFAOBulkDeal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1110, 515);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmFAOBulkDeal";
            this.Text = "FAO - Bulk Deals";
            this.Load += new System.EventHandler(this.CFrmFAOBulkDeal_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmFAOBulkDeal_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmFAOBulkDeal_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.CFrmFAOBulkDeal_VisibleChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmFAOBulkDeal_KeyDown);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_PanelGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
