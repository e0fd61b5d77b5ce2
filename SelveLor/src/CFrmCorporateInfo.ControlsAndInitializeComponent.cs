/*
 * Builds the control tree of the corporate fundamentals form and wires each control's events to
 * handlers elsewhere in the class. From the top, the form stacks an editable title strip, a search
 * bar, a seven-tab strip with a settings header, and a grid panel that fills the rest. A footnote
 * panel and a splitter sit at the bottom, hidden at first. The tab pages hold no child controls,
 * so data is shown below them in the shared grid panel.
 */
#region NameSpaces

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

#endregion NameSpaces

namespace SelveLor
{
	#region Public Class

	/// <summary>
	/// Public Class for UI Forms of Corporate Info;
	/// </summary>
	public partial class CFrmCorporateInfo : TickerPlant_UI.frmUIBaseAsync
	{
        internal System.Windows.Forms.GroupBox m_GrpBoxSearchCtrl;
        internal FennoRel.CTickerPlantLabel m_LabelStartsWith;
        internal System.Windows.Forms.Button m_BtnGO;
        /// <summary>
        /// Starts with the text "SEARCH COMPANY" and forces upper case. Its Click and KeyDown
        /// events, and the Go button beside it, go to handlers.
        /// </summary>
        internal FennoRel.CLorvaDexTextBoxCaps m_TextBoxSrchSymbol;
        internal System.Windows.Forms.CheckBox m_ChkBoxFilteration;
        internal System.Windows.Forms.Panel m_PanelSearch;
        internal FennoRel.CTickerPlantLabel m_LabelCompanyName;
        /// <summary>
        /// Invisible and 6 pixels wide. TextChanged is its only event, so setting its text from
        /// code is what runs that handler.
        /// </summary>
        internal FennoRel.CLorvaDexTextBoxNumeric m_TxtBoxHiddenFTCode;
        /// <summary>
        /// Holds the Quarter and Full Year items, each with its own Click handler. This method does
        /// not attach the strip to any control.
        /// </summary>
        internal System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        internal FennoRel.CTickerPlantLabel m_LabelMessage;
        internal System.Windows.Forms.Panel m_PanelGridView;
        internal System.Windows.Forms.Panel m_PanelCorporateInfo;
        internal System.Windows.Forms.Panel m_PanelTopContainer;
        /// <summary>
        /// The strip is 29 pixels high and its pages are 3, so only the tab headers show.
        /// </summary>
        internal System.Windows.Forms.TabControl m_TabControlCorpInfo;
        internal System.Windows.Forms.TabPage m_TabPageCompanyProfile;
        internal System.Windows.Forms.TabPage m_TabPageBoardOfDirectors;
        internal System.Windows.Forms.TabPage m_TabPageBalanceSheet;
        internal System.Windows.Forms.TabPage m_TabPageProfitAndLossAccount;
        internal System.Windows.Forms.TabPage m_TabPageWorkingResults;
        internal System.Windows.Forms.TabPage m_TabPageShareHoldingPattern;
        internal System.Windows.Forms.TabPage m_TabPageRatioAnalysis;
        internal System.Windows.Forms.Panel m_PanelHeader;
        internal System.Windows.Forms.Label m_LabelWorkingResultsQuterFull;
        internal FennoRel.CTickerPlantComboBox m_TPcomboBoxShareHoldingViewHistory;
        internal System.Windows.Forms.Label m_LabelShareHoldingViewHistory;
        internal System.Windows.Forms.Button m_btnApply;
        /// <summary>
        /// An owner-drawn checkable combo that displays each item's Name member. Its ItemCheck
        /// event goes to the handler named for CheckStateChanged.
        /// </summary>
        internal FennoRel.CTickerPlantCheckComboBoxMVT m_TPcomboBoxViewHistory;
        internal System.Windows.Forms.Label m_LabelUnitsInValue;
        internal System.Windows.Forms.Label m_LabelUnitsInText;
        internal FennoRel.CTickerPlantComboBox m_TPcomboBoxUnitsIn;
        internal System.Windows.Forms.Label m_LabelUnitsIn;
        internal System.Windows.Forms.Label m_LabelDecimalUpto;
        internal FennoRel.CTickerPlantComboBox m_TPcomboBoxDecimalUpto;
        /// <summary>
        /// Hidden at first, docked at the bottom and capped at 70 pixels high. The splitter docked
        /// just above it resizes it.
        /// </summary>
        internal System.Windows.Forms.Panel m_PanelSHPFootNotes;
        internal System.Windows.Forms.Label m_LabelShareHoldingFootNotes;
        /// <summary>
        /// Becomes the form's own context menu. The Window Option and Manage Object submenus and
        /// the Header item start hidden.
        /// </summary>
        internal System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        internal System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPint;
        internal System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        internal System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        internal System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        internal System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        internal System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        internal System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        internal System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        internal System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        internal System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemHeader;
        internal System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTitle;
        internal System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFloat;
        internal System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLabel;
        internal System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        internal System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        internal System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMaximize;
        internal System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRestore;
        internal System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMinimize;
        internal System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemClose;
        internal System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemManageObject;
        internal System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        internal System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCutObject;
        internal System.Windows.Forms.TableLayoutPanel m_TableLayoutPanelCompanyProfile;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        internal System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        internal System.Windows.Forms.Panel m_PanelLabel;
        internal System.Windows.Forms.TextBox m_TxtBoxLabel;
        internal System.Windows.Forms.Splitter m_SplitterFootNotes;
        /// <summary>
        /// Row r holds a caption in column 0 and its value in column 1; for example, row 3 is
        /// Registered Office with a 98-pixel rich text box. Column 0 is fixed at 145 pixels. The
        /// last row autosizes and holds the registrar details.
        /// </summary>
        internal System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        internal System.Windows.Forms.Label m_LabelIncorporationYear;
        internal System.Windows.Forms.Label m_LabelChairmain;
        internal System.Windows.Forms.Label m_LabelCompanySecretory;
        internal System.Windows.Forms.Label m_LabelAuditors;
        internal System.Windows.Forms.Label m_LabelListing;
        internal System.Windows.Forms.Label m_LabelBSECode;
        internal System.Windows.Forms.Label m_LabelNSESymbol;
        internal System.Windows.Forms.Label m_LabelBSEGroup;
        internal System.Windows.Forms.Label m_LabelIndexConstituentOf;
        internal System.Windows.Forms.Label m_LabelFaceValue;
        internal System.Windows.Forms.Label m_LabelMarketLot;
        internal System.Windows.Forms.Label m_LabelISIN;
        internal System.Windows.Forms.Label m_LabelRegistrarDetails;
        internal System.Windows.Forms.Label m_LabelChairmanValue;
        internal System.Windows.Forms.Label m_LabelCompanySecretaryValue;
        internal System.Windows.Forms.Label m_LabelBSECodeValue;
        internal System.Windows.Forms.Label m_LabelNSESymbolValue;
        internal System.Windows.Forms.Label m_LabelBSEGroupValue;
        internal System.Windows.Forms.Label m_LabelFaceValueValue;
        internal System.Windows.Forms.Label m_LabelMarketLotValue;
        internal System.Windows.Forms.Label m_LabelISINValue;
        internal System.Windows.Forms.Label m_LabelRegisteredOffice;
        /// <summary>
        /// These rich text boxes are read-only and borderless, so multi-line values sit in the
        /// table like labels.
        /// </summary>
        private System.Windows.Forms.RichTextBox m_RichTextBoxRegisteredOffice;
        private System.Windows.Forms.RichTextBox m_RichTextBoxIndexConstituentOf;
        private System.Windows.Forms.RichTextBox m_RichTextBoxAuditors;
        internal System.Windows.Forms.Label m_LabelIncorporationYearValue;
        internal System.Windows.Forms.Label m_LabelListingValue;
        private System.Windows.Forms.RichTextBox m_RichTextBoxRegistrarDetails;
        /// <summary>
        /// Docked to fill the same panel as tableLayoutPanel1, so which of the two is seen depends
        /// on their visibility and order. Header visual styles are off, so header styles set in
        /// code apply.
        /// </summary>
        private System.Windows.Forms.DataGridView m_dgvGridView;

        /// <summary>
        /// Each container's layout is suspended first and resumed at the end, so that property
        /// changes do not trigger repeated layout passes. The order of the Add calls decides
        /// docking. Inside m_PanelCorporateInfo, the search panel takes y 0 to 37, the top
        /// container takes 37 to 95, and the grid panel fills from 95 down. KeyPreview lets the
        /// form's KeyDown handler see keys before the focused child does.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmCorporateInfo));
            this.m_GrpBoxSearchCtrl = new System.Windows.Forms.GroupBox();
            this.m_LabelStartsWith = new FennoRel.CTickerPlantLabel();
            this.m_BtnGO = new System.Windows.Forms.Button();
            this.m_TextBoxSrchSymbol = new FennoRel.CLorvaDexTextBoxCaps();
            this.m_ChkBoxFilteration = new System.Windows.Forms.CheckBox();
            this.m_PanelSearch = new System.Windows.Forms.Panel();
            this.m_LabelCompanyName = new FennoRel.CTickerPlantLabel();
            this.m_TxtBoxHiddenFTCode = new FennoRel.CLorvaDexTextBoxNumeric();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.m_LabelMessage = new FennoRel.CTickerPlantLabel();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.m_LabelIncorporationYear = new System.Windows.Forms.Label();
            this.m_LabelChairmain = new System.Windows.Forms.Label();
            this.m_LabelCompanySecretory = new System.Windows.Forms.Label();
            this.m_LabelAuditors = new System.Windows.Forms.Label();
            this.m_LabelListing = new System.Windows.Forms.Label();
            this.m_LabelBSECode = new System.Windows.Forms.Label();
            this.m_LabelNSESymbol = new System.Windows.Forms.Label();
            this.m_LabelBSEGroup = new System.Windows.Forms.Label();
            this.m_LabelIndexConstituentOf = new System.Windows.Forms.Label();
            this.m_LabelFaceValue = new System.Windows.Forms.Label();
            this.m_LabelMarketLot = new System.Windows.Forms.Label();
            this.m_LabelISIN = new System.Windows.Forms.Label();
            this.m_LabelRegistrarDetails = new System.Windows.Forms.Label();
            this.m_LabelChairmanValue = new System.Windows.Forms.Label();
            this.m_LabelCompanySecretaryValue = new System.Windows.Forms.Label();
            this.m_LabelBSECodeValue = new System.Windows.Forms.Label();
            this.m_LabelNSESymbolValue = new System.Windows.Forms.Label();
            this.m_LabelBSEGroupValue = new System.Windows.Forms.Label();
            this.m_LabelFaceValueValue = new System.Windows.Forms.Label();
            this.m_LabelMarketLotValue = new System.Windows.Forms.Label();
            this.m_LabelISINValue = new System.Windows.Forms.Label();
            this.m_LabelRegisteredOffice = new System.Windows.Forms.Label();
            this.m_RichTextBoxRegisteredOffice = new System.Windows.Forms.RichTextBox();
            this.m_RichTextBoxIndexConstituentOf = new System.Windows.Forms.RichTextBox();
            this.m_RichTextBoxAuditors = new System.Windows.Forms.RichTextBox();
            this.m_LabelIncorporationYearValue = new System.Windows.Forms.Label();
            this.m_LabelListingValue = new System.Windows.Forms.Label();
            this.m_RichTextBoxRegistrarDetails = new System.Windows.Forms.RichTextBox();
            this.m_dgvGridView = new System.Windows.Forms.DataGridView();
            this.m_PanelCorporateInfo = new System.Windows.Forms.Panel();
            this.m_PanelTopContainer = new System.Windows.Forms.Panel();
            this.m_TabControlCorpInfo = new System.Windows.Forms.TabControl();
            this.m_TabPageCompanyProfile = new System.Windows.Forms.TabPage();
            this.m_TabPageBoardOfDirectors = new System.Windows.Forms.TabPage();
            this.m_TabPageBalanceSheet = new System.Windows.Forms.TabPage();
            this.m_TabPageProfitAndLossAccount = new System.Windows.Forms.TabPage();
            this.m_TabPageWorkingResults = new System.Windows.Forms.TabPage();
            this.m_TabPageShareHoldingPattern = new System.Windows.Forms.TabPage();
            this.m_TabPageRatioAnalysis = new System.Windows.Forms.TabPage();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_LabelWorkingResultsQuterFull = new System.Windows.Forms.Label();
            this.m_TPcomboBoxShareHoldingViewHistory = new FennoRel.CTickerPlantComboBox();
            this.m_LabelShareHoldingViewHistory = new System.Windows.Forms.Label();
            this.m_btnApply = new System.Windows.Forms.Button();
            this.m_TPcomboBoxViewHistory = new FennoRel.CTickerPlantCheckComboBoxMVT();
            this.m_LabelUnitsInValue = new System.Windows.Forms.Label();
            this.m_LabelUnitsInText = new System.Windows.Forms.Label();
            this.m_TPcomboBoxUnitsIn = new FennoRel.CTickerPlantComboBox();
            this.m_LabelUnitsIn = new System.Windows.Forms.Label();
            this.m_LabelDecimalUpto = new System.Windows.Forms.Label();
            this.m_TPcomboBoxDecimalUpto = new FennoRel.CTickerPlantComboBox();
            this.m_PanelSHPFootNotes = new System.Windows.Forms.Panel();
            this.m_LabelShareHoldingFootNotes = new System.Windows.Forms.Label();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPint = new System.Windows.Forms.ToolStripMenuItem();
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
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemManageObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCopyObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemCutObject = new System.Windows.Forms.ToolStripMenuItem();
            this.m_TableLayoutPanelCompanyProfile = new System.Windows.Forms.TableLayoutPanel();
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_SplitterFootNotes = new System.Windows.Forms.Splitter();
            this.m_GrpBoxSearchCtrl.SuspendLayout();
            this.m_PanelSearch.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_PanelCorporateInfo.SuspendLayout();
            this.m_PanelTopContainer.SuspendLayout();
            this.m_TabControlCorpInfo.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.m_PanelSHPFootNotes.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_PanelLabel.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GrpBoxSearchCtrl
            // 
            this.m_GrpBoxSearchCtrl.BackColor = System.Drawing.Color.Transparent;
            this.m_GrpBoxSearchCtrl.Controls.Add(this.m_LabelStartsWith);
            this.m_GrpBoxSearchCtrl.Controls.Add(this.m_BtnGO);
            this.m_GrpBoxSearchCtrl.Controls.Add(this.m_TextBoxSrchSymbol);
            this.m_GrpBoxSearchCtrl.Controls.Add(this.m_ChkBoxFilteration);
            this.m_GrpBoxSearchCtrl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GrpBoxSearchCtrl.Location = new System.Drawing.Point(2, -1);
            this.m_GrpBoxSearchCtrl.Margin = new System.Windows.Forms.Padding(2);
            this.m_GrpBoxSearchCtrl.Name = "m_GrpBoxSearchCtrl";
            this.m_GrpBoxSearchCtrl.Padding = new System.Windows.Forms.Padding(2);
            this.m_GrpBoxSearchCtrl.Size = new System.Drawing.Size(247, 32);
            this.m_GrpBoxSearchCtrl.TabIndex = 0;
            this.m_GrpBoxSearchCtrl.TabStop = false;
            // 
            // m_LabelStartsWith
            // 
            this.m_LabelStartsWith.AutoSize = true;
            this.m_LabelStartsWith.BackColor = System.Drawing.Color.White;
            this.m_LabelStartsWith.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelStartsWith.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelStartsWith.Location = new System.Drawing.Point(5, 12);
            this.m_LabelStartsWith.Name = "m_LabelStartsWith";
            this.m_LabelStartsWith.Size = new System.Drawing.Size(75, 13);
            this.m_LabelStartsWith.TabIndex = 3;
            this.m_LabelStartsWith.Text = "Starts with :";
            // 
            // m_BtnGO
            // 
            this.m_BtnGO.BackColor = System.Drawing.SystemColors.Window;
            this.m_BtnGO.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnGO.ForeColor = System.Drawing.Color.Black;
            this.m_BtnGO.Location = new System.Drawing.Point(199, 9);
            this.m_BtnGO.Margin = new System.Windows.Forms.Padding(2);
            this.m_BtnGO.Name = "m_BtnGO";
            this.m_BtnGO.Size = new System.Drawing.Size(43, 20);
            this.m_BtnGO.TabIndex = 2;
            this.m_BtnGO.Text = "Go";
            this.m_BtnGO.UseVisualStyleBackColor = false;
            this.m_BtnGO.Click += new System.EventHandler(this.m_BtnGO_Click);
            // 
            // m_TextBoxSrchSymbol
            // 
            this.m_TextBoxSrchSymbol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TextBoxSrchSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TextBoxSrchSymbol.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TextBoxSrchSymbol.Location = new System.Drawing.Point(97, 8);
            this.m_TextBoxSrchSymbol.Margin = new System.Windows.Forms.Padding(2);
            this.m_TextBoxSrchSymbol.Name = "m_TextBoxSrchSymbol";
            this.m_TextBoxSrchSymbol.Size = new System.Drawing.Size(99, 21);
            this.m_TextBoxSrchSymbol.TabIndex = 0;
            this.m_TextBoxSrchSymbol.Text = "SEARCH COMPANY";
            this.m_TextBoxSrchSymbol.Click += new System.EventHandler(this.m_TextBoxSrchSymbol_Click);
            this.m_TextBoxSrchSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TextBoxSrchSymbol_KeyDown);
            // 
            // m_ChkBoxFilteration
            // 
            this.m_ChkBoxFilteration.AutoSize = true;
            this.m_ChkBoxFilteration.Checked = true;
            this.m_ChkBoxFilteration.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ChkBoxFilteration.Location = new System.Drawing.Point(80, 12);
            this.m_ChkBoxFilteration.Margin = new System.Windows.Forms.Padding(2);
            this.m_ChkBoxFilteration.Name = "m_ChkBoxFilteration";
            this.m_ChkBoxFilteration.Size = new System.Drawing.Size(15, 14);
            this.m_ChkBoxFilteration.TabIndex = 1;
            this.m_ChkBoxFilteration.UseVisualStyleBackColor = true;
            // 
            // m_PanelSearch
            // 
            this.m_PanelSearch.Controls.Add(this.m_LabelCompanyName);
            this.m_PanelSearch.Controls.Add(this.m_TxtBoxHiddenFTCode);
            this.m_PanelSearch.Controls.Add(this.m_GrpBoxSearchCtrl);
            this.m_PanelSearch.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelSearch.Location = new System.Drawing.Point(0, 0);
            this.m_PanelSearch.Margin = new System.Windows.Forms.Padding(2);
            this.m_PanelSearch.Name = "m_PanelSearch";
            this.m_PanelSearch.Size = new System.Drawing.Size(995, 37);
            this.m_PanelSearch.TabIndex = 5;
            this.m_PanelSearch.Paint += new System.Windows.Forms.PaintEventHandler(this.m_PanelSearch_Paint);
            // 
            // m_LabelCompanyName
            // 
            this.m_LabelCompanyName.AutoSize = true;
            this.m_LabelCompanyName.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelCompanyName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelCompanyName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelCompanyName.ForeColor = System.Drawing.Color.Maroon;
            this.m_LabelCompanyName.Location = new System.Drawing.Point(4, 16);
            this.m_LabelCompanyName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.m_LabelCompanyName.Name = "m_LabelCompanyName";
            this.m_LabelCompanyName.Size = new System.Drawing.Size(0, 14);
            this.m_LabelCompanyName.TabIndex = 4;
            this.m_LabelCompanyName.Visible = false;
            // 
            // m_TxtBoxHiddenFTCode
            // 
            this.m_TxtBoxHiddenFTCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxHiddenFTCode.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxHiddenFTCode.ForeColor = System.Drawing.Color.Red;
            this.m_TxtBoxHiddenFTCode.Location = new System.Drawing.Point(311, 12);
            this.m_TxtBoxHiddenFTCode.Margin = new System.Windows.Forms.Padding(2);
            this.m_TxtBoxHiddenFTCode.Name = "m_TxtBoxHiddenFTCode";
            this.m_TxtBoxHiddenFTCode.Size = new System.Drawing.Size(6, 21);
            this.m_TxtBoxHiddenFTCode.TabIndex = 3;
            this.m_TxtBoxHiddenFTCode.Visible = false;
            this.m_TxtBoxHiddenFTCode.TextChanged += new System.EventHandler(this.m_TxtBoxHiddenFTCode_TextChanged);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(119, 48);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(118, 22);
            this.toolStripMenuItem1.Text = "Quarter";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click_1);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(118, 22);
            this.toolStripMenuItem2.Text = "Full Year";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click_1);
            // 
            // m_LabelMessage
            // 
            this.m_LabelMessage.AutoSize = true;
            this.m_LabelMessage.BackColor = System.Drawing.Color.Transparent;
            this.m_LabelMessage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelMessage.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelMessage.ForeColor = System.Drawing.Color.Blue;
            this.m_LabelMessage.Location = new System.Drawing.Point(5, 48);
            this.m_LabelMessage.Name = "m_LabelMessage";
            this.m_LabelMessage.Size = new System.Drawing.Size(0, 14);
            this.m_LabelMessage.TabIndex = 3;
            this.m_LabelMessage.Visible = false;
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.AutoScroll = true;
            this.m_PanelGridView.BackColor = System.Drawing.Color.White;
            this.m_PanelGridView.Controls.Add(this.tableLayoutPanel1);
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.ForeColor = System.Drawing.Color.Black;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 95);
            this.m_PanelGridView.Margin = new System.Windows.Forms.Padding(2);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(995, 480);
            this.m_PanelGridView.TabIndex = 2;
            this.m_PanelGridView.SizeChanged += new System.EventHandler(this.m_PanelGridView_SizeChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 145F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.m_LabelIncorporationYear, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_LabelChairmain, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.m_LabelCompanySecretory, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.m_LabelAuditors, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.m_LabelListing, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.m_LabelBSECode, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.m_LabelNSESymbol, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.m_LabelBSEGroup, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.m_LabelIndexConstituentOf, 0, 9);
            this.tableLayoutPanel1.Controls.Add(this.m_LabelFaceValue, 0, 10);
            this.tableLayoutPanel1.Controls.Add(this.m_LabelMarketLot, 0, 11);
            this.tableLayoutPanel1.Controls.Add(this.m_LabelISIN, 0, 12);
            this.tableLayoutPanel1.Controls.Add(this.m_LabelRegistrarDetails, 0, 13);
            this.tableLayoutPanel1.Controls.Add(this.m_LabelChairmanValue, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.m_LabelCompanySecretaryValue, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.m_LabelBSECodeValue, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.m_LabelNSESymbolValue, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.m_LabelBSEGroupValue, 1, 8);
            this.tableLayoutPanel1.Controls.Add(this.m_LabelFaceValueValue, 1, 10);
            this.tableLayoutPanel1.Controls.Add(this.m_LabelMarketLotValue, 1, 11);
            this.tableLayoutPanel1.Controls.Add(this.m_LabelISINValue, 1, 12);
            this.tableLayoutPanel1.Controls.Add(this.m_LabelRegisteredOffice, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.m_RichTextBoxRegisteredOffice, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.m_RichTextBoxIndexConstituentOf, 1, 9);
            this.tableLayoutPanel1.Controls.Add(this.m_RichTextBoxAuditors, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.m_LabelIncorporationYearValue, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_LabelListingValue, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.m_RichTextBoxRegistrarDetails, 1, 13);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 14;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 98F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(995, 480);
            this.tableLayoutPanel1.TabIndex = 13;
            // 
            // m_LabelIncorporationYear
            // 
            this.m_LabelIncorporationYear.AutoSize = true;
            this.m_LabelIncorporationYear.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelIncorporationYear.Location = new System.Drawing.Point(3, 1);
            this.m_LabelIncorporationYear.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.m_LabelIncorporationYear.Name = "m_LabelIncorporationYear";
            this.m_LabelIncorporationYear.Size = new System.Drawing.Size(114, 13);
            this.m_LabelIncorporationYear.TabIndex = 0;
            this.m_LabelIncorporationYear.Text = "Incorporation Year";
            // 
            // m_LabelChairmain
            // 
            this.m_LabelChairmain.AutoSize = true;
            this.m_LabelChairmain.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelChairmain.Location = new System.Drawing.Point(3, 27);
            this.m_LabelChairmain.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.m_LabelChairmain.Name = "m_LabelChairmain";
            this.m_LabelChairmain.Size = new System.Drawing.Size(60, 13);
            this.m_LabelChairmain.TabIndex = 1;
            this.m_LabelChairmain.Text = "ChairMan";
            // 
            // m_LabelCompanySecretory
            // 
            this.m_LabelCompanySecretory.AutoSize = true;
            this.m_LabelCompanySecretory.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelCompanySecretory.Location = new System.Drawing.Point(3, 53);
            this.m_LabelCompanySecretory.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.m_LabelCompanySecretory.Name = "m_LabelCompanySecretory";
            this.m_LabelCompanySecretory.Size = new System.Drawing.Size(119, 13);
            this.m_LabelCompanySecretory.TabIndex = 2;
            this.m_LabelCompanySecretory.Text = "Company Secretary";
            // 
            // m_LabelAuditors
            // 
            this.m_LabelAuditors.AutoSize = true;
            this.m_LabelAuditors.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelAuditors.Location = new System.Drawing.Point(3, 178);
            this.m_LabelAuditors.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.m_LabelAuditors.Name = "m_LabelAuditors";
            this.m_LabelAuditors.Size = new System.Drawing.Size(55, 13);
            this.m_LabelAuditors.TabIndex = 4;
            this.m_LabelAuditors.Text = "Auditors";
            // 
            // m_LabelListing
            // 
            this.m_LabelListing.AutoSize = true;
            this.m_LabelListing.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelListing.Location = new System.Drawing.Point(3, 201);
            this.m_LabelListing.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.m_LabelListing.Name = "m_LabelListing";
            this.m_LabelListing.Size = new System.Drawing.Size(44, 13);
            this.m_LabelListing.TabIndex = 5;
            this.m_LabelListing.Text = "Listing";
            // 
            // m_LabelBSECode
            // 
            this.m_LabelBSECode.AutoSize = true;
            this.m_LabelBSECode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelBSECode.Location = new System.Drawing.Point(3, 227);
            this.m_LabelBSECode.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.m_LabelBSECode.Name = "m_LabelBSECode";
            this.m_LabelBSECode.Size = new System.Drawing.Size(58, 13);
            this.m_LabelBSECode.TabIndex = 6;
            this.m_LabelBSECode.Text = "BSE Code";
            // 
            // m_LabelNSESymbol
            // 
            this.m_LabelNSESymbol.AutoSize = true;
            this.m_LabelNSESymbol.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelNSESymbol.Location = new System.Drawing.Point(3, 252);
            this.m_LabelNSESymbol.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.m_LabelNSESymbol.Name = "m_LabelNSESymbol";
            this.m_LabelNSESymbol.Size = new System.Drawing.Size(72, 13);
            this.m_LabelNSESymbol.TabIndex = 7;
            this.m_LabelNSESymbol.Text = "NSE Symbol";
            // 
            // m_LabelBSEGroup
            // 
            this.m_LabelBSEGroup.AutoSize = true;
            this.m_LabelBSEGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelBSEGroup.Location = new System.Drawing.Point(3, 279);
            this.m_LabelBSEGroup.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.m_LabelBSEGroup.Name = "m_LabelBSEGroup";
            this.m_LabelBSEGroup.Size = new System.Drawing.Size(64, 13);
            this.m_LabelBSEGroup.TabIndex = 8;
            this.m_LabelBSEGroup.Text = "BSE Group";
            // 
            // m_LabelIndexConstituentOf
            // 
            this.m_LabelIndexConstituentOf.AutoSize = true;
            this.m_LabelIndexConstituentOf.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelIndexConstituentOf.Location = new System.Drawing.Point(3, 307);
            this.m_LabelIndexConstituentOf.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.m_LabelIndexConstituentOf.Name = "m_LabelIndexConstituentOf";
            this.m_LabelIndexConstituentOf.Size = new System.Drawing.Size(124, 13);
            this.m_LabelIndexConstituentOf.TabIndex = 9;
            this.m_LabelIndexConstituentOf.Text = "Index Constituent Of";
            // 
            // m_LabelFaceValue
            // 
            this.m_LabelFaceValue.AutoSize = true;
            this.m_LabelFaceValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelFaceValue.Location = new System.Drawing.Point(3, 334);
            this.m_LabelFaceValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.m_LabelFaceValue.Name = "m_LabelFaceValue";
            this.m_LabelFaceValue.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.m_LabelFaceValue.Size = new System.Drawing.Size(140, 13);
            this.m_LabelFaceValue.TabIndex = 10;
            this.m_LabelFaceValue.Text = "Face Value(Unit Rs.INR)";
            // 
            // m_LabelMarketLot
            // 
            this.m_LabelMarketLot.AutoSize = true;
            this.m_LabelMarketLot.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelMarketLot.Location = new System.Drawing.Point(3, 357);
            this.m_LabelMarketLot.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.m_LabelMarketLot.Name = "m_LabelMarketLot";
            this.m_LabelMarketLot.Size = new System.Drawing.Size(69, 13);
            this.m_LabelMarketLot.TabIndex = 11;
            this.m_LabelMarketLot.Text = "Market Lot";
            // 
            // m_LabelISIN
            // 
            this.m_LabelISIN.AutoSize = true;
            this.m_LabelISIN.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelISIN.Location = new System.Drawing.Point(3, 381);
            this.m_LabelISIN.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.m_LabelISIN.Name = "m_LabelISIN";
            this.m_LabelISIN.Size = new System.Drawing.Size(31, 13);
            this.m_LabelISIN.TabIndex = 12;
            this.m_LabelISIN.Text = "ISIN";
            // 
            // m_LabelRegistrarDetails
            // 
            this.m_LabelRegistrarDetails.AutoSize = true;
            this.m_LabelRegistrarDetails.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelRegistrarDetails.Location = new System.Drawing.Point(3, 404);
            this.m_LabelRegistrarDetails.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.m_LabelRegistrarDetails.Name = "m_LabelRegistrarDetails";
            this.m_LabelRegistrarDetails.Size = new System.Drawing.Size(102, 13);
            this.m_LabelRegistrarDetails.TabIndex = 13;
            this.m_LabelRegistrarDetails.Text = "Registrar Details";
            // 
            // m_LabelChairmanValue
            // 
            this.m_LabelChairmanValue.AutoSize = true;
            this.m_LabelChairmanValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelChairmanValue.Location = new System.Drawing.Point(149, 27);
            this.m_LabelChairmanValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.m_LabelChairmanValue.Name = "m_LabelChairmanValue";
            this.m_LabelChairmanValue.Size = new System.Drawing.Size(0, 13);
            this.m_LabelChairmanValue.TabIndex = 1;
            // 
            // m_LabelCompanySecretaryValue
            // 
            this.m_LabelCompanySecretaryValue.AutoSize = true;
            this.m_LabelCompanySecretaryValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelCompanySecretaryValue.Location = new System.Drawing.Point(149, 53);
            this.m_LabelCompanySecretaryValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.m_LabelCompanySecretaryValue.Name = "m_LabelCompanySecretaryValue";
            this.m_LabelCompanySecretaryValue.Size = new System.Drawing.Size(0, 13);
            this.m_LabelCompanySecretaryValue.TabIndex = 2;
            // 
            // m_LabelBSECodeValue
            // 
            this.m_LabelBSECodeValue.AutoSize = true;
            this.m_LabelBSECodeValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelBSECodeValue.Location = new System.Drawing.Point(149, 227);
            this.m_LabelBSECodeValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.m_LabelBSECodeValue.Name = "m_LabelBSECodeValue";
            this.m_LabelBSECodeValue.Size = new System.Drawing.Size(0, 13);
            this.m_LabelBSECodeValue.TabIndex = 6;
            // 
            // m_LabelNSESymbolValue
            // 
            this.m_LabelNSESymbolValue.AutoSize = true;
            this.m_LabelNSESymbolValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelNSESymbolValue.Location = new System.Drawing.Point(149, 252);
            this.m_LabelNSESymbolValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.m_LabelNSESymbolValue.Name = "m_LabelNSESymbolValue";
            this.m_LabelNSESymbolValue.Size = new System.Drawing.Size(0, 13);
            this.m_LabelNSESymbolValue.TabIndex = 7;
            // 
            // m_LabelBSEGroupValue
            // 
            this.m_LabelBSEGroupValue.AutoSize = true;
            this.m_LabelBSEGroupValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelBSEGroupValue.Location = new System.Drawing.Point(149, 279);
            this.m_LabelBSEGroupValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.m_LabelBSEGroupValue.Name = "m_LabelBSEGroupValue";
            this.m_LabelBSEGroupValue.Size = new System.Drawing.Size(0, 13);
            this.m_LabelBSEGroupValue.TabIndex = 8;
            // 
            // m_LabelFaceValueValue
            // 
            this.m_LabelFaceValueValue.AutoSize = true;
            this.m_LabelFaceValueValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelFaceValueValue.Location = new System.Drawing.Point(149, 334);
            this.m_LabelFaceValueValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.m_LabelFaceValueValue.Name = "m_LabelFaceValueValue";
            this.m_LabelFaceValueValue.Size = new System.Drawing.Size(0, 13);
            this.m_LabelFaceValueValue.TabIndex = 10;
            // 
            // m_LabelMarketLotValue
            // 
            this.m_LabelMarketLotValue.AutoSize = true;
            this.m_LabelMarketLotValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelMarketLotValue.Location = new System.Drawing.Point(149, 357);
            this.m_LabelMarketLotValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.m_LabelMarketLotValue.Name = "m_LabelMarketLotValue";
            this.m_LabelMarketLotValue.Size = new System.Drawing.Size(0, 13);
            this.m_LabelMarketLotValue.TabIndex = 11;
            // 
            // m_LabelISINValue
            // 
            this.m_LabelISINValue.AutoSize = true;
            this.m_LabelISINValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelISINValue.Location = new System.Drawing.Point(149, 381);
            this.m_LabelISINValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.m_LabelISINValue.Name = "m_LabelISINValue";
            this.m_LabelISINValue.Size = new System.Drawing.Size(0, 13);
            this.m_LabelISINValue.TabIndex = 12;
            // 
            // m_LabelRegisteredOffice
            // 
            this.m_LabelRegisteredOffice.AutoSize = true;
            this.m_LabelRegisteredOffice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelRegisteredOffice.Location = new System.Drawing.Point(3, 79);
            this.m_LabelRegisteredOffice.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.m_LabelRegisteredOffice.Name = "m_LabelRegisteredOffice";
            this.m_LabelRegisteredOffice.Size = new System.Drawing.Size(104, 13);
            this.m_LabelRegisteredOffice.TabIndex = 3;
            this.m_LabelRegisteredOffice.Text = "Registered Office";
            // 
            // m_RichTextBoxRegisteredOffice
            // 
            this.m_RichTextBoxRegisteredOffice.BackColor = System.Drawing.Color.White;
            this.m_RichTextBoxRegisteredOffice.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_RichTextBoxRegisteredOffice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_RichTextBoxRegisteredOffice.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_RichTextBoxRegisteredOffice.ForeColor = System.Drawing.Color.Black;
            this.m_RichTextBoxRegisteredOffice.Location = new System.Drawing.Point(149, 81);
            this.m_RichTextBoxRegisteredOffice.Margin = new System.Windows.Forms.Padding(2);
            this.m_RichTextBoxRegisteredOffice.Name = "m_RichTextBoxRegisteredOffice";
            this.m_RichTextBoxRegisteredOffice.ReadOnly = true;
            this.m_RichTextBoxRegisteredOffice.Size = new System.Drawing.Size(843, 94);
            this.m_RichTextBoxRegisteredOffice.TabIndex = 19;
            this.m_RichTextBoxRegisteredOffice.Text = "";
            // 
            // m_RichTextBoxIndexConstituentOf
            // 
            this.m_RichTextBoxIndexConstituentOf.BackColor = System.Drawing.Color.White;
            this.m_RichTextBoxIndexConstituentOf.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_RichTextBoxIndexConstituentOf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_RichTextBoxIndexConstituentOf.ForeColor = System.Drawing.Color.Black;
            this.m_RichTextBoxIndexConstituentOf.Location = new System.Drawing.Point(149, 309);
            this.m_RichTextBoxIndexConstituentOf.Margin = new System.Windows.Forms.Padding(2);
            this.m_RichTextBoxIndexConstituentOf.Name = "m_RichTextBoxIndexConstituentOf";
            this.m_RichTextBoxIndexConstituentOf.ReadOnly = true;
            this.m_RichTextBoxIndexConstituentOf.Size = new System.Drawing.Size(843, 22);
            this.m_RichTextBoxIndexConstituentOf.TabIndex = 20;
            this.m_RichTextBoxIndexConstituentOf.Text = "";
            // 
            // m_RichTextBoxAuditors
            // 
            this.m_RichTextBoxAuditors.BackColor = System.Drawing.Color.White;
            this.m_RichTextBoxAuditors.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_RichTextBoxAuditors.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_RichTextBoxAuditors.ForeColor = System.Drawing.Color.Black;
            this.m_RichTextBoxAuditors.Location = new System.Drawing.Point(149, 180);
            this.m_RichTextBoxAuditors.Margin = new System.Windows.Forms.Padding(2);
            this.m_RichTextBoxAuditors.Name = "m_RichTextBoxAuditors";
            this.m_RichTextBoxAuditors.ReadOnly = true;
            this.m_RichTextBoxAuditors.Size = new System.Drawing.Size(843, 18);
            this.m_RichTextBoxAuditors.TabIndex = 21;
            this.m_RichTextBoxAuditors.Text = "";
            // 
            // m_LabelIncorporationYearValue
            // 
            this.m_LabelIncorporationYearValue.AutoSize = true;
            this.m_LabelIncorporationYearValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelIncorporationYearValue.Location = new System.Drawing.Point(149, 1);
            this.m_LabelIncorporationYearValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.m_LabelIncorporationYearValue.Name = "m_LabelIncorporationYearValue";
            this.m_LabelIncorporationYearValue.Size = new System.Drawing.Size(0, 13);
            this.m_LabelIncorporationYearValue.TabIndex = 22;
            // 
            // m_LabelListingValue
            // 
            this.m_LabelListingValue.AutoSize = true;
            this.m_LabelListingValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelListingValue.Location = new System.Drawing.Point(149, 201);
            this.m_LabelListingValue.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.m_LabelListingValue.Name = "m_LabelListingValue";
            this.m_LabelListingValue.Size = new System.Drawing.Size(0, 13);
            this.m_LabelListingValue.TabIndex = 23;
            // 
            // m_RichTextBoxRegistrarDetails
            // 
            this.m_RichTextBoxRegistrarDetails.BackColor = System.Drawing.Color.White;
            this.m_RichTextBoxRegistrarDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.m_RichTextBoxRegistrarDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_RichTextBoxRegistrarDetails.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_RichTextBoxRegistrarDetails.ForeColor = System.Drawing.Color.Black;
            this.m_RichTextBoxRegistrarDetails.Location = new System.Drawing.Point(149, 406);
            this.m_RichTextBoxRegistrarDetails.Margin = new System.Windows.Forms.Padding(2);
            this.m_RichTextBoxRegistrarDetails.Name = "m_RichTextBoxRegistrarDetails";
            this.m_RichTextBoxRegistrarDetails.ReadOnly = true;
            this.m_RichTextBoxRegistrarDetails.Size = new System.Drawing.Size(843, 71);
            this.m_RichTextBoxRegistrarDetails.TabIndex = 18;
            this.m_RichTextBoxRegistrarDetails.Text = "";
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvGridView.Size = new System.Drawing.Size(995, 480);
            this.m_dgvGridView.TabIndex = 12;
            this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
            this.m_dgvGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridView_CellPainting);
            this.m_dgvGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellClick);
            // 
            // m_PanelCorporateInfo
            // 
            this.m_PanelCorporateInfo.Controls.Add(this.m_PanelGridView);
            this.m_PanelCorporateInfo.Controls.Add(this.m_PanelTopContainer);
            this.m_PanelCorporateInfo.Controls.Add(this.m_PanelSearch);
            this.m_PanelCorporateInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelCorporateInfo.Location = new System.Drawing.Point(0, 27);
            this.m_PanelCorporateInfo.Margin = new System.Windows.Forms.Padding(2);
            this.m_PanelCorporateInfo.Name = "m_PanelCorporateInfo";
            this.m_PanelCorporateInfo.Size = new System.Drawing.Size(995, 575);
            this.m_PanelCorporateInfo.TabIndex = 4;
            // 
            // m_PanelTopContainer
            // 
            this.m_PanelTopContainer.Controls.Add(this.m_TabControlCorpInfo);
            this.m_PanelTopContainer.Controls.Add(this.m_PanelHeader);
            this.m_PanelTopContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelTopContainer.Location = new System.Drawing.Point(0, 37);
            this.m_PanelTopContainer.Name = "m_PanelTopContainer";
            this.m_PanelTopContainer.Size = new System.Drawing.Size(995, 58);
            this.m_PanelTopContainer.TabIndex = 12;
            // 
            // m_TabControlCorpInfo
            // 
            this.m_TabControlCorpInfo.Controls.Add(this.m_TabPageCompanyProfile);
            this.m_TabControlCorpInfo.Controls.Add(this.m_TabPageBoardOfDirectors);
            this.m_TabControlCorpInfo.Controls.Add(this.m_TabPageBalanceSheet);
            this.m_TabControlCorpInfo.Controls.Add(this.m_TabPageProfitAndLossAccount);
            this.m_TabControlCorpInfo.Controls.Add(this.m_TabPageWorkingResults);
            this.m_TabControlCorpInfo.Controls.Add(this.m_TabPageShareHoldingPattern);
            this.m_TabControlCorpInfo.Controls.Add(this.m_TabPageRatioAnalysis);
            this.m_TabControlCorpInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_TabControlCorpInfo.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TabControlCorpInfo.Location = new System.Drawing.Point(0, 0);
            this.m_TabControlCorpInfo.Margin = new System.Windows.Forms.Padding(2);
            this.m_TabControlCorpInfo.Name = "m_TabControlCorpInfo";
            this.m_TabControlCorpInfo.SelectedIndex = 0;
            this.m_TabControlCorpInfo.Size = new System.Drawing.Size(995, 29);
            this.m_TabControlCorpInfo.TabIndex = 0;
            this.m_TabControlCorpInfo.MouseClick += new System.Windows.Forms.MouseEventHandler(this.m_TabControlCorpInfo_MouseClick);
            this.m_TabControlCorpInfo.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TabControlCorpInfo_MouseDown);
            this.m_TabControlCorpInfo.SelectedIndexChanged += new System.EventHandler(this.m_TabControlCorpInfo_SelectedIndexChanged);
            // 
            // m_TabPageCompanyProfile
            // 
            this.m_TabPageCompanyProfile.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TabPageCompanyProfile.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageCompanyProfile.Margin = new System.Windows.Forms.Padding(2);
            this.m_TabPageCompanyProfile.Name = "m_TabPageCompanyProfile";
            this.m_TabPageCompanyProfile.Padding = new System.Windows.Forms.Padding(2);
            this.m_TabPageCompanyProfile.Size = new System.Drawing.Size(987, 3);
            this.m_TabPageCompanyProfile.TabIndex = 0;
            this.m_TabPageCompanyProfile.Text = "Company Profile";
            this.m_TabPageCompanyProfile.UseVisualStyleBackColor = true;
            // 
            // m_TabPageBoardOfDirectors
            // 
            this.m_TabPageBoardOfDirectors.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageBoardOfDirectors.Margin = new System.Windows.Forms.Padding(2);
            this.m_TabPageBoardOfDirectors.Name = "m_TabPageBoardOfDirectors";
            this.m_TabPageBoardOfDirectors.Padding = new System.Windows.Forms.Padding(2);
            this.m_TabPageBoardOfDirectors.Size = new System.Drawing.Size(987, 3);
            this.m_TabPageBoardOfDirectors.TabIndex = 2;
            this.m_TabPageBoardOfDirectors.Text = "Board Of Directors";
            this.m_TabPageBoardOfDirectors.UseVisualStyleBackColor = true;
            // 
            // m_TabPageBalanceSheet
            // 
            this.m_TabPageBalanceSheet.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageBalanceSheet.Margin = new System.Windows.Forms.Padding(2);
            this.m_TabPageBalanceSheet.Name = "m_TabPageBalanceSheet";
            this.m_TabPageBalanceSheet.Padding = new System.Windows.Forms.Padding(2);
            this.m_TabPageBalanceSheet.Size = new System.Drawing.Size(987, 3);
            this.m_TabPageBalanceSheet.TabIndex = 3;
            this.m_TabPageBalanceSheet.Text = "Balance Sheet";
            this.m_TabPageBalanceSheet.UseVisualStyleBackColor = true;
            // 
            // m_TabPageProfitAndLossAccount
            // 
            this.m_TabPageProfitAndLossAccount.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageProfitAndLossAccount.Margin = new System.Windows.Forms.Padding(2);
            this.m_TabPageProfitAndLossAccount.Name = "m_TabPageProfitAndLossAccount";
            this.m_TabPageProfitAndLossAccount.Padding = new System.Windows.Forms.Padding(2);
            this.m_TabPageProfitAndLossAccount.Size = new System.Drawing.Size(987, 3);
            this.m_TabPageProfitAndLossAccount.TabIndex = 4;
            this.m_TabPageProfitAndLossAccount.Text = "Profit & Loss Account";
            this.m_TabPageProfitAndLossAccount.UseVisualStyleBackColor = true;
            // 
            // m_TabPageWorkingResults
            // 
            this.m_TabPageWorkingResults.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageWorkingResults.Margin = new System.Windows.Forms.Padding(2);
            this.m_TabPageWorkingResults.Name = "m_TabPageWorkingResults";
            this.m_TabPageWorkingResults.Padding = new System.Windows.Forms.Padding(2);
            this.m_TabPageWorkingResults.Size = new System.Drawing.Size(987, 3);
            this.m_TabPageWorkingResults.TabIndex = 5;
            this.m_TabPageWorkingResults.Text = "Working Results";
            this.m_TabPageWorkingResults.UseVisualStyleBackColor = true;
            // 
            // m_TabPageShareHoldingPattern
            // 
            this.m_TabPageShareHoldingPattern.BackColor = System.Drawing.Color.Black;
            this.m_TabPageShareHoldingPattern.ForeColor = System.Drawing.Color.White;
            this.m_TabPageShareHoldingPattern.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageShareHoldingPattern.Margin = new System.Windows.Forms.Padding(2);
            this.m_TabPageShareHoldingPattern.Name = "m_TabPageShareHoldingPattern";
            this.m_TabPageShareHoldingPattern.Padding = new System.Windows.Forms.Padding(2);
            this.m_TabPageShareHoldingPattern.Size = new System.Drawing.Size(987, 3);
            this.m_TabPageShareHoldingPattern.TabIndex = 6;
            this.m_TabPageShareHoldingPattern.Text = "Share Holding Pattern";
            this.m_TabPageShareHoldingPattern.UseVisualStyleBackColor = true;
            // 
            // m_TabPageRatioAnalysis
            // 
            this.m_TabPageRatioAnalysis.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageRatioAnalysis.Name = "m_TabPageRatioAnalysis";
            this.m_TabPageRatioAnalysis.Size = new System.Drawing.Size(987, 3);
            this.m_TabPageRatioAnalysis.TabIndex = 7;
            this.m_TabPageRatioAnalysis.Text = "Key Financial Ratios";
            this.m_TabPageRatioAnalysis.UseVisualStyleBackColor = true;
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_LabelWorkingResultsQuterFull);
            this.m_PanelHeader.Controls.Add(this.m_TPcomboBoxShareHoldingViewHistory);
            this.m_PanelHeader.Controls.Add(this.m_LabelShareHoldingViewHistory);
            this.m_PanelHeader.Controls.Add(this.m_btnApply);
            this.m_PanelHeader.Controls.Add(this.m_TPcomboBoxViewHistory);
            this.m_PanelHeader.Controls.Add(this.m_LabelUnitsInValue);
            this.m_PanelHeader.Controls.Add(this.m_LabelUnitsInText);
            this.m_PanelHeader.Controls.Add(this.m_TPcomboBoxUnitsIn);
            this.m_PanelHeader.Controls.Add(this.m_LabelUnitsIn);
            this.m_PanelHeader.Controls.Add(this.m_LabelDecimalUpto);
            this.m_PanelHeader.Controls.Add(this.m_TPcomboBoxDecimalUpto);
            this.m_PanelHeader.Location = new System.Drawing.Point(2, 30);
            this.m_PanelHeader.Margin = new System.Windows.Forms.Padding(2);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(995, 25);
            this.m_PanelHeader.TabIndex = 11;
            // 
            // m_LabelWorkingResultsQuterFull
            // 
            this.m_LabelWorkingResultsQuterFull.AutoSize = true;
            this.m_LabelWorkingResultsQuterFull.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelWorkingResultsQuterFull.ForeColor = System.Drawing.Color.Maroon;
            this.m_LabelWorkingResultsQuterFull.Location = new System.Drawing.Point(710, 6);
            this.m_LabelWorkingResultsQuterFull.Name = "m_LabelWorkingResultsQuterFull";
            this.m_LabelWorkingResultsQuterFull.Size = new System.Drawing.Size(0, 13);
            this.m_LabelWorkingResultsQuterFull.TabIndex = 16;
            // 
            // m_TPcomboBoxShareHoldingViewHistory
            // 
            this.m_TPcomboBoxShareHoldingViewHistory.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPcomboBoxShareHoldingViewHistory.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPcomboBoxShareHoldingViewHistory.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPcomboBoxShareHoldingViewHistory.FormatString = "G";
            this.m_TPcomboBoxShareHoldingViewHistory.FormattingEnabled = true;
            this.m_TPcomboBoxShareHoldingViewHistory.Location = new System.Drawing.Point(75, 0);
            this.m_TPcomboBoxShareHoldingViewHistory.Name = "m_TPcomboBoxShareHoldingViewHistory";
            this.m_TPcomboBoxShareHoldingViewHistory.Size = new System.Drawing.Size(148, 21);
            this.m_TPcomboBoxShareHoldingViewHistory.TabIndex = 15;
            this.m_TPcomboBoxShareHoldingViewHistory.Visible = false;
            this.m_TPcomboBoxShareHoldingViewHistory.SelectedIndexChanged += new System.EventHandler(this.m_TPcomboBoxShareHoldingViewHistory_SelectedIndexChanged);
            // 
            // m_LabelShareHoldingViewHistory
            // 
            this.m_LabelShareHoldingViewHistory.AutoSize = true;
            this.m_LabelShareHoldingViewHistory.Location = new System.Drawing.Point(8, 4);
            this.m_LabelShareHoldingViewHistory.Name = "m_LabelShareHoldingViewHistory";
            this.m_LabelShareHoldingViewHistory.Size = new System.Drawing.Size(63, 13);
            this.m_LabelShareHoldingViewHistory.TabIndex = 14;
            this.m_LabelShareHoldingViewHistory.Text = "ViewHistory";
            this.m_LabelShareHoldingViewHistory.Visible = false;
            // 
            // m_btnApply
            // 
            this.m_btnApply.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_btnApply.Location = new System.Drawing.Point(435, 2);
            this.m_btnApply.Name = "m_btnApply";
            this.m_btnApply.Size = new System.Drawing.Size(75, 20);
            this.m_btnApply.TabIndex = 13;
            this.m_btnApply.Text = "Apply";
            this.m_btnApply.UseVisualStyleBackColor = false;
            this.m_btnApply.Visible = false;
            this.m_btnApply.Click += new System.EventHandler(this.m_btnApply_Click);
            // 
            // m_TPcomboBoxViewHistory
            // 
            this.m_TPcomboBoxViewHistory.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_TPcomboBoxViewHistory.FormattingEnabled = true;
            this.m_TPcomboBoxViewHistory.Location = new System.Drawing.Point(292, 1);
            this.m_TPcomboBoxViewHistory.Name = "m_TPcomboBoxViewHistory";
            this.m_TPcomboBoxViewHistory.Size = new System.Drawing.Size(125, 22);
            this.m_TPcomboBoxViewHistory.TabIndex = 12;
            this.m_TPcomboBoxViewHistory.MaxDropDownItems = 20;
            m_TPcomboBoxViewHistory.DisplayMember = "Name";
            this.m_TPcomboBoxViewHistory.Text = "Select Options";
            this.m_TPcomboBoxViewHistory.SelectedIndexChanged += new System.EventHandler(this.m_TPcomboBoxViewHistory_SelectedIndexChanged);
            this.m_TPcomboBoxViewHistory.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.m_TPcomboBoxViewHistory_CheckStateChanged);
            // 
            // m_LabelUnitsInValue
            // 
            this.m_LabelUnitsInValue.AutoSize = true;
            this.m_LabelUnitsInValue.Location = new System.Drawing.Point(482, 4);
            this.m_LabelUnitsInValue.Name = "m_LabelUnitsInValue";
            this.m_LabelUnitsInValue.Size = new System.Drawing.Size(0, 13);
            this.m_LabelUnitsInValue.TabIndex = 11;
            this.m_LabelUnitsInValue.Visible = false;
            // 
            // m_LabelUnitsInText
            // 
            this.m_LabelUnitsInText.AutoSize = true;
            this.m_LabelUnitsInText.Location = new System.Drawing.Point(432, 4);
            this.m_LabelUnitsInText.Name = "m_LabelUnitsInText";
            this.m_LabelUnitsInText.Size = new System.Drawing.Size(51, 13);
            this.m_LabelUnitsInText.TabIndex = 10;
            this.m_LabelUnitsInText.Text = "Units In :";
            this.m_LabelUnitsInText.Visible = false;
            // 
            // m_TPcomboBoxUnitsIn
            // 
            this.m_TPcomboBoxUnitsIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPcomboBoxUnitsIn.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPcomboBoxUnitsIn.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPcomboBoxUnitsIn.FormattingEnabled = true;
            this.m_TPcomboBoxUnitsIn.Location = new System.Drawing.Point(199, 1);
            this.m_TPcomboBoxUnitsIn.Margin = new System.Windows.Forms.Padding(2);
            this.m_TPcomboBoxUnitsIn.Name = "m_TPcomboBoxUnitsIn";
            this.m_TPcomboBoxUnitsIn.Size = new System.Drawing.Size(80, 21);
            this.m_TPcomboBoxUnitsIn.TabIndex = 3;
            this.m_TPcomboBoxUnitsIn.SelectedIndexChanged += new System.EventHandler(this.m_TPcomboBoxUnitsIn_SelectedIndexChanged);
            // 
            // m_LabelUnitsIn
            // 
            this.m_LabelUnitsIn.AutoSize = true;
            this.m_LabelUnitsIn.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelUnitsIn.Location = new System.Drawing.Point(156, 4);
            this.m_LabelUnitsIn.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.m_LabelUnitsIn.Name = "m_LabelUnitsIn";
            this.m_LabelUnitsIn.Size = new System.Drawing.Size(44, 13);
            this.m_LabelUnitsIn.TabIndex = 2;
            this.m_LabelUnitsIn.Text = "Units In";
            // 
            // m_LabelDecimalUpto
            // 
            this.m_LabelDecimalUpto.AutoSize = true;
            this.m_LabelDecimalUpto.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelDecimalUpto.Location = new System.Drawing.Point(5, 4);
            this.m_LabelDecimalUpto.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.m_LabelDecimalUpto.Name = "m_LabelDecimalUpto";
            this.m_LabelDecimalUpto.Size = new System.Drawing.Size(74, 13);
            this.m_LabelDecimalUpto.TabIndex = 1;
            this.m_LabelDecimalUpto.Text = "Decimal UpTo ";
            // 
            // m_TPcomboBoxDecimalUpto
            // 
            this.m_TPcomboBoxDecimalUpto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPcomboBoxDecimalUpto.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPcomboBoxDecimalUpto.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPcomboBoxDecimalUpto.FormattingEnabled = true;
            this.m_TPcomboBoxDecimalUpto.Location = new System.Drawing.Point(80, 1);
            this.m_TPcomboBoxDecimalUpto.Margin = new System.Windows.Forms.Padding(2);
            this.m_TPcomboBoxDecimalUpto.Name = "m_TPcomboBoxDecimalUpto";
            this.m_TPcomboBoxDecimalUpto.Size = new System.Drawing.Size(74, 21);
            this.m_TPcomboBoxDecimalUpto.TabIndex = 0;
            this.m_TPcomboBoxDecimalUpto.SelectedIndexChanged += new System.EventHandler(this.m_TPcomboBoxDecimalUpto_SelectedIndexChanged);
            // 
            // m_PanelSHPFootNotes
            // 
            this.m_PanelSHPFootNotes.BackColor = System.Drawing.Color.Black;
            this.m_PanelSHPFootNotes.Controls.Add(this.m_LabelShareHoldingFootNotes);
            this.m_PanelSHPFootNotes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelSHPFootNotes.ForeColor = System.Drawing.Color.White;
            this.m_PanelSHPFootNotes.Location = new System.Drawing.Point(0, 572);
            this.m_PanelSHPFootNotes.MaximumSize = new System.Drawing.Size(995, 70);
            this.m_PanelSHPFootNotes.Name = "m_PanelSHPFootNotes";
            this.m_PanelSHPFootNotes.Size = new System.Drawing.Size(995, 30);
            this.m_PanelSHPFootNotes.TabIndex = 0;
            this.m_PanelSHPFootNotes.Visible = false;
            // 
            // m_LabelShareHoldingFootNotes
            // 
            this.m_LabelShareHoldingFootNotes.BackColor = System.Drawing.Color.Black;
            this.m_LabelShareHoldingFootNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_LabelShareHoldingFootNotes.ForeColor = System.Drawing.Color.White;
            this.m_LabelShareHoldingFootNotes.Location = new System.Drawing.Point(0, 0);
            this.m_LabelShareHoldingFootNotes.Name = "m_LabelShareHoldingFootNotes";
            this.m_LabelShareHoldingFootNotes.Size = new System.Drawing.Size(995, 30);
            this.m_LabelShareHoldingFootNotes.TabIndex = 10;
            this.m_LabelShareHoldingFootNotes.Text = "FootNotes :";
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(151, 180);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(150, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(150, 22);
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
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(150, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "ScrollBars";
            // 
            // m_ToolStripMenuItemScrollBarNone
            // 
            this.m_ToolStripMenuItemScrollBarNone.Name = "m_ToolStripMenuItemScrollBarNone";
            this.m_ToolStripMenuItemScrollBarNone.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemScrollBarNone.Text = "None";
            this.m_ToolStripMenuItemScrollBarNone.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarNone_Click);
            // 
            // m_ToolStripMenuItemScrollBarHorizontal
            // 
            this.m_ToolStripMenuItemScrollBarHorizontal.Name = "m_ToolStripMenuItemScrollBarHorizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemScrollBarHorizontal.Text = "Horizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarHorizontal_Click);
            // 
            // m_ToolStripMenuItemScrollBarVertical
            // 
            this.m_ToolStripMenuItemScrollBarVertical.Name = "m_ToolStripMenuItemScrollBarVertical";
            this.m_ToolStripMenuItemScrollBarVertical.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemScrollBarVertical.Text = "Vertical";
            this.m_ToolStripMenuItemScrollBarVertical.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarVertical_Click);
            // 
            // m_ToolStripMenuItemScrollBarBoth
            // 
            this.m_ToolStripMenuItemScrollBarBoth.Name = "m_ToolStripMenuItemScrollBarBoth";
            this.m_ToolStripMenuItemScrollBarBoth.Size = new System.Drawing.Size(124, 22);
            this.m_ToolStripMenuItemScrollBarBoth.Text = "Both";
            this.m_ToolStripMenuItemScrollBarBoth.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarBoth_Click);
            // 
            // m_ToolStripMenuItemVisualSettings
            // 
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(150, 22);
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
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(150, 22);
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
            this.m_ToolStripMenuItemHeader.Visible = false;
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
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(150, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(150, 22);
            this.m_ToolStripMenuItemWindowOption.Text = "Window Option";
            this.m_ToolStripMenuItemWindowOption.Visible = false;
            // 
            // m_ToolStripMenuItemMaximize
            // 
            this.m_ToolStripMenuItemMaximize.Name = "m_ToolStripMenuItemMaximize";
            this.m_ToolStripMenuItemMaximize.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemMaximize.Text = "Maximize";
            this.m_ToolStripMenuItemMaximize.Click += new System.EventHandler(this.m_ToolStripMenuItemMaximize_Click);
            // 
            // m_ToolStripMenuItemRestore
            // 
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemRestore.Text = "Restore";
            this.m_ToolStripMenuItemRestore.Click += new System.EventHandler(this.m_ToolStripMenuItemRestore_Click);
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            this.m_ToolStripMenuItemMinimize.Click += new System.EventHandler(this.m_ToolStripMenuItemMinimize_Click);
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemClose.Text = "Close";
            this.m_ToolStripMenuItemClose.Click += new System.EventHandler(this.m_ToolStripMenuItemClose_Click);
            // 
            // m_ToolStripMenuItemManageObject
            // 
            this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(150, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
            this.m_ToolStripMenuItemManageObject.Visible = false;
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(135, 22);
            this.m_ToolStripMenuItemCopyObject.Text = "Copy Object";
            this.m_ToolStripMenuItemCopyObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCopyObject_Click);
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(135, 22);
            this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
            this.m_ToolStripMenuItemCutObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCutObject_Click);
            // 
            // m_TableLayoutPanelCompanyProfile
            // 
            this.m_TableLayoutPanelCompanyProfile.AutoScroll = true;
            this.m_TableLayoutPanelCompanyProfile.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.m_TableLayoutPanelCompanyProfile.ColumnCount = 2;
            this.m_TableLayoutPanelCompanyProfile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 145F));
            this.m_TableLayoutPanelCompanyProfile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_TableLayoutPanelCompanyProfile.Location = new System.Drawing.Point(0, 0);
            this.m_TableLayoutPanelCompanyProfile.Name = "m_TableLayoutPanelCompanyProfile";
            this.m_TableLayoutPanelCompanyProfile.RowCount = 14;
            this.m_TableLayoutPanelCompanyProfile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelCompanyProfile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelCompanyProfile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelCompanyProfile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelCompanyProfile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelCompanyProfile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelCompanyProfile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelCompanyProfile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelCompanyProfile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelCompanyProfile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelCompanyProfile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelCompanyProfile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelCompanyProfile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelCompanyProfile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_TableLayoutPanelCompanyProfile.Size = new System.Drawing.Size(200, 100);
            this.m_TableLayoutPanelCompanyProfile.TabIndex = 0;
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(995, 27);
            this.m_PanelLabel.TabIndex = 5;
            // 
            // m_TxtBoxLabel
            // 
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(995, 21);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            // 
            // m_SplitterFootNotes
            // 
            this.m_SplitterFootNotes.BackColor = System.Drawing.Color.Gray;
            this.m_SplitterFootNotes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_SplitterFootNotes.Location = new System.Drawing.Point(0, 569);
            this.m_SplitterFootNotes.Name = "m_SplitterFootNotes";
            this.m_SplitterFootNotes.Size = new System.Drawing.Size(995, 3);
            this.m_SplitterFootNotes.TabIndex = 8;
            this.m_SplitterFootNotes.TabStop = false;
            // 
            // CFrmCorporateInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(995, 602);
            this.ContextMenuStrip = this.m_ContextMenuStrip;
            this.Controls.Add(this.m_SplitterFootNotes);
            this.Controls.Add(this.m_PanelSHPFootNotes);
            this.Controls.Add(this.m_LabelMessage);
            this.Controls.Add(this.m_PanelCorporateInfo);
            this.Controls.Add(this.m_PanelLabel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmCorporateInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Corporate Fundamentals";
            this.Load += new System.EventHandler(this.CFrmCorporateInfo_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmCorporateInfo_KeyDown);
            this.m_GrpBoxSearchCtrl.ResumeLayout(false);
            this.m_GrpBoxSearchCtrl.PerformLayout();
            this.m_PanelSearch.ResumeLayout(false);
            this.m_PanelSearch.PerformLayout();
            this.contextMenuStrip2.ResumeLayout(false);
            this.m_PanelGridView.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_PanelCorporateInfo.ResumeLayout(false);
            this.m_PanelTopContainer.ResumeLayout(false);
            this.m_TabControlCorpInfo.ResumeLayout(false);
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_PanelSHPFootNotes.ResumeLayout(false);
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
	
	#endregion Public Class
}
