using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using TickerPlant_UI;
using FennoRel;

namespace SelveLor
{
    partial class CFrmFIIInvestments
    {
	    /// <summary> 
	    /// Required designer variable.
	    /// </summary>
	    private System.ComponentModel.IContainer components = null;

	    /// <summary> 
	    /// Clean up any resources being used.
	    /// </summary>
	    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
	    protected override void Dispose(bool disposing)
	    {
		    if (disposing && (components != null))
		    {
			    components.Dispose();
		    }
		    base.Dispose(disposing);
	    }

	    #region Windows Form Designer generated code

	    /// <summary>
	    /// Required method for Designer support - do not modify
	    /// the contents of this method with the code editor.
	    /// </summary>
	    private void InitializeComponent()
	    {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmFIIInvestments));
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelFIIHeader = new System.Windows.Forms.Panel();
            this.m_DTPSelectDate = new FennoRel.CTickerPlantDateTimePicker();
            this.m_BtnApply = new FennoRel.CTickerPlantButton();
            this.m_TxtBoxSelectedDate = new FennoRel.CLorvaDexTextBoxCaps();
            this.m_BtnSelectDate = new FennoRel.CTickerPlantButton();
            this.m_LblSelectDate = new FennoRel.CTickerPlantLabel();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_LableReportedDateValue = new FennoRel.CTickerPlantLabel();
            this.m_LabelReportedDate = new FennoRel.CTickerPlantLabel();
            this.m_objLabelFormDetails = new FennoRel.CTickerPlantLabel();
            this.m_BtnZoomOut = new System.Windows.Forms.Button();
            this.m_BtnZoomIn = new System.Windows.Forms.Button();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripPrintMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripPrintPreviewMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripSelectFieldsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripSaveColumnProfileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripScrollBarsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripNoneMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripHorizontalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripVerticalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripBothMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripVisualSettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemShowHide = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripHeaderMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripTitleMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripFloatMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripLabelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripExportToExcelMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_objPanelFooter = new System.Windows.Forms.Panel();
            this.cTickerPlantLabel1 = new FennoRel.CTickerPlantLabel();
            this.m_RichTextBoxFootNotes = new System.Windows.Forms.RichTextBox();
            this.m_dgvGridView = new FennoRel.DataGridViewControl();
            this.m_ToolStripMenuItemChart = new System.Windows.Forms.ToolStripMenuItem();
            this.m_PanelFIIHeader.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_objPanelFooter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(734, 27);
            this.m_TxtBoxLabel.TabIndex = 1;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.Visible = false;
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            // 
            // m_PanelFIIHeader
            // 
            this.m_PanelFIIHeader.Controls.Add(this.m_DTPSelectDate);
            this.m_PanelFIIHeader.Controls.Add(this.m_BtnApply);
            this.m_PanelFIIHeader.Controls.Add(this.m_TxtBoxSelectedDate);
            this.m_PanelFIIHeader.Controls.Add(this.m_BtnSelectDate);
            this.m_PanelFIIHeader.Controls.Add(this.m_LblSelectDate);
            this.m_PanelFIIHeader.Controls.Add(this.m_PanelHeader);
            this.m_PanelFIIHeader.Controls.Add(this.m_BtnZoomOut);
            this.m_PanelFIIHeader.Controls.Add(this.m_BtnZoomIn);
            this.m_PanelFIIHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelFIIHeader.Location = new System.Drawing.Point(0, 27);
            this.m_PanelFIIHeader.Name = "m_PanelFIIHeader";
            this.m_PanelFIIHeader.Size = new System.Drawing.Size(734, 46);
            this.m_PanelFIIHeader.TabIndex = 10;
            // 
            // m_DTPSelectDate
            // 
            this.m_DTPSelectDate.CustomFormat = "ddMMMyyyy";
            this.m_DTPSelectDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_DTPSelectDate.Location = new System.Drawing.Point(132, 6);
            this.m_DTPSelectDate.Name = "m_DTPSelectDate";
            this.m_DTPSelectDate.Size = new System.Drawing.Size(120, 20);
            this.m_DTPSelectDate.TabIndex = 22;
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnApply.Location = new System.Drawing.Point(258, 2);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(67, 25);
            this.m_BtnApply.TabIndex = 21;
            this.m_BtnApply.Text = "Apply";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            // 
            // m_TxtBoxSelectedDate
            // 
            this.m_TxtBoxSelectedDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxSelectedDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxSelectedDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxSelectedDate.Location = new System.Drawing.Point(331, 6);
            this.m_TxtBoxSelectedDate.Name = "m_TxtBoxSelectedDate";
            this.m_TxtBoxSelectedDate.Size = new System.Drawing.Size(95, 21);
            this.m_TxtBoxSelectedDate.TabIndex = 20;
            this.m_TxtBoxSelectedDate.Visible = false;
            // 
            // m_BtnSelectDate
            // 
            this.m_BtnSelectDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnSelectDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnSelectDate.Image = global::SelveLor.Properties.Resources.calbtn;
            this.m_BtnSelectDate.Location = new System.Drawing.Point(426, 8);
            this.m_BtnSelectDate.Name = "m_BtnSelectDate";
            this.m_BtnSelectDate.Size = new System.Drawing.Size(17, 17);
            this.m_BtnSelectDate.TabIndex = 19;
            this.m_BtnSelectDate.UseVisualStyleBackColor = true;
            this.m_BtnSelectDate.Visible = false;
            this.m_BtnSelectDate.Click += new System.EventHandler(this.m_BtnSelectDate_Click);
            // 
            // m_LblSelectDate
            // 
            this.m_LblSelectDate.AutoSize = true;
            this.m_LblSelectDate.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LblSelectDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblSelectDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LblSelectDate.Location = new System.Drawing.Point(65, 8);
            this.m_LblSelectDate.Name = "m_LblSelectDate";
            this.m_LblSelectDate.Size = new System.Drawing.Size(69, 13);
            this.m_LblSelectDate.TabIndex = 18;
            this.m_LblSelectDate.Text = "Select Date :";
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_PanelHeader.Controls.Add(this.m_LableReportedDateValue);
            this.m_PanelHeader.Controls.Add(this.m_LabelReportedDate);
            this.m_PanelHeader.Controls.Add(this.m_objLabelFormDetails);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelHeader.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 26);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(734, 20);
            this.m_PanelHeader.TabIndex = 11;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_LableReportedDateValue
            // 
            this.m_LableReportedDateValue.AutoSize = true;
            this.m_LableReportedDateValue.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LableReportedDateValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LableReportedDateValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LableReportedDateValue.Location = new System.Drawing.Point(550, 3);
            this.m_LableReportedDateValue.Name = "m_LableReportedDateValue";
            this.m_LableReportedDateValue.Size = new System.Drawing.Size(0, 13);
            this.m_LableReportedDateValue.TabIndex = 24;
            // 
            // m_LabelReportedDate
            // 
            this.m_LabelReportedDate.AutoSize = true;
            this.m_LabelReportedDate.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LabelReportedDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelReportedDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelReportedDate.Location = new System.Drawing.Point(455, 3);
            this.m_LabelReportedDate.Name = "m_LabelReportedDate";
            this.m_LabelReportedDate.Size = new System.Drawing.Size(0, 13);
            this.m_LabelReportedDate.TabIndex = 23;
            // 
            // m_objLabelFormDetails
            // 
            this.m_objLabelFormDetails.AutoSize = true;
            this.m_objLabelFormDetails.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_objLabelFormDetails.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_objLabelFormDetails.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_objLabelFormDetails.Location = new System.Drawing.Point(4, 3);
            this.m_objLabelFormDetails.Name = "m_objLabelFormDetails";
            this.m_objLabelFormDetails.Size = new System.Drawing.Size(0, 13);
            this.m_objLabelFormDetails.TabIndex = 21;
            // 
            // m_BtnZoomOut
            // 
            this.m_BtnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnZoomOut.Location = new System.Drawing.Point(33, 3);
            this.m_BtnZoomOut.Name = "m_BtnZoomOut";
            this.m_BtnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_BtnZoomOut.TabIndex = 17;
            this.m_BtnZoomOut.Text = "A-";
            this.m_BtnZoomOut.UseVisualStyleBackColor = true;
            this.m_BtnZoomOut.Click += new System.EventHandler(this.m_BtnZoomOut_Click);
            // 
            // m_BtnZoomIn
            // 
            this.m_BtnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnZoomIn.Location = new System.Drawing.Point(4, 3);
            this.m_BtnZoomIn.Name = "m_BtnZoomIn";
            this.m_BtnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_BtnZoomIn.TabIndex = 16;
            this.m_BtnZoomIn.Text = "A+";
            this.m_BtnZoomIn.UseVisualStyleBackColor = true;
            this.m_BtnZoomIn.Click += new System.EventHandler(this.m_BtnZoomIn_Click);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripPrintMenuItem,
            this.m_ToolStripPrintPreviewMenuItem,
            this.m_ToolStripSelectFieldsMenuItem,
            this.m_ToolStripSaveColumnProfileMenuItem,
            this.m_ToolStripScrollBarsMenuItem,
            this.m_ToolStripVisualSettingsMenuItem,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripExportToExcelMenuItem,
            this.m_ToolStripMenuItemChart,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(181, 268);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripPrintMenuItem
            // 
            this.m_ToolStripPrintMenuItem.Name = "m_ToolStripPrintMenuItem";
            this.m_ToolStripPrintMenuItem.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripPrintMenuItem.Text = "Print";
            this.m_ToolStripPrintMenuItem.Click += new System.EventHandler(this.m_ToolStripPrintMenuItem_Click);
            // 
            // m_ToolStripPrintPreviewMenuItem
            // 
            this.m_ToolStripPrintPreviewMenuItem.Name = "m_ToolStripPrintPreviewMenuItem";
            this.m_ToolStripPrintPreviewMenuItem.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripPrintPreviewMenuItem.Text = "Print Preview";
            this.m_ToolStripPrintPreviewMenuItem.Click += new System.EventHandler(this.m_ToolStripPrintPreviewMenuItem_Click);
            // 
            // m_ToolStripSelectFieldsMenuItem
            // 
            this.m_ToolStripSelectFieldsMenuItem.Enabled = false;
            this.m_ToolStripSelectFieldsMenuItem.Name = "m_ToolStripSelectFieldsMenuItem";
            this.m_ToolStripSelectFieldsMenuItem.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripSelectFieldsMenuItem.Text = "Select Fields";
            this.m_ToolStripSelectFieldsMenuItem.Click += new System.EventHandler(this.m_ToolStripSelectFieldsMenuItem_Click);
            // 
            // m_ToolStripSaveColumnProfileMenuItem
            // 
            this.m_ToolStripSaveColumnProfileMenuItem.Name = "m_ToolStripSaveColumnProfileMenuItem";
            this.m_ToolStripSaveColumnProfileMenuItem.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripSaveColumnProfileMenuItem.Text = "Save Column Profile";
            this.m_ToolStripSaveColumnProfileMenuItem.Visible = false;
            this.m_ToolStripSaveColumnProfileMenuItem.Click += new System.EventHandler(this.m_ToolStripSaveColumnProfileMenuItem_Click);
            // 
            // m_ToolStripScrollBarsMenuItem
            // 
            this.m_ToolStripScrollBarsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripNoneMenuItem,
            this.m_ToolStripHorizontalMenuItem,
            this.m_ToolStripVerticalMenuItem,
            this.m_ToolStripBothMenuItem});
            this.m_ToolStripScrollBarsMenuItem.Name = "m_ToolStripScrollBarsMenuItem";
            this.m_ToolStripScrollBarsMenuItem.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripScrollBarsMenuItem.Text = "Scroll Bars";
            // 
            // m_ToolStripNoneMenuItem
            // 
            this.m_ToolStripNoneMenuItem.Name = "m_ToolStripNoneMenuItem";
            this.m_ToolStripNoneMenuItem.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripNoneMenuItem.Text = "None";
            this.m_ToolStripNoneMenuItem.Click += new System.EventHandler(this.m_ToolStripNoneMenuItem_Click);
            // 
            // m_ToolStripHorizontalMenuItem
            // 
            this.m_ToolStripHorizontalMenuItem.Name = "m_ToolStripHorizontalMenuItem";
            this.m_ToolStripHorizontalMenuItem.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripHorizontalMenuItem.Text = "Horizontal";
            this.m_ToolStripHorizontalMenuItem.Click += new System.EventHandler(this.m_ToolStripHorizontalMenuItem_Click);
            // 
            // m_ToolStripVerticalMenuItem
            // 
            this.m_ToolStripVerticalMenuItem.Name = "m_ToolStripVerticalMenuItem";
            this.m_ToolStripVerticalMenuItem.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripVerticalMenuItem.Text = "Vertical";
            this.m_ToolStripVerticalMenuItem.Click += new System.EventHandler(this.m_ToolStripVerticalMenuItem_Click);
            // 
            // m_ToolStripBothMenuItem
            // 
            this.m_ToolStripBothMenuItem.Name = "m_ToolStripBothMenuItem";
            this.m_ToolStripBothMenuItem.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripBothMenuItem.Text = "Both";
            this.m_ToolStripBothMenuItem.Click += new System.EventHandler(this.m_ToolStripBothMenuItem_Click);
            // 
            // m_ToolStripVisualSettingsMenuItem
            // 
            this.m_ToolStripVisualSettingsMenuItem.Name = "m_ToolStripVisualSettingsMenuItem";
            this.m_ToolStripVisualSettingsMenuItem.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripVisualSettingsMenuItem.Text = "Visual Settings";
            this.m_ToolStripVisualSettingsMenuItem.Click += new System.EventHandler(this.m_ToolStripVisualSettingsMenuItem_Click);
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripHeaderMenuItem,
            this.m_ToolStripTitleMenuItem,
            this.m_ToolStripFloatMenuItem,
            this.m_ToolStripLabelMenuItem});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // 
            // m_ToolStripHeaderMenuItem
            // 
            this.m_ToolStripHeaderMenuItem.Checked = true;
            this.m_ToolStripHeaderMenuItem.CheckOnClick = true;
            this.m_ToolStripHeaderMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripHeaderMenuItem.Name = "m_ToolStripHeaderMenuItem";
            this.m_ToolStripHeaderMenuItem.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripHeaderMenuItem.Text = "Header";
            this.m_ToolStripHeaderMenuItem.CheckedChanged += new System.EventHandler(this.m_ToolStripHeaderMenuItem_CheckedChanged);
            // 
            // m_ToolStripTitleMenuItem
            // 
            this.m_ToolStripTitleMenuItem.Checked = true;
            this.m_ToolStripTitleMenuItem.CheckOnClick = true;
            this.m_ToolStripTitleMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripTitleMenuItem.Name = "m_ToolStripTitleMenuItem";
            this.m_ToolStripTitleMenuItem.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripTitleMenuItem.Text = "Title";
            this.m_ToolStripTitleMenuItem.CheckedChanged += new System.EventHandler(this.m_ToolStripTitleMenuItem_CheckedChanged);
            // 
            // m_ToolStripFloatMenuItem
            // 
            this.m_ToolStripFloatMenuItem.CheckOnClick = true;
            this.m_ToolStripFloatMenuItem.Name = "m_ToolStripFloatMenuItem";
            this.m_ToolStripFloatMenuItem.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripFloatMenuItem.Text = "Float";
            this.m_ToolStripFloatMenuItem.CheckedChanged += new System.EventHandler(this.m_ToolStripFloatMenuItem_CheckedChanged);
            // 
            // m_ToolStripLabelMenuItem
            // 
            this.m_ToolStripLabelMenuItem.CheckOnClick = true;
            this.m_ToolStripLabelMenuItem.Name = "m_ToolStripLabelMenuItem";
            this.m_ToolStripLabelMenuItem.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripLabelMenuItem.Text = "Label";
            this.m_ToolStripLabelMenuItem.CheckedChanged += new System.EventHandler(this.m_ToolStripLabelMenuItem_CheckedChanged);
            // 
            // m_ToolStripExportToExcelMenuItem
            // 
            this.m_ToolStripExportToExcelMenuItem.Name = "m_ToolStripExportToExcelMenuItem";
            this.m_ToolStripExportToExcelMenuItem.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripExportToExcelMenuItem.Text = "Export Excel";
            this.m_ToolStripExportToExcelMenuItem.Click += new System.EventHandler(this.m_ToolStripExportToExcelMenuItem_Click);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemWindowOption.Text = "Window Option";
            this.m_ToolStripMenuItemWindowOption.Visible = false;
            // 
            // m_ToolStripMenuItemMaximize
            // 
            this.m_ToolStripMenuItemMaximize.Name = "m_ToolStripMenuItemMaximize";
            this.m_ToolStripMenuItemMaximize.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemMaximize.Text = "Maximize";
            this.m_ToolStripMenuItemMaximize.Click += new System.EventHandler(this.m_ToolStripMenuItemMaximize_Click);
            // 
            // m_ToolStripMenuItemRestore
            // 
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemRestore.Text = "Restore";
            this.m_ToolStripMenuItemRestore.Click += new System.EventHandler(this.m_ToolStripMenuItemRestore_Click);
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            this.m_ToolStripMenuItemMinimize.Click += new System.EventHandler(this.m_ToolStripMenuItemMinimize_Click);
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemClose.Text = "Close";
            this.m_ToolStripMenuItemClose.Click += new System.EventHandler(this.m_ToolStripMenuItemClose_Click);
            // 
            // m_ToolStripMenuItemManageObject
            // 
            this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemCopyObject.Text = "Copy Object";
            this.m_ToolStripMenuItemCopyObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCopyObject_Click);
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(152, 22);
            this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
            this.m_ToolStripMenuItemCutObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCutObject_Click);
            // 
            // m_objPanelFooter
            // 
            this.m_objPanelFooter.Controls.Add(this.cTickerPlantLabel1);
            this.m_objPanelFooter.Controls.Add(this.m_RichTextBoxFootNotes);
            this.m_objPanelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_objPanelFooter.Location = new System.Drawing.Point(0, 240);
            this.m_objPanelFooter.Name = "m_objPanelFooter";
            this.m_objPanelFooter.Size = new System.Drawing.Size(734, 26);
            this.m_objPanelFooter.TabIndex = 11;
            this.m_objPanelFooter.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_objPanelFooter_MouseUp);
            // 
            // cTickerPlantLabel1
            // 
            this.cTickerPlantLabel1.AutoSize = true;
            this.cTickerPlantLabel1.BackColor = System.Drawing.SystemColors.Desktop;
            this.cTickerPlantLabel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cTickerPlantLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cTickerPlantLabel1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.cTickerPlantLabel1.Location = new System.Drawing.Point(3, 7);
            this.cTickerPlantLabel1.Name = "cTickerPlantLabel1";
            this.cTickerPlantLabel1.Size = new System.Drawing.Size(0, 13);
            this.cTickerPlantLabel1.TabIndex = 13;
            // 
            // m_RichTextBoxFootNotes
            // 
            this.m_RichTextBoxFootNotes.BackColor = System.Drawing.SystemColors.MenuText;
            this.m_RichTextBoxFootNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_RichTextBoxFootNotes.ForeColor = System.Drawing.Color.Transparent;
            this.m_RichTextBoxFootNotes.Location = new System.Drawing.Point(0, 0);
            this.m_RichTextBoxFootNotes.Name = "m_RichTextBoxFootNotes";
            this.m_RichTextBoxFootNotes.ReadOnly = true;
            this.m_RichTextBoxFootNotes.Size = new System.Drawing.Size(734, 26);
            this.m_RichTextBoxFootNotes.TabIndex = 12;
            this.m_RichTextBoxFootNotes.Text = "";
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 73);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(734, 167);
            this.m_dgvGridView.TabIndex = 12;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellDoubleClick);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // m_ToolStripMenuItemChart
            // 
            this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
            this.m_ToolStripMenuItemChart.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemChart.Text = "Chart";
            this.m_ToolStripMenuItemChart.Click += new System.EventHandler(this.m_ToolStripMenuItemChart_Click);
            // 
            // CFrmFIIInvestments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(734, 266);
            this.ContextMenuStrip = this.m_ContextMenuStrip;
            this.Controls.Add(this.m_dgvGridView);
            this.Controls.Add(this.m_PanelFIIHeader);
            this.Controls.Add(this.m_TxtBoxLabel);
            this.Controls.Add(this.m_objPanelFooter);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmFIIInvestments";
            this.Text = "FII Investments";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmFIIInvestments_FormClosed);
            this.Load += new System.EventHandler(this.CFrmFIIInvestments_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmFIIInvestments_KeyDown);
            this.m_PanelFIIHeader.ResumeLayout(false);
            this.m_PanelFIIHeader.PerformLayout();
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_objPanelFooter.ResumeLayout(false);
            this.m_objPanelFooter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

	    }
    	
	    #endregion
    	
	    #region "GlobalVariables"
	    private TextBox m_TxtBoxLabel;
	    private Panel m_PanelFIIHeader;
	    private Button m_BtnZoomOut;
	    private Button m_BtnZoomIn;
	    private CTickerPlantLabel m_LblSelectDate;
	    private CTickerPlantButton m_BtnSelectDate;
	    private CLorvaDexTextBoxCaps m_TxtBoxSelectedDate;
	    private CTickerPlantLabel m_objLabelFormDetails;
	    private ContextMenuStrip m_ContextMenuStrip;
	    private ToolStripMenuItem m_ToolStripPrintPreviewMenuItem;
	    private Panel m_PanelHeader;
        private CTickerPlantLabel m_LabelReportedDate;
        private CTickerPlantLabel m_LableReportedDateValue;
        private ToolStripMenuItem m_ToolStripPrintMenuItem;
        private ToolStripMenuItem m_ToolStripVisualSettingsMenuItem;
        private ToolStripMenuItem m_ToolStripExportToExcelMenuItem;
        private ToolStripMenuItem m_ToolStripScrollBarsMenuItem;
        private ToolStripMenuItem m_ToolStripNoneMenuItem;
        private ToolStripMenuItem m_ToolStripHorizontalMenuItem;
        private ToolStripMenuItem m_ToolStripVerticalMenuItem;
        private ToolStripMenuItem m_ToolStripBothMenuItem;
        private CTickerPlantButton m_BtnApply;
        private Panel m_objPanelFooter;
        private RichTextBox m_RichTextBoxFootNotes;
        private CTickerPlantLabel cTickerPlantLabel1;
        private DataGridViewControl m_dgvGridView;
        private ToolStripMenuItem m_ToolStripSelectFieldsMenuItem;
        private ToolStripMenuItem m_ToolStripSaveColumnProfileMenuItem;
        private ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private ToolStripMenuItem m_ToolStripHeaderMenuItem;
        private ToolStripMenuItem m_ToolStripTitleMenuItem;
        private ToolStripMenuItem m_ToolStripFloatMenuItem;
        private ToolStripMenuItem m_ToolStripLabelMenuItem;
        private ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private ToolStripMenuItem m_ToolStripMenuItemClose;
        private ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private ToolStripMenuItem m_ToolStripMenuItemRestore;
        private ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private ToolStripMenuItem m_ToolStripMenuItemCutObject;
        private CTickerPlantDateTimePicker m_DTPSelectDate;
        private ToolStripMenuItem m_ToolStripMenuItemChart;
	    #endregion

    }
}
