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
    // The equity pivot point report (046: EQ > Pivot Point): it asks the data web service for the pivot levels of the
    // chosen exchange, formula and period, and shows each scrip's previous high / low / close with its pivot, three
    // resistances and three supports, to two decimals. The levels handed here are worked by hand from the previous
    // high, low and close with the "Avg(P.High + P.Low + P.Close)" formula:
    //   PP = (H + L + C) / 3, R1 = 2PP - L, S1 = 2PP - H, R2 = PP + (H - L), S2 = PP - (H - L),
    //   R3 = H + 2(PP - L), S3 = L - 2(H - PP).
    public class EQPivotPointReportWindowTests
    {
        // A scrip's reply row, its levels from H / L / C as above (unrounded, as the service sends them).
        private static object[] Row(string f_strSymbol, int f_nToken, string f_strScripCode, double f_dHigh, double f_dLow, double f_dClose)
        {
            double dPP = (f_dHigh + f_dLow + f_dClose) / 3;
            return new object[] { "4", "1", f_nToken.ToString(), f_strSymbol, "EQ", f_strScripCode, "N", "150000",
                f_dHigh.ToString(), f_dLow.ToString(), f_dClose.ToString(),
                (2 * dPP - f_dLow).ToString("R"), (dPP + (f_dHigh - f_dLow)).ToString("R"), (f_dHigh + 2 * (dPP - f_dLow)).ToString("R"),
                dPP.ToString("R"),
                (2 * dPP - f_dHigh).ToString("R"), (dPP - (f_dHigh - f_dLow)).ToString("R"), (f_dLow - 2 * (f_dHigh - dPP)).ToString("R") };
        }

        private static DataSet Reply()
        {
            DataSet objReply = new DataSet();
            DataTable objRows = objReply.Tables.Add("Rows");
            foreach (string strColumn in new[] { frmUIBase.TERMINAL_COLUMN_NSEGMENTID, "nInstrumentType", frmUIBase.TERMINAL_COLUMN_NFTCODE, "sSymbol", frmUIBase.TERMINAL_COLUMN_SSERIES, "nScripCode", frmUIBase.TERMINAL_COLUMN_CMARKETTYPE, "Volume",
                frmUIBase.TERMINAL_COLUMN_PREVIOUS_HIGH, frmUIBase.TERMINAL_COLUMN_PREVIOUS_LOW, frmUIBase.TERMINAL_COLUMN_PREVIOUS_CLOSE, "R1", "R2", "R3", "PP", "S1", "S2", "S3" })
                objRows.Columns.Add(strColumn);
            foreach (string strColumn in new[] { "LastTradedPrice", "OpenPrice", "HighPrice", "LowPrice", frmUIBase.TERMINAL_COLUMN_CLOSE_PRICE, frmUIBase.TERMINAL_COLUMN_PREVIOUS_VOLUME, "PercentChange" })
                objRows.Columns.Add(strColumn);
            objRows.Rows.Add(Row("RELIANCE", 2885, "500325", 120, 95, 110));
            objRows.Rows.Add(Row("INFY", 1594, "500209", 1500, 1440, 1490));
            // The reply's time stamp: seconds since 1 Jan 1980.
            objReply.Tables.Add("Stamps").Columns.Add("nMsgTimeStamp", typeof(int));
            objReply.Tables[1].Rows.Add(1481328000);
            return objReply;
        }

        [Fact]
        public void ShowsTheLevelsOfTheChosenFormulaAndRefusesAFutureDate()
        {
            LogOnWith(4, 1, 3, 1, 34, 3);   // NSE, BSE and MCX-SX equity
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmEQPivotPointReport objForm = new CFrmEQPivotPointReport())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests)
                        objRequests.Add(f_stRequest);
                    f_objDataSet = Reply();
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => objRequests.Count >= 1);
                FormFields.Get<ComboBox>(objForm, "m_TPComboBoxExchange").Text = "NSE";
                FormFields.Get<ComboBox>(objForm, "m_TPComboBoxFormula").Text = "Avg(P.High + P.Low + P.Close)";
                int nAsked = objRequests.Count;
                FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                PumpUntil(() => objRequests.Count > nAsked && dgvGrid.Rows.Count == 2 && Cell(dgvGrid, 0, "sDescription") == "INFY EQ");

                tagInfoFeedRequestStructure stRequest = objRequests[objRequests.Count - 1];
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_EQUITY_PIVOT_POINT_REPORT, stRequest.l_nMsgCode);
                Assert.Equal(4, stRequest.l_nSegmentId);
                Assert.Equal(1, stRequest.l_nInstrumentType);
                Assert.Equal("|1228=1|1203=0|1202=0|1040=1|10066=|", Encoding.ASCII.GetString(stRequest.l_btFilterCriteria));

                // The rows come in the reply's reverse order; H 1500, L 1440, C 1490 and H 120, L 95, C 110.
                Assert.Equal(new[] { "INFY EQ", "1476.67", "1513.33", "1536.67", "1573.33", "1453.33", "1416.67", "1393.33" },
                    new[] { Cell(dgvGrid, 0, "sDescription"), Cell(dgvGrid, 0, "PP"), Cell(dgvGrid, 0, "R1"), Cell(dgvGrid, 0, "R2"), Cell(dgvGrid, 0, "R3"), Cell(dgvGrid, 0, "S1"), Cell(dgvGrid, 0, "S2"), Cell(dgvGrid, 0, "S3") });
                Assert.Equal(new[] { "RELIANCE EQ", "108.33", "121.67", "133.33", "146.67", "96.67", "83.33", "71.67" },
                    new[] { Cell(dgvGrid, 1, "sDescription"), Cell(dgvGrid, 1, "PP"), Cell(dgvGrid, 1, "R1"), Cell(dgvGrid, 1, "R2"), Cell(dgvGrid, 1, "R3"), Cell(dgvGrid, 1, "S1"), Cell(dgvGrid, 1, "S2"), Cell(dgvGrid, 1, "S3") });

                // A historical date after today: the user is told, and nothing is asked.
                FormFields.Get<CheckBox>(objForm, "m_SelectDateCheckBox").Checked = true;
                FormFields.Get<DateTimePicker>(objForm, "m_DateTimePickerHistoricalDate").Value = DateTime.Today.AddDays(2);
                nAsked = objRequests.Count;
                using (MessageBoxCatcher objCatcher = new MessageBoxCatcher())
                {
                    FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                    Pump(300);
                    Assert.Equal(new[] { "Date should not be greater than current date" }, objCatcher.Texts.ToArray());
                }
                Assert.Equal(nAsked, objRequests.Count);
            }
        }

        // EQ > Pivot Point, BSE, Weekly: a scrip that has a scrip code but no volume in the reply is shown by its bare
        // symbol, and the scrips after it still show.
        [Fact]
        public void WeeklyBseReplyShowsAScripWithNoVolume()
        {
            LogOnWith(4, 1, 3, 1, 34, 3);
            DataSet objReply = Reply();
            objReply.Tables[0].Columns.Add(frmUIBase.TERMINAL_COLUMN_GROUP_NAME);
            objReply.Tables[0].Rows.Clear();
            object[] objNoVolume = Row("ITC", 1660, "500875", 460, 440, 450);
            objNoVolume[0] = "3";
            objNoVolume[7] = "";
            objReply.Tables[0].Rows.Add(objNoVolume)[frmUIBase.TERMINAL_COLUMN_GROUP_NAME] = "A";
            object[] objWithVolume = Row("RELIANCE", 2885, "500325", 120, 95, 110);
            objWithVolume[0] = "3";
            objReply.Tables[0].Rows.Add(objWithVolume)[frmUIBase.TERMINAL_COLUMN_GROUP_NAME] = "A";
            int nAsked = 0;
            using (CFrmEQPivotPointReport objForm = new CFrmEQPivotPointReport())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    nAsked++;
                    f_objDataSet = objReply.Copy();
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => nAsked >= 1);
                FormFields.Get<ComboBox>(objForm, "m_TPComboBoxExchange").Text = "BSE";
                FormFields.Get<ComboBox>(objForm, "m_TPComboBoxPeriod").Text = "Weekly";
                FormFields.Get<ComboBox>(objForm, "m_TPComboBoxFormula").Text = "Avg(P.High + P.Low + P.Close)";
                int nBefore = nAsked;
                FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                PumpUntil(() => nAsked > nBefore);
                Pump(500);
                Assert.Equal(new[] { "RELIANCE A", "ITC" }, new[] { Cell(dgvGrid, 0, "sDescription"), Cell(dgvGrid, 1, "sDescription") });
                Assert.Equal("450.00", Cell(dgvGrid, 1, "PP"));
            }
        }

        // EQ > Pivot Point with the Volume field taken off in Select Fields: Get Quote and Time and Sales on a row leave
        // the window up (the handlers have no catch).
        [Fact]
        public void GetQuoteAndTimeAndSalesWithTheVolumeFieldTakenOff()
        {
            LogOnWith(4, 1, 3, 1, 34, 3);
            int nAsked = 0;
            using (CFrmEQPivotPointReport objForm = new CFrmEQPivotPointReport())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    nAsked++;
                    f_objDataSet = Reply();
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                PumpUntil(() => nAsked >= 1);
                FormFields.Get<ComboBox>(objForm, "m_TPComboBoxExchange").Text = "NSE";
                FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                PumpUntil(() => dgvGrid.Rows.Count == 2 && Cell(dgvGrid, 0, "sDescription") == "INFY EQ");

                // The fields shown but Volume, as the Select Fields dialog hands them back.
                CUIColumnInfo objShown = FormFields.Get<CUIColumnInfo>(objForm, "m_objColumnInfo");
                CUIColumnInfo objChosen = new CUIColumnInfo();
                int nChosen = 0;
                for (int i = 0; i < objShown.ColumnProperites.m_nNoOfSelectedColumns; i++)
                    if (Encoding.ASCII.GetString(objShown.m_objColumnAttr[i].m_btName).TrimEnd('\0') != "Volume")
                        objChosen.m_objColumnAttr[nChosen++] = objShown.m_objColumnAttr[i];
                objChosen.ColumnProperites.m_nNoOfSelectedColumns = nChosen;
                FormFields.Call(objForm, "m_objFrmUISelectFields_m_eventApplySelectFields", objChosen);
                Assert.False(dgvGrid.Columns.Contains("Volume"));

                dgvGrid.CurrentCell = dgvGrid.Rows[0].Cells["sDescription"];
                FormFields.Call(objForm, "m_ToolStripMenuItemGetQuote_Click", null, EventArgs.Empty);
                FormFields.Call(objForm, "m_ToolStripMenuItemTimeAndSales_Click", null, EventArgs.Empty);
                Assert.True(objForm.Visible);
            }
        }
    }
}
