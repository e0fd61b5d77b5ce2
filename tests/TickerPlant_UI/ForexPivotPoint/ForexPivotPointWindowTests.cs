using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.SolveLia.ForexPivotPoint
{
    // The forex pivot point report (046: Pivot Point). On opening it asks the data web service for the pivot levels of
    // the chosen currency exchange's futures (formula, data source) and shows each contract's three resistances, pivot
    // and three supports to four decimals, for all symbols or the one chosen. The levels handed here are worked by
    // hand from the previous high, low and close with the "Avg(P.High + P.Low + P.Close)" formula:
    //   PP = (H + L + C) / 3, R1 = 2PP - L, S1 = 2PP - H, R2 = PP + (H - L), S2 = PP - (H - L),
    //   R3 = H + 2(PP - L), S3 = L - 2(H - PP).
    public class ForexPivotPointWindowTests
    {
        private static readonly string[] LEVELS = { "R1", "R2", "R3", "PP", "S1", "S2", "S3" };

        // An NSE-CUR future's reply row (segment 35, instrument type 1), its levels from H / L / C as above.
        private static object[] Row(string f_strSymbol, int f_nFTCode, string f_strExpiry, double f_dHigh, double f_dLow, double f_dClose)
        {
            double dPP = (f_dHigh + f_dLow + f_dClose) / 3;
            return new object[] { "35", "1", f_nFTCode, f_strSymbol, 1482000000 + f_nFTCode, f_strExpiry,
                (2 * dPP - f_dLow).ToString("R"), (dPP + (f_dHigh - f_dLow)).ToString("R"), (f_dHigh + 2 * (dPP - f_dLow)).ToString("R"),
                dPP.ToString("R"),
                (2 * dPP - f_dHigh).ToString("R"), (dPP - (f_dHigh - f_dLow)).ToString("R"), (f_dLow - 2 * (f_dHigh - dPP)).ToString("R"),
                "", "", "", "" };
        }

        private static DataSet Reply()
        {
            DataSet objReply = new DataSet();
            DataTable objRows = objReply.Tables.Add("Rows");
            foreach (string strColumn in new[] { frmUIBase.TERMINAL_COLUMN_NSEGMENTID, "nInstrumentType", frmUIBase.TERMINAL_COLUMN_NFTCODE, "sSymbol",
                frmUIBase.TERMINAL_COLUMN_NEXPIRYDATE, frmUIBase.TERMINAL_COLUMN_SEXPIRY_DATE_VALUE,
                "R1", "R2", "R3", "PP", "S1", "S2", "S3", "sDescription", "Key", "SymbolForChart", "SeriesForChart" })
                objRows.Columns.Add(strColumn);
            objRows.Rows.Add(Row("USDINR", 501, "29DEC2026", 83.52, 83.10, 83.35));
            objRows.Rows.Add(Row("EURINR", 502, "29DEC2026", 90.40, 89.80, 90.10));
            // Seconds from 1 Jan 1980: 11 Dec 2026.
            objReply.Tables.Add("Stamps").Columns.Add(frmUIBase.TERMINAL_COLUMN_NMSG_TIME_STAMP, typeof(int));
            objReply.Tables[1].Rows.Add(1481414400);
            return objReply;
        }

        private static string[] Levels(DataGridView f_dgvGrid, int f_nRow)
        {
            List<string> objCells = new List<string> { Cell(f_dgvGrid, f_nRow, "sDescription") };
            foreach (string strLevel in LEVELS)
                objCells.Add(Cell(f_dgvGrid, f_nRow, strLevel));
            return objCells.ToArray();
        }

        [Fact]
        public void ShowsEachContractsLevelsForAllOrTheChosenSymbolAndRefusesAFutureDate()
        {
            LogOnWith(35, 1);   // NSE currency futures
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmForexPivotPoint objForm = new CFrmForexPivotPoint())
            {
                // 046 lists the exchange's symbols and answers the data requests.
                objForm.m_objEventGetSymbol += delegate (string f_strSegmentId, string f_strInstrumentId, ref ArrayList f_objSymbols)
                {
                    f_objSymbols = new ArrayList { "USDINR", "EURINR" };
                };
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests)
                        objRequests.Add(f_stRequest);
                    f_objDataSet = Reply();
                };
                // It shows the columns of its built-in column profile.
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");

                // Opening asks for NSE-CUR's futures, all symbols: both contracts, the reply's last first.
                PumpUntil(() => objRequests.Count >= 1 && dgvGrid.Rows.Count == 2);
                tagInfoFeedRequestStructure stRequest = objRequests[0];
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_FOREX_PIVOT_POINT_REPORT, stRequest.l_nMsgCode);
                Assert.Equal(35, stRequest.l_nSegmentId);
                Assert.Equal(1, stRequest.l_nInstrumentType);
                Assert.Equal("|1228=1|1203=0|1202=0|1040=1|", Encoding.ASCII.GetString(stRequest.l_btFilterCriteria));
                // H 90.40, L 89.80, C 90.10: PP 90.1, R1 90.4, R2 90.7, R3 91.0, S1 89.8, S2 89.5, S3 89.2.
                Assert.Equal(new[] { "EURINR 29DEC2026", "90.4000", "90.7000", "91.0000", "90.1000", "89.8000", "89.5000", "89.2000" }, Levels(dgvGrid, 0));
                // H 83.52, L 83.10, C 83.35: PP 249.97 / 3 = 83.32333, R1 166.64667 - 83.10 = 83.54667,
                // R2 83.32333 + 0.42 = 83.74333, R3 83.52 + 0.44667 = 83.96667, S1 166.64667 - 83.52 = 83.12667,
                // S2 83.32333 - 0.42 = 82.90333, S3 83.10 - 0.39333 = 82.70667.
                Assert.Equal(new[] { "USDINR 29DEC2026", "83.5467", "83.7433", "83.9667", "83.3233", "83.1267", "82.9033", "82.7067" }, Levels(dgvGrid, 1));
                // The heading (kept in Tag, which print and export read; the title bar is hidden) carries the reply date.
                Assert.Equal("Forex Pivot Point - LUT : 11-December-2026", objForm.Tag);

                // One symbol chosen: only its contract.
                FormFields.Get<ComboBox>(objForm, "m_ComboBoxSymbol").SelectedItem = "USDINR";
                FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                PumpUntil(() => objRequests.Count >= 2 && dgvGrid.Rows.Count == 1);
                Assert.Equal(1, dgvGrid.Rows.Count);
                Assert.Equal(new[] { "USDINR 29DEC2026", "83.5467", "83.7433", "83.9667", "83.3233", "83.1267", "82.9033", "82.7067" }, Levels(dgvGrid, 0));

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

        // A historical date 31 days back is more than the 30 days the rule allows: the user is told, and nothing is
        // asked; 30 days back is asked.
        [Fact]
        public void RefusesADateMoreThanThirtyDaysBack()
        {
            LogOnWith(35, 1);   // NSE currency futures
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmForexPivotPoint objForm = new CFrmForexPivotPoint())
            {
                objForm.m_objEventGetSymbol += delegate (string f_strSegmentId, string f_strInstrumentId, ref ArrayList f_objSymbols)
                {
                    f_objSymbols = new ArrayList { "USDINR", "EURINR" };
                };
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests)
                        objRequests.Add(f_stRequest);
                    f_objDataSet = Reply();
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => objRequests.Count >= 1 && dgvGrid.Rows.Count == 2);

                FormFields.Get<CheckBox>(objForm, "m_SelectDateCheckBox").Checked = true;
                FormFields.Get<DateTimePicker>(objForm, "m_DateTimePickerHistoricalDate").Value = DateTime.Today.AddDays(-31);
                int nAsked = objRequests.Count;
                using (MessageBoxCatcher objCatcher = new MessageBoxCatcher())
                {
                    FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                    Pump(300);
                    Assert.Equal(new[] { "Date should not be more than 30 days ago" }, objCatcher.Texts.ToArray());
                }
                Assert.Equal(nAsked, objRequests.Count);

                FormFields.Get<DateTimePicker>(objForm, "m_DateTimePickerHistoricalDate").Value = DateTime.Today.AddDays(-30);
                using (MessageBoxCatcher objCatcher = new MessageBoxCatcher())
                {
                    FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                    PumpUntil(() => objRequests.Count > nAsked);
                    Assert.Empty(objCatcher.Texts);
                }
                Assert.Equal(nAsked + 1, objRequests.Count);
            }
        }
    }
}
