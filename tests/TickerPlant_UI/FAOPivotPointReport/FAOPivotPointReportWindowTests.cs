using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.SolveLia.FAOPivotPointReport
{
    // The F&O pivot point report (046: Derivatives > Pivot Point). On opening it asks the data web service for the
    // pivot levels of the chosen exchange's futures (formula, instrument) and shows each contract's three
    // resistances, pivot and three supports and its close, to two decimals, for the chosen expiry or all of them.
    // The levels handed here are worked by hand from the previous high, low and close with the
    // "Avg(P.High + P.Low + P.Close)" formula:
    //   PP = (H + L + C) / 3, R1 = 2PP - L, S1 = 2PP - H, R2 = PP + (H - L), S2 = PP - (H - L),
    //   R3 = H + 2(PP - L), S3 = L - 2(H - PP).
    public class FAOPivotPointReportWindowTests
    {
        private static readonly string[] LEVELS = { "PP", "R1", "R2", "R3", "S1", "S2", "S3" };

        // A future's reply row, its levels from H / L / C as above (unrounded, as the service sends them).
        private static object[] Row(string f_strSymbol, string f_strInstrument, int f_nFTCode, string f_strExpiry, double f_dHigh, double f_dLow, double f_dClose)
        {
            double dPP = (f_dHigh + f_dLow + f_dClose) / 3;
            return new object[] { "4", "2", f_nFTCode, f_strSymbol, f_strInstrument, 1449000000 + f_nFTCode, f_strExpiry, f_dClose.ToString(), "1500000", "2.5",
                (2 * dPP - f_dLow).ToString("R"), (dPP + (f_dHigh - f_dLow)).ToString("R"), (f_dHigh + 2 * (dPP - f_dLow)).ToString("R"),
                dPP.ToString("R"),
                (2 * dPP - f_dHigh).ToString("R"), (dPP - (f_dHigh - f_dLow)).ToString("R"), (f_dLow - 2 * (f_dHigh - dPP)).ToString("R"),
                "", "", "", "", "" };
        }

        private static DataSet Reply()
        {
            DataSet objReply = new DataSet();
            DataTable objRows = objReply.Tables.Add("Rows");
            foreach (string strColumn in new[] { frmUIBase.TERMINAL_COLUMN_NSEGMENTID, "nInstrumentType", frmUIBase.TERMINAL_COLUMN_NFTCODE, "sSymbol", frmUIBase.TERMINAL_COLUMN_SINSTRUMENT_NAME,
                frmUIBase.TERMINAL_COLUMN_NEXPIRYDATE, frmUIBase.TERMINAL_COLUMN_SEXPIRY_DATE_VALUE, frmUIBase.TERMINAL_COLUMN_CLOSE_PRICE, "nOpenInterest", frmUIBase.TERMINAL_COLUMN_NPERCENT_CHG_OI,
                "R1", "R2", "R3", "PP", "S1", "S2", "S3", "sDescription", "Key", "SymbolForChart", "SeriesForChart", "sSeries" })
                objRows.Columns.Add(strColumn);
            objRows.Rows.Add(Row("NIFTY", "FUTIDX", 35001, "26DEC2025", 26200, 25800, 26100));
            objRows.Rows.Add(Row("NIFTY", "FUTIDX", 35002, "29JAN2026", 26500, 26000, 26300));
            objRows.Rows.Add(Row("INFY", "FUTSTK", 35003, "26DEC2025", 1520, 1480, 1500));
            objReply.Tables.Add("Stamps").Columns.Add(frmUIBase.TERMINAL_COLUMN_NMSG_TIME_STAMP, typeof(int));
            objReply.Tables[1].Rows.Add(1481328000);
            return objReply;
        }

        private static string[] Levels(DataGridView f_dgvGrid, int f_nRow)
        {
            List<string> objCells = new List<string> { Cell(f_dgvGrid, f_nRow, "sDescription") };
            foreach (string strLevel in LEVELS)
                objCells.Add(Cell(f_dgvGrid, f_nRow, strLevel));
            objCells.Add(Cell(f_dgvGrid, f_nRow, frmUIBase.TERMINAL_COLUMN_CLOSE_PRICE));
            return objCells.ToArray();
        }

        [Fact]
        public void ShowsTheLevelsOfTheChosenExpiryAndRefusesAFutureDate()
        {
            LogOnWith(4, 2);   // NSE F&O
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmFAOPivotPointReport objForm = new CFrmFAOPivotPointReport())
            {
                // 046 lists the instrument's expiries from the NSE store (dd MMM yyyy) and answers the data requests.
                objForm.m_objEventGetExpiryDates += delegate (string f_strExchange, string f_strInstrumentId, string f_strInstrument, ref ArrayList f_objExpiries)
                {
                    f_objExpiries = new ArrayList { "26 DEC 2025", "29 JAN 2026" };
                };
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests)
                        objRequests.Add(f_stRequest);
                    f_objDataSet = Reply();
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");

                // Opening asks for NSE's index futures, all expiries: the two NIFTY futures, the reply's last first.
                PumpUntil(() => objRequests.Count >= 1 && dgvGrid.Rows.Count == 2);
                tagInfoFeedRequestStructure stRequest = objRequests[0];
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_FAO_PIVOT_POINT_REPORT, stRequest.l_nMsgCode);
                Assert.Equal(4, stRequest.l_nSegmentId);
                Assert.Equal(2, stRequest.l_nInstrumentType);
                Assert.Equal("|1228=1|1120=FUTIDX|1203=0|1202=0|1040=1|", Encoding.ASCII.GetString(stRequest.l_btFilterCriteria));
                // H 26500, L 26000, C 26300 and H 26200, L 25800, C 26100.
                Assert.Equal(new[] { "NIFTY 29JAN2026", "26266.67", "26533.33", "26766.67", "27033.33", "26033.33", "25766.67", "25533.33", "26300.00" }, Levels(dgvGrid, 0));
                Assert.Equal(new[] { "NIFTY 26DEC2025", "26033.33", "26266.67", "26433.33", "26666.67", "25866.67", "25633.33", "25466.67", "26100.00" }, Levels(dgvGrid, 1));

                // One expiry chosen: only its contract.
                FormFields.Get<ComboBox>(objForm, "m_TPComboBoxExpiry").SelectedItem = "26 DEC 2025";
                FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                PumpUntil(() => objRequests.Count >= 2 && dgvGrid.Rows.Count == 1);
                Assert.Equal(new[] { "NIFTY 26DEC2025", "26033.33", "26266.67", "26433.33", "26666.67", "25866.67", "25633.33", "25466.67", "26100.00" }, Levels(dgvGrid, 0));

                // A historical date after today: the user is told, and nothing is asked.
                FormFields.Get<CheckBox>(objForm, "m_SelectDateCheckBox").Checked = true;
                FormFields.Get<DateTimePicker>(objForm, "m_DateTimePickerHistoricalDate").Value = DateTime.Today.AddDays(2);
                int nAsked = objRequests.Count;
                using (MessageBoxCatcher objCatcher = new MessageBoxCatcher())
                {
                    FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                    Pump(300);
                    Assert.Equal(new[] { "Date should not be greater than current date" }, objCatcher.Texts.ToArray());
                }
                Assert.Equal(nAsked, objRequests.Count);
            }
        }

        // A predefined portfolio picked in the Portfolio box stays picked when the user clicks the box again, which
        // lists the portfolios afresh.
        [Fact]
        public void KeepsThePickedPortfolioWhenThePortfolioBoxIsClickedAgain()
        {
            LogOnWith(4, 2);   // NSE F&O
            using (CFrmFAOPivotPointReport objForm = new CFrmFAOPivotPointReport())
            {
                objForm.m_objEventGetExpiryDates += delegate (string f_strExchange, string f_strInstrumentId, string f_strInstrument, ref ArrayList f_objExpiries)
                {
                    f_objExpiries = new ArrayList { "26 DEC 2025", "29 JAN 2026" };
                };
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    f_objDataSet = Reply();
                };
                objForm.Show();
                Pump(300);
                FormFields.Get<ToolStripMenuItem>(objForm, "m_MenuItemPreDefined").Checked = true;
                ComboBox cboPortfolio = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxPortfolio");
                FormFields.Call(objForm, "m_TPComboBoxPortfolio_Click", cboPortfolio, EventArgs.Empty);
                cboPortfolio.SelectedItem = "#NSE FUT NEXT.N";
                FormFields.Call(objForm, "m_TPComboBoxPortfolio_Click", cboPortfolio, EventArgs.Empty);
                Assert.Equal("#NSE FUT NEXT.N", cboPortfolio.Text);
            }
        }
    }
}
