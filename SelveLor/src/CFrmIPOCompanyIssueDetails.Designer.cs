namespace SelveLor
{
    public partial class CFrmIPOCompanyIssueDetails : TickerPlant_UI.frmUIBase
    {
        private System.Windows.Forms.GroupBox m_GrpBoxMain;
        private System.Windows.Forms.Panel m_PanelIndustryIssueDetails;
        private FennoRel.CTickerPlantLabel m_LabelIndustry;
        private FennoRel.CTickerPlantLabel m_LabelOfferIssuePrice;
        private FennoRel.CTickerPlantLabel m_LabelIssueClose;
        private FennoRel.CTickerPlantLabel m_LabelIssueOpen;
        private FennoRel.CTickerPlantLabel m_LabelIssueSize;
        private FennoRel.CTickerPlantLabel m_LabelNoofShares;
        private FennoRel.CTickerPlantLabel m_LabelIssueDetail;
        private FennoRel.CTickerPlantLabel m_LabelRegisteredOfficeVal;
        private System.Windows.Forms.GroupBox m_GrpBoxRegisteredOffice;
        private System.Windows.Forms.GroupBox m_GrpBoxIssueApplicationDetails;
        private System.Windows.Forms.TableLayoutPanel m_TableLayoutPanelIssueAppDetails;
        private FennoRel.CTickerPlantLabel m_LabelFaceValue;
        private FennoRel.CTickerPlantLabel m_LabelFaceValueVal;
        private FennoRel.CTickerPlantLabel m_LabelApplnMinimum;
        private FennoRel.CTickerPlantLabel m_LabelApplnMoneyOnAllotmentVal;
        private FennoRel.CTickerPlantLabel m_LabelApplnMoneyOnAllotment;
        private FennoRel.CTickerPlantLabel m_LabelApplnMultiplesVal;
        private FennoRel.CTickerPlantLabel m_LabelApplnMultiples;
        private FennoRel.CTickerPlantLabel m_LabelApplnMoneyVal;
        private FennoRel.CTickerPlantLabel m_LabelApplnMoney;
        private FennoRel.CTickerPlantLabel m_LabelApplnMinimumVal;
        private System.Windows.Forms.GroupBox m_GrpBoxIssueSizeDetails;
        private System.Windows.Forms.TableLayoutPanel m_TableLayoutPanelIssueSizeDetails;
        private FennoRel.CTickerPlantLabel m_LabelPromotorsContributionVal;
        private FennoRel.CTickerPlantLabel m_LabelPromotorsContribution;
        private FennoRel.CTickerPlantLabel m_LabelPercentageOfCapitalVal;
        private FennoRel.CTickerPlantLabel m_LabelPercentageOfCapital;
        private FennoRel.CTickerPlantLabel m_LabelPostIssueCapitalVal;
        private FennoRel.CTickerPlantLabel m_LabelPostIssueCapital;
        private FennoRel.CTickerPlantLabel m_LabelPreIssueCapitalVal;
        private FennoRel.CTickerPlantLabel m_LabelPreIssueCapital;
        private FennoRel.CTickerPlantLabel m_LabelProjectCostVal;
        private FennoRel.CTickerPlantLabel m_LabelProjectCost;
        private System.Windows.Forms.GroupBox m_GrpBoxPrometers;
        private FennoRel.CTickerPlantLabel m_LabelPrometersKeyName;
        private System.Windows.Forms.GroupBox m_GrpBoxIssueAllocDetails;
        private System.Windows.Forms.TableLayoutPanel m_TblLayoutPanelIssueAppDet1;
        private FennoRel.CTickerPlantLabel m_LabelSharesAlloToRetailersVal;
        private FennoRel.CTickerPlantLabel m_LabelSharesAlloToRetailers;
        private FennoRel.CTickerPlantLabel m_LabelSharesAlloToNIBVal;
        private FennoRel.CTickerPlantLabel m_LabelSharesAlloToNIB;
        private FennoRel.CTickerPlantLabel m_LabelSharesAlloToQIBVal;
        private FennoRel.CTickerPlantLabel m_LabelSharesAlloToQIB;
        private System.Windows.Forms.TableLayoutPanel m_TblLayoutPanelIssueAppDet2;
        private FennoRel.CTickerPlantLabel m_LabelOfferedSaleVal;
        private FennoRel.CTickerPlantLabel m_LabelOfferedSale;
        private FennoRel.CTickerPlantLabel m_LabelGreenShoeVal;
        private FennoRel.CTickerPlantLabel m_LabelGreenShoe;
        private FennoRel.CTickerPlantLabel m_LabelEmpReservationVal;
        private FennoRel.CTickerPlantLabel m_LabelEmpReservation;
        private FennoRel.CTickerPlantLabel m_LabelPrometersTitleName;
        private System.Windows.Forms.GroupBox m_GrpBoxComplianceOfficerDetails;
        private FennoRel.CTickerPlantLabel m_LabelComplianceOfficerDetails;
        private System.Windows.Forms.TableLayoutPanel m_TblLayoutPanelBalanceSheet;
        private FennoRel.CTickerPlantLabel m_LabelInvestementsVal;
        private FennoRel.CTickerPlantLabel m_LabelInvestements;
        private FennoRel.CTickerPlantLabel m_LabelNetFixedAssetsVal;
        private FennoRel.CTickerPlantLabel m_LabelNetFixedAssets;
        private FennoRel.CTickerPlantLabel m_LabelNetWorthVal;
        private FennoRel.CTickerPlantLabel m_LabelNetWorth;
        private FennoRel.CTickerPlantLabel m_LableShareCapitalVal;
        private FennoRel.CTickerPlantLabel m_LableShareCapital;
        private FennoRel.CTickerPlantLabel m_LabelBalanceDate;
        private FennoRel.CTickerPlantLabel m_LabelBalanceSheet;
        private System.Windows.Forms.Panel m_PanelBalanceSheet;
        private FennoRel.CTickerPlantLabel m_LabelNetCurrentAssestsVal;
        private FennoRel.CTickerPlantLabel m_LabelTotalAssestsVal;
        private FennoRel.CTickerPlantLabel m_LabelTotalAssests;
        private FennoRel.CTickerPlantLabel m_LabelNetCurrentAssests;
        private System.Windows.Forms.TableLayoutPanel m_TblLayoutPanelIncomeStatment;
        private FennoRel.CTickerPlantLabel m_LabelNetProfit;
        private FennoRel.CTickerPlantLabel m_LabelNetProfitVal;
        private FennoRel.CTickerPlantLabel m_LabelDepreciatonVal;
        private FennoRel.CTickerPlantLabel m_LabelDepreciaton;
        private FennoRel.CTickerPlantLabel m_LabelGrossProfitVal;
        private FennoRel.CTickerPlantLabel m_LabelGrossProfit;
        private FennoRel.CTickerPlantLabel m_LabelOperatingProfitVal;
        private FennoRel.CTickerPlantLabel m_LabelOperatingProfit;
        private FennoRel.CTickerPlantLabel m_LabelNetSalesVal;
        private FennoRel.CTickerPlantLabel m_LabelNetSales;
        private FennoRel.CTickerPlantLabel m_LabelIncomeDate;
        private FennoRel.CTickerPlantLabel m_LabelIncomeStatment;
        private FennoRel.CTickerPlantLabel m_LabelTaxVal;
        private FennoRel.CTickerPlantLabel m_LabelTax;
        private System.Windows.Forms.GroupBox m_GrpBoxRegistrarInfo;
        private FennoRel.CTickerPlantLabel m_LabelRegistrarInfoVal;
        private System.Windows.Forms.GroupBox m_GrpBoxObjectiveOfIssue;
        private System.Windows.Forms.GroupBox m_GrpBoxBookRunningeLeadMngers;
        private System.Windows.Forms.TableLayoutPanel m_TableLayoutPanelCompanyInfo;
        private FennoRel.CTickerPlantLabel m_LabelListing;
        private FennoRel.CTickerPlantLabel m_LabelIssueOpenVal;
        private FennoRel.CTickerPlantLabel m_LabelIssueSizeVal;
        private FennoRel.CTickerPlantLabel m_LabelNoofSharesVal;
        private FennoRel.CTickerPlantLabel m_LabelOfferIssuePriceVal;
        private FennoRel.CTickerPlantLabel m_LabelIndustryVal;
        private FennoRel.CTickerPlantLabel m_LabelIssueCloseVal;
        private FennoRel.CTickerPlantLabel m_LabelListingVal;
        private System.Windows.Forms.RichTextBox m_RichTextBoxCompnyInfo;
        private System.Windows.Forms.RichTextBox m_RichTextBoxObjectiveOfIssue;
        private System.Windows.Forms.RichTextBox m_RichTextBoxBookManagers;
        private System.Windows.Forms.DataGridView m_DataGridViewPromoters;
        private System.Windows.Forms.ContextMenuStrip m_ContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem m_ToolStripMenuItemExportExcel;
        private int m_nIssueType;
        private string m_strFontNameHeading;
        private string m_strIssueType;
        private bool m_bMergeTwoColumn;
        private object m_objMissing;
        private object m_objTrue;
        private object m_objHAlign;
        private object m_objVAlign;
        private float m_nFontSizeHeading;
        private System.Drawing.Color m_ColorHeading;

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
    }
}
