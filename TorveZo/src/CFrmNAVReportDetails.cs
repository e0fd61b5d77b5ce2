/*
 * Shows a mutual fund scheme's NAV report details in four tabs: scheme details, portfolio top
 * holdings, fund details and reported ratios. The four-argument constructor stores three data sets
 * and a comma-separated scheme string, reads column and visual settings, and styles every grid.
 * Load binds the scheme tab and takes the scheme name from the fourth comma field. Each tab switch
 * refills that tab's grid from a fixed table index. One context menu serves all grids, and its
 * handlers branch on the selected tab to pick the grid and a breadcrumb title for the base class's
 * print, preview and Excel export. The scheme name and the "As On" label text are set during the
 * fills and read back when those titles are built.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Xml.XPath;
using System.ComponentModel;

using TickerPlant_UI;
using FennoRel;
using TickerPlant_Common;
namespace TorveZo
{
    public partial class CFrmNAVReportDetails: frmUIBase
    {

    #region UIMS Constants

        private const int TERMINAL_OPERATION_CODE_PORTFOLIO_DETAILS = 0;
        private const int TERMINAL_OPERATION_CODE_HOLDING_DETAILS   = 1;

    #endregion // UIMS Constants

        /// <summary>
        /// The tab control holds its pages in Controls.Add order, giving Scheme Details index 0,
        /// Portfolio 1, Fund Details 2 and Reported Ratios 3. Every switch on SelectedIndex in this
        /// class relies on that order, so reordering the pages changes which grid each case reads.
        /// </summary>
        private System.Windows.Forms.TabControl m_TabControlNAVReportDetails;
        private System.Windows.Forms.TabPage m_TabPageSchemeDetails;
        private System.Windows.Forms.TabPage m_TabPagePortfolio;
        private System.Windows.Forms.TabPage m_TabPageFundDetails;
        private System.Windows.Forms.TabPage m_TabPageRatio;
        private System.Windows.Forms.Panel m_PanelPortfolioDetails;
        private CTickerPlantLabel m_LabelPortfolioAverageMaturity;
        private System.Windows.Forms.Label m_LabelDate;
        /// <summary>
        /// Its text is written only when FillTopHoldingsGridView parses a list date. The portfolio
        /// print, preview and export titles append it after "As On :", so it is empty in those
        /// titles until a date has been shown.
        /// </summary>
        private System.Windows.Forms.Label m_LabelLatestDate;
        private System.Windows.Forms.GroupBox m_GroupBoxTopHoldings;
        private System.Windows.Forms.Panel m_PanelGridView;
        private System.Windows.Forms.Panel m_PanelHoldings;
        /// <summary>
        /// Its columns are built by UpdateColumnProfileInGridView from the column profile rather
        /// than generated from the bound table.
        /// </summary>
        private System.Windows.Forms.DataGridView m_dvgGridViewHoldingsDetail;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStripTopHoldings;
        /// <summary>
        /// Only this item is enabled or disabled by the Opening handler. Print and Print Preview
        /// stay enabled on every tab.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrint;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemPrintPreview;
        private System.Windows.Forms.Panel m_PanelSchemeDetails;
        private System.Windows.Forms.Panel m_PanelSchemeDetailsGridView;
        private System.Windows.Forms.Panel m_PanelFundDetails;
        private System.Windows.Forms.Panel m_PanelFundDetailsGridView;
        private System.Windows.Forms.Panel m_PanelRatio;
        private System.Windows.Forms.Panel m_PanelRatioGridView;
        private System.Windows.Forms.DataGridView m_dgvRatioGridView;
        private System.Windows.Forms.DataGridView m_dgvSchemeDetailsGridView;
        private System.Windows.Forms.DataGridView m_dgvFundDetailsGridView;
        private System.Windows.Forms.DataGridView m_dvgGridViewFundManagerDetail;
        /// <summary>
        /// It holds a fixed note and sits below the ratio grid inside the same panel. No code here
        /// changes its text.
        /// </summary>
        private System.Windows.Forms.RichTextBox txtFooterReportedRatios;
        /// <summary>
        /// Filled by splitting m_strSchemeDetails on commas during Load. Only index 3 is read, as
        /// the scheme name.
        /// </summary>
        private string[] m_strArrDetails;

        /// <summary>
        /// The context menu is constructed with this container, so disposing the container in
        /// Dispose also releases the menu.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Table 0 is bound to the scheme details grid on Load and must have columns named Detail
        /// and Info, because Load sets their widths without checking that they exist.
        /// </summary>
        private DataSet  m_objDataSetNAVDetails       = new DataSet();
        private DataView m_objDataViewNAVReport       = new DataView();
        /// <summary>
        /// A comma-separated string whose fourth field is the scheme name. An empty string leaves
        /// the name empty.
        /// </summary>
        private string   m_strSchemeDetails           = "";
        /// <summary>
        /// Reset and filled on every Load. The fund, ratio and portfolio titles for export and
        /// print append it, so it is empty in those titles when the string has fewer than four
        /// fields.
        /// </summary>
        private string   m_strSchemeName              = "";
        /// <summary>
        /// Table 1 holds the holdings rows bound to the portfolio grid. Row 0 of table 3 may carry
        /// nMaxListDate, which becomes the "As On" date.
        /// </summary>
        private DataSet  m_objDataSetPortfolioDetails = new DataSet();
        private int      m_nOperationCode             = 0;
        /// <summary>
        /// Table 0 feeds the Fund Details tab and table 1 feeds the Reported Ratios tab.
        /// </summary>
        private DataSet  m_objDataSetFundDetails      = new DataSet();

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The container is null if InitializeComponent never ran. The check lets Dispose still
            // reach the base class in that case.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds the four tab pages, their panels and grids, and the shared context menu. It wires
        /// SelectedIndexChanged, Load, KeyDown and the three menu Click handlers. KeyPreview is set
        /// so the form's KeyDown sees Escape even when a grid has focus. It also sets Name to
        /// "CFrmNAVReportDetails", which the settings readers in the four-argument constructor use.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CFrmNAVReportDetails));
            this.m_TabControlNAVReportDetails = new System.Windows.Forms.TabControl();
            this.m_TabPageSchemeDetails = new System.Windows.Forms.TabPage();
            this.m_PanelSchemeDetails = new System.Windows.Forms.Panel();
            this.m_TabPageFundDetails = new System.Windows.Forms.TabPage();
            this.m_TabPageRatio = new System.Windows.Forms.TabPage();
            this.m_PanelFundDetails = new System.Windows.Forms.Panel();
            this.m_PanelSchemeDetailsGridView = new System.Windows.Forms.Panel();
            this.m_dgvSchemeDetailsGridView = new System.Windows.Forms.DataGridView();
            this.m_PanelFundDetailsGridView = new System.Windows.Forms.Panel();
            this.m_dgvFundDetailsGridView = new System.Windows.Forms.DataGridView();
            this.m_PanelRatio = new System.Windows.Forms.Panel();
            this.m_PanelRatioGridView = new System.Windows.Forms.Panel();
            this.m_dgvRatioGridView = new System.Windows.Forms.DataGridView();
            this.txtFooterReportedRatios = new System.Windows.Forms.RichTextBox();
            this.m_ContextMenuStripTopHoldings = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.m_ToolStripMenuItemExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.m_TabPagePortfolio = new System.Windows.Forms.TabPage();
            this.m_PanelPortfolioDetails = new System.Windows.Forms.Panel();
            this.m_GroupBoxTopHoldings = new System.Windows.Forms.GroupBox();
            this.m_PanelGridView = new System.Windows.Forms.Panel();
            this.m_PanelHoldings = new System.Windows.Forms.Panel();
            this.m_dvgGridViewHoldingsDetail = new System.Windows.Forms.DataGridView();
            this.m_LabelDate = new System.Windows.Forms.Label();
            this.m_LabelLatestDate = new System.Windows.Forms.Label();
            this.m_dvgGridViewFundManagerDetail = new System.Windows.Forms.DataGridView();
            this.m_TabControlNAVReportDetails.SuspendLayout();
            this.m_TabPageSchemeDetails.SuspendLayout();
            this.m_TabPageFundDetails.SuspendLayout();
            this.m_TabPageRatio.SuspendLayout();
            this.m_PanelRatio.SuspendLayout();
            this.m_PanelRatioGridView.SuspendLayout();
            this.m_PanelSchemeDetails.SuspendLayout();
            this.m_PanelFundDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvFundDetailsGridView)).BeginInit();
            this.m_PanelSchemeDetailsGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvSchemeDetailsGridView)).BeginInit();
            this.m_ContextMenuStripTopHoldings.SuspendLayout();
            this.m_TabPagePortfolio.SuspendLayout();
            this.m_PanelPortfolioDetails.SuspendLayout();
            this.m_GroupBoxTopHoldings.SuspendLayout();
            this.m_PanelGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dvgGridViewHoldingsDetail)).BeginInit();
            this.m_PanelFundDetailsGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvRatioGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dvgGridViewFundManagerDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // m_TabControlNAVReportDetails
            // 
            this.m_TabControlNAVReportDetails.Controls.Add(this.m_TabPageSchemeDetails);
            this.m_TabControlNAVReportDetails.Controls.Add(this.m_TabPagePortfolio);
            this.m_TabControlNAVReportDetails.Controls.Add(this.m_TabPageFundDetails);
            this.m_TabControlNAVReportDetails.Controls.Add(this.m_TabPageRatio);
            this.m_TabControlNAVReportDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_TabControlNAVReportDetails.Location = new System.Drawing.Point(0, 0);
            this.m_TabControlNAVReportDetails.Name = "m_TabControlNAVReportDetails";
            this.m_TabControlNAVReportDetails.SelectedIndex = 0;
            this.m_TabControlNAVReportDetails.Size = new System.Drawing.Size(592, 362);
            this.m_TabControlNAVReportDetails.TabIndex = 1;
            this.m_TabControlNAVReportDetails.SelectedIndexChanged += new System.EventHandler(this.m_TabControlNAVReportDetails_SelectedIndexChanged);
            // 
            // m_TabPageSchemeDetails
            // 
            this.m_TabPageSchemeDetails.Controls.Add(this.m_PanelSchemeDetails);
            this.m_TabPageSchemeDetails.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageSchemeDetails.Name = "m_TabPageSchemeDetails";
            this.m_TabPageSchemeDetails.Padding = new System.Windows.Forms.Padding(3);
            this.m_TabPageSchemeDetails.Size = new System.Drawing.Size(584, 336);
            this.m_TabPageSchemeDetails.TabIndex = 0;
            this.m_TabPageSchemeDetails.Text = "Scheme Details";
            this.m_TabPageSchemeDetails.UseVisualStyleBackColor = true;
            // 
            // m_PanelSchemeDetails
            // 
            this.m_PanelSchemeDetails.BackColor = System.Drawing.SystemColors.Control;
            this.m_PanelSchemeDetails.Controls.Add(this.m_PanelSchemeDetailsGridView);
            this.m_PanelSchemeDetails.Location = new System.Drawing.Point(2, 3);
            this.m_PanelSchemeDetails.Name = "m_PanelSchemeDetails";
            this.m_PanelSchemeDetails.Size = new System.Drawing.Size(578, 330);
            this.m_PanelSchemeDetails.TabIndex = 1;
            // 
            // m_PanelSchemeDetailsGridView
            // 
            this.m_PanelSchemeDetailsGridView.Controls.Add(this.m_dgvSchemeDetailsGridView);
            this.m_PanelSchemeDetailsGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelSchemeDetailsGridView.Location = new System.Drawing.Point(0, 0);
            this.m_PanelSchemeDetailsGridView.Name = "m_PanelSchemeDetailsGridView";
            this.m_PanelSchemeDetailsGridView.Size = new System.Drawing.Size(578, 330);
            this.m_PanelSchemeDetailsGridView.TabIndex = 4;
            // 
            // m_dgvSchemeDetailsGridView
            // 
            this.m_dgvSchemeDetailsGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvSchemeDetailsGridView.ContextMenuStrip = this.m_ContextMenuStripTopHoldings;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dgvSchemeDetailsGridView.DefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvSchemeDetailsGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvSchemeDetailsGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvSchemeDetailsGridView.Name = "m_dgvSchemeDetailsGridView";
            this.m_dgvSchemeDetailsGridView.Size = new System.Drawing.Size(578, 330);
            this.m_dgvSchemeDetailsGridView.TabIndex = 0;
            // 
            // m_ContextMenuStripTopHoldings
            // 
            this.m_ContextMenuStripTopHoldings.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_ToolStripMenuItemPrint,
            this.m_ToolStripMenuItemPrintPreview,
            this.m_ToolStripMenuItemExportExcel});
            this.m_ContextMenuStripTopHoldings.Name = "m_ContextMenuStripTopHoldings";
            this.m_ContextMenuStripTopHoldings.Size = new System.Drawing.Size(144, 70);
            this.m_ContextMenuStripTopHoldings.Opening += new System.ComponentModel.CancelEventHandler(this.m_ContextMenuStripTopHoldings_Opening);
            // 
            // m_ToolStripMenuItemPrint
            // 
            this.m_ToolStripMenuItemPrint.Name = "m_ToolStripMenuItemPrint";
            this.m_ToolStripMenuItemPrint.Size = new System.Drawing.Size(143, 22);
            this.m_ToolStripMenuItemPrint.Text = "Print";
            this.m_ToolStripMenuItemPrint.Click += new System.EventHandler(this.m_ToolStripMenuItemPrint_Click);
            // 
            // m_ToolStripMenuItemPrintPreview
            // 
            this.m_ToolStripMenuItemPrintPreview.Name = "m_ToolStripMenuItemPrintPreview";
            this.m_ToolStripMenuItemPrintPreview.Size = new System.Drawing.Size(143, 22);
            this.m_ToolStripMenuItemPrintPreview.Text = "Print Preview";
            this.m_ToolStripMenuItemPrintPreview.Click += new System.EventHandler(this.m_ToolStripMenuItemPrintPreview_Click);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new System.Drawing.Size(143, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new System.EventHandler(this.m_ToolStripMenuItemExcel_Click);
            // 
            // m_TabPagePortfolio
            // 
            this.m_TabPagePortfolio.Controls.Add(this.m_PanelPortfolioDetails);
            this.m_TabPagePortfolio.Location = new System.Drawing.Point(4, 22);
            this.m_TabPagePortfolio.Name = "m_TabPagePortfolio";
            this.m_TabPagePortfolio.Padding = new System.Windows.Forms.Padding(3);
            this.m_TabPagePortfolio.Size = new System.Drawing.Size(584, 336);
            this.m_TabPagePortfolio.TabIndex = 1;
            this.m_TabPagePortfolio.Text = "Portfolio";
            this.m_TabPagePortfolio.UseVisualStyleBackColor = true;
            // 
            // m_PanelPortfolioDetails
            // 
            this.m_PanelPortfolioDetails.BackColor = System.Drawing.SystemColors.Control;
            this.m_PanelPortfolioDetails.Controls.Add(this.m_GroupBoxTopHoldings);
            this.m_PanelPortfolioDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelPortfolioDetails.Location = new System.Drawing.Point(3, 3);
            this.m_PanelPortfolioDetails.Name = "m_PanelPortfolioDetails";
            this.m_PanelPortfolioDetails.Size = new System.Drawing.Size(578, 330);
            this.m_PanelPortfolioDetails.TabIndex = 0;
            // 
            // m_GroupBoxTopHoldings
            // 
            this.m_GroupBoxTopHoldings.Controls.Add(this.m_PanelGridView);
            this.m_GroupBoxTopHoldings.Controls.Add(this.m_LabelDate);
            this.m_GroupBoxTopHoldings.Controls.Add(this.m_LabelLatestDate);
            this.m_GroupBoxTopHoldings.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_GroupBoxTopHoldings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_GroupBoxTopHoldings.Location = new System.Drawing.Point(0, 0);
            this.m_GroupBoxTopHoldings.Name = "m_GroupBoxTopHoldings";
            this.m_GroupBoxTopHoldings.Size = new System.Drawing.Size(578, 327);
            this.m_GroupBoxTopHoldings.TabIndex = 4;
            this.m_GroupBoxTopHoldings.TabStop = false;
            this.m_GroupBoxTopHoldings.Text = "Top Holdings";
            // 
            // m_PanelGridView
            // 
            this.m_PanelGridView.Controls.Add(this.m_PanelHoldings);
            this.m_PanelGridView.Controls.Add(this.m_dvgGridViewHoldingsDetail);
            this.m_PanelGridView.Location = new System.Drawing.Point(6, 26);
            this.m_PanelGridView.Name = "m_PanelGridView";
            this.m_PanelGridView.Size = new System.Drawing.Size(565, 294);
            this.m_PanelGridView.TabIndex = 3;
            // 
            // m_PanelHoldings
            // 
            this.m_PanelHoldings.Location = new System.Drawing.Point(0, -10);
            this.m_PanelHoldings.Name = "m_PanelHoldings";
            this.m_PanelHoldings.Size = new System.Drawing.Size(950, 10);
            this.m_PanelHoldings.TabIndex = 1;
            // 
            // m_dvgGridViewHoldingsDetail
            // 
            this.m_dvgGridViewHoldingsDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dvgGridViewHoldingsDetail.ContextMenuStrip = this.m_ContextMenuStripTopHoldings;
            this.m_dvgGridViewHoldingsDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dvgGridViewHoldingsDetail.Location = new System.Drawing.Point(0, 0);
            this.m_dvgGridViewHoldingsDetail.Name = "m_dvgGridViewHoldingsDetail";
            this.m_dvgGridViewHoldingsDetail.Size = new System.Drawing.Size(565, 294);
            this.m_dvgGridViewHoldingsDetail.TabIndex = 0;
            // 
            // m_LabelDate
            // 
            this.m_LabelDate.AutoSize = true;
            this.m_LabelDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelDate.Location = new System.Drawing.Point(442, 10);
            this.m_LabelDate.Name = "m_LabelDate";
            this.m_LabelDate.Size = new System.Drawing.Size(49, 13);
            this.m_LabelDate.TabIndex = 1;
            this.m_LabelDate.Text = "As On :";
            // 
            // m_LabelLatestDate
            // 
            this.m_LabelLatestDate.AutoSize = true;
            this.m_LabelLatestDate.Location = new System.Drawing.Point(489, 11);
            this.m_LabelLatestDate.Name = "m_LabelLatestDate";
            this.m_LabelLatestDate.Size = new System.Drawing.Size(0, 13);
            this.m_LabelLatestDate.TabIndex = 2;
            // 
            // m_TabPageFundDetails
            // 
            this.m_TabPageFundDetails.Controls.Add(this.m_PanelFundDetails);
            this.m_TabPageFundDetails.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageFundDetails.Name = "m_TabPageFundDetails";
            this.m_TabPageFundDetails.Padding = new System.Windows.Forms.Padding(3);
            this.m_TabPageFundDetails.Size = new System.Drawing.Size(584, 336);
            this.m_TabPageFundDetails.TabIndex = 2;
            this.m_TabPageFundDetails.Text = "Fund Details";
            this.m_TabPageFundDetails.UseVisualStyleBackColor = true;
            // 
            // m_PanelFundDetails
            // 
            this.m_PanelFundDetails.BackColor = System.Drawing.SystemColors.Control;
            this.m_PanelFundDetails.Controls.Add(this.m_PanelFundDetailsGridView);
            this.m_PanelFundDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelFundDetails.Location = new System.Drawing.Point(3, 3);
            this.m_PanelFundDetails.Name = "m_PanelFundDetails";
            this.m_PanelFundDetails.Size = new System.Drawing.Size(578, 330);
            this.m_PanelFundDetails.TabIndex = 0;
            // 
            // m_PanelFundDetailsGridView
            // 
            this.m_PanelFundDetailsGridView.Controls.Add(this.m_dgvFundDetailsGridView);
            this.m_PanelFundDetailsGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelFundDetailsGridView.Location = new System.Drawing.Point(0, 0);
            this.m_PanelFundDetailsGridView.Name = "m_PanelFundDetailsGridView";
            this.m_PanelFundDetailsGridView.Size = new System.Drawing.Size(578, 330);
            this.m_PanelFundDetailsGridView.TabIndex = 4;
            // 
            // m_dgvFundDetailsGridView
            // 
            this.m_dgvFundDetailsGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvFundDetailsGridView.ContextMenuStrip = this.m_ContextMenuStripTopHoldings;
            this.m_dgvFundDetailsGridView.DefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvFundDetailsGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dgvFundDetailsGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvFundDetailsGridView.Name = "m_dgvFundDetailsGridView";
            this.m_dgvFundDetailsGridView.Size = new System.Drawing.Size(578, 330);
            this.m_dgvFundDetailsGridView.TabIndex = 0;
            // 
            // m_TabPageRatio
            // 
            this.m_TabPageRatio.Controls.Add(this.m_PanelRatio);
            this.m_TabPageRatio.Location = new System.Drawing.Point(4, 22);
            this.m_TabPageRatio.Name = "m_TabPageRatio";
            this.m_TabPageRatio.Padding = new System.Windows.Forms.Padding(3);
            this.m_TabPageRatio.Size = new System.Drawing.Size(584, 336);
            this.m_TabPageRatio.TabIndex = 3;
            this.m_TabPageRatio.Text = "Reported Ratios";
            this.m_TabPageRatio.UseVisualStyleBackColor = true;
            // 
            // m_PanelRatio
            // 
            this.m_PanelRatio.BackColor = System.Drawing.SystemColors.Control;
            this.m_PanelRatio.Controls.Add(this.m_PanelRatioGridView);
            this.m_PanelRatio.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelRatio.Location = new System.Drawing.Point(3, 3);
            this.m_PanelRatio.Name = "m_PanelRatio";
            this.m_PanelRatio.Size = new System.Drawing.Size(578, 330);
            this.m_PanelRatio.TabIndex = 0;
            // 
            // m_PanelRatioGridView
            // 
            this.m_PanelRatioGridView.Controls.Add(this.txtFooterReportedRatios);
            this.m_PanelRatioGridView.Controls.Add(this.m_dgvRatioGridView);
            this.m_PanelRatioGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_PanelRatioGridView.Location = new System.Drawing.Point(0, 0);
            this.m_PanelRatioGridView.Name = "m_PanelRatioGridView";
            this.m_PanelRatioGridView.Size = new System.Drawing.Size(578, 330);
            this.m_PanelRatioGridView.TabIndex = 4;
            // 
            // txtFooterReportedRatios
            // 
            this.txtFooterReportedRatios.BackColor = System.Drawing.SystemColors.MenuText;
            this.txtFooterReportedRatios.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtFooterReportedRatios.ForeColor = System.Drawing.Color.White;
            this.txtFooterReportedRatios.Location = new System.Drawing.Point(0, 307);
            this.txtFooterReportedRatios.Name = "txtFooterReportedRatios";
            this.txtFooterReportedRatios.Size = new System.Drawing.Size(578, 22);
            this.txtFooterReportedRatios.TabIndex = 1;
            this.txtFooterReportedRatios.Text = "Note: Reported ratios displaying are as per respective Asset Management Companies.";
            // 
            // m_dgvRatioGridView
            // 
            this.m_dgvRatioGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dgvRatioGridView.ContextMenuStrip = this.m_ContextMenuStripTopHoldings;
            this.m_dgvRatioGridView.DefaultCellStyle = dataGridViewCellStyle1;
            this.m_dgvRatioGridView.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_dgvRatioGridView.Location = new System.Drawing.Point(0, 0);
            this.m_dgvRatioGridView.Name = "m_dgvRatioGridView";
            this.m_dgvRatioGridView.Size = new System.Drawing.Size(578, 307);
            this.m_dgvRatioGridView.TabIndex = 0;
            // 
            // m_dvgGridViewFundManagerDetail
            // 
            this.m_dvgGridViewFundManagerDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dvgGridViewFundManagerDetail.ContextMenuStrip = this.m_ContextMenuStripTopHoldings;
            this.m_dvgGridViewFundManagerDetail.DefaultCellStyle = dataGridViewCellStyle1;
            this.m_dvgGridViewFundManagerDetail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_dvgGridViewFundManagerDetail.Location = new System.Drawing.Point(0, 0);
            this.m_dvgGridViewFundManagerDetail.Name = "m_dvgGridViewFundManagerDetail";
            this.m_dvgGridViewFundManagerDetail.Size = new System.Drawing.Size(578, 330);
            this.m_dvgGridViewFundManagerDetail.TabIndex = 1;
            // 
            // CFrmNAVReportDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 362);
            this.Controls.Add(this.m_TabControlNAVReportDetails);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CFrmNAVReportDetails";
            this.Text = "Mutual Funds - NAV Report Details";
            this.Load += new System.EventHandler(this.CFrmNAVReportDetails_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CFrmNAVReportDetails_KeyDown);
            this.m_TabControlNAVReportDetails.ResumeLayout(false);
            this.m_TabPageSchemeDetails.ResumeLayout(false);
            this.m_PanelSchemeDetails.ResumeLayout(false);
            this.m_PanelSchemeDetailsGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvSchemeDetailsGridView)).EndInit();
            this.m_ContextMenuStripTopHoldings.ResumeLayout(false);
            this.m_TabPagePortfolio.ResumeLayout(false);
            this.m_PanelPortfolioDetails.ResumeLayout(false);
            this.m_GroupBoxTopHoldings.ResumeLayout(false);
            this.m_GroupBoxTopHoldings.PerformLayout();
            this.m_PanelGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dvgGridViewHoldingsDetail)).EndInit();
            this.m_TabPageFundDetails.ResumeLayout(false);
            this.m_PanelFundDetails.ResumeLayout(false);
            this.m_PanelFundDetailsGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvFundDetailsGridView)).EndInit();
            this.m_TabPageRatio.ResumeLayout(false);
            this.m_PanelRatio.ResumeLayout(false);
            this.m_PanelRatioGridView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_dgvRatioGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_dvgGridViewFundManagerDetail)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion


        /// <summary>
        /// This the constructor for CFrmNAVReportDetails from which creates a instance this form.  
        /// member variables will be initially set by this function.
        /// </summary>
        public CFrmNAVReportDetails()
        {
            // Only the designer layout is built. The data sets stay as the empty field
            // initialisers, and no column or visual settings are read.
            InitializeComponent();
        }

        /// <summary>
        /// Function to get Component Name for UI Lib Password Management
        /// the windows name and Componentname of window should same 
        /// if u want to facilitate password encryption
        /// </summary>
        /// <returns></returns>
        public string GetWindowName()
        {
            // The returned text equals the Name assigned in InitializeComponent, and the
            // four-argument constructor passes that Name to the settings readers.
            return "CFrmNAVReportDetails";
        }

        /// <summary>
        /// This the constructor for CFrmNAVReportDetails from which creates a instance this form.  
        /// member variables will be initially set by this function.
        /// </summary>
        public CFrmNAVReportDetails(DataSet f_DataSetNAVReportDetails)
        {
            // The caller's data set becomes the scheme details source. The portfolio and fund sets
            // stay as empty initialisers, so the Fund Details and Reported Ratios tab handlers
            // find no tables and skip their fills. No settings are read and no grid styling is
            // applied.
            InitializeComponent();
            m_objDataSetNAVDetails   = f_DataSetNAVReportDetails;
        }

        /// <summary>
        /// This the second constructor for CFrmNAVReportDetails from which creates a instance this form.  
        /// member variables will be initially set by this function.
        /// </summary>
        public CFrmNAVReportDetails(string f_strSchemeDetails)
        {
            // Only the scheme string is kept, so Load can still pick the scheme name from it. The
            // other data sets stay as the empty field initialisers.
            InitializeComponent();
            m_strSchemeDetails   = f_strSchemeDetails;
        }

		/// <summary>
		/// This is the constructor that prepares every tab. The settings objects are created and
		/// read before the data is stored and the grids are styled. The order matters:
		/// InitializeComponent must run before the settings readers, the readers must run before
		/// SetVisualSetting, and SetVisualSetting applies what they loaded.
		/// </summary>
		public CFrmNAVReportDetails(System.Data.DataSet f_DataSetNAVReportDetails, System.Data.DataSet f_objDataSetNAVReportPortfolioDetails, System.Data.DataSet f_objDataSetFundDetails,string  f_strSchemeDetails)
		{
			// Each field is set back to its initial value before the layout is built. The caller's
			// data is then stored below, after the settings have been read.
			m_objDataSetNAVDetails    = new DataSet();
			m_objDataViewNAVReport    = new DataView();
			m_strSchemeDetails        = "";
			m_strSchemeName           = "";
			m_objDataSetPortfolioDetails = new DataSet();
			m_nOperationCode          = 0; 
			m_objDataSetFundDetails   = new DataSet();
			InitializeComponent();
			// The column info object must exist before it is passed by ref to ReadWebUISettings.
			// ReturnDefaultColumnProfile later writes its column attributes, so it has to be in
			// place before the Portfolio tab is opened.
			m_objColumnInfo           = new CUIColumnInfo();
			m_objVisualSetting        = new CVisualSettingStructure();
			// this.Name keys both settings reads. It holds "CFrmNAVReportDetails" only after
			// InitializeComponent has run above.
			ReadWebUISettings(this.Name, ref m_objColumnInfo);
			ReadWebVisualSettings(this.Name, ref m_objVisualSetting);
			// The caller's data sets are stored as references. The tab fills read them later, each
			// time a tab is selected.
			m_objDataSetNAVDetails        = f_DataSetNAVReportDetails;
			m_objDataSetPortfolioDetails  = f_objDataSetNAVReportPortfolioDetails;
			m_strSchemeDetails            = f_strSchemeDetails;
		    m_objDataSetFundDetails       = f_objDataSetFundDetails;
			// Grid properties are applied to all five grids, including the fund manager grid,
			// before the visual colours and fonts are set on them.
			SetGridProperties(m_dvgGridViewHoldingsDetail, false);
			SetGridProperties(m_dgvSchemeDetailsGridView,  false);
			SetGridProperties(m_dvgGridViewFundManagerDetail,  false);
            SetGridProperties(m_dgvFundDetailsGridView,  false);
            SetGridProperties(m_dgvRatioGridView,  false);
			// Uses m_objVisualSetting as filled by ReadWebVisualSettings above, so it must stay
			// after that call.
			SetVisualSetting(m_objVisualSetting);
		}

        /// <summary>
        /// This method will get called to load the window.
        /// It reads the scheme name from the scheme details and
        /// shows the scheme details in the grid.
        /// </summary>
        /// <param name="sender">
        /// object encapsulating CFrmNAVReportDetails class
        /// </param>
        /// <param name="e">
        /// which contain the information about the event
        /// </param>

        private void CFrmNAVReportDetails_Load(object sender, System.EventArgs e)
        {

            // The name is cleared first, because selecting tab 0 calls this method again. Without
            // the reset, a name from an earlier run would survive a string that no longer yields
            // one.
            m_strSchemeName = "";

            if (m_strSchemeDetails != "")
            {

                // For example, "101,7,X,Alpha Fund" splits into four fields and index 3 gives
                // "Alpha Fund". "101,7,X" gives only three fields, so the name stays empty.
                m_strArrDetails = m_strSchemeDetails.Split(',');

                if (m_strArrDetails.Length > 3)
                {
                    // A fourth field that is present but empty, as in "101,7,X,", also leaves the
                    // name empty.
                    if (m_strArrDetails[3] != "")
                    {
                        m_strSchemeName = m_strArrDetails[3];
                    }

                }

            }

            // The grid shows Detail and Info pairs as rows, so column headers are hidden.
            m_dgvSchemeDetailsGridView.ColumnHeadersVisible = false;
            // Clearing the source before binding the view again makes the grid rebuild its rows
            // when this runs again from a tab switch.
            m_dgvSchemeDetailsGridView.DataSource           = null; 
            m_dgvSchemeDetailsGridView.DataSource           = m_objDataSetNAVDetails.Tables[0].DefaultView;
            // Unlike the fund and ratio fills, these lookups have no Contains check. Table 0 must
            // therefore carry columns named Detail and Info.
            m_dgvSchemeDetailsGridView.Columns["Detail"].Width = 170;
            m_dgvSchemeDetailsGridView.Columns["Info"].Width = 280;
        }

         /// <summary>
        /// This method will get called to when key down event is happend.
        /// </summary>
        /// <param name="sender">
        /// object containing the information about the key.
        /// </param>
        /// <param name="e">
        ///  encapsulation of a keystroke.
        /// </param>
        /// 
        private void CFrmNAVReportDetails_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Check whether user has pressed the ESC key or not.

            if(e.KeyCode == Keys.Escape)
            {
                // Close the window.
                this.Close();
            }
        }

        # region For  Fund Details Design

        /// <summary>
        /// This method is called for Fund Details Grid View .
        /// </summary>

        private  void FillFundDetailGridView()
        {
            // Headers are hidden and the old binding is dropped first. An empty table therefore
            // leaves a blank grid rather than stale rows.
            m_dgvFundDetailsGridView.ColumnHeadersVisible = false;
            m_dgvFundDetailsGridView.DataSource             = null; 

            // The tab switch handler calls this only when the fund set has at least one table, so
            // table 0 exists here. A table with no rows shows a message box each time the tab is
            // selected and leaves the grid unbound.
            if (m_objDataSetFundDetails.Tables[ 0 ].Rows.Count < 1)
            {
                CTopMostMessageBox.Show("No Details Available For This Records.","NAV Report",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);  
            }
            else
            {
                // The table is bound directly, not through its DefaultView as on the scheme tab.
                m_dgvFundDetailsGridView.DataSource  = m_objDataSetFundDetails.Tables[ 0 ];
            }

            // When nothing was bound, or the table uses other column names, the grid has no Detail
            // column and the widths are skipped. The check tests only Detail before setting Info
            // as well.
            if (m_dgvFundDetailsGridView.Columns.Contains("Detail") )
            {
                m_dgvFundDetailsGridView.Columns["Detail"].Width = 170;
                m_dgvFundDetailsGridView.Columns["Info"].Width = 280;
            }

        }
        # endregion

         /// <summary>
        /// This method is called for Ratio Details Grid View .
        /// </summary>

        private  void FillRatioGridView()
        {
            // The grid is cleared the same way as in the fund fill before the ratios table is
            // bound.
            m_dgvRatioGridView.ColumnHeadersVisible = false;
            m_dgvRatioGridView.DataSource             = null; 

            // Binds only when the fund set has exactly two tables, reading table 1 as the ratios.
            if ( m_objDataSetFundDetails.Tables.Count == 2)
            {
                if (m_objDataSetFundDetails.Tables[ 1 ].Rows.Count < 1)
                {
                    CTopMostMessageBox.Show("No Details Available For This Records.","NAV Report",MessageBoxButtons.OK,MessageBoxIcon.Exclamation);  
                }
                else
                {
                    m_dgvRatioGridView.DataSource  = m_objDataSetFundDetails.Tables[ 1 ];
                }
            }

            // Widths are set only when the bound table has a Detail column. An unbound grid skips
            // them.
            if (m_dgvRatioGridView.Columns.Contains("Detail"))
            {
                m_dgvRatioGridView.Columns["Detail"].Width = 170;
                m_dgvRatioGridView.Columns["Info"].Width = 280;
            }

        }

        /// <summary>
        /// This method is called for Holdings Details Grid View .
        /// </summary>

       private void FillTopHoldingsGridView()
        {       
            // Any exception from the profile rebuild or the binding is swallowed. The grid is left
            // in whatever state the failure reached.
            try
            {
                // The fixed six-column default overwrites the column profile every time this tab
                // is filled. The grid's columns are then rebuilt from it, so the default must be
                // written before UpdateColumnProfileInGridView runs.
                ReturnDefaultColumnProfile();
                UpdateColumnProfileInGridView();

                // A null data set skips only the date block. The table access below then throws
                // into the empty catch, leaving the holdings grid unbound.
                if(m_objDataSetPortfolioDetails != null)
                {
                    if(m_objDataSetPortfolioDetails.Tables.Count > 3)
                    {
                        // The date is taken only from row 0 of table 3, and only when that table
                        // has rows and a column named nMaxListDate.
                        if (m_objDataSetPortfolioDetails.Tables[3].Rows.Count > 0)
                        {
                            if (m_objDataSetPortfolioDetails.Tables[3].Columns.Contains("nMaxListDate"))
                            {
								// nMaxListDate is read as a string and parsed with the current
								// culture, then shown as dd-MMM-yyyy; a value that does not parse
								// leaves the label with its earlier text.
								DateTime dtMaxListDate;
								if (DateTime.TryParse(
									Convert.ToString(m_objDataSetPortfolioDetails.Tables[3].Rows[0]["nMaxListDate"]), out dtMaxListDate))
								{
									m_LabelLatestDate.Text = dtMaxListDate.ToString("dd-MMM-yyyy");
								}
                            }
						}
                    }
                }
            
                // Table 1 is bound to the columns built above. Because auto-generation is off,
                // only table columns whose names match a profile column name show data.
                if(m_objDataSetPortfolioDetails.Tables.Count > 1)
                {
                    m_dvgGridViewHoldingsDetail.DataSource         = m_objDataSetPortfolioDetails.Tables[ 1 ];
                }
            }
            catch(Exception)
            {
            }
        }

        /// <summary>
        /// This method will update the columns contained in the data grid 
        /// with the column properties maintained in the member variable
        /// m_objColumnInfo.
        /// </summary>
        private void UpdateColumnProfileInGridView()
        {
            // Columns are rebuilt from m_objColumnInfo. Each name and display name is decoded from
            // ASCII bytes. The name doubles as the DataPropertyName, so it must match a column of
            // the bound table, for example "sHoldingName".
            int nIndex;

            // To Clear existing columns if customized.
            m_dvgGridViewHoldingsDetail.Columns.Clear();
            // With auto-generation off, binding table 1 does not append its other columns after
            // the profile columns.
            m_dvgGridViewHoldingsDetail.AutoGenerateColumns = false;

            // The loop runs m_nNoOfSelectedColumns times. After ReturnDefaultColumnProfile that is
            // 6, giving Holdings, Instrument, %NetAsset, Value(Crs), Rating and Industry in that
            // order.
            for(nIndex = 0; nIndex < m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns; nIndex++)
            {
                // Create valid column names.
                m_dvgGridViewHoldingsDetail.Columns.Add( System.Text.Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[nIndex].m_btName),
                                                         System.Text.Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[nIndex].m_btDisplayName));

                // Assign data field name for each columns
                m_dvgGridViewHoldingsDetail.Columns[System.Text.Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DataPropertyName = 
                                System.Text.Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[nIndex].m_btName);

                // Assign width for each columns
                m_dvgGridViewHoldingsDetail.Columns[System.Text.Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].Width = 
                                    m_objColumnInfo.m_objColumnAttr[nIndex].m_nWidth;

                // Assign Format for each columns
                m_dvgGridViewHoldingsDetail.Columns[System.Text.Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].DefaultCellStyle.Alignment = 
                                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment;
                // The header alignment is set to the cell alignment, so the right-aligned numeric
                // columns have right-aligned headers.
                m_dvgGridViewHoldingsDetail.Columns[System.Text.Encoding.ASCII.GetString(m_objColumnInfo.m_objColumnAttr[nIndex].m_btName)].HeaderCell.Style.Alignment = 
                                    m_objColumnInfo.m_objColumnAttr[nIndex].m_Alignment;
                // Indexing by nIndex reaches the column just added, because the collection was
                // cleared and is filled in loop order. Sorting is turned off on each column.
                m_dvgGridViewHoldingsDetail.Columns[nIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

         /// <summary>
        /// This method will get called to when select the Tab index.
        /// </summary>
        /// <param name="sender">
        /// object encapsulating the tab control.
        /// </param>
        /// <param name="e">
        /// which contain the information about the event
        /// </param>
        /// 
        private void m_TabControlNAVReportDetails_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Each selection refills its tab from the stored data sets. Reselecting a tab with an
            // empty table therefore shows its message box again.
            switch (m_TabControlNAVReportDetails.SelectedIndex)
			{
			case 0:
				// Load ignores its arguments, so null is passed for both. This rebinds the scheme
				// grid and recomputes the scheme name.
				CFrmNAVReportDetails_Load(null,null);
                break;
                    
            case 1:
                    // No guard is needed here, because FillTopHoldingsGridView checks table counts
                    // itself and swallows any failure.
                    FillTopHoldingsGridView();
                    break;
            
            case 2:
                    // The fund details tab is gated on the fund details data set having a table,
                    // since FillFundDetailGridView reads table 0 of the fund details data set.
                    if(m_objDataSetFundDetails.Tables.Count > 0)
                        FillFundDetailGridView();
                    break;

            case 3:
                    // The ratio tab is gated on the fund details data set, whose table 1
                    // FillRatioGridView reads.
                    if( m_objDataSetFundDetails.Tables.Count >= 2)
                        FillRatioGridView();
                    break;
            }


        }

         /// <summary>
        /// This method will get call to  return the Default column profile 
        /// </summary>
        private void ReturnDefaultColumnProfile()
        {
            // If m_objColumnAttr holds fewer than six entries, the index error is swallowed.
            // m_nNoOfSelectedColumns then keeps its previous value while the earlier slots are
            // already overwritten.
            try
            {
                // nIndex is both the slot in m_objColumnAttr and the display position. Each block
                // records that position in m_objColumnPos and then moves on to the next slot.
                int nIndex = 0;

                m_objColumnInfo.m_objColumnAttr[ nIndex].m_btName                = System.Text.Encoding.ASCII.GetBytes("sHoldingName");
                m_objColumnInfo.m_objColumnAttr[ nIndex ].m_nColoumnId           = 1506;
                m_objColumnInfo.m_objColumnAttr[ nIndex ].m_btDisplayName        = System.Text.Encoding.ASCII.GetBytes("Holdings");
                m_objColumnInfo.m_objColumnAttr[ nIndex ].m_Alignment            = DataGridViewContentAlignment.MiddleLeft;
                m_objColumnInfo.m_objColumnPos.TERMINAL_MUTUAL_FUND_HOLDING_NAME = nIndex;
                m_objColumnInfo.m_objColumnAttr[ nIndex ].m_nWidth               = 180;
                nIndex++;

                m_objColumnInfo.m_objColumnAttr[ nIndex ].m_btName               = System.Text.Encoding.ASCII.GetBytes("sInstrumentName");
                m_objColumnInfo.m_objColumnAttr[ nIndex ].m_nColoumnId           = 1507;
                m_objColumnInfo.m_objColumnAttr[ nIndex ].m_btDisplayName        = System.Text.Encoding.ASCII.GetBytes("Instrument");
                m_objColumnInfo.m_objColumnAttr[ nIndex ].m_Alignment            = DataGridViewContentAlignment.MiddleLeft;
                m_objColumnInfo.m_objColumnPos.TERMINAL_MUTUAL_FUND_INSTRUMENT_NAME = nIndex;
                m_objColumnInfo.m_objColumnAttr[ nIndex ].m_nWidth               = 140;
                nIndex++;

                m_objColumnInfo.m_objColumnAttr[ nIndex ].m_btName                = System.Text.Encoding.ASCII.GetBytes("nNetAssetPercent");
                m_objColumnInfo.m_objColumnAttr[ nIndex ].m_nColoumnId            = 1508;
                m_objColumnInfo.m_objColumnAttr[ nIndex ].m_btDisplayName         = System.Text.Encoding.ASCII.GetBytes("%NetAsset");
                m_objColumnInfo.m_objColumnAttr[ nIndex ].m_Alignment             = DataGridViewContentAlignment.MiddleRight;
                m_objColumnInfo.m_objColumnPos.TERMINAL_MUTUAL_FUND_NET_ASSET_PERCENT = nIndex;
                m_objColumnInfo.m_objColumnAttr[ nIndex ].m_nWidth                = 110;
                nIndex++;

                m_objColumnInfo.m_objColumnAttr[ nIndex ].m_btName                = System.Text.Encoding.ASCII.GetBytes("nPortfolioValue");
                m_objColumnInfo.m_objColumnAttr[ nIndex ].m_nColoumnId            = 1985;
                m_objColumnInfo.m_objColumnAttr[ nIndex ].m_btDisplayName         = System.Text.Encoding.ASCII.GetBytes("Value(Crs)");
                m_objColumnInfo.m_objColumnAttr[ nIndex ].m_Alignment             = DataGridViewContentAlignment.MiddleRight;
                m_objColumnInfo.m_objColumnPos.TERMINAL_MUTUAL_FUND_PORTFOLIO_VALUE = nIndex;
                m_objColumnInfo.m_objColumnAttr[ nIndex ].m_nWidth                = 110;
                nIndex++;

                m_objColumnInfo.m_objColumnAttr[ nIndex ].m_btName                = System.Text.Encoding.ASCII.GetBytes("Rating");
                m_objColumnInfo.m_objColumnAttr[ nIndex ].m_nColoumnId            = 1414;
                m_objColumnInfo.m_objColumnAttr[ nIndex ].m_btDisplayName         = System.Text.Encoding.ASCII.GetBytes("Rating");
                m_objColumnInfo.m_objColumnAttr[ nIndex ].m_Alignment             = DataGridViewContentAlignment.MiddleLeft;
                m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_SRATINGCODE        = nIndex;
                m_objColumnInfo.m_objColumnAttr[ nIndex ].m_nWidth                = 80;
                nIndex++;

                m_objColumnInfo.m_objColumnAttr[ nIndex ].m_btName                = System.Text.Encoding.ASCII.GetBytes("Industry");
                m_objColumnInfo.m_objColumnAttr[ nIndex ].m_nColoumnId            = 1989;
                m_objColumnInfo.m_objColumnAttr[ nIndex ].m_btDisplayName         = System.Text.Encoding.ASCII.GetBytes("Industry");
                m_objColumnInfo.m_objColumnAttr[ nIndex ].m_Alignment             = DataGridViewContentAlignment.MiddleLeft;
                m_objColumnInfo.m_objColumnPos.TERMINAL_COLUMN_INDUSTRY           = nIndex;
                m_objColumnInfo.m_objColumnAttr[ nIndex ].m_nWidth                = 200;
                nIndex++;

                // After the six blocks nIndex is 6. That count bounds the column loop in
                // UpdateColumnProfileInGridView.
                m_objColumnInfo.ColumnProperites.m_nNoOfSelectedColumns = nIndex;
            }
            catch(Exception)
            {
            }
        }

        # region Visual Setting
        /// <summary>
        /// This method is called before loading this form.  This
        /// method will set the background color and text color of the
        /// grid controls according to the visual settings in the parameter.
        /// </summary>
        /// <param name="f_objVisualSettings">
        /// This argument contains the visual setting information.
        /// </param>
        private void SetVisualSetting(CVisualSettingStructure f_objVisualSettings)
        {
            // Even rows use the even colour and alternating rows use the odd colour.
            // BackgroundColor below also takes the even colour, so the area beneath the last row
            // matches the even rows.
            m_dvgGridViewHoldingsDetail.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dvgGridViewHoldingsDetail.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dvgGridViewHoldingsDetail.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dvgGridViewHoldingsDetail.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dvgGridViewHoldingsDetail.GridColor = f_objVisualSettings.m_stGridColor;
            m_dvgGridViewHoldingsDetail.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dvgGridViewHoldingsDetail.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

            // Each grid receives its own Font object built from the same name, size and style.
            Font GridFont = new Font(f_objVisualSettings.m_strFontName,
                                             f_objVisualSettings.m_nFontSize,
                                             f_objVisualSettings.m_nFontStyle);

            m_dvgGridViewHoldingsDetail.Font = GridFont;

            // The scheme grid gets the same row colours, grid line colour, border style and font
            // as the holdings grid.
            m_dgvSchemeDetailsGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvSchemeDetailsGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvSchemeDetailsGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvSchemeDetailsGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvSchemeDetailsGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvSchemeDetailsGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvSchemeDetailsGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

            GridFont = new Font(f_objVisualSettings.m_strFontName,
                                             f_objVisualSettings.m_nFontSize,
                                             f_objVisualSettings.m_nFontStyle);

            m_dgvSchemeDetailsGridView.Font = GridFont;


            m_dvgGridViewFundManagerDetail.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dvgGridViewFundManagerDetail.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dvgGridViewFundManagerDetail.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dvgGridViewFundManagerDetail.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dvgGridViewFundManagerDetail.GridColor = f_objVisualSettings.m_stGridColor;
            m_dvgGridViewFundManagerDetail.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dvgGridViewFundManagerDetail.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

            GridFont = new Font(f_objVisualSettings.m_strFontName,
                                             f_objVisualSettings.m_nFontSize,
                                             f_objVisualSettings.m_nFontStyle);

            m_dvgGridViewFundManagerDetail.Font = GridFont;

            // The fund grid shares the visual settings with the others, so all tabs show the same
            // colours and font.
            m_dgvFundDetailsGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvFundDetailsGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvFundDetailsGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvFundDetailsGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvFundDetailsGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvFundDetailsGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvFundDetailsGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

            GridFont = new Font(f_objVisualSettings.m_strFontName,
                                             f_objVisualSettings.m_nFontSize,
                                             f_objVisualSettings.m_nFontStyle);

            m_dgvFundDetailsGridView.Font = GridFont;

            m_dgvRatioGridView.RowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvRatioGridView.AlternatingRowsDefaultCellStyle.BackColor = f_objVisualSettings.m_stColorOddColor;
            m_dgvRatioGridView.RowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvRatioGridView.AlternatingRowsDefaultCellStyle.ForeColor = f_objVisualSettings.m_stColorForeColor;
            m_dgvRatioGridView.GridColor = f_objVisualSettings.m_stGridColor;
            m_dgvRatioGridView.BackgroundColor = f_objVisualSettings.m_stColorEvenColor;
            m_dgvRatioGridView.CellBorderStyle = f_objVisualSettings.m_DataGridViewCellBorderStyleGridLines;

            GridFont = new Font(f_objVisualSettings.m_strFontName,
                                             f_objVisualSettings.m_nFontSize,
                                             f_objVisualSettings.m_nFontStyle);

            m_dgvRatioGridView.Font = GridFont;

            // Color.Empty means no header colour was configured. In that case the header back
            // colour is left at the grid default.
            if (f_objVisualSettings.m_objColumnBackColor.IsEmpty == false)
            {
                m_dgvSchemeDetailsGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dvgGridViewHoldingsDetail.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dvgGridViewFundManagerDetail.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvFundDetailsGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
                m_dgvRatioGridView.ColumnHeadersDefaultCellStyle.BackColor = f_objVisualSettings.m_objColumnBackColor;
            }

            // The header fore colour is applied the same way, only when it is not Color.Empty.
            if (f_objVisualSettings.m_objColumnForeColor.IsEmpty == false)
            {
                m_dgvSchemeDetailsGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                m_dvgGridViewHoldingsDetail.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                m_dvgGridViewFundManagerDetail.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                m_dgvFundDetailsGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
                m_dgvRatioGridView.ColumnHeadersDefaultCellStyle.ForeColor = f_objVisualSettings.m_objColumnForeColor;
            }

        }

        # endregion
        #region Context Menu Code

         /// <summary>
        /// Enables or disables the Export Excel menu item according to
        /// the user privileges and the rows in the selected grid.
        /// </summary>
        /// <param name="sender">
        /// object encapsulating the context menu
        /// </param>
        /// <param name="e">
        /// which contain the information about the event
        /// </param>

        private void m_ContextMenuStripTopHoldings_Opening(object sender, CancelEventArgs e)
        {

            // Export is enabled only when the selected tab's grid has rows and
            // CUIFunctions.ExportToExcel is true. Tabs 0 and 1 also require
            // IsUserPrivilegesAllowed(19, 21) to return non-zero, while tabs 2 and 3 skip that
            // check.
            switch( m_TabControlNAVReportDetails.SelectedIndex)
            {     
                case 0:
                    if ( CUIFunctions.IsUserPrivilegesAllowed(19, 21) == 0)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                    else
                    {
                        // A grid with no rows disables export even when the privilege check
                        // passes.
                        if (m_dgvSchemeDetailsGridView.RowCount == 0)
                        {
                            m_ToolStripMenuItemExportExcel.Enabled = false;
                        }
                        else
                        {
                            if (CUIFunctions.ExportToExcel)
                            {
                                m_ToolStripMenuItemExportExcel.Enabled = true;
                            }
                            else
                            {
                                m_ToolStripMenuItemExportExcel.Enabled = false;
                            }

                        }
                    }
                    break;
            
                case 1:
                    if ( CUIFunctions.IsUserPrivilegesAllowed(19, 21) == 0)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                    else
                    {
                    if (m_dvgGridViewHoldingsDetail.RowCount == 0)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                    else
                    {
                        if (CUIFunctions.ExportToExcel)
                        {
                            m_ToolStripMenuItemExportExcel.Enabled = true;
                        }
                        else
                        {
                            m_ToolStripMenuItemExportExcel.Enabled = false;
                        }

                        }
                    }
                    break;

                case 2:
                    // The fund tab decides from row count and the export flag alone.
                    if (m_dgvFundDetailsGridView.RowCount == 0)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                    else
                    {
                        if (CUIFunctions.ExportToExcel)
                        {
                            m_ToolStripMenuItemExportExcel.Enabled = true;
                        }
                        else
                        {
                            m_ToolStripMenuItemExportExcel.Enabled = false;
                        }

                    }
                    break;

                case 3:
                    // The ratio tab follows the same rule as the fund tab.
                    if (m_dgvRatioGridView.RowCount == 0)
                    {
                        m_ToolStripMenuItemExportExcel.Enabled = false;
                    }
                    else
                    {
                        if (CUIFunctions.ExportToExcel)
                        {
                            m_ToolStripMenuItemExportExcel.Enabled = true;
                        }
                        else
                        {
                            m_ToolStripMenuItemExportExcel.Enabled = false;
                        }

                    }
                    break;

            }

            // The form's current size is copied into the base field m_objWindowTitleSize each time
            // the menu opens.
            m_objWindowTitleSize               = this.Size;

        }

        /// <summary>
        /// This is the code which gets called when user clicks
        /// Excel menu item in the context menu.  This method will 
        /// export the grid of the selected tab to Excel.
        /// </summary>
        /// <param name="sender">
        /// object encapsulating the menu item
        /// </param>
        /// <param name="e">
        /// which contain the information about the event
        /// </param>

        private void m_ToolStripMenuItemExcel_Click(object sender, System.EventArgs e)
        {
            string strClientInfo = "";
            string strFilePath   = "";

            // The selected tab picks the grid and the breadcrumb passed to SetExcelDataForProcess.
            // Only the Scheme Details title omits the scheme name.
            switch( m_TabControlNAVReportDetails.SelectedIndex)
            { 
                case 0:
                    strFilePath = "MutualFund >> NAV Report Details >> Scheme Details";

                    SetExcelDataForProcess(m_dgvSchemeDetailsGridView, "Mutual Fund", strFilePath);
                    break;
            
                case 1:
                    // For a scheme named "Alpha Fund", this gives "... Top Holdings >> Alpha Fund
                    // >> As On :" followed by the label text. That text is empty if no list date
                    // was parsed.
                    strFilePath = "MutualFund >> NAV Report Details >> Portfolio >> Top Holdings >> " + m_strSchemeName + " >> As On :" + m_LabelLatestDate.Text;

                    SetExcelDataForProcess(m_dvgGridViewHoldingsDetail, "Mutual Fund", strFilePath);
                    break;

				case 2:
					// For "Alpha Fund", the title is "MutualFund >> NAV Report Details >>  Fund
					// Details >> Alpha Fund".
					strFilePath = "MutualFund >> NAV Report Details >>  Fund Details >> " + m_strSchemeName;

					SetExcelDataForProcess(m_dgvFundDetailsGridView, "Mutual Fund", strFilePath);
					break;

				case 3:
					strFilePath = "MutualFund >> NAV Report Details >> Reported Ratios >> " + m_strSchemeName;

					SetExcelDataForProcess(m_dgvRatioGridView, "Mutual Fund", strFilePath);
					break;
				}
        }


        /// <summary>
        /// This is the code which gets called when user clicks
        /// Print menu item in the context menu.  This method will 
        /// print the grid of the selected tab.
        /// </summary>
        /// <param name="sender">
        /// object encapsulating the menu item
        /// </param>
        /// <param name="e">
        /// which contain the information about the event
        /// </param>
        private void m_ToolStripMenuItemPrint_Click(object sender, System.EventArgs e)
        {
            string strClientInfo = "";
            string strFilePath   = "";

            // In each case the form's Tag becomes the report heading. SetPrinterParameters
            // receives the grid, that heading and the breadcrumb, and Print runs after it, so the
            // parameters are set before printing.
            switch( m_TabControlNAVReportDetails.SelectedIndex)
            { 
                case 0:
                    Tag = "NAV Report Details";

                    strFilePath = "MutualFund >> NAV Report Details >> Scheme Details";

                    SetPrinterParameters ( m_dgvSchemeDetailsGridView, Tag.ToString(), strFilePath);

                    Print();
                    break;

                case 1:
                    Tag = "NAV Report Details";

                    // The title ends with the scheme name and the "As On" label text, the same
                    // values used by export.
                    strFilePath = "MutualFund >> NAV Report Details >>Portfolio >>Top Holdings >> " + m_strSchemeName + " >> As On :" + m_LabelLatestDate.Text;

                    SetPrinterParameters ( m_dvgGridViewHoldingsDetail, Tag.ToString(), strFilePath);

                    Print();
                    break;

				case 2:
					Tag = "NAV Report Details";

					// The three trailing newlines add blank lines after the title, and only the
					// fund and ratio tabs append them.
					strFilePath = "MutualFund >> NAV Report Details >> Fund Details>>" + m_strSchemeName + "\n\n\n";

					SetPrinterParameters(m_dgvFundDetailsGridView, Tag.ToString(), strFilePath);

					Print();

					break;

				case 3:
					Tag = "NAV Report Details";

					strFilePath = "MutualFund >> NAV Report Details >> Reported Ratios >>" + m_strSchemeName + "\n\n\n";

					SetPrinterParameters(m_dgvRatioGridView, Tag.ToString(), strFilePath);

					Print();
					break;


				}

        }

       /// <summary>
        /// This is the code which gets called when user clicks
        /// Print Preview menu item in the context menu.  
        /// </summary>
        /// <param name="sender">
        /// object encapsulating the menu item
        /// </param>
        /// <param name="e">
        /// which contain the information about the event
        /// </param>
        /// 
        private void m_ToolStripMenuItemPrintPreview_Click(object sender, System.EventArgs e)
        {
            string strClientInfo = "";
            string strFilePath   = "";

            // Uses the same grid and heading choice as Print, but calls PrintPreview once
            // SetPrinterParameters has run.
            switch( m_TabControlNAVReportDetails.SelectedIndex)
            { 
                case 0:

                    Tag = "NAV Report Details";
                    strFilePath = "MutualFund >> NAV Report Details >> Scheme Details";
                    // Tabs 0 and 1 repaint the form before the printer parameters are set. Tabs 2
                    // and 3 skip the repaint.
                    this.Refresh();
                    SetPrinterParameters ( m_dgvSchemeDetailsGridView,Tag.ToString(), strFilePath);

                    PrintPreview();
                    break;

                case 1:
                    Tag = "NAV Report Details";                  
                    // The embedded "\n" splits this title over lines. For "Alpha Fund" the second
                    // line is ">>Alpha Fund" and the third starts with ">> As On :".
                    strFilePath = "MutualFund >> NAV Report Details >>Portfolio >>Top Holdings \n>>" + m_strSchemeName + "\n>> As On :" + m_LabelLatestDate.Text;
                    this.Refresh();
                    SetPrinterParameters ( m_dvgGridViewHoldingsDetail, Tag.ToString(), strFilePath);

                    PrintPreview();
                    break;

				case 2:
					Tag = "NAV Report Details";

					strFilePath = "MutualFund >> NAV Report Details >> Fund Details>>" + m_strSchemeName + "\n\n\n";
					SetPrinterParameters(m_dgvFundDetailsGridView, Tag.ToString(), strFilePath);

					PrintPreview();
					break;

				case 3:
					Tag = "NAV Report Details";

					// Matches the print title for the ratio tab, including the three trailing
					// newlines.
					strFilePath = "MutualFund >> NAV Report Details >> Reported Ratios >>" + m_strSchemeName + "\n\n\n";
					SetPrinterParameters(m_dgvRatioGridView, Tag.ToString(), strFilePath);

					PrintPreview();
					break;
				}

        }
        # endregion
    }
}
