/*
 * Lays out the tick watch form: a title text bar, a header with duration, filter and Excel
 * criteria, a paged grid, and a context menu.
 */
#region Including Namespaces

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_Common;
using TickerPlant_TPContributors;
using TickerPlant_DGCX;
using TickerPlant_GBOT;

#endregion

namespace TickerPlant_UI
{
    public partial class CFrmScripWatch : frmUIBaseAsync, IGeneralUIWindow
    {
        /// <summary>
        /// Every container's layout is suspended until all controls are set up, so docking is
        /// worked out once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmScripWatch));
            this.m_dgvGridView = new FennoRel.DataGridViewControl();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_TPCheckBoxGridFilter = new System.Windows.Forms.CheckBox();
            this.m_TPDateTimePickerFilterToDate = new FennoRel.CTickerPlantDateTimePicker();
            this.m_LabelFilterTo = new System.Windows.Forms.Label();
            this.m_TPDateTimePickerFilterFromDate = new FennoRel.CTickerPlantDateTimePicker();
            this.m_labelFilterStartDate = new System.Windows.Forms.Label();
            this.m_CheckBoxFilter = new System.Windows.Forms.CheckBox();
            this.m_BtnApply = new System.Windows.Forms.Button();
            this.m_RadioBtnContinuousData = new FennoRel.CTickerPlantRadioButton();
            this.m_RadioBtnContractData = new FennoRel.CTickerPlantRadioButton();
            this.m_BtnMultipleSource = new System.Windows.Forms.Button();
            this.m_TPTextBoxDuration = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_TPComboBoxDuration = new FennoRel.CTickerPlantComboBox();
            this.m_labelDuration = new System.Windows.Forms.Label();
            this.m_GroupBoxExcel = new System.Windows.Forms.GroupBox();
            this.m_TPDateTimePickerToDate = new FennoRel.CTickerPlantDateTimePicker();
            this.m_LabelTo = new System.Windows.Forms.Label();
            this.m_TPDateTimePickerFromDate = new FennoRel.CTickerPlantDateTimePicker();
            this.m_labelStartDate = new System.Windows.Forms.Label();
            this.m_ComboBoxDays = new FennoRel.CTickerPlantComboBox();
            this.m_LabelDays = new System.Windows.Forms.Label();
            this.m_TPTextBoxNoOfRecords = new FennoRel.CLorvaDexTextBoxNumeric();
            this.m_LabelNoOfRecords = new System.Windows.Forms.Label();
            this.m_CheckBoxIsOnline = new System.Windows.Forms.CheckBox();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_PanelDataGrid = new System.Windows.Forms.Panel();
            this.m_panelFooter = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_BtnLastPosition = new FennoRel.CTickerPlantButton();
            this.m_TxtBoxCounter = new System.Windows.Forms.TextBox();
            this.m_BtnFirstPosition = new FennoRel.CTickerPlantButton();
            this.m_BtnPrevious = new FennoRel.CTickerPlantButton();
            this.m_BtnNext = new FennoRel.CTickerPlantButton();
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
            this.m_toolstrimMenuItemAlwaysOnTop = new System.Windows.Forms.ToolStripMenuItem();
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
            this.m_lblApplyTo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_PanelHeader.SuspendLayout();
            this.m_GroupBoxExcel.SuspendLayout();
            this.m_PanelDataGrid.SuspendLayout();
            this.m_panelFooter.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dgvGridView.Size = new System.Drawing.Size(938, 199);
            this.m_dgvGridView.TabIndex = 7;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.CellClick+=new DataGridViewCellEventHandler(this.m_dgvGridView_CellClick);
            this.m_dgvGridView.DragEnter += new System.Windows.Forms.DragEventHandler(this.m_dgvGridView_DragEnter);
            this.m_dgvGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvGridView_KeyDown);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            this.m_dgvGridView.DragDrop += new System.Windows.Forms.DragEventHandler(this.m_dgvGridView_DragDrop);
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.BackColor = System.Drawing.SystemColors.Control;
            this.m_PanelHeader.Controls.Add(this.m_lblApplyTo);
            this.m_PanelHeader.Controls.Add(this.m_TPCheckBoxGridFilter);
            this.m_PanelHeader.Controls.Add(this.m_TPDateTimePickerFilterToDate);
            this.m_PanelHeader.Controls.Add(this.m_LabelFilterTo);
            this.m_PanelHeader.Controls.Add(this.m_TPDateTimePickerFilterFromDate);
            this.m_PanelHeader.Controls.Add(this.m_labelFilterStartDate);
            this.m_PanelHeader.Controls.Add(this.m_CheckBoxFilter);
            this.m_PanelHeader.Controls.Add(this.m_BtnApply);
            this.m_PanelHeader.Controls.Add(this.m_RadioBtnContinuousData);
            this.m_PanelHeader.Controls.Add(this.m_RadioBtnContractData);
            this.m_PanelHeader.Controls.Add(this.m_BtnMultipleSource);
            this.m_PanelHeader.Controls.Add(this.m_TPTextBoxDuration);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxDuration);
            this.m_PanelHeader.Controls.Add(this.m_labelDuration);
            this.m_PanelHeader.Controls.Add(this.m_GroupBoxExcel);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(938, 70);
            this.m_PanelHeader.TabIndex = 15;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_TPCheckBoxGridFilter
            // 
            this.m_TPCheckBoxGridFilter.AutoSize = true;
            this.m_TPCheckBoxGridFilter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TPCheckBoxGridFilter.Location = new System.Drawing.Point(701, 40);
            this.m_TPCheckBoxGridFilter.Name = "m_TPCheckBoxGridFilter";
            this.m_TPCheckBoxGridFilter.Size = new System.Drawing.Size(49, 17);
            this.m_TPCheckBoxGridFilter.TabIndex = 44;
            this.m_TPCheckBoxGridFilter.Text = TERMINAL_UIBASE_VISUAL_SETTINGS_GRID;
            this.m_TPCheckBoxGridFilter.UseVisualStyleBackColor = true;
            this.m_TPCheckBoxGridFilter.CheckedChanged += new System.EventHandler(this.m_TPCheckBoxGridFilter_CheckedChanged);
            // 
            // m_TPDateTimePickerFilterToDate
            // 
            this.m_TPDateTimePickerFilterToDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPDateTimePickerFilterToDate.CustomFormat = TERMINAL_EVENT_TRACKER_DATE_TIME_COL_FORMAT;
            this.m_TPDateTimePickerFilterToDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TPDateTimePickerFilterToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_TPDateTimePickerFilterToDate.Location = new System.Drawing.Point(608, 40);
            this.m_TPDateTimePickerFilterToDate.Name = "m_TPDateTimePickerFilterToDate";
            this.m_TPDateTimePickerFilterToDate.ShowUpDown = true;
            this.m_TPDateTimePickerFilterToDate.Size = new System.Drawing.Size(87, 21);
            this.m_TPDateTimePickerFilterToDate.TabIndex = 43;
            this.m_TPDateTimePickerFilterToDate.Value = new System.DateTime(2010, 7, 7, 0, 0, 0, 0);
            // 
            // m_LabelFilterTo
            // 
            this.m_LabelFilterTo.AutoSize = true;
            this.m_LabelFilterTo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelFilterTo.Location = new System.Drawing.Point(580, 43);
            this.m_LabelFilterTo.Name = "m_LabelFilterTo";
            this.m_LabelFilterTo.Size = new System.Drawing.Size(30, 13);
            this.m_LabelFilterTo.TabIndex = 22;
            this.m_LabelFilterTo.Text = "To : ";
            this.m_LabelFilterTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_TPDateTimePickerFilterFromDate
            // 
            this.m_TPDateTimePickerFilterFromDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPDateTimePickerFilterFromDate.CustomFormat = TERMINAL_EVENT_TRACKER_DATE_TIME_COL_FORMAT;
            this.m_TPDateTimePickerFilterFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TPDateTimePickerFilterFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_TPDateTimePickerFilterFromDate.Location = new System.Drawing.Point(456, 40);
            this.m_TPDateTimePickerFilterFromDate.Name = "m_TPDateTimePickerFilterFromDate";
            this.m_TPDateTimePickerFilterFromDate.ShowUpDown = true;
            this.m_TPDateTimePickerFilterFromDate.Size = new System.Drawing.Size(87, 21);
            this.m_TPDateTimePickerFilterFromDate.TabIndex = 22;
            this.m_TPDateTimePickerFilterFromDate.Value = new System.DateTime(2010, 7, 7, 0, 0, 0, 0);
            // 
            // m_labelFilterStartDate
            // 
            this.m_labelFilterStartDate.AutoSize = true;
            this.m_labelFilterStartDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelFilterStartDate.Location = new System.Drawing.Point(415, 43);
            this.m_labelFilterStartDate.Name = "m_labelFilterStartDate";
            this.m_labelFilterStartDate.Size = new System.Drawing.Size(45, 13);
            this.m_labelFilterStartDate.TabIndex = 42;
            this.m_labelFilterStartDate.Text = "From : ";
            this.m_labelFilterStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_CheckBoxFilter
            // 
            this.m_CheckBoxFilter.AutoSize = true;
            this.m_CheckBoxFilter.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_CheckBoxFilter.Location = new System.Drawing.Point(360, 42);
            this.m_CheckBoxFilter.Name = "m_CheckBoxFilter";
            this.m_CheckBoxFilter.Size = new System.Drawing.Size(55, 17);
            this.m_CheckBoxFilter.TabIndex = 41;
            this.m_CheckBoxFilter.Text = "Excel";
            this.m_CheckBoxFilter.UseVisualStyleBackColor = true;
            this.m_CheckBoxFilter.CheckedChanged += new System.EventHandler(this.m_CheckBoxFilter_CheckedChanged);
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnApply.Location = new System.Drawing.Point(267, 38);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(48, 23);
            this.m_BtnApply.TabIndex = 40;
            this.m_BtnApply.Text = " Apply";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_RadioBtnContinuousData
            // 
            this.m_RadioBtnContinuousData.AutoSize = true;
            this.m_RadioBtnContinuousData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_RadioBtnContinuousData.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_RadioBtnContinuousData.Location = new System.Drawing.Point(92, 44);
            this.m_RadioBtnContinuousData.Name = "m_RadioBtnContinuousData";
            this.m_RadioBtnContinuousData.Size = new System.Drawing.Size(90, 17);
            this.m_RadioBtnContinuousData.TabIndex = 39;
            this.m_RadioBtnContinuousData.TabStop = true;
            this.m_RadioBtnContinuousData.Text = "Continuous ";
            this.m_RadioBtnContinuousData.UseVisualStyleBackColor = true;
            // 
            // m_RadioBtnContractData
            // 
            this.m_RadioBtnContractData.AutoSize = true;
            this.m_RadioBtnContractData.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_RadioBtnContractData.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_RadioBtnContractData.Location = new System.Drawing.Point(188, 44);
            this.m_RadioBtnContractData.Name = "m_RadioBtnContractData";
            this.m_RadioBtnContractData.Size = new System.Drawing.Size(73, 17);
            this.m_RadioBtnContractData.TabIndex = 38;
            this.m_RadioBtnContractData.TabStop = true;
            this.m_RadioBtnContractData.Text = "Contract";
            this.m_RadioBtnContractData.UseVisualStyleBackColor = true;
            // 
            // m_BtnMultipleSource
            // 
            this.m_BtnMultipleSource.BackColor = System.Drawing.SystemColors.Info;
            this.m_BtnMultipleSource.BackgroundImage = global::TickerPlant_UI.Properties.Resources.toggle_expand;
            this.m_BtnMultipleSource.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_BtnMultipleSource.Location = new System.Drawing.Point(3, 14);
            this.m_BtnMultipleSource.Name = "m_BtnMultipleSource";
            this.m_BtnMultipleSource.Size = new System.Drawing.Size(18, 18);
            this.m_BtnMultipleSource.TabIndex = 24;
            this.m_BtnMultipleSource.UseVisualStyleBackColor = false;
            this.m_BtnMultipleSource.Click += new System.EventHandler(this.m_BtnMultipleSource_Click);
            // 
            // m_TPTextBoxDuration
            // 
            this.m_TPTextBoxDuration.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxDuration.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxDuration.Location = new System.Drawing.Point(238, 8);
            this.m_TPTextBoxDuration.MaxLength = 2;
            this.m_TPTextBoxDuration.Name = "m_TPTextBoxDuration";
            this.m_TPTextBoxDuration.Size = new System.Drawing.Size(26, 21);
            this.m_TPTextBoxDuration.TabIndex = 23;
            this.m_TPTextBoxDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.m_TPTextBoxDuration.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxDuration_KeyDown);
            // 
            // m_TPComboBoxDuration
            // 
            this.m_TPComboBoxDuration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxDuration.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxDuration.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxDuration.FormattingEnabled = true;
            this.m_TPComboBoxDuration.Location = new System.Drawing.Point(145, 8);
            this.m_TPComboBoxDuration.Name = "m_TPComboBoxDuration";
            this.m_TPComboBoxDuration.Size = new System.Drawing.Size(92, 21);
            this.m_TPComboBoxDuration.TabIndex = 22;
            this.m_TPComboBoxDuration.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxDuration_SelectedIndexChanged);
            this.m_TPComboBoxDuration.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPComboBoxDuration_KeyDown);
            // 
            // m_labelDuration
            // 
            this.m_labelDuration.AutoSize = true;
            this.m_labelDuration.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelDuration.Location = new System.Drawing.Point(85, 10);
            this.m_labelDuration.Name = "m_labelDuration";
            this.m_labelDuration.Size = new System.Drawing.Size(59, 13);
            this.m_labelDuration.TabIndex = 21;
            this.m_labelDuration.Text = "Duration:";
            // 
            // m_GroupBoxExcel
            // 
            this.m_GroupBoxExcel.Controls.Add(this.m_TPDateTimePickerToDate);
            this.m_GroupBoxExcel.Controls.Add(this.m_LabelTo);
            this.m_GroupBoxExcel.Controls.Add(this.m_TPDateTimePickerFromDate);
            this.m_GroupBoxExcel.Controls.Add(this.m_labelStartDate);
            this.m_GroupBoxExcel.Controls.Add(this.m_ComboBoxDays);
            this.m_GroupBoxExcel.Controls.Add(this.m_LabelDays);
            this.m_GroupBoxExcel.Controls.Add(this.m_TPTextBoxNoOfRecords);
            this.m_GroupBoxExcel.Controls.Add(this.m_LabelNoOfRecords);
            this.m_GroupBoxExcel.Controls.Add(this.m_CheckBoxIsOnline);
            this.m_GroupBoxExcel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GroupBoxExcel.Location = new System.Drawing.Point(272, 0);
            this.m_GroupBoxExcel.Name = "m_GroupBoxExcel";
            this.m_GroupBoxExcel.Size = new System.Drawing.Size(675, 38);
            this.m_GroupBoxExcel.TabIndex = 16;
            this.m_GroupBoxExcel.TabStop = false;
            this.m_GroupBoxExcel.Text = "Excel Criteria";
            // 
            // m_TPDateTimePickerToDate
            // 
            this.m_TPDateTimePickerToDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPDateTimePickerToDate.CustomFormat = "dd-MMM-yyyy HH:mm";
            this.m_TPDateTimePickerToDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TPDateTimePickerToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_TPDateTimePickerToDate.Location = new System.Drawing.Point(569, 13);
            this.m_TPDateTimePickerToDate.Name = "m_TPDateTimePickerToDate";
            this.m_TPDateTimePickerToDate.ShowUpDown = true;
            this.m_TPDateTimePickerToDate.Size = new System.Drawing.Size(118, 21);
            this.m_TPDateTimePickerToDate.TabIndex = 20;
            this.m_TPDateTimePickerToDate.Value = new System.DateTime(2010, 7, 7, 0, 0, 0, 0);
            // 
            // m_LabelTo
            // 
            this.m_LabelTo.AutoSize = true;
            this.m_LabelTo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelTo.Location = new System.Drawing.Point(540, 16);
            this.m_LabelTo.Name = "m_LabelTo";
            this.m_LabelTo.Size = new System.Drawing.Size(30, 13);
            this.m_LabelTo.TabIndex = 21;
            this.m_LabelTo.Text = "To : ";
            this.m_LabelTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_TPDateTimePickerFromDate
            // 
            this.m_TPDateTimePickerFromDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.m_TPDateTimePickerFromDate.CustomFormat = "dd-MMM-yyyy HH:mm";
            this.m_TPDateTimePickerFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TPDateTimePickerFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_TPDateTimePickerFromDate.Location = new System.Drawing.Point(426, 13);
            this.m_TPDateTimePickerFromDate.Name = "m_TPDateTimePickerFromDate";
            this.m_TPDateTimePickerFromDate.ShowUpDown = true;
            this.m_TPDateTimePickerFromDate.Size = new System.Drawing.Size(118, 21);
            this.m_TPDateTimePickerFromDate.TabIndex = 18;
            this.m_TPDateTimePickerFromDate.Value = new System.DateTime(2010, 7, 7, 0, 0, 0, 0);
            // 
            // m_labelStartDate
            // 
            this.m_labelStartDate.AutoSize = true;
            this.m_labelStartDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_labelStartDate.Location = new System.Drawing.Point(383, 16);
            this.m_labelStartDate.Name = "m_labelStartDate";
            this.m_labelStartDate.Size = new System.Drawing.Size(45, 13);
            this.m_labelStartDate.TabIndex = 19;
            this.m_labelStartDate.Text = "From : ";
            this.m_labelStartDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ComboBoxDays
            // 
            this.m_ComboBoxDays.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboBoxDays.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboBoxDays.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboBoxDays.FormattingEnabled = true;
            this.m_ComboBoxDays.Location = new System.Drawing.Point(146, 12);
            this.m_ComboBoxDays.Name = "m_ComboBoxDays";
            this.m_ComboBoxDays.Size = new System.Drawing.Size(92, 21);
            this.m_ComboBoxDays.TabIndex = 17;
            this.m_ComboBoxDays.SelectedIndexChanged += new System.EventHandler(this.m_ComboBoxDays_SelectedIndexChanged);
            // 
            // m_LabelDays
            // 
            this.m_LabelDays.AutoSize = true;
            this.m_LabelDays.Location = new System.Drawing.Point(67, 15);
            this.m_LabelDays.Name = "m_LabelDays";
            this.m_LabelDays.Size = new System.Drawing.Size(77, 13);
            this.m_LabelDays.TabIndex = 3;
            this.m_LabelDays.Text = "Starts From:";
            // 
            // m_TPTextBoxNoOfRecords
            // 
            this.m_TPTextBoxNoOfRecords.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxNoOfRecords.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxNoOfRecords.Location = new System.Drawing.Point(336, 12);
            this.m_TPTextBoxNoOfRecords.MaxLength = 5;
            this.m_TPTextBoxNoOfRecords.Name = "m_TPTextBoxNoOfRecords";
            this.m_TPTextBoxNoOfRecords.Size = new System.Drawing.Size(43, 21);
            this.m_TPTextBoxNoOfRecords.TabIndex = 2;
            this.m_TPTextBoxNoOfRecords.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // m_LabelNoOfRecords
            // 
            this.m_LabelNoOfRecords.AutoSize = true;
            this.m_LabelNoOfRecords.Location = new System.Drawing.Point(239, 15);
            this.m_LabelNoOfRecords.Name = "m_LabelNoOfRecords";
            this.m_LabelNoOfRecords.Size = new System.Drawing.Size(98, 13);
            this.m_LabelNoOfRecords.TabIndex = 1;
            this.m_LabelNoOfRecords.Text = "No Of Record(s):";
            // 
            // m_CheckBoxIsOnline
            // 
            this.m_CheckBoxIsOnline.AutoSize = true;
            this.m_CheckBoxIsOnline.Location = new System.Drawing.Point(10, 14);
            this.m_CheckBoxIsOnline.Name = "m_CheckBoxIsOnline";
            this.m_CheckBoxIsOnline.Size = new System.Drawing.Size(61, 17);
            this.m_CheckBoxIsOnline.TabIndex = 0;
            this.m_CheckBoxIsOnline.Text = "Online";
            this.m_CheckBoxIsOnline.UseVisualStyleBackColor = true;
            this.m_CheckBoxIsOnline.CheckedChanged += new System.EventHandler(this.m_CheckBoxIsOnline_CheckedChanged);
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(55, 10);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 13;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(25, 10);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 12;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_PanelDataGrid
            // 
            this.m_PanelDataGrid.Controls.Add(this.m_dgvGridView);
            this.m_PanelDataGrid.Controls.Add(this.m_panelFooter);
            this.m_PanelDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelDataGrid.Location = new System.Drawing.Point(0, 70);
            this.m_PanelDataGrid.Name = "m_PanelDataGrid";
            this.m_PanelDataGrid.Size = new System.Drawing.Size(938, 239);
            this.m_PanelDataGrid.TabIndex = 16;
            // 
            // m_panelFooter
            // 
            this.m_panelFooter.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_panelFooter.Controls.Add(this.groupBox2);
            this.m_panelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_panelFooter.Location = new System.Drawing.Point(0, 199);
            this.m_panelFooter.Name = "m_panelFooter";
            this.m_panelFooter.Size = new System.Drawing.Size(938, 40);
            this.m_panelFooter.TabIndex = 15;
            this.m_panelFooter.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.m_BtnLastPosition);
            this.groupBox2.Controls.Add(this.m_TxtBoxCounter);
            this.groupBox2.Controls.Add(this.m_BtnFirstPosition);
            this.groupBox2.Controls.Add(this.m_BtnPrevious);
            this.groupBox2.Controls.Add(this.m_BtnNext);
            this.groupBox2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(713, -3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(220, 39);
            this.groupBox2.TabIndex = 81;
            this.groupBox2.TabStop = false;
            // 
            // m_BtnLastPosition
            // 
            this.m_BtnLastPosition.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnLastPosition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnLastPosition.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnLastPosition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnLastPosition.Image = global::TickerPlant_UI.Properties.Resources.buttonLast;
            this.m_BtnLastPosition.Location = new System.Drawing.Point(195, 13);
            this.m_BtnLastPosition.Name = "m_BtnLastPosition";
            this.m_BtnLastPosition.Size = new System.Drawing.Size(20, 21);
            this.m_BtnLastPosition.TabIndex = 10;
            this.m_BtnLastPosition.UseVisualStyleBackColor = true;
            this.m_BtnLastPosition.Click += new System.EventHandler(this.m_BtnLastPosition_Click);
            // 
            // m_TxtBoxCounter
            // 
            this.m_TxtBoxCounter.BackColor = System.Drawing.Color.White;
            this.m_TxtBoxCounter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxCounter.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxCounter.Location = new System.Drawing.Point(46, 13);
            this.m_TxtBoxCounter.Name = "m_TxtBoxCounter";
            this.m_TxtBoxCounter.ReadOnly = true;
            this.m_TxtBoxCounter.Size = new System.Drawing.Size(129, 21);
            this.m_TxtBoxCounter.TabIndex = 6;
            this.m_TxtBoxCounter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_BtnFirstPosition
            // 
            this.m_BtnFirstPosition.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnFirstPosition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnFirstPosition.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnFirstPosition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnFirstPosition.Image = global::TickerPlant_UI.Properties.Resources.buttonFirst;
            this.m_BtnFirstPosition.Location = new System.Drawing.Point(6, 13);
            this.m_BtnFirstPosition.Name = "m_BtnFirstPosition";
            this.m_BtnFirstPosition.Size = new System.Drawing.Size(20, 21);
            this.m_BtnFirstPosition.TabIndex = 7;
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
            this.m_BtnPrevious.Image = global::TickerPlant_UI.Properties.Resources.buttonPrevious;
            this.m_BtnPrevious.Location = new System.Drawing.Point(26, 13);
            this.m_BtnPrevious.Name = "m_BtnPrevious";
            this.m_BtnPrevious.Size = new System.Drawing.Size(20, 21);
            this.m_BtnPrevious.TabIndex = 8;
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
            this.m_BtnNext.Image = global::TickerPlant_UI.Properties.Resources.buttonNext;
            this.m_BtnNext.Location = new System.Drawing.Point(175, 13);
            this.m_BtnNext.Name = "m_BtnNext";
            this.m_BtnNext.Size = new System.Drawing.Size(20, 21);
            this.m_BtnNext.TabIndex = 9;
            this.m_BtnNext.UseVisualStyleBackColor = true;
            this.m_BtnNext.Click += new System.EventHandler(this.m_BtnNext_Click);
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
        this.m_toolstrimMenuItemAlwaysOnTop,
        this.m_ToolStripMenuItemChart,
        this.m_ToolStripMenuItemExportToMarketWatch,
        this.m_ToolStripMenuItemGetQuote,
        this.m_ToolStripMenuItemTimeAndSales,
        this.m_ToolStripMenuItemWindowOption,
        this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(200, 334);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);

            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPrint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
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
        this.m_ToolStripMenuItemScrollBarNone, this.m_ToolStripMenuItemScrollBarHorizontal,
        this.m_ToolStripMenuItemScrollBarVertical, this.m_ToolStripMenuItemScrollBarBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(199, 22);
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
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
            this.m_ToolStripMenuItemVisualSettings.Click += new System.EventHandler(this.m_ToolStripMenuItemVisualSettings_Click);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {this.m_ToolStripMenuItemHeader, this.m_ToolStripMenuItemTitle, this.m_ToolStripMenuItemFloat, this.m_ToolStripMenuItemLabel});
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
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // m_toolstrimMenuItemAlwaysOnTop
            // 
            this.m_toolstrimMenuItemAlwaysOnTop.Checked = true;
            this.m_toolstrimMenuItemAlwaysOnTop.CheckOnClick = true;
            this.m_toolstrimMenuItemAlwaysOnTop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_toolstrimMenuItemAlwaysOnTop.Name = "m_toolstrimMenuItemAlwaysOnTop";
            this.m_toolstrimMenuItemAlwaysOnTop.Size = new System.Drawing.Size(199, 22);
            this.m_toolstrimMenuItemAlwaysOnTop.Text = "Always on Top ";
            this.m_toolstrimMenuItemAlwaysOnTop.CheckedChanged += new System.EventHandler(this.m_toolstrimMenuItemAlwaysOnTop_CheckedChanged);
            this.m_toolstrimMenuItemAlwaysOnTop.Click += new System.EventHandler(this.m_toolstrimMenuItemAlwaysOnTop_Click);
            // 
            // m_ToolStripMenuItemChart
            // 
            this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
            this.m_ToolStripMenuItemChart.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemChart.Text = "Chart";
            this.m_ToolStripMenuItemChart.Visible = false;
            this.m_ToolStripMenuItemChart.Click += new System.EventHandler(this.m_ToolStripMenuItemChart_Click);
            //
            // m_ToolStripMenuItemExportToMarketWatch
            //
            this.m_ToolStripMenuItemExportToMarketWatch.Name = "m_ToolStripMenuItemExportToMarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.ShowShortcutKeys = false;
            this.m_ToolStripMenuItemExportToMarketWatch.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemExportToMarketWatch.Text = "Export To MarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Visible = false;
            this.m_ToolStripMenuItemExportToMarketWatch.Click += new System.EventHandler(this.m_ToolStripMenuItemExportToMarketWatch_Click);
            // 
            // m_ToolStripMenuItemGetQuote
            // 
            this.m_ToolStripMenuItemGetQuote.Name = "m_ToolStripMenuItemGetQuote";
            this.m_ToolStripMenuItemGetQuote.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Shift)
                        | System.Windows.Forms.Keys.Alt)));
            this.m_ToolStripMenuItemGetQuote.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemGetQuote.Text = "Get Quote";
            this.m_ToolStripMenuItemGetQuote.Visible = false;
            this.m_ToolStripMenuItemGetQuote.Click += new System.EventHandler(this.m_ToolStripMenuItemGetQuote_Click);
            // 
            // m_ToolStripMenuItemTimeAndSales
            // 
            this.m_ToolStripMenuItemTimeAndSales.Name = "m_ToolStripMenuItemTimeAndSales";
            this.m_ToolStripMenuItemTimeAndSales.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.m_ToolStripMenuItemTimeAndSales.Size = new System.Drawing.Size(199, 22);
            this.m_ToolStripMenuItemTimeAndSales.Text = "Time && Sales";
            this.m_ToolStripMenuItemTimeAndSales.Visible = false;
            this.m_ToolStripMenuItemTimeAndSales.Click += new System.EventHandler(this.m_ToolStripMenuItemTimeAndSales_Click);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.m_ToolStripMenuItemMaximize, this.m_ToolStripMenuItemRestore,
        this.m_ToolStripMenuItemMinimize, this.m_ToolStripMenuItemClose});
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
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(938, 27);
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
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(938, 27);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelDataGrid);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 27);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(938, 309);
            this.m_PanelBody.TabIndex = 18;
            // 
            // m_lblApplyTo
            // 
            this.m_lblApplyTo.AutoSize = true;
            this.m_lblApplyTo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblApplyTo.Location = new System.Drawing.Point(782, 44);
            this.m_lblApplyTo.Name = "m_lblApplyTo";
            this.m_lblApplyTo.Size = new System.Drawing.Size(62, 13);
            this.m_lblApplyTo.TabIndex = 45;
            this.m_lblApplyTo.Text = "Apply To :";
            this.m_lblApplyTo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CFrmScripWatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(938, 336);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmScripWatch";
            this.Text = "Tick Watch";
            this.Load += new System.EventHandler(this.CFrmScripWatch_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.CFrmScripWatch_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.CFrmScripWatch_DragEnter);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CFrmScripWatch_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmScripWatch_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_GroupBoxExcel.ResumeLayout(false);
            this.m_GroupBoxExcel.PerformLayout();
            this.m_PanelDataGrid.ResumeLayout(false);
            this.m_panelFooter.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
