/*
 * Drives the ticker commentary window against a web service handler that records each request's
 * message code and filter and answers from canned tables chosen by the filter. It checks the
 * expert list built on opening and that Submit sends nothing while no expert is chosen. It also
 * checks the request and grid for a chosen expert, and the story shown when a row is clicked.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.SolveLia.TICommentry
{
    // Ticker commentary (046: Ticker Intelligence/Ticker Commentary, with GetWebServiceDataEvent attached). On opening
    // it asks the data web service for the experts ("|1005=0|"; a one-table reply) and lists them under a "SELECT"
    // entry; Submit asks for the chosen expert's commentary ("|1005=1|1039=<id>|1043=<name>|"; the reply's first table
    // the expert's profile, the second the stories). The grid lists each story's date, time, expert and subject; a
    // click on a row shows its story.
    public class TICommentryWindowTests
    {
        /// <summary>
        /// Every column is added by name alone, so every value here is a string.
        /// </summary>
        private static DataTable Table(string[] f_arrColumns, params object[][] f_arrRows)
        {
            DataTable objTable = new DataTable();
            foreach (string strColumn in f_arrColumns)
                objTable.Columns.Add(strColumn);
            foreach (object[] arrRow in f_arrRows)
                objTable.Rows.Add(arrRow);
            return objTable;
        }

        private static DataSet Reply(string f_strFilter)
        {
            DataSet objReply = new DataSet();
            // Any filter other than the expert list gets the same profile and two stories,
            // whatever expert it names. The first title ends in a space, which the grid is
            // expected not to show.
            if (f_strFilter == "|1005=0|")
            {
                objReply.Tables.Add(Table(new[] { "sUserId", "sName" }, new object[] { "7", "Anil Rao" }, new object[] { "9", "Meera Shah" }));
                return objReply;
            }
            objReply.Tables.Add(Table(new[] { "sName", "sProfile" }, new object[] { "Meera Shah", "Currency strategist" }));
            objReply.Tables.Add(Table(new[] { "Id", frmUIBase.TERMINAL_COLUMN_SDATE, "sTime", "sExpertName", frmUIBase.TERMINAL_COLUMN_STITLE, "sStory" },
                new object[] { "41", "11-12-2026", "09:15", "Meera Shah", "Rupee to open firm ", @"{\rtf1\ansi Rupee seen opening at 83.20.}" },
                new object[] { "42", "11-12-2026", "14:40", "Meera Shah", "Gold holds its range", @"{\rtf1\ansi Gold between 62000 and 62400.}" }));
            return objReply;
        }

        /// <summary>
        /// Reads the four columns checked for each row, in the order the asserts list them.
        /// </summary>
        private static string[] Row(DataGridView f_dgvGrid, int f_nRow)
        {
            return new[] { Cell(f_dgvGrid, f_nRow, frmUIBase.TERMINAL_COLUMN_SDATE), Cell(f_dgvGrid, f_nRow, "sTime"),
                Cell(f_dgvGrid, f_nRow, "sExpertName"), Cell(f_dgvGrid, f_nRow, frmUIBase.TERMINAL_COLUMN_STITLE) };
        }

        [Fact]
        public void ListsTheExpertsThenTheChosenExpertsStoriesAndShowsTheClickedStory()
        {
            WindowDriver.SetVisualDefaults();
            List<string> objFilters = new List<string>();
            using (FrmTICommentry objForm = new FrmTICommentry())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    // The filter bytes are decoded as ASCII and stored after the message code, so
                    // each entry reads as the code followed by the filter.
                    string strFilter = Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria);
                    lock (objFilters)
                        objFilters.Add(f_stRequest.l_nMsgCode + strFilter);
                    f_objDataSet = Reply(strFilter);
                };
                objForm.Show();
                ComboBox cmbExperts = FormFields.Get<ComboBox>(objForm, "m_TICommentryExpertComboBox");
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dataGridViewCommentryNews");

                // Three items: the SELECT entry and the two experts of the reply.
                PumpUntil(() => cmbExperts.Items.Count == 3);
                Assert.Equal(new[] { "324|1005=0|" }, objFilters);
                Assert.Equal(new[] { "SELECT", "Anil Rao", "Meera Shah" }, new[] { cmbExperts.GetItemText(cmbExperts.Items[0]), cmbExperts.GetItemText(cmbExperts.Items[1]), cmbExperts.GetItemText(cmbExperts.Items[2]) });

                // Submit while "SELECT" is still chosen asks for nothing.
                WindowDriver.Click(objForm, "cTickerPlantButton1");
                // The pause gives any request raised by the click time to reach the handler before
                // the list is checked.
                Pump(200);
                Assert.Equal(new[] { "324|1005=0|" }, objFilters);

                // Index 2 is Meera Shah, whose user id 9 and name must then appear in the second
                // filter.
                cmbExperts.SelectedIndex = 2;
                WindowDriver.Click(objForm, "cTickerPlantButton1");
                PumpUntil(() => dgvGrid.Rows.Count == 2);
                Assert.Equal("324|1005=1|1039=9|1043=Meera Shah|", objFilters[1]);
                Assert.Equal(new[] { "11-12-2026", "09:15", "Meera Shah", "Rupee to open firm" }, Row(dgvGrid, 0));
                Assert.Equal(new[] { "11-12-2026", "14:40", "Meera Shah", "Gold holds its range" }, Row(dgvGrid, 1));
                Assert.False(dgvGrid.Columns["Id"].Visible);

                // The user clicks the second story.
                dgvGrid.CurrentCell = dgvGrid.Rows[1].Cells[frmUIBase.TERMINAL_COLUMN_STITLE];
                dgvGrid.Rows[1].Selected = true;
                FormFields.Call(objForm, "m_dataGridViewCommentryNews_Click", dgvGrid, System.EventArgs.Empty);
                // The story is RTF, so the box's plain text holds its words without the RTF
                // control words.
                Assert.Contains("Gold between 62000 and 62400.", FormFields.Get<RichTextBox>(objForm, "rtfNewsDetail").Text);
            }
        }
    }
}
