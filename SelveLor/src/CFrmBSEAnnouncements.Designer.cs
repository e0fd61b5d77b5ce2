using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using FennoRel;
using System.Windows.Forms;
namespace SelveLor
{
    partial class CFrmBSEAnnouncements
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmBSEAnnouncements));
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemSelectFields = new System.Windows.Forms.ToolStripMenuItem();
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
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ComboViewHistory = new FennoRel.CTickerPlantComboBox();
            this.m_LabelViewHistory = new System.Windows.Forms.Label();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_TPComboBoxPortfolio = new FennoRel.CTickerPlantComboBox();
            this.m_LabelPortfolio = new FennoRel.CTickerPlantLabel();
            this.m_ComboViewBy = new FennoRel.CTickerPlantComboBox();
            this.m_LblViewBy = new FennoRel.CTickerPlantLabel();
            this.m_PanelDateRange = new System.Windows.Forms.Panel();
            this.m_BtnFromDate = new FennoRel.CTickerPlantButton();
            this.m_LblFromDate = new System.Windows.Forms.Label();
            this.m_LblToDate = new System.Windows.Forms.Label();
            this.m_BtnToDate = new FennoRel.CTickerPlantButton();
            this.m_TextboxFromDate = new FennoRel.CLorvaDexTextBoxAlphaNum();
            this.m_TextboxToDate = new FennoRel.CLorvaDexTextBoxAlphaNum();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_LabelSymbol = new FennoRel.CTickerPlantLabel();
            this.m_BtnGO = new System.Windows.Forms.Button();
            this.m_TextBoxSrchSymbol = new FennoRel.CLorvaDexTextBoxCaps();
            this.m_TxtBoxHeading = new System.Windows.Forms.TextBox();
            this.m_PanelGridPagingContainer = new System.Windows.Forms.Panel();
            this.m_dgvGridView = new FennoRel.DataGridViewControl();
            this.m_PanelPagingContainer = new System.Windows.Forms.Panel();
            this.m_PanelCounter = new System.Windows.Forms.Panel();
            this.m_BtnPrevious = new FennoRel.CTickerPlantButton();
            this.m_BtnFirstPosition = new FennoRel.CTickerPlantButton();
            this.m_BtnNext = new FennoRel.CTickerPlantButton();
            this.m_BtnLastPosition = new FennoRel.CTickerPlantButton();
            this.m_TxtBoxCounter = new System.Windows.Forms.TextBox();
            this.m_MenuItemUserDefined = new System.Windows.Forms.ToolStripMenuItem();
            this.m_MenuItemPreDefined = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ContextMenuStripPortfolio = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_BtnPortfolio = new System.Windows.Forms.Button();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.m_PanelDateRange.SuspendLayout();
            this.m_PanelGridPagingContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_PanelPagingContainer.SuspendLayout();
            this.m_PanelCounter.SuspendLayout();
            this.m_ContextMenuStripPortfolio.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPrint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_MenuItemSelectFields,
            this.m_ToolStripMenuItemSaveColumnProfile,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(182, 224);
            // 
            // m_ToolStripMenuItemPrint
            // 
            this.m_ToolStripMenuItemPrint.Name = "m_ToolStripMenuItemPrint";
            this.m_ToolStripMenuItemPrint.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemPrint.Text = "Print";
            this.m_ToolStripMenuItemPrint.Click += new System.EventHandler(this.m_ToolStripMenuItemPrint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_MenuItemSelectFields
            // 
            this.m_MenuItemSelectFields.Name = "m_MenuItemSelectFields";
            this.m_MenuItemSelectFields.Size = new System.Drawing.Size(181, 22);
            this.m_MenuItemSelectFields.Text = "Select Fields";
            this.m_MenuItemSelectFields.Click += new System.EventHandler(this.m_MenuItemSelectFields_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemSaveColumnProfile.Text = "Save Column Profile";
            this.m_ToolStripMenuItemSaveColumnProfile.Visible = false;
            this.m_ToolStripMenuItemSaveColumnProfile.Click += new System.EventHandler(this.m_ToolStripMenuItemSaveColumnProfile_Click);
            // 
            // m_ToolStripMenuItemScrollBars
            // 
            this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBarNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarVertical,
            this.m_ToolStripMenuItemScrollBarBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(181, 22);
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
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(181, 22);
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
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(181, 22);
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
            this.m_ToolStripMenuItemLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemHeading_CheckedChanged);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.m_ToolStripMenuItemExportExcel_Click);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(181, 22);
            this.m_ToolStripMenuItemWindowOption.Text = "Window Option";
            this.m_ToolStripMenuItemWindowOption.Visible = false;
            // 
            // m_ToolStripMenuItemMaximize
            // 
            this.m_ToolStripMenuItemMaximize.Name = "m_ToolStripMenuItemMaximize";
            this.m_ToolStripMenuItemMaximize.Size = new System.Drawing.Size(125, 22);
            this.m_ToolStripMenuItemMaximize.Text = "Maximize";
            this.m_ToolStripMenuItemMaximize.Click += new System.EventHandler(this.m_ToolStripMenuItemMaximize_Click);
            // 
            // m_ToolStripMenuItemRestore
            // 
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(125, 22);
            this.m_ToolStripMenuItemRestore.Text = "Restore";
            this.m_ToolStripMenuItemRestore.Click += new System.EventHandler(this.m_ToolStripMenuItemRestore_Click);
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(125, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            this.m_ToolStripMenuItemMinimize.Click += new System.EventHandler(this.m_ToolStripMenuItemMinimize_Click);
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(125, 22);
            this.m_ToolStripMenuItemClose.Text = "Close";
            this.m_ToolStripMenuItemClose.Click += new System.EventHandler(this.m_ToolStripMenuItemClose_Click);
            // 
            // m_ToolStripMenuItemManageObject
            // 
            this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(181, 22);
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
            // m_ComboViewHistory
            // 
            this.m_ComboViewHistory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboViewHistory.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboViewHistory.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboViewHistory.FormattingEnabled = true;
            this.m_ComboViewHistory.Location = new System.Drawing.Point(242, 4);
            this.m_ComboViewHistory.Name = "m_ComboViewHistory";
            this.m_ComboViewHistory.Size = new System.Drawing.Size(114, 21);
            this.m_ComboViewHistory.TabIndex = 1;
            this.m_ComboViewHistory.SelectedIndexChanged += new System.EventHandler(this.m_ComboViewHistory_SelectedIndexChanged);
            // 
            // m_LabelViewHistory
            // 
            this.m_LabelViewHistory.AutoSize = true;
            this.m_LabelViewHistory.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelViewHistory.Location = new System.Drawing.Point(208, 7);
            this.m_LabelViewHistory.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelViewHistory.Name = "m_LabelViewHistory";
            this.m_LabelViewHistory.Size = new System.Drawing.Size(34, 13);
            this.m_LabelViewHistory.TabIndex = 1;
            this.m_LabelViewHistory.Text = "Date:";
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_BtnPortfolio);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxPortfolio);
            this.m_PanelHeader.Controls.Add(this.m_LabelPortfolio);
            this.m_PanelHeader.Controls.Add(this.m_ComboViewBy);
            this.m_PanelHeader.Controls.Add(this.m_LblViewBy);
            this.m_PanelHeader.Controls.Add(this.m_PanelDateRange);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Controls.Add(this.m_LabelSymbol);
            this.m_PanelHeader.Controls.Add(this.m_BtnGO);
            this.m_PanelHeader.Controls.Add(this.m_TextBoxSrchSymbol);
            this.m_PanelHeader.Controls.Add(this.m_LabelViewHistory);
            this.m_PanelHeader.Controls.Add(this.m_ComboViewHistory);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(1028, 35);
            this.m_PanelHeader.TabIndex = 18;
            // 
            // m_TPComboBoxPortfolio
            // 
            this.m_TPComboBoxPortfolio.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.m_TPComboBoxPortfolio.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.m_TPComboBoxPortfolio.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxPortfolio.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxPortfolio.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxPortfolio.FormattingEnabled = true;
            this.m_TPComboBoxPortfolio.Location = new System.Drawing.Point(718, 6);
            this.m_TPComboBoxPortfolio.Name = "m_TPComboBoxPortfolio";
            this.m_TPComboBoxPortfolio.Size = new System.Drawing.Size(124, 21);
            this.m_TPComboBoxPortfolio.TabIndex = 91;
            this.m_TPComboBoxPortfolio.Click += new System.EventHandler(this.m_TPComboBoxPortfolio_Click);
            // 
            // m_LabelPortfolio
            // 
            this.m_LabelPortfolio.AutoSize = true;
            this.m_LabelPortfolio.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LabelPortfolio.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelPortfolio.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_LabelPortfolio.Location = new System.Drawing.Point(634, 9);
            this.m_LabelPortfolio.Name = "m_LabelPortfolio";
            this.m_LabelPortfolio.Size = new System.Drawing.Size(47, 13);
            this.m_LabelPortfolio.TabIndex = 89;
            this.m_LabelPortfolio.Text = "Portfolio";
            // 
            // m_ComboViewBy
            // 
            this.m_ComboViewBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_ComboViewBy.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_ComboViewBy.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_ComboViewBy.FormattingEnabled = true;
            this.m_ComboViewBy.Location = new System.Drawing.Point(119, 4);
            this.m_ComboViewBy.Name = "m_ComboViewBy";
            this.m_ComboViewBy.Size = new System.Drawing.Size(80, 21);
            this.m_ComboViewBy.TabIndex = 28;
            this.m_ComboViewBy.SelectedIndexChanged += new System.EventHandler(this.m_ComboViewBy_SelectedIndexChanged);
            // 
            // m_LblViewBy
            // 
            this.m_LblViewBy.AutoSize = true;
            this.m_LblViewBy.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LblViewBy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblViewBy.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LblViewBy.Location = new System.Drawing.Point(67, 8);
            this.m_LblViewBy.Name = "m_LblViewBy";
            this.m_LblViewBy.Size = new System.Drawing.Size(48, 13);
            this.m_LblViewBy.TabIndex = 27;
            this.m_LblViewBy.Text = "View By:";
            // 
            // m_PanelDateRange
            // 
            this.m_PanelDateRange.Controls.Add(this.m_BtnFromDate);
            this.m_PanelDateRange.Controls.Add(this.m_LblFromDate);
            this.m_PanelDateRange.Controls.Add(this.m_LblToDate);
            this.m_PanelDateRange.Controls.Add(this.m_BtnToDate);
            this.m_PanelDateRange.Controls.Add(this.m_TextboxFromDate);
            this.m_PanelDateRange.Controls.Add(this.m_TextboxToDate);
            this.m_PanelDateRange.Location = new System.Drawing.Point(205, 0);
            this.m_PanelDateRange.Name = "m_PanelDateRange";
            this.m_PanelDateRange.Size = new System.Drawing.Size(258, 29);
            this.m_PanelDateRange.TabIndex = 26;
            // 
            // m_BtnFromDate
            // 
            this.m_BtnFromDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnFromDate.Image = global::SelveLor.Properties.Resources.calbtn;
            this.m_BtnFromDate.Location = new System.Drawing.Point(109, 6);
            this.m_BtnFromDate.Name = "m_BtnFromDate";
            this.m_BtnFromDate.Size = new System.Drawing.Size(17, 17);
            this.m_BtnFromDate.TabIndex = 32;
            this.m_BtnFromDate.UseVisualStyleBackColor = true;
            this.m_BtnFromDate.Click += new System.EventHandler(this.m_BtnFromDate_Click);
            // 
            // m_LblFromDate
            // 
            this.m_LblFromDate.AutoSize = true;
            this.m_LblFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LblFromDate.Location = new System.Drawing.Point(2, 7);
            this.m_LblFromDate.Margin = new System.Windows.Forms.Padding(30);
            this.m_LblFromDate.Name = "m_LblFromDate";
            this.m_LblFromDate.Size = new System.Drawing.Size(35, 13);
            this.m_LblFromDate.TabIndex = 21;
            this.m_LblFromDate.Text = "From:";
            // 
            // m_LblToDate
            // 
            this.m_LblToDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_LblToDate.AutoSize = true;
            this.m_LblToDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LblToDate.Location = new System.Drawing.Point(139, 7);
            this.m_LblToDate.Margin = new System.Windows.Forms.Padding(30);
            this.m_LblToDate.Name = "m_LblToDate";
            this.m_LblToDate.Size = new System.Drawing.Size(23, 13);
            this.m_LblToDate.TabIndex = 23;
            this.m_LblToDate.Text = "To:";
            // 
            // m_BtnToDate
            // 
            this.m_BtnToDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnToDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnToDate.Image = global::SelveLor.Properties.Resources.calbtn;
            this.m_BtnToDate.Location = new System.Drawing.Point(233, 6);
            this.m_BtnToDate.Name = "m_BtnToDate";
            this.m_BtnToDate.Size = new System.Drawing.Size(17, 17);
            this.m_BtnToDate.TabIndex = 35;
            this.m_BtnToDate.UseVisualStyleBackColor = true;
            this.m_BtnToDate.Click += new System.EventHandler(this.m_BtnToDate_Click);
            // 
            // m_TextboxFromDate
            // 
            this.m_TextboxFromDate.BackColor = System.Drawing.Color.White;
            this.m_TextboxFromDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextboxFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextboxFromDate.Location = new System.Drawing.Point(38, 3);
            this.m_TextboxFromDate.Name = "m_TextboxFromDate";
            this.m_TextboxFromDate.ReadOnly = true;
            this.m_TextboxFromDate.Size = new System.Drawing.Size(70, 21);
            this.m_TextboxFromDate.TabIndex = 33;
            // 
            // m_TextboxToDate
            // 
            this.m_TextboxToDate.BackColor = System.Drawing.Color.White;
            this.m_TextboxToDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextboxToDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextboxToDate.Location = new System.Drawing.Point(163, 3);
            this.m_TextboxToDate.Name = "m_TextboxToDate";
            this.m_TextboxToDate.ReadOnly = true;
            this.m_TextboxToDate.Size = new System.Drawing.Size(70, 21);
            this.m_TextboxToDate.TabIndex = 34;
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(34, 3);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 18;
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
            this.m_btnZoomIn.TabIndex = 17;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_LabelSymbol
            // 
            this.m_LabelSymbol.AutoSize = true;
            this.m_LabelSymbol.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LabelSymbol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSymbol.Location = new System.Drawing.Point(363, 8);
            this.m_LabelSymbol.Name = "m_LabelSymbol";
            this.m_LabelSymbol.Size = new System.Drawing.Size(48, 13);
            this.m_LabelSymbol.TabIndex = 6;
            this.m_LabelSymbol.Text = "Symbol :";
            // 
            // m_BtnGO
            // 
            this.m_BtnGO.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.m_BtnGO.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnGO.ForeColor = System.Drawing.Color.Black;
            this.m_BtnGO.Location = new System.Drawing.Point(848, 3);
            this.m_BtnGO.Name = "m_BtnGO";
            this.m_BtnGO.Size = new System.Drawing.Size(58, 24);
            this.m_BtnGO.TabIndex = 5;
            this.m_BtnGO.Text = "Apply";
            this.m_BtnGO.UseVisualStyleBackColor = false;
            this.m_BtnGO.Click += new System.EventHandler(this.m_BtnGO_Click);
            // 
            // m_TextBoxSrchSymbol
            // 
            this.m_TextBoxSrchSymbol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxSrchSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TextBoxSrchSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxSrchSymbol.Location = new System.Drawing.Point(480, 3);
            this.m_TextBoxSrchSymbol.Margin = new System.Windows.Forms.Padding(2);
            this.m_TextBoxSrchSymbol.MaxLength = 10;
            this.m_TextBoxSrchSymbol.Name = "m_TextBoxSrchSymbol";
            this.m_TextBoxSrchSymbol.Size = new System.Drawing.Size(99, 21);
            this.m_TextBoxSrchSymbol.TabIndex = 4;
            this.m_TextBoxSrchSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TextBoxSrchSymbol_KeyDown);
            // 
            // m_TxtBoxHeading
            // 
            this.m_TxtBoxHeading.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxHeading.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxHeading.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxHeading.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_TxtBoxHeading.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxHeading.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_TxtBoxHeading.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxHeading.MaxLength = 30;
            this.m_TxtBoxHeading.Name = "m_TxtBoxHeading";
            this.m_TxtBoxHeading.Size = new System.Drawing.Size(1028, 27);
            this.m_TxtBoxHeading.TabIndex = 22;
            this.m_TxtBoxHeading.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxHeading.TextChanged += new System.EventHandler(this.m_TxtBoxHeading_TextChanged);
            this.m_TxtBoxHeading.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxHeading_KeyDown);
            this.m_TxtBoxHeading.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxHeading_MouseDown);
            this.m_TxtBoxHeading.LostFocus += new System.EventHandler(this.m_TxtBoxHeading_LostFocus);
            // 
            // m_PanelGridPagingContainer
            // 
            this.m_PanelGridPagingContainer.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridPagingContainer.Controls.Add(this.m_PanelPagingContainer);
            this.m_PanelGridPagingContainer.Controls.Add(this.m_PanelHeader);
            this.m_PanelGridPagingContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridPagingContainer.Location = new System.Drawing.Point(0, 27);
            this.m_PanelGridPagingContainer.Name = "m_PanelGridPagingContainer";
            this.m_PanelGridPagingContainer.Size = new System.Drawing.Size(1028, 316);
            this.m_PanelGridPagingContainer.TabIndex = 27;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 35);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(1028, 259);
            this.m_dgvGridView.TabIndex = 27;
            this.m_dgvGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellDoubleClick);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.m_dgvGridView_KeyPress);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            this.m_dgvGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridViewForDetail_CellContentClick);
            // 
            // m_PanelPagingContainer
            // 
            this.m_PanelPagingContainer.Controls.Add(this.m_PanelCounter);
            this.m_PanelPagingContainer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelPagingContainer.Location = new System.Drawing.Point(0, 294);
            this.m_PanelPagingContainer.Name = "m_PanelPagingContainer";
            this.m_PanelPagingContainer.Size = new System.Drawing.Size(1028, 22);
            this.m_PanelPagingContainer.TabIndex = 26;
            // 
            // m_PanelCounter
            // 
            this.m_PanelCounter.Controls.Add(this.m_BtnPrevious);
            this.m_PanelCounter.Controls.Add(this.m_BtnFirstPosition);
            this.m_PanelCounter.Controls.Add(this.m_BtnNext);
            this.m_PanelCounter.Controls.Add(this.m_BtnLastPosition);
            this.m_PanelCounter.Controls.Add(this.m_TxtBoxCounter);
            this.m_PanelCounter.Dock = System.Windows.Forms.DockStyle.Right;
            this.m_PanelCounter.Location = new System.Drawing.Point(817, 0);
            this.m_PanelCounter.Name = "m_PanelCounter";
            this.m_PanelCounter.Size = new System.Drawing.Size(211, 22);
            this.m_PanelCounter.TabIndex = 84;
            // 
            // m_BtnPrevious
            // 
            this.m_BtnPrevious.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnPrevious.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnPrevious.FlatAppearance.BorderColor = System.Drawing.Color.Maroon;
            this.m_BtnPrevious.FlatAppearance.BorderSize = 2;
            this.m_BtnPrevious.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnPrevious.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnPrevious.Image = global::SelveLor.Properties.Resources.buttonPrevious;
            this.m_BtnPrevious.Location = new System.Drawing.Point(21, 0);
            this.m_BtnPrevious.Name = "m_BtnPrevious";
            this.m_BtnPrevious.Size = new System.Drawing.Size(20, 21);
            this.m_BtnPrevious.TabIndex = 8;
            this.m_BtnPrevious.UseVisualStyleBackColor = true;
            this.m_BtnPrevious.Click += new System.EventHandler(this.m_BtnPrevious_Click);
            // 
            // m_BtnFirstPosition
            // 
            this.m_BtnFirstPosition.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnFirstPosition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnFirstPosition.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnFirstPosition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnFirstPosition.Image = global::SelveLor.Properties.Resources.buttonFirst;
            this.m_BtnFirstPosition.Location = new System.Drawing.Point(1, 0);
            this.m_BtnFirstPosition.Name = "m_BtnFirstPosition";
            this.m_BtnFirstPosition.Size = new System.Drawing.Size(20, 21);
            this.m_BtnFirstPosition.TabIndex = 82;
            this.m_BtnFirstPosition.UseVisualStyleBackColor = true;
            this.m_BtnFirstPosition.Click += new System.EventHandler(this.m_BtnFirstPosition_Click);
            // 
            // m_BtnNext
            // 
            this.m_BtnNext.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnNext.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnNext.FlatAppearance.BorderColor = System.Drawing.Color.Maroon;
            this.m_BtnNext.FlatAppearance.BorderSize = 2;
            this.m_BtnNext.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnNext.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnNext.Image = global::SelveLor.Properties.Resources.buttonNext;
            this.m_BtnNext.Location = new System.Drawing.Point(170, 0);
            this.m_BtnNext.Name = "m_BtnNext";
            this.m_BtnNext.Size = new System.Drawing.Size(20, 21);
            this.m_BtnNext.TabIndex = 9;
            this.m_BtnNext.UseVisualStyleBackColor = true;
            this.m_BtnNext.Click += new System.EventHandler(this.m_BtnNext_Click);
            // 
            // m_BtnLastPosition
            // 
            this.m_BtnLastPosition.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnLastPosition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.m_BtnLastPosition.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.m_BtnLastPosition.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnLastPosition.Image = global::SelveLor.Properties.Resources.buttonLast;
            this.m_BtnLastPosition.Location = new System.Drawing.Point(190, 0);
            this.m_BtnLastPosition.Name = "m_BtnLastPosition";
            this.m_BtnLastPosition.Size = new System.Drawing.Size(20, 21);
            this.m_BtnLastPosition.TabIndex = 83;
            this.m_BtnLastPosition.UseVisualStyleBackColor = true;
            this.m_BtnLastPosition.Click += new System.EventHandler(this.m_BtnLastPosition_Click);
            // 
            // m_TxtBoxCounter
            // 
            this.m_TxtBoxCounter.BackColor = System.Drawing.Color.White;
            this.m_TxtBoxCounter.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxCounter.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxCounter.Location = new System.Drawing.Point(41, 0);
            this.m_TxtBoxCounter.Name = "m_TxtBoxCounter";
            this.m_TxtBoxCounter.ReadOnly = true;
            this.m_TxtBoxCounter.Size = new System.Drawing.Size(129, 21);
            this.m_TxtBoxCounter.TabIndex = 6;
            this.m_TxtBoxCounter.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // m_MenuItemUserDefined
            // 
            this.m_MenuItemUserDefined.CheckOnClick = true;
            this.m_MenuItemUserDefined.Name = "m_MenuItemUserDefined";
            this.m_MenuItemUserDefined.Size = new System.Drawing.Size(141, 22);
            this.m_MenuItemUserDefined.Text = "User Defined";
            this.m_MenuItemUserDefined.CheckedChanged += new System.EventHandler(this.m_MenuItemUserDefined_CheckedChanged);
            // 
            // m_MenuItemPreDefined
            // 
            this.m_MenuItemPreDefined.CheckOnClick = true;
            this.m_MenuItemPreDefined.Name = "m_MenuItemPreDefined";
            this.m_MenuItemPreDefined.Size = new System.Drawing.Size(141, 22);
            this.m_MenuItemPreDefined.Text = "Predefined";
            this.m_MenuItemPreDefined.CheckedChanged += new System.EventHandler(this.m_MenuItemPreDefined_CheckedChanged);
            // 
            // m_ContextMenuStripPortfolio
            // 
            this.m_ContextMenuStripPortfolio.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_MenuItemUserDefined,
            this.m_MenuItemPreDefined});
            this.m_ContextMenuStripPortfolio.Name = "m_ContextMenuStripPortfolio";
            this.m_ContextMenuStripPortfolio.Size = new System.Drawing.Size(142, 48);
            this.m_ContextMenuStripPortfolio.MouseLeave += new System.EventHandler(this.m_ContextMenuStripPortfolio_MouseLeave);
            // 
            // m_BtnPortfolio
            // 
            this.m_BtnPortfolio.BackColor = System.Drawing.SystemColors.Info;
            this.m_BtnPortfolio.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.m_BtnPortfolio.Image = ((System.Drawing.Image)(resources.GetObject("m_BtnPortfolio.Image")));
            this.m_BtnPortfolio.Location = new System.Drawing.Point(687, 6);
            this.m_BtnPortfolio.Name = "m_BtnPortfolio";
            this.m_BtnPortfolio.Size = new System.Drawing.Size(25, 21);
            this.m_BtnPortfolio.TabIndex = 92;
            this.m_BtnPortfolio.UseVisualStyleBackColor = false;
            this.m_BtnPortfolio.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_BtnPortfolio_MouseClick);
            // 
            // CFrmBSEAnnouncements
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.ClientSize = new System.Drawing.Size(1028, 343);
            this.ContextMenuStrip = this.m_ContextMenuStrip;
            this.Controls.Add(this.m_PanelGridPagingContainer);
            this.Controls.Add(this.m_TxtBoxHeading);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmBSEAnnouncements";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "BSE Announcements";
            this.Load += new System.EventHandler(this.CFrmBSEAnnouncements_Load);
            this.VisibleChanged += new System.EventHandler(this.CFrmBSEAnnouncements_VisibleChanged);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmBSEAnnouncements_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmBSEAnnouncements_KeyDown);
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_PanelDateRange.ResumeLayout(false);
            this.m_PanelDateRange.PerformLayout();
            this.m_PanelGridPagingContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_PanelPagingContainer.ResumeLayout(false);
            this.m_PanelCounter.ResumeLayout(false);
            this.m_PanelCounter.PerformLayout();
            this.m_ContextMenuStripPortfolio.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_MenuItemSelectFields;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private CTickerPlantComboBox m_ComboViewHistory;
        private System.Windows.Forms.Label m_LabelViewHistory;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.TextBox m_TxtBoxHeading;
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
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCutObject;
        private System.Windows.Forms.Panel m_PanelDateRange;
        private CTickerPlantLabel m_LabelSymbol;
        private System.Windows.Forms.Button m_BtnGO;
        private CLorvaDexTextBoxCaps m_TextBoxSrchSymbol;
        private CTickerPlantButton m_BtnFromDate;
        private System.Windows.Forms.Label m_LblFromDate;
        private System.Windows.Forms.Label m_LblToDate;
        private CTickerPlantButton m_BtnToDate;
        private CLorvaDexTextBoxAlphaNum m_TextboxFromDate;
        private CLorvaDexTextBoxAlphaNum m_TextboxToDate;
        private CTickerPlantComboBox m_ComboViewBy;
        private CTickerPlantLabel m_LblViewBy;
        private System.Windows.Forms.Panel m_PanelGridPagingContainer;
        private DataGridViewControl m_dgvGridView;
        private System.Windows.Forms.Panel m_PanelPagingContainer;
        private System.Windows.Forms.Panel m_PanelCounter;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private FennoRel.CTickerPlantButton m_BtnPrevious;
        private FennoRel.CTickerPlantButton m_BtnFirstPosition;
        private FennoRel.CTickerPlantButton m_BtnNext;
        private FennoRel.CTickerPlantButton m_BtnLastPosition;
        private System.Windows.Forms.TextBox m_TxtBoxCounter;
        private FennoRel.CTickerPlantLabel m_LabelPortfolio;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxPortfolio;
        private ToolStripMenuItem m_MenuItemUserDefined;
        private ToolStripMenuItem m_MenuItemPreDefined;
        private ContextMenuStrip m_ContextMenuStripPortfolio;
        private Button m_BtnPortfolio;
    }
}
