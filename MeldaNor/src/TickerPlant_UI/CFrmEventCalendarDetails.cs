/*
 * Shows one event's details as a two-column label/value grid with a disclaimer footnote under it,
 * and offers print, print preview and Excel export of that grid. The constructor copies both
 * incoming tables, reads visual settings keyed by the form's name and styles the grid. The Load
 * handler then binds the copied event table and fills the footnote from the first disclaimer row.
 * Print, preview and export pass the grid and the footnote box's current text to base-form
 * helpers, so they carry the disclaimer only after Load has filled it.
 */
using System;
using System.Collections.Generic;
using TickerPlant_Common;
using FennoRel;
using System.Windows.Forms;
using TickerPlant_UI;
using System.Drawing.Printing;
using System.Data;
using System.Drawing;

namespace TickerPlant_UI
{
    /// <summary>
    /// Grid setup, visual-setting reads, printing and export all come from the frmUIBase base
    /// class.
    /// </summary>
    public class CFrmEventCalendarDetails : TickerPlant_UI.frmUIBase
    {
        #region GUI Variables
        private Panel m_objPanelFooter;
        private RichTextBox m_RichTextBoxFootNotes;
        private CTickerPlantLabel cTickerPlantLabel1;
        private Label m_LabelExchange;
        private DataGridView m_dgvGridView;
        private Panel m_PanelHeader;
        private Panel m_PanelDataGrid;
        private ContextMenuStrip m_ContextMenuStrip;
        private ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private ToolStripMenuItem m_ToolStripMenuItemPint;
        private ToolStripMenuItem m_ToolStripMenuItemVisualSettings;
        private ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private ToolStripMenuItem m_ToolStripMenuItemSelectField;
        private ToolStripMenuItem m_ToolStripMenuItemSaveColumnProfile;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBars;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarNone;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarHorizontal;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarVertical;
        private ToolStripMenuItem m_ToolStripMenuItemScrollBarBoth;
        private Panel m_PanelBody;
        private ToolStripMenuItem m_ToolStripMenuItemExportToMarketWatch;
        private ToolStripMenuItem m_ToolStripMenuItemChart;
        private ToolStripMenuItem m_ToolStripMenuItemGetQuote;
        private ToolStripMenuItem m_ToolStripMenuItemTimeAndSales;
        private ToolStripMenuItem m_ToolStripMenuItemShowHide;
        private ToolStripMenuItem m_ToolStripMenuItemHeader;
        private ToolStripMenuItem m_ToolStripMenuItemTitle;
        private ToolStripMenuItem m_ToolStripMenuItemFloat;
        private ToolStripMenuItem m_ToolStripMenuItemLabel;
        private ToolStripMenuItem m_ToolStripMenuItemWindowOption;
        private ToolStripMenuItem m_ToolStripMenuItemClose;
        private ToolStripMenuItem m_ToolStripMenuItemMinimize;
        private ToolStripMenuItem m_ToolStripMenuItemMaximize;
        private ToolStripMenuItem m_ToolStripMenuItemRestore;
        private ToolStripMenuItem m_ToolStripMenuItemManageObject;
        private ToolStripMenuItem m_ToolStripMenuItemCopyObject;
        private ToolStripMenuItem m_ToolStripMenuItemCutObject;
        #endregion

        #region Private Variables
        /// <summary>
        /// Replaced in the constructor by a copy of the caller's event table, and bound to the grid
        /// on Load.
        /// </summary>
        private System.Data.DataTable m_objDataTable = new System.Data.DataTable();
        /// <summary>
        /// Replaced in the constructor by a copy of the caller's disclaimer table; only its first
        /// row is read.
        /// </summary>
        private System.Data.DataTable m_objDataTableDisclaimer = new System.Data.DataTable();
        /// <summary>
        /// The context menu strip is created with this container, so disposing the container
        /// disposes the menu too.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor
        public CFrmEventCalendarDetails(System.Data.DataTable f_objDataTable, System.Data.DataTable f_objDataTableDisclaimer)
        {
            InitializeComponent();
            // Copy takes both schema and rows, so later edits to the caller's table do not reach
            // the grid. A null argument throws here, before the form can be shown.
            m_objDataTable = f_objDataTable.Copy();
            m_objDataTableDisclaimer = f_objDataTableDisclaimer.Copy();
            m_objVisualSetting = new CVisualSettingStructure();
            // InitializeComponent must run first, because it sets this.Name to
            // "CFrmEventCalendarDetails", and that name is the key used to look up the stored
            // settings.
            ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
            base.SetGridProperties(m_dgvGridView, false);
            // This runs after the base grid setup, so its colors, border style and font are the
            // last ones applied in the constructor.
            SetVisualSetting(m_objVisualSetting);
        }
        #endregion

        #region Form Events
        private void CFrmEventCalendarDetails_Load(object sender, EventArgs e)
        {
            SetEventCalendarDetails();
        }
        #endregion

        #region Private Methods
        private void SetEventCalendarDetails()
        {
            try
            {
                m_dgvGridView.ColumnHeadersVisible = false;
                m_dgvGridView.DataSource = null;
                m_dgvGridView.DataSource = m_objDataTable;

                // If the table has no "Detail" or "Info" column, the indexer returns null and this
                // line throws. The catch below then logs the error, and the disclaimer is never
                // filled. The widths add up to 560 of the 592-pixel client width.
                m_dgvGridView.Columns["Detail"].Width = 120;
                m_dgvGridView.Columns["Info"].Width = 440;

                // The Contains check avoids an ArgumentException when the column is missing. An
                // empty table leaves the footnote blank.
                if (m_objDataTableDisclaimer.Columns.Contains("sDisclaimerInfo") && m_objDataTableDisclaimer.Rows.Count > 0)
                {
                    // Rows[0] is read only when the disclaimer table has at least one row.
                    if (m_objDataTableDisclaimer.Rows[0]["sDisclaimerInfo"] != System.DBNull.Value)
                    {
                        // A blank value leaves both the text box and the disclaimer field as they
                        // were.
                        if (Convert.ToString(m_objDataTableDisclaimer.Rows[0]["sDisclaimerInfo"]) != "")
                        {
                            m_RichTextBoxFootNotes.Text = Convert.ToString(m_objDataTableDisclaimer.Rows[0]["sDisclaimerInfo"]);
                            // Print and print preview read the text box of this form, so the
                            // footnote only reaches the printout once this load step has run.
                            m_strECONCalendarDetailsDisclaimer = m_RichTextBoxFootNotes.Text;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged, and the form still opens with whatever was bound before the
                // exception.
                CErrorLog.WriteLog("CFrmEventCalanderDetails", "SetEventCalendarDetails()", ex.Message, (short)ErrorFlags.ProcessStopped);
            }
        }
        /// <summary>
        /// Even rows use the default row style and odd rows the alternating style. The background
        /// takes the even color, so the empty area below the last row matches it.
        /// </summary>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            this.m_dgvGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            this.m_dgvGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            this.m_dgvGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            this.m_dgvGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            this.m_dgvGridView.GridColor = f_objVisualSettings.m_stGridColor;
            this.m_dgvGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            this.m_dgvGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;
            // The stored size is cast to float because the Font constructor takes a float.
            System.Drawing.Font newFont = new System.Drawing.Font(f_objVisualSettings.m_strFontName, (float)f_objVisualSettings.m_nFontSize, f_objVisualSettings.m_nFontStyle);
            this.m_dgvGridView.Font = newFont; 
        }
        #endregion

        #region Context Menu Events
        private void m_ToolStripMenuItemExportExcel_Click(object sender, EventArgs e)
        {
            m_strExportToExcelTitle = "CFrmEventCalendarDetails";

            // Breadcrumb text handed to the base export helper. Print and preview build the same
            // string.
            string strPath = "EconData >>Economic Calendar >>Event Calendar - Details";
            // Excel export takes the footnote from the text box, as print does.
            base.OpenExcelForCsvvString(m_dgvGridView, this, "Event Calendar - Details", strPath, m_RichTextBoxFootNotes.Text);
        }
        private void m_ToolStripMenuItemPint_Click(object sender, EventArgs e)
        {
            // The title travels through Tag, and SetPrinterParameters receives it via
            // Tag.ToString().
            this.Tag = "Event Calendar - Details";
            string strPath = "EconData >>Economic Calendar >>Event Calendar - Details";
            // The disclaimer comes from this form's footnote text box, set by
            // SetEventCalendarDetails.
            this.SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strPath, m_RichTextBoxFootNotes.Text);
            // Printing must follow SetPrinterParameters, so it uses this grid, title, path and
            // footnote.
            this.Print();
        }
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, EventArgs e)
        {
            this.Tag = "Event Calendar - Details";
            string strPath = "EconData >>Economic Calendar >>Event Calendar - Details";
            // Repaints the form before the preview is built from it.
            this.Refresh();
            this.SetPrinterParameters(m_dgvGridView, this.Tag.ToString(), strPath, m_RichTextBoxFootNotes.Text);
            this.PrintPreview();
        }
        #endregion

        #region Private Events
        private void m_objPanelFooter_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the mouse over the footer brings this form in front of other windows.
            BringToFront();
        }
        private void m_dgvGridView_MouseDown(object sender, MouseEventArgs e)
        {
            // The same check also runs when the menu opens, so opening it without a mouse-down
            // still applies it. Neither handler sets Enabled back to true, so once disabled, the
            // item stays off for the life of the form.
            if (CUIFunctions.IsUserPrivilegesAllowed((int)PrevilagePolicyManager.RemViwerOptions, (int)PrevilagePolicyManager.RV_4_Button) == 0)
            {
                this.m_ToolStripMenuItemExportExcel.Enabled = false;
            }
        }
        private void m_ContextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (CUIFunctions.IsUserPrivilegesAllowed((int)PrevilagePolicyManager.RemViwerOptions, (int)PrevilagePolicyManager.RV_4_Button) == 0)
            {
                this.m_ToolStripMenuItemExportExcel.Enabled = false;
            }
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is null only if InitializeComponent never ran. Otherwise it holds the
            // context menu strip.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmEventCalendarDetails));
            this.m_LabelExchange = new System.Windows.Forms.Label();
            this.m_dgvGridView = new System.Windows.Forms.DataGridView();
            this.m_PanelHeader = new System.Windows.Forms.Panel();
            this.m_PanelDataGrid = new System.Windows.Forms.Panel();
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
            this.m_objPanelFooter = new System.Windows.Forms.Panel();
            this.cTickerPlantLabel1 = new FennoRel.CTickerPlantLabel();
            this.m_RichTextBoxFootNotes = new System.Windows.Forms.RichTextBox();
            this.m_PanelBody = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).BeginInit();
            this.m_PanelHeader.SuspendLayout();
            this.m_PanelDataGrid.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.m_objPanelFooter.SuspendLayout();
            this.m_PanelBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_LabelExchange
            // 
            this.m_LabelExchange.AutoSize = true;
            this.m_LabelExchange.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelExchange.Location = new System.Drawing.Point(2, 2);
            this.m_LabelExchange.Margin = new System.Windows.Forms.Padding(30);
            this.m_LabelExchange.Name = "m_LabelExchange";
            this.m_LabelExchange.Size = new System.Drawing.Size(97, 17);
            this.m_LabelExchange.TabIndex = 1;
            this.m_LabelExchange.Text = "Event Details";
            // 
            // m_dgvGridView
            // 
            this.m_dgvGridView.AllowDrop = true;
            this.m_dgvGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvGridView.DefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvGridView.EnableHeadersVisualStyles = false;
            this.m_dgvGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvGridView.Name = "m_dgvGridView";
            this.m_dgvGridView.ShowCellToolTips = false;
            this.m_dgvGridView.Size = new System.Drawing.Size(592, 193);
            this.m_dgvGridView.TabIndex = 7;
            this.m_dgvGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.m_dgvGridView_MouseDown);
            // 
            // m_PanelHeader
            // 
            this.m_PanelHeader.Controls.Add(this.m_LabelExchange);
            this.m_PanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_PanelHeader.Location = new System.Drawing.Point(0, 0);
            this.m_PanelHeader.Name = "m_PanelHeader";
            this.m_PanelHeader.Size = new System.Drawing.Size(592, 23);
            this.m_PanelHeader.TabIndex = 15;
            // 
            // m_PanelDataGrid
            // 
            this.m_PanelDataGrid.Controls.Add(this.m_dgvGridView);
            this.m_PanelDataGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelDataGrid.Location = new System.Drawing.Point(0, 23);
            this.m_PanelDataGrid.Name = "m_PanelDataGrid";
            this.m_PanelDataGrid.Size = new System.Drawing.Size(592, 193);
            this.m_PanelDataGrid.TabIndex = 16;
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
            this.m_ToolStripMenuItemChart,
            this.m_ToolStripMenuItemExportToMarketWatch,
            this.m_ToolStripMenuItemGetQuote,
            this.m_ToolStripMenuItemTimeAndSales,
            this.m_ToolStripMenuItemWindowOption,
            this.m_ToolStripMenuItemManageObject});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new System.Drawing.Size(201, 312);
            this.m_ContextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemPint
            // 
            this.m_ToolStripMenuItemPint.Name = "m_ToolStripMenuItemPint";
            this.m_ToolStripMenuItemPint.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemPint.Text = "Print";
            this.m_ToolStripMenuItemPint.Click += new System.EventHandler(this.m_ToolStripMenuItemPint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemSelectField
            // 
            this.m_ToolStripMenuItemSelectField.Name = "m_ToolStripMenuItemSelectField";
            this.m_ToolStripMenuItemSelectField.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemSelectField.Text = "Select Fields";
            this.m_ToolStripMenuItemSelectField.Visible = false;
            // 
            // m_ToolStripMenuItemSaveColumnProfile
            // 
            this.m_ToolStripMenuItemSaveColumnProfile.Name = "m_ToolStripMenuItemSaveColumnProfile";
            this.m_ToolStripMenuItemSaveColumnProfile.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemSaveColumnProfile.Text = "Save Column Profile";
            this.m_ToolStripMenuItemSaveColumnProfile.Visible = false;
            // 
            // m_ToolStripMenuItemScrollBars
            // 
            this.m_ToolStripMenuItemScrollBars.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemScrollBarNone,
            this.m_ToolStripMenuItemScrollBarHorizontal,
            this.m_ToolStripMenuItemScrollBarVertical,
            this.m_ToolStripMenuItemScrollBarBoth});
            this.m_ToolStripMenuItemScrollBars.Name = "m_ToolStripMenuItemScrollBars";
            this.m_ToolStripMenuItemScrollBars.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemScrollBars.Text = "ScrollBars";
            this.m_ToolStripMenuItemScrollBars.Visible = false;
            // 
            // m_ToolStripMenuItemScrollBarNone
            // 
            this.m_ToolStripMenuItemScrollBarNone.Name = "m_ToolStripMenuItemScrollBarNone";
            this.m_ToolStripMenuItemScrollBarNone.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarNone.Text = "None";
            // 
            // m_ToolStripMenuItemScrollBarHorizontal
            // 
            this.m_ToolStripMenuItemScrollBarHorizontal.Name = "m_ToolStripMenuItemScrollBarHorizontal";
            this.m_ToolStripMenuItemScrollBarHorizontal.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarHorizontal.Text = "Horizontal";
            // 
            // m_ToolStripMenuItemScrollBarVertical
            // 
            this.m_ToolStripMenuItemScrollBarVertical.Name = "m_ToolStripMenuItemScrollBarVertical";
            this.m_ToolStripMenuItemScrollBarVertical.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarVertical.Text = "Vertical";
            // 
            // m_ToolStripMenuItemScrollBarBoth
            // 
            this.m_ToolStripMenuItemScrollBarBoth.Name = "m_ToolStripMenuItemScrollBarBoth";
            this.m_ToolStripMenuItemScrollBarBoth.Size = new System.Drawing.Size(133, 22);
            this.m_ToolStripMenuItemScrollBarBoth.Text = "Both";
            // 
            // m_ToolStripMenuItemVisualSettings
            // 
            this.m_ToolStripMenuItemVisualSettings.Name = "m_ToolStripMenuItemVisualSettings";
            this.m_ToolStripMenuItemVisualSettings.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemVisualSettings.Text = "Visual Settings";
            this.m_ToolStripMenuItemVisualSettings.Visible = false;
            // 
            // m_ToolStripMenuItemShowHide
            // 
            this.m_ToolStripMenuItemShowHide.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemHeader,
            this.m_ToolStripMenuItemTitle,
            this.m_ToolStripMenuItemFloat,
            this.m_ToolStripMenuItemLabel});
            this.m_ToolStripMenuItemShowHide.Name = "m_ToolStripMenuItemShowHide";
            this.m_ToolStripMenuItemShowHide.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemShowHide.Text = "Show/Hide";
            this.m_ToolStripMenuItemShowHide.Visible = false;
            // 
            // m_ToolStripMenuItemHeader
            // 
            this.m_ToolStripMenuItemHeader.Checked = true;
            this.m_ToolStripMenuItemHeader.CheckOnClick = true;
            this.m_ToolStripMenuItemHeader.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemHeader.Name = "m_ToolStripMenuItemHeader";
            this.m_ToolStripMenuItemHeader.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemHeader.Text = "Header";
            // 
            // m_ToolStripMenuItemTitle
            // 
            this.m_ToolStripMenuItemTitle.Checked = true;
            this.m_ToolStripMenuItemTitle.CheckOnClick = true;
            this.m_ToolStripMenuItemTitle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemTitle.Name = "m_ToolStripMenuItemTitle";
            this.m_ToolStripMenuItemTitle.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemTitle.Text = "Title";
            // 
            // m_ToolStripMenuItemFloat
            // 
            this.m_ToolStripMenuItemFloat.CheckOnClick = true;
            this.m_ToolStripMenuItemFloat.Name = "m_ToolStripMenuItemFloat";
            this.m_ToolStripMenuItemFloat.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemFloat.Text = "Float";
            // 
            // m_ToolStripMenuItemLabel
            // 
            this.m_ToolStripMenuItemLabel.Checked = true;
            this.m_ToolStripMenuItemLabel.CheckOnClick = true;
            this.m_ToolStripMenuItemLabel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.m_ToolStripMenuItemLabel.Name = "m_ToolStripMenuItemLabel";
            this.m_ToolStripMenuItemLabel.Size = new System.Drawing.Size(120, 22);
            this.m_ToolStripMenuItemLabel.Text = "Label";
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.m_ToolStripMenuItemExportExcel_Click);
            // 
            // m_ToolStripMenuItemChart
            // 
            this.m_ToolStripMenuItemChart.Name = "m_ToolStripMenuItemChart";
            this.m_ToolStripMenuItemChart.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.m_ToolStripMenuItemChart.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemChart.Text = "Chart";
            this.m_ToolStripMenuItemChart.Visible = false;
            // 
            // m_ToolStripMenuItemExportToMarketWatch
            // 
            this.m_ToolStripMenuItemExportToMarketWatch.Name = "m_ToolStripMenuItemExportToMarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.ShowShortcutKeys = false;
            this.m_ToolStripMenuItemExportToMarketWatch.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemExportToMarketWatch.Text = "Export To MarketWatch";
            this.m_ToolStripMenuItemExportToMarketWatch.Visible = false;
            // 
            // m_ToolStripMenuItemGetQuote
            // 
            this.m_ToolStripMenuItemGetQuote.Name = "m_ToolStripMenuItemGetQuote";
            this.m_ToolStripMenuItemGetQuote.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Alt)));
            this.m_ToolStripMenuItemGetQuote.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemGetQuote.Text = "Get Quote";
            this.m_ToolStripMenuItemGetQuote.Visible = false;
            // 
            // m_ToolStripMenuItemTimeAndSales
            // 
            this.m_ToolStripMenuItemTimeAndSales.Name = "m_ToolStripMenuItemTimeAndSales";
            this.m_ToolStripMenuItemTimeAndSales.ShortcutKeys = System.Windows.Forms.Keys.F2;
            this.m_ToolStripMenuItemTimeAndSales.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemTimeAndSales.Text = "Time && Sales";
            this.m_ToolStripMenuItemTimeAndSales.Visible = false;
            // 
            // m_ToolStripMenuItemWindowOption
            // 
            this.m_ToolStripMenuItemWindowOption.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemMaximize,
            this.m_ToolStripMenuItemRestore,
            this.m_ToolStripMenuItemMinimize,
            this.m_ToolStripMenuItemClose});
            this.m_ToolStripMenuItemWindowOption.Name = "m_ToolStripMenuItemWindowOption";
            this.m_ToolStripMenuItemWindowOption.Size = new System.Drawing.Size(200, 22);
            this.m_ToolStripMenuItemWindowOption.Text = "Window Option";
            this.m_ToolStripMenuItemWindowOption.Visible = false;
            // 
            // m_ToolStripMenuItemMaximize
            // 
            this.m_ToolStripMenuItemMaximize.Name = "m_ToolStripMenuItemMaximize";
            this.m_ToolStripMenuItemMaximize.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemMaximize.Text = "Maximize";
            // 
            // m_ToolStripMenuItemRestore
            // 
            this.m_ToolStripMenuItemRestore.Name = "m_ToolStripMenuItemRestore";
            this.m_ToolStripMenuItemRestore.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemRestore.Text = "Restore";
            // 
            // m_ToolStripMenuItemMinimize
            // 
            this.m_ToolStripMenuItemMinimize.Name = "m_ToolStripMenuItemMinimize";
            this.m_ToolStripMenuItemMinimize.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemMinimize.Text = "Minimize";
            // 
            // m_ToolStripMenuItemClose
            // 
            this.m_ToolStripMenuItemClose.Name = "m_ToolStripMenuItemClose";
            this.m_ToolStripMenuItemClose.Size = new System.Drawing.Size(128, 22);
            this.m_ToolStripMenuItemClose.Text = "Close";
            // 
            // m_ToolStripMenuItemManageObject
            // 
            this.m_ToolStripMenuItemManageObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemCopyObject,
            this.m_ToolStripMenuItemCutObject});
            this.m_ToolStripMenuItemManageObject.Name = "m_ToolStripMenuItemManageObject";
            this.m_ToolStripMenuItemManageObject.Size = new System.Drawing.Size(200, 22);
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
            // m_objPanelFooter
            // 
            this.m_objPanelFooter.Controls.Add(this.cTickerPlantLabel1);
            this.m_objPanelFooter.Controls.Add(this.m_RichTextBoxFootNotes);
            this.m_objPanelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.m_objPanelFooter.Location = new System.Drawing.Point(0, 216);
            this.m_objPanelFooter.Name = "m_objPanelFooter";
            this.m_objPanelFooter.Size = new System.Drawing.Size(592, 50);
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
            this.m_RichTextBoxFootNotes.Size = new System.Drawing.Size(592, 50);
            this.m_RichTextBoxFootNotes.TabIndex = 12;
            this.m_RichTextBoxFootNotes.Text = "";
            // 
            // m_PanelBody
            // 
            this.m_PanelBody.Controls.Add(this.m_PanelDataGrid);
            this.m_PanelBody.Controls.Add(this.m_PanelHeader);
            this.m_PanelBody.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelBody.Location = new System.Drawing.Point(0, 0);
            this.m_PanelBody.Name = "m_PanelBody";
            this.m_PanelBody.Size = new System.Drawing.Size(592, 216);
            this.m_PanelBody.TabIndex = 18;
            // 
            // CFrmEventCalendarDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.ClientSize = new System.Drawing.Size(592, 266);
            this.ContextMenuStrip = this.m_ContextMenuStrip;
            this.Controls.Add(this.m_PanelBody);
            this.Controls.Add(this.m_objPanelFooter);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(700, 400);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 300);
            this.Name = "CFrmEventCalendarDetails";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Event Calendar - Details";
            this.Load += new System.EventHandler(this.CFrmEventCalendarDetails_Load);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvGridView)).EndInit();
            this.m_PanelHeader.ResumeLayout(false);
            this.m_PanelHeader.PerformLayout();
            this.m_PanelDataGrid.ResumeLayout(false);
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.m_objPanelFooter.ResumeLayout(false);
            this.m_objPanelFooter.PerformLayout();
            this.m_PanelBody.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
