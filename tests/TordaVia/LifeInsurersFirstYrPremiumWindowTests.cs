/*
 * Shows the first-year premium window with one handler answering both of its request kinds, then
 * checks the filters sent, the boxes filled, both grids, the labels and the foot notes. The list
 * request is told apart by its leading 1158=1 field, and every other request gets whatever
 * premiums reply is current. The test then picks a sector and a month, swaps in an empty reply and
 * applies again, so the not-released path runs through the same handler.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using TordaVia;
using Xunit;
using Tests.SolveLia;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.TordaVia
{
    // Life Insurers 1st Yr Premium: the window first asks the data web service for its lists (sectors, insurers by
    // sector, premium types, the latest month and the years), fills its boxes (each with ALL first, the latest month
    // and year chosen), then asks for that month's premiums and shows the public and private sector rows, the foot
    // notes and the reporting date. A sector narrows the insurers to its own; a month with no public rows is shown
    // as not yet released (#NR#).
    public class LifeInsurersFirstYrPremiumWindowTests
    {
        [Fact]
        public void FillsItsListsThenShowsTheMonthsPremiumsAndMarksAMonthNotReleased()
        {
            // Only the visual defaults are set here; the lists this test checks come from the
            // Lists reply.
            InsuranceTestData.SetDefaultVisualSettings();
            List<string> objFilters = new List<string>();
            // The handler reads this variable each time it is called, so assigning a new reply to
            // it changes what the next premiums request gets.
            DataSet objDataReply = Premiums(new[] { "LIC", "5120.5", "0" }, new[] { "HDFC Life", "812.25", "120" });
            using (CFrmLifeInsurersFirstYrPremium objForm = new CFrmLifeInsurersFirstYrPremium())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    string strFilter = Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria);
                    objFilters.Add(f_stRequest.l_nMsgCode + "/" + f_stRequest.l_nSegmentId + ":" + strFilter);
                    // A filter beginning |1158=1| is the list request and gets Lists(). Any other
                    // filter, such as one beginning |1158=2|, gets the current premiums reply.
                    f_objDataSet = strFilter.StartsWith("|1158=1|") ? Lists() : objDataReply;
                };
                objForm.Show();
                // Two requests are awaited, the lists and then the month's premiums, along with
                // the front panel no longer being visible.
                PumpUntil(() => objFilters.Count == 2 && !FormFields.Get<Panel>(objForm, "m_PanelFront").Visible);

                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_LIFE_INSURERS_FIRST_YEAR_PPREMIUM_INFO + "/43:|1158=1|1195=-1|", objFilters[0]);
                Assert.Equal(new[] { "ALL", "Public", "Private" }, InsuranceTestData.Texts(FormFields.Get<ComboBox>(objForm, "m_ComboBoxSector")));
                Assert.Equal(new[] { "ALL", "LIC", "HDFC Life", "ICICI Prudential" }, InsuranceTestData.Texts(FormFields.Get<ComboBox>(objForm, "m_ComboBoxInsurer")));
                Assert.Equal("Oct", FormFields.Get<ComboBox>(objForm, "m_ComboBoxMonth").Text);
                Assert.Equal("2026", FormFields.Get<ComboBox>(objForm, "m_ComboBoxYear").Text);
                // With every box on ALL, the sector, insurer and premium type fields are -1. Field
                // 1162 joins the Period row's max year with its max month as two digits.
                Assert.EndsWith(":|1158=2|1159=-1|1160=-1|1161=-1|1162=202610|1195=-1|", objFilters[1]);

                DataGridView dgvPublic = FormFields.Get<DataGridView>(objForm, "m_dgvGridViewPublicSector");
                DataGridView dgvPrivate = FormFields.Get<DataGridView>(objForm, "m_dgvGridViewPrivateSector");
                Assert.Equal("LIC", Cell(dgvPublic, 0, "sInsurerName"));
                Assert.Equal("5120.5", Cell(dgvPublic, 0, "nPremiumValue"));
                Assert.Equal("", Cell(dgvPublic, 0, "nPolicyValue"));   // a zero is shown blank
                Assert.Equal("HDFC Life", Cell(dgvPrivate, 0, "sInsurerName"));
                Assert.Equal("Prem. in Oct'2026", dgvPublic.Columns["nPremiumValue"].HeaderText);
                Assert.Equal("First year premium of Life Insurers -  Oct 2026  (Prem. amount in Rs mln)   ", FormFields.Get<Label>(objForm, "m_objLabelFormDetails").Text);
                Assert.Equal("(#NR#) : Data Yet To Be Released.\nProvisional figures", FormFields.Get<RichTextBox>(objForm, "m_RichTextBoxFootNotes").Text);
                Assert.Equal("30-Nov-2026", FormFields.Get<Label>(objForm, "m_LableReportedDateValue").Text);

                // The private sector: its insurers only; September has no public rows yet.
                ComboBox cmbSector = FormFields.Get<ComboBox>(objForm, "m_ComboBoxSector");
                // Index 2 is Private, since ALL comes first. Its sector code 2 goes out as 1159=2,
                // and the insurer box keeps only the insurers whose sector code is 2.
                cmbSector.SelectedIndex = 2;
                Assert.Equal(new[] { "ALL", "HDFC Life", "ICICI Prudential" }, InsuranceTestData.Texts(FormFields.Get<ComboBox>(objForm, "m_ComboBoxInsurer")));
                // Index 8 is the ninth month, so the last two digits of 1162 become 09.
                FormFields.Get<ComboBox>(objForm, "m_ComboBoxMonth").SelectedIndex = 8;
                // With an empty reply, both row tables hold nothing, the foot note is blank and
                // sUpdatedOn is 0.
                objDataReply = Premiums();
                FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                // Waiting for the public grid to empty shows that the new reply has been bound,
                // not just requested.
                PumpUntil(() => objFilters.Count == 3 && dgvPublic.Rows.Count == 0);
                Assert.EndsWith(":|1158=2|1159=2|1160=-1|1161=-1|1162=202609|1195=-1|", objFilters[2]);
                Assert.Equal("First year premium of Life Insurers - #NR#", FormFields.Get<Label>(objForm, "m_objLabelFormDetails").Text);
                // An sUpdatedOn of 0 leaves the reporting date blank.
                Assert.Equal("", FormFields.Get<Label>(objForm, "m_LableReportedDateValue").Text);
            }
        }

        // The lists: sectors, insurers (with their sector), premium types, the latest month and the years.
        private static DataSet Lists()
        {
            // Four tables in this order: sectors, insurers, premium types and period. The code
            // columns are typed int.
            DataSet objLists = new DataSet();
            DataTable objSectors = objLists.Tables.Add("Sectors");
            objSectors.Columns.Add("nSectorTypeCode", typeof(int));
            objSectors.Columns.Add("sSectorName");
            objSectors.Rows.Add(1, "Public");
            objSectors.Rows.Add(2, "Private");
            DataTable objInsurers = objLists.Tables.Add("Insurers");
            objInsurers.Columns.Add("nInsurerTypeCode", typeof(int));
            objInsurers.Columns.Add("sInsurerName");
            objInsurers.Columns.Add("nSectorTypeCode", typeof(int));
            // The third value is the insurer's sector code. There is one public insurer and two
            // private ones, which is why picking Private leaves two names after ALL.
            objInsurers.Rows.Add(10, "LIC", 1);
            objInsurers.Rows.Add(20, "HDFC Life", 2);
            objInsurers.Rows.Add(21, "ICICI Prudential", 2);
            DataTable objTypes = objLists.Tables.Add("Types");
            objTypes.Columns.Add("nPremiumTypeCode", typeof(int));
            objTypes.Columns.Add("sPremiumName");
            objTypes.Rows.Add(1, "Individual Single");
            objTypes.Rows.Add(2, "Group");
            DataTable objPeriod = objLists.Tables.Add("Period");
            objPeriod.Columns.Add("nMaxMonth");
            objPeriod.Columns.Add("nMaxYear");
            objPeriod.Columns.Add("nMinYear");
            // The values are max month, max year and min year, as strings. The max month and max
            // year become the chosen month and year.
            objPeriod.Rows.Add("10", "2026", "2024");
            return objLists;
        }

        // A month's answer: the public rows, the private rows, the foot notes, the reporting date.
        private static DataSet Premiums(params string[][] f_arrRows)
        {
            // Both row tables share the same three columns. The first row given goes to the public
            // table and any others to the private one, so two rows give one row each.
            DataSet objReply = new DataSet();
            foreach (string strTable in new[] { "Public", "Private" })
            {
                DataTable objRows = objReply.Tables.Add(strTable);
                foreach (string strColumn in new[] { "sInsurerName", "nPremiumValue", "nPolicyValue" })
                    objRows.Columns.Add(strColumn);
            }
            // With no rows, nothing is added and both tables stay empty.
            if (f_arrRows.Length > 0)
            {
                objReply.Tables[0].Rows.Add(f_arrRows[0]);
                for (int i = 1; i < f_arrRows.Length; i++)
                    objReply.Tables[1].Rows.Add(f_arrRows[i]);
            }
            objReply.Tables.Add("Notes").Columns.Add("sFootNotes");
            objReply.Tables[2].Rows.Add(f_arrRows.Length > 0 ? "Provisional figures" : "");
            DataTable objUpdated = objReply.Tables.Add("Updated");
            objUpdated.Columns.Add("sUpdatedOn");
            objUpdated.Columns.Add("MaxTimeStamp");
            // The reporting date is 0 when there are no rows; MaxTimeStamp is the same in both
            // cases.
            objUpdated.Rows.Add(f_arrRows.Length > 0 ? "2026-11-30" : "0", "1481470200");
            return objReply;
        }
    }
}
