/*
 * Lists RBI report files for a chosen date range and report type, and requests a single report
 * when its Download cell is clicked. On a fresh load, SetAttributes builds the grid columns,
 * starts a 90-second refresh timer, fills the date boxes with today and six days earlier, and
 * fills the report-type combo, whose selection triggers the first request. FormAndProcessRequest
 * builds a request, FillFilterCriteria supplies its filter, and ProcessWebRequest fills the shared
 * m_objDataSet through RaiseBaseEvent before BindDataGrid filters that table into the grid. The
 * date buttons, the combo and every timer tick send the request again or rebind. A click in the
 * Download column sets m_bIsCellClick and m_strFileName so that FillFilterCriteria builds a file
 * request instead of a list request.
 */
#region Using Directives

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;
using TickerPlant_GeneralFeed;

using DalvaRix.Properties;

using System.Net;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Text;

#endregion

namespace DalvaRix
{
    public partial class CFrmDebtMoneyRBIReport : TickerPlant_UI.frmUIBase
    {
        #region Constructor

        /// <summary>
        /// Module name passed to most of the CErrorLog.WriteLog calls below, so logged warnings can
        /// be traced to this form.
        /// </summary>
        public string m_strFormName = "CFrmDebtMoneyRBIReport";

        public CFrmDebtMoneyRBIReport()
        {
            // Must run before the lines below, which read m_dgvGridView and set the form size; if
            // they ran first they would throw, and the catch would only log the failure.
            InitializeComponent();

            try
            {
                // m_nWidth and m_nHeight are inherited, so the starting size comes from the base
                // form rather than from the 724x258 designer client size.
                this.Size = new System.Drawing.Size(m_nWidth, m_nHeight);
                SetGridProperties(m_dgvGridView, false);
                // The grid's starting Y position is kept in a base field before any header or
                // label panel is hidden, so later layout changes can measure from it.
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                // Saved so that the Title toggle can put the window back to this size after the
                // caption is shown or hidden.
                m_objWindowTitleSize = this.Size;
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmDebtMoneyRBIReport()", exception.Message, (short)TickerPlant_Common.CCommonEnumuration.ENUM_ERROR_LOG.ERROR_WARNING);
            }
        }

        #endregion
        #region declaration
        /// <summary>
        /// The one dataset this form fills and binds. RaiseBaseEvent fills it by reference,
        /// Tables[0] holds the report rows, and an optional Tables[1] holds nMsgTimeStamp.
        /// BindDataGrid adds display columns to Tables[0] in place, and ProcessWebRequest clears it
        /// rather than replacing it before each request.
        /// </summary>
        DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Last-update suffix for the caption, built as "   LUT : " plus the time. It keeps its old
        /// value when a response has no timestamp, so the caption can show the previous update
        /// time.
        /// </summary>
        string m_strLastUpdateTime = "";
        private System.Windows.Forms.Panel m_PanelLabel;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.Panel m_PanelBody;
        private System.Windows.Forms.Panel m_PanelDataGrid;
        private System.Windows.Forms.DataGridView m_dgvGridView;
        private System.Windows.Forms.Panel m_PanelHeader;
        private System.Windows.Forms.Button m_btnZoomOut;
        private System.Windows.Forms.Button m_btnZoomIn;
        CTickerPlantButton m_TPBtnToDate;
        CLorvaDexTextBoxCaps m_TPTextBoxToDate;
        CTickerPlantButton m_TPBtnFromDate;
        CLorvaDexTextBoxCaps m_TPTextBoxFromDate;
        private System.Windows.Forms.Label m_LabelFrom;
        private System.Windows.Forms.Label m_LabelTo;
        private System.Windows.Forms.Label m_LabelReportType;
        CTickerPlantComboBox m_TPComboBoxReportType;
        ContextMenuStrip m_ContextMenuStrip;
        ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        ToolStripMenuItem m_ToolStripMenuItemPint;
        ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        ToolStripMenuItem m_ToolStripMenuItemSelectField;
        ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        ToolStripMenuItem m_ToolStripMenuItemShowHide;
        ToolStripMenuItem m_ToolStripMenuItemHeader;
        ToolStripMenuItem m_ToolStripMenuItemTitle;
        ToolStripMenuItem m_ToolStripMenuItemFloat;
        ToolStripMenuItem m_ToolStripMenuItemLabel;
        ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        ToolStripMenuItem m_ToolStripMenuItemClose;
        ToolStripMenuItem m_ToolStripMenuItemMinimize;
        ToolStripMenuItem m_ToolStripMenuItemMaximize;
        ToolStripMenuItem m_ToolStripMenuItemRestore;
        ToolStripMenuItem m_ToolStripMenuItemManageObject;
        ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        ToolStripMenuItem m_ToolStripMenuItemCutObject;
        /// <summary>
        /// Whole-number font size used by the zoom buttons, read from the grid each time before it
        /// is changed by 2.
        /// </summary>
        int m_nCurrentFont = 0;
        /// <summary>
        /// Default To date: today formatted ddMMMyyyy in upper case, the same text written into the
        /// read-only To box and used to reset it.
        /// </summary>
        string m_strTodaysDate = "";
        /// <summary>
        /// Default From date: six days before today, in the same format, so the default range
        /// covers seven calendar days including today.
        /// </summary>
        string m_strPreviousWeekDate = "";
        string m_strSelectedFromDate = "";
        string m_strSelectedToDate = "";
        /// <summary>
        /// Value of sFileName taken from the clicked grid row. FillFilterCriteria writes it into
        /// the file request while m_bIsCellClick is true.
        /// </summary>
        string m_strFileName = "";
        /// <summary>
        /// Switches FillFilterCriteria between the list request (false) and the file request
        /// (true). The click handlers set it before building their filter, and
        /// FormAndProcessRequest clears it so timer refreshes ask for the list again.
        /// </summary>
        bool m_bIsCellClick = false;
        /// <summary>
        /// Operation code written into every filter: 1 for the report list and 2 for a single file.
        /// FillFilterCriteria sets it as a side effect.
        /// </summary>
        int m_nOperationCode = 0;
        /// <summary>
        /// Set by SetAttributes when a column profile already exists on entry, which is the
        /// workspace-restore case.
        /// </summary>
        bool m_bIsComingFromWorkSpace = false;
        /// <summary>
        /// Font name and size used by CellPainting for the underlined Download cells when no
        /// workspace visual setting exists. The zoom buttons keep them in step with the grid font.
        /// </summary>
        string m_strFontNamePainting = "Tahoma";
        float m_nFontSizePainting = 8.25F;
       
        #region FTP Parameter   

        string m_strFTPUserName = "";
        string m_strFTPUserPassword = "";
        string m_strFTPFolder = "RBIReport";
        #endregion
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Instance of the nested FTP-only WebClient subclass defined at the end of this class.
        /// </summary>
        MyWebClient m_objWebClientMastersDownload;
        CFrmUISelectFields m_objFrmUISelectFields;
        /// <summary>
        /// Calendar dialogs for the From and To buttons. They are rebuilt from the box text before
        /// each use and seeded in SetAttributes.
        /// </summary>
        CFrmCalender m_objFrmCalenderFrom;
        CFrmCalender m_objFrmCalenderTo;
        /// <summary>
        /// Base caption text. ProcessWebRequest writes it to Text and Tag, adding the last-update
        /// suffix once a response arrives.
        /// </summary>
        private string m_strTitle = " FI&MM - RBI Report ";
        Size l_ObjRestoreSize;
        /// <summary>
        /// Window location that the Maximize and Restore menu items return to. Load sets it to the
        /// default location when a maximized window is restored from a workspace.
        /// </summary>
        Point l_objLocation;
        #endregion
        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container owns the context menu strip, which was created with it in
            // InitializeComponent, so disposing it releases the menu as well.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmDebtMoneyRBIReport));
            this.m_PanelLabel = new System.Windows.Forms.Panel();
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelDataGrid = new System.Windows.Forms.Panel();
            this.m_dgvGridView = new System.Windows.Forms.DataGridView();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_LabelReportType = new System.Windows.Forms.Label();
            this.m_TPComboBoxReportType = new FennoRel.CTickerPlantComboBox();
            this.m_TPBtnToDate = new FennoRel.CTickerPlantButton();
            this.m_TPTextBoxToDate = new FennoRel.CLorvaDexTextBoxCaps();
            this.m_TPBtnFromDate = new FennoRel.CTickerPlantButton();
            this.m_TPTextBoxFromDate = new FennoRel.CLorvaDexTextBoxCaps();
            this.m_LabelFrom = new System.Windows.Forms.Label();
            this.m_LabelTo = new System.Windows.Forms.Label();
            this.m_btnZoomOut = new System.Windows.Forms.Button();
            this.m_btnZoomIn = new System.Windows.Forms.Button();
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
            this.m_PanelDataGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_PanelHeader.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_PanelLabel
            // 
            this.m_PanelLabel.Controls.Add(this.m_TxtBoxLabel);
            this.m_PanelLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelLabel.Location = new System.Drawing.Point(0, 0);
            this.m_PanelLabel.Name = "m_PanelLabel";
            this.m_PanelLabel.Size = new System.Drawing.Size(724, 27);
            this.m_PanelLabel.TabIndex = 18;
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
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(724, 21);
            this.m_TxtBoxLabel.TabIndex = 0;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelDataGrid);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 27);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(724, 231);
            this.m_PanelBody.TabIndex = 19;
            // 
            // m_PanelDataGrid
            // 
            this.m_PanelDataGrid.Controls.Add(this.m_dgvGridView);
            this.m_PanelDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelDataGrid.Location = new System.Drawing.Point(0, 29);
            this.m_PanelDataGrid.Name = "m_PanelDataGrid";
            this.m_PanelDataGrid.Size = new System.Drawing.Size(724, 202);
            this.m_PanelDataGrid.TabIndex = 16;
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowUserToOrderColumns = true;
            this.m_dgvGridView.AllowUserToResizeRows = false;
            this.m_dgvGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.Size = new System.Drawing.Size(724, 202);
            this.m_dgvGridView.TabIndex = 0;
            this.m_dgvGridView.Move += new System.EventHandler(this.m_dgvGridView_Move);
            this.m_dgvGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellDoubleClick);
            this.m_dgvGridView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseMove);
            this.m_dgvGridView.MouseEnter += new System.EventHandler(this.m_dgvGridView_MouseEnter);
            this.m_dgvGridView.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.m_dgvGridView_CellMouseMove);
            this.m_dgvGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridView_CellPainting);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellMouseEnter);
            this.m_dgvGridView.MouseLeave += new System.EventHandler(this.m_dgvGridView_MouseLeave);
            this.m_dgvGridView.DefaultValuesNeeded += new System.Windows.Forms.DataGridViewRowEventHandler(this.m_dgvGridView_DefaultValuesNeeded);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            this.m_dgvGridView.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellContentClick);
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_LabelReportType);
            this.m_PanelHeader.Controls.Add(this.m_TPComboBoxReportType);
            this.m_PanelHeader.Controls.Add(this.m_TPBtnToDate);
            this.m_PanelHeader.Controls.Add(this.m_TPTextBoxToDate);
            this.m_PanelHeader.Controls.Add(this.m_TPBtnFromDate);
            this.m_PanelHeader.Controls.Add(this.m_TPTextBoxFromDate);
            this.m_PanelHeader.Controls.Add(this.m_LabelFrom);
            this.m_PanelHeader.Controls.Add(this.m_LabelTo);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomOut);
            this.m_PanelHeader.Controls.Add(this.m_btnZoomIn);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(724, 29);
            this.m_PanelHeader.TabIndex = 15;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_LabelReportType
            // 
            this.m_LabelReportType.AutoSize = true;
            this.m_LabelReportType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelReportType.Location = new System.Drawing.Point(295, 7);
            this.m_LabelReportType.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelReportType.Name = "m_LabelReportType";
            this.m_LabelReportType.Size = new System.Drawing.Size(67, 13);
            this.m_LabelReportType.TabIndex = 38;
            this.m_LabelReportType.Text = "Report Type";
            // 
            // m_TPComboBoxReportType
            // 
            this.m_TPComboBoxReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_TPComboBoxReportType.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPComboBoxReportType.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_TPComboBoxReportType.FormattingEnabled = true;
            this.m_TPComboBoxReportType.Location = new System.Drawing.Point(365, 3);
            this.m_TPComboBoxReportType.MaxDropDownItems = 5;
            this.m_TPComboBoxReportType.Name = "m_TPComboBoxReportType";
            this.m_TPComboBoxReportType.Size = new System.Drawing.Size(286, 21);
            this.m_TPComboBoxReportType.TabIndex = 4;
            this.m_TPComboBoxReportType.SelectedIndexChanged += new System.EventHandler(this.m_TPComboBoxReportType_SelectedIndexChanged);
            // 
            // m_TPBtnToDate
            // 
            this.m_TPBtnToDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TPBtnToDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPBtnToDate.Image = global::DalvaRix.Properties.Resources.calbtn;
            this.m_TPBtnToDate.Location = new System.Drawing.Point(271, 6);
            this.m_TPBtnToDate.Name = "m_TPBtnToDate";
            this.m_TPBtnToDate.Size = new System.Drawing.Size(17, 17);
            this.m_TPBtnToDate.TabIndex = 3;
            this.m_TPBtnToDate.UseVisualStyleBackColor = true;
            this.m_TPBtnToDate.Click += new System.EventHandler(this.m_TPBtnToDate_Click);
            // 
            // m_TPTextBoxToDate
            // 
            this.m_TPTextBoxToDate.BackColor = System.Drawing.SystemColors.Window;
            this.m_TPTextBoxToDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxToDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TPTextBoxToDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxToDate.ForeColor = System.Drawing.Color.Black;
            this.m_TPTextBoxToDate.Location = new System.Drawing.Point(210, 4);
            this.m_TPTextBoxToDate.Name = "m_TPTextBoxToDate";
            this.m_TPTextBoxToDate.ReadOnly = true;
            this.m_TPTextBoxToDate.Size = new System.Drawing.Size(61, 21);
            this.m_TPTextBoxToDate.TabIndex = 3;
            // 
            // m_TPBtnFromDate
            // 
            this.m_TPBtnFromDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_TPBtnFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_TPBtnFromDate.Image = global::DalvaRix.Properties.Resources.calbtn;
            this.m_TPBtnFromDate.Location = new System.Drawing.Point(163, 6);
            this.m_TPBtnFromDate.Name = "m_TPBtnFromDate";
            this.m_TPBtnFromDate.Size = new System.Drawing.Size(17, 17);
            this.m_TPBtnFromDate.TabIndex = 2;
            this.m_TPBtnFromDate.UseVisualStyleBackColor = true;
            this.m_TPBtnFromDate.Click += new System.EventHandler(this.m_TPBtnFromDate_Click);
            // 
            // m_TPTextBoxFromDate
            // 
            this.m_TPTextBoxFromDate.BackColor = System.Drawing.SystemColors.Window;
            this.m_TPTextBoxFromDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TPTextBoxFromDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TPTextBoxFromDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TPTextBoxFromDate.ForeColor = System.Drawing.Color.Black;
            this.m_TPTextBoxFromDate.Location = new System.Drawing.Point(102, 4);
            this.m_TPTextBoxFromDate.Name = "m_TPTextBoxFromDate";
            this.m_TPTextBoxFromDate.ReadOnly = true;
            this.m_TPTextBoxFromDate.Size = new System.Drawing.Size(61, 21);
            this.m_TPTextBoxFromDate.TabIndex = 34;
            // 
            // m_LabelFrom
            // 
            this.m_LabelFrom.AutoSize = true;
            this.m_LabelFrom.Location = new System.Drawing.Point(69, 9);
            this.m_LabelFrom.Name = "m_LabelFrom";
            this.m_LabelFrom.Size = new System.Drawing.Size(30, 13);
            this.m_LabelFrom.TabIndex = 33;
            this.m_LabelFrom.Text = "From";
            // 
            // m_LabelTo
            // 
            this.m_LabelTo.AutoSize = true;
            this.m_LabelTo.Location = new System.Drawing.Point(187, 7);
            this.m_LabelTo.Name = "m_LabelTo";
            this.m_LabelTo.Size = new System.Drawing.Size(20, 13);
            this.m_LabelTo.TabIndex = 32;
            this.m_LabelTo.Text = "To";
            // 
            // m_btnZoomOut
            // 
            this.m_btnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnZoomOut.Location = new System.Drawing.Point(33, 3);
            this.m_btnZoomOut.Name = "m_btnZoomOut";
            this.m_btnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_btnZoomOut.TabIndex = 1;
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
            this.m_btnZoomIn.TabIndex = 0;
            this.m_btnZoomIn.Text = "A+";
            this.m_btnZoomIn.UseVisualStyleBackColor = true;
            this.m_btnZoomIn.Click += new System.EventHandler(this.m_btnZoomIn_Click);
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
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(181, 202);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Enabled = false;
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Enabled = false;
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Click += new System.EventHandler(this.m_ToolStripMenuItemSelectField_Click);
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(180, 22);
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
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(180, 22);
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
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(180, 22);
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
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(180, 22);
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
            this.m_ToolStripMenuItemTitle.Text = "Title";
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
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(180, 22);
            this.m_ToolStripMenuItemManageObject.Text = "Manage Object";
            this.m_ToolStripMenuItemManageObject.Visible = false;
            // 
            // m_ToolStripMenuItemCopyObject
            // 
            this.m_ToolStripMenuItemCopyObject.Name = "m_ToolStripMenuItemCopyObject";
            this.m_ToolStripMenuItemCopyObject.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemCopyObject.Text = "Copy Object";
            this.m_ToolStripMenuItemCopyObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCopyObject_Click);
            // 
            // m_ToolStripMenuItemCutObject
            // 
            this.m_ToolStripMenuItemCutObject.Name = "m_ToolStripMenuItemCutObject";
            this.m_ToolStripMenuItemCutObject.Size = new System.Drawing.Size(145, 22);
            this.m_ToolStripMenuItemCutObject.Text = "Cut Object";
            this.m_ToolStripMenuItemCutObject.Click += new System.EventHandler(this.m_ToolStripMenuItemCutObject_Click);
            // 
            // CFrmDebtMoneyRBIReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(724, 258);
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmDebtMoneyRBIReport";
            this.Text = "FI & MM - RBI Report";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmDebtMoneyRBIReport_FormClosed);
            this.Load += new System.EventHandler(this.CFrmDebtMoneyRBIReport_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmDebtMoneyRBIReport_KeyDown);
            this.m_PanelLabel.ResumeLayout(false);
            this.m_PanelLabel.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.m_PanelDataGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region All Other Events
        /// <summary>
        /// Load either sets the window up from scratch or keeps the state that workspace restoring
        /// already applied.
        /// </summary>
        private void CFrmDebtMoneyRBIReport_Load(object sender, EventArgs e)
        {
            try
            {
                // Size is captured again at load, because the workspace or the base class may have
                // changed it since the constructor ran.
                m_objWindowTitleSize = this.Size;
                // Only a window that is not being restored from a workspace runs SetAttributes. A
                // restored window is assumed to have its columns, dates and settings supplied
                // already.
                if (!CheckWorkSpaceLoad)
                {
                    SetAttributes();
                }
                else
                {
                    if (m_bMaximize)
                    {
                        // For a maximized window restored from a workspace, the stored restore
                        // size and location become the defaults, so Restore brings it back to the
                        // default geometry rather than to empty values.
                        m_objRestoreSize = m_objDefaultSize;
                        l_objLocation = m_objDefaultLocation;
 
                    }
                }
                // The flag is cleared once handled, so a later reload of this form runs the full
                // SetAttributes path.
                CheckWorkSpaceLoad = false;
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmDebtMoneyRBIReport_Load()", exception.Message, (short)TickerPlant_Common.CCommonEnumuration.ENUM_ERROR_LOG.ERROR_WARNING);
            }
        }
        #endregion

        #region User Defined Methods

        /// <summary>
        /// Fixed identifier for this window type, independent of the Name property or the caption.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmDebtMoneyRBIReport";
        }

        /// <summary>
        /// The item texts must match GetReportName's display strings exactly, because BindDataGrid
        /// filters with ReportName equal to the combo text. "ALL" is the one value that skips the
        /// name filter.
        /// </summary>
        public void FillReportTypeCombo()
        {
            try
            {
                m_TPComboBoxReportType.Items.Clear();

                m_TPComboBoxReportType.Items.Add("ALL");
                m_TPComboBoxReportType.Items.Add("T-Bill Outstanding");
                m_TPComboBoxReportType.Items.Add("Long and Medium Term Borrowings");
                m_TPComboBoxReportType.Items.Add("Secondary Market Transaction in Government Securities");
                m_TPComboBoxReportType.Items.Add("Weekly Statistical Supplement");
                

                // ReportType comes from the base form and is not empty when a saved choice exists.
                // Assigning Text on a DropDownList selects the matching item, which raises
                // SelectedIndexChanged.
                if (this.ReportType != "" && this.ReportType != null)
                {
                    m_TPComboBoxReportType.Text = ReportType;
                }
                else
                {
                    // Moving the selection from -1 to 0 raises SelectedIndexChanged. With an empty
                    // dataset that handler calls FormAndProcessRequest, so this line is what sends
                    // the first list request on a fresh window.
                    m_TPComboBoxReportType.SelectedIndex = 0;
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(m_strFormName, "FillReportTypeCombo()", exception.Message, (short)TickerPlant_Common.CCommonEnumuration.ENUM_ERROR_LOG.ERROR_WARNING);
            }
        }

        /// <summary>
        /// Runs once for a fresh window, from Load. The order matters: columns, then timer, then
        /// dates, then the combo, so that the combo's first request finds valid dates in the boxes.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                // Tag keeps the caption text. The Title toggle copies Tag back into Text when the
                // caption is shown again.
                this.Tag = m_strTitle;
                // A null profile means no workspace supplied one, so the saved web UI settings for
                // this form name are read. A non-null profile is treated as coming from a
                // workspace.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                else
                {
                    m_bIsComingFromWorkSpace = true;
                }
                // The grid columns are rebuilt from the profile before any data is bound, so the
                // binding maps onto these columns only.
                UpdateColumnProfileInGridView(m_objColumnInfo);
                this.ContextMenuStrip = m_ContextMenuStrip;
                
                // The first tick comes 90 seconds after this call, well after the dates and combo
                // below are set, so the timer's first request sees filled date boxes.
                StartRefreshTimer();

                
                // Upper case matches the To box, which uses CharacterCasing.Upper.
                m_strTodaysDate = DateTime.Now.ToString("ddMMMyyyy").ToUpper();
                m_strPreviousWeekDate = DateTime.Now.AddDays(Convert.ToDouble("-" + 6)).ToString("ddMMMyyyy").ToUpper();
                m_TPTextBoxFromDate.Text = m_strPreviousWeekDate;
                m_TPTextBoxToDate.Text = m_strTodaysDate;
                // The calendars are seeded by parsing the same strings back with
                // Convert.ToDateTime, so the pickers open on the dates shown in the boxes.
                m_objFrmCalenderFrom = new CFrmCalender(Convert.ToDateTime(m_strPreviousWeekDate));
                m_objFrmCalenderTo = new CFrmCalender(Convert.ToDateTime(m_strTodaysDate));

                // Must come after the date boxes are filled. The selection it makes triggers
                // FormAndProcessRequest, which reaches BindDataGrid, and BindDataGrid parses both
                // boxes with Convert.ToDateTime.
                FillReportTypeCombo();

                // A non-null VisualSettings means a workspace supplied the look, held in
                // m_objVisualSettingWorkSpace. Otherwise the saved settings are read and also
                // stored in that workspace field, which LostFocus, CellPainting and the zoom
                // buttons read.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure objVisualSetting = m_objVisualSettingWorkSpace;
                    SetVisualSetting(objVisualSetting);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }
                // Setting Checked raises CheckedChanged when the value changes, so these three
                // lines also apply the header, title and float state through their handlers, not
                // only the check marks.
                m_ToolStripMenuItemHeader.Checked = m_bIsHeaderVisible;
                m_ToolStripMenuItemTitle.Checked = m_bIsTitileVisible;
                m_ToolStripMenuItemFloat.Checked = m_bIsFloatWindow;

                // Re-applies the stored scroll-bar choice through SetScrollBars so that the grid
                // and the menu check marks agree.
                SetScrollBars(this.ScrollBars);

                // Writing the text raises TextChanged, which copies the same value back into
                // m_strLabel.
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripMenuItemLabel.Checked = m_bIsLabelVisible;                
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", exception.Message, (short)TickerPlant_Common.CCommonEnumuration.ENUM_ERROR_LOG.ERROR_WARNING);
            }
        }

        /// <summary>
        /// Rebuilds every grid column from a profile. Each column's name and DataPropertyName are
        /// the ASCII-decoded m_btName, so a column only shows data if that name matches a column of
        /// the bound table, for example DownloadReport or sFileName.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.Columns.Clear();
                // With auto-generation off, binding a DataView adds none of its extra columns
                // (such as dtLastUpdateTime or nLastUpdateTime), so only the profile's columns
                // appear.
                m_dgvGridView.AutoGenerateColumns = false;
                // Only the first m_nNoOfSelectedColumns entries of m_objColumnAttr are used, so
                // entries past that count never become columns.
                for (int i = 0; i < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; i++)
                {
                    m_dgvGridView.Columns.Add(ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName), ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btDisplayName));
                    m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DataPropertyName = ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName);
                    m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].Width = (int)f_objColumnInfo.m_objColumnAttr[i].m_nWidth;
                    m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[i].m_Alignment;
                    // Columns[i] lines up with entry i here because the collection was cleared and
                    // columns are added in profile order.
                    if (!m_bIsSortingAllowed)
                        m_dgvGridView.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    // The file-name column stays bound but hidden. The click handlers read
                    // sFileName from the bound row, not from what is displayed.
                    if (ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[i].m_btName) == "sFileName")
                    {
                        m_dgvGridView.Columns[i].Visible = false;
                    }
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", exception.Message, (short)TickerPlant_Common.CCommonEnumuration.ENUM_ERROR_LOG.ERROR_WARNING);
            }
        }

        #endregion

        #region Context Menu Events

        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            
        }

        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the visual-settings dialog seeded with the current look. Applying in the dialog
        /// raises IntializeNewVisualSettings, and m_objVisualSettings_SetNewVisualSettings both
        /// applies the settings and closes the dialog.
        /// </summary>
        private void m_ToolStripMenuItemVisualSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView != null)
                {

                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_SetNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    // ShowDialog blocks until the dialog closes, so it is disposed here only after
                    // any apply handler has run.
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemVisualSettings_Click()", exception.Message, (short)TickerPlant_Common.CCommonEnumuration.ENUM_ERROR_LOG.ERROR_WARNING);
            }
        }

        /// <summary>
        /// Applies a settings structure at setup time. Unlike the dialog's apply handler, it falls
        /// back to defaults when label colors are empty or the label font is unset, and it leaves
        /// header colors alone when they are empty.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                // The background uses the even-row color, so the empty area below the last row
                // matches the rows.
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                Font temp = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = temp;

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

                // A missing label font name or a size of 0 falls back to Tahoma 12. Style value 1
                // is FontStyle.Bold.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font lblTEMP = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = lblTEMP;
                }
                else
                {
                    Font lblTEMP = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = lblTEMP;
                }

               
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor =
                        f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor =
                        f_objVisualSettings.m_objColumnForeColor;
                }
                // The text box height follows its font, so the panel is resized to match. Without
                // this the label would be clipped or leave a gap after a font change.
                m_PanelLabel.Height = m_TxtBoxLabel.Height;
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", exception.Message, (short)TickerPlant_Common.CCommonEnumuration.ENUM_ERROR_LOG.ERROR_WARNING);
            }
        }

        /// <summary>
        /// Captures the current grid and label appearance so the dialog opens showing what is on
        /// screen. If any read throws, the partly filled structure is still returned after the
        /// warning is logged.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure visualSettingStructure = new CVisualSettingStructure();
            try
            {
                visualSettingStructure.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                visualSettingStructure.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                visualSettingStructure.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                visualSettingStructure.m_strFontName = m_dgvGridView.Font.Name;
                visualSettingStructure.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                visualSettingStructure.m_nFontStyle = m_dgvGridView.Font.Style;
                visualSettingStructure.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                visualSettingStructure.m_stGridColor = m_dgvGridView.GridColor;

                visualSettingStructure.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                visualSettingStructure.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;


                visualSettingStructure.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                visualSettingStructure.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                visualSettingStructure.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                visualSettingStructure.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                visualSettingStructure.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", exception.Message, (short)TickerPlant_Common.CCommonEnumuration.ENUM_ERROR_LOG.ERROR_WARNING);
            }
            return visualSettingStructure;
        }


        /// <summary>
        /// Called by the visual-settings dialog with the chosen settings. Every value is applied as
        /// given, with no fallbacks, and it becomes the workspace setting that LostFocus and
        /// CellPainting read.
        /// </summary>
        public void m_objVisualSettings_SetNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                Font temp = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = temp;

                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_PanelLabel.Height = m_TxtBoxLabel.Height;

                // Stored before the dialog is closed, so the label's LostFocus colors and the
                // Download underline font use the new values immediately.
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // The dialog is closed from inside its own event. The ShowDialog call in the menu
                // handler then returns and disposes it.
                m_objVisualSettings.Close();
                // The settings are written to the XML store under this form's Name only when the
                // dialog asked for a save. Otherwise they last only for this window.
                if (f_bSave)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", exception.Message, (short)TickerPlant_Common.CCommonEnumuration.ENUM_ERROR_LOG.ERROR_WARNING);
            }
        }

        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The current grid layout, including any reordering or resizing, is captured first, so the
        /// field dialog starts from what the user sees. The default profile is passed alongside it.
        /// </summary>
        private void m_ToolStripMenuItemSelectField_Click(object sender, EventArgs e)
        {

            try
            {
                //Now that the user has change default setting, it is neccesary to save the field and it's contents
                CUIColumnInfo selectedProfile = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref selectedProfile);
                m_objColumnInfo = selectedProfile;

                //Get default profiles
                CUIColumnInfo defaultProfile = new CUIColumnInfo();
                ReturnDefaultProfile(ref defaultProfile, this.Name);
                m_objFrmUISelectFields = new CFrmUISelectFields(defaultProfile, m_objColumnInfo);

                // Applying in the dialog raises m_eventApplySelectFields, whose handler rebuilds
                // the columns while the dialog is still open.
                m_objFrmUISelectFields.m_eventApplySelectFields += new CFrmUISelectFields.m_objApplySelectFields(m_objFrmUISelectFields_m_eventApplySelectFields);
                m_objFrmUISelectFields.TopMost = true;

                m_objFrmUISelectFields.ShowDialog();
                m_objFrmUISelectFields.Dispose();
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemSelectField_Click()", exp.Message, (short)TickerPlant_Common.CCommonEnumuration.ENUM_ERROR_LOG.ERROR_WARNING);
            }
        }

        /// <summary>
        /// Captures the current layout and writes it to the XML store under this form's Name. This
        /// menu item is hidden in the designer.
        /// </summary>
        private void m_ToolStripMenuItemSaveColumnProfile_Click(object sender, EventArgs e)
        {
            CUIColumnInfo objColumnInfo = new CUIColumnInfo();
            FillColumnProfile(m_dgvGridView, ref objColumnInfo);
            m_objColumnInfo = objColumnInfo;
            WriteXmlUISettings(this.Name, m_objColumnInfo);
            CTopMostMessageBox.Show("ColumnProfile is Saved Successfully", "Ticker MVT™", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void m_objFrmUISelectFields_m_eventApplySelectFields(CUIColumnInfo f_objColumnInfo)
        {
            // The grid is unbound before its columns are removed and rebuilt, so they are not torn
            // down while bound to the view.
            m_dgvGridView.DataSource = null;
            m_objColumnInfo = f_objColumnInfo;
            UpdateColumnProfileInGridView(this.m_objColumnInfo);
            // Rebinding happens only when a response has already produced a table. Otherwise the
            // new columns stay empty until the next request.
            if (m_objDataSet.Tables.Count != 0)
            {
                BindDataGrid();
            }
        }
        #endregion

        #region Helper Functions

        /// <summary>
        /// Shows only the ReportDate, ReportName and DownloadReport columns, chosen by header text,
        /// and fixes their display order. A header of "Date" is renamed to ReportDate, and every
        /// other column, including sFileName, is hidden.
        /// </summary>
        private void ChechVisibility()
        {
            try
            {
                String ClmName;
                for (int j = 0; j < m_dgvGridView.ColumnCount; j++)
                {
                    ClmName = m_dgvGridView.Columns[j].HeaderText;
                    switch (ClmName)
                    {     
                      
                    case "Date":
                        case "ReportDate":
                        m_dgvGridView.Columns[j].Visible = true;
                        m_dgvGridView.Columns[j].HeaderText = "ReportDate";
                        m_dgvGridView.Columns[j].DisplayIndex = 0;
                        break;

                    case "ReportName":
                        m_dgvGridView.Columns[j].Visible = true;
                        m_dgvGridView.Columns[j].DisplayIndex = 1;
                        m_dgvGridView.Columns[j].Width = 280;
                        break;

                    case "DownloadReport":
                        m_dgvGridView.Columns[j].Visible = true;
                        m_dgvGridView.Columns[j].DisplayIndex = 3;
                        break;
                    case "sFileName":
                        m_dgvGridView.Columns[j].Visible = false;
                        m_dgvGridView.Columns[j].DisplayIndex = 2;
                        break;
                    default:        
                        m_dgvGridView.Columns[j].Visible = false;                      
                     break;
                    }
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(m_strFormName, "CheckVisibility()", exception.Message, (short)TickerPlant_Common.CCommonEnumuration.ENUM_ERROR_LOG.ERROR_WARNING);
            }
        }

        /// <summary>
        /// Replaces every cell that converts to decimal zero with DBNull. Text such as "Download"
        /// makes Convert.ToDecimal throw, and that cell is skipped by the empty catch. A null Value
        /// converts to 0 and is also blanked.
        /// </summary>
        private void SetZeroToBlank()
        {
            for (int rowIndex = 0; rowIndex < m_dgvGridView.Rows.Count; rowIndex++)
            {
                for (int colIndex = 0; colIndex < m_dgvGridView.Columns.Count; colIndex++)
                {
                    try
                    {
                        if (Convert.ToDecimal(m_dgvGridView.Rows[rowIndex].Cells[colIndex].Value) == 0)
                        {
                            m_dgvGridView.Rows[rowIndex].Cells[colIndex].Value = DBNull.Value;
                        }
                    }
                    catch (Exception)
                    { }
                }
            }
        }

        #endregion

        #region ScrollBar Events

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


        /// <summary>
        /// Applies one scroll-bar mode to the grid and keeps exactly one submenu item checked. The
        /// mode is also written to the inherited ScrollBars property, which SetAttributes reads
        /// back.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;


                // All four checks are cleared first, so the switch below leaves only the selected
                // mode checked.
                foreach (ToolStripMenuItem menuItem in m_ToolStripMenuItemScrollBars.DropDownItems)
                {
                    menuItem.Checked = false;
                }

                this.ScrollBars = f_objScrollBar;
                switch (f_objScrollBar)
                {
                    case ScrollBars.Both:
                        m_ToolStripMenuItemScrollBarBoth.Checked = true;
                        break;
                    case ScrollBars.None:
                        m_ToolStripMenuItemScrollBarNone.Checked = true;
                        break;
                    case ScrollBars.Horizontal:
                        m_ToolStripMenuItemScrollBarHorizontal.Checked = true;
                        break;
                    case ScrollBars.Vertical:
                        m_ToolStripMenuItemScrollBarVertical.Checked = true;
                        break;
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", exception.Message, (short)TickerPlant_Common.CCommonEnumuration.ENUM_ERROR_LOG.ERROR_WARNING);
            }
        }

        #endregion

        #region Window Label Manage

        /// <summary>
        /// m_strLabel mirrors the text box on every keystroke, so the inherited label state always
        /// matches what is shown.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            m_strLabel = m_TxtBoxLabel.Text;
        }

        /// <summary>
        /// Clicking into the placeholder heading selects all of it, so typing replaces it. The menu
        /// colors mark edit mode until LostFocus puts back the configured label colors.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                m_TxtBoxLabel.SelectAll();
            m_TxtBoxLabel.BackColor = SystemColors.Menu;
            m_TxtBoxLabel.ForeColor = SystemColors.MenuText;
        }

        /// <summary>
        /// Enter moves focus to the body panel, which ends editing and raises LostFocus. Any other
        /// key while the box still holds the exact placeholder clears it first.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                m_PanelBody.Focus();
            }
            else if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                m_TxtBoxLabel.Text = "";
        }

        /// <summary>
        /// Label colors return to the workspace visual setting, which SetAttributes or the
        /// visual-settings apply handler filled.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
            m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
        }

        /// <summary>
        /// The visibility is also stored in m_bIsLabelVisible, which SetAttributes reads to restore
        /// the check mark and so the visibility.
        /// </summary>
        private void m_ToolStripMenuItemLabel_CheckedChanged(object sender, EventArgs e)
        {
            if (m_ToolStripMenuItemLabel.Checked)
            {
                m_PanelLabel.Visible = true;
                m_bIsLabelVisible = true;
            }
            else
            {
                m_PanelLabel.Visible = false;
                m_bIsLabelVisible = false;
            }
        }

        #endregion

        //Column Change Event For Populate Dataset
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            // After a column is dragged to a new position, the whole layout is captured again, so
            // m_objColumnInfo follows display order. The width handler below indexes it by
            // DisplayIndex.
            try
            {
                CUIColumnInfo selectedProfile = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridView, ref selectedProfile);
                m_objColumnInfo = selectedProfile;
            }
            catch (System.Exception exception)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", exception.Message, (short)TickerPlant_Common.CCommonEnumuration.ENUM_ERROR_LOG.ERROR_WARNING);
            }
        }

        //Column Change Event For Populate Dataset
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
          // The width is written into the profile entry at the column's display position. This
          // only matches the right column while m_objColumnInfo is in display order. For example,
          // a column shown second that is resized to 150 updates entry 1.
          m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
        }

        //On mouse up bring the window on top
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            BringToFront();
        }

        //On mouse up bring the window on top
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            BringToFront();
        }

        #region Header Events

        /// <summary>
        /// Opens the From calendar at the date currently in the box and handles its result. A valid
        /// pick becomes the From date, an invalid pick or a cancel resets it to the default, and
        /// either way the list is requested again.
        /// </summary>
        private void m_TPBtnFromDate_Click(object sender, EventArgs e)
        {
            try
            {
                m_strSelectedFromDate = "";
                

                if (m_TPTextBoxFromDate.Text != "")
                {
                    // A new calendar is created on each click from the box text, and the previous
                    // one is disposed. If the text cannot be parsed, the catch logs it and no
                    // dialog appears.
                    DateTime l_dtFromDateInBox = Convert.ToDateTime(m_TPTextBoxFromDate.Text);
                    if (m_objFrmCalenderFrom != null)
                        m_objFrmCalenderFrom.Dispose();
                    m_objFrmCalenderFrom = new CFrmCalender(l_dtFromDateInBox);
                }

                // The else branch runs only when the box was empty and no calendar exists yet. It
                // creates one at the default From date, or a plain calendar if even that is empty.
                if (m_objFrmCalenderFrom != null)
                {
                    m_objFrmCalenderFrom.Focus();
                    m_objFrmCalenderFrom.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                    m_objFrmCalenderFrom.Location = new System.Drawing.Point(System.Windows.Forms.Control.MousePosition.X, System.Windows.Forms.Control.MousePosition.Y);
                    m_objFrmCalenderFrom.TopMost = true;
                    m_objFrmCalenderFrom.ShowDialog();
                }
                else
                {
                    if (m_strPreviousWeekDate != "")
                    {
                        m_objFrmCalenderFrom = new CFrmCalender(Convert.ToDateTime(m_strPreviousWeekDate));
                    }
                    else
                    {
                        m_objFrmCalenderFrom = new CFrmCalender();
                    }
                    m_objFrmCalenderFrom.Focus();
                    m_objFrmCalenderFrom.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                    m_objFrmCalenderFrom.Location = new System.Drawing.Point(System.Windows.Forms.Control.MousePosition.X, System.Windows.Forms.Control.MousePosition.Y);
                    m_objFrmCalenderFrom.TopMost = true;
                    m_objFrmCalenderFrom.ShowDialog();
                }
                // The calendar reports its result through the inherited m_bCalenderDate and
                // m_bCalenderDateFrom flags and the shared CUIFunctions.CalenderDate string. Both
                // flags must be true and the string must be non-null to accept a date.
                if (m_bCalenderDate == true && m_bCalenderDateFrom == true)
                {
                    if (CUIFunctions.CalenderDate != null)
                    {
                        m_strSelectedFromDate = CUIFunctions.CalenderDate;
                        m_TPTextBoxFromDate.Text = m_strSelectedFromDate;
                        int l_nDays = 0;
                        DateTime l_dtFromDate = Convert.ToDateTime(m_TPTextBoxFromDate.Text);
                        DateTime l_dtToDate = Convert.ToDateTime(m_TPTextBoxToDate.Text);

                        // ValidateDate returns 0 when the range is acceptable and -1 after it has
                        // shown a message. On -1 only the From box goes back to the default, and
                        // the To box keeps its value.
                        if (ValidateDate(l_dtFromDate, l_dtToDate, ref l_nDays) == 0)
                        {
                        }
                        else
                        {
                            m_TPTextBoxFromDate.Text = m_strPreviousWeekDate;
                        }

                        // The whole list is requested again, not only filtered, and BindDataGrid
                        // then applies the new range to the fresh response.
                        FormAndProcessRequest();
                    }
                    else
                    {
                        m_TPTextBoxFromDate.Text = m_strPreviousWeekDate;
                    }
                }
                else
                {
                    // A cancelled or unflagged pick still resets the box to the default, and a
                    // request is sent if a default exists.
                    m_TPTextBoxFromDate.Text = m_strPreviousWeekDate;
                    if (m_strPreviousWeekDate != "")
                    {
                        FormAndProcessRequest();
                    }
                }

            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPBtnFromDate_Click()", exception.Message, (short)TickerPlant_Common.CCommonEnumuration.ENUM_ERROR_LOG.ERROR_WARNING);
            }
        }

        /// <summary>
        /// Works like the From handler for the To date. An invalid range or a cancelled pick resets
        /// the To box to today, and the request is sent again.
        /// </summary>
        private void m_TPBtnToDate_Click(object sender, EventArgs e)
        {
            try
            {
                m_strSelectedToDate = "";

                if (m_TPTextBoxToDate.Text != "")
                {
                    DateTime l_dtToDateInBox = Convert.ToDateTime(m_TPTextBoxToDate.Text);
                    if (m_objFrmCalenderTo != null)
                        m_objFrmCalenderTo.Dispose();
                    m_objFrmCalenderTo = new CFrmCalender(l_dtToDateInBox);
                }
                if (m_objFrmCalenderTo != null)
                {

                    m_objFrmCalenderTo.Focus();
                    m_objFrmCalenderTo.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                    m_objFrmCalenderTo.Location = new System.Drawing.Point(System.Windows.Forms.Control.MousePosition.X, System.Windows.Forms.Control.MousePosition.Y);
                    m_objFrmCalenderTo.TopMost = true;
                    m_objFrmCalenderTo.ShowDialog();
                }
                else
                {
                    if (m_strTodaysDate != "")
                    {
                        m_objFrmCalenderTo = new CFrmCalender(Convert.ToDateTime(m_strTodaysDate));
                    }
                    else
                    {
                        m_objFrmCalenderTo = new CFrmCalender();
                    }
                    m_objFrmCalenderTo.Focus();
                    m_objFrmCalenderTo.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
                    m_objFrmCalenderTo.Location = new System.Drawing.Point(System.Windows.Forms.Control.MousePosition.X, System.Windows.Forms.Control.MousePosition.Y);
                    m_objFrmCalenderTo.TopMost = true;
                    m_objFrmCalenderTo.ShowDialog();
                }
                // The same pair of calendar flags as the From handler is checked before the picked
                // date is accepted.
                if (m_bCalenderDate == true && m_bCalenderDateFrom == true)
                {
                    if (CUIFunctions.CalenderDate != null)
                    {
                        m_strSelectedToDate = CUIFunctions.CalenderDate;
                        m_TPTextBoxToDate.Text = m_strSelectedToDate;
                        int l_nDays = 0;
                        DateTime l_dtFromDate = Convert.ToDateTime(m_TPTextBoxFromDate.Text);
                        DateTime l_dtToDate = Convert.ToDateTime(m_TPTextBoxToDate.Text);

                        if (ValidateDate(l_dtFromDate, l_dtToDate, ref l_nDays) == 0)
                        {
                        }
                        else
                        {
                            // Only the To box reverts here. For example, picking a To date earlier
                            // than the From date makes ValidateDate return -1 and brings back
                            // today.
                            m_TPTextBoxToDate.Text = m_strTodaysDate;
                        }

                        FormAndProcessRequest();
                    }
                    else
                    {
                        m_TPTextBoxToDate.Text = m_strTodaysDate;
                    }
                }
                else
                {
                    m_TPTextBoxToDate.Text = m_strTodaysDate;
                    // The request is sent only when the default From string is set, as in the From
                    // handler.
                    if (m_strPreviousWeekDate != "")
                    {
                        FormAndProcessRequest();
                    }
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPBtnToDate_Click()", exception.Message, (short)TickerPlant_Common.CCommonEnumuration.ENUM_ERROR_LOG.ERROR_WARNING);
            }
        }

        /// <summary>
        /// Changing the report type normally just re-filters the data already held. A request is
        /// sent only when no response table exists yet, which is the case for the first selection
        /// made in FillReportTypeCombo.
        /// </summary>
        private void m_TPComboBoxReportType_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_TPComboBoxReportType.SelectedIndex != -1)
                {
                    if (m_objDataSet.Tables.Count != 0)
                    {
                        BindDataGrid();
                    }
                    else
                    {
                        FormAndProcessRequest();
                    }
                }
                else
                {
                    // With no selection, the held data is rebound. BindDataGrid then filters on
                    // the combo's text.
                    BindDataGrid();
                }
                // The chosen type is stored in m_stFilterCriteria, even when the rebind above
                // fails and logs.
                m_stFilterCriteria.m_strReportType = m_TPComboBoxReportType.Text;
            }

            catch (Exception exception)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TPComboBoxReportType_SelectedIndexChanged()", exception.Message, (short)TickerPlant_Common.CCommonEnumuration.ENUM_ERROR_LOG.ERROR_WARNING);
            }
        }


        #endregion

        /// <summary>
        /// Convert.ToInt32 rounds the current size, so the default 8.25 becomes 8 and one click
        /// gives 10. Growth stops once the size is above 20, so the largest reachable size is 22.
        /// </summary>
        private void m_btnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    // The painting font and the workspace size are updated with the grid font, so
                    // the underlined Download cells drawn in CellPainting use the new size too.
                    m_strFontNamePainting = "";
                    m_nFontSizePainting = 0;
                    m_strFontNamePainting = m_dgvGridView.Font.Name;
                    m_nFontSizePainting = m_nCurrentFont;
                    if (null != (object)m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
                BringToFront();

            }

            catch (Exception exception)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", exception.Message, (short)TickerPlant_Common.CCommonEnumuration.ENUM_ERROR_LOG.ERROR_WARNING);
            }

        }

        /// <summary>
        /// Shrinks only when the rounded size is 10 or more, so the smallest reachable size is 8.
        /// At the default 8.25 (rounded to 8) nothing changes.
        /// </summary>
        private void m_btnZoomOut_Click(object sender, EventArgs e)
        {

            try
            {
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_dgvGridView.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_strFontNamePainting = "";
                    m_nFontSizePainting =0;
                    m_strFontNamePainting = m_dgvGridView.Font.Name;
                    m_nFontSizePainting = m_nCurrentFont;
                    if (null != (object)m_objVisualSettingWorkSpace)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
                BringToFront();

            }

            catch (Exception exception)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", exception.Message, (short)TickerPlant_Common.CCommonEnumuration.ENUM_ERROR_LOG.ERROR_WARNING);
            }
        }

        /// <summary>
        /// The refresh timer is stopped so that no tick sends a request for a form that has closed.
        /// </summary>
        public void CFrmDebtMoneyRBIReport_FormClosed(object sender, FormClosedEventArgs e)
        {
            m_objRefreshTimer.Stop();
        }

        /// <summary>
        /// KeyPreview is set in the designer, so these keys reach the form even when the grid or a
        /// text box has focus. Both the keypad and main-keyboard plus and minus keys work with
        /// Ctrl.
        /// </summary>
        private void CFrmDebtMoneyRBIReport_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape) //Esc
                {
                    this.Close();
                }
                else if ((e.Control && e.KeyCode == Keys.Add) | (e.Control && e.KeyCode == Keys.Oemplus))//(Ctrl) + (+)
                {
                    m_btnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) | (e.Control && e.KeyCode == Keys.OemMinus))//(Ctrl) + (-)
                {
                    m_btnZoomOut_Click(sender, e);
                }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmDebtMoneyRBIReport", "CFrmDebtMoneyRBIReport_KeyDown()", exp.Message, (short)TickerPlant_Common.CCommonEnumuration.ENUM_ERROR_LOG.ERROR_SYSTEM);
            }
        }

        /// <summary>
        /// The flag written here is what SetAttributes reads back to restore the header panel's
        /// visibility.
        /// </summary>
        private void m_ToolStripMenuItemHeader_CheckedChanged(object sender, System.EventArgs e)
        {
            if (m_ToolStripMenuItemHeader.Checked)
            {
                this.m_PanelHeader.Visible = true;
                m_bIsHeaderVisible = true;
            }
            else
            {
                this.m_PanelHeader.Visible = false;
                m_bIsHeaderVisible = false;
            }
        }

        /// <summary>
        /// Showing the caption copies it from Tag, which ProcessWebRequest keeps as the title plus
        /// the last-update suffix, so the caption comes back current.
        /// </summary>
        private void m_ToolStripMenuItemTitle_CheckedChanged(object sender, System.EventArgs e)
        {
            if (m_ToolStripMenuItemTitle.Checked)
            {
                this.ControlBox = true;
                this.Text = Tag.ToString();
                m_bIsTitileVisible = true;
            }
            else
            {
                this.Text = "";
                this.ControlBox = false;
                m_bIsTitileVisible = false;

            }
            // The size recorded when the context menu opened is put back, so showing or hiding the
            // caption does not leave the window at a different size.
            this.Size = m_objWindowTitleSize;

        }

        /// <summary>
        /// Floating records the docked location while the form is still an MDI child, then detaches
        /// it. Unfloating moves it back to that location before FloatChildWindow(false) re-docks
        /// it.
        /// </summary>
        private void m_ToolStripMenuItemFloat_CheckedChanged(object sender, System.EventArgs e)
        {

            if (m_ToolStripMenuItemFloat.Checked)
            {
                m_objDockLocation = this.Location;
                this.MdiParent = null;
                m_bIsFloatWindow = true;
                FloatChildWindow(true);

            }
            else
            {
                this.Location = m_objDockLocation;
                m_bIsFloatWindow = false;
                FloatChildWindow(false);
            }
        }

        /// <summary>
        /// The size is captured just before any menu action, so the Title toggle can restore it.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            m_objWindowTitleSize = this.Size;
        }

        /// <summary>
        /// Converts a date and time to whole seconds since 1980-01-01 00:00. Earlier dates give -1,
        /// and so does any value too large for Int32 (about 68 years past the epoch), because the
        /// overflow exception is caught.
        /// </summary>
        private int ConvertDateTimeToMsgTimeStamp(DateTime f_dtDateTime)
        {

            try
            {
                DateTime dtJanuaryFirst1980 = new DateTime(1980, 01, 01, 00, 00, 00);

                long lNumOfSecTime = 0;

                if (f_dtDateTime.Date < dtJanuaryFirst1980.Date)
                {
                    return -1;
                }

                // Date.Ticks plus TimeOfDay.Ticks is the full tick count. For example, one day
                // after the epoch at 00:00:30 gives 86400 + 30 = 86430 seconds.
                lNumOfSecTime = ((f_dtDateTime.Date.Ticks + (f_dtDateTime.TimeOfDay.Ticks)) - dtJanuaryFirst1980.Ticks) / TimeSpan.TicksPerSecond;

                return Convert.ToInt32(lNumOfSecTime);
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(m_strFormName, "ConvertDateTimeToMsgTimeStamp()", exception.Message, (short)TickerPlant_Common.CCommonEnumuration.ENUM_ERROR_LOG.ERROR_WARNING);
                return -1;
            }
        }

        /// <summary>
        /// Checks a range in whole calendar days and reports the first problem in a message box.
        /// The order is From after To, then From after today, then To after today. It returns 0
        /// when all three pass and -1 otherwise, or when anything throws.
        /// </summary>
        private short ValidateDate(DateTime f_dtFromDate, DateTime f_dtToDate, ref int f_nDays)
        {
            try
            {
                int fromDate = ConvertDateTimeToMsgTimeStamp(f_dtFromDate);
                int toDate = ConvertDateTimeToMsgTimeStamp(f_dtToDate);
                int l_diffDate = 0;

                string strDate = DateTime.Today.ToString();
                DateTime datetime = Convert.ToDateTime(strDate);
                DateTime dt1Wk = datetime.AddDays(-6.0);

                // Only the date parts are compared, so times of day never affect the result. For
                // example, From on the 10th and To on the 8th gives -2, and the first message is
                // shown.
                TimeSpan diffResult = f_dtToDate.Date - f_dtFromDate.Date;
                f_nDays = diffResult.Days;




                if (f_nDays < 0)
                {
                    CTopMostMessageBox.Show("\"From Date\" Cannot be Greater Than \"To Date\"", "Debt & Money - Benchmark Rates", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return -1;
                }
                else if (f_dtFromDate.Date > DateTime.Today)
                {
                    CTopMostMessageBox.Show("Incorrect \"From Date\", Data Avaliable Till " + DateTime.Now.Date.ToString("ddMMMyyyy"), "Debt & Money - Benchmark Rates", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return -1;
                }
                else if (f_dtToDate.Date > DateTime.Today)
                {
                    CTopMostMessageBox.Show("InCorrect \"To Date\", Data Avaliable Till " + DateTime.Now.Date.ToString("ddMMMyyyy"));
                    return -1;
                }
             }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(m_strFormName, "ValidateDate()", exception.Message, (short)TickerPlant_Common.CCommonEnumuration.ENUM_ERROR_LOG.ERROR_WARNING);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Builds and sends the report-list request. It is used by the combo, the date buttons and
        /// every timer tick.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                string l_strFilter = "";
                string l_strCodes = "";
                int l_nSegmentCode ;                
                int l_nInstCode ;

                // Clearing the click flag first makes FillFilterCriteria build the list filter
                // with operation code 1, even if an earlier click left the flag set.
                m_bIsCellClick = false;
                // The segment id is looked up by the "RBI" string, and the instrument type is
                // fixed at 1. The user id and key are sent as null.
                l_nSegmentCode = CUIFunctions.GetSegmentIdForString("RBI");
                l_nInstCode = 1;

                WebServiceConstant.MsgCode l_enMsgCode = (WebServiceConstant.MsgCode)(Convert.ToInt16(WebServiceConstant.MsgCode.BACINFO_REQUEST));
                tagInfoFeedRequestStructure requestStruct;
                requestStruct = new tagInfoFeedRequestStructure();
                requestStruct.l_btUserId = null;
                requestStruct.l_btUserKey = null;
                requestStruct.l_nMsgCode =Convert.ToInt16(l_enMsgCode);
                requestStruct.l_nSegmentId = l_nSegmentCode;
                requestStruct.l_nInstrumentType = l_nInstCode;

                // The result is ignored. If FillFilterCriteria fails, the filter stays "" and an
                // empty byte array is sent as the criteria.
                if (-1 == FillFilterCriteria(ref l_strFilter))
                {
                }
                requestStruct.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilter);
                // The request is sent and bound synchronously, so on return the grid and the
                // caption show the new response.
                ProcessWebRequest(this, requestStruct);
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", exception.Message, (short)TickerPlant_Common.CCommonEnumuration.ENUM_ERROR_LOG.ERROR_WARNING);
            }
        }

        /// <summary>
        /// Builds a pipe-delimited criteria string of field=value pairs, where each field is the
        /// Int16 value of a WebInfoFeedRequestFieldType member. A list request carries only the
        /// operation code, 1. A file request carries the file name and operation code 2, giving the
        /// pattern |name-field=file|op-field=2|.
        /// </summary>
        private short FillFilterCriteria(ref string f_strFilter)
        {
            try
            {
                
                string l_strFilter = "";
              
                if (m_bIsCellClick)
                {
                    m_nOperationCode = 2;
                    l_strFilter =  "|" + Convert.ToInt16(WebInfoFeedRequestFieldType.BACINFO_SCRIPNAME) + "=" + m_strFileName + '|' +Convert.ToInt16(WebInfoFeedRequestFieldType.BACINFO_OPERATIONCODE )+ "=" + m_nOperationCode + '|';
                    
                }
                else
                {
                    m_nOperationCode = 1;
                    l_strFilter =   "|" + Convert.ToInt16(WebInfoFeedRequestFieldType.BACINFO_OPERATIONCODE) + "=" + m_nOperationCode + '|';
                }

                f_strFilter = l_strFilter;
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", exception.Message, (short)TickerPlant_Common.CCommonEnumuration.ENUM_ERROR_LOG.ERROR_WARNING);
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// Maps the server's short report codes to the combo's display names. An unknown code is
        /// returned unchanged, so rows with it match no combo item and appear only under ALL.
        /// </summary>
        private string GetReportName(string f_strReportName)
        {
            string l_ReportName = f_strReportName;
            switch (l_ReportName)
            {
                case "TBILL":
                    l_ReportName = "T-Bill Outstanding";
                    break;
                case "LMTBORROWING":
                    l_ReportName = "Long and Medium Term Borrowings";
                    break;
                case "GOVTSEC":
                    l_ReportName = "Secondary Market Transaction in Government Securities";
                    break;
                case "WSSAll":
                    l_ReportName = "Weekly Statistical Supplement";
                    break;
            }

            return l_ReportName;

        }
                
        /// <summary>
        /// Adds display columns to the response table and filters its DefaultView by date range
        /// and, unless ALL is chosen, by report name. The grid's columns pick only the fields named
        /// in the profile from that view.
        /// </summary>
        private void BindDataGrid()
        {
            try
            {
                string l_strReportName = "";
                string l_strReportDisplayName = "";
                DataView dv = new DataView();
                String nt3;
                // The From date is taken at midnight, and the To date at 23:59:59 of its day. For
                // the same From and To day the range is 86399 seconds wide in 1980-epoch seconds.
                DateTime l_dtFromDate =Convert.ToDateTime(m_TPTextBoxFromDate.Text);
                DateTime l_dtToDate =Convert.ToDateTime (m_TPTextBoxToDate.Text).Date.AddDays(1).AddSeconds(-1);
                int fromDate = ConvertDateTimeToMsgTimeStamp(l_dtFromDate);
                int toDate = ConvertDateTimeToMsgTimeStamp(l_dtToDate);

                if (m_objDataSet != null)
                {
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        if (m_objDataSet.Tables[0].Rows.Count > 0)
                        {
                            // Each derived column is computed only when it is first added. If the
                            // table already has the column, the values already in it are used as
                            // they are.
                            if (!m_objDataSet.Tables[0].Columns.Contains("Date"))
                            {
                                m_objDataSet.Tables[0].Columns.Add("Date");
                                for (int outer = 0; outer < m_objDataSet.Tables[0].Rows.Count; outer++)
                                {
                                   if( m_objDataSet.Tables[0].Columns.Contains("dtLastUpdateTime"))
                                   {
                                    // The display date is taken from dtLastUpdateTime, parsed from
                                    // its string form and written as dd-MMM-yyyy. The row filter
                                    // below uses nLastUpdateTime, not this column.
                                    m_objDataSet.Tables[0].Rows[outer]["Date"] = DateTime.Parse(m_objDataSet.Tables[0].Rows[outer]["dtLastUpdateTime"].ToString()).ToString("dd-MMM-yyyy");
                                   }
                                }
                            }
                            if (!m_objDataSet.Tables[0].Columns.Contains("ReportName"))
                            {
                                m_objDataSet.Tables[0].Columns.Add("ReportName");
                                for (int outer = 0; outer < m_objDataSet.Tables[0].Rows.Count; outer++)
                                {
                                    if (m_objDataSet.Tables[0].Columns.Contains("sReportName"))
                                    {
                                        l_strReportName = m_objDataSet.Tables[0].Rows[outer]["sReportName"].ToString();
                                        // The report name shown, and matched by the combo filter,
                                        // is the display text from GetReportName, not the raw
                                        // sReportName code.
                                        l_strReportDisplayName = GetReportName(l_strReportName);
                                        m_objDataSet.Tables[0].Rows[outer]["ReportName"] = l_strReportDisplayName;
                                    }
                                }
                            }
                            if (!m_objDataSet.Tables[0].Columns.Contains("DownloadReport"))
                            {
                                m_objDataSet.Tables[0].Columns.Add("DownloadReport");
                                for (int outer = 0; outer < m_objDataSet.Tables[0].Rows.Count; outer++)
                                {
                                    if (m_objDataSet.Tables[0].Columns.Contains("DownloadReport"))
                                    {
                                        // Every row gets the same "Download" text. That is the
                                        // clickable content the click handlers and the underline
                                        // painting rely on.
                                        m_objDataSet.Tables[0].Rows[outer]["DownloadReport"] ="Download";
                                    }
                                }
                            }
                            if (m_objDataSet.Tables[0].Rows.Count > 0)
                            {
                                dv = m_objDataSet.Tables[0].DefaultView;
                                if (m_TPComboBoxReportType.Text != "ALL")
                                {
                                    if (dv.Table.Columns.Contains("ReportName") && m_objDataSet.Tables[0].Columns.Contains("nLastUpdateTime"))
                                    {
                                        // The row filter compares nLastUpdateTime with 1980-epoch
                                        // seconds, so the stored column has to use the same epoch
                                        // and unit for the range to match. The To date is taken at
                                        // its last second, so rows from that whole day fall inside the range.
                                        // A quote in the combo text would break the filter
                                        // expression.
                                        nt3 = "ReportName= '" + m_TPComboBoxReportType.Text + "' and nLastUpdateTime >=" + fromDate + " and nLastUpdateTime <=" + toDate;
                                    }
                                    else
                                    {
                                        // Without ReportName or nLastUpdateTime the filter is
                                        // empty, so every row shows regardless of the chosen type
                                        // and dates.
                                        nt3 = "";
                                    }
                                }
                                else
                                {
                                    if (dv.Table.Columns.Contains("nLastUpdateTime"))
                                    {
                                        nt3 = "nLastUpdateTime >=" + fromDate + " and nLastUpdateTime <=" + toDate;
                                    }
                                    else
                                    {
                                        nt3 = "";
                                    }
                                }
                                // The filter is set on the table's DefaultView, the same view
                                // object that stays bound to the grid across calls, so the grid
                                // updates with it.
                                dv.RowFilter = nt3;
                                // When nothing matches, DataSource is not reassigned. If the grid
                                // already shows this DefaultView, it reflects the empty result
                                // anyway.
                                if (dv.Count != 0)
                                {
                                    m_dgvGridView.DataSource = dv;
                                }
                            }
                        }
                    }
                }
            }
           catch (Exception exception)
           {
               CErrorLog.WriteLog(m_strFormName, "BindDataGrid()", exception.Message, (short)TickerPlant_Common.CCommonEnumuration.ENUM_ERROR_LOG.ERROR_WARNING);
           }
        }
        
        /// <summary>
        /// Sends one request through the base event into m_objDataSet, binds the result, and
        /// refreshes the caption with the last-update time. The plain title is written first, so a
        /// request that returns no tables leaves the caption without a stale suffix.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                if (IsTitleVisible)
                {
                    this.Text = m_strTitle;
                }
                this.Tag = m_strTitle;
                // Clear empties the rows of every table but keeps the tables. Any table left over
                // still counts in Tables.Count for the checks below.
                m_objDataSet.Clear();
                RaiseBaseEvent(f_objWindow, f_stInfoFeedRequestStructure, ref m_objDataSet);
                if (m_objDataSet.Tables.Count <= 0)
                {
                    // No table in the response means no binding and no caption update, so the
                    // caption keeps the plain title.
                    return;
                }
                BindDataGrid();
                if (m_objDataSet != null)
                {

                    if (m_objDataSet.Tables.Count > 0)
                    {
                        if (m_objDataSet.Tables[0].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables.Count > 1)
                            {
                                if (m_objDataSet.Tables[1].Rows.Count > 0)
                                {
                                    if (m_objDataSet.Tables[1].Columns.Count > 0)
                                    {
                                    if (m_objDataSet.Tables[1].Columns.Contains("nMsgTimeStamp"))
                                    {

                                        if (m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString() != "")
                                        {
                                            // The timestamp is parsed as a date string and shifted
                                            // by TICKERPLANT_TIME_ZONE_OFFSET seconds, then
                                            // formatted with the full month name and 24-hour time.
                                            m_strLastUpdateTime = (System.Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nMsgTimeStamp"].ToString()).AddSeconds(CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET)).ToString("dd-MMMM-yyyy HH:mm");
                                            m_strLastUpdateTime = "   LUT : " + m_strLastUpdateTime;
                                            // " IST" is added only when no offset was applied, so
                                            // a shifted time never carries that label.
                                            if (CCommonConstants.TICKERPLANT_TIME_ZONE_OFFSET == 0)
                                            {
                                                m_strLastUpdateTime += " IST";
                                            }
                                        }
                                    }
                                }
                            }
                            }
                        }
                    }
                }
                // With the caption hidden, only Tag is updated, so the Title toggle later shows
                // the current suffix.
                if (IsTitleVisible)
                {
                    this.Text = m_strTitle + m_strLastUpdateTime;
                }
                this.Tag = m_strTitle + m_strLastUpdateTime;
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", exception.Message, (short)TickerPlant_Common.CCommonEnumuration.ENUM_ERROR_LOG.ERROR_WARNING);

            }

        }

        /// <summary>
        /// Handles a click on the text of a Download cell by asking for that row's file and passing
        /// the returned table to SetExcelDataForProcess. The flag is set on any content click, and
        /// the list request path clears it again.
        /// </summary>
        private void m_dgvGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
                m_bIsCellClick = true;
                string l_strFilter;
                System.Data.DataSet l_dtCopyDataSet = new System.Data.DataSet();
                if (m_dgvGridView.Columns[e.ColumnIndex].HeaderText == "DownloadReport")
                {
                    if (m_bIsCellClick)
                    {
                        tagInfoFeedRequestStructure l_objReq;
                        l_objReq = new tagInfoFeedRequestStructure();
                        System.Data.DataSet l_objDataSet = new System.Data.DataSet();
                        // This preset criteria is replaced below by FillFilterCriteria's output
                        // whenever a file name is found. The segment id here is the fixed 31, not
                        // the value looked up by name.
                        l_strFilter = "|" + 1042 + "=" + 2 + "|";
                        l_objReq.l_btFilterCriteria = ASCIIEncoding.ASCII.GetBytes(l_strFilter);
                        l_objReq.l_btUserId = null;
                        l_objReq.l_btUserKey = null;
                        l_objReq.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.BACINFO_REQUEST);
                        l_objReq.l_nSegmentId = 31;
                        l_objReq.l_nInstrumentType = 1;
                        m_strFileName = "";
                        if (m_dgvGridView.Columns[e.ColumnIndex].Name == "DownloadReport")
                        {
                            if (m_objDataSet.Tables.Count != 0)
                            {
                                if (m_objDataSet.Tables[0].Rows.Count != 0)
                                {
                                    if (e.RowIndex != -1)
                                    {
                                        if (m_objDataSet.Tables[0].Columns.Count > 0)
                                        {
                                            // The file name is read through the row's
                                            // DataBoundItem, so the bound DataRowView gives the
                                            // row actually shown at that position even though the
                                            // sFileName column is hidden.
                                            DataRowView l_objRowView = m_dgvGridView.Rows[e.RowIndex].DataBoundItem as DataRowView;
                                            if (l_objRowView != null)
                                            {
                                                m_strFileName = l_objRowView["sFileName"].ToString();
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        if (m_strFileName != "")
                        {
                            // With m_bIsCellClick still true, FillFilterCriteria builds the file
                            // filter carrying m_strFileName and operation code 2.
                            if (-1 == FillFilterCriteria(ref l_strFilter))
                            {
                            }
                            string l_strData = m_strFileName;
                            // Keeps the part of the file name that ends eight characters before
                            // the first dot. For example, a name with its dot at index 16 keeps
                            // the first 8 characters. The name must therefore have at least eight
                            // characters before its first dot.
                            l_strData = l_strData.Substring(0, (l_strData.IndexOf('.') - 8));
                            l_objReq.l_btFilterCriteria = ASCIIEncoding.ASCII.GetBytes(l_strFilter);

                            // The flag is cleared right after the request, so the next timer
                            // refresh asks for the list.
                            RaiseBaseEvent(this, l_objReq, ref l_objDataSet);
                            m_bIsCellClick = false;
                            // The copy is the one whose column captions are blanked and which is
                            // handed on, so the dataset returned by the request itself is not
                            // changed.
                            l_dtCopyDataSet = l_objDataSet.Copy();
                            try
                            {
                                if (l_dtCopyDataSet.Tables.Count > 0)
                                {
                                    for (int i = 0; i < l_dtCopyDataSet.Tables[0].Columns.Count; i++)
                                    {
                                        l_dtCopyDataSet.Tables[0].Columns[i].Caption = "";
                                    }
                                }
                            }
                            catch (Exception)
                            {

                            }
                            if (l_dtCopyDataSet.Tables.Count > 0)
                            {
                                if (l_dtCopyDataSet.Tables[0].Rows.Count != 0)
                                {
                                    if (e.RowIndex != -1)
                                    {
                                        if (l_dtCopyDataSet.Tables[0].Columns.Count > 0)
                                        {
                                            // The trimmed file name goes along as the second
                                            // argument, together with the response table.
                                            SetExcelDataForProcess(l_dtCopyDataSet.Tables[0], l_strData, "");
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With no file name found, no request is sent and the flag is cleared
                            // so it is not left set.
                            m_bIsCellClick = false;
                        }
                    }

                }
              

        }


        private void m_dgvGridView_DefaultValuesNeeded(object sender, DataGridViewRowEventArgs e)
        {

        }

        private void m_dgvGridView_MouseEnter(object sender, EventArgs e)
        {

        }

        private void m_dgvGridView_MouseMove(object sender, MouseEventArgs e)
        {

        }

        private void m_dgvGridView_MouseLeave(object sender, EventArgs e)
        {

        }

        private void m_dgvGridView_Move(object sender, EventArgs e)
        {

        }

        private void m_dgvGridView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Header cells have a negative row or column index and are ignored.
        /// </summary>
        private void m_dgvGridView_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            if ((e.RowIndex < 0) || (e.ColumnIndex < 0))
            {
                return;
            }
            else
            {
                // Cells in the download column are underlined in CellPainting, and that underline
                // is what shows the hand cursor here. A null Value counts as blank.
                if (m_dgvGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.Font != null && (Convert.ToString(m_dgvGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value) != "") && (m_dgvGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Style.Font.Underline == true))
                {

                    Cursor.Current = Cursors.Hand;
                }
                else
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        #region Autorefresh
        /// <summary>
        /// m_objRefreshTimer is inherited, and the interval is 90 seconds. Every call adds another
        /// Tick handler, so calling this twice would make each tick send two requests.
        /// SetAttributes calls it once.
        /// </summary>
        private void StartRefreshTimer()
        {
            try
            {
                m_objRefreshTimer.Tick += new EventHandler(m_objRefreshTimer_Tick);
                m_objRefreshTimer.Interval = 90000;
                m_objRefreshTimer.Start();
            }
            catch (System.Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "StartRefreshTimer()", exp.Message, (short)TickerPlant_Common.CCommonEnumuration.ENUM_ERROR_LOG.ERROR_WARNING);
            }
        }

        /// <summary>
        /// Each tick sends the full list request again. BindDataGrid then reapplies the current
        /// dates and report type to the response.
        /// </summary>
        private void m_objRefreshTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                FormAndProcessRequest();
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objRefreshTimer_Tick()", exp.Message, (short)TickerPlant_Common.CCommonEnumuration.ENUM_ERROR_LOG.ERROR_WARNING);
            }
        }

        #endregion

        /// <summary>
        /// Makes every Download cell underlined, because CellMouseMove shows the hand cursor only
        /// over underlined, non-empty cells. Column 0 acts as the trigger, so this runs once per
        /// row as the row paints rather than once per cell. Row headers have index -1 and are
        /// skipped.
        /// </summary>
        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.ColumnIndex == 0 && e.RowIndex > -1)
                {
                    if (m_dgvGridView.Columns.Contains("DownloadReport"))
                    {
                        // The workspace font name and size come first. The painting fields set by
                        // the zoom buttons are used only when there is no workspace setting and a
                        // name and positive size exist.
                        if (null != (object)m_objVisualSettingWorkSpace)
                        {
                            m_dgvGridView.Rows[e.RowIndex].Cells["DownloadReport"].Style.Font = new Font(m_objVisualSettingWorkSpace.m_strFontName, m_objVisualSettingWorkSpace.m_nFontSize, FontStyle.Underline);
                        }
                        else
                            if (m_strFontNamePainting != "" && m_nFontSizePainting > 0)
                        {
                            m_dgvGridView.Rows[e.RowIndex].Cells["DownloadReport"].Style.Font = new Font(m_strFontNamePainting, m_nFontSizePainting, FontStyle.Underline);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellPainting()", exception.Message, (short)TickerPlant_Common.CCommonEnumuration.ENUM_ERROR_LOG.ERROR_WARNING);
            }

        }

        /// <summary>
        /// Builds the same file request as a content click, but reads the file name by position
        /// from the grid's bound DataView. The response stays in a local dataset. Any exception,
        /// such as a grid that is not bound to a DataView, is caught and logged.
        /// </summary>
        private void m_dgvGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                m_bIsCellClick = true;
                string l_strFilter;
                System.Data.DataSet l_dtCopyDataSet = new System.Data.DataSet();
                System.Data.DataView dv = new System.Data.DataView();
               if (e.RowIndex != -1)
               {
                if (m_dgvGridView.Columns[e.ColumnIndex].HeaderText == "DownloadReport")
                {
                    if (m_bIsCellClick)
                    {
                        tagInfoFeedRequestStructure l_objReq;
                        l_objReq = new tagInfoFeedRequestStructure();
                        System.Data.DataSet l_objDataSet = new System.Data.DataSet();
                        l_strFilter = "|" + 1042 + "=" + 2 + "|";
                        l_objReq.l_btFilterCriteria = ASCIIEncoding.ASCII.GetBytes(l_strFilter);
                        l_objReq.l_btUserId = null;
                        l_objReq.l_btUserKey = null;
                        l_objReq.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.BACINFO_REQUEST);
                        l_objReq.l_nSegmentId = 31;
                        l_objReq.l_nInstrumentType = 1;
                        m_strFileName = "";
                        if (m_dgvGridView.Columns[e.ColumnIndex].Name == "DownloadReport")
                        {
                            // The grid is bound to the table's DefaultView by BindDataGrid, so
                            // this cast matches what is bound. Its row index lines up with the
                            // grid's row index.
                            dv = (System.Data.DataView)m_dgvGridView.DataSource;
                            if (dv.Count != 0)
                            {
                                if (dv.Table.Rows.Count != 0)
                                {
                                    if (dv.Table.Columns.Count > 0)
                                    {
                                        if (dv.Table.Columns.Contains("sFileName"))
                                        {
                                            m_strFileName = dv[e.RowIndex]["sFileName"].ToString();
                                        }
                                    }
                                }
                            }
                        }
                        if (m_strFileName != "")
                        {
                            if (-1 == FillFilterCriteria(ref l_strFilter))
                            {
                            }
                            string l_strData = m_strFileName;
                            // The same precondition as in the content-click handler: at least
                            // eight characters before the first dot, or Substring throws, which
                            // the catch here logs.
                            l_strData = l_strData.Substring(0, (l_strData.IndexOf('.') - 8));
                            l_objReq.l_btFilterCriteria = ASCIIEncoding.ASCII.GetBytes(l_strFilter);

                            RaiseBaseEvent(this, l_objReq, ref l_objDataSet);
                            m_bIsCellClick = false;
                        }
                        else
                        {
                            m_bIsCellClick = false;
                        }
                    }
                }
              }
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellDoubleClick()", exp.Message, (short)CCommonEnumuration.ENUM_ERROR_LOG.ERROR_WARNING);
            }
        }

        /// <summary>
        /// Passes this window to the base copy event, and any handler of that event does the
        /// copying.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, System.EventArgs e)
        {
            try
            {
                fireEventCopyObject(this);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmDebtMoneyRBIReport", "m_ToolStripMenuItemCopyObject_Click()", exp.Message, (short)CCommonEnumuration.ENUM_ERROR_LOG.ERROR_SYSTEM);
            }
        }

        private void m_ToolStripMenuItemCutObject_Click(object sender, System.EventArgs e)
        {
            try
            {
                fireEventCutObject(this);
            }
            catch (Exception exp)
            {
                CErrorLog.WriteLog("CFrmDebtMoneyRBIReport", "m_ToolStripMenuItemCutObject_Click()", exp.Message, (short)CCommonEnumuration.ENUM_ERROR_LOG.ERROR_SYSTEM);
            }
        }

        private void m_ToolStripMenuItemClose_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The minimized flag is set and the maximized flag cleared, so a later Restore takes its
        /// minimized branch.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, System.EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        /// <summary>
        /// The maximized flag is cleared on entry, so the first branch is the one that runs. It
        /// clears the minimized flag, marks the window maximized and calls Maximise.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, System.EventArgs e)
        {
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
                this.Location = l_objLocation;

                m_bMaximize = false;
            }
        }

        /// <summary>
        /// The first Restore after a workspace load returns the window to its default size and
        /// location and clears the flag. After that, a window that is minimized but not maximized
        /// is maximized again, and a maximized one returns to the stored size and location.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, System.EventArgs e)
        {
           
            if (m_bCheckWorkSpaceLoad)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else
            {
                if (!m_bMaximize)
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                        m_bMaximize = true;
                        Maximise(this);
                    }
                }
                else
                {
                    if (m_bMinimize)
                    {
                        m_bMinimize = false;
                    }
                    this.Size = m_objRestoreSize;
                    this.Location = l_objLocation;
                    m_bMaximize = false;

                }
            }
        }

        /// <summary>
        /// WebClient subclass that configures each request for an FTP file download. Because of the
        /// cast below, only ftp addresses work: for any other scheme base.GetWebRequest returns a
        /// different request type and the cast throws InvalidCastException.
        /// </summary>
        public class MyWebClient : WebClient
        {
            protected override WebRequest GetWebRequest(Uri address)
            {
                FtpWebRequest request = (FtpWebRequest)base.GetWebRequest(address);
                // Active mode (UsePassive false), no kept-open control connection, and binary
                // transfer, so file bytes are not changed by text conversion.
                request.UsePassive = false;
                request.KeepAlive = false;
                request.UseBinary = true;
                request.Method = WebRequestMethods.Ftp.DownloadFile;
                // Reads and writes on the data stream time out after 30000 ms, that is, 30
                // seconds.
                request.ReadWriteTimeout = 30000;
                return request;
            }
        }

    }
}
