using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.SolveLia.Commodity
{
    // The commodity pivot point window (046: COMDTY > Pivot Point): it asks the data web service for the pivot levels of
    // the chosen exchange (MCX / NCDEX futures) and formula, and shows each contract's levels to two decimals, a level of
    // zero as an empty cell. The levels handed here are worked by hand from H / L / C with "Avg(P.High + P.Low + P.Close)":
    //   PP = (H + L + C) / 3, R1 = 2PP - L, S1 = 2PP - H, R2 = PP + (H - L), S2 = PP - (H - L), R3 = H + 2(PP - L), S3 = L - 2(H - PP).
    public class CommodityPivotPointWindowTests
    {
        // GOLD H 71500, L 70900, C 71300: PP 71233.333, R1 71566.667, R2 71833.333, R3 72166.667, S1 70966.667, S2 70633.333,
        // S3 70300. SILVER H 88400, L 87600, C 88200: PP 88066.667, R1 88533.333, R2 88866.667, R3 89333.333, S1 87733.333,
        // S2 87266.667; its S3 is sent as 0 (no level).
        private static DataSet Reply()
        {
            DataSet objReply = new DataSet();
            DataTable objRows = objReply.Tables.Add("Rows");
            foreach (string strColumn in new[] { frmUIBase.TERMINAL_COLUMN_NSEGMENTID, "nInstrumentType", frmUIBase.TERMINAL_COLUMN_NFTCODE, "sSymbol", "SeriesForChart",
                "nOriginalExpiryDate", frmUIBase.TERMINAL_COLUMN_SEXPIRY_DATE_VALUE, frmUIBase.TERMINAL_COLUMN_CLOSE_PRICE, "R1", "R2", "R3", "PP", "S1", "S2", "S3" })
                objRows.Columns.Add(strColumn);
            objRows.Rows.Add("2", "1", "221001", "GOLD", "Gold", "1485878400", "05FEB2027", "71300",
                "71566.6666666667", "71833.3333333333", "72166.6666666667", "71233.3333333333", "70966.6666666667", "70633.3333333333", "70300");
            objRows.Rows.Add("2", "1", "221002", "SILVER", "Silver", "1488297600", "05MAR2027", "88200",
                "88533.3333333333", "88866.6666666667", "89333.3333333333", "88066.6666666667", "87733.3333333333", "87266.6666666667", "0");
            objReply.Tables.Add("Stamps").Columns.Add("nMsgTimeStamp", typeof(int));
            objReply.Tables[1].Rows.Add(1481328000);
            return objReply;
        }

        private static string[] Levels(DataGridView f_dgvGrid, int f_nRow)
        {
            List<string> lst = new List<string>();
            foreach (string strColumn in new[] { "sDescription", "PP", "R1", "R2", "R3", "S1", "S2", "S3" })
                lst.Add(Convert.ToString(f_dgvGrid.Rows[f_nRow].Cells[strColumn].Value));
            return lst.ToArray();
        }

        [Fact]
        public void ShowsTheLevelsToTwoDecimalsAndRefusesAFutureDate()
        {
            LogOnWith(2, 1, 9, 1);   // MCX and NCDEX futures
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmCommodityPivotPoint objForm = new CFrmCommodityPivotPoint())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests)
                        objRequests.Add(f_stRequest);
                    f_objDataSet = Reply();
                };
                objForm.m_objEventGetSymbol += delegate (string f_strSegmentId, string f_strInstrumentId, ref ArrayList f_objSymbols)
                {
                    f_objSymbols.Add("GOLD");
                    f_objSymbols.Add("SILVER");
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                ComboBox cmbExchange = FormFields.Get<ComboBox>(objForm, "m_TPComboBoxExchange");
                Assert.Equal(2, cmbExchange.Items.Count);
                cmbExchange.SelectedIndex = 0;
                FormFields.Get<ComboBox>(objForm, "m_TPComboBoxFormula").SelectedIndex = 0;
                FormFields.Get<ComboBox>(objForm, "m_ComboBoxSymbol").Text = "ALL";
                int nAsked = objRequests.Count;
                FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                PumpUntil(() => objRequests.Count > nAsked && dgvGrid.DataSource is DataTable && ((DataTable)dgvGrid.DataSource).Rows.Count == 2);

                tagInfoFeedRequestStructure stRequest = objRequests[objRequests.Count - 1];
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_COMMODITY_PIVOT_POINT, stRequest.l_nMsgCode);
                Assert.Equal(2, stRequest.l_nSegmentId);
                Assert.Equal(1, stRequest.l_nInstrumentType);
                Assert.Equal("|1228=1|1203=0|1202=0|1040=1|", Encoding.ASCII.GetString(stRequest.l_btFilterCriteria));

                // Rows come in the reply's reverse order.
                Assert.Equal(new[] { "SILVER 05MAR2027", "88066.67", "88533.33", "88866.67", "89333.33", "87733.33", "87266.67", "" }, Levels(dgvGrid, 0));
                Assert.Equal(new[] { "GOLD 05FEB2027", "71233.33", "71566.67", "71833.33", "72166.67", "70966.67", "70633.33", "70300.00" }, Levels(dgvGrid, 1));

                // GOLD picked (all its expiries): its row alone, described and to two decimals as under ALL.
                FormFields.Get<ComboBox>(objForm, "m_ComboBoxSymbol").Text = "GOLD";
                FormFields.Call(objForm, "m_BtnApply_Click", null, EventArgs.Empty);
                PumpUntil(() => ((DataTable)dgvGrid.DataSource).Rows.Count == 1);
                Assert.Equal(new[] { "GOLD 05FEB2027", "71233.33", "71566.67", "71833.33", "72166.67", "70966.67", "70633.33", "70300.00" }, Levels(dgvGrid, 0));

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
    }
}
