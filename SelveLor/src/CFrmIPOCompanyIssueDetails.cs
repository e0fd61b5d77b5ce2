/*
 * Builds the read-only IPO issue screen from label tables, rich text boxes and a promoters grid,
 * and wires the Export Excel menu and Load handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TickerPlant_BSE;
using TickerPlant_Common;
using TickerPlant_UI;
using Excel = Microsoft.Office.Interop.Excel;
using FennoRel;

namespace SelveLor
{
    public partial class CFrmIPOCompanyIssueDetails : frmUIBase
    {
        /// <summary>
        /// Every container is suspended before its children are configured and resumed at the end,
        /// so layout runs once rather than per property.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle alternatingRowsStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle columnHeadersStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle defaultCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle rowsDefaultStyle = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CFrmIPOCompanyIssueDetails));
            this.m_GrpBoxMain = new GroupBox();
            this.m_PanelIndustryIssueDetails = new Panel();
            this.m_TableLayoutPanelCompanyInfo = new TableLayoutPanel();
            this.m_LabelIndustry = new CTickerPlantLabel();
            this.m_LabelOfferIssuePrice = new CTickerPlantLabel();
            this.m_LabelNoofShares = new CTickerPlantLabel();
            this.m_LabelIssueSize = new CTickerPlantLabel();
            this.m_LabelIssueOpen = new CTickerPlantLabel();
            this.m_LabelIssueClose = new CTickerPlantLabel();
            this.m_LabelListing = new CTickerPlantLabel();
            this.m_LabelIndustryVal = new CTickerPlantLabel();
            this.m_LabelOfferIssuePriceVal = new CTickerPlantLabel();
            this.m_LabelNoofSharesVal = new CTickerPlantLabel();
            this.m_LabelIssueSizeVal = new CTickerPlantLabel();
            this.m_LabelIssueOpenVal = new CTickerPlantLabel();
            this.m_LabelIssueCloseVal = new CTickerPlantLabel();
            this.m_LabelListingVal = new CTickerPlantLabel();
            this.m_RichTextBoxCompnyInfo = new RichTextBox();
            this.m_GrpBoxRegisteredOffice = new GroupBox();
            this.m_LabelRegisteredOfficeVal = new CTickerPlantLabel();
            this.m_GrpBoxIssueApplicationDetails = new GroupBox();
            this.m_TableLayoutPanelIssueAppDetails = new TableLayoutPanel();
            this.m_LabelApplnMoneyOnAllotmentVal = new CTickerPlantLabel();
            this.m_LabelApplnMoneyOnAllotment = new CTickerPlantLabel();
            this.m_LabelApplnMultiplesVal = new CTickerPlantLabel();
            this.m_LabelApplnMultiples = new CTickerPlantLabel();
            this.m_LabelApplnMoneyVal = new CTickerPlantLabel();
            this.m_LabelApplnMoney = new CTickerPlantLabel();
            this.m_LabelApplnMinimumVal = new CTickerPlantLabel();
            this.m_LabelApplnMinimum = new CTickerPlantLabel();
            this.m_LabelFaceValueVal = new CTickerPlantLabel();
            this.m_LabelFaceValue = new CTickerPlantLabel();
            this.m_GrpBoxIssueSizeDetails = new GroupBox();
            this.m_TableLayoutPanelIssueSizeDetails = new TableLayoutPanel();
            this.m_LabelPromotorsContributionVal = new CTickerPlantLabel();
            this.m_LabelPromotorsContribution = new CTickerPlantLabel();
            this.m_LabelPercentageOfCapitalVal = new CTickerPlantLabel();
            this.m_LabelPercentageOfCapital = new CTickerPlantLabel();
            this.m_LabelPostIssueCapitalVal = new CTickerPlantLabel();
            this.m_LabelPostIssueCapital = new CTickerPlantLabel();
            this.m_LabelPreIssueCapitalVal = new CTickerPlantLabel();
            this.m_LabelPreIssueCapital = new CTickerPlantLabel();
            this.m_LabelProjectCostVal = new CTickerPlantLabel();
            this.m_LabelProjectCost = new CTickerPlantLabel();
            this.m_GrpBoxPrometers = new GroupBox();
            this.m_DataGridViewPromoters = new DataGridView();
            this.m_LabelPrometersTitleName = new CTickerPlantLabel();
            this.m_LabelPrometersKeyName = new CTickerPlantLabel();
            this.m_GrpBoxIssueAllocDetails = new GroupBox();
            this.m_TblLayoutPanelIssueAppDet2 = new TableLayoutPanel();
            this.m_LabelOfferedSaleVal = new CTickerPlantLabel();
            this.m_LabelOfferedSale = new CTickerPlantLabel();
            this.m_LabelGreenShoeVal = new CTickerPlantLabel();
            this.m_LabelGreenShoe = new CTickerPlantLabel();
            this.m_LabelEmpReservationVal = new CTickerPlantLabel();
            this.m_LabelEmpReservation = new CTickerPlantLabel();
            this.m_TblLayoutPanelIssueAppDet1 = new TableLayoutPanel();
            this.m_LabelSharesAlloToRetailersVal = new CTickerPlantLabel();
            this.m_LabelSharesAlloToRetailers = new CTickerPlantLabel();
            this.m_LabelSharesAlloToNIBVal = new CTickerPlantLabel();
            this.m_LabelSharesAlloToNIB = new CTickerPlantLabel();
            this.m_LabelSharesAlloToQIBVal = new CTickerPlantLabel();
            this.m_LabelSharesAlloToQIB = new CTickerPlantLabel();
            this.m_GrpBoxComplianceOfficerDetails = new GroupBox();
            this.m_LabelComplianceOfficerDetails = new CTickerPlantLabel();
            this.m_PanelBalanceSheet = new Panel();
            this.m_TblLayoutPanelBalanceSheet = new TableLayoutPanel();
            this.m_LabelTotalAssests = new CTickerPlantLabel();
            this.m_LabelTotalAssestsVal = new CTickerPlantLabel();
            this.m_LabelInvestementsVal = new CTickerPlantLabel();
            this.m_LabelInvestements = new CTickerPlantLabel();
            this.m_LabelNetFixedAssetsVal = new CTickerPlantLabel();
            this.m_LabelNetFixedAssets = new CTickerPlantLabel();
            this.m_LabelNetWorthVal = new CTickerPlantLabel();
            this.m_LabelNetWorth = new CTickerPlantLabel();
            this.m_LableShareCapitalVal = new CTickerPlantLabel();
            this.m_LableShareCapital = new CTickerPlantLabel();
            this.m_LabelBalanceDate = new CTickerPlantLabel();
            this.m_LabelBalanceSheet = new CTickerPlantLabel();
            this.m_LabelNetCurrentAssestsVal = new CTickerPlantLabel();
            this.m_LabelNetCurrentAssests = new CTickerPlantLabel();
            this.m_TblLayoutPanelIncomeStatment = new TableLayoutPanel();
            this.m_LabelNetProfit = new CTickerPlantLabel();
            this.m_LabelNetProfitVal = new CTickerPlantLabel();
            this.m_LabelDepreciatonVal = new CTickerPlantLabel();
            this.m_LabelDepreciaton = new CTickerPlantLabel();
            this.m_LabelGrossProfitVal = new CTickerPlantLabel();
            this.m_LabelGrossProfit = new CTickerPlantLabel();
            this.m_LabelOperatingProfitVal = new CTickerPlantLabel();
            this.m_LabelOperatingProfit = new CTickerPlantLabel();
            this.m_LabelNetSalesVal = new CTickerPlantLabel();
            this.m_LabelNetSales = new CTickerPlantLabel();
            this.m_LabelIncomeDate = new CTickerPlantLabel();
            this.m_LabelIncomeStatment = new CTickerPlantLabel();
            this.m_LabelTaxVal = new CTickerPlantLabel();
            this.m_LabelTax = new CTickerPlantLabel();
            this.m_GrpBoxRegistrarInfo = new GroupBox();
            this.m_LabelRegistrarInfoVal = new CTickerPlantLabel();
            this.m_GrpBoxObjectiveOfIssue = new GroupBox();
            this.m_RichTextBoxObjectiveOfIssue = new RichTextBox();
            this.m_GrpBoxBookRunningeLeadMngers = new GroupBox();
            this.m_RichTextBoxBookManagers = new RichTextBox();
            this.m_LabelIssueDetail = new CTickerPlantLabel();
            this.m_ContextMenuStrip = new ContextMenuStrip(this.components);
            this.m_ToolStripMenuItemExportExcel = new ToolStripMenuItem();
            this.m_GrpBoxMain.SuspendLayout();
            this.m_PanelIndustryIssueDetails.SuspendLayout();
            this.m_TableLayoutPanelCompanyInfo.SuspendLayout();
            this.m_GrpBoxRegisteredOffice.SuspendLayout();
            this.m_GrpBoxIssueApplicationDetails.SuspendLayout();
            this.m_TableLayoutPanelIssueAppDetails.SuspendLayout();
            this.m_GrpBoxIssueSizeDetails.SuspendLayout();
            this.m_TableLayoutPanelIssueSizeDetails.SuspendLayout();
            this.m_GrpBoxPrometers.SuspendLayout();
            ((ISupportInitialize)(this.m_DataGridViewPromoters)).BeginInit();
            this.m_GrpBoxIssueAllocDetails.SuspendLayout();
            this.m_TblLayoutPanelIssueAppDet2.SuspendLayout();
            this.m_TblLayoutPanelIssueAppDet1.SuspendLayout();
            this.m_GrpBoxComplianceOfficerDetails.SuspendLayout();
            this.m_PanelBalanceSheet.SuspendLayout();
            this.m_TblLayoutPanelBalanceSheet.SuspendLayout();
            this.m_TblLayoutPanelIncomeStatment.SuspendLayout();
            this.m_GrpBoxRegistrarInfo.SuspendLayout();
            this.m_GrpBoxObjectiveOfIssue.SuspendLayout();
            this.m_GrpBoxBookRunningeLeadMngers.SuspendLayout();
            this.m_ContextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_GrpBoxMain
            // 
            this.m_GrpBoxMain.AutoSize = true;
            this.m_GrpBoxMain.BackColor = Color.White;
            this.m_GrpBoxMain.Controls.Add(this.m_PanelIndustryIssueDetails);
            this.m_GrpBoxMain.Controls.Add(this.m_GrpBoxRegisteredOffice);
            this.m_GrpBoxMain.Controls.Add(this.m_GrpBoxIssueApplicationDetails);
            this.m_GrpBoxMain.Controls.Add(this.m_GrpBoxIssueSizeDetails);
            this.m_GrpBoxMain.Controls.Add(this.m_GrpBoxPrometers);
            this.m_GrpBoxMain.Controls.Add(this.m_GrpBoxIssueAllocDetails);
            this.m_GrpBoxMain.Controls.Add(this.m_GrpBoxComplianceOfficerDetails);
            this.m_GrpBoxMain.Controls.Add(this.m_PanelBalanceSheet);
            this.m_GrpBoxMain.Controls.Add(this.m_GrpBoxRegistrarInfo);
            this.m_GrpBoxMain.Controls.Add(this.m_GrpBoxObjectiveOfIssue);
            this.m_GrpBoxMain.Controls.Add(this.m_GrpBoxBookRunningeLeadMngers);
            this.m_GrpBoxMain.Location = new Point(0, 0);
            this.m_GrpBoxMain.Name = "m_GrpBoxMain";
            this.m_GrpBoxMain.Size = new Size(725, 640);
            this.m_GrpBoxMain.TabIndex = 0;
            this.m_GrpBoxMain.TabStop = false;
            // 
            // m_PanelIndustryIssueDetails
            // 
            this.m_PanelIndustryIssueDetails.BorderStyle = BorderStyle.FixedSingle;
            this.m_PanelIndustryIssueDetails.Controls.Add(this.m_TableLayoutPanelCompanyInfo);
            this.m_PanelIndustryIssueDetails.Controls.Add(this.m_RichTextBoxCompnyInfo);
            this.m_PanelIndustryIssueDetails.Location = new Point(5, 12);
            this.m_PanelIndustryIssueDetails.Name = "m_PanelIndustryIssueDetails";
            this.m_PanelIndustryIssueDetails.Size = new Size(714, 127);
            this.m_PanelIndustryIssueDetails.TabIndex = 0;
            // 
            // m_TableLayoutPanelCompanyInfo
            // 
            this.m_TableLayoutPanelCompanyInfo.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.m_TableLayoutPanelCompanyInfo.ColumnCount = 7;
            this.m_TableLayoutPanelCompanyInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 59.14894F));
            this.m_TableLayoutPanelCompanyInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40.85106F));
            this.m_TableLayoutPanelCompanyInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 88F));
            this.m_TableLayoutPanelCompanyInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 71F));
            this.m_TableLayoutPanelCompanyInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.m_TableLayoutPanelCompanyInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 80F));
            this.m_TableLayoutPanelCompanyInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 146F));
            this.m_TableLayoutPanelCompanyInfo.Controls.Add(this.m_LabelIndustry, 0, 0);
            this.m_TableLayoutPanelCompanyInfo.Controls.Add(this.m_LabelOfferIssuePrice, 1, 0);
            this.m_TableLayoutPanelCompanyInfo.Controls.Add(this.m_LabelNoofShares, 2, 0);
            this.m_TableLayoutPanelCompanyInfo.Controls.Add(this.m_LabelIssueSize, 3, 0);
            this.m_TableLayoutPanelCompanyInfo.Controls.Add(this.m_LabelIssueOpen, 4, 0);
            this.m_TableLayoutPanelCompanyInfo.Controls.Add(this.m_LabelIssueClose, 5, 0);
            this.m_TableLayoutPanelCompanyInfo.Controls.Add(this.m_LabelListing, 6, 0);
            this.m_TableLayoutPanelCompanyInfo.Controls.Add(this.m_LabelIndustryVal, 0, 1);
            this.m_TableLayoutPanelCompanyInfo.Controls.Add(this.m_LabelOfferIssuePriceVal, 1, 1);
            this.m_TableLayoutPanelCompanyInfo.Controls.Add(this.m_LabelNoofSharesVal, 2, 1);
            this.m_TableLayoutPanelCompanyInfo.Controls.Add(this.m_LabelIssueSizeVal, 3, 1);
            this.m_TableLayoutPanelCompanyInfo.Controls.Add(this.m_LabelIssueOpenVal, 4, 1);
            this.m_TableLayoutPanelCompanyInfo.Controls.Add(this.m_LabelIssueCloseVal, 5, 1);
            this.m_TableLayoutPanelCompanyInfo.Controls.Add(this.m_LabelListingVal, 6, 1);
            this.m_TableLayoutPanelCompanyInfo.Location = new Point(1, 3);
            this.m_TableLayoutPanelCompanyInfo.Name = "m_TableLayoutPanelCompanyInfo";
            this.m_TableLayoutPanelCompanyInfo.RowCount = 2;
            this.m_TableLayoutPanelCompanyInfo.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.m_TableLayoutPanelCompanyInfo.RowStyles.Add(new RowStyle(SizeType.Absolute, 16F));
            this.m_TableLayoutPanelCompanyInfo.Size = new Size(706, 61);
            this.m_TableLayoutPanelCompanyInfo.TabIndex = 14;
            // 
            // m_LabelIndustry
            // 
            this.m_LabelIndustry.BackColor = Color.AliceBlue;
            this.m_LabelIndustry.BorderStyle = BorderStyle.FixedSingle;
            this.m_LabelIndustry.Dock = DockStyle.Fill;
            this.m_LabelIndustry.FlatStyle = FlatStyle.Popup;
            this.m_LabelIndustry.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.m_LabelIndustry.ForeColor = Color.Maroon;
            this.m_LabelIndustry.Location = new Point(4, 1);
            this.m_LabelIndustry.Name = "m_LabelIndustry";
            this.m_LabelIndustry.Size = new Size(131, 28);
            this.m_LabelIndustry.TabIndex = 1;
            this.m_LabelIndustry.Text = "Industry ";
            this.m_LabelIndustry.TextAlign = ContentAlignment.TopCenter;
            // 
            // m_LabelOfferIssuePrice
            // 
            this.m_LabelOfferIssuePrice.BackColor = Color.AliceBlue;
            this.m_LabelOfferIssuePrice.BorderStyle = BorderStyle.FixedSingle;
            this.m_LabelOfferIssuePrice.Dock = DockStyle.Fill;
            this.m_LabelOfferIssuePrice.FlatStyle = FlatStyle.Popup;
            this.m_LabelOfferIssuePrice.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.m_LabelOfferIssuePrice.ForeColor = Color.Maroon;
            this.m_LabelOfferIssuePrice.Location = new Point(142, 1);
            this.m_LabelOfferIssuePrice.Name = "m_LabelOfferIssuePrice";
            this.m_LabelOfferIssuePrice.Size = new Size(89, 28);
            this.m_LabelOfferIssuePrice.TabIndex = 7;
            this.m_LabelOfferIssuePrice.Text = "Offer/Issue Price (in Rs.) ";
            this.m_LabelOfferIssuePrice.TextAlign = ContentAlignment.TopCenter;
            // 
            // m_LabelNoofShares
            // 
            this.m_LabelNoofShares.BackColor = Color.AliceBlue;
            this.m_LabelNoofShares.BorderStyle = BorderStyle.FixedSingle;
            this.m_LabelNoofShares.Dock = DockStyle.Fill;
            this.m_LabelNoofShares.FlatStyle = FlatStyle.Popup;
            this.m_LabelNoofShares.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.m_LabelNoofShares.ForeColor = Color.Maroon;
            this.m_LabelNoofShares.Location = new Point(238, 1);
            this.m_LabelNoofShares.Name = "m_LabelNoofShares";
            this.m_LabelNoofShares.Size = new Size(82, 28);
            this.m_LabelNoofShares.TabIndex = 2;
            this.m_LabelNoofShares.Text = "No of Shares ";
            this.m_LabelNoofShares.TextAlign = ContentAlignment.TopCenter;
            // 
            // m_LabelIssueSize
            // 
            this.m_LabelIssueSize.BackColor = Color.AliceBlue;
            this.m_LabelIssueSize.BorderStyle = BorderStyle.FixedSingle;
            this.m_LabelIssueSize.Dock = DockStyle.Fill;
            this.m_LabelIssueSize.FlatStyle = FlatStyle.Popup;
            this.m_LabelIssueSize.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.m_LabelIssueSize.ForeColor = Color.Maroon;
            this.m_LabelIssueSize.Location = new Point(327, 1);
            this.m_LabelIssueSize.Name = "m_LabelIssueSize";
            this.m_LabelIssueSize.Size = new Size(65, 28);
            this.m_LabelIssueSize.TabIndex = 3;
            this.m_LabelIssueSize.Text = "Issue Size ";
            this.m_LabelIssueSize.TextAlign = ContentAlignment.TopCenter;
            // 
            // m_LabelIssueOpen
            // 
            this.m_LabelIssueOpen.BackColor = Color.AliceBlue;
            this.m_LabelIssueOpen.BorderStyle = BorderStyle.FixedSingle;
            this.m_LabelIssueOpen.Dock = DockStyle.Fill;
            this.m_LabelIssueOpen.FlatStyle = FlatStyle.Popup;
            this.m_LabelIssueOpen.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.m_LabelIssueOpen.ForeColor = Color.Maroon;
            this.m_LabelIssueOpen.Location = new Point(399, 1);
            this.m_LabelIssueOpen.Name = "m_LabelIssueOpen";
            this.m_LabelIssueOpen.Size = new Size(74, 28);
            this.m_LabelIssueOpen.TabIndex = 4;
            this.m_LabelIssueOpen.Text = "Issue Open ";
            this.m_LabelIssueOpen.TextAlign = ContentAlignment.TopCenter;
            // 
            // m_LabelIssueClose
            // 
            this.m_LabelIssueClose.BackColor = Color.AliceBlue;
            this.m_LabelIssueClose.BorderStyle = BorderStyle.FixedSingle;
            this.m_LabelIssueClose.Dock = DockStyle.Fill;
            this.m_LabelIssueClose.FlatStyle = FlatStyle.Popup;
            this.m_LabelIssueClose.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.m_LabelIssueClose.ForeColor = Color.Maroon;
            this.m_LabelIssueClose.Location = new Point(480, 1);
            this.m_LabelIssueClose.Name = "m_LabelIssueClose";
            this.m_LabelIssueClose.Size = new Size(74, 28);
            this.m_LabelIssueClose.TabIndex = 5;
            this.m_LabelIssueClose.Text = "Issue Close ";
            this.m_LabelIssueClose.TextAlign = ContentAlignment.TopCenter;
            // 
            // m_LabelListing
            // 
            this.m_LabelListing.BackColor = Color.AliceBlue;
            this.m_LabelListing.BorderStyle = BorderStyle.FixedSingle;
            this.m_LabelListing.Dock = DockStyle.Fill;
            this.m_LabelListing.FlatStyle = FlatStyle.Popup;
            this.m_LabelListing.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelListing.ForeColor = Color.Maroon;
            this.m_LabelListing.Location = new Point(561, 1);
            this.m_LabelListing.Name = "m_LabelListing";
            this.m_LabelListing.Size = new Size(141, 28);
            this.m_LabelListing.TabIndex = 10;
            this.m_LabelListing.Text = "Listing@";
            this.m_LabelListing.TextAlign = ContentAlignment.TopCenter;
            // 
            // m_LabelIndustryVal
            // 
            this.m_LabelIndustryVal.AutoSize = true;
            this.m_LabelIndustryVal.BackColor = Color.Transparent;
            this.m_LabelIndustryVal.Dock = DockStyle.Fill;
            this.m_LabelIndustryVal.FlatStyle = FlatStyle.Flat;
            this.m_LabelIndustryVal.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelIndustryVal.ForeColor = Color.Black;
            this.m_LabelIndustryVal.Location = new Point(4, 30);
            this.m_LabelIndustryVal.Name = "m_LabelIndustryVal";
            this.m_LabelIndustryVal.Size = new Size(131, 30);
            this.m_LabelIndustryVal.TabIndex = 1;
            this.m_LabelIndustryVal.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_LabelOfferIssuePriceVal
            // 
            this.m_LabelOfferIssuePriceVal.AutoSize = true;
            this.m_LabelOfferIssuePriceVal.BackColor = Color.Transparent;
            this.m_LabelOfferIssuePriceVal.Dock = DockStyle.Fill;
            this.m_LabelOfferIssuePriceVal.FlatStyle = FlatStyle.Flat;
            this.m_LabelOfferIssuePriceVal.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelOfferIssuePriceVal.ForeColor = Color.Black;
            this.m_LabelOfferIssuePriceVal.Location = new Point(142, 30);
            this.m_LabelOfferIssuePriceVal.Name = "m_LabelOfferIssuePriceVal";
            this.m_LabelOfferIssuePriceVal.Size = new Size(89, 30);
            this.m_LabelOfferIssuePriceVal.TabIndex = 3;
            this.m_LabelOfferIssuePriceVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_LabelNoofSharesVal
            // 
            this.m_LabelNoofSharesVal.AutoSize = true;
            this.m_LabelNoofSharesVal.BackColor = Color.Transparent;
            this.m_LabelNoofSharesVal.Dock = DockStyle.Fill;
            this.m_LabelNoofSharesVal.FlatStyle = FlatStyle.Flat;
            this.m_LabelNoofSharesVal.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelNoofSharesVal.ForeColor = Color.Black;
            this.m_LabelNoofSharesVal.Location = new Point(238, 30);
            this.m_LabelNoofSharesVal.Name = "m_LabelNoofSharesVal";
            this.m_LabelNoofSharesVal.Size = new Size(82, 30);
            this.m_LabelNoofSharesVal.TabIndex = 5;
            this.m_LabelNoofSharesVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_LabelIssueSizeVal
            // 
            this.m_LabelIssueSizeVal.AutoSize = true;
            this.m_LabelIssueSizeVal.BackColor = Color.Transparent;
            this.m_LabelIssueSizeVal.Dock = DockStyle.Fill;
            this.m_LabelIssueSizeVal.FlatStyle = FlatStyle.Flat;
            this.m_LabelIssueSizeVal.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelIssueSizeVal.ForeColor = Color.Black;
            this.m_LabelIssueSizeVal.Location = new Point(327, 30);
            this.m_LabelIssueSizeVal.Name = "m_LabelIssueSizeVal";
            this.m_LabelIssueSizeVal.Size = new Size(65, 30);
            this.m_LabelIssueSizeVal.TabIndex = 7;
            this.m_LabelIssueSizeVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_LabelIssueOpenVal
            // 
            this.m_LabelIssueOpenVal.AutoSize = true;
            this.m_LabelIssueOpenVal.BackColor = Color.Transparent;
            this.m_LabelIssueOpenVal.Dock = DockStyle.Fill;
            this.m_LabelIssueOpenVal.FlatStyle = FlatStyle.Flat;
            this.m_LabelIssueOpenVal.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelIssueOpenVal.ForeColor = Color.Black;
            this.m_LabelIssueOpenVal.Location = new Point(399, 30);
            this.m_LabelIssueOpenVal.Name = "m_LabelIssueOpenVal";
            this.m_LabelIssueOpenVal.Size = new Size(74, 30);
            this.m_LabelIssueOpenVal.TabIndex = 9;
            this.m_LabelIssueOpenVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_LabelIssueCloseVal
            // 
            this.m_LabelIssueCloseVal.AutoSize = true;
            this.m_LabelIssueCloseVal.BackColor = Color.Transparent;
            this.m_LabelIssueCloseVal.Dock = DockStyle.Fill;
            this.m_LabelIssueCloseVal.FlatStyle = FlatStyle.Flat;
            this.m_LabelIssueCloseVal.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelIssueCloseVal.ForeColor = Color.Black;
            this.m_LabelIssueCloseVal.Location = new Point(480, 30);
            this.m_LabelIssueCloseVal.Name = "m_LabelIssueCloseVal";
            this.m_LabelIssueCloseVal.Size = new Size(74, 30);
            this.m_LabelIssueCloseVal.TabIndex = 11;
            this.m_LabelIssueCloseVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_LabelListingVal
            // 
            this.m_LabelListingVal.AutoSize = true;
            this.m_LabelListingVal.BackColor = Color.Transparent;
            this.m_LabelListingVal.Dock = DockStyle.Fill;
            this.m_LabelListingVal.FlatStyle = FlatStyle.Flat;
            this.m_LabelListingVal.Font = new Font("Tahoma", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelListingVal.ForeColor = Color.Black;
            this.m_LabelListingVal.Location = new Point(561, 30);
            this.m_LabelListingVal.Name = "m_LabelListingVal";
            this.m_LabelListingVal.Size = new Size(141, 30);
            this.m_LabelListingVal.TabIndex = 12;
            this.m_LabelListingVal.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // m_RichTextBoxCompnyInfo
            // 
            this.m_RichTextBoxCompnyInfo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.m_RichTextBoxCompnyInfo.BackColor = Color.White;
            this.m_RichTextBoxCompnyInfo.BorderStyle = BorderStyle.FixedSingle;
            this.m_RichTextBoxCompnyInfo.Cursor = Cursors.Default;
            this.m_RichTextBoxCompnyInfo.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_RichTextBoxCompnyInfo.Location = new Point(1, 62);
            this.m_RichTextBoxCompnyInfo.Name = "m_RichTextBoxCompnyInfo";
            this.m_RichTextBoxCompnyInfo.ReadOnly = true;
            this.m_RichTextBoxCompnyInfo.Size = new Size(707, 59);
            this.m_RichTextBoxCompnyInfo.TabIndex = 0;
            this.m_RichTextBoxCompnyInfo.Text = "";
            // 
            // m_GrpBoxRegisteredOffice
            // 
            this.m_GrpBoxRegisteredOffice.Controls.Add(this.m_LabelRegisteredOfficeVal);
            this.m_GrpBoxRegisteredOffice.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.m_GrpBoxRegisteredOffice.ForeColor = Color.Maroon;
            this.m_GrpBoxRegisteredOffice.Location = new Point(5, 140);
            this.m_GrpBoxRegisteredOffice.Name = "m_GrpBoxRegisteredOffice";
            this.m_GrpBoxRegisteredOffice.Size = new Size(248, 109);
            this.m_GrpBoxRegisteredOffice.TabIndex = 4;
            this.m_GrpBoxRegisteredOffice.TabStop = false;
            this.m_GrpBoxRegisteredOffice.Text = "Registered Office";
            // 
            // m_LabelRegisteredOfficeVal
            // 
            this.m_LabelRegisteredOfficeVal.BackColor = Color.Transparent;
            this.m_LabelRegisteredOfficeVal.Dock = DockStyle.Fill;
            this.m_LabelRegisteredOfficeVal.FlatStyle = FlatStyle.Flat;
            this.m_LabelRegisteredOfficeVal.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelRegisteredOfficeVal.ForeColor = Color.Black;
            this.m_LabelRegisteredOfficeVal.Location = new Point(3, 17);
            this.m_LabelRegisteredOfficeVal.Name = "m_LabelRegisteredOfficeVal";
            this.m_LabelRegisteredOfficeVal.Size = new Size(242, 89);
            this.m_LabelRegisteredOfficeVal.TabIndex = 3;
            // 
            // m_GrpBoxIssueApplicationDetails
            // 
            this.m_GrpBoxIssueApplicationDetails.Controls.Add(this.m_TableLayoutPanelIssueAppDetails);
            this.m_GrpBoxIssueApplicationDetails.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.m_GrpBoxIssueApplicationDetails.ForeColor = Color.Maroon;
            this.m_GrpBoxIssueApplicationDetails.Location = new Point(256, 140);
            this.m_GrpBoxIssueApplicationDetails.Name = "m_GrpBoxIssueApplicationDetails";
            this.m_GrpBoxIssueApplicationDetails.Size = new Size(234, 109);
            this.m_GrpBoxIssueApplicationDetails.TabIndex = 5;
            this.m_GrpBoxIssueApplicationDetails.TabStop = false;
            this.m_GrpBoxIssueApplicationDetails.Text = "Issue Application Details";
            // 
            // m_TableLayoutPanelIssueAppDetails
            // 
            this.m_TableLayoutPanelIssueAppDetails.ColumnCount = 2;
            this.m_TableLayoutPanelIssueAppDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 72.36842F));
            this.m_TableLayoutPanelIssueAppDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 27.63158F));
            this.m_TableLayoutPanelIssueAppDetails.Controls.Add(this.m_LabelApplnMoneyOnAllotmentVal, 1, 4);
            this.m_TableLayoutPanelIssueAppDetails.Controls.Add(this.m_LabelApplnMoneyOnAllotment, 0, 4);
            this.m_TableLayoutPanelIssueAppDetails.Controls.Add(this.m_LabelApplnMultiplesVal, 1, 3);
            this.m_TableLayoutPanelIssueAppDetails.Controls.Add(this.m_LabelApplnMultiples, 0, 3);
            this.m_TableLayoutPanelIssueAppDetails.Controls.Add(this.m_LabelApplnMoneyVal, 1, 2);
            this.m_TableLayoutPanelIssueAppDetails.Controls.Add(this.m_LabelApplnMoney, 0, 2);
            this.m_TableLayoutPanelIssueAppDetails.Controls.Add(this.m_LabelApplnMinimumVal, 1, 1);
            this.m_TableLayoutPanelIssueAppDetails.Controls.Add(this.m_LabelApplnMinimum, 0, 1);
            this.m_TableLayoutPanelIssueAppDetails.Controls.Add(this.m_LabelFaceValueVal, 1, 0);
            this.m_TableLayoutPanelIssueAppDetails.Controls.Add(this.m_LabelFaceValue, 0, 0);
            this.m_TableLayoutPanelIssueAppDetails.Dock = DockStyle.Fill;
            this.m_TableLayoutPanelIssueAppDetails.Location = new Point(3, 17);
            this.m_TableLayoutPanelIssueAppDetails.Name = "m_TableLayoutPanelIssueAppDetails";
            this.m_TableLayoutPanelIssueAppDetails.RowCount = 5;
            this.m_TableLayoutPanelIssueAppDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
            this.m_TableLayoutPanelIssueAppDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
            this.m_TableLayoutPanelIssueAppDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
            this.m_TableLayoutPanelIssueAppDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
            this.m_TableLayoutPanelIssueAppDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
            this.m_TableLayoutPanelIssueAppDetails.Size = new Size(228, 89);
            this.m_TableLayoutPanelIssueAppDetails.TabIndex = 4;
            // 
            // m_LabelApplnMoneyOnAllotmentVal
            // 
            this.m_LabelApplnMoneyOnAllotmentVal.AutoSize = true;
            this.m_LabelApplnMoneyOnAllotmentVal.BackColor = Color.Transparent;
            this.m_LabelApplnMoneyOnAllotmentVal.Dock = DockStyle.Fill;
            this.m_LabelApplnMoneyOnAllotmentVal.FlatStyle = FlatStyle.Flat;
            this.m_LabelApplnMoneyOnAllotmentVal.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelApplnMoneyOnAllotmentVal.ForeColor = Color.Black;
            this.m_LabelApplnMoneyOnAllotmentVal.Location = new Point(168, 72);
            this.m_LabelApplnMoneyOnAllotmentVal.Name = "m_LabelApplnMoneyOnAllotmentVal";
            this.m_LabelApplnMoneyOnAllotmentVal.Size = new Size(57, 18);
            this.m_LabelApplnMoneyOnAllotmentVal.TabIndex = 9;
            this.m_LabelApplnMoneyOnAllotmentVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_LabelApplnMoneyOnAllotment
            // 
            this.m_LabelApplnMoneyOnAllotment.AutoSize = true;
            this.m_LabelApplnMoneyOnAllotment.BackColor = Color.Transparent;
            this.m_LabelApplnMoneyOnAllotment.Dock = DockStyle.Fill;
            this.m_LabelApplnMoneyOnAllotment.FlatStyle = FlatStyle.Flat;
            this.m_LabelApplnMoneyOnAllotment.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelApplnMoneyOnAllotment.ForeColor = Color.Black;
            this.m_LabelApplnMoneyOnAllotment.Location = new Point(3, 72);
            this.m_LabelApplnMoneyOnAllotment.Name = "m_LabelApplnMoneyOnAllotment";
            this.m_LabelApplnMoneyOnAllotment.Size = new Size(159, 18);
            this.m_LabelApplnMoneyOnAllotment.TabIndex = 8;
            this.m_LabelApplnMoneyOnAllotment.Text = "Application Money On Allotment";
            // 
            // m_LabelApplnMultiplesVal
            // 
            this.m_LabelApplnMultiplesVal.AutoSize = true;
            this.m_LabelApplnMultiplesVal.BackColor = Color.Transparent;
            this.m_LabelApplnMultiplesVal.Dock = DockStyle.Fill;
            this.m_LabelApplnMultiplesVal.FlatStyle = FlatStyle.Flat;
            this.m_LabelApplnMultiplesVal.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelApplnMultiplesVal.ForeColor = Color.Black;
            this.m_LabelApplnMultiplesVal.Location = new Point(168, 54);
            this.m_LabelApplnMultiplesVal.Name = "m_LabelApplnMultiplesVal";
            this.m_LabelApplnMultiplesVal.Size = new Size(57, 18);
            this.m_LabelApplnMultiplesVal.TabIndex = 7;
            this.m_LabelApplnMultiplesVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_LabelApplnMultiples
            // 
            this.m_LabelApplnMultiples.AutoSize = true;
            this.m_LabelApplnMultiples.BackColor = Color.Transparent;
            this.m_LabelApplnMultiples.Dock = DockStyle.Fill;
            this.m_LabelApplnMultiples.FlatStyle = FlatStyle.Flat;
            this.m_LabelApplnMultiples.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelApplnMultiples.ForeColor = Color.Black;
            this.m_LabelApplnMultiples.Location = new Point(3, 54);
            this.m_LabelApplnMultiples.Name = "m_LabelApplnMultiples";
            this.m_LabelApplnMultiples.Size = new Size(159, 18);
            this.m_LabelApplnMultiples.TabIndex = 6;
            this.m_LabelApplnMultiples.Text = "Multiples of App.  Shares";
            // 
            // m_LabelApplnMoneyVal
            // 
            this.m_LabelApplnMoneyVal.AutoSize = true;
            this.m_LabelApplnMoneyVal.BackColor = Color.Transparent;
            this.m_LabelApplnMoneyVal.Dock = DockStyle.Fill;
            this.m_LabelApplnMoneyVal.FlatStyle = FlatStyle.Flat;
            this.m_LabelApplnMoneyVal.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelApplnMoneyVal.ForeColor = Color.Black;
            this.m_LabelApplnMoneyVal.Location = new Point(168, 36);
            this.m_LabelApplnMoneyVal.Name = "m_LabelApplnMoneyVal";
            this.m_LabelApplnMoneyVal.Size = new Size(57, 18);
            this.m_LabelApplnMoneyVal.TabIndex = 5;
            this.m_LabelApplnMoneyVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_LabelApplnMoney
            // 
            this.m_LabelApplnMoney.AutoSize = true;
            this.m_LabelApplnMoney.BackColor = Color.Transparent;
            this.m_LabelApplnMoney.Dock = DockStyle.Fill;
            this.m_LabelApplnMoney.FlatStyle = FlatStyle.Flat;
            this.m_LabelApplnMoney.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelApplnMoney.ForeColor = Color.Black;
            this.m_LabelApplnMoney.Location = new Point(3, 36);
            this.m_LabelApplnMoney.Name = "m_LabelApplnMoney";
            this.m_LabelApplnMoney.Size = new Size(159, 18);
            this.m_LabelApplnMoney.TabIndex = 4;
            this.m_LabelApplnMoney.Text = "Application Money (in Rs.)";
            // 
            // m_LabelApplnMinimumVal
            // 
            this.m_LabelApplnMinimumVal.AutoSize = true;
            this.m_LabelApplnMinimumVal.BackColor = Color.Transparent;
            this.m_LabelApplnMinimumVal.Dock = DockStyle.Fill;
            this.m_LabelApplnMinimumVal.FlatStyle = FlatStyle.Flat;
            this.m_LabelApplnMinimumVal.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelApplnMinimumVal.ForeColor = Color.Black;
            this.m_LabelApplnMinimumVal.Location = new Point(168, 18);
            this.m_LabelApplnMinimumVal.Name = "m_LabelApplnMinimumVal";
            this.m_LabelApplnMinimumVal.Size = new Size(57, 18);
            this.m_LabelApplnMinimumVal.TabIndex = 3;
            this.m_LabelApplnMinimumVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_LabelApplnMinimum
            // 
            this.m_LabelApplnMinimum.AutoSize = true;
            this.m_LabelApplnMinimum.BackColor = Color.Transparent;
            this.m_LabelApplnMinimum.Dock = DockStyle.Fill;
            this.m_LabelApplnMinimum.FlatStyle = FlatStyle.Flat;
            this.m_LabelApplnMinimum.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelApplnMinimum.ForeColor = Color.Black;
            this.m_LabelApplnMinimum.Location = new Point(3, 18);
            this.m_LabelApplnMinimum.Name = "m_LabelApplnMinimum";
            this.m_LabelApplnMinimum.Size = new Size(159, 18);
            this.m_LabelApplnMinimum.TabIndex = 2;
            this.m_LabelApplnMinimum.Text = "Minimum Application In Shares";
            // 
            // m_LabelFaceValueVal
            // 
            this.m_LabelFaceValueVal.AutoSize = true;
            this.m_LabelFaceValueVal.BackColor = Color.Transparent;
            this.m_LabelFaceValueVal.Dock = DockStyle.Fill;
            this.m_LabelFaceValueVal.FlatStyle = FlatStyle.Flat;
            this.m_LabelFaceValueVal.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelFaceValueVal.ForeColor = Color.Black;
            this.m_LabelFaceValueVal.Location = new Point(168, 0);
            this.m_LabelFaceValueVal.Name = "m_LabelFaceValueVal";
            this.m_LabelFaceValueVal.Size = new Size(57, 18);
            this.m_LabelFaceValueVal.TabIndex = 1;
            this.m_LabelFaceValueVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_LabelFaceValue
            // 
            this.m_LabelFaceValue.AutoSize = true;
            this.m_LabelFaceValue.BackColor = Color.Transparent;
            this.m_LabelFaceValue.Dock = DockStyle.Fill;
            this.m_LabelFaceValue.FlatStyle = FlatStyle.Flat;
            this.m_LabelFaceValue.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelFaceValue.ForeColor = Color.Black;
            this.m_LabelFaceValue.Location = new Point(3, 0);
            this.m_LabelFaceValue.Name = "m_LabelFaceValue";
            this.m_LabelFaceValue.Size = new Size(159, 18);
            this.m_LabelFaceValue.TabIndex = 0;
            this.m_LabelFaceValue.Text = "Face Value (in Rs.)";
            // 
            // m_GrpBoxIssueSizeDetails
            // 
            this.m_GrpBoxIssueSizeDetails.Controls.Add(this.m_TableLayoutPanelIssueSizeDetails);
            this.m_GrpBoxIssueSizeDetails.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.m_GrpBoxIssueSizeDetails.ForeColor = Color.Maroon;
            this.m_GrpBoxIssueSizeDetails.Location = new Point(493, 140);
            this.m_GrpBoxIssueSizeDetails.Name = "m_GrpBoxIssueSizeDetails";
            this.m_GrpBoxIssueSizeDetails.Size = new Size(225, 109);
            this.m_GrpBoxIssueSizeDetails.TabIndex = 6;
            this.m_GrpBoxIssueSizeDetails.TabStop = false;
            this.m_GrpBoxIssueSizeDetails.Text = "Issue Size Details";
            // 
            // m_TableLayoutPanelIssueSizeDetails
            // 
            this.m_TableLayoutPanelIssueSizeDetails.ColumnCount = 2;
            this.m_TableLayoutPanelIssueSizeDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 66.66666F));
            this.m_TableLayoutPanelIssueSizeDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333F));
            this.m_TableLayoutPanelIssueSizeDetails.Controls.Add(this.m_LabelPromotorsContributionVal, 1, 4);
            this.m_TableLayoutPanelIssueSizeDetails.Controls.Add(this.m_LabelPromotorsContribution, 0, 4);
            this.m_TableLayoutPanelIssueSizeDetails.Controls.Add(this.m_LabelPercentageOfCapitalVal, 1, 3);
            this.m_TableLayoutPanelIssueSizeDetails.Controls.Add(this.m_LabelPercentageOfCapital, 0, 3);
            this.m_TableLayoutPanelIssueSizeDetails.Controls.Add(this.m_LabelPostIssueCapitalVal, 1, 2);
            this.m_TableLayoutPanelIssueSizeDetails.Controls.Add(this.m_LabelPostIssueCapital, 0, 2);
            this.m_TableLayoutPanelIssueSizeDetails.Controls.Add(this.m_LabelPreIssueCapitalVal, 1, 1);
            this.m_TableLayoutPanelIssueSizeDetails.Controls.Add(this.m_LabelPreIssueCapital, 0, 1);
            this.m_TableLayoutPanelIssueSizeDetails.Controls.Add(this.m_LabelProjectCostVal, 1, 0);
            this.m_TableLayoutPanelIssueSizeDetails.Controls.Add(this.m_LabelProjectCost, 0, 0);
            this.m_TableLayoutPanelIssueSizeDetails.Dock = DockStyle.Fill;
            this.m_TableLayoutPanelIssueSizeDetails.Location = new Point(3, 17);
            this.m_TableLayoutPanelIssueSizeDetails.Name = "m_TableLayoutPanelIssueSizeDetails";
            this.m_TableLayoutPanelIssueSizeDetails.RowCount = 5;
            this.m_TableLayoutPanelIssueSizeDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
            this.m_TableLayoutPanelIssueSizeDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
            this.m_TableLayoutPanelIssueSizeDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
            this.m_TableLayoutPanelIssueSizeDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
            this.m_TableLayoutPanelIssueSizeDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
            this.m_TableLayoutPanelIssueSizeDetails.Size = new Size(219, 89);
            this.m_TableLayoutPanelIssueSizeDetails.TabIndex = 4;
            // 
            // m_LabelPromotorsContributionVal
            // 
            this.m_LabelPromotorsContributionVal.AutoSize = true;
            this.m_LabelPromotorsContributionVal.BackColor = Color.Transparent;
            this.m_LabelPromotorsContributionVal.Dock = DockStyle.Fill;
            this.m_LabelPromotorsContributionVal.FlatStyle = FlatStyle.Flat;
            this.m_LabelPromotorsContributionVal.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelPromotorsContributionVal.ForeColor = Color.Black;
            this.m_LabelPromotorsContributionVal.Location = new Point(149, 72);
            this.m_LabelPromotorsContributionVal.Name = "m_LabelPromotorsContributionVal";
            this.m_LabelPromotorsContributionVal.Size = new Size(67, 18);
            this.m_LabelPromotorsContributionVal.TabIndex = 9;
            this.m_LabelPromotorsContributionVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_LabelPromotorsContribution
            // 
            this.m_LabelPromotorsContribution.AutoSize = true;
            this.m_LabelPromotorsContribution.BackColor = Color.Transparent;
            this.m_LabelPromotorsContribution.Dock = DockStyle.Fill;
            this.m_LabelPromotorsContribution.FlatStyle = FlatStyle.Flat;
            this.m_LabelPromotorsContribution.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelPromotorsContribution.ForeColor = Color.Black;
            this.m_LabelPromotorsContribution.Location = new Point(3, 72);
            this.m_LabelPromotorsContribution.Name = "m_LabelPromotorsContribution";
            this.m_LabelPromotorsContribution.Size = new Size(140, 18);
            this.m_LabelPromotorsContribution.TabIndex = 8;
            this.m_LabelPromotorsContribution.Text = "Promotors Contribution";
            // 
            // m_LabelPercentageOfCapitalVal
            // 
            this.m_LabelPercentageOfCapitalVal.AutoSize = true;
            this.m_LabelPercentageOfCapitalVal.BackColor = Color.Transparent;
            this.m_LabelPercentageOfCapitalVal.Dock = DockStyle.Fill;
            this.m_LabelPercentageOfCapitalVal.FlatStyle = FlatStyle.Flat;
            this.m_LabelPercentageOfCapitalVal.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelPercentageOfCapitalVal.ForeColor = Color.Black;
            this.m_LabelPercentageOfCapitalVal.Location = new Point(149, 54);
            this.m_LabelPercentageOfCapitalVal.Name = "m_LabelPercentageOfCapitalVal";
            this.m_LabelPercentageOfCapitalVal.Size = new Size(67, 18);
            this.m_LabelPercentageOfCapitalVal.TabIndex = 7;
            this.m_LabelPercentageOfCapitalVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_LabelPercentageOfCapital
            // 
            this.m_LabelPercentageOfCapital.AutoSize = true;
            this.m_LabelPercentageOfCapital.BackColor = Color.Transparent;
            this.m_LabelPercentageOfCapital.Dock = DockStyle.Fill;
            this.m_LabelPercentageOfCapital.FlatStyle = FlatStyle.Flat;
            this.m_LabelPercentageOfCapital.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelPercentageOfCapital.ForeColor = Color.Black;
            this.m_LabelPercentageOfCapital.Location = new Point(3, 54);
            this.m_LabelPercentageOfCapital.Name = "m_LabelPercentageOfCapital";
            this.m_LabelPercentageOfCapital.Size = new Size(140, 18);
            this.m_LabelPercentageOfCapital.TabIndex = 6;
            this.m_LabelPercentageOfCapital.Text = "Percentage Of Capital";
            // 
            // m_LabelPostIssueCapitalVal
            // 
            this.m_LabelPostIssueCapitalVal.AutoSize = true;
            this.m_LabelPostIssueCapitalVal.BackColor = Color.Transparent;
            this.m_LabelPostIssueCapitalVal.Dock = DockStyle.Fill;
            this.m_LabelPostIssueCapitalVal.FlatStyle = FlatStyle.Flat;
            this.m_LabelPostIssueCapitalVal.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelPostIssueCapitalVal.ForeColor = Color.Black;
            this.m_LabelPostIssueCapitalVal.Location = new Point(149, 36);
            this.m_LabelPostIssueCapitalVal.Name = "m_LabelPostIssueCapitalVal";
            this.m_LabelPostIssueCapitalVal.Size = new Size(67, 18);
            this.m_LabelPostIssueCapitalVal.TabIndex = 5;
            this.m_LabelPostIssueCapitalVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_LabelPostIssueCapital
            // 
            this.m_LabelPostIssueCapital.AutoSize = true;
            this.m_LabelPostIssueCapital.BackColor = Color.Transparent;
            this.m_LabelPostIssueCapital.Dock = DockStyle.Fill;
            this.m_LabelPostIssueCapital.FlatStyle = FlatStyle.Flat;
            this.m_LabelPostIssueCapital.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelPostIssueCapital.ForeColor = Color.Black;
            this.m_LabelPostIssueCapital.Location = new Point(3, 36);
            this.m_LabelPostIssueCapital.Name = "m_LabelPostIssueCapital";
            this.m_LabelPostIssueCapital.Size = new Size(140, 18);
            this.m_LabelPostIssueCapital.TabIndex = 4;
            this.m_LabelPostIssueCapital.Text = "Post-Issue Capital (Rs. Cr)";
            // 
            // m_LabelPreIssueCapitalVal
            // 
            this.m_LabelPreIssueCapitalVal.AutoSize = true;
            this.m_LabelPreIssueCapitalVal.BackColor = Color.Transparent;
            this.m_LabelPreIssueCapitalVal.Dock = DockStyle.Fill;
            this.m_LabelPreIssueCapitalVal.FlatStyle = FlatStyle.Flat;
            this.m_LabelPreIssueCapitalVal.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelPreIssueCapitalVal.ForeColor = Color.Black;
            this.m_LabelPreIssueCapitalVal.Location = new Point(149, 18);
            this.m_LabelPreIssueCapitalVal.Name = "m_LabelPreIssueCapitalVal";
            this.m_LabelPreIssueCapitalVal.Size = new Size(67, 18);
            this.m_LabelPreIssueCapitalVal.TabIndex = 3;
            this.m_LabelPreIssueCapitalVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_LabelPreIssueCapital
            // 
            this.m_LabelPreIssueCapital.AutoSize = true;
            this.m_LabelPreIssueCapital.BackColor = Color.Transparent;
            this.m_LabelPreIssueCapital.Dock = DockStyle.Fill;
            this.m_LabelPreIssueCapital.FlatStyle = FlatStyle.Flat;
            this.m_LabelPreIssueCapital.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelPreIssueCapital.ForeColor = Color.Black;
            this.m_LabelPreIssueCapital.Location = new Point(3, 18);
            this.m_LabelPreIssueCapital.Name = "m_LabelPreIssueCapital";
            this.m_LabelPreIssueCapital.Size = new Size(140, 18);
            this.m_LabelPreIssueCapital.TabIndex = 2;
            this.m_LabelPreIssueCapital.Text = "Pre-Issue Capital (Rs. Cr)";
            // 
            // m_LabelProjectCostVal
            // 
            this.m_LabelProjectCostVal.AutoSize = true;
            this.m_LabelProjectCostVal.BackColor = Color.Transparent;
            this.m_LabelProjectCostVal.Dock = DockStyle.Fill;
            this.m_LabelProjectCostVal.FlatStyle = FlatStyle.Flat;
            this.m_LabelProjectCostVal.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelProjectCostVal.ForeColor = Color.Black;
            this.m_LabelProjectCostVal.Location = new Point(149, 0);
            this.m_LabelProjectCostVal.Name = "m_LabelProjectCostVal";
            this.m_LabelProjectCostVal.Size = new Size(67, 18);
            this.m_LabelProjectCostVal.TabIndex = 1;
            this.m_LabelProjectCostVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_LabelProjectCost
            // 
            this.m_LabelProjectCost.AutoSize = true;
            this.m_LabelProjectCost.BackColor = Color.Transparent;
            this.m_LabelProjectCost.Dock = DockStyle.Fill;
            this.m_LabelProjectCost.FlatStyle = FlatStyle.Flat;
            this.m_LabelProjectCost.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelProjectCost.ForeColor = Color.Black;
            this.m_LabelProjectCost.Location = new Point(3, 0);
            this.m_LabelProjectCost.Name = "m_LabelProjectCost";
            this.m_LabelProjectCost.Size = new Size(140, 18);
            this.m_LabelProjectCost.TabIndex = 0;
            this.m_LabelProjectCost.Text = "Cost of project (Rs. Cr)";
            // 
            // m_GrpBoxPrometers
            // 
            this.m_GrpBoxPrometers.Controls.Add(this.m_DataGridViewPromoters);
            this.m_GrpBoxPrometers.Controls.Add(this.m_LabelPrometersTitleName);
            this.m_GrpBoxPrometers.Controls.Add(this.m_LabelPrometersKeyName);
            this.m_GrpBoxPrometers.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.m_GrpBoxPrometers.ForeColor = Color.Maroon;
            this.m_GrpBoxPrometers.Location = new Point(5, 249);
            this.m_GrpBoxPrometers.Name = "m_GrpBoxPrometers";
            this.m_GrpBoxPrometers.Size = new Size(249, 100);
            this.m_GrpBoxPrometers.TabIndex = 5;
            this.m_GrpBoxPrometers.TabStop = false;
            this.m_GrpBoxPrometers.Text = "Promoters";
            // 
            // m_DataGridViewPromoters
            // 
            this.m_DataGridViewPromoters.AllowUserToAddRows = false;
            this.m_DataGridViewPromoters.AllowUserToDeleteRows = false;
            this.m_DataGridViewPromoters.AllowUserToResizeColumns = false;
            this.m_DataGridViewPromoters.AllowUserToResizeRows = false;
            alternatingRowsStyle.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            alternatingRowsStyle.ForeColor = Color.Black;
            alternatingRowsStyle.SelectionBackColor = Color.Transparent;
            alternatingRowsStyle.SelectionForeColor = Color.Black;
            this.m_DataGridViewPromoters.AlternatingRowsDefaultCellStyle = alternatingRowsStyle;
            this.m_DataGridViewPromoters.BackgroundColor = Color.White;
            this.m_DataGridViewPromoters.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            columnHeadersStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            columnHeadersStyle.BackColor = Color.White;
            columnHeadersStyle.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            columnHeadersStyle.ForeColor = SystemColors.WindowText;
            columnHeadersStyle.SelectionBackColor = Color.Transparent;
            columnHeadersStyle.SelectionForeColor = Color.Black;
            columnHeadersStyle.WrapMode = DataGridViewTriState.False;
            this.m_DataGridViewPromoters.ColumnHeadersDefaultCellStyle = columnHeadersStyle;
            this.m_DataGridViewPromoters.ColumnHeadersHeight = 120;
            this.m_DataGridViewPromoters.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_DataGridViewPromoters.ColumnHeadersVisible = false;
            defaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            defaultCellStyle.BackColor = SystemColors.Window;
            defaultCellStyle.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            defaultCellStyle.ForeColor = Color.Maroon;
            defaultCellStyle.SelectionBackColor = Color.White;
            defaultCellStyle.SelectionForeColor = Color.Black;
            defaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.m_DataGridViewPromoters.DefaultCellStyle = defaultCellStyle;
            this.m_DataGridViewPromoters.EnableHeadersVisualStyles = false;
            this.m_DataGridViewPromoters.GridColor = Color.Black;
            this.m_DataGridViewPromoters.Location = new Point(3, 17);
            this.m_DataGridViewPromoters.MultiSelect = false;
            this.m_DataGridViewPromoters.Name = "m_DataGridViewPromoters";
            this.m_DataGridViewPromoters.ReadOnly = true;
            this.m_DataGridViewPromoters.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            this.m_DataGridViewPromoters.RowHeadersVisible = false;
            rowsDefaultStyle.ForeColor = Color.Black;
            rowsDefaultStyle.SelectionBackColor = Color.White;
            rowsDefaultStyle.SelectionForeColor = Color.Black;
            this.m_DataGridViewPromoters.RowsDefaultCellStyle = rowsDefaultStyle;
            this.m_DataGridViewPromoters.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.m_DataGridViewPromoters.Size = new Size(243, 80);
            this.m_DataGridViewPromoters.TabIndex = 16;
            // 
            // m_LabelPrometersTitleName
            // 
            this.m_LabelPrometersTitleName.BackColor = Color.Transparent;
            this.m_LabelPrometersTitleName.FlatStyle = FlatStyle.Flat;
            this.m_LabelPrometersTitleName.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelPrometersTitleName.ForeColor = Color.Black;
            this.m_LabelPrometersTitleName.Location = new Point(157, 50);
            this.m_LabelPrometersTitleName.Name = "m_LabelPrometersTitleName";
            this.m_LabelPrometersTitleName.Size = new Size(12, 23);
            this.m_LabelPrometersTitleName.TabIndex = 4;
            this.m_LabelPrometersTitleName.Visible = false;
            // 
            // m_LabelPrometersKeyName
            // 
            this.m_LabelPrometersKeyName.BackColor = Color.Transparent;
            this.m_LabelPrometersKeyName.FlatStyle = FlatStyle.Flat;
            this.m_LabelPrometersKeyName.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelPrometersKeyName.ForeColor = Color.Black;
            this.m_LabelPrometersKeyName.Location = new Point(116, 50);
            this.m_LabelPrometersKeyName.Name = "m_LabelPrometersKeyName";
            this.m_LabelPrometersKeyName.Size = new Size(10, 32);
            this.m_LabelPrometersKeyName.TabIndex = 3;
            this.m_LabelPrometersKeyName.Visible = false;
            // 
            // m_GrpBoxIssueAllocDetails
            // 
            this.m_GrpBoxIssueAllocDetails.Controls.Add(this.m_TblLayoutPanelIssueAppDet2);
            this.m_GrpBoxIssueAllocDetails.Controls.Add(this.m_TblLayoutPanelIssueAppDet1);
            this.m_GrpBoxIssueAllocDetails.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.m_GrpBoxIssueAllocDetails.ForeColor = Color.Maroon;
            this.m_GrpBoxIssueAllocDetails.Location = new Point(256, 249);
            this.m_GrpBoxIssueAllocDetails.Name = "m_GrpBoxIssueAllocDetails";
            this.m_GrpBoxIssueAllocDetails.Size = new Size(463, 72);
            this.m_GrpBoxIssueAllocDetails.TabIndex = 6;
            this.m_GrpBoxIssueAllocDetails.TabStop = false;
            this.m_GrpBoxIssueAllocDetails.Text = "Issue Allocation Details";
            // 
            // m_TblLayoutPanelIssueAppDet2
            // 
            this.m_TblLayoutPanelIssueAppDet2.ColumnCount = 2;
            this.m_TblLayoutPanelIssueAppDet2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 68F));
            this.m_TblLayoutPanelIssueAppDet2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 32F));
            this.m_TblLayoutPanelIssueAppDet2.Controls.Add(this.m_LabelOfferedSaleVal, 1, 2);
            this.m_TblLayoutPanelIssueAppDet2.Controls.Add(this.m_LabelOfferedSale, 0, 2);
            this.m_TblLayoutPanelIssueAppDet2.Controls.Add(this.m_LabelGreenShoeVal, 1, 1);
            this.m_TblLayoutPanelIssueAppDet2.Controls.Add(this.m_LabelGreenShoe, 0, 1);
            this.m_TblLayoutPanelIssueAppDet2.Controls.Add(this.m_LabelEmpReservationVal, 1, 0);
            this.m_TblLayoutPanelIssueAppDet2.Controls.Add(this.m_LabelEmpReservation, 0, 0);
            this.m_TblLayoutPanelIssueAppDet2.ForeColor = Color.Black;
            this.m_TblLayoutPanelIssueAppDet2.Location = new Point(234, 14);
            this.m_TblLayoutPanelIssueAppDet2.Name = "m_TblLayoutPanelIssueAppDet2";
            this.m_TblLayoutPanelIssueAppDet2.RowCount = 3;
            this.m_TblLayoutPanelIssueAppDet2.RowStyles.Add(new RowStyle(SizeType.Absolute, 17F));
            this.m_TblLayoutPanelIssueAppDet2.RowStyles.Add(new RowStyle(SizeType.Absolute, 19F));
            this.m_TblLayoutPanelIssueAppDet2.RowStyles.Add(new RowStyle(SizeType.Absolute, 15F));
            this.m_TblLayoutPanelIssueAppDet2.Size = new Size(225, 54);
            this.m_TblLayoutPanelIssueAppDet2.TabIndex = 6;
            // 
            // m_LabelOfferedSaleVal
            // 
            this.m_LabelOfferedSaleVal.AutoSize = true;
            this.m_LabelOfferedSaleVal.BackColor = Color.Transparent;
            this.m_LabelOfferedSaleVal.Dock = DockStyle.Fill;
            this.m_LabelOfferedSaleVal.FlatStyle = FlatStyle.Flat;
            this.m_LabelOfferedSaleVal.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelOfferedSaleVal.ForeColor = Color.Black;
            this.m_LabelOfferedSaleVal.Location = new Point(156, 36);
            this.m_LabelOfferedSaleVal.Name = "m_LabelOfferedSaleVal";
            this.m_LabelOfferedSaleVal.Size = new Size(66, 18);
            this.m_LabelOfferedSaleVal.TabIndex = 5;
            this.m_LabelOfferedSaleVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_LabelOfferedSale
            // 
            this.m_LabelOfferedSale.AutoSize = true;
            this.m_LabelOfferedSale.BackColor = Color.Transparent;
            this.m_LabelOfferedSale.Dock = DockStyle.Fill;
            this.m_LabelOfferedSale.FlatStyle = FlatStyle.Flat;
            this.m_LabelOfferedSale.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelOfferedSale.ForeColor = Color.Black;
            this.m_LabelOfferedSale.Location = new Point(3, 36);
            this.m_LabelOfferedSale.Name = "m_LabelOfferedSale";
            this.m_LabelOfferedSale.Size = new Size(147, 18);
            this.m_LabelOfferedSale.TabIndex = 4;
            this.m_LabelOfferedSale.Text = "Shares Offered for Sale";
            // 
            // m_LabelGreenShoeVal
            // 
            this.m_LabelGreenShoeVal.AutoSize = true;
            this.m_LabelGreenShoeVal.BackColor = Color.Transparent;
            this.m_LabelGreenShoeVal.Dock = DockStyle.Fill;
            this.m_LabelGreenShoeVal.FlatStyle = FlatStyle.Flat;
            this.m_LabelGreenShoeVal.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelGreenShoeVal.ForeColor = Color.Black;
            this.m_LabelGreenShoeVal.Location = new Point(156, 17);
            this.m_LabelGreenShoeVal.Name = "m_LabelGreenShoeVal";
            this.m_LabelGreenShoeVal.Size = new Size(66, 19);
            this.m_LabelGreenShoeVal.TabIndex = 3;
            this.m_LabelGreenShoeVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_LabelGreenShoe
            // 
            this.m_LabelGreenShoe.AutoSize = true;
            this.m_LabelGreenShoe.BackColor = Color.Transparent;
            this.m_LabelGreenShoe.Dock = DockStyle.Fill;
            this.m_LabelGreenShoe.FlatStyle = FlatStyle.Flat;
            this.m_LabelGreenShoe.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelGreenShoe.ForeColor = Color.Black;
            this.m_LabelGreenShoe.Location = new Point(3, 17);
            this.m_LabelGreenShoe.Name = "m_LabelGreenShoe";
            this.m_LabelGreenShoe.Size = new Size(147, 19);
            this.m_LabelGreenShoe.TabIndex = 2;
            this.m_LabelGreenShoe.Text = "Shares In Green Shoe Option";
            // 
            // m_LabelEmpReservationVal
            // 
            this.m_LabelEmpReservationVal.AutoSize = true;
            this.m_LabelEmpReservationVal.BackColor = Color.Transparent;
            this.m_LabelEmpReservationVal.Dock = DockStyle.Fill;
            this.m_LabelEmpReservationVal.FlatStyle = FlatStyle.Flat;
            this.m_LabelEmpReservationVal.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelEmpReservationVal.ForeColor = Color.Black;
            this.m_LabelEmpReservationVal.Location = new Point(156, 0);
            this.m_LabelEmpReservationVal.Name = "m_LabelEmpReservationVal";
            this.m_LabelEmpReservationVal.Size = new Size(66, 17);
            this.m_LabelEmpReservationVal.TabIndex = 1;
            this.m_LabelEmpReservationVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_LabelEmpReservation
            // 
            this.m_LabelEmpReservation.AutoSize = true;
            this.m_LabelEmpReservation.BackColor = Color.Transparent;
            this.m_LabelEmpReservation.Dock = DockStyle.Fill;
            this.m_LabelEmpReservation.FlatStyle = FlatStyle.Flat;
            this.m_LabelEmpReservation.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelEmpReservation.ForeColor = Color.Black;
            this.m_LabelEmpReservation.Location = new Point(3, 0);
            this.m_LabelEmpReservation.Name = "m_LabelEmpReservation";
            this.m_LabelEmpReservation.Size = new Size(147, 17);
            this.m_LabelEmpReservation.TabIndex = 0;
            this.m_LabelEmpReservation.Text = "Employee Reservation";
            // 
            // m_TblLayoutPanelIssueAppDet1
            // 
            this.m_TblLayoutPanelIssueAppDet1.ColumnCount = 2;
            this.m_TblLayoutPanelIssueAppDet1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 68.85965F));
            this.m_TblLayoutPanelIssueAppDet1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 31.14035F));
            this.m_TblLayoutPanelIssueAppDet1.Controls.Add(this.m_LabelSharesAlloToRetailersVal, 1, 2);
            this.m_TblLayoutPanelIssueAppDet1.Controls.Add(this.m_LabelSharesAlloToRetailers, 0, 2);
            this.m_TblLayoutPanelIssueAppDet1.Controls.Add(this.m_LabelSharesAlloToNIBVal, 1, 1);
            this.m_TblLayoutPanelIssueAppDet1.Controls.Add(this.m_LabelSharesAlloToNIB, 0, 1);
            this.m_TblLayoutPanelIssueAppDet1.Controls.Add(this.m_LabelSharesAlloToQIBVal, 1, 0);
            this.m_TblLayoutPanelIssueAppDet1.Controls.Add(this.m_LabelSharesAlloToQIB, 0, 0);
            this.m_TblLayoutPanelIssueAppDet1.Location = new Point(3, 14);
            this.m_TblLayoutPanelIssueAppDet1.Name = "m_TblLayoutPanelIssueAppDet1";
            this.m_TblLayoutPanelIssueAppDet1.RowCount = 3;
            this.m_TblLayoutPanelIssueAppDet1.RowStyles.Add(new RowStyle(SizeType.Absolute, 17F));
            this.m_TblLayoutPanelIssueAppDet1.RowStyles.Add(new RowStyle(SizeType.Absolute, 19F));
            this.m_TblLayoutPanelIssueAppDet1.RowStyles.Add(new RowStyle(SizeType.Absolute, 8F));
            this.m_TblLayoutPanelIssueAppDet1.Size = new Size(228, 52);
            this.m_TblLayoutPanelIssueAppDet1.TabIndex = 4;
            // 
            // m_LabelSharesAlloToRetailersVal
            // 
            this.m_LabelSharesAlloToRetailersVal.AutoSize = true;
            this.m_LabelSharesAlloToRetailersVal.BackColor = Color.Transparent;
            this.m_LabelSharesAlloToRetailersVal.Dock = DockStyle.Fill;
            this.m_LabelSharesAlloToRetailersVal.FlatStyle = FlatStyle.Flat;
            this.m_LabelSharesAlloToRetailersVal.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSharesAlloToRetailersVal.ForeColor = Color.Black;
            this.m_LabelSharesAlloToRetailersVal.Location = new Point(160, 36);
            this.m_LabelSharesAlloToRetailersVal.Name = "m_LabelSharesAlloToRetailersVal";
            this.m_LabelSharesAlloToRetailersVal.Size = new Size(65, 16);
            this.m_LabelSharesAlloToRetailersVal.TabIndex = 5;
            this.m_LabelSharesAlloToRetailersVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_LabelSharesAlloToRetailers
            // 
            this.m_LabelSharesAlloToRetailers.AutoSize = true;
            this.m_LabelSharesAlloToRetailers.BackColor = Color.Transparent;
            this.m_LabelSharesAlloToRetailers.Dock = DockStyle.Fill;
            this.m_LabelSharesAlloToRetailers.FlatStyle = FlatStyle.Flat;
            this.m_LabelSharesAlloToRetailers.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSharesAlloToRetailers.ForeColor = Color.Black;
            this.m_LabelSharesAlloToRetailers.Location = new Point(3, 36);
            this.m_LabelSharesAlloToRetailers.Name = "m_LabelSharesAlloToRetailers";
            this.m_LabelSharesAlloToRetailers.Size = new Size(151, 16);
            this.m_LabelSharesAlloToRetailers.TabIndex = 4;
            this.m_LabelSharesAlloToRetailers.Text = "Shares Allocated To Retailer's";
            // 
            // m_LabelSharesAlloToNIBVal
            // 
            this.m_LabelSharesAlloToNIBVal.AutoSize = true;
            this.m_LabelSharesAlloToNIBVal.BackColor = Color.Transparent;
            this.m_LabelSharesAlloToNIBVal.Dock = DockStyle.Fill;
            this.m_LabelSharesAlloToNIBVal.FlatStyle = FlatStyle.Flat;
            this.m_LabelSharesAlloToNIBVal.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSharesAlloToNIBVal.ForeColor = Color.Black;
            this.m_LabelSharesAlloToNIBVal.Location = new Point(160, 17);
            this.m_LabelSharesAlloToNIBVal.Name = "m_LabelSharesAlloToNIBVal";
            this.m_LabelSharesAlloToNIBVal.Size = new Size(65, 19);
            this.m_LabelSharesAlloToNIBVal.TabIndex = 3;
            this.m_LabelSharesAlloToNIBVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_LabelSharesAlloToNIB
            // 
            this.m_LabelSharesAlloToNIB.AutoSize = true;
            this.m_LabelSharesAlloToNIB.BackColor = Color.Transparent;
            this.m_LabelSharesAlloToNIB.Dock = DockStyle.Fill;
            this.m_LabelSharesAlloToNIB.FlatStyle = FlatStyle.Flat;
            this.m_LabelSharesAlloToNIB.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSharesAlloToNIB.ForeColor = Color.Black;
            this.m_LabelSharesAlloToNIB.Location = new Point(3, 17);
            this.m_LabelSharesAlloToNIB.Name = "m_LabelSharesAlloToNIB";
            this.m_LabelSharesAlloToNIB.Size = new Size(151, 19);
            this.m_LabelSharesAlloToNIB.TabIndex = 2;
            this.m_LabelSharesAlloToNIB.Text = "Shares Allocated To NIB";
            // 
            // m_LabelSharesAlloToQIBVal
            // 
            this.m_LabelSharesAlloToQIBVal.AutoSize = true;
            this.m_LabelSharesAlloToQIBVal.BackColor = Color.Transparent;
            this.m_LabelSharesAlloToQIBVal.Dock = DockStyle.Fill;
            this.m_LabelSharesAlloToQIBVal.FlatStyle = FlatStyle.Flat;
            this.m_LabelSharesAlloToQIBVal.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSharesAlloToQIBVal.ForeColor = Color.Black;
            this.m_LabelSharesAlloToQIBVal.Location = new Point(160, 0);
            this.m_LabelSharesAlloToQIBVal.Name = "m_LabelSharesAlloToQIBVal";
            this.m_LabelSharesAlloToQIBVal.Size = new Size(65, 17);
            this.m_LabelSharesAlloToQIBVal.TabIndex = 1;
            this.m_LabelSharesAlloToQIBVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_LabelSharesAlloToQIB
            // 
            this.m_LabelSharesAlloToQIB.AutoSize = true;
            this.m_LabelSharesAlloToQIB.BackColor = Color.Transparent;
            this.m_LabelSharesAlloToQIB.Dock = DockStyle.Fill;
            this.m_LabelSharesAlloToQIB.FlatStyle = FlatStyle.Flat;
            this.m_LabelSharesAlloToQIB.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelSharesAlloToQIB.ForeColor = Color.Black;
            this.m_LabelSharesAlloToQIB.Location = new Point(3, 0);
            this.m_LabelSharesAlloToQIB.Name = "m_LabelSharesAlloToQIB";
            this.m_LabelSharesAlloToQIB.Size = new Size(151, 17);
            this.m_LabelSharesAlloToQIB.TabIndex = 0;
            this.m_LabelSharesAlloToQIB.Text = "Shares Allocated To QIB";
            // 
            // m_GrpBoxComplianceOfficerDetails
            // 
            this.m_GrpBoxComplianceOfficerDetails.Controls.Add(this.m_LabelComplianceOfficerDetails);
            this.m_GrpBoxComplianceOfficerDetails.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.m_GrpBoxComplianceOfficerDetails.ForeColor = Color.Maroon;
            this.m_GrpBoxComplianceOfficerDetails.Location = new Point(5, 348);
            this.m_GrpBoxComplianceOfficerDetails.Name = "m_GrpBoxComplianceOfficerDetails";
            this.m_GrpBoxComplianceOfficerDetails.Size = new Size(247, 120);
            this.m_GrpBoxComplianceOfficerDetails.TabIndex = 5;
            this.m_GrpBoxComplianceOfficerDetails.TabStop = false;
            this.m_GrpBoxComplianceOfficerDetails.Text = "Compliance Officer Details";
            // 
            // m_LabelComplianceOfficerDetails
            // 
            this.m_LabelComplianceOfficerDetails.BackColor = Color.Transparent;
            this.m_LabelComplianceOfficerDetails.Dock = DockStyle.Fill;
            this.m_LabelComplianceOfficerDetails.FlatStyle = FlatStyle.Flat;
            this.m_LabelComplianceOfficerDetails.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelComplianceOfficerDetails.ForeColor = Color.Black;
            this.m_LabelComplianceOfficerDetails.Location = new Point(3, 17);
            this.m_LabelComplianceOfficerDetails.Name = "m_LabelComplianceOfficerDetails";
            this.m_LabelComplianceOfficerDetails.Size = new Size(241, 100);
            this.m_LabelComplianceOfficerDetails.TabIndex = 4;
            // 
            // m_PanelBalanceSheet
            // 
            this.m_PanelBalanceSheet.BorderStyle = BorderStyle.FixedSingle;
            this.m_PanelBalanceSheet.Controls.Add(this.m_TblLayoutPanelBalanceSheet);
            this.m_PanelBalanceSheet.Controls.Add(this.m_TblLayoutPanelIncomeStatment);
            this.m_PanelBalanceSheet.Location = new Point(256, 329);
            this.m_PanelBalanceSheet.Name = "m_PanelBalanceSheet";
            this.m_PanelBalanceSheet.Size = new Size(463, 112);
            this.m_PanelBalanceSheet.TabIndex = 9;
            // 
            // m_TblLayoutPanelBalanceSheet
            // 
            this.m_TblLayoutPanelBalanceSheet.ColumnCount = 2;
            this.m_TblLayoutPanelBalanceSheet.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70.93596F));
            this.m_TblLayoutPanelBalanceSheet.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 29.06404F));
            this.m_TblLayoutPanelBalanceSheet.Controls.Add(this.m_LabelTotalAssests, 0, 6);
            this.m_TblLayoutPanelBalanceSheet.Controls.Add(this.m_LabelTotalAssestsVal, 0, 6);
            this.m_TblLayoutPanelBalanceSheet.Controls.Add(this.m_LabelInvestementsVal, 1, 4);
            this.m_TblLayoutPanelBalanceSheet.Controls.Add(this.m_LabelInvestements, 0, 4);
            this.m_TblLayoutPanelBalanceSheet.Controls.Add(this.m_LabelNetFixedAssetsVal, 1, 3);
            this.m_TblLayoutPanelBalanceSheet.Controls.Add(this.m_LabelNetFixedAssets, 0, 3);
            this.m_TblLayoutPanelBalanceSheet.Controls.Add(this.m_LabelNetWorthVal, 1, 2);
            this.m_TblLayoutPanelBalanceSheet.Controls.Add(this.m_LabelNetWorth, 0, 2);
            this.m_TblLayoutPanelBalanceSheet.Controls.Add(this.m_LableShareCapitalVal, 1, 1);
            this.m_TblLayoutPanelBalanceSheet.Controls.Add(this.m_LableShareCapital, 0, 1);
            this.m_TblLayoutPanelBalanceSheet.Controls.Add(this.m_LabelBalanceDate, 1, 0);
            this.m_TblLayoutPanelBalanceSheet.Controls.Add(this.m_LabelBalanceSheet, 0, 0);
            this.m_TblLayoutPanelBalanceSheet.Controls.Add(this.m_LabelNetCurrentAssestsVal, 1, 5);
            this.m_TblLayoutPanelBalanceSheet.Controls.Add(this.m_LabelNetCurrentAssests, 0, 5);
            this.m_TblLayoutPanelBalanceSheet.Location = new Point(2, 3);
            this.m_TblLayoutPanelBalanceSheet.Name = "m_TblLayoutPanelBalanceSheet";
            this.m_TblLayoutPanelBalanceSheet.RowCount = 8;
            this.m_TblLayoutPanelBalanceSheet.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
            this.m_TblLayoutPanelBalanceSheet.RowStyles.Add(new RowStyle(SizeType.Absolute, 14F));
            this.m_TblLayoutPanelBalanceSheet.RowStyles.Add(new RowStyle(SizeType.Absolute, 14F));
            this.m_TblLayoutPanelBalanceSheet.RowStyles.Add(new RowStyle(SizeType.Absolute, 14F));
            this.m_TblLayoutPanelBalanceSheet.RowStyles.Add(new RowStyle(SizeType.Absolute, 14F));
            this.m_TblLayoutPanelBalanceSheet.RowStyles.Add(new RowStyle(SizeType.Absolute, 14F));
            this.m_TblLayoutPanelBalanceSheet.RowStyles.Add(new RowStyle(SizeType.Absolute, 14F));
            this.m_TblLayoutPanelBalanceSheet.RowStyles.Add(new RowStyle(SizeType.Absolute, 14F));
            this.m_TblLayoutPanelBalanceSheet.Size = new Size(219, 107);
            this.m_TblLayoutPanelBalanceSheet.TabIndex = 4;
            // 
            // m_LabelTotalAssests
            // 
            this.m_LabelTotalAssests.AutoSize = true;
            this.m_LabelTotalAssests.BackColor = Color.Transparent;
            this.m_LabelTotalAssests.Dock = DockStyle.Fill;
            this.m_LabelTotalAssests.FlatStyle = FlatStyle.Flat;
            this.m_LabelTotalAssests.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelTotalAssests.ForeColor = Color.Black;
            this.m_LabelTotalAssests.Location = new Point(3, 88);
            this.m_LabelTotalAssests.Name = "m_LabelTotalAssests";
            this.m_LabelTotalAssests.Size = new Size(149, 14);
            this.m_LabelTotalAssests.TabIndex = 13;
            this.m_LabelTotalAssests.Text = "Total Assests";
            // 
            // m_LabelTotalAssestsVal
            // 
            this.m_LabelTotalAssestsVal.AutoSize = true;
            this.m_LabelTotalAssestsVal.BackColor = Color.Transparent;
            this.m_LabelTotalAssestsVal.Dock = DockStyle.Fill;
            this.m_LabelTotalAssestsVal.FlatStyle = FlatStyle.Flat;
            this.m_LabelTotalAssestsVal.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelTotalAssestsVal.ForeColor = Color.Black;
            this.m_LabelTotalAssestsVal.Location = new Point(158, 88);
            this.m_LabelTotalAssestsVal.Name = "m_LabelTotalAssestsVal";
            this.m_LabelTotalAssestsVal.Size = new Size(58, 14);
            this.m_LabelTotalAssestsVal.TabIndex = 10;
            this.m_LabelTotalAssestsVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_LabelInvestementsVal
            // 
            this.m_LabelInvestementsVal.AutoSize = true;
            this.m_LabelInvestementsVal.BackColor = Color.Transparent;
            this.m_LabelInvestementsVal.Dock = DockStyle.Fill;
            this.m_LabelInvestementsVal.FlatStyle = FlatStyle.Flat;
            this.m_LabelInvestementsVal.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelInvestementsVal.ForeColor = Color.Black;
            this.m_LabelInvestementsVal.Location = new Point(158, 60);
            this.m_LabelInvestementsVal.Name = "m_LabelInvestementsVal";
            this.m_LabelInvestementsVal.Size = new Size(58, 14);
            this.m_LabelInvestementsVal.TabIndex = 9;
            this.m_LabelInvestementsVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_LabelInvestements
            // 
            this.m_LabelInvestements.AutoSize = true;
            this.m_LabelInvestements.BackColor = Color.Transparent;
            this.m_LabelInvestements.Dock = DockStyle.Fill;
            this.m_LabelInvestements.FlatStyle = FlatStyle.Flat;
            this.m_LabelInvestements.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelInvestements.ForeColor = Color.Black;
            this.m_LabelInvestements.Location = new Point(3, 60);
            this.m_LabelInvestements.Name = "m_LabelInvestements";
            this.m_LabelInvestements.Size = new Size(149, 14);
            this.m_LabelInvestements.TabIndex = 8;
            this.m_LabelInvestements.Text = "Investements";
            // 
            // m_LabelNetFixedAssetsVal
            // 
            this.m_LabelNetFixedAssetsVal.AutoSize = true;
            this.m_LabelNetFixedAssetsVal.BackColor = Color.Transparent;
            this.m_LabelNetFixedAssetsVal.Dock = DockStyle.Fill;
            this.m_LabelNetFixedAssetsVal.FlatStyle = FlatStyle.Flat;
            this.m_LabelNetFixedAssetsVal.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelNetFixedAssetsVal.ForeColor = Color.Black;
            this.m_LabelNetFixedAssetsVal.Location = new Point(158, 46);
            this.m_LabelNetFixedAssetsVal.Name = "m_LabelNetFixedAssetsVal";
            this.m_LabelNetFixedAssetsVal.Size = new Size(58, 14);
            this.m_LabelNetFixedAssetsVal.TabIndex = 7;
            this.m_LabelNetFixedAssetsVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_LabelNetFixedAssets
            // 
            this.m_LabelNetFixedAssets.AutoSize = true;
            this.m_LabelNetFixedAssets.BackColor = Color.Transparent;
            this.m_LabelNetFixedAssets.Dock = DockStyle.Fill;
            this.m_LabelNetFixedAssets.FlatStyle = FlatStyle.Flat;
            this.m_LabelNetFixedAssets.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelNetFixedAssets.ForeColor = Color.Black;
            this.m_LabelNetFixedAssets.Location = new Point(3, 46);
            this.m_LabelNetFixedAssets.Name = "m_LabelNetFixedAssets";
            this.m_LabelNetFixedAssets.Size = new Size(149, 14);
            this.m_LabelNetFixedAssets.TabIndex = 6;
            this.m_LabelNetFixedAssets.Text = "Net Fixed Assets";
            // 
            // m_LabelNetWorthVal
            // 
            this.m_LabelNetWorthVal.AutoSize = true;
            this.m_LabelNetWorthVal.BackColor = Color.Transparent;
            this.m_LabelNetWorthVal.Dock = DockStyle.Fill;
            this.m_LabelNetWorthVal.FlatStyle = FlatStyle.Flat;
            this.m_LabelNetWorthVal.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelNetWorthVal.ForeColor = Color.Black;
            this.m_LabelNetWorthVal.Location = new Point(158, 32);
            this.m_LabelNetWorthVal.Name = "m_LabelNetWorthVal";
            this.m_LabelNetWorthVal.Size = new Size(58, 14);
            this.m_LabelNetWorthVal.TabIndex = 5;
            this.m_LabelNetWorthVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_LabelNetWorth
            // 
            this.m_LabelNetWorth.AutoSize = true;
            this.m_LabelNetWorth.BackColor = Color.Transparent;
            this.m_LabelNetWorth.Dock = DockStyle.Fill;
            this.m_LabelNetWorth.FlatStyle = FlatStyle.Flat;
            this.m_LabelNetWorth.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelNetWorth.ForeColor = Color.Black;
            this.m_LabelNetWorth.Location = new Point(3, 32);
            this.m_LabelNetWorth.Name = "m_LabelNetWorth";
            this.m_LabelNetWorth.Size = new Size(149, 14);
            this.m_LabelNetWorth.TabIndex = 4;
            this.m_LabelNetWorth.Text = "Net Worth";
            // 
            // m_LableShareCapitalVal
            // 
            this.m_LableShareCapitalVal.AutoSize = true;
            this.m_LableShareCapitalVal.BackColor = Color.Transparent;
            this.m_LableShareCapitalVal.Dock = DockStyle.Fill;
            this.m_LableShareCapitalVal.FlatStyle = FlatStyle.Flat;
            this.m_LableShareCapitalVal.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LableShareCapitalVal.ForeColor = Color.Black;
            this.m_LableShareCapitalVal.Location = new Point(158, 18);
            this.m_LableShareCapitalVal.Name = "m_LableShareCapitalVal";
            this.m_LableShareCapitalVal.Size = new Size(58, 14);
            this.m_LableShareCapitalVal.TabIndex = 3;
            this.m_LableShareCapitalVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_LableShareCapital
            // 
            this.m_LableShareCapital.AutoSize = true;
            this.m_LableShareCapital.BackColor = Color.Transparent;
            this.m_LableShareCapital.Dock = DockStyle.Fill;
            this.m_LableShareCapital.FlatStyle = FlatStyle.Flat;
            this.m_LableShareCapital.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LableShareCapital.ForeColor = Color.Black;
            this.m_LableShareCapital.Location = new Point(3, 18);
            this.m_LableShareCapital.Name = "m_LableShareCapital";
            this.m_LableShareCapital.Size = new Size(149, 14);
            this.m_LableShareCapital.TabIndex = 2;
            this.m_LableShareCapital.Text = "Share Capital";
            // 
            // m_LabelBalanceDate
            // 
            this.m_LabelBalanceDate.AutoSize = true;
            this.m_LabelBalanceDate.BackColor = Color.Transparent;
            this.m_LabelBalanceDate.Dock = DockStyle.Fill;
            this.m_LabelBalanceDate.FlatStyle = FlatStyle.Flat;
            this.m_LabelBalanceDate.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelBalanceDate.ForeColor = Color.Maroon;
            this.m_LabelBalanceDate.Location = new Point(158, 0);
            this.m_LabelBalanceDate.Name = "m_LabelBalanceDate";
            this.m_LabelBalanceDate.Size = new Size(58, 18);
            this.m_LabelBalanceDate.TabIndex = 1;
            this.m_LabelBalanceDate.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_LabelBalanceSheet
            // 
            this.m_LabelBalanceSheet.AutoSize = true;
            this.m_LabelBalanceSheet.BackColor = Color.Transparent;
            this.m_LabelBalanceSheet.Dock = DockStyle.Fill;
            this.m_LabelBalanceSheet.FlatStyle = FlatStyle.Flat;
            this.m_LabelBalanceSheet.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelBalanceSheet.ForeColor = Color.Maroon;
            this.m_LabelBalanceSheet.Location = new Point(3, 0);
            this.m_LabelBalanceSheet.Name = "m_LabelBalanceSheet";
            this.m_LabelBalanceSheet.Size = new Size(149, 18);
            this.m_LabelBalanceSheet.TabIndex = 0;
            this.m_LabelBalanceSheet.Text = "Balance Sheet (Rs. Cr)";
            // 
            // m_LabelNetCurrentAssestsVal
            // 
            this.m_LabelNetCurrentAssestsVal.AutoSize = true;
            this.m_LabelNetCurrentAssestsVal.BackColor = Color.Transparent;
            this.m_LabelNetCurrentAssestsVal.Dock = DockStyle.Fill;
            this.m_LabelNetCurrentAssestsVal.FlatStyle = FlatStyle.Flat;
            this.m_LabelNetCurrentAssestsVal.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelNetCurrentAssestsVal.ForeColor = Color.Black;
            this.m_LabelNetCurrentAssestsVal.Location = new Point(158, 74);
            this.m_LabelNetCurrentAssestsVal.Name = "m_LabelNetCurrentAssestsVal";
            this.m_LabelNetCurrentAssestsVal.Size = new Size(58, 14);
            this.m_LabelNetCurrentAssestsVal.TabIndex = 11;
            this.m_LabelNetCurrentAssestsVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_LabelNetCurrentAssests
            // 
            this.m_LabelNetCurrentAssests.AutoSize = true;
            this.m_LabelNetCurrentAssests.BackColor = Color.Transparent;
            this.m_LabelNetCurrentAssests.Dock = DockStyle.Fill;
            this.m_LabelNetCurrentAssests.FlatStyle = FlatStyle.Flat;
            this.m_LabelNetCurrentAssests.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelNetCurrentAssests.ForeColor = Color.Black;
            this.m_LabelNetCurrentAssests.Location = new Point(3, 74);
            this.m_LabelNetCurrentAssests.Name = "m_LabelNetCurrentAssests";
            this.m_LabelNetCurrentAssests.Size = new Size(149, 14);
            this.m_LabelNetCurrentAssests.TabIndex = 12;
            this.m_LabelNetCurrentAssests.Text = "Net Current Assests";
            // 
            // m_TblLayoutPanelIncomeStatment
            // 
            this.m_TblLayoutPanelIncomeStatment.ColumnCount = 2;
            this.m_TblLayoutPanelIncomeStatment.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 73.77778F));
            this.m_TblLayoutPanelIncomeStatment.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 26.22222F));
            this.m_TblLayoutPanelIncomeStatment.Controls.Add(this.m_LabelNetProfit, 0, 6);
            this.m_TblLayoutPanelIncomeStatment.Controls.Add(this.m_LabelNetProfitVal, 0, 6);
            this.m_TblLayoutPanelIncomeStatment.Controls.Add(this.m_LabelDepreciatonVal, 1, 4);
            this.m_TblLayoutPanelIncomeStatment.Controls.Add(this.m_LabelDepreciaton, 0, 4);
            this.m_TblLayoutPanelIncomeStatment.Controls.Add(this.m_LabelGrossProfitVal, 1, 3);
            this.m_TblLayoutPanelIncomeStatment.Controls.Add(this.m_LabelGrossProfit, 0, 3);
            this.m_TblLayoutPanelIncomeStatment.Controls.Add(this.m_LabelOperatingProfitVal, 1, 2);
            this.m_TblLayoutPanelIncomeStatment.Controls.Add(this.m_LabelOperatingProfit, 0, 2);
            this.m_TblLayoutPanelIncomeStatment.Controls.Add(this.m_LabelNetSalesVal, 1, 1);
            this.m_TblLayoutPanelIncomeStatment.Controls.Add(this.m_LabelNetSales, 0, 1);
            this.m_TblLayoutPanelIncomeStatment.Controls.Add(this.m_LabelIncomeDate, 1, 0);
            this.m_TblLayoutPanelIncomeStatment.Controls.Add(this.m_LabelIncomeStatment, 0, 0);
            this.m_TblLayoutPanelIncomeStatment.Controls.Add(this.m_LabelTaxVal, 1, 5);
            this.m_TblLayoutPanelIncomeStatment.Controls.Add(this.m_LabelTax, 0, 5);
            this.m_TblLayoutPanelIncomeStatment.Location = new Point(224, 3);
            this.m_TblLayoutPanelIncomeStatment.Name = "m_TblLayoutPanelIncomeStatment";
            this.m_TblLayoutPanelIncomeStatment.RowCount = 7;
            this.m_TblLayoutPanelIncomeStatment.RowStyles.Add(new RowStyle(SizeType.Absolute, 18F));
            this.m_TblLayoutPanelIncomeStatment.RowStyles.Add(new RowStyle(SizeType.Absolute, 14F));
            this.m_TblLayoutPanelIncomeStatment.RowStyles.Add(new RowStyle(SizeType.Absolute, 14F));
            this.m_TblLayoutPanelIncomeStatment.RowStyles.Add(new RowStyle(SizeType.Absolute, 14F));
            this.m_TblLayoutPanelIncomeStatment.RowStyles.Add(new RowStyle(SizeType.Absolute, 14F));
            this.m_TblLayoutPanelIncomeStatment.RowStyles.Add(new RowStyle(SizeType.Absolute, 14F));
            this.m_TblLayoutPanelIncomeStatment.RowStyles.Add(new RowStyle(SizeType.Absolute, 14F));
            this.m_TblLayoutPanelIncomeStatment.Size = new Size(225, 107);
            this.m_TblLayoutPanelIncomeStatment.TabIndex = 4;
            // 
            // m_LabelNetProfit
            // 
            this.m_LabelNetProfit.AutoSize = true;
            this.m_LabelNetProfit.BackColor = Color.Transparent;
            this.m_LabelNetProfit.Dock = DockStyle.Fill;
            this.m_LabelNetProfit.FlatStyle = FlatStyle.Flat;
            this.m_LabelNetProfit.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelNetProfit.ForeColor = Color.Black;
            this.m_LabelNetProfit.Location = new Point(3, 88);
            this.m_LabelNetProfit.Name = "m_LabelNetProfit";
            this.m_LabelNetProfit.Size = new Size(160, 19);
            this.m_LabelNetProfit.TabIndex = 13;
            this.m_LabelNetProfit.Text = "Net Profit";
            // 
            // m_LabelNetProfitVal
            // 
            this.m_LabelNetProfitVal.AutoSize = true;
            this.m_LabelNetProfitVal.BackColor = Color.Transparent;
            this.m_LabelNetProfitVal.Dock = DockStyle.Fill;
            this.m_LabelNetProfitVal.FlatStyle = FlatStyle.Flat;
            this.m_LabelNetProfitVal.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelNetProfitVal.ForeColor = Color.Black;
            this.m_LabelNetProfitVal.Location = new Point(169, 88);
            this.m_LabelNetProfitVal.Name = "m_LabelNetProfitVal";
            this.m_LabelNetProfitVal.Size = new Size(53, 19);
            this.m_LabelNetProfitVal.TabIndex = 10;
            this.m_LabelNetProfitVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_LabelDepreciatonVal
            // 
            this.m_LabelDepreciatonVal.AutoSize = true;
            this.m_LabelDepreciatonVal.BackColor = Color.Transparent;
            this.m_LabelDepreciatonVal.Dock = DockStyle.Fill;
            this.m_LabelDepreciatonVal.FlatStyle = FlatStyle.Flat;
            this.m_LabelDepreciatonVal.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelDepreciatonVal.ForeColor = Color.Black;
            this.m_LabelDepreciatonVal.Location = new Point(169, 60);
            this.m_LabelDepreciatonVal.Name = "m_LabelDepreciatonVal";
            this.m_LabelDepreciatonVal.Size = new Size(53, 14);
            this.m_LabelDepreciatonVal.TabIndex = 9;
            this.m_LabelDepreciatonVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_LabelDepreciaton
            // 
            this.m_LabelDepreciaton.AutoSize = true;
            this.m_LabelDepreciaton.BackColor = Color.Transparent;
            this.m_LabelDepreciaton.Dock = DockStyle.Fill;
            this.m_LabelDepreciaton.FlatStyle = FlatStyle.Flat;
            this.m_LabelDepreciaton.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelDepreciaton.ForeColor = Color.Black;
            this.m_LabelDepreciaton.Location = new Point(3, 60);
            this.m_LabelDepreciaton.Name = "m_LabelDepreciaton";
            this.m_LabelDepreciaton.Size = new Size(160, 14);
            this.m_LabelDepreciaton.TabIndex = 8;
            this.m_LabelDepreciaton.Text = "Depreciaton";
            // 
            // m_LabelGrossProfitVal
            // 
            this.m_LabelGrossProfitVal.AutoSize = true;
            this.m_LabelGrossProfitVal.BackColor = Color.Transparent;
            this.m_LabelGrossProfitVal.Dock = DockStyle.Fill;
            this.m_LabelGrossProfitVal.FlatStyle = FlatStyle.Flat;
            this.m_LabelGrossProfitVal.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelGrossProfitVal.ForeColor = Color.Black;
            this.m_LabelGrossProfitVal.Location = new Point(169, 46);
            this.m_LabelGrossProfitVal.Name = "m_LabelGrossProfitVal";
            this.m_LabelGrossProfitVal.Size = new Size(53, 14);
            this.m_LabelGrossProfitVal.TabIndex = 7;
            this.m_LabelGrossProfitVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_LabelGrossProfit
            // 
            this.m_LabelGrossProfit.AutoSize = true;
            this.m_LabelGrossProfit.BackColor = Color.Transparent;
            this.m_LabelGrossProfit.Dock = DockStyle.Fill;
            this.m_LabelGrossProfit.FlatStyle = FlatStyle.Flat;
            this.m_LabelGrossProfit.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelGrossProfit.ForeColor = Color.Black;
            this.m_LabelGrossProfit.Location = new Point(3, 46);
            this.m_LabelGrossProfit.Name = "m_LabelGrossProfit";
            this.m_LabelGrossProfit.Size = new Size(160, 14);
            this.m_LabelGrossProfit.TabIndex = 6;
            this.m_LabelGrossProfit.Text = "Gross Profit";
            // 
            // m_LabelOperatingProfitVal
            // 
            this.m_LabelOperatingProfitVal.AutoSize = true;
            this.m_LabelOperatingProfitVal.BackColor = Color.Transparent;
            this.m_LabelOperatingProfitVal.Dock = DockStyle.Fill;
            this.m_LabelOperatingProfitVal.FlatStyle = FlatStyle.Flat;
            this.m_LabelOperatingProfitVal.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelOperatingProfitVal.ForeColor = Color.Black;
            this.m_LabelOperatingProfitVal.Location = new Point(169, 32);
            this.m_LabelOperatingProfitVal.Name = "m_LabelOperatingProfitVal";
            this.m_LabelOperatingProfitVal.Size = new Size(53, 14);
            this.m_LabelOperatingProfitVal.TabIndex = 5;
            this.m_LabelOperatingProfitVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_LabelOperatingProfit
            // 
            this.m_LabelOperatingProfit.AutoSize = true;
            this.m_LabelOperatingProfit.BackColor = Color.Transparent;
            this.m_LabelOperatingProfit.Dock = DockStyle.Fill;
            this.m_LabelOperatingProfit.FlatStyle = FlatStyle.Flat;
            this.m_LabelOperatingProfit.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelOperatingProfit.ForeColor = Color.Black;
            this.m_LabelOperatingProfit.Location = new Point(3, 32);
            this.m_LabelOperatingProfit.Name = "m_LabelOperatingProfit";
            this.m_LabelOperatingProfit.Size = new Size(160, 14);
            this.m_LabelOperatingProfit.TabIndex = 4;
            this.m_LabelOperatingProfit.Text = "Operating Profit";
            // 
            // m_LabelNetSalesVal
            // 
            this.m_LabelNetSalesVal.AutoSize = true;
            this.m_LabelNetSalesVal.BackColor = Color.Transparent;
            this.m_LabelNetSalesVal.Dock = DockStyle.Fill;
            this.m_LabelNetSalesVal.FlatStyle = FlatStyle.Flat;
            this.m_LabelNetSalesVal.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelNetSalesVal.ForeColor = Color.Black;
            this.m_LabelNetSalesVal.Location = new Point(169, 18);
            this.m_LabelNetSalesVal.Name = "m_LabelNetSalesVal";
            this.m_LabelNetSalesVal.Size = new Size(53, 14);
            this.m_LabelNetSalesVal.TabIndex = 3;
            this.m_LabelNetSalesVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_LabelNetSales
            // 
            this.m_LabelNetSales.AutoSize = true;
            this.m_LabelNetSales.BackColor = Color.Transparent;
            this.m_LabelNetSales.Dock = DockStyle.Fill;
            this.m_LabelNetSales.FlatStyle = FlatStyle.Flat;
            this.m_LabelNetSales.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelNetSales.ForeColor = Color.Black;
            this.m_LabelNetSales.Location = new Point(3, 18);
            this.m_LabelNetSales.Name = "m_LabelNetSales";
            this.m_LabelNetSales.Size = new Size(160, 14);
            this.m_LabelNetSales.TabIndex = 2;
            this.m_LabelNetSales.Text = "Net Sales";
            // 
            // m_LabelIncomeDate
            // 
            this.m_LabelIncomeDate.AutoSize = true;
            this.m_LabelIncomeDate.BackColor = Color.Transparent;
            this.m_LabelIncomeDate.Dock = DockStyle.Fill;
            this.m_LabelIncomeDate.FlatStyle = FlatStyle.Flat;
            this.m_LabelIncomeDate.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelIncomeDate.ForeColor = Color.Maroon;
            this.m_LabelIncomeDate.Location = new Point(169, 0);
            this.m_LabelIncomeDate.Name = "m_LabelIncomeDate";
            this.m_LabelIncomeDate.Size = new Size(53, 18);
            this.m_LabelIncomeDate.TabIndex = 1;
            this.m_LabelIncomeDate.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_LabelIncomeStatment
            // 
            this.m_LabelIncomeStatment.AutoSize = true;
            this.m_LabelIncomeStatment.BackColor = Color.Transparent;
            this.m_LabelIncomeStatment.Dock = DockStyle.Fill;
            this.m_LabelIncomeStatment.FlatStyle = FlatStyle.Flat;
            this.m_LabelIncomeStatment.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelIncomeStatment.ForeColor = Color.Maroon;
            this.m_LabelIncomeStatment.Location = new Point(3, 0);
            this.m_LabelIncomeStatment.Name = "m_LabelIncomeStatment";
            this.m_LabelIncomeStatment.Size = new Size(160, 18);
            this.m_LabelIncomeStatment.TabIndex = 0;
            this.m_LabelIncomeStatment.Text = "Income Statement (Rs. Cr)";
            // 
            // m_LabelTaxVal
            // 
            this.m_LabelTaxVal.AutoSize = true;
            this.m_LabelTaxVal.BackColor = Color.Transparent;
            this.m_LabelTaxVal.Dock = DockStyle.Fill;
            this.m_LabelTaxVal.FlatStyle = FlatStyle.Flat;
            this.m_LabelTaxVal.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelTaxVal.ForeColor = Color.Black;
            this.m_LabelTaxVal.Location = new Point(169, 74);
            this.m_LabelTaxVal.Name = "m_LabelTaxVal";
            this.m_LabelTaxVal.Size = new Size(53, 14);
            this.m_LabelTaxVal.TabIndex = 11;
            this.m_LabelTaxVal.TextAlign = ContentAlignment.MiddleRight;
            // 
            // m_LabelTax
            // 
            this.m_LabelTax.AutoSize = true;
            this.m_LabelTax.BackColor = Color.Transparent;
            this.m_LabelTax.Dock = DockStyle.Fill;
            this.m_LabelTax.FlatStyle = FlatStyle.Flat;
            this.m_LabelTax.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelTax.ForeColor = Color.Black;
            this.m_LabelTax.Location = new Point(3, 74);
            this.m_LabelTax.Name = "m_LabelTax";
            this.m_LabelTax.Size = new Size(160, 14);
            this.m_LabelTax.TabIndex = 12;
            this.m_LabelTax.Text = "Tax";
            // 
            // m_GrpBoxRegistrarInfo
            // 
            this.m_GrpBoxRegistrarInfo.Controls.Add(this.m_LabelRegistrarInfoVal);
            this.m_GrpBoxRegistrarInfo.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.m_GrpBoxRegistrarInfo.ForeColor = Color.Maroon;
            this.m_GrpBoxRegistrarInfo.Location = new Point(5, 469);
            this.m_GrpBoxRegistrarInfo.Name = "m_GrpBoxRegistrarInfo";
            this.m_GrpBoxRegistrarInfo.Size = new Size(248, 152);
            this.m_GrpBoxRegistrarInfo.TabIndex = 6;
            this.m_GrpBoxRegistrarInfo.TabStop = false;
            this.m_GrpBoxRegistrarInfo.Text = "Registrar Info";
            // 
            // m_LabelRegistrarInfoVal
            // 
            this.m_LabelRegistrarInfoVal.BackColor = Color.Transparent;
            this.m_LabelRegistrarInfoVal.Dock = DockStyle.Fill;
            this.m_LabelRegistrarInfoVal.FlatStyle = FlatStyle.Flat;
            this.m_LabelRegistrarInfoVal.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_LabelRegistrarInfoVal.ForeColor = Color.Black;
            this.m_LabelRegistrarInfoVal.Location = new Point(3, 17);
            this.m_LabelRegistrarInfoVal.Name = "m_LabelRegistrarInfoVal";
            this.m_LabelRegistrarInfoVal.Size = new Size(242, 132);
            this.m_LabelRegistrarInfoVal.TabIndex = 3;
            // 
            // m_GrpBoxObjectiveOfIssue
            // 
            this.m_GrpBoxObjectiveOfIssue.Controls.Add(this.m_RichTextBoxObjectiveOfIssue);
            this.m_GrpBoxObjectiveOfIssue.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.m_GrpBoxObjectiveOfIssue.ForeColor = Color.Maroon;
            this.m_GrpBoxObjectiveOfIssue.Location = new Point(256, 441);
            this.m_GrpBoxObjectiveOfIssue.Name = "m_GrpBoxObjectiveOfIssue";
            this.m_GrpBoxObjectiveOfIssue.Size = new Size(242, 177);
            this.m_GrpBoxObjectiveOfIssue.TabIndex = 7;
            this.m_GrpBoxObjectiveOfIssue.TabStop = false;
            this.m_GrpBoxObjectiveOfIssue.Text = "Issue Objectives";
            // 
            // m_RichTextBoxObjectiveOfIssue
            // 
            this.m_RichTextBoxObjectiveOfIssue.BackColor = Color.White;
            this.m_RichTextBoxObjectiveOfIssue.BorderStyle = BorderStyle.FixedSingle;
            this.m_RichTextBoxObjectiveOfIssue.Cursor = Cursors.Default;
            this.m_RichTextBoxObjectiveOfIssue.Dock = DockStyle.Fill;
            this.m_RichTextBoxObjectiveOfIssue.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_RichTextBoxObjectiveOfIssue.Location = new Point(3, 17);
            this.m_RichTextBoxObjectiveOfIssue.Name = "m_RichTextBoxObjectiveOfIssue";
            this.m_RichTextBoxObjectiveOfIssue.ReadOnly = true;
            this.m_RichTextBoxObjectiveOfIssue.Size = new Size(236, 157);
            this.m_RichTextBoxObjectiveOfIssue.TabIndex = 0;
            this.m_RichTextBoxObjectiveOfIssue.Text = "";
            // 
            // m_GrpBoxBookRunningeLeadMngers
            // 
            this.m_GrpBoxBookRunningeLeadMngers.Controls.Add(this.m_RichTextBoxBookManagers);
            this.m_GrpBoxBookRunningeLeadMngers.Controls.Add(this.m_LabelIssueDetail);
            this.m_GrpBoxBookRunningeLeadMngers.Font = new Font("Tahoma", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.m_GrpBoxBookRunningeLeadMngers.ForeColor = Color.Maroon;
            this.m_GrpBoxBookRunningeLeadMngers.Location = new Point(500, 442);
            this.m_GrpBoxBookRunningeLeadMngers.Name = "m_GrpBoxBookRunningeLeadMngers";
            this.m_GrpBoxBookRunningeLeadMngers.Size = new Size(219, 176);
            this.m_GrpBoxBookRunningeLeadMngers.TabIndex = 8;
            this.m_GrpBoxBookRunningeLeadMngers.TabStop = false;
            this.m_GrpBoxBookRunningeLeadMngers.Text = "Book Running / Lead Manager(s)";
            // 
            // m_RichTextBoxBookManagers
            // 
            this.m_RichTextBoxBookManagers.BackColor = Color.White;
            this.m_RichTextBoxBookManagers.BorderStyle = BorderStyle.FixedSingle;
            this.m_RichTextBoxBookManagers.Cursor = Cursors.Default;
            this.m_RichTextBoxBookManagers.Dock = DockStyle.Fill;
            this.m_RichTextBoxBookManagers.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.m_RichTextBoxBookManagers.Location = new Point(3, 17);
            this.m_RichTextBoxBookManagers.Name = "m_RichTextBoxBookManagers";
            this.m_RichTextBoxBookManagers.ReadOnly = true;
            this.m_RichTextBoxBookManagers.Size = new Size(213, 156);
            this.m_RichTextBoxBookManagers.TabIndex = 0;
            this.m_RichTextBoxBookManagers.Text = "";
            // 
            // m_LabelIssueDetail
            // 
            this.m_LabelIssueDetail.BackColor = Color.Transparent;
            this.m_LabelIssueDetail.FlatStyle = FlatStyle.Flat;
            this.m_LabelIssueDetail.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
            this.m_LabelIssueDetail.ForeColor = Color.Maroon;
            this.m_LabelIssueDetail.Location = new Point(6, 124);
            this.m_LabelIssueDetail.Name = "m_LabelIssueDetail";
            this.m_LabelIssueDetail.Size = new Size(82, 12);
            this.m_LabelIssueDetail.TabIndex = 2;
            this.m_LabelIssueDetail.Text = "Issue Details";
            this.m_LabelIssueDetail.Visible = false;
            // 
            // m_ContextMenuStrip
            // 
            this.m_ContextMenuStrip.Items.AddRange(new ToolStripItem[] {
            this.m_ToolStripMenuItemExportExcel});
            this.m_ContextMenuStrip.Name = "m_ContextMenuStrip";
            this.m_ContextMenuStrip.Size = new Size(137, 26);
            this.m_ContextMenuStrip.Opening += new CancelEventHandler(this.m_ContextMenuStrip_Opening);
            // 
            // m_ToolStripMenuItemExportExcel
            // 
            this.m_ToolStripMenuItemExportExcel.Name = "m_ToolStripMenuItemExportExcel";
            this.m_ToolStripMenuItemExportExcel.Size = new Size(136, 22);
            this.m_ToolStripMenuItemExportExcel.Text = "Export Excel";
            this.m_ToolStripMenuItemExportExcel.Click += new EventHandler(this.m_ToolStripMenuItemExportExcel_Click);
            // 
            // CFrmIPOCompanyIssueDetails
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new Size(717, 610);
            this.ContextMenuStrip = this.m_ContextMenuStrip;
            this.Controls.Add(this.m_GrpBoxMain);
            this.DoubleBuffered = true;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new Size(725, 640);
            this.MinimizeBox = false;
            this.Name = "CFrmIPOCompanyIssueDetails";
            this.Text = "Company Issue Details";
            this.Load += new EventHandler(this.CFrmIPOCompanyIssueDetails_Load);
            this.m_GrpBoxMain.ResumeLayout(false);
            this.m_PanelIndustryIssueDetails.ResumeLayout(false);
            this.m_TableLayoutPanelCompanyInfo.ResumeLayout(false);
            this.m_TableLayoutPanelCompanyInfo.PerformLayout();
            this.m_GrpBoxRegisteredOffice.ResumeLayout(false);
            this.m_GrpBoxIssueApplicationDetails.ResumeLayout(false);
            this.m_TableLayoutPanelIssueAppDetails.ResumeLayout(false);
            this.m_TableLayoutPanelIssueAppDetails.PerformLayout();
            this.m_GrpBoxIssueSizeDetails.ResumeLayout(false);
            this.m_TableLayoutPanelIssueSizeDetails.ResumeLayout(false);
            this.m_TableLayoutPanelIssueSizeDetails.PerformLayout();
            this.m_GrpBoxPrometers.ResumeLayout(false);
            ((ISupportInitialize)(this.m_DataGridViewPromoters)).EndInit();
            this.m_GrpBoxIssueAllocDetails.ResumeLayout(false);
            this.m_TblLayoutPanelIssueAppDet2.ResumeLayout(false);
            this.m_TblLayoutPanelIssueAppDet2.PerformLayout();
            this.m_TblLayoutPanelIssueAppDet1.ResumeLayout(false);
            this.m_TblLayoutPanelIssueAppDet1.PerformLayout();
            this.m_GrpBoxComplianceOfficerDetails.ResumeLayout(false);
            this.m_PanelBalanceSheet.ResumeLayout(false);
            this.m_TblLayoutPanelBalanceSheet.ResumeLayout(false);
            this.m_TblLayoutPanelBalanceSheet.PerformLayout();
            this.m_TblLayoutPanelIncomeStatment.ResumeLayout(false);
            this.m_TblLayoutPanelIncomeStatment.PerformLayout();
            this.m_GrpBoxRegistrarInfo.ResumeLayout(false);
            this.m_GrpBoxObjectiveOfIssue.ResumeLayout(false);
            this.m_GrpBoxBookRunningeLeadMngers.ResumeLayout(false);
            this.m_ContextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
