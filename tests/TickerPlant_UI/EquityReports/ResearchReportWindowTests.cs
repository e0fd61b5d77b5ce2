using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.SolveLia.EquityReports
{
    // The research reports window (046: EQ > Research Report, opened for the equity reports): on opening it asks the
    // data web service for the reports of the last fortnight and their sources, lists each report once (a report
    // comes as one row per attachment) with a mark when it has an attachment, and offers the sources and dates.
    public class ResearchReportWindowTests
    {
        private static DataSet Reply()
        {
            DataSet objReply = new DataSet();
            DataTable objRows = objReply.Tables.Add("Reports");
            foreach (string strColumn in new[] { frmUIBase.TERMINAL_COLUMN_SDATE, frmUIBase.TERMINAL_COLUMN_SNEWSTYPENAME, frmUIBase.TERMINAL_COLUMN_STITLE, "nStoryId", "extn" })
                objRows.Columns.Add(strColumn);
            objRows.Rows.Add("10-Dec-2026", "Company", "Infosys: results review", "501", "pdf");
            objRows.Rows.Add("10-Dec-2026", "Company", "Infosys: results review", "501", "xls");
            objRows.Rows.Add("11-Dec-2026", "Sector", "Banks: credit growth", "502", "");
            DataTable objSources = objReply.Tables.Add("Sources");
            objSources.Columns.Add("nContributorCode");
            objSources.Columns.Add("sContributorName");
            objSources.Rows.Add("7", "Analyst House");
            return objReply;
        }

        [Fact]
        public void ListsEachReportOnceWithItsAttachmentMarkAndRefusesReversedDates()
        {
            LogOnWith(100, 1);   // the research reports' group, its equity reports
            int nServerTime = (int)(DateTime.Today.AddHours(10) - new DateTime(1980, 1, 1)).TotalSeconds;
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmResearchReport objForm = new CFrmResearchReport(1))
            {
                objForm.m_eventGetTimeStamp += delegate (ref int f_nTimeStamp) { f_nTimeStamp = nServerTime; };
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests)
                        objRequests.Add(f_stRequest);
                    f_objDataSet = Reply();
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => objRequests.Count >= 1 && dgvGrid.DataSource != null);
                FormFields.Call(objForm, "m_objFrmUISelectFields_m_eventApplySelectFields", Columns(frmUIBase.TERMINAL_COLUMN_SDATE, "Date",
                    frmUIBase.TERMINAL_COLUMN_STITLE, "Title", frmUIBase.TERMINAL_COLUMN_ATTACHMENT_FLAG, "Attachment"));

                // The first request: the research reports (177) of the equity group (1), no source and no dates yet.
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_RESEARCH_REPORT_INFO, objRequests[0].l_nMsgCode);
                Assert.Equal(1, objRequests[0].l_nInstrumentType);
                Assert.Equal("|1129=0|1181=-1|1182=1|1127=-1|1128=-1|1221=0|1131= 1|", Encoding.ASCII.GetString(objRequests[0].l_btFilterCriteria));

                Assert.Equal(2, dgvGrid.Rows.Count);
                Assert.Equal(new[] { "Infosys: results review", "1", "Banks: credit growth", "0" },
                    new[] { Cell(dgvGrid, 0, frmUIBase.TERMINAL_COLUMN_STITLE), Cell(dgvGrid, 0, frmUIBase.TERMINAL_COLUMN_ATTACHMENT_FLAG),
                            Cell(dgvGrid, 1, frmUIBase.TERMINAL_COLUMN_STITLE), Cell(dgvGrid, 1, frmUIBase.TERMINAL_COLUMN_ATTACHMENT_FLAG) });
                Assert.Equal("Analyst House", FormFields.Get<ComboBox>(objForm, "m_TPSourceComboBox").Text);
                Assert.Equal(DateTime.Today.AddDays(-14).ToString("ddMMMyyyy").ToUpper(), FormFields.Get<TextBox>(objForm, "m_TPTextBoxFromDate").Text);

                // With the attachments' icon column shown, painting puts the icon in the cell of a report with an attachment.
                FormFields.Call(objForm, "m_objFrmUISelectFields_m_eventApplySelectFields", Columns(frmUIBase.TERMINAL_COLUMN_STITLE, "Title", frmUIBase.TERMINAL_COLUMN_ATTACHMENT, "Attachment"));
                using (System.Drawing.Bitmap objImage = new System.Drawing.Bitmap(dgvGrid.Width, dgvGrid.Height))
                {
                    dgvGrid.DrawToBitmap(objImage, new System.Drawing.Rectangle(0, 0, objImage.Width, objImage.Height));
                }
                Assert.IsType<System.Drawing.Bitmap>(dgvGrid[frmUIBase.TERMINAL_COLUMN_ATTACHMENT, 0].Value);

                // A from date after the to date: the user is told, and nothing is asked.
                FormFields.Get<TextBox>(objForm, "m_TPTextBoxFromDate").Text = DateTime.Today.ToString("ddMMMyyyy").ToUpper();
                FormFields.Get<TextBox>(objForm, "m_TPTextBoxToDate").Text = DateTime.Today.AddDays(-1).ToString("ddMMMyyyy").ToUpper();
                int nAsked = objRequests.Count;
                using (MessageBoxCatcher objCatcher = new MessageBoxCatcher())
                {
                    FormFields.Call(objForm, "m_btnApply_Click", null, EventArgs.Empty);
                    Pump(300);
                    Assert.Equal(new[] { "From date cannot be greater than To date" }, objCatcher.Texts.ToArray());
                }
                Assert.Equal(nAsked, objRequests.Count);
            }
        }
    }
}
