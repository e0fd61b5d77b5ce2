/*
 * Shows a price report in a grid, filled from an asynchronous web request keyed on the date
 * picker's value. On Load, SetAttributes runs unless a workspace is being restored. It builds grid
 * columns from the saved column profile, applies visual settings and calls FormAndProcessRequest,
 * which fills m_stRequestStructure and starts the base asynchronous process. ProcessFunctionAsync
 * fills m_objDataSet under a lock. CallBackOnMainThread then runs ValidateDate and BindGridView,
 * which read tables 0 to 3 for rows, release and indicator dates, last-updated date and footnotes.
 * Chart-enabled cells are underlined, and a double-click or F6 raises the chart event.
 */
#region Using Directives

using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Text;
using FennoRel;
using TickerPlant_Common;

#endregion

namespace TickerPlant_UI
{
    public partial class CFrmCottonAssociationIndia : frmUIBaseAsync
    {
        private const int TERMINAL_KEY_CONSTANT_FOR_INDEX = 1;

        #region Designer Variables
        /// <summary>
        /// Container created in InitializeComponent. It owns the context menu strip, so Dispose
        /// releases the menu together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox m_TxtBoxLabel;
        private System.Windows.Forms.Panel m_PanelFIIHeader;
        private System.Windows.Forms.Button m_BtnZoomOut;
        private System.Windows.Forms.Button m_BtnZoomIn;
        private CTickerPlantLabel m_LblSelectDate;
        private CTickerPlantButton m_BtnSelectDate;
        private CLorvaDexTextBoxCaps m_TxtBoxSelectedDate;
        private CTickerPlantLabel m_objLabelFormDetails;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripPrintPreviewMenuItem;
        private System.Windows.Forms.Panel m_PanelHeader;
        private CTickerPlantLabel m_LabelReportedDate;
        private CTickerPlantLabel m_LableReportedDateValue;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripPrintMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripVisualSettingsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripExportToExcelMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripScrollBarsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripNoneMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripHorizontalMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripVerticalMenuItem;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripBothMenuItem;
        private CTickerPlantButton m_BtnApply;
        private System.Windows.Forms.Panel m_objPanelFooter;
        private System.Windows.Forms.RichTextBox m_RichTextBoxFootNotes;
        private CTickerPlantLabel cLorvaDexLabel1;
        /// <summary>
        /// The grid bound to Tables[0] of m_objDataSet. Its columns come from the saved column
        /// profile, not from the table, because UpdateColumnProfileInGridView turns off automatic
        /// column generation.
        /// </summary>
        private DataGridViewControl m_dgvGridView;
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
        /// Its Value is sent as the request filter in FillFilterCriteria. Its Text is rewritten by
        /// ValidateDate, BindGridView and CallBackOnMainThread after each response.
        /// </summary>
        private CTickerPlantDateTimePicker m_DTPSelectDate;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemChart;
        #endregion Designer Variables

        /// <summary>
        /// Set true by SetAttributes and cleared at the end of every callback; no other method
        /// shown here reads it.
        /// </summary>
        private bool m_bIsFirstTime;
        /// <summary>
        /// Built on the UI thread by FormAndProcessRequest and read by ProcessFunctionAsync. A new
        /// request therefore replaces the structure the next asynchronous call will send.
        /// </summary>
        private tagInfoFeedRequestStructure m_stRequestStructure;
        /// <summary>
        /// Created by the select-date handler from the picker's text whenever that text is not
        /// empty.
        /// </summary>
        private CFrmCalender m_objFrmCalender;
        /// <summary>
        /// Whole-point font size used by the zoom buttons. Convert.ToInt32 rounds the grid's cell
        /// font size into it before each step.
        /// </summary>
        private int m_nCurrentFont;
        /// <summary>
        /// Lets the picker be filled from the last-updated date only on the first callback that is
        /// not a workspace load; after that it stays true.
        /// </summary>
        private bool m_bDateValue;
        /// <summary>
        /// Point size used when CellPainting and SetGridViewStyle build the underlined fonts for
        /// chart cells. The visual-settings paths and both zoom buttons keep it in step with the
        /// grid font.
        /// </summary>
        private float m_nFontSizePainting;
        /// <summary>
        /// This and the header style below are copied from the grid font's style each time visual
        /// settings are applied.
        /// </summary>
        private FontStyle l_objFontStyle;
        private FontStyle l_objFontStyleHeader;
        /// <summary>
        /// Chooses the first-time branch of ValidateDate. SetAttributes sets it true on a normal
        /// load, and ValidateDate clears it once it has read the last-updated date.
        /// </summary>
        private bool m_bFirstTime;

        /// <summary>
        /// Standard designer disposal. It releases the components container, and with it the
        /// context menu, only on an explicit dispose, then defers to the base form.
        /// </summary>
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
        /// Designer-built layout. Controls are added grid first, then header panel, label and
        /// footer. Docking works in reverse of that order, so the top and bottom panels take their
        /// space first and the Fill-docked grid gets the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmCottonAssociationIndia));
            this.m_TxtBoxLabel = new System.Windows.Forms.TextBox();
            this.m_PanelFIIHeader = new System.Windows.Forms.Panel();
            this.m_DTPSelectDate = new CTickerPlantDateTimePicker();
            this.m_BtnApply = new CTickerPlantButton();
            this.m_TxtBoxSelectedDate = new CLorvaDexTextBoxCaps();
            this.m_BtnSelectDate = new CTickerPlantButton();
            this.m_LblSelectDate = new CTickerPlantLabel();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_LableReportedDateValue = new CTickerPlantLabel();
            this.m_LabelReportedDate = new CTickerPlantLabel();
            this.m_objLabelFormDetails = new CTickerPlantLabel();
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
            this.cLorvaDexLabel1 = new CTickerPlantLabel();
            this.m_RichTextBoxFootNotes = new System.Windows.Forms.RichTextBox();
            this.m_dgvGridView = new DataGridViewControl();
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
            this.m_TxtBoxLabel.Size = new System.Drawing.Size(883, 27);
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
            this.m_PanelFIIHeader.Size = new System.Drawing.Size(883, 46);
            this.m_PanelFIIHeader.TabIndex = 10;
            // 
            // m_DTPSelectDate
            // 
            this.m_DTPSelectDate.CustomFormat = "ddMMMyyyy";
            this.m_DTPSelectDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_DTPSelectDate.Location = new System.Drawing.Point(132, 4);
            this.m_DTPSelectDate.Name = "m_DTPSelectDate";
            this.m_DTPSelectDate.Size = new System.Drawing.Size(120, 20);
            this.m_DTPSelectDate.TabIndex = 22;
            // 
            // m_BtnApply
            // 
            this.m_BtnApply.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnApply.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnApply.Location = new System.Drawing.Point(258, 1);
            this.m_BtnApply.Name = "m_BtnApply";
            this.m_BtnApply.Size = new System.Drawing.Size(67, 23);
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
            this.m_TxtBoxSelectedDate.Location = new System.Drawing.Point(331, 4);
            this.m_TxtBoxSelectedDate.Name = "m_TxtBoxSelectedDate";
            this.m_TxtBoxSelectedDate.Size = new System.Drawing.Size(95, 21);
            this.m_TxtBoxSelectedDate.TabIndex = 20;
            this.m_TxtBoxSelectedDate.Visible = false;
            // 
            // m_BtnSelectDate
            // 
            this.m_BtnSelectDate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.m_BtnSelectDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_BtnSelectDate.Image = Properties.Resources.calbtn;
            this.m_BtnSelectDate.Location = new System.Drawing.Point(426, 6);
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
            this.m_LblSelectDate.Location = new System.Drawing.Point(65, 6);
            this.m_LblSelectDate.Name = "m_LblSelectDate";
            this.m_LblSelectDate.Size = new System.Drawing.Size(69, 13);
            this.m_LblSelectDate.TabIndex = 18;
            this.m_LblSelectDate.Text = "Select Date :";
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_PanelHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_PanelHeader.Controls.Add(this.m_LableReportedDateValue);
            this.m_PanelHeader.Controls.Add(this.m_LabelReportedDate);
            this.m_PanelHeader.Controls.Add(this.m_objLabelFormDetails);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_PanelHeader.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 26);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(883, 20);
            this.m_PanelHeader.TabIndex = 11;
            this.m_PanelHeader.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_PanelHeader_MouseUp);
            // 
            // m_LableReportedDateValue
            // 
            this.m_LableReportedDateValue.AutoSize = true;
            this.m_LableReportedDateValue.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LableReportedDateValue.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LableReportedDateValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LableReportedDateValue.Location = new System.Drawing.Point(657, 3);
            this.m_LableReportedDateValue.Name = "m_LableReportedDateValue";
            this.m_LableReportedDateValue.Size = new System.Drawing.Size(30, 13);
            this.m_LableReportedDateValue.TabIndex = 24;
            this.m_LableReportedDateValue.Text = "RDV";
            // 
            // m_LabelReportedDate
            // 
            this.m_LabelReportedDate.AutoSize = true;
            this.m_LabelReportedDate.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.m_LabelReportedDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.m_LabelReportedDate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.m_LabelReportedDate.Location = new System.Drawing.Point(576, 3);
            this.m_LabelReportedDate.Name = "m_LabelReportedDate";
            this.m_LabelReportedDate.Size = new System.Drawing.Size(87, 13);
            this.m_LabelReportedDate.TabIndex = 23;
            this.m_LabelReportedDate.Text = "Reported On : ";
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
            this.m_BtnZoomOut.Location = new System.Drawing.Point(33, 1);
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
            this.m_BtnZoomIn.Location = new System.Drawing.Point(4, 1);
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
            this.m_ToolStripScrollBarsMenuItem,
            this.m_ToolStripVisualSettingsMenuItem,
            this.m_ToolStripMenuItemShowHide,
            this.m_ToolStripExportToExcelMenuItem,
            this.m_ToolStripMenuItemChart,
            this.m_ToolStripMenuItemWindowOption});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(161, 180);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripPrintMenuItem
            // 
            this.m_ToolStripPrintMenuItem.Name = "m_ToolStripPrintMenuItem";
            this.m_ToolStripPrintMenuItem.Size = new System.Drawing.Size(160, 22);
            this.m_ToolStripPrintMenuItem.Text = "Print";
            this.m_ToolStripPrintMenuItem.Click += new System.EventHandler(this.m_ToolStripPrintMenuItem_Click);
            // 
            // m_ToolStripPrintPreviewMenuItem
            // 
            this.m_ToolStripPrintPreviewMenuItem.Name = "m_ToolStripPrintPreviewMenuItem";
            this.m_ToolStripPrintPreviewMenuItem.Size = new System.Drawing.Size(160, 22);
            this.m_ToolStripPrintPreviewMenuItem.Text = "Print Preview";
            this.m_ToolStripPrintPreviewMenuItem.Click += new System.EventHandler(this.m_ToolStripPrintPreviewMenuItem_Click);
            // 
            // m_ToolStripScrollBarsMenuItem
            // 
            this.m_ToolStripScrollBarsMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripNoneMenuItem,
            this.m_ToolStripHorizontalMenuItem,
            this.m_ToolStripVerticalMenuItem,
            this.m_ToolStripBothMenuItem});
            this.m_ToolStripScrollBarsMenuItem.Name = "m_ToolStripScrollBarsMenuItem";
            this.m_ToolStripScrollBarsMenuItem.Size = new System.Drawing.Size(160, 22);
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
            this.m_ToolStripVisualSettingsMenuItem.Size = new System.Drawing.Size(160, 22);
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
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(160, 22);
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
            this.m_ToolStripTitleMenuItem.Text = TERMINAL_COLUMN_DISPLAY_NAME_TITLE;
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
            this.m_ToolStripExportToExcelMenuItem.Size = new System.Drawing.Size(160, 22);
            this.m_ToolStripExportToExcelMenuItem.Text = "Export Excel";
            this.m_ToolStripExportToExcelMenuItem.Click += new System.EventHandler(this.m_ToolStripExportToExcelMenuItem_Click);
            // 
            // m_ToolStripMenuItemChart
            // 
            this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
            this.m_ToolStripMenuItemChart.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(160, 22);
            this.m_ToolStripMenuItemChart.Text = "Chart";
            this.m_ToolStripMenuItemChart.Click += new System.EventHandler(this.m_ToolStripMenuItemChart_Click);
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(160, 22);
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
            // m_objPanelFooter
            // 
            this.m_objPanelFooter.Controls.Add(this.cLorvaDexLabel1);
            this.m_objPanelFooter.Controls.Add(this.m_RichTextBoxFootNotes);
            this.m_objPanelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_objPanelFooter.Location = new System.Drawing.Point(0, 322);
            this.m_objPanelFooter.Name = "m_objPanelFooter";
            this.m_objPanelFooter.Size = new System.Drawing.Size(883, 54);
            this.m_objPanelFooter.TabIndex = 11;
            this.m_objPanelFooter.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_objPanelFooter_MouseUp);
            // 
            // cLorvaDexLabel1
            // 
            this.cLorvaDexLabel1.AutoSize = true;
            this.cLorvaDexLabel1.BackColor = System.Drawing.SystemColors.Desktop;
            this.cLorvaDexLabel1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cLorvaDexLabel1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.cLorvaDexLabel1.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.cLorvaDexLabel1.Location = new System.Drawing.Point(3, 7);
            this.cLorvaDexLabel1.Name = "cLorvaDexLabel1";
            this.cLorvaDexLabel1.Size = new System.Drawing.Size(0, 13);
            this.cLorvaDexLabel1.TabIndex = 13;
            // 
            // m_RichTextBoxFootNotes
            // 
            this.m_RichTextBoxFootNotes.BackColor = System.Drawing.SystemColors.MenuText;
            this.m_RichTextBoxFootNotes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_RichTextBoxFootNotes.ForeColor = System.Drawing.Color.Transparent;
            this.m_RichTextBoxFootNotes.Location = new System.Drawing.Point(0, 0);
            this.m_RichTextBoxFootNotes.Name = "m_RichTextBoxFootNotes";
            this.m_RichTextBoxFootNotes.ReadOnly = true;
            this.m_RichTextBoxFootNotes.Size = new System.Drawing.Size(883, 54);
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
            this.m_dgvGridView.Size = new System.Drawing.Size(883, 249);
            this.m_dgvGridView.TabIndex = 12;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            this.m_dgvGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.m_dgvGridView_KeyDown);
            this.m_dgvGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.m_dgvGridView_CellDoubleClick);
            this.m_dgvGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.m_dgvGridView_CellPainting);
            this.m_dgvGridView.ColumnDisplayIndexChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnDisplayIndexChanged);
            this.m_dgvGridView.MouseUp += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseUp);
            this.m_dgvGridView.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.m_dgvGridView_ColumnWidthChanged);
            // 
            // CFrmCottonAssociationIndia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(883, 376);
            this.ContextMenuStrip = this.m_ContextMenuStrip;
            this.Controls.Add(this.m_dgvGridView);
            this.Controls.Add(this.m_PanelFIIHeader);
            this.Controls.Add(this.m_TxtBoxLabel);
            this.Controls.Add(this.m_objPanelFooter);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "CFrmCottonAssociationIndia";
            this.Text = "Cotton Association of India";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CFrmCottonAssociationIndia_FormClosed);
            this.Load += new System.EventHandler(this.CFrmCottonAssociationIndia_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmCottonAssociationIndia_KeyDown);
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

        /// <summary>
        /// Returns the same fixed name used for m_strFormName and the form's Name.
        /// </summary>
        public string GetWindowName()
        {
            return "CFrmCottonAssociationIndia";
        }

        object m_nLockVar = new object();
        /// <summary>
        /// Source name written with every error this form logs.
        /// </summary>
        public String m_strFormName = "CFrmCottonAssociationIndia";

        /// <summary>
        /// Date text that gates the Apply button: Apply does nothing while it is empty. The
        /// select-date handler and each callback set it, and GetSelectedDate returns it.
        /// </summary>
        String m_strSelectedDate = "";

        /// <summary>
        /// Base window title. Text and Tag get a "LUT :" suffix added after data arrives, and the
        /// title toggle copies Tag back into Text.
        /// </summary>
        string m_strTitle = "Cotton Association of India";
        /// <summary>
        /// ShowChart clears this so the grid MouseUp that follows a chart request does not pull
        /// this form in front. MouseUp then sets it back to true.
        /// </summary>
        bool m_bGridViewBringToFront = true;

        /// <summary>
        /// Holds the response tables. Both the worker call and the main-thread callback lock on
        /// this object.
        /// </summary>
        public DataSet m_objDataSet = new DataSet();
        /// <summary>
        /// This value and m_nMsgType below are passed unchanged to fireApplychartevent by
        /// ShowChart.
        /// </summary>
        string m_strViewType = "CompactChart";
        int m_nMsgType = 1;
        /// <summary>
        /// Last-update time formatted with LUT_DATE_FORMAT. It is shown in the title and the print
        /// header and is taken from table 2 or, when present, table 1's indicator date.
        /// </summary>
        string m_strLastUpdateTime = "";
        /// <summary>
        /// Set once, in ddMMMyyyy form, when the first callback fills an empty picker from the
        /// last-updated date.
        /// </summary>
        public string m_strLastUpdateDateTime = "";
        /// <summary>
        /// Latest date with data, cached from table 2 as ddMMMyyyy; an empty string means it is not
        /// known yet. ValidateDate compares the picker against it.
        /// </summary>
        string m_strLatestDate = "";

        #region Constructor & Destructor
        /// <summary>
        /// Lays out the controls, then sizes the form from the base width and height and sets the
        /// grid's style properties.
        /// </summary>
        public CFrmCottonAssociationIndia()
        {
            InitializeComponent();
            try
            {
                // m_nWidth and m_nHeight are base-class fields. Any exception in this block is
                // logged and construction carries on with the designer layout.
                this.Size = new Size(m_nWidth, m_nHeight);
                // Seeds the picker with today, upper-cased in the same ddMMMyyyy form as its
                // CustomFormat, before any data is loaded.
                m_DTPSelectDate.Text = DateTime.Now.ToString("ddMMMyyyy").ToUpper();
                SetGridProperties(m_dgvGridView, false);
                SetUIChartAndMarketWatchProperties(true, false, false, false);

                // Records where the grid starts vertically and the starting form size, so
                // base-class layout code and the title toggle can restore them.
                m_nGridViewStartYLocation = m_dgvGridView.Location.Y;
                m_objFormSize = this.Size;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmCottonAssociationIndia()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }
        #endregion Constructor & Destructor

        /// <summary>
        /// Sets Tag first because the title toggle rebuilds Text from it. It then either runs the
        /// full setup or, when a workspace is loading, only adjusts restore geometry.
        /// </summary>
        private void CFrmCottonAssociationIndia_Load(object sender, EventArgs e)
        {
            this.Tag = m_strTitle;

            try
            {
                m_objFormSize = this.Size;
                // On a normal open the first-time flag is raised so ValidateDate takes the picker
                // date from the last-updated date. A workspace load sets up the form elsewhere and
                // skips this.
                if (!CheckWorkSpaceLoad)
                {
                    m_bFirstTime = true;
                    SetAttributes();
                }
                else if (m_bMaximize)
                {
                    // A workspace-restored maximised window gets the default size and location as
                    // the geometry to return to on restore.
                    m_objRestoreSize = m_objDefaultSize;
                    m_objLocation = m_objDefaultLocation;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmCottonAssociationIndia_Load()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }

        /// <summary>
        /// This method handles the event when user closes the Main form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CFrmCottonAssociationIndia_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stops the base-class timer when the form closes. A failure is only logged, so
            // closing is never blocked.
            try
            {
                m_objTimer.Stop();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "CFrmCottonAssociationIndia_FormClosed()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }

        /// <summary>
        /// KeyPreview is on, so the form sees these keys before the focused control does. Escape
        /// closes the form, and Ctrl with either the numeric-pad or main-keyboard plus or minus
        /// reuses the zoom button handlers.
        /// </summary>
        private void CFrmCottonAssociationIndia_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
                if ((e.Control && e.KeyCode == System.Windows.Forms.Keys.Add)
                    || (e.Control && e.KeyCode == System.Windows.Forms.Keys.Oemplus))
                {
                    m_BtnZoomIn_Click(sender, e);
                }
                if ((e.Control && e.KeyCode == System.Windows.Forms.Keys.Subtract)
                    || (e.Control && e.KeyCode == System.Windows.Forms.Keys.OemMinus))
                {
                    m_BtnZoomOut_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCottonAssociationIndia", "CFrmCottonAssociationIndia_KeyDown()", ex.Message, (short)1);
            }
        }

        #region General Methods
        /// <summary>
        /// Full first-time setup. It resets the header texts, loads or reuses the column profile,
        /// applies visual and scroll settings, hides helper columns, sets the picker, and finally
        /// sends the data request. A workspace load reaches here with a column profile already set.
        /// </summary>
        public void SetAttributes()
        {
            try
            {
                m_bIsFirstTime = true;
                // The "(#NR#)" suffix stays until BindGridView finds an indicator date in table 1
                // and replaces this text without it.
                this.m_objLabelFormDetails.Text = "Cotton Association of India: Prices in rupees per candy (1 candy = 355.6 kg) - (#NR#)";
                m_LabelReportedDate.Text = "Reported On :";
                m_LableReportedDateValue.Text = "";
                this.Tag = m_strTitle;


                // No column profile yet means a fresh open, so the profile is read from the saved
                // settings for this form name. An existing profile means a workspace supplied it,
                // and the workspace flag is raised.
                if (m_objColumnInfo == null)
                {
                    m_objColumnInfo = new CUIColumnInfo();
                    ReadWebUISettings(this.Name, ref m_objColumnInfo);
                }
                else
                    m_bCheckWorkSpaceLoad = true;

                // Builds the grid columns before the visual settings are applied, because later
                // steps hide columns by name and need them to exist.
                UpdateColumnProfileInGridView(m_objColumnInfo);
                this.ContextMenuStrip = m_ContextMenuStrip;
                // Copies the base-class visibility flags into the check boxes. Each change raises
                // its CheckedChanged handler, so the header, title and float state are applied
                // here too.
                m_ToolStripHeaderMenuItem.Checked = m_bIsHeaderVisible;
                m_ToolStripTitleMenuItem.Checked = m_bIsTitileVisible;
                m_ToolStripFloatMenuItem.Checked = m_bIsFloatWindow;

                // With workspace visual settings present, those are applied. Otherwise the saved
                // settings for this form are read and stored as the workspace copy, so LostFocus
                // and the zoom buttons have an object to use.
                if (VisualSettings != null)
                {
                    CVisualSettingStructure objDefaultVisualSettings = m_objVisualSettingWorkSpace;
                    SetVisualSetting(objDefaultVisualSettings);
                }
                else
                {
                    //Get the visual Setting Information of UI from the XML file
                    m_objVisualSetting = new CVisualSettingStructure();
                    ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
                    m_objVisualSettingWorkSpace = m_objVisualSetting;
                    SetVisualSetting(m_objVisualSetting);
                }
                // Applies the stored scroll-bar choice and ticks the matching menu item.
                SetScrollBars(ScrollBars);

                m_TxtBoxLabel.Text = m_strLabel;
                m_ToolStripLabelMenuItem.Checked = m_bIsLabelVisible;

                // The key and chart-symbol columns feed the chart lookup but are hidden from view
                // when the profile includes them.
                if (m_dgvGridView.Columns.Contains("Key"))
                    m_dgvGridView.Columns["Key"].Visible = false;
                if (m_dgvGridView.Columns.Contains("SymbolForChart"))
                    m_dgvGridView.Columns["SymbolForChart"].Visible = false;
                if (m_bCheckWorkSpaceLoad)
                    m_stFilterCriteria.m_strMonthYear = DateTime.Now.ToString("ddMMMyyyy");
                // A usable MonthYear ("~" and null are treated as none) resets the picker to
                // today. Otherwise the picker and reported-date label are blanked, which lets the
                // first callback fill them from the last-updated date.
                if (MonthYear != "~" && MonthYear != null)
                {
                    m_DTPSelectDate.Value = DateTime.Now;
                    m_DTPSelectDate.Text = DateTime.Now.ToString("ddMMMyyyy");
                }
                else
                {
                    m_DTPSelectDate.Text = "";
                    m_LableReportedDateValue.Text = "";
                }
                // Sends the first request; the grid stays empty until CallBackOnMainThread runs.
                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetAttributes()", ex.Message + "", (short)CErrorLog.LogLevel.Error);
            }
        }


        /// <summary>
        /// Rebuilds every grid column from the profile, which stores names and display names as
        /// ASCII byte arrays. Each column's DataPropertyName equals its name, so binding to
        /// Tables[0] matches columns by name, and table columns not in the profile are never shown.
        /// </summary>
        private void UpdateColumnProfileInGridView(CUIColumnInfo f_objColumnInfo)
        {
            try
            {
                m_dgvGridView.Columns.Clear();
                m_dgvGridView.AutoGenerateColumns = false;
                // Only the first m_nNoOfSelectedColumns entries of the attribute array are used. A
                // count of zero leaves the grid with no columns.
                for (int nCntr = 0; nCntr < f_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nCntr++)
                {
                    m_dgvGridView.Columns.Add(ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCntr].m_btName), ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCntr].m_btDisplayName));

                    m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCntr].m_btName)].DataPropertyName = ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCntr].m_btName);
                    m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCntr].m_btName)].Width = f_objColumnInfo.m_objColumnAttr[nCntr].m_nWidth;
                    m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCntr].m_btName)].DefaultCellStyle.Alignment = f_objColumnInfo.m_objColumnAttr[nCntr].m_Alignment;
                    m_dgvGridView.Columns[ASCIIEncoding.ASCII.GetString(f_objColumnInfo.m_objColumnAttr[nCntr].m_btName)].HeaderCell.Style.Alignment = f_objColumnInfo.m_objColumnAttr[nCntr].m_Alignment;
                    // When sorting is disallowed every column is made unsortable. Several methods
                    // match grid row n to Tables[0] row n, and sorting would break that match.
                    if (m_bIsSortingAllowed == false)
                        m_dgvGridView.Columns[nCntr].SortMode = DataGridViewColumnSortMode.NotSortable;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "UpdateColumnProfileInGridView()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }

        /// <summary>
        /// Sets both the grid and the base ScrollBars property, so the choice is kept with the
        /// window settings. It then ticks exactly one of the four menu items by clearing them all
        /// before checking the match.
        /// </summary>
        private void SetScrollBars(ScrollBars f_objScrollBar)
        {
            try
            {
                m_dgvGridView.ScrollBars = f_objScrollBar;
                foreach (ToolStripMenuItem objMenuItem in m_ToolStripScrollBarsMenuItem.DropDownItems)
                {
                    objMenuItem.Checked = false;
                }
                this.ScrollBars = f_objScrollBar;
                switch (f_objScrollBar)
                {
                    case System.Windows.Forms.ScrollBars.Both:
                        m_ToolStripBothMenuItem.Checked = true;
                        break;
                    case System.Windows.Forms.ScrollBars.None:
                        m_ToolStripNoneMenuItem.Checked = true;
                        break;
                    case System.Windows.Forms.ScrollBars.Horizontal:
                        m_ToolStripHorizontalMenuItem.Checked = true;
                        break;
                    case System.Windows.Forms.ScrollBars.Vertical:
                        m_ToolStripVerticalMenuItem.Checked = true;
                        break;

                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetScrollBars()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }


        /// <summary>
        /// Opens the visual-settings dialog seeded with the current look. Its
        /// IntializeNewVisualSettings event calls back into this form while the dialog is still
        /// modal, and the dialog is disposed once ShowDialog returns.
        /// </summary>
        private void m_ToolStripVisualSettingsMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_dgvGridView != null)
                {
                    m_objVisualSettings = new CFrmUIVisualSettings();
                    m_objVisualSettings.Owner = this;
                    m_objVisualSettings.SetVisualSettings(FillSettingStructure());
                    ///Register the delegate IntializeNewVisualSettings
                    m_objVisualSettings.IntializeNewVisualSettings += new CFrmUIVisualSettings.ApplyNewVisualSettings(m_objVisualSettings_IntializeNewVisualSettings);
                    m_objVisualSettings.TopMost = true;
                    m_objVisualSettings.ShowDialog();
                    m_objVisualSettings.Dispose();
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripVisualSettingsMenuItem_Click()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }

        /// <summary>
        /// Applies the settings chosen in the dialog to the grid, label and footnote box, and keeps
        /// them as the workspace copy. It closes the dialog, which ends ShowDialog in the opener,
        /// and writes the settings to the XML file only when f_bSave is true.
        /// </summary>
        private void m_objVisualSettings_IntializeNewVisualSettings(CVisualSettingStructure f_objVisualSettings, bool f_bSave)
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

                // One font object is set on the grid, and matching separate instances on the cell
                // and header styles, so zoom and painting read a consistent size.
                Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                m_dgvGridView.Font = objFont;
                m_dgvGridView.DefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);

                // Keeps the painting size in step so chart-cell underlines are drawn at the new
                // size, not the old one.
                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
                l_objFontStyle = m_dgvGridView.Font.Style;
                l_objFontStyleHeader = m_dgvGridView.Font.Style;

                m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                m_TxtBoxLabel.Font = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);

                m_RichTextBoxFootNotes.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RichTextBoxFootNotes.ForeColor = f_objVisualSettings.m_stColorForeColor;

                m_objVisualSettingWorkSpace = f_objVisualSettings;
                m_objVisualSettings.Close();

                if (f_bSave)
                {
                    WriteXMLVisualSettings(this.Name, f_objVisualSettings);
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objVisualSettings_SetNewVisualSettings()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }

        /// <summary>
        /// Applies stored settings at startup. Unlike the dialog callback it falls back to defaults
        /// for any empty label colour, a missing label font name or a zero label size, and only
        /// overrides header colours that are set.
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
                m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
                m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;

                Font objFont = new Font(f_objVisualSettings.m_strFontName, f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
                m_dgvGridView.Font = objFont;
                
                if (f_objVisualSettings.m_stLblBackColor.IsEmpty != true)
                {
                    m_TxtBoxLabel.BackColor = f_objVisualSettings.m_stLblBackColor;
                }
                else
                {
                    m_TxtBoxLabel.BackColor = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
                }
                if (f_objVisualSettings.m_stLblForeColor.IsEmpty != true)
                {
                    m_TxtBoxLabel.ForeColor = f_objVisualSettings.m_stLblForeColor;
                }
                else
                {
                    m_TxtBoxLabel.ForeColor = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
                }
                // With no saved label font this uses Tahoma 12 with FontStyle value 1, the same
                // bold Tahoma 12 the designer gives the label.
                if ((f_objVisualSettings.m_strLblFontName == null) || (f_objVisualSettings.m_nLblFontSize == 0))
                {
                    Font objLblFont = new Font("Tahoma", Convert.ToSingle("12"), (FontStyle)Convert.ToInt32("1"));
                    m_TxtBoxLabel.Font = objLblFont;
                }
                else
                {
                    Font objLblFont = new Font(f_objVisualSettings.m_strLblFontName, f_objVisualSettings.m_nLblFontSize, f_objVisualSettings.m_nLblFontStyle);
                    m_TxtBoxLabel.Font = objLblFont;
                }

                if (f_objVisualSettings.m_objColumnBackColor.IsEmpty != true)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                }
                if (f_objVisualSettings.m_objColumnForeColor.IsEmpty != true)
                {
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                }

                m_RichTextBoxFootNotes.BackColor = f_objVisualSettings.m_stColorEvenColor;
                m_RichTextBoxFootNotes.ForeColor = f_objVisualSettings.m_stColorForeColor;

                l_objFontStyle = m_dgvGridView.Font.Style;
                l_objFontStyleHeader = m_dgvGridView.Font.Style;
                m_nFontSizePainting = f_objVisualSettings.m_nFontSize;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetVisualSetting()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }

        /// <summary>
        /// Snapshots the current grid and label appearance into a new structure for the dialog. If
        /// reading a property throws, the partly filled structure is still returned.
        /// </summary>
        private CVisualSettingStructure FillSettingStructure()
        {
            CVisualSettingStructure objVisualSettingStructure = new CVisualSettingStructure();
            try
            {
                objVisualSettingStructure.m_stColorEvenColor = m_dgvGridView.RowsDefaultCellStyle.BackColor;
                objVisualSettingStructure.m_stColorOddColor = m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor;
                objVisualSettingStructure.m_stColorForeColor = m_dgvGridView.RowsDefaultCellStyle.ForeColor;
                objVisualSettingStructure.m_strFontName = m_dgvGridView.Font.Name;
                // The size comes from the cell style font, which the zoom buttons change, while
                // the name and style come from the grid font.
                objVisualSettingStructure.m_nFontSize = m_dgvGridView.DefaultCellStyle.Font.Size;
                objVisualSettingStructure.m_nFontStyle = m_dgvGridView.Font.Style;
                objVisualSettingStructure.m_DataGridViewCellBorderStyleGridLines = m_dgvGridView.CellBorderStyle;
                objVisualSettingStructure.m_stGridColor = m_dgvGridView.GridColor;
                objVisualSettingStructure.m_stLblBackColor = m_TxtBoxLabel.BackColor;
                objVisualSettingStructure.m_stLblForeColor = m_TxtBoxLabel.ForeColor;
                objVisualSettingStructure.m_strLblFontName = m_TxtBoxLabel.Font.Name;
                objVisualSettingStructure.m_nLblFontSize = m_TxtBoxLabel.Font.Size;
                objVisualSettingStructure.m_nLblFontStyle = m_TxtBoxLabel.Font.Style;
                objVisualSettingStructure.m_objColumnForeColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.ForeColor;
                objVisualSettingStructure.m_objColumnBackColor = m_dgvGridView.ColumnHeadersDefaultCellStyle.BackColor;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillSettingStructure()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
            return objVisualSettingStructure;
        }

        /// <summary>
        /// Shows or hides the editable heading box and records the choice in the base flag so it is
        /// saved with the window.
        /// </summary>
        private void m_ToolStripLabelMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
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
                CErrorLog.WriteLog(m_strFormName, "m_objToolStripLabelMenuItem_CheckedChanged()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }

        /// <summary>
        /// Floating saves the current location and detaches the form from its MDI parent before the
        /// base FloatChildWindow call. Docking back puts the saved location back first.
        /// </summary>
        private void m_ToolStripFloatMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripFloatMenuItem.Checked == true)
                {
                    m_objFloatLocation = this.Location;
                    this.MdiParent = null;
                    m_bIsFloatWindow = true;
                    FloatChildWindow(true);
                }
                else
                {
                    this.Location = m_objFloatLocation;
                    m_bIsFloatWindow = false;
                    FloatChildWindow(false);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripFloatMenuItem_CheckedChanged()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }

        /// <summary>
        /// Hiding the title clears Text and the control box. Showing it copies Tag, which already
        /// carries the "LUT :" suffix, so the title reappears current. Both paths then restore the
        /// size the form had when the context menu last opened.
        /// </summary>
        private void m_ToolStripTitleMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripTitleMenuItem.Checked == true)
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
                this.Size = m_objFormSize;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripTitleMenuItem_CheckedChanged()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }

        /// <summary>
        /// Shows or hides the whole top panel with the zoom buttons, date controls and header
        /// labels, and records the choice in the base flag.
        /// </summary>
        private void m_ToolStripHeaderMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (m_ToolStripHeaderMenuItem.Checked == true)
                {
                    m_PanelFIIHeader.Visible = true;
                    m_bIsHeaderVisible = true;
                }
                else
                {
                    m_PanelFIIHeader.Visible = false;
                    m_bIsHeaderVisible = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripHeaderMenuItem_CheckedChanged()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }

        /// <summary>
        /// Sets the picker and reported-date label from the response before the grid is bound. The
        /// first call takes the last-updated date from table 2. Later calls compare the picker with
        /// it: a weekday on or before it uses table 1's release date, a later date uses the latest
        /// date after a warning, and a workspace load always forces the latest date.
        /// </summary>
        private void ValidateDate()
        {
            try
            {
                // The label is blanked first, so any path that finds no date leaves it empty
                // rather than showing the previous date.
                m_LableReportedDateValue.Text = "";

                string strDate = "";

                // On the first call the picker date is ignored: the latest date becomes both the
                // cached value and the date shown. The flag clears only when table 2 actually has
                // a date.
                if (m_bFirstTime == true)
                {
                    // Tables[2] must exist and have a row; the string comparison stands in for an
                    // empty check on the cell.
                    if (m_objDataSet.Tables.Count > 2 && m_objDataSet.Tables[2].Rows.Count > 0 && m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"] != DBNull.Value && m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"] != "")
                    {
                        m_strLatestDate = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"]).ToString("ddMMMyyyy");
                        strDate = m_strLatestDate;
                        m_bFirstTime = false;
                    }
                }
                else
                {
                    //get the latest updateddate is it is not updated
                    if (m_strLatestDate == "" && m_objDataSet.Tables.Count > 2 && m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"] != DBNull.Value && m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"] != "")
                    {
                        // Fills the cache only when it is still empty, so a date cached earlier is
                        // kept even if a later response carries a newer one.
                        m_strLatestDate = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"]).ToString("ddMMMyyyy");
                    }

                    if (m_strLatestDate != "")
                    {
                        //if Present date is less than latestdate
                        //take relase date
                        if (Convert.ToDateTime(m_DTPSelectDate.Value) <= Convert.ToDateTime(m_strLatestDate))
                        {
                            // On a Saturday or Sunday the picker and the label jump straight to
                            // the release date, and the method returns here. That skips the
                            // workspace override at the end. If table 1 has no release timestamp,
                            // strDate stays "" and the picker and label are left as they are.
                            if (Convert.ToDateTime(m_DTPSelectDate.Value).DayOfWeek == DayOfWeek.Saturday || Convert.ToDateTime(m_DTPSelectDate.Value).DayOfWeek == DayOfWeek.Sunday)
                            {
                                // A weekend picker date is swapped for the release date from the
                                // first row of table 1 when one is there.
                                if (m_objDataSet.Tables.Count > 1 && m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"] != DBNull.Value && m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"] != "")
                                {
                                    strDate = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"]).ToString("ddMMMyyyy");
                                }
                                if (strDate != "")
                                {
                                    m_DTPSelectDate.Text = strDate.ToUpper();
                                    m_LableReportedDateValue.Text = Convert.ToDateTime(strDate).ToString("dd-MMM-yyyy").ToUpper();
                                }
                                return;
                            }
                            else
                            {
                                // A weekday on or before the latest date is still replaced by the
                                // release date, so the picker shows the date the data was actually
                                // released.
                                if (m_objDataSet.Tables.Count > 1 && m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"] != DBNull.Value && m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"] != "")
                                {
                                    strDate = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nReleaseTimeStamp"]).ToString("ddMMMyyyy");
                                }
                            }
                        }
                        else
                        {
                            //if current date is after latestdate
                            //give a message and take latest updated date
                            if (m_bCheckWorkSpaceLoad)
                            {
                                // During a workspace load no message box is shown; both branches
                                // otherwise choose the latest date.
                                strDate = m_strLatestDate;
                            }
                            else
                            {
                                // Example: the picker is on a date past the cached latest date, so
                                // the user is warned that data only runs to that date, and the
                                // picker moves back to it.
                                CTopMostMessageBox.Show("Data available till " + m_strLatestDate, m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                strDate = m_strLatestDate;
                            }
                        }
                    }
                    // Marks later calls as no longer first, whether or not a latest date was
                    // found.
                    m_bFirstTime = false;
                }

                // A workspace load overrides every choice above with the cached latest date. An
                // empty cache gives an empty string, which leaves the picker as it is.
                if (m_bCheckWorkSpaceLoad)
                {
                    strDate = m_strLatestDate;
                }

                // The picker takes the ddMMMyyyy text and the label the dd-MMM-yyyy form; both are
                // upper-cased.
                if (strDate != "")
                {
                    m_DTPSelectDate.Text = strDate.ToUpper();
                    m_LableReportedDateValue.Text = Convert.ToDateTime(strDate).ToString("dd-MMM-yyyy").ToUpper();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ValidateDate()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }
        /// <summary>
        /// Checks the picker date against the latest date in table 2 and, only when it passes,
        /// stores it as the date Apply may request. The designer hides this button, so the handler
        /// runs only if something makes it visible.
        /// </summary>
        private void m_BtnSelectDate_Click(object sender, EventArgs e)
        {
            try
            {
                string strDate = "";

                // The latest date comes from table 2, so the guard checks that table 2 exists.
                if (m_objDataSet.Tables.Count > 2)
                {
                    strDate = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"]).ToString("ddMMMyyyy");
                }

                // An empty picker skips building the calendar form; the later date checks still
                // parse the picker text.
                if (m_DTPSelectDate.Text != "")
                    m_objFrmCalender = new CFrmCalender(Convert.ToDateTime(m_DTPSelectDate.Text));

                // Cleared before the checks, so a rejected date (weekend or past the latest date)
                // leaves Apply with nothing to send.
                m_strSelectedDate = "";
                if (strDate != "")
                {
                    // A weekend date is refused with a holiday message. A weekday on or before the
                    // latest date is accepted. A date after it only produces a warning and stays
                    // unaccepted.
                    if (Convert.ToDateTime(m_DTPSelectDate.Text) <= Convert.ToDateTime(strDate))
                    {
                        if (Convert.ToDateTime(m_DTPSelectDate.Text).DayOfWeek == DayOfWeek.Saturday || Convert.ToDateTime(m_DTPSelectDate.Text).DayOfWeek == DayOfWeek.Sunday)
                        {
                            CTopMostMessageBox.Show("Selected Date is a Holiday", m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            return;
                        }
                        if (m_DTPSelectDate.Text != "")
                            m_strSelectedDate = m_DTPSelectDate.Text;
                    }
                    else
                    {
                        CTopMostMessageBox.Show("Data available till " + strDate, m_strTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnSelectDate_Click()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }

        /// <summary>
        /// Each of the four scroll-bar items passes its fixed value to SetScrollBars, which updates
        /// the grid, the saved setting and the tick marks together.
        /// </summary>
        private void m_ToolStripNoneMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(System.Windows.Forms.ScrollBars.None);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripNoneMenuItem_Click()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }

        /// <summary>
        /// Horizontal only; the same path as the other three scroll-bar items.
        /// </summary>
        private void m_ToolStripHorizontalMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(System.Windows.Forms.ScrollBars.Horizontal);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripHorizontalMenuItem_Click()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }

        /// <summary>
        /// Vertical only; the same path as the other three scroll-bar items.
        /// </summary>
        private void m_ToolStripVerticalMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(System.Windows.Forms.ScrollBars.Vertical);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripVerticalMenuItem_Click()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }

        /// <summary>
        /// Both bars; the same path as the other three scroll-bar items.
        /// </summary>
        private void m_ToolStripBothMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                SetScrollBars(System.Windows.Forms.ScrollBars.Both);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripBothMenuItem_Click()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }

        /// <summary>
        /// Refreshes so the grid is drawn current. It then builds a two-line header from the report
        /// description, the reported date and the last-update time, and passes the grid, title and
        /// stored footnotes to the base print setup before the preview.
        /// </summary>
        private void m_ToolStripPrintPreviewMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Refresh();
                string strMinValue = "";
                strMinValue = "Commodity >>" + m_objLabelFormDetails.Text + "           \n" + m_LabelReportedDate.Text + " " + m_LableReportedDateValue.Text.ToUpper() + " >> LUT:" + m_strLastUpdateTime;
                
                // The footnotes come from the static field BindGridView sets, not from the rich
                // text box, so they match the latest response.
                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strMinValue, frmUIBase.m_strCottonAssociationIndiaFootNotes);
                PrintPreview();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripPrintPreviewMenuItem_Click()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }

        /// <summary>
        /// Same header and footnotes as the preview, sent to the printer through the base Print
        /// call.
        /// </summary>
        private void m_ToolStripPrintMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.Refresh();
                string strMinValue = "";
                strMinValue = "Commodity >>" + m_objLabelFormDetails.Text + "           \n" + m_LabelReportedDate.Text + " " + m_LableReportedDateValue.Text.ToUpper() 
                    + " >> LUT: " + m_strLastUpdateTime;

                SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strMinValue, frmUIBase.m_strCottonAssociationIndiaFootNotes);
                Print();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripPrintMenuItem_Click()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }

        /// <summary>
        /// Exports the grid through the base CSV helper. It passes the title, a one-line header
        /// from the report description and reported date, and the footnote box text.
        /// </summary>
        private void m_ToolStripExportToExcelMenuItem_Click(object sender, EventArgs e)
        {
            string strSelectedDate = Convert.ToString(m_DTPSelectDate.Text);
            string strTitle = "";

            try
            {
                strTitle = m_strTitle;
                // The export title is kept in a static field on the base, so it holds whichever
                // form exported last.
                frmUIBase.m_strExportToExcelTitle = "CFrmCottonAssociationIndia";
                OpenExcelForCsvvString(m_dgvGridView, this, strTitle, "Commodity >> " + m_objLabelFormDetails.Text + "          " + m_LabelReportedDate.Text + " " + m_LableReportedDateValue.Text.ToUpper(), m_RichTextBoxFootNotes.Text);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripExportToExcelMenuItem_Click()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }

        /// <summary>
        /// Sends a new request only after a date has been accepted (by the select-date handler or a
        /// previous callback). Otherwise it just blanks the reported-date label.
        /// </summary>
        private void m_BtnApply_Click(object sender, EventArgs e)
        {
            try
            {
                if (m_strSelectedDate == "")
                {
                    m_LableReportedDateValue.Text = "";
                    return;
                }
                // Takes the picker's current text, because the request reads the picker's Value
                // rather than this string.
                m_strSelectedDate = m_DTPSelectDate.Text;
                m_stFilterCriteria.m_strMonthYear = DateTime.Now.ToString("ddMMMyyyy");
                FormAndProcessRequest();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_BtnApply_Click()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }

        /// <summary>
        /// Builds a fresh request with no user id or key, this report's message code and fixed
        /// segment and instrument values. It adds the date filter and starts the asynchronous
        /// fetch.
        /// </summary>
        public void FormAndProcessRequest()
        {
            try
            {
                string strFilterCriteria = "";
                m_stRequestStructure = new tagInfoFeedRequestStructure();
                m_stRequestStructure.l_btUserId = null;
                m_stRequestStructure.l_btUserKey = null;
                m_stRequestStructure.l_nMsgCode = Convert.ToInt16(WebServiceConstant.MsgCode.TERMINAL_COTTON_ASSOCIATION_OF_INDIA_MSG_CODE);
                m_stRequestStructure.l_nSegmentId = 38;
                m_stRequestStructure.l_nInstrumentType = 1;

                // Nothing is sent if building the filter reports -1.
                if (FillFilterCriteria(ref strFilterCriteria) == -1)
                    return;
                // The filter text is sent as ASCII bytes, so any non-ASCII characters in the date
                // string would not survive.
                m_stRequestStructure.l_btFilterCriteria = ASCIIEncoding.ASCII.GetBytes(strFilterCriteria);
                ProcessWebRequest(this, m_stRequestStructure);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FormAndProcessRequest()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }

        /// <summary>
        /// Writes the filter as the key 1114, an equals sign and the picker's Value in DateTime's
        /// default string form, which follows the current culture. Both branches produce the same
        /// clause.
        /// </summary>
        private short FillFilterCriteria(ref string f_strFilter)
        {
            try
            {
                string strClause = "";
                string strDateFormat = Convert.ToString(m_DTPSelectDate.Value);

                strClause = Convert.ToString(1114) + "=" + strDateFormat;

                if (m_bCheckWorkSpaceLoad)
                {
                    strDateFormat = Convert.ToString(m_DTPSelectDate.Value);
                    strClause = Convert.ToString(1114) + "=" + strDateFormat;
                }
                f_strFilter = strClause;
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "FillFilterCriteria()", ex.Message, (short)1);
            }
            // Returns 0 on every path, even after a logged exception; the filter then keeps
            // whatever value the caller passed in.
            return 0;
        }

        /// <summary>
        /// Puts the "(#NR#)" marker back on the description and starts the base asynchronous
        /// process. Both parameters go unused because ProcessFunctionAsync reads
        /// m_stRequestStructure directly.
        /// </summary>
        private void ProcessWebRequest(object f_objWindow, tagInfoFeedRequestStructure f_stInfoFeedRequestStructure)
        {
            try
            {
                m_objLabelFormDetails.Text = "Cotton Association of India: Prices in rupees per candy (1 candy = 355.6 kg) - (#NR#)";
                // This class supplies ProcessFunctionAsync, which fills m_objDataSet, and
                // CallBackOnMainThread, which reads it and updates the controls.
                StartAsyncProcess();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ProcessWebRequest()", ex.Message, (short)1);
            }
        }

        #endregion

        #region Grid and Grid related Events
        /// <summary>
        /// Sets the default footnotes, binds Tables[0] when it has rows, and blanks zero values. If
        /// table 1 carries an indicator date, that date replaces the description marker, the
        /// last-update time, the picker and the reported-date label. Table 3 footnotes are added in
        /// front when present.
        /// </summary>
        private void BindGridView()
        {
            try
            {
                frmUIBase.m_strCottonAssociationIndiaFootNotes = "(#NR#) : Data Yet To Be Released\nSource : CAI website (www.caionline.in)";
                m_RichTextBoxFootNotes.Text = frmUIBase.m_strCottonAssociationIndiaFootNotes;

                if (m_objDataSet.Tables.Count != 0)
                {
                    if (m_objDataSet.Tables[0].Rows.Count != 0)
                    {
                        // Clearing the data source first forces the grid to re-read the table even
                        // when the same DataTable object is bound again.
                        m_dgvGridView.DataSource = null;
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                        SetZeroToBlank();
                    }

                    if (m_objDataSet.Tables.Count > 1 && m_objDataSet.Tables[1].Rows.Count != 0 && m_objDataSet.Tables[1].Columns.Contains("nIndicatorDate") && m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"] != null && m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"].ToString() != "")
                    {
                        this.m_objLabelFormDetails.Text = "Cotton Association of India: Prices in rupees per candy (1 candy = 355.6 kg)";
                        m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"]).ToString(LUT_DATE_FORMAT);
                        // The indicator date wins over whatever ValidateDate put in the picker and
                        // label, because this runs after it.
                        m_DTPSelectDate.Value = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"]);
                        m_DTPSelectDate.Text = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"]).ToString("ddMMMyyyy");
                        m_LableReportedDateValue.Text = Convert.ToDateTime(m_objDataSet.Tables[1].Rows[0]["nIndicatorDate"]).ToString("dd-MMM-yyyy").ToUpper();

                        if (IsTitleVisible == true)
                        {
                            this.Text = m_strTitle + "       LUT : " + m_strLastUpdateTime;
                        }
                        // Tag always gets the suffix, so turning the title back on later shows the
                        // same text.
                        this.Tag = m_strTitle + "       LUT : " + m_strLastUpdateTime;
                    }
                }

                if (m_objDataSet.Tables.Count > 3 && m_objDataSet.Tables[3].Rows.Count != 0 && m_objDataSet.Tables[3].Columns.Contains(TERMINAL_COLUMN_SFOOTNOTES) && m_objDataSet.Tables[3].Rows[0][TERMINAL_COLUMN_SFOOTNOTES] != null && m_objDataSet.Tables[3].Rows[0][TERMINAL_COLUMN_SFOOTNOTES].ToString() != "")
                {
                    // Server footnotes go first, then the fixed not-released and source lines.
                    // Trailing null characters, which can come from fixed-length fields, are
                    // trimmed before the text is split into lines.
                    frmUIBase.m_strCottonAssociationIndiaFootNotes = Convert.ToString(m_objDataSet.Tables[3].Rows[0][TERMINAL_COLUMN_SFOOTNOTES])
                        + "\n(#NR#) : Data Yet To Be Released\nSource : CAI website (www.caionline.in)";
                    frmUIBase.m_strCottonAssociationIndiaFootNotes = frmUIBase.m_strCottonAssociationIndiaFootNotes.Trim(new char[] { '\0' }).Trim();
                    SetFootnotesAndSource();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "BindGridView()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }

        /// <summary>
        /// Blanks zero cells so they show empty. Cells in the index-value column and the three
        /// percent-change columns keep their zeros. Setting a bound cell writes DBNull into the
        /// matching Tables[0] row.
        /// </summary>
        private void SetZeroToBlank()
        {
            for (int nRowCntr = 0; nRowCntr < m_dgvGridView.Rows.Count; nRowCntr++)
            {
                for (int nColCntr = 0; nColCntr < m_dgvGridView.Columns.Count; nColCntr++)
                {
                    try
                    {
                        if (!m_dgvGridView.Columns[nColCntr].Name.Equals("nCurrentIndexValue")
                            && !m_dgvGridView.Columns[nColCntr].Name.Equals(TERMINAL_COLUMN_NPERCENT_CHANGE)
                            && !m_dgvGridView.Columns[nColCntr].Name.Equals(TERMINAL_COLUMN_NPERCENT_CHANGE_MOM)
                            && !m_dgvGridView.Columns[nColCntr].Name.Equals(TERMINAL_COLUMN_NPERCENT_CHANGE_YOY)
                            && Convert.ToDecimal(m_dgvGridView.Rows[nRowCntr].Cells[nColCntr].Value) == 0)
                        {
                            // Example: a price cell of 0 becomes DBNull and shows blank. Empty
                            // cells and text cells make Convert.ToDecimal throw; the catch leaves
                            // them unchanged and the loop moves on.
                            m_dgvGridView.Rows[nRowCntr].Cells[nColCntr].Value = System.DBNull.Value;
                        }
                    }
                    catch (Exception)
                    {
                        // No need to do anything
                    }
                }
            }
        }

        /// <summary>
        /// Underlines the four chart-capable cells in each row whose matching xShowChart flag in
        /// Tables[0] is true. Grid row n is read against table row n, so this holds only while the
        /// grid shows the table in its own order.
        /// </summary>
        private void SetGridViewStyle()
        {
            try
            {
                if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    FontStyle objChartFontStyle = m_dgvGridView.Font.Style;
                    // The flags enum prints as a list such as "Bold, Underline", so the text check
                    // tells whether Underline is already set before adding it.
                    if (!Convert.ToString(objChartFontStyle).Contains("Underline"))
                        objChartFontStyle = m_dgvGridView.Font.Style | FontStyle.Underline;

                    if (m_objDataSet.Tables.Count != 0 && m_objDataSet.Tables[0].Rows.Count != 0)
                    {
                        for (int nRowCntr = 0; nRowCntr < m_dgvGridView.Rows.Count; nRowCntr++)
                        {
                            if (m_dgvGridView.Columns.Contains("nCurrentIndexValue") && Convert.ToBoolean(m_objDataSet.Tables[0].Rows[nRowCntr]["xShowChartACT"]))
                            {
                                m_dgvGridView["nCurrentIndexValue", nRowCntr].Style.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, objChartFontStyle);
                            }
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPERCENT_CHANGE) && Convert.ToBoolean(m_objDataSet.Tables[0].Rows[nRowCntr]["xShowChartPER"]))
                            {
                                m_dgvGridView[TERMINAL_COLUMN_NPERCENT_CHANGE, nRowCntr].Style.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, objChartFontStyle);
                            }
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPERCENT_CHANGE_MOM) && Convert.ToBoolean(m_objDataSet.Tables[0].Rows[nRowCntr]["xShowChartMOM"]))
                            {
                                m_dgvGridView[TERMINAL_COLUMN_NPERCENT_CHANGE_MOM, nRowCntr].Style.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, objChartFontStyle);
                            }
                            if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPERCENT_CHANGE_YOY) && Convert.ToBoolean(m_objDataSet.Tables[0].Rows[nRowCntr]["xShowChartYOY"]))
                            {
                                m_dgvGridView[TERMINAL_COLUMN_NPERCENT_CHANGE_YOY, nRowCntr].Style.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, objChartFontStyle);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetGridViewStyle()", ex.Message, (short)1);
            }
        }


        /// <summary>
        /// Enter moves focus to the header panel, which ends editing and makes LostFocus restore
        /// the label colours. Any other key first clears the placeholder heading, so typing
        /// replaces it.
        /// </summary>
        private void m_TxtBoxLabel_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Return)
                {
                    m_PanelFIIHeader.Focus();
                }
                else if (m_TxtBoxLabel.Text == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.Text = "";
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_KeyDown()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }

        /// <summary>
        /// Clicking selects the whole placeholder so it can be typed over, and switches to menu
        /// colours to show the heading is being edited.
        /// </summary>
        private void m_TxtBoxLabel_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_TxtBoxLabel.Text.Trim() == "ENTER HEADING HERE".ToUpper())
                {
                    m_TxtBoxLabel.SelectAll();
                }
                m_TxtBoxLabel.BackColor = System.Drawing.SystemColors.Menu;
                m_TxtBoxLabel.ForeColor = System.Drawing.SystemColors.MenuText;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_MouseDown()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }

        /// <summary>
        /// Puts back the label colours from the workspace settings. If no workspace settings object
        /// exists, the resulting exception is only logged.
        /// </summary>
        private void m_TxtBoxLabel_LostFocus(object sender, EventArgs e)
        {
            try
            {
                m_TxtBoxLabel.BackColor = m_objVisualSettingWorkSpace.m_stLblBackColor;
                m_TxtBoxLabel.ForeColor = m_objVisualSettingWorkSpace.m_stLblForeColor;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_LostFocus()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }

        /// <summary>
        /// Mirrors every edit into the base m_strLabel, which SetAttributes copies back into the
        /// box on the next setup.
        /// </summary>
        private void m_TxtBoxLabel_TextChanged(object sender, EventArgs e)
        {
            try
            {
                m_strLabel = m_TxtBoxLabel.Text;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_TxtBoxLabel_TextChanged()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }

        /// <summary>
        /// Brings the form forward after a click in the grid, except right after ShowChart; the
        /// flag is reset for the next click.
        /// </summary>
        private void m_dgvGridView_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                if (m_bGridViewBringToFront)
                    this.BringToFront();
                m_bGridViewBringToFront = true;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseUp()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }


        /// <summary>
        /// Stores the new width in the profile entry at the column's display position, so a column
        /// that has been moved updates the entry at its new position.
        /// </summary>
        private void m_dgvGridView_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {
                ((CUIColumnInfo)m_objColumnInfo).m_objColumnAttr[e.Column.DisplayIndex].m_nWidth = e.Column.Width;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnWidthChanged()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }

        /// <summary>
        /// After a column is dragged, the whole profile is rebuilt from the grid's current columns
        /// and replaces the stored one, so order and widths are saved together.
        /// </summary>
        private void m_dgvGridView_ColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
        {
            try
            {

                CUIColumnInfo objColumnInfo = new CUIColumnInfo();

                FillColumnProfile(m_dgvGridView, ref objColumnInfo);

                m_objColumnInfo = objColumnInfo;

            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_ColumnDisplayIndexChanged()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }

        #region Select the CellValue on Right Click
        /// <summary>
        /// A right-click first runs the menu-opening logic so the export item's enabled state is
        /// current. It then selects the cell under the pointer so the chart command acts on that
        /// cell; HitTest gives -1 over headers and empty space, which is skipped.
        /// </summary>
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    m_ContextMenuStrip_Opening(null, null);
                    DataGridView.HitTestInfo hitTest = m_dgvGridView.HitTest(e.X, e.Y);
                    if (hitTest.RowIndex >= 0 && hitTest.ColumnIndex >= 0)
                    {
                        m_dgvGridView[hitTest.ColumnIndex, hitTest.RowIndex].Selected = true;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_MouseDown()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Clicking the header strip brings this form to the front.
        /// </summary>
        private void m_PanelHeader_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_PanelHeader_MouseUp()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }

        /// <summary>
        /// Clicking the footer strip brings this form to the front.
        /// </summary>
        private void m_objPanelFooter_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                this.BringToFront();
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_objPanelFooter_MouseUp()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }

        /// <summary>
        /// Double-clicking a header cell gives row index -1 and is ignored; any data cell asks for
        /// a chart of the selected cell.
        /// </summary>
        private void m_dgvGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1)
                {
                    ShowChart();
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_CellDoubleClick()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }

        /// <summary>
        /// Saves the current size for the title toggle. Export is enabled only when the privilege
        /// check with the two fixed codes does not return 0, the grid has rows and the global
        /// export switch is on.
        /// </summary>
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                m_objFormSize = Size;

                if (CUIFunctions.IsUserPrivilegesAllowed(19, 21) == 0)//is it valid
                {
                    this.m_ToolStripExportToExcelMenuItem.Enabled = false;
                }
                else if (m_dgvGridView.RowCount == 0)
                {
                    this.m_ToolStripExportToExcelMenuItem.Enabled = false;
                }
                else if (CUIFunctions.ExportToExcel == true)
                {
                    this.m_ToolStripExportToExcelMenuItem.Enabled = true;
                }
                else
                {
                    this.m_ToolStripExportToExcelMenuItem.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ContextMenuStrip_Opening()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }

        /// <summary>
        /// Grows the cell and header fonts by two points after rounding the current size to a whole
        /// number, and records the size for painting and the workspace. Example: 8.25 rounds to 8
        /// and becomes 10; a size of 20 becomes 22, the largest reachable, since anything above 20
        /// is left unchanged.
        /// </summary>
        private void m_BtnZoomIn_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont <= 20)
                {
                    m_nCurrentFont = m_nCurrentFont + 2;
                    m_nFontSizePainting = m_nCurrentFont;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomIn_Click()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }

        /// <summary>
        /// Shrinks both fonts by two points from the rounded size, only when it is at least 10.
        /// Example: 10 becomes 8, and 8 or 9 stays as it is, so 8 is the smallest a zoom-out step
        /// produces.
        /// </summary>
        private void m_BtnZoomOut_Click(object sender, EventArgs e)
        {
            try
            {
                this.BringToFront();
                m_nCurrentFont = Convert.ToInt32(m_dgvGridView.DefaultCellStyle.Font.Size);
                if (m_nCurrentFont >= 10)
                {
                    m_nCurrentFont = m_nCurrentFont - 2;
                    m_nFontSizePainting = m_nCurrentFont;
                    m_dgvGridView.DefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    m_dgvGridView.ColumnHeadersDefaultCellStyle.Font = new Font(m_dgvGridView.Font.Name, m_nCurrentFont, m_dgvGridView.Font.Style);
                    if (m_objVisualSettingWorkSpace != null)
                    {
                        m_objVisualSettingWorkSpace.m_nFontSize = m_nCurrentFont;
                    }
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_btnZoomOut_Click()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises the base copy-object event with this form.
        /// </summary>
        private void m_ToolStripMenuItemCopyObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Fire a CopyObject Event
                fireEventCopyObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCottonAssociationIndia", "m_MenuItemCopyObject_Click()", ex.Message, (short)1);
            }
        }

        /// <summary>
        /// Raises the base cut-object event with this form.
        /// </summary>
        private void m_ToolStripMenuItemCutObject_Click(object sender, EventArgs e)
        {
            try
            {
                // Fire a CutObject Event
                fireEventCutObject(this);
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog("CFrmCottonAssociationIndia", "m_ToolStripMenuItemCutObjet_Click()", ex.Message, (short)1);
            }
        }

        /// <summary>
        /// Returns the last accepted or callback-set date text; it is an empty string before the
        /// first response.
        /// </summary>
        public String GetSelectedDate()
        {
            return m_strSelectedDate;
        }

        /// <summary>
        /// Closes the form, which runs FormClosed and stops the timer.
        /// </summary>
        private void m_ToolStripMenuItemClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Minimises the form and marks it minimised and not maximised in the base flags used by
        /// the restore handler.
        /// </summary>
        private void m_ToolStripMenuItemMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
            if (m_bMinimize == false)
            {
                m_bMinimize = true;
            }
            m_bMaximize = false;
        }

        /// <summary>
        /// Clears the maximised flag and then, in the branch that follows, clears the minimised
        /// flag, marks the form maximised and calls the base Maximise.
        /// </summary>
        private void m_ToolStripMenuItemMaximize_Click(object sender, EventArgs e)
        {
            m_bMaximize = false;
            if (m_bMaximize == false)
            {
                if (m_bMinimize == true)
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
        /// During a workspace load restore returns to the default size and place and ends the
        /// workspace state. A minimised form is maximised again, and a maximised one returns to the
        /// saved restore size and location.
        /// </summary>
        private void m_ToolStripMenuItemRestore_Click(object sender, EventArgs e)
        {
            if (m_bCheckWorkSpaceLoad)
            {
                this.Size = m_objDefaultSize;
                this.Location = m_objDefaultLocation;
                m_bCheckWorkSpaceLoad = false;
            }
            else if (m_bMaximize == false)
            {
                if (m_bMinimize == true)
                {
                    m_bMinimize = false;
                    m_bMaximize = true;
                    Maximise(this);
                }
            }
            else
            {
                if (m_bMinimize == true)
                {
                    m_bMinimize = false;
                }
                this.Size = m_objRestoreSize;
                this.Location = m_objLocation;
                m_bMaximize = false;
            }
        }

        /// <summary>
        /// Rewrites the footnote box one line at a time from the static footnote text, so each
        /// line, the last one included, ends with a newline.
        /// </summary>
        private void SetFootnotesAndSource()
        {
            try
            {
                string[] strFootNoteSource = frmUIBase.m_strCottonAssociationIndiaFootNotes.Split(new char[] { '\n' });
                m_RichTextBoxFootNotes.Text = "";
                for (int cntr = 0; cntr < strFootNoteSource.Length; cntr++)
                {
                    m_RichTextBoxFootNotes.AppendText(strFootNoteSource[cntr] + "\n");
                }
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "SetFootnotesAndSource()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }

        /// <summary>
        /// Menu path for charting, shortcut F6; it charts the first selected cell.
        /// </summary>
        private void m_ToolStripMenuItemChart_Click(object sender, EventArgs e)
        {
            try
            {
                ShowChart();
            }
            catch (System.Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_ToolStripMenuItemChart_Click()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }

        /// <summary>
        /// Raises the chart event for the first selected cell when it sits in one of the four chart
        /// columns and the row's matching xShowChart flag is true. The symbol comes from the
        /// matching KeyforChart column, and the title from the description plus a suffix for the
        /// column type.
        /// </summary>
        private void ShowChart()
        {
            try
            {
                string strTitle = "";
                string strSymbol = "";
                bool bShowChart = false;
                // An empty grid does nothing and leaves the bring-to-front flag unchanged.
                if (m_dgvGridView.RowCount <= 0)
                {
                    return;
                }

                if (m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0 && m_dgvGridView.SelectedCells.Count > 0)
                {
                    #region Show Chart for Any Cell
                    // Only the first selected cell is charted. Its grid row is mapped back to
                    // its Tables[0] row.
                    int nRowIndex = m_objDataSet.Tables[0].Rows.IndexOf(((DataRowView)m_dgvGridView.Rows[m_dgvGridView.SelectedCells[0].RowIndex].DataBoundItem).Row);
                    int nColumnIndex = m_dgvGridView.SelectedCells[0].ColumnIndex;

                    // Any column other than the four chart columns returns at once. All four
                    // columns must exist in the grid, or the lookup throws and the exception is
                    // logged.
                    if (nColumnIndex != m_dgvGridView.Columns["nCurrentIndexValue"].Index
                        && nColumnIndex != m_dgvGridView.Columns[TERMINAL_COLUMN_NPERCENT_CHANGE].Index 
                        && nColumnIndex != m_dgvGridView.Columns[TERMINAL_COLUMN_NPERCENT_CHANGE_MOM].Index
                        && nColumnIndex != m_dgvGridView.Columns[TERMINAL_COLUMN_NPERCENT_CHANGE_YOY].Index )
                    {
                        return;
                    }
                    // Only one of the four branches can match, because they compare the same index
                    // against different columns.
                    if (nColumnIndex == m_dgvGridView.Columns["nCurrentIndexValue"].Index)
                    {
                        if (Convert.ToBoolean(m_objDataSet.Tables[0].Rows[nRowIndex]["xShowChartACT"]))
                        {
                            if (m_objDataSet.Tables[0].Rows[nRowIndex]["KeyforChartACT"] != null && m_objDataSet.Tables[0].Rows[nRowIndex]["KeyforChartACT"] != "")
                            {
                                strSymbol = Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["KeyforChartACT"]);
                            }
                            if (m_objDataSet.Tables[0].Rows[nRowIndex]["sSymbolACT"] != null && m_objDataSet.Tables[0].Rows[nRowIndex]["sSymbolACT"] != "")
                            {
                                string strInstrumentName = Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["sSymbolACT"]);
                            }
                            if (m_objDataSet.Tables[0].Rows[nRowIndex]["sSymbolDescription"] != null && m_objDataSet.Tables[0].Rows[nRowIndex]["sSymbolDescription"] != "")
                            {
                                // Example: a description "X" in the index-value column gives the
                                // chart title "X - Today".
                                strTitle = Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["sSymbolDescription"]) + " - Today";
                            }
                            bShowChart = true;
                        }
                    }
                    if (nColumnIndex == m_dgvGridView.Columns[TERMINAL_COLUMN_NPERCENT_CHANGE].Index)
                    {
                        if (Convert.ToBoolean(m_objDataSet.Tables[0].Rows[nRowIndex]["xShowChartPER"]))
                        {
                            if (m_objDataSet.Tables[0].Rows[nRowIndex]["KeyforChartPER"] != null && m_objDataSet.Tables[0].Rows[nRowIndex]["KeyforChartPER"] != "")
                            {
                                strSymbol = Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["KeyforChartPER"]);
                            }
                            if (m_objDataSet.Tables[0].Rows[nRowIndex]["sSymbolPER"] != null && m_objDataSet.Tables[0].Rows[nRowIndex]["sSymbolPER"] != "")
                            {
                                string strInstrumentName = Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["sSymbolPER"]);
                            }
                            if (m_objDataSet.Tables[0].Rows[nRowIndex]["sSymbolDescription"] != null && m_objDataSet.Tables[0].Rows[nRowIndex]["sSymbolDescription"] != "")
                            {
                                strTitle = Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["sSymbolDescription"]) + " - Chg(%)";
                            }
                            bShowChart = true;
                        }
                    }
                    if (nColumnIndex == m_dgvGridView.Columns[TERMINAL_COLUMN_NPERCENT_CHANGE_MOM].Index)
                    {
                        if (Convert.ToBoolean(m_objDataSet.Tables[0].Rows[nRowIndex]["xShowChartMOM"]))
                        {
                            if (m_objDataSet.Tables[0].Rows[nRowIndex]["KeyforChartMOM"] != null && m_objDataSet.Tables[0].Rows[nRowIndex]["KeyforChartMOM"] != "")
                            {
                                strSymbol = Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["KeyforChartMOM"]);
                            }
                            if (m_objDataSet.Tables[0].Rows[nRowIndex]["sSymbolMOM"] != null && m_objDataSet.Tables[0].Rows[nRowIndex]["sSymbolMOM"] != "")
                            {
                                string strInstrumentName = Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["sSymbolMOM"]);
                            }
                            if (m_objDataSet.Tables[0].Rows[nRowIndex]["sSymbolDescription"] != null && m_objDataSet.Tables[0].Rows[nRowIndex]["sSymbolDescription"] != "")
                            {
                                strTitle = Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["sSymbolDescription"]) + " - ChgMoM(%)";
                            }
                            bShowChart = true;
                        }
                    }
                    if (nColumnIndex == m_dgvGridView.Columns[TERMINAL_COLUMN_NPERCENT_CHANGE_YOY].Index)
                    {
                        if (Convert.ToBoolean(m_objDataSet.Tables[0].Rows[nRowIndex]["xShowChartYOY"]))
                        {
                            if (m_objDataSet.Tables[0].Rows[nRowIndex]["KeyforChartYOY"] != null && m_objDataSet.Tables[0].Rows[nRowIndex]["KeyforChartYOY"] != "")
                            {
                                strSymbol = Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["KeyforChartYOY"]);
                            }
                            if (m_objDataSet.Tables[0].Rows[nRowIndex]["sSymbolYOY"] != null && m_objDataSet.Tables[0].Rows[nRowIndex]["sSymbolYOY"] != "")
                            {
                                string strInstrumentName = Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["sSymbolYOY"]);
                            }
                            if (m_objDataSet.Tables[0].Rows[nRowIndex]["sSymbolDescription"] != null && m_objDataSet.Tables[0].Rows[nRowIndex]["sSymbolDescription"] != "")
                            {
                                strTitle = Convert.ToString(m_objDataSet.Tables[0].Rows[nRowIndex]["sSymbolDescription"]) + " - ChgYoY(%)";
                            }
                            bShowChart = true;
                        }
                    }
                    #endregion
                }


                // If the row's flag is false, bShowChart stays false and no event fires, but the
                // bring-to-front flag is still cleared below.
                if (bShowChart)
                {
                    fireApplychartevent(m_nMsgType, m_strViewType, strSymbol, strTitle);
                }

                // Stops the grid's next MouseUp from bringing this form to the front.
                m_bGridViewBringToFront = false;
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "ShowChart()", ex.Message, (short)CErrorLog.LogLevel.Error);
            }
        }

        /// <summary>
        /// F6 pressed with the grid focused goes to the same handler as the Chart menu item.
        /// </summary>
        private void m_dgvGridView_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.F6 && m_ToolStripMenuItemChart != null)
                {
                    m_ToolStripMenuItemChart_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                CErrorLog.WriteLog(m_strFormName, "m_dgvGridView_KeyDown()", ex.Message, (short)1);
            }
        }

        /// <summary>
        /// Sets underlined fonts on chart-enabled cells of the row being painted, reading flags
        /// from Tables[0] by the grid row index. Any exception, such as a missing flag column or a
        /// row index past the table, is swallowed so painting carries on.
        /// </summary>
        private void m_dgvGridView_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            try
            {
                if (e.RowIndex > -1 && e.ColumnIndex > -1 && m_objDataSet.Tables.Count > 0 && m_objDataSet.Tables[0].Rows.Count > 0)
                {
                    FontStyle objChartFontStyle = m_dgvGridView.Font.Style;
                    if (!Convert.ToString(objChartFontStyle).Contains("Underline"))
                        objChartFontStyle = m_dgvGridView.Font.Style | FontStyle.Underline;

                    if (m_dgvGridView.Columns.Contains("nCurrentIndexValue") && Convert.ToBoolean(m_objDataSet.Tables[0].Rows[e.RowIndex]["xShowChartACT"]))
                    {
                        m_dgvGridView["nCurrentIndexValue", e.RowIndex].Style.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, objChartFontStyle);
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPERCENT_CHANGE) && Convert.ToBoolean(m_objDataSet.Tables[0].Rows[e.RowIndex]["xShowChartPER"]))
                    {
                        m_dgvGridView[TERMINAL_COLUMN_NPERCENT_CHANGE, e.RowIndex].Style.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, objChartFontStyle);
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPERCENT_CHANGE_MOM) && Convert.ToBoolean(m_objDataSet.Tables[0].Rows[e.RowIndex]["xShowChartMOM"]))
                    {
                        m_dgvGridView[TERMINAL_COLUMN_NPERCENT_CHANGE_MOM, e.RowIndex].Style.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, objChartFontStyle);
                    }
                    if (m_dgvGridView.Columns.Contains(TERMINAL_COLUMN_NPERCENT_CHANGE_YOY) && Convert.ToBoolean(m_objDataSet.Tables[0].Rows[e.RowIndex]["xShowChartYOY"]))
                    {
                        m_dgvGridView[TERMINAL_COLUMN_NPERCENT_CHANGE_YOY, e.RowIndex].Style.Font = new Font(m_dgvGridView.Font.FontFamily.Name, m_nFontSizePainting, objChartFontStyle);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /******************************************************Asynchronous Method*****************************************************/

        public override void ProcessFunctionAsync()
        {
            // Runs on the asynchronous path, under a lock on the same dataset object that
            // CallBackOnMainThread locks. The dataset goes by reference, so the base call may
            // replace the object in m_objDataSet.
            lock (m_objDataSet)
            {
                base.RaiseBaseEvent(this, m_stRequestStructure, ref m_objDataSet);
            }
        }

        /// <summary>
        /// Handles the response on the UI thread. In order, it unbinds the grid, runs ValidateDate,
        /// binds table 0, reads the last-update time from table 2, fills an empty picker once, sets
        /// title and Tag, runs BindGridView, rebinds, stores the selected date, and ends workspace
        /// mode. Exceptions are discarded without logging.
        /// </summary>
        public override void CallBackOnMainThread()
        {
            try
            {
                lock (m_objDataSet)
                {
                    // Unbinding before ValidateDate keeps the grid from painting against the new
                    // tables while the date controls are still being changed.
                    m_dgvGridView.DataSource = null;
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        ValidateDate();

                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                        if (m_objDataSet.Tables.Count > 2
                            && m_objDataSet.Tables[2].Columns.Contains("nLastUpdatedDate") 
                            && m_objDataSet.Tables[2].Rows.Count > 0 
                            && m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"] != DBNull.Value 
                            && Convert.ToString(m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"]) != "")
                        {
                            m_strLastUpdateTime = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"]).ToString(LUT_DATE_FORMAT);
                        }
                        // Runs only on the first non-workspace callback. An empty picker gets the
                        // last-updated date in both the picker and the label, the label here in
                        // ddMMMyyyy form.
                        if (m_bDateValue == false && !m_bCheckWorkSpaceLoad)
                        {
                            if (m_DTPSelectDate.Text == ""
                                && m_objDataSet.Tables.Count > 2
                                && m_objDataSet.Tables[2].Rows.Count > 0
                                && m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"] != DBNull.Value 
                                && Convert.ToString(m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"]) != "")
                            {
                                DateTime objLastUpdatedDateTime 
                                    = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"]);
                                string strLastUpdatedDateTime = objLastUpdatedDateTime.ToString("ddMMMyyyy");
                                m_strLastUpdateDateTime = strLastUpdatedDateTime;
                                m_DTPSelectDate.Text
                                    = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"]).ToString("ddMMMyyyy").ToUpper();
                                m_LableReportedDateValue.Text
                                    = Convert.ToDateTime(m_objDataSet.Tables[2].Rows[0]["nLastUpdatedDate"]).ToString("ddMMMyyyy").ToUpper();
                            }
                            m_bDateValue = true;
                        }
                    }

                    // Set before BindGridView, which overwrites the title and Tag again if table 1
                    // has an indicator date.
                    if (IsTitleVisible == true)
                    {
                        this.Text = m_strTitle + "       LUT : " + m_strLastUpdateTime;
                    }
                    this.Tag = m_strTitle + "       LUT : " + m_strLastUpdateTime;

                    BindGridView();

                    if (m_objDataSet.Tables.Count > 0)
                    {
                        m_dgvGridView.DataSource = null;
                        m_dgvGridView.DataSource = m_objDataSet.Tables[0];
                    }

                    // Whatever date the picker holds after both date passes becomes the selected
                    // date, so Apply works after the first response even without the select-date
                    // button.
                    DateTime objDateTime = Convert.ToDateTime(m_DTPSelectDate.Value);
                    if (objDateTime.ToString("ddMMMyyyy") != "")
                    {
                        m_stFilterCriteria.m_strMonthYear = DateTime.Now.ToString("ddMMMyyyy");
                        m_strSelectedDate = Convert.ToDateTime(m_DTPSelectDate.Value).ToString("ddMMMyyyy");
                    }
                    else
                    {
                        m_stFilterCriteria.m_strMonthYear = "";
                    }

                    // Clearing the workspace flag means later ValidateDate calls show the
                    // data-available warning and stop forcing the latest date.
                    m_bIsFirstTime = false;
                    m_bCheckWorkSpaceLoad = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /********************************************************************************************************************************/
    }
}
