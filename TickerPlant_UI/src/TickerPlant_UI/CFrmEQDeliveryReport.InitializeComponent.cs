/*
 * Builds the delivery report window: a title text box on top, then header filter controls, a grid
 * and a read-only footer, plus two context menus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TickerPlant_Common;
using TickerPlant_Global;
using TickerPlant_BSE;
using FennoRel;
using TorveZo;

namespace TickerPlant_UI
{
    public partial class CFrmEQDeliveryReport : frmUIBaseAsync
    {
        #region "Component Designer generated code"

        /// <summary>
        /// Layout is suspended and the grid's BeginInit is called before any property is set, and
        /// all are resumed at the end, so layout runs once after setup.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmEQDeliveryReport));
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_dgvGridView = new FennoRel.DataGridViewControl();
            this.m_PanelFooter = new System.Windows.Forms.Panel();
            this.m_RichTextBoxFootNotes = new System.Windows.Forms.RichTextBox();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_DateTimePickerToDate = new FennoRel.CTickerPlantDateTimePicker();
            this.m_TxtBoxDeliveryQtyMaxPercentage = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_LableTo = new System.Windows.Forms.Label();
            this.m_TxtBoxDeliveryQtyMinPercentage = new FennoRel.CTickerPlantTextBoxStrikePrice();
            this.m_LabelToDate = new System.Windows.Forms.Label();
            this.m_LabelDate = new System.Windows.Forms.Label();
            this.m_DateTimePickerFromDate = new FennoRel.CTickerPlantDateTimePicker();
            this.m_LableRange = new System.Windows.Forms.Label();
            this.m_TPComboboxSymbol = new FennoRel.CTickerPlantComboBox();
            this.m_LabelSymbol = new System.Windows.Forms.Label();
            this.m_TxtBoxTickVolumeValue = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_LableVolume = new System.Windows.Forms.Label();
            this.m_TPComboBoxPortfolio = new FennoRel.CTickerPlantComboBox();
            this.m_BtnPortfolio = new System.Windows.Forms.Button();
            this.m_LabelPortfolio = new FennoRel.CTickerPlantLabel();
            this.m_TPComboBoxExchange = new FennoRel.CTickerPlantComboBox();
            this.m_TPComboBoxFilter = new FennoRel.CTickerPlantComboBox();
            this.m_TPComboBoxGroup = new FennoRel.CTickerPlantComboBox();
            this.m_TPComboBoxFrequency = new FennoRel.CTickerPlantComboBox();
            this.m_BtnApply = new System.Windows.Forms.Button();
            this.m_LableFilter = new System.Windows.Forms.Label();
            this.m_LableFrequency = new System.Windows.Forms.Label();
            this.m_LabelGroup = new System.Windows.Forms.Label();
            this.m_LabelExchange = new System.Windows.Forms.Label();
            this.m_BtnZoomOut = new System.Windows.Forms.Button();
            this.m_BtnZoomIn = new System.Windows.Forms.Button();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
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
            this.m_ToolStripMenuItemExportToMarketWatch = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ContextMenuStripPortfolio = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_MenuItemUserDefined = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemPreDefined = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_PanelFooter.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_ContextMenuStripPortfolio.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(968, 22);
            this.m_PanelLabel.TabIndex = 0;
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(968, 21);
            this.m_TxtBoxLabel.TabIndex = 1;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelGridView);
            this.m_PanelBody.Controls.Add(this.m_PanelFooter);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 22);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(968, 476);
            this.m_PanelBody.TabIndex = 1;
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 55);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(968, 374);
            this.m_PanelGridView.TabIndex = 2;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.m_dgvGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.m_dgvGridView.Size = new System.Drawing.Size(968, 374);
            this.m_dgvGridView.TabIndex = 0;
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            this.m_dgvGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_dgvGridView_KeyPress);
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            // 
            // m_PanelFooter
            // 
            this.m_PanelFooter.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_PanelFooter.Controls.Add(this.m_RichTextBoxFootNotes);
            this.m_PanelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelFooter.Location = new System.Drawing.Point(0, 429);
            this.m_PanelFooter.Name = "m_PanelFooter";
            this.m_PanelFooter.Size = new System.Drawing.Size(968, 47);
            this.m_PanelFooter.TabIndex = 1;
            // 
            // m_RichTextBoxFootNotes
            // 
            this.m_RichTextBoxFootNotes.BackColor = System.Drawing.Color.Black;
            this.m_RichTextBoxFootNotes.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_RichTextBoxFootNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_RichTextBoxFootNotes.ForeColor = System.Drawing.SystemColors.Window;
            this.m_RichTextBoxFootNotes.Location = new System.Drawing.Point(0, 0);
            this.m_RichTextBoxFootNotes.Name = "m_RichTextBoxFootNotes";
            this.m_RichTextBoxFootNotes.ReadOnly = true;
            this.m_RichTextBoxFootNotes.Size = new System.Drawing.Size(964, 43);
            this.m_RichTextBoxFootNotes.TabIndex = 1;
            this.m_RichTextBoxFootNotes.Text = "";
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_DateTimePickerToDate);
            this.m_PanelHeader.Controls.Add(this.m_TxtBoxDeliveryQtyMaxPercentage);
            this.m_PanelHeader.Controls.Add(this.m_LableTo);
            this.m_PanelHeader.Controls.Add(this.m_TxtBoxDeliveryQtyMinPercentage);
            this.m_PanelHeader.Controls.Add(this.m_LabelToDate);
            this.m_PanelHeader.Controls.Add(this.m_LabelDate);
            this.m_PanelHeader.Controls.Add(this.m_DateTimePickerFromDate);
            this.m_PanelHeader.Controls.Add(this.m_LableRange);
            this.m_PanelHeader.Controls.Add(this.m_TPComboboxSymbol);
            this.m_PanelHeader.Controls.Add(this.m_LabelSymbol);
            this.m_PanelHeader.Controls.Add(this.m_TxtBoxTickVolumeValue);
            this.m_PanelHeader.Controls.Add(this.m_LableVolume);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxPortfolio);
            this.m_PanelHeader.Controls.Add(this.m_BtnPortfolio);
            this.m_PanelHeader.Controls.Add(this.m_LabelPortfolio);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxExchange);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxFilter);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxGroup);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxFrequency);
            this.m_PanelHeader.Controls.Add(this.m_BtnApply);
            this.m_PanelHeader.Controls.Add(this.m_LableFilter);
            this.m_PanelHeader.Controls.Add(this.m_LableFrequency);
            this.m_PanelHeader.Controls.Add(this.m_LabelGroup);
            this.m_PanelHeader.Controls.Add(this.m_LabelExchange);
            this.m_PanelHeader.Controls.Add(this.m_BtnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_BtnZoomIn);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(968, 55);
            this.m_PanelHeader.TabIndex = 0;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_DateTimePickerToDate
            // 
            this.m_DateTimePickerToDate.CustomFormat = "dd-MMM-yyyy";
            this.m_DateTimePickerToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_DateTimePickerToDate.Location = new System.Drawing.Point(717, 29);
            this.m_DateTimePickerToDate.Name = "m_DateTimePickerToDate";
            this.m_DateTimePickerToDate.Size = new System.Drawing.Size(120, 20);
            this.m_DateTimePickerToDate.TabIndex = 104;
            // 
            // m_TxtBoxDeliveryQtyMaxPercentage
            // 
            this.m_TxtBoxDeliveryQtyMaxPercentage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxDeliveryQtyMaxPercentage.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxDeliveryQtyMaxPercentage.Location = new System.Drawing.Point(422, 29);
            this.m_TxtBoxDeliveryQtyMaxPercentage.MaxLength = 8;
            this.m_TxtBoxDeliveryQtyMaxPercentage.Name = "m_TxtBoxDeliveryQtyMaxPercentage";
            this.m_TxtBoxDeliveryQtyMaxPercentage.ShortcutsEnabled = false;
            this.m_TxtBoxDeliveryQtyMaxPercentage.Size = new System.Drawing.Size(36, 21);
            this.m_TxtBoxDeliveryQtyMaxPercentage.TabIndex = 103;
            this.m_TxtBoxDeliveryQtyMaxPercentage.Text = "20";
            // 
            // m_LableTo
            // 
            this.m_LableTo.AutoSize = true;
            this.m_LableTo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LableTo.Location = new System.Drawing.Point(399, 32);
            this.m_LableTo.Name = "m_LableTo";
            this.m_LableTo.Size = new System.Drawing.Size(19, 13);
            this.m_LableTo.TabIndex = 102;
            this.m_LableTo.Text = "To";
            // 
            // m_TxtBoxDeliveryQtyMinPercentage
            // 
            this.m_TxtBoxDeliveryQtyMinPercentage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxDeliveryQtyMinPercentage.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxDeliveryQtyMinPercentage.Location = new System.Drawing.Point(364, 29);
            this.m_TxtBoxDeliveryQtyMinPercentage.MaxLength = 8;
            this.m_TxtBoxDeliveryQtyMinPercentage.Name = "m_TxtBoxDeliveryQtyMinPercentage";
            this.m_TxtBoxDeliveryQtyMinPercentage.ShortcutsEnabled = false;
            this.m_TxtBoxDeliveryQtyMinPercentage.Size = new System.Drawing.Size(31, 21);
            this.m_TxtBoxDeliveryQtyMinPercentage.TabIndex = 101;
            this.m_TxtBoxDeliveryQtyMinPercentage.Text = "0";
            // 
            // m_LabelToDate
            // 
            this.m_LabelToDate.AutoSize = true;
            this.m_LabelToDate.Location = new System.Drawing.Point(659, 32);
            this.m_LabelToDate.Name = "m_LabelToDate";
            this.m_LabelToDate.Size = new System.Drawing.Size(52, 13);
            this.m_LabelToDate.TabIndex = 99;
            this.m_LabelToDate.Text = "To Date :";
            // 
            // m_LabelDate
            // 
            this.m_LabelDate.AutoSize = true;
            this.m_LabelDate.Location = new System.Drawing.Point(471, 32);
            this.m_LabelDate.Name = "m_LabelDate";
            this.m_LabelDate.Size = new System.Drawing.Size(62, 13);
            this.m_LabelDate.TabIndex = 98;
            this.m_LabelDate.Text = "From Date :";
            // 
            // m_DateTimePickerFromDate
            // 
            this.m_DateTimePickerFromDate.CustomFormat = "dd-MMM-yyyy";
            this.m_DateTimePickerFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_DateTimePickerFromDate.Location = new System.Drawing.Point(536, 29);
            this.m_DateTimePickerFromDate.Name = "m_DateTimePickerFromDate";
            this.m_DateTimePickerFromDate.Size = new System.Drawing.Size(120, 20);
            this.m_DateTimePickerFromDate.TabIndex = 97;
            this.m_DateTimePickerFromDate.ValueChanged += new System.EventHandler(this.m_DateTimePickerFromDate_ValueChanged);
            // 
            // m_LableRange
            // 
            this.m_LableRange.AutoSize = true;
            this.m_LableRange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LableRange.Location = new System.Drawing.Point(315, 33);
            this.m_LableRange.Name = "m_LableRange";
            this.m_LableRange.Size = new System.Drawing.Size(48, 13);
            this.m_LableRange.TabIndex = 96;
            this.m_LableRange.Text = "Range : ";
            // 
            // m_TPComboboxSymbol
            // 
            this.m_TPComboboxSymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboboxSymbol.DropDownWidth = 160;
            this.m_TPComboboxSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboboxSymbol.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboboxSymbol.FormattingEnabled = true;
            this.m_TPComboboxSymbol.Location = new System.Drawing.Point(774, 5);
            this.m_TPComboboxSymbol.Name = "m_TPComboboxSymbol";
            this.m_TPComboboxSymbol.Size = new System.Drawing.Size(182, 21);
            this.m_TPComboboxSymbol.TabIndex = 95;
            this.m_TPComboboxSymbol.SelectedIndexChanged += new System.EventHandler(this.m_TPComboboxSymbol_SelectedIndexChanged);
            // 
            // m_LabelSymbol
            // 
            this.m_LabelSymbol.AutoSize = true;
            this.m_LabelSymbol.Location = new System.Drawing.Point(725, 10);
            this.m_LabelSymbol.Name = "m_LabelSymbol";
            this.m_LabelSymbol.Size = new System.Drawing.Size(47, 13);
            this.m_LabelSymbol.TabIndex = 94;
            this.m_LabelSymbol.Text = "Symbol :";
            // 
            // m_TxtBoxTickVolumeValue
            // 
            this.m_TxtBoxTickVolumeValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxTickVolumeValue.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxTickVolumeValue.Location = new System.Drawing.Point(655, 6);
            this.m_TxtBoxTickVolumeValue.MaxLength = 8;
            this.m_TxtBoxTickVolumeValue.Name = "m_TxtBoxTickVolumeValue";
            this.m_TxtBoxTickVolumeValue.ShortcutsEnabled = false;
            this.m_TxtBoxTickVolumeValue.Size = new System.Drawing.Size(67, 21);
            this.m_TxtBoxTickVolumeValue.TabIndex = 93;
            this.m_TxtBoxTickVolumeValue.Text = "10000";
            // 
            // m_LableVolume
            // 
            this.m_LableVolume.AutoSize = true;
            this.m_LableVolume.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LableVolume.Location = new System.Drawing.Point(596, 9);
            this.m_LableVolume.Name = "m_LableVolume";
            this.m_LableVolume.Size = new System.Drawing.Size(60, 13);
            this.m_LableVolume.TabIndex = 92;
            this.m_LableVolume.Text = "Volume >=";
            // 
            // m_TPComboBoxPortfolio
            // 
            this.m_TPComboBoxPortfolio.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_TPComboBoxPortfolio.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_TPComboBoxPortfolio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxPortfolio.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxPortfolio.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxPortfolio.FormattingEnabled = true;
            this.m_TPComboBoxPortfolio.Location = new System.Drawing.Point(367, 3);
            this.m_TPComboBoxPortfolio.Name = "m_TPComboBoxPortfolio";
            this.m_TPComboBoxPortfolio.Size = new System.Drawing.Size(124, 21);
            this.m_TPComboBoxPortfolio.TabIndex = 91;
            this.m_TPComboBoxPortfolio.Click += new System.EventHandler(this.m_TPComboBoxPortfolio_Click);
            // 
            // m_BtnPortfolio
            // 
            this.m_BtnPortfolio.BackColor = System.Drawing.SystemColors.Info;
            this.m_BtnPortfolio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_BtnPortfolio.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnPortfolio.Image")));
            this.m_BtnPortfolio.Location = new System.Drawing.Point(339, 3);
            this.m_BtnPortfolio.Name = "m_BtnPortfolio";
            this.m_BtnPortfolio.Size = new System.Drawing.Size(25, 21);
            this.m_BtnPortfolio.TabIndex = 90;
            this.m_BtnPortfolio.UseVisualStyleBackColor = false;
            this.m_BtnPortfolio.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_BtnPortfolio_MouseClick);
            // 
            // m_LabelPortfolio
            // 
            this.m_LabelPortfolio.AutoSize = true;
            this.m_LabelPortfolio.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LabelPortfolio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelPortfolio.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelPortfolio.Location = new System.Drawing.Point(281, 8);
            this.m_LabelPortfolio.Name = "m_LabelPortfolio";
            this.m_LabelPortfolio.Size = new System.Drawing.Size(55, 13);
            this.m_LabelPortfolio.TabIndex = 89;
            this.m_LabelPortfolio.Text = "Portfolio";
            // 
            // m_TPComboBoxExchange
            // 
            this.m_TPComboBoxExchange.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_TPComboBoxExchange.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_TPComboBoxExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxExchange.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxExchange.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxExchange.FormattingEnabled = true;
            this.m_TPComboBoxExchange.Location = new System.Drawing.Point(101, 5);
            this.m_TPComboBoxExchange.Name = "m_TPComboBoxExchange";
            this.m_TPComboBoxExchange.Size = new System.Drawing.Size(70, 21);
            this.m_TPComboBoxExchange.TabIndex = 3;
            this.m_TPComboBoxExchange.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxExchange_SelectedIndexChanged);
            // 
            // m_TPComboBoxFilter
            // 
            this.m_TPComboBoxFilter.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_TPComboBoxFilter.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_TPComboBoxFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxFilter.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxFilter.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxFilter.FormattingEnabled = true;
            this.m_TPComboBoxFilter.Location = new System.Drawing.Point(116, 29);
            this.m_TPComboBoxFilter.Name = "m_TPComboBoxFilter";
            this.m_TPComboBoxFilter.Size = new System.Drawing.Size(191, 21);
            this.m_TPComboBoxFilter.TabIndex = 7;
            this.m_TPComboBoxFilter.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxFilter_SelectedIndexChanged);
            // 
            // m_TPComboBoxGroup
            // 
            this.m_TPComboBoxGroup.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_TPComboBoxGroup.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_TPComboBoxGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxGroup.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxGroup.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxGroup.FormattingEnabled = true;
            this.m_TPComboBoxGroup.Location = new System.Drawing.Point(210, 5);
            this.m_TPComboBoxGroup.Name = "m_TPComboBoxGroup";
            this.m_TPComboBoxGroup.Size = new System.Drawing.Size(66, 21);
            this.m_TPComboBoxGroup.TabIndex = 4;
            // 
            // m_TPComboBoxFrequency
            // 
            this.m_TPComboBoxFrequency.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_TPComboBoxFrequency.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_TPComboBoxFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxFrequency.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxFrequency.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxFrequency.FormattingEnabled = true;
            this.m_TPComboBoxFrequency.Location = new System.Drawing.Point(526, 5);
            this.m_TPComboBoxFrequency.Name = "m_TPComboBoxFrequency";
            this.m_TPComboBoxFrequency.Size = new System.Drawing.Size(69, 21);
            this.m_TPComboBoxFrequency.TabIndex = 6;
            this.m_TPComboBoxFrequency.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxFrequency_SelectedIndexChanged);
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnApply.Location = new System.Drawing.Point(883, 29);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(73, 21);
            this.m_BtnApply.TabIndex = 9;
            this.m_BtnApply.Text = " Apply";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_LableFilter
            // 
            this.m_LableFilter.AutoSize = true;
            this.m_LableFilter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LableFilter.Location = new System.Drawing.Point(68, 31);
            this.m_LableFilter.Name = "m_LableFilter";
            this.m_LableFilter.Size = new System.Drawing.Size(48, 13);
            this.m_LableFilter.TabIndex = 12;
            this.m_LableFilter.Text = "Filter On";
            // 
            // m_LableFrequency
            // 
            this.m_LableFrequency.AutoSize = true;
            this.m_LableFrequency.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LableFrequency.Location = new System.Drawing.Point(492, 8);
            this.m_LableFrequency.Name = "m_LableFrequency";
            this.m_LableFrequency.Size = new System.Drawing.Size(33, 13);
            this.m_LableFrequency.TabIndex = 11;
            this.m_LableFrequency.Text = "Freq.";
            // 
            // m_LabelGroup
            // 
            this.m_LabelGroup.AutoSize = true;
            this.m_LabelGroup.Location = new System.Drawing.Point(172, 8);
            this.m_LabelGroup.Name = "m_LabelGroup";
            this.m_LabelGroup.Size = new System.Drawing.Size(36, 13);
            this.m_LabelGroup.TabIndex = 10;
            this.m_LabelGroup.Text = TERMINAL_COLUMN_DISPLAY_NAME_GROUP;
            // 
            // m_LabelExchange
            // 
            this.m_LabelExchange.AutoSize = true;
            this.m_LabelExchange.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelExchange.Location = new System.Drawing.Point(68, 8);
            this.m_LabelExchange.Name = "m_LabelExchange";
            this.m_LabelExchange.Size = new System.Drawing.Size(34, 13);
            this.m_LabelExchange.TabIndex = 8;
            this.m_LabelExchange.Text = TERMINAL_COLUMN_DISPLAY_NAME_EXCH;
            // 
            // m_BtnZoomOut
            // 
            this.m_BtnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnZoomOut.Location = new System.Drawing.Point(35, 4);
            this.m_BtnZoomOut.Name = "m_BtnZoomOut";
            this.m_BtnZoomOut.Size = new System.Drawing.Size(30, 21);
            this.m_BtnZoomOut.TabIndex = 2;
            this.m_BtnZoomOut.Text = "A-";
            this.m_BtnZoomOut.UseVisualStyleBackColor = true;
            this.m_BtnZoomOut.Click += new System.EventHandler(this.m_BtnZoomOut_Click);
            // 
            // m_BtnZoomIn
            // 
            this.m_BtnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnZoomIn.Location = new System.Drawing.Point(4, 4);
            this.m_BtnZoomIn.Name = "m_BtnZoomIn";
            this.m_BtnZoomIn.Size = new System.Drawing.Size(30, 21);
            this.m_BtnZoomIn.TabIndex = 1;
            this.m_BtnZoomIn.Text = "A+";
            this.m_BtnZoomIn.UseVisualStyleBackColor = true;
            this.m_BtnZoomIn.Click += new System.EventHandler(this.m_BtnZoomIn_Click);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPrint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemExportToMarketWatch});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(199, 158);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPrint
            // 
            this.m_ToolStripMenuItemPrint.Name = "m_ToolStripMenuItemPrint";
            this.m_ToolStripMenuItemPrint.Size = new System.Drawing.Size(198, 22);
            this.m_ToolStripMenuItemPrint.Text = "Print";
            this.m_ToolStripMenuItemPrint.Click += new System.EventHandler(this.m_ToolStripMenuItemPrint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(198, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemScrollBars
            // 
            this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBarNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarVertical,
            this.m_ToolStripMenuItemScrollBarBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(198, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "Scroll Bars";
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
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(198, 22);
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
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(198, 22);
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
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(198, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export to Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.m_ToolStripMenuItemExportExcel_Click);
            // 
            // m_ToolStripMenuItemExportToMarketWatch
            // 
            this.m_ToolStripMenuItemExportToMarketWatch.Name = "m_ToolStripMenuItemExportToMarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Size = new System.Drawing.Size(198, 22);
            this.m_ToolStripMenuItemExportToMarketWatch.Text = "Export To MarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Click += new System.EventHandler(this.m_ToolStripMenuItemExportToMarketWatch_Click);
            // 
            // m_ContextMenuStripPortfolio
            // 
            this.m_ContextMenuStripPortfolio.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MenuItemUserDefined,
            this.m_MenuItemPreDefined});
            this.m_ContextMenuStripPortfolio.Name = "m_ContextMenuStripPortfolio";
            this.m_ContextMenuStripPortfolio.Size = new System.Drawing.Size(153, 70);
            this.m_ContextMenuStripPortfolio.MouseLeave += new System.EventHandler(this.m_ContextMenuStripPortfolio_MouseLeave);
            // 
            // m_MenuItemUserDefined
            // 
            this.m_MenuItemUserDefined.CheckOnClick = true;
            this.m_MenuItemUserDefined.Name = "m_MenuItemUserDefined";
            this.m_MenuItemUserDefined.Size = new System.Drawing.Size(152, 22);
            this.m_MenuItemUserDefined.Text = "User Defined";
            this.m_MenuItemUserDefined.Visible = false;
            this.m_MenuItemUserDefined.CheckedChanged += new System.EventHandler(this.m_MenuItemUserDefined_CheckedChanged);
            // 
            // m_MenuItemPreDefined
            // 
            this.m_MenuItemPreDefined.CheckOnClick = true;
            this.m_MenuItemPreDefined.Name = "m_MenuItemPreDefined";
            this.m_MenuItemPreDefined.Size = new System.Drawing.Size(152, 22);
            this.m_MenuItemPreDefined.Text = "Predefined";
            this.m_MenuItemPreDefined.CheckedChanged += new System.EventHandler(this.m_MenuItemPreDefined_CheckedChanged);
            // 
            // CFrmEQDeliveryReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(968, 498);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmEQDeliveryReport";
            this.Text = "Equity - Delivery Report";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmEQDeliveryReport_FormClosed);
            this.Load += new System.EventHandler(this.CFrmEQDeliveryReport_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmEQDeliveryReport_KeyDown);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.m_PanelGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_PanelFooter.ResumeLayout(false);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_ContextMenuStripPortfolio.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
