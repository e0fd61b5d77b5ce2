/*
 * Lets the user pick an insurance company, plan, fund option and date range, then requests a paged
 * historical NAV report and shows the rows in a grid. On load, SetAttributes restores the column
 * and visual profiles, loads four static master tables, fills the company list and sets default
 * dates from a timestamp event. Company and plan choices cascade into the plan and fund option
 * lists by filtering the scrip master. Apply or Enter runs ValidationCheck, resets to page 1 and
 * calls FormAndProcessRequest, which builds a pipe-delimited filter; ProcessWebRequest then binds
 * the first returned table and reads page counts from the second for the paging buttons. The
 * remaining handlers cover zoom, print, export, column and visual profiles, scroll bars and the
 * window-state flags.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Data;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    public partial class CFrmInsuranceHistoricalNAVReport : frmUIBase
    {
        // Members of this window (as the other report windows declare them).
        private bool m_bIsHeaderVisible;

        // Members of this window (as the other report windows declare them).
        private CFrmUIVisualSettings m_objVisualSettings;

        #region TEMPLATE
        #region Variables
        #region Constant String Declaration
        private const string TERMINAL_COMBOBOX_SELECT_ALL = "All";
        /// <summary>
        /// The placeholder is inserted as the first company row and added as the only plan or fund
        /// option item, and ValidationCheck treats this exact text as nothing chosen, so both uses
        /// depend on the same literal.
        /// </summary>
        private const string TERMINAL_SELECT_STRING = "--Select--";
        private const string TERMINAL_COMPANY_SELECTION_MESSAGE = "Please select Insurance Company";
        private const string TERMINAL_PLAN_SELECTION_MESSAGE = "Please select Plan";
        private const string TERMINAL_FUND_OPTION_SELECTION_MESSAGE = "Please select Fund Option";
        private const string TERMINAL_FROMDATE_SELECTION_MESSAGE = "Please select From Date";
        private const string TERMINAL_TODATE_SELECTION_MESSAGE = "Please select To Date";
        private const string TERMINAL_DATE_COMPARE_MESSAGE = "From date should not be greater than To date";
        private const string TERMINAL_FROM_DATE_CURRENT_DATE_COMPARE_MESSAGE = "From date should not be greater than current date";
        private const string TERMINAL_TO_DATE_CURRENT_DATE_COMPARE_MESSAGE = "To date should not be greater than current date";
        /// <summary>
        /// Enforced in ValidationCheck by adding one year to the From date: a To date up to and
        /// including that anniversary passes, one day later fails.
        /// </summary>
        private const string TERMINAL_DATE_COMPARE_MESSAGE_YEAR = "Date range should not exceed 1 year";
        private const string TERMINAL_DATASET_NULL_STRING = "Data not available for selected criteria";
        #endregion
        #region Fields

        /// <summary>
        /// Passed as the source name to every CErrorLog.WriteLog call in this window; GetWindowName
        /// returns the same text as a separate literal, so the two must be kept in step by hand.
        /// </summary>
        public string m_strFormName = "CFrmInsuranceHistoricalNAVReport";
        /// <summary>
        /// The four masters are static, so every open instance of this report shares them; each
        /// SetAttributes call passes them by ref to the CUIFunctions loaders again, and whatever
        /// the latest load leaves in them is what all windows filter against.
        /// </summary>
        public static DataSet m_objDataSetInsuranceScripMaster = new DataSet();
        public static DataSet m_objDataSetInsurerMaster = new DataSet();
        /// <summary>
        /// Keyed by plan code as a string; FillPlanComboBox looks codes up with Convert.ToString,
        /// so a code whose string form is not a key is left out of the plan list.
        /// </summary>
        public static Hashtable m_objHashTableInsurancePlanMaster = new Hashtable();
        /// <summary>
        /// Keyed by fund option code as a string, looked up the same way as plans in
        /// FillFundOptionComboBox.
        /// </summary>
        public static Hashtable m_objHashTableInsuranceFundOptionMaster = new Hashtable();
        /// <summary>
        /// Holds the latest response filled by RaiseBaseEvent: table 0 carries the report rows
        /// bound to the grid, table 1 a single row of paging figures; it is also rebound when the
        /// column profile changes.
        /// </summary>
        DataSet m_objDataSet = new DataSet();
        string m_strLastUpdateTime = "";
        /// <summary>
        /// Set to the calendar pick by the date buttons and cleared each time a button is pressed;
        /// the request itself reads the text boxes, not these fields.
        /// </summary>
        string m_strSelectedFromDate = "";
        string m_strSelectedToDate = "";
        string m_strSelectedCompanyText = "";
        private CFrmUISelectFields m_objFrmUISelectFields;
        /// <summary>
        /// Subscribers fill the timestamp by ref; SetAttributes raises the event once, and the
        /// value is read as seconds after the 1980 start date parsed there.
        /// </summary>
        public delegate void m_objGetTimeStamp(ref int f_nTimeStamp);
        public event m_objGetTimeStamp m_eventGetTimeStamp;

        /// <summary>
        /// One-based page sent with each request; Apply and Enter reset it to 1, and the paging
        /// buttons keep it within 1 to m_nTotalPageCount.
        /// </summary>
        int m_nPageNumber = 1;
        private int m_nSelectedCompanyFTCode;
        /// <summary>
        /// Taken from the second response table; it stays 0 until a response carries paging data,
        /// which keeps Next and Last from doing anything.
        /// </summary>
        private int m_nTotalPageCount;
        /// <summary>
        /// Written only by the timestamp event in SetAttributes, so ValidationCheck compares dates
        /// against the moment the window loaded, not the moment Apply is pressed.
        /// </summary>
        private int m_nTimeStamp;

        /// <summary>
        /// A new calendar dialog is created on every date-button click, shown modally, and its
        /// result is read from CUIFunctions.CalenderDate afterwards.
        /// </summary>
        CFrmCalender m_objFrmCalenderFrom;
        CFrmCalender m_objFrmCalenderTo;

        /// <summary>
        /// Working copy of the grid cell font size in whole points, used only by the two zoom
        /// handlers.
        /// </summary>
        int m_nCurrentFont;
        #endregion
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Owns the context menu strip created in InitializeComponent; Dispose releases it through
        /// this container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.Panel m_PanelGridView;
        /// <summary>
        /// Shows only the columns of the current profile, because UpdateColumnProfileInGridView
        /// turns off automatic column generation before binding.
        /// </summary>
        private System.Windows.Forms.DataGridView m_dgvGridView;
        private System.Windows.Forms.Panel m_panelFooter;
        private System.Windows.Forms.GroupBox groupBox2;
        private FennoRel.CTickerPlantButton m_BtnLastPosition;
        /// <summary>
        /// Read-only text showing the row range of the current page, filled from the paging table
        /// of each response.
        /// </summary>
        private System.Windows.Forms.TextBox m_TxtBoxCounter;
        private FennoRel.CTickerPlantButton m_BtnFirstPosition;
        private FennoRel.CTickerPlantButton m_BtnPrevious;
        private FennoRel.CTickerPlantButton m_BtnNext;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemHeader;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemTitle;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemFloat;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemLabel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRestore;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemCutObject;
        private System.Windows.Forms.GroupBox groupBox1;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxFundOption;
        private FennoRel.CTickerPlantComboBox m_TPComboBoxPlan;
        /// <summary>
        /// Company, plan and fund option combos form a cascade: a selection change in one rebuilds
        /// the list of the next from the scrip master.
        /// </summary>
        private FennoRel.CTickerPlantComboBox m_TPComboBoxCompany;
        private System.Windows.Forms.Label m_labelFund;
        private FennoRel.CTickerPlantButton m_TPBtnToDate;
        /// <summary>
        /// Both date boxes are read-only, so their text comes only from the load-time defaults or
        /// the calendar dialogs.
        /// </summary>
        private FennoRel.CLorvaDexTextBoxCaps m_TPTextBoxToDate;
        private FennoRel.CTickerPlantButton m_TPBtnFromDate;
        private FennoRel.CLorvaDexTextBoxCaps m_TPTextBoxFromDate;
        private System.Windows.Forms.Label m_LabelFrom;
        private System.Windows.Forms.Label m_LabelTo;
        private System.Windows.Forms.Button m_btnApply;
        private System.Windows.Forms.Label m_labelPlan;
        private System.Windows.Forms.Label m_labelCompanyName;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // When disposing, the designer container releases the components registered with it,
            // such as the context menu strip, before the base form is disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a label strip docked on top, then a body holding the filter header, the grid
        /// and a footer of paging buttons. KeyPreview is on so the form's KeyDown sees Escape and
        /// the zoom keys before child controls do. The date boxes are read-only, and the Window
        /// Option and Manage Object menus start hidden. The context menu is built here but attached
        /// to the form only in SetAttributes.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmInsuranceHistoricalNAVReport));
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_dgvGridView = new System.Windows.Forms.DataGridView();
            this.m_panelFooter = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.m_BtnLastPosition = new FennoRel.CTickerPlantButton();
            this.m_TxtBoxCounter = new System.Windows.Forms.TextBox();
            this.m_BtnFirstPosition = new FennoRel.CTickerPlantButton();
            this.m_BtnPrevious = new FennoRel.CTickerPlantButton();
            this.m_BtnNext = new FennoRel.CTickerPlantButton();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.m_TPComboBoxFundOption = new FennoRel.CTickerPlantComboBox();
            this.m_TPComboBoxPlan = new FennoRel.CTickerPlantComboBox();
            this.m_TPComboBoxCompany = new FennoRel.CTickerPlantComboBox();
            this.m_labelFund = new System.Windows.Forms.Label();
            this.m_TPBtnToDate = new FennoRel.CTickerPlantButton();
            this.m_TPTextBoxToDate = new FennoRel.CLorvaDexTextBoxCaps();
            this.m_TPBtnFromDate = new FennoRel.CTickerPlantButton();
            this.m_TPTextBoxFromDate = new FennoRel.CLorvaDexTextBoxCaps();
            this.m_LabelFrom = new System.Windows.Forms.Label();
            this.m_LabelTo = new System.Windows.Forms.Label();
            this.m_btnApply = new System.Windows.Forms.Button();
            this.m_labelPlan = new System.Windows.Forms.Label();
            this.m_labelCompanyName = new System.Windows.Forms.Label();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
            this.m_ContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemSelectField = new System.Windows.Forms.ToolStripMenuItem();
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
            this.m_PanelLabel.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_panelFooter.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(625, 23);
            this.m_PanelLabel.TabIndex = 14;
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
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(625, 27);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelGridView);
            this.m_PanelBody.Controls.Add(this.m_panelFooter);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 23);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(625, 243);
            this.m_PanelBody.TabIndex = 15;
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_dgvGridView);
            this.m_PanelGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelGridView.Location = new System.Drawing.Point(0, 71);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(625, 132);
            this.m_PanelGridView.TabIndex = 14;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(625, 132);
            this.m_dgvGridView.TabIndex = 0;
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // m_panelFooter
            // 
            this.m_panelFooter.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_panelFooter.Controls.Add(this.groupBox2);
            this.m_panelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_panelFooter.Location = new System.Drawing.Point(0, 203);
            this.m_panelFooter.Name = "m_panelFooter";
            this.m_panelFooter.Size = new System.Drawing.Size(625, 40);
            this.m_panelFooter.TabIndex = 13;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.m_BtnLastPosition);
            this.groupBox2.Controls.Add(this.m_TxtBoxCounter);
            this.groupBox2.Controls.Add(this.m_BtnFirstPosition);
            this.groupBox2.Controls.Add(this.m_BtnPrevious);
            this.groupBox2.Controls.Add(this.m_BtnNext);
            this.groupBox2.Location = new System.Drawing.Point(400, -3);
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
            this.m_TxtBoxCounter.Size = new System.Drawing.Size(129, 20);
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
            // m_PanelHeader
            // 
            this.m_PanelHeader.BackColor = System.Drawing.SystemColors.Control;
            this.m_PanelHeader.Controls.Add(this.groupBox1);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(625, 71);
            this.m_PanelHeader.TabIndex = 9;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.m_TPComboBoxFundOption);
            this.groupBox1.Controls.Add(this.m_TPComboBoxPlan);
            this.groupBox1.Controls.Add(this.m_TPComboBoxCompany);
            this.groupBox1.Controls.Add(this.m_labelFund);
            this.groupBox1.Controls.Add(this.m_TPBtnToDate);
            this.groupBox1.Controls.Add(this.m_TPTextBoxToDate);
            this.groupBox1.Controls.Add(this.m_TPBtnFromDate);
            this.groupBox1.Controls.Add(this.m_TPTextBoxFromDate);
            this.groupBox1.Controls.Add(this.m_LabelFrom);
            this.groupBox1.Controls.Add(this.m_LabelTo);
            this.groupBox1.Controls.Add(this.m_btnApply);
            this.groupBox1.Controls.Add(this.m_labelPlan);
            this.groupBox1.Controls.Add(this.m_labelCompanyName);
            this.groupBox1.Location = new System.Drawing.Point(69, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(540, 68);
            this.groupBox1.TabIndex = 84;
            this.groupBox1.TabStop = false;
            // 
            // m_TPComboBoxFundOption
            // 
            this.m_TPComboBoxFundOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxFundOption.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxFundOption.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxFundOption.FormattingEnabled = true;
            this.m_TPComboBoxFundOption.Location = new System.Drawing.Point(75, 40);
            this.m_TPComboBoxFundOption.Name = "m_TPComboBoxFundOption";
            this.m_TPComboBoxFundOption.Size = new System.Drawing.Size(115, 21);
            this.m_TPComboBoxFundOption.TabIndex = 96;
            this.m_TPComboBoxFundOption.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPComboBoxFundOption_KeyDown);
            // 
            // m_TPComboBoxPlan
            // 
            this.m_TPComboBoxPlan.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxPlan.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxPlan.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxPlan.FormattingEnabled = true;
            this.m_TPComboBoxPlan.Location = new System.Drawing.Point(418, 10);
            this.m_TPComboBoxPlan.Name = "m_TPComboBoxPlan";
            this.m_TPComboBoxPlan.Size = new System.Drawing.Size(115, 21);
            this.m_TPComboBoxPlan.TabIndex = 95;
            this.m_TPComboBoxPlan.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxPlan_SelectedIndexChanged);
            this.m_TPComboBoxPlan.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPComboBoxPlan_KeyDown);
            // 
            // m_TPComboBoxCompany
            // 
            this.m_TPComboBoxCompany.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxCompany.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxCompany.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxCompany.FormattingEnabled = true;
            this.m_TPComboBoxCompany.Location = new System.Drawing.Point(61, 10);
            this.m_TPComboBoxCompany.Name = "m_TPComboBoxCompany";
            this.m_TPComboBoxCompany.Size = new System.Drawing.Size(316, 21);
            this.m_TPComboBoxCompany.TabIndex = 94;
            this.m_TPComboBoxCompany.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxCompany_SelectedIndexChanged);
            this.m_TPComboBoxCompany.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPComboBoxCompany_KeyDown);
            // 
            // m_labelFund
            // 
            this.m_labelFund.AutoSize = true;
            this.m_labelFund.Location = new System.Drawing.Point(4, 43);
            this.m_labelFund.Name = "m_labelFund";
            this.m_labelFund.Size = new System.Drawing.Size(71, 13);
            this.m_labelFund.TabIndex = 93;
            this.m_labelFund.Text = "Fund Option :";
            // 
            // m_TPBtnToDate
            // 
            this.m_TPBtnToDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TPBtnToDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPBtnToDate.Image = global::TickerPlant_UI.Properties.Resources.calbtn;
            this.m_TPBtnToDate.Location = new System.Drawing.Point(452, 43);
            this.m_TPBtnToDate.Name = "m_TPBtnToDate";
            this.m_TPBtnToDate.Size = new System.Drawing.Size(17, 17);
            this.m_TPBtnToDate.TabIndex = 89;
            this.m_TPBtnToDate.UseVisualStyleBackColor = true;
            this.m_TPBtnToDate.Click += new System.EventHandler(this.m_TPBtnToDate_Click);
            // 
            // m_TPTextBoxToDate
            // 
            this.m_TPTextBoxToDate.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_TPTextBoxToDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxToDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TPTextBoxToDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxToDate.Location = new System.Drawing.Point(388, 41);
            this.m_TPTextBoxToDate.Name = "m_TPTextBoxToDate";
            this.m_TPTextBoxToDate.ReadOnly = true;
            this.m_TPTextBoxToDate.Size = new System.Drawing.Size(64, 21);
            this.m_TPTextBoxToDate.TabIndex = 90;
            this.m_TPTextBoxToDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxToDate_KeyDown);
            // 
            // m_TPBtnFromDate
            // 
            this.m_TPBtnFromDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TPBtnFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPBtnFromDate.Image = global::TickerPlant_UI.Properties.Resources.calbtn;
            this.m_TPBtnFromDate.Location = new System.Drawing.Point(316, 43);
            this.m_TPBtnFromDate.Name = "m_TPBtnFromDate";
            this.m_TPBtnFromDate.Size = new System.Drawing.Size(17, 17);
            this.m_TPBtnFromDate.TabIndex = 87;
            this.m_TPBtnFromDate.UseVisualStyleBackColor = true;
            this.m_TPBtnFromDate.Click += new System.EventHandler(this.m_TPBtnFromDate_Click);
            // 
            // m_TPTextBoxFromDate
            // 
            this.m_TPTextBoxFromDate.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.m_TPTextBoxFromDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxFromDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TPTextBoxFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxFromDate.Location = new System.Drawing.Point(252, 41);
            this.m_TPTextBoxFromDate.Name = "m_TPTextBoxFromDate";
            this.m_TPTextBoxFromDate.ReadOnly = true;
            this.m_TPTextBoxFromDate.Size = new System.Drawing.Size(64, 21);
            this.m_TPTextBoxFromDate.TabIndex = 88;
            this.m_TPTextBoxFromDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TPTextBoxFromDate_KeyDown);
            // 
            // m_LabelFrom
            // 
            this.m_LabelFrom.AutoSize = true;
            this.m_LabelFrom.Location = new System.Drawing.Point(192, 44);
            this.m_LabelFrom.Name = "m_LabelFrom";
            this.m_LabelFrom.Size = new System.Drawing.Size(59, 13);
            this.m_LabelFrom.TabIndex = 92;
            this.m_LabelFrom.Text = "From Date:";
            // 
            // m_LabelTo
            // 
            this.m_LabelTo.AutoSize = true;
            this.m_LabelTo.Location = new System.Drawing.Point(336, 44);
            this.m_LabelTo.Name = "m_LabelTo";
            this.m_LabelTo.Size = new System.Drawing.Size(49, 13);
            this.m_LabelTo.TabIndex = 91;
            this.m_LabelTo.Text = "To Date:";
            // 
            // m_btnApply
            // 
            this.m_btnApply.Location = new System.Drawing.Point(477, 39);
            this.m_btnApply.Name = "m_btnApply";
            this.m_btnApply.Size = new System.Drawing.Size(56, 23);
            this.m_btnApply.TabIndex = 84;
            this.m_btnApply.Text = "Apply";
            this.m_btnApply.UseVisualStyleBackColor = true;
            this.m_btnApply.Click += new System.EventHandler(this.m_btnApply_Click);
            // 
            // m_labelPlan
            // 
            this.m_labelPlan.AutoSize = true;
            this.m_labelPlan.Location = new System.Drawing.Point(383, 13);
            this.m_labelPlan.Name = "m_labelPlan";
            this.m_labelPlan.Size = new System.Drawing.Size(34, 13);
            this.m_labelPlan.TabIndex = 86;
            this.m_labelPlan.Text = "Plan :";
            // 
            // m_labelCompanyName
            // 
            this.m_labelCompanyName.AutoSize = true;
            this.m_labelCompanyName.Location = new System.Drawing.Point(4, 13);
            this.m_labelCompanyName.Name = "m_labelCompanyName";
            this.m_labelCompanyName.Size = new System.Drawing.Size(57, 13);
            this.m_labelCompanyName.TabIndex = 85;
            this.m_labelCompanyName.Text = "Company :";
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(33, 6);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 17;
            this.m_btnZoomOut.Text = "A-";
            this.m_btnZoomOut.UseVisualStyleBackColor = true;
            this.m_btnZoomOut.Click += new System.EventHandler(this.m_btnZoomOut_Click);
            // 
            // m_btnZoomIn
            // 
            this.m_btnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomIn.Location = new System.Drawing.Point(4, 6);
            this.m_btnZoomIn.Name = "m_btnZoomIn";
            this.m_btnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomIn.TabIndex = 16;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPrint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemSelectField,
            this.m_ToolStripMenuItemScrollBars,
            this.m_ToolStripMenuItemVisualSettings,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripMenuItemExportExcel,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(159, 202);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPrint
            // 
            this.m_ToolStripMenuItemPrint.Name = "m_ToolStripMenuItemPrint";
            this.m_ToolStripMenuItemPrint.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemPrint.Text = "Print";
            this.m_ToolStripMenuItemPrint.Click += new System.EventHandler(this.m_ToolStripMenuItemPrint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_MenuItemSelectFields_Click);
            // 
            // m_ToolStripMenuItemScrollBars
            // 
            this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBarNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarVertical,
            this.m_ToolStripMenuItemScrollBarBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "ScrollBars";
            // 
            // m_ToolStripMenuItemScrollBarNone
            // 
            this.m_ToolStripMenuItemScrollBarNone.Name = "m_ToolStripMenuItemScrollBarNone";
            this.m_ToolStripMenuItemScrollBarNone.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarNone.Text = "None";
            this.m_ToolStripMenuItemScrollBarNone.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarNone_Click);
            // 
            // m_ToolStripMenuItemScrollBarHorizontal
            // 
            this.m_ToolStripMenuItemScrollBarHorizontal.Name = "m_ToolStripMenuItemScrollBarHorizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarHorizontal.Text = "Horizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarHorizontal_Click);
            // 
            // m_ToolStripMenuItemScrollBarVertical
            // 
            this.m_ToolStripMenuItemScrollBarVertical.Name = "m_ToolStripMenuItemScrollBarVertical";
            this.m_ToolStripMenuItemScrollBarVertical.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarVertical.Text = "Vertical";
            this.m_ToolStripMenuItemScrollBarVertical.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarVertical_Click);
            // 
            // m_ToolStripMenuItemScrollBarBoth
            // 
            this.m_ToolStripMenuItemScrollBarBoth.Name = "m_ToolStripMenuItemScrollBarBoth";
            this.m_ToolStripMenuItemScrollBarBoth.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarBoth.Text = "Both";
            this.m_ToolStripMenuItemScrollBarBoth.Click += new System.EventHandler(this.m_ToolStripMenuItemScrollBarBoth_Click);
            // 
            // m_ToolStripMenuItemVisualSettings
            // 
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(158, 22);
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
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            // 
            // m_ToolStripMenuItemHeader
            // 
            this.m_ToolStripMenuItemHeader.Checked = true;
            this.m_ToolStripMenuItemHeader.CheckOnClick = true;
            this.m_ToolStripMenuItemHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemHeader.Name = "m_ToolStripMenuItemHeader";
            this.m_ToolStripMenuItemHeader.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemHeader.Text = "Header";
            this.m_ToolStripMenuItemHeader.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemHeader_CheckedChanged);
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemTitle.Text = TERMINAL_COLUMN_DISPLAY_NAME_TITLE;
            this.m_ToolStripMenuItemTitle.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemTitle_CheckedChanged);
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            this.m_ToolStripMenuItemFloat.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemFloat_CheckedChanged);
            // 
            // m_ToolStripMenuItemLabel
            // 
            this.m_ToolStripMenuItemLabel.Checked = true;
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            this.m_ToolStripMenuItemLabel.CheckedChanged += new System.EventHandler(this.m_ToolStripMenuItemLabel_CheckedChanged);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(158, 22);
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
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemWindowOption.Text = "Window Option";
            this.m_ToolStripMenuItemWindowOption.Visible = false;
            // 
            // m_ToolStripMenuItemMaximize
            // 
            this.m_ToolStripMenuItemMaximize.Name = "m_ToolStripMenuItemMaximize";
            this.m_ToolStripMenuItemMaximize.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemMaximize.Text = "Maximize";
            this.m_ToolStripMenuItemMaximize.Click += new System.EventHandler(this.m_ToolStripMenuItemMaximize_Click);
            // 
            // m_ToolStripMenuItemRestore
            // 
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemRestore.Text = "Restore";
            this.m_ToolStripMenuItemRestore.Click += new System.EventHandler(this.m_ToolStripMenuItemRestore_Click);
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            this.m_ToolStripMenuItemMinimize.Click += new System.EventHandler(this.m_ToolStripMenuItemMinimize_Click);
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemClose.Text = "Close";
            this.m_ToolStripMenuItemClose.Click += new System.EventHandler(this.m_ToolStripMenuItemClose_Click);
            // 
            // m_ToolStripMenuItemManageObject
            // 
            this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(158, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
            this.m_ToolStripMenuItemManageObject.Visible = false;
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemCopyObject.Text = "Copy Object";
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
            // 
            // CFrmInsuranceHistoricalNAVReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(625, 266);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmInsuranceHistoricalNAVReport";
            this.Text = "Insurance-Historical NAV Report";
            this.Load += new System.EventHandler(this.CFrmInsuranceHistoricalNAVReport_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmInsuranceHistoricalNAVReport_KeyDown);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.m_PanelGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_panelFooter.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.m_PanelHeader.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        #region Constructor

        public CFrmInsuranceHistoricalNAVReport()
        {
            // Must run first, because the following lines read the size fields and the grid it
            // sets up.
            InitializeComponent();
            // Replaces the designer's client size with the size held in m_nWidth and m_nHeight.
            this.Size = new Size(this.m_nWidth, this.m_nHeight);
            // Applied before any column profile exists; SetAttributes later clears and rebuilds
            // the grid columns.
            this.SetGridProperties(this.m_dgvGridView, false);
            // Records the grid's top edge as laid out by the designer.
            this.m_nGridViewStartYLocation = this.m_dgvGridView.Location.Y;
            // m_objSavedWindowSize holds the size to restore when the title bar is toggled. It is also refreshed on
            // load and whenever the menu opens.
            m_objSavedWindowSize = Size;
        }
        #endregion
        #region Get & Set Functions
        /// <summary>
        /// This function returns name of Form
        /// </summary>
        /// <returns></returns>
        public string GetWindowName()
        {
            // Same text as m_strFormName and the designer-set form Name, returned as a literal.
            return "CFrmInsuranceHistoricalNAVReport";
        }
        #endregion    
        #region UI Events
        /// <summary>
        /// Call window based on parameters stored in database.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CFrmInsuranceHistoricalNAVReport_Load(object sender, EventArgs e)
        {
            // A failure while loading profiles or masters is logged here rather than escaping the
            // Load event.
            try
            {
                m_objSavedWindowSize = Size;
                // When CheckWorkSpaceLoad is already set, Load skips SetAttributes; the flag is
                // cleared afterwards so it affects only this one load.
                if (!CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                CheckWorkSpaceLoad = false;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmInsuranceHistoricalNAVReport_Load()", exp.Message, 3);
            }
        }
        /// <summary>
        /// This function is used to set up form variables
        /// </summary>
        public void SetAttributes()
        {
            // Tag holds the report title; the Title menu copies it back into Text, and export,
            // print and preview pass it as the heading.
            this.Tag = "Insurance-Historical NAV Report";
            // A null profile means none was supplied before loading, so it is read from the stored
            // UI settings by form Name; a preset profile instead sets m_bCheckWorkSpaceLoad, which
            // makes the next Restore return to the default size and location.
            if (m_objColumnInfo == null)
            {
                m_objColumnInfo = new CUIColumnInfo();
                ReadWebUISettings(this.Name, ref m_objColumnInfo);
            }
            else
            {
                m_bCheckWorkSpaceLoad = true;
            }
            // Columns exist before any data arrives, so the first response binds straight into the
            // profile columns.
            UpdateColumnProfileInGridView(m_objColumnInfo);
            // Until this runs the form has no context menu.
            this.ContextMenuStrip = this.m_ContextMenuStrip;

            #region Set Header
            // Each assignment that differs from the current check state fires the matching
            // CheckedChanged handler, so these three lines also apply header visibility, the title
            // bar and floating state, not just the check marks.
            this.m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
            this.m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
            this.m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;
            #endregion

            #region Visual Settings
            //If the global workspace structure of visual settings is not null, then it means that the 
            //form structure is to be loaded from the global workspace structure
            if (VisualSettings != null)
            {
                // The workspace copy is applied as it stands; nothing is re-read from stored
                // settings in this branch.
                CVisualSettingStructure s = m_objVisualSettingWorkSpace;
                SetVisualSetting(s);
            }
            //if it is null then form structure is to be set as per the default visual structure loaded on the form
            else
            {
                // Stored visual settings are read by form Name and also become the workspace copy
                // that the label focus handlers and the zoom handlers later read and update.
                m_objVisualSetting = new CVisualSettingStructure();
                ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                m_objVisualSettingWorkSpace = m_objVisualSetting;
                SetVisualSetting(m_objVisualSetting);
            }
            #endregion

            //Get Insurance related Master tables for later use
            CUIFunctions.GetInsuranceScripMasterInfo(ref m_objDataSetInsuranceScripMaster);
            // The insurer master gives company names, the scrip master links each company to its
            // plan and fund option codes, and the two hashtables supply the plan and fund option
            // display names.
            CUIFunctions.GetInsurerMasterInfo(ref m_objDataSetInsurerMaster);
            CUIFunctions.GetInsurancePlanMasterInfo(ref m_objHashTableInsurancePlanMaster);
            CUIFunctions.GetInsuranceFundOptionMasterInfo(ref m_objHashTableInsuranceFundOptionMaster);

            //Fill Company ComboBox
            if (m_objDataSetInsuranceScripMaster != null && m_objDataSetInsuranceScripMaster.Tables.Count > 0 && m_objDataSetInsuranceScripMaster.Tables[0].Rows.Count > 0)
            {
                // The company list is built only when the scrip master has rows, since without it
                // no plan or fund option could be found for any company.
                FillCompanyComboBox();
            }
            // With no subscriber, m_nTimeStamp keeps its earlier value, which is 0 for a new
            // window, so the defaults then fall on the 1980 start date itself.
            if (m_eventGetTimeStamp != null)
            {
                m_eventGetTimeStamp(ref m_nTimeStamp);
            }
            DateTime dt2000 = DateTime.Parse("01/01/1980");
            // The timestamp counts seconds from that start; for example, 86400 lands exactly one
            // day later.
            DateTime dtCurrentDate = dt2000.AddSeconds(m_nTimeStamp);
            // AddMonths clamps to the last valid day, so the 31st of a month whose previous month
            // has 30 days gives the 30th as the default From date.
            DateTime dtCurrentDatePrevMonth = dtCurrentDate.AddMonths(-1);
            // Two-digit day, three-letter month and four-digit year, upper-cased to match the
            // upper-case date boxes; this same text is later sent in the request filter.
            m_TPTextBoxFromDate.Text = dtCurrentDatePrevMonth.ToString("ddMMMyyyy").ToUpper();
            m_TPTextBoxToDate.Text = dtCurrentDate.ToString("ddMMMyyyy").ToUpper();


            // ScrollBars holds the saved choice; SetScrollBars applies it to the grid and ticks
            // the matching menu item.
            SetScrollBars(ScrollBars);
            // Assigning the text fires TextChanged, which writes the same value back into
            // m_strLabel.
            m_TxtBoxLabel.Text = m_strLabel;
            m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;
        }
        private void FillCompanyComboBox()
        {
            try
            {
                DataSet dsCompany = new DataSet();
                if (m_objDataSetInsurerMaster != null && m_objDataSetInsurerMaster.Tables.Count > 0 && m_objDataSetInsurerMaster.Tables[0].Rows.Count > 0)
                {
                    // Sorting through a DataView and copying with ToTable gives an alphabetical
                    // table without reordering the insurer master itself.
                    DataView objDataView = new DataView(m_objDataSetInsurerMaster.Tables[0]);
                    objDataView.Sort = "[CompanyName] Asc";
                    dsCompany.Tables.Add(objDataView.ToTable());

                    // The placeholder row is added after sorting with FTCode -1, so it sits at
                    // index 0 whatever the names are; the bound DefaultView has no sort, so that
                    // position is kept.
                    DataRow drNew = dsCompany.Tables[0].NewRow();
                    drNew[TERMINAL_COLUMN_FTCODE] = -1;
                    drNew["CompanyName"] = TERMINAL_SELECT_STRING;
                    dsCompany.Tables[0].Rows.InsertAt(drNew, 0);

                    // Display and value members are set before DataSource, so the first selection
                    // already exposes the FTCode as SelectedValue.
                    m_TPComboBoxCompany.DisplayMember = "CompanyName";
                    m_TPComboBoxCompany.ValueMember = TERMINAL_COLUMN_FTCODE;
                    // Binding selects the first row, the placeholder, which fires
                    // SelectedIndexChanged and resets the plan list to its own placeholder.
                    m_TPComboBoxCompany.DataSource = dsCompany.Tables[0].DefaultView;
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "FillCompanyComboBox()", exp.Message, 3);
            }
        }

        private void m_TPComboBoxCompany_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The binding must be removed before Items can be edited, since a data-bound combo
                // box does not allow changes to Items.
                m_TPComboBoxPlan.DataSource = null;
                // The placeholder company gives a plan list holding only the placeholder, and that
                // selection in turn resets the fund options through the plan handler.
                if (m_TPComboBoxCompany.Text == TERMINAL_SELECT_STRING)
                {
                    m_TPComboBoxPlan.Items.Clear();
                    m_TPComboBoxPlan.Items.Add(TERMINAL_SELECT_STRING);
                    m_TPComboBoxPlan.SelectedIndex = 0;
                }
                else
                {
                    // For any real company the plan list is rebuilt; if no plan matches, the list
                    // stays empty after the unbinding above.
                    FillPlanComboBox();
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxCompany_SelectedIndexChanged()", exp.Message, 3);
            }
        }
        private void FillPlanComboBox()
        {
            try
            {
                // With an empty plan master the list stays empty, because plan names come only
                // from that hashtable.
                if (m_objHashTableInsurancePlanMaster.Count > 0)
                {
                    DataSet dsPlan = new DataSet();
                    DataTable dtPlan = new DataTable();
                    dtPlan.Columns.Add("PlanCode");
                    dtPlan.Columns.Add("PlanName");
                    ArrayList arrPlanCode = new ArrayList();
                    DataView dvScripMaster = new DataView(m_objDataSetInsuranceScripMaster.Tables[0]);

                    // SelectedValue is the FTCode of the chosen company row.
                    int nSelectedFTCode = Convert.ToInt32(m_TPComboBoxCompany.SelectedValue);

                    // Keeps only the scrip rows of that company; each row names one plan code, and
                    // the same code may appear on many rows.
                    dvScripMaster.RowFilter = "[FTCode] = " + nSelectedFTCode;
                    if (m_objDataSetInsuranceScripMaster.Tables[0].Columns.Contains("PlanCode") && dvScripMaster.Count > 0)
                    {
                        for (int i = 0; i < dvScripMaster.Count; i++)
                        {
                            string strPlanCode = Convert.ToString(dvScripMaster[i]["PlanCode"]);
                            // Codes missing from the plan master are dropped, and arrPlanCode
                            // keeps each code once; for example, rows with codes A, B, A and C,
                            // where C is not in the master, give two entries, A and B.
                            if (m_objHashTableInsurancePlanMaster.ContainsKey(strPlanCode) && !arrPlanCode.Contains(strPlanCode))
                            {

                                object[] objects = new object[] { strPlanCode, m_objHashTableInsurancePlanMaster[strPlanCode] };
                                dtPlan.Rows.Add(objects);
                                arrPlanCode.Add(strPlanCode);
                            }
                        }
                    }

                    dsPlan.Tables.Add(dtPlan);

                    if (dsPlan.Tables[0].Rows.Count > 0)
                    {
                        // The table is replaced by a copy sorted on plan name before binding, the
                        // same way companies are sorted.
                        DataView objDataView = new DataView(dsPlan.Tables[0]);
                        objDataView.Sort = "[PlanName] Asc";
                        dsPlan = new DataSet();
                        dsPlan.Tables.Add(objDataView.ToTable());


                        m_TPComboBoxPlan.DisplayMember = "PlanName";
                        m_TPComboBoxPlan.ValueMember = "PlanCode";
                        // If no plan survives, DataSource stays null and the combo is empty, which
                        // makes ValidationCheck return -1 without a message.
                        m_TPComboBoxPlan.DataSource = dsPlan.Tables[0].DefaultView;
                    }
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "FillPlanComboBox()", exp.Message, 3);
            }
        }
        private void m_TPComboBoxPlan_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Text is empty while the plan binding is being cleared or when the list is empty;
                // skipping then avoids building fund options with no plan chosen.
                if (m_TPComboBoxPlan.Text != "")
                {
                    // Unbound first for the same reason as the plan combo, so Items can be
                    // cleared.
                    m_TPComboBoxFundOption.DataSource = null;
                    if (m_TPComboBoxPlan.Text == TERMINAL_SELECT_STRING)
                    {
                        m_TPComboBoxFundOption.Items.Clear();
                        m_TPComboBoxFundOption.Items.Add(TERMINAL_SELECT_STRING);
                        m_TPComboBoxFundOption.SelectedIndex = 0;
                    }
                    else
                    {
                        FillFundOptionComboBox();
                    }
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxPlan_SelectedIndexChanged()", exp.Message, 3);
            }
        }
        private void FillFundOptionComboBox()
        {
            try
            {
                // With an empty fund option master the list stays empty, because option names come
                // only from that hashtable.
                if (m_objHashTableInsuranceFundOptionMaster.Count > 0)
                {
                    DataSet dsFoundOption = new DataSet();
                    DataTable dtFoundOptions = new DataTable();
                    dtFoundOptions.Columns.Add("FundOptionCode");
                    dtFoundOptions.Columns.Add("FundOptionName");
                    ArrayList arrFoundOptionCode = new ArrayList();
                    DataView dvScripMaster = new DataView(m_objDataSetInsuranceScripMaster.Tables[0]);

                    // Both the company FTCode and the plan code restrict the scrip rows, so only
                    // options offered under that plan by that company appear.
                    int nSelectedFTCode = Convert.ToInt32(m_TPComboBoxCompany.SelectedValue);
                    string strSelectedPlanCode = Convert.ToString(m_TPComboBoxPlan.SelectedValue);

                    // Single quotes are doubled because the plan code sits inside a RowFilter
                    // string literal; a code O'X becomes 'O''X'. Without the doubling, a quote in
                    // the code would break the filter expression and the exception would only be
                    // logged.
                    dvScripMaster.RowFilter = "[FTCode] = " + nSelectedFTCode + " AND [PlanCode] = '" + strSelectedPlanCode.Replace("'", "''") + "'";
                    if (m_objDataSetInsuranceScripMaster.Tables[0].Columns.Contains("FundOptionCode") && dvScripMaster.Count > 0)
                    {
                        for (int i = 0; i < dvScripMaster.Count; i++)
                        {
                            string strFundOptionCode = Convert.ToString(dvScripMaster[i]["FundOptionCode"]);
                            // Same filtering as plans: codes unknown to the fund option master are
                            // skipped, and each known code appears once with its name from that
                            // master.
                            if (m_objHashTableInsuranceFundOptionMaster.ContainsKey(strFundOptionCode) && !arrFoundOptionCode.Contains(strFundOptionCode))
                            {
                                dtFoundOptions.Rows.Add(new object[] { strFundOptionCode, m_objHashTableInsuranceFundOptionMaster[strFundOptionCode] });
                                arrFoundOptionCode.Add(strFundOptionCode);
                            }
                        }
                    }

                    dsFoundOption.Tables.Add(dtFoundOptions);

                    if (dsFoundOption.Tables[0].Rows.Count > 0)
                    {
                        DataView objDataView = new DataView(dsFoundOption.Tables[0]);
                        // Sorted by display name and rebound from a fresh DataSet holding the
                        // sorted copy.
                        objDataView.Sort = "[FundOptionName] Asc";
                        dsFoundOption = new DataSet();
                        dsFoundOption.Tables.Add(objDataView.ToTable());

                        m_TPComboBoxFundOption.DisplayMember = "FundOptionName";
                        m_TPComboBoxFundOption.ValueMember = "FundOptionCode";
                        m_TPComboBoxFundOption.DataSource = dsFoundOption.Tables[0].DefaultView;
                    }
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "FillFundOptionComboBox()", exp.Message, 3);
            }
        }
        /// <summary>
        /// Blanks every cell whose value converts to decimal zero, so zero figures show as empty
        /// cells in the grid and in anything read from it. A cell that cannot be converted, such as
        /// text or DBNull, throws inside the inner try and is left as it is: "0.00" becomes blank,
        /// "ABC" stays. A null cell value converts to 0 and is therefore also set to DBNull.
        /// </summary>
        private void SetZeroToBlank()
        {
            for (int rowCount = 0; rowCount < m_dgvGridView.Rows.Count; rowCount++)
            {
                for (int columnCount = 0; columnCount < m_dgvGridView.Columns.Count; columnCount++)
                {
                    try
                    {
                        if ((Convert.ToDecimal(m_dgvGridView.Rows[rowCount].Cells[columnCount].Value) == Convert.ToDecimal(0)))
                        {
                            m_dgvGridView.Rows[rowCount].Cells[columnCount].Value = DBNull.Value;
                        }
                    }
                    catch (Exception)
                    {


                    }
                }
            }
        }
        /// <summary>
        /// Rebuilds the grid columns from the profile. Only the first m_nNoOfSelectedColumns
        /// attributes become columns, in that order. Names and display names are stored as ASCII
        /// bytes, and the decoded name is both the column name and its DataPropertyName, so a
        /// column fills only if the bound table has a column of exactly that name. Setting widths
        /// can raise ColumnWidthChanged, which writes into m_objColumnInfo by index, and each
        /// caller shown assigns that field first.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            m_dgvGridView.Columns.Clear();
            // Without this, binding a table would also add a column for every response field that
            // is not in the profile.
            m_dgvGridView.AutoGenerateColumns = false;

            for (int nColumnCount = 0; nColumnCount < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nColumnCount++)
            {
                m_dgvGridView.Columns.Add(Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName), Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btDisplayName));
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName)].DataPropertyName = Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName);
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nColumnCount].m_nWidth;
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment;
                m_dgvGridView.Columns[Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nColumnCount].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nColumnCount].m_Alignment;
                // Sorting is turned off for each column, so clicking a header does not reorder the
                // rows of the current page.
                m_dgvGridView.Columns[nColumnCount].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }


        #region Event Handlers

        /// <summary>
        /// This function is called when Menu item Select Fields is clicked
        /// Set Column Profile for visibility of columns in the form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemSelectFields_Click(object sender, System.EventArgs e)
        {
            // The grid's current order and widths are captured into a fresh profile first, so the
            // dialog starts from what the user sees rather than from the profile loaded at
            // startup.
            CUIColumnInfo objColumnInfo = new CUIColumnInfo();
            FillColumnProfile(this.m_dgvGridView, ref objColumnInfo);

            this.m_objColumnInfo = objColumnInfo;
            CUIColumnInfo objColumnInfoDefault = new CUIColumnInfo();
            // The default profile for this form Name is filled here, and the dialog receives both
            // it and the current profile.
            ReturnDefaultProfile(ref objColumnInfoDefault, this.Name);
            m_objFrmUISelectFields = new CFrmUISelectFields(objColumnInfoDefault, this.m_objColumnInfo);
            m_objFrmUISelectFields.m_eventApplySelectFields += new TickerPlant_UI.CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
            // The dialog is modal, so an apply made in it reaches
            // m_objFrmUISelectFields_m_eventApplySelectFields before ShowDialog returns; the
            // dialog is disposed afterwards.
            m_objFrmUISelectFields.ShowDialog();
            m_objFrmUISelectFields.Dispose();
        }

        /// <summary>
        /// This function is called when Menu item Save Column Profile is clicked.
        /// Save Column Profile in workspace file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_MenuItemSaveColumnProfile_Click(object sender, System.EventArgs e)
        {
            // Captures the grid profile the same way as Select Fields, writes it to the XML
            // settings under this form's Name and then shows a confirmation.
            CUIColumnInfo objColumnInfo = new CUIColumnInfo();
            FillColumnProfile(this.m_dgvGridView, ref objColumnInfo);

            this.m_objColumnInfo = objColumnInfo;
            WriteXmlUISettings(this.Name, this.m_objColumnInfo);
            MessageBox.Show(SOLVELIA_COLUMN_PROFILE_SAVE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            // The grid is unbound while its columns are cleared and recreated, then bound again to
            // the last response, so the new column set fills without a new request.
            m_dgvGridView.DataSource = null;
            m_objColumnInfo = f_objColumnInfo;

            UpdateColumnProfileInGridView(m_objColumnInfo);
            if (m_objDataSet.Tables.Count > 0)
            {
                m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                // Rebinding brings the table's values into the new cells, so zeros are blanked
                // again.
                SetZeroToBlank();
            }
        }

        /// <summary>
        /// This function is called when Menu item Export To Excel is clicked
        /// Passes the gridview and form name string for the export to excel functionality
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The breadcrumb is built from the combos and date boxes as they are now, which may
            // differ from the criteria behind the rows on display.
            SetExcelDataForProcess(this.m_dgvGridView, this.Tag.ToString(), " Insurance-Historical NAV Report >> " + m_TPComboBoxCompany.Text + " >> " + m_TPComboBoxPlan.Text + " >> " + m_TPComboBoxFundOption.Text + " >> " + m_LabelFrom.Text + m_TPTextBoxFromDate.Text + " >> " + m_LabelTo.Text + m_TPTextBoxToDate.Text);
        }

        /// <summary>
        /// This function is called when Menu item Visual Settings is clicked.
        /// Calls form for Visual settings of this form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            // The dialog is seeded with a snapshot of the current look from FillSettingStructure;
            // its IntializeNewVisualSettings event runs m_objVisualSettings_SetNewVisualSettings,
            // which closes the dialog itself.
            if (m_dgvGridView != null)
            {
                m_objVisualSettings = new CFrmUIVisualSettings();
                m_objVisualSettings.Owner = this;
                m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                m_objVisualSettings.ShowDialog();
                m_objVisualSettings.Dispose();
            }
        }

        /// <summary>
        /// Applies stored visual settings at load with fallbacks: empty label colors take the
        /// CUIConstants defaults, a missing label font name or zero size gives bold Tahoma 12, and
        /// empty header colors leave the current header colors alone. Unlike
        /// m_objVisualSettings_SetNewVisualSettings, it sets only the grid Font, not the cell or
        /// header fonts.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            #region Set Grid Attributes
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            // The grid background takes the even row color, so the empty area below the last row
            // matches the rows.
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            Font gridFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = gridFont;
            #endregion
            #region Set Label Attributes
            if (!f_objVisualSettings.m_stLblBackColor.IsEmpty)
            {
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            }
            else
            {
                m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            }
            if (!f_objVisualSettings.m_stLblForeColor.IsEmpty)
            {
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            }
            else
            {
                m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            }
            if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
            {
                // The converted values give size 12 and style 1, which is FontStyle.Bold.
                Font objFontLabel = new Font("Tahoma",
                    (Convert.ToSingle("12")),
                    (FontStyle)Convert.ToInt32("1"));
                m_TxtBoxLabel.Font = objFontLabel;
            }
            else
            {
                Font objFontLabel = new Font(f_objVisualSettings.m_strLblFontName,
                    f_objVisualSettings.m_nLblFontSize,
                    f_objVisualSettings.m_nLblFontStyle);
                m_TxtBoxLabel.Font = objFontLabel;
            }
            #endregion
            #region Set Column Heading Attributes
            if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
            {
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                
            }
            if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
            {
                this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

            }
            #endregion
            // The label strip is resized to the text box, so a larger label font is not clipped.
            m_PanelLabel.Height = m_TxtBoxLabel.Height;
        }
        /// <summary>
        /// Takes a snapshot of the live look for the dialog. The font size comes from
        /// DefaultCellStyle, which zoom changes, while the name and style come from the grid Font,
        /// so the dialog shows the zoomed size.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure visualSettings = new CVisualSettingStructure();
            #region Set Grid Attributes
            visualSettings.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
            visualSettings.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
            visualSettings.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
            visualSettings.m_strFontName = m_dgvGridView.Font.Name;
            visualSettings.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
            visualSettings.m_nFontStyle = m_dgvGridView.Font.Style;
            visualSettings.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
            visualSettings.m_stGridColor = m_dgvGridView.GridColor;
            //Column heading colors
            visualSettings.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
            visualSettings.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
            #endregion
            #region Set Label Attributes
            visualSettings.m_stLblBackColor = this.m_TxtBoxLabel.BackColor;
            visualSettings.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
            visualSettings.m_strLblFontName = m_TxtBoxLabel.Font.Name;
            visualSettings.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
            visualSettings.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            #endregion
            return visualSettings;
        }
        /// <summary>
        /// Applies settings chosen in the dialog without fallbacks and puts the font on the grid,
        /// its cells and its headers, so any earlier zoom is replaced. The settings become the
        /// workspace copy used by the label focus and zoom handlers, and f_bSave also stores them
        /// under this form's Name.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            #region Set Grid Attributes
            m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            //Column Heading Attributes
            this.m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            this.m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            //Font attributes
            Font gridFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.Font = gridFont;
            m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            #endregion
            #region Set Header Label Attribites
            m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
            m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
            #endregion
            m_PanelLabel.Height =m_TxtBoxLabel.Height;
            m_objVisualSettingWorkSpace = f_objVisualSettings;
            // Relies on m_objVisualSettings being the open dialog, which holds when this runs from
            // that dialog's event.
            m_objVisualSettings.Close();
            if (f_bSave == true)
            {
                //To save settings in XML
                WriteXMLVisualSettings(this.Name, f_objVisualSettings);
            }
        }

        /// <summary>
        /// Opens Form to set printer parameters and calls function to print Preview.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, System.EventArgs e)
        {
            this.Refresh();
            // Same breadcrumb as export, but with a line break before the dates, giving a two-line
            // filter heading.
            string strFilter = " Insurance-Historical NAV Report >> " + m_TPComboBoxCompany.Text + " >> " + m_TPComboBoxPlan.Text + " >> " + m_TPComboBoxFundOption.Text + "\n" + m_LabelFrom.Text + m_TPTextBoxFromDate.Text + " >> " + m_LabelTo.Text + m_TPTextBoxToDate.Text;

            SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strFilter);
            PrintPreview();
        }
        /// <summary>
        /// Opens Form to set printer parameters and calls function to print data.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemPrint_Click(object sender, System.EventArgs e)
        {
            // Same heading as the preview, then prints at once without a preview.
            string strFilter = " Insurance-Historical NAV Report >> " + m_TPComboBoxCompany.Text + " >> " + m_TPComboBoxPlan.Text + " >> " + m_TPComboBoxFundOption.Text + "\n" + m_LabelFrom.Text + m_TPTextBoxFromDate.Text + " >> " + m_LabelTo.Text + m_TPTextBoxToDate.Text;
            SetPrinterParameters(this.m_dgvGridView, this.Tag.ToString(), strFilter);
            Print();
        }

        private void CFrmInsuranceHistoricalNAVReport_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the window; the zoom checks below still run and do nothing for that
            // key.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            // Plus and minus on both the numeric keypad and the main keyboard count, and only with
            // Ctrl held.
            if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
            {
                m_btnZoomIn_Click(sender, e);
            }
            else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
            {
                m_btnZoomOut_Click(sender, e);
            }
        }

        /// <summary>
        /// ZoomIn Functionality to increase the size of Grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            // Zooming also raises this window above the other child windows.
            this.BringToFront();
            // The size is rounded to a whole point; for example, 8.25 becomes 8, so one zoom in
            // gives 10.
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            // Growth is allowed only from 20 or less, so the largest reachable size is 22.
            if (m_nCurrentFont <= 20)
            {
                m_nCurrentFont += 2;
                // The name and style come from the grid Font while the size is the rounded one;
                // headers get the same font so they stay in scale with the cells.
                m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                // Keeping the workspace copy in step means the zoomed size is carried whenever
                // that copy is reapplied or saved.
                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
        }

        /// <summary>
        /// ZoomOut Functionality to decrease the size of Grid
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {
            this.BringToFront();
            m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
            // Shrinking is allowed only from 10 or more, so the smallest size is 8; a starting
            // 8.25 rounds to 8 and cannot shrink.
            if (m_nCurrentFont >= 10)
            {
                m_nCurrentFont -= 2;
                m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                if (m_objVisualSettingWorkSpace != null)
                {
                    m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                }
            }
        }

        #region Window Control Events
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Export is enabled only when the grid has both rows and columns and
            // CUIFunctions.ExportToExcel allows it.
            if (this.m_dgvGridView.RowCount <= 0 || this.m_dgvGridView.ColumnCount <= 0)
            {
                this.m_ToolStripMenuItemExportExcel.Enabled = false;
            }
            else if (CUIFunctions.ExportToExcel)
            {
                this.m_ToolStripMenuItemExportExcel.Enabled = true;
            }
            else
            {
                this.m_ToolStripMenuItemExportExcel.Enabled = false;
            }

            // Because the size is taken whenever the menu opens, toggling Title from this menu
            // restores the size the window had just before.
            m_objSavedWindowSize = Size;
        }

        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // The column index is used directly as the index into m_objColumnAttr, which holds
            // because UpdateColumnProfileInGridView creates the columns in profile order.
            this.m_objColumnInfo.m_objColumnAttr[e.Column.Index].m_nWidth = e.Column.Width;
        }

        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            // Clicking the header, as with the grid below, raises this window above the other
            // child windows.
            this.BringToFront();
        }

        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            this.BringToFront();
        }

        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            // The grid, the menu ticks and the ScrollBars property change together; ScrollBars is
            // what SetAttributes reads back to apply the choice.
            m_dgvGridView.ScrollBars = f_objScrollBar;
            // All ticks are cleared first, so exactly one is ticked for the four known values and
            // none for any other value.
            foreach (ToolStripMenuItem objItem in this.m_ToolStripMenuItemScrollBars.DropDownItems)
            {
                objItem.Checked = false;
            }
            this.ScrollBars = f_objScrollBar;
            switch (f_objScrollBar)
            {
                case ScrollBars.Both:
                    this.m_ToolStripMenuItemScrollBarBoth.Checked = true;
                    break;
                case ScrollBars.None:
                    this.m_ToolStripMenuItemScrollBarNone.Checked = true;
                    break;
                case ScrollBars.Horizontal:
                    this.m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                    break;
                case ScrollBars.Vertical:
                    this.m_ToolStripMenuItemScrollBarVertical.Checked = true;
                    break;
                default:
                    break;
            }
        }

        private void m_ToolStripMenuItemScrollBars_Click(object sender, EventArgs e)
        {

        }

        private void m_ToolStripMenuItemScrollBarNone_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.None);
        }

        private void m_ToolStripMenuItemScrollBarHorizontal_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Horizontal);
        }

        private void m_ToolStripMenuItemScrollBarVertical_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Vertical);
        }

        private void m_ToolStripMenuItemScrollBarBoth_Click(object sender, EventArgs e)
        {
            SetScrollBars(ScrollBars.Both);
        }
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // Dragging a column to a new position rebuilds the whole profile from the grid, so the
            // new order is kept in m_objColumnInfo.
            CUIColumnInfo objColumnInfo = new CUIColumnInfo();
            FillColumnProfile(this.m_dgvGridView, ref objColumnInfo);

            this.m_objColumnInfo = objColumnInfo;
        }

        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            // Puts back the label colors from the workspace copy after MouseDown switched to menu
            // colors for editing.
            this.m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
            this.m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
        }

        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            // The text box upper-cases input, so the placeholder is compared in upper case;
            // selecting all of it lets typing replace it.
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
            {
                m_TxtBoxLabel.SelectAll();
            }
            this.m_TxtBoxLabel.BackColor = SystemColors.Menu;
            this.m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
        }

        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            // Keeps m_strLabel in step with the heading, so SetAttributes can restore it.
            this.m_strLabel = this.m_TxtBoxLabel.Text;
        }

        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter ends editing by moving focus to the body panel, which fires LostFocus and
            // restores the label colors.
            if (e.KeyData == Keys.Return)
            {
                this.m_PanelBody.Focus();
            }
            else if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
            {
                //Put this to make Enter header here disapper on a Key press
                m_TxtBoxLabel.Text = "";
            }
        }

        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            // The panel's visibility and m_bIsLabelVisible change together; SetAttributes reads
            // the flag back into the menu tick.
            if (this.m_ToolStripMenuItemLabel.Checked)
            {
                this.m_PanelLabel.Visible = true;
                m_bIsLabelVisible = true;
            }
            else
            {
                this.m_PanelLabel.Visible = false;
                this.m_bIsLabelVisible = false;
            }
        }

        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Function to Minimize form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            // With m_bMinimize set and m_bMaximize cleared, a later Restore brings the window back
            // maximized.
            this.WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }
        /// <summary>
        /// Function to Maximize form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            // Clearing m_bMaximize first makes the test below pass on every click, so each click
            // maximizes and clears any minimized state.
            m_bMaximize = false;
            if (!m_bMaximize)
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                }
                m_bMaximize = true;
                Maximise(this);
            }
            else
            {
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }
        /// <summary>
        /// Function to Restore form to last size and position.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            // After a preset profile load, the first Restore returns to the default size and
            // location and clears the flag; later ones follow the maximize and minimize flags.
            if (this.m_bCheckWorkSpaceLoad)
            {
                this.Size = this.m_objDefaultSize;
                this.Location = this.m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                if (!m_bMaximize)
                {
                    //To restore if minimised
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                        m_bMaximize = true;
                        //Maximise Window To Maximum Resolution
                        Maximise(this);
                    }
                }
                else
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                    }
                    // From the maximized state, the saved restore size and location are put back
                    // and the maximize flag cleared.
                    this.Size = m_objRestoreSize;
                    this.Location = m_objLocation;
                    m_bMaximize = false;
                }
            }
        }

        private void m_BtnFirstPosition_Click(object sender, EventArgs e)
        {
            try
            {
                // Paging buttons send a request only when the page actually changes. If the page
                // count is 0, before any result or when none arrives, Last does nothing.
                if (m_nPageNumber != 1)
                {
                    m_nPageNumber = 1;
                    FormAndProcessRequest();
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnFirstPosition_Click()", exp.Message, 3);
            }
        }

        private void m_BtnPrevious_Click(object sender, EventArgs e)
        {
            try
            {
                // Previous stops at page 1. Like every paging button, it sends whatever the filter
                // controls hold now, without running ValidationCheck again.
                if (m_nPageNumber > 1)
                {
                    m_nPageNumber--;
                    FormAndProcessRequest();
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnPrevious_Click()", exp.Message, 3);
            }
        }

        private void m_BtnNext_Click(object sender, EventArgs e)
        {
            try
            {
                // Next moves only while below the page count of the last response; on page 5 of 5
                // it does nothing.
                if (m_nPageNumber < m_nTotalPageCount)
                {
                    m_nPageNumber++;
                    FormAndProcessRequest();
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnNext_Click()", exp.Message, 3);
            }
        }

        private void m_BtnLastPosition_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_nTotalPageCount > 0 && m_nPageNumber != m_nTotalPageCount)
                {
                    m_nPageNumber = m_nTotalPageCount;
                    FormAndProcessRequest();
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnLastPosition_Click()", exp.Message, 3);
            }
        }
        /// <summary>
        /// Function to set/unset Float property of form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_ToolStripMenuItemFloat.Checked)
            {
                // The docked location is kept in m_objLocationBeforeFloat before the window detaches from its MDI
                // parent. Unchecking Float moves the window back there.
                this.m_objLocationBeforeFloat = Location;
                this.MdiParent = null;
                m_bIsFloatWindow = true;
                FloatChildWindow(true);
            }
            else
            {
                this.Location = this.m_objLocationBeforeFloat;
                m_bIsFloatWindow = false;
                FloatChildWindow(false);
            }
        }
        /// <summary>
        ///Function to set/unset Title property of form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_ToolStripMenuItemTitle.Checked)
            {
                this.ControlBox = true;
                this.Text = this.Tag.ToString();
                m_bIsTitileVisible = true;
            }
            else
            {
                this.Text = "";
                this.ControlBox = false;
                m_bIsTitileVisible = false;
            }
            // Showing or hiding the control box changes the outer size, so the size remembered in
            // m_objSavedWindowSize is reapplied.
            this.Size = this.m_objSavedWindowSize;
        }
        /// <summary>
        /// Function to set/unset Header property of form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, EventArgs e)
        {
            if (this.m_ToolStripMenuItemHeader.Checked)
            {
                // The header panel's visibility and the m_bIsHeaderVisible flag change together, so the saved
                // state matches what is shown.
                m_PanelHeader.Visible = true;
                // m_bIsHeaderVisible stores the header visibility, and SetAttributes reads it back into the menu
                // check.
                this.m_bIsHeaderVisible = true;
            }
            else
            {
                m_PanelHeader.Visible = false;
                this.m_bIsHeaderVisible = false;
            }
        }
        #endregion
        #endregion

        #region Send Query
        private void m_TPBtnFromDate_Click(object sender, EventArgs e)
        {
            try
            {
                // Cleared first, so a cancelled pick does not leave an earlier date in the field.
                m_strSelectedFromDate = "";

                if (m_TPTextBoxFromDate.Text == "")
                {
                    m_objFrmCalenderFrom = new CFrmCalender();
                }
                else
                {
                    // Reopens the calendar at the date already in the box; if that text cannot be
                    // converted, the exception is logged and no calendar opens.
                    m_objFrmCalenderFrom = new CFrmCalender(Convert.ToDateTime(m_TPTextBoxFromDate.Text));
                }
                m_objFrmCalenderFrom.Focus();
                m_objFrmCalenderFrom.StartPosition = FormStartPosition.Manual;
                // The calendar is placed beside the button in screen terms by adding the form's
                // and its parent's locations. A floating form has no Parent, so no parent offset is added then.
                m_objFrmCalenderFrom.Location = new Point(this.Location.X + m_TPBtnFromDate.Location.X + (this.Parent != null ? this.Parent.Location.X : 0), this.Location.Y + m_TPBtnFromDate.Location.Y + (this.Parent != null ? this.Parent.Location.Y : 0));
                m_objFrmCalenderFrom.ShowDialog();

                // CUIFunctions.CalenderDate is shared static state read after the modal dialog
                // closes; when it is null the box keeps its text.
                if (CUIFunctions.CalenderDate != null)
                {
                    m_strSelectedFromDate = CUIFunctions.CalenderDate;
                    m_TPTextBoxFromDate.Text = m_strSelectedFromDate;
                    m_TPTextBoxFromDate.Focus();
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPBtnFromDate_Click()", exp.Message, 3);
            }
        }
        private void m_TPBtnToDate_Click(object sender, EventArgs e)
        {
            try
            {
                m_strSelectedToDate = "";
                if (m_TPTextBoxToDate.Text == "")
                {
                    m_objFrmCalenderTo = new CFrmCalender();
                }
                else
                {
                    m_objFrmCalenderTo = new CFrmCalender(Convert.ToDateTime(m_TPTextBoxToDate.Text));
                }
                m_objFrmCalenderTo.Focus();
                m_objFrmCalenderTo.StartPosition = FormStartPosition.Manual;
                // Same screen placement rule as the From calendar, anchored on the To button.
                m_objFrmCalenderTo.Location = new Point(this.Location.X + m_TPBtnToDate.Location.X + (this.Parent != null ? this.Parent.Location.X : 0), this.Location.Y + m_TPBtnToDate.Location.Y + (this.Parent != null ? this.Parent.Location.Y : 0));
                m_objFrmCalenderTo.ShowDialog();
                if (CUIFunctions.CalenderDate != null)
                {
                    m_strSelectedToDate = CUIFunctions.CalenderDate;
                    m_TPTextBoxToDate.Text = m_strSelectedToDate;
                    m_TPTextBoxToDate.Focus();
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPBtnToDate_Click()", exp.Message, 3);
            }
        }
        /// <summary>
        /// Returns 0 when the criteria may be sent and -1 otherwise, showing a message and focusing
        /// the control at fault for each failure. Checks run in order: any empty combo, then
        /// placeholder company, plan and fund option, placeholder dates, dates after the load-time
        /// current date, From after To, and finally a range longer than a year. Any exception, such
        /// as date text that cannot be parsed, is logged and also gives -1.
        /// </summary>
        private Int16 ValidationCheck()
        {
            try
            {
                // An empty combo, for instance when a company has no matching plan, fails without
                // a message.
                if (m_TPComboBoxCompany.Text == "" || m_TPComboBoxPlan.Text == "" || m_TPComboBoxFundOption.Text == "")
                {
                    return -1;
                }
                if (m_TPComboBoxCompany.Text == TERMINAL_SELECT_STRING)
                {
                    MessageBox.Show(TERMINAL_COMPANY_SELECTION_MESSAGE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TPComboBoxCompany.Focus();
                    return -1;
                }
                if (m_TPComboBoxPlan.Text == TERMINAL_SELECT_STRING)
                {
                    MessageBox.Show(TERMINAL_PLAN_SELECTION_MESSAGE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TPComboBoxPlan.Focus();
                    return -1;
                }
                if (m_TPComboBoxFundOption.Text == TERMINAL_SELECT_STRING)
                {
                    MessageBox.Show(TERMINAL_FUND_OPTION_SELECTION_MESSAGE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TPComboBoxFundOption.Focus();
                    return -1;
                }
                if (m_TPTextBoxFromDate.Text == TERMINAL_SELECT_STRING)
                {
                    MessageBox.Show(TERMINAL_FROMDATE_SELECTION_MESSAGE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TPTextBoxFromDate.Focus();
                    return -1;
                }
                if (m_TPTextBoxToDate.Text == TERMINAL_SELECT_STRING)
                {
                    MessageBox.Show(TERMINAL_TODATE_SELECTION_MESSAGE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TPTextBoxToDate.Focus();
                    return -1;
                }
                // The current date is rebuilt from the timestamp taken at load, so a window left
                // open past midnight still checks against its load day.
                DateTime dt2000 = DateTime.Parse("01/01/1980");
                DateTime dtCurrentDate = dt2000.AddSeconds(m_nTimeStamp);
                DateTime dtSelectedFromDate = DateTime.Parse(m_TPTextBoxFromDate.Text.Trim());
                DateTime dtSelectedToDate = DateTime.Parse(m_TPTextBoxToDate.Text.Trim());

                // Only the date parts are compared, so the time of day plays no role.
                if (DateTime.Compare(dtSelectedFromDate.Date, dtCurrentDate.Date) > 0)
                {
                    MessageBox.Show(TERMINAL_FROM_DATE_CURRENT_DATE_COMPARE_MESSAGE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TPTextBoxFromDate.Focus();
                    return -1;
                }
                if (DateTime.Compare(dtSelectedToDate.Date, dtCurrentDate.Date) > 0)
                {
                    MessageBox.Show(TERMINAL_TO_DATE_CURRENT_DATE_COMPARE_MESSAGE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TPTextBoxToDate.Focus();
                    return -1;
                }
                if (DateTime.Compare(dtSelectedFromDate.Date, dtSelectedToDate.Date) > 0)
                {
                    MessageBox.Show(TERMINAL_DATE_COMPARE_MESSAGE, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TPTextBoxFromDate.Focus();
                    return -1;
                }
                // After adding a year, a From date on the 10th gives the 10th a year later: a To
                // date on that day passes, one on the 11th fails. A From date of 29 February gives
                // 28 February of the next year.
                dtSelectedFromDate = dtSelectedFromDate.AddYears(1);

                if (DateTime.Compare(dtSelectedFromDate.Date, dtSelectedToDate.Date) < 0)
                {
                    MessageBox.Show(TERMINAL_DATE_COMPARE_MESSAGE_YEAR, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    m_TPTextBoxFromDate.Focus();
                    return -1;
                }
                return 0;
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "ValidationCheck()", exp.Message, 3);
                return -1;
            }
        }

        private void m_btnApply_Click(object sender, EventArgs e)
        {
            // A valid check resets to page 1, so each new set of criteria starts at the first
            // page.
            if (-1 == ValidationCheck())
            {
                return;
            }
            m_nPageNumber = 1;
            FormAndProcessRequest();
        }

        private void m_TPComboBoxCompany_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in any filter control acts like Apply: validate, reset to page 1, send.
            if (e.KeyCode == Keys.Return)
            {
                if (-1 == ValidationCheck())
                {
                    return;
                }
                m_nPageNumber = 1;
                FormAndProcessRequest();
            }
        }

        private void m_TPComboBoxPlan_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (-1 == ValidationCheck())
                {
                    return;
                }
                m_nPageNumber = 1;
                FormAndProcessRequest();
            }

        }

        private void m_TPComboBoxFundOption_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (-1 == ValidationCheck())
                {
                    return;
                }
                m_nPageNumber = 1;
                FormAndProcessRequest();
            }
        }

        private void m_TPTextBoxFromDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (-1 == ValidationCheck())
                {
                    return;
                }
                m_nPageNumber = 1;
                FormAndProcessRequest();
            }
        }

        private void m_TPTextBoxToDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                if (-1 == ValidationCheck())
                {
                    return;
                }
                m_nPageNumber = 1;
                FormAndProcessRequest();
            }
        }

        /// <summary>
        /// Builds a request for the insurance NAV report from the current controls and page number
        /// and hands it to ProcessWebRequest. Nothing is validated here, so paging can send
        /// criteria that changed since the last Apply.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                string strFilter = "";
                tagInfoFeedRequestStructure InfoFeedRequestStructure = new tagInfoFeedRequestStructure();
                // Segment, instrument type and message code are fixed values from the shared
                // enums; the user id and key are left null.
                InfoFeedRequestStructure.l_nSegmentId = (int)NSEInfoSegmentMapping.INSURANCE;
                InfoFeedRequestStructure.l_nInstrumentType = (int)NSEInfoInstrumentMapping.INSTID_FUTIDX;
                InfoFeedRequestStructure.l_btUserId = null;
                InfoFeedRequestStructure.l_btUserKey = null;
                InfoFeedRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_INSURANCE_NAV_REPORT);

                // The filter is a list of numeric-tag=value pairs separated by pipes and closed
                // with a pipe, built as |1129= 2|1132=FTCode|1142=plan|1143=fund
                // option|1127=from|1128=to|1133=page|; the first pair keeps the space after its
                // equals sign exactly as written.
                strFilter = '|'.ToString() + 1129 + "= 2";
                // The placeholder company would give -1 here; ValidationCheck keeps it out on
                // Apply and Enter.
                strFilter = strFilter + '|'.ToString() + 1132 + "=" + Convert.ToInt32(this.m_TPComboBoxCompany.SelectedValue);
                strFilter = strFilter + '|'.ToString() + 1142 + "=" + Convert.ToString(this.m_TPComboBoxPlan.SelectedValue);
                strFilter = strFilter + '|'.ToString() + 1143 + "=" + Convert.ToString(this.m_TPComboBoxFundOption.SelectedValue);
                // The dates are sent exactly as shown in the boxes, in the day, month name, year
                // form.
                strFilter = strFilter + '|'.ToString() + 1127 + "=" + Convert.ToString(this.m_TPTextBoxFromDate.Text);
                strFilter = strFilter + '|'.ToString() + 1128 + "=" + Convert.ToString(this.m_TPTextBoxToDate.Text);
                strFilter = strFilter + '|'.ToString() + 1133 + "=" + m_nPageNumber;
                strFilter = strFilter + '|'.ToString();
                // ASCII encoding turns any non-ASCII character in a plan or fund option code into
                // a question mark.
                InfoFeedRequestStructure.l_btFilterCriteria = Encoding.ASCII.GetBytes(strFilter);

                ProcessWebRequest(this, InfoFeedRequestStructure);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", exp.Message, 3);
            }
        }
        private void ProcessWebRequest(Object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // RaiseBaseEvent fills m_objDataSet by ref with the response; the grid and counter
                // are then cleared before the new result is shown.
                RaiseBaseEvent(f_objWindow, f_stInfoFeedRequestStructure, ref m_objDataSet);
                m_dgvGridView.DataSource = null;
                m_TxtBoxCounter.Text = "";
                if (m_objDataSet != null && m_objDataSet.Tables.Count > 0)
                {
                    if (m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        // Binding table 0 fills only the profile columns, and zeros are blanked
                        // afterwards.
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                        SetZeroToBlank();
                    }
                    else
                    {
                        // An empty first table gives a message and an empty grid; the counter is
                        // still filled if paging data came back.
                        MessageBox.Show(TERMINAL_DATASET_NULL_STRING, "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    // Paging figures come from the first row of the second table; for example, 51,
                    // 100 and 230 give the counter 51 To 100 Of 230. Without that table,
                    // m_nTotalPageCount keeps its previous value.
                    if (m_objDataSet.Tables.Count > 1 && m_objDataSet.Tables[1].Rows.Count > 0)
                    {
                        m_nTotalPageCount = Convert.ToInt32(m_objDataSet.Tables[1].Rows[0]["nTotalPageCount"]);
                        int nCurrentPageStartNumber = Convert.ToInt32(m_objDataSet.Tables[1].Rows[0]["nCurrentPageStartNumber"]);
                        int nCurrentPageLastNumber = Convert.ToInt32(m_objDataSet.Tables[1].Rows[0]["nCurrentPageLastNumber"]);
                        int nTotalRowCount = Convert.ToInt32(m_objDataSet.Tables[1].Rows[0]["nTotalRowCount"]);
                        string strCounter = Convert.ToString(nCurrentPageStartNumber) + " To " + Convert.ToString(nCurrentPageLastNumber) + " Of " + Convert.ToString(nTotalRowCount);
                        m_TxtBoxCounter.Text = strCounter;
                    }
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", exp.Message, 3);
            }
        }
        #endregion

        #endregion

        #endregion
    }
}
