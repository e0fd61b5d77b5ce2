/*
 * Fills a detail form about one company's share issue from a DataSet whose tables are read by
 * position. Table 0 holds the issue's main row, tables 1, 3 and 4 hold address text, table 2 feeds
 * the promoters grid, table 5 lists book running managers, table 6 holds balance sheet and income
 * figures, and table 7 holds issue objectives. A constructor stores the DataSet and an issue type
 * number. The Load handler first blanks the fields through Clear, then copies values into labels
 * and rich text boxes, skipping any table, row or column that is absent and any value whose text
 * is empty. Some address and objective text carries HTML-like tags, which are turned into line
 * breaks or stripped before display. The class also keeps spreadsheet cell addresses and heading
 * style settings that describe a sheet layout for the same data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using TickerPlant_Common;
using TickerPlant_BSE;
using TickerPlant_UI;
using System.Xml;

namespace SelveLor
{
    public partial class CFrmIPOCompanyIssueDetails : TickerPlant_UI.frmUIBase
    {
        /// <summary>
        ///Class for IPO Company Issue Details 
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Holds the tables the Load handler reads. Each constructor replaces this empty DataSet
        /// with its argument. If that argument is null, the Load handler fills nothing and the
        /// fields stay as Clear left them.
        /// </summary>
        DataSet m_objDataSet = new DataSet();

        #region ExportToExcelDataRange
        //Issue Details
        string m_strIssueDetails = "A4-G6";
        /// <summary>
        /// Each range field holds two cell addresses in A1 notation joined by a hyphen, top-left
        /// first and bottom-right second. For example "A7-B12" spans columns A to B and rows 7 to
        /// 12, which is 2 columns by 6 rows.
        /// </summary>
        string m_strRegisteredOfficeRange = "A7-B12";
        //Issue Details
        string m_strIssueAppDetailsRange = "C7-E7";
        /// <summary>
        /// F7-G7 sits beside C7-E7 on row 7, so the application and issue size blocks share one
        /// row. Their starting cells C8 and F8 below are one row lower.
        /// </summary>
        string m_strIssueSizeDetailsRange = "F7-G7";
        /// <summary>
        /// A13-B16 begins at A13, the same cell as m_strPromotersStartingRange, and ends one row
        /// above A17, where the compliance officer block starts.
        /// </summary>
        string m_strPromotersRange = "A13-B16";
        /// <summary>
        /// C13-G13 is a single-row span across five columns, C to G. The two allocation starting
        /// cells, C14 and F14, sit directly under its C and F columns.
        /// </summary>
        string m_strIssueAllocDetails = "C13-G13";
        /// <summary>
        /// A17-B24 begins at A17, the same cell as m_strLabelComplianceOfficerDetailsVal, and ends
        /// one row before A25, where the registrar block begins.
        /// </summary>
        string m_strCompliOfficerDetails = "A17-B24";
        //Balance Sheet & Income Statement
        string m_strBalSheetIncomeStatementRange = "C17-E17|F17-G17";
        //Registrar Information
        string m_strRegistrarInfo = "A25-B33";
        //Issue Objectives Details
        string m_strIssueObjectiveDetails = "C25-E33";
        /// <summary>
        /// F25-G33 covers the same rows, 25 to 33, as the registrar range (A25-B33) and the
        /// objectives range (C25-E33), so the three blocks sit side by side across columns A to G.
        /// </summary>
        string m_strBookRunnLeadManagerRange = "F25-G33";
        /// <summary>
        /// A1-G1 covers columns A through G on the first row, the full width that the other ranges
        /// use. The balance sheet and income statement field above is the only one holding two
        /// ranges, joined by '|': C17-E17 and F17-G17.
        /// </summary>
        string m_strMainHeadingRange = "A1-G1";
        /// <summary>
        /// A37-B37 and the range A38-A38 below lie past row 33, the last row of the data blocks, so
        /// no range here covers rows 34 to 36.
        /// </summary>
        string m_strTerminalVersionRange = "A37-B37";
        /// <summary>
        /// A single cell is still written in range form, with the same address on both sides of the
        /// hyphen.
        /// </summary>
        string m_strTerminalCompanyNameRange = "A38-A38";
        #endregion

        #region LableNames

        /// <summary>
        /// Single-cell addresses, each naming the cell where a block's value starts. A2 sits right
        /// under the A1-G1 heading range.
        /// </summary>
        string m_strLabelIndustry = "A2";
        /// <summary>
        /// A7, A17 and A25 are the top-left cells of the registered office, compliance officer and
        /// registrar ranges. C25 and F25 below are the top-left cells of the objectives and book
        /// running manager ranges.
        /// </summary>
        string m_strLabelRegisteredOfficeVal = "A7";
        string m_strLabelComplianceOfficerDetailsVal = "A17";
        string m_strLabelRegistrarInfoVal = "A25";
        string m_strRichTxtBoxIssueObjectivesVal = "C25";
        string m_strRichTxtBoxBookRunningLeadManagersVal = "F25";
        /// <summary>
        /// C8 and F8 are one row below the row-7 ranges for application and issue size details.
        /// </summary>
        string m_strIssueApplnDetailsStartingRange = "C8";
        string m_strIssueSizeDetailsStartingRange = "F8";
        /// <summary>
        /// C14 and F14 are one row below the C13-G13 allocation range, under its C and F columns.
        /// </summary>
        string m_strIssueAllocDetails1StartingRange = "C14";
        string m_strIssueAllocDetails2StartingRange = "F14";
        /// <summary>
        /// C17 and F17 are the first cells of the two '|'-separated ranges in
        /// m_strBalSheetIncomeStatementRange.
        /// </summary>
        string m_strBalanceSheetStartingRange = "C17";
        string m_strIncomeStatementStartingRange = "F17";
        string m_strPromotersStartingRange = "A13";
        #endregion

        private string m_strFormName = "FrmIPOCompanyIssueDetails";

        /// <summary>
        /// Two-argument form. It runs the designer setup first, so the controls exist, and then
        /// stores the DataSet and the issue type. Unlike the three-argument form, it does not
        /// assign m_strIssueType, the heading style fields or the Excel alignment fields here.
        /// </summary>
        public CFrmIPOCompanyIssueDetails(DataSet f_objDataSet, int f_nIssueType)
        {
            InitializeComponent();
            this.m_objDataSet = f_objDataSet;
            // The Load handler reads m_nIssueType to pick the price column: 2 shows nOfferPrice
            // and any other value shows sPriceBand.
            this.m_nIssueType = f_nIssueType;
        }

        /// <summary>
        /// Three-argument form. It does the same as the two-argument form, also stores the issue
        /// type text, and sets the heading style and Excel interop fields.
        /// </summary>
        public CFrmIPOCompanyIssueDetails(DataSet f_objDataSet, int f_nIssueType, string f_strIssueType)
        {
            InitializeComponent();
            this.m_objDataSet = f_objDataSet;
            this.m_nIssueType = f_nIssueType;
            this.m_strIssueType = f_strIssueType;
            // The heading style is maroon Tahoma at 8.25 points, the same face and size the Load
            // handler gives the bold issue detail label.
            m_ColorHeading = Color.Maroon;
            m_strFontNameHeading = "Tahoma";
            m_nFontSizeHeading = (float)8.25;
            m_objTrue = true;
            // Missing.Value is the interop value passed for optional COM parameters that are to be
            // left at their defaults.
            m_objMissing = System.Reflection.Missing.Value;
            // General horizontal alignment lets Excel align by the type of content, and top
            // vertical alignment places cell text against the top edge of the cell.
            m_objHAlign = Excel.XlHAlign.xlHAlignGeneral;
            m_objVAlign = Excel.XlVAlign.xlVAlignTop;
        }

        /// <summary>
        /// Empties the value labels and rich text boxes and unbinds the promoters grid, so a load
        /// begins from blank fields. Because the Load handler assigns most fields only when it has
        /// non-empty text, any value missing from the DataSet shows as the empty text set here.
        /// </summary>
        public void Clear()
        {
            m_RichTextBoxBookManagers.Text = "";
            m_RichTextBoxCompnyInfo.Text = "";
            m_RichTextBoxObjectiveOfIssue.Text = "";
            this.m_LabelIndustryVal.Text = "";
            this.m_LabelOfferIssuePriceVal.Text = "";
            this.m_LabelNoofSharesVal.Text = "";
            this.m_LabelIssueOpenVal.Text = "";
            this.m_LabelIssueOpenVal.Text = "";
            this.m_LabelIssueSizeVal.Text = "";
            this.m_LabelIssueCloseVal.Text = "";
            this.m_LabelIssueCloseVal.Text = "";
            this.m_LabelListingVal.Text = "";
            this.m_LabelFaceValueVal.Text = "";
            this.m_LabelApplnMinimumVal.Text = "";
            this.m_LabelApplnMoneyVal.Text = "";
            this.m_LabelApplnMultiplesVal.Text = "";
            this.m_LabelApplnMoneyOnAllotmentVal.Text = "";
            this.m_LabelProjectCostVal.Text = "";
            this.m_LabelPreIssueCapitalVal.Text = "";
            this.m_LabelPostIssueCapitalVal.Text = "";
            this.m_LabelPercentageOfCapitalVal.Text = "";
            this.m_LabelPromotorsContributionVal.Text = "";
            this.m_LabelSharesAlloToQIBVal.Text = "";
            this.m_LabelSharesAlloToNIBVal.Text = "";
            this.m_LabelEmpReservationVal.Text = "";
            this.m_LabelGreenShoeVal.Text = "";
            this.m_LabelOfferedSaleVal.Text = "";
            this.m_LabelRegisteredOfficeVal.Text = "";
            // Setting DataSource to null detaches the grid from any table bound earlier.
            this.m_DataGridViewPromoters.DataSource = null;
            this.m_LabelComplianceOfficerDetails.Text = "";
            this.m_LableShareCapitalVal.Text = "";
            this.m_LabelNetWorthVal.Text = "";
            this.m_LabelNetFixedAssetsVal.Text = "";
            this.m_LabelInvestementsVal.Text = "";
            this.m_LabelNetCurrentAssestsVal.Text = "";
            this.m_LabelTotalAssestsVal.Text = "";
            this.m_LabelBalanceDate.Text = "";
            this.m_LabelNetSalesVal.Text = "";
            this.m_LabelOperatingProfitVal.Text = "";
            this.m_LabelGrossProfitVal.Text = "";
            this.m_LabelDepreciatonVal.Text = "";
            this.m_LabelTaxVal.Text = "";
            this.m_LabelNetProfitVal.Text = "";
            this.m_LabelIncomeDate.Text = "";
            this.m_LabelRegistrarInfoVal.Text = "";
        }

        /// <summary>
        /// Runs when the form loads and reads the tables in the order 0, 1, 2, 3, 6, 4, 7, 5. Each
        /// block checks the table count, that at least one row exists and that the column exists
        /// before it reads row 0. The whole body sits in one try with an empty catch, so a throw in
        /// an earlier block leaves every later block unfilled. For example, an unparseable date in
        /// table 0 leaves tables 1 to 7 unshown.
        /// </summary>
        private void CFrmIPOCompanyIssueDetails_Load(object sender, EventArgs e)
        {
            try
            {
                // Clear runs before any assignment, so fields this DataSet does not supply show
                // empty text.
                Clear();
                // Turning off TabStop keeps Tab key navigation from stopping in the three rich
                // text boxes.
                m_RichTextBoxBookManagers.TabStop = false;
                m_RichTextBoxCompnyInfo.TabStop = false;
                m_RichTextBoxObjectiveOfIssue.TabStop = false;
                // A null DataSet skips all filling, and the form still opens with cleared fields.
                if (m_objDataSet != null)
                {
                    if (m_objDataSet.Tables.Count > 0)
                    {
                        // Only row 0 of table 0 is read, and any further rows are ignored.
                        if (m_objDataSet.Tables[0].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[0].Columns.Contains("sCompanyName"))
                            {
                                // DBNull.ToString returns an empty string, so a database null
                                // fails this test and the caption is left unchanged. The same
                                // empty-text test guards nearly every value copy in this handler.
                                if (m_objDataSet.Tables[0].Rows[0]["sCompanyName"].ToString() != "" && m_objDataSet.Tables[0].Rows[0]["sCompanyName"] != null)
                                {
                                    // The name is appended to the existing caption after a hyphen.
                                    // For example, caption "Issue" and name "XYZ Ltd" give
                                    // "Issue-XYZ Ltd".
                                    this.Text = this.Text + "-" + m_objDataSet.Tables[0].Rows[0]["sCompanyName"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("sSectorName"))
                            {
                                if (m_objDataSet.Tables[0].Rows[0]["sSectorName"].ToString() != "" && m_objDataSet.Tables[0].Rows[0]["sSectorName"] != null)
                                {
                                    this.m_LabelIndustryVal.Text = m_objDataSet.Tables[0].Rows[0]["sSectorName"].ToString();
                                }
                            }


                            // Issue type 2 shows the fixed offer price. Every other value, such as
                            // 0 or 1, shows the price band text instead. Both go into the same
                            // label.
                            if (this.m_nIssueType == 2)
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("nOfferPrice"))
                                {
                                    if (m_objDataSet.Tables[0].Rows[0]["nOfferPrice"].ToString() != "" && m_objDataSet.Tables[0].Rows[0]["nOfferPrice"] != null)
                                    {
                                        this.m_LabelOfferIssuePriceVal.Text = m_objDataSet.Tables[0].Rows[0]["nOfferPrice"].ToString();
                                    }
                                }
                            }
                            else
                            {
                                if (m_objDataSet.Tables[0].Columns.Contains("sPriceBand"))
                                {
                                    if (m_objDataSet.Tables[0].Rows[0]["sPriceBand"].ToString() != "" && m_objDataSet.Tables[0].Rows[0]["sPriceBand"] != null)
                                    {
                                        this.m_LabelOfferIssuePriceVal.Text = m_objDataSet.Tables[0].Rows[0]["sPriceBand"].ToString();
                                    }
                                }
                            }
                            // Numeric columns are shown through plain ToString with no format
                            // string, so digits, decimals and separators follow the stored value
                            // and the current culture.
                            if (m_objDataSet.Tables[0].Columns.Contains("nNumberOfShares"))
                            {
                                if (m_objDataSet.Tables[0].Rows[0]["nNumberOfShares"].ToString() != "" && m_objDataSet.Tables[0].Rows[0]["nNumberOfShares"] != null)
                                {
                                    this.m_LabelNoofSharesVal.Text = m_objDataSet.Tables[0].Rows[0]["nNumberOfShares"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("IssueOpenDate"))
                            {
                                // A "-" or empty value in the date column is shown as "-", with no
                                // parsing. Any other text goes to Convert.ToDateTime, and text that
                                // cannot be parsed throws. That throw ends the whole load inside the
                                // catch, leaving the later labels empty.
                                if (m_objDataSet.Tables[0].Rows[0]["IssueOpenDate"].ToString() == "-" || m_objDataSet.Tables[0].Rows[0]["IssueOpenDate"].ToString() == "" || m_objDataSet.Tables[0].Rows[0]["IssueOpenDate"] == null)
                                {
                                    this.m_LabelIssueOpenVal.Text = "-";
                                }
                                else
                                {
                                    this.m_LabelIssueOpenVal.Text = Convert.ToDateTime(m_objDataSet.Tables[0].Rows[0]["IssueOpenDate"]).ToString("dd-MMM-yyyy");
                                }

                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("IssueSize"))
                            {
                                if (m_objDataSet.Tables[0].Rows[0]["IssueSize"].ToString() != "" && m_objDataSet.Tables[0].Rows[0]["IssueSize"] != null)
                                {
                                    this.m_LabelIssueSizeVal.Text = m_objDataSet.Tables[0].Rows[0]["IssueSize"].ToString();
                                }

                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("IssueCLoseDate"))
                            {
                                // This works like the open date above. "-" or an empty value is
                                // shown as "-", and a value that cannot be parsed aborts all of the
                                // filling that follows.
                                if (m_objDataSet.Tables[0].Rows[0]["IssueCLoseDate"].ToString() == "-" || m_objDataSet.Tables[0].Rows[0]["IssueCLoseDate"].ToString() == "" || m_objDataSet.Tables[0].Rows[0]["IssueCLoseDate"] == null)
                                {
                                    this.m_LabelIssueCloseVal.Text = "-";
                                }
                                else
                                {
                                    this.m_LabelIssueCloseVal.Text = Convert.ToDateTime(m_objDataSet.Tables[0].Rows[0]["IssueCLoseDate"]).ToString("dd-MMM-yyyy");
                                }

                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("Listing"))
                            {
                                if (m_objDataSet.Tables[0].Rows[0]["Listing"].ToString() != "" && m_objDataSet.Tables[0].Rows[0]["Listing"] != null)
                                {
                                    // All spaces are removed, so a value "A, B" displays as "A,B".
                                    this.m_LabelListingVal.Text = m_objDataSet.Tables[0].Rows[0]["Listing"].ToString().Replace(" ", "");
                                }

                            }
                            // The bold font is applied before the issue details text is built, and
                            // it is applied whether or not the sIssueDetails column exists.
                            this.m_LabelIssueDetail.Font = new Font("Tahoma", 8.25F, FontStyle.Bold);
                            if (m_objDataSet.Tables[0].Columns.Contains("sIssueDetails"))
                            {
                                if (m_objDataSet.Tables[0].Rows[0]["sIssueDetails"].ToString() != "" && m_objDataSet.Tables[0].Rows[0]["sIssueDetails"] != null)
                                {
                                    // The rich text box shows the issue detail label's caption, a
                                    // colon and then the value. For example, caption "Issue
                                    // Details" and value "Fresh issue" give "Issue Details:Fresh
                                    // issue".
                                    m_RichTextBoxCompnyInfo.Text = this.m_LabelIssueDetail.Text + ":" + m_objDataSet.Tables[0].Rows[0]["sIssueDetails"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("nFaceValue"))
                            {
                                if (m_objDataSet.Tables[0].Rows[0]["nFaceValue"].ToString() != "" && m_objDataSet.Tables[0].Rows[0]["nFaceValue"] != null)
                                {
                                    this.m_LabelFaceValueVal.Text = m_objDataSet.Tables[0].Rows[0]["nFaceValue"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("nApplnMinimum"))
                            {
                                if (m_objDataSet.Tables[0].Rows[0]["nApplnMinimum"].ToString() != "" && m_objDataSet.Tables[0].Rows[0]["nApplnMinimum"] != null)
                                {
                                    this.m_LabelApplnMinimumVal.Text = m_objDataSet.Tables[0].Rows[0]["nApplnMinimum"].ToString();
                                }


                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("nApplnMoney"))
                            {
                                if (m_objDataSet.Tables[0].Rows[0]["nApplnMoney"].ToString() != "" && m_objDataSet.Tables[0].Rows[0]["nApplnMoney"] != null)
                                {
                                    this.m_LabelApplnMoneyVal.Text = m_objDataSet.Tables[0].Rows[0]["nApplnMoney"].ToString();
                                }

                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("nApplnMultiples"))
                            {
                                if (m_objDataSet.Tables[0].Rows[0]["nApplnMultiples"].ToString() != "" && m_objDataSet.Tables[0].Rows[0]["nApplnMultiples"] != null)
                                {
                                    this.m_LabelApplnMultiplesVal.Text = m_objDataSet.Tables[0].Rows[0]["nApplnMultiples"].ToString();
                                }


                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("nApplnMoneyOnAllotment"))
                            {
                                if (m_objDataSet.Tables[0].Rows[0]["nApplnMoneyOnAllotment"].ToString() != "" && m_objDataSet.Tables[0].Rows[0]["nApplnMoneyOnAllotment"] != null)
                                {
                                    this.m_LabelApplnMoneyOnAllotmentVal.Text = m_objDataSet.Tables[0].Rows[0]["nApplnMoneyOnAllotment"].ToString();
                                }


                            }

                            // The cost, capital and allocation figures from here on are copied as
                            // raw text, with no unit or formatting added.
                            if (m_objDataSet.Tables[0].Columns.Contains("nProjectCost"))
                            {
                                if (m_objDataSet.Tables[0].Rows[0]["nProjectCost"].ToString() != "" && m_objDataSet.Tables[0].Rows[0]["nProjectCost"] != null)
                                {
                                    this.m_LabelProjectCostVal.Text = m_objDataSet.Tables[0].Rows[0]["nProjectCost"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("nPreIssueCapital"))
                            {
                                if (m_objDataSet.Tables[0].Rows[0]["nPreIssueCapital"].ToString() != "" && m_objDataSet.Tables[0].Rows[0]["nPreIssueCapital"] != null)
                                {
                                    this.m_LabelPreIssueCapitalVal.Text = m_objDataSet.Tables[0].Rows[0]["nPreIssueCapital"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("nPostIssueCapital"))
                            {
                                if (m_objDataSet.Tables[0].Rows[0]["nPostIssueCapital"].ToString() != "" && m_objDataSet.Tables[0].Rows[0]["nPostIssueCapital"] != null)
                                {
                                    this.m_LabelPostIssueCapitalVal.Text = m_objDataSet.Tables[0].Rows[0]["nPostIssueCapital"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("nPercentageOfOfferCapital"))
                            {
                                if (m_objDataSet.Tables[0].Rows[0]["nPercentageOfOfferCapital"].ToString() != "" && m_objDataSet.Tables[0].Rows[0]["nPercentageOfOfferCapital"] != null)
                                {
                                    this.m_LabelPercentageOfCapitalVal.Text = m_objDataSet.Tables[0].Rows[0]["nPercentageOfOfferCapital"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("nPromotorsContribution"))
                            {
                                if (m_objDataSet.Tables[0].Rows[0]["nPromotorsContribution"].ToString() != "" && m_objDataSet.Tables[0].Rows[0]["nPromotorsContribution"] != null)
                                {
                                    this.m_LabelPromotorsContributionVal.Text = m_objDataSet.Tables[0].Rows[0]["nPromotorsContribution"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("nSharesForQIB"))
                            {
                                if (m_objDataSet.Tables[0].Rows[0]["nSharesForQIB"].ToString() != "" && m_objDataSet.Tables[0].Rows[0]["nSharesForQIB"] != null)
                                {
                                    this.m_LabelSharesAlloToQIBVal.Text = m_objDataSet.Tables[0].Rows[0]["nSharesForQIB"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("nSharesForNIB"))
                            {
                                if (m_objDataSet.Tables[0].Rows[0]["nSharesForNIB"].ToString() != "" && m_objDataSet.Tables[0].Rows[0]["nSharesForNIB"] != null)
                                {
                                    this.m_LabelSharesAlloToNIBVal.Text = m_objDataSet.Tables[0].Rows[0]["nSharesForNIB"].ToString();
                                }

                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("nSharesForRetail"))
                            {
                                if (m_objDataSet.Tables[0].Rows[0]["nSharesForRetail"].ToString() != "" && m_objDataSet.Tables[0].Rows[0]["nSharesForRetail"] != null)
                                {
                                    this.m_LabelSharesAlloToRetailersVal.Text = m_objDataSet.Tables[0].Rows[0]["nSharesForRetail"].ToString();
                                }

                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("nSharesForEmployees"))
                            {
                                if (m_objDataSet.Tables[0].Rows[0]["nSharesForEmployees"].ToString() != "" && m_objDataSet.Tables[0].Rows[0]["nSharesForEmployees"] != null)
                                {
                                    this.m_LabelEmpReservationVal.Text = m_objDataSet.Tables[0].Rows[0]["nSharesForEmployees"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("nSharesGreenShoe"))
                            {
                                if (m_objDataSet.Tables[0].Rows[0]["nSharesGreenShoe"].ToString() != "" && m_objDataSet.Tables[0].Rows[0]["nSharesGreenShoe"] != null)
                                {
                                    this.m_LabelGreenShoeVal.Text = m_objDataSet.Tables[0].Rows[0]["nSharesGreenShoe"].ToString();
                                }

                            }
                            if (m_objDataSet.Tables[0].Columns.Contains("nSharesOfferForSale"))
                            {
                                if (m_objDataSet.Tables[0].Rows[0]["nSharesOfferForSale"].ToString() != "" && m_objDataSet.Tables[0].Rows[0]["nSharesOfferForSale"] != null)
                                {
                                    this.m_LabelOfferedSaleVal.Text = m_objDataSet.Tables[0].Rows[0]["nSharesOfferForSale"].ToString();
                                }

                            }


                        }
                    }
                    // For table 1, only the first row's sAddress is used, as the registered office
                    // text.
                    if (m_objDataSet.Tables.Count > 1)
                    {
                        if (m_objDataSet.Tables[1].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[1].Columns.Contains("sAddress"))
                            {
                                if (m_objDataSet.Tables[1].Rows[0]["sAddress"].ToString() != "" && m_objDataSet.Tables[1].Rows[0] != null)
                                {
                                    string l_strRegisteredOfficeVal;
                                    //Xml file contains tags for breaking lines
                                    l_strRegisteredOfficeVal = m_objDataSet.Tables[1].Rows[0]["sAddress"].ToString();
                                    // Each <br> becomes a newline and each </br> is dropped, so
                                    // "Line1<br>Line2</br>" becomes "Line1\nLine2". No other tags
                                    // are removed from this address.
                                    l_strRegisteredOfficeVal = l_strRegisteredOfficeVal.Replace("<br>", "\n").Replace("</br>", "");
                                    this.m_LabelRegisteredOfficeVal.Text = l_strRegisteredOfficeVal;

                                }
                            }
                        }
                    }

                    // Table 2 is bound whole to the promoters grid, so all of its rows are shown.
                    // The other tables are read only at row 0.
                    if (m_objDataSet.Tables.Count > 2)
                    {
                        if (m_objDataSet.Tables[2].Rows.Count > 0)
                        {
                            // Clearing DataSource first makes the assignment below a change of
                            // source, even if the same table was bound before.
                            this.m_DataGridViewPromoters.DataSource = null;
                            m_DataGridViewPromoters.DataSource = m_objDataSet.Tables[2];
                            m_DataGridViewPromoters.AutoGenerateColumns = false;
                        }
                    }


                    // Table 3 feeds the compliance officer label, and its text gets more cleanup
                    // than the table 1 address.
                    if (m_objDataSet.Tables.Count > 3)
                    {
                        if (m_objDataSet.Tables[3].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[3].Columns.Contains("sAddress"))
                            {
                                if (m_objDataSet.Tables[3].Rows[0]["sAddress"].ToString() != "" && m_objDataSet.Tables[3].Rows[0]["sAddress"] != null)
                                {
                                    string l_strRegisteredOfficeVal;
                                    //Xml file contains tags for breaking lines
                                    l_strRegisteredOfficeVal = m_objDataSet.Tables[3].Rows[0]["sAddress"].ToString();
                                    // After each <br> becomes a newline and each </font> is
                                    // dropped, one '<'...'>' span is cut out. For example, "<font
                                    // size=2>Name<br>City</font>" becomes "<font
                                    // size=2>Name\nCity". Then '<' is at index 0 and '>' at index
                                    // 12, so 13 characters are removed, leaving "Name\nCity".
                                    l_strRegisteredOfficeVal = l_strRegisteredOfficeVal.Replace("<br>", "\n").Replace("</font>", "");
                                    int index = l_strRegisteredOfficeVal.IndexOf('>');
                                    int startIndex = l_strRegisteredOfficeVal.IndexOf('<');
                                    // The cut needs a '<' and a first '>' that comes after it.
                                    // With text like "a>b<c>" the first '>' comes before the first
                                    // '<', so nothing is removed. Any tags after the first span
                                    // stay in the text.
                                    if (startIndex >= 0 && index > startIndex)
                                        l_strRegisteredOfficeVal = l_strRegisteredOfficeVal.Remove(startIndex, index - startIndex + 1);
                                    this.m_LabelComplianceOfficerDetails.Text = l_strRegisteredOfficeVal;


                                }
                            }
                        }
                    }

                    // Table 6 is read before table 4, so an exception in this financial block also
                    // leaves the registrar, objectives and book manager fields empty.
                    if (m_objDataSet.Tables.Count > 6)
                    {
                        if (m_objDataSet.Tables[6].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[6].Columns.Contains("nShareCapital"))
                            {
                                if (m_objDataSet.Tables[6].Rows[0]["nShareCapital"].ToString() != "" && m_objDataSet.Tables[6].Rows[0]["nShareCapital"] != null)
                                {
                                    this.m_LableShareCapitalVal.Text = m_objDataSet.Tables[6].Rows[0]["nShareCapital"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[6].Columns.Contains("nShareHoldFunds"))
                            {
                                if (m_objDataSet.Tables[6].Rows[0]["nShareHoldFunds"].ToString() != "" && m_objDataSet.Tables[6].Rows[0]["nShareHoldFunds"] != null)
                                {
                                    this.m_LabelNetWorthVal.Text = m_objDataSet.Tables[6].Rows[0]["nShareHoldFunds"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[6].Columns.Contains("nNetFixedAssets"))
                            {
                                if (m_objDataSet.Tables[6].Rows[0]["nNetFixedAssets"].ToString() != "" && m_objDataSet.Tables[6].Rows[0]["nNetFixedAssets"] != null)
                                {
                                    this.m_LabelNetFixedAssetsVal.Text = m_objDataSet.Tables[6].Rows[0]["nNetFixedAssets"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[6].Columns.Contains("nNetInvestments"))
                            {
                                if (m_objDataSet.Tables[6].Rows[0]["nNetInvestments"].ToString() != "" && m_objDataSet.Tables[6].Rows[0]["nNetInvestments"] != null)
                                {
                                    this.m_LabelInvestementsVal.Text = m_objDataSet.Tables[6].Rows[0]["nNetInvestments"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[6].Columns.Contains("nNetCurrAssets"))
                            {
                                if (m_objDataSet.Tables[6].Rows[0]["nNetCurrAssets"].ToString() != "" && m_objDataSet.Tables[6].Rows[0]["nNetCurrAssets"] != null)
                                {
                                    this.m_LabelNetCurrentAssestsVal.Text = m_objDataSet.Tables[6].Rows[0]["nNetCurrAssets"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[6].Columns.Contains("nTotAssets"))
                            {
                                if (m_objDataSet.Tables[6].Rows[0]["nTotAssets"].ToString() != "" && m_objDataSet.Tables[6].Rows[0]["nTotAssets"] != null)
                                {
                                    this.m_LabelTotalAssestsVal.Text = m_objDataSet.Tables[6].Rows[0]["nTotAssets"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[6].Columns.Contains("nFinYear"))
                            {
                                if (m_objDataSet.Tables[6].Rows[0]["nFinYear"].ToString() != "" && m_objDataSet.Tables[6].Rows[0]["nFinYear"] != null)
                                {
                                    // ReturnFinYear converts nFinYear, and the result goes into
                                    // both this balance sheet date label and the income statement
                                    // date label further down.
                                    this.m_LabelBalanceDate.Text = ReturnFinYear(m_objDataSet.Tables[6].Rows[0]["nFinYear"].ToString());
                                }
                            }
                            if (m_objDataSet.Tables[6].Columns.Contains("nTotalSales"))
                            {
                                if (m_objDataSet.Tables[6].Rows[0]["nTotalSales"].ToString() != "" && m_objDataSet.Tables[6].Rows[0]["nTotalSales"] != null)
                                {
                                    this.m_LabelNetSalesVal.Text = m_objDataSet.Tables[6].Rows[0]["nTotalSales"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[6].Columns.Contains("nOperatingProfit"))
                            {
                                if (m_objDataSet.Tables[6].Rows[0]["nOperatingProfit"].ToString() != "" && m_objDataSet.Tables[6].Rows[0]["nOperatingProfit"] != null)
                                {
                                    this.m_LabelOperatingProfitVal.Text = m_objDataSet.Tables[6].Rows[0]["nOperatingProfit"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[6].Columns.Contains("nGrossProfit"))
                            {
                                if (m_objDataSet.Tables[6].Rows[0]["nGrossProfit"].ToString() != "" && m_objDataSet.Tables[6].Rows[0]["nGrossProfit"] != null)
                                {
                                    this.m_LabelGrossProfitVal.Text = m_objDataSet.Tables[6].Rows[0]["nGrossProfit"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[6].Columns.Contains("nDepreciation"))
                            {
                                if (m_objDataSet.Tables[6].Rows[0]["nDepreciation"].ToString() != "" && m_objDataSet.Tables[6].Rows[0]["nDepreciation"] != null)
                                {
                                    this.m_LabelDepreciatonVal.Text = m_objDataSet.Tables[6].Rows[0]["nDepreciation"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[6].Columns.Contains("nTax"))
                            {
                                if (m_objDataSet.Tables[6].Rows[0]["nTax"].ToString() != "" && m_objDataSet.Tables[6].Rows[0]["nTax"] != null)
                                {
                                    this.m_LabelTaxVal.Text = m_objDataSet.Tables[6].Rows[0]["nTax"].ToString();
                                }
                            }
                            if (m_objDataSet.Tables[6].Columns.Contains("nNetProfit"))
                            {
                                if (m_objDataSet.Tables[6].Rows[0]["nNetProfit"].ToString() != "" && m_objDataSet.Tables[6].Rows[0]["nNetProfit"] != null)
                                {
                                    this.m_LabelNetProfitVal.Text = m_objDataSet.Tables[6].Rows[0]["nNetProfit"].ToString();
                                }
                            }
                            // This repeats the nFinYear lookup for the income statement side, so
                            // the two date labels end up with the same text.
                            if (m_objDataSet.Tables[6].Columns.Contains("nFinYear"))
                            {
                                if (m_objDataSet.Tables[6].Rows[0]["nFinYear"].ToString() != "" && m_objDataSet.Tables[6].Rows[0]["nFinYear"] != null)
                                {
                                    this.m_LabelIncomeDate.Text = ReturnFinYear(m_objDataSet.Tables[6].Rows[0]["nFinYear"].ToString());
                                }
                            }
                        }
                    }

                    // Table 4 holds the registrar address. It is cleaned the same way as table 3:
                    // each <br> becomes a newline, </font> is dropped and only the first tag span
                    // is removed.
                    if (m_objDataSet.Tables.Count > 4)
                    {
                        if (m_objDataSet.Tables[4].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[4].Columns.Contains("sAddress"))
                            {
                                if (m_objDataSet.Tables[4].Rows[0]["sAddress"].ToString() != "" && m_objDataSet.Tables[4].Rows[0]["sAddress"] != null)
                                {
                                    string l_strRegistrarInfoVal;
                                    l_strRegistrarInfoVal = m_objDataSet.Tables[4].Rows[0]["sAddress"].ToString();
                                    l_strRegistrarInfoVal = l_strRegistrarInfoVal.Replace("<br>", "\n").Replace("</font>", "");
                                    int index = l_strRegistrarInfoVal.IndexOf('>');
                                    int startIndex = l_strRegistrarInfoVal.IndexOf('<');
                                    if (startIndex >= 0 && index > startIndex)
                                        l_strRegistrarInfoVal = l_strRegistrarInfoVal.Remove(startIndex, index - startIndex + 1);
                                    this.m_LabelRegistrarInfoVal.Text = l_strRegistrarInfoVal;
                                }
                            }
                        }
                    }
                    // Table 7 holds the issue objectives, shown in a rich text box.
                    if (m_objDataSet.Tables.Count > 7)
                    {
                        if (m_objDataSet.Tables[7].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[7].Columns.Contains("sIssueObjectives"))
                            {
                                if (m_objDataSet.Tables[7].Rows[0]["sIssueObjectives"].ToString() != "" && m_objDataSet.Tables[7].Rows[0]["sIssueObjectives"] != null)
                                {
                                    string l_strIssueObjectivesVal;
                                    l_strIssueObjectivesVal = m_objDataSet.Tables[7].Rows[0]["sIssueObjectives"].ToString();
                                    // Only the exact opening tags "<p>" and "<P>" are deleted, and
                                    // other markup stays in the text. Windows line endings become
                                    // single newlines, so "First.\r\nSecond." becomes
                                    // "First.\nSecond.".
                                    l_strIssueObjectivesVal = l_strIssueObjectivesVal.Replace("<p>", "").Replace("<P>", "").Replace("\r\n", "\n");
                                    this.m_RichTextBoxObjectiveOfIssue.Text = l_strIssueObjectivesVal;
                                }
                            }
                        }
                    }
                    // Company Professionals - Book Running Managers
                    if (m_objDataSet.Tables.Count > 5)
                    {
                        // Table 5 lists book running managers, one per row.
                        if (m_objDataSet.Tables[5].Rows.Count > 0)
                        {
                            if (m_objDataSet.Tables[5].Columns.Contains("sAddress"))
                            {
                                // Only the first row's sAddress is tested. Once it is non-empty,
                                // every row is added, including later rows whose address is empty.
                                if (m_objDataSet.Tables[5].Rows[0]["sAddress"].ToString() != "" && m_objDataSet.Tables[5].Rows[0]["sAddress"] != null)
                                {
                                    string l_strBookRunningManagerVal = "";

                                    for (int l_nBook = 0; l_nBook < m_objDataSet.Tables[5].Rows.Count; l_nBook++)
                                    {
                                        // Each address is followed by a newline, so rows "A" and
                                        // "B" build "A\nB\n", with a trailing newline after the
                                        // last row. An empty sAddress in a later row adds a blank
                                        // line.
                                        l_strBookRunningManagerVal = l_strBookRunningManagerVal + m_objDataSet.Tables[5].Rows[l_nBook]["sAddress"].ToString() + "\n";
                                    }
                                    this.m_RichTextBoxBookManagers.Text = l_strBookRunningManagerVal;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }



    }
}
