using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TickerPlant_UI;
using Xunit;
using static Tests.SolveLia.EquityReports.EquityReportsTestData;

namespace Tests.SolveLia.Commodity
{
    // The commodity overview (046: COMDTY > Commodity Overview; 046 then hands it the symbol the user enters, as its
    // workspace load does through ShowInfoFromQuickWatch): it asks the data web service for the symbol's days of the
    // last three months and shows them, each day with its contracts' total open interest and volume and the spreads
    // between their closes, and a weekly row where a week ends. A segment the user may not see is not asked for.
    public class CommodityOverviewWindowTests
    {
        private static readonly string[] s_arrColumns =
        {
            "Date", "Day", "FIRST_CONTRACT_DATE", "FIRST_CONTRACT_OPEN", "FIRST_CONTRACT_HIGH", "FIRST_CONTRACT_LOW", "FIRST_CONTRACT_CLOSE",
            "FIRST_CONTRACT_VOLUME", "FIRST_CONTRACT_OI", "FIRST_CONTRACT_1M3M_DIFF", "FIRST_CONTRACT_1M2M_DIFF",
            "SECOND_CONTRACT_DATE", "SECOND_CONTRACT_OPEN", "SECOND_CONTRACT_HIGH", "SECOND_CONTRACT_LOW", "SECOND_CONTRACT_CLOSE",
            "SECOND_CONTRACT_VOLUME", "SECOND_CONTRACT_OI", "SECOND_CONTRACT_2M3M_DIFF",
            "THIRD_CONTRACT_DATE", "THIRD_CONTRACT_OPEN", "THIRD_CONTRACT_HIGH", "THIRD_CONTRACT_LOW", "THIRD_CONTRACT_CLOSE",
            "THIRD_CONTRACT_VOLUME", "THIRD_CONTRACT_OI", "nOpenInterest", "CONTRACT_VOLUME"
        };

        // A day, latest first as the service sends them: date, day, then (open, high, low, close, volume, OI) of each contract.
        private static string[] Day(string f_strDate, string f_strDay, params string[] f_arrFigures)
        {
            List<string> lstRow = new List<string> { f_strDate, f_strDay };
            string[] arrContracts = { "05FEB2027", "05MAR2027", "05APR2027" };
            for (int i = 0; i < 3; i++)
            {
                lstRow.Add(arrContracts[i]);
                lstRow.AddRange(new ArraySegment<string>(f_arrFigures, 6 * i, 6));
                lstRow.AddRange(i == 0 ? new[] { "", "" } : i == 1 ? new[] { "" } : new string[0]);
            }
            lstRow.AddRange(new[] { "", "" });
            return lstRow.ToArray();
        }

        [Fact]
        public void AsksForTheSymbolsDaysAndShowsTheirTotalsSpreadsAndWeek()
        {
            WindowDriver.SetVisualDefaults();
            LogOnWith(2, 1);   // MCX
            CUIFunctions.m_objExchangeList.Clear();
            CUIFunctions.m_objExchangeList["2"] = "MCX";
            List<tagInfoFeedRequestStructure> objRequests = new List<tagInfoFeedRequestStructure>();
            using (CFrmCommodityOverViewReport objForm = new CFrmCommodityOverViewReport())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    lock (objRequests) objRequests.Add(f_stRequest);
                    f_objDataSet = Reply(1765467300, s_arrColumns,
                        Day("2026-12-08", "Tuesday", "71000", "71500", "70900", "71400", "1200", "5000", "71600", "72000", "71500", "71650", "800", "3000", "72000", "72400", "71900", "72100", "0", "1000"),
                        Day("2026-12-07", "Monday", "70800", "71100", "70600", "71000", "1000", "4800", "71300", "71600", "71100", "71300", "600", "2900", "71700", "72000", "71600", "71900", "0", "900"),
                        Day("2026-12-04", "Friday", "70500", "70900", "70400", "70800", "900", "4700", "71000", "71400", "70900", "71200", "500", "2800", "71500", "71800", "71400", "71600", "0", "800"));
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                objForm.ShowInfoFromQuickWatch("MCX", "GOLD", "XX", 0, 296, 232001, "FUTCOM", "0", 2);
                PumpUntil(() => dgvGrid.Rows.Count == 4);

                tagInfoFeedRequestStructure stRequest = objRequests[objRequests.Count - 1];
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_COMMODITY_OVERVIEW, stRequest.l_nMsgCode);
                Assert.Equal(new[] { 2, 1 }, new[] { stRequest.l_nSegmentId, stRequest.l_nInstrumentType });
                string strFilter = Encoding.ASCII.GetString(stRequest.l_btFilterCriteria);
                Assert.StartsWith("|" + (int)ENUM_RECORD_PARAMETERS.OW_SYMBOL + "=GOLD|" + (int)ENUM_RECORD_PARAMETERS.OW_SECURITY_TYPE + "=XX|"
                    + (int)ENUM_RECORD_PARAMETERS.FCODE + "=232001|" + (int)ENUM_RECORD_PARAMETERS.SEGMENT + "=MCX|" + (int)ENUM_RECORD_PARAMETERS.OW_INSTRUMENT + "=FUTCOM|", strFilter);
                Assert.EndsWith("|" + (int)ENUM_RECORD_PARAMETERS.OW_CLIENTTYPE + "=0", strFilter);

                // Tuesday: OI 5000 + 3000 + 1000, volume 1200 + 800, spreads between the closes.
                Assert.Equal(new[] { "Tuesday", "9000", "2000", "700.00", "250.00", "450.00" },
                    new[] { Cell(dgvGrid, 0, "Day"), Cell(dgvGrid, 0, "nOpenInterest"), Cell(dgvGrid, 0, "CONTRACT_VOLUME"),
                            Cell(dgvGrid, 0, "FIRST_CONTRACT_1M3M_DIFF"), Cell(dgvGrid, 0, "FIRST_CONTRACT_1M2M_DIFF"), Cell(dgvGrid, 0, "SECOND_CONTRACT_2M3M_DIFF") });
                Assert.Equal("8600", Cell(dgvGrid, 1, "nOpenInterest"));
                // Friday starts the week before: the week of Monday and Tuesday is summed above it, opening at Monday's
                // open, closing at Tuesday's close, with the week's high and low.
                Assert.Equal(new[] { "WEEKLY", "70800", "71400", "71500", "70600", "17600" },
                    new[] { Cell(dgvGrid, 2, "Day"), Cell(dgvGrid, 2, "FIRST_CONTRACT_OPEN"), Cell(dgvGrid, 2, "FIRST_CONTRACT_CLOSE"),
                            Cell(dgvGrid, 2, "FIRST_CONTRACT_HIGH"), Cell(dgvGrid, 2, "FIRST_CONTRACT_LOW"), Cell(dgvGrid, 2, "nOpenInterest") });
                Assert.Equal("Friday", Cell(dgvGrid, 3, "Day"));

                // Apply asks again for GOLD's overview, with the dates chosen.
                int nAsked = objRequests.Count;
                FormFields.Get<Button>(objForm, "btnApply").PerformClick();
                PumpUntil(() => objRequests.Count > nAsked);
                Assert.Equal((short)WebServiceConstant.MsgCode.TERMINAL_COMMODITY_OVERVIEW, objRequests[objRequests.Count - 1].l_nMsgCode);
                Assert.StartsWith("|" + (int)ENUM_RECORD_PARAMETERS.OW_SYMBOL + "=GOLD|", Encoding.ASCII.GetString(objRequests[objRequests.Count - 1].l_btFilterCriteria));

                // NCDEX, which the user may not see: nothing is asked.
                nAsked = objRequests.Count;
                objForm.ShowInfoFromQuickWatch("NCDEX", "CHANA", "XX", 0, 296, 45001, "FUTCOM", "0", 9);
                Pump(300);
                Assert.Equal(nAsked, objRequests.Count);
            }
        }

        [Fact]
        public void SumsARolloverWeekOnceIntoItsWeeklyTotals()
        {
            WindowDriver.SetVisualDefaults();
            LogOnWith(2, 1);   // MCX
            CUIFunctions.m_objExchangeList.Clear();
            CUIFunctions.m_objExchangeList["2"] = "MCX";
            // Tuesday's front contract is March's, Monday's and Friday's February's: the front rolled over on Tuesday.
            string[] arrTuesday = Day("2026-12-08", "Tuesday", "71000", "71500", "70900", "71400", "1200", "5000", "71600", "72000", "71500", "71650", "800", "3000", "72000", "72400", "71900", "72100", "0", "1000");
            arrTuesday[2] = "05MAR2027";
            using (CFrmCommodityOverViewReport objForm = new CFrmCommodityOverViewReport())
            {
                objForm.GetWebServiceDataEvent += delegate (object f_objWindow, tagInfoFeedRequestStructure f_stRequest, ref DataSet f_objDataSet)
                {
                    f_objDataSet = Reply(1765467300, s_arrColumns, arrTuesday,
                        Day("2026-12-07", "Monday", "70800", "71100", "70600", "71000", "1000", "4800", "71300", "71600", "71100", "71300", "600", "2900", "71700", "72000", "71600", "71900", "0", "900"),
                        Day("2026-12-04", "Friday", "70500", "70900", "70400", "70800", "900", "4700", "71000", "71400", "70900", "71200", "500", "2800", "71500", "71800", "71400", "71600", "0", "800"));
                };
                objForm.Show();
                DataGridView dgvGrid = FormFields.Get<DataGridView>(objForm, "m_dgvGridView");
                objForm.ShowInfoFromQuickWatch("MCX", "GOLD", "XX", 0, 296, 232001, "FUTCOM", "0", 2);
                PumpUntil(() => dgvGrid.Rows.Count == 5);

                // The rollover row above Monday sums Tuesday (OI 9000); the week of Monday and Tuesday adds Monday's
                // 8600 and Tuesday's 9000 once, not the rollover row's total again.
                Assert.Equal(new[] { "CONTRACTUAL", "9000" }, new[] { Cell(dgvGrid, 1, "Day"), Cell(dgvGrid, 1, "nOpenInterest") });
                Assert.Equal(new[] { "WEEKLY", "17600", "3600" }, new[] { Cell(dgvGrid, 3, "Day"), Cell(dgvGrid, 3, "nOpenInterest"), Cell(dgvGrid, 3, "CONTRACT_VOLUME") });
            }
        }
    }
}
