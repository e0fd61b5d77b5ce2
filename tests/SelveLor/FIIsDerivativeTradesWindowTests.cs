/*
 * Drives the FIIs derivative trades form with its web-service event answered in-process, so no
 * network is used. Each request is recorded as "<message code>:<ASCII filter criteria>", and every
 * request gets the same canned reply. The test first waits for the opening request to fill the
 * grid and labels and checks them. It then calls the private date and Apply click handlers by name
 * to check two days: one after the reply's last-updated day, which only raises a caught message
 * box, and an earlier one, which sends a second request.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Tests.SolveLia;
using TickerPlant_UI;
using Xunit;
using static Tests.SelveLor.CorpInfoTestData;

namespace Tests.SelveLor
{
    // The FIIs derivative trades window (046: Corp. Info > FIIs Derivative Trades): it asks the data web service for the
    // FIIs' trades in index and stock derivatives of a day ("1114=<date>"), shows them with the indicator date and the
    // reply's foot notes, and asks again for a day the user selects, unless the day is after the data.
    public class FIIsDerivativeTradesWindowTests
    {
        /// <summary>
        /// Builds the reply as four tables: trades, indicator, last-updated and notes. Trade values
        /// are given as doubles so the grid's number formatting can be checked: 3120.5 shows as
        /// "3120.5", 910200.0 shows as "910200", and 0.0 shows blank.
        /// </summary>
        private static DataSet Reply()
        {
            DataSet objDataSet = new DataSet();
            Table(objDataSet, "Trades", new[] { "sSymbolDescription", "nBuyContracts:double", "nBuyAmount:double", "nSellContracts:double", "nOpenInterest:double" },
                new object[] { "Index Futures", 41250.0, 3120.5, 39800.0, 0.0 },
                new object[] { "Stock Options", 182000.0, 12950.25, 176500.0, 910200.0 });
            // The indicator date is what the window puts in m_LableIndicatorDateValue.
            Table(objDataSet, "Indicator", new[] { "nIndicatorDate", "nReleaseTimeStamp" }, new object[] { "04-Dec-2025", "05-Dec-2025 20:30:00" });
            // nLastUpdatedDate is the cut-off that chosen days are held against; the window
            // repeats it in its "Data only available till" message.
            Table(objDataSet, "Updated", new[] { "nLastUpdatedDate" }, new object[] { "05-Dec-2025" });
            // The note text becomes the first line of the foot-notes box, ahead of the window's
            // own fixed lines.
            Table(objDataSet, "Notes", new[] { "sFootNotes" }, new object[] { "Amount in rupees billion" });
            return objDataSet;
        }

        [Fact]
        public void ShowsTheDaysTradesWithTheirIndicatorDateAndNotesAndAsksForADayChosenUpToTheLastData()
        {
            List<string> objRequests = new List<string>();
            using (MessageBoxCatcher objBoxes = new MessageBoxCatcher())
            using (global::SelveLor.CFrmFIIsDerivativeTrades objForm = new global::SelveLor.CFrmFIIsDerivativeTrades())
            {
                // The reply goes back through the ref DataSet parameter, so assigning f_objDataSet
                // is how the window receives data.
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests)
                        objRequests.Add(f_stRequest.l_nMsgCode + ":" + Encoding.ASCII.GetString(f_stRequest.l_btFilterCriteria));
                    f_objDataSet = Reply();
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                Label lblIndicator = FormFields.Get<Label>(objForm, "m_LableIndicatorDateValue");
                // Two separate waits: the request and label can be ready before the grid has bound
                // both rows.
                PumpUntil(() => objRequests.Count == 1 && lblIndicator.Text != "");
                PumpUntil(() => dgvGrid.Rows.Count == 2);

                // Only the prefix of the first request is checked, because the date after "1114="
                // is whatever day the window opens on.
                string strCode = (short)WebServiceConstant.MsgCode.TERMINAL_FIIS_DERIVATIVE_TRADES_MSG_CODE + ":1114=";
                Assert.StartsWith(strCode, objRequests[0]);
                Assert.Equal("Index Futures", Cell(dgvGrid, 0, "sSymbolDescription"));
                Assert.Equal("3120.5", Cell(dgvGrid, 0, "nBuyAmount"));
                Assert.Equal("", Cell(dgvGrid, 0, "nOpenInterest"));
                Assert.Equal("910200", Cell(dgvGrid, 1, "nOpenInterest"));
                Assert.Equal("04-Dec-2025", lblIndicator.Text);
                Assert.Equal("Indicator Date :", FormFields.Get<Label>(objForm, "m_LabelIndicatorDate").Text);
                Assert.StartsWith("Amount in rupees billion\n(#NR#) : Data Yet To Be Released\nSource : Securities Exchange Board of India",
                    FormFields.Get<RichTextBox>(objForm, "m_RichTextBoxFootNotes").Text);

                // A day after the last data: the window says so and Apply asks nothing.
                DateTimePicker dtpDate = FormFields.Get<DateTimePicker>(objForm, "m_DTPSelectDate");
                // The picker's value is set directly and the handlers are invoked by name; a
                // selection has no effect until Apply is called.
                dtpDate.Value = new DateTime(2025, 12, 8);
                FormFields.Call(objForm, "m_BtnSelectDate_Click", null, EventArgs.Empty);
                FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                // The message box is captured by objBoxes rather than shown, so the wait ends once
                // its text has been recorded.
                PumpUntil(() => objBoxes.Texts.Count > 0);
                Assert.Equal("Data only available till 05Dec2025", objBoxes.Texts[0]);
                // The count is still one, so Apply sent nothing for the rejected day.
                Assert.Equal(1, objRequests.Count);

                // A working day before it: asked for.
                dtpDate.Value = new DateTime(2025, 12, 1);
                FormFields.Call(objForm, "m_BtnSelectDate_Click", null, EventArgs.Empty);
                FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                PumpUntil(() => objRequests.Count == 2);
                // The filter ends with Convert.ToString of the DateTime in the current culture, so
                // the expected text is built the same way rather than written out.
                Assert.Equal(strCode + Convert.ToString(new DateTime(2025, 12, 1)), objRequests[1]);
            }
        }
    }
}
