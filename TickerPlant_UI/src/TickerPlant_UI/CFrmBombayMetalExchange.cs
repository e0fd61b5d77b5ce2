/*
 * Shows one day's metal rates in two stacked grids, virgin metals above and scrap metals below. A
 * header holds a date picker, zoom buttons and an editable heading, and footnotes sit underneath.
 * SetAttributes loads the column and visual profiles and calls FormAndProcessRequest, which stores
 * a request carrying the picker's date and starts the base class's asynchronous cycle.
 * ProcessFunctionAsync fills m_objDataSet off the UI thread. CallBackOnMainThread then settles the
 * date through ValidateDate, binds tables 0 and 1, sets the title and runs BindGridView for labels
 * and footnotes. Chart commands use m_bIsFirstGrid and m_bIsSecondGrid, set by clicks and F6, to
 * pick the grid and table to chart.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.Web.Services;
using FennoRel;
using TickerPlant_Common;

namespace TickerPlant_UI
{
    /// <summary>
    /// This is a gridview-container used to show bombay metal exchange data
    /// Inherits functionality from frmUIBaseAsync
    /// </summary>
    public partial class CFrmBombayMetalExchange : frmUIBaseAsync
    {
        #region Designer Variables
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Editable heading docked above the header panel and hidden until the Label menu item is
        /// checked. Every text change is copied into the base field m_strLabel, and SetAttributes
        /// writes m_strLabel back into it.
        /// </summary>
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.Panel m_PanelFIIHeader;
        private System.Windows.Forms.Button m_BtnZoomOut;
        private System.Windows.Forms.Button m_BtnZoomIn;
        private FennoRel.CTickerPlantLabel m_LblSelectDate;
        /// <summary>
        /// Starts hidden. Its click handler and SetAttributes are the only places before Apply that
        /// fill m_strSelectedDate, which m_BtnApply_Click requires before it sends anything.
        /// </summary>
        private FennoRel.CTickerPlantButton m_BtnSelectDate;
        private FennoRel.CLorvaDexTextBoxCaps m_TxtBoxSelectedDate;
        private FennoRel.CTickerPlantLabel m_objLabelFormDetails;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripPrintPreviewMenuItem;
        private System.Windows.Forms.Panel m_PanelHeader;
        private FennoRel.CTickerPlantLabel m_LabelReportedDate;
        /// <summary>
        /// Shows the reported date as dd-MMM-yyyy in upper case. ValidateDate and BindGridView fill
        /// it, and its text is part of the export heading, so a blank label leaves that part of the
        /// heading blank.
        /// </summary>
        private FennoRel.CTickerPlantLabel m_LableReportedDateValue;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripPrintMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripVisualSettingsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripExportToExcelMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripScrollBarsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripNoneMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripHorizontalMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripVerticalMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripBothMenuItem;
        private FennoRel.CTickerPlantButton m_BtnApply;
        private System.Windows.Forms.Panel m_objPanelFooter;
        /// <summary>
        /// Read-only footnotes box. BindGridView writes the default notes and SetFootnotesAndSource
        /// rewrites them from the reply; its text becomes the footer block of the export.
        /// </summary>
        private System.Windows.Forms.RichTextBox m_RichTextBoxFootNotes;
        private FennoRel.CTickerPlantLabel cLorvaDexLabel1;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripHeaderMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripTitleMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripFloatMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripLabelMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemClose;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemRestore;
        /// <summary>
        /// FillFilterCriteria sends this picker's Value. The date-resolution code writes ddMMMyyyy
        /// strings into its Text, matching the custom format the designer gives it.
        /// </summary>
        private FennoRel.CTickerPlantDateTimePicker m_DTPSelectDate;
        /// <summary>
        /// Horizontal split with the virgin grid in Panel1 and the scrap grid in Panel2. Its
        /// splitter distance is mirrored into m_stFilterCriteria, and the SplitterMoved handler
        /// applies MainSplitterDistance back to it when the form comes from a workspace.
        /// </summary>
        private System.Windows.Forms.SplitContainer m_SplitContainerMain;
        /// <summary>
        /// Virgin-metals grid bound to table 0 of m_objDataSet. Its fonts and colours are the ones
        /// FillSettingStructure reads back, and its row count alone decides whether export is
        /// enabled.
        /// </summary>
        private FennoRel.DataGridViewControl m_dgvGridViewVirginMetals;
        private System.Windows.Forms.Panel m_PanelBody;
        /// <summary>
        /// Scrap-metals grid bound to table 1. It gets exactly the same column profile as the
        /// virgin grid; BindGridView renames only the sSymbolDescription header.
        /// </summary>
        private FennoRel.DataGridViewControl m_dgvGridViewScrapMetals;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChart;
        #endregion

        #region Variable Declarations
        /// <summary>
        /// Object used for applying thread lock
        /// </summary>
        object m_nLockVar=new Object();        
        /// <summary>
        /// Variable to store window name for access by subclasses
        /// </summary>
        public string m_strFormName = "CFrmBombayMetalExchange";
        #endregion

        #region Local Variables

        private bool m_bIsFirstTime;
        /// <summary>
        /// Non-empty only after SetAttributes or a successful select-date check. m_BtnApply_Click
        /// sends no request while it is empty, and GetSelectedDate exposes it.
        /// </summary>
        private string m_strSelectedDate = "";
        /// <summary>
        /// Window title prefix. CallBackOnMainThread and BindGridView append the last-update time
        /// to it, and the combined text is kept in Tag so the Title toggle can restore it.
        /// </summary>
        private string m_strTitle = "Bombay Metal Exchange";
        private const int TERMINAL_KEY_CONSTANT_FOR_INDEX = 1;
        /// <summary>
        /// Bring-to-front suppressors. ShowChart clears both, so the mouse-up that ends the gesture
        /// opening a chart skips BringToFront once; each grid's MouseUp then sets its own flag back
        /// to true.
        /// </summary>
        private bool m_bGridViewBringToFrontVirgin = true;
        private bool m_bGridViewBringToFrontScrap = true;

        /// <summary>
        /// Holds the whole reply: table 0 virgin rows, table 1 scrap rows, tables 2 and 3 date
        /// columns (nIndicatorDate, nLastUpdatedDate, nReleaseTimeStamp) and table 4 footnotes.
        /// Readers check Tables.Count before indexing into the higher tables.
        /// </summary>
        public DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// Built by FormAndProcessRequest on the UI thread and read by ProcessFunctionAsync on the
        /// background thread, so it must be fully filled before StartAsyncProcess runs.
        /// </summary>
        tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// Passed unchanged, together with m_nMsgType, to fireApplychartevent for every chart
        /// request.
        /// </summary>
        private string m_strViewType = "CompactChart";
        private int m_nMsgType = 1;

        /// <summary>
        /// Last-update time formatted with LUT_DATE_FORMAT and appended after "LUT :" in the title
        /// and Tag.
        /// </summary>
        private string m_strLastUpdateTime ="";
        /// <summary>
        /// Set only on the first callback of a fresh load when the picker was empty, to
        /// nLastUpdatedDate in ddMMMyyyy form.
        /// </summary>
        public string m_strLastUpdateDateTime="";
        /// <summary>
        /// Cached latest available date in ddMMMyyyy form, taken from table 3. ValidateDate uses it
        /// as the upper bound for the picker and does not replace it once it is non-empty.
        /// </summary>
        private string m_strLatestDate="";

        /// <summary>
        /// Set once MainSplitterDistance has been applied. The next SplitterMoved call then
        /// unsubscribes that handler, so later moves reapply nothing.
        /// </summary>
        private bool m_bSetMainSplitDistance;
        /// <summary>
        /// Allows SplitterMoved to apply MainSplitterDistance. It is set at the end of Load and
        /// when SetAttributes keeps an existing column profile.
        /// </summary>
        private bool m_bIsSpliiterFromWorkSpace;
        /// <summary>
        /// Chart target selector. Clicks, right-clicks, double-clicks and F6 in a grid set its flag
        /// and clear the other one; with neither flag set, no chart is drawn.
        /// </summary>
        private bool m_bIsFirstGrid;
        private bool m_bIsSecondGrid;
        /// <summary>
        /// Constructed from the picker's date in m_BtnSelectDate_Click.
        /// </summary>
        private CFrmCalender m_objFrmCalender;
        /// <summary>
        /// Integer working copy of the cell font size used by the zoom buttons.
        /// </summary>
        private int m_nCurrentFont;
        /// <summary>
        /// One-shot guard. After the first non-workspace callback sets it, CallBackOnMainThread no
        /// longer fills an empty picker from nLastUpdatedDate.
        /// </summary>
        private bool m_bDateValue;
        /// <summary>
        /// Point size used for the underlined chartable cells during painting. Visual settings and
        /// both zoom buttons keep it equal to the cell font size.
        /// </summary>
        private float m_nFontSizePainting;
        private FontStyle l_objFontStyle;
        private FontStyle l_objFontStyleHeader;
        /// <summary>
        /// True from a fresh Load until ValidateDate first finds a latest date in table 3. While it
        /// is true, ValidateDate adopts that date instead of checking the picker against it.
        /// </summary>
        private bool m_bFirstTime;
        #endregion

        #region Constructor
        /// <summary>
        /// Default constructor
        /// </summary>
        public CFrmBombayMetalExchange()
        {
            // Controls must exist before the try block touches them. An exception in the rest is
            // logged, and the form is still constructed with whatever was applied up to that
            // point.
            InitializeComponent();
            try
            {
                // The size comes from base-class fields and is applied before m_objSavedWindowSize records it as the
                // restore size.
                this.Size = new Size(m_nWidth, m_nHeight);
                // Defaults the picker to today in the ddMMMyyyy custom format, upper-cased like
                // the other date strings written into it.
                m_DTPSelectDate.Text = System.DateTime.Now.ToString("ddMMMyyyy").ToUpper();
                // Both grids receive the same base-class setup before any columns or data exist.
                SetGridProperties(m_dgvGridViewVirginMetals, false);
                SetGridProperties(m_dgvGridViewScrapMetals, false);
                SetUIChartAndMarketWatchProperties(true, false, false, false);
                // Records the virgin grid's top offset inside its split panel for the base class.
                m_nGridViewStartYLocation = m_dgvGridViewVirginMetals.Location.Y;
                m_objSavedWindowSize = this.Size;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmBombayMetalExchange()", ex.Message, 3);
            }
        }
        #endregion

        #region Windows Form Designer generated code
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

        /// <summary>
        /// Required method for Designer support
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmBombayMetalExchange));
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
            this.m_ToolStripMenuItemChart = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemWindowOption = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMaximize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemRestore = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemMinimize = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemClose = new System.Windows.Forms.ToolStripMenuItem();
            this.m_objPanelFooter = new System.Windows.Forms.Panel();
            this.cLorvaDexLabel1 = new FennoRel.CTickerPlantLabel();
            this.m_RichTextBoxFootNotes = new System.Windows.Forms.RichTextBox();
            this.m_SplitContainerMain = new System.Windows.Forms.SplitContainer();
            this.m_dgvGridViewVirginMetals = new FennoRel.DataGridViewControl();
            this.m_dgvGridViewScrapMetals = new FennoRel.DataGridViewControl();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            this.m_PanelFIIHeader.SuspendLayout();
            this.m_PanelHeader.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_objPanelFooter.SuspendLayout();
            this.m_SplitContainerMain.Panel1.SuspendLayout();
            this.m_SplitContainerMain.Panel2.SuspendLayout();
            this.m_SplitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewVirginMetals)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewScrapMetals)).BeginInit();
            this.m_PanelBody.SuspendLayout();
            this.SuspendLayout();
            this.m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Highlight;
            this.m_TxtBoxLabel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_TxtBoxLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.m_TxtBoxLabel.Location = new System.Drawing.Point(0, 0);
            this.m_TxtBoxLabel.Name = "m_TxtBoxLabel";
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(942, 27);
            this.m_TxtBoxLabel.TabIndex = 1;
            this.m_TxtBoxLabel.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.m_TxtBoxLabel.Visible = false;
            this.m_TxtBoxLabel.LostFocus += new System.EventHandler(this.m_TxtBoxLabel_LostFocus);
            this.m_TxtBoxLabel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_TxtBoxLabel_MouseDown);
            this.m_TxtBoxLabel.TextChanged += new System.EventHandler(this.m_TxtBoxLabel_TextChanged);
            this.m_TxtBoxLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_TxtBoxLabel_KeyDown);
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
            this.m_PanelFIIHeader.Size = new System.Drawing.Size(942, 46);
            this.m_PanelFIIHeader.TabIndex = 10;
            this.m_DTPSelectDate.CustomFormat = "ddMMMyyyy";
            this.m_DTPSelectDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_DTPSelectDate.Location = new System.Drawing.Point(132, 4);
            this.m_DTPSelectDate.Name = "m_DTPSelectDate";
            this.m_DTPSelectDate.Size = new System.Drawing.Size(120, 20);
            this.m_DTPSelectDate.TabIndex = 22;
            this.m_BtnApply.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnApply.Location = new System.Drawing.Point(258, 1);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(67, 23);
            this.m_BtnApply.TabIndex = 21;
            this.m_BtnApply.Text = "Apply";
            this.m_BtnApply.UseVisualStyleBackColor = true;
            this.m_BtnApply.Click += new System.EventHandler(this.m_BtnApply_Click);
            this.m_TxtBoxSelectedDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_TxtBoxSelectedDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.m_TxtBoxSelectedDate.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.m_TxtBoxSelectedDate.Location = new System.Drawing.Point(331, 4);
            this.m_TxtBoxSelectedDate.Name = "m_TxtBoxSelectedDate";
            this.m_TxtBoxSelectedDate.Size = new System.Drawing.Size(95, 21);
            this.m_TxtBoxSelectedDate.TabIndex = 20;
            this.m_TxtBoxSelectedDate.Visible = false;
            this.m_BtnSelectDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnSelectDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnSelectDate.Image = global::TickerPlant_UI.Properties.Resources.calbtn;
            this.m_BtnSelectDate.Location = new System.Drawing.Point(426, 6);
            this.m_BtnSelectDate.Name = "m_BtnSelectDate";
            this.m_BtnSelectDate.Size = new System.Drawing.Size(17, 17);
            this.m_BtnSelectDate.TabIndex = 19;
            this.m_BtnSelectDate.UseVisualStyleBackColor = true;
            this.m_BtnSelectDate.Visible = false;
            this.m_BtnSelectDate.Click += new System.EventHandler(this.m_BtnSelectDate_Click);
            this.m_LblSelectDate.AutoSize = true;
            this.m_LblSelectDate.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LblSelectDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LblSelectDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LblSelectDate.Location = new System.Drawing.Point(65, 6);
            this.m_LblSelectDate.Name = "m_LblSelectDate";
            this.m_LblSelectDate.Size = new System.Drawing.Size(69, 13);
            this.m_LblSelectDate.TabIndex = 18;
            this.m_LblSelectDate.Text = "Select Date :";
            this.m_PanelHeader.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_PanelHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PanelHeader.Controls.Add(this.m_LableReportedDateValue);
            this.m_PanelHeader.Controls.Add(this.m_LabelReportedDate);
            this.m_PanelHeader.Controls.Add(this.m_objLabelFormDetails);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelHeader.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 26);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(942, 20);
            this.m_PanelHeader.TabIndex = 11;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            this.m_LableReportedDateValue.AutoSize = true;
            this.m_LableReportedDateValue.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LableReportedDateValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LableReportedDateValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LableReportedDateValue.Location = new System.Drawing.Point(536, 3);
            this.m_LableReportedDateValue.Name = "m_LableReportedDateValue";
            this.m_LableReportedDateValue.Size = new System.Drawing.Size(30, 13);
            this.m_LableReportedDateValue.TabIndex = 24;
            this.m_LableReportedDateValue.Text = "RDV";
            this.m_LabelReportedDate.AutoSize = true;
            this.m_LabelReportedDate.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LabelReportedDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelReportedDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelReportedDate.Location = new System.Drawing.Point(455, 3);
            this.m_LabelReportedDate.Name = "m_LabelReportedDate";
            this.m_LabelReportedDate.Size = new System.Drawing.Size(87, 13);
            this.m_LabelReportedDate.TabIndex = 23;
            this.m_LabelReportedDate.Text = "Reported On : ";
            this.m_objLabelFormDetails.AutoSize = true;
            this.m_objLabelFormDetails.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_objLabelFormDetails.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_objLabelFormDetails.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_objLabelFormDetails.Location = new System.Drawing.Point(4, 3);
            this.m_objLabelFormDetails.Name = "m_objLabelFormDetails";
            this.m_objLabelFormDetails.Size = new System.Drawing.Size(0, 13);
            this.m_objLabelFormDetails.TabIndex = 21;
            this.m_BtnZoomOut.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnZoomOut.Location = new System.Drawing.Point(33, 1);
            this.m_BtnZoomOut.Name = "m_BtnZoomOut";
            this.m_BtnZoomOut.Size = new System.Drawing.Size(30, 23);
            this.m_BtnZoomOut.TabIndex = 17;
            this.m_BtnZoomOut.Text = "A-";
            this.m_BtnZoomOut.UseVisualStyleBackColor = true;
            this.m_BtnZoomOut.Click += new System.EventHandler(this.m_BtnZoomOut_Click);
            this.m_BtnZoomIn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_BtnZoomIn.Location = new System.Drawing.Point(4, 1);
            this.m_BtnZoomIn.Name = "m_BtnZoomIn";
            this.m_BtnZoomIn.Size = new System.Drawing.Size(30, 23);
            this.m_BtnZoomIn.TabIndex = 16;
            this.m_BtnZoomIn.Text = "A+";
            this.m_BtnZoomIn.UseVisualStyleBackColor = true;
            this.m_BtnZoomIn.Click += new System.EventHandler(this.m_BtnZoomIn_Click);
            this.m_ContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripPrintMenuItem,
            this.m_ToolStripPrintPreviewMenuItem,
            this.m_ToolStripScrollBarsMenuItem,
            this.m_ToolStripVisualSettingsMenuItem,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripExportToExcelMenuItem,
            this.m_ToolStripMenuItemChart,
            this.m_ToolStripMenuItemWindowOption});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(161, 180);
            this.m_ToolStripPrintMenuItem.Enabled = false;
            this.m_ToolStripPrintMenuItem.Name = "m_ToolStripPrintMenuItem";
            this.m_ToolStripPrintMenuItem.Size = new System.Drawing.Size(160, 22);
            this.m_ToolStripPrintMenuItem.Text = "Print";
            this.m_ToolStripPrintPreviewMenuItem.Enabled = false;
            this.m_ToolStripPrintPreviewMenuItem.Name = "m_ToolStripPrintPreviewMenuItem";
            this.m_ToolStripPrintPreviewMenuItem.Size = new System.Drawing.Size(160, 22);
            this.m_ToolStripPrintPreviewMenuItem.Text = "Print Preview";
            this.m_ToolStripScrollBarsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripNoneMenuItem,
            this.m_ToolStripHorizontalMenuItem,
            this.m_ToolStripVerticalMenuItem,
            this.m_ToolStripBothMenuItem});
            this.m_ToolStripScrollBarsMenuItem.Name = "m_ToolStripScrollBarsMenuItem";
            this.m_ToolStripScrollBarsMenuItem.Size = new System.Drawing.Size(160, 22);
            this.m_ToolStripScrollBarsMenuItem.Text = "Scroll Bars";
            this.m_ToolStripNoneMenuItem.Name = "m_ToolStripNoneMenuItem";
            this.m_ToolStripNoneMenuItem.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripNoneMenuItem.Text = "None";
            this.m_ToolStripNoneMenuItem.Click += new System.EventHandler(this.m_ToolStripNoneMenuItem_Click);
            this.m_ToolStripHorizontalMenuItem.Name = "m_ToolStripHorizontalMenuItem";
            this.m_ToolStripHorizontalMenuItem.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripHorizontalMenuItem.Text = "Horizontal";
            this.m_ToolStripHorizontalMenuItem.Click += new System.EventHandler(this.m_ToolStripHorizontalMenuItem_Click);
            this.m_ToolStripVerticalMenuItem.Name = "m_ToolStripVerticalMenuItem";
            this.m_ToolStripVerticalMenuItem.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripVerticalMenuItem.Text = "Vertical";
            this.m_ToolStripVerticalMenuItem.Click += new System.EventHandler(this.m_ToolStripVerticalMenuItem_Click);
            this.m_ToolStripBothMenuItem.Name = "m_ToolStripBothMenuItem";
            this.m_ToolStripBothMenuItem.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripBothMenuItem.Text = "Both";
            this.m_ToolStripBothMenuItem.Click += new System.EventHandler(this.m_ToolStripBothMenuItem_Click);
            this.m_ToolStripVisualSettingsMenuItem.Name = "m_ToolStripVisualSettingsMenuItem";
            this.m_ToolStripVisualSettingsMenuItem.Size = new System.Drawing.Size(160, 22);
            this.m_ToolStripVisualSettingsMenuItem.Text = "Visual Settings";
            this.m_ToolStripVisualSettingsMenuItem.Click += new System.EventHandler(this.m_ToolStripVisualSettingsMenuItem_Click);
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripHeaderMenuItem,
            this.m_ToolStripTitleMenuItem,
            this.m_ToolStripFloatMenuItem,
            this.m_ToolStripLabelMenuItem});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(160, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            this.m_ToolStripHeaderMenuItem.Checked = true;
            this.m_ToolStripHeaderMenuItem.CheckOnClick = true;
            this.m_ToolStripHeaderMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripHeaderMenuItem.Name = "m_ToolStripHeaderMenuItem";
            this.m_ToolStripHeaderMenuItem.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripHeaderMenuItem.Text = "Header";
            this.m_ToolStripHeaderMenuItem.CheckedChanged += new System.EventHandler(this.m_ToolStripHeaderMenuItem_CheckedChanged);
            this.m_ToolStripTitleMenuItem.Checked = true;
            this.m_ToolStripTitleMenuItem.CheckOnClick = true;
            this.m_ToolStripTitleMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripTitleMenuItem.Name = "m_ToolStripTitleMenuItem";
            this.m_ToolStripTitleMenuItem.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripTitleMenuItem.Text = TERMINAL_COLUMN_DISPLAY_NAME_TITLE;
            this.m_ToolStripTitleMenuItem.CheckedChanged += new System.EventHandler(this.m_ToolStripTitleMenuItem_CheckedChanged);
            this.m_ToolStripFloatMenuItem.CheckOnClick = true;
            this.m_ToolStripFloatMenuItem.Name = "m_ToolStripFloatMenuItem";
            this.m_ToolStripFloatMenuItem.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripFloatMenuItem.Text = "Float";
            this.m_ToolStripFloatMenuItem.CheckedChanged += new System.EventHandler(this.m_ToolStripFloatMenuItem_CheckedChanged);
            this.m_ToolStripLabelMenuItem.CheckOnClick = true;
            this.m_ToolStripLabelMenuItem.Name = "m_ToolStripLabelMenuItem";
            this.m_ToolStripLabelMenuItem.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripLabelMenuItem.Text = "Label";
            this.m_ToolStripLabelMenuItem.CheckedChanged += new System.EventHandler(this.m_ToolStripLabelMenuItem_CheckedChanged);
            this.m_ToolStripExportToExcelMenuItem.Name = "m_ToolStripExportToExcelMenuItem";
            this.m_ToolStripExportToExcelMenuItem.Size = new System.Drawing.Size(160, 22);
            this.m_ToolStripExportToExcelMenuItem.Text = "Export Excel";
            this.m_ToolStripExportToExcelMenuItem.Click += new System.EventHandler(this.m_ToolStripExportToExcelMenuItem_Click);
            this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
            this.m_ToolStripMenuItemChart.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(160, 22);
            this.m_ToolStripMenuItemChart.Text = "Chart";
            this.m_ToolStripMenuItemChart.Click += new System.EventHandler(this.m_ToolStripMenuItemChart_Click);
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(160, 22);
            this.m_ToolStripMenuItemWindowOption.Text = "Window Option";
            this.m_ToolStripMenuItemWindowOption.Visible = false;
            this.m_ToolStripMenuItemMaximize.Name = "m_ToolStripMenuItemMaximize";
            this.m_ToolStripMenuItemMaximize.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemMaximize.Text = "Maximize";
            this.m_ToolStripMenuItemMaximize.Click += new System.EventHandler(this.m_ToolStripMenuItemMaximize_Click);
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemRestore.Text = "Restore";
            this.m_ToolStripMenuItemRestore.Click += new System.EventHandler(this.m_ToolStripMenuItemRestore_Click);
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            this.m_ToolStripMenuItemMinimize.Click += new System.EventHandler(this.m_ToolStripMenuItemMinimize_Click);
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemClose.Text = "Close";
            this.m_ToolStripMenuItemClose.Click += new System.EventHandler(this.m_ToolStripMenuItemClose_Click);
            this.m_objPanelFooter.Controls.Add(this.cLorvaDexLabel1);
            this.m_objPanelFooter.Controls.Add(this.m_RichTextBoxFootNotes);
            this.m_objPanelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_objPanelFooter.Location = new System.Drawing.Point(0, 366);
            this.m_objPanelFooter.Name = "m_objPanelFooter";
            this.m_objPanelFooter.Size = new System.Drawing.Size(942, 54);
            this.m_objPanelFooter.TabIndex = 11;
            this.cLorvaDexLabel1.AutoSize = true;
            this.cLorvaDexLabel1.BackColor = System.Drawing.SystemColors.Desktop;
            this.cLorvaDexLabel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cLorvaDexLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cLorvaDexLabel1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.cLorvaDexLabel1.Location = new System.Drawing.Point(3, 7);
            this.cLorvaDexLabel1.Name = "cLorvaDexLabel1";
            this.cLorvaDexLabel1.Size = new System.Drawing.Size(0, 13);
            this.cLorvaDexLabel1.TabIndex = 13;
            this.m_RichTextBoxFootNotes.BackColor = System.Drawing.SystemColors.MenuText;
            this.m_RichTextBoxFootNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_RichTextBoxFootNotes.ForeColor = System.Drawing.Color.Transparent;
            this.m_RichTextBoxFootNotes.Location = new System.Drawing.Point(0, 0);
            this.m_RichTextBoxFootNotes.Name = "m_RichTextBoxFootNotes";
            this.m_RichTextBoxFootNotes.ReadOnly = true;
            this.m_RichTextBoxFootNotes.Size = new System.Drawing.Size(942, 54);
            this.m_RichTextBoxFootNotes.TabIndex = 12;
            this.m_RichTextBoxFootNotes.Text = "";
            this.m_SplitContainerMain.AccessibleRole = System.Windows.Forms.AccessibleRole.PageTabList;
            this.m_SplitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_SplitContainerMain.Location = new System.Drawing.Point(0, 0);
            this.m_SplitContainerMain.Name = "m_SplitContainerMain";
            this.m_SplitContainerMain.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.m_SplitContainerMain.Panel1.Controls.Add(this.m_dgvGridViewVirginMetals);
            this.m_SplitContainerMain.Panel2.Controls.Add(this.m_dgvGridViewScrapMetals);
            this.m_SplitContainerMain.Size = new System.Drawing.Size(942, 293);
            this.m_SplitContainerMain.SplitterDistance = 122;
            this.m_SplitContainerMain.TabIndex = 6;
            this.m_SplitContainerMain.SplitterMoving += new System.Windows.Forms.SplitterCancelEventHandler(this.m_SplitContainerMain_SplitterMoving);
            this.m_SplitContainerMain.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.m_SplitContainerMain_SplitterMoved);
            this.m_dgvGridViewVirginMetals.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridViewVirginMetals.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridViewVirginMetals.EnableHeadersVisualStyles = false;
            this.m_dgvGridViewVirginMetals.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridViewVirginMetals.Name = "m_dgvGridViewVirginMetals";
            this.m_dgvGridViewVirginMetals.Size = new System.Drawing.Size(942, 122);
            this.m_dgvGridViewVirginMetals.TabIndex = 12;
            this.m_dgvGridViewVirginMetals.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridViewVirginMetals_MouseDown);
            this.m_dgvGridViewVirginMetals.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvGridViewVirginMetals_KeyDown);
            this.m_dgvGridViewVirginMetals.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridViewVirginMetals_CellClick);
            this.m_dgvGridViewVirginMetals.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridViewVirginMetals_CellDoubleClick);
            this.m_dgvGridViewVirginMetals.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridViewVirginMetals_CellPainting);
            this.m_dgvGridViewVirginMetals.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridViewVirginMetals_ColumnDisplayIndexChanged);
            this.m_dgvGridViewVirginMetals.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridViewVirginMetals_MouseUp);
            this.m_dgvGridViewVirginMetals.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridViewVirginMetals_ColumnWidthChanged);
            this.m_dgvGridViewScrapMetals.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvGridViewScrapMetals.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridViewScrapMetals.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridViewScrapMetals.EnableHeadersVisualStyles = false;
            this.m_dgvGridViewScrapMetals.Name = "m_dgvGridViewScrapMetals";
            this.m_dgvGridViewScrapMetals.Size = new System.Drawing.Size(942, 167);
            this.m_dgvGridViewScrapMetals.TabIndex = 13;
            this.m_dgvGridViewScrapMetals.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridViewScrapMetals_MouseDown);
            this.m_dgvGridViewScrapMetals.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvGridViewScrapMetals_KeyDown);
            this.m_dgvGridViewScrapMetals.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridViewScrapMetals_CellClick);
            this.m_dgvGridViewScrapMetals.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridViewScrapMetals_CellDoubleClick);
            this.m_dgvGridViewScrapMetals.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridViewScrapMetals_CellPainting);
            this.m_dgvGridViewScrapMetals.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridViewScrapMetals_ColumnDisplayIndexChanged);
            this.m_dgvGridViewScrapMetals.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridViewScrapMetals_MouseUp);
            this.m_dgvGridViewScrapMetals.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridViewScrapMetals_ColumnWidthChanged);
            this.m_PanelBody.Controls.Add(this.m_SplitContainerMain);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 73);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(942, 293);
            this.m_PanelBody.TabIndex = 13;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(942, 420);
            this.ContextMenuStrip = this.m_ContextMenuStrip;
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_PanelFIIHeader);
            this.Controls.Add(this.m_TxtBoxLabel);
            this.Controls.Add(this.m_objPanelFooter);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmBombayMetalExchange";
            this.Text = "Bombay Metal Exchange";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmBombayMetalExchange_FormClosed);
            this.Load += new System.EventHandler(this.CFrmBombayMetalExchange_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmBombayMetalExchange_KeyDown);
            this.m_PanelFIIHeader.ResumeLayout(false);
            this.m_PanelFIIHeader.PerformLayout();
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_objPanelFooter.ResumeLayout(false);
            this.m_objPanelFooter.PerformLayout();
            this.m_SplitContainerMain.Panel1.ResumeLayout(false);
            this.m_SplitContainerMain.Panel2.ResumeLayout(false);
            this.m_SplitContainerMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewVirginMetals)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridViewScrapMetals)).EndInit();
            this.m_PanelBody.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Implementations
        #region EventHandling
        #region Terminal Functions
        
        #region Define Functions
        /// <summary>
        /// Function to get the window name
        /// </summary>
        /// <returns>Window name</returns>
        public string GetWindowName()
        {
            // Returns a fixed literal, whereas the public m_strFormName can be changed by other
            // code.
            return "CFrmBombayMetalExchange";
        }
        /// <summary>
        /// Event handler. Called by CFrmBombayMetalExchange for load events.
        /// </summary>
        /// <param name="sender">Standard Parameter</param>
        /// <param name="e">Standard Parameter</param>
        private void CFrmBombayMetalExchange_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Captures the size that the Float and Title toggles later put back.
                m_objSavedWindowSize = this.Size;
                // A fresh open, not restored from a workspace, sets m_bFirstTime so ValidateDate
                // adopts the latest available date. It then loads settings and sends the first
                // request through SetAttributes.
                if (!CheckWorkSpaceLoad)
                {
                    m_bFirstTime = true;
                    SetAttributes();
                }
                else
                {
                    // Workspace path: hooks SplitterMoved again and clears the applied flag, so
                    // the saved MainSplitterDistance can be pushed into the splitter on its next
                    // move.
                    m_SplitContainerMain.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(m_SplitContainerMain_SplitterMoved);
                    m_bSetMainSplitDistance = false;
                    
                    // A workspace window saved as maximized gets the default size and location as
                    // its restore target.
                    if (m_bMaximize)
                    {
                        m_objRestoreSize = m_objDefaultSize;
                        m_objLocation = m_objDefaultLocation;
                    }
                }
                // Set on both paths. From here on, SplitterMoved may apply MainSplitterDistance.
                m_bIsSpliiterFromWorkSpace = true;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmBombayMetalExchange_Load()", ex.Message, 3);
            }
        }
        /// <summary>
        /// Event handler for the form closed event
        /// </summary>
        /// <param name="sender">control which fires the event</param>
        /// <param name="e">form closed event args</param>
        public void CFrmBombayMetalExchange_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            try
            {
                // Stops the base refresh timer so no refresh fires against the closed form; a
                // failure is only logged.
                m_objRefreshTimer.Stop();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmBombayMetalExchange_FormClosed()", ex.Message, 3);
            }
        }
        #endregion
        #region FormEvents
        /// <summary>
        /// Event handler for the form keydown event (escape and zoom in - zoom out)
        /// </summary>
        /// <param name="sender">control which fires the event</param>
        /// <param name="e">key event arguments</param>
        private void CFrmBombayMetalExchange_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // KeyPreview is on, so these keys reach the form even while a grid has focus.
                // Escape closes the form, and the zoom checks below still run afterwards.
                if (e.KeyCode == Keys.Escape)         //To close the form on pression of escape key
                    this.Close();
                // Ctrl with the keypad plus or the main-keyboard plus key zooms in, and Ctrl with
                // either minus key zooms out, both by reusing the button handlers.
                if ((e.Control && e.KeyCode == Keys.Add) || (e.Control && e.KeyCode == Keys.Oemplus))
                {
                    m_BtnZoomIn_Click(sender, e);
                }
                else if ((e.Control && e.KeyCode == Keys.Subtract) || (e.Control && e.KeyCode == Keys.OemMinus))
                {
                    m_BtnZoomOut_Click(sender, e);
                }
            }
            catch (System.Exception f_objEx)
            {
                CErrorLog.WriteLog("CFrmBombayMetalExchange", "CFrmBombayMetalExchange_KeyDown()", f_objEx.Message, 1);
            }
        }
        #endregion
        #endregion
        #region HeaderAttributes
        /// <summary>
        /// Function to set attributes of the container
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                // Loads profiles and settings, syncs the menu, sets the picker and sends the first
                // request. The "(#NR#)" marker written into the header label stays until
                // BindGridView sees an indicator date in table 2.
                m_bIsFirstTime = true;
                m_objLabelFormDetails.Text = "Bombay Metal Exchange (Rupees per 1 tonne) - (#NR#)";
                m_LabelReportedDate.Text = "Reported On :";
                m_LableReportedDateValue.Text = "";
                // Tag holds the title that the Title toggle copies back into Text.
                this.Tag = m_strTitle;
                // With no profile yet, one is read from the stored UI settings under the form
                // name. An existing profile, as from a workspace, is kept, and the splitter is
                // allowed to take its saved distance.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                else
                {
                    m_bIsSpliiterFromWorkSpace = true;
                }
                // Columns are rebuilt on both grids before any data is bound, because
                // auto-generation is switched off there.
                UpdateColumnProfileInGridView(m_objColumnInfo);
                this.ContextMenuStrip = m_ContextMenuStrip;
                // Setting Checked raises each item's CheckedChanged handler when the value
                // changes. These lines therefore also apply header visibility, title and floating
                // state from the base fields.
                m_ToolStripHeaderMenuItem.Checked = IsHeaderAreaVisible;
                m_ToolStripTitleMenuItem.Checked = m_bIsTitileVisible;
                m_ToolStripFloatMenuItem.Checked = m_bIsFloatWindow;
                // If visual settings already exist, the workspace copy is applied. Otherwise
                // settings are read by form name and stored as the workspace copy, which the
                // label's LostFocus and the zoom buttons later use.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure l_objVisualSetting;
                    l_objVisualSetting = m_objVisualSettingWorkSpace;
                    SetVisualSetting(l_objVisualSetting);
                }
                else
                {
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }
                // Reapplies the saved scroll-bar choice to both grids and to its menu check mark.
                SetScrollBars(ScrollBars);
                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripLabelMenuItem.Checked = m_bIsLabelVisible;
                // A workspace load stamps today into the filter's month-year field before the
                // request is formed.
                if (m_bCheckWorkSpaceLoad)
                {
                    m_stFilterCriteria.m_strMonthYear = System.DateTime.Now.ToString("ddMMMyyyy");
                }
                // A MonthYear of "~" or null leaves the picker and the reported date blank.
                // Otherwise the picker starts at today, and ValidateDate may move it once the
                // reply arrives.
                if (MonthYear != "~" && MonthYear !=null)
                {
                    m_DTPSelectDate.Value = System.DateTime.Now;
                    m_DTPSelectDate.Text = System.DateTime.Now.ToString("ddMMMyyyy"); 
                }
                else
                {
                    m_DTPSelectDate.Text = "";
                    m_LableReportedDateValue.Text = "";
                }
                // The request is sent before the filter fields below are updated. The date
                // actually sent comes from the picker's Value, read in FillFilterCriteria.
                FormAndProcessRequest();
                // Stores today in the filter and the picker's date in m_strSelectedDate. That lets
                // Apply send requests without first passing through the select-date button.
                if (Convert.ToDateTime(m_DTPSelectDate.Value).ToString("ddMMMyyyy") != "")
                {
                    m_stFilterCriteria.m_strMonthYear = System.DateTime.Now.ToString("ddMMMyyyy");
                    m_strSelectedDate = Convert.ToDateTime(m_DTPSelectDate.Value).ToString("ddMMMyyyy");
                }
                else 
                {
                    m_stFilterCriteria.m_strMonthYear = "";
                }
                // The current splitter distance is stored in the filter criteria alongside the
                // date.
                m_stFilterCriteria.m_nSplitterMainSplitterDistance = m_SplitContainerMain.SplitterDistance;

                m_bIsFirstTime = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", ex.Message, 3);
            }
        }
        /// <summary>
        /// Function to update grid view columns as per column info object
        /// </summary>
        /// <param name="f_objColumnInfo">Column Info object</param>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                // Columns are cleared and auto-generation is turned off so only the profile's
                // columns appear once a DataTable is bound. The first m_nNoOfSelectedColumns
                // attributes are used, in order.
                m_dgvGridViewVirginMetals.Columns.Clear();
                m_dgvGridViewVirginMetals.AutoGenerateColumns=false;
                for (int l_nColumnCounter = 0; l_nColumnCounter < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nColumnCounter++)
                {

                    // Names and header texts are stored as ASCII byte arrays. The decoded name
                    // serves as both the column name and its DataPropertyName, so it must equal a
                    // DataTable column name for values to show.
                    m_dgvGridViewVirginMetals.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_btName), 
                        System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_btDisplayName));

                    m_dgvGridViewVirginMetals.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_btName)].DataPropertyName = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_btName);
                    m_dgvGridViewVirginMetals.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_nWidth;
                    m_dgvGridViewVirginMetals.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_Alignment;
                    m_dgvGridViewVirginMetals.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_btName)].HeaderCell.Style.Alignment=f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_Alignment;

                    // When sorting is disallowed, each column is made not sortable. Indexing by
                    // position is sound because the collection was just cleared, so a column's
                    // position equals the loop counter.
                    if (m_bIsSortingAllowed == false)
                    {
                        m_dgvGridViewVirginMetals.Columns[l_nColumnCounter].SortMode = DataGridViewColumnSortMode.NotSortable;

                    }
                 }
                
                // The scrap grid gets an identical column set from the same profile; BindGridView
                // later changes one header text.
                m_dgvGridViewScrapMetals.Columns.Clear();
                m_dgvGridViewScrapMetals.AutoGenerateColumns = false;

                for (int l_nColumnCounter = 0; l_nColumnCounter < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; l_nColumnCounter++)
                {

                    m_dgvGridViewScrapMetals.Columns.Add(System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_btName),
                        System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_btDisplayName));

                    m_dgvGridViewScrapMetals.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_btName)].DataPropertyName = System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_btName);
                    m_dgvGridViewScrapMetals.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_nWidth;
                    m_dgvGridViewScrapMetals.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_Alignment;
                    m_dgvGridViewScrapMetals.Columns[System.Text.Encoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[l_nColumnCounter].m_Alignment;

                    if (m_bIsSortingAllowed == false)
                    {
                        m_dgvGridViewScrapMetals.Columns[l_nColumnCounter].SortMode = DataGridViewColumnSortMode.NotSortable;

                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", ex.Message, 3);
            }
        }
        /// <summary>
        /// Function to set scroll bars of grid control
        /// </summary>
        /// <param name="f_objScrollBar">Scroll bar type</param>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                // Both grids share one scroll-bar mode.
                m_dgvGridViewVirginMetals.ScrollBars = f_objScrollBar;
                m_dgvGridViewScrapMetals.ScrollBars = f_objScrollBar;
                // All check marks are cleared and the base ScrollBars property is updated, then
                // only the matching item is checked. Any of the four enum values therefore ends
                // with exactly one mark.
                foreach (ToolStripMenuItem l_objMenuItem in m_ToolStripScrollBarsMenuItem.DropDownItems)
                {
                    l_objMenuItem.Checked = false;
                }
                ScrollBars = f_objScrollBar;
                switch (f_objScrollBar)
                {

                    case ScrollBars.Both:
                        m_ToolStripBothMenuItem.Checked = true;
                        break;
                    case ScrollBars.None:
                        m_ToolStripNoneMenuItem.Checked = true;
                        break;
                    case ScrollBars.Horizontal:
                        m_ToolStripHorizontalMenuItem.Checked = true;
                        break;
                    case ScrollBars.Vertical:
                        m_ToolStripVerticalMenuItem.Checked = true;
                        break;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", ex.Message, 3);
            }
        }
        #endregion
        #region VisualSettings
        /// <summary>
        /// Event handler for visual setting menu item click event
        /// </summary>
        /// <param name="sender">menu control</param>
        /// <param name="e">event args</param>
        private void m_ToolStripVisualSettingsMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog is seeded from FillSettingStructure, subscribed for the apply
                // callback, shown modally and disposed once ShowDialog returns.
                // m_objVisualSettings must stay assigned until then, because the callback closes
                // it through that field.
                if (m_dgvGridViewVirginMetals != null && m_dgvGridViewScrapMetals != null)
                {
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_IntializeNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripVisualSettingsMenuItem_Click()", ex.Message, 3);
            }
        }
        /// <summary>
        /// generic event handler for visual setting change event
        /// </summary>
        /// <param name="f_objVisualSettings">visual settings structure</param>
        /// <param name="f_bSave">true if the changed settings are to be saved for future use, otherwise false</param>
        private void m_objVisualSettings_IntializeNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
        {
            try
            {
                // Unlike SetVisualSetting, this applies every value, header colours included, to
                // both grids without any empty checks.
                m_dgvGridViewVirginMetals.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewVirginMetals.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewVirginMetals.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewVirginMetals.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewVirginMetals.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridViewVirginMetals.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewVirginMetals.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridViewVirginMetals.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridViewVirginMetals.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                m_dgvGridViewScrapMetals.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewScrapMetals.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewScrapMetals.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewScrapMetals.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewScrapMetals.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridViewScrapMetals.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewScrapMetals.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridViewScrapMetals.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridViewScrapMetals.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                // The grid Font is one instance shared by both grids, while each grid's cell and
                // header styles get separate Font objects. The cell-style size is what the zoom
                // buttons and FillSettingStructure read.
                Font l_FontVisualSetting = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewVirginMetals.Font = l_FontVisualSetting;
                m_dgvGridViewVirginMetals.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewVirginMetals.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle); 


                m_dgvGridViewScrapMetals.Font = l_FontVisualSetting;
                
                m_dgvGridViewScrapMetals.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewScrapMetals.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                // Keeps the painting size in step with the new font size.
                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
                l_objFontStyle = m_dgvGridViewVirginMetals.Font.Style;
                l_objFontStyleHeader = m_dgvGridViewVirginMetals.Font.Style;
                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                m_RichTextBoxFootNotes.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RichTextBoxFootNotes.ForeColor = f_objVisualSettings.m_stColorForeColor;

                // The workspace copy becomes these settings even when they are not saved, so
                // LostFocus and the zoom buttons work from them.
                m_objVisualSettingWorkSpace = f_objVisualSettings;
                // Closing the dialog here ends the ShowDialog call in the menu handler, which then
                // disposes it.
                m_objVisualSettings.Close();
                // Settings are written out under the form name only when a save was requested.
                if (f_bSave)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
              
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", ex.Message, 3);
            }
        }
        /// <summary>
        /// Function to set visual setting of the grids
        /// </summary>
        /// <param name="f_objVisualSettings">Visual settings object</param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            try
            {

                // Applied at load. Row colours, grid colour and borders go straight to both grids,
                // but an empty header colour leaves that grid's current header colour in place.
                m_dgvGridViewVirginMetals.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewVirginMetals.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewVirginMetals.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewVirginMetals.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewVirginMetals.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridViewVirginMetals.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewVirginMetals.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridViewVirginMetals.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridViewVirginMetals.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                
                m_dgvGridViewScrapMetals.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewScrapMetals.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
                m_dgvGridViewScrapMetals.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewScrapMetals.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
                m_dgvGridViewScrapMetals.GridColor = f_objVisualSettings.m_stGridColor;
                m_dgvGridViewScrapMetals.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridViewScrapMetals.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                if (!f_objVisualSettings.m_objColumnBackColor.IsEmpty)
                {
                    m_dgvGridViewScrapMetals.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (!f_objVisualSettings.m_objColumnForeColor.IsEmpty)
                {
                    m_dgvGridViewScrapMetals.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }
                // Only the grids' Font is set here, so the cell and header styles inherit it
                // unless they already carry their own font.
                Font l_FontVisualSetting = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridViewVirginMetals.Font = l_FontVisualSetting;
                m_dgvGridViewScrapMetals.Font = l_FontVisualSetting;
                
                // Empty label colours fall back to the shared market-watch defaults in
                // CUIConstants.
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
                // A missing label font name or a zero size falls back to a 12-point font in the
                // designer's label family; the FontStyle value 1 is Bold.
                if (f_objVisualSettings.m_strLblFontName == null || f_objVisualSettings.m_nLblFontSize == 0)
                {
                    Font l_FontLabel = new Font("Tahoma", System.Convert.ToSingle("12"), (FontStyle)System.Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = l_FontLabel;
                }
                else
                {
                    Font l_FontLabel = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = l_FontLabel;
                }
                m_RichTextBoxFootNotes.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RichTextBoxFootNotes.ForeColor = f_objVisualSettings.m_stColorForeColor;
                // Painting size follows the configured grid font size.
                l_objFontStyle = m_dgvGridViewVirginMetals.Font.Style;
                l_objFontStyleHeader = m_dgvGridViewVirginMetals.Font.Style;
                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", ex.Message, 3);
            }
        }
        /// <summary>
        /// Function to propagate visual setting object
        /// </summary>
        /// <returns>CVisualSettingStructure object with all the details</returns>
        private CVisualSettingStructure FillSettingStructure()
        {
            // Takes a snapshot of the current settings from the virgin grid and the label, since
            // both grids share one setting. Font name and style come from the grid Font, but size
            // comes from its cell style, which zoom changes. On an exception, the partly filled
            // structure is still returned.
            CVisualSettingStructure l_objVisualSetting = new CVisualSettingStructure();
            try
            {
                l_objVisualSetting.m_stColorEvenColor = m_dgvGridViewVirginMetals.RowsDefaultCellStyle.BackColor;
                l_objVisualSetting.m_stColorOddColor = m_dgvGridViewVirginMetals.AlternatingRowsDefaultCellStyle.BackColor;
                l_objVisualSetting.m_stColorForeColor = m_dgvGridViewVirginMetals.RowsDefaultCellStyle.ForeColor;
                l_objVisualSetting.m_strFontName = m_dgvGridViewVirginMetals.Font.Name;
                l_objVisualSetting.m_nFontSize = m_dgvGridViewVirginMetals.DefaultCellStyle.Font.Size;
                l_objVisualSetting.m_nFontStyle = m_dgvGridViewVirginMetals.Font.Style;
                l_objVisualSetting.m_DataGridViewCellBorderStyleGridLines = m_dgvGridViewVirginMetals.CellBorderStyle;
                l_objVisualSetting.m_stGridColor = m_dgvGridViewVirginMetals.GridColor;
                l_objVisualSetting.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                l_objVisualSetting.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                l_objVisualSetting.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                l_objVisualSetting.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                l_objVisualSetting.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
                l_objVisualSetting.m_objColumnForeColor = m_dgvGridViewVirginMetals.ColumnHeadersDefaultCellStyle.ForeColor;
                l_objVisualSetting.m_objColumnBackColor = m_dgvGridViewVirginMetals.ColumnHeadersDefaultCellStyle.BackColor;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", ex.Message, 3);
            }
            return l_objVisualSetting;
        }        
        #endregion
        #region Header

        /// <summary>
        /// Event handler for label menu item click
        /// </summary>
        /// <param name="sender">menu control object</param>
        /// <param name="e">event args</param>
        private void m_ToolStripLabelMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Keeps the base flag m_bIsLabelVisible in step with the label's visibility;
                // SetAttributes restores the check mark from that flag.
                if (m_ToolStripLabelMenuItem.Checked)
                {
                    m_bIsLabelVisible = true;
                    m_TxtBoxLabel.Visible = true;

                }
                else
                {
                    m_TxtBoxLabel.Visible = false;
                    m_bIsLabelVisible = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objToolStripLabelMenuItem_CheckedChanged()", ex.Message, 3);
            }
        }
        /// <summary>
        /// Event handler for float window menu item click
        /// </summary>
        /// <param name="sender">menu control object</param>
        /// <param name="e">event args</param>
        private void m_ToolStripFloatMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Checking records the docked location, detaches the form from its MDI parent and
                // floats it. Unchecking puts that location back before re-docking through
                // FloatChildWindow.
                if (m_ToolStripFloatMenuItem.Checked)
                {
                    m_objLocationBeforeFloat = this.Location;
                    this.MdiParent = null;
                    this.m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    this.Location = m_objLocationBeforeFloat;
                    this.m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                    // The size is restored from m_objSavedWindowSize, which the constructor, Load and the
                    // context-menu opening keep up to date.
                    this.Size = m_objSavedWindowSize;
                    
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripFloatMenuItem_CheckedChanged()", ex.Message, 3);
            }
        }
        /// <summary>
        /// Event handler for title menu item click
        /// </summary>
        /// <param name="sender">menu control object</param>
        /// <param name="e">event args</param>
        private void m_ToolStripTitleMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Showing the title restores Text from Tag, which holds the title plus the
                // last-update time, and brings back the control box. Hiding blanks Text and
                // removes the control box. Either way the window returns to the size saved at the
                // last Load or context-menu opening.
                if (m_ToolStripTitleMenuItem.Checked)
                {
                    this.ControlBox = true;
                    this.Text = this.Tag.ToString();
                    this.m_bIsTitileVisible = true;
                }
                else
                {
                    this.Text = "";
                    this.ControlBox = false;
                    this.m_bIsTitileVisible = false;
                }
                this.Size = m_objSavedWindowSize;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripTitleMenuItem_CheckedChanged()", ex.Message, 3);
            }

        }
        /// <summary>
        /// Event handler for header menu item click
        /// </summary>
        /// <param name="sender">menu control object</param>
        /// <param name="e">event args</param>
        private void m_ToolStripHeaderMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Toggles only the date and zoom header panel. IsHeaderAreaVisible records the
                // state that SetAttributes later restores.
                if (m_ToolStripHeaderMenuItem.Checked)
                {
                    m_PanelFIIHeader.Visible = true;
                    IsHeaderAreaVisible = true;
                }
                else
                {
                    m_PanelFIIHeader.Visible = false;
                    IsHeaderAreaVisible = false;
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripHeaderMenuItem_CheckedChanged()", ex.Message, 3);
            }
        }
        /// <summary>
        /// Function to validate the date in select date (combo box)
        /// </summary>
        private void ValidateDate()
        {
            try
            {              
                // Decides which date the picker and reported label show after a reply. It uses the
                // cached latest date from table 3 and the release timestamp from table 2, and
                // clears the label first so it stays blank if nothing resolves.
                m_LableReportedDateValue.Text = "";
                string l_dtDate = "";
                // On the first reply of a fresh load, the latest available date is adopted without
                // range or weekend checks. The flag is cleared only when table 3 supplies that
                // date.
                if(m_bFirstTime)
                {
                    if (m_objDataSet.Tables.Count >3 && m_objDataSet.Tables[3].Rows[0]["nLastUpdatedDate"] != DBNull.Value && m_objDataSet.Tables[3].Rows[0]["nLastUpdatedDate"] != "")
                     {

                          m_strLatestDate = System.Convert.ToDateTime(m_objDataSet.Tables[3].Rows[0]["nLastUpdatedDate"]).ToString("ddMMMyyyy");
                          l_dtDate = m_strLatestDate;
                         m_bFirstTime = false;
                    }
                }
                else
                {

                    // Later replies fill the cache only while it is still empty, so the first
                    // latest date found stays the upper bound.
                    if (m_strLatestDate == "" && m_objDataSet.Tables.Count > 3 && m_objDataSet.Tables[3].Rows[0]["nLastUpdatedDate"] != DBNull.Value && m_objDataSet.Tables[3].Rows[0]["nLastUpdatedDate"] != "")
                    {

                        m_strLatestDate = System.Convert.ToDateTime(m_objDataSet.Tables[3].Rows[0]["nLastUpdatedDate"]).ToString("ddMMMyyyy");


                    }

                    if (m_strLatestDate != "")
                    {
                     // A picker date on or before the latest date is accepted. A Saturday or
                     // Sunday is replaced by the release date from table 2, written at once, and
                     // the method returns before the workspace override below.
                     if (Convert.ToDateTime(m_DTPSelectDate.Value) <= Convert.ToDateTime(m_strLatestDate))
                    {
                        if ((Convert.ToDateTime(m_DTPSelectDate.Value).DayOfWeek == System.DayOfWeek.Saturday) || (Convert.ToDateTime(m_DTPSelectDate.Value).DayOfWeek == System.DayOfWeek.Sunday))
                        {
                            if (m_objDataSet.Tables.Count > 2 && m_objDataSet.Tables[2].Rows[0]["nReleaseTimeStamp"] != DBNull.Value && m_objDataSet.Tables[2].Rows[0]["nReleaseTimeStamp"] != "")
                            {
                                l_dtDate = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nReleaseTimeStamp"]).ToString("ddMMMyyyy");
                            }
                            m_DTPSelectDate.Text = l_dtDate.ToUpper();
                            m_LableReportedDateValue.Text = Convert.ToDateTime(l_dtDate).ToString("dd-MMM-yyyy").ToUpper();
                            return;
                        }
                        else
                        {
                            // A weekday on or before the latest date also takes the release date
                            // from table 2, which is written at the end.
                            if (m_objDataSet.Tables.Count > 2 && m_objDataSet.Tables[2].Rows[0]["nReleaseTimeStamp"] != DBNull.Value && m_objDataSet.Tables[2].Rows[0]["nReleaseTimeStamp"] != "")
                            {

                                l_dtDate = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nReleaseTimeStamp"]).ToString("ddMMMyyyy");

                            }
                        }
                    }
                    else
                    {
                        // A picker date after the latest date is snapped back to it, with a
                        // warning naming that date first unless this is a workspace load. For
                        // example, a picker three days past the cached date shows the warning and
                        // then displays the cached date.
                        if (m_bCheckWorkSpaceLoad)
                        {
                            l_dtDate = m_strLatestDate;
                        }
                        else
                        {
                            CTopMostMessageBox.Show("Data available till " + m_strLatestDate, m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            l_dtDate = m_strLatestDate;
                        }

                    }

                }
                   
                    m_bFirstTime = false;
                }

                // During a workspace load, the latest date replaces whatever this path chose.
                if (m_bCheckWorkSpaceLoad)
                {
                    l_dtDate = m_strLatestDate;
                }
                
                // The chosen ddMMMyyyy string goes into the picker and is re-parsed for the
                // dd-MMM-yyyy reported label.
                if (l_dtDate != "")
                {
                    m_DTPSelectDate.Text = l_dtDate.ToUpper();
                    m_LableReportedDateValue.Text = Convert.ToDateTime(l_dtDate).ToString("dd-MMM-yyyy").ToUpper();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ValidateDate()", ex.Message, 3);
            }
        }
        /// <summary>
        /// Event handler for the select date button
        /// </summary>
        /// <param name="sender">button control</param>
        /// <param name="e">event args</param>
        private void m_BtnSelectDate_Click(object sender, System.EventArgs e)
        {try
            {
                // The upper bound here is nLastUpdatedDate from table 2, not the table 3 cache
                // used by ValidateDate. Without table 2 nothing is checked, and m_strSelectedDate
                // stays empty.
                string l_strToDate = "";
            if (m_objDataSet.Tables.Count > 2)
            {
                l_strToDate = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"]).ToString("ddMMMyyyy");                            
             }
            if (m_DTPSelectDate.Text != "")
            {
                m_objFrmCalender = new CFrmCalender(Convert.ToDateTime(m_DTPSelectDate.Text));
            }
            // Cleared first, so any rejection below leaves Apply sending nothing until a valid
            // date is checked.
            m_strSelectedDate = "";
                if (l_strToDate != "")
                {
                    // A weekday on or before the bound is taken from the picker text. A weekend is
                    // reported as a holiday, and a date after the bound gets the availability
                    // warning; both leave the selection empty.
                    if (Convert.ToDateTime(m_DTPSelectDate.Text) <= Convert.ToDateTime(l_strToDate))
                    {
                        if ((Convert.ToDateTime(m_DTPSelectDate.Text).DayOfWeek == System.DayOfWeek.Saturday) || (Convert.ToDateTime(m_DTPSelectDate.Text).DayOfWeek == System.DayOfWeek.Sunday))
                        {
                           
                            CTopMostMessageBox.Show("Selected Date is a Holiday", m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        else
                        {
                            if (m_DTPSelectDate.Text != "")
                            {
                                m_strSelectedDate = m_DTPSelectDate.Text;
                            }
                        }
                    }
                    else
                    {
                        CTopMostMessageBox.Show("Data available till " + l_strToDate, m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    }
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnSelectDate_Click()", ex.Message, 3);
            }
        }
        #endregion
        #region Body
        /// <summary>
        /// Event handler for no scroll bars menu item click
        /// </summary>
        /// <param name="sender">menu control</param>
        /// <param name="e">event args</param>
        private void m_ToolStripNoneMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Each scroll-bar item funnels into SetScrollBars, which also moves the check
                // mark.
                SetScrollBars(ScrollBars.None);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripNoneMenuItem_Click()", ex.Message, 3);
            }
        }
        /// <summary>
        /// Event handler for horizontal scroll bars menu item click
        /// </summary>
        /// <param name="sender">menu control</param>
        /// <param name="e">event args</param>
        private void m_ToolStripHorizontalMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Horizontal);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripHorizontalMenuItem_Click()", ex.Message, 3);
            }
        }
        /// <summary>
        /// Event handler for vertical scroll bars menu item click
        /// </summary>
        /// <param name="sender">menu control</param>
        /// <param name="e">event args</param>
        private void m_ToolStripVerticalMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Vertical);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripVerticalMenuItem_Click()", ex.Message, 3);
            }
        }
        /// <summary>
        /// Event handler for both scroll bars menu item click
        /// </summary>
        /// <param name="sender">menu control</param>
        /// <param name="e">event args</param>
        private void m_ToolStripBothMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(ScrollBars.Both);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripBothMenuItem_Click()", ex.Message, 3);
            }
        }

        #endregion
        #region Export ToExcel
        /// <summary>
        /// Event handler for export to excel menu item click
        /// </summary>
        /// <param name="sender">menu control</param>
        /// <param name="e">event args</param>
        private void m_ToolStripExportToExcelMenuItem_Click(object sender, System.EventArgs e)
        {
            string strTradingDays = Convert.ToString(m_DTPSelectDate.Text);

            try
            {
                // The static export title on frmUIBase is shared across forms, so it is set just
                // before this form's export.
                frmUIBase.m_strExportToExcelTitle = "CFrmBombayMetalExchange";
                // Order matters: OpenExcelForCsvvString reads index 0 as the virgin grid and index
                // 1 as the scrap grid.
                object[] l_objValue = new object[2];
                l_objValue[0] = m_dgvGridViewVirginMetals;
                l_objValue[1] = m_dgvGridViewScrapMetals;

                // The heading joins a fixed prefix, the header label (which may still carry
                // "(#NR#)"), the "Reported On :" caption and the reported date. The footnotes text
                // becomes the footer.
                OpenExcelForCsvvString(l_objValue, "Commodity >> " + m_objLabelFormDetails.Text + "          " + m_LabelReportedDate.Text + " " + m_LableReportedDateValue.Text.ToUpper(), m_RichTextBoxFootNotes.Text);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripExportToExcelMenuItem_Click()", ex.Message, 3);
            }
        }
        /// <summary>
        /// generic function to export the data present in the two grid views to excel and open it
        /// </summary>
        /// <param name="f_objValue">the virgin metals and scrap metals grid views to be exported</param>
        /// <param name="f_strExcelTitle">title written above the data</param>
        /// <param name="f_strFooter">footnotes written below the data</param>
        public void OpenExcelForCsvvString(Object[] f_objValue,string f_strExcelTitle, string f_strFooter)
        {
            
            // These casts run before the try block, so an element that is not a DataGridView
            // throws to the caller, whose catch logs it.
            DataGridView m_dgvGridVirgin = (DataGridView)f_objValue[0];
            DataGridView m_dgvGridScrap = (DataGridView)f_objValue[1];
            string l_strTerminalData="";
            // Builds one tab-separated text block: the heading and two blank lines, the virgin
            // header and rows, a blank line, the scrap header and rows, then optional footnotes
            // and two fixed trailer lines.
            StringBuilder l_objStrBuilder = new StringBuilder(10000);
            try
            {
                l_objStrBuilder.Append(f_strExcelTitle);
                l_objStrBuilder.Append("\n");
                l_objStrBuilder.Append("\n");
                l_objStrBuilder.Append("\n");

                try
                {
                    bool l_bIsFirst = false;
                    // Only visible columns are written. l_bIsFirst puts a tab between values but
                    // never before the first, so each line has one tab fewer than the number of
                    // visible columns.
                    for (int l_nCntr = 0; l_nCntr < m_dgvGridVirgin.Columns.Count; l_nCntr++)
                    {

                        if (m_dgvGridVirgin.Columns[l_nCntr].Visible)
                        {
                            if (l_bIsFirst)
                                l_objStrBuilder.Append("\t");
                            l_bIsFirst = true;
                            string l_strHeaderText = m_dgvGridVirgin.Columns[l_nCntr].HeaderText.ToString();
                            l_objStrBuilder.Append(l_strHeaderText);

                        }
                    }
                    l_bIsFirst = false;
                    frmUIBase.m_nExcelRowIndex = 4;
                    for (int i = 0; i < m_dgvGridVirgin.Rows.Count; i++)
                    {
                        l_bIsFirst = false;
                        l_objStrBuilder.Append("\n");
                        for (int j = 0; j < m_dgvGridVirgin.Columns.Count; j++)
                        {
                            if (m_dgvGridVirgin.Columns[j].Visible)
                            {
                                if (l_bIsFirst)
                                    l_objStrBuilder.Append("\t");
                                l_bIsFirst = true;

                                // Null and DBNull convert to an empty string, so those cells,
                                // including zeros blanked by SetZeroToBlank, add no text but keep
                                // their tab and hold the columns aligned.
                                if (System.Convert.ToString(m_dgvGridVirgin.Rows[i].Cells[j].Value) != "")
                                {
                                    string l_strValueTowrite = m_dgvGridVirgin.Rows[i].Cells[j].Value.ToString();
                                    l_objStrBuilder.Append(l_strValueTowrite);
                                }

                            }
                        }
                        frmUIBase.m_nExcelRowIndex = frmUIBase.m_nExcelRowIndex + 1;
                    }
                    // Two newlines end the last virgin row and leave one blank line, which puts
                    // the scrap header two lines below the last virgin row.
                    l_objStrBuilder.Append("\n");
                    l_objStrBuilder.Append("\n");
                    l_bIsFirst = false;
                    for (int l_nCntr = 0; l_nCntr < m_dgvGridScrap.Columns.Count; l_nCntr++)
                    {

                        if (m_dgvGridScrap.Columns[l_nCntr].Visible)
                        {
                            if (l_bIsFirst)
                                l_objStrBuilder.Append("\t");
                            l_bIsFirst = true;
                            string l_strHeaderText = m_dgvGridScrap.Columns[l_nCntr].HeaderText.ToString();
                            l_objStrBuilder.Append(l_strHeaderText);

                        }
                    }
                    l_bIsFirst = false;
                    for (int i = 0; i < m_dgvGridScrap.Rows.Count; i++)
                    {
                        l_bIsFirst = false;
                        l_objStrBuilder.Append("\n");
                        for (int j = 0; j < m_dgvGridScrap.Columns.Count; j++)
                        {
                            if (m_dgvGridScrap.Columns[j].Visible)
                            {
                                if (l_bIsFirst)
                                    l_objStrBuilder.Append("\t");
                                l_bIsFirst = true;

                                if (System.Convert.ToString(m_dgvGridScrap.Rows[i].Cells[j].Value) != "")
                                {
                                    string l_strValueTowrite = m_dgvGridScrap.Rows[i].Cells[j].Value.ToString();
                                    l_objStrBuilder.Append(l_strValueTowrite);
                                }

                            }
                        }
                    }
                    string l_strTerminalVersion = "Version  9.0.1.0";
                    l_objStrBuilder.Append("\n");
                    l_objStrBuilder.Append("\n");
                    // The footnote block and its blank line appear only when footnotes exist.
                    if (f_strFooter != "")
                    {
                        l_objStrBuilder.Append(f_strFooter);
                        l_objStrBuilder.Append("\n");
                        l_objStrBuilder.Append("\n");
                    }
                    l_objStrBuilder.Append(l_strTerminalVersion);
                    l_objStrBuilder.Append("\n");
                    l_objStrBuilder.Append( "LorvaDex Ltd");

                    
                    // Failures inside this block are swallowed and leave l_strTerminalData empty;
                    // the outer catch only sees errors outside it.
                    l_strTerminalData = System.Convert.ToString(l_objStrBuilder);
                }
        
                catch (Exception)
                {
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(TERMINAL_FILE_NAME_UI_FUNCTIONS, "OpenExcelForCsvvString()", ex.Message, (short)eMessageType.INFORMATIONAL);
            }
            finally
            {
                ArrayList l_ExcelText = new ArrayList();
                l_ExcelText.Add(4);
                l_ExcelText.Add(frmUIBase.m_nExcelRowIndex + 2);
                SetExcelDataForProcess(l_strTerminalData, l_ExcelText,this.ToString());
            }

        }
        #endregion
        /// <summary>
        /// Event handler for the apply button
        /// </summary>
        /// <param name="sender">Event control</param>
        /// <param name="e">Event Args</param>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a date accepted by SetAttributes or the select-date check, Apply only
                // clears the reported date.
                if (m_strSelectedDate == "")
                {
                    m_LableReportedDateValue.Text = "";
                    return;
                }
                // Replaces the stored date with whatever the picker shows now; the request itself
                // still reads the picker's Value.
                m_strSelectedDate = m_DTPSelectDate.Text;
               
                // The filter's month-year field is stamped with today, not with the picker's date.
                m_stFilterCriteria.m_strMonthYear = System.DateTime.Now.ToString("ddMMMyyyy");
                FormAndProcessRequest();

            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnApply_Click()", ex.Message, 3);
            }
        }


        #region DataProcessing
        /// <summary>
        /// Function to form request and to process the request
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                    string l_strFilter = "";

                    // A fresh request is built each time and kept in the field, since
                    // ProcessFunctionAsync reads it later from the background thread. User id and
                    // key are left null.
                    m_stRequestStructure = new tagInfoFeedRequestStructure();
                    m_stRequestStructure.l_btUserId = null;
                    m_stRequestStructure.l_btUserKey = null;
                    m_stRequestStructure.l_nMsgCode = System.Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_BOMBAY_METAL_EXCHANGE_MSG_CODE);
                    m_stRequestStructure.l_nSegmentId = (int)eSegmentIds.LME;
                    m_stRequestStructure.l_nInstrumentType = (int)e_SymbolAttribute.Future;
                    // A result of -1 from FillFilterCriteria abandons the request before anything
                    // is sent.
                    if (-1 == FillFilterCriteria(ref l_strFilter))
                    {
                        return;
                    }

                    // The filter string travels as ASCII bytes.
                    m_stRequestStructure.l_btFilterCriteria = System.Text.Encoding.ASCII.GetBytes(l_strFilter);
                    ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", ex.Message, 3);
            }

        }
        /// <summary>
        /// Function to form the filter criteria to be sent from the UI
        /// </summary>
        /// <param name="f_strFilter">Filter to be sent from the UI</param>
        /// <returns>Success/ Failure</returns>
        private short FillFilterCriteria(ref string f_strFilter)
        {

            try
            {
                string l_strFilter = "";
                // The filter is the fixed key 1114, an equals sign and the picker's Value,
                // converted with the current culture's default DateTime format. The workspace
                // branch builds the same string again.
                string l_strDateVal = Convert.ToString(m_DTPSelectDate.Value);
                l_strFilter=Convert.ToString(1114) + "="+ l_strDateVal;
                if (m_bCheckWorkSpaceLoad)
                {
                    l_strDateVal = Convert.ToString(m_DTPSelectDate.Value);
                    l_strFilter = Convert.ToString(1114) + "=" + l_strDateVal;
                }
                f_strFilter = l_strFilter;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillFilterCriteria()", ex.Message, 1);
            }
            // Returns 0 once the method finishes, including after a logged exception; in that case
            // f_strFilter keeps the caller's value.
            return 0;
        }
        /// <summary>
        /// Function to process the web request
        /// </summary>
        /// <param name="f_objWindow">request raising container</param>
        /// <param name="f_stInfoFeedRequestStructure">request structure to be send from the UI</param>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                // Every fetch first resets the header label to the not-released marker, then
                // starts the base asynchronous cycle, which runs ProcessFunctionAsync and later
                // CallBackOnMainThread. The request reaches both through m_stRequestStructure.
                m_objLabelFormDetails.Text = "Bombay Metal Exchange (Rupees per 1 tonne) - (#NR#)";
                StartAsyncProcess();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", ex.Message, 1);
            }
        }

        #endregion
        #region DataBinding
        /// <summary>
        /// Function to bind data to the grid view controls
        /// </summary>
        private void BindGridView()
        {
            try
            {
                // Both grids share one column profile, so only the scrap grid's description header
                // is renamed. If that column is absent, the exception skips the rest of the method
                // into the log.
                m_dgvGridViewScrapMetals.Columns["sSymbolDescription"].HeaderText = "ScrapMetals";
                // Default footnotes go into the shared static field and the footer box; table 4
                // can replace them below.
                frmUIBase.m_strBombayMetalExchangeFootNotes = "(#NR#) : Data Yet To Be Released\nSource : Bombay Metal Exchange\nRates are excluding GST";
                m_RichTextBoxFootNotes.Text = frmUIBase.m_strBombayMetalExchangeFootNotes;
           
                if (m_objDataSet.Tables.Count != 0)
                {
                    // Grids are rebound only when table 0 has rows, and the scrap grid only when
                    // table 1 has rows too. Zero blanking runs after binding so it works on the
                    // new cells.
                    if (m_objDataSet.Tables[0].Rows.Count != 0)
                    {
                        m_dgvGridViewVirginMetals.DataSource = null;
                        m_dgvGridViewVirginMetals.DataSource = m_objDataSet.Tables[0];
                        if ((m_objDataSet.Tables.Count > 1) && (m_objDataSet.Tables[1].Rows.Count != 0))
                        {
                            m_dgvGridViewScrapMetals.DataSource = null;
                            m_dgvGridViewScrapMetals.DataSource = m_objDataSet.Tables[1];
                        }
                        SetZeroToBlank();
                    }


                    // An indicator date in table 2 drops the "(#NR#)" marker. That date then
                    // drives the last-update time, the picker value and text, the reported label,
                    // the title and Tag.
                    if (m_objDataSet.Tables.Count > 2 && m_objDataSet.Tables[2].Rows.Count != 0)
                    {
                        if (m_objDataSet.Tables[2].Columns.Contains("nIndicatorDate") && m_objDataSet.Tables[2].Rows[0]["nIndicatorDate"] != null && m_objDataSet.Tables[2].Rows[0]["nIndicatorDate"].ToString() != "")
                        {
                            m_objLabelFormDetails.Text = "Bombay Metal Exchange (Rupees per 1 tonne)";
                            m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nIndicatorDate"]).ToString(LUT_DATE_FORMAT);

                            m_DTPSelectDate.Value = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nIndicatorDate"]);
                            m_DTPSelectDate.Text = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nIndicatorDate"]).ToString("ddMMMyyyy");

                            m_LableReportedDateValue.Text = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nIndicatorDate"]).ToString("dd-MMM-yyyy").ToUpper();
                            if (IsTitleVisible)
                            {
                                this.Text = m_strTitle + "       LUT : " + m_strLastUpdateTime;
                            }
                            this.Tag = m_strTitle + "       LUT : " + m_strLastUpdateTime;
                        }
                    }
                }
                // Footnotes from table 4 replace the default and get the not-released and source
                // lines appended. NUL padding and surrounding whitespace are trimmed before the
                // lines are written out.
                if (m_objDataSet.Tables.Count > 4&&m_objDataSet.Tables[4].Rows.Count!=0 && m_objDataSet.Tables[4].Columns.Contains(TERMINAL_COLUMN_SFOOTNOTES) && m_objDataSet.Tables[4].Rows[0][TERMINAL_COLUMN_SFOOTNOTES] != null && m_objDataSet.Tables[4].Rows[0][TERMINAL_COLUMN_SFOOTNOTES].ToString() != "")
                {
                    frmUIBase.m_strBombayMetalExchangeFootNotes = Convert.ToString(m_objDataSet.Tables[4].Rows[0][TERMINAL_COLUMN_SFOOTNOTES]) + "\n(#NR#) : Data Yet To Be Released\nSource : Bombay Metal Exchange";
                    frmUIBase.m_strBombayMetalExchangeFootNotes = frmUIBase.m_strBombayMetalExchangeFootNotes.Trim(new char[] { '\0' }).Trim();
                    SetFootnotesAndSource();
                }
            }

            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "BindGridView()", ex.Message, 3);
            }
        }
        /// <summary>
        /// Function to change cells with 0 value to blank
        /// </summary>
        private void SetZeroToBlank()
        {
            // Blanks zero values in both grids, except in the current-value column and the three
            // percent-change columns, where zero stays visible. For example, a price of 0 or 0.00
            // becomes blank, while a change of 0 remains 0.
            for (int l_nRowCntr = 0; l_nRowCntr < m_dgvGridViewVirginMetals.Rows.Count; l_nRowCntr++)
            {
                for (int l_nColumnCount = 0; l_nColumnCount < m_dgvGridViewVirginMetals.Columns.Count; l_nColumnCount++)
                {
                    // Each cell has its own try: text cells and DBNull make Convert.ToDecimal
                    // throw, and swallowing that per cell lets the scan continue with the next
                    // cell.
                    try
                    {
                        if (!((m_dgvGridViewVirginMetals.Columns[l_nColumnCount].Name.Equals("nCurrentIndexValue"))
                        || (m_dgvGridViewVirginMetals.Columns[l_nColumnCount].Name.Equals(TERMINAL_COLUMN_NPERCENT_CHANGE))
                        || (m_dgvGridViewVirginMetals.Columns[l_nColumnCount].Name.Equals(TERMINAL_COLUMN_NPERCENT_CHANGE_MOM))
                        || (m_dgvGridViewVirginMetals.Columns[l_nColumnCount].Name.Equals(TERMINAL_COLUMN_NPERCENT_CHANGE_YOY))))
                        {
                            if (System.Convert.ToDecimal(m_dgvGridViewVirginMetals.Rows[l_nRowCntr].Cells[l_nColumnCount].Value) == 0)
                            {
                                m_dgvGridViewVirginMetals.Rows[l_nRowCntr].Cells[l_nColumnCount].Value = DBNull.Value;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }

                }
            }
            // Same rule for the scrap grid.
            for (int l_nRowCntr = 0; l_nRowCntr < m_dgvGridViewScrapMetals.Rows.Count; l_nRowCntr++)
            {
                for (int l_nColumnCount = 0; l_nColumnCount < m_dgvGridViewScrapMetals.Columns.Count; l_nColumnCount++)
                {
                    try
                    {
                        if (!((m_dgvGridViewScrapMetals.Columns[l_nColumnCount].Name.Equals("nCurrentIndexValue"))
                        || (m_dgvGridViewScrapMetals.Columns[l_nColumnCount].Name.Equals(TERMINAL_COLUMN_NPERCENT_CHANGE))
                        || (m_dgvGridViewScrapMetals.Columns[l_nColumnCount].Name.Equals(TERMINAL_COLUMN_NPERCENT_CHANGE_MOM))
                        || (m_dgvGridViewScrapMetals.Columns[l_nColumnCount].Name.Equals(TERMINAL_COLUMN_NPERCENT_CHANGE_YOY))))
                        {
                            if (System.Convert.ToDecimal(m_dgvGridViewScrapMetals.Rows[l_nRowCntr].Cells[l_nColumnCount].Value) == 0)
                            {
                                m_dgvGridViewScrapMetals.Rows[l_nRowCntr].Cells[l_nColumnCount].Value = DBNull.Value;
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }

                }
            }
        }
        /// <summary>
        /// Function to change the style of the text in verified cells to underlined text
        /// </summary>
        private void SetGridViewStyle()
        {
            try
            {
                if ((m_objDataSet.Tables.Count > 1) && (m_objDataSet.Tables[0].Rows.Count > 0))
                {
                    FontStyle l_objFonstStyleForColumn = m_dgvGridViewVirginMetals.Font.Style;
                    if (!System.Convert.ToString(l_objFonstStyleForColumn).Contains("Underline"))
                    {
                        l_objFonstStyleForColumn = m_dgvGridViewVirginMetals.Font.Style | FontStyle.Underline;
                    }
                    FontStyle l_objFonstStyleForColumn2 = m_dgvGridViewScrapMetals.Font.Style;
                    if (!System.Convert.ToString(l_objFonstStyleForColumn2).Contains("Underline"))
                    {
                        l_objFonstStyleForColumn2 = m_dgvGridViewScrapMetals.Font.Style | FontStyle.Underline;
                    }
                    if (m_objDataSet.Tables.Count > 1)
                    {
                        if (m_objDataSet.Tables[0].Rows.Count != 0)
                        {
                            for (int l_nRowCntr = 0; l_nRowCntr < m_dgvGridViewVirginMetals.Rows.Count; l_nRowCntr++)
                            {

                                if (m_dgvGridViewVirginMetals.Columns.Contains("nCurrentIndexValue") && Convert.ToBoolean(m_objDataSet.Tables[0].Rows[l_nRowCntr]["xShowChartACT"]))
                                {

                                    m_dgvGridViewVirginMetals["nCurrentIndexValue", l_nRowCntr].Style.Font = new Font(m_dgvGridViewVirginMetals.Font.FontFamily.Name, m_nFontSizePainting, l_objFonstStyleForColumn);

                                }
                                if (m_dgvGridViewVirginMetals.Columns.Contains(TERMINAL_COLUMN_NPERCENT_CHANGE) && Convert.ToBoolean(m_objDataSet.Tables[0].Rows[l_nRowCntr]["xShowChartPER"]))
                                {

                                    m_dgvGridViewVirginMetals[TERMINAL_COLUMN_NPERCENT_CHANGE, l_nRowCntr].Style.Font = new Font(m_dgvGridViewVirginMetals.Font.FontFamily.Name, m_nFontSizePainting, l_objFonstStyleForColumn);

                                }
                                if (m_dgvGridViewVirginMetals.Columns.Contains(TERMINAL_COLUMN_NPERCENT_CHANGE_MOM) && Convert.ToBoolean(m_objDataSet.Tables[0].Rows[l_nRowCntr]["xShowChartMOM"]))
                                {

                                    m_dgvGridViewVirginMetals[TERMINAL_COLUMN_NPERCENT_CHANGE_MOM, l_nRowCntr].Style.Font = new Font(m_dgvGridViewVirginMetals.Font.FontFamily.Name, m_nFontSizePainting, l_objFonstStyleForColumn);

                                }
                                if (m_dgvGridViewVirginMetals.Columns.Contains(TERMINAL_COLUMN_NPERCENT_CHANGE_YOY) && Convert.ToBoolean(m_objDataSet.Tables[0].Rows[l_nRowCntr]["xShowChartYOY"]))
                                {

                                    m_dgvGridViewVirginMetals[TERMINAL_COLUMN_NPERCENT_CHANGE_YOY, l_nRowCntr].Style.Font = new Font(m_dgvGridViewVirginMetals.Font.FontFamily.Name, m_nFontSizePainting, l_objFonstStyleForColumn);

                                }
                                
                             }
                        }
                        if (m_objDataSet.Tables[1].Rows.Count != 0)
                        {
                            for (int l_nRowCntr = 0; l_nRowCntr < m_dgvGridViewScrapMetals.Rows.Count; l_nRowCntr++)
                            {

                                if (m_dgvGridViewScrapMetals.Columns.Contains("nCurrentIndexValue") && Convert.ToBoolean(m_objDataSet.Tables[1].Rows[l_nRowCntr]["xShowChartACT"]))
                                {

                                    m_dgvGridViewScrapMetals["nCurrentIndexValue", l_nRowCntr].Style.Font = new Font(m_dgvGridViewScrapMetals.Font.FontFamily.Name, m_nFontSizePainting, l_objFonstStyleForColumn2);

                                }
                                if (m_dgvGridViewScrapMetals.Columns.Contains(TERMINAL_COLUMN_NPERCENT_CHANGE) && Convert.ToBoolean(m_objDataSet.Tables[1].Rows[l_nRowCntr]["xShowChartPER"]))
                                {

                                    m_dgvGridViewScrapMetals[TERMINAL_COLUMN_NPERCENT_CHANGE, l_nRowCntr].Style.Font = new Font(m_dgvGridViewScrapMetals.Font.FontFamily.Name, m_nFontSizePainting, l_objFonstStyleForColumn2);

                                }
                                if (m_dgvGridViewScrapMetals.Columns.Contains(TERMINAL_COLUMN_NPERCENT_CHANGE_MOM) && Convert.ToBoolean(m_objDataSet.Tables[1].Rows[l_nRowCntr]["xShowChartMOM"]))
                                {

                                    m_dgvGridViewScrapMetals[TERMINAL_COLUMN_NPERCENT_CHANGE_MOM, l_nRowCntr].Style.Font = new Font(m_dgvGridViewScrapMetals.Font.FontFamily.Name, m_nFontSizePainting, l_objFonstStyleForColumn2);

                                }
                                if (m_dgvGridViewScrapMetals.Columns.Contains(TERMINAL_COLUMN_NPERCENT_CHANGE_YOY) && Convert.ToBoolean(m_objDataSet.Tables[1].Rows[l_nRowCntr]["xShowChartYOY"]))
                                {

                                    m_dgvGridViewScrapMetals[TERMINAL_COLUMN_NPERCENT_CHANGE_YOY, l_nRowCntr].Style.Font = new Font(m_dgvGridViewScrapMetals.Font.FontFamily.Name, m_nFontSizePainting, l_objFonstStyleForColumn2);

                                }

                            }
                        }

                        
                    }
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetGridViewStyle()", ex.Message, (short)1);
            }

        }
        #endregion
        #region HeaderAttributesEvents
        /// <summary>
        /// Event handler for text changed event of the label control
        /// </summary>
        /// <param name="sender">label control where the event is fired</param>
        /// <param name="e">event args</param>
        private void m_TxtBoxLabel_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Copies every edit into the base m_strLabel, which SetAttributes writes back into
                // the label.
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_TextChanged()", ex.Message, 3);
            }
        }
        /// <summary>
        /// Event handler for mouse down event of the label control
        /// </summary>
        /// <param name="sender">label control where the event is fired</param>
        /// <param name="e">event args</param>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Placeholder text in upper case is selected entirely so typing replaces it. While
                // editing, the box switches to menu colours until focus leaves.
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.SelectAll();
                }
                m_TxtBoxLabel.BackColor = SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_MouseDown()", ex.Message, 3);
            }
        }
        /// <summary>
        /// Event handler for lost focus event of the label control
        /// </summary>
        /// <param name="sender">label control where the event is fired</param>
        /// <param name="e">event args</param>
        private void m_TxtBoxLabel_LostFocus(object sender, System.EventArgs e)
        {
            try
            {
                // Restores the workspace label colours. This needs m_objVisualSettingWorkSpace,
                // assigned by SetAttributes or the visual settings dialog; without it the error is
                // only logged.
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;

            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", ex.Message, 3);
            }
        }
        /// <summary>
        /// Event handler for enter key down event of the label control
        /// </summary>
        /// <param name="sender">label control where the event is fired</param>
        /// <param name="e">key event args</param>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Enter moves focus to the header panel, which ends editing and fires LostFocus.
                // Any other key first clears the label if it holds exactly the placeholder text,
                // before the key is applied.
                if (e.KeyData == Keys.Return)
                {
                    m_PanelFIIHeader.Focus();
                }
                else
                {
                    if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                    {
                        m_TxtBoxLabel.Text = "";
                    }
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_KeyDown()", ex.Message, 3);
            }
        }
        #endregion
        #region DataGridViewVirginMetalsEventForBody
        /// <summary>
        /// event handler for mouse button up event for  DataGridViewVirginMetals
        /// </summary>
        /// <param name="sender">Event control</param>
        /// <param name="e">Event args</param>
        private void m_dgvGridViewVirginMetals_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Brings the form forward unless ShowChart just suppressed that, then re-arms the
                // flag for the next mouse-up.
                if (m_bGridViewBringToFrontVirgin)
                {
                    this.BringToFront();
                }
                m_bGridViewBringToFrontVirgin = true;
            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewVirginMetals_MouseUp()", ex.Message, 3);
            }
        }
        /// <summary>
        /// event handler for ColumnWidthChanged event of the DataGridViewVirginMetals
        /// </summary>
        /// <param name="sender">event control</param>
        /// <param name="e">event args</param>
        private void m_dgvGridViewVirginMetals_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // The profile entry is found by the column's DisplayIndex, so profile order
                // follows display order. Both grids write into the same profile, so the last
                // resize in either grid wins.
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewVirginMetals_ColumnWidthChanged()", ex.Message, 3);
            }
        }
        /// <summary>
        /// Event handler for column header display index changed event
        /// </summary>
        /// <param name="sender">control which fired the event</param>
        /// <param name="e">event args</param>
        private void m_dgvGridViewVirginMetals_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Reordering rebuilds the whole shared profile from this grid through
                // FillColumnProfile and replaces the previous one.
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridViewVirginMetals, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewVirginMetals_ColumnDisplayIndexChanged()", ex.Message, 3);
            }
        }
        /// <summary>
        /// Event handler for mouse down event of the grid view control
        /// </summary>
        /// <param name="sender">grid view control which fires the event</param>
        /// <param name="e">mouse button event args</param>

        private void m_dgvGridViewVirginMetals_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Right-click refreshes the export item and the saved size through the opening
                // handler. It selects the cell under the pointer so a chart uses it and makes this
                // grid the chart target; a click outside cells selects nothing.
                if (e.Button == MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo info = m_dgvGridViewVirginMetals.HitTest(e.X, e.Y);
                    if (info.RowIndex >= 0 && info.ColumnIndex >= 0)
                    {
                        m_dgvGridViewVirginMetals[info.ColumnIndex, info.RowIndex].Selected = true;
                    }
                    m_bIsFirstGrid = true;
                    m_bIsSecondGrid = false;
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewVirginMetals_MouseDown()", ex.Message, 3);
            }
        }
        /// <summary>
        /// Event handler for mouse up event of the header panel
        /// </summary>
        /// <param name="sender">panel which fires the event</param>
        /// <param name="e">mouse button event args</param>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // A mouse-up on the header panel brings the form forward.
                this.BringToFront();

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_PanelHeader_MouseUp()", ex.Message, 3);
            }
        }
        /// <summary>
        /// Event handler for mouse up event of footer panel
        /// </summary>
        /// <param name="sender">footer panel which fires the event</param>
        /// <param name="e">mouse button event args</param>
        private void m_objPanelFooter_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objPanelFooter_MouseUp()", ex.Message, 3);
            }
        }
        /// <summary>
        /// Event handler for cell double click
        /// </summary>
        /// <param name="sender">control which fires the event</param>
        /// <param name="e">DataGridViewCellEventArgs arguments</param>
        private void m_dgvGridViewVirginMetals_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Header-row double-clicks have RowIndex -1 and are ignored. Otherwise this grid
                // becomes the chart target and the chart command runs.
                if (e.RowIndex > -1 && m_ToolStripMenuItemChart != null)
                {
                    m_bIsFirstGrid = true;
                    m_bIsSecondGrid = false;
                    m_ToolStripMenuItemChart_Click(sender, e);
                }

            }

            catch (Exception f_objEx)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewVirginMetals_CellDoubleClick()", f_objEx.Message, 3);
            }
        }
        #endregion
        #region Context menu
        /// <summary>
        /// Event handler for context menu opening event
        /// </summary>
        /// <param name="sender">control which fires the event</param>
        /// <param name="e">cancel event args</param>
        private void m_ContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                // Saves the size that the Float and Title toggles restore.
                m_objSavedWindowSize = this.Size;
                // Export is enabled only when the privilege check returns non-zero, the virgin
                // grid has rows and the global ExportToExcel switch is on. The checks run in that
                // order and the first failure disables it; an empty scrap grid alone does not.
                if (CUIFunctions.IsUserPrivilegesAllowed(19, 21) == 0)
                {
                    m_ToolStripExportToExcelMenuItem.Enabled = false;
                }
                else if (m_dgvGridViewVirginMetals.RowCount == 0)
                {
                    m_ToolStripExportToExcelMenuItem.Enabled = false;
                }
                else if (CUIFunctions.ExportToExcel)
                {
                    m_ToolStripExportToExcelMenuItem.Enabled = true;
                }
                else
                {
                    m_ToolStripExportToExcelMenuItem.Enabled = false;
                }
            }
            catch (Exception f_objEx)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()", f_objEx.Message, 3);
            }
        }
        #endregion
        #region Zoom
        /// <summary>
        /// Event handler for zoom in button click
        /// </summary>
        /// <param name="sender">control which fires the event</param>
        /// <param name="e">Event args</param>
        private void m_BtnZoomIn_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.BringToFront();
                // The size is rounded to an integer first, so 8.25 becomes 8, then raised by 2
                // while it is at most 20. It therefore tops out at 22: 8 becomes 10, 20 becomes
                // 22, and further presses do nothing.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridViewVirginMetals.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    m_nFontSizePainting = m_nCurrentFont;
                    // Both grids' cell and header styles get the new size, each with its own
                    // grid's font name and style; the grid Font itself is left unchanged.
                    m_dgvGridViewVirginMetals.DefaultCellStyle.Font = new Font(m_dgvGridViewVirginMetals.Font.Name, m_nCurrentFont, m_dgvGridViewVirginMetals.Font.Style);
                    m_dgvGridViewVirginMetals.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewVirginMetals.Font.Name, m_nCurrentFont, m_dgvGridViewVirginMetals.Font.Style);
                    m_dgvGridViewScrapMetals.DefaultCellStyle.Font = new Font(m_dgvGridViewScrapMetals.Font.Name, m_nCurrentFont, m_dgvGridViewScrapMetals.Font.Style);
                    m_dgvGridViewScrapMetals.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewScrapMetals.Font.Name, m_nCurrentFont, m_dgvGridViewScrapMetals.Font.Style);

                    // The workspace copy's size follows, so the stored settings match the zoom.
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception f_objEx)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", f_objEx.Message, 3);
            }
        }
        /// <summary>
        /// Event handler for zoom out button click
        /// </summary>
        /// <param name="sender">control which fires the event</param>
        /// <param name="e">Event args</param>
        private void m_BtnZoomOut_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.BringToFront();
                // Lowers the size by 2 while the rounded size is at least 10, so it bottoms out at
                // 8: 10 becomes 8, 9 stays 9, and a size of 8.25 rounds to 8 and does not change.
                m_nCurrentFont = Convert.ToInt32(m_dgvGridViewVirginMetals.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_nFontSizePainting = m_nCurrentFont;
                    m_dgvGridViewVirginMetals.DefaultCellStyle.Font = new Font(m_dgvGridViewVirginMetals.Font.Name, m_nCurrentFont, m_dgvGridViewVirginMetals.Font.Style);
                    m_dgvGridViewVirginMetals.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewVirginMetals.Font.Name, m_nCurrentFont, m_dgvGridViewVirginMetals.Font.Style);
                    m_dgvGridViewScrapMetals.DefaultCellStyle.Font = new Font(m_dgvGridViewScrapMetals.Font.Name, m_nCurrentFont, m_dgvGridViewScrapMetals.Font.Style);
                    m_dgvGridViewScrapMetals.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridViewScrapMetals.Font.Name, m_nCurrentFont, m_dgvGridViewScrapMetals.Font.Style);

                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception f_objEx)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", f_objEx.Message, 3);
            }
        }
        #endregion
        #region GetMethods
        /// <summary>
        /// Function to access m_strselectedDate variable
        /// </summary>
        /// <returns>Selected Date</returns>
        public string GetSelectedDate()
        {
            return m_strSelectedDate;
        }

        #endregion
        #region TitileBar
        /// <summary>
        /// Event Handler for close button click, in the event this window is refrenced from a workspace will close the workspace instead
        /// </summary>
        /// <param name="sender">Event control</param>
        /// <param name="e">Event Args</param>
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            // Closing runs FormClosed, which stops the refresh timer.
            this.Close();
        }
        /// <summary>
        /// Event Handler for minimize button click
        /// </summary>
        /// <param name="sender">Event control</param>
        /// <param name="e">Event Args</param>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            // Minimizes and records that state, and clears the maximized flag that Restore
            // inspects.
            this.WindowState = FormWindowState.Minimized;
            if (!m_bMinimize)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;

        }
        /// <summary>
        /// Event Handler for maximize button click(This works as either Maximize or restore)
        /// </summary>
        /// <param name="sender">Event control</param>
        /// <param name="e">Event Args</param>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;
            if (!m_bMaximize)
            {
                if (m_bMinimize)
                {
                    m_bMinimize = false;
                }
                // Marks the window as maximized and lets the base Maximise resize it.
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
        /// Event Handler for restore button click, in the event this window is refrenced from a workspace then this will restore the workspace instead.
        /// NOTE: The Function name is restore but this option works as either maximize or restore.
        /// </summary>
        /// <param name="sender">Event control</param>
        /// <param name="e">Event Args</param>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {

            ////Condition to restore View control file from the saved workspace
            if (m_bCheckWorkSpaceLoad)
            {
                // A window opened from a workspace returns to its default size and location. The
                // workspace flag is then cleared, so later clicks use the other branches.
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else if (!m_bMaximize)
            {
                // When the window is not flagged as maximized, a minimized one is maximized here;
                // otherwise nothing happens.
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
                // A maximized window returns to the saved restore size and location.
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }
        #endregion
        # region GridView2 Events
        /// <summary>
        /// This function is used to Split Footnotes and Source
        /// </summary>
        private void SetFootnotesAndSource()
        {
            try
            {
                // Splits the shared footnote text on newlines and appends each part followed by a
                // newline, so the box ends with a trailing newline; three lines give three
                // appends.
                string[] s = frmUIBase.m_strBombayMetalExchangeFootNotes.Split('\n');
                m_RichTextBoxFootNotes.Text = "";
                for (int i = 0; i < s.Length; i++)
                {
                    m_RichTextBoxFootNotes.AppendText(s[i] + "\n");
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetFootnotesAndSource()", ex.Message, 3);
            }
        }
        /// <summary>
        /// event handler for MouseDown event of the grid view control
        /// </summary>
        /// <param name="sender">control which fires the event</param>
        /// <param name="e">mouse button event args</param>
        private void m_dgvGridViewScrapMetals_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Same as the virgin grid's right-click, but it makes the scrap grid the chart
                // target.
                if (e.Button == MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo info = m_dgvGridViewScrapMetals.HitTest(e.X, e.Y);
                    if (info.RowIndex >= 0 && info.ColumnIndex >= 0)
                    {
                        m_dgvGridViewScrapMetals[info.ColumnIndex, info.RowIndex].Selected = true;
                    }
                    m_bIsFirstGrid = false;
                    m_bIsSecondGrid = true;
                }

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewScrapMetals_MouseDown()", ex.Message, 3);
            }
        }
        /// <summary>
        /// Event handler for cell double click
        /// </summary>
        /// <param name="sender">control which fires the event</param>
        /// <param name="e">DataGridViewCellEventArgs arguments</param>
        private void m_dgvGridViewScrapMetals_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // A double-click on a data row makes the scrap grid the chart target and runs the
                // chart command.
                if (e.RowIndex > -1 && m_ToolStripMenuItemChart != null)
                {
                    m_bIsFirstGrid = false;
                    m_bIsSecondGrid = true;
                    m_ToolStripMenuItemChart_Click(sender, e);
                }

            }
            catch (Exception f_objEx)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewScrapMetals_CellDoubleClick()", f_objEx.Message, 3);
            }
        }
        /// <summary>
        /// Event handler for column header display index changed event
        /// </summary>
        /// <param name="sender">control which fired the event</param>
        /// <param name="e">event args</param>
        private void m_dgvGridViewScrapMetals_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Rebuilds the shared profile from the scrap grid, replacing whatever the virgin
                // grid last wrote.
                CUIColumnInfo l_objColumnInfo = new CUIColumnInfo();
                FillColumnProfile(m_dgvGridViewScrapMetals, ref l_objColumnInfo);
                m_objColumnInfo = l_objColumnInfo;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewScrapMetals_ColumnDisplayIndexChanged()", ex.Message, 3);
            }
        }
        /// <summary>
        /// event handler for ColumnWidthChanged event of the DataGridView
        /// </summary>
        /// <param name="sender">event control</param>
        /// <param name="e">event args</param>
        private void m_dgvGridViewScrapMetals_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                // Writes into the same shared profile entry by display index as the virgin grid
                // does.
                m_objColumnInfo.m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewScrapMetals_ColumnWidthChanged()", ex.Message, 3);
            }
        }
        /// <summary>
        /// event handler for mouse button up event
        /// </summary>
        /// <param name="sender">Event control</param>
        /// <param name="e">Event args</param>
        private void m_dgvGridViewScrapMetals_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
               // Same one-shot bring-to-front suppression as the virgin grid.
               if (m_bGridViewBringToFrontScrap) 
               { 
              this.BringToFront();
               }
               m_bGridViewBringToFrontScrap = true;
            }

            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewScrapMetals_MouseUp()", ex.Message, 3);
            }
        }
        #endregion

        # region Charts
        /// <summary>
        /// Event handler for chart menu item click
        /// </summary>
        /// <param name="sender">control which fires the event</param>
        /// <param name="e">event args</param>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                // The local name hides the virgin-grid field. It starts as an empty grid, so with
                // neither target flag set, ShowChart finds no rows and returns.
                DataGridView m_dgvGridViewVirginMetals = new DataGridView();
                DataSet m_objNewDataSet = new DataSet();
                // The chosen grid's table is copied into a new one-table DataSet, so ShowChart
                // always reads Tables[0] and works on a snapshot.
                if (m_bIsFirstGrid)
                {
                    m_dgvGridViewVirginMetals = this.m_dgvGridViewVirginMetals;
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        m_objNewDataSet.Tables.Add(m_objDataSet.Tables[0].Copy());
                    }
                }
                else if (m_bIsSecondGrid)
                {
                    m_dgvGridViewVirginMetals = this.m_dgvGridViewScrapMetals;
                    if (m_objDataSet.Tables.Count > 1)
                    {
                        m_objNewDataSet.Tables.Add(m_objDataSet.Tables[1].Copy());
                    }
                }

                ShowChart(m_dgvGridViewVirginMetals, m_objNewDataSet);
            }

            catch (Exception f_objEx)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewScrapMetals_MouseUp()", f_objEx.Message, 3);
            }

        }
        /// <summary>
        /// Function to form parameters for chart to be plot
        /// </summary>
        /// <param name="f_dgvGridView">Grid view to be plot</param>
        /// <param name="f_objDataSet">data to be plot</param>
        private void ShowChart(DataGridView f_dgvGridView, DataSet f_objDataSet)
        {

            try
            {
                string l_strChartTitle = "";
                string l_strKeyValue = "";
                string l_strSymbolValue = "";
                bool l_bSelectedTable = false;

                // No rows, no selected cell or an empty table means nothing is charted.
                if (f_dgvGridView.RowCount <= 0)
                {
                    return;
                }
                    if ((f_objDataSet.Tables.Count > 0) && (f_objDataSet.Tables[0].Rows.Count > 0) && (f_dgvGridView.SelectedCells.Count > 0))
                    {
                        // SelectedCells[0] decides the row and column. Columns other than the
                        // current value and the three percent changes return at once, and looking
                        // those four up by name throws, logged, if one is absent.
                        int l_nRowIndex = f_dgvGridView.SelectedCells[0].RowIndex;
                        int l_nColumnIndex = f_dgvGridView.SelectedCells[0].ColumnIndex;

                        if (l_nColumnIndex != (f_dgvGridView.Columns["nCurrentIndexValue"].Index) && l_nColumnIndex != (f_dgvGridView.Columns[TERMINAL_COLUMN_NPERCENT_CHANGE].Index) 
                            && l_nColumnIndex != (f_dgvGridView.Columns[TERMINAL_COLUMN_NPERCENT_CHANGE_MOM].Index) && l_nColumnIndex != (f_dgvGridView.Columns[TERMINAL_COLUMN_NPERCENT_CHANGE_YOY].Index))
                        {
                            return;
                        }
                        
                        
                        // Each chartable column has its own show flag, key column and title
                        // suffix: ACT with " - Today", PER with " - Chg(%)", MOM with " -
                        // ChgMoM(%)" and YOY with " - ChgYoY(%)". These are the same flags that
                        // make cells underlined during painting.
                        if (l_nColumnIndex == (f_dgvGridView.Columns["nCurrentIndexValue"].Index) && (Convert.ToBoolean(f_objDataSet.Tables[0].Rows[l_nRowIndex]["xShowChartACT"])))
                        {
                            if (f_objDataSet.Tables[0].Rows[l_nRowIndex]["KeyforChartACT"] != null && f_objDataSet.Tables[0].Rows[l_nRowIndex]["KeyforChartACT"] != "")
                            {
                                l_strKeyValue = Convert.ToString(f_objDataSet.Tables[0].Rows[l_nRowIndex]["KeyforChartACT"]);
                            }
                            if (f_objDataSet.Tables[0].Rows[l_nRowIndex]["sSymbolACT"] != null && f_objDataSet.Tables[0].Rows[l_nRowIndex]["sSymbolACT"] != "")
                            {
                                l_strSymbolValue = Convert.ToString(f_objDataSet.Tables[0].Rows[l_nRowIndex]["sSymbolACT"]);
                            }
                            if (f_objDataSet.Tables[0].Rows[l_nRowIndex]["sSymbolDescription"] != null && f_objDataSet.Tables[0].Rows[l_nRowIndex]["sSymbolDescription"] != "")
                            {
                                l_strChartTitle = Convert.ToString(f_objDataSet.Tables[0].Rows[l_nRowIndex]["sSymbolDescription"]) + " - Today";
                            }
                            l_bSelectedTable = true;
                        }
                        if (l_nColumnIndex == (f_dgvGridView.Columns[TERMINAL_COLUMN_NPERCENT_CHANGE].Index) && (Convert.ToBoolean(f_objDataSet.Tables[0].Rows[l_nRowIndex]["xShowChartPER"])))
                        {
                            if (f_objDataSet.Tables[0].Rows[l_nRowIndex]["KeyforChartPER"] != null && f_objDataSet.Tables[0].Rows[l_nRowIndex]["KeyforChartPER"] != "")
                            {
                                l_strKeyValue = Convert.ToString(f_objDataSet.Tables[0].Rows[l_nRowIndex]["KeyforChartPER"]);
                            }
                            if (f_objDataSet.Tables[0].Rows[l_nRowIndex]["sSymbolPER"] != null && f_objDataSet.Tables[0].Rows[l_nRowIndex]["sSymbolPER"] != "")
                            {
                                l_strSymbolValue = Convert.ToString(f_objDataSet.Tables[0].Rows[l_nRowIndex]["sSymbolPER"]);
                            }
                            if (f_objDataSet.Tables[0].Rows[l_nRowIndex]["sSymbolDescription"] != null && f_objDataSet.Tables[0].Rows[l_nRowIndex]["sSymbolDescription"] != "")
                            {
                                l_strChartTitle = Convert.ToString(f_objDataSet.Tables[0].Rows[l_nRowIndex]["sSymbolDescription"]) + " - Chg(%)";
                            }
                            l_bSelectedTable = true;
                        }
                        if (l_nColumnIndex == (f_dgvGridView.Columns[TERMINAL_COLUMN_NPERCENT_CHANGE_MOM].Index) && (Convert.ToBoolean(f_objDataSet.Tables[0].Rows[l_nRowIndex]["xShowChartMOM"])))
                        {
                            if (f_objDataSet.Tables[0].Rows[l_nRowIndex]["KeyforChartMOM"] != null && f_objDataSet.Tables[0].Rows[l_nRowIndex]["KeyforChartMOM"] != "")
                            {
                                l_strKeyValue = Convert.ToString(f_objDataSet.Tables[0].Rows[l_nRowIndex]["KeyforChartMOM"]);
                            }
                            if (f_objDataSet.Tables[0].Rows[l_nRowIndex]["sSymbolMOM"] != null && f_objDataSet.Tables[0].Rows[l_nRowIndex]["sSymbolMOM"] != "")
                            {
                                l_strSymbolValue = Convert.ToString(f_objDataSet.Tables[0].Rows[l_nRowIndex]["sSymbolMOM"]);
                            }
                            if (f_objDataSet.Tables[0].Rows[l_nRowIndex]["sSymbolDescription"] != null && f_objDataSet.Tables[0].Rows[l_nRowIndex]["sSymbolDescription"] != "")
                            {
                                l_strChartTitle = Convert.ToString(f_objDataSet.Tables[0].Rows[l_nRowIndex]["sSymbolDescription"]) + " - ChgMoM(%)";
                            }
                            l_bSelectedTable = true;
                        }
                        if (l_nColumnIndex == (f_dgvGridView.Columns[TERMINAL_COLUMN_NPERCENT_CHANGE_YOY].Index) && (Convert.ToBoolean(f_objDataSet.Tables[0].Rows[l_nRowIndex]["xShowChartYOY"])))
                        {
                            if (f_objDataSet.Tables[0].Rows[l_nRowIndex]["KeyforChartYOY"] != null && f_objDataSet.Tables[0].Rows[l_nRowIndex]["KeyforChartYOY"] != "")
                            {
                                l_strKeyValue = Convert.ToString(f_objDataSet.Tables[0].Rows[l_nRowIndex]["KeyforChartYOY"]);
                            }
                            if (f_objDataSet.Tables[0].Rows[l_nRowIndex]["sSymbolYOY"] != null && f_objDataSet.Tables[0].Rows[l_nRowIndex]["sSymbolYOY"] != "")
                            {
                                l_strSymbolValue = Convert.ToString(f_objDataSet.Tables[0].Rows[l_nRowIndex]["sSymbolYOY"]);
                            }
                            if (f_objDataSet.Tables[0].Rows[l_nRowIndex]["sSymbolDescription"] != null && f_objDataSet.Tables[0].Rows[l_nRowIndex]["sSymbolDescription"] != "")
                            {
                                l_strChartTitle = Convert.ToString(f_objDataSet.Tables[0].Rows[l_nRowIndex]["sSymbolDescription"]) + " - ChgYoY(%)";
                            }
                            l_bSelectedTable = true;
                        }    
                    }

                // Only a flagged cell fires the chart event, with the fixed message type and view
                // type, the key and the title. For example, a YOY cell on a row described as
                // Copper gives the title "Copper - ChgYoY(%)".
                if (l_bSelectedTable)
                {
                     fireApplychartevent(m_nMsgType, m_strViewType, l_strKeyValue, l_strChartTitle);
                }
                // Both bring-to-front flags are cleared whether or not a chart fired, so the next
                // mouse-up in either grid skips BringToFront.
                m_bGridViewBringToFrontScrap = false;
                m_bGridViewBringToFrontVirgin = false;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ShowChart()", ex.Message, 3);
            }
        }
        #endregion
        #region KeyUpEvents
        /// <summary>
        /// Event handler for key down event
        /// </summary>
        /// <param name="sender">control which fires the event</param>
        /// <param name="e">key event args</param>
        private void m_dgvGridViewVirginMetals_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // F6 in the virgin grid charts the selected cell, as a double-click does.
                if (e.KeyCode == Keys.F6 && m_ToolStripMenuItemChart != null)
                {
                    m_bIsFirstGrid = true;
                    m_bIsSecondGrid = false;
                    m_ToolStripMenuItemChart_Click(sender, e);
                }


            }
            catch (Exception f_objEx)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewVirginMetals_KeyDown()", f_objEx.Message, (short)CUIConstants.Message_Type.INFORMATIONAL);
            }
        }
        /// <summary>
        /// Event handler for key down event
        /// </summary>
        /// <param name="sender">control which fires the event</param>
        /// <param name="e">key event args</param>
        private void m_dgvGridViewScrapMetals_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // F6 in the scrap grid charts its selected cell.
                if (e.KeyCode == Keys.F6 && m_ToolStripMenuItemChart != null)
                {
                    m_bIsFirstGrid = false;
                    m_bIsSecondGrid = true;
                    m_ToolStripMenuItemChart_Click(sender, e);
                }


            }
            catch (Exception f_objEx)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewScrapMetals_KeyDown()", f_objEx.Message, (short)CUIConstants.Message_Type.INFORMATIONAL);
            }
        }
        #endregion
        #region Gridview_CellClick
        /// <summary>
        /// Event handler for virgin metals grid view cell click event
        /// </summary>
        /// <param name="sender">control which fires the event</param>
        /// <param name="e">cell arguments</param>
        private void m_dgvGridViewVirginMetals_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Clicks on headers, with index -1, leave the chart target unchanged.
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    m_bIsFirstGrid = true;
                    m_bIsSecondGrid = false;
                }
            }
            catch (Exception f_objEx)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewVirginMetals_CellClick()", f_objEx.Message, (short)CUIConstants.Message_Type.INFORMATIONAL);
            }
        }
        /// <summary>
        /// Event handler for scrap metals grid view cell click event
        /// </summary>
        /// <param name="sender">control which fires the event</param>
        /// <param name="e">cell arguments</param>
        private void m_dgvGridViewScrapMetals_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    m_bIsFirstGrid = false;
                    m_bIsSecondGrid = true;
                }
            }
            catch (Exception f_objEx)
            {
                TickerPlant_Common.CErrorLog.WriteLog(m_strFormName, "m_dgvGridViewScrapMetals_CellClick()", f_objEx.Message, (short)CUIConstants.Message_Type.INFORMATIONAL);
            }
        }
        #endregion
        #region SplitterEvents
        /// <summary>
        /// Event handler for splitter moved
        /// </summary>
        /// <param name="sender">control which fire the event</param>
        /// <param name="e">event args</param>
        private void m_SplitContainerMain_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
        {
            try
            {
               
                // Every move records the splitter distance in the filter criteria.
                m_stFilterCriteria.m_nSplitterMainSplitterDistance = e.SplitY;
                // Once the saved distance is applied, the handler unsubscribes itself, and setting
                // SplitterDistance below raises this event again to take that branch. For example,
                // MainSplitterDistance 150 on a 420-pixel-high form is applied; 0, or 420 and
                // above, is ignored.
                if (m_bSetMainSplitDistance)
                {
                    m_SplitContainerMain.SplitterMoved -= new System.Windows.Forms.SplitterEventHandler(m_SplitContainerMain_SplitterMoved);
                }
                else if (m_bIsSpliiterFromWorkSpace)
                {
                    if (MainSplitterDistance > 0 && MainSplitterDistance < this.Height)
                    {
                        m_bSetMainSplitDistance = true;
                        m_SplitContainerMain.SplitterDistance = MainSplitterDistance;
                    }
                }
                
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_SplitContainerMain_SplitterMoved()", ex.Message, 3);
            }
        }
        /// <summary>
        /// Event handler for splitter moving
        /// </summary>
        /// <param name="sender">control which fire the event</param>
        /// <param name="e">event args</param>
        private void m_SplitContainerMain_SplitterMoving(object sender, SplitterCancelEventArgs e)
        {
            // Keeps the recorded distance current during a drag, including after SplitterMoved has
            // unsubscribed.
            m_stFilterCriteria.m_nSplitterMainSplitterDistance = e.SplitY;
        }

        #endregion
        #region Painting
        /// <summary>
        /// Event handler for cell painting event
        /// </summary>
        /// <param name="sender">control which fires the event</param>
        /// <param name="e">cell painting event args</param>
        private void m_dgvGridViewVirginMetals_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Runs for every data cell painted and re-applies the underlined font to that
                // row's chartable cells whose show flag is true. Underlined cells are therefore
                // exactly those ShowChart will chart.
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                    {
                        FontStyle l_objFonstStyleForColumn = m_dgvGridViewVirginMetals.Font.Style;
                        // The style is checked through the enum's text, and Underline is OR-ed in
                        // when absent. The size comes from m_nFontSizePainting, so zoom and visual
                        // settings carry over.
                        if (!System.Convert.ToString(l_objFonstStyleForColumn).Contains("Underline"))
                        {
                            l_objFonstStyleForColumn = m_dgvGridViewVirginMetals.Font.Style | FontStyle.Underline;
                        }
                        // Row flags are read from table 0 at the painted row index. An absent flag
                        // column or a row beyond the table throws, and the empty catch skips that
                        // update silently.
                        if (m_dgvGridViewVirginMetals.Columns.Contains("nCurrentIndexValue") && Convert.ToBoolean(m_objDataSet.Tables[0].Rows[e.RowIndex]["xShowChartACT"]))
                        {

                            m_dgvGridViewVirginMetals["nCurrentIndexValue", e.RowIndex].Style.Font = new Font(m_dgvGridViewVirginMetals.Font.FontFamily.Name, m_nFontSizePainting, l_objFonstStyleForColumn);
                        }
                        if (m_dgvGridViewVirginMetals.Columns.Contains(TERMINAL_COLUMN_NPERCENT_CHANGE) && Convert.ToBoolean(m_objDataSet.Tables[0].Rows[e.RowIndex]["xShowChartPER"]))
                        {

                            m_dgvGridViewVirginMetals[TERMINAL_COLUMN_NPERCENT_CHANGE, e.RowIndex].Style.Font = new Font(m_dgvGridViewVirginMetals.Font.FontFamily.Name, m_nFontSizePainting, l_objFonstStyleForColumn);
                        }
                        if (m_dgvGridViewVirginMetals.Columns.Contains(TERMINAL_COLUMN_NPERCENT_CHANGE_MOM) && Convert.ToBoolean(m_objDataSet.Tables[0].Rows[e.RowIndex]["xShowChartMOM"]))
                        {

                            m_dgvGridViewVirginMetals[TERMINAL_COLUMN_NPERCENT_CHANGE_MOM, e.RowIndex].Style.Font = new Font(m_dgvGridViewVirginMetals.Font.FontFamily.Name, m_nFontSizePainting, l_objFonstStyleForColumn);
                        }
                        if (m_dgvGridViewVirginMetals.Columns.Contains(TERMINAL_COLUMN_NPERCENT_CHANGE_YOY) && Convert.ToBoolean(m_objDataSet.Tables[0].Rows[e.RowIndex]["xShowChartYOY"]))
                        {

                            m_dgvGridViewVirginMetals[TERMINAL_COLUMN_NPERCENT_CHANGE_YOY, e.RowIndex].Style.Font = new Font(m_dgvGridViewVirginMetals.Font.FontFamily.Name, m_nFontSizePainting, l_objFonstStyleForColumn);
                        }
                        
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Event handler for cell painting event
        /// </summary>
        /// <param name="sender">control which fires the event</param>
        /// <param name="e">cell painting event args</param>
        private void m_dgvGridViewScrapMetals_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                // Same as the virgin grid, but it reads the flags from table 1.
                if (e.RowIndex > -1 && e.ColumnIndex > -1)
                {
                    if (m_objDataSet.Tables.Count > 1 && m_objDataSet.Tables[1].Rows.Count > 0)
                    {
                        FontStyle l_objFonstStyleForColumn = m_dgvGridViewScrapMetals.Font.Style;
                        if (!System.Convert.ToString(l_objFonstStyleForColumn).Contains("Underline"))
                        {
                            l_objFonstStyleForColumn = m_dgvGridViewScrapMetals.Font.Style | FontStyle.Underline;
                        }
                        if (m_dgvGridViewScrapMetals.Columns.Contains("nCurrentIndexValue") && Convert.ToBoolean(m_objDataSet.Tables[1].Rows[e.RowIndex]["xShowChartACT"]))
                        {

                            m_dgvGridViewScrapMetals["nCurrentIndexValue", e.RowIndex].Style.Font = new Font(m_dgvGridViewScrapMetals.Font.FontFamily.Name, m_nFontSizePainting, l_objFonstStyleForColumn);
                        }
                        if (m_dgvGridViewScrapMetals.Columns.Contains(TERMINAL_COLUMN_NPERCENT_CHANGE) && Convert.ToBoolean(m_objDataSet.Tables[1].Rows[e.RowIndex]["xShowChartPER"]))
                        {

                            m_dgvGridViewScrapMetals[TERMINAL_COLUMN_NPERCENT_CHANGE, e.RowIndex].Style.Font = new Font(m_dgvGridViewScrapMetals.Font.FontFamily.Name, m_nFontSizePainting, l_objFonstStyleForColumn);
                        }
                        if (m_dgvGridViewScrapMetals.Columns.Contains(TERMINAL_COLUMN_NPERCENT_CHANGE_MOM) && Convert.ToBoolean(m_objDataSet.Tables[1].Rows[e.RowIndex]["xShowChartMOM"]))
                        {

                            m_dgvGridViewScrapMetals[TERMINAL_COLUMN_NPERCENT_CHANGE_MOM, e.RowIndex].Style.Font = new Font(m_dgvGridViewScrapMetals.Font.FontFamily.Name, m_nFontSizePainting, l_objFonstStyleForColumn);
                        }
                        if (m_dgvGridViewScrapMetals.Columns.Contains(TERMINAL_COLUMN_NPERCENT_CHANGE_YOY) && Convert.ToBoolean(m_objDataSet.Tables[1].Rows[e.RowIndex]["xShowChartYOY"]))
                        {

                            m_dgvGridViewScrapMetals[TERMINAL_COLUMN_NPERCENT_CHANGE_YOY, e.RowIndex].Style.Font = new Font(m_dgvGridViewScrapMetals.Font.FontFamily.Name, m_nFontSizePainting, l_objFonstStyleForColumn);
                        }
                    }
                }
            }
            catch (System.Exception)
            {
            }
        }
        #endregion
        #endregion
        #region Abstract function implementation for parallel processing
        /// <summary>
        /// Function to process request in a background thread
        /// </summary>
        public override void ProcessFunctionAsync()
        {

            // Runs on a background thread. It locks m_objDataSet, as CallBackOnMainThread also
            // does, and lets the base RaiseBaseEvent fill it by reference for the stored request.
            lock (m_objDataSet)
            {
                RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);

            }

        }
        /// <summary>
        /// Function to form execute code in the main thread after ProcessFunctionAsync is finished, this is used for updating the View as ProcessFunctionAsync excuted in the background
        /// </summary>
        public override void CallBackOnMainThread()
        {
            lock (m_objDataSet)
            {
                // Any exception in this block is swallowed without logging, leaving the grids in
                // whatever state had been reached.
                try
                {
                    // Both grids are unbound first and rebound below from the new tables.
                    m_dgvGridViewVirginMetals.DataSource = null;
                    m_dgvGridViewScrapMetals.DataSource = null;
                    // Date handling and the first binding need at least two tables; with fewer,
                    // only the bindings at the end apply.
                    if (m_objDataSet.Tables.Count > 1)
                    {
                        ValidateDate();
                        m_dgvGridViewVirginMetals.DataSource = m_objDataSet.Tables[0];
                        m_dgvGridViewScrapMetals.DataSource = m_objDataSet.Tables[1];
                        // The last-update time comes from nLastUpdatedDate in table 2 when that
                        // value is present and non-empty.
                        if (m_objDataSet.Tables.Count > 2 && m_objDataSet.Tables[2].Columns.Contains("nLastUpdatedDate") && m_objDataSet.Tables[2].Rows.Count > 0 && m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"] != DBNull.Value && Convert.ToString(m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"]) != "")
                        {
                            m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"]).ToString(LUT_DATE_FORMAT);
                        }
                        // Happens once per fresh, non-workspace load: an empty picker is filled
                        // from nLastUpdatedDate. m_bDateValue is set even when the picker was not
                        // empty, so this step never repeats.
                        if (!m_bDateValue && !m_bCheckWorkSpaceLoad)
                        {
                            if (m_DTPSelectDate.Text == "" && m_objDataSet.Tables.Count > 2 && m_objDataSet.Tables[2].Rows.Count > 0 && m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"] != DBNull.Value && Convert.ToString(m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"]) != "")
                            {
                                DateTime l_dtLatestDate = System.Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"]);
                                String l_sLatestDate;
                                l_sLatestDate = l_dtLatestDate.ToString("ddMMMyyyy");
                                m_strLastUpdateDateTime = l_sLatestDate;

                                m_DTPSelectDate.Text = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"]).ToString("ddMMMyyyy").ToUpper();
                                m_LableReportedDateValue.Text = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"]).ToString("ddMMMyyyy").ToUpper();
                            }
                            m_bDateValue = true;
                        }
                    }
                    // The title text changes only while the title is visible, but Tag always
                    // receives it for the Title toggle.
                    if (IsTitleVisible)
                    {
                        this.Text = m_strTitle + "       LUT : " + m_strLastUpdateTime;
                    }
                    this.Tag = m_strTitle + "       LUT : " + m_strLastUpdateTime;
                    // BindGridView may overwrite the title, picker and label with the indicator
                    // date from table 2.
                    BindGridView();
                    // Rebinding here makes sure both grids show the new tables, since BindGridView
                    // binds only when table 0 has rows.
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        m_dgvGridViewVirginMetals.DataSource = null;
                        m_dgvGridViewVirginMetals.DataSource = m_objDataSet.Tables[0];
                    }
                    if (m_objDataSet.Tables.Count > 1)
                    {
                        m_dgvGridViewScrapMetals.DataSource = null;
                        m_dgvGridViewScrapMetals.DataSource = m_objDataSet.Tables[1];
                    }
                    // Clearing the workspace flag makes later requests and date checks follow the
                    // normal path.
                    CheckWorkSpaceLoad = false;
                }
                catch (Exception)
                {
                }
            }
        }


        #endregion
    }
}

#endregion
