/*
 * Seeds the insurance masters and visual settings in CUIFunctions statics, then drives the
 * historical NAV window. The window fills its insurer, plan and fund combos from those masters,
 * and the time-stamp event fixes its default dates. A stub GetWebServiceDataEvent records each
 * request's code and filter and returns two NAV rows with a page table. The single test walks
 * through Apply, Next twice and an over-long range, and counts the recorded requests to tell which
 * clicks reached the service.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.SolveLia.EquityReports
{
    // The insurance historical NAV report: from the insurance masters 046 loads it lists the insurers, then the
    // chosen insurer's plans and the plan's fund options; the dates default to the month up to the server's day
    // (046's time stamp, seconds since 1980). Apply asks the data web service for the NAVs of that fund, page by
    // page, and shows them with the page counter; a range over a year is refused.
    public class InsuranceHistoricalNAVReportWindowTests
    {
        [Fact]
        public void ShowsTheNavsOfTheChosenFundAndRefusesARangeOverAYear()
        {
            // Runs before the form is constructed, so the colours and fonts are set when it
            // builds.
            SetDefaultVisualSettings();
            DataSet objInsurers = new DataSet();
            // FTCODE is typed int, so insurer code 7 matches the int 7 in the scrip rows below.
            objInsurers.Tables.Add("Insurer").Columns.Add(frmUIBase.TERMINAL_COLUMN_FTCODE, typeof(int));
            objInsurers.Tables[0].Columns.Add("CompanyName");
            objInsurers.Tables[0].Rows.Add(7, "LIC");
            objInsurers.Tables[0].Rows.Add(3, "HDFC Life");
            DataSet objScrips = new DataSet();
            objScrips.Tables.Add("Scrip").Columns.Add(frmUIBase.TERMINAL_COLUMN_FTCODE, typeof(int));
            objScrips.Tables[0].Columns.Add("PlanCode");
            objScrips.Tables[0].Columns.Add("FundOptionCode");
            // Insurer 7 has plan P1 with fund options F1 and F2, plus plan P2; insurer 3 has only
            // P9. Choosing insurer 7 therefore gives two plans, and P1 gives two fund options.
            objScrips.Tables[0].Rows.Add(7, "P1", "F1");
            objScrips.Tables[0].Rows.Add(7, "P1", "F2");
            objScrips.Tables[0].Rows.Add(7, "P2", "F1");
            objScrips.Tables[0].Rows.Add(3, "P9", "F1");
            CUIFunctions.SetInsurerMasterInfo(objInsurers);
            CUIFunctions.SetInsuranceScripMasterInfo(objScrips);
            // Plans and fund options are looked up by code to get their display names.
            CUIFunctions.SetInsurancePlanMasterInfo(new Hashtable { { "P1", "Jeevan Plus" }, { "P2", "Bima Gold" }, { "P9", "Click2" } });
            CUIFunctions.SetInsuranceFundOptionMasterInfo(new Hashtable { { "F1", "Growth" }, { "F2", "Balanced" } });

            List<string> objFilters = new List<string>();
            using (CFrmInsuranceHistoricalNAVReport objForm = new CFrmInsuranceHistoricalNAVReport())
            {
                // A fixed server time stamp makes the default dates predictable: the from-date is
                // one month before the to-date.
                objForm.m_eventGetTimeStamp += delegate (ref int f_nTimeStamp) { f_nTimeStamp = 1481470200; };   // 11 December 2026
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    objFilters.Add(f_stRequest.l_nMsgCode + ":" + Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                    DataSet objReply = new DataSet();
                    objReply.Tables.Add("Rows").Columns.Add("NAVDate");
                    objReply.Tables[0].Columns.Add("NAV");
                    objReply.Tables[0].Rows.Add("10-Dec-2026", "25.4120");
                    objReply.Tables[0].Rows.Add("09-Dec-2026", "0");
                    DataTable objPages = objReply.Tables.Add("Pages");
                    foreach (string strColumn in new[] { "nTotalPageCount", "nCurrentPageStartNumber", "nCurrentPageLastNumber", "nTotalRowCount" })
                        objPages.Columns.Add(strColumn);
                    // Total pages 2, rows 1 to 2 on this page, 3 rows in all; these produce the
                    // counter "1 To 2 Of 3".
                    objPages.Rows.Add("2", "1", "2", "3");
                    f_objDataSet = objReply;
                };
                objForm.Show();
                Pump(200);
                ComboBox cmbCompany = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxCompany");
                ComboBox cmbPlan = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxPlan");
                ComboBox cmbFund = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxFundOption");
                TextBox txtFrom = FormFields.Get<TextBox>(objForm, "m_TPTextBoxFromDate");

                // A "--Select--" placeholder comes first, then insurer names in alphabetical order
                // rather than FT-code order.
                Assert.Equal(new[] { "--Select--", "HDFC Life", "LIC" }, Texts(cmbCompany));
                Assert.Equal("11NOV2026", txtFrom.Text);
                Assert.Equal("11DEC2026", FormFields.Get<TextBox>(objForm, "m_TPTextBoxToDate").Text);

                // LIC: its two plans, and Jeevan Plus's two fund options.
                cmbCompany.SelectedIndex = 2;
                // Index 2 is insurer 7. Its plans P1 and P2 are shown by name and sorted, so P2's
                // name comes first.
                Assert.Equal(new[] { "Bima Gold", "Jeevan Plus" }, Texts(cmbPlan));
                // Index 1 picks P1, whose options F2 and F1 are also shown sorted by name.
                cmbPlan.SelectedIndex = 1;
                Assert.Equal(new[] { "Balanced", "Growth" }, Texts(cmbFund));
                cmbFund.SelectedIndex = 1;

                // No pumping follows, so the request and the grid fill happen inside the click
                // handler.
                FormFields.Call(objForm, "m_btnApply_Click", null, EventArgs.Empty);
                // 1132 carries the insurer's FT code (7), 1142 the plan code and 1143 the fund
                // option code. The dates are the text of the two boxes, and 1133=1 asks for the
                // first page.
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_INSURANCE_NAV_REPORT + ":|1129= 2|1132=7|1142=P1|1143=F1|1127=11NOV2026|1128=11DEC2026|1133=1|", objFilters[0]);
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                Assert.Equal("25.4120", Cell(dgvGrid, 0, "NAV"));
                Assert.Equal("", Cell(dgvGrid, 1, "NAV"));   // a zero is shown blank
                Assert.Equal("1 To 2 Of 3", FormFields.Get<TextBox>(objForm, "m_TxtBoxCounter").Text);

                // Next: the second page; there is no third.
                FormFields.Call(objForm, "m_BtnNext_Click", null, EventArgs.Empty);
                // The page table says 2 pages, so a second Next sends nothing; the count staying
                // at 2 proves it.
                FormFields.Call(objForm, "m_BtnNext_Click", null, EventArgs.Empty);
                Assert.Equal(2, objFilters.Count);
                // Only the page field changes between the two requests.
                Assert.EndsWith("|1133=2|", objFilters[1]);

                // More than a year: the user is told, nothing is asked.
                txtFrom.Text = "01NOV2025";
                // The catcher collects the message box text, so the refusal does not block the
                // test.
                using (MessageBoxCatcher objCatcher = new MessageBoxCatcher())
                {
                    FormFields.Call(objForm, "m_btnApply_Click", null, EventArgs.Empty);
                    Assert.Equal(new[] { "Date range should not exceed 1 year" }, objCatcher.Texts.ToArray());
                }
                // The range check runs before any request is built.
                Assert.Equal(2, objFilters.Count);
            }
        }

        // The visual defaults 046 sets at logon when the preferences hold none (CMDITerminalApp.LoadPreferences); this
        // window's SetAttributes stops at an empty colour.
        private static void SetDefaultVisualSettings()
        {
            // These are process-wide statics, so they stay set for any later window in the same
            // run.
            CUIFunctions.EvenRowVS = CUIConstants.Terminal_frmUIBase_EvenRowColor;
            CUIFunctions.OddRowVS = CUIConstants.Terminal_frmUIBase_OddRowColor;
            CUIFunctions.ForecolorVS = CUIConstants.Terminal_MarketWatch_Default_ForeColor;
            CUIFunctions.ButtonFontVS = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular);
            CUIFunctions.GridcolorVS = CUIConstants.Terminal_frmUIBase_GridColor;
            CUIFunctions.UptickVS = CUIConstants.Terminal_MarketWatch_Default_UpTickColor;
            CUIFunctions.DownTickVS = CUIConstants.Terminal_MarketWatch_Default_DownTickColor;
            CUIFunctions.LblBackcolorVS = CUIConstants.Terminal_MarketWatch_Default_LblBackColor;
            CUIFunctions.LblForecolorVS = CUIConstants.Terminal_MarketWatch_Default_LblForeColor;
            CUIFunctions.LblButtonFontVS = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
        }

        /// <summary>
        /// GetItemText returns what the combo displays for each item (it uses DisplayMember when
        /// one is set), so the asserts compare shown text, not the bound objects.
        /// </summary>
        private static string[] Texts(ComboBox f_cmbBox)
        {
            string[] arrTexts = new string[f_cmbBox.Items.Count];
            for (int i = 0; i < arrTexts.Length; i++)
                arrTexts[i] = f_cmbBox.GetItemText(f_cmbBox.Items[i]);
            return arrTexts;
        }
    }
}
